/*
 * Builds the main window: a menu bar above a six-column table that holds the chart preview panel,
 * the chart list grid, a column of buttons and a status strip.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Management;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Themes;
using Telerik.WinControls.UI;

namespace GARRITIX.PelveVio
{
    public partial class frmAstroMain : Telerik.WinControls.UI.RadForm
    {

        /// <summary>
        /// All controls are created first. Initialisation and layout are then suspended while
        /// properties and nesting are set, and resumed at the end so layout is worked out with
        /// every setting in place.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAstroMain));
            this.Office2010BlackTheme1 = new Telerik.WinControls.Themes.Office2010BlackTheme();
            this.RadTextBox2 = new Telerik.WinControls.UI.RadTextBox();
            this.RadTextBox1 = new Telerik.WinControls.UI.RadTextBox();
            this.RadContextMenuAstroChart = new Telerik.WinControls.UI.RadContextMenu(this.components);
            this.RadMenuContextChartBackColour = new Telerik.WinControls.UI.RadMenuItem();
            this.RadContextMenuManager1 = new Telerik.WinControls.UI.RadContextMenuManager();
            this.PanelAstroMain = new Telerik.WinControls.UI.RadPanel();
            this.RadListViewAstroCharts = new Telerik.WinControls.UI.RadGridView();
            this.RadButtonAstroNatalAspects = new Telerik.WinControls.UI.RadButton();
            this.TableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.RadRadioButtonAllCharts = new Telerik.WinControls.UI.RadRadioButton();
            this.RadRadioButtonFinancialCharts = new Telerik.WinControls.UI.RadRadioButton();
            this.RadRadioButtonAstroCharts = new Telerik.WinControls.UI.RadRadioButton();
            this.RadContextMenuAstrChartsListView = new Telerik.WinControls.UI.RadContextMenu(this.components);
            this.RadMenuItemDeleteChartFromList = new Telerik.WinControls.UI.RadMenuItem();
            this.RadMenuItemEditMainChartDetails = new Telerik.WinControls.UI.RadMenuItem();
            this.RadMenuItemRetain = new Telerik.WinControls.UI.RadMenuItem();
            this.RadMenuItemAutoLoad = new Telerik.WinControls.UI.RadMenuItem();
            this.RadColorDialogAstroChart = new Telerik.WinControls.RadColorDialog();
            this.Office2007SilverTheme1 = new Telerik.WinControls.Themes.Office2007SilverTheme();
            this.Office2010SilverTheme1 = new Telerik.WinControls.Themes.Office2010SilverTheme();
            this.DesertTheme1 = new Telerik.WinControls.Themes.DesertTheme();
            this.BreezeTheme1 = new Telerik.WinControls.Themes.BreezeTheme();
            this.AquaTheme1 = new Telerik.WinControls.Themes.AquaTheme();
            this.TelerikMetroTheme1 = new Telerik.WinControls.Themes.TelerikMetroTheme();
            this.Windows7Theme1 = new Telerik.WinControls.Themes.Windows7Theme();
            this.HighContrastBlackTheme1 = new Telerik.WinControls.Themes.HighContrastBlackTheme();
            this.Office2010BlueTheme1 = new Telerik.WinControls.Themes.Office2010BlueTheme();
            this.CustomShape1 = new Telerik.WinControls.OldShapeEditor.CustomShape();
            this.RadMenuButtonItem3 = new Telerik.WinControls.UI.RadMenuButtonItem();
            this.RadOffice2007ScreenTipElement1 = new Telerik.WinControls.UI.RadOffice2007ScreenTipElement();
            this.RadOffice2007ScreenTipElement2 = new Telerik.WinControls.UI.RadOffice2007ScreenTipElement();
            this.Office2013LightTheme1 = new Telerik.WinControls.Themes.Office2013LightTheme();
            this.Office2013DarkTheme1 = new Telerik.WinControls.Themes.Office2013DarkTheme();
            this.VisualStudio2012DarkTheme1 = new Telerik.WinControls.Themes.VisualStudio2012DarkTheme();
            this.TelerikMetroBlueTheme1 = new Telerik.WinControls.Themes.TelerikMetroBlueTheme();
            this.VisualStudio2012LightTheme1 = new Telerik.WinControls.Themes.VisualStudio2012LightTheme();
            this.CommandBarStripElement2 = new Telerik.WinControls.UI.CommandBarStripElement();
            this.TableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.RadTextBoxPreview = new Telerik.WinControls.UI.RadTextBox();
            this.TableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.RadTextBoxChartList = new Telerik.WinControls.UI.RadTextBox();
            this.TableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.RadDropDownButtonHelp = new Telerik.WinControls.UI.RadDropDownButton();
            this.RadMenuHeaderItem1 = new Telerik.WinControls.UI.RadMenuHeaderItem();
            this.RadMenuSeparatorItem1 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
            this.RadMenuItemMainMenuHelp = new Telerik.WinControls.UI.RadMenuItem();
            this.RadMenuItem2 = new Telerik.WinControls.UI.RadMenuItem();
            this.RadMenuSeparatorItem2 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
            this.RadMenuItemOverviewHelp = new Telerik.WinControls.UI.RadMenuItem();
            this.RadMenuItemAspectsSymbols = new Telerik.WinControls.UI.RadMenuItem();
            this.RadMenuItemGettingStartedHelp = new Telerik.WinControls.UI.RadMenuItem();
            this.RadMenuItemFAQHelp = new Telerik.WinControls.UI.RadMenuItem();
            this.RadMenuItemDeleteAnAstroFile = new Telerik.WinControls.UI.RadMenuItem();
            this.RadMenuItemImportSolarFireCharts = new Telerik.WinControls.UI.RadMenuItem();
            this.RadButtonAutoLoad = new Telerik.WinControls.UI.RadButton();
            this.RadButtonEditChart = new Telerik.WinControls.UI.RadButton();
            this.RadButtonRetain = new Telerik.WinControls.UI.RadButton();
            this.RadCheckBoxColourAstroGlyphs = new Telerik.WinControls.UI.RadCheckBox();
            this.TableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.RadRadioButtonHelio = new Telerik.WinControls.UI.RadRadioButton();
            this.RadRadioButtonGeo = new Telerik.WinControls.UI.RadRadioButton();
            this.RadButtonDeleteChartFromList = new Telerik.WinControls.UI.RadButton();
            this.RadButtonViewAstroChart = new Telerik.WinControls.UI.RadButton();
            this.RadButtonExitAC = new Telerik.WinControls.UI.RadButton();
            this.RadCheckBoxAspectLines = new Telerik.WinControls.UI.RadCheckBox();
            this.TableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.TableLayoutPanelSelectedChart = new System.Windows.Forms.TableLayoutPanel();
            this.RadButtonScreenResolution = new Telerik.WinControls.UI.RadButton();
            this.TableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.RadStatusStrip1 = new Telerik.WinControls.UI.RadStatusStrip();
            this.RadLabelElement1 = new Telerik.WinControls.UI.RadLabelElement();
            this.RadStatusBarPanelElementAutoLoadMRU = new Telerik.WinControls.UI.RadStatusBarPanelElement();
            this.RadCheckBoxElementAutoLoadMRU = new Telerik.WinControls.UI.RadCheckBoxElement();
            this.RadMenuItem26 = new Telerik.WinControls.UI.RadMenuItem();
            this.RadMenuItem27 = new Telerik.WinControls.UI.RadMenuItem();
            this.RadMenuItem28 = new Telerik.WinControls.UI.RadMenuItem();
            this.RadOffice2007ScreenTipElement3 = new Telerik.WinControls.UI.RadOffice2007ScreenTipElement();
            this.RadOffice2007ScreenTipElement4 = new Telerik.WinControls.UI.RadOffice2007ScreenTipElement();
            this.RadMenuItem1 = new Telerik.WinControls.UI.RadMenuItem();
            this.HelpProvider = new System.Windows.Forms.HelpProvider();
            this.RadMenuItemNewFile = new Telerik.WinControls.UI.RadMenuItem();
            this.RadMenuItemNewAstro = new Telerik.WinControls.UI.RadMenuItem();
            this.RadMenuItemOpenFile = new Telerik.WinControls.UI.RadMenuItem();
            this.RadMenuItemOpenAstroChart = new Telerik.WinControls.UI.RadMenuItem();
            this.RadMenuItemOpenFinancialChart = new Telerik.WinControls.UI.RadMenuItem();
            this.RadMenuItemFinancialChartWindow = new Telerik.WinControls.UI.RadMenuItem();
            this.RadMenuItemAspectsWindow = new Telerik.WinControls.UI.RadMenuItem();
            this.RadMenuItemAnalysisWindow = new Telerik.WinControls.UI.RadMenuItem();
            this.RadMenuItemDataInspectorWindow = new Telerik.WinControls.UI.RadMenuItem();
            this.RadMenuItemAllPreferences = new Telerik.WinControls.UI.RadMenuItem();
            this.RadMenuItemImportData = new Telerik.WinControls.UI.RadMenuItem();
            this.RadMenuHeaderItemFinancialImport = new Telerik.WinControls.UI.RadMenuHeaderItem();
            this.RadMenuItemImportFromYahoo = new Telerik.WinControls.UI.RadMenuItem();
            this.RadMenuItemAllYahooData = new Telerik.WinControls.UI.RadMenuItem();
            this.RadMenuItemLatestYahooData = new Telerik.WinControls.UI.RadMenuItem();
            this.RadMenuItemImportCSV = new Telerik.WinControls.UI.RadMenuItem();
            this.RadMenuItemAllCSVData = new Telerik.WinControls.UI.RadMenuItem();
            this.RadMenuItemLatestCSVData = new Telerik.WinControls.UI.RadMenuItem();
            this.RadMenuHeaderItemAstroImport = new Telerik.WinControls.UI.RadMenuHeaderItem();
            this.RadMenuItemImportSolarFire = new Telerik.WinControls.UI.RadMenuItem();
            this.RadMenuItemImportTropicalSkies = new Telerik.WinControls.UI.RadMenuItem();
            this.RadMenuItemTheme = new Telerik.WinControls.UI.RadMenuItem();
            this.RadMenuItemHelp = new Telerik.WinControls.UI.RadMenuItem();
            this.RadMenuItemToHelp = new Telerik.WinControls.UI.RadMenuItem();
            this.RadMenuItemAboutPelveVio = new Telerik.WinControls.UI.RadMenuItem();
            this.RadMenuSeparatorItem3 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
            this.RadMenuHeaderItem2 = new Telerik.WinControls.UI.RadMenuHeaderItem();
            this.RadMenuSeparatorItem4 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
            this.mnuActDeact = new Telerik.WinControls.UI.RadMenuItem();
            this.RadMenuMain = new Telerik.WinControls.UI.RadMenu();
            this.RadMenuItem3 = new Telerik.WinControls.UI.RadMenuItem();
            this.RadMenuItem4 = new Telerik.WinControls.UI.RadMenuItem();
            this.RadMenuItem5 = new Telerik.WinControls.UI.RadMenuItem();
            this.RadMenuItem6 = new Telerik.WinControls.UI.RadMenuItem();
            this.RadMenuItem7 = new Telerik.WinControls.UI.RadMenuItem();
            this.Windows8Theme1 = new Telerik.WinControls.Themes.Windows8Theme();
            ((System.ComponentModel.ISupportInitialize)(this.RadTextBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadTextBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelAstroMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadListViewAstroCharts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadListViewAstroCharts.MasterTemplate)).BeginInit();
            this.RadListViewAstroCharts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadButtonAstroNatalAspects)).BeginInit();
            this.TableLayoutPanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadRadioButtonAllCharts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadRadioButtonFinancialCharts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadRadioButtonAstroCharts)).BeginInit();
            this.TableLayoutPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadTextBoxPreview)).BeginInit();
            this.TableLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadTextBoxChartList)).BeginInit();
            this.TableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadDropDownButtonHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadButtonAutoLoad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadButtonEditChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadButtonRetain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadCheckBoxColourAstroGlyphs)).BeginInit();
            this.TableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadRadioButtonHelio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadRadioButtonGeo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadButtonDeleteChartFromList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadButtonViewAstroChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadButtonExitAC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadCheckBoxAspectLines)).BeginInit();
            this.TableLayoutPanel1.SuspendLayout();
            this.TableLayoutPanelSelectedChart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadButtonScreenResolution)).BeginInit();
            this.TableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadStatusStrip1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadMenuMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();

            // 
            // RadTextBox2
            // 
            this.RadTextBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RadTextBox2.Location = new System.Drawing.Point(866, 58);
            this.RadTextBox2.Name = "RadTextBox2";
            this.RadTextBox2.Size = new System.Drawing.Size(252, 18);
            this.RadTextBox2.TabIndex = 8;
            this.RadTextBox2.TabStop = false;
            this.RadTextBox2.Text = "                                 Charts";
            // 
            // RadTextBox1
            // 
            this.RadTextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RadTextBox1.Location = new System.Drawing.Point(250, 58);
            this.RadTextBox1.Name = "RadTextBox1";
            this.RadTextBox1.Size = new System.Drawing.Size(469, 20);
            this.RadTextBox1.TabIndex = 7;
            this.RadTextBox1.TabStop = false;
            this.RadTextBox1.Text = "                                                       Chart Preview";
            // 
            // RadContextMenuAstroChart
            // 
            this.RadContextMenuAstroChart.Items.AddRange(new Telerik.WinControls.RadItem[] { this.RadMenuContextChartBackColour });

            // 
            // RadMenuContextChartBackColour
            // 
            this.RadMenuContextChartBackColour.AccessibleDescription = "Chart Back Colour";
            this.RadMenuContextChartBackColour.AccessibleName = "Chart Back Colour";
            this.RadMenuContextChartBackColour.Name = "RadMenuContextChartBackColour";
            this.RadMenuContextChartBackColour.Text = "Chart Back Colour";
            // 
            // PanelAstroMain
            // 
            this.RadContextMenuManager1.SetRadContextMenu(this.PanelAstroMain, this.RadContextMenuAstroChart);
            this.PanelAstroMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelAstroMain.Location = new System.Drawing.Point(5, 5);
            this.PanelAstroMain.Name = "PanelAstroMain";
            this.PanelAstroMain.Size = new System.Drawing.Size(642, 484);
            this.PanelAstroMain.TabIndex = 10;
            // 
            // RadListViewAstroCharts
            // 
            this.RadListViewAstroCharts.Controls.Add(this.RadButtonAstroNatalAspects);
            this.RadListViewAstroCharts.Controls.Add(this.TableLayoutPanel7);
            this.RadContextMenuManager1.SetRadContextMenu(this.RadListViewAstroCharts, this.RadContextMenuAstrChartsListView);
            this.RadListViewAstroCharts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RadListViewAstroCharts.Location = new System.Drawing.Point(3, 3);
            this.RadListViewAstroCharts.MasterTemplate.AllowCellContextMenu = false;
            this.RadListViewAstroCharts.Name = "RadListViewAstroCharts";
            this.RadListViewAstroCharts.Size = new System.Drawing.Size(433, 488);
            this.RadListViewAstroCharts.TabIndex = 1;
            this.RadListViewAstroCharts.TabStop = false;
            this.RadListViewAstroCharts.Text = "RadListViewAstroCharts";
            this.RadListViewAstroCharts.AutoScroll = true;
            // 
            // RadButtonAstroNatalAspects
            // 
            this.RadButtonAstroNatalAspects.Image = My.Resources.Resources.aspected_black28;
            this.RadButtonAstroNatalAspects.Location = new System.Drawing.Point(243, 281);
            this.RadButtonAstroNatalAspects.Name = "RadButtonAstroNatalAspects";
            this.RadButtonAstroNatalAspects.Size = new System.Drawing.Size(158, 28);
            this.RadButtonAstroNatalAspects.TabIndex = 20;
            this.RadButtonAstroNatalAspects.TabStop = false;
            this.RadButtonAstroNatalAspects.Text = "Aspects";
            this.RadButtonAstroNatalAspects.Visible = false;
            // 
            // TableLayoutPanel7
            // 
            this.TableLayoutPanel7.ColumnCount = 2;
            this.TableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 51.26582F));
            this.TableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 48.73418F));
            this.TableLayoutPanel7.Controls.Add(this.RadRadioButtonAllCharts, 0, 0);
            this.TableLayoutPanel7.Controls.Add(this.RadRadioButtonFinancialCharts, 0, 1);
            this.TableLayoutPanel7.Controls.Add(this.RadRadioButtonAstroCharts, 1, 1);
            this.TableLayoutPanel7.Location = new System.Drawing.Point(242, 315);
            this.TableLayoutPanel7.Name = "TableLayoutPanel7";
            this.TableLayoutPanel7.RowCount = 2;
            this.TableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 52.77778F));
            this.TableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 47.22222F));
            this.TableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TableLayoutPanel7.Size = new System.Drawing.Size(159, 57);
            this.TableLayoutPanel7.TabIndex = 19;
            this.TableLayoutPanel7.Visible = false;
            // 
            // RadRadioButtonAllCharts
            // 
            this.RadRadioButtonAllCharts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RadRadioButtonAllCharts.Location = new System.Drawing.Point(3, 3);
            this.RadRadioButtonAllCharts.Name = "RadRadioButtonAllCharts";
            this.RadRadioButtonAllCharts.RootElement.StretchHorizontally = true;
            this.RadRadioButtonAllCharts.RootElement.StretchVertically = true;
            this.RadRadioButtonAllCharts.Size = new System.Drawing.Size(75, 24);
            this.RadRadioButtonAllCharts.TabIndex = 0;
            this.RadRadioButtonAllCharts.Text = "All";
            // 
            // RadRadioButtonFinancialCharts
            // 
            this.RadRadioButtonFinancialCharts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RadRadioButtonFinancialCharts.Location = new System.Drawing.Point(3, 33);
            this.RadRadioButtonFinancialCharts.Name = "RadRadioButtonFinancialCharts";
            this.RadRadioButtonFinancialCharts.RootElement.StretchHorizontally = true;
            this.RadRadioButtonFinancialCharts.RootElement.StretchVertically = true;
            this.RadRadioButtonFinancialCharts.Size = new System.Drawing.Size(75, 21);
            this.RadRadioButtonFinancialCharts.TabIndex = 1;
            this.RadRadioButtonFinancialCharts.Text = "Financial";
            // 
            // RadRadioButtonAstroCharts
            // 
            this.RadRadioButtonAstroCharts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RadRadioButtonAstroCharts.Location = new System.Drawing.Point(84, 33);
            this.RadRadioButtonAstroCharts.Name = "RadRadioButtonAstroCharts";
            this.RadRadioButtonAstroCharts.RootElement.StretchHorizontally = true;
            this.RadRadioButtonAstroCharts.RootElement.StretchVertically = true;
            this.RadRadioButtonAstroCharts.Size = new System.Drawing.Size(72, 21);
            this.RadRadioButtonAstroCharts.TabIndex = 2;
            this.RadRadioButtonAstroCharts.Text = "Astro      ";
            // 
            // RadContextMenuAstrChartsListView
            // 
            this.RadContextMenuAstrChartsListView.Items.AddRange(new Telerik.WinControls.RadItem[] { this.RadMenuItemDeleteChartFromList, this.RadMenuItemEditMainChartDetails, this.RadMenuItemRetain, this.RadMenuItemAutoLoad });

            // 
            // RadMenuItemDeleteChartFromList
            // 
            this.RadMenuItemDeleteChartFromList.AccessibleDescription = "Delete Chart from List";
            this.RadMenuItemDeleteChartFromList.AccessibleName = "Delete Chart from List";
            this.RadMenuItemDeleteChartFromList.Name = "RadMenuItemDeleteChartFromList";
            this.RadMenuItemDeleteChartFromList.Text = "Delete Chart from List";
            // 
            // RadMenuItemEditMainChartDetails
            // 
            this.RadMenuItemEditMainChartDetails.AccessibleDescription = "Edit Chart Main Details...";
            this.RadMenuItemEditMainChartDetails.AccessibleName = "Edit Chart Main Details...";
            this.RadMenuItemEditMainChartDetails.Name = "RadMenuItemEditMainChartDetails";
            this.RadMenuItemEditMainChartDetails.Text = "Edit Astro Chart Details...";
            // 
            // RadMenuItemRetain
            // 
            this.RadMenuItemRetain.AccessibleDescription = "Retain";
            this.RadMenuItemRetain.AccessibleName = "Retain";
            this.RadMenuItemRetain.Name = "RadMenuItemRetain";
            this.RadMenuItemRetain.Text = "Retain";
            // 
            // RadMenuItemAutoLoad
            // 
            this.RadMenuItemAutoLoad.AccessibleDescription = "Auto Load";
            this.RadMenuItemAutoLoad.AccessibleName = "Auto Load";
            this.RadMenuItemAutoLoad.Name = "RadMenuItemAutoLoad";
            this.RadMenuItemAutoLoad.Text = "Auto Load";
            // 
            // RadColorDialogAstroChart
            // 
            this.RadColorDialogAstroChart.Icon = (System.Drawing.Icon)resources.GetObject("RadColorDialogAstroChart.Icon");
            this.RadColorDialogAstroChart.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.RadColorDialogAstroChart.SelectedColor = System.Drawing.Color.Red;
            this.RadColorDialogAstroChart.SelectedHslColor = Telerik.WinControls.HslColor.FromAhsl(0.0d, 1.0d, 1.0d);
            this.CustomShape1.Dimension = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // RadMenuButtonItem3
            // 
            this.RadMenuButtonItem3.AccessibleDescription = " ";
            this.RadMenuButtonItem3.AccessibleName = " ";
            this.RadMenuButtonItem3.AutoSize = false;
            this.RadMenuButtonItem3.Bounds = new System.Drawing.Rectangle(0, 0, 28, 28);
            this.RadMenuButtonItem3.ButtonElement.AccessibleDescription = " ";
            this.RadMenuButtonItem3.ButtonElement.AccessibleName = " ";
            this.RadMenuButtonItem3.MaxSize = new System.Drawing.Size(28, 28);
            this.RadMenuButtonItem3.Name = "RadMenuButtonItem3";
            this.RadMenuButtonItem3.Shape = null;
            this.RadMenuButtonItem3.StretchHorizontally = true;
            this.RadMenuButtonItem3.StretchVertically = true;
            this.RadMenuButtonItem3.Text = " ";
            // 
            // RadOffice2007ScreenTipElement1
            // 
            this.RadOffice2007ScreenTipElement1.Description = "Override this property and provide custom screentip template description in Desi" + "gnTime.";
            this.RadOffice2007ScreenTipElement1.Name = "RadOffice2007ScreenTipElement1";
            this.RadOffice2007ScreenTipElement1.TemplateType = null;
            this.RadOffice2007ScreenTipElement1.TipSize = new System.Drawing.Size(210, 50);
            // 
            // RadOffice2007ScreenTipElement2
            // 
            this.RadOffice2007ScreenTipElement2.Description = "Override this property and provide custom screentip template description in Desi" + "gnTime.";
            this.RadOffice2007ScreenTipElement2.Name = "RadOffice2007ScreenTipElement2";
            this.RadOffice2007ScreenTipElement2.TemplateType = null;
            this.RadOffice2007ScreenTipElement2.TipSize = new System.Drawing.Size(210, 50);
            // 
            // CommandBarStripElement2
            // 
            this.CommandBarStripElement2.DisplayName = "CommandBarStripElement2";
            this.CommandBarStripElement2.Name = "CommandBarStripElement2";
            // 
            // TableLayoutPanel6
            // 
            this.TableLayoutPanel6.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Outset;
            this.TableLayoutPanel6.ColumnCount = 1;
            this.TableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.0F));
            this.TableLayoutPanel6.Controls.Add(this.RadTextBoxPreview, 0, 0);
            this.TableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TableLayoutPanel6.Location = new System.Drawing.Point(53, 61);
            this.TableLayoutPanel6.Name = "TableLayoutPanel6";
            this.TableLayoutPanel6.RowCount = 1;
            this.TableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50.0F));
            this.TableLayoutPanel6.Size = new System.Drawing.Size(652, 36);
            this.TableLayoutPanel6.TabIndex = 18;
            // 
            // RadTextBoxPreview
            // 
            this.RadTextBoxPreview.AutoSize = false;
            this.RadTextBoxPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RadTextBoxPreview.Enabled = false;
            this.RadTextBoxPreview.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.RadTextBoxPreview.Location = new System.Drawing.Point(5, 5);
            this.RadTextBoxPreview.Multiline = true;
            this.RadTextBoxPreview.Name = "RadTextBoxPreview";
            this.RadTextBoxPreview.RootElement.Enabled = false;
            this.RadTextBoxPreview.Size = new System.Drawing.Size(642, 26);
            this.RadTextBoxPreview.TabIndex = 20;
            this.RadTextBoxPreview.TabStop = false;
            this.RadTextBoxPreview.Text = "Selected Chart - Preview";
            this.RadTextBoxPreview.TextAlign = HorizontalAlignment.Center;
            this.RadTextBoxPreview.ReadOnly = true;
            // 
            // TableLayoutPanel5
            // 
            this.TableLayoutPanel5.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Outset;
            this.TableLayoutPanel5.ColumnCount = 1;
            this.TableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.0F));
            this.TableLayoutPanel5.Controls.Add(this.RadTextBoxChartList, 0, 0);
            this.TableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TableLayoutPanel5.Location = new System.Drawing.Point(726, 61);
            this.TableLayoutPanel5.Name = "TableLayoutPanel5";
            this.TableLayoutPanel5.RowCount = 1;
            this.TableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50.0F));
            this.TableLayoutPanel5.Size = new System.Drawing.Size(439, 36);
            this.TableLayoutPanel5.TabIndex = 17;
            // 
            // RadTextBoxChartList
            // 
            this.RadTextBoxChartList.AutoSize = false;
            this.RadTextBoxChartList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RadTextBoxChartList.Enabled = false;
            this.RadTextBoxChartList.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.RadTextBoxChartList.Location = new System.Drawing.Point(5, 5);
            this.RadTextBoxChartList.Multiline = true;
            this.RadTextBoxChartList.Name = "RadTextBoxChartList";
            this.RadTextBoxChartList.RootElement.Enabled = false;
            this.RadTextBoxChartList.Size = new System.Drawing.Size(429, 26);
            this.RadTextBoxChartList.TabIndex = 21;
            this.RadTextBoxChartList.Text = "Chart List";
            this.RadTextBoxChartList.TextAlign = HorizontalAlignment.Center;
            this.RadTextBoxChartList.ReadOnly = true;
            // 
            // TableLayoutPanel4
            // 
            this.TableLayoutPanel4.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Inset;
            this.TableLayoutPanel4.ColumnCount = 1;
            this.TableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100.0F));
            this.TableLayoutPanel4.Controls.Add(this.RadDropDownButtonHelp, 0, 9);
            this.TableLayoutPanel4.Controls.Add(this.RadButtonAutoLoad, 0, 2);
            this.TableLayoutPanel4.Controls.Add(this.RadButtonEditChart, 0, 0);
            this.TableLayoutPanel4.Controls.Add(this.RadButtonRetain, 0, 3);
            this.TableLayoutPanel4.Controls.Add(this.RadCheckBoxColourAstroGlyphs, 0, 5);
            this.TableLayoutPanel4.Controls.Add(this.TableLayoutPanel2, 0, 4);
            this.TableLayoutPanel4.Controls.Add(this.RadButtonDeleteChartFromList, 0, 1);
            this.TableLayoutPanel4.Controls.Add(this.RadButtonViewAstroChart, 0, 7);
            this.TableLayoutPanel4.Controls.Add(this.RadButtonExitAC, 0, 8);
            this.TableLayoutPanel4.Controls.Add(this.RadCheckBoxAspectLines, 0, 6);
            this.TableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TableLayoutPanel4.Location = new System.Drawing.Point(1171, 103);
            this.TableLayoutPanel4.Name = "TableLayoutPanel4";
            this.TableLayoutPanel4.RowCount = 10;
            this.TableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10.0F));
            this.TableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10.0F));
            this.TableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10.0F));
            this.TableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10.0F));
            this.TableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10.0F));
            this.TableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10.0F));
            this.TableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10.0F));
            this.TableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10.0F));
            this.TableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10.0F));
            this.TableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10.0F));
            this.TableLayoutPanel4.Size = new System.Drawing.Size(169, 494);
            this.TableLayoutPanel4.TabIndex = 9;
            // 
            // RadDropDownButtonHelp
            // 
            this.RadDropDownButtonHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RadDropDownButtonHelp.Image = My.Resources.Resources.question;
            this.RadDropDownButtonHelp.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.RadDropDownButtonHelp.Items.AddRange(new Telerik.WinControls.RadItem[] { this.RadMenuHeaderItem1, this.RadMenuSeparatorItem1, this.RadMenuItemMainMenuHelp, this.RadMenuSeparatorItem2, this.RadMenuItemOverviewHelp, this.RadMenuItemAspectsSymbols, this.RadMenuItemGettingStartedHelp, this.RadMenuItemFAQHelp, this.RadMenuItemDeleteAnAstroFile, this.RadMenuItemImportSolarFireCharts });
            this.RadDropDownButtonHelp.Location = new System.Drawing.Point(5, 446);
            this.RadDropDownButtonHelp.Name = "RadDropDownButtonHelp";
            this.RadDropDownButtonHelp.Size = new System.Drawing.Size(159, 43);
            this.RadDropDownButtonHelp.TabIndex = 270;
            this.RadDropDownButtonHelp.TabStop = false;
            this.RadDropDownButtonHelp.TextImageRelation = TextImageRelation.ImageAboveText;

            // 
            // RadMenuHeaderItem1
            // 
            this.RadMenuHeaderItem1.AccessibleDescription = "Help";
            this.RadMenuHeaderItem1.AccessibleName = "Help";
            this.RadMenuHeaderItem1.Name = "RadMenuHeaderItem1";
            this.RadMenuHeaderItem1.Text = "Help";
            // 
            // RadMenuSeparatorItem1
            // 
            this.RadMenuSeparatorItem1.AccessibleDescription = "RadMenuSeparatorItem1";
            this.RadMenuSeparatorItem1.AccessibleName = "RadMenuSeparatorItem1";
            this.RadMenuSeparatorItem1.Name = "RadMenuSeparatorItem1";
            this.RadMenuSeparatorItem1.Text = "RadMenuSeparatorItem1";
            // 
            // RadMenuItemMainMenuHelp
            // 
            this.RadMenuItemMainMenuHelp.AccessibleDescription = "This window - Main Menu";
            this.RadMenuItemMainMenuHelp.AccessibleName = "This window - Main Menu";
            this.RadMenuItemMainMenuHelp.Items.AddRange(new Telerik.WinControls.RadItem[] { this.RadMenuItem2 });
            this.RadMenuItemMainMenuHelp.Name = "RadMenuItemMainMenuHelp";
            this.RadMenuItemMainMenuHelp.Text = "This window - Main Menu";
            // 
            // RadMenuItem2
            // 
            this.RadMenuItem2.AccessibleDescription = "RadMenuItem2";
            this.RadMenuItem2.AccessibleName = "RadMenuItem2";
            this.RadMenuItem2.Name = "RadMenuItem2";
            this.RadMenuItem2.Text = "RadMenuItem2";
            // 
            // RadMenuSeparatorItem2
            // 
            this.RadMenuSeparatorItem2.AccessibleDescription = "RadMenuSeparatorItem2";
            this.RadMenuSeparatorItem2.AccessibleName = "RadMenuSeparatorItem2";
            this.RadMenuSeparatorItem2.Name = "RadMenuSeparatorItem2";
            this.RadMenuSeparatorItem2.Text = "RadMenuSeparatorItem2";
            // 
            // RadMenuItemOverviewHelp
            // 
            this.RadMenuItemOverviewHelp.AccessibleDescription = "Overview";
            this.RadMenuItemOverviewHelp.AccessibleName = "Overview";
            this.RadMenuItemOverviewHelp.Name = "RadMenuItemOverviewHelp";
            this.RadMenuItemOverviewHelp.Text = "Overview";
            // 
            // RadMenuItemAspectsSymbols
            // 
            this.RadMenuItemAspectsSymbols.AccessibleDescription = "Aspects/Symbols";
            this.RadMenuItemAspectsSymbols.AccessibleName = "Aspects/Symbols";
            this.RadMenuItemAspectsSymbols.Name = "RadMenuItemAspectsSymbols";
            this.RadMenuItemAspectsSymbols.Text = "Aspects/Symbols";
            // 
            // RadMenuItemGettingStartedHelp
            // 
            this.RadMenuItemGettingStartedHelp.AccessibleDescription = "Getting Started";
            this.RadMenuItemGettingStartedHelp.AccessibleName = "Getting Started";
            this.RadMenuItemGettingStartedHelp.Name = "RadMenuItemGettingStartedHelp";
            this.RadMenuItemGettingStartedHelp.Text = "Getting Started - creating a Natal Chart";
            // 
            // RadMenuItemFAQHelp
            // 
            this.RadMenuItemFAQHelp.AccessibleDescription = "FAQ";
            this.RadMenuItemFAQHelp.AccessibleName = "FAQ";
            this.RadMenuItemFAQHelp.Name = "RadMenuItemFAQHelp";
            this.RadMenuItemFAQHelp.Text = "FAQ";
            // 
            // RadMenuItemDeleteAnAstroFile
            // 
            this.RadMenuItemDeleteAnAstroFile.AccessibleDescription = "Delete an Astro File";
            this.RadMenuItemDeleteAnAstroFile.AccessibleName = "Delete an Astro File";
            this.RadMenuItemDeleteAnAstroFile.Name = "RadMenuItemDeleteAnAstroFile";
            this.RadMenuItemDeleteAnAstroFile.Text = "Delete an Astro File";
            // 
            // RadMenuItemImportSolarFireCharts
            // 
            this.RadMenuItemImportSolarFireCharts.AccessibleDescription = "Import Solar Fire Charts";
            this.RadMenuItemImportSolarFireCharts.AccessibleName = "Import Solar Fire Charts";
            this.RadMenuItemImportSolarFireCharts.Name = "RadMenuItemImportSolarFireCharts";
            this.RadMenuItemImportSolarFireCharts.Text = "Import Solar Fire Charts";
            // 
            // RadButtonAutoLoad
            // 
            this.RadButtonAutoLoad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RadButtonAutoLoad.Location = new System.Drawing.Point(5, 103);
            this.RadButtonAutoLoad.Name = "RadButtonAutoLoad";
            this.RadButtonAutoLoad.Size = new System.Drawing.Size(159, 41);
            this.RadButtonAutoLoad.TabIndex = 17;
            this.RadButtonAutoLoad.TabStop = false;
            this.RadButtonAutoLoad.Text = "Auto Load";
            // 
            // RadButtonEditChart
            // 
            this.RadButtonEditChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RadButtonEditChart.Location = new System.Drawing.Point(5, 5);
            this.RadButtonEditChart.Name = "RadButtonEditChart";
            this.RadButtonEditChart.Size = new System.Drawing.Size(159, 41);
            this.RadButtonEditChart.TabIndex = 10;
            this.RadButtonEditChart.TabStop = false;
            this.RadButtonEditChart.Text = "Edit...";
            // 
            // RadButtonRetain
            // 
            this.RadButtonRetain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RadButtonRetain.Location = new System.Drawing.Point(5, 152);
            this.RadButtonRetain.Name = "RadButtonRetain";
            this.RadButtonRetain.Size = new System.Drawing.Size(159, 41);
            this.RadButtonRetain.TabIndex = 16;
            this.RadButtonRetain.TabStop = false;
            this.RadButtonRetain.Text = "Retain";
            // 
            // RadCheckBoxColourAstroGlyphs
            // 
            this.RadCheckBoxColourAstroGlyphs.AccessibleDescription = "Colour Astro Glyphs";
            this.RadCheckBoxColourAstroGlyphs.AccessibleName = "Colour Astro Glyphs";
            this.RadCheckBoxColourAstroGlyphs.CheckState = CheckState.Checked;
            this.RadCheckBoxColourAstroGlyphs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RadCheckBoxColourAstroGlyphs.Location = new System.Drawing.Point(5, 250);
            this.RadCheckBoxColourAstroGlyphs.Name = "RadCheckBoxColourAstroGlyphs";
            this.RadCheckBoxColourAstroGlyphs.RootElement.StretchHorizontally = true;
            this.RadCheckBoxColourAstroGlyphs.RootElement.StretchVertically = true;
            this.RadCheckBoxColourAstroGlyphs.Size = new System.Drawing.Size(159, 41);
            this.RadCheckBoxColourAstroGlyphs.TabIndex = 18;
            this.RadCheckBoxColourAstroGlyphs.TabStop = false;
            this.RadCheckBoxColourAstroGlyphs.Text = "Colour Astro Glyphs";
            this.RadCheckBoxColourAstroGlyphs.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            // 
            // TableLayoutPanel2
            // 
            this.TableLayoutPanel2.ColumnCount = 2;
            this.TableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.0F));
            this.TableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.0F));
            this.TableLayoutPanel2.Controls.Add(this.RadRadioButtonHelio, 1, 0);
            this.TableLayoutPanel2.Controls.Add(this.RadRadioButtonGeo, 0, 0);
            this.TableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TableLayoutPanel2.Location = new System.Drawing.Point(5, 201);
            this.TableLayoutPanel2.Name = "TableLayoutPanel2";
            this.TableLayoutPanel2.RowCount = 1;
            this.TableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50.0F));
            this.TableLayoutPanel2.Size = new System.Drawing.Size(159, 41);
            this.TableLayoutPanel2.TabIndex = 15;
            // 
            // RadRadioButtonHelio
            // 
            this.RadRadioButtonHelio.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RadRadioButtonHelio.Location = new System.Drawing.Point(82, 3);
            this.RadRadioButtonHelio.Name = "RadRadioButtonHelio";
            this.RadRadioButtonHelio.RootElement.StretchHorizontally = true;
            this.RadRadioButtonHelio.RootElement.StretchVertically = true;
            this.RadRadioButtonHelio.Size = new System.Drawing.Size(74, 35);
            this.RadRadioButtonHelio.TabIndex = 1;
            this.RadRadioButtonHelio.Text = "Helio";
            // 
            // RadRadioButtonGeo
            // 
            this.RadRadioButtonGeo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RadRadioButtonGeo.Location = new System.Drawing.Point(3, 3);
            this.RadRadioButtonGeo.Name = "RadRadioButtonGeo";
            this.RadRadioButtonGeo.RootElement.StretchHorizontally = true;
            this.RadRadioButtonGeo.RootElement.StretchVertically = true;
            this.RadRadioButtonGeo.Size = new System.Drawing.Size(73, 35);
            this.RadRadioButtonGeo.TabIndex = 0;
            this.RadRadioButtonGeo.Text = "Geo";
            // 
            // RadButtonDeleteChartFromList
            // 
            this.RadButtonDeleteChartFromList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RadButtonDeleteChartFromList.Location = new System.Drawing.Point(5, 54);
            this.RadButtonDeleteChartFromList.Name = "RadButtonDeleteChartFromList";
            this.RadButtonDeleteChartFromList.Size = new System.Drawing.Size(159, 41);
            this.RadButtonDeleteChartFromList.TabIndex = 14;
            this.RadButtonDeleteChartFromList.TabStop = false;
            this.RadButtonDeleteChartFromList.Text = "Remove";
            // 
            // RadButtonViewAstroChart
            // 
            this.RadButtonViewAstroChart.AccessibleDescription = "View Astro Chart";
            this.RadButtonViewAstroChart.AccessibleName = "View Astro Chart";
            this.RadButtonViewAstroChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RadButtonViewAstroChart.Location = new System.Drawing.Point(5, 348);
            this.RadButtonViewAstroChart.Name = "RadButtonViewAstroChart";
            this.RadButtonViewAstroChart.Size = new System.Drawing.Size(159, 41);
            this.RadButtonViewAstroChart.TabIndex = 22;
            this.RadButtonViewAstroChart.TabStop = false;
            this.RadButtonViewAstroChart.Text = "Open Astro Chart Window";
            // 
            // RadButtonExitAC
            // 
            this.RadButtonExitAC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RadButtonExitAC.Location = new System.Drawing.Point(5, 397);
            this.RadButtonExitAC.Name = "RadButtonExitAC";
            this.RadButtonExitAC.Size = new System.Drawing.Size(159, 41);
            this.RadButtonExitAC.TabIndex = 271;
            this.RadButtonExitAC.TabStop = false;
            this.RadButtonExitAC.Text = "Exit AC";
            // 
            // RadCheckBoxAspectLines
            // 
            this.RadCheckBoxAspectLines.AccessibleDescription = "Aspect Lines";
            this.RadCheckBoxAspectLines.AccessibleName = "Aspect Lines";
            this.RadCheckBoxAspectLines.CheckState = CheckState.Checked;
            this.RadCheckBoxAspectLines.Dock = System.Windows.Forms.DockStyle.Top;
            this.RadCheckBoxAspectLines.Location = new System.Drawing.Point(5, 299);
            this.RadCheckBoxAspectLines.Name = "RadCheckBoxAspectLines";
            this.RadCheckBoxAspectLines.RootElement.StretchHorizontally = true;
            this.RadCheckBoxAspectLines.RootElement.StretchVertically = true;
            this.RadCheckBoxAspectLines.Size = new System.Drawing.Size(159, 19);
            this.RadCheckBoxAspectLines.TabIndex = 21;
            this.RadCheckBoxAspectLines.TabStop = false;
            this.RadCheckBoxAspectLines.Text = "Aspect Lines";
            this.RadCheckBoxAspectLines.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            // 
            // TableLayoutPanel1
            // 
            this.TableLayoutPanel1.BackgroundImageLayout = ImageLayout.Stretch;
            this.TableLayoutPanel1.ColumnCount = 6;
            this.TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3.73413F));
            this.TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 48.99178F));
            this.TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 1.120239F));
            this.TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.15907F));
            this.TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.92009F));
            this.TableLayoutPanel1.Controls.Add(this.TableLayoutPanelSelectedChart, 2, 2);
            this.TableLayoutPanel1.Controls.Add(this.TableLayoutPanel4, 5, 2);
            this.TableLayoutPanel1.Controls.Add(this.TableLayoutPanel5, 4, 1);
            this.TableLayoutPanel1.Controls.Add(this.TableLayoutPanel6, 2, 1);
            this.TableLayoutPanel1.Controls.Add(this.RadButtonScreenResolution, 0, 1);
            this.TableLayoutPanel1.Controls.Add(this.TableLayoutPanel3, 4, 2);
            this.TableLayoutPanel1.Controls.Add(this.RadStatusStrip1, 2, 4);
            this.TableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.TableLayoutPanel1.Name = "TableLayoutPanel1";
            this.TableLayoutPanel1.RowCount = 5;
            this.TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 61.70213F));
            this.TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 38.29787F));
            this.TableLayoutPanel1.Size = new System.Drawing.Size(1343, 636);
            this.TableLayoutPanel1.TabIndex = 1;
            // 
            // TableLayoutPanelSelectedChart
            // 
            this.TableLayoutPanelSelectedChart.BackgroundImage = (Image)resources.GetObject("TableLayoutPanelSelectedChart.BackgroundImage");
            this.TableLayoutPanelSelectedChart.BackgroundImageLayout = ImageLayout.Stretch;
            this.TableLayoutPanelSelectedChart.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Outset;
            this.TableLayoutPanelSelectedChart.ColumnCount = 1;
            this.TableLayoutPanelSelectedChart.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 67.60204F));
            this.TableLayoutPanelSelectedChart.Controls.Add(this.PanelAstroMain, 0, 0);
            this.TableLayoutPanelSelectedChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TableLayoutPanelSelectedChart.Location = new System.Drawing.Point(53, 103);
            this.TableLayoutPanelSelectedChart.Name = "TableLayoutPanelSelectedChart";
            this.TableLayoutPanelSelectedChart.RowCount = 1;
            this.TableLayoutPanelSelectedChart.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50.0F));
            this.TableLayoutPanelSelectedChart.Size = new System.Drawing.Size(652, 494);
            this.TableLayoutPanelSelectedChart.TabIndex = 7;
            // 
            // RadButtonScreenResolution
            // 
            this.RadButtonScreenResolution.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.RadButtonScreenResolution.Location = new System.Drawing.Point(3, 73);
            this.RadButtonScreenResolution.Name = "RadButtonScreenResolution";
            this.RadButtonScreenResolution.Size = new System.Drawing.Size(44, 24);
            this.RadButtonScreenResolution.TabIndex = 19;
            this.RadButtonScreenResolution.TabStop = false;
            this.RadButtonScreenResolution.Text = "Res";
            // 
            // TableLayoutPanel3
            // 
            this.TableLayoutPanel3.BackgroundImage = (Image)My.Resources.Resources.Double_snake_small_no_border_trans_faded2;
            this.TableLayoutPanel3.BackgroundImageLayout = ImageLayout.Stretch;
            this.TableLayoutPanel3.ColumnCount = 1;
            this.TableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.0F));
            this.TableLayoutPanel3.Controls.Add(this.RadListViewAstroCharts, 0, 0);
            this.TableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TableLayoutPanel3.Location = new System.Drawing.Point(726, 103);
            this.TableLayoutPanel3.Name = "TableLayoutPanel3";
            this.TableLayoutPanel3.RowCount = 1;
            this.TableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50.0F));
            this.TableLayoutPanel3.Size = new System.Drawing.Size(439, 494);
            this.TableLayoutPanel3.TabIndex = 20;
            // 
            // RadStatusStrip1
            // 
            this.RadStatusStrip1.Items.AddRange(new Telerik.WinControls.RadItem[] { this.RadLabelElement1, this.RadStatusBarPanelElementAutoLoadMRU, this.RadCheckBoxElementAutoLoadMRU });
            this.RadStatusStrip1.Location = new System.Drawing.Point(53, 607);
            this.RadStatusStrip1.Name = "RadStatusStrip1";
            this.RadStatusStrip1.Size = new System.Drawing.Size(652, 26);
            this.RadStatusStrip1.TabIndex = 21;
            this.RadStatusStrip1.Text = "RadStatusStrip1";
            // 
            // RadLabelElement1
            // 
            this.RadLabelElement1.AccessibleDescription = "Auto Load Most Recent User Data:";
            this.RadLabelElement1.AccessibleName = "Auto Load Most Recent User Data:";
            this.RadLabelElement1.Name = "RadLabelElement1";
            this.RadStatusStrip1.SetSpring(this.RadLabelElement1, false);
            this.RadLabelElement1.Text = "Open Astro Chart Window immediately:";
            this.RadLabelElement1.TextWrap = true;
            // 
            // RadStatusBarPanelElementAutoLoadMRU
            // 
            this.RadStatusBarPanelElementAutoLoadMRU.AccessibleDescription = "-";
            this.RadStatusBarPanelElementAutoLoadMRU.AccessibleName = "-";
            this.RadStatusBarPanelElementAutoLoadMRU.Name = "RadStatusBarPanelElementAutoLoadMRU";
            this.RadStatusStrip1.SetSpring(this.RadStatusBarPanelElementAutoLoadMRU, false);
            this.RadStatusBarPanelElementAutoLoadMRU.Text = "-";
            this.RadStatusBarPanelElementAutoLoadMRU.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
            // 
            // RadCheckBoxElementAutoLoadMRU
            // 
            this.RadCheckBoxElementAutoLoadMRU.Checked = false;
            this.RadCheckBoxElementAutoLoadMRU.Name = "RadCheckBoxElementAutoLoadMRU";
            this.RadCheckBoxElementAutoLoadMRU.ReadOnly = false;
            this.RadStatusStrip1.SetSpring(this.RadCheckBoxElementAutoLoadMRU, false);
            this.RadCheckBoxElementAutoLoadMRU.Text = "";
            // 
            // RadMenuItem26
            // 
            this.RadMenuItem26.AccessibleDescription = "RadMenuItem26";
            this.RadMenuItem26.AccessibleName = "RadMenuItem26";
            this.RadMenuItem26.Name = "RadMenuItem26";
            this.RadMenuItem26.Text = "RadMenuItem26";
            this.RadMenuItem26.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            // 
            // RadMenuItem27
            // 
            this.RadMenuItem27.AccessibleDescription = "RadMenuItem27";
            this.RadMenuItem27.AccessibleName = "RadMenuItem27";
            this.RadMenuItem27.Name = "RadMenuItem27";
            this.RadMenuItem27.Text = "RadMenuItem27";
            this.RadMenuItem27.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            // 
            // RadMenuItem28
            // 
            this.RadMenuItem28.AccessibleDescription = "RadMenuItem28";
            this.RadMenuItem28.AccessibleName = "RadMenuItem28";
            this.RadMenuItem28.Name = "RadMenuItem28";
            this.RadMenuItem28.Text = "RadMenuItem28";
            this.RadMenuItem28.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            // 
            // RadOffice2007ScreenTipElement3
            // 
            this.RadOffice2007ScreenTipElement3.Description = "Override this property and provide custom screentip template description in Desi" + "gnTime.";
            this.RadOffice2007ScreenTipElement3.Name = "RadOffice2007ScreenTipElement3";
            this.RadOffice2007ScreenTipElement3.TemplateType = null;
            this.RadOffice2007ScreenTipElement3.TipSize = new System.Drawing.Size(210, 50);
            // 
            // RadOffice2007ScreenTipElement4
            // 
            this.RadOffice2007ScreenTipElement4.Description = "Override this property and provide custom screentip template description in Desi" + "gnTime.";
            this.RadOffice2007ScreenTipElement4.Name = "RadOffice2007ScreenTipElement4";
            this.RadOffice2007ScreenTipElement4.TemplateType = null;
            this.RadOffice2007ScreenTipElement4.TipSize = new System.Drawing.Size(210, 50);
            // 
            // RadMenuItem1
            // 
            this.RadMenuItem1.AccessibleDescription = "RadMenuItem1";
            this.RadMenuItem1.AccessibleName = "RadMenuItem1";
            this.RadMenuItem1.Name = "RadMenuItem1";
            this.RadMenuItem1.Text = "RadMenuItem1";
            this.RadMenuItem1.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            // 
            // RadMenuItemNewFile
            // 
            this.RadMenuItemNewFile.AccessibleDescription = "New";
            this.RadMenuItemNewFile.AccessibleName = "New";
            this.RadMenuItemNewFile.Image = My.Resources.Resources.fileNew26;
            this.RadMenuItemNewFile.Items.AddRange(new Telerik.WinControls.RadItem[] { this.RadMenuItemNewAstro });
            this.RadMenuItemNewFile.Name = "RadMenuItemNewFile";
            this.RadMenuItemNewFile.Text = "New";
            this.RadMenuItemNewFile.ToolTipText = "New File";
            // 
            // RadMenuItemNewAstro
            // 
            this.RadMenuItemNewAstro.AccessibleDescription = "New Astro";
            this.RadMenuItemNewAstro.AccessibleName = "New Astro";
            this.RadMenuItemNewAstro.Image = My.Resources.Resources.astro_chart18Trans;
            this.RadMenuItemNewAstro.Name = "RadMenuItemNewAstro";
            this.RadMenuItemNewAstro.ShowArrow = false;
            this.RadMenuItemNewAstro.Text = "New Astro";
            // 
            // RadMenuItemOpenFile
            // 
            this.RadMenuItemOpenFile.AccessibleDescription = "RadMenuItem12";
            this.RadMenuItemOpenFile.AccessibleName = "RadMenuItem12";
            this.RadMenuItemOpenFile.Image = My.Resources.Resources.open28_1;
            this.RadMenuItemOpenFile.Items.AddRange(new Telerik.WinControls.RadItem[] { this.RadMenuItemOpenAstroChart, this.RadMenuItemOpenFinancialChart });
            this.RadMenuItemOpenFile.Name = "RadMenuItemOpenFile";
            this.RadMenuItemOpenFile.Text = "Open";
            this.RadMenuItemOpenFile.ToolTipText = "Open File";
            // 
            // RadMenuItemOpenAstroChart
            // 
            this.RadMenuItemOpenAstroChart.AccessibleDescription = "Astro";
            this.RadMenuItemOpenAstroChart.AccessibleName = "Astro";
            this.RadMenuItemOpenAstroChart.Image = My.Resources.Resources.astro_chart18;
            this.RadMenuItemOpenAstroChart.Name = "RadMenuItemOpenAstroChart";
            this.RadMenuItemOpenAstroChart.Text = "Astro";
            // 
            // RadMenuItemOpenFinancialChart
            // 
            this.RadMenuItemOpenFinancialChart.AccessibleDescription = "Financial";
            this.RadMenuItemOpenFinancialChart.AccessibleName = "Financial";
            this.RadMenuItemOpenFinancialChart.Image = My.Resources.Resources.line31_24;
            this.RadMenuItemOpenFinancialChart.Name = "RadMenuItemOpenFinancialChart";
            this.RadMenuItemOpenFinancialChart.Text = "Financial";
            // 
            // RadMenuItemFinancialChartWindow
            // 
            this.RadMenuItemFinancialChartWindow.AccessibleDescription = "Financial Chart";
            this.RadMenuItemFinancialChartWindow.AccessibleName = "Financial Chart";
            this.RadMenuItemFinancialChartWindow.Image = My.Resources.Resources.line31_26;
            this.RadMenuItemFinancialChartWindow.Name = "RadMenuItemFinancialChartWindow";
            this.RadMenuItemFinancialChartWindow.Text = "Financial Chart";
            this.RadMenuItemFinancialChartWindow.ToolTipText = "Open Financial Chart Window";
            // 
            // RadMenuItemAspectsWindow
            // 
            this.RadMenuItemAspectsWindow.AccessibleDescription = "Aspects";
            this.RadMenuItemAspectsWindow.AccessibleName = "Aspects";
            this.RadMenuItemAspectsWindow.Image = My.Resources.Resources.aspect_26;
            this.RadMenuItemAspectsWindow.Name = "RadMenuItemAspectsWindow";
            this.RadMenuItemAspectsWindow.Text = "Aspects";
            this.RadMenuItemAspectsWindow.ToolTipText = "Open Aspects Window";
            // 
            // RadMenuItemAnalysisWindow
            // 
            this.RadMenuItemAnalysisWindow.AccessibleDescription = "Analysis";
            this.RadMenuItemAnalysisWindow.AccessibleName = "Analysis";
            this.RadMenuItemAnalysisWindow.Image = My.Resources.Resources.spreadsheet2_28;
            this.RadMenuItemAnalysisWindow.Name = "RadMenuItemAnalysisWindow";
            this.RadMenuItemAnalysisWindow.Text = "Grid Results";
            this.RadMenuItemAnalysisWindow.ToolTipText = "Open Analyse Results Window";
            // 
            // RadMenuItemDataInspectorWindow
            // 
            this.RadMenuItemDataInspectorWindow.AccessibleDescription = "Data Inspector";
            this.RadMenuItemDataInspectorWindow.AccessibleName = "Data Inspector";
            this.RadMenuItemDataInspectorWindow.DisplayStyle = DisplayStyle.ImageAndText;
            this.RadMenuItemDataInspectorWindow.Image = My.Resources.Resources.binary5_28;
            this.RadMenuItemDataInspectorWindow.Name = "RadMenuItemDataInspectorWindow";
            this.RadMenuItemDataInspectorWindow.Text = "Data Inspector";
            this.RadMenuItemDataInspectorWindow.ToolTipText = "Open Data Inspector Window";
            // 
            // RadMenuItemAllPreferences
            // 
            this.RadMenuItemAllPreferences.AccessibleDescription = "Preferences";
            this.RadMenuItemAllPreferences.AccessibleName = "Preferences";
            this.RadMenuItemAllPreferences.Image = My.Resources.Resources.setting_24;
            this.RadMenuItemAllPreferences.Name = "RadMenuItemAllPreferences";
            this.RadMenuItemAllPreferences.Text = "Preferences";
            this.RadMenuItemAllPreferences.ToolTipText = "Open Preferences Window";
            // 
            // RadMenuItemImportData
            // 
            this.RadMenuItemImportData.AccessibleDescription = "Import Data";
            this.RadMenuItemImportData.AccessibleName = "Import Data";
            this.RadMenuItemImportData.Image = My.Resources.Resources.import28_2;
            this.RadMenuItemImportData.Items.AddRange(new Telerik.WinControls.RadItem[] { this.RadMenuHeaderItemFinancialImport, this.RadMenuItemImportFromYahoo, this.RadMenuItemImportCSV, this.RadMenuHeaderItemAstroImport, this.RadMenuItemImportSolarFire, this.RadMenuItemImportTropicalSkies });
            this.RadMenuItemImportData.Name = "RadMenuItemImportData";
            this.RadMenuItemImportData.Text = "Import Data";
            this.RadMenuItemImportData.ToolTipText = "Open Import Stock Data Window";
            // 
            // RadMenuHeaderItemFinancialImport
            // 
            this.RadMenuHeaderItemFinancialImport.AccessibleDescription = "Financial Data Import";
            this.RadMenuHeaderItemFinancialImport.AccessibleName = "Financial Data Import";
            this.RadMenuHeaderItemFinancialImport.Name = "RadMenuHeaderItemFinancialImport";
            this.RadMenuHeaderItemFinancialImport.Text = "Financial Data Import";
            // 
            // RadMenuItemImportFromYahoo
            // 
            this.RadMenuItemImportFromYahoo.AccessibleDescription = "Yahoo";
            this.RadMenuItemImportFromYahoo.AccessibleName = "Yahoo";
            this.RadMenuItemImportFromYahoo.Image = My.Resources.Resources.import16;
            this.RadMenuItemImportFromYahoo.Items.AddRange(new Telerik.WinControls.RadItem[] { this.RadMenuItemAllYahooData, this.RadMenuItemLatestYahooData });
            this.RadMenuItemImportFromYahoo.Name = "RadMenuItemImportFromYahoo";
            this.RadMenuItemImportFromYahoo.Text = "Yahoo";
            // 
            // RadMenuItemAllYahooData
            // 
            this.RadMenuItemAllYahooData.AccessibleDescription = "Import All Yahoo Data";
            this.RadMenuItemAllYahooData.AccessibleName = "Import All Yahoo Data";
            this.RadMenuItemAllYahooData.Name = "RadMenuItemAllYahooData";
            this.RadMenuItemAllYahooData.Text = "Import All Yahoo Data";
            // 
            // RadMenuItemLatestYahooData
            // 
            this.RadMenuItemLatestYahooData.AccessibleDescription = "Import Latest Yahoo Data";
            this.RadMenuItemLatestYahooData.AccessibleName = "Import Latest Yahoo Data";
            this.RadMenuItemLatestYahooData.Name = "RadMenuItemLatestYahooData";
            this.RadMenuItemLatestYahooData.Text = "Import Latest Yahoo Data";
            // 
            // RadMenuItemImportCSV
            // 
            this.RadMenuItemImportCSV.AccessibleDescription = "CSV";
            this.RadMenuItemImportCSV.AccessibleName = "CSV";
            this.RadMenuItemImportCSV.Image = My.Resources.Resources.import16;
            this.RadMenuItemImportCSV.Items.AddRange(new Telerik.WinControls.RadItem[] { this.RadMenuItemAllCSVData, this.RadMenuItemLatestCSVData });
            this.RadMenuItemImportCSV.Name = "RadMenuItemImportCSV";
            this.RadMenuItemImportCSV.Text = "CSV";
            // 
            // RadMenuItemAllCSVData
            // 
            this.RadMenuItemAllCSVData.AccessibleDescription = "Import All CSV Data";
            this.RadMenuItemAllCSVData.AccessibleName = "Import All CSV Data";
            this.RadMenuItemAllCSVData.Name = "RadMenuItemAllCSVData";
            this.RadMenuItemAllCSVData.Text = "Import All CSV Data";
            // 
            // RadMenuItemLatestCSVData
            // 
            this.RadMenuItemLatestCSVData.AccessibleDescription = "Import Latest CSV Data";
            this.RadMenuItemLatestCSVData.AccessibleName = "Import Latest CSV Data";
            this.RadMenuItemLatestCSVData.Name = "RadMenuItemLatestCSVData";
            this.RadMenuItemLatestCSVData.Text = "Import Latest CSV Data";
            // 
            // RadMenuHeaderItemAstroImport
            // 
            this.RadMenuHeaderItemAstroImport.AccessibleDescription = "Astro Import";
            this.RadMenuHeaderItemAstroImport.AccessibleName = "Astro Import";
            this.RadMenuHeaderItemAstroImport.Name = "RadMenuHeaderItemAstroImport";
            this.RadMenuHeaderItemAstroImport.Text = "Astro Import";
            this.RadMenuHeaderItemAstroImport.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
            // 
            // RadMenuItemImportSolarFire
            // 
            this.RadMenuItemImportSolarFire.AccessibleDescription = "Solar Fire";
            this.RadMenuItemImportSolarFire.AccessibleName = "Solar Fire";
            this.RadMenuItemImportSolarFire.Name = "RadMenuItemImportSolarFire";
            this.RadMenuItemImportSolarFire.Text = "Solar Fire";
            // 
            // RadMenuItemImportTropicalSkies
            // 
            this.RadMenuItemImportTropicalSkies.AccessibleDescription = "Tropical Skies (Android)";
            this.RadMenuItemImportTropicalSkies.AccessibleName = "Tropical Skies (Android)";
            this.RadMenuItemImportTropicalSkies.Name = "RadMenuItemImportTropicalSkies";
            this.RadMenuItemImportTropicalSkies.Text = "Tropical Skies (Android)";
            this.RadMenuItemImportTropicalSkies.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
            // 
            // RadMenuItemTheme
            // 
            this.RadMenuItemTheme.AccessibleDescription = "Theme";
            this.RadMenuItemTheme.AccessibleName = "Theme";
            this.RadMenuItemTheme.Image = My.Resources.Resources.select_by_color24;
            this.RadMenuItemTheme.Name = "RadMenuItemTheme";
            this.RadMenuItemTheme.Text = "Theme";
            this.RadMenuItemTheme.ToolTipText = "Theme";
            // 
            // RadMenuItemHelp
            // 
            this.RadMenuItemHelp.AccessibleDescription = "Help";
            this.RadMenuItemHelp.AccessibleName = "Help";
            this.RadMenuItemHelp.Image = My.Resources.Resources.question;
            this.RadMenuItemHelp.Items.AddRange(new Telerik.WinControls.RadItem[] { this.RadMenuItemToHelp, this.RadMenuItemAboutPelveVio, this.RadMenuSeparatorItem3, this.RadMenuHeaderItem2, this.RadMenuSeparatorItem4, this.mnuActDeact });
            this.RadMenuItemHelp.Name = "RadMenuItemHelp";
            this.RadMenuItemHelp.Text = "Help";
            this.RadMenuItemHelp.ToolTipText = "Help";
            // 
            // RadMenuItemToHelp
            // 
            this.RadMenuItemToHelp.AccessibleDescription = "Help";
            this.RadMenuItemToHelp.AccessibleName = "Help";
            this.RadMenuItemToHelp.Image = My.Resources.Resources.question16;
            this.RadMenuItemToHelp.Name = "RadMenuItemToHelp";
            this.RadMenuItemToHelp.Text = "All Help";
            // 
            // RadMenuItemAboutPelveVio
            // 
            this.RadMenuItemAboutPelveVio.AccessibleDescription = "About PelveVio";
            this.RadMenuItemAboutPelveVio.AccessibleName = "About PelveVio";
            this.RadMenuItemAboutPelveVio.Image = My.Resources.Resources.network_16;
            this.RadMenuItemAboutPelveVio.Name = "RadMenuItemAboutPelveVio";
            this.RadMenuItemAboutPelveVio.Text = "About PelveVio";
            // 
            // RadMenuSeparatorItem3
            // 
            this.RadMenuSeparatorItem3.AccessibleDescription = "RadMenuSeparatorItem3";
            this.RadMenuSeparatorItem3.AccessibleName = "RadMenuSeparatorItem3";
            this.RadMenuSeparatorItem3.Name = "RadMenuSeparatorItem3";
            this.RadMenuSeparatorItem3.Text = "RadMenuSeparatorItem3";
            // 
            // RadMenuHeaderItem2
            // 
            this.RadMenuHeaderItem2.AccessibleDescription = "License Key";
            this.RadMenuHeaderItem2.AccessibleName = "License Key";
            this.RadMenuHeaderItem2.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.RadMenuHeaderItem2.Name = "RadMenuHeaderItem2";
            this.RadMenuHeaderItem2.Text = "License Key";
            // 
            // RadMenuSeparatorItem4
            // 
            this.RadMenuSeparatorItem4.AccessibleDescription = "RadMenuSeparatorItem4";
            this.RadMenuSeparatorItem4.AccessibleName = "RadMenuSeparatorItem4";
            this.RadMenuSeparatorItem4.Name = "RadMenuSeparatorItem4";
            this.RadMenuSeparatorItem4.Text = "RadMenuSeparatorItem4";
            // 
            // mnuActDeact
            // 
            this.mnuActDeact.AccessibleDescription = "License/Trail period Info";
            this.mnuActDeact.AccessibleName = "License/Trail period Info";
            this.mnuActDeact.Name = "mnuActDeact";
            this.mnuActDeact.Text = "Activate...";
            // 
            // RadMenuMain
            // 
            this.RadMenuMain.Items.AddRange(new Telerik.WinControls.RadItem[] { this.RadMenuItemNewFile, this.RadMenuItemOpenFile, this.RadMenuItemFinancialChartWindow, this.RadMenuItemAspectsWindow, this.RadMenuItemAnalysisWindow, this.RadMenuItemDataInspectorWindow, this.RadMenuItemAllPreferences, this.RadMenuItemImportData, this.RadMenuItem26, this.RadMenuItem27, this.RadMenuItem28, this.RadMenuItem1, this.RadMenuItem3, this.RadMenuItem4, this.RadMenuItem5, this.RadMenuItem6, this.RadMenuItem7, this.RadMenuItemTheme, this.RadMenuItemHelp });
            this.RadMenuMain.Location = new System.Drawing.Point(0, 0);
            this.RadMenuMain.Name = "RadMenuMain";
            this.RadMenuMain.Size = new System.Drawing.Size(1343, 68);
            this.RadMenuMain.TabIndex = 20;
            this.RadMenuMain.Text = "Astro";
            // 
            // RadMenuItem3
            // 
            this.RadMenuItem3.AccessibleDescription = "RadMenuItem3";
            this.RadMenuItem3.AccessibleName = "RadMenuItem3";
            this.RadMenuItem3.Name = "RadMenuItem3";
            this.RadMenuItem3.Text = "RadMenuItem3";
            // 
            // RadMenuItem4
            // 
            this.RadMenuItem4.AccessibleDescription = "RadMenuItem4";
            this.RadMenuItem4.AccessibleName = "RadMenuItem4";
            this.RadMenuItem4.Name = "RadMenuItem4";
            this.RadMenuItem4.Text = "RadMenuItem4";
            // 
            // RadMenuItem5
            // 
            this.RadMenuItem5.AccessibleDescription = "RadMenuItem5";
            this.RadMenuItem5.AccessibleName = "RadMenuItem5";
            this.RadMenuItem5.Name = "RadMenuItem5";
            this.RadMenuItem5.Text = "RadMenuItem5";
            // 
            // RadMenuItem6
            // 
            this.RadMenuItem6.AccessibleDescription = "RadMenuItem6";
            this.RadMenuItem6.AccessibleName = "RadMenuItem6";
            this.RadMenuItem6.Name = "RadMenuItem6";
            this.RadMenuItem6.Text = "RadMenuItem6";
            // 
            // RadMenuItem7
            // 
            this.RadMenuItem7.AccessibleDescription = "RadMenuItem7";
            this.RadMenuItem7.AccessibleName = "RadMenuItem7";
            this.RadMenuItem7.Name = "RadMenuItem7";
            this.RadMenuItem7.Text = "RadMenuItem7";

            // 
            // frmAstroMain
            // 
            System.Drawing.SizeF SizeF1 = new System.Drawing.SizeF(96.0f, 96.0f);
            this.AutoScaleDimensions = SizeF1;
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(1343, 636);
            this.Controls.Add(this.RadMenuMain);
            this.Controls.Add(this.TableLayoutPanel1);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.ImageScalingSize = new Size(20, 20);
            this.KeyPreview = true;
            this.Name = "frmAstroMain";
            this.RootElement.ApplyShapeToControl = true;
            this.SmallImageScalingSize = new Size(20, 20);
            this.Text = "PelveVio Main Menu";
            this.WindowState = FormWindowState.Maximized;
            ((System.ComponentModel.ISupportInitialize)(this.RadTextBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadTextBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelAstroMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadListViewAstroCharts.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadListViewAstroCharts)).EndInit();
            this.RadListViewAstroCharts.ResumeLayout(false);
            this.RadListViewAstroCharts.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadButtonAstroNatalAspects)).EndInit();
            this.TableLayoutPanel7.ResumeLayout(false);
            this.TableLayoutPanel7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadRadioButtonAllCharts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadRadioButtonFinancialCharts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadRadioButtonAstroCharts)).EndInit();
            this.TableLayoutPanel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.RadTextBoxPreview)).EndInit();
            this.TableLayoutPanel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.RadTextBoxChartList)).EndInit();
            this.TableLayoutPanel4.ResumeLayout(false);
            this.TableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadDropDownButtonHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadButtonAutoLoad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadButtonEditChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadButtonRetain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadCheckBoxColourAstroGlyphs)).EndInit();
            this.TableLayoutPanel2.ResumeLayout(false);
            this.TableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadRadioButtonHelio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadRadioButtonGeo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadButtonDeleteChartFromList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadButtonViewAstroChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadButtonExitAC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadCheckBoxAspectLines)).EndInit();
            this.TableLayoutPanel1.ResumeLayout(false);
            this.TableLayoutPanel1.PerformLayout();
            this.TableLayoutPanelSelectedChart.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.RadButtonScreenResolution)).EndInit();
            this.TableLayoutPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.RadStatusStrip1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadMenuMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
