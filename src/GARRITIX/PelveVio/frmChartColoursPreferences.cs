/*
 * Code-behind for a Telerik form where the user picks chart colours: first and second background
 * colours (the second for gradients), margin colour, margin text colour and a high line colour. On
 * load, preview panels are painted from static fields on astroGlobals and, for the high colour,
 * from stored preference slot 24. Each colour button seeds the shared RadColorDialog with the
 * current value, writes the choice to the preview panel (and, for all but the high colour, to
 * astroGlobals), then asks whether to persist it via savetoPreferences.UpdatecolourPreferences
 * with a numeric slot. F1 and the help menu item open pages of a compiled help file.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using GARRITIX.PelveVio.AstroSave;
using GARRITIX.PelveVio.AstroLoad;

namespace GARRITIX.PelveVio
{
    public partial class frmChartColoursPreferences : Telerik.WinControls.UI.RadForm
    {

        /// <summary>
        /// Load and KeyDown are subscribed here; the other controls' handlers are attached by the
        /// generated property setters while InitializeComponent assigns each control.
        /// </summary>
        public frmChartColoursPreferences()
        {
            this.Load += FrmFinancialChartBackgroundColour_Load;
            this.KeyDown += frmFinancialChartColoursPreferences_KeyDown;

            // The font and the hidden help owner form are built before InitializeComponent, so
            // they exist before any handler can run.
            _titleFont = new Font("Verdana", 10, FontStyle.Regular);
            this._hForm = new Form();


            // This call is required by the Windows Form Designer.
            InitializeComponent();

            _intX = Screen.PrimaryScreen.Bounds.Width;
            _intY = Screen.PrimaryScreen.Bounds.Height;
            // The title bar is enlarged only when the primary screen is at least 1920x1080 and the
            // global flag is true. For example, 1920x1080 with the flag set enlarges it, while
            // 1366x768 never does. Non-short-circuit & evaluates all three operands, which has no
            // side effects here.
            if ((_intX >= 1920 & _intY >= 1080 & astroGlobals.boolIncreaseSizeDPIMonitor == true))
            {
                FormElement.TitleBar.IconPrimitive.ImageScaling = Telerik.WinControls.Enumerations.ImageScaling.SizeToFit;
                FormElement.TitleBar.IconPrimitive.ScaleSize = new Size(18, 18);

                // The caption buttons are scaled by 1.6 in both directions, and the icon is fitted
                // to 18x18.
                FormElement.TitleBar.CloseButton.ScaleTransform = new SizeF(1.6f, 1.6f);
                FormElement.TitleBar.MinimizeButton.ScaleTransform = new SizeF(1.6f, 1.6f);
                FormElement.TitleBar.MaximizeButton.ScaleTransform = new SizeF(1.6f, 1.6f);
                FormElement.TitleBar.Font = _titleFont;
            }
        }


        private void RadButtonCancel_Click(System.Object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Attached to the Close button. The form closes because that button's DialogResult is OK,
        /// not because of anything in this handler.
        /// </summary>
        private void RadButtonOK_Click(System.Object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Also attached to the nested RadButton4, so both buttons edit the first background
        /// colour.
        /// </summary>
        private void RadButtonBackgroundColour1_Click(System.Object sender, System.EventArgs e)
        {
            Color colourPreference = default(Color);
            RadColorDialog.SelectedColor = GARRITIX.PelveVio.astroGlobals.BackgroundColourFinancialChart1;

            if ((RadColorDialog.ShowDialog() == DialogResult.OK))
            {
                //Get the selection colour and set it as the background you want
                GARRITIX.PelveVio.astroGlobals.BackgroundColourFinancialChart1 = RadColorDialog.SelectedColor;
                // Picking the first colour also overwrites the second, so a non-gradient
                // background ends with both colours equal.
                GARRITIX.PelveVio.astroGlobals.BackgroundColourFinancialChart2 = GARRITIX.PelveVio.astroGlobals.BackgroundColourFinancialChart1;
                RadPanelCurrentFirstColourBG.BackColor = GARRITIX.PelveVio.astroGlobals.BackgroundColourFinancialChart1;


                DialogResult vbAnswer = Telerik.WinControls.RadMessageBox.Show("Always use this background colour?", GARRITIX.PelveVio.astroGlobals.AcPersonal, MessageBoxButtons.YesNo, Telerik.WinControls.RadMessageIcon.Question);



                if ((vbAnswer == DialogResult.Yes))
                {
                    savetoPreferences savePreferences = new savetoPreferences();
                    savePreferences.UpdatecolourPreferences(GARRITIX.PelveVio.astroGlobals.BackgroundColourFinancialChart1, 2);
                    // Slot 2 receives the chosen colour, then slot 3 receives the default Color
                    // value. Only the slot-3 call's boolean decides whether "Done" appears; the
                    // slot-2 result is ignored.
                    if ((savePreferences.UpdatecolourPreferences(colourPreference, 3) == true))
                    {
                        Telerik.WinControls.RadMessageBox.Show("Done", GARRITIX.PelveVio.astroGlobals.AcPersonal, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Info);
                    }
                }
            }
        }

        /// <summary>
        /// Also attached to the nested RadButton3. Unlike the first-colour handler, this leaves the
        /// first colour untouched.
        /// </summary>
        private void RadButtonBackgroundColour2_Click(System.Object sender, System.EventArgs e)
        {

            Color colourPreference = default(Color);
            RadColorDialog.SelectedColor = GARRITIX.PelveVio.astroGlobals.BackgroundColourFinancialChart2;

            if ((RadColorDialog.ShowDialog() == DialogResult.OK))
            {
                //Get the selection colour and set it as the background you want
                GARRITIX.PelveVio.astroGlobals.BackgroundColourFinancialChart2 = RadColorDialog.SelectedColor;
                RadPanelCurrentSecondColourBG.BackColor = GARRITIX.PelveVio.astroGlobals.BackgroundColourFinancialChart2;


                DialogResult vbAnswer = Telerik.WinControls.RadMessageBox.Show("Always use this background colour?", GARRITIX.PelveVio.astroGlobals.AcPersonal, MessageBoxButtons.YesNo, Telerik.WinControls.RadMessageIcon.Question);



                if ((vbAnswer == DialogResult.Yes))
                {
                    savetoPreferences savePreferences = new savetoPreferences();
                    // The chosen colour goes to slot 5, then the default Color value goes to slot
                    // 4. As above, only the second call's result gates the "Done" message.
                    savePreferences.UpdatecolourPreferences(GARRITIX.PelveVio.astroGlobals.BackgroundColourFinancialChart2, 5);
                    if ((savePreferences.UpdatecolourPreferences(colourPreference, 4) == true))
                    {
                        Telerik.WinControls.RadMessageBox.Show("Done", GARRITIX.PelveVio.astroGlobals.AcPersonal, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Info);
                    }
                }
            }
        }

        private void FrmFinancialChartBackgroundColour_Load(object sender, System.EventArgs e)
        {

            // The second-colour button starts disabled and is enabled only while the gradient
            // check box is checked.
            RadButtonBackgroundColour2.Enabled = false;
            // The help file path is rooted at the application's startup folder; both help entry
            // points read it back from HelpProvider.HelpNamespace.
            HelpProvider.HelpNamespace = Application.StartupPath + "\\Help\\PelveVio Help.chm";

            RadPanelCurrentFirstColourBG.BackColor = GARRITIX.PelveVio.astroGlobals.BackgroundColourFinancialChart1;
            RadPanelCurrentSecondColourBG.BackColor = GARRITIX.PelveVio.astroGlobals.BackgroundColourFinancialChart2;
            RadPanelCurrentMarginColourBG.BackColor = GARRITIX.PelveVio.astroGlobals.BackgroundColourFinancialChartMargin;
            RadPanelCurrentMarginTextColour.BackColor = GARRITIX.PelveVio.astroGlobals.BackgroundFinancialChartMarginTextColour;


            // Get the High line colour current selection
            userPreferencesLoad Loading = new userPreferencesLoad();
            // The high colour is read from stored preference slot 24, the same slot its button
            // writes, rather than from an astroGlobals field.
            RadPanelHighColour.BackColor = Loading.LoadColourFromPreferences(24);
        }


        private void RadCheckBoxGradientColour_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            // The method reads RadCheckBoxGradientColour whatever the sender is, so toggling the
            // nested RadCheckBox1, which shares this handler, reapplies the main box's state.
            if ((RadCheckBoxGradientColour.IsChecked == true))
            {
                RadButtonBackgroundColour2.Enabled = true;
            }
            else
            {
                RadButtonBackgroundColour2.Enabled = false;
            }

        }

        private void RadGroupBox1_Click(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// This persists to slot 22. "Done" is shown after the save call without checking its
        /// result.
        /// </summary>
        private void RadButtonFinancialChartMarginColour_Click(object sender, System.EventArgs e)
        {
            RadColorDialog.SelectedColor = GARRITIX.PelveVio.astroGlobals.BackgroundColourFinancialChartMargin;

            if ((RadColorDialog.ShowDialog() == DialogResult.OK))
            {
                //Get the selection colour and set it as the background you want
                GARRITIX.PelveVio.astroGlobals.BackgroundColourFinancialChartMargin = RadColorDialog.SelectedColor;
                RadPanelCurrentMarginColourBG.BackColor = GARRITIX.PelveVio.astroGlobals.BackgroundColourFinancialChartMargin;

                DialogResult vbAnswer = Telerik.WinControls.RadMessageBox.Show("Always use this background colour?", GARRITIX.PelveVio.astroGlobals.AcPersonal, MessageBoxButtons.YesNo, Telerik.WinControls.RadMessageIcon.Question);

                if ((vbAnswer == DialogResult.Yes))
                {
                    savetoPreferences savePreferences = new savetoPreferences();
                    savePreferences.UpdatecolourPreferences(GARRITIX.PelveVio.astroGlobals.BackgroundColourFinancialChartMargin, 22);


                    Telerik.WinControls.RadMessageBox.Show("Done", GARRITIX.PelveVio.astroGlobals.AcPersonal, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Info);

                }
            }
        }

        /// <summary>
        /// This mirrors the margin colour handler but uses slot 23, and its prompt asks about the
        /// margin text colour.
        /// </summary>
        private void RadButtonMarginTextColour_Click(object sender, System.EventArgs e)
        {


            RadColorDialog.SelectedColor = GARRITIX.PelveVio.astroGlobals.BackgroundFinancialChartMarginTextColour;

            if ((RadColorDialog.ShowDialog() == DialogResult.OK))
            {
                //Get the selection colour and set it as the background you want
                GARRITIX.PelveVio.astroGlobals.BackgroundFinancialChartMarginTextColour = RadColorDialog.SelectedColor;
                RadPanelCurrentMarginTextColour.BackColor = GARRITIX.PelveVio.astroGlobals.BackgroundFinancialChartMarginTextColour;

                DialogResult vbAnswer = Telerik.WinControls.RadMessageBox.Show("Always use this margin Text colour?", GARRITIX.PelveVio.astroGlobals.AcPersonal, MessageBoxButtons.YesNo, Telerik.WinControls.RadMessageIcon.Question);

                if ((vbAnswer == DialogResult.Yes))
                {
                    savetoPreferences savePreferences = new savetoPreferences();
                    savePreferences.UpdatecolourPreferences(GARRITIX.PelveVio.astroGlobals.BackgroundFinancialChartMarginTextColour, 23);


                    Telerik.WinControls.RadMessageBox.Show("Done", GARRITIX.PelveVio.astroGlobals.AcPersonal, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Info);

                }
            }
        }

        private void RadButtonHighColour_Click(object sender, EventArgs e)
        {

            // The dialog is seeded from the preview panel, which Load filled from slot 24.
            RadColorDialog.SelectedColor = RadPanelHighColour.BackColor;

            if (RadColorDialog.ShowDialog() == DialogResult.OK)
            {
                //Get the selection colour and set it as the background you want
                Color selectedColour = RadColorDialog.SelectedColor;
                // Only the panel and, if confirmed, slot 24 change; no astroGlobals field holds
                // the high colour.
                RadPanelHighColour.BackColor = selectedColour;
                DialogResult answerResult = Telerik.WinControls.RadMessageBox.Show("Always use this High colour?", astroGlobals.AcPersonal, MessageBoxButtons.YesNo, Telerik.WinControls.RadMessageIcon.Question);

                if (answerResult == DialogResult.Yes)
                {
                    savetoPreferences savePreferences = new savetoPreferences();
                    savePreferences.UpdatecolourPreferences(selectedColour, 24);
                    Telerik.WinControls.RadMessageBox.Show("Done", astroGlobals.AcPersonal, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Info);
                }
            }
        }

        private void RadMenuItem1_Click(object sender, EventArgs e)
        {
            // CreateControl gives the never-shown owner form a handle, so Help.ShowHelp has a
            // window to parent the help viewer.
            this._hForm.CreateControl();
            // This opens the page specific to this window inside the help file set at load.
            Help.ShowHelp(this._hForm, this.HelpProvider.HelpNamespace, "topics\\Financial Chart Colours.htm");
        }

        private void frmFinancialChartColoursPreferences_KeyDown(object sender, KeyEventArgs e)
        {

            // F1 reaches this handler even when a child control has focus, because the designer
            // sets KeyPreview to true; it opens the help file's default page.
            if (e.KeyCode == Keys.F1)
            {
                this._hForm.CreateControl();
                Help.ShowHelp(this._hForm, this.HelpProvider.HelpNamespace, "topics\\Default.htm");
            }
        }


        /// <summary>
        /// Verdana 10 regular; it is applied to the title bar only on the large-screen path in the
        /// constructor.
        /// </summary>
        private readonly System.Drawing.Font _titleFont;

        /// <summary>
        /// Primary screen width and height in pixels, captured once in the constructor for the
        /// large-screen test.
        /// </summary>
        private int _intX;
        private int _intY;

        /// <summary>
        /// Hidden form used solely as the owner for help windows; it is never shown.
        /// </summary>
        private Form _hForm;
    }
}
