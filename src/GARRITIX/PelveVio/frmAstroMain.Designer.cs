using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Security.Permissions;
using System.Management;
using VB = Microsoft.VisualBasic;


namespace GARRITIX.PelveVio
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class frmAstroMain : Telerik.WinControls.UI.RadForm
    {
        [global::System.Diagnostics.DebuggerNonUserCode()]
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
        private IContainer components;

        private Telerik.WinControls.Themes.Office2010BlackTheme _Office2010BlackTheme1;
        private Telerik.WinControls.UI.RadTextBox _RadTextBox2;
        private Telerik.WinControls.UI.RadTextBox _RadTextBox1;
        private Telerik.WinControls.UI.RadContextMenu _RadContextMenuAstroChart;
        private Telerik.WinControls.UI.RadMenuItem _RadMenuContextChartBackColour;
        private Telerik.WinControls.UI.RadContextMenuManager _RadContextMenuManager1;
        private Telerik.WinControls.RadColorDialog _RadColorDialogAstroChart;
        private Telerik.WinControls.UI.RadContextMenu _RadContextMenuAstrChartsListView;
        private Telerik.WinControls.UI.RadMenuItem _RadMenuItemDeleteChartFromList;
        private Telerik.WinControls.UI.RadMenuItem _RadMenuItemEditMainChartDetails;
        private Telerik.WinControls.Themes.Office2007SilverTheme _Office2007SilverTheme1;
        private Telerik.WinControls.Themes.Office2010SilverTheme _Office2010SilverTheme1;
        private Telerik.WinControls.Themes.DesertTheme _DesertTheme1;
        private Telerik.WinControls.Themes.BreezeTheme _BreezeTheme1;
        private Telerik.WinControls.Themes.AquaTheme _AquaTheme1;
        private Telerik.WinControls.Themes.TelerikMetroTheme _TelerikMetroTheme1;
        private Telerik.WinControls.Themes.Windows7Theme _Windows7Theme1;
        private Telerik.WinControls.Themes.HighContrastBlackTheme _HighContrastBlackTheme1;
        private Telerik.WinControls.Themes.Office2010BlueTheme _Office2010BlueTheme1;
        private Telerik.WinControls.UI.RadOffice2007ScreenTipElement _RadOffice2007ScreenTipElement2;
        private Telerik.WinControls.OldShapeEditor.CustomShape _CustomShape1;
        private Telerik.WinControls.UI.RadMenuButtonItem _RadMenuButtonItem3;
        private Telerik.WinControls.UI.RadOffice2007ScreenTipElement _RadOffice2007ScreenTipElement1;
        private Telerik.WinControls.Themes.Office2013LightTheme _Office2013LightTheme1;
        private Telerik.WinControls.Themes.Office2013DarkTheme _Office2013DarkTheme1;
        private Telerik.WinControls.Themes.VisualStudio2012DarkTheme _VisualStudio2012DarkTheme1;
        private Telerik.WinControls.UI.RadMenuItem _RadMenuItemRetain;
        private Telerik.WinControls.UI.RadMenuItem _RadMenuItemAutoLoad;
        private Telerik.WinControls.Themes.TelerikMetroBlueTheme _TelerikMetroBlueTheme1;
        private Telerik.WinControls.Themes.VisualStudio2012LightTheme _VisualStudio2012LightTheme1;
        private Telerik.WinControls.UI.CommandBarStripElement _CommandBarStripElement2;
        private System.Windows.Forms.TableLayoutPanel _TableLayoutPanel6;
        private Telerik.WinControls.UI.RadTextBox _RadTextBoxPreview;
        private System.Windows.Forms.TableLayoutPanel _TableLayoutPanel5;
        private Telerik.WinControls.UI.RadTextBox _RadTextBoxChartList;
        private System.Windows.Forms.TableLayoutPanel _TableLayoutPanel4;
        private Telerik.WinControls.UI.RadButton _RadButtonAutoLoad;
        private Telerik.WinControls.UI.RadButton _RadButtonEditChart;
        private Telerik.WinControls.UI.RadButton _RadButtonRetain;
        private Telerik.WinControls.UI.RadCheckBox _RadCheckBoxColourAstroGlyphs;
        private System.Windows.Forms.TableLayoutPanel _TableLayoutPanel2;
        private Telerik.WinControls.UI.RadRadioButton _RadRadioButtonHelio;
        private Telerik.WinControls.UI.RadRadioButton _RadRadioButtonGeo;
        private Telerik.WinControls.UI.RadButton _RadButtonDeleteChartFromList;
        private System.Windows.Forms.TableLayoutPanel _TableLayoutPanel7;
        private Telerik.WinControls.UI.RadRadioButton _RadRadioButtonAllCharts;
        private Telerik.WinControls.UI.RadRadioButton _RadRadioButtonFinancialCharts;
        private Telerik.WinControls.UI.RadRadioButton _RadRadioButtonAstroCharts;
        private System.Windows.Forms.TableLayoutPanel _TableLayoutPanelSelectedChart;
        private Telerik.WinControls.UI.RadPanel _PanelAstroMain;
        private System.Windows.Forms.TableLayoutPanel _TableLayoutPanel1;
        private Telerik.WinControls.UI.RadGridView _RadListViewAstroCharts;
        private Telerik.WinControls.UI.RadButton _RadButtonAstroNatalAspects;
        private Telerik.WinControls.UI.RadCheckBox _RadCheckBoxAspectLines;
        private Telerik.WinControls.UI.RadMenuItem _RadMenuItemImportData;
        private Telerik.WinControls.UI.RadMenuItem _RadMenuItemFinancialChartWindow;
        private Telerik.WinControls.UI.RadMenuItem _RadMenuItemAspectsWindow;
        private Telerik.WinControls.UI.RadMenuItem _RadMenuItemAnalysisWindow;
        private Telerik.WinControls.UI.RadMenuItem _RadMenuItemAllPreferences;
        private Telerik.WinControls.UI.RadMenuItem _RadMenuItemTheme;
        private Telerik.WinControls.UI.RadMenuItem _RadMenuItemHelp;
        private Telerik.WinControls.UI.RadMenuItem _RadMenuItemOpenFile;
        private Telerik.WinControls.UI.RadMenuItem _RadMenuItemDataInspectorWindow;
        private Telerik.WinControls.UI.RadMenuItem _RadMenuItemOpenAstroChart;
        private Telerik.WinControls.UI.RadMenuItem _RadMenuItemOpenFinancialChart;
        private Telerik.WinControls.UI.RadMenuItem _RadMenuItemImportFromYahoo;
        private Telerik.WinControls.UI.RadMenuItem _RadMenuItemImportCSV;
        private Telerik.WinControls.UI.RadMenuItem _RadMenuItemNewFile;
        private Telerik.WinControls.UI.RadOffice2007ScreenTipElement _RadOffice2007ScreenTipElement3;
        private Telerik.WinControls.UI.RadOffice2007ScreenTipElement _RadOffice2007ScreenTipElement4;
        private Telerik.WinControls.UI.RadMenuItem _RadMenuItem26;
        private Telerik.WinControls.UI.RadMenuItem _RadMenuItem27;
        private Telerik.WinControls.UI.RadMenuItem _RadMenuItem28;
        private Telerik.WinControls.UI.RadMenuItem _RadMenuItemNewAstro;
        private Telerik.WinControls.UI.RadMenuItem _RadMenuItemToHelp;
        private Telerik.WinControls.UI.RadMenuItem _RadMenuItemAboutPelveVio;
        private Telerik.WinControls.UI.RadMenuItem _RadMenuItemAllYahooData;
        private Telerik.WinControls.UI.RadMenuItem _RadMenuItemLatestYahooData;
        private Telerik.WinControls.UI.RadMenuItem _RadMenuItemAllCSVData;
        private Telerik.WinControls.UI.RadMenuItem _RadMenuItemLatestCSVData;
        private Telerik.WinControls.UI.RadMenuItem _RadMenuItemImportSolarFire;
        private Telerik.WinControls.UI.RadMenuItem _RadMenuItemImportTropicalSkies;
        private Telerik.WinControls.UI.RadMenuItem _RadMenuItem1;
        private Telerik.WinControls.UI.RadMenuHeaderItem _RadMenuHeaderItemFinancialImport;
        private Telerik.WinControls.UI.RadMenuHeaderItem _RadMenuHeaderItemAstroImport;
        private System.Windows.Forms.HelpProvider _HelpProvider;
        private Telerik.WinControls.UI.RadDropDownButton _RadDropDownButtonHelp;
        private Telerik.WinControls.UI.RadMenuHeaderItem _RadMenuHeaderItem1;
        private Telerik.WinControls.UI.RadMenuSeparatorItem _RadMenuSeparatorItem1;
        private Telerik.WinControls.UI.RadMenuItem _RadMenuItemMainMenuHelp;
        private Telerik.WinControls.UI.RadMenuSeparatorItem _RadMenuSeparatorItem2;
        private Telerik.WinControls.UI.RadMenuItem _RadMenuItemOverviewHelp;
        private Telerik.WinControls.UI.RadMenuItem _RadMenuItemGettingStartedHelp;
        private Telerik.WinControls.UI.RadMenuItem _RadMenuItemFAQHelp;
        private Telerik.WinControls.UI.RadButton _RadButtonScreenResolution;
        private Telerik.WinControls.UI.RadMenuItem _RadMenuItemAspectsSymbols;
        private Telerik.WinControls.UI.RadMenuItem _mnuActDeact;
        private System.Windows.Forms.TableLayoutPanel _TableLayoutPanel3;
        private Telerik.WinControls.UI.RadMenuItem _RadMenuItem2;
        private Telerik.WinControls.UI.RadMenuSeparatorItem _RadMenuSeparatorItem3;
        private Telerik.WinControls.UI.RadMenuHeaderItem _RadMenuHeaderItem2;
        private Telerik.WinControls.UI.RadMenuSeparatorItem _RadMenuSeparatorItem4;
        private Telerik.WinControls.UI.RadMenu _RadMenuMain;
        private Telerik.WinControls.UI.RadButton _RadButtonExitAC;
        private Telerik.WinControls.UI.RadStatusStrip _RadStatusStrip1;
        private Telerik.WinControls.UI.RadLabelElement _RadLabelElement1;
        private Telerik.WinControls.UI.RadStatusBarPanelElement _RadStatusBarPanelElementAutoLoadMRU;
        private Telerik.WinControls.UI.RadCheckBoxElement _RadCheckBoxElementAutoLoadMRU;
        private Telerik.WinControls.UI.RadMenuItem _RadMenuItemDeleteAnAstroFile;
        private Telerik.WinControls.UI.RadMenuItem _RadMenuItemImportSolarFireCharts;
        private Telerik.WinControls.Themes.Windows8Theme _Windows8Theme1;
        private Telerik.WinControls.UI.RadButton _RadButtonViewAstroChart;
        private Telerik.WinControls.UI.RadMenuItem _RadMenuItem3;
        private Telerik.WinControls.UI.RadMenuItem _RadMenuItem4;
        private Telerik.WinControls.UI.RadMenuItem _RadMenuItem5;
        private Telerik.WinControls.UI.RadMenuItem _RadMenuItem6;
        private Telerik.WinControls.UI.RadMenuItem _RadMenuItem7;

        private int _adjCloseColour;

        private DateTime[] _timeStamps;

        private string _theTheme;

        private string _theThemeChoice;

        private bool _initialisation;

        private double[] _closeData;

        private bool _hasFinishedInitialization;

        private string _strStockTablename;

        private bool _boolanimate;

        private Color _astroChartBackcolor;

        private bool _colourGlyphs;

        private bool _astroValues;

        private bool _boolAddToList;

        public bool BoolEditAstroChart;

        internal readonly string[,,,,,,] AstroChartInfo;

        internal readonly string[,,,,] AstroChartInfoExtra;

        private Control _activeControlSave;

        private int ScreenWidth;
        private int ScreenHeight;

        private readonly Font _titleFont;

        private bool isActivated;

        private readonly Font _myCustomFont;

        private readonly Form _hForm;

    }
}
