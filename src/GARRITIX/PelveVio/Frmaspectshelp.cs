/*
 * Shows the symbol and aspect help form. The constructor builds the controls, enlarges the title
 * bar on large screens, and hooks Load and FormClosing. Load colours the legend panels, closing
 * disposes the title font, and the Close button just closes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI;
namespace GARRITIX.PelveVio {
    public partial class frmAspectsHelp {
        /// <summary>
        /// Created in the constructor whether or not the title bar uses it, and disposed when the
        /// form closes.
        /// </summary>
        private readonly Font _titleFont;

        public frmAspectsHelp()
        {
            FormClosing += frmAspectsHelp_FormClosing;
            Load += FrmAspectsHelp_Load;

            //	Increase Title Bar font size
            _titleFont = new Font("Verdana",10, FontStyle.Regular);

            InitializeComponent();
            _intX = Screen.PrimaryScreen.Bounds.Width;
            _intY =Screen.PrimaryScreen.Bounds.Height;
            // The single & evaluates all three operands. Example: a 1920x1080 primary screen with
            // the global flag set passes, while 1680x1050 skips the scaling.
            if (_intX >= 1920 & _intY >= 1080 & astroGlobals.boolIncreaseSizeDPIMonitor)
			{
				//	Increase Title Bar Size to maintain aspect ratio
				FormElement.TitleBar.IconPrimitive.ImageScaling = ImageScaling.SizeToFit;
				FormElement.TitleBar.IconPrimitive.ScaleSize = new Size(18,18);
				FormElement.TitleBar.CloseButton.ScaleTransform = new SizeF(1.6F,1.6F);
				FormElement.TitleBar.MinimizeButton.ScaleTransform = new SizeF(1.6F,1.6F);
				FormElement.TitleBar.MaximizeButton.ScaleTransform = new SizeF(1.6F,1.6F);
				FormElement.TitleBar.Font = _titleFont;
			}
        }

        private int _intX;
        private int _intY;

        private void RadButton1_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Runs on every close path, including the Close button and the title bar's close box.
        /// </summary>
        private void frmAspectsHelp_FormClosing(object sender, FormClosingEventArgs e)
        {
            // needed to prevent resource leaks
            if (_titleFont != null)
                _titleFont.Dispose();

            Cursor = Cursors.Default;
        }

        private void FrmAspectsHelp_Load(object sender, EventArgs e)
        {
            RadPanelStandardAspectsBGColour.BackColor = Color.Orange;
            RadPanelSolarEclipseBGColour.BackColor = Color.LemonChiffon;
            RadPanelLunarEclipseBGColour.BackColor = Color.LightBlue;
            RadPanelIngressBGColour.BackColor = Color.Plum;
            RadPanelSynodicBGColour.BackColor = Color.LightGreen;
        }
    }
}
