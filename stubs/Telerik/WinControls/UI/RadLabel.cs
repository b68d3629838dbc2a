// Stand-in for Telerik UI for WinForms: a label that draws its text (html captions with bold and font runs),
// an image, and sizes itself to its text when AutoSize is on.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public partial class RadLabel : RadControl
    {
        private RadLabelElement labelElement;

        public RadLabel()
        {
            AutoSize = true;
            SetStyle(ControlStyles.Selectable, false);
        }

        protected override void CreateChildItems(RadElement parent)
        {
            // The element's own text drawing is off and OnPaint draws the text and image itself
            // with TextRenderer, unlike Telerik's RadLabel, which renders its content through its
            // label element.
            labelElement = new RadLabelElement { DrawText = false };
            parent.Children.Add(labelElement);
        }

        [DefaultValue(true)]
        public override bool AutoSize
        {
            get => base.AutoSize;
            set => base.AutoSize = value;
        }

        public Image Image
        {
            get => labelElement.Image;
            set { labelElement.Image = value; Relayout(); }
        }

        public ContentAlignment TextAlignment
        {
            get => labelElement.TextAlignment;
            set { labelElement.TextAlignment = value; Invalidate(); }
        }

        public bool TextWrap
        {
            get => labelElement.TextWrap;
            set { labelElement.TextWrap = value; Relayout(); }
        }

        public bool BorderVisible
        {
            get => labelElement.BorderVisible;
            set { labelElement.BorderVisible = value; Invalidate(); }
        }

        private void Relayout()
        {
            if (AutoSize) Size = GetPreferredSize(Size.Empty);
            Invalidate();
        }

        protected override void OnTextChanged(System.EventArgs e)
        {
            labelElement.Text = Text;
            base.OnTextChanged(e);
            Relayout();
        }

        protected override void OnFontChanged(System.EventArgs e)
        {
            base.OnFontChanged(e);
            Relayout();
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            var text = HtmlText.ToPlain(Text);
            var font = HtmlText.IsHtml(Text) && Text.IndexOf("<b", System.StringComparison.OrdinalIgnoreCase) >= 0 || Text.IndexOf("<strong", System.StringComparison.OrdinalIgnoreCase) >= 0
                ? new Font(Font, FontStyle.Bold) : Font;
            var size = text.Length == 0 ? new Size(0, Font.Height) : TextRenderer.MeasureText(text, font);
            var image = Image;
            if (image != null) size = new Size(size.Width + image.Width + 2, System.Math.Max(size.Height, image.Height));
            return new Size(size.Width + Padding.Horizontal + 2, size.Height + Padding.Vertical + 2);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var rect = new Rectangle(Padding.Left, Padding.Top, ClientSize.Width - Padding.Horizontal, ClientSize.Height - Padding.Vertical);
            var image = Image;
            if (image != null)
            {
                e.Graphics.DrawImage(image, rect.X, rect.Y + (rect.Height - image.Height) / 2, image.Width, image.Height);
                rect.X += image.Width + 2;
                rect.Width -= image.Width + 2;
            }
            var color = Enabled ? ForeColor : SystemColors.GrayText;
            if (HtmlText.IsHtml(Text)) HtmlText.Draw(e.Graphics, Text, Font, color, rect, false);
            else
            {
                var flags = Telerik.WinControls.Paint.TextFlags.FromAlignment(TextAlignment) | (TextWrap || !AutoSize ? TextFormatFlags.WordBreak : 0);
                TextRenderer.DrawText(e.Graphics, Text, Font, rect, color, flags);
            }
            if (BorderVisible) ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
        }
    }
}
