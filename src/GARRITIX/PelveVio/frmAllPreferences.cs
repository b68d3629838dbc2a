/*
 * Collects the user's settings from spin editors, check boxes and radio buttons and writes them to
 * storage by numeric key, through a new savetoPreferences object for each save button. Some saves
 * also set astroGlobals fields or the main form's check box, so the running program sees the new
 * value at once. Two helpers serve a grid of database records: one fills a DataTable from the
 * SQLite database named by astroGlobals.AcPersonalConnString, and the other makes that grid
 * read-only and applies the chosen date format. F1 opens help through a hidden Form that is never
 * shown.
 */
using GARRITIX.PelveVio.AstroSave;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic;
using System;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using System.Data.SQLite;

namespace GARRITIX.PelveVio
{
    public partial class frmAllPreferences : RadForm
    {
        /// <summary>
        /// The key-down, closing and load handlers are attached before InitializeComponent runs,
        /// and the screen size is read afterwards.
        /// </summary>
        public frmAllPreferences()
        {
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(frmAllPreferences_KeyDown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(frmAllPreferences_FormClosing);
            this.Load += new System.EventHandler(frmAllPreferences_Load);
            _titleFont = new System.Drawing.Font("Verdana", 10f, System.Drawing.FontStyle.Regular);

            // This plain Form is never displayed; its only use is as the parent window that
            // Help.ShowHelp needs when F1 is pressed.
            _hForm = new System.Windows.Forms.Form();
            InitializeComponent();
            // Records the primary screen's pixel size once, at construction, not the size of
            // whichever monitor the form is on.
            _intX = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
            _intY = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;
        }

        /// <summary>
        /// Makes the grid sortable with alternating row colours, and turns off editing, adding,
        /// deleting and grouping. It looks up the Record_ID, Creationdate and version columns by
        /// name, so the grid must already be bound to data that has those columns.
        /// </summary>
        private void FormatAcDatabaseGrid()
        {
            var oRGrid = RadGridViewACDatabase;
            var withBlock = oRGrid;
            withBlock.AllowColumnChooser = false;
            withBlock.AllowAddNewRow = false;
            withBlock.AllowDeleteRow = false;
            withBlock.AllowEditRow = false;
            withBlock.EnableSorting = true;
            withBlock.EnableAlternatingRowColor = true;
            withBlock.EnableGrouping = false;
            withBlock.AllowRowResize = true;
            withBlock.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;
            withBlock.Columns["Record_ID"].IsVisible = false;
            withBlock.Columns["Creationdate"].HeaderText = "Created Date";
            withBlock.Columns["version"].TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;

            // Each case guard tests the global directly: 1 shows the day name and then
            // day/month/year with 24-hour time, 2 shows the month first, and any other value,
            // including 0, uses the culture's short date and time after the day name.
            switch (astroGlobals.DateFormatForGeneralDisplay)
            {
                case object _ when astroGlobals.DateFormatForGeneralDisplay == 1:
                    {
                        withBlock.MasterTemplate.Columns["Creationdate"].FormatString = "{0:ddd, dd/MM/yyyy HH:mm}";
                        break;
                    }

                case object _ when astroGlobals.DateFormatForGeneralDisplay == 2:
                    {
                        withBlock.MasterTemplate.Columns["Creationdate"].FormatString = "{0:ddd, MM/dd/yyyy HH:mm }";
                        break;
                    }

                default:
                    {
                        withBlock.MasterTemplate.Columns["Creationdate"].FormatString = "{0:ddd} {0:g}";
                        break;
                    }
            }

            oRGrid = null;
        }

        /// <summary>
        /// Runs sqlText exactly as given against the database, so the caller supplies the full
        /// query, and returns the first result table. If the query yields no result set, Tables[0]
        /// throws.
        /// </summary>
        private DataTable GetDataTable(string sqlText)
        {
            var oDataSet = new DataSet();
            var cnApp = new SQLiteConnection(astroGlobals.AcPersonalConnString);
            var sql = sqlText;
            var sqlda = new SQLiteDataAdapter(sql, cnApp);
            // A data adapter opens a closed connection for the fill and closes it again
            // afterwards, so no explicit Open is needed before this call.
            sqlda.Fill(oDataSet);
            oDataSet.Dispose();
            cnApp.Close();

            return oDataSet.Tables[0];
        }

        /// <summary>
        /// Only shows a reminder: nothing reaches storage until the user presses the save button.
        /// </summary>
        private void RadButtonDefaultsFinancialChart_Click(object sender, EventArgs e)
        {
            RadMessageBox.Show("Note: Click Save Changes button to keep the default settings", astroGlobals.AcPersonal, MessageBoxButtons.OK, RadMessageIcon.Info);
        }

        /// <summary>
        /// Shows the same reminder as the financial chart defaults button and writes nothing.
        /// </summary>
        private void RadButtonCITDefaults_Click(object sender, EventArgs e)
        {
            RadMessageBox.Show("Note: Click Save Changes button to keep the default settings", astroGlobals.AcPersonal, MessageBoxButtons.OK, RadMessageIcon.Info);
        }

        private void RadButtonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Writes the seven spin values as doubles under keys 40 to 46 and the two check boxes
        /// under keys 47 and 72. Each write is made whatever rc says about the one before it, and
        /// Done is shown after all nine have run.
        /// </summary>
        private void RadButtonSaveNatalAspectPreferences_Click(object sender, EventArgs e)
        {
            savetoPreferences pref = new savetoPreferences();
            bool rc = true;
            rc = pref.UpdateGeneralPreferencesInteger(40, Convert.ToDouble(RadSpinEditorMajorAspects.Value));
            rc = pref.UpdateGeneralPreferencesInteger(41, Convert.ToDouble(RadSpinEditorHardMinor.Value));
            rc = pref.UpdateGeneralPreferencesInteger(42, Convert.ToDouble(RadSpinEditorMinor1.Value));
            rc = pref.UpdateGeneralPreferencesInteger(43, Convert.ToDouble(RadSpinEditorMinor2.Value));
            rc = pref.UpdateGeneralPreferencesInteger(44, Convert.ToDouble(RadSpinEditorMinor3.Value));
            rc = pref.UpdateGeneralPreferencesInteger(45, Convert.ToDouble(RadSpinEditorDeclination.Value));
            rc = pref.UpdateGeneralPreferencesInteger(46, Convert.ToDouble(RadSpinEditorAstroFontGridSize.Value));
            rc = pref.UpdateGeneralPreferencesBoolean(47, RadCheckBoxShowAspectLines.IsChecked);
            rc = pref.UpdateGeneralPreferencesBoolean(72, RadCheckBoxTraditionalAspectDisplay.IsChecked);
            RadMessageBox.Show("Done", astroGlobals.AcPersonal, MessageBoxButtons.OK, RadMessageIcon.Info);
        }

        /// <summary>
        /// Turns the checked house-system radio button into a code from 1 to 10 in the order the
        /// buttons are tested, so Koch gives 6 and Whole Sign gives 10. If no button is checked, 0
        /// is stored.
        /// </summary>
        private void RadButtonSaveAstroChartPreferences_Click(object sender, EventArgs e)
        {
            savetoPreferences pref = new savetoPreferences();
            bool rc = true;
            int tempoint;
            {
                int argtempoint = 0;
                if (RadRadioButtonPlacidus.IsChecked)
                {
                    argtempoint = 1;
                }
                else if (RadRadioButtonRegio.IsChecked)
                {
                    argtempoint = 2;
                }
                else if (RadRadioButtonEqual.IsChecked)
                {
                    argtempoint = 3;
                }
                else if (RadRadioButtonCampanus.IsChecked)
                {
                    argtempoint = 4;
                }
                else if (RadRadioButtonMorinus.IsChecked)
                {
                    argtempoint = 5;
                }
                else if (RadRadioButtonKoch.IsChecked)
                {
                    argtempoint = 6;
                }
                else if (RadRadioButtonPorphyry.IsChecked)
                {
                    argtempoint = 7;
                }
                else if (RadRadioButtonTopocentric.IsChecked)
                {
                    argtempoint = 8;
                }
                else if (RadRadioButtonAlcabitus.IsChecked)
                {
                    argtempoint = 9;
                }
                else if (RadRadioButtonWholeSign.IsChecked)
                {
                    argtempoint = 10;
                }

                tempoint = argtempoint;
            }

            // The house code goes through the integer update, and the four check boxes go through
            // the boolean update under keys 68 to 71.
            rc = pref.UpdateGeneralPreferencesInteger(68, tempoint);
            rc = pref.UpdateGeneralPreferencesBoolean(68, RadCheckBoxSmoothGrahics.IsChecked);
            rc = pref.UpdateGeneralPreferencesBoolean(69, RadCheckBoxShowAspects.IsChecked);
            rc = pref.UpdateGeneralPreferencesBoolean(70, RadCheckBoxColourAstroGlyphs.IsChecked);
            rc = pref.UpdateGeneralPreferencesBoolean(71, RadCheckBox1DegreeOrbSASec.IsChecked);
            RadMessageBox.Show("Done", astroGlobals.AcPersonal, MessageBoxButtons.OK, RadMessageIcon.Info);
        }

        /// <summary>
        /// Stores 1 for UK, 2 for USA or 0 for computer settings, and also sets
        /// astroGlobals.DateFormatForGeneralDisplay. A later call to FormatAcDatabaseGrid then
        /// picks the matching format string without a reload. If no button is checked, nothing is
        /// stored and the global keeps its value.
        /// </summary>
        private void RadButtonGeneralPreferences_Click(object sender, EventArgs e)
        {
            savetoPreferences pref = new savetoPreferences();
            bool rc = true;
            if (RadRadioButtonGeneralUKDataFormat.IsChecked)
            {
                pref.UpdateGeneralPreferencesInteger(70, 1.0d);
                astroGlobals.DateFormatForGeneralDisplay = 1;
            }
            else if (RadRadioButtonGeneralUSADataFormat.IsChecked)
            {
                pref.UpdateGeneralPreferencesInteger(70, 2.0d);
                astroGlobals.DateFormatForGeneralDisplay = 2;
            }
            else if (RadRadioButtonComputerDateSettings.IsChecked)
            {
                pref.UpdateGeneralPreferencesInteger(70, 0.0d);
                astroGlobals.DateFormatForGeneralDisplay = 0;
            }

            RadMessageBox.Show("Done", astroGlobals.AcPersonal, MessageBoxButtons.OK, RadMessageIcon.Info);
        }

        /// <summary>
        /// Only F1 is handled; every other key passes through untouched.
        /// </summary>
        private void frmAllPreferences_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F1:
                    {
                        // The hidden form needs a window handle before it can serve as the help
                        // parent, so the handle is created here first.
                        _hForm.CreateControl();
                        // Opens the Default.htm topic inside the help file named by the form's
                        // HelpProvider.
                        Help.ShowHelp(_hForm, HelpProvider.HelpNamespace, @"topics\Default.htm");
                        break;
                    }
            }
        }

        /// <summary>
        /// The stored value is mirrored onto the main window's check box, so the auto-load option
        /// shown there matches without a restart.
        /// </summary>
        private void RadButtonSaveProgramExecution_Click(object sender, EventArgs e)
        {
            savetoPreferences pref = new savetoPreferences();
            bool rc = true;
            rc = pref.UpdateGeneralPreferencesBoolean(61, RadCheckBoxAutoLoadMostRecentFromFinancialChart.IsChecked);
            if (RadCheckBoxAutoLoadMostRecentFromFinancialChart.IsChecked)
            {
                My.MyProject.Forms.frmAstroMain.RadCheckBoxElementAutoLoadMRU.IsChecked = true;
            }
            else
            {
                My.MyProject.Forms.frmAstroMain.RadCheckBoxElementAutoLoadMRU.IsChecked = false;
            }

            RadMessageBox.Show("Done", astroGlobals.AcPersonal, MessageBoxButtons.OK, RadMessageIcon.Info);
        }

        private void RadButtonCloseAll_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void RadMenuItemAspectsSymbols_Click(object sender, EventArgs e)
        {
            My.MyProject.Forms.frmAspectsHelp.Show();
        }

        private void RadButtonSaveMonitorAdjust_Click(object sender, EventArgs e)
        {
            savetoPreferences pref = new savetoPreferences();
            bool rc = true;
            rc = pref.UpdateGeneralPreferencesBoolean(62, RadCheckBoxIncreaseSizeDPIMonitor.IsChecked);
            RadMessageBox.Show("Done", astroGlobals.AcPersonal, MessageBoxButtons.OK, RadMessageIcon.Info);
        }

        /// <summary>
        /// Gets the folder by deleting the file name from the path shown. Replace removes every
        /// occurrence, and if the name is absent the whole text is passed unchanged to Explorer.
        /// </summary>
        private void RadButtonOpenLocationinWindowsExplorer_Click(object sender, EventArgs e)
        {
            string location = RadTextBoxControlDatabaseLocation.Text;
            location = location.Replace("PelveVio.db3", "");
            // The /n and /e switches come before the folder path in Explorer's argument string.
            Process.Start("explorer.exe", string.Format("/n, /e, {0}", location));
        }

        /// <summary>
        /// ShowDialog blocks until the user closes the colour form, so Dispose runs only after
        /// that.
        /// </summary>
        private void RadButtonFinancialChartColourPreferences_Click(object sender, EventArgs e)
        {
            My.MyProject.Forms.frmChartColoursPreferences.ShowDialog();
            My.MyProject.Forms.frmChartColoursPreferences.Dispose();
        }

        private void RadButtonAspectColours_Click(object sender, EventArgs e)
        {
            // The aspect colour form is opened modally and disposed once it is closed, the same
            // way as the chart colour form.
            My.MyProject.Forms.frmChartColoursAspectPreferences.ShowDialog();
            My.MyProject.Forms.frmChartColoursAspectPreferences.Dispose();
        }

        private void RadSpinEditorAstroFontGridSize_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// DaysAfter is set in astroGlobals before it is stored under key 16, so the chart uses the
        /// new value at once. The spin Value is a decimal, and Convert.ToInt32 rounds half to even,
        /// so 2.5 becomes 2 and 3.5 becomes 4.
        /// </summary>
        private void RadButtonSaveChangesFinancialChart_Click(object sender, EventArgs e)
        {
            savetoPreferences pref = new savetoPreferences();
            astroGlobals.DaysAfter = Convert.ToInt32(RadSpinEditorFinancialChartDaysAfter.Value);
            pref.UpdateGeneralPreferencesInteger(16, astroGlobals.DaysAfter);
            pref.UpdateGeneralPreferencesInteger(71, Convert.ToInt32(RadSpinEditorAspectSize.Value));
            pref.UpdateGeneralPreferencesInteger(77, Convert.ToInt32(RadSpinEditorEventTerxtSize.Value));
            pref.UpdateGeneralPreferencesInteger(75, Convert.ToDouble(RadSpinEditorFinancialLinewidth.Value));
            pref.UpdateGeneralPreferencesInteger(76, Convert.ToDouble(RadSpinEditorFinancialVerticalLinewidth.Value));

            // The codes here are 1 for UK, 2 for USA and 3 for other. This panel has no
            // computer-settings choice, so it never stores 0, and if no button is checked, key 50
            // and the global stay as they were.
            if (RadRadioButtonFinancialChartDateFormatUK.IsChecked)
            {
                pref.UpdateGeneralPreferencesInteger(50, 1.0d);
                astroGlobals.DateFormatForFinancialChartDisplay = 1;
            }
            else if (RadRadioButtonFinancialChartDateFormatUSA.IsChecked)
            {
                pref.UpdateGeneralPreferencesInteger(50, 2.0d);
                astroGlobals.DateFormatForFinancialChartDisplay = 2;
            }
            else if (RadRadioButtonFinancialChartOtherDateFormat.IsChecked)
            {
                pref.UpdateGeneralPreferencesInteger(50, 3.0d);
                astroGlobals.DateFormatForFinancialChartDisplay = 3;
            }

            RadMessageBox.Show("Done", astroGlobals.AcPersonal, MessageBoxButtons.OK, RadMessageIcon.Info);
        }
    }
}
