/*
 * Sets up the solar return location dialog. The constructor wires the key, closing and load
 * handlers, builds the controls, and enlarges the title bar on large screens. F1 opens the help
 * file through a hidden helper form. Closing releases the title-bar font.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;




namespace GARRITIX.PelveVio
{
	 public partial class frmSrLocation
	{
		public frmSrLocation()
		{
			KeyDown += frmSrLocation_KeyDown;
			FormClosing += frmSrLocation_FormClosing;
			Load += frmNewSolarReturnLocation_Load;
			_titleFont = new Font("Verdana", 10.0f, FontStyle.Regular);
			_hForm = new Form();
			//This call is required by the Windows Form Designer.
			InitializeComponent();
			// The primary screen's full pixel size, not the working area, decides whether the
			// title bar is scaled up. For example, 1920×1080 qualifies only if the global DPI flag
			// is also set.
			_intX = Screen.PrimaryScreen.Bounds.Width;
			_intY = Screen.PrimaryScreen.Bounds.Height;
			if (_intX >= 1920 && _intY >= 1080 && astroGlobals.boolIncreaseSizeDPIMonitor)
			{
				FormElement.TitleBar.IconPrimitive.ImageScaling = Telerik.WinControls.Enumerations.ImageScaling.SizeToFit;
				FormElement.TitleBar.IconPrimitive.ScaleSize = new Size(18, 18);
				FormElement.TitleBar.CloseButton.ScaleTransform = new SizeF(1.6f, 1.6f);
				FormElement.TitleBar.MinimizeButton.ScaleTransform = new SizeF(1.6f, 1.6f);
				FormElement.TitleBar.MaximizeButton.ScaleTransform = new SizeF(1.6f, 1.6f);
				FormElement.TitleBar.Font = _titleFont;
			}
		}

		private readonly int _intX = 0;
		private readonly int _intY = 0;
		private readonly Font _titleFont = null;
		private Form _hForm;

		private void frmSrLocation_KeyDown(object sender, KeyEventArgs e)
		{
			// The designer sets KeyPreview, so F1 reaches the form even while a child control has
			// focus.
			if (e.KeyCode == Keys.F1)
			{
				// The hidden form gets a window handle here so Help.ShowHelp has a valid parent.
				_hForm.CreateControl();
				Help.ShowHelp(_hForm, HelpProvider.HelpNamespace, @"topics\Default.htm");
			}
		}

		private void frmSrLocation_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (_titleFont != null)
				_titleFont.Dispose();
			Cursor = Cursors.Default;
		}
	}
}
