using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace GARRITIX.PelveVio
{
    /// <summary>
    /// The chart window's designer part: its controls, their backing fields and layout, and
    /// the state fields the constructor and handlers share.
    /// </summary>
    internal partial class frmAstroChart : RadForm
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.RadMenuAstroChart = new Telerik.WinControls.UI.RadMenu();
            this.RadMenuItemFile = new Telerik.WinControls.UI.RadMenuItem();
            this.RadMenuItemNewChart = new Telerik.WinControls.UI.RadMenuItem();
            this.RadMenuSeparatorItem2 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
            this.RadMenuItemSaveAspectGridLayout = new Telerik.WinControls.UI.RadMenuItem();
            this.RadMenuItemLoadAspectGridLayout = new Telerik.WinControls.UI.RadMenuItem();
            this.RadMenuSeparatorItem3 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
            this.RadMenuItemPrintChart = new Telerik.WinControls.UI.RadMenuItem();
            this.RadMenuItemPrintAspectGrid = new Telerik.WinControls.UI.RadMenuItem();
            this.RadMenuSeparatorItem4 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
            this.RadMenuItemNewSRLocation = new Telerik.WinControls.UI.RadMenuItem();
            this.RadMenuItemUseNewSRLocation = new Telerik.WinControls.UI.RadMenuItem();
            this.RadMenuItemLayout = new Telerik.WinControls.UI.RadMenuItem();
            this.RadMenuItemShowTitles = new Telerik.WinControls.UI.RadMenuItem();
            this.RadMenuItemAspectGrid = new Telerik.WinControls.UI.RadMenuItem();
            this.RadMenuItemAspectRecordGrid = new Telerik.WinControls.UI.RadMenuItem();
            this.RadMenuItemTraditionalAspectGrid = new Telerik.WinControls.UI.RadMenuItem();
            this.RadMenuSeparatorItem5 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
            this.RadMenuItemApplyingOnly = new Telerik.WinControls.UI.RadMenuItem();
            this.RadMenuItemSeparatingOnly = new Telerik.WinControls.UI.RadMenuItem();
            this.RadMenuSeparatorItem6 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
            this.RadMenuItemAspects = new Telerik.WinControls.UI.RadMenuItem();
            this.RadMenuItemDignitiesDebilities = new Telerik.WinControls.UI.RadMenuItem();
            this.RadMenuItemFixedStars = new Telerik.WinControls.UI.RadMenuItem();
            this.RadMenuItemTimeLineGraph = new Telerik.WinControls.UI.RadMenuItem();
            this.RadMenuItemOpenEventManager = new Telerik.WinControls.UI.RadMenuItem();
            this.RadMenuItemOpenMainEventManager = new Telerik.WinControls.UI.RadMenuItem();
            this.RadMenuItemOpenMiniEventManager = new Telerik.WinControls.UI.RadMenuItem();
            this.RadMenuItemHelp = new Telerik.WinControls.UI.RadMenuItem();
            this.RadMenuItemThisWindowAstroChart = new Telerik.WinControls.UI.RadMenuItem();
            this.RadMenuItemOverview = new Telerik.WinControls.UI.RadMenuItem();
            this.RadMenuItemFAQ = new Telerik.WinControls.UI.RadMenuItem();
            this.RadMenuSeparatorItem7 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
            this.RadMenuItemHelpGettingStarted = new Telerik.WinControls.UI.RadMenuItem();
            this.RadMenuItemHelpEditingAChart = new Telerik.WinControls.UI.RadMenuItem();
            this.RadMenuItemHelpEventManager = new Telerik.WinControls.UI.RadMenuItem();
            this.RadMenuItemHelpTimeLineCharting = new Telerik.WinControls.UI.RadMenuItem();
            this.RadMenuItemAspctsSymbolsHelp = new Telerik.WinControls.UI.RadMenuItem();
            this.RadContextMenuAstroAspects = new Telerik.WinControls.UI.RadContextMenu(this.components);
            this.RadMenuItemGetAspectExactDateTime = new Telerik.WinControls.UI.RadMenuItem();
            this.RadContextMenuManager1 = new Telerik.WinControls.UI.RadContextMenuManager();
            this.RadStatusStripDataInspector = new Telerik.WinControls.UI.RadStatusStrip();
            this.RadLabelElement1 = new Telerik.WinControls.UI.RadLabelElement();
            this.RadStatusBarPanelElementFile = new Telerik.WinControls.UI.RadStatusBarPanelElement();
            this.RadLabelElementStatusUserFile = new Telerik.WinControls.UI.RadLabelElement();
            this.RadProgressBarElementUserFileText = new Telerik.WinControls.UI.RadStatusBarPanelElement();
            this.TableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.TableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.TableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.TableLayoutPanel10 = new System.Windows.Forms.TableLayoutPanel();
            this.TableLayoutPanel19 = new System.Windows.Forms.TableLayoutPanel();
            this.TableLayoutPanel14 = new System.Windows.Forms.TableLayoutPanel();
            this.TableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.TableLayoutPanel15 = new System.Windows.Forms.TableLayoutPanel();
            this.TableLayoutPanelTraditionHard = new System.Windows.Forms.TableLayoutPanel();
            this.TableLayoutPanelAspectGrid = new System.Windows.Forms.TableLayoutPanel();
            this.RadLabelChartName = new Telerik.WinControls.UI.RadLabel();
            this.RadLabelPlace = new Telerik.WinControls.UI.RadLabel();
            this.RadLabelCountry = new Telerik.WinControls.UI.RadLabel();
            this.RadLabelTimeZone = new Telerik.WinControls.UI.RadLabel();
            this.RadLabelZonePlusMinus = new Telerik.WinControls.UI.RadLabel();
            this.RadLabelLatDegs = new Telerik.WinControls.UI.RadLabel();
            this.RadLabelLatNorthSouth = new Telerik.WinControls.UI.RadLabel();
            this.RadLabelLongDeg = new Telerik.WinControls.UI.RadLabel();
            this.RadLabelLongWestEast = new Telerik.WinControls.UI.RadLabel();
            this.RadToggleButtonSpeculum = new Telerik.WinControls.UI.RadToggleButton();
            this.RadDateTimePickerChartDate = new Telerik.WinControls.UI.RadDateTimePicker();
            this.RadTimePickerChartTime = new Telerik.WinControls.UI.RadTimePicker();
            this.ComboBoxHouseSystem = new Telerik.WinControls.UI.RadDropDownList();
            this.RadDropDownListTrSASecondary = new Telerik.WinControls.UI.RadDropDownList();
            this.RadRadioButtonGeo = new Telerik.WinControls.UI.RadRadioButton();
            this.RadRadioButtonHelio = new Telerik.WinControls.UI.RadRadioButton();
            this.RadToggleButtonMinus = new Telerik.WinControls.UI.RadToggleButton();
            this.RadToggleButtonPlus = new Telerik.WinControls.UI.RadToggleButton();
            this.RadToggleButtonPrevious = new Telerik.WinControls.UI.RadToggleButton();
            this.RadToggleButtonNext = new Telerik.WinControls.UI.RadToggleButton();
            this.RadToggleButtonGotoAstroDate = new Telerik.WinControls.UI.RadToggleButton();
            this.RadButtonStop = new Telerik.WinControls.UI.RadButton();
            this.RadRadioButton1Wheel = new Telerik.WinControls.UI.RadRadioButton();
            this.RadRadioButtonBiWheel = new Telerik.WinControls.UI.RadRadioButton();
            this.RadSpinEditorDays = new Telerik.WinControls.UI.RadSpinEditor();
            this.RadDropDownListDayMonthYears = new Telerik.WinControls.UI.RadDropDownList();
            this.RadTrackBarAstroSpeed = new Telerik.WinControls.UI.RadTrackBar();
            this.RadCheckBoxAlwaysRefreshAspects = new Telerik.WinControls.UI.RadCheckBox();
            this.RadButtonRefresh = new Telerik.WinControls.UI.RadButton();
            this.RadButtonAddEventDate = new Telerik.WinControls.UI.RadButton();
            this.RadButtonEventNext = new Telerik.WinControls.UI.RadButton();
            this.RadToggleButtonShowEventDates = new Telerik.WinControls.UI.RadToggleButton();
            this.RadToggleButtonCITPrevious = new Telerik.WinControls.UI.RadToggleButton();
            this.RadButtonGetExactAspect = new Telerik.WinControls.UI.RadButton();
            this.RadButtonClose = new Telerik.WinControls.UI.RadButton();
            this.RadCheckBoxAspectLines = new Telerik.WinControls.UI.RadCheckBox();
            this.RadCheckBoxColourAstroGlyphs = new Telerik.WinControls.UI.RadCheckBox();
            this.RadRadioButtonShowEclipseInGrid = new Telerik.WinControls.UI.RadRadioButton();
            this.RadButtonExitAC = new Telerik.WinControls.UI.RadButton();
            this.RadButtonFixedStars = new Telerik.WinControls.UI.RadButton();
            this.RadButtonPrintGrid = new Telerik.WinControls.UI.RadButton();
            this.RadLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.RadDropDownListSRYears = new Telerik.WinControls.UI.RadDropDownList();
            this.RadButtonRefreshYear = new Telerik.WinControls.UI.RadButton();
            this.RadCheckBoxNoOuterPlanet = new Telerik.WinControls.UI.RadCheckBox();
            this.RadCheckBox1DegreeOrbSASec = new Telerik.WinControls.UI.RadCheckBox();
            this.RadCheckBoxColourAspects = new Telerik.WinControls.UI.RadCheckBox();
            this.RadRadioButtonTraditional = new Telerik.WinControls.UI.RadRadioButton();
            this.RadRadioButtonHard = new Telerik.WinControls.UI.RadRadioButton();
            this.RadGroupBoxStandardAspects = new Telerik.WinControls.UI.RadGroupBox();
            this.RadCheckBoxAllAbove = new Telerik.WinControls.UI.RadCheckBox();
            this.RadCheckBoxAll15DegreeAspects = new Telerik.WinControls.UI.RadCheckBox();
            this.RadCheckBoxAllAspects = new Telerik.WinControls.UI.RadLabel();
            this.RadCheckBox0 = new Telerik.WinControls.UI.RadCheckBox();
            this.RadCheckBox180 = new Telerik.WinControls.UI.RadCheckBox();
            this.RadCheckBox120 = new Telerik.WinControls.UI.RadCheckBox();
            this.RadCheckBox90 = new Telerik.WinControls.UI.RadCheckBox();
            this.RadCheckBox60 = new Telerik.WinControls.UI.RadCheckBox();
            this.RadCheckBox45 = new Telerik.WinControls.UI.RadCheckBox();
            this.RadCheckBox135 = new Telerik.WinControls.UI.RadCheckBox();
            this.RadCheckBox150 = new Telerik.WinControls.UI.RadCheckBox();
            this.RadCheckBox30 = new Telerik.WinControls.UI.RadCheckBox();
            this.RadCheckBox72 = new Telerik.WinControls.UI.RadCheckBox();
            this.RadCheckBox144 = new Telerik.WinControls.UI.RadCheckBox();
            this.RadCheckBox36 = new Telerik.WinControls.UI.RadCheckBox();
            this.RadCheckBox18 = new Telerik.WinControls.UI.RadCheckBox();
            this.RadCheckBoxParallel = new Telerik.WinControls.UI.RadCheckBox();
            this.RadCheckBoxContraParallel = new Telerik.WinControls.UI.RadCheckBox();
            this.RadCheckBoxSeparation = new Telerik.WinControls.UI.RadCheckBox();
            this.RadLabel6 = new Telerik.WinControls.UI.RadLabel();
            this.RadSpinEditorLowerLimit = new Telerik.WinControls.UI.RadSpinEditor();
            this.RadLabelAll15 = new Telerik.WinControls.UI.RadLabel();
            this.RadLabel7 = new Telerik.WinControls.UI.RadLabel();
            this.RadSpinEditorHigherLimit = new Telerik.WinControls.UI.RadSpinEditor();
            this.RadGroupBoxFilterAspectsPoint1 = new Telerik.WinControls.UI.RadGroupBox();
            this.RadCheckBoxAllPoint1 = new Telerik.WinControls.UI.RadCheckBox();
            this.SE_SUN_N = new Telerik.WinControls.UI.RadCheckBox();
            this.SE_MOON_N = new Telerik.WinControls.UI.RadCheckBox();
            this.SE_MERCURY_N = new Telerik.WinControls.UI.RadCheckBox();
            this.SE_VENUS_N = new Telerik.WinControls.UI.RadCheckBox();
            this.SE_MARS_N = new Telerik.WinControls.UI.RadCheckBox();
            this.SE_JUPITER_N = new Telerik.WinControls.UI.RadCheckBox();
            this.SE_SATURN_N = new Telerik.WinControls.UI.RadCheckBox();
            this.SE_URANUS_N = new Telerik.WinControls.UI.RadCheckBox();
            this.SE_NEPTUNE_N = new Telerik.WinControls.UI.RadCheckBox();
            this.SE_PLUTO_N = new Telerik.WinControls.UI.RadCheckBox();
            this.SE_TRUE_NODE_N = new Telerik.WinControls.UI.RadCheckBox();
            this.SE_CHIRON_N = new Telerik.WinControls.UI.RadCheckBox();
            this.SE_CERES_N = new Telerik.WinControls.UI.RadCheckBox();
            this.SE_EARTH_N = new Telerik.WinControls.UI.RadCheckBox();
            this.SE_ASC = new Telerik.WinControls.UI.RadCheckBox();
            this.SE_MC = new Telerik.WinControls.UI.RadCheckBox();
            this.RadCheckBoxSyncWithChart = new Telerik.WinControls.UI.RadCheckBox();
            this.RadGroupBoxFilterAspectsPoint2 = new Telerik.WinControls.UI.RadGroupBox();
            this.RadCheckBoxAllPoint2 = new Telerik.WinControls.UI.RadCheckBox();
            this.RadLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.SunCheckBox = new Telerik.WinControls.UI.RadCheckBox();
            this.SE_MOON = new Telerik.WinControls.UI.RadCheckBox();
            this.SE_MERCURY = new Telerik.WinControls.UI.RadCheckBox();
            this.SE_VENUS = new Telerik.WinControls.UI.RadCheckBox();
            this.SE_MARS = new Telerik.WinControls.UI.RadCheckBox();
            this.SE_JUPITER = new Telerik.WinControls.UI.RadCheckBox();
            this.SE_SATURN = new Telerik.WinControls.UI.RadCheckBox();
            this.SE_URANUS = new Telerik.WinControls.UI.RadCheckBox();
            this.SE_NEPTUNE = new Telerik.WinControls.UI.RadCheckBox();
            this.SE_PLUTO = new Telerik.WinControls.UI.RadCheckBox();
            this.SE_TRUE_NODE = new Telerik.WinControls.UI.RadCheckBox();
            this.SE_CHIRON = new Telerik.WinControls.UI.RadCheckBox();
            this.SE_CERES = new Telerik.WinControls.UI.RadCheckBox();
            this.SE_EARTH = new Telerik.WinControls.UI.RadCheckBox();
            this.SE_ASC_N = new Telerik.WinControls.UI.RadCheckBox();
            this.SE_MC_N = new Telerik.WinControls.UI.RadCheckBox();
            this.SE_VERTEX_N = new Telerik.WinControls.UI.RadCheckBox();
            this.RadGroupBoxLayoutFile = new Telerik.WinControls.UI.RadGroupBox();
            this.RadCheckBoxDIUseLayout = new Telerik.WinControls.UI.RadCheckBox();
            this.RadPanelAstro = new Telerik.WinControls.UI.RadPanel();
            this.RadPanelRadGridAspects = new Telerik.WinControls.UI.RadPanel();
            this.RadGridViewNatalAspects = new Telerik.WinControls.UI.RadGridView();
            this.RadGridViewAspects = new Telerik.WinControls.UI.RadGridView();
            this.RadPrintDocument1 = new Telerik.WinControls.UI.RadPrintDocument();
            this.saveLayoutDialog = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.HelpProvider = new System.Windows.Forms.HelpProvider();
            this.Timer1 = new System.Windows.Forms.Timer(this.components);
            this.PrintDialog1 = new System.Windows.Forms.PrintDialog();
            this.PrintForm1 = new Microsoft.VisualBasic.PowerPacks.Printing.PrintForm(this.components);
            this.TableLayoutPanel1.SuspendLayout();
            this.TableLayoutPanel2.SuspendLayout();
            this.TableLayoutPanel7.SuspendLayout();
            this.TableLayoutPanel10.SuspendLayout();
            this.TableLayoutPanel19.SuspendLayout();
            this.TableLayoutPanel14.SuspendLayout();
            this.TableLayoutPanel4.SuspendLayout();
            this.TableLayoutPanel15.SuspendLayout();
            this.TableLayoutPanelTraditionHard.SuspendLayout();
            this.TableLayoutPanelAspectGrid.SuspendLayout();
            this.SuspendLayout();
            // 
            // RadMenuAstroChart
            // 
            this.RadMenuAstroChart.Items.AddRange(new Telerik.WinControls.RadItem[] { this.RadMenuItemFile, this.RadMenuItemAspectGrid, this.RadMenuItemOpenEventManager, this.RadMenuItemHelp });
            this.RadMenuAstroChart.Dock = System.Windows.Forms.DockStyle.Top;
            this.RadMenuAstroChart.Name = "RadMenuAstroChart";
            this.RadMenuAstroChart.Size = new System.Drawing.Size(1384, 20);
            this.RadMenuAstroChart.TabIndex = 0;
            // 
            // RadMenuItemFile
            // 
            this.RadMenuItemFile.Items.AddRange(new Telerik.WinControls.RadItem[] { this.RadMenuItemNewChart, this.RadMenuSeparatorItem2, this.RadMenuItemSaveAspectGridLayout, this.RadMenuItemLoadAspectGridLayout, this.RadMenuSeparatorItem3, this.RadMenuItemPrintChart, this.RadMenuItemPrintAspectGrid, this.RadMenuSeparatorItem4, this.RadMenuItemNewSRLocation, this.RadMenuItemUseNewSRLocation, this.RadMenuItemLayout, this.RadMenuItemShowTitles });
            this.RadMenuItemFile.Name = "RadMenuItemFile";
            this.RadMenuItemFile.Text = "File";
            // 
            // RadMenuItemNewChart
            // 
            this.RadMenuItemNewChart.Name = "RadMenuItemNewChart";
            this.RadMenuItemNewChart.Text = "New Chart";
            // 
            // RadMenuSeparatorItem2
            // 
            this.RadMenuSeparatorItem2.Name = "RadMenuSeparatorItem2";
            // 
            // RadMenuItemSaveAspectGridLayout
            // 
            this.RadMenuItemSaveAspectGridLayout.Name = "RadMenuItemSaveAspectGridLayout";
            this.RadMenuItemSaveAspectGridLayout.Text = "Save Aspect Grid Layout";
            // 
            // RadMenuItemLoadAspectGridLayout
            // 
            this.RadMenuItemLoadAspectGridLayout.Name = "RadMenuItemLoadAspectGridLayout";
            this.RadMenuItemLoadAspectGridLayout.Text = "Load Aspect Grid Layout";
            // 
            // RadMenuSeparatorItem3
            // 
            this.RadMenuSeparatorItem3.Name = "RadMenuSeparatorItem3";
            // 
            // RadMenuItemPrintChart
            // 
            this.RadMenuItemPrintChart.Name = "RadMenuItemPrintChart";
            this.RadMenuItemPrintChart.Text = "Print Chart";
            // 
            // RadMenuItemPrintAspectGrid
            // 
            this.RadMenuItemPrintAspectGrid.Name = "RadMenuItemPrintAspectGrid";
            this.RadMenuItemPrintAspectGrid.Text = "Print Aspect Grid";
            // 
            // RadMenuSeparatorItem4
            // 
            this.RadMenuSeparatorItem4.Name = "RadMenuSeparatorItem4";
            // 
            // RadMenuItemNewSRLocation
            // 
            this.RadMenuItemNewSRLocation.Name = "RadMenuItemNewSRLocation";
            this.RadMenuItemNewSRLocation.Text = "New SR Location";
            // 
            // RadMenuItemUseNewSRLocation
            // 
            this.RadMenuItemUseNewSRLocation.Name = "RadMenuItemUseNewSRLocation";
            this.RadMenuItemUseNewSRLocation.Text = "Use New SR Location";
            // 
            // RadMenuItemLayout
            // 
            this.RadMenuItemLayout.Name = "RadMenuItemLayout";
            this.RadMenuItemLayout.Text = "Layout";
            // 
            // RadMenuItemShowTitles
            // 
            this.RadMenuItemShowTitles.Name = "RadMenuItemShowTitles";
            this.RadMenuItemShowTitles.Text = "Show Titles";
            // 
            // RadMenuItemAspectGrid
            // 
            this.RadMenuItemAspectGrid.Items.AddRange(new Telerik.WinControls.RadItem[] { this.RadMenuItemAspectRecordGrid, this.RadMenuItemTraditionalAspectGrid, this.RadMenuSeparatorItem5, this.RadMenuItemApplyingOnly, this.RadMenuItemSeparatingOnly, this.RadMenuSeparatorItem6, this.RadMenuItemAspects, this.RadMenuItemDignitiesDebilities, this.RadMenuItemFixedStars, this.RadMenuItemTimeLineGraph });
            this.RadMenuItemAspectGrid.Name = "RadMenuItemAspectGrid";
            this.RadMenuItemAspectGrid.Text = "Aspect Grid";
            // 
            // RadMenuItemAspectRecordGrid
            // 
            this.RadMenuItemAspectRecordGrid.Name = "RadMenuItemAspectRecordGrid";
            this.RadMenuItemAspectRecordGrid.Text = "Aspect Record Grid";
            // 
            // RadMenuItemTraditionalAspectGrid
            // 
            this.RadMenuItemTraditionalAspectGrid.Name = "RadMenuItemTraditionalAspectGrid";
            this.RadMenuItemTraditionalAspectGrid.Text = "Traditional Aspect Grid";
            // 
            // RadMenuSeparatorItem5
            // 
            this.RadMenuSeparatorItem5.Name = "RadMenuSeparatorItem5";
            // 
            // RadMenuItemApplyingOnly
            // 
            this.RadMenuItemApplyingOnly.Name = "RadMenuItemApplyingOnly";
            this.RadMenuItemApplyingOnly.Text = "Applying Only";
            // 
            // RadMenuItemSeparatingOnly
            // 
            this.RadMenuItemSeparatingOnly.Name = "RadMenuItemSeparatingOnly";
            this.RadMenuItemSeparatingOnly.Text = "Separating Only";
            // 
            // RadMenuSeparatorItem6
            // 
            this.RadMenuSeparatorItem6.Name = "RadMenuSeparatorItem6";
            // 
            // RadMenuItemAspects
            // 
            this.RadMenuItemAspects.Name = "RadMenuItemAspects";
            this.RadMenuItemAspects.Text = "Aspects";
            // 
            // RadMenuItemDignitiesDebilities
            // 
            this.RadMenuItemDignitiesDebilities.Name = "RadMenuItemDignitiesDebilities";
            this.RadMenuItemDignitiesDebilities.Text = "Dignities/Debilities";
            // 
            // RadMenuItemFixedStars
            // 
            this.RadMenuItemFixedStars.Name = "RadMenuItemFixedStars";
            this.RadMenuItemFixedStars.Text = "Fixed Stars";
            // 
            // RadMenuItemTimeLineGraph
            // 
            this.RadMenuItemTimeLineGraph.Name = "RadMenuItemTimeLineGraph";
            this.RadMenuItemTimeLineGraph.Text = "Time Line Graph";
            // 
            // RadMenuItemOpenEventManager
            // 
            this.RadMenuItemOpenEventManager.Items.AddRange(new Telerik.WinControls.RadItem[] { this.RadMenuItemOpenMainEventManager, this.RadMenuItemOpenMiniEventManager });
            this.RadMenuItemOpenEventManager.Name = "RadMenuItemOpenEventManager";
            this.RadMenuItemOpenEventManager.Text = "Events";
            // 
            // RadMenuItemOpenMainEventManager
            // 
            this.RadMenuItemOpenMainEventManager.Name = "RadMenuItemOpenMainEventManager";
            this.RadMenuItemOpenMainEventManager.Text = "Open Main Event Manager";
            // 
            // RadMenuItemOpenMiniEventManager
            // 
            this.RadMenuItemOpenMiniEventManager.Name = "RadMenuItemOpenMiniEventManager";
            this.RadMenuItemOpenMiniEventManager.Text = "Open Mini Event Manager";
            // 
            // RadMenuItemHelp
            // 
            this.RadMenuItemHelp.Items.AddRange(new Telerik.WinControls.RadItem[] { this.RadMenuItemThisWindowAstroChart, this.RadMenuItemOverview, this.RadMenuItemFAQ, this.RadMenuSeparatorItem7, this.RadMenuItemHelpGettingStarted, this.RadMenuItemHelpEditingAChart, this.RadMenuItemHelpEventManager, this.RadMenuItemHelpTimeLineCharting, this.RadMenuItemAspctsSymbolsHelp });
            this.RadMenuItemHelp.Name = "RadMenuItemHelp";
            this.RadMenuItemHelp.Text = "Help";
            // 
            // RadMenuItemThisWindowAstroChart
            // 
            this.RadMenuItemThisWindowAstroChart.Name = "RadMenuItemThisWindowAstroChart";
            this.RadMenuItemThisWindowAstroChart.Text = "This Window - Astro Chart";
            // 
            // RadMenuItemOverview
            // 
            this.RadMenuItemOverview.Name = "RadMenuItemOverview";
            this.RadMenuItemOverview.Text = "Overview";
            // 
            // RadMenuItemFAQ
            // 
            this.RadMenuItemFAQ.Name = "RadMenuItemFAQ";
            this.RadMenuItemFAQ.Text = "FAQ";
            // 
            // RadMenuSeparatorItem7
            // 
            this.RadMenuSeparatorItem7.Name = "RadMenuSeparatorItem7";
            // 
            // RadMenuItemHelpGettingStarted
            // 
            this.RadMenuItemHelpGettingStarted.Name = "RadMenuItemHelpGettingStarted";
            this.RadMenuItemHelpGettingStarted.Text = "Getting Started";
            // 
            // RadMenuItemHelpEditingAChart
            // 
            this.RadMenuItemHelpEditingAChart.Name = "RadMenuItemHelpEditingAChart";
            this.RadMenuItemHelpEditingAChart.Text = "Editing a Chart";
            // 
            // RadMenuItemHelpEventManager
            // 
            this.RadMenuItemHelpEventManager.Name = "RadMenuItemHelpEventManager";
            this.RadMenuItemHelpEventManager.Text = "Event Manager";
            // 
            // RadMenuItemHelpTimeLineCharting
            // 
            this.RadMenuItemHelpTimeLineCharting.Name = "RadMenuItemHelpTimeLineCharting";
            this.RadMenuItemHelpTimeLineCharting.Text = "Time Line Charting";
            // 
            // RadMenuItemAspctsSymbolsHelp
            // 
            this.RadMenuItemAspctsSymbolsHelp.Name = "RadMenuItemAspctsSymbolsHelp";
            this.RadMenuItemAspctsSymbolsHelp.Text = "Aspects/Symbols";
            // 
            // RadContextMenuAstroAspects
            // 
            this.RadContextMenuAstroAspects.Items.AddRange(new Telerik.WinControls.RadItem[] { this.RadMenuItemGetAspectExactDateTime });
            // 
            // RadMenuItemGetAspectExactDateTime
            // 
            this.RadMenuItemGetAspectExactDateTime.Name = "RadMenuItemGetAspectExactDateTime";
            this.RadMenuItemGetAspectExactDateTime.Text = "Get Aspect Exact Date/Time";
            // 
            // RadStatusStripDataInspector
            // 
            this.RadStatusStripDataInspector.Items.AddRange(new Telerik.WinControls.RadItem[] { this.RadLabelElement1, this.RadStatusBarPanelElementFile, this.RadLabelElementStatusUserFile, this.RadProgressBarElementUserFileText });
            this.RadStatusStripDataInspector.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.RadStatusStripDataInspector.Name = "RadStatusStripDataInspector";
            this.RadStatusStripDataInspector.Size = new System.Drawing.Size(1384, 26);
            this.RadStatusStripDataInspector.TabIndex = 2;
            // 
            // RadLabelElement1
            // 
            this.RadLabelElement1.Name = "RadLabelElement1";
            this.RadLabelElement1.Text = "Layout file:";
            // 
            // RadStatusBarPanelElementFile
            // 
            this.RadStatusBarPanelElementFile.Name = "RadStatusBarPanelElementFile";
            this.RadStatusBarPanelElementFile.Text = "";
            // 
            // RadLabelElementStatusUserFile
            // 
            this.RadLabelElementStatusUserFile.Name = "RadLabelElementStatusUserFile";
            this.RadLabelElementStatusUserFile.Text = "";
            // 
            // RadProgressBarElementUserFileText
            // 
            this.RadProgressBarElementUserFileText.Name = "RadProgressBarElementUserFileText";
            this.RadProgressBarElementUserFileText.Text = "";
            // 
            // TableLayoutPanel1
            // 
            this.TableLayoutPanel1.ColumnCount = 2;
            this.TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.TableLayoutPanel1.Controls.Add(this.RadPanelAstro, 0, 0);
            this.TableLayoutPanel1.Controls.Add(this.TableLayoutPanel2, 1, 0);
            this.TableLayoutPanel1.Controls.Add(this.TableLayoutPanel7, 1, 1);
            this.TableLayoutPanel1.Controls.Add(this.TableLayoutPanel10, 1, 2);
            this.TableLayoutPanel1.Controls.Add(this.TableLayoutPanel4, 1, 3);
            this.TableLayoutPanel1.Controls.Add(this.TableLayoutPanelAspectGrid, 1, 4);
            this.TableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TableLayoutPanel1.Name = "TableLayoutPanel1";
            this.TableLayoutPanel1.RowCount = 5;
            this.TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableLayoutPanel1.TabIndex = 1;
            this.TableLayoutPanel1.SetRowSpan(this.RadPanelAstro, 5);
            // 
            // TableLayoutPanel2
            // 
            this.TableLayoutPanel2.ColumnCount = 6;
            this.TableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.67F));
            this.TableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.67F));
            this.TableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.67F));
            this.TableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.67F));
            this.TableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.67F));
            this.TableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.67F));
            this.TableLayoutPanel2.Controls.Add(this.RadLabelChartName, 0, 0);
            this.TableLayoutPanel2.SetColumnSpan(this.RadLabelChartName, 2);
            this.TableLayoutPanel2.Controls.Add(this.RadLabelPlace, 2, 0);
            this.TableLayoutPanel2.SetColumnSpan(this.RadLabelPlace, 2);
            this.TableLayoutPanel2.Controls.Add(this.RadLabelCountry, 4, 0);
            this.TableLayoutPanel2.Controls.Add(this.RadLabelTimeZone, 5, 0);
            this.TableLayoutPanel2.Controls.Add(this.RadLabelZonePlusMinus, 0, 1);
            this.TableLayoutPanel2.Controls.Add(this.RadLabelLatDegs, 1, 1);
            this.TableLayoutPanel2.Controls.Add(this.RadLabelLatNorthSouth, 2, 1);
            this.TableLayoutPanel2.Controls.Add(this.RadLabelLongDeg, 3, 1);
            this.TableLayoutPanel2.Controls.Add(this.RadLabelLongWestEast, 4, 1);
            this.TableLayoutPanel2.Controls.Add(this.RadToggleButtonSpeculum, 5, 1);
            this.TableLayoutPanel2.Controls.Add(this.RadDateTimePickerChartDate, 0, 2);
            this.TableLayoutPanel2.Controls.Add(this.RadTimePickerChartTime, 1, 2);
            this.TableLayoutPanel2.Controls.Add(this.ComboBoxHouseSystem, 2, 2);
            this.TableLayoutPanel2.Controls.Add(this.RadDropDownListTrSASecondary, 3, 2);
            this.TableLayoutPanel2.Controls.Add(this.RadRadioButtonGeo, 4, 2);
            this.TableLayoutPanel2.Controls.Add(this.RadRadioButtonHelio, 5, 2);
            this.TableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TableLayoutPanel2.AutoSize = true;
            this.TableLayoutPanel2.Name = "TableLayoutPanel2";
            this.TableLayoutPanel2.RowCount = 3;
            this.TableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.TableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.TableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.TableLayoutPanel2.TabIndex = 0;
            // 
            // TableLayoutPanel7
            // 
            this.TableLayoutPanel7.ColumnCount = 7;
            this.TableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.29F));
            this.TableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.29F));
            this.TableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.29F));
            this.TableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.29F));
            this.TableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.29F));
            this.TableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.29F));
            this.TableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.29F));
            this.TableLayoutPanel7.Controls.Add(this.RadToggleButtonMinus, 0, 0);
            this.TableLayoutPanel7.Controls.Add(this.RadToggleButtonPlus, 1, 0);
            this.TableLayoutPanel7.Controls.Add(this.RadToggleButtonPrevious, 2, 0);
            this.TableLayoutPanel7.Controls.Add(this.RadToggleButtonNext, 3, 0);
            this.TableLayoutPanel7.Controls.Add(this.RadToggleButtonGotoAstroDate, 4, 0);
            this.TableLayoutPanel7.Controls.Add(this.RadButtonStop, 5, 0);
            this.TableLayoutPanel7.Controls.Add(this.RadRadioButton1Wheel, 6, 0);
            this.TableLayoutPanel7.Controls.Add(this.RadSpinEditorDays, 0, 1);
            this.TableLayoutPanel7.Controls.Add(this.RadDropDownListDayMonthYears, 1, 1);
            this.TableLayoutPanel7.Controls.Add(this.RadTrackBarAstroSpeed, 2, 1);
            this.TableLayoutPanel7.SetColumnSpan(this.RadTrackBarAstroSpeed, 2);
            this.TableLayoutPanel7.Controls.Add(this.RadCheckBoxAlwaysRefreshAspects, 4, 1);
            this.TableLayoutPanel7.Controls.Add(this.RadButtonRefresh, 5, 1);
            this.TableLayoutPanel7.Controls.Add(this.RadRadioButtonBiWheel, 6, 1);
            this.TableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TableLayoutPanel7.AutoSize = true;
            this.TableLayoutPanel7.Name = "TableLayoutPanel7";
            this.TableLayoutPanel7.RowCount = 2;
            this.TableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.TableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.TableLayoutPanel7.TabIndex = 0;
            // 
            // TableLayoutPanel10
            // 
            this.TableLayoutPanel10.ColumnCount = 7;
            this.TableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.29F));
            this.TableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.29F));
            this.TableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.29F));
            this.TableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.29F));
            this.TableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.29F));
            this.TableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.29F));
            this.TableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.29F));
            this.TableLayoutPanel10.Controls.Add(this.RadButtonAddEventDate, 0, 0);
            this.TableLayoutPanel10.Controls.Add(this.RadButtonEventNext, 1, 0);
            this.TableLayoutPanel10.Controls.Add(this.RadToggleButtonShowEventDates, 2, 0);
            this.TableLayoutPanel10.Controls.Add(this.RadToggleButtonCITPrevious, 3, 0);
            this.TableLayoutPanel10.Controls.Add(this.RadButtonGetExactAspect, 4, 0);
            this.TableLayoutPanel10.Controls.Add(this.TableLayoutPanel19, 5, 0);
            this.TableLayoutPanel10.Controls.Add(this.RadButtonClose, 6, 0);
            this.TableLayoutPanel10.Controls.Add(this.RadCheckBoxAspectLines, 0, 1);
            this.TableLayoutPanel10.Controls.Add(this.RadCheckBoxColourAstroGlyphs, 1, 1);
            this.TableLayoutPanel10.Controls.Add(this.TableLayoutPanel14, 2, 1);
            this.TableLayoutPanel10.SetColumnSpan(this.TableLayoutPanel14, 3);
            this.TableLayoutPanel10.Controls.Add(this.RadRadioButtonShowEclipseInGrid, 5, 1);
            this.TableLayoutPanel10.Controls.Add(this.RadButtonExitAC, 6, 1);
            this.TableLayoutPanel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TableLayoutPanel10.AutoSize = true;
            this.TableLayoutPanel10.Name = "TableLayoutPanel10";
            this.TableLayoutPanel10.RowCount = 2;
            this.TableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.TableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.TableLayoutPanel10.TabIndex = 0;
            // 
            // TableLayoutPanel19
            // 
            this.TableLayoutPanel19.ColumnCount = 2;
            this.TableLayoutPanel19.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.00F));
            this.TableLayoutPanel19.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.00F));
            this.TableLayoutPanel19.Controls.Add(this.RadButtonFixedStars, 0, 0);
            this.TableLayoutPanel19.Controls.Add(this.RadButtonPrintGrid, 1, 0);
            this.TableLayoutPanel19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TableLayoutPanel19.Name = "TableLayoutPanel19";
            this.TableLayoutPanel19.RowCount = 1;
            this.TableLayoutPanel19.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.TableLayoutPanel19.TabIndex = 0;
            // 
            // TableLayoutPanel14
            // 
            this.TableLayoutPanel14.ColumnCount = 3;
            this.TableLayoutPanel14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.TableLayoutPanel14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.TableLayoutPanel14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.TableLayoutPanel14.Controls.Add(this.RadLabel3, 0, 0);
            this.TableLayoutPanel14.Controls.Add(this.RadDropDownListSRYears, 1, 0);
            this.TableLayoutPanel14.Controls.Add(this.RadButtonRefreshYear, 2, 0);
            this.TableLayoutPanel14.Dock = System.Windows.Forms.DockStyle.None;
            this.TableLayoutPanel14.AutoSize = true;
            this.TableLayoutPanel14.Name = "TableLayoutPanel14";
            this.TableLayoutPanel14.RowCount = 1;
            this.TableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.TableLayoutPanel14.TabIndex = 0;
            // 
            // TableLayoutPanel4
            // 
            this.TableLayoutPanel4.ColumnCount = 3;
            this.TableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.TableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.TableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.TableLayoutPanel4.Controls.Add(this.RadGroupBoxStandardAspects, 0, 0);
            this.TableLayoutPanel4.Controls.Add(this.RadGroupBoxFilterAspectsPoint1, 1, 0);
            this.TableLayoutPanel4.Controls.Add(this.RadGroupBoxFilterAspectsPoint2, 2, 0);
            this.TableLayoutPanel4.Controls.Add(this.TableLayoutPanel15, 0, 1);
            this.TableLayoutPanel4.SetColumnSpan(this.TableLayoutPanel15, 3);
            this.TableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TableLayoutPanel4.AutoSize = true;
            this.TableLayoutPanel4.Name = "TableLayoutPanel4";
            this.TableLayoutPanel4.RowCount = 2;
            this.TableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.TableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.TableLayoutPanel4.TabIndex = 0;
            // 
            // TableLayoutPanel15
            // 
            this.TableLayoutPanel15.ColumnCount = 5;
            this.TableLayoutPanel15.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.TableLayoutPanel15.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.TableLayoutPanel15.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.TableLayoutPanel15.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.TableLayoutPanel15.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.TableLayoutPanel15.Controls.Add(this.TableLayoutPanelTraditionHard, 0, 0);
            this.TableLayoutPanel15.Controls.Add(this.RadCheckBoxNoOuterPlanet, 1, 0);
            this.TableLayoutPanel15.Controls.Add(this.RadCheckBox1DegreeOrbSASec, 2, 0);
            this.TableLayoutPanel15.Controls.Add(this.RadCheckBoxColourAspects, 3, 0);
            this.TableLayoutPanel15.Controls.Add(this.RadGroupBoxLayoutFile, 4, 0);
            this.TableLayoutPanel15.Dock = System.Windows.Forms.DockStyle.None;
            this.TableLayoutPanel15.AutoSize = true;
            this.TableLayoutPanel15.Name = "TableLayoutPanel15";
            this.TableLayoutPanel15.RowCount = 1;
            this.TableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.TableLayoutPanel15.TabIndex = 0;
            // 
            // TableLayoutPanelTraditionHard
            // 
            this.TableLayoutPanelTraditionHard.ColumnCount = 2;
            this.TableLayoutPanelTraditionHard.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.00F));
            this.TableLayoutPanelTraditionHard.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.00F));
            this.TableLayoutPanelTraditionHard.Controls.Add(this.RadRadioButtonTraditional, 0, 0);
            this.TableLayoutPanelTraditionHard.Controls.Add(this.RadRadioButtonHard, 1, 0);
            this.TableLayoutPanelTraditionHard.Dock = System.Windows.Forms.DockStyle.None;
            this.TableLayoutPanelTraditionHard.AutoSize = true;
            this.TableLayoutPanelTraditionHard.Name = "TableLayoutPanelTraditionHard";
            this.TableLayoutPanelTraditionHard.RowCount = 1;
            this.TableLayoutPanelTraditionHard.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.TableLayoutPanelTraditionHard.TabIndex = 0;
            // 
            // TableLayoutPanelAspectGrid
            // 
            this.TableLayoutPanelAspectGrid.ColumnCount = 1;
            this.TableLayoutPanelAspectGrid.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100.00F));
            this.TableLayoutPanelAspectGrid.Controls.Add(this.RadPanelRadGridAspects, 0, 0);
            this.TableLayoutPanelAspectGrid.Controls.Add(this.RadGridViewAspects, 0, 1);
            this.TableLayoutPanelAspectGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TableLayoutPanelAspectGrid.Name = "TableLayoutPanelAspectGrid";
            this.TableLayoutPanelAspectGrid.RowCount = 2;
            this.TableLayoutPanelAspectGrid.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TableLayoutPanelAspectGrid.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TableLayoutPanelAspectGrid.TabIndex = 0;
            // 
            // RadLabelChartName
            // 
            this.RadLabelChartName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RadLabelChartName.Name = "RadLabelChartName";
            this.RadLabelChartName.TabIndex = 0;
            this.RadLabelChartName.Text = "Chart name";
            // 
            // RadLabelPlace
            // 
            this.RadLabelPlace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RadLabelPlace.Name = "RadLabelPlace";
            this.RadLabelPlace.TabIndex = 1;
            this.RadLabelPlace.Text = "Place";
            // 
            // RadLabelCountry
            // 
            this.RadLabelCountry.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RadLabelCountry.Name = "RadLabelCountry";
            this.RadLabelCountry.TabIndex = 2;
            this.RadLabelCountry.Text = "Country";
            // 
            // RadLabelTimeZone
            // 
            this.RadLabelTimeZone.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RadLabelTimeZone.Name = "RadLabelTimeZone";
            this.RadLabelTimeZone.TabIndex = 3;
            this.RadLabelTimeZone.Text = "Time zone";
            // 
            // RadLabelZonePlusMinus
            // 
            this.RadLabelZonePlusMinus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RadLabelZonePlusMinus.Name = "RadLabelZonePlusMinus";
            this.RadLabelZonePlusMinus.TabIndex = 4;
            this.RadLabelZonePlusMinus.Text = "+";
            // 
            // RadLabelLatDegs
            // 
            this.RadLabelLatDegs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RadLabelLatDegs.Name = "RadLabelLatDegs";
            this.RadLabelLatDegs.TabIndex = 5;
            this.RadLabelLatDegs.Text = "0";
            // 
            // RadLabelLatNorthSouth
            // 
            this.RadLabelLatNorthSouth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RadLabelLatNorthSouth.Name = "RadLabelLatNorthSouth";
            this.RadLabelLatNorthSouth.TabIndex = 6;
            this.RadLabelLatNorthSouth.Text = "N";
            // 
            // RadLabelLongDeg
            // 
            this.RadLabelLongDeg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RadLabelLongDeg.Name = "RadLabelLongDeg";
            this.RadLabelLongDeg.TabIndex = 7;
            this.RadLabelLongDeg.Text = "0";
            // 
            // RadLabelLongWestEast
            // 
            this.RadLabelLongWestEast.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RadLabelLongWestEast.Name = "RadLabelLongWestEast";
            this.RadLabelLongWestEast.TabIndex = 8;
            this.RadLabelLongWestEast.Text = "E";
            // 
            // RadToggleButtonSpeculum
            // 
            this.RadToggleButtonSpeculum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RadToggleButtonSpeculum.Name = "RadToggleButtonSpeculum";
            this.RadToggleButtonSpeculum.TabIndex = 9;
            this.RadToggleButtonSpeculum.Text = "Speculum";
            // 
            // RadDateTimePickerChartDate
            // 
            this.RadDateTimePickerChartDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RadDateTimePickerChartDate.MinimumSize = new System.Drawing.Size(150, 20);
            this.RadDateTimePickerChartDate.Name = "RadDateTimePickerChartDate";
            this.RadDateTimePickerChartDate.TabIndex = 10;
            // 
            // RadTimePickerChartTime
            // 
            this.RadTimePickerChartTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RadTimePickerChartTime.Name = "RadTimePickerChartTime";
            this.RadTimePickerChartTime.TabIndex = 11;
            // 
            // ComboBoxHouseSystem
            // 
            this.ComboBoxHouseSystem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ComboBoxHouseSystem.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ComboBoxHouseSystem.Items.Add(new Telerik.WinControls.UI.RadListDataItem { Text = "Placidus" });
            this.ComboBoxHouseSystem.Items.Add(new Telerik.WinControls.UI.RadListDataItem { Text = "Koch" });
            this.ComboBoxHouseSystem.Items.Add(new Telerik.WinControls.UI.RadListDataItem { Text = "Porphyry" });
            this.ComboBoxHouseSystem.Items.Add(new Telerik.WinControls.UI.RadListDataItem { Text = "Regiomontanus" });
            this.ComboBoxHouseSystem.Items.Add(new Telerik.WinControls.UI.RadListDataItem { Text = "Campanus" });
            this.ComboBoxHouseSystem.Items.Add(new Telerik.WinControls.UI.RadListDataItem { Text = "Equal" });
            this.ComboBoxHouseSystem.Items.Add(new Telerik.WinControls.UI.RadListDataItem { Text = "Whole Sign" });
            this.ComboBoxHouseSystem.Items.Add(new Telerik.WinControls.UI.RadListDataItem { Text = "Alcabitus" });
            this.ComboBoxHouseSystem.Items.Add(new Telerik.WinControls.UI.RadListDataItem { Text = "Morinus" });
            this.ComboBoxHouseSystem.Items.Add(new Telerik.WinControls.UI.RadListDataItem { Text = "Topocentric" });
            this.ComboBoxHouseSystem.Name = "ComboBoxHouseSystem";
            this.ComboBoxHouseSystem.TabIndex = 12;
            // 
            // RadDropDownListTrSASecondary
            // 
            this.RadDropDownListTrSASecondary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RadDropDownListTrSASecondary.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.RadDropDownListTrSASecondary.Items.Add(new Telerik.WinControls.UI.RadListDataItem { Text = "Natal" });
            this.RadDropDownListTrSASecondary.Items.Add(new Telerik.WinControls.UI.RadListDataItem { Text = "Transit" });
            this.RadDropDownListTrSASecondary.Items.Add(new Telerik.WinControls.UI.RadListDataItem { Text = "Solar Return" });
            this.RadDropDownListTrSASecondary.Items.Add(new Telerik.WinControls.UI.RadListDataItem { Text = "Solar Arc" });
            this.RadDropDownListTrSASecondary.Items.Add(new Telerik.WinControls.UI.RadListDataItem { Text = "Secondary" });
            this.RadDropDownListTrSASecondary.Name = "RadDropDownListTrSASecondary";
            this.RadDropDownListTrSASecondary.TabIndex = 13;
            // 
            // RadRadioButtonGeo
            // 
            this.RadRadioButtonGeo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RadRadioButtonGeo.Name = "RadRadioButtonGeo";
            this.RadRadioButtonGeo.TabIndex = 14;
            this.RadRadioButtonGeo.Text = "Geo";
            // 
            // RadRadioButtonHelio
            // 
            this.RadRadioButtonHelio.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RadRadioButtonHelio.Name = "RadRadioButtonHelio";
            this.RadRadioButtonHelio.TabIndex = 15;
            this.RadRadioButtonHelio.Text = "Helio";
            // 
            // RadToggleButtonMinus
            // 
            this.RadToggleButtonMinus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RadToggleButtonMinus.Name = "RadToggleButtonMinus";
            this.RadToggleButtonMinus.TabIndex = 16;
            this.RadToggleButtonMinus.Text = "-";
            // 
            // RadToggleButtonPlus
            // 
            this.RadToggleButtonPlus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RadToggleButtonPlus.Name = "RadToggleButtonPlus";
            this.RadToggleButtonPlus.TabIndex = 17;
            this.RadToggleButtonPlus.Text = "+";
            // 
            // RadToggleButtonPrevious
            // 
            this.RadToggleButtonPrevious.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RadToggleButtonPrevious.Name = "RadToggleButtonPrevious";
            this.RadToggleButtonPrevious.TabIndex = 18;
            this.RadToggleButtonPrevious.Text = "Previous";
            // 
            // RadToggleButtonNext
            // 
            this.RadToggleButtonNext.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RadToggleButtonNext.Name = "RadToggleButtonNext";
            this.RadToggleButtonNext.TabIndex = 19;
            this.RadToggleButtonNext.Text = "Next";
            // 
            // RadToggleButtonGotoAstroDate
            // 
            this.RadToggleButtonGotoAstroDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RadToggleButtonGotoAstroDate.Name = "RadToggleButtonGotoAstroDate";
            this.RadToggleButtonGotoAstroDate.TabIndex = 20;
            this.RadToggleButtonGotoAstroDate.Text = "Go to Date";
            // 
            // RadButtonStop
            // 
            this.RadButtonStop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RadButtonStop.Name = "RadButtonStop";
            this.RadButtonStop.TabIndex = 21;
            this.RadButtonStop.Text = "Stop";
            // 
            // RadRadioButton1Wheel
            // 
            this.RadRadioButton1Wheel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RadRadioButton1Wheel.Name = "RadRadioButton1Wheel";
            this.RadRadioButton1Wheel.TabIndex = 22;
            this.RadRadioButton1Wheel.Text = "1 Wheel";
            // 
            // RadRadioButtonBiWheel
            // 
            this.RadRadioButtonBiWheel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RadRadioButtonBiWheel.Name = "RadRadioButtonBiWheel";
            this.RadRadioButtonBiWheel.TabIndex = 23;
            this.RadRadioButtonBiWheel.Text = "Bi-Wheel";
            // 
            // RadSpinEditorDays
            // 
            this.RadSpinEditorDays.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RadSpinEditorDays.Minimum = new decimal(1);
            this.RadSpinEditorDays.Maximum = new decimal(1000);
            this.RadSpinEditorDays.Value = new decimal(1);
            this.RadSpinEditorDays.Name = "RadSpinEditorDays";
            this.RadSpinEditorDays.TabIndex = 24;
            // 
            // RadDropDownListDayMonthYears
            // 
            this.RadDropDownListDayMonthYears.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RadDropDownListDayMonthYears.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.RadDropDownListDayMonthYears.Items.Add(new Telerik.WinControls.UI.RadListDataItem { Text = "Seconds" });
            this.RadDropDownListDayMonthYears.Items.Add(new Telerik.WinControls.UI.RadListDataItem { Text = "Minutes" });
            this.RadDropDownListDayMonthYears.Items.Add(new Telerik.WinControls.UI.RadListDataItem { Text = "Hours" });
            this.RadDropDownListDayMonthYears.Items.Add(new Telerik.WinControls.UI.RadListDataItem { Text = "Days" });
            this.RadDropDownListDayMonthYears.Items.Add(new Telerik.WinControls.UI.RadListDataItem { Text = "Months" });
            this.RadDropDownListDayMonthYears.Items.Add(new Telerik.WinControls.UI.RadListDataItem { Text = "Years" });
            this.RadDropDownListDayMonthYears.Name = "RadDropDownListDayMonthYears";
            this.RadDropDownListDayMonthYears.TabIndex = 25;
            // 
            // RadTrackBarAstroSpeed
            // 
            this.RadTrackBarAstroSpeed.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RadTrackBarAstroSpeed.Maximum = 1000F;
            this.RadTrackBarAstroSpeed.Value = 500F;
            this.RadTrackBarAstroSpeed.Name = "RadTrackBarAstroSpeed";
            this.RadTrackBarAstroSpeed.TabIndex = 26;
            // 
            // RadCheckBoxAlwaysRefreshAspects
            // 
            this.RadCheckBoxAlwaysRefreshAspects.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RadCheckBoxAlwaysRefreshAspects.Name = "RadCheckBoxAlwaysRefreshAspects";
            this.RadCheckBoxAlwaysRefreshAspects.TabIndex = 27;
            this.RadCheckBoxAlwaysRefreshAspects.Text = "Always refresh";
            // 
            // RadButtonRefresh
            // 
            this.RadButtonRefresh.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RadButtonRefresh.Name = "RadButtonRefresh";
            this.RadButtonRefresh.TabIndex = 28;
            this.RadButtonRefresh.Text = "Refresh";
            // 
            // RadButtonAddEventDate
            // 
            this.RadButtonAddEventDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RadButtonAddEventDate.Name = "RadButtonAddEventDate";
            this.RadButtonAddEventDate.TabIndex = 29;
            this.RadButtonAddEventDate.Text = "Add Event Date";
            // 
            // RadButtonEventNext
            // 
            this.RadButtonEventNext.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RadButtonEventNext.Name = "RadButtonEventNext";
            this.RadButtonEventNext.TabIndex = 30;
            this.RadButtonEventNext.Text = "Event Next";
            // 
            // RadToggleButtonShowEventDates
            // 
            this.RadToggleButtonShowEventDates.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RadToggleButtonShowEventDates.Name = "RadToggleButtonShowEventDates";
            this.RadToggleButtonShowEventDates.TabIndex = 31;
            this.RadToggleButtonShowEventDates.Text = "Show Event Dates";
            // 
            // RadToggleButtonCITPrevious
            // 
            this.RadToggleButtonCITPrevious.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RadToggleButtonCITPrevious.Name = "RadToggleButtonCITPrevious";
            this.RadToggleButtonCITPrevious.TabIndex = 32;
            this.RadToggleButtonCITPrevious.Text = "CIT Previous";
            // 
            // RadButtonGetExactAspect
            // 
            this.RadButtonGetExactAspect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RadButtonGetExactAspect.Name = "RadButtonGetExactAspect";
            this.RadButtonGetExactAspect.TabIndex = 33;
            this.RadButtonGetExactAspect.Text = "Exact Aspect";
            // 
            // RadButtonClose
            // 
            this.RadButtonClose.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RadButtonClose.Name = "RadButtonClose";
            this.RadButtonClose.TabIndex = 34;
            this.RadButtonClose.Text = "Close";
            // 
            // RadCheckBoxAspectLines
            // 
            this.RadCheckBoxAspectLines.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RadCheckBoxAspectLines.Name = "RadCheckBoxAspectLines";
            this.RadCheckBoxAspectLines.TabIndex = 35;
            this.RadCheckBoxAspectLines.Text = "Aspect lines";
            // 
            // RadCheckBoxColourAstroGlyphs
            // 
            this.RadCheckBoxColourAstroGlyphs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RadCheckBoxColourAstroGlyphs.Name = "RadCheckBoxColourAstroGlyphs";
            this.RadCheckBoxColourAstroGlyphs.TabIndex = 36;
            this.RadCheckBoxColourAstroGlyphs.Text = "Colour glyphs";
            // 
            // RadRadioButtonShowEclipseInGrid
            // 
            this.RadRadioButtonShowEclipseInGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RadRadioButtonShowEclipseInGrid.Name = "RadRadioButtonShowEclipseInGrid";
            this.RadRadioButtonShowEclipseInGrid.TabIndex = 37;
            this.RadRadioButtonShowEclipseInGrid.Text = "Eclipse";
            // 
            // RadButtonExitAC
            // 
            this.RadButtonExitAC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RadButtonExitAC.Name = "RadButtonExitAC";
            this.RadButtonExitAC.TabIndex = 38;
            this.RadButtonExitAC.Text = "Exit AC";
            // 
            // RadButtonFixedStars
            // 
            this.RadButtonFixedStars.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RadButtonFixedStars.Name = "RadButtonFixedStars";
            this.RadButtonFixedStars.TabIndex = 39;
            this.RadButtonFixedStars.Text = "Fixed Stars";
            // 
            // RadButtonPrintGrid
            // 
            this.RadButtonPrintGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RadButtonPrintGrid.Name = "RadButtonPrintGrid";
            this.RadButtonPrintGrid.TabIndex = 40;
            this.RadButtonPrintGrid.Text = "Print Grid";
            // 
            // RadLabel3
            // 
            this.RadLabel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RadLabel3.Name = "RadLabel3";
            this.RadLabel3.TabIndex = 41;
            this.RadLabel3.Text = "SR Years";
            // 
            // RadDropDownListSRYears
            // 
            this.RadDropDownListSRYears.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RadDropDownListSRYears.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.RadDropDownListSRYears.Name = "RadDropDownListSRYears";
            this.RadDropDownListSRYears.TabIndex = 42;
            // 
            // RadButtonRefreshYear
            // 
            this.RadButtonRefreshYear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RadButtonRefreshYear.Name = "RadButtonRefreshYear";
            this.RadButtonRefreshYear.TabIndex = 43;
            this.RadButtonRefreshYear.Text = "Refresh Year";
            // 
            // RadCheckBoxNoOuterPlanet
            // 
            this.RadCheckBoxNoOuterPlanet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RadCheckBoxNoOuterPlanet.Name = "RadCheckBoxNoOuterPlanet";
            this.RadCheckBoxNoOuterPlanet.TabIndex = 44;
            this.RadCheckBoxNoOuterPlanet.Text = "No outer planet";
            // 
            // RadCheckBox1DegreeOrbSASec
            // 
            this.RadCheckBox1DegreeOrbSASec.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RadCheckBox1DegreeOrbSASec.Name = "RadCheckBox1DegreeOrbSASec";
            this.RadCheckBox1DegreeOrbSASec.TabIndex = 45;
            this.RadCheckBox1DegreeOrbSASec.Text = "1° Orb: SA/Sec";
            // 
            // RadCheckBoxColourAspects
            // 
            this.RadCheckBoxColourAspects.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RadCheckBoxColourAspects.Name = "RadCheckBoxColourAspects";
            this.RadCheckBoxColourAspects.TabIndex = 46;
            this.RadCheckBoxColourAspects.Text = "Colour aspects";
            // 
            // RadRadioButtonTraditional
            // 
            this.RadRadioButtonTraditional.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RadRadioButtonTraditional.Name = "RadRadioButtonTraditional";
            this.RadRadioButtonTraditional.TabIndex = 47;
            this.RadRadioButtonTraditional.Text = "Traditional";
            // 
            // RadRadioButtonHard
            // 
            this.RadRadioButtonHard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RadRadioButtonHard.Name = "RadRadioButtonHard";
            this.RadRadioButtonHard.TabIndex = 48;
            this.RadRadioButtonHard.Text = "Hard";
            // 
            // RadGroupBoxStandardAspects
            // 
            this.RadGroupBoxStandardAspects.Controls.Add(this.RadCheckBoxAllAbove);
            this.RadGroupBoxStandardAspects.Controls.Add(this.RadCheckBoxAll15DegreeAspects);
            this.RadGroupBoxStandardAspects.Controls.Add(this.RadCheckBoxAllAspects);
            this.RadGroupBoxStandardAspects.Controls.Add(this.RadCheckBox0);
            this.RadGroupBoxStandardAspects.Controls.Add(this.RadCheckBox180);
            this.RadGroupBoxStandardAspects.Controls.Add(this.RadCheckBox120);
            this.RadGroupBoxStandardAspects.Controls.Add(this.RadCheckBox90);
            this.RadGroupBoxStandardAspects.Controls.Add(this.RadCheckBox60);
            this.RadGroupBoxStandardAspects.Controls.Add(this.RadCheckBox45);
            this.RadGroupBoxStandardAspects.Controls.Add(this.RadCheckBox135);
            this.RadGroupBoxStandardAspects.Controls.Add(this.RadCheckBox150);
            this.RadGroupBoxStandardAspects.Controls.Add(this.RadCheckBox30);
            this.RadGroupBoxStandardAspects.Controls.Add(this.RadCheckBox72);
            this.RadGroupBoxStandardAspects.Controls.Add(this.RadCheckBox144);
            this.RadGroupBoxStandardAspects.Controls.Add(this.RadCheckBox36);
            this.RadGroupBoxStandardAspects.Controls.Add(this.RadCheckBox18);
            this.RadGroupBoxStandardAspects.Controls.Add(this.RadCheckBoxParallel);
            this.RadGroupBoxStandardAspects.Controls.Add(this.RadCheckBoxContraParallel);
            this.RadGroupBoxStandardAspects.Controls.Add(this.RadCheckBoxSeparation);
            this.RadGroupBoxStandardAspects.Controls.Add(this.RadLabel6);
            this.RadGroupBoxStandardAspects.Controls.Add(this.RadSpinEditorLowerLimit);
            this.RadGroupBoxStandardAspects.Controls.Add(this.RadLabelAll15);
            this.RadGroupBoxStandardAspects.Controls.Add(this.RadLabel7);
            this.RadGroupBoxStandardAspects.Controls.Add(this.RadSpinEditorHigherLimit);
            this.RadGroupBoxStandardAspects.Name = "RadGroupBoxStandardAspects";
            this.RadGroupBoxStandardAspects.Size = new System.Drawing.Size(320, 188);
            this.RadGroupBoxStandardAspects.TabIndex = 0;
            this.RadGroupBoxStandardAspects.Text = "Aspects";
            // 
            // RadCheckBoxAllAbove
            // 
            this.RadCheckBoxAllAbove.AutoSize = false;
            this.RadCheckBoxAllAbove.Location = new System.Drawing.Point(8, 20);
            this.RadCheckBoxAllAbove.Name = "RadCheckBoxAllAbove";
            this.RadCheckBoxAllAbove.Size = new System.Drawing.Size(99, 20);
            this.RadCheckBoxAllAbove.TabIndex = 0;
            this.RadCheckBoxAllAbove.Text = "All above";
            // 
            // RadCheckBoxAll15DegreeAspects
            // 
            this.RadCheckBoxAll15DegreeAspects.AutoSize = false;
            this.RadCheckBoxAll15DegreeAspects.Location = new System.Drawing.Point(111, 20);
            this.RadCheckBoxAll15DegreeAspects.Name = "RadCheckBoxAll15DegreeAspects";
            this.RadCheckBoxAll15DegreeAspects.Size = new System.Drawing.Size(99, 20);
            this.RadCheckBoxAll15DegreeAspects.TabIndex = 1;
            this.RadCheckBoxAll15DegreeAspects.Text = "All 15°";
            // 
            // RadCheckBoxAllAspects
            // 
            this.RadCheckBoxAllAspects.AutoSize = false;
            this.RadCheckBoxAllAspects.Location = new System.Drawing.Point(214, 20);
            this.RadCheckBoxAllAspects.Name = "RadCheckBoxAllAspects";
            this.RadCheckBoxAllAspects.Size = new System.Drawing.Size(99, 20);
            this.RadCheckBoxAllAspects.TabIndex = 2;
            this.RadCheckBoxAllAspects.Text = "Aspects";
            // 
            // RadCheckBox0
            // 
            this.RadCheckBox0.AutoSize = false;
            this.RadCheckBox0.Location = new System.Drawing.Point(8, 40);
            this.RadCheckBox0.Name = "RadCheckBox0";
            this.RadCheckBox0.Size = new System.Drawing.Size(99, 20);
            this.RadCheckBox0.TabIndex = 3;
            this.RadCheckBox0.Text = "0° Conjunction";
            // 
            // RadCheckBox180
            // 
            this.RadCheckBox180.AutoSize = false;
            this.RadCheckBox180.Location = new System.Drawing.Point(111, 40);
            this.RadCheckBox180.Name = "RadCheckBox180";
            this.RadCheckBox180.Size = new System.Drawing.Size(99, 20);
            this.RadCheckBox180.TabIndex = 4;
            this.RadCheckBox180.Text = "180° Opposition";
            // 
            // RadCheckBox120
            // 
            this.RadCheckBox120.AutoSize = false;
            this.RadCheckBox120.Location = new System.Drawing.Point(214, 40);
            this.RadCheckBox120.Name = "RadCheckBox120";
            this.RadCheckBox120.Size = new System.Drawing.Size(99, 20);
            this.RadCheckBox120.TabIndex = 5;
            this.RadCheckBox120.Text = "120° Trine";
            // 
            // RadCheckBox90
            // 
            this.RadCheckBox90.AutoSize = false;
            this.RadCheckBox90.Location = new System.Drawing.Point(8, 60);
            this.RadCheckBox90.Name = "RadCheckBox90";
            this.RadCheckBox90.Size = new System.Drawing.Size(99, 20);
            this.RadCheckBox90.TabIndex = 6;
            this.RadCheckBox90.Text = "90° Square";
            // 
            // RadCheckBox60
            // 
            this.RadCheckBox60.AutoSize = false;
            this.RadCheckBox60.Location = new System.Drawing.Point(111, 60);
            this.RadCheckBox60.Name = "RadCheckBox60";
            this.RadCheckBox60.Size = new System.Drawing.Size(99, 20);
            this.RadCheckBox60.TabIndex = 7;
            this.RadCheckBox60.Text = "60° Sextile";
            // 
            // RadCheckBox45
            // 
            this.RadCheckBox45.AutoSize = false;
            this.RadCheckBox45.Location = new System.Drawing.Point(214, 60);
            this.RadCheckBox45.Name = "RadCheckBox45";
            this.RadCheckBox45.Size = new System.Drawing.Size(99, 20);
            this.RadCheckBox45.TabIndex = 8;
            this.RadCheckBox45.Text = "45° Semi-sq";
            // 
            // RadCheckBox135
            // 
            this.RadCheckBox135.AutoSize = false;
            this.RadCheckBox135.Location = new System.Drawing.Point(8, 80);
            this.RadCheckBox135.Name = "RadCheckBox135";
            this.RadCheckBox135.Size = new System.Drawing.Size(99, 20);
            this.RadCheckBox135.TabIndex = 9;
            this.RadCheckBox135.Text = "135° Sesqui";
            // 
            // RadCheckBox150
            // 
            this.RadCheckBox150.AutoSize = false;
            this.RadCheckBox150.Location = new System.Drawing.Point(111, 80);
            this.RadCheckBox150.Name = "RadCheckBox150";
            this.RadCheckBox150.Size = new System.Drawing.Size(99, 20);
            this.RadCheckBox150.TabIndex = 10;
            this.RadCheckBox150.Text = "150° Quincunx";
            // 
            // RadCheckBox30
            // 
            this.RadCheckBox30.AutoSize = false;
            this.RadCheckBox30.Location = new System.Drawing.Point(214, 80);
            this.RadCheckBox30.Name = "RadCheckBox30";
            this.RadCheckBox30.Size = new System.Drawing.Size(99, 20);
            this.RadCheckBox30.TabIndex = 11;
            this.RadCheckBox30.Text = "30° Semi-sext";
            // 
            // RadCheckBox72
            // 
            this.RadCheckBox72.AutoSize = false;
            this.RadCheckBox72.Location = new System.Drawing.Point(8, 100);
            this.RadCheckBox72.Name = "RadCheckBox72";
            this.RadCheckBox72.Size = new System.Drawing.Size(99, 20);
            this.RadCheckBox72.TabIndex = 12;
            this.RadCheckBox72.Text = "72° Quintile";
            // 
            // RadCheckBox144
            // 
            this.RadCheckBox144.AutoSize = false;
            this.RadCheckBox144.Location = new System.Drawing.Point(111, 100);
            this.RadCheckBox144.Name = "RadCheckBox144";
            this.RadCheckBox144.Size = new System.Drawing.Size(99, 20);
            this.RadCheckBox144.TabIndex = 13;
            this.RadCheckBox144.Text = "144° Bi-quint";
            // 
            // RadCheckBox36
            // 
            this.RadCheckBox36.AutoSize = false;
            this.RadCheckBox36.Location = new System.Drawing.Point(214, 100);
            this.RadCheckBox36.Name = "RadCheckBox36";
            this.RadCheckBox36.Size = new System.Drawing.Size(99, 20);
            this.RadCheckBox36.TabIndex = 14;
            this.RadCheckBox36.Text = "36° Decile";
            // 
            // RadCheckBox18
            // 
            this.RadCheckBox18.AutoSize = false;
            this.RadCheckBox18.Location = new System.Drawing.Point(8, 120);
            this.RadCheckBox18.Name = "RadCheckBox18";
            this.RadCheckBox18.Size = new System.Drawing.Size(99, 20);
            this.RadCheckBox18.TabIndex = 15;
            this.RadCheckBox18.Text = "18° Vigintile";
            // 
            // RadCheckBoxParallel
            // 
            this.RadCheckBoxParallel.AutoSize = false;
            this.RadCheckBoxParallel.Location = new System.Drawing.Point(111, 120);
            this.RadCheckBoxParallel.Name = "RadCheckBoxParallel";
            this.RadCheckBoxParallel.Size = new System.Drawing.Size(99, 20);
            this.RadCheckBoxParallel.TabIndex = 16;
            this.RadCheckBoxParallel.Text = "Parallel";
            // 
            // RadCheckBoxContraParallel
            // 
            this.RadCheckBoxContraParallel.AutoSize = false;
            this.RadCheckBoxContraParallel.Location = new System.Drawing.Point(214, 120);
            this.RadCheckBoxContraParallel.Name = "RadCheckBoxContraParallel";
            this.RadCheckBoxContraParallel.Size = new System.Drawing.Size(99, 20);
            this.RadCheckBoxContraParallel.TabIndex = 17;
            this.RadCheckBoxContraParallel.Text = "Contra-par.";
            // 
            // RadCheckBoxSeparation
            // 
            this.RadCheckBoxSeparation.AutoSize = false;
            this.RadCheckBoxSeparation.Location = new System.Drawing.Point(8, 140);
            this.RadCheckBoxSeparation.Name = "RadCheckBoxSeparation";
            this.RadCheckBoxSeparation.Size = new System.Drawing.Size(99, 20);
            this.RadCheckBoxSeparation.TabIndex = 18;
            this.RadCheckBoxSeparation.Text = "Separation";
            // 
            // RadLabel6
            // 
            this.RadLabel6.AutoSize = false;
            this.RadLabel6.Location = new System.Drawing.Point(111, 140);
            this.RadLabel6.Name = "RadLabel6";
            this.RadLabel6.Size = new System.Drawing.Size(99, 20);
            this.RadLabel6.TabIndex = 19;
            this.RadLabel6.Text = "From";
            // 
            // RadSpinEditorLowerLimit
            // 
            this.RadSpinEditorLowerLimit.AutoSize = false;
            this.RadSpinEditorLowerLimit.Maximum = new decimal(15);
            this.RadSpinEditorLowerLimit.Location = new System.Drawing.Point(214, 140);
            this.RadSpinEditorLowerLimit.Name = "RadSpinEditorLowerLimit";
            this.RadSpinEditorLowerLimit.Size = new System.Drawing.Size(99, 20);
            this.RadSpinEditorLowerLimit.TabIndex = 20;
            // 
            // RadLabelAll15
            // 
            this.RadLabelAll15.AutoSize = false;
            this.RadLabelAll15.Location = new System.Drawing.Point(8, 160);
            this.RadLabelAll15.Name = "RadLabelAll15";
            this.RadLabelAll15.Size = new System.Drawing.Size(99, 20);
            this.RadLabelAll15.TabIndex = 21;
            this.RadLabelAll15.Text = "Orb";
            // 
            // RadLabel7
            // 
            this.RadLabel7.AutoSize = false;
            this.RadLabel7.Location = new System.Drawing.Point(111, 160);
            this.RadLabel7.Name = "RadLabel7";
            this.RadLabel7.Size = new System.Drawing.Size(99, 20);
            this.RadLabel7.TabIndex = 22;
            this.RadLabel7.Text = "To";
            // 
            // RadSpinEditorHigherLimit
            // 
            this.RadSpinEditorHigherLimit.AutoSize = false;
            this.RadSpinEditorHigherLimit.Maximum = new decimal(15);
            this.RadSpinEditorHigherLimit.Value = new decimal(10);
            this.RadSpinEditorHigherLimit.Location = new System.Drawing.Point(214, 160);
            this.RadSpinEditorHigherLimit.Name = "RadSpinEditorHigherLimit";
            this.RadSpinEditorHigherLimit.Size = new System.Drawing.Size(99, 20);
            this.RadSpinEditorHigherLimit.TabIndex = 23;
            // 
            // RadGroupBoxFilterAspectsPoint1
            // 
            this.RadGroupBoxFilterAspectsPoint1.Controls.Add(this.RadCheckBoxAllPoint1);
            this.RadGroupBoxFilterAspectsPoint1.Controls.Add(this.SE_SUN_N);
            this.RadGroupBoxFilterAspectsPoint1.Controls.Add(this.SE_MOON_N);
            this.RadGroupBoxFilterAspectsPoint1.Controls.Add(this.SE_MERCURY_N);
            this.RadGroupBoxFilterAspectsPoint1.Controls.Add(this.SE_VENUS_N);
            this.RadGroupBoxFilterAspectsPoint1.Controls.Add(this.SE_MARS_N);
            this.RadGroupBoxFilterAspectsPoint1.Controls.Add(this.SE_JUPITER_N);
            this.RadGroupBoxFilterAspectsPoint1.Controls.Add(this.SE_SATURN_N);
            this.RadGroupBoxFilterAspectsPoint1.Controls.Add(this.SE_URANUS_N);
            this.RadGroupBoxFilterAspectsPoint1.Controls.Add(this.SE_NEPTUNE_N);
            this.RadGroupBoxFilterAspectsPoint1.Controls.Add(this.SE_PLUTO_N);
            this.RadGroupBoxFilterAspectsPoint1.Controls.Add(this.SE_TRUE_NODE_N);
            this.RadGroupBoxFilterAspectsPoint1.Controls.Add(this.SE_CHIRON_N);
            this.RadGroupBoxFilterAspectsPoint1.Controls.Add(this.SE_CERES_N);
            this.RadGroupBoxFilterAspectsPoint1.Controls.Add(this.SE_EARTH_N);
            this.RadGroupBoxFilterAspectsPoint1.Controls.Add(this.SE_ASC);
            this.RadGroupBoxFilterAspectsPoint1.Controls.Add(this.SE_MC);
            this.RadGroupBoxFilterAspectsPoint1.Controls.Add(this.RadCheckBoxSyncWithChart);
            this.RadGroupBoxFilterAspectsPoint1.Name = "RadGroupBoxFilterAspectsPoint1";
            this.RadGroupBoxFilterAspectsPoint1.Size = new System.Drawing.Size(190, 208);
            this.RadGroupBoxFilterAspectsPoint1.TabIndex = 1;
            this.RadGroupBoxFilterAspectsPoint1.Text = "Point 1";
            // 
            // RadCheckBoxAllPoint1
            // 
            this.RadCheckBoxAllPoint1.AutoSize = false;
            this.RadCheckBoxAllPoint1.Location = new System.Drawing.Point(8, 20);
            this.RadCheckBoxAllPoint1.Name = "RadCheckBoxAllPoint1";
            this.RadCheckBoxAllPoint1.Size = new System.Drawing.Size(86, 20);
            this.RadCheckBoxAllPoint1.TabIndex = 0;
            this.RadCheckBoxAllPoint1.Text = "All point 1";
            // 
            // SE_SUN_N
            // 
            this.SE_SUN_N.AutoSize = false;
            this.SE_SUN_N.Location = new System.Drawing.Point(98, 20);
            this.SE_SUN_N.Name = "SE_SUN_N";
            this.SE_SUN_N.Size = new System.Drawing.Size(86, 20);
            this.SE_SUN_N.TabIndex = 1;
            this.SE_SUN_N.Text = "Sun";
            // 
            // SE_MOON_N
            // 
            this.SE_MOON_N.AutoSize = false;
            this.SE_MOON_N.Location = new System.Drawing.Point(8, 40);
            this.SE_MOON_N.Name = "SE_MOON_N";
            this.SE_MOON_N.Size = new System.Drawing.Size(86, 20);
            this.SE_MOON_N.TabIndex = 2;
            this.SE_MOON_N.Text = "Moon";
            // 
            // SE_MERCURY_N
            // 
            this.SE_MERCURY_N.AutoSize = false;
            this.SE_MERCURY_N.Location = new System.Drawing.Point(98, 40);
            this.SE_MERCURY_N.Name = "SE_MERCURY_N";
            this.SE_MERCURY_N.Size = new System.Drawing.Size(86, 20);
            this.SE_MERCURY_N.TabIndex = 3;
            this.SE_MERCURY_N.Text = "Mercury";
            // 
            // SE_VENUS_N
            // 
            this.SE_VENUS_N.AutoSize = false;
            this.SE_VENUS_N.Location = new System.Drawing.Point(8, 60);
            this.SE_VENUS_N.Name = "SE_VENUS_N";
            this.SE_VENUS_N.Size = new System.Drawing.Size(86, 20);
            this.SE_VENUS_N.TabIndex = 4;
            this.SE_VENUS_N.Text = "Venus";
            // 
            // SE_MARS_N
            // 
            this.SE_MARS_N.AutoSize = false;
            this.SE_MARS_N.Location = new System.Drawing.Point(98, 60);
            this.SE_MARS_N.Name = "SE_MARS_N";
            this.SE_MARS_N.Size = new System.Drawing.Size(86, 20);
            this.SE_MARS_N.TabIndex = 5;
            this.SE_MARS_N.Text = "Mars";
            // 
            // SE_JUPITER_N
            // 
            this.SE_JUPITER_N.AutoSize = false;
            this.SE_JUPITER_N.Location = new System.Drawing.Point(8, 80);
            this.SE_JUPITER_N.Name = "SE_JUPITER_N";
            this.SE_JUPITER_N.Size = new System.Drawing.Size(86, 20);
            this.SE_JUPITER_N.TabIndex = 6;
            this.SE_JUPITER_N.Text = "Jupiter";
            // 
            // SE_SATURN_N
            // 
            this.SE_SATURN_N.AutoSize = false;
            this.SE_SATURN_N.Location = new System.Drawing.Point(98, 80);
            this.SE_SATURN_N.Name = "SE_SATURN_N";
            this.SE_SATURN_N.Size = new System.Drawing.Size(86, 20);
            this.SE_SATURN_N.TabIndex = 7;
            this.SE_SATURN_N.Text = "Saturn";
            // 
            // SE_URANUS_N
            // 
            this.SE_URANUS_N.AutoSize = false;
            this.SE_URANUS_N.Location = new System.Drawing.Point(8, 100);
            this.SE_URANUS_N.Name = "SE_URANUS_N";
            this.SE_URANUS_N.Size = new System.Drawing.Size(86, 20);
            this.SE_URANUS_N.TabIndex = 8;
            this.SE_URANUS_N.Text = "Uranus";
            // 
            // SE_NEPTUNE_N
            // 
            this.SE_NEPTUNE_N.AutoSize = false;
            this.SE_NEPTUNE_N.Location = new System.Drawing.Point(98, 100);
            this.SE_NEPTUNE_N.Name = "SE_NEPTUNE_N";
            this.SE_NEPTUNE_N.Size = new System.Drawing.Size(86, 20);
            this.SE_NEPTUNE_N.TabIndex = 9;
            this.SE_NEPTUNE_N.Text = "Neptune";
            // 
            // SE_PLUTO_N
            // 
            this.SE_PLUTO_N.AutoSize = false;
            this.SE_PLUTO_N.Location = new System.Drawing.Point(8, 120);
            this.SE_PLUTO_N.Name = "SE_PLUTO_N";
            this.SE_PLUTO_N.Size = new System.Drawing.Size(86, 20);
            this.SE_PLUTO_N.TabIndex = 10;
            this.SE_PLUTO_N.Text = "Pluto";
            // 
            // SE_TRUE_NODE_N
            // 
            this.SE_TRUE_NODE_N.AutoSize = false;
            this.SE_TRUE_NODE_N.Location = new System.Drawing.Point(98, 120);
            this.SE_TRUE_NODE_N.Name = "SE_TRUE_NODE_N";
            this.SE_TRUE_NODE_N.Size = new System.Drawing.Size(86, 20);
            this.SE_TRUE_NODE_N.TabIndex = 11;
            this.SE_TRUE_NODE_N.Text = "Node";
            // 
            // SE_CHIRON_N
            // 
            this.SE_CHIRON_N.AutoSize = false;
            this.SE_CHIRON_N.Location = new System.Drawing.Point(8, 140);
            this.SE_CHIRON_N.Name = "SE_CHIRON_N";
            this.SE_CHIRON_N.Size = new System.Drawing.Size(86, 20);
            this.SE_CHIRON_N.TabIndex = 12;
            this.SE_CHIRON_N.Text = "Chiron";
            // 
            // SE_CERES_N
            // 
            this.SE_CERES_N.AutoSize = false;
            this.SE_CERES_N.Location = new System.Drawing.Point(98, 140);
            this.SE_CERES_N.Name = "SE_CERES_N";
            this.SE_CERES_N.Size = new System.Drawing.Size(86, 20);
            this.SE_CERES_N.TabIndex = 13;
            this.SE_CERES_N.Text = "Ceres";
            // 
            // SE_EARTH_N
            // 
            this.SE_EARTH_N.AutoSize = false;
            this.SE_EARTH_N.Location = new System.Drawing.Point(8, 160);
            this.SE_EARTH_N.Name = "SE_EARTH_N";
            this.SE_EARTH_N.Size = new System.Drawing.Size(86, 20);
            this.SE_EARTH_N.TabIndex = 14;
            this.SE_EARTH_N.Text = "Earth";
            // 
            // SE_ASC
            // 
            this.SE_ASC.AutoSize = false;
            this.SE_ASC.Location = new System.Drawing.Point(98, 160);
            this.SE_ASC.Name = "SE_ASC";
            this.SE_ASC.Size = new System.Drawing.Size(86, 20);
            this.SE_ASC.TabIndex = 15;
            this.SE_ASC.Text = "Asc";
            // 
            // SE_MC
            // 
            this.SE_MC.AutoSize = false;
            this.SE_MC.Location = new System.Drawing.Point(8, 180);
            this.SE_MC.Name = "SE_MC";
            this.SE_MC.Size = new System.Drawing.Size(86, 20);
            this.SE_MC.TabIndex = 16;
            this.SE_MC.Text = "MC";
            // 
            // RadCheckBoxSyncWithChart
            // 
            this.RadCheckBoxSyncWithChart.AutoSize = false;
            this.RadCheckBoxSyncWithChart.Location = new System.Drawing.Point(98, 180);
            this.RadCheckBoxSyncWithChart.Name = "RadCheckBoxSyncWithChart";
            this.RadCheckBoxSyncWithChart.Size = new System.Drawing.Size(86, 20);
            this.RadCheckBoxSyncWithChart.TabIndex = 17;
            this.RadCheckBoxSyncWithChart.Text = "Sync with chart";
            // 
            // RadGroupBoxFilterAspectsPoint2
            // 
            this.RadGroupBoxFilterAspectsPoint2.Controls.Add(this.RadCheckBoxAllPoint2);
            this.RadGroupBoxFilterAspectsPoint2.Controls.Add(this.RadLabel1);
            this.RadGroupBoxFilterAspectsPoint2.Controls.Add(this.SunCheckBox);
            this.RadGroupBoxFilterAspectsPoint2.Controls.Add(this.SE_MOON);
            this.RadGroupBoxFilterAspectsPoint2.Controls.Add(this.SE_MERCURY);
            this.RadGroupBoxFilterAspectsPoint2.Controls.Add(this.SE_VENUS);
            this.RadGroupBoxFilterAspectsPoint2.Controls.Add(this.SE_MARS);
            this.RadGroupBoxFilterAspectsPoint2.Controls.Add(this.SE_JUPITER);
            this.RadGroupBoxFilterAspectsPoint2.Controls.Add(this.SE_SATURN);
            this.RadGroupBoxFilterAspectsPoint2.Controls.Add(this.SE_URANUS);
            this.RadGroupBoxFilterAspectsPoint2.Controls.Add(this.SE_NEPTUNE);
            this.RadGroupBoxFilterAspectsPoint2.Controls.Add(this.SE_PLUTO);
            this.RadGroupBoxFilterAspectsPoint2.Controls.Add(this.SE_TRUE_NODE);
            this.RadGroupBoxFilterAspectsPoint2.Controls.Add(this.SE_CHIRON);
            this.RadGroupBoxFilterAspectsPoint2.Controls.Add(this.SE_CERES);
            this.RadGroupBoxFilterAspectsPoint2.Controls.Add(this.SE_EARTH);
            this.RadGroupBoxFilterAspectsPoint2.Controls.Add(this.SE_ASC_N);
            this.RadGroupBoxFilterAspectsPoint2.Controls.Add(this.SE_MC_N);
            this.RadGroupBoxFilterAspectsPoint2.Controls.Add(this.SE_VERTEX_N);
            this.RadGroupBoxFilterAspectsPoint2.Name = "RadGroupBoxFilterAspectsPoint2";
            this.RadGroupBoxFilterAspectsPoint2.Size = new System.Drawing.Size(190, 228);
            this.RadGroupBoxFilterAspectsPoint2.TabIndex = 2;
            this.RadGroupBoxFilterAspectsPoint2.Text = "Point 2";
            // 
            // RadCheckBoxAllPoint2
            // 
            this.RadCheckBoxAllPoint2.AutoSize = false;
            this.RadCheckBoxAllPoint2.Location = new System.Drawing.Point(8, 20);
            this.RadCheckBoxAllPoint2.Name = "RadCheckBoxAllPoint2";
            this.RadCheckBoxAllPoint2.Size = new System.Drawing.Size(86, 20);
            this.RadCheckBoxAllPoint2.TabIndex = 0;
            this.RadCheckBoxAllPoint2.Text = "All point 2";
            // 
            // RadLabel1
            // 
            this.RadLabel1.AutoSize = false;
            this.RadLabel1.Location = new System.Drawing.Point(98, 20);
            this.RadLabel1.Name = "RadLabel1";
            this.RadLabel1.Size = new System.Drawing.Size(86, 20);
            this.RadLabel1.TabIndex = 1;
            this.RadLabel1.Text = "";
            // 
            // SunCheckBox
            // 
            this.SunCheckBox.AutoSize = false;
            this.SunCheckBox.Location = new System.Drawing.Point(8, 40);
            this.SunCheckBox.Name = "SunCheckBox";
            this.SunCheckBox.Size = new System.Drawing.Size(86, 20);
            this.SunCheckBox.TabIndex = 2;
            this.SunCheckBox.Text = "Sun";
            // 
            // SE_MOON
            // 
            this.SE_MOON.AutoSize = false;
            this.SE_MOON.Location = new System.Drawing.Point(98, 40);
            this.SE_MOON.Name = "SE_MOON";
            this.SE_MOON.Size = new System.Drawing.Size(86, 20);
            this.SE_MOON.TabIndex = 3;
            this.SE_MOON.Text = "Moon";
            // 
            // SE_MERCURY
            // 
            this.SE_MERCURY.AutoSize = false;
            this.SE_MERCURY.Location = new System.Drawing.Point(8, 60);
            this.SE_MERCURY.Name = "SE_MERCURY";
            this.SE_MERCURY.Size = new System.Drawing.Size(86, 20);
            this.SE_MERCURY.TabIndex = 4;
            this.SE_MERCURY.Text = "Mercury";
            // 
            // SE_VENUS
            // 
            this.SE_VENUS.AutoSize = false;
            this.SE_VENUS.Location = new System.Drawing.Point(98, 60);
            this.SE_VENUS.Name = "SE_VENUS";
            this.SE_VENUS.Size = new System.Drawing.Size(86, 20);
            this.SE_VENUS.TabIndex = 5;
            this.SE_VENUS.Text = "Venus";
            // 
            // SE_MARS
            // 
            this.SE_MARS.AutoSize = false;
            this.SE_MARS.Location = new System.Drawing.Point(8, 80);
            this.SE_MARS.Name = "SE_MARS";
            this.SE_MARS.Size = new System.Drawing.Size(86, 20);
            this.SE_MARS.TabIndex = 6;
            this.SE_MARS.Text = "Mars";
            // 
            // SE_JUPITER
            // 
            this.SE_JUPITER.AutoSize = false;
            this.SE_JUPITER.Location = new System.Drawing.Point(98, 80);
            this.SE_JUPITER.Name = "SE_JUPITER";
            this.SE_JUPITER.Size = new System.Drawing.Size(86, 20);
            this.SE_JUPITER.TabIndex = 7;
            this.SE_JUPITER.Text = "Jupiter";
            // 
            // SE_SATURN
            // 
            this.SE_SATURN.AutoSize = false;
            this.SE_SATURN.Location = new System.Drawing.Point(8, 100);
            this.SE_SATURN.Name = "SE_SATURN";
            this.SE_SATURN.Size = new System.Drawing.Size(86, 20);
            this.SE_SATURN.TabIndex = 8;
            this.SE_SATURN.Text = "Saturn";
            // 
            // SE_URANUS
            // 
            this.SE_URANUS.AutoSize = false;
            this.SE_URANUS.Location = new System.Drawing.Point(98, 100);
            this.SE_URANUS.Name = "SE_URANUS";
            this.SE_URANUS.Size = new System.Drawing.Size(86, 20);
            this.SE_URANUS.TabIndex = 9;
            this.SE_URANUS.Text = "Uranus";
            // 
            // SE_NEPTUNE
            // 
            this.SE_NEPTUNE.AutoSize = false;
            this.SE_NEPTUNE.Location = new System.Drawing.Point(8, 120);
            this.SE_NEPTUNE.Name = "SE_NEPTUNE";
            this.SE_NEPTUNE.Size = new System.Drawing.Size(86, 20);
            this.SE_NEPTUNE.TabIndex = 10;
            this.SE_NEPTUNE.Text = "Neptune";
            // 
            // SE_PLUTO
            // 
            this.SE_PLUTO.AutoSize = false;
            this.SE_PLUTO.Location = new System.Drawing.Point(98, 120);
            this.SE_PLUTO.Name = "SE_PLUTO";
            this.SE_PLUTO.Size = new System.Drawing.Size(86, 20);
            this.SE_PLUTO.TabIndex = 11;
            this.SE_PLUTO.Text = "Pluto";
            // 
            // SE_TRUE_NODE
            // 
            this.SE_TRUE_NODE.AutoSize = false;
            this.SE_TRUE_NODE.Location = new System.Drawing.Point(8, 140);
            this.SE_TRUE_NODE.Name = "SE_TRUE_NODE";
            this.SE_TRUE_NODE.Size = new System.Drawing.Size(86, 20);
            this.SE_TRUE_NODE.TabIndex = 12;
            this.SE_TRUE_NODE.Text = "Node";
            // 
            // SE_CHIRON
            // 
            this.SE_CHIRON.AutoSize = false;
            this.SE_CHIRON.Location = new System.Drawing.Point(98, 140);
            this.SE_CHIRON.Name = "SE_CHIRON";
            this.SE_CHIRON.Size = new System.Drawing.Size(86, 20);
            this.SE_CHIRON.TabIndex = 13;
            this.SE_CHIRON.Text = "Chiron";
            // 
            // SE_CERES
            // 
            this.SE_CERES.AutoSize = false;
            this.SE_CERES.Location = new System.Drawing.Point(8, 160);
            this.SE_CERES.Name = "SE_CERES";
            this.SE_CERES.Size = new System.Drawing.Size(86, 20);
            this.SE_CERES.TabIndex = 14;
            this.SE_CERES.Text = "Ceres";
            // 
            // SE_EARTH
            // 
            this.SE_EARTH.AutoSize = false;
            this.SE_EARTH.Location = new System.Drawing.Point(98, 160);
            this.SE_EARTH.Name = "SE_EARTH";
            this.SE_EARTH.Size = new System.Drawing.Size(86, 20);
            this.SE_EARTH.TabIndex = 15;
            this.SE_EARTH.Text = "Earth";
            // 
            // SE_ASC_N
            // 
            this.SE_ASC_N.AutoSize = false;
            this.SE_ASC_N.Location = new System.Drawing.Point(8, 180);
            this.SE_ASC_N.Name = "SE_ASC_N";
            this.SE_ASC_N.Size = new System.Drawing.Size(86, 20);
            this.SE_ASC_N.TabIndex = 16;
            this.SE_ASC_N.Text = "Asc";
            // 
            // SE_MC_N
            // 
            this.SE_MC_N.AutoSize = false;
            this.SE_MC_N.Location = new System.Drawing.Point(98, 180);
            this.SE_MC_N.Name = "SE_MC_N";
            this.SE_MC_N.Size = new System.Drawing.Size(86, 20);
            this.SE_MC_N.TabIndex = 17;
            this.SE_MC_N.Text = "MC";
            // 
            // SE_VERTEX_N
            // 
            this.SE_VERTEX_N.AutoSize = false;
            this.SE_VERTEX_N.Location = new System.Drawing.Point(8, 200);
            this.SE_VERTEX_N.Name = "SE_VERTEX_N";
            this.SE_VERTEX_N.Size = new System.Drawing.Size(86, 20);
            this.SE_VERTEX_N.TabIndex = 18;
            this.SE_VERTEX_N.Text = "Vertex";
            // 
            // RadGroupBoxLayoutFile
            // 
            this.RadGroupBoxLayoutFile.Controls.Add(this.RadCheckBoxDIUseLayout);
            this.RadGroupBoxLayoutFile.Name = "RadGroupBoxLayoutFile";
            this.RadGroupBoxLayoutFile.Size = new System.Drawing.Size(120, 48);
            this.RadGroupBoxLayoutFile.TabIndex = 4;
            this.RadGroupBoxLayoutFile.Text = "Layout File";
            // 
            // RadCheckBoxDIUseLayout
            // 
            this.RadCheckBoxDIUseLayout.AutoSize = false;
            this.RadCheckBoxDIUseLayout.Location = new System.Drawing.Point(8, 20);
            this.RadCheckBoxDIUseLayout.Name = "RadCheckBoxDIUseLayout";
            this.RadCheckBoxDIUseLayout.Size = new System.Drawing.Size(106, 20);
            this.RadCheckBoxDIUseLayout.TabIndex = 0;
            this.RadCheckBoxDIUseLayout.Text = "Use layout";
            // 
            // RadPanelAstro
            // 
            this.RadPanelAstro.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RadPanelAstro.Name = "RadPanelAstro";
            this.RadPanelAstro.TabIndex = 0;
            // 
            // RadPanelRadGridAspects
            // 
            this.RadPanelRadGridAspects.Controls.Add(this.RadGridViewNatalAspects);
            this.RadPanelRadGridAspects.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RadPanelRadGridAspects.Name = "RadPanelRadGridAspects";
            this.RadPanelRadGridAspects.TabIndex = 0;
            // 
            // RadGridViewNatalAspects
            // 
            this.RadGridViewNatalAspects.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RadGridViewNatalAspects.Name = "RadGridViewNatalAspects";
            this.RadGridViewNatalAspects.TabIndex = 0;
            this.RadGridViewNatalAspects.Text = "Aspects Grid - Astro Chart";
            // 
            // RadGridViewAspects
            // 
            this.RadGridViewAspects.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RadContextMenuManager1.SetRadContextMenu(this.RadGridViewAspects, this.RadContextMenuAstroAspects);
            this.RadGridViewAspects.Name = "RadGridViewAspects";
            this.RadGridViewAspects.TabIndex = 1;
            // 
            // saveLayoutDialog
            // 
            this.saveLayoutDialog.DefaultExt = "xml";
            this.saveLayoutDialog.Filter = "Layout files (*.xml)|*.xml";
            // 
            // Timer1
            // 
            this.Timer1.Enabled = true;
            this.Timer1.Interval = 500;
            // 
            // PrintDialog1
            // 
            this.PrintDialog1.UseEXDialog = true;
            // 
            // PrintForm1
            // 
            this.PrintForm1.DocumentName = "Astro Chart";
            this.PrintForm1.Form = this;
            this.PrintForm1.PrintAction = System.Drawing.Printing.PrintAction.PrintToPrinter;
            this.PrintForm1.PrintFileName = null;
            // 
            // frmAstroChart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1384, 861);
            this.Controls.Add(this.TableLayoutPanel1);
            this.Controls.Add(this.RadMenuAstroChart);
            this.Controls.Add(this.RadStatusStripDataInspector);
            this.KeyPreview = true;
            this.Name = "frmAstroChart";
            this.Text = "Astro Chart";
            this.TableLayoutPanel1.ResumeLayout(false);
            this.TableLayoutPanel1.PerformLayout();
            this.TableLayoutPanel2.ResumeLayout(false);
            this.TableLayoutPanel2.PerformLayout();
            this.TableLayoutPanel7.ResumeLayout(false);
            this.TableLayoutPanel7.PerformLayout();
            this.TableLayoutPanel10.ResumeLayout(false);
            this.TableLayoutPanel10.PerformLayout();
            this.TableLayoutPanel19.ResumeLayout(false);
            this.TableLayoutPanel19.PerformLayout();
            this.TableLayoutPanel14.ResumeLayout(false);
            this.TableLayoutPanel14.PerformLayout();
            this.TableLayoutPanel4.ResumeLayout(false);
            this.TableLayoutPanel4.PerformLayout();
            this.TableLayoutPanel15.ResumeLayout(false);
            this.TableLayoutPanel15.PerformLayout();
            this.TableLayoutPanelTraditionHard.ResumeLayout(false);
            this.TableLayoutPanelTraditionHard.PerformLayout();
            this.TableLayoutPanelAspectGrid.ResumeLayout(false);
            this.TableLayoutPanelAspectGrid.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private RadMenuItem _RadMenuItemThisWindowAstroChart;
        private RadMenuSeparatorItem _RadMenuSeparatorItem2;
        private RadMenuItem _RadMenuItemOverview;
        private RadMenuItem _RadMenuItemFile;
        private RadMenuItem _RadMenuItemSaveAspectGridLayout;
        private RadMenuItem _RadMenuItemLoadAspectGridLayout;
        private RadStatusStrip _RadStatusStripDataInspector;
        private RadLabelElement _RadLabelElement1;
        private RadStatusBarPanelElement _RadStatusBarPanelElementFile;
        private RadLabelElement _RadLabelElementStatusUserFile;
        private RadStatusBarPanelElement _RadProgressBarElementUserFileText;
        private RadGroupBox _RadGroupBoxLayoutFile;
        private RadCheckBox _RadCheckBoxDIUseLayout;
        private RadCheckBox _RadCheckBoxColourAspects;
        private TableLayoutPanel _TableLayoutPanel15;
        private RadMenuItem _RadMenuItemFAQ;
        private RadCheckBox _RadCheckBoxSyncWithChart;
        private RadMenuSeparatorItem _RadMenuSeparatorItem3;
        private RadMenuItem _RadMenuItemShowTitles;
        private RadButton _RadButtonAddEventDate;
        private RadButton _RadButtonEventNext;
        private TableLayoutPanel _TableLayoutPanel14;
        private RadDropDownList _RadDropDownListSRYears;
        private RadLabel _RadLabel3;
        private RadButton _RadButtonRefreshYear;
        private RadMenuItem _RadMenuItemPrintChart;
        private RadMenuSeparatorItem _RadMenuSeparatorItem4;
        private RadMenuItem _RadMenuItemDignitiesDebilities;
        private RadButton _RadButtonFixedStars;
        private TableLayoutPanel _TableLayoutPanel19;
        private RadButton _RadButtonPrintGrid;
        private RadPrintDocument _RadPrintDocument1;
        private RadMenuItem _RadMenuItemAspectGrid;
        private RadMenuItem _RadMenuItemPrintAspectGrid;
        private RadMenuItem _RadMenuItemFixedStars;
        private TableLayoutPanel _TableLayoutPanelTraditionHard;
        private RadRadioButton _RadRadioButtonHard;
        private RadRadioButton _RadRadioButtonTraditional;
        private RadCheckBox _RadCheckBox1DegreeOrbSASec;
        private RadCheckBox _RadCheckBoxNoOuterPlanet;
        private RadMenuItem _RadMenuItemNewSRLocation;
        private RadMenuItem _RadMenuItemUseNewSRLocation;
        private RadButton _RadButtonExitAC;
        private RadMenuSeparatorItem _RadMenuSeparatorItem5;
        private RadMenuItem _RadMenuItemOpenEventManager;
        private RadMenuItem _RadMenuItemTimeLineGraph;
        private RadMenuItem _RadMenuItemAspects;
        private RadGridView _RadGridViewAspects;
        private RadPanel _RadPanelRadGridAspects;
        private RadMenuItem _RadMenuItemAspectRecordGrid;
        private RadMenuItem _RadMenuItemTraditionalAspectGrid;
        private RadMenuSeparatorItem _RadMenuSeparatorItem6;
        private RadButton _RadButtonGetExactAspect;
        private RadMenuSeparatorItem _RadMenuSeparatorItem7;
        private RadMenuItem _RadMenuItemApplyingOnly;
        private RadMenuItem _RadMenuItemSeparatingOnly;
        private RadContextMenu _RadContextMenuAstroAspects;
        private RadMenuItem _RadMenuItemGetAspectExactDateTime;
        private RadContextMenuManager _RadContextMenuManager1;
        private RadMenu _RadMenuAstroChart;
        private RadMenuItem _RadMenuItemLayout;
        private RadCheckBox _SE_MC;
        private RadCheckBox _SE_ASC;
        private RadMenuItem _RadMenuItemOpenMainEventManager;
        private RadMenuItem _RadMenuItemOpenMiniEventManager;
        private RadMenuItem _RadMenuItemHelpEventManager;
        private RadMenuItem _RadMenuItemHelpTimeLineCharting;
        private RadMenuItem _RadMenuItemHelpGettingStarted;
        private RadMenuItem _RadMenuItemHelpEditingAChart;

        private System.Windows.Forms.SaveFileDialog _saveLayoutDialog;
        private System.Windows.Forms.OpenFileDialog _openFileDialog;
        internal RadMenuItem RadMenuItemHelp;

        private RadDateTimePicker _RadDateTimePickerChartDate;
        private RadTimePicker _RadTimePickerChartTime;
        private RadDropDownList _ComboBoxHouseSystem;
        private RadDropDownList _RadDropDownListDayMonthYears;
        private RadDropDownList _RadDropDownListTrSASecondary;
        private RadRadioButton _RadRadioButton1Wheel;
        private RadRadioButton _RadRadioButtonBiWheel;
        private RadRadioButton _RadRadioButtonShowEclipseInGrid;
        private RadToggleButton _RadToggleButtonPlus;
        private RadToggleButton _RadToggleButtonMinus;
        private RadToggleButton _RadToggleButtonNext;
        private RadToggleButton _RadToggleButtonPrevious;
        private RadToggleButton _RadToggleButtonGotoAstroDate;
        private RadToggleButton _RadToggleButtonShowEventDates;
        private RadToggleButton _RadToggleButtonCITPrevious;
        private RadButton _RadButtonStop;
        private RadButton _RadButtonRefresh;
        private RadTrackBar _RadTrackBarAstroSpeed;
        private RadCheckBox _RadCheckBoxAlwaysRefreshAspects;
        private RadCheckBox _RadCheckBoxAspectLines;
        private RadCheckBox _RadCheckBoxColourAstroGlyphs;
        private RadLabel _RadLabelChartName;
        private RadLabel _RadLabelCountry;
        private RadLabel _RadLabelPlace;
        private RadLabel _RadLabelTimeZone;
        private RadLabel _RadLabelZonePlusMinus;
        private RadLabel _RadLabelLatDegs;
        private RadLabel _RadLabelLatNorthSouth;
        private RadLabel _RadLabelLongDeg;
        private RadLabel _RadLabelLongWestEast;
        private System.Windows.Forms.TableLayoutPanel _TableLayoutPanel4;
        private System.Windows.Forms.TableLayoutPanel _TableLayoutPanel7;
        private System.Windows.Forms.TableLayoutPanel _TableLayoutPanel10;
        private System.Windows.Forms.TableLayoutPanel _TableLayoutPanelAspectGrid;
        private System.Windows.Forms.Timer _Timer1;
        private System.Windows.Forms.PrintDialog _PrintDialog1;
        private Microsoft.VisualBasic.PowerPacks.Printing.PrintForm _PrintForm1;
        private RadMenuItem _RadMenuItemNewChart;
        private RadMenuItem _RadMenuItemAspctsSymbolsHelp;

        internal virtual RadDateTimePicker RadDateTimePickerChartDate
        {
            get { return _RadDateTimePickerChartDate; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _RadDateTimePickerChartDate = value; }
        }

        internal virtual RadTimePicker RadTimePickerChartTime
        {
            get { return _RadTimePickerChartTime; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _RadTimePickerChartTime = value; }
        }

        internal virtual RadDropDownList ComboBoxHouseSystem
        {
            get { return _ComboBoxHouseSystem; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_ComboBoxHouseSystem != null)
                {
                    _ComboBoxHouseSystem.SelectedIndexChanged -= ComboBoxHouseSystem_SelectedIndexChanged;
                    _ComboBoxHouseSystem.ToolTipTextNeeded -= ComboBoxHouseSystem_ToolTipTextNeeded;
                }
                _ComboBoxHouseSystem = value;
                if (_ComboBoxHouseSystem != null)
                {
                    _ComboBoxHouseSystem.SelectedIndexChanged += ComboBoxHouseSystem_SelectedIndexChanged;
                    _ComboBoxHouseSystem.ToolTipTextNeeded += ComboBoxHouseSystem_ToolTipTextNeeded;
                }
            }
        }

        internal virtual RadDropDownList RadDropDownListDayMonthYears
        {
            get { return _RadDropDownListDayMonthYears; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_RadDropDownListDayMonthYears != null)
                {
                    _RadDropDownListDayMonthYears.ToolTipTextNeeded -= RadDropDownListDayMonthYears_ToolTipTextNeeded;
                }
                _RadDropDownListDayMonthYears = value;
                if (_RadDropDownListDayMonthYears != null)
                {
                    _RadDropDownListDayMonthYears.ToolTipTextNeeded += RadDropDownListDayMonthYears_ToolTipTextNeeded;
                }
            }
        }

        internal virtual RadDropDownList RadDropDownListTrSASecondary
        {
            get { return _RadDropDownListTrSASecondary; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_RadDropDownListTrSASecondary != null)
                {
                    _RadDropDownListTrSASecondary.SelectedIndexChanged -= RadDropDownListTrSASecondary_SelectedIndexChanged;
                }
                _RadDropDownListTrSASecondary = value;
                if (_RadDropDownListTrSASecondary != null)
                {
                    _RadDropDownListTrSASecondary.SelectedIndexChanged += RadDropDownListTrSASecondary_SelectedIndexChanged;
                }
            }
        }

        internal virtual RadRadioButton RadRadioButton1Wheel
        {
            get { return _RadRadioButton1Wheel; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_RadRadioButton1Wheel != null)
                {
                    _RadRadioButton1Wheel.ToggleStateChanged -= RadRadioButton1Wheel_ToggleStateChanged;
                }
                _RadRadioButton1Wheel = value;
                if (_RadRadioButton1Wheel != null)
                {
                    _RadRadioButton1Wheel.ToggleStateChanged += RadRadioButton1Wheel_ToggleStateChanged;
                }
            }
        }

        internal virtual RadRadioButton RadRadioButtonBiWheel
        {
            get { return _RadRadioButtonBiWheel; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_RadRadioButtonBiWheel != null)
                {
                    _RadRadioButtonBiWheel.ToggleStateChanged -= RadRadioButtonBiWheel_ToggleStateChanged;
                }
                _RadRadioButtonBiWheel = value;
                if (_RadRadioButtonBiWheel != null)
                {
                    _RadRadioButtonBiWheel.ToggleStateChanged += RadRadioButtonBiWheel_ToggleStateChanged;
                }
            }
        }

        internal virtual RadRadioButton RadRadioButtonShowEclipseInGrid
        {
            get { return _RadRadioButtonShowEclipseInGrid; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_RadRadioButtonShowEclipseInGrid != null)
                {
                    _RadRadioButtonShowEclipseInGrid.ToggleStateChanged -= RadRadioButtonEclipse_ToggleStateChanged;
                }
                _RadRadioButtonShowEclipseInGrid = value;
                if (_RadRadioButtonShowEclipseInGrid != null)
                {
                    _RadRadioButtonShowEclipseInGrid.ToggleStateChanged += RadRadioButtonEclipse_ToggleStateChanged;
                }
            }
        }

        internal virtual RadToggleButton RadToggleButtonPlus
        {
            get { return _RadToggleButtonPlus; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_RadToggleButtonPlus != null)
                {
                    _RadToggleButtonPlus.ToggleStateChanged -= RadToggleButtonPlus_ToggleStateChanged;
                }
                _RadToggleButtonPlus = value;
                if (_RadToggleButtonPlus != null)
                {
                    _RadToggleButtonPlus.ToggleStateChanged += RadToggleButtonPlus_ToggleStateChanged;
                }
            }
        }

        internal virtual RadToggleButton RadToggleButtonMinus
        {
            get { return _RadToggleButtonMinus; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_RadToggleButtonMinus != null)
                {
                    _RadToggleButtonMinus.ToggleStateChanged -= RadToggleButtonMinus_ToggleStateChanged;
                }
                _RadToggleButtonMinus = value;
                if (_RadToggleButtonMinus != null)
                {
                    _RadToggleButtonMinus.ToggleStateChanged += RadToggleButtonMinus_ToggleStateChanged;
                }
            }
        }

        internal virtual RadToggleButton RadToggleButtonNext
        {
            get { return _RadToggleButtonNext; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_RadToggleButtonNext != null)
                {
                    _RadToggleButtonNext.ToggleStateChanged -= RadToggleButtonNext_ToggleStateChanged;
                }
                _RadToggleButtonNext = value;
                if (_RadToggleButtonNext != null)
                {
                    _RadToggleButtonNext.ToggleStateChanged += RadToggleButtonNext_ToggleStateChanged;
                }
            }
        }

        internal virtual RadToggleButton RadToggleButtonPrevious
        {
            get { return _RadToggleButtonPrevious; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_RadToggleButtonPrevious != null)
                {
                    _RadToggleButtonPrevious.ToggleStateChanged -= RadToggleButtonPrevious_ToggleStateChanged;
                }
                _RadToggleButtonPrevious = value;
                if (_RadToggleButtonPrevious != null)
                {
                    _RadToggleButtonPrevious.ToggleStateChanged += RadToggleButtonPrevious_ToggleStateChanged;
                }
            }
        }

        internal virtual RadToggleButton RadToggleButtonGotoAstroDate
        {
            get { return _RadToggleButtonGotoAstroDate; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_RadToggleButtonGotoAstroDate != null)
                {
                    _RadToggleButtonGotoAstroDate.ToggleStateChanged -= RadToggleButtonGotoAstroDate_ToggleStateChanged;
                }
                _RadToggleButtonGotoAstroDate = value;
                if (_RadToggleButtonGotoAstroDate != null)
                {
                    _RadToggleButtonGotoAstroDate.ToggleStateChanged += RadToggleButtonGotoAstroDate_ToggleStateChanged;
                }
            }
        }

        internal virtual RadToggleButton RadToggleButtonShowEventDates
        {
            get { return _RadToggleButtonShowEventDates; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_RadToggleButtonShowEventDates != null)
                {
                    _RadToggleButtonShowEventDates.ToggleStateChanged -= RadToggleButtonShowEventDates_ToggleStateChanged;
                }
                _RadToggleButtonShowEventDates = value;
                if (_RadToggleButtonShowEventDates != null)
                {
                    _RadToggleButtonShowEventDates.ToggleStateChanged += RadToggleButtonShowEventDates_ToggleStateChanged;
                }
            }
        }

        internal virtual RadToggleButton RadToggleButtonCITPrevious
        {
            get { return _RadToggleButtonCITPrevious; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_RadToggleButtonCITPrevious != null)
                {
                    _RadToggleButtonCITPrevious.ToggleStateChanged -= RadToggleButtonCITPrevious_ToggleStateChanged;
                }
                _RadToggleButtonCITPrevious = value;
                if (_RadToggleButtonCITPrevious != null)
                {
                    _RadToggleButtonCITPrevious.ToggleStateChanged += RadToggleButtonCITPrevious_ToggleStateChanged;
                }
            }
        }

        internal virtual RadButton RadButtonStop
        {
            get { return _RadButtonStop; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_RadButtonStop != null)
                {
                    _RadButtonStop.Click -= RadButtonStop_Click;
                }
                _RadButtonStop = value;
                if (_RadButtonStop != null)
                {
                    _RadButtonStop.Click += RadButtonStop_Click;
                }
            }
        }

        internal virtual RadButton RadButtonRefresh
        {
            get { return _RadButtonRefresh; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_RadButtonRefresh != null)
                {
                    _RadButtonRefresh.Click -= RadButtonRefresh_Click;
                }
                _RadButtonRefresh = value;
                if (_RadButtonRefresh != null)
                {
                    _RadButtonRefresh.Click += RadButtonRefresh_Click;
                }
            }
        }

        internal virtual RadTrackBar RadTrackBarAstroSpeed
        {
            get { return _RadTrackBarAstroSpeed; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_RadTrackBarAstroSpeed != null)
                {
                    _RadTrackBarAstroSpeed.ValueChanged -= RadTrackBarAstroSpeed_ValueChanged;
                    _RadTrackBarAstroSpeed.ToolTipTextNeeded -= RadTrackBarAstroSpeed_ToolTipTextNeeded;
                }
                _RadTrackBarAstroSpeed = value;
                if (_RadTrackBarAstroSpeed != null)
                {
                    _RadTrackBarAstroSpeed.ValueChanged += RadTrackBarAstroSpeed_ValueChanged;
                    _RadTrackBarAstroSpeed.ToolTipTextNeeded += RadTrackBarAstroSpeed_ToolTipTextNeeded;
                }
            }
        }

        internal virtual RadCheckBox RadCheckBoxAlwaysRefreshAspects
        {
            get { return _RadCheckBoxAlwaysRefreshAspects; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_RadCheckBoxAlwaysRefreshAspects != null)
                {
                    _RadCheckBoxAlwaysRefreshAspects.ToggleStateChanged -= RadCheckBoxAlwaysRefreshAspects_ToggleStateChanged;
                }
                _RadCheckBoxAlwaysRefreshAspects = value;
                if (_RadCheckBoxAlwaysRefreshAspects != null)
                {
                    _RadCheckBoxAlwaysRefreshAspects.ToggleStateChanged += RadCheckBoxAlwaysRefreshAspects_ToggleStateChanged;
                }
            }
        }

        internal virtual RadCheckBox RadCheckBoxAspectLines
        {
            get { return _RadCheckBoxAspectLines; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_RadCheckBoxAspectLines != null)
                {
                    _RadCheckBoxAspectLines.ToggleStateChanged -= RadCheckBoxAspectLines_ToggleStateChanged;
                }
                _RadCheckBoxAspectLines = value;
                if (_RadCheckBoxAspectLines != null)
                {
                    _RadCheckBoxAspectLines.ToggleStateChanged += RadCheckBoxAspectLines_ToggleStateChanged;
                }
            }
        }

        internal virtual RadCheckBox RadCheckBoxColourAstroGlyphs
        {
            get { return _RadCheckBoxColourAstroGlyphs; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_RadCheckBoxColourAstroGlyphs != null)
                {
                    _RadCheckBoxColourAstroGlyphs.ToggleStateChanged -= RadCheckBoxColourAstroGlyphs_ToggleStateChanged;
                }
                _RadCheckBoxColourAstroGlyphs = value;
                if (_RadCheckBoxColourAstroGlyphs != null)
                {
                    _RadCheckBoxColourAstroGlyphs.ToggleStateChanged += RadCheckBoxColourAstroGlyphs_ToggleStateChanged;
                }
            }
        }

        internal virtual RadLabel RadLabelChartName
        {
            get { return _RadLabelChartName; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _RadLabelChartName = value; }
        }

        internal virtual RadLabel RadLabelCountry
        {
            get { return _RadLabelCountry; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _RadLabelCountry = value; }
        }

        internal virtual RadLabel RadLabelPlace
        {
            get { return _RadLabelPlace; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _RadLabelPlace = value; }
        }

        internal virtual RadLabel RadLabelTimeZone
        {
            get { return _RadLabelTimeZone; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _RadLabelTimeZone = value; }
        }

        internal virtual RadLabel RadLabelZonePlusMinus
        {
            get { return _RadLabelZonePlusMinus; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _RadLabelZonePlusMinus = value; }
        }

        internal virtual RadLabel RadLabelLatDegs
        {
            get { return _RadLabelLatDegs; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _RadLabelLatDegs = value; }
        }

        internal virtual RadLabel RadLabelLatNorthSouth
        {
            get { return _RadLabelLatNorthSouth; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _RadLabelLatNorthSouth = value; }
        }

        internal virtual RadLabel RadLabelLongDeg
        {
            get { return _RadLabelLongDeg; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _RadLabelLongDeg = value; }
        }

        internal virtual RadLabel RadLabelLongWestEast
        {
            get { return _RadLabelLongWestEast; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _RadLabelLongWestEast = value; }
        }

        internal virtual System.Windows.Forms.TableLayoutPanel TableLayoutPanel4
        {
            get { return _TableLayoutPanel4; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _TableLayoutPanel4 = value; }
        }

        internal virtual System.Windows.Forms.TableLayoutPanel TableLayoutPanel7
        {
            get { return _TableLayoutPanel7; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _TableLayoutPanel7 = value; }
        }

        internal virtual System.Windows.Forms.TableLayoutPanel TableLayoutPanel10
        {
            get { return _TableLayoutPanel10; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _TableLayoutPanel10 = value; }
        }

        internal virtual System.Windows.Forms.TableLayoutPanel TableLayoutPanelAspectGrid
        {
            get { return _TableLayoutPanelAspectGrid; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _TableLayoutPanelAspectGrid = value; }
        }

        internal virtual System.Windows.Forms.Timer Timer1
        {
            get { return _Timer1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_Timer1 != null)
                {
                    _Timer1.Tick -= Timer1_Tick;
                }
                _Timer1 = value;
                if (_Timer1 != null)
                {
                    _Timer1.Tick += Timer1_Tick;
                }
            }
        }

        internal virtual System.Windows.Forms.PrintDialog PrintDialog1
        {
            get { return _PrintDialog1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _PrintDialog1 = value; }
        }

        internal virtual Microsoft.VisualBasic.PowerPacks.Printing.PrintForm PrintForm1
        {
            get { return _PrintForm1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _PrintForm1 = value; }
        }

        internal virtual RadMenuItem RadMenuItemNewChart
        {
            get { return _RadMenuItemNewChart; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_RadMenuItemNewChart != null)
                {
                    _RadMenuItemNewChart.Click -= RadMenuItemNewChart_Click;
                }
                _RadMenuItemNewChart = value;
                if (_RadMenuItemNewChart != null)
                {
                    _RadMenuItemNewChart.Click += RadMenuItemNewChart_Click;
                }
            }
        }

        internal virtual RadMenuItem RadMenuItemAspctsSymbolsHelp
        {
            get { return _RadMenuItemAspctsSymbolsHelp; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_RadMenuItemAspctsSymbolsHelp != null)
                {
                    _RadMenuItemAspctsSymbolsHelp.Click -= RadMenuItemAspctsSymbolsHelp_Click;
                }
                _RadMenuItemAspctsSymbolsHelp = value;
                if (_RadMenuItemAspctsSymbolsHelp != null)
                {
                    _RadMenuItemAspctsSymbolsHelp.Click += RadMenuItemAspctsSymbolsHelp_Click;
                }
            }
        }

        private System.Windows.Forms.HelpProvider _HelpProvider;

        internal virtual System.Windows.Forms.HelpProvider HelpProvider
        {
            get { return _HelpProvider; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _HelpProvider = value; }
        }

        private System.Windows.Forms.Form _hForm;
        private System.Drawing.Font _titleFont;
        private System.Drawing.Font _myCustomFont;
        private System.Drawing.Font _astroTextFont;
        private System.Drawing.Font _astroTextFontSeparation;
        private System.Drawing.Font _astroTextFontPrint;
        private System.Drawing.Font _printerFont;
        private System.Drawing.Font gridHeaderFont;
        private System.Drawing.Font gridAspectFont;
        private System.Drawing.Font gridAspectFontForParallel;
        private System.Drawing.Font gridRowHeaderFont;

        private DateTime _chartDate;
        private DateTime _chartTime;
        private DateTime _secondaryDate;
        private string _chartName;
        private string _chartHouseSystem;
        private string _coordSys;
        private string _strHelio;
        private bool _helio;
        private string _trSecSa;
        private string _trSecSaForDisplay;
        private double _SAValue;
        private bool _boolBiWheel;
        private string _strAmpm;
        private string _astroChartPlace;
        private string _astroChartZoneNatal;
        private string _astroChartZoneTransit;
        private System.Drawing.Color _astroChartBackcolor;
        private bool _colourGlyphs;
        private bool _smoothGrahics;
        private string _longWestEast;
        private string _latNorthSouth;
        private string _strLongWestEast;
        private string _strLatNorthSouth;
        private int _intLongDeg;
        private int _intLongMins;
        private int _intLatDegs;
        private int _intLatMins;
        private double _dblLongDeg;
        private double _dblLatDegs;
        private int _intZoneHours;
        private int _intZoneMinutes;
        private int _intZoneHoursTransit;
        private int _intZoneMinutesTransit;
        private bool _zonePlusminus;
        private string _strZonePlusminus;
        private string _timeZoneName;
        private string _strTimeZoneAbbreviation;
        private string _strTimeZoneAbbreviationNatal;
        private string _strNatalTimeZoneAbbreviation;
        private bool _initialisation;
        private bool _fromActivated;
        private bool _refreshAspects;
        private bool _ignoreRefreshing;
        private bool _boolStop;
        private bool _plus;
        private bool _minus;
        private bool _boolFinished;
        private double _sleepSpeed;
        private bool _boolAlwaysRefreshAspects;
        private bool _traditionalAspectDisplay;
        private bool _doneAspectTraditionalGrid;
        private bool _doneLoadedAspectsFile;
        private bool _colColumnPlanets;
        private string[] _columnSelected;
        private string[] _expandedColumn;
        private string[] _expandedChildColumn;
        private string _sortingPropertyName;
        private string _sortingRemember;
        private double[] _aspectSelected;
        private int[] _ptsSelected;
        private double[] _natalPtsSelectedValue;
        private string[] _natalPtsMidPointglyph;
        private string[] _natalPtsNatalName;
        private System.Drawing.Pen[] _linePen;
        private System.Drawing.SolidBrush _redColour;
        private System.Drawing.SolidBrush _moonColour;
        private System.Drawing.SolidBrush _saturnColour;
        private System.Drawing.SolidBrush _jupiterColour;
        private System.Drawing.Color _redColourAspect;
        private System.Drawing.Color _moonColourAspect;
        private System.Drawing.Color _saturnColourAspect;
        private System.Drawing.Color _jupiterColourAspect;
        private int _intX;
        private int _plAspectx;
        private int _pLaspecty;
        private int _intY;
        private string _layoutFileName;
        private System.ComponentModel.BindingList<yearSR> _InstanceOfyearSR;
        private List<listOfHousePositionOnce> _instancelistOfHousePositionOnce;
        private List<TransitsToNatal.listOfNatalAspectsResultsOnce> _newlistOfNatalAspectsResults;
        private List<TransitsToNatal.listOfNatalAspectsResultsOnce> _extraNewListAspectsSorted;
        private List<TransitsToNatal.astroEvents> FilterCIT;

        /// <summary>
        /// Rebinds the aspect record grid to the aspects of the last calculation, keeping the rows
        /// that pass the aspect, point 1/2, separation and applying/separating filters, formats it,
        /// and refills the traditional grid when that view is shown.
        /// </summary>
        private void RefreshAstroChartAspectGrid()
        {
            GetAspects();
            var aspectGlyphs = new List<string>();
            if (_aspectSelected != null)
            {
                foreach (double aspect in _aspectSelected)
                {
                    aspectGlyphs.Add(CalcSelectedAspects.calcSelectedAspects.GetAspectFont(aspect, false));
                }
            }

            var allPoint1 = GetPointGlyphs(RadGroupBoxFilterAspectsPoint1, false);
            var point1 = GetPointGlyphs(RadGroupBoxFilterAspectsPoint1, true);
            var allPoint2 = GetPointGlyphs(RadGroupBoxFilterAspectsPoint2, false);
            var point2 = GetPointGlyphs(RadGroupBoxFilterAspectsPoint2, true);
            double lowerLimit = (double)RadSpinEditorLowerLimit.Value;
            double higherLimit = (double)RadSpinEditorHigherLimit.Value;
            astroFinance.ExtraNewList.Clear();
            foreach (TransitsToNatal.listOfNatalAspectsResultsOnce aspect in astroFinance.NewaddlistOfNatalAspectsResultsOnce)
            {
                if (!aspectGlyphs.Contains(aspect.AspectNameorGlyph))
                {
                    continue;
                }
                if (allPoint1.Contains(aspect.TransitingPointNameorGlyph) && !point1.Contains(aspect.TransitingPointNameorGlyph))
                {
                    continue;
                }
                if (allPoint2.Contains(aspect.NatalPointNameorGyph) && !point2.Contains(aspect.NatalPointNameorGyph))
                {
                    continue;
                }
                if (RadCheckBoxSeparation.IsChecked && (aspect.Separation < lowerLimit || aspect.Separation > higherLimit))
                {
                    continue;
                }
                astroFinance.ExtraNewList.Add(aspect);
            }

            // ":" marks an applying aspect and "]" a separating one.
            GetApplyingSeparatingForAspectRecordGrid();
            if (!RadMenuItemSeparatingOnly.IsChecked)
            {
                astroFinance.ExtraNewList.RemoveAll(p => p.SeparationString != null && p.SeparationString.Contains("]"));
            }
            if (!RadMenuItemApplyingOnly.IsChecked)
            {
                astroFinance.ExtraNewList.RemoveAll(p => p.SeparationString != null && p.SeparationString.Contains(":"));
            }

            RadGridViewNatalAspects.DataSource = null;
            RadGridViewNatalAspects.DataSource = astroFinance.ExtraNewList;
            FormatAspectGrid(RadGridViewNatalAspects);
            if (RadMenuItemTraditionalAspectGrid.IsChecked)
            {
                TraditionalAspects();
            }
        }

        /// <summary>
        /// The glyphs of the point check boxes in a filter group, all of them or only those checked
        /// and enabled. The boxes are named after the planets enum (SE_SUN and SunCheckBox for the
        /// Sun, SE_ASC, SE_MC and SE_VERTEX for 100 to 102), with "_N" on some of them.
        /// </summary>
        private List<string> GetPointGlyphs(RadGroupBox pointGroup, bool checkedOnly)
        {
            var glyphs = new List<string>();
            foreach (Control ctl in pointGroup.Controls)
            {
                var cbox = ctl as RadCheckBox;
                if (cbox == null || !(cbox.Name.StartsWith("SE_") || cbox.Name == "SunCheckBox") || (checkedOnly && !(cbox.IsChecked && cbox.Enabled)))
                {
                    continue;
                }
                string point = cbox.Name.EndsWith("_N") ? cbox.Name.Remove(cbox.Name.Length - 2) : cbox.Name;
                double value = point == "SE_SUN" || point == "SunCheckBox" ? 0 : point == "SE_ASC" ? 100 : point == "SE_MC" ? 101 : point == "SE_VERTEX" ? 102 : (int)Enum.Parse(typeof(astroChartCalcs.planets), point);
                glyphs.Add(CalcSelectedAspects.calcSelectedAspects.get_planet_font2(value));
            }
            return glyphs;
        }
    }
}
