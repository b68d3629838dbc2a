namespace GARRITIX.PelveVio {
    using global::System;
    using global::Telerik.WinControls.UI;
    
    
    public partial class frmAllPreferences : Telerik.WinControls.UI.RadForm {
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAllPreferences));
            this.RadPageViewAllPreferences = new Telerik.WinControls.UI.RadPageView();
            this.RadPageViewPageGeneral = new Telerik.WinControls.UI.RadPageViewPage();
            this.RadGroupBox18 = new Telerik.WinControls.UI.RadGroupBox();
            this.RadGroupBox24 = new Telerik.WinControls.UI.RadGroupBox();
            this.RadPanel10 = new Telerik.WinControls.UI.RadPanel();
            this.RadRadioButtonComputerDateSettings = new Telerik.WinControls.UI.RadRadioButton();
            this.RadLabel48 = new Telerik.WinControls.UI.RadLabel();
            this.RadRadioButtonGeneralUKDataFormat = new Telerik.WinControls.UI.RadRadioButton();
            this.RadRadioButtonGeneralUSADataFormat = new Telerik.WinControls.UI.RadRadioButton();
            this.RadButtonGeneralPreferences = new Telerik.WinControls.UI.RadButton();
            this.RadPageViewPageMonitorAdjust = new Telerik.WinControls.UI.RadPageViewPage();
            this.RadGroupBox27 = new Telerik.WinControls.UI.RadGroupBox();
            this.RadCheckBoxIncreaseSizeDPIMonitor = new Telerik.WinControls.UI.RadCheckBox();
            this.RadButtonSaveMonitorAdjust = new Telerik.WinControls.UI.RadButton();
            this.RadPageViewPageProgramExecution = new Telerik.WinControls.UI.RadPageViewPage();
            this.RadGroupBox25 = new Telerik.WinControls.UI.RadGroupBox();
            this.RadButtonSaveProgramExecution = new Telerik.WinControls.UI.RadButton();
            this.RadCheckBoxAutoLoadMostRecentFromFinancialChart = new Telerik.WinControls.UI.RadCheckBox();
            this.RadPageViewPageAstroChart = new Telerik.WinControls.UI.RadPageViewPage();
            this.RadGroupBoxAstroChart = new Telerik.WinControls.UI.RadGroupBox();
            this.RadGroupBox3 = new Telerik.WinControls.UI.RadGroupBox();
            this.RadRadioButtonSALong = new Telerik.WinControls.UI.RadRadioButton();
            this.RadRadioButtonSARA = new Telerik.WinControls.UI.RadRadioButton();
            this.RadLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.RadCheckBox1DegreeOrbSASec = new Telerik.WinControls.UI.RadCheckBox();
            this.RadCheckBoxSmoothGrahics = new Telerik.WinControls.UI.RadCheckBox();
            this.RadCheckBoxColourAstroGlyphs = new Telerik.WinControls.UI.RadCheckBox();
            this.RadCheckBoxColourAspects = new Telerik.WinControls.UI.RadCheckBox();
            this.RadCheckBoxShowAspects = new Telerik.WinControls.UI.RadCheckBox();
            this.RadGroupBox4 = new Telerik.WinControls.UI.RadGroupBox();
            this.RadLabel47 = new Telerik.WinControls.UI.RadLabel();
            this.RadRadioButtonPlacidus = new Telerik.WinControls.UI.RadRadioButton();
            this.RadRadioButtonCampanus = new Telerik.WinControls.UI.RadRadioButton();
            this.RadPanel7 = new Telerik.WinControls.UI.RadPanel();
            this.RadRadioButtonWholeSign = new Telerik.WinControls.UI.RadRadioButton();
            this.RadPanel6 = new Telerik.WinControls.UI.RadPanel();
            this.RadRadioButtonRegio = new Telerik.WinControls.UI.RadRadioButton();
            this.RadRadioButtonAlcabitus = new Telerik.WinControls.UI.RadRadioButton();
            this.RadRadioButtonEqual = new Telerik.WinControls.UI.RadRadioButton();
            this.RadRadioButtonTopocentric = new Telerik.WinControls.UI.RadRadioButton();
            this.RadRadioButtonMorinus = new Telerik.WinControls.UI.RadRadioButton();
            this.RadRadioButtonKoch = new Telerik.WinControls.UI.RadRadioButton();
            this.RadRadioButtonPorphyry = new Telerik.WinControls.UI.RadRadioButton();
            this.RadButtonSaveAstroChartPreferences = new Telerik.WinControls.UI.RadButton();
            this.RadGroupBox1 = new Telerik.WinControls.UI.RadGroupBox();
            this.RadRadioButton1 = new Telerik.WinControls.UI.RadRadioButton();
            this.RadRadioButton2 = new Telerik.WinControls.UI.RadRadioButton();
            this.RadGroupBox2 = new Telerik.WinControls.UI.RadGroupBox();
            this.RadRadioButton3 = new Telerik.WinControls.UI.RadRadioButton();
            this.RadRadioButton4 = new Telerik.WinControls.UI.RadRadioButton();
            this.RadPageViewPageAstroAspects = new Telerik.WinControls.UI.RadPageViewPage();
            this.RadCheckBoxTraditionalAspectDisplay = new Telerik.WinControls.UI.RadCheckBox();
            this.RadLabel26 = new Telerik.WinControls.UI.RadLabel();
            this.RadButtonSaveNatalAspectPreferences = new Telerik.WinControls.UI.RadButton();
            this.RadLabelNatalAspectPreferencesX = new Telerik.WinControls.UI.RadLabel();
            this.RadLabelNatalAspectPreferencesTick = new Telerik.WinControls.UI.RadLabel();
            this.RadGroupBox5 = new Telerik.WinControls.UI.RadGroupBox();
            this.RadLabel24 = new Telerik.WinControls.UI.RadLabel();
            this.RadGroupBox6 = new Telerik.WinControls.UI.RadGroupBox();
            this.RadLabel16 = new Telerik.WinControls.UI.RadLabel();
            this.RadLabel22 = new Telerik.WinControls.UI.RadLabel();
            this.RadSpinEditorDeclination = new Telerik.WinControls.UI.RadSpinEditor();
            this.RadSpinEditorMinor3 = new Telerik.WinControls.UI.RadSpinEditor();
            this.RadLabel25 = new Telerik.WinControls.UI.RadLabel();
            this.RadLabel21 = new Telerik.WinControls.UI.RadLabel();
            this.RadLabel20 = new Telerik.WinControls.UI.RadLabel();
            this.RadSpinEditorMinor2 = new Telerik.WinControls.UI.RadSpinEditor();
            this.RadLabel17 = new Telerik.WinControls.UI.RadLabel();
            this.RadLabel19 = new Telerik.WinControls.UI.RadLabel();
            this.RadLabel18 = new Telerik.WinControls.UI.RadLabel();
            this.RadSpinEditorMinor1 = new Telerik.WinControls.UI.RadSpinEditor();
            this.RadSpinEditorHardMinor = new Telerik.WinControls.UI.RadSpinEditor();
            this.RadLabelMinor1 = new Telerik.WinControls.UI.RadLabel();
            this.RadLabel15 = new Telerik.WinControls.UI.RadLabel();
            this.RadLabel14 = new Telerik.WinControls.UI.RadLabel();
            this.RadLabel13 = new Telerik.WinControls.UI.RadLabel();
            this.RadSpinEditorMajorAspects = new Telerik.WinControls.UI.RadSpinEditor();
            this.RadCheckBoxShowAspectLines = new Telerik.WinControls.UI.RadCheckBox();
            this.RadLabel12 = new Telerik.WinControls.UI.RadLabel();
            this.RadPanel3 = new Telerik.WinControls.UI.RadPanel();
            this.RadLabel11 = new Telerik.WinControls.UI.RadLabel();
            this.RadSpinEditorAstroFontGridSize = new Telerik.WinControls.UI.RadSpinEditor();
            this.RadPageViewPageTimeline = new Telerik.WinControls.UI.RadPageViewPage();
            this.RadGroupBoxFinancialChart = new Telerik.WinControls.UI.RadGroupBox();
            this.RadLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.RadLabelEventTextSize = new Telerik.WinControls.UI.RadLabel();
            this.RadSpinEditorEventTerxtSize = new Telerik.WinControls.UI.RadSpinEditor();
            this.RadLabel50 = new Telerik.WinControls.UI.RadLabel();
            this.RadLabel49 = new Telerik.WinControls.UI.RadLabel();
            this.RadSpinEditorAspectSize = new Telerik.WinControls.UI.RadSpinEditor();
            this.RadLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.RadButtonAspectColours = new Telerik.WinControls.UI.RadButton();
            this.RadLabel60 = new Telerik.WinControls.UI.RadLabel();
            this.RadSpinEditorFinancialVerticalLinewidth = new Telerik.WinControls.UI.RadSpinEditor();
            this.RadGroupBox7 = new Telerik.WinControls.UI.RadGroupBox();
            this.RadLabel30 = new Telerik.WinControls.UI.RadLabel();
            this.RadCheckBoxFinancialChartDateFormatIncludeDayofWeek = new Telerik.WinControls.UI.RadCheckBox();
            this.RadRadioButtonFinancialChartOtherDateFormat = new Telerik.WinControls.UI.RadRadioButton();
            this.RadRadioButtonFinancialChartDateFormatUSA = new Telerik.WinControls.UI.RadRadioButton();
            this.RadRadioButtonFinancialChartDateFormatUK = new Telerik.WinControls.UI.RadRadioButton();
            this.RadLabel28 = new Telerik.WinControls.UI.RadLabel();
            this.RadPanel4 = new Telerik.WinControls.UI.RadPanel();
            this.RadLabel29 = new Telerik.WinControls.UI.RadLabel();
            this.RadLabel27 = new Telerik.WinControls.UI.RadLabel();
            this.RadSpinEditorFinancialLinewidth = new Telerik.WinControls.UI.RadSpinEditor();
            this.RadLabelSaveFinancialChartChangesX = new Telerik.WinControls.UI.RadLabel();
            this.RadLabelSaveFinancialChartChangesTick = new Telerik.WinControls.UI.RadLabel();
            this.RadLabel9 = new Telerik.WinControls.UI.RadLabel();
            this.RadButtonSaveChangesFinancialChart = new Telerik.WinControls.UI.RadButton();
            this.RadLabel4 = new Telerik.WinControls.UI.RadLabel();
            this.RadSpinEditorFinancialChartDaysAfter = new Telerik.WinControls.UI.RadSpinEditor();
            this.RadButtonFinancialChartColourPreferences = new Telerik.WinControls.UI.RadButton();
            this.ShapeContainer1 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.RadPageViewPageACDatabase = new Telerik.WinControls.UI.RadPageViewPage();
            this.RadGroupBox28 = new Telerik.WinControls.UI.RadGroupBox();
            this.RadBrowseEditor1 = new Telerik.WinControls.UI.RadBrowseEditor();
            this.RadLabel61 = new Telerik.WinControls.UI.RadLabel();
            this.RadButtonOpenLocationinWindowsExplorer = new Telerik.WinControls.UI.RadButton();
            this.RadTextBoxControlDatabaseLocation = new Telerik.WinControls.UI.RadTextBoxControl();
            this.RadLabel55 = new Telerik.WinControls.UI.RadLabel();
            this.RadGridViewACDatabase = new Telerik.WinControls.UI.RadGridView();
            this.RadButton2 = new Telerik.WinControls.UI.RadButton();
            this.LineShape4 = new Microsoft.VisualBasic.PowerPacks.LineShape();
            this.LineShape3 = new Microsoft.VisualBasic.PowerPacks.LineShape();
            this.LineShape2 = new Microsoft.VisualBasic.PowerPacks.LineShape();
            this.LineShape1 = new Microsoft.VisualBasic.PowerPacks.LineShape();
            this.RadButtonClose = new Telerik.WinControls.UI.RadButton();
            this.RadColorDialog1 = new Telerik.WinControls.RadColorDialog();
            this.FontDialog1 = new System.Windows.Forms.FontDialog();
            this.TableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.TableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.RadDropDownButtonHelp = new Telerik.WinControls.UI.RadDropDownButton();
            this.RadMenuHeaderItem1 = new Telerik.WinControls.UI.RadMenuHeaderItem();
            this.RadMenuItemAspectsSymbols = new Telerik.WinControls.UI.RadMenuItem();
            this.RadButtonCloseAll = new Telerik.WinControls.UI.RadButton();
            this.RadLabel35 = new Telerik.WinControls.UI.RadLabel();
            this.RadLabel36 = new Telerik.WinControls.UI.RadLabel();
            this.RadSpinEditor2 = new Telerik.WinControls.UI.RadSpinEditor();
            this.HelpProvider = new System.Windows.Forms.HelpProvider();
            ((System.ComponentModel.ISupportInitialize)(this.RadPageViewAllPreferences)).BeginInit();
            this.RadPageViewAllPreferences.SuspendLayout();
            this.RadPageViewPageGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadGroupBox18)).BeginInit();
            this.RadGroupBox18.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadGroupBox24)).BeginInit();
            this.RadGroupBox24.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadPanel10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadRadioButtonComputerDateSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel48)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadRadioButtonGeneralUKDataFormat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadRadioButtonGeneralUSADataFormat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadButtonGeneralPreferences)).BeginInit();
            this.RadPageViewPageMonitorAdjust.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadGroupBox27)).BeginInit();
            this.RadGroupBox27.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadCheckBoxIncreaseSizeDPIMonitor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadButtonSaveMonitorAdjust)).BeginInit();
            this.RadPageViewPageProgramExecution.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadGroupBox25)).BeginInit();
            this.RadGroupBox25.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadButtonSaveProgramExecution)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadCheckBoxAutoLoadMostRecentFromFinancialChart)).BeginInit();
            this.RadPageViewPageAstroChart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadGroupBoxAstroChart)).BeginInit();
            this.RadGroupBoxAstroChart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadGroupBox3)).BeginInit();
            this.RadGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadRadioButtonSALong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadRadioButtonSARA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadCheckBox1DegreeOrbSASec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadCheckBoxSmoothGrahics)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadCheckBoxColourAstroGlyphs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadCheckBoxColourAspects)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadCheckBoxShowAspects)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadGroupBox4)).BeginInit();
            this.RadGroupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel47)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadRadioButtonPlacidus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadRadioButtonCampanus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadPanel7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadRadioButtonWholeSign)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadPanel6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadRadioButtonRegio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadRadioButtonAlcabitus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadRadioButtonEqual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadRadioButtonTopocentric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadRadioButtonMorinus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadRadioButtonKoch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadRadioButtonPorphyry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadButtonSaveAstroChartPreferences)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadGroupBox1)).BeginInit();
            this.RadGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadRadioButton1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadRadioButton2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadGroupBox2)).BeginInit();
            this.RadGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadRadioButton3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadRadioButton4)).BeginInit();
            this.RadPageViewPageAstroAspects.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadCheckBoxTraditionalAspectDisplay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadButtonSaveNatalAspectPreferences)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabelNatalAspectPreferencesX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabelNatalAspectPreferencesTick)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadGroupBox5)).BeginInit();
            this.RadGroupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadGroupBox6)).BeginInit();
            this.RadGroupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadSpinEditorDeclination)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadSpinEditorMinor3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadSpinEditorMinor2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadSpinEditorMinor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadSpinEditorHardMinor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabelMinor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadSpinEditorMajorAspects)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadCheckBoxShowAspectLines)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadPanel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadSpinEditorAstroFontGridSize)).BeginInit();
            this.RadPageViewPageTimeline.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadGroupBoxFinancialChart)).BeginInit();
            this.RadGroupBoxFinancialChart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabelEventTextSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadSpinEditorEventTerxtSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel50)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel49)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadSpinEditorAspectSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadButtonAspectColours)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel60)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadSpinEditorFinancialVerticalLinewidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadGroupBox7)).BeginInit();
            this.RadGroupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadCheckBoxFinancialChartDateFormatIncludeDayofWeek)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadRadioButtonFinancialChartOtherDateFormat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadRadioButtonFinancialChartDateFormatUSA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadRadioButtonFinancialChartDateFormatUK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadPanel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadSpinEditorFinancialLinewidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabelSaveFinancialChartChangesX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabelSaveFinancialChartChangesTick)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadButtonSaveChangesFinancialChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadSpinEditorFinancialChartDaysAfter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadButtonFinancialChartColourPreferences)).BeginInit();
            this.RadPageViewPageACDatabase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadGroupBox28)).BeginInit();
            this.RadGroupBox28.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadBrowseEditor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel61)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadButtonOpenLocationinWindowsExplorer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadTextBoxControlDatabaseLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel55)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadGridViewACDatabase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadGridViewACDatabase.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadButton2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadButtonClose)).BeginInit();
            this.TableLayoutPanel1.SuspendLayout();
            this.TableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadDropDownButtonHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadButtonCloseAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadSpinEditor2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // RadPageViewAllPreferences
            // 
            this.RadPageViewAllPreferences.Controls.Add(this.RadPageViewPageGeneral);
            this.RadPageViewAllPreferences.Controls.Add(this.RadPageViewPageMonitorAdjust);
            this.RadPageViewAllPreferences.Controls.Add(this.RadPageViewPageProgramExecution);
            this.RadPageViewAllPreferences.Controls.Add(this.RadPageViewPageAstroChart);
            this.RadPageViewAllPreferences.Controls.Add(this.RadPageViewPageAstroAspects);
            this.RadPageViewAllPreferences.Controls.Add(this.RadPageViewPageTimeline);
            this.RadPageViewAllPreferences.Controls.Add(this.RadPageViewPageACDatabase);
            this.RadPageViewAllPreferences.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RadPageViewAllPreferences.Location = new System.Drawing.Point(3, 3);
            this.RadPageViewAllPreferences.Name = "RadPageViewAllPreferences";
            this.RadPageViewAllPreferences.SelectedPage = this.RadPageViewPageACDatabase;
            this.RadPageViewAllPreferences.Size = new System.Drawing.Size(1060, 566);
            this.RadPageViewAllPreferences.TabIndex = 0;
            this.RadPageViewAllPreferences.TabStop = false;
            this.RadPageViewAllPreferences.Text = "<html>Program Execution</html>";
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.RadPageViewAllPreferences.GetChildAt(0))).StripButtons = Telerik.WinControls.UI.StripViewButtons.Scroll;
            // 
            // RadPageViewPageGeneral
            // 
            this.RadPageViewPageGeneral.Controls.Add(this.RadGroupBox18);
            this.RadPageViewPageGeneral.Image = global::GARRITIX.PelveVio.My.Resources.Resources.calendar_month_clock;
            this.RadPageViewPageGeneral.ItemSize = new System.Drawing.SizeF(176F, 40F);
            this.RadPageViewPageGeneral.Location = new System.Drawing.Point(10, 49);
            this.RadPageViewPageGeneral.Name = "RadPageViewPageGeneral";
            this.RadPageViewPageGeneral.Size = new System.Drawing.Size(1039, 506);
            this.RadPageViewPageGeneral.Text = "General (incl Date Formats)";
            // 
            // RadGroupBox18
            // 
            this.RadGroupBox18.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.RadGroupBox18.Controls.Add(this.RadGroupBox24);
            this.RadGroupBox18.Controls.Add(this.RadButtonGeneralPreferences);
            this.RadGroupBox18.HeaderText = "<html><strong>General</strong></html>";
            this.RadGroupBox18.Location = new System.Drawing.Point(21, 18);
            this.RadGroupBox18.Name = "RadGroupBox18";
            this.RadGroupBox18.Size = new System.Drawing.Size(813, 442);
            this.RadGroupBox18.TabIndex = 285;
            this.RadGroupBox18.Text = "<html><strong>General</strong></html>";
            // 
            // RadGroupBox24
            // 
            this.RadGroupBox24.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.RadGroupBox24.Controls.Add(this.RadPanel10);
            this.RadGroupBox24.Controls.Add(this.RadRadioButtonComputerDateSettings);
            this.RadGroupBox24.Controls.Add(this.RadLabel48);
            this.RadGroupBox24.Controls.Add(this.RadRadioButtonGeneralUKDataFormat);
            this.RadGroupBox24.Controls.Add(this.RadRadioButtonGeneralUSADataFormat);
            this.RadGroupBox24.HeaderText = "<html><strong>Date Formats</strong></html>";
            this.RadGroupBox24.Location = new System.Drawing.Point(15, 32);
            this.RadGroupBox24.Name = "RadGroupBox24";
            this.RadGroupBox24.Size = new System.Drawing.Size(547, 374);
            this.RadGroupBox24.TabIndex = 290;
            this.RadGroupBox24.Text = "<html><strong>Date Formats</strong></html>";
            // 
            // RadPanel10
            // 
            this.RadPanel10.BackgroundImage = global::GARRITIX.PelveVio.My.Resources.Resources.date_depending_on_setting___us1;
            this.RadPanel10.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.RadPanel10.Location = new System.Drawing.Point(219, 21);
            this.RadPanel10.Name = "RadPanel10";
            this.RadPanel10.Size = new System.Drawing.Size(296, 319);
            this.RadPanel10.TabIndex = 291;
            // 
            // RadRadioButtonComputerDateSettings
            // 
            this.RadRadioButtonComputerDateSettings.Location = new System.Drawing.Point(14, 102);
            this.RadRadioButtonComputerDateSettings.Name = "RadRadioButtonComputerDateSettings";
            this.RadRadioButtonComputerDateSettings.Size = new System.Drawing.Size(152, 61);
            this.RadRadioButtonComputerDateSettings.TabIndex = 290;
            this.RadRadioButtonComputerDateSettings.Text = "<html><p>Use computer Date settings</p><p></p><p>(Usually for date formats </p><p>" +
    "other than above)</p></html>";
            // 
            // RadLabel48
            // 
            this.RadLabel48.Location = new System.Drawing.Point(73, 323);
            this.RadLabel48.Name = "RadLabel48";
            this.RadLabel48.Size = new System.Drawing.Size(124, 17);
            this.RadLabel48.TabIndex = 256;
            this.RadLabel48.Text = "<html>US date format example</html>";
            // 
            // RadRadioButtonGeneralUKDataFormat
            // 
            this.RadRadioButtonGeneralUKDataFormat.CheckState = System.Windows.Forms.CheckState.Checked;
            this.RadRadioButtonGeneralUKDataFormat.Location = new System.Drawing.Point(15, 21);
            this.RadRadioButtonGeneralUKDataFormat.Name = "RadRadioButtonGeneralUKDataFormat";
            this.RadRadioButtonGeneralUKDataFormat.Size = new System.Drawing.Size(151, 18);
            this.RadRadioButtonGeneralUKDataFormat.TabIndex = 287;
            this.RadRadioButtonGeneralUKDataFormat.Text = "UK/Australia: dd/mm/yyyy";
            this.RadRadioButtonGeneralUKDataFormat.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            // 
            // RadRadioButtonGeneralUSADataFormat
            // 
            this.RadRadioButtonGeneralUSADataFormat.Location = new System.Drawing.Point(15, 54);
            this.RadRadioButtonGeneralUSADataFormat.Name = "RadRadioButtonGeneralUSADataFormat";
            this.RadRadioButtonGeneralUSADataFormat.Size = new System.Drawing.Size(110, 18);
            this.RadRadioButtonGeneralUSADataFormat.TabIndex = 288;
            this.RadRadioButtonGeneralUSADataFormat.Text = "USA: mm/dd/yyyy";
            // 
            // RadButtonGeneralPreferences
            // 
            this.RadButtonGeneralPreferences.Location = new System.Drawing.Point(581, 400);
            this.RadButtonGeneralPreferences.Name = "RadButtonGeneralPreferences";
            this.RadButtonGeneralPreferences.Size = new System.Drawing.Size(213, 24);
            this.RadButtonGeneralPreferences.TabIndex = 289;
            this.RadButtonGeneralPreferences.Text = "<html><strong>Save General Preferences</strong></html>";
            // 
            // RadPageViewPageMonitorAdjust
            // 
            this.RadPageViewPageMonitorAdjust.Controls.Add(this.RadGroupBox27);
            this.RadPageViewPageMonitorAdjust.ItemSize = new System.Drawing.SizeF(91F, 40F);
            this.RadPageViewPageMonitorAdjust.Location = new System.Drawing.Point(10, 49);
            this.RadPageViewPageMonitorAdjust.Name = "RadPageViewPageMonitorAdjust";
            this.RadPageViewPageMonitorAdjust.Size = new System.Drawing.Size(1039, 506);
            this.RadPageViewPageMonitorAdjust.Text = "Monitor Adjust";
            // 
            // RadGroupBox27
            // 
            this.RadGroupBox27.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.RadGroupBox27.Controls.Add(this.RadCheckBoxIncreaseSizeDPIMonitor);
            this.RadGroupBox27.Controls.Add(this.RadButtonSaveMonitorAdjust);
            this.RadGroupBox27.HeaderText = "<html><strong>Monitor Adjust</strong></html>";
            this.RadGroupBox27.Location = new System.Drawing.Point(14, 16);
            this.RadGroupBox27.Name = "RadGroupBox27";
            this.RadGroupBox27.Size = new System.Drawing.Size(813, 350);
            this.RadGroupBox27.TabIndex = 286;
            this.RadGroupBox27.Text = "<html><strong>Monitor Adjust</strong></html>";
            // 
            // RadCheckBoxIncreaseSizeDPIMonitor
            // 
            this.RadCheckBoxIncreaseSizeDPIMonitor.CheckState = System.Windows.Forms.CheckState.Checked;
            this.RadCheckBoxIncreaseSizeDPIMonitor.Location = new System.Drawing.Point(30, 51);
            this.RadCheckBoxIncreaseSizeDPIMonitor.Name = "RadCheckBoxIncreaseSizeDPIMonitor";
            this.RadCheckBoxIncreaseSizeDPIMonitor.Size = new System.Drawing.Size(463, 18);
            this.RadCheckBoxIncreaseSizeDPIMonitor.TabIndex = 290;
            this.RadCheckBoxIncreaseSizeDPIMonitor.Text = "Increase Menu and Text size for monitors/laptops using 1920*1080 and above resolut" +
    "ion";
            this.RadCheckBoxIncreaseSizeDPIMonitor.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            // 
            // RadButtonSaveMonitorAdjust
            // 
            this.RadButtonSaveMonitorAdjust.AccessibleDescription = "Save Monitor Adjust";
            this.RadButtonSaveMonitorAdjust.AccessibleName = "Save Monitor Adjust";
            this.RadButtonSaveMonitorAdjust.Location = new System.Drawing.Point(584, 308);
            this.RadButtonSaveMonitorAdjust.Name = "RadButtonSaveMonitorAdjust";
            this.RadButtonSaveMonitorAdjust.Size = new System.Drawing.Size(213, 24);
            this.RadButtonSaveMonitorAdjust.TabIndex = 289;
            this.RadButtonSaveMonitorAdjust.Text = "<html><strong>Save Monitor Adjust Preferences</strong></html>";
            // 
            // RadPageViewPageProgramExecution
            // 
            this.RadPageViewPageProgramExecution.Controls.Add(this.RadGroupBox25);
            this.RadPageViewPageProgramExecution.Image = global::GARRITIX.PelveVio.My.Resources.Resources.network1_24;
            this.RadPageViewPageProgramExecution.ItemSize = new System.Drawing.SizeF(134F, 40F);
            this.RadPageViewPageProgramExecution.Location = new System.Drawing.Point(10, 49);
            this.RadPageViewPageProgramExecution.Name = "RadPageViewPageProgramExecution";
            this.RadPageViewPageProgramExecution.Size = new System.Drawing.Size(1039, 506);
            this.RadPageViewPageProgramExecution.Text = "Program Execution";
            // 
            // RadGroupBox25
            // 
            this.RadGroupBox25.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.RadGroupBox25.Controls.Add(this.RadButtonSaveProgramExecution);
            this.RadGroupBox25.Controls.Add(this.RadCheckBoxAutoLoadMostRecentFromFinancialChart);
            this.RadGroupBox25.HeaderText = "<html><strong>Program Execution</strong></html>";
            this.RadGroupBox25.Location = new System.Drawing.Point(15, 18);
            this.RadGroupBox25.Name = "RadGroupBox25";
            this.RadGroupBox25.Size = new System.Drawing.Size(765, 287);
            this.RadGroupBox25.TabIndex = 0;
            this.RadGroupBox25.Text = "<html><strong>Program Execution</strong></html>";
            // 
            // RadButtonSaveProgramExecution
            // 
            this.RadButtonSaveProgramExecution.Location = new System.Drawing.Point(528, 245);
            this.RadButtonSaveProgramExecution.Name = "RadButtonSaveProgramExecution";
            this.RadButtonSaveProgramExecution.Size = new System.Drawing.Size(217, 24);
            this.RadButtonSaveProgramExecution.TabIndex = 290;
            this.RadButtonSaveProgramExecution.Text = "<html><strong>Save Program Execution Preferences</strong></html>";
            // 
            // RadCheckBoxAutoLoadMostRecentFromFinancialChart
            // 
            this.RadCheckBoxAutoLoadMostRecentFromFinancialChart.Location = new System.Drawing.Point(39, 43);
            this.RadCheckBoxAutoLoadMostRecentFromFinancialChart.Name = "RadCheckBoxAutoLoadMostRecentFromFinancialChart";
            this.RadCheckBoxAutoLoadMostRecentFromFinancialChart.Size = new System.Drawing.Size(399, 61);
            this.RadCheckBoxAutoLoadMostRecentFromFinancialChart.TabIndex = 0;
            this.RadCheckBoxAutoLoadMostRecentFromFinancialChart.Text = "<html><p>Auto Load Astro Chart</p><p></p><ul><li>Set the required Astro chart to " +
    "Auto Load</li><li>Open Astro Chart window immediately the first time AC is run</" +
    "li></ul></html>";
            // 
            // RadPageViewPageAstroChart
            // 
            this.RadPageViewPageAstroChart.AccessibleDescription = "Astro Chart";
            this.RadPageViewPageAstroChart.AccessibleName = "Astro Chart";
            this.RadPageViewPageAstroChart.Controls.Add(this.RadGroupBoxAstroChart);
            this.RadPageViewPageAstroChart.Image = global::GARRITIX.PelveVio.My.Resources.Resources.astro_chart18Trans;
            this.RadPageViewPageAstroChart.ItemSize = new System.Drawing.SizeF(91F, 40F);
            this.RadPageViewPageAstroChart.Location = new System.Drawing.Point(10, 49);
            this.RadPageViewPageAstroChart.Name = "RadPageViewPageAstroChart";
            this.RadPageViewPageAstroChart.Size = new System.Drawing.Size(1039, 506);
            this.RadPageViewPageAstroChart.Text = "Astro Chart";
            // 
            // RadGroupBoxAstroChart
            // 
            this.RadGroupBoxAstroChart.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.RadGroupBoxAstroChart.Controls.Add(this.RadGroupBox3);
            this.RadGroupBoxAstroChart.Controls.Add(this.RadLabel3);
            this.RadGroupBoxAstroChart.Controls.Add(this.RadCheckBox1DegreeOrbSASec);
            this.RadGroupBoxAstroChart.Controls.Add(this.RadCheckBoxSmoothGrahics);
            this.RadGroupBoxAstroChart.Controls.Add(this.RadCheckBoxColourAstroGlyphs);
            this.RadGroupBoxAstroChart.Controls.Add(this.RadCheckBoxColourAspects);
            this.RadGroupBoxAstroChart.Controls.Add(this.RadCheckBoxShowAspects);
            this.RadGroupBoxAstroChart.Controls.Add(this.RadGroupBox4);
            this.RadGroupBoxAstroChart.Controls.Add(this.RadButtonSaveAstroChartPreferences);
            this.RadGroupBoxAstroChart.Controls.Add(this.RadGroupBox1);
            this.RadGroupBoxAstroChart.Controls.Add(this.RadGroupBox2);
            this.RadGroupBoxAstroChart.HeaderText = "<html><strong>Astro Chart Window Details</strong></html>";
            this.RadGroupBoxAstroChart.Location = new System.Drawing.Point(12, 13);
            this.RadGroupBoxAstroChart.Name = "RadGroupBoxAstroChart";
            this.RadGroupBoxAstroChart.Size = new System.Drawing.Size(821, 423);
            this.RadGroupBoxAstroChart.TabIndex = 265;
            this.RadGroupBoxAstroChart.Text = "<html><strong>Astro Chart Window Details</strong></html>";
            // 
            // RadGroupBox3
            // 
            this.RadGroupBox3.AccessibleDescription = "Coord System";
            this.RadGroupBox3.AccessibleName = "Coord System";
            this.RadGroupBox3.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.RadGroupBox3.Controls.Add(this.RadRadioButtonSALong);
            this.RadGroupBox3.Controls.Add(this.RadRadioButtonSARA);
            this.RadGroupBox3.HeaderText = "Solar Arc MC directed";
            this.RadGroupBox3.Location = new System.Drawing.Point(10, 343);
            this.RadGroupBox3.Name = "RadGroupBox3";
            this.RadGroupBox3.Size = new System.Drawing.Size(151, 50);
            this.RadGroupBox3.TabIndex = 378;
            this.RadGroupBox3.Text = "Solar Arc MC directed";
            this.RadGroupBox3.Visible = false;
            // 
            // RadRadioButtonSALong
            // 
            this.RadRadioButtonSALong.AccessibleDescription = "SA Long";
            this.RadRadioButtonSALong.AccessibleName = "SA Long";
            this.RadRadioButtonSALong.CheckState = System.Windows.Forms.CheckState.Checked;
            this.RadRadioButtonSALong.Location = new System.Drawing.Point(5, 21);
            this.RadRadioButtonSALong.Name = "RadRadioButtonSALong";
            this.RadRadioButtonSALong.Size = new System.Drawing.Size(45, 18);
            this.RadRadioButtonSALong.TabIndex = 246;
            this.RadRadioButtonSALong.Text = "Long";
            this.RadRadioButtonSALong.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            // 
            // RadRadioButtonSARA
            // 
            this.RadRadioButtonSARA.AccessibleDescription = "SA RA";
            this.RadRadioButtonSARA.AccessibleName = "SA RA";
            this.RadRadioButtonSARA.Location = new System.Drawing.Point(80, 21);
            this.RadRadioButtonSARA.Name = "RadRadioButtonSARA";
            this.RadRadioButtonSARA.Size = new System.Drawing.Size(34, 18);
            this.RadRadioButtonSARA.TabIndex = 247;
            this.RadRadioButtonSARA.TabStop = false;
            this.RadRadioButtonSARA.Text = "RA";
            // 
            // RadLabel3
            // 
            this.RadLabel3.Location = new System.Drawing.Point(175, 350);
            this.RadLabel3.Name = "RadLabel3";
            this.RadLabel3.Size = new System.Drawing.Size(401, 32);
            this.RadLabel3.TabIndex = 377;
            this.RadLabel3.Text = "<html><p>The MC’s longitude is directed by the same longitude arc as the Sun. </p>" +
    "<p>The MC’s right ascension is directed by the same right ascension arc as the " +
    "Sun</p></html>";
            this.RadLabel3.Visible = false;
            // 
            // RadCheckBox1DegreeOrbSASec
            // 
            this.RadCheckBox1DegreeOrbSASec.AccessibleDescription = "1° Orb: SA/Sec";
            this.RadCheckBox1DegreeOrbSASec.Location = new System.Drawing.Point(10, 303);
            this.RadCheckBox1DegreeOrbSASec.Name = "RadCheckBox1DegreeOrbSASec";
            this.RadCheckBox1DegreeOrbSASec.Size = new System.Drawing.Size(88, 17);
            this.RadCheckBox1DegreeOrbSASec.TabIndex = 375;
            this.RadCheckBox1DegreeOrbSASec.Text = "<html>1° Orb: SA/Sec</html>";
            // 
            // RadCheckBoxSmoothGrahics
            // 
            this.RadCheckBoxSmoothGrahics.AccessibleDescription = "Smooth Graphics";
            this.RadCheckBoxSmoothGrahics.AccessibleName = "Smooth Graphics";
            this.RadCheckBoxSmoothGrahics.CheckState = System.Windows.Forms.CheckState.Checked;
            this.RadCheckBoxSmoothGrahics.Location = new System.Drawing.Point(10, 259);
            this.RadCheckBoxSmoothGrahics.Name = "RadCheckBoxSmoothGrahics";
            // 
            // RadCheckBoxSmoothGrahics.RootElement
            // 
            this.RadCheckBoxSmoothGrahics.RootElement.StretchHorizontally = true;
            this.RadCheckBoxSmoothGrahics.RootElement.StretchVertically = true;
            this.RadCheckBoxSmoothGrahics.Size = new System.Drawing.Size(114, 26);
            this.RadCheckBoxSmoothGrahics.TabIndex = 374;
            this.RadCheckBoxSmoothGrahics.TabStop = false;
            this.RadCheckBoxSmoothGrahics.Text = "<html>Smooth Graphics</html>";
            this.RadCheckBoxSmoothGrahics.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            // 
            // RadCheckBoxColourAstroGlyphs
            // 
            this.RadCheckBoxColourAstroGlyphs.AccessibleDescription = "Colour Astro Glyphs";
            this.RadCheckBoxColourAstroGlyphs.AccessibleName = "Colour Astro Glyphs";
            this.RadCheckBoxColourAstroGlyphs.CheckState = System.Windows.Forms.CheckState.Checked;
            this.RadCheckBoxColourAstroGlyphs.Location = new System.Drawing.Point(10, 212);
            this.RadCheckBoxColourAstroGlyphs.Name = "RadCheckBoxColourAstroGlyphs";
            // 
            // RadCheckBoxColourAstroGlyphs.RootElement
            // 
            this.RadCheckBoxColourAstroGlyphs.RootElement.StretchHorizontally = true;
            this.RadCheckBoxColourAstroGlyphs.RootElement.StretchVertically = true;
            this.RadCheckBoxColourAstroGlyphs.Size = new System.Drawing.Size(114, 36);
            this.RadCheckBoxColourAstroGlyphs.TabIndex = 373;
            this.RadCheckBoxColourAstroGlyphs.TabStop = false;
            this.RadCheckBoxColourAstroGlyphs.Text = "<html><p>Colour Astro </p><p>Glyphs</p></html>";
            this.RadCheckBoxColourAstroGlyphs.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            // 
            // RadCheckBoxColourAspects
            // 
            this.RadCheckBoxColourAspects.Location = new System.Drawing.Point(175, 303);
            this.RadCheckBoxColourAspects.Name = "RadCheckBoxColourAspects";
            this.RadCheckBoxColourAspects.Size = new System.Drawing.Size(95, 18);
            this.RadCheckBoxColourAspects.TabIndex = 292;
            this.RadCheckBoxColourAspects.Text = "Colour Aspects";
            this.RadCheckBoxColourAspects.Visible = false;
            // 
            // RadCheckBoxShowAspects
            // 
            this.RadCheckBoxShowAspects.Location = new System.Drawing.Point(10, 176);
            this.RadCheckBoxShowAspects.Name = "RadCheckBoxShowAspects";
            this.RadCheckBoxShowAspects.Size = new System.Drawing.Size(89, 18);
            this.RadCheckBoxShowAspects.TabIndex = 291;
            this.RadCheckBoxShowAspects.Text = "Show Aspects";
            // 
            // RadGroupBox4
            // 
            this.RadGroupBox4.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.RadGroupBox4.Controls.Add(this.RadLabel47);
            this.RadGroupBox4.Controls.Add(this.RadRadioButtonPlacidus);
            this.RadGroupBox4.Controls.Add(this.RadRadioButtonCampanus);
            this.RadGroupBox4.Controls.Add(this.RadPanel7);
            this.RadGroupBox4.Controls.Add(this.RadRadioButtonWholeSign);
            this.RadGroupBox4.Controls.Add(this.RadPanel6);
            this.RadGroupBox4.Controls.Add(this.RadRadioButtonRegio);
            this.RadGroupBox4.Controls.Add(this.RadRadioButtonAlcabitus);
            this.RadGroupBox4.Controls.Add(this.RadRadioButtonEqual);
            this.RadGroupBox4.Controls.Add(this.RadRadioButtonTopocentric);
            this.RadGroupBox4.Controls.Add(this.RadRadioButtonMorinus);
            this.RadGroupBox4.Controls.Add(this.RadRadioButtonKoch);
            this.RadGroupBox4.Controls.Add(this.RadRadioButtonPorphyry);
            this.RadGroupBox4.HeaderText = "<html><strong>House System</strong></html>";
            this.RadGroupBox4.Location = new System.Drawing.Point(175, 21);
            this.RadGroupBox4.Name = "RadGroupBox4";
            this.RadGroupBox4.Size = new System.Drawing.Size(502, 264);
            this.RadGroupBox4.TabIndex = 290;
            this.RadGroupBox4.Text = "<html><strong>House System</strong></html>";
            // 
            // RadLabel47
            // 
            this.RadLabel47.Location = new System.Drawing.Point(148, 229);
            this.RadLabel47.Name = "RadLabel47";
            this.RadLabel47.Size = new System.Drawing.Size(284, 18);
            this.RadLabel47.TabIndex = 289;
            this.RadLabel47.Text = "Default House System when creating a New Astro Chart";
            // 
            // RadRadioButtonPlacidus
            // 
            this.RadRadioButtonPlacidus.CheckState = System.Windows.Forms.CheckState.Checked;
            this.RadRadioButtonPlacidus.Location = new System.Drawing.Point(14, 31);
            this.RadRadioButtonPlacidus.Name = "RadRadioButtonPlacidus";
            this.RadRadioButtonPlacidus.Size = new System.Drawing.Size(61, 18);
            this.RadRadioButtonPlacidus.TabIndex = 279;
            this.RadRadioButtonPlacidus.Text = "Placidus";
            this.RadRadioButtonPlacidus.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            // 
            // RadRadioButtonCampanus
            // 
            this.RadRadioButtonCampanus.Location = new System.Drawing.Point(14, 97);
            this.RadRadioButtonCampanus.Name = "RadRadioButtonCampanus";
            this.RadRadioButtonCampanus.Size = new System.Drawing.Size(73, 18);
            this.RadRadioButtonCampanus.TabIndex = 282;
            this.RadRadioButtonCampanus.Text = "Campanus";
            // 
            // RadPanel7
            // 
            this.RadPanel7.BackgroundImage = global::GARRITIX.PelveVio.My.Resources.Resources.HouseSystem2;
            this.RadPanel7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.RadPanel7.Location = new System.Drawing.Point(324, 31);
            this.RadPanel7.Name = "RadPanel7";
            this.RadPanel7.Size = new System.Drawing.Size(153, 143);
            this.RadPanel7.TabIndex = 286;
            // 
            // RadRadioButtonWholeSign
            // 
            this.RadRadioButtonWholeSign.Location = new System.Drawing.Point(14, 229);
            this.RadRadioButtonWholeSign.Name = "RadRadioButtonWholeSign";
            this.RadRadioButtonWholeSign.Size = new System.Drawing.Size(77, 18);
            this.RadRadioButtonWholeSign.TabIndex = 288;
            this.RadRadioButtonWholeSign.Text = "Whole Sign";
            // 
            // RadPanel6
            // 
            this.RadPanel6.BackgroundImage = global::GARRITIX.PelveVio.My.Resources.Resources.HouseSystem;
            this.RadPanel6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.RadPanel6.Location = new System.Drawing.Point(148, 31);
            this.RadPanel6.Name = "RadPanel6";
            this.RadPanel6.Size = new System.Drawing.Size(153, 143);
            this.RadPanel6.TabIndex = 278;
            // 
            // RadRadioButtonRegio
            // 
            this.RadRadioButtonRegio.Location = new System.Drawing.Point(14, 53);
            this.RadRadioButtonRegio.Name = "RadRadioButtonRegio";
            this.RadRadioButtonRegio.Size = new System.Drawing.Size(99, 18);
            this.RadRadioButtonRegio.TabIndex = 281;
            this.RadRadioButtonRegio.Text = "Regiomontanus";
            // 
            // RadRadioButtonAlcabitus
            // 
            this.RadRadioButtonAlcabitus.Location = new System.Drawing.Point(14, 207);
            this.RadRadioButtonAlcabitus.Name = "RadRadioButtonAlcabitus";
            this.RadRadioButtonAlcabitus.Size = new System.Drawing.Size(66, 18);
            this.RadRadioButtonAlcabitus.TabIndex = 287;
            this.RadRadioButtonAlcabitus.Text = "Alcabitus";
            // 
            // RadRadioButtonEqual
            // 
            this.RadRadioButtonEqual.Location = new System.Drawing.Point(14, 75);
            this.RadRadioButtonEqual.Name = "RadRadioButtonEqual";
            this.RadRadioButtonEqual.Size = new System.Drawing.Size(47, 18);
            this.RadRadioButtonEqual.TabIndex = 280;
            this.RadRadioButtonEqual.Text = "Equal";
            // 
            // RadRadioButtonTopocentric
            // 
            this.RadRadioButtonTopocentric.Location = new System.Drawing.Point(14, 185);
            this.RadRadioButtonTopocentric.Name = "RadRadioButtonTopocentric";
            this.RadRadioButtonTopocentric.Size = new System.Drawing.Size(79, 18);
            this.RadRadioButtonTopocentric.TabIndex = 286;
            this.RadRadioButtonTopocentric.Text = "Topocentric";
            // 
            // RadRadioButtonMorinus
            // 
            this.RadRadioButtonMorinus.Location = new System.Drawing.Point(14, 119);
            this.RadRadioButtonMorinus.Name = "RadRadioButtonMorinus";
            this.RadRadioButtonMorinus.Size = new System.Drawing.Size(61, 18);
            this.RadRadioButtonMorinus.TabIndex = 283;
            this.RadRadioButtonMorinus.Text = "Morinus";
            // 
            // RadRadioButtonKoch
            // 
            this.RadRadioButtonKoch.Location = new System.Drawing.Point(14, 141);
            this.RadRadioButtonKoch.Name = "RadRadioButtonKoch";
            this.RadRadioButtonKoch.Size = new System.Drawing.Size(45, 18);
            this.RadRadioButtonKoch.TabIndex = 284;
            this.RadRadioButtonKoch.Text = "Koch";
            // 
            // RadRadioButtonPorphyry
            // 
            this.RadRadioButtonPorphyry.Location = new System.Drawing.Point(14, 163);
            this.RadRadioButtonPorphyry.Name = "RadRadioButtonPorphyry";
            this.RadRadioButtonPorphyry.Size = new System.Drawing.Size(65, 18);
            this.RadRadioButtonPorphyry.TabIndex = 285;
            this.RadRadioButtonPorphyry.Text = "Porphyry";
            // 
            // RadButtonSaveAstroChartPreferences
            // 
            this.RadButtonSaveAstroChartPreferences.Location = new System.Drawing.Point(594, 384);
            this.RadButtonSaveAstroChartPreferences.Name = "RadButtonSaveAstroChartPreferences";
            this.RadButtonSaveAstroChartPreferences.Size = new System.Drawing.Size(213, 24);
            this.RadButtonSaveAstroChartPreferences.TabIndex = 289;
            this.RadButtonSaveAstroChartPreferences.Text = "<html><strong>Save Astro Chart Preferences</strong></html>";
            // 
            // RadGroupBox1
            // 
            this.RadGroupBox1.AccessibleDescription = "Zodiac";
            this.RadGroupBox1.AccessibleName = "Zodiac";
            this.RadGroupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.RadGroupBox1.Controls.Add(this.RadRadioButton1);
            this.RadGroupBox1.Controls.Add(this.RadRadioButton2);
            this.RadGroupBox1.HeaderText = "Zodiac";
            this.RadGroupBox1.Location = new System.Drawing.Point(5, 31);
            this.RadGroupBox1.Name = "RadGroupBox1";
            this.RadGroupBox1.Size = new System.Drawing.Size(151, 47);
            this.RadGroupBox1.TabIndex = 264;
            this.RadGroupBox1.Text = "Zodiac";
            // 
            // RadRadioButton1
            // 
            this.RadRadioButton1.AccessibleDescription = "Tropical";
            this.RadRadioButton1.AccessibleName = "Tropical";
            this.RadRadioButton1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.RadRadioButton1.Location = new System.Drawing.Point(5, 21);
            this.RadRadioButton1.Name = "RadRadioButton1";
            this.RadRadioButton1.Size = new System.Drawing.Size(60, 18);
            this.RadRadioButton1.TabIndex = 246;
            this.RadRadioButton1.Text = "Tropical";
            this.RadRadioButton1.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            // 
            // RadRadioButton2
            // 
            this.RadRadioButton2.AccessibleDescription = "Sidereal";
            this.RadRadioButton2.AccessibleName = "Sidereal";
            this.RadRadioButton2.Enabled = false;
            this.RadRadioButton2.Location = new System.Drawing.Point(80, 21);
            this.RadRadioButton2.Name = "RadRadioButton2";
            this.RadRadioButton2.Size = new System.Drawing.Size(60, 18);
            this.RadRadioButton2.TabIndex = 247;
            this.RadRadioButton2.Text = "Sidereal";
            // 
            // RadGroupBox2
            // 
            this.RadGroupBox2.AccessibleDescription = "Coord System";
            this.RadGroupBox2.AccessibleName = "Coord System";
            this.RadGroupBox2.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.RadGroupBox2.Controls.Add(this.RadRadioButton3);
            this.RadGroupBox2.Controls.Add(this.RadRadioButton4);
            this.RadGroupBox2.HeaderText = "Coord System";
            this.RadGroupBox2.Location = new System.Drawing.Point(5, 95);
            this.RadGroupBox2.Name = "RadGroupBox2";
            this.RadGroupBox2.Size = new System.Drawing.Size(151, 50);
            this.RadGroupBox2.TabIndex = 263;
            this.RadGroupBox2.Text = "Coord System";
            this.RadGroupBox2.Visible = false;
            // 
            // RadRadioButton3
            // 
            this.RadRadioButton3.AccessibleDescription = "Geo";
            this.RadRadioButton3.AccessibleName = "Geo";
            this.RadRadioButton3.Location = new System.Drawing.Point(5, 21);
            this.RadRadioButton3.Name = "RadRadioButton3";
            this.RadRadioButton3.Size = new System.Drawing.Size(41, 18);
            this.RadRadioButton3.TabIndex = 246;
            this.RadRadioButton3.Text = "Geo";
            // 
            // RadRadioButton4
            // 
            this.RadRadioButton4.AccessibleDescription = "Helio";
            this.RadRadioButton4.AccessibleName = "Helio";
            this.RadRadioButton4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.RadRadioButton4.Location = new System.Drawing.Point(80, 21);
            this.RadRadioButton4.Name = "RadRadioButton4";
            this.RadRadioButton4.Size = new System.Drawing.Size(46, 18);
            this.RadRadioButton4.TabIndex = 247;
            this.RadRadioButton4.Text = "Helio";
            this.RadRadioButton4.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            // 
            // RadPageViewPageAstroAspects
            // 
            this.RadPageViewPageAstroAspects.AccessibleDescription = "Aspects";
            this.RadPageViewPageAstroAspects.AccessibleName = "Aspects";
            this.RadPageViewPageAstroAspects.Controls.Add(this.RadCheckBoxTraditionalAspectDisplay);
            this.RadPageViewPageAstroAspects.Controls.Add(this.RadLabel26);
            this.RadPageViewPageAstroAspects.Controls.Add(this.RadButtonSaveNatalAspectPreferences);
            this.RadPageViewPageAstroAspects.Controls.Add(this.RadLabelNatalAspectPreferencesX);
            this.RadPageViewPageAstroAspects.Controls.Add(this.RadLabelNatalAspectPreferencesTick);
            this.RadPageViewPageAstroAspects.Controls.Add(this.RadGroupBox5);
            this.RadPageViewPageAstroAspects.Controls.Add(this.RadLabel12);
            this.RadPageViewPageAstroAspects.Controls.Add(this.RadPanel3);
            this.RadPageViewPageAstroAspects.Controls.Add(this.RadLabel11);
            this.RadPageViewPageAstroAspects.Controls.Add(this.RadSpinEditorAstroFontGridSize);
            this.RadPageViewPageAstroAspects.Image = global::GARRITIX.PelveVio.My.Resources.Resources.aspected_black28;
            this.RadPageViewPageAstroAspects.ItemSize = new System.Drawing.SizeF(83F, 40F);
            this.RadPageViewPageAstroAspects.Location = new System.Drawing.Point(10, 49);
            this.RadPageViewPageAstroAspects.Name = "RadPageViewPageAstroAspects";
            this.RadPageViewPageAstroAspects.Size = new System.Drawing.Size(1039, 506);
            this.RadPageViewPageAstroAspects.Text = "Aspects";
            // 
            // RadCheckBoxTraditionalAspectDisplay
            // 
            this.RadCheckBoxTraditionalAspectDisplay.Location = new System.Drawing.Point(13, 259);
            this.RadCheckBoxTraditionalAspectDisplay.Name = "RadCheckBoxTraditionalAspectDisplay";
            this.RadCheckBoxTraditionalAspectDisplay.Size = new System.Drawing.Size(149, 18);
            this.RadCheckBoxTraditionalAspectDisplay.TabIndex = 272;
            this.RadCheckBoxTraditionalAspectDisplay.Text = "Traditional Aspect Display";
            // 
            // RadLabel26
            // 
            this.RadLabel26.Location = new System.Drawing.Point(13, 308);
            this.RadLabel26.Name = "RadLabel26";
            this.RadLabel26.Size = new System.Drawing.Size(186, 61);
            this.RadLabel26.TabIndex = 269;
            this.RadLabel26.Text = "<html><p>Note: All changes to </p><p>Aspect Preferences</p><p>require a restart o" +
    "f PelveVio </p><p>to take effect</p></html>";
            // 
            // RadButtonSaveNatalAspectPreferences
            // 
            this.RadButtonSaveNatalAspectPreferences.Location = new System.Drawing.Point(219, 320);
            this.RadButtonSaveNatalAspectPreferences.Name = "RadButtonSaveNatalAspectPreferences";
            this.RadButtonSaveNatalAspectPreferences.Size = new System.Drawing.Size(181, 24);
            this.RadButtonSaveNatalAspectPreferences.TabIndex = 268;
            this.RadButtonSaveNatalAspectPreferences.Text = "<html><strong>Save Aspect Preferences</strong></html>";
            // 
            // RadLabelNatalAspectPreferencesX
            // 
            this.RadLabelNatalAspectPreferencesX.Image = global::GARRITIX.PelveVio.My.Resources.Resources.cancel;
            this.RadLabelNatalAspectPreferencesX.Location = new System.Drawing.Point(431, 320);
            this.RadLabelNatalAspectPreferencesX.Name = "RadLabelNatalAspectPreferencesX";
            this.RadLabelNatalAspectPreferencesX.Size = new System.Drawing.Size(18, 18);
            this.RadLabelNatalAspectPreferencesX.TabIndex = 271;
            this.RadLabelNatalAspectPreferencesX.Visible = false;
            // 
            // RadLabelNatalAspectPreferencesTick
            // 
            this.RadLabelNatalAspectPreferencesTick.Image = global::GARRITIX.PelveVio.My.Resources.Resources.tick;
            this.RadLabelNatalAspectPreferencesTick.Location = new System.Drawing.Point(407, 320);
            this.RadLabelNatalAspectPreferencesTick.Name = "RadLabelNatalAspectPreferencesTick";
            this.RadLabelNatalAspectPreferencesTick.Size = new System.Drawing.Size(18, 18);
            this.RadLabelNatalAspectPreferencesTick.TabIndex = 270;
            this.RadLabelNatalAspectPreferencesTick.Visible = false;
            // 
            // RadGroupBox5
            // 
            this.RadGroupBox5.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.RadGroupBox5.Controls.Add(this.RadLabel24);
            this.RadGroupBox5.Controls.Add(this.RadGroupBox6);
            this.RadGroupBox5.Controls.Add(this.RadCheckBoxShowAspectLines);
            this.RadGroupBox5.HeaderText = "Aspect Lines";
            this.RadGroupBox5.Location = new System.Drawing.Point(514, 27);
            this.RadGroupBox5.Name = "RadGroupBox5";
            this.RadGroupBox5.Size = new System.Drawing.Size(493, 292);
            this.RadGroupBox5.TabIndex = 264;
            this.RadGroupBox5.Text = "Aspect Lines";
            // 
            // RadLabel24
            // 
            this.RadLabel24.Location = new System.Drawing.Point(18, 248);
            this.RadLabel24.Name = "RadLabel24";
            this.RadLabel24.Size = new System.Drawing.Size(313, 17);
            this.RadLabel24.TabIndex = 278;
            this.RadLabel24.Text = "<html>Set the orb to zero to reject any aspects in the range selected</html>";
            // 
            // RadGroupBox6
            // 
            this.RadGroupBox6.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.RadGroupBox6.Controls.Add(this.RadLabel16);
            this.RadGroupBox6.Controls.Add(this.RadLabel22);
            this.RadGroupBox6.Controls.Add(this.RadSpinEditorDeclination);
            this.RadGroupBox6.Controls.Add(this.RadSpinEditorMinor3);
            this.RadGroupBox6.Controls.Add(this.RadLabel25);
            this.RadGroupBox6.Controls.Add(this.RadLabel21);
            this.RadGroupBox6.Controls.Add(this.RadLabel20);
            this.RadGroupBox6.Controls.Add(this.RadSpinEditorMinor2);
            this.RadGroupBox6.Controls.Add(this.RadLabel17);
            this.RadGroupBox6.Controls.Add(this.RadLabel19);
            this.RadGroupBox6.Controls.Add(this.RadLabel18);
            this.RadGroupBox6.Controls.Add(this.RadSpinEditorMinor1);
            this.RadGroupBox6.Controls.Add(this.RadSpinEditorHardMinor);
            this.RadGroupBox6.Controls.Add(this.RadLabelMinor1);
            this.RadGroupBox6.Controls.Add(this.RadLabel15);
            this.RadGroupBox6.Controls.Add(this.RadLabel14);
            this.RadGroupBox6.Controls.Add(this.RadLabel13);
            this.RadGroupBox6.Controls.Add(this.RadSpinEditorMajorAspects);
            this.RadGroupBox6.HeaderText = "Max Orb";
            this.RadGroupBox6.Location = new System.Drawing.Point(18, 51);
            this.RadGroupBox6.Name = "RadGroupBox6";
            this.RadGroupBox6.Size = new System.Drawing.Size(446, 191);
            this.RadGroupBox6.TabIndex = 266;
            this.RadGroupBox6.Text = "Max Orb";
            // 
            // RadLabel16
            // 
            this.RadLabel16.Location = new System.Drawing.Point(337, 159);
            this.RadLabel16.Name = "RadLabel16";
            this.RadLabel16.Size = new System.Drawing.Size(48, 18);
            this.RadLabel16.TabIndex = 282;
            this.RadLabel16.Text = "Often 1°";
            // 
            // RadLabel22
            // 
            this.RadLabel22.Location = new System.Drawing.Point(337, 135);
            this.RadLabel22.Name = "RadLabel22";
            this.RadLabel22.Size = new System.Drawing.Size(48, 18);
            this.RadLabel22.TabIndex = 279;
            this.RadLabel22.Text = "Often 2°";
            // 
            // RadSpinEditorDeclination
            // 
            this.RadSpinEditorDeclination.DecimalPlaces = 2;
            this.RadSpinEditorDeclination.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.RadSpinEditorDeclination.Location = new System.Drawing.Point(264, 157);
            this.RadSpinEditorDeclination.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.RadSpinEditorDeclination.Name = "RadSpinEditorDeclination";
            this.RadSpinEditorDeclination.Size = new System.Drawing.Size(49, 20);
            this.RadSpinEditorDeclination.TabIndex = 281;
            this.RadSpinEditorDeclination.TabStop = false;
            this.RadSpinEditorDeclination.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // RadSpinEditorMinor3
            // 
            this.RadSpinEditorMinor3.DecimalPlaces = 2;
            this.RadSpinEditorMinor3.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.RadSpinEditorMinor3.Location = new System.Drawing.Point(264, 133);
            this.RadSpinEditorMinor3.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.RadSpinEditorMinor3.Name = "RadSpinEditorMinor3";
            this.RadSpinEditorMinor3.Size = new System.Drawing.Size(49, 20);
            this.RadSpinEditorMinor3.TabIndex = 278;
            this.RadSpinEditorMinor3.TabStop = false;
            // 
            // RadLabel25
            // 
            this.RadLabel25.Location = new System.Drawing.Point(14, 159);
            this.RadLabel25.Name = "RadLabel25";
            this.RadLabel25.Size = new System.Drawing.Size(63, 18);
            this.RadLabel25.TabIndex = 280;
            this.RadLabel25.Text = "Declination";
            // 
            // RadLabel21
            // 
            this.RadLabel21.Location = new System.Drawing.Point(14, 135);
            this.RadLabel21.Name = "RadLabel21";
            this.RadLabel21.Size = new System.Drawing.Size(113, 18);
            this.RadLabel21.TabIndex = 277;
            this.RadLabel21.Text = "Minor: 18, 36, 72, 144";
            // 
            // RadLabel20
            // 
            this.RadLabel20.Location = new System.Drawing.Point(337, 109);
            this.RadLabel20.Name = "RadLabel20";
            this.RadLabel20.Size = new System.Drawing.Size(48, 18);
            this.RadLabel20.TabIndex = 276;
            this.RadLabel20.Text = "Often 2°";
            // 
            // RadSpinEditorMinor2
            // 
            this.RadSpinEditorMinor2.DecimalPlaces = 2;
            this.RadSpinEditorMinor2.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.RadSpinEditorMinor2.Location = new System.Drawing.Point(264, 107);
            this.RadSpinEditorMinor2.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.RadSpinEditorMinor2.Name = "RadSpinEditorMinor2";
            this.RadSpinEditorMinor2.Size = new System.Drawing.Size(49, 20);
            this.RadSpinEditorMinor2.TabIndex = 275;
            this.RadSpinEditorMinor2.TabStop = false;
            // 
            // RadLabel17
            // 
            this.RadLabel17.Location = new System.Drawing.Point(14, 109);
            this.RadLabel17.Name = "RadLabel17";
            this.RadLabel17.Size = new System.Drawing.Size(119, 18);
            this.RadLabel17.TabIndex = 274;
            this.RadLabel17.Text = "Minor: 15, 75, 105, 165";
            // 
            // RadLabel19
            // 
            this.RadLabel19.Location = new System.Drawing.Point(337, 83);
            this.RadLabel19.Name = "RadLabel19";
            this.RadLabel19.Size = new System.Drawing.Size(48, 18);
            this.RadLabel19.TabIndex = 273;
            this.RadLabel19.Text = "Often 2°";
            // 
            // RadLabel18
            // 
            this.RadLabel18.Location = new System.Drawing.Point(337, 57);
            this.RadLabel18.Name = "RadLabel18";
            this.RadLabel18.Size = new System.Drawing.Size(48, 18);
            this.RadLabel18.TabIndex = 272;
            this.RadLabel18.Text = "Often 4°";
            // 
            // RadSpinEditorMinor1
            // 
            this.RadSpinEditorMinor1.DecimalPlaces = 2;
            this.RadSpinEditorMinor1.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.RadSpinEditorMinor1.Location = new System.Drawing.Point(264, 81);
            this.RadSpinEditorMinor1.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.RadSpinEditorMinor1.Name = "RadSpinEditorMinor1";
            this.RadSpinEditorMinor1.Size = new System.Drawing.Size(49, 20);
            this.RadSpinEditorMinor1.TabIndex = 271;
            this.RadSpinEditorMinor1.TabStop = false;
            this.RadSpinEditorMinor1.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // RadSpinEditorHardMinor
            // 
            this.RadSpinEditorHardMinor.DecimalPlaces = 2;
            this.RadSpinEditorHardMinor.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.RadSpinEditorHardMinor.Location = new System.Drawing.Point(264, 55);
            this.RadSpinEditorHardMinor.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.RadSpinEditorHardMinor.Name = "RadSpinEditorHardMinor";
            this.RadSpinEditorHardMinor.Size = new System.Drawing.Size(49, 20);
            this.RadSpinEditorHardMinor.TabIndex = 268;
            this.RadSpinEditorHardMinor.TabStop = false;
            this.RadSpinEditorHardMinor.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // RadLabelMinor1
            // 
            this.RadLabelMinor1.Location = new System.Drawing.Point(14, 83);
            this.RadLabelMinor1.Name = "RadLabelMinor1";
            this.RadLabelMinor1.Size = new System.Drawing.Size(78, 18);
            this.RadLabelMinor1.TabIndex = 263;
            this.RadLabelMinor1.Text = "Minor: 150, 30";
            // 
            // RadLabel15
            // 
            this.RadLabel15.Location = new System.Drawing.Point(14, 59);
            this.RadLabel15.Name = "RadLabel15";
            this.RadLabel15.Size = new System.Drawing.Size(105, 18);
            this.RadLabel15.TabIndex = 262;
            this.RadLabel15.Text = "Hard Minor: 45, 135";
            // 
            // RadLabel14
            // 
            this.RadLabel14.Location = new System.Drawing.Point(14, 33);
            this.RadLabel14.Name = "RadLabel14";
            this.RadLabel14.Size = new System.Drawing.Size(194, 18);
            this.RadLabel14.TabIndex = 261;
            this.RadLabel14.Text = "Major Aspects: 0, 60, 90, 120, 150 180";
            // 
            // RadLabel13
            // 
            this.RadLabel13.Location = new System.Drawing.Point(337, 33);
            this.RadLabel13.Name = "RadLabel13";
            this.RadLabel13.Size = new System.Drawing.Size(48, 18);
            this.RadLabel13.TabIndex = 260;
            this.RadLabel13.Text = "Often 8°";
            // 
            // RadSpinEditorMajorAspects
            // 
            this.RadSpinEditorMajorAspects.DecimalPlaces = 2;
            this.RadSpinEditorMajorAspects.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.RadSpinEditorMajorAspects.Location = new System.Drawing.Point(264, 31);
            this.RadSpinEditorMajorAspects.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.RadSpinEditorMajorAspects.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.RadSpinEditorMajorAspects.Name = "RadSpinEditorMajorAspects";
            this.RadSpinEditorMajorAspects.Size = new System.Drawing.Size(49, 20);
            this.RadSpinEditorMajorAspects.TabIndex = 257;
            this.RadSpinEditorMajorAspects.TabStop = false;
            this.RadSpinEditorMajorAspects.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // RadCheckBoxShowAspectLines
            // 
            this.RadCheckBoxShowAspectLines.Location = new System.Drawing.Point(18, 21);
            this.RadCheckBoxShowAspectLines.Name = "RadCheckBoxShowAspectLines";
            this.RadCheckBoxShowAspectLines.Size = new System.Drawing.Size(113, 18);
            this.RadCheckBoxShowAspectLines.TabIndex = 261;
            this.RadCheckBoxShowAspectLines.Text = "Show Aspect Lines";
            // 
            // RadLabel12
            // 
            this.RadLabel12.Location = new System.Drawing.Point(3, 51);
            this.RadLabel12.Name = "RadLabel12";
            this.RadLabel12.Size = new System.Drawing.Size(62, 18);
            this.RadLabel12.TabIndex = 259;
            this.RadLabel12.Text = "Default is 9";
            // 
            // RadPanel3
            // 
            this.RadPanel3.BackgroundImage = global::GARRITIX.PelveVio.My.Resources.Resources.astroGridFontSize;
            this.RadPanel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.RadPanel3.Location = new System.Drawing.Point(175, 27);
            this.RadPanel3.Name = "RadPanel3";
            this.RadPanel3.Size = new System.Drawing.Size(305, 222);
            this.RadPanel3.TabIndex = 258;
            // 
            // RadLabel11
            // 
            this.RadLabel11.Location = new System.Drawing.Point(3, 27);
            this.RadLabel11.Name = "RadLabel11";
            this.RadLabel11.Size = new System.Drawing.Size(105, 18);
            this.RadLabel11.TabIndex = 257;
            this.RadLabel11.Text = "Grid Astro Font Size";
            // 
            // RadSpinEditorAstroFontGridSize
            // 
            this.RadSpinEditorAstroFontGridSize.Location = new System.Drawing.Point(131, 27);
            this.RadSpinEditorAstroFontGridSize.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.RadSpinEditorAstroFontGridSize.Name = "RadSpinEditorAstroFontGridSize";
            this.RadSpinEditorAstroFontGridSize.Size = new System.Drawing.Size(38, 20);
            this.RadSpinEditorAstroFontGridSize.TabIndex = 256;
            this.RadSpinEditorAstroFontGridSize.TabStop = false;
            this.RadSpinEditorAstroFontGridSize.Value = new decimal(new int[] {
            9,
            0,
            0,
            0});
            // 
            // RadPageViewPageTimeline
            // 
            this.RadPageViewPageTimeline.Controls.Add(this.RadGroupBoxFinancialChart);
            this.RadPageViewPageTimeline.Image = global::GARRITIX.PelveVio.My.Resources.Resources.Fin_chart_line18;
            this.RadPageViewPageTimeline.ItemSize = new System.Drawing.SizeF(82F, 40F);
            this.RadPageViewPageTimeline.Location = new System.Drawing.Point(10, 49);
            this.RadPageViewPageTimeline.Name = "RadPageViewPageTimeline";
            this.RadPageViewPageTimeline.Size = new System.Drawing.Size(1039, 506);
            this.RadPageViewPageTimeline.Text = "Time Line";
            // 
            // RadGroupBoxFinancialChart
            // 
            this.RadGroupBoxFinancialChart.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.RadGroupBoxFinancialChart.Controls.Add(this.RadLabel2);
            this.RadGroupBoxFinancialChart.Controls.Add(this.RadLabelEventTextSize);
            this.RadGroupBoxFinancialChart.Controls.Add(this.RadSpinEditorEventTerxtSize);
            this.RadGroupBoxFinancialChart.Controls.Add(this.RadLabel50);
            this.RadGroupBoxFinancialChart.Controls.Add(this.RadLabel49);
            this.RadGroupBoxFinancialChart.Controls.Add(this.RadSpinEditorAspectSize);
            this.RadGroupBoxFinancialChart.Controls.Add(this.RadLabel1);
            this.RadGroupBoxFinancialChart.Controls.Add(this.RadButtonAspectColours);
            this.RadGroupBoxFinancialChart.Controls.Add(this.RadLabel60);
            this.RadGroupBoxFinancialChart.Controls.Add(this.RadSpinEditorFinancialVerticalLinewidth);
            this.RadGroupBoxFinancialChart.Controls.Add(this.RadGroupBox7);
            this.RadGroupBoxFinancialChart.Controls.Add(this.RadLabel29);
            this.RadGroupBoxFinancialChart.Controls.Add(this.RadLabel27);
            this.RadGroupBoxFinancialChart.Controls.Add(this.RadSpinEditorFinancialLinewidth);
            this.RadGroupBoxFinancialChart.Controls.Add(this.RadLabelSaveFinancialChartChangesX);
            this.RadGroupBoxFinancialChart.Controls.Add(this.RadLabelSaveFinancialChartChangesTick);
            this.RadGroupBoxFinancialChart.Controls.Add(this.RadLabel9);
            this.RadGroupBoxFinancialChart.Controls.Add(this.RadButtonSaveChangesFinancialChart);
            this.RadGroupBoxFinancialChart.Controls.Add(this.RadLabel4);
            this.RadGroupBoxFinancialChart.Controls.Add(this.RadSpinEditorFinancialChartDaysAfter);
            this.RadGroupBoxFinancialChart.Controls.Add(this.RadButtonFinancialChartColourPreferences);
            this.RadGroupBoxFinancialChart.Controls.Add(this.ShapeContainer1);
            this.RadGroupBoxFinancialChart.HeaderText = "<html><strong>Time Line</strong></html>";
            this.RadGroupBoxFinancialChart.Location = new System.Drawing.Point(13, 14);
            this.RadGroupBoxFinancialChart.Name = "RadGroupBoxFinancialChart";
            this.RadGroupBoxFinancialChart.Size = new System.Drawing.Size(617, 341);
            this.RadGroupBoxFinancialChart.TabIndex = 246;
            this.RadGroupBoxFinancialChart.Text = "<html><strong>Time Line</strong></html>";
            // 
            // RadLabel2
            // 
            this.RadLabel2.Location = new System.Drawing.Point(366, 87);
            this.RadLabel2.Name = "RadLabel2";
            this.RadLabel2.Size = new System.Drawing.Size(68, 18);
            this.RadLabel2.TabIndex = 289;
            this.RadLabel2.Text = "Default is 10";
            // 
            // RadLabelEventTextSize
            // 
            this.RadLabelEventTextSize.Location = new System.Drawing.Point(347, 59);
            this.RadLabelEventTextSize.Name = "RadLabelEventTextSize";
            this.RadLabelEventTextSize.Size = new System.Drawing.Size(87, 17);
            this.RadLabelEventTextSize.TabIndex = 288;
            this.RadLabelEventTextSize.Text = "<html><strong>Event Text Size:</strong></html>";
            // 
            // RadSpinEditorEventTerxtSize
            // 
            this.RadSpinEditorEventTerxtSize.Location = new System.Drawing.Point(443, 59);
            this.RadSpinEditorEventTerxtSize.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.RadSpinEditorEventTerxtSize.Name = "RadSpinEditorEventTerxtSize";
            this.RadSpinEditorEventTerxtSize.Size = new System.Drawing.Size(38, 20);
            this.RadSpinEditorEventTerxtSize.TabIndex = 287;
            this.RadSpinEditorEventTerxtSize.TabStop = false;
            this.RadSpinEditorEventTerxtSize.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // RadLabel50
            // 
            this.RadLabel50.Location = new System.Drawing.Point(188, 59);
            this.RadLabel50.Name = "RadLabel50";
            this.RadLabel50.Size = new System.Drawing.Size(66, 17);
            this.RadLabel50.TabIndex = 265;
            this.RadLabel50.Text = "<html><strong>Aspect Size:</strong></html>";
            // 
            // RadLabel49
            // 
            this.RadLabel49.Location = new System.Drawing.Point(188, 87);
            this.RadLabel49.Name = "RadLabel49";
            this.RadLabel49.Size = new System.Drawing.Size(68, 18);
            this.RadLabel49.TabIndex = 266;
            this.RadLabel49.Text = "Default is 10";
            // 
            // RadSpinEditorAspectSize
            // 
            this.RadSpinEditorAspectSize.Location = new System.Drawing.Point(260, 59);
            this.RadSpinEditorAspectSize.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.RadSpinEditorAspectSize.Name = "RadSpinEditorAspectSize";
            this.RadSpinEditorAspectSize.Size = new System.Drawing.Size(38, 20);
            this.RadSpinEditorAspectSize.TabIndex = 264;
            this.RadSpinEditorAspectSize.TabStop = false;
            this.RadSpinEditorAspectSize.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // RadLabel1
            // 
            this.RadLabel1.Location = new System.Drawing.Point(391, 190);
            this.RadLabel1.Name = "RadLabel1";
            this.RadLabel1.Size = new System.Drawing.Size(43, 17);
            this.RadLabel1.TabIndex = 286;
            this.RadLabel1.Text = "<html><strong>Colours</strong></html>";
            this.RadLabel1.Visible = false;
            // 
            // RadButtonAspectColours
            // 
            this.RadButtonAspectColours.Location = new System.Drawing.Point(168, 130);
            this.RadButtonAspectColours.Name = "RadButtonAspectColours";
            this.RadButtonAspectColours.Size = new System.Drawing.Size(185, 24);
            this.RadButtonAspectColours.TabIndex = 285;
            this.RadButtonAspectColours.Text = "Aspect/Text Colours";
            // 
            // RadLabel60
            // 
            this.RadLabel60.Location = new System.Drawing.Point(84, 270);
            this.RadLabel60.Name = "RadLabel60";
            this.RadLabel60.Size = new System.Drawing.Size(248, 32);
            this.RadLabel60.TabIndex = 283;
            this.RadLabel60.Text = "<html><p>Vertical Line width - Std, Ingress, Eclipse, Synodic</p><p>Default 1</p>" +
    "</html>";
            this.RadLabel60.Visible = false;
            // 
            // RadSpinEditorFinancialVerticalLinewidth
            // 
            this.RadSpinEditorFinancialVerticalLinewidth.Location = new System.Drawing.Point(31, 271);
            this.RadSpinEditorFinancialVerticalLinewidth.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.RadSpinEditorFinancialVerticalLinewidth.Name = "RadSpinEditorFinancialVerticalLinewidth";
            this.RadSpinEditorFinancialVerticalLinewidth.Size = new System.Drawing.Size(47, 20);
            this.RadSpinEditorFinancialVerticalLinewidth.TabIndex = 282;
            this.RadSpinEditorFinancialVerticalLinewidth.TabStop = false;
            this.RadSpinEditorFinancialVerticalLinewidth.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.RadSpinEditorFinancialVerticalLinewidth.Visible = false;
            // 
            // RadGroupBox7
            // 
            this.RadGroupBox7.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.RadGroupBox7.Controls.Add(this.RadLabel30);
            this.RadGroupBox7.Controls.Add(this.RadCheckBoxFinancialChartDateFormatIncludeDayofWeek);
            this.RadGroupBox7.Controls.Add(this.RadRadioButtonFinancialChartOtherDateFormat);
            this.RadGroupBox7.Controls.Add(this.RadRadioButtonFinancialChartDateFormatUSA);
            this.RadGroupBox7.Controls.Add(this.RadRadioButtonFinancialChartDateFormatUK);
            this.RadGroupBox7.Controls.Add(this.RadLabel28);
            this.RadGroupBox7.Controls.Add(this.RadPanel4);
            this.RadGroupBox7.HeaderText = "<html><strong>Date Formats</strong></html>";
            this.RadGroupBox7.Location = new System.Drawing.Point(18, 179);
            this.RadGroupBox7.Name = "RadGroupBox7";
            this.RadGroupBox7.Size = new System.Drawing.Size(349, 80);
            this.RadGroupBox7.TabIndex = 284;
            this.RadGroupBox7.Text = "<html><strong>Date Formats</strong></html>";
            this.RadGroupBox7.Visible = false;
            // 
            // RadLabel30
            // 
            this.RadLabel30.Location = new System.Drawing.Point(170, 47);
            this.RadLabel30.Name = "RadLabel30";
            this.RadLabel30.Size = new System.Drawing.Size(145, 17);
            this.RadLabel30.TabIndex = 291;
            this.RadLabel30.Text = "<html>Default is UK with Week day</html>";
            this.RadLabel30.Visible = false;
            // 
            // RadCheckBoxFinancialChartDateFormatIncludeDayofWeek
            // 
            this.RadCheckBoxFinancialChartDateFormatIncludeDayofWeek.CheckState = System.Windows.Forms.CheckState.Checked;
            this.RadCheckBoxFinancialChartDateFormatIncludeDayofWeek.Location = new System.Drawing.Point(170, 124);
            this.RadCheckBoxFinancialChartDateFormatIncludeDayofWeek.Name = "RadCheckBoxFinancialChartDateFormatIncludeDayofWeek";
            this.RadCheckBoxFinancialChartDateFormatIncludeDayofWeek.Size = new System.Drawing.Size(123, 18);
            this.RadCheckBoxFinancialChartDateFormatIncludeDayofWeek.TabIndex = 290;
            this.RadCheckBoxFinancialChartDateFormatIncludeDayofWeek.Text = "Include Day of Week";
            this.RadCheckBoxFinancialChartDateFormatIncludeDayofWeek.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            this.RadCheckBoxFinancialChartDateFormatIncludeDayofWeek.Visible = false;
            // 
            // RadRadioButtonFinancialChartOtherDateFormat
            // 
            this.RadRadioButtonFinancialChartOtherDateFormat.Location = new System.Drawing.Point(170, 94);
            this.RadRadioButtonFinancialChartOtherDateFormat.Name = "RadRadioButtonFinancialChartOtherDateFormat";
            this.RadRadioButtonFinancialChartOtherDateFormat.Size = new System.Drawing.Size(133, 18);
            this.RadRadioButtonFinancialChartOtherDateFormat.TabIndex = 289;
            this.RadRadioButtonFinancialChartOtherDateFormat.Text = "Other: Fri Feb 16, 2013";
            // 
            // RadRadioButtonFinancialChartDateFormatUSA
            // 
            this.RadRadioButtonFinancialChartDateFormatUSA.Location = new System.Drawing.Point(170, 60);
            this.RadRadioButtonFinancialChartDateFormatUSA.Name = "RadRadioButtonFinancialChartDateFormatUSA";
            this.RadRadioButtonFinancialChartDateFormatUSA.Size = new System.Drawing.Size(110, 18);
            this.RadRadioButtonFinancialChartDateFormatUSA.TabIndex = 288;
            this.RadRadioButtonFinancialChartDateFormatUSA.Text = "USA: mm/dd/yyyy";
            // 
            // RadRadioButtonFinancialChartDateFormatUK
            // 
            this.RadRadioButtonFinancialChartDateFormatUK.CheckState = System.Windows.Forms.CheckState.Checked;
            this.RadRadioButtonFinancialChartDateFormatUK.Location = new System.Drawing.Point(170, 23);
            this.RadRadioButtonFinancialChartDateFormatUK.Name = "RadRadioButtonFinancialChartDateFormatUK";
            this.RadRadioButtonFinancialChartDateFormatUK.Size = new System.Drawing.Size(151, 18);
            this.RadRadioButtonFinancialChartDateFormatUK.TabIndex = 287;
            this.RadRadioButtonFinancialChartDateFormatUK.Text = "UK/Australia: dd/mm/yyyy";
            this.RadRadioButtonFinancialChartDateFormatUK.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            // 
            // RadLabel28
            // 
            this.RadLabel28.Location = new System.Drawing.Point(15, 125);
            this.RadLabel28.Name = "RadLabel28";
            this.RadLabel28.Size = new System.Drawing.Size(134, 17);
            this.RadLabel28.TabIndex = 286;
            this.RadLabel28.Text = "<html>Top Left of Financial Chart</html>";
            this.RadLabel28.Visible = false;
            // 
            // RadPanel4
            // 
            this.RadPanel4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.RadPanel4.Location = new System.Drawing.Point(15, 22);
            this.RadPanel4.Name = "RadPanel4";
            this.RadPanel4.Size = new System.Drawing.Size(113, 100);
            this.RadPanel4.TabIndex = 285;
            // 
            // RadLabel29
            // 
            this.RadLabel29.Location = new System.Drawing.Point(391, 213);
            this.RadLabel29.Name = "RadLabel29";
            this.RadLabel29.Padding = new System.Windows.Forms.Padding(2);
            this.RadLabel29.Size = new System.Drawing.Size(156, 36);
            this.RadLabel29.TabIndex = 283;
            this.RadLabel29.Text = "<html><p>Background, Margin and Line </p><p>Colours</p></html>";
            this.RadLabel29.Visible = false;
            // 
            // RadLabel27
            // 
            this.RadLabel27.Location = new System.Drawing.Point(517, 187);
            this.RadLabel27.Name = "RadLabel27";
            this.RadLabel27.Size = new System.Drawing.Size(57, 32);
            this.RadLabel27.TabIndex = 281;
            this.RadLabel27.Text = "<html><p>Line width </p><p>Default 1</p></html>";
            this.RadLabel27.Visible = false;
            // 
            // RadSpinEditorFinancialLinewidth
            // 
            this.RadSpinEditorFinancialLinewidth.Location = new System.Drawing.Point(464, 188);
            this.RadSpinEditorFinancialLinewidth.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.RadSpinEditorFinancialLinewidth.Name = "RadSpinEditorFinancialLinewidth";
            this.RadSpinEditorFinancialLinewidth.Size = new System.Drawing.Size(47, 20);
            this.RadSpinEditorFinancialLinewidth.TabIndex = 280;
            this.RadSpinEditorFinancialLinewidth.TabStop = false;
            this.RadSpinEditorFinancialLinewidth.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.RadSpinEditorFinancialLinewidth.Visible = false;
            // 
            // RadLabelSaveFinancialChartChangesX
            // 
            this.RadLabelSaveFinancialChartChangesX.Image = global::GARRITIX.PelveVio.My.Resources.Resources.cancel;
            this.RadLabelSaveFinancialChartChangesX.Location = new System.Drawing.Point(1014, 441);
            this.RadLabelSaveFinancialChartChangesX.Name = "RadLabelSaveFinancialChartChangesX";
            this.RadLabelSaveFinancialChartChangesX.Size = new System.Drawing.Size(18, 18);
            this.RadLabelSaveFinancialChartChangesX.TabIndex = 279;
            this.RadLabelSaveFinancialChartChangesX.Visible = false;
            // 
            // RadLabelSaveFinancialChartChangesTick
            // 
            this.RadLabelSaveFinancialChartChangesTick.Image = global::GARRITIX.PelveVio.My.Resources.Resources.tick;
            this.RadLabelSaveFinancialChartChangesTick.Location = new System.Drawing.Point(990, 441);
            this.RadLabelSaveFinancialChartChangesTick.Name = "RadLabelSaveFinancialChartChangesTick";
            this.RadLabelSaveFinancialChartChangesTick.Size = new System.Drawing.Size(18, 18);
            this.RadLabelSaveFinancialChartChangesTick.TabIndex = 278;
            this.RadLabelSaveFinancialChartChangesTick.Visible = false;
            // 
            // RadLabel9
            // 
            this.RadLabel9.Location = new System.Drawing.Point(16, 59);
            this.RadLabel9.Name = "RadLabel9";
            this.RadLabel9.Size = new System.Drawing.Size(62, 17);
            this.RadLabel9.TabIndex = 275;
            this.RadLabel9.Text = "<html><strong>Years After</strong></html>";
            // 
            // RadButtonSaveChangesFinancialChart
            // 
            this.RadButtonSaveChangesFinancialChart.Location = new System.Drawing.Point(380, 297);
            this.RadButtonSaveChangesFinancialChart.Name = "RadButtonSaveChangesFinancialChart";
            this.RadButtonSaveChangesFinancialChart.Size = new System.Drawing.Size(213, 24);
            this.RadButtonSaveChangesFinancialChart.TabIndex = 242;
            this.RadButtonSaveChangesFinancialChart.Text = "<html><strong>Save Time Line Chart Preferences</strong></html>";
            // 
            // RadLabel4
            // 
            this.RadLabel4.Location = new System.Drawing.Point(18, 93);
            this.RadLabel4.Name = "RadLabel4";
            this.RadLabel4.Size = new System.Drawing.Size(144, 90);
            this.RadLabel4.TabIndex = 259;
            this.RadLabel4.Text = "<html><p>No of Years after Now </p><p>to show on Time Line Chart </p><p>so that a" +
    "spects can be </p><p>shown in the future.</p><p></p><p></p></html>";
            // 
            // RadSpinEditorFinancialChartDaysAfter
            // 
            this.RadSpinEditorFinancialChartDaysAfter.Location = new System.Drawing.Point(84, 60);
            this.RadSpinEditorFinancialChartDaysAfter.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.RadSpinEditorFinancialChartDaysAfter.Name = "RadSpinEditorFinancialChartDaysAfter";
            this.RadSpinEditorFinancialChartDaysAfter.Size = new System.Drawing.Size(62, 20);
            this.RadSpinEditorFinancialChartDaysAfter.TabIndex = 257;
            this.RadSpinEditorFinancialChartDaysAfter.TabStop = false;
            this.RadSpinEditorFinancialChartDaysAfter.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // RadButtonFinancialChartColourPreferences
            // 
            this.RadButtonFinancialChartColourPreferences.Location = new System.Drawing.Point(391, 251);
            this.RadButtonFinancialChartColourPreferences.Name = "RadButtonFinancialChartColourPreferences";
            this.RadButtonFinancialChartColourPreferences.Size = new System.Drawing.Size(184, 24);
            this.RadButtonFinancialChartColourPreferences.TabIndex = 251;
            this.RadButtonFinancialChartColourPreferences.Text = "Colour Preferences.";
            this.RadButtonFinancialChartColourPreferences.Visible = false;
            // 
            // ShapeContainer1
            // 
            this.ShapeContainer1.Location = new System.Drawing.Point(2, 18);
            this.ShapeContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.ShapeContainer1.Name = "ShapeContainer1";
            this.ShapeContainer1.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] { this.LineShape4, this.LineShape3, this.LineShape2, this.LineShape1 });
            this.ShapeContainer1.Size = new System.Drawing.Size(613, 321);
            this.ShapeContainer1.TabIndex = 260;
            this.ShapeContainer1.TabStop = false;
            // 
            // RadPageViewPageACDatabase
            // 
            this.RadPageViewPageACDatabase.Controls.Add(this.RadGroupBox28);
            this.RadPageViewPageACDatabase.ItemSize = new System.Drawing.SizeF(80F, 40F);
            this.RadPageViewPageACDatabase.Location = new System.Drawing.Point(10, 49);
            this.RadPageViewPageACDatabase.Name = "RadPageViewPageACDatabase";
            this.RadPageViewPageACDatabase.Size = new System.Drawing.Size(1039, 506);
            this.RadPageViewPageACDatabase.Text = "AC Database";
            // 
            // RadGroupBox28
            // 
            this.RadGroupBox28.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.RadGroupBox28.Controls.Add(this.RadBrowseEditor1);
            this.RadGroupBox28.Controls.Add(this.RadLabel61);
            this.RadGroupBox28.Controls.Add(this.RadButtonOpenLocationinWindowsExplorer);
            this.RadGroupBox28.Controls.Add(this.RadTextBoxControlDatabaseLocation);
            this.RadGroupBox28.Controls.Add(this.RadLabel55);
            this.RadGroupBox28.Controls.Add(this.RadGridViewACDatabase);
            this.RadGroupBox28.Controls.Add(this.RadButton2);
            this.RadGroupBox28.HeaderText = "<html><strong>PelveVio Database</strong></html>";
            this.RadGroupBox28.Location = new System.Drawing.Point(15, 14);
            this.RadGroupBox28.Name = "RadGroupBox28";
            this.RadGroupBox28.Size = new System.Drawing.Size(932, 361);
            this.RadGroupBox28.TabIndex = 269;
            this.RadGroupBox28.Text = "<html><strong>PelveVio Database</strong></html>";
            // 
            // RadBrowseEditor1
            // 
            this.RadBrowseEditor1.Location = new System.Drawing.Point(390, 312);
            this.RadBrowseEditor1.Name = "RadBrowseEditor1";
            this.RadBrowseEditor1.Size = new System.Drawing.Size(100, 20);
            this.RadBrowseEditor1.TabIndex = 282;
            this.RadBrowseEditor1.Text = "RadBrowseEditor1";
            this.RadBrowseEditor1.Visible = false;
            // 
            // RadLabel61
            // 
            this.RadLabel61.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            this.RadLabel61.Location = new System.Drawing.Point(84, 234);
            this.RadLabel61.Name = "RadLabel61";
            this.RadLabel61.Size = new System.Drawing.Size(585, 32);
            this.RadLabel61.TabIndex = 281;
            this.RadLabel61.Text = resources.GetString("RadLabel61.Text");
            // 
            // RadButtonOpenLocationinWindowsExplorer
            // 
            this.RadButtonOpenLocationinWindowsExplorer.Location = new System.Drawing.Point(84, 309);
            this.RadButtonOpenLocationinWindowsExplorer.Name = "RadButtonOpenLocationinWindowsExplorer";
            this.RadButtonOpenLocationinWindowsExplorer.Size = new System.Drawing.Size(285, 24);
            this.RadButtonOpenLocationinWindowsExplorer.TabIndex = 280;
            this.RadButtonOpenLocationinWindowsExplorer.Text = "Open Database Folder in Windows Explorer";
            // 
            // RadTextBoxControlDatabaseLocation
            // 
            this.RadTextBoxControlDatabaseLocation.IsReadOnly = true;
            this.RadTextBoxControlDatabaseLocation.Location = new System.Drawing.Point(84, 283);
            this.RadTextBoxControlDatabaseLocation.Name = "RadTextBoxControlDatabaseLocation";
            this.RadTextBoxControlDatabaseLocation.Size = new System.Drawing.Size(804, 20);
            this.RadTextBoxControlDatabaseLocation.TabIndex = 279;
            // 
            // RadLabel55
            // 
            this.RadLabel55.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            this.RadLabel55.Location = new System.Drawing.Point(18, 285);
            this.RadLabel55.Name = "RadLabel55";
            this.RadLabel55.Size = new System.Drawing.Size(55, 18);
            this.RadLabel55.TabIndex = 277;
            this.RadLabel55.Text = "Location:";
            // 
            // RadGridViewACDatabase
            // 
            this.RadGridViewACDatabase.Location = new System.Drawing.Point(18, 34);
            this.RadGridViewACDatabase.Name = "RadGridViewACDatabase";
            this.RadGridViewACDatabase.Size = new System.Drawing.Size(889, 179);
            this.RadGridViewACDatabase.TabIndex = 276;
            this.RadGridViewACDatabase.Text = "RadGridView1";
            // 
            // RadButton2
            // 
            this.RadButton2.Location = new System.Drawing.Point(690, 321);
            this.RadButton2.Name = "RadButton2";
            this.RadButton2.Size = new System.Drawing.Size(217, 30);
            this.RadButton2.TabIndex = 275;
            this.RadButton2.Text = "<html><strong>Save Database Preferences</strong></html>";
            this.RadButton2.Visible = false;
            // 
            // LineShape4
            // 
            this.LineShape4.Name = "LineShape4";
            this.LineShape4.X1 = 496;
            this.LineShape4.X2 = 587;
            this.LineShape4.Y1 = 181;
            this.LineShape4.Y2 = 181;
            // 
            // LineShape3
            // 
            this.LineShape3.Name = "LineShape3";
            this.LineShape3.X1 = 649;
            this.LineShape3.X2 = 649;
            this.LineShape3.Y1 = 174;
            this.LineShape3.Y2 = 186;
            // 
            // LineShape2
            // 
            this.LineShape2.Name = "LineShape2";
            this.LineShape2.X1 = 590;
            this.LineShape2.X2 = 590;
            this.LineShape2.Y1 = 174;
            this.LineShape2.Y2 = 186;
            // 
            // LineShape1
            // 
            this.LineShape1.Name = "LineShape1";
            this.LineShape1.X1 = 594;
            this.LineShape1.X2 = 646;
            this.LineShape1.Y1 = 180;
            this.LineShape1.Y2 = 180;
            // 
            // RadButtonClose
            // 
            this.RadButtonClose.Location = new System.Drawing.Point(960, 582);
            this.RadButtonClose.Name = "RadButtonClose";
            this.RadButtonClose.Size = new System.Drawing.Size(104, 32);
            this.RadButtonClose.TabIndex = 2;
            this.RadButtonClose.Text = "&Close";
            // 
            // RadColorDialog1
            // 
            this.RadColorDialog1.Icon = ((System.Drawing.Icon)(resources.GetObject("RadColorDialog1.Icon")));
            this.RadColorDialog1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.RadColorDialog1.SelectedColor = System.Drawing.Color.Red;
            this.RadColorDialog1.SelectedHslColor = Telerik.WinControls.HslColor.FromAhsl(0D, 1D, 1D);
            // 
            // TableLayoutPanel1
            // 
            this.TableLayoutPanel1.ColumnCount = 2;
            this.TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 98.97959F));
            this.TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 1.020408F));
            this.TableLayoutPanel1.Controls.Add(this.RadPageViewAllPreferences, 0, 0);
            this.TableLayoutPanel1.Controls.Add(this.TableLayoutPanel2, 0, 1);
            this.TableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.TableLayoutPanel1.Name = "TableLayoutPanel1";
            this.TableLayoutPanel1.RowCount = 2;
            this.TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 91.87396F));
            this.TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.126037F));
            this.TableLayoutPanel1.Size = new System.Drawing.Size(1078, 623);
            this.TableLayoutPanel1.TabIndex = 3;
            // 
            // TableLayoutPanel2
            // 
            this.TableLayoutPanel2.ColumnCount = 2;
            this.TableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60.37736F));
            this.TableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 39.62264F));
            this.TableLayoutPanel2.Controls.Add(this.RadDropDownButtonHelp, 0, 0);
            this.TableLayoutPanel2.Controls.Add(this.RadButtonCloseAll, 1, 0);
            this.TableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TableLayoutPanel2.Location = new System.Drawing.Point(3, 575);
            this.TableLayoutPanel2.Name = "TableLayoutPanel2";
            this.TableLayoutPanel2.RowCount = 1;
            this.TableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TableLayoutPanel2.Size = new System.Drawing.Size(1060, 45);
            this.TableLayoutPanel2.TabIndex = 1;
            // 
            // RadDropDownButtonHelp
            // 
            this.RadDropDownButtonHelp.Dock = System.Windows.Forms.DockStyle.Left;
            this.RadDropDownButtonHelp.Image = global::GARRITIX.PelveVio.My.Resources.Resources.question;
            this.RadDropDownButtonHelp.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.RadDropDownButtonHelp.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.RadMenuHeaderItem1,
            this.RadMenuItemAspectsSymbols});
            this.RadDropDownButtonHelp.Location = new System.Drawing.Point(3, 3);
            this.RadDropDownButtonHelp.Name = "RadDropDownButtonHelp";
            this.RadDropDownButtonHelp.Size = new System.Drawing.Size(158, 39);
            this.RadDropDownButtonHelp.TabIndex = 271;
            this.RadDropDownButtonHelp.TabStop = false;
            this.RadDropDownButtonHelp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // RadMenuHeaderItem1
            // 
            this.RadMenuHeaderItem1.AccessibleDescription = "Help";
            this.RadMenuHeaderItem1.AccessibleName = "Help";
            this.RadMenuHeaderItem1.Name = "RadMenuHeaderItem1";
            this.RadMenuHeaderItem1.Text = "Help";
            // 
            // RadMenuItemAspectsSymbols
            // 
            this.RadMenuItemAspectsSymbols.AccessibleDescription = "Aspects/Symbols";
            this.RadMenuItemAspectsSymbols.AccessibleName = "Aspects/Symbols";
            this.RadMenuItemAspectsSymbols.Name = "RadMenuItemAspectsSymbols";
            this.RadMenuItemAspectsSymbols.Text = "Aspects/Symbols";
            // 
            // RadButtonCloseAll
            // 
            this.RadButtonCloseAll.Dock = System.Windows.Forms.DockStyle.Right;
            this.RadButtonCloseAll.Location = new System.Drawing.Point(947, 3);
            this.RadButtonCloseAll.Name = "RadButtonCloseAll";
            this.RadButtonCloseAll.Size = new System.Drawing.Size(110, 39);
            this.RadButtonCloseAll.TabIndex = 1;
            this.RadButtonCloseAll.Text = "&Close";
            // 
            // RadLabel35
            // 
            this.RadLabel35.Location = new System.Drawing.Point(342, 21);
            this.RadLabel35.Name = "RadLabel35";
            this.RadLabel35.Size = new System.Drawing.Size(59, 17);
            this.RadLabel35.TabIndex = 275;
            this.RadLabel35.Text = "<html><strong>Days After</strong></html>";
            // 
            // RadLabel36
            // 
            this.RadLabel36.Location = new System.Drawing.Point(341, 47);
            this.RadLabel36.Name = "RadLabel36";
            this.RadLabel36.Size = new System.Drawing.Size(60, 18);
            this.RadLabel36.TabIndex = 258;
            this.RadLabel36.Text = "Days After:";
            // 
            // RadSpinEditor2
            // 
            this.RadSpinEditor2.Location = new System.Drawing.Point(407, 47);
            this.RadSpinEditor2.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.RadSpinEditor2.Name = "RadSpinEditor2";
            this.RadSpinEditor2.Size = new System.Drawing.Size(62, 20);
            this.RadSpinEditor2.TabIndex = 257;
            this.RadSpinEditor2.TabStop = false;
            this.RadSpinEditor2.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            // 
            // frmAllPreferences
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1078, 623);
            this.Controls.Add(this.TableLayoutPanel1);
            this.Controls.Add(this.RadButtonClose);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "frmAllPreferences";
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "All Preferences";
            ((System.ComponentModel.ISupportInitialize)(this.RadPageViewAllPreferences)).EndInit();
            this.RadPageViewAllPreferences.ResumeLayout(false);
            this.RadPageViewPageGeneral.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.RadGroupBox18)).EndInit();
            this.RadGroupBox18.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.RadGroupBox24)).EndInit();
            this.RadGroupBox24.ResumeLayout(false);
            this.RadGroupBox24.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadPanel10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadRadioButtonComputerDateSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel48)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadRadioButtonGeneralUKDataFormat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadRadioButtonGeneralUSADataFormat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadButtonGeneralPreferences)).EndInit();
            this.RadPageViewPageMonitorAdjust.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.RadGroupBox27)).EndInit();
            this.RadGroupBox27.ResumeLayout(false);
            this.RadGroupBox27.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadCheckBoxIncreaseSizeDPIMonitor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadButtonSaveMonitorAdjust)).EndInit();
            this.RadPageViewPageProgramExecution.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.RadGroupBox25)).EndInit();
            this.RadGroupBox25.ResumeLayout(false);
            this.RadGroupBox25.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadButtonSaveProgramExecution)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadCheckBoxAutoLoadMostRecentFromFinancialChart)).EndInit();
            this.RadPageViewPageAstroChart.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.RadGroupBoxAstroChart)).EndInit();
            this.RadGroupBoxAstroChart.ResumeLayout(false);
            this.RadGroupBoxAstroChart.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadGroupBox3)).EndInit();
            this.RadGroupBox3.ResumeLayout(false);
            this.RadGroupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadRadioButtonSALong)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadRadioButtonSARA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadCheckBox1DegreeOrbSASec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadCheckBoxSmoothGrahics)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadCheckBoxColourAstroGlyphs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadCheckBoxColourAspects)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadCheckBoxShowAspects)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadGroupBox4)).EndInit();
            this.RadGroupBox4.ResumeLayout(false);
            this.RadGroupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel47)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadRadioButtonPlacidus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadRadioButtonCampanus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadPanel7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadRadioButtonWholeSign)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadPanel6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadRadioButtonRegio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadRadioButtonAlcabitus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadRadioButtonEqual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadRadioButtonTopocentric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadRadioButtonMorinus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadRadioButtonKoch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadRadioButtonPorphyry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadButtonSaveAstroChartPreferences)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadGroupBox1)).EndInit();
            this.RadGroupBox1.ResumeLayout(false);
            this.RadGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadRadioButton1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadRadioButton2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadGroupBox2)).EndInit();
            this.RadGroupBox2.ResumeLayout(false);
            this.RadGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadRadioButton3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadRadioButton4)).EndInit();
            this.RadPageViewPageAstroAspects.ResumeLayout(false);
            this.RadPageViewPageAstroAspects.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadCheckBoxTraditionalAspectDisplay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadButtonSaveNatalAspectPreferences)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabelNatalAspectPreferencesX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabelNatalAspectPreferencesTick)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadGroupBox5)).EndInit();
            this.RadGroupBox5.ResumeLayout(false);
            this.RadGroupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadGroupBox6)).EndInit();
            this.RadGroupBox6.ResumeLayout(false);
            this.RadGroupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadSpinEditorDeclination)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadSpinEditorMinor3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadSpinEditorMinor2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadSpinEditorMinor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadSpinEditorHardMinor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabelMinor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadSpinEditorMajorAspects)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadCheckBoxShowAspectLines)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadPanel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadSpinEditorAstroFontGridSize)).EndInit();
            this.RadPageViewPageTimeline.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.RadGroupBoxFinancialChart)).EndInit();
            this.RadGroupBoxFinancialChart.ResumeLayout(false);
            this.RadGroupBoxFinancialChart.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabelEventTextSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadSpinEditorEventTerxtSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel50)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel49)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadSpinEditorAspectSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadButtonAspectColours)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel60)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadSpinEditorFinancialVerticalLinewidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadGroupBox7)).EndInit();
            this.RadGroupBox7.ResumeLayout(false);
            this.RadGroupBox7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadCheckBoxFinancialChartDateFormatIncludeDayofWeek)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadRadioButtonFinancialChartOtherDateFormat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadRadioButtonFinancialChartDateFormatUSA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadRadioButtonFinancialChartDateFormatUK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadPanel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadSpinEditorFinancialLinewidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabelSaveFinancialChartChangesX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabelSaveFinancialChartChangesTick)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadButtonSaveChangesFinancialChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadSpinEditorFinancialChartDaysAfter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadButtonFinancialChartColourPreferences)).EndInit();
            this.RadPageViewPageACDatabase.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.RadGroupBox28)).EndInit();
            this.RadGroupBox28.ResumeLayout(false);
            this.RadGroupBox28.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadBrowseEditor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel61)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadButtonOpenLocationinWindowsExplorer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadTextBoxControlDatabaseLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel55)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadGridViewACDatabase.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadGridViewACDatabase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadButton2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadButtonClose)).EndInit();
            this.TableLayoutPanel1.ResumeLayout(false);
            this.TableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.RadDropDownButtonHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadButtonCloseAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel36)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadSpinEditor2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
