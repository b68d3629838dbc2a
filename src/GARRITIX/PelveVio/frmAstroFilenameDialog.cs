/*
 * Collects a file name and free-text notes, which the OK click copies into astroGlobals for
 * callers to read. The constructor enlarges the title bar on big screens, and Load pre-fills the
 * notes with the current finance and astro chart names. The designer gives the OK and Cancel
 * buttons DialogResult values, so either one closes the dialog, but only OK writes the globals.
 */
using System;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using System.Drawing;

namespace GARRITIX.PelveVio {
    public partial class frmAstroFilenameDialog : Telerik.WinControls.UI.RadForm {
        private readonly Font _titleFont;
        private int _intX;
        private int _intY;
        
        private void RadButtonOk_Click(object sender, EventArgs e) {
            // Get the text entered by the user.

            astroGlobals.AstroAspectsSelectedFileName = RadTextBoxControlFileName.Text;
            astroGlobals.AstroAspectsSelectedFileComments = RadTextBoxControlComment.Text;
        }

        private void frmAstroFilenameDialog_Load(object sender, EventArgs e) {
            // Enter must add a line to the notes rather than trigger the form's AcceptButton (OK),
            // as the label under the box tells the user.
            RadTextBoxControlComment.AcceptsReturn = true;
            RadTextBoxControlComment.Text = "";
            RadTextBoxControlComment.Multiline = true;
            // For a stock named ABC and a chart named Chart1, this gives "Finance Chart: ABC" and
            // "Astro Chart: Chart1", followed by empty lines for the user's notes.
            RadTextBoxControlComment.Text =
                $"Finance Chart: {astroGlobals.StockNameDisplay}{Environment.NewLine}Astro Chart: {astroGlobals.AstroChartLoadedName}{Environment.NewLine}{Environment.NewLine}{Environment.NewLine}";
        }

        private void RadButtonCancel_Click(object sender, EventArgs e) {
        }

        public frmAstroFilenameDialog() {
            Load += frmAstroFilenameDialog_Load;
            _titleFont = new Font("Verdana", 10, FontStyle.Regular);
            InitializeComponent();
            _intX = Screen.PrimaryScreen.Bounds.Width;
            _intY = Screen.PrimaryScreen.Bounds.Height;
            // Since & does not short-circuit, all three operands are evaluated; both sides must
            // reach the threshold, so 1920x1080 qualifies and 2560x1000 does not.
            if (_intX >= 1920 & _intY >= 1080 & astroGlobals.boolIncreaseSizeDPIMonitor) {
            {
                var withBlock = FormElement.TitleBar;
                    this.FormElement.TitleBar.IconPrimitive.ImageScaling = Telerik.WinControls.Enumerations.ImageScaling.SizeToFit;
                    this.FormElement.TitleBar.IconPrimitive.ScaleSize = new Size(18, 18);
                    this.FormElement.TitleBar.CloseButton.ScaleTransform = new SizeF((float)1.6, (float)1.6);
                    this.FormElement.TitleBar.MinimizeButton.ScaleTransform = new SizeF((float)1.6, (float)1.6);
                    this.FormElement.TitleBar.MaximizeButton.ScaleTransform = new SizeF((float)1.6, (float)1.6);
                    withBlock.Font = _titleFont;
                }
            }
        }
    }
}
