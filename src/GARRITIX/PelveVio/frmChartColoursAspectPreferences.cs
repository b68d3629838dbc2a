/*
 * Shows a fixed-size dialog for two chart colours, one for aspects and one for text. Each colour
 * has a button that opens a shared colour dialog and a panel that shows the current colour as a
 * swatch. On load both swatches are filled from stored preferences. A new pick updates its swatch
 * at once and is written back to preferences only if the user answers Yes to the follow-up prompt.
 * The constructor enlarges the title bar on large primary screens when a global flag is set, and
 * F1 opens help through a hidden owner form.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using Telerik.WinControls;
using GARRITIX.PelveVio.AstroSave;
using GARRITIX.PelveVio.AstroLoad;
using Telerik.WinControls.UI;

namespace GARRITIX.PelveVio
{
    [DesignerGenerated()]
    public class frmChartColoursAspectPreferences : RadForm
    {
        /// <summary>
        /// Container for designer components; Dispose releases it only when it was created.
        /// </summary>
        private System.ComponentModel.IContainer components;
        [AccessedThroughProperty("RadButtonClose")]
        private RadButton _RadButtonClose;
        [AccessedThroughProperty("RadColorDialog")]
        private Telerik.WinControls.RadColorDialog _RadColorDialog;
        [AccessedThroughProperty("HelpProvider")]
        private System.Windows.Forms.HelpProvider _HelpProvider;
        [AccessedThroughProperty("RadGroupBoxDataTypeColours")]
        private RadGroupBox _RadGroupBoxDataTypeColours;
        [AccessedThroughProperty("RadButtonAspectColour")]
        private RadButton _RadButtonAspectColour;
        [AccessedThroughProperty("RadPanelAspectColour")]
        private RadPanel _RadPanelAspectColour;
        [AccessedThroughProperty("RadPaneltextColour")]
        private RadPanel _RadPaneltextColour;
        [AccessedThroughProperty("RadButtonTextColour")]
        private RadButton _RadButtonTextColour;
        /// <summary>
        /// Font applied to the title bar only in the large-screen branch of the constructor, and
        /// created whether or not that branch runs.
        /// </summary>
        private readonly Font _titleFont;
        /// <summary>
        /// Primary screen width in pixels, read once in the constructor and used only for the
        /// title-bar scaling test.
        /// </summary>
        private int _intX;
        private int _intY;
        /// <summary>
        /// Hidden form passed as the owner window to Help.ShowHelp, so the help viewer has a parent
        /// control whichever control has focus.
        /// </summary>
        private Form _hForm;

        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // The finally block makes sure the base form is disposed even if disposing the
            // components throws.
            try
            {
                if (disposing && components is object)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmChartColoursAspectPreferences));
            RadButtonClose = new RadButton();
            RadColorDialog = new Telerik.WinControls.RadColorDialog();
            HelpProvider = new HelpProvider();
            RadGroupBoxDataTypeColours = new RadGroupBox();
            RadButtonAspectColour = new RadButton();
            RadPanelAspectColour = new RadPanel();
            RadPaneltextColour = new RadPanel();
            RadButtonTextColour = new RadButton();
            ((System.ComponentModel.ISupportInitialize)RadButtonClose).BeginInit();
            ((System.ComponentModel.ISupportInitialize)RadGroupBoxDataTypeColours).BeginInit();
            RadGroupBoxDataTypeColours.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)RadButtonAspectColour).BeginInit();
            ((System.ComponentModel.ISupportInitialize)RadPanelAspectColour).BeginInit();
            ((System.ComponentModel.ISupportInitialize)RadPaneltextColour).BeginInit();
            ((System.ComponentModel.ISupportInitialize)RadButtonTextColour).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this).BeginInit();
            this.SuspendLayout();
            // 
            // RadButtonClose
            // 
            this.RadButtonClose.DialogResult = DialogResult.OK;
            this.RadButtonClose.Location = new System.Drawing.Point(222, 168);
            this.RadButtonClose.Name = "RadButtonClose";
            this.RadButtonClose.Size = new System.Drawing.Size(110, 24);
            this.RadButtonClose.TabIndex = 6;
            this.RadButtonClose.TabStop = false;
            this.RadButtonClose.Text = "&Close";
            // 
            // RadColorDialog
            // 
            this.RadColorDialog.Icon = (Icon)resources.GetObject("RadColorDialog.Icon");
            this.RadColorDialog.RightToLeft = RightToLeft.No;
            this.RadColorDialog.SelectedColor = Color.Red;
            this.RadColorDialog.SelectedHslColor = HslColor.FromAhsl(0.0d, 1.0d, 1.0d);
            // 
            // RadGroupBoxDataTypeColours
            // 
            this.RadGroupBoxDataTypeColours.AccessibleRole = AccessibleRole.Grouping;
            this.RadGroupBoxDataTypeColours.Controls.Add(this.RadPaneltextColour);
            this.RadGroupBoxDataTypeColours.Controls.Add(this.RadButtonTextColour);
            this.RadGroupBoxDataTypeColours.Controls.Add(this.RadPanelAspectColour);
            this.RadGroupBoxDataTypeColours.Controls.Add(this.RadButtonAspectColour);
            this.RadGroupBoxDataTypeColours.HeaderText = "<html><strong>Aspect/Text Colour</strong></html>";
            this.RadGroupBoxDataTypeColours.Location = new System.Drawing.Point(12, 28);
            this.RadGroupBoxDataTypeColours.Name = "RadGroupBoxDataTypeColours";
            this.RadGroupBoxDataTypeColours.Size = new System.Drawing.Size(320, 134);
            this.RadGroupBoxDataTypeColours.TabIndex = 18;
            this.RadGroupBoxDataTypeColours.Text = "<html><strong>Aspect/Text Colour</strong></html>";
            // 
            // RadButtonAspectColour
            // 
            this.RadButtonAspectColour.Location = new System.Drawing.Point(50, 37);
            this.RadButtonAspectColour.Name = "RadButtonAspectColour";
            this.RadButtonAspectColour.Size = new System.Drawing.Size(156, 24);
            this.RadButtonAspectColour.TabIndex = 25;
            this.RadButtonAspectColour.TabStop = false;
            this.RadButtonAspectColour.Text = "Aspect Colour";
            // 
            // RadPanelAspectColour
            // 
            this.RadPanelAspectColour.Location = new System.Drawing.Point(227, 37);
            this.RadPanelAspectColour.Name = "RadPanelAspectColour";
            this.RadPanelAspectColour.Size = new System.Drawing.Size(63, 25);
            this.RadPanelAspectColour.TabIndex = 26;
            this.RadPanelAspectColour.TabStop = false;
            // 
            // RadPaneltextColour
            // 
            this.RadPaneltextColour.Location = new System.Drawing.Point(227, 84);
            this.RadPaneltextColour.Name = "RadPaneltextColour";
            this.RadPaneltextColour.Size = new System.Drawing.Size(63, 25);
            this.RadPaneltextColour.TabIndex = 28;
            this.RadPaneltextColour.TabStop = false;
            // 
            // RadButtonTextColour
            // 
            this.RadButtonTextColour.AccessibleDescription = "Text Colour";
            this.RadButtonTextColour.AccessibleName = "Text Colour";
            this.RadButtonTextColour.Location = new System.Drawing.Point(50, 84);
            this.RadButtonTextColour.Name = "RadButtonTextColour";
            this.RadButtonTextColour.Size = new System.Drawing.Size(156, 24);
            this.RadButtonTextColour.TabIndex = 27;
            this.RadButtonTextColour.TabStop = false;
            this.RadButtonTextColour.Text = "Text Colour";
            // 
            // frmChartColoursAspectPreferences
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(343, 202);
            this.Controls.Add(this.RadGroupBoxDataTypeColours);
            this.Controls.Add(this.RadButtonClose);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.KeyPreview = true;
            this.Name = "frmChartColoursAspectPreferences";
            this.RootElement.ApplyShapeToControl = true;
            this.ShowInTaskbar = false;
            this.Text = "Time Line Chart Aspect/Text Colours";
            ((System.ComponentModel.ISupportInitialize)RadButtonClose).EndInit();
            ((System.ComponentModel.ISupportInitialize)RadGroupBoxDataTypeColours).EndInit();
            RadGroupBoxDataTypeColours.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)RadButtonAspectColour).EndInit();
            ((System.ComponentModel.ISupportInitialize)RadPanelAspectColour).EndInit();
            ((System.ComponentModel.ISupportInitialize)RadPaneltextColour).EndInit();
            ((System.ComponentModel.ISupportInitialize)RadButtonTextColour).EndInit();
            ((System.ComponentModel.ISupportInitialize)this).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Each wrapper property whose setter names a handler detaches that handler from the old
        /// control and attaches it to the new one, so reassigning a control keeps exactly one Click
        /// subscription.
        /// </summary>
        internal virtual RadButton RadButtonClose
        {
            get
            {
                return _RadButtonClose;
            }

            // Synchronized locks on the form instance, so concurrent assignments cannot interleave
            // the detach and attach steps.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = RadButtonOK_Click;
                if (_RadButtonClose != null)
                {
                    _RadButtonClose.Click -= eventHandler;
                }

                _RadButtonClose = value;
                if (_RadButtonClose != null)
                {
                    _RadButtonClose.Click += eventHandler;
                }
            }
        }

        internal virtual Telerik.WinControls.RadColorDialog RadColorDialog
        {
            get
            {
                return _RadColorDialog;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _RadColorDialog = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadGroupBox RadGroupBoxDataTypeColours
        {
            get
            {
                return _RadGroupBoxDataTypeColours;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _RadGroupBoxDataTypeColours = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadButton RadButtonAspectColour
        {
            get
            {
                return _RadButtonAspectColour;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = RadButtonHighColour_Click;
                if (_RadButtonAspectColour != null)
                {
                    _RadButtonAspectColour.Click -= eventHandler;
                }

                _RadButtonAspectColour = value;
                if (_RadButtonAspectColour != null)
                {
                    _RadButtonAspectColour.Click += eventHandler;
                }
            }
        }

        internal virtual Telerik.WinControls.UI.RadPanel RadPanelAspectColour
        {
            get
            {
                return _RadPanelAspectColour;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _RadPanelAspectColour = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadPanel RadPaneltextColour
        {
            get
            {
                return _RadPaneltextColour;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _RadPaneltextColour = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadButton RadButtonTextColour
        {
            get
            {
                return _RadButtonTextColour;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = RadButtonTextColour_Click;
                if (_RadButtonTextColour != null)
                {
                    _RadButtonTextColour.Click -= eventHandler;
                }

                _RadButtonTextColour = value;
                if (_RadButtonTextColour != null)
                {
                    _RadButtonTextColour.Click += eventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.HelpProvider HelpProvider
        {
            get
            {
                return _HelpProvider;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _HelpProvider = value;
            }
        }

        /// <summary>
        /// The KeyDown and Load handlers are attached before InitializeComponent, and the control
        /// handlers are attached by the property setters during it.
        /// </summary>
        public frmChartColoursAspectPreferences()
        {
            this.KeyDown += frmFinancialChartColoursPreferences_KeyDown;
            Load += FrmFinancialChartBackgroundColour_Load;

            _titleFont = new Font("Verdana", 10.0f, FontStyle.Regular);
            _hForm = new Form();
            // This call is required by the designer.
            InitializeComponent();
            // Uses the primary screen's full bounds, not the screen the form opens on, so a large
            // secondary monitor does not trigger scaling.
            _intX = Screen.PrimaryScreen.Bounds.Width;
            _intY = Screen.PrimaryScreen.Bounds.Height;
            // All three conditions must hold: a 1920 by 1080 screen with the flag set passes,
            // while a 1366 by 768 screen keeps the default title bar even with the flag set.
            if (_intX >= 1920 & _intY >= 1080 & astroGlobals.boolIncreaseSizeDPIMonitor)
            {
                FormElement.TitleBar.IconPrimitive.ImageScaling = Telerik.WinControls.Enumerations.ImageScaling.SizeToFit;
                FormElement.TitleBar.IconPrimitive.ScaleSize = new Size(18, 18);
                // The 1.6 scale enlarges the close, minimize and maximize buttons by 60 percent to
                // match the larger icon and title font.
                FormElement.TitleBar.CloseButton.ScaleTransform = new SizeF(1.6f, 1.6f);
                FormElement.TitleBar.MinimizeButton.ScaleTransform = new SizeF(1.6f, 1.6f);
                FormElement.TitleBar.MaximizeButton.ScaleTransform = new SizeF(1.6f, 1.6f);
                FormElement.TitleBar.Font = _titleFont;
            }
        }

        private void RadButtonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void RadButtonOK_Click(object sender, EventArgs e)
        {

        }

        private void FrmFinancialChartBackgroundColour_Load(object sender, EventArgs e)
        {
            // A new loader is created on every load, so the swatches always reflect the stored
            // preferences at the moment the form opens.
            var ocs = new userPreferencesLoad();
            RadPanelAspectColour.BackColor = ocs.LoadColourFromPreferences(29);
            RadPaneltextColour.BackColor = ocs.LoadColourFromPreferences(9);
        }

        /// <summary>
        /// Cancelling the colour dialog leaves both the swatch and the stored preference unchanged.
        /// </summary>
        private void RadButtonHighColour_Click(object sender, EventArgs e)
        {

            if (RadColorDialog.ShowDialog() == DialogResult.OK)
            {
                var selectedColor = RadColorDialog.SelectedColor;
                // The swatch changes before the prompt, so answering No still shows the new colour
                // for as long as this form is open.
                RadPanelAspectColour.BackColor = selectedColor;
                DialogResult dialogResult = RadMessageBox.Show("Always use this Aspect colour?", astroGlobals.AcPersonal, MessageBoxButtons.YesNo, RadMessageIcon.Question);
                if (dialogResult == System.Windows.Forms.DialogResult.Yes)
                {
                    // Only a Yes answer creates the saver and writes the colour; the Done message
                    // confirms the write.
                    var strDatabaseFile = new savetoPreferences();
                    strDatabaseFile.UpdatecolourPreferences(selectedColor, 28);
                    RadMessageBox.Show("Done", astroGlobals.AcPersonal, MessageBoxButtons.OK, RadMessageIcon.Info);
                }
            }
        }

        private void RadMenuItem1_Click(object sender, EventArgs e)
        {
            _hForm.CreateControl();
            Help.ShowHelp(_hForm, HelpProvider.HelpNamespace, @"topics\Financial Chart Colours.htm");
        }

        /// <summary>
        /// KeyPreview is set in InitializeComponent, so the form sees F1 before the focused child
        /// control does.
        /// </summary>
        private void frmFinancialChartColoursPreferences_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                // CreateControl forces the hidden owner form to be created before it is passed to
                // Help.ShowHelp, since the form is never shown.
                _hForm.CreateControl();
                Help.ShowHelp(_hForm, HelpProvider.HelpNamespace, @"topics\Default.htm");
            }
        }

        /// <summary>
        /// Follows the same steps as the aspect button, but targets the text swatch and its own
        /// preference slot.
        /// </summary>
        private void RadButtonTextColour_Click(object sender, EventArgs e)
        {

            if (RadColorDialog.ShowDialog() == DialogResult.OK)
            {
                var selectedColor = RadColorDialog.SelectedColor;
                RadPaneltextColour.BackColor = selectedColor;
                DialogResult dialogResult = RadMessageBox.Show("Always use this Text colour?", astroGlobals.AcPersonal, MessageBoxButtons.YesNo, RadMessageIcon.Question);
                if (dialogResult == System.Windows.Forms.DialogResult.Yes)
                {
                    var strDatabaseFile = new savetoPreferences();
                    strDatabaseFile.UpdatecolourPreferences(selectedColor, 12);
                    RadMessageBox.Show("Done", astroGlobals.AcPersonal, MessageBoxButtons.OK, RadMessageIcon.Info);
                }
            }
        }
    }
}
