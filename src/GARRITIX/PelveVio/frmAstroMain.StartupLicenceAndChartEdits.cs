/*
 * Builds and runs the main chart window: the constructor sets up layout and optional
 * enlarged-screen scaling, and the licence helpers switch a fixed set of menu items and the view
 * button on or off depending on TurboActivate trial and activation state. Doload checks the SQLite
 * database, loads user preferences into astroGlobals and form controls, binds the chart list and
 * selects the auto-load natal chart. The remaining handlers edit, view or remove charts from the
 * list and recalculate positions and aspects when the Geo/Helio choice changes. State is shared
 * through astroGlobals, astroFinance lists and the default form instances in My.Forms.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Data.SQLite;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI;

namespace GARRITIX.PelveVio {
    public partial class frmAstroMain : Telerik.WinControls.UI.RadForm {
        public frmAstroMain() {
            // Handlers are attached before InitializeComponent so they are in place before the
            // form is first loaded, resized or closed.
            this.KeyDown += frmAstroMain_KeyDown;
            this.FormClosing += frmAstroMain_FormClosing;
            this.Load += frmAstroMain_Load;
            this.Resize += frmAstroMain_Resize;
            _myCustomFont = new Font(SystemFonts.DialogFont, FontStyle.Bold);
            _hForm = new Form();
            _titleFont = new Font("Verdana", 10.0f, FontStyle.Regular);

            InitializeComponent();

            // While _initialisation is true, both Geo/Helio toggle handlers return at once, so
            // checking RadRadioButtonGeo below does not start a position calculation during
            // construction.
            _initialisation = true;

            // The primary screen size is kept in fields because RemoveChartsFromGrid also uses it
            // to choose which message box style to show.
            ScreenWidth = Screen.PrimaryScreen.Bounds.Width;

            ScreenHeight = Screen.PrimaryScreen.Bounds.Height;

            try {
                AstroLoad.userPreferencesLoad prefs = new AstroLoad.userPreferencesLoad();
                // Any true result sets the global flag and anything else clears it, so the flag
                // always reflects the stored boolean preference 52.
                if (prefs.LoadBooleanPreferences(52)) {
                    astroGlobals.boolIncreaseSizeDPIMonitor = true;
                }

                else {
                    astroGlobals.boolIncreaseSizeDPIMonitor = false;
                }

                // Enlarged menus and title bar apply only when the flag is set and the primary
                // screen is at least 1920 by 1080; a 1366 by 768 screen keeps default sizes even
                // with the flag on.
                if (astroGlobals.boolIncreaseSizeDPIMonitor & ScreenWidth >= 1920 & ScreenHeight >= 1080 & astroGlobals.boolIncreaseSizeDPIMonitor) {
                    RadMenuItemToHelp.ScaleTransform = new SizeF(1.1F, 1.1F);
                    RadMenuItemAboutPelveVio.ScaleTransform = new SizeF(1.1F, 1.1F);
                    RadMenuItem26.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
                    RadMenuItem27.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;

                    // The whole main menu is scaled by 1.2 in addition to the 1.1 scaling of the
                    // two help items above.
                    RadMenuMain.MenuElement.ScaleTransform = new SizeF(1.2F, 1.2F);

                    FormElement.TitleBar.IconPrimitive.ImageScaling = Telerik.WinControls.Enumerations.ImageScaling.SizeToFit;
                    FormElement.TitleBar.IconPrimitive.ScaleSize = new Size(18, 18);
                    FormElement.TitleBar.CloseButton.ScaleTransform = new SizeF(1.6F, 1.6F);
                    FormElement.TitleBar.MinimizeButton.ScaleTransform = new SizeF(1.6F, 1.6F);
                    FormElement.TitleBar.MaximizeButton.ScaleTransform = new SizeF(1.6F, 1.6F);
                    FormElement.TitleBar.Font = _titleFont;
                }

                RadRadioButtonAllCharts.IsChecked = true;
                RadRadioButtonGeo.IsChecked = true;
                RadRadioButtonAstroCharts.ButtonElement.ButtonFillElement.BackColor = Color.LightGoldenrodYellow;
                RadRadioButtonFinancialCharts.ButtonElement.ButtonFillElement.BackColor = Color.LightBlue;
                // Percent rows are shared in proportion to their total of 98, so the third row
                // gets about 70/98, roughly 71 percent, of the panel height.
                TableLayoutPanel1.RowStyles.Clear();
                TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(SizeType.Percent, 12f));
                TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(SizeType.Percent, 6f));
                TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(SizeType.Percent, 70f));
                TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(SizeType.Percent, 5f));
                TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(SizeType.Percent, 5f));
                this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            }

            catch (Exception ex) {
                // The exception is recorded in and then cleared from the Visual Basic runtime
                // error state; the constructor still finishes, so the form can open even when
                // preferences or layout setup fail.
                ProjectData.SetProjectError(ex);
                var Ex = ex;
                RadMessageBox.Show("Problem: New subroutine", astroGlobals.AcPersonal, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                RadMessageBox.Show(Ex.Message, astroGlobals.AcPersonal, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                ProjectData.ClearProjectError();
            }
        }

        private void bw2_DoWork(object sender, DoWorkEventArgs e) {

        }

        /// <summary>
        /// Unsubscribes first so this handler runs at most once per process; Exited is raised on a
        /// worker thread, so Invoke runs CheckIfActivated on the UI thread and waits for it.
        /// </summary>
        private void p_Exited(object sender, System.EventArgs e) {
            ((Process)sender).Exited -= p_Exited;
            this.Invoke(new IsActivatedDelegate(CheckIfActivated));

        }

        /// <summary>
        /// Acts only on a positive answer: when the key is still not activated, features and the
        /// menu text stay as they were.
        /// </summary>
        private void CheckIfActivated() {
            if (TurboActivate.IsActivated()) { // License key is activated
                isActivated = true;
                ReEnableAppFeatures();
                ShowTrial(false);
            }
        }

        /// <summary>
        /// With show false only the menu text changes to the deactivate wording; with show true the
        /// trial is started or resumed and the remaining days decide whether features are disabled.
        /// </summary>
        private void ShowTrial(bool show) {
            if (show) {
                this.mnuActDeact.Text = "Activate License Key...";

                // Show how many days are remaining
                int TrialDaysLeft = 0;
                // Any exception from the trial calls is swallowed and leaves TrialDaysLeft at 0,
                // which is then handled the same as an expired trial.
                try {
                    TurboActivate.UseTrial(TurboActivate.TA_Flags.TA_USER);
                    TrialDaysLeft = TurboActivate.TrialDaysRemaining();
                }

                catch (Exception ex) {
                    ProjectData.SetProjectError(ex);
                    ProjectData.ClearProjectError();
                }

                // The splash screen is disposed through Invoke on its own thread and the main form
                // is activated, so the following message box appears over this window rather than
                // behind the splash.
                if (astroFinance.IsFormOpenG("frmACSplashScreen") & GARRITIX.PelveVio.My.MyProject.Application.SplashScreen is object) {
                    var d = new GARRITIX.PelveVio.My.MyApplication.DisposeDelegate(GARRITIX.PelveVio.My.MyProject.Application.SplashScreen.Dispose);
                    GARRITIX.PelveVio.My.MyProject.Application.SplashScreen.Invoke(d);
                    GARRITIX.PelveVio.My.MyProject.Application.SplashScreen = null;
                    Activate();
                }

                // Zero days shows the expiry message and disables features; for example 5 gives
                // "Your trial expires in 5 days." and leaves features as they are.
                if (TrialDaysLeft == 0) {
                    RadMessageBox.Show(string.Concat("Your trial has expired. Please select the Help menu - and select 'Activate License Key...'.. - to activate your license key or buy a license key."), astroGlobals.AcPersonal, MessageBoxButtons.OK, RadMessageIcon.Info);
                    DisableAppFeatures();
                }

                else {
                    RadMessageBox.Show(string.Concat("Your trial expires in ", Conversions.ToString(TrialDaysLeft), " days."), astroGlobals.AcPersonal, MessageBoxButtons.OK, RadMessageIcon.Info);
                }
            }

            else {
                this.mnuActDeact.Text = "Deactivate License Key...";
            }
        }

        /// <summary>
        /// Must stay the mirror of ReEnableAppFeatures: each control turned off here is turned back
        /// on there. RadButtonViewAstroChart.Enabled also gates the panel double-click handler.
        /// </summary>
        private void DisableAppFeatures() {
            RadMenuItemFinancialChartWindow.Enabled = false;
            RadMenuItemAspectsWindow.Enabled = false;
            RadMenuItemOpenFile.Enabled = false;
            RadMenuItemNewFile.Enabled = false;
            RadMenuItemAnalysisWindow.Enabled = false;
            RadMenuItemDataInspectorWindow.Enabled = false;
            RadMenuItemImportData.Enabled = false;
            RadMenuItemAllPreferences.Enabled = false;
            RadMenuItemTheme.Enabled = false;
            RadButtonViewAstroChart.Enabled = false;
        }

        private void ReEnableAppFeatures() {
            // Enable features
            RadMenuItemFinancialChartWindow.Enabled = true;
            RadMenuItemAspectsWindow.Enabled = true;
            RadMenuItemOpenFile.Enabled = true;
            RadMenuItemNewFile.Enabled = true;
            RadMenuItemAnalysisWindow.Enabled = true;
            RadMenuItemDataInspectorWindow.Enabled = true;
            RadMenuItemImportData.Enabled = true;
            RadMenuItemAllPreferences.Enabled = true;
            RadMenuItemTheme.Enabled = true;
            RadButtonViewAstroChart.Enabled = true;
        }

        private void bw2_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {

        }

        /// <summary>
        /// Returns true only when reading the Database table throws, for example when the table is
        /// missing or Version cannot be converted to a double; rows with any convertible Version,
        /// 1.1 or otherwise, return false. Open is outside the try, so a failure to open the
        /// connection is not caught here and goes to the caller.
        /// </summary>
        private bool seeIfCorrectVersionDatabase() {
            bool ab = false;

            SQLiteConnection conn = new SQLiteConnection(astroGlobals.AcPersonalConnString);
            string sql = "select * from Database";
            SQLiteCommand command = new SQLiteCommand(sql, conn);
            conn.Open();
            try {

                SQLiteDataReader reader = command.ExecuteReader();
                while (reader.Read()) {
                    if (reader["Version"] != System.DBNull.Value)
                        if ( Conversions.ToDouble (reader["Version"]) == 1.1)  {  
                            // This is the expected database version, so all is well. Do Nothing
                        }
                }
            }

            catch (Exception ex) {
                ProjectData.SetProjectError(ex);
                var err = ex;
                RadMessageBox.Show("Incorrect Database version", astroGlobals.AcPersonal, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                ab = true;
                ProjectData.ClearProjectError();
            }

            finally {
                // The finally block closes the connection whether or not the read failed.
                conn.Close();
            }

            if (ab == true) {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Order matters: the database check runs first, then preferences, so the theme and global
        /// orbs are set before the list is bound and the auto-load chart is calculated.
        /// </summary>
        private void Doload() {
            if (seeIfCorrectVersionDatabase())
            {
                RadMessageBox.Show("Incorrect PelveVio Database. Please read the Knowledge Base on the website about this problem.", astroGlobals.AcPersonal, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                // Application.Exit only asks the message loop to end, so the explicit return is
                // what stops the rest of this method from running.
                Application.Exit();
                return;
            }

            var prefs = new AstroLoad.userPreferencesLoad();

            LoadAllFromPreferences();

            RadListViewAstroCharts.Visible = true;
            PanelAstroMain.Visible = true;
            GetRetainedAndAutoLoad();
            // Assigning DBNull.Value first means the next assignment is a change of source, so the
            // grid rebinds even when the same list instance is given again.
            RadListViewAstroCharts.DataSource = DBNull.Value;
            RadListViewAstroCharts.DataSource = astroFinance.InstanceOfAstroMain;
            FormatListView();
            RadListViewAstroCharts.ClearSelection();
            RadListViewAstroCharts.CurrentRow = null;
            int selectedIndex = 0;
            // Picks the first chart flagged AutoLoad whose Type is exactly "Natal" (binary,
            // case-sensitive comparison); when none matches, selectedIndex stays 0 and 0 is passed
            // on as the Record_ID.
            foreach (var objAC in astroFinance.InstanceOfAstroMain) {
                if (objAC.AutoLoad == true & Operators.CompareString(objAC.Type, "Natal", false) == 0) {
                    selectedIndex = objAC.Record_ID;
                    break;
                }
            }

            DoSelectedAstroChartOnload(selectedIndex);
            int r = 0;
            int loopTo = RadListViewAstroCharts.RowCount - 1;
            // The loop has no break, so every row whose Record_ID matches is made current in turn
            // and the last match ends up current.
            for (r = 0; r <= loopTo; r++) {
                if (Conversions.ToInteger(RadListViewAstroCharts.Rows[r].Cells["Record_ID"].Value) == selectedIndex) {
                    RadListViewAstroCharts.Rows[r].IsCurrent = true;
                }
            }

            TableLayoutPanel4.Enabled = true;
        }

        /// <summary>
        /// Returns false on success and true when reading failed. Each row read overwrites the same
        /// globals and controls, so with several rows the last one wins; with no rows nothing is
        /// changed.
        /// </summary>
        private bool LoadAllFromPreferences() {
            bool ab = false;
            SQLiteConnection conn = new SQLiteConnection(astroGlobals.AcPersonalConnString);
            string sql = "select * from UserPreferences";
            SQLiteCommand command = new SQLiteCommand(sql, conn);
            conn.Open();
            try {

                SQLiteDataReader reader = command.ExecuteReader();
                if (reader.HasRows) {
                    while (reader.Read()) {
                        // A null Theme sets the application theme name to an empty string.
                        if (reader["Theme"] != System.DBNull.Value) {
                            _theTheme = Conversions.ToString(reader["Theme"]);
                            ThemeResolutionService.ApplicationThemeName = _theTheme;
                            astroGlobals.TheThemeChoice = _theTheme;
                        }

                        else {
                            _theTheme = "";
                            ThemeResolutionService.ApplicationThemeName = _theTheme;
                            astroGlobals.TheThemeChoice = _theTheme;
                        }

                        if (reader["BoolAutoLoadMostRecentFile"] != System.DBNull.Value) {
                            // A stored true sets the check box; a false or null value both clear
                            // it.
                            if (Conversions.ToBoolean(reader["BoolAutoLoadMostRecentFile"]) == true) {
                                RadCheckBoxElementAutoLoadMRU.IsChecked = Conversions.ToBoolean(reader["BoolAutoLoadMostRecentFile"]);
                            }

                            else {
                                RadCheckBoxElementAutoLoadMRU.IsChecked = false;
                            }
                        }

                        else {
                            RadCheckBoxElementAutoLoadMRU.IsChecked = false;
                        }

                        if (reader["NatalAspectsShowAspectsLines"] != System.DBNull.Value) {
                            if (Conversions.ToBoolean(reader["NatalAspectsShowAspectsLines"]) == true) {
                                RadCheckBoxAspectLines.IsChecked = Conversions.ToBoolean(reader["NatalAspectsShowAspectsLines"]);
                            }

                            else {
                                RadCheckBoxAspectLines.IsChecked = false;
                            }
                        }

                        else {
                            RadCheckBoxAspectLines.IsChecked = false;
                        }

                        // Null columns fall back to fixed defaults: date formats 1, aspect grid
                        // font size 9, declination orb 1, minor orbs 2, 0 and 0, hard minor orb 4
                        // and major aspect orb 8.
                        if (reader["GeneralDateFormat"] != System.DBNull.Value) {
                            astroGlobals.DateFormatForGeneralDisplay = Conversions.ToInteger(reader["GeneralDateFormat"]);
                        }

                        else {
                            astroGlobals.DateFormatForGeneralDisplay = 1;
                        }

                        if (reader["FinancialChartDateFormat"] != System.DBNull.Value) {
                            astroGlobals.DateFormatForFinancialChartDisplay = Conversions.ToInteger(reader["FinancialChartDateFormat"]);
                        }

                        else {
                            astroGlobals.DateFormatForFinancialChartDisplay = 1;
                        }

                        if (reader["NatalAspectsGridFontSize"] != System.DBNull.Value) {
                            astroGlobals.AspectGridFontSize = Conversions.ToInteger(reader["NatalAspectsGridFontSize"]);
                        }

                        else {
                            astroGlobals.AspectGridFontSize = 9;
                        }

                        if (reader["NatalAspectsDeclination"] != System.DBNull.Value) {
                            astroGlobals.DeclinationOrb = Conversions.ToDouble(reader["NatalAspectsDeclination"]);
                        }

                        else {
                            astroGlobals.DeclinationOrb = 1d;
                        }

                        if (reader["NatalAspectsOrbMinor1"] != System.DBNull.Value) {
                            astroGlobals.Minor1Orb = Conversions.ToDouble(reader["NatalAspectsOrbMinor1"]);
                        }

                        else {
                            astroGlobals.Minor1Orb = 2d;
                        }

                        if (reader["NatalAspectsOrbMinor2"] != System.DBNull.Value) {
                            astroGlobals.Minor2Orb = Conversions.ToDouble(reader["NatalAspectsOrbMinor2"]);
                        }

                        else {
                            astroGlobals.Minor2Orb = 0d;
                        }

                        if (reader["NatalAspectsOrbMinor3"] != System.DBNull.Value) {
                            astroGlobals.Minor3Orb = Conversions.ToDouble(reader["NatalAspectsOrbMinor3"]);
                        }

                        else {
                            astroGlobals.Minor3Orb = 0d;
                        }

                        if (reader["NatalAspectsOrbHardMinor"] != System.DBNull.Value) {
                            astroGlobals.HardMinorOrb = Conversions.ToDouble(reader["NatalAspectsOrbHardMinor"]);
                        }

                        else {
                            astroGlobals.HardMinorOrb = 4d;
                        }

                        if (reader["NatalAspectsOrbMajorAspects"] != System.DBNull.Value) {
                            astroGlobals.MajorAspectsOrb = Conversions.ToDouble(reader["NatalAspectsOrbMajorAspects"]);
                        }

                        else {
                            astroGlobals.MajorAspectsOrb = 8d;
                        }

                        if (reader["AstroChartBackgroundColour"] != System.DBNull.Value) {
                            // Colours are stored as Win32 COLORREF integers, where the low byte is
                            // red; for example 255 converts to pure red and 16711680 to pure blue.
                            _astroChartBackcolor = ColorTranslator.FromWin32(Conversions.ToInteger(reader["AstroChartBackgroundColour"]));
                        }

                        else {
                            _astroChartBackcolor = Color.White;
                        }
                        Color colour1;
                        if (reader["FinancialChartHighColour"] != System.DBNull.Value) {
                            colour1 = ColorTranslator.FromWin32(Conversions.ToInteger(reader["FinancialChartHighColour"]));
                        }

                        else {
                            colour1 = Color.Red;
                        }
                        if (reader["RBLineColour"] != System.DBNull.Value) {
                            colour1 = ColorTranslator.FromWin32(Conversions.ToInteger(reader["RBLineColour"]));
                        }

                        else {
                            colour1 = Color.Black;
                        }

                        if (reader["FinancialChartAspectStandardColour"] != System.DBNull.Value) {
                            colour1 = ColorTranslator.FromWin32(Conversions.ToInteger(reader["FinancialChartAspectStandardColour"]));
                        }

                        else {
                            colour1 = Color.Orange;
                        }

                        if (reader["FinancialChartAspectSolarEclipseColour"] != System.DBNull.Value) {
                            colour1 = ColorTranslator.FromWin32(Conversions.ToInteger(reader["FinancialChartAspectSolarEclipseColour"]));
                        }

                        else {
                            colour1 = Color.LemonChiffon;
                        }

                        if (reader["FinancialChartAspectLunarEclipseColour"] != System.DBNull.Value) {
                            colour1 = ColorTranslator.FromWin32(Conversions.ToInteger(reader["FinancialChartAspectLunarEclipseColour"]));
                        }

                        else {
                            colour1 = Color.LightBlue;
                        }
                    }
                }

                reader.Close();
            }

            catch (Exception ex) {
                ProjectData.SetProjectError(ex);
                var err = ex;
                RadMessageBox.Show("Colour - User preferences load failed", astroGlobals.AcPersonal, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                RadMessageBox.Show(err.Message, astroGlobals.AcPersonal, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                ab = true;
                ProjectData.ClearProjectError();
            }

            finally {
                conn.Close();
            }

            if (ab == false) {
                return false;
            }
            else {
                return true;
            }
        }

        /// <summary>
        /// Opens the editor only when the list has rows, a current row exists and its Type cell is
        /// not null; every type except exactly "Financial" is editable here.
        /// </summary>
        private void RadButtonEditChart_Click(object sender, EventArgs e) {
            if (RadListViewAstroCharts.RowCount > 0) {
                this.Cursor = Cursors.WaitCursor;
                if (RadListViewAstroCharts.CurrentRow != null && RadListViewAstroCharts.CurrentRow.Cells["Type"].Value is object) {
                    if (Operators.CompareString(RadListViewAstroCharts.CurrentRow.Cells["Type"].Value.ToString(), "Financial", false) != 0) {
                        // The flag is raised only around the editor call; ShowDialog blocks until
                        // the editor closes, while BringToFront returns at once so the flag is
                        // cleared straight away in that path.
                        BoolEditAstroChart = true;
                        this.Cursor = Cursors.WaitCursor;
                        GARRITIX.PelveVio.My.MyProject.Forms.frmAstroChartNew.Text = "Astro Chart - Editing";

                        if (astroFinance.IsFormOpenG("frmAstroChartNew")) {
                            GARRITIX.PelveVio.My.MyProject.Forms.frmAstroChartNew.BringToFront();
                        }

                        else {
                            GARRITIX.PelveVio.My.MyProject.Forms.frmAstroChartNew.ShowDialog();
                            // Disposing the default instance after the modal dialog makes the next
                            // access through My.Forms create a fresh form.
                            GARRITIX.PelveVio.My.MyProject.Forms.frmAstroChartNew.Dispose();
                        }
                        BoolEditAstroChart = false;
                    }
                }
            }
            // The cursor is reset on every path, including when no row qualifies.
            this.Cursor = Cursors.Default;
        }

        private void PanelAstroMain_MouseDoubleClick(object sender, MouseEventArgs e) {
            // Tied to the view button state, so a double-click does nothing after
            // DisableAppFeatures has run.
            if (RadButtonViewAstroChart.Enabled) {
                astroGlobals.DoubleClickFromAstroMainOrFromEditNewChart = false;
                this.Cursor = Cursors.WaitCursor;
                astroGlobals.DoubleClickFromAstroMainOrFromEditNewChart = true;
                astroGlobals.DoubleClickFromAstroMainChartView = false;
                astroGlobals.FromImportSolarFireAstroChart = false;
                // The chart view opens modeless, unlike the editor, so this handler returns while
                // the view stays open.
                if (astroFinance.IsFormOpenG("frmAstroChart")) {
                    GARRITIX.PelveVio.My.MyProject.Forms.frmAstroChart.BringToFront();
                }
                else {
                    GARRITIX.PelveVio.My.MyProject.Forms.frmAstroChart.Show();
                    GARRITIX.PelveVio.My.MyProject.Forms.frmAstroChart.BringToFront();
                }
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Winding-angle test: sums the signed angles each polygon edge subtends at (x, y). Inside,
        /// the sum is near plus or minus 2π; outside it is near 0. For the square
        /// (0,0),(1,0),(1,1),(0,1) and point (0.5,0.5) each edge gives π/2, total 2π, so the result
        /// is true. An empty array makes points[i] throw.
        /// </summary>
        private bool PointInPolygon(PointF[] points, float x, float y) {
            int i = points.Length - 1;
            // The closing edge from the last vertex back to the first is added first, so the loop
            // only has to cover consecutive pairs.
            var angle = GetAngle(points[i].X, points[i].Y, x, y, points[0].X, points[0].Y);
            checked {
                int loopTo = i - 1;
                for (var n = 0; n <= loopTo; n++)
                    angle = angle + GetAngle(points[n].X, points[n].Y, x, y, points[n + 1].X, points[n + 1].Y);
            }

            // The small threshold absorbs float rounding, which leaves an outside point's sum
            // near, but not exactly, 0.
            return Math.Abs(angle) > 0.000001d;
        }

        /// <summary>
        /// The point (bx, by) is the vertex of the angle; Atan2 of cross and dot gives the signed
        /// angle from BA to BC in the range -π to π, positive when turning counter-clockwise.
        /// </summary>
        private float GetAngle(float ax, float ay, float bx, float by, float cx, float cy) {
            float dot_product = DotProduct(ax, ay, bx, by, cx, cy);
            float cross_product = CrossProductLength(ax, ay, bx, by, cx, cy);
            return (float)Math.Atan2(cross_product, dot_product);
        }

        /// <summary>
        /// Returns the z component of the 2D cross product BA × BC, which carries the sign of the
        /// turn used by GetAngle.
        /// </summary>
        private float CrossProductLength(float ax, float ay, float bx, float by, float cx, float cy) {
            float BAx = ax - bx;
            float BAy = ay - by;
            float BCx = cx - bx;
            float BCy = cy - by;
            return BAx * BCy - BAy * BCx;
        }

        private float DotProduct(float ax, float ay, float bx, float by, float cx, float cy) {
            // Get the vectors' coordinates.
            float BAx = ax - bx;
            float BAy = ay - by;
            float BCx = cx - bx;
            float BCy = cy - by;
            return BAx * BCx + BAy * BCy;
        }

        private void RadMenuItemDeleteChartFromList_Click(object sender, EventArgs e) {
            RemoveChartsFromGrid();
        }

        /// <summary>
        /// Selected rows are copied to an array first and walked from last to first, so removing a
        /// row does not disturb the rows still to be handled.
        /// </summary>
        private void RemoveChartsFromGrid() {
            var buttons2 = MsgBoxStyle.Information;
            GridViewRowInfo[] arr = RadListViewAstroCharts.SelectedRows.ToArray();
            checked {
                for (int i = arr.Length - 1; i >= 0; i += -1) {
                    var row = arr[i];
                    // Any Autoload row stops the whole loop; rows already removed in earlier
                    // passes stay removed, and later rows are left in place.
                    if (Conversions.ToBoolean(RadListViewAstroCharts.Rows[arr[i].Index].Cells["Autoload"].Value)) {
                        // On large screens with the enlarge flag set the plain Visual Basic MsgBox
                        // is used instead of RadMessageBox; both paths return.
                        if (ScreenWidth >= 1920 & ScreenHeight >= 1080 & astroGlobals.boolIncreaseSizeDPIMonitor) {
                            Interaction.MsgBox("You cannot unselect an Auto Load Chart from the List! Select an AstroChart to be Auto Loaded that isn't currently set to Auto Load. The current one will be unselected by PelveVio, and your choice will be set to Auto Load PelveVio", buttons2);
                            return;
                        }

                        else {
                            RadMessageBox.Show("You cannot remove an Auto Load Chart from the List! Select an AstroChart to be Auto Loaded that isn't currently set to Auto Load. The current one will be unselected by PelveVio, and your choice will be set to Auto Load PelveVio", astroGlobals.AcPersonal, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                            return;
                        }
                    }

                    if (Conversions.ToBoolean(RadListViewAstroCharts.Rows[arr[i].Index].Cells["Retained"].Value)) {
                        var response = RadMessageBox.Show("Are you sure you want to remove this Retained Chart from the List?", astroGlobals.AcPersonal, MessageBoxButtons.YesNo, RadMessageIcon.Question);
                        // DialogResult.No converts to the text "No", so answering No stops the
                        // loop and keeps this row and every row not yet handled.
                        if (Operators.CompareString(response.ToString(), "No", false) == 0) {
                            return;
                        }
                    }
                    RadListViewAstroCharts.Rows.Remove(row);
                }
            }
        }

        /// <summary>
        /// Opens the editor once for each selected row whose Type is exactly "Natal", one after
        /// another; other types are skipped.
        /// </summary>
        private void RadMenuItemEditMainChartDetails_Click(object sender, EventArgs e) {
            GridViewRowInfo[] arr = RadListViewAstroCharts.SelectedRows.ToArray();
            checked {
                for (int i = arr.Length - 1; i >= 0; i += -1) {
                    var row = arr[i];
                    if (Operators.CompareString(Conversions.ToString(RadListViewAstroCharts.Rows[arr[i].Index].Cells["Type"].Value), "Natal", false) == 0) {
                        BoolEditAstroChart = true;
                        this.Cursor = Cursors.WaitCursor;
                        // The flag and wait cursor are set per row and reset after each editor
                        // call, so between rows the cursor returns to default.
                        GARRITIX.PelveVio.My.MyProject.Forms.frmAstroChartNew.Text = "Asto Chart - Editing";
                        if (astroFinance.IsFormOpenG("frmAstroChartNew"))  {
                            GARRITIX.PelveVio.My.MyProject.Forms.frmAstroChartNew.BringToFront();
                        }
                        else {
                            GARRITIX.PelveVio.My.MyProject.Forms.frmAstroChartNew.ShowDialog();
                            GARRITIX.PelveVio.My.MyProject.Forms.frmAstroChartNew.Dispose();
                        }

                        this.Cursor = Cursors.Default;
                        BoolEditAstroChart = false;
                    }
                }
            }
        }

        /// <summary>
        /// Toggle events fire for both checking and unchecking, so the IsChecked test makes only
        /// the button that became checked do work.
        /// </summary>
        private void RadRadioButtonHelio_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args) {
             if (_initialisation) return;
            if (RadRadioButtonHelio.IsChecked) {
                this.Cursor = Cursors.WaitCursor;
                // Previous positions are cleared before recalculating; mode 2 is passed to both
                // the house and planet calculation and the aspect calculation, with the global
                // flag set to false.
                astroFinance.InstanceOflistOfNatalPositionResults.Clear();
                astroGlobals.BoolGeoHelioFlag = false;
                astroChartCalcs.GetHouseCuspsAndPlanets(0, false, 2);
                var nat = new aspects.NatalAspects();
                nat.GetNatalAspects(2);
                // Refresh repaints the chart panel at once so it shows the newly calculated
                // positions.
                PanelAstroMain.Refresh();
                this.Cursor = Cursors.Default;
            }
        }

        private void RadRadioButtonGeo_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args) {
            if (_initialisation) return;
            if (RadRadioButtonGeo.IsChecked) {
                this.Cursor = Cursors.WaitCursor;
                // Mirror of the Helio handler: same steps in the same order, with mode 1 and the
                // global flag set to true.
                astroFinance.InstanceOflistOfNatalPositionResults.Clear();
                astroGlobals.BoolGeoHelioFlag = true;
                astroChartCalcs.GetHouseCuspsAndPlanets(0, false, 1);
                var nat = new aspects.NatalAspects();
                nat.GetNatalAspects(1);
                PanelAstroMain.Refresh();
                this.Cursor = Cursors.Default;
            }
        }
    }
}
