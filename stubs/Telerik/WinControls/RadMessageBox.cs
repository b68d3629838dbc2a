// Stand-in for Telerik UI for WinForms: modal message boxes, shown with the WinForms MessageBox.
using System.Windows.Forms;

namespace Telerik.WinControls
{
    public static partial class RadMessageBox
    {
        public static string ThemeName { get; private set; } = "";

        /// <summary>
        /// Show never reads this theme name, while Telerik's RadMessageBox draws its own form in
        /// the theme set here.
        /// </summary>
        public static void SetThemeName(string themeName) => ThemeName = themeName ?? "";

        public static DialogResult Show(string text) => Show(null, text, "", MessageBoxButtons.OK, RadMessageIcon.None);

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) => Show(null, text, caption, buttons, RadMessageIcon.None);

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, RadMessageIcon icon) => Show(null, text, caption, buttons, icon);

        /// <summary>The details text is shown under the message.</summary>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, string detailsText)
            => Show(null, string.IsNullOrEmpty(detailsText) ? text : text + "\n\n" + detailsText, caption, buttons, RadMessageIcon.None);

        public static DialogResult Show(IWin32Window parent, string text, string caption, MessageBoxButtons buttons, RadMessageIcon icon)
            => Show(parent, text, caption, buttons, icon, MessageBoxDefaultButton.Button1);

        public static DialogResult Show(IWin32Window parent, string text, string caption, MessageBoxButtons buttons, RadMessageIcon icon, MessageBoxDefaultButton defaultButton)
        {
            var boxIcon = MessageBoxIcon.None;
            switch (icon)
            {
                case RadMessageIcon.Info: boxIcon = MessageBoxIcon.Information; break;
                case RadMessageIcon.Question: boxIcon = MessageBoxIcon.Question; break;
                case RadMessageIcon.Exclamation: boxIcon = MessageBoxIcon.Exclamation; break;
                case RadMessageIcon.Error: boxIcon = MessageBoxIcon.Error; break;
            }
            return parent == null
                ? MessageBox.Show(text ?? "", caption ?? "", buttons, boxIcon, defaultButton)
                : MessageBox.Show(parent, text ?? "", caption ?? "", buttons, boxIcon, defaultButton);
        }
    }
}
