using Microsoft.VisualBasic.CompilerServices;
using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Telerik.WinControls.OldShapeEditor;
using Telerik.WinControls.Themes;
using Telerik.WinControls.UI;
namespace GARRITIX.PelveVio
{
    public partial class frmAstroMain : Telerik.WinControls.UI.RadForm
    {
        internal virtual Telerik.WinControls.Themes.Office2010BlackTheme Office2010BlackTheme1
        {
            get
            {
                return _Office2010BlackTheme1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Office2010BlackTheme1 = value;
            }
        }
        internal virtual Telerik.WinControls.UI.RadTextBox RadTextBox2
        {
            get
            {
                return _RadTextBox2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _RadTextBox2 = value;
            }
        }
        internal virtual Telerik.WinControls.UI.RadTextBox RadTextBox1
        {
            get
            {
                return _RadTextBox1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _RadTextBox1 = value;
            }
        }
        internal virtual Telerik.WinControls.UI.RadContextMenu RadContextMenuAstroChart
        {
            get
            {
                return _RadContextMenuAstroChart;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _RadContextMenuAstroChart = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadMenuItem RadMenuContextChartBackColour
        {
            get
            {
                return _RadMenuContextChartBackColour;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler handler = RadMenuContextChartBackColour_Click;
                if (_RadMenuContextChartBackColour != null)
                {
                    _RadMenuContextChartBackColour.Click -= handler;
                }
                _RadMenuContextChartBackColour = value;
                if (_RadMenuContextChartBackColour != null)
                {
                    _RadMenuContextChartBackColour.Click += handler;
                }
            }
        }
        internal virtual Telerik.WinControls.UI.RadContextMenuManager RadContextMenuManager1
        {
            get
            {
                return _RadContextMenuManager1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _RadContextMenuManager1 = value;
            }
        }
        internal virtual Telerik.WinControls.RadColorDialog RadColorDialogAstroChart
        {
            get
            {
                return _RadColorDialogAstroChart;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _RadColorDialogAstroChart = value;
            }
        }
        internal virtual Telerik.WinControls.UI.RadContextMenu RadContextMenuAstrChartsListView
        {
            get
            {
                return _RadContextMenuAstrChartsListView;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _RadContextMenuAstrChartsListView = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadMenuItem RadMenuItemDeleteChartFromList
        {
            get
            {
                return _RadMenuItemDeleteChartFromList;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler handler = RadMenuItemDeleteChartFromList_Click;
                if (_RadMenuItemDeleteChartFromList != null)
                {
                    _RadMenuItemDeleteChartFromList.Click -= handler;
                }
                _RadMenuItemDeleteChartFromList = value;
                if (_RadMenuItemDeleteChartFromList != null)
                {
                    _RadMenuItemDeleteChartFromList.Click += handler;
                }
            }
        }

        internal virtual Telerik.WinControls.UI.RadMenuItem RadMenuItemEditMainChartDetails
        {
            get
            {
                return _RadMenuItemEditMainChartDetails;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler handler = RadMenuItemEditMainChartDetails_Click;
                if (_RadMenuItemEditMainChartDetails != null)
                {
                    _RadMenuItemEditMainChartDetails.Click -= handler;
                }
                _RadMenuItemEditMainChartDetails = value;
                if (_RadMenuItemEditMainChartDetails != null)
                {
                    _RadMenuItemEditMainChartDetails.Click += handler;
                }
            }
        }
        internal virtual Telerik.WinControls.Themes.Office2007SilverTheme Office2007SilverTheme1
        {
            get
            {
                return _Office2007SilverTheme1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Office2007SilverTheme1 = value;
            }
        }
        internal virtual Telerik.WinControls.Themes.Office2010SilverTheme Office2010SilverTheme1
        {
            get
            {
                return _Office2010SilverTheme1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Office2010SilverTheme1 = value;
            }
        }

        internal virtual Telerik.WinControls.Themes.DesertTheme DesertTheme1
        {
            get
            {
                return _DesertTheme1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _DesertTheme1 = value;
            }
        }
        internal virtual Telerik.WinControls.Themes.BreezeTheme BreezeTheme1
        {
            get
            {
                return _BreezeTheme1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _BreezeTheme1 = value;
            }
        }
        internal virtual Telerik.WinControls.Themes.AquaTheme AquaTheme1
        {
            get
            {
                return _AquaTheme1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _AquaTheme1 = value;
            }
        }
        internal virtual Telerik.WinControls.Themes.TelerikMetroTheme TelerikMetroTheme1
        {
            get
            {
                return _TelerikMetroTheme1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TelerikMetroTheme1 = value;
            }
        }
        internal virtual Telerik.WinControls.Themes.Windows7Theme Windows7Theme1
        {
            get
            {
                return _Windows7Theme1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Windows7Theme1 = value;
            }
        }
        internal virtual Telerik.WinControls.Themes.HighContrastBlackTheme HighContrastBlackTheme1
        {
            get
            {
                return _HighContrastBlackTheme1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _HighContrastBlackTheme1 = value;
            }
        }

        internal virtual Telerik.WinControls.Themes.Office2010BlueTheme Office2010BlueTheme1
        {
            get
            {
                return _Office2010BlueTheme1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Office2010BlueTheme1 = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadOffice2007ScreenTipElement RadOffice2007ScreenTipElement2
        {
            get
            {
                return _RadOffice2007ScreenTipElement2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _RadOffice2007ScreenTipElement2 = value;
            }
        }

        internal virtual Telerik.WinControls.OldShapeEditor.CustomShape CustomShape1
        {
            get
            {
                return _CustomShape1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _CustomShape1 = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadMenuButtonItem RadMenuButtonItem3
        {
            get
            {
                return _RadMenuButtonItem3;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _RadMenuButtonItem3 = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadOffice2007ScreenTipElement RadOffice2007ScreenTipElement1
        {
            get
            {
                return _RadOffice2007ScreenTipElement1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _RadOffice2007ScreenTipElement1 = value;
            }
        }

        internal virtual Telerik.WinControls.Themes.Office2013LightTheme Office2013LightTheme1
        {
            get
            {
                return _Office2013LightTheme1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Office2013LightTheme1 = value;
            }
        }

        internal virtual Telerik.WinControls.Themes.Office2013DarkTheme Office2013DarkTheme1
        {
            get
            {
                return _Office2013DarkTheme1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Office2013DarkTheme1 = value;
            }
        }

        internal virtual Telerik.WinControls.Themes.VisualStudio2012DarkTheme VisualStudio2012DarkTheme1
        {
            get
            {
                return _VisualStudio2012DarkTheme1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _VisualStudio2012DarkTheme1 = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadMenuItem RadMenuItemRetain
        {
            get
            {
                return _RadMenuItemRetain;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler handler = RadMenuItemRetain_Click_1;
                if (_RadMenuItemRetain != null)
                {
                    _RadMenuItemRetain.Click -= handler;
                }
                _RadMenuItemRetain = value;
                if (_RadMenuItemRetain != null)
                {
                    _RadMenuItemRetain.Click += handler;
                }
            }
        }

        internal virtual Telerik.WinControls.UI.RadMenuItem RadMenuItemAutoLoad
        {
            get
            {
                return _RadMenuItemAutoLoad;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler handler = RadMenuItemAutoLoad_Click;
                if (_RadMenuItemAutoLoad != null)
                {
                    _RadMenuItemAutoLoad.Click -= handler;
                }
                _RadMenuItemAutoLoad = value;
                if (_RadMenuItemAutoLoad != null)
                {
                    _RadMenuItemAutoLoad.Click += handler;
                }
            }
        }

        internal virtual Telerik.WinControls.Themes.TelerikMetroBlueTheme TelerikMetroBlueTheme1
        {
            get
            {
                return _TelerikMetroBlueTheme1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TelerikMetroBlueTheme1 = value;
            }
        }

        internal virtual Telerik.WinControls.Themes.VisualStudio2012LightTheme VisualStudio2012LightTheme1
        {
            get
            {
                return _VisualStudio2012LightTheme1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _VisualStudio2012LightTheme1 = value;
            }
        }

        internal virtual Telerik.WinControls.UI.CommandBarStripElement CommandBarStripElement2
        {
            get
            {
                return _CommandBarStripElement2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _CommandBarStripElement2 = value;
            }
        }

        internal virtual TableLayoutPanel TableLayoutPanel6
        {
            get
            {
                return _TableLayoutPanel6;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TableLayoutPanel6 = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadTextBox RadTextBoxPreview
        {
            get
            {
                return _RadTextBoxPreview;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _RadTextBoxPreview = value;
            }
        }

        internal virtual TableLayoutPanel TableLayoutPanel5
        {
            get
            {
                return _TableLayoutPanel5;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TableLayoutPanel5 = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadTextBox RadTextBoxChartList
        {
            get
            {
                return _RadTextBoxChartList;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _RadTextBoxChartList = value;
            }
        }

        internal virtual TableLayoutPanel TableLayoutPanel4
        {
            get
            {
                return _TableLayoutPanel4;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TableLayoutPanel4 = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadButton RadButtonAutoLoad
        {
            get
            {
                return _RadButtonAutoLoad;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler handler = RadButtonAutoLoad_Click;
                if (_RadButtonAutoLoad != null)
                {
                    _RadButtonAutoLoad.Click -= handler;
                }
                _RadButtonAutoLoad = value;
                if (_RadButtonAutoLoad != null)
                {
                    _RadButtonAutoLoad.Click += handler;
                }
            }
        }

        internal virtual Telerik.WinControls.UI.RadButton RadButtonEditChart
        {
            get
            {
                return _RadButtonEditChart;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler handler = RadButtonEditChart_Click;
                if (_RadButtonEditChart != null)
                {
                    _RadButtonEditChart.Click -= handler;
                }
                _RadButtonEditChart = value;
                if (_RadButtonEditChart != null)
                {
                    _RadButtonEditChart.Click += handler;
                }
            }
        }

        internal virtual Telerik.WinControls.UI.RadButton RadButtonRetain
        {
            get
            {
                return _RadButtonRetain;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler handler = RadButtonRetain_Click;
                if (_RadButtonRetain != null)
                {
                    _RadButtonRetain.Click -= handler;
                }
                _RadButtonRetain = value;
                if (_RadButtonRetain != null)
                {
                    _RadButtonRetain.Click += handler;
                }
            }
        }

        internal virtual Telerik.WinControls.UI.RadCheckBox RadCheckBoxColourAstroGlyphs
        {
            get
            {
                return _RadCheckBoxColourAstroGlyphs;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                Telerik.WinControls.UI.StateChangedEventHandler handler = RadCheckBoxColourAstroGlyphs_ToggleStateChanged;
                if (_RadCheckBoxColourAstroGlyphs != null)
                {
                    _RadCheckBoxColourAstroGlyphs.ToggleStateChanged -= handler;
                }
                _RadCheckBoxColourAstroGlyphs = value;
                if (_RadCheckBoxColourAstroGlyphs != null)
                {
                    _RadCheckBoxColourAstroGlyphs.ToggleStateChanged += handler;
                }
            }
        }

        internal virtual TableLayoutPanel TableLayoutPanel2
        {
            get
            {
                return _TableLayoutPanel2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TableLayoutPanel2 = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadRadioButton RadRadioButtonHelio
        {
            get
            {
                return _RadRadioButtonHelio;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                Telerik.WinControls.UI.StateChangedEventHandler handler = RadRadioButtonHelio_ToggleStateChanged;
                if (_RadRadioButtonHelio != null)
                {
                    _RadRadioButtonHelio.ToggleStateChanged -= handler;
                }
                _RadRadioButtonHelio = value;
                if (_RadRadioButtonHelio != null)
                {
                    _RadRadioButtonHelio.ToggleStateChanged += handler;
                }
            }
        }

        internal virtual Telerik.WinControls.UI.RadRadioButton RadRadioButtonGeo
        {
            get
            {
                return _RadRadioButtonGeo;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                Telerik.WinControls.UI.StateChangedEventHandler handler = RadRadioButtonGeo_ToggleStateChanged;
                if (_RadRadioButtonGeo != null)
                {
                    _RadRadioButtonGeo.ToggleStateChanged -= handler;
                }
                _RadRadioButtonGeo = value;
                if (_RadRadioButtonGeo != null)
                {
                    _RadRadioButtonGeo.ToggleStateChanged += handler;
                }
            }
        }

        internal virtual Telerik.WinControls.UI.RadButton RadButtonDeleteChartFromList
        {
            get
            {
                return _RadButtonDeleteChartFromList;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler handler = RadButtonDeleteChartFromList_Click;
                if (_RadButtonDeleteChartFromList != null)
                {
                    _RadButtonDeleteChartFromList.Click -= handler;
                }
                _RadButtonDeleteChartFromList = value;
                if (_RadButtonDeleteChartFromList != null)
                {
                    _RadButtonDeleteChartFromList.Click += handler;
                }
            }
        }

        internal virtual TableLayoutPanel TableLayoutPanel7
        {
            get
            {
                return _TableLayoutPanel7;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TableLayoutPanel7 = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadRadioButton RadRadioButtonAllCharts
        {
            get
            {
                return _RadRadioButtonAllCharts;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                Telerik.WinControls.UI.StateChangedEventHandler handler = RadRadioButtonAllCharts_ToggleStateChanged;
                if (_RadRadioButtonAllCharts != null)
                {
                    _RadRadioButtonAllCharts.ToggleStateChanged -= handler;
                }
                _RadRadioButtonAllCharts = value;
                if (_RadRadioButtonAllCharts != null)
                {
                    _RadRadioButtonAllCharts.ToggleStateChanged += handler;
                }
            }
        }

        internal virtual Telerik.WinControls.UI.RadRadioButton RadRadioButtonFinancialCharts
        {
            get
            {
                return _RadRadioButtonFinancialCharts;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                Telerik.WinControls.UI.StateChangedEventHandler handler = RadRadioButtonFinancialCharts_ToggleStateChanged;
                if (_RadRadioButtonFinancialCharts != null)
                {
                    _RadRadioButtonFinancialCharts.ToggleStateChanged -= handler;
                }
                _RadRadioButtonFinancialCharts = value;
                if (_RadRadioButtonFinancialCharts != null)
                {
                    _RadRadioButtonFinancialCharts.ToggleStateChanged += handler;
                }
            }
        }

        internal virtual Telerik.WinControls.UI.RadRadioButton RadRadioButtonAstroCharts
        {
            get
            {
                return _RadRadioButtonAstroCharts;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                Telerik.WinControls.UI.StateChangedEventHandler handler = RadRadioButtonAstroCharts_ToggleStateChanged;
                if (_RadRadioButtonAstroCharts != null)
                {
                    _RadRadioButtonAstroCharts.ToggleStateChanged -= handler;
                }
                _RadRadioButtonAstroCharts = value;
                if (_RadRadioButtonAstroCharts != null)
                {
                    _RadRadioButtonAstroCharts.ToggleStateChanged += handler;
                }
            }
        }

        internal virtual TableLayoutPanel TableLayoutPanelSelectedChart
        {
            get
            {
                return _TableLayoutPanelSelectedChart;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TableLayoutPanelSelectedChart = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadPanel PanelAstroMain
        {
            get
            {
                return _PanelAstroMain;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                PaintEventHandler handler0 = PanelAstroMain_Paint;
                MouseEventHandler handler1 = PanelAstroMain_MouseDoubleClick;
                if (_PanelAstroMain != null)
                {
                    _PanelAstroMain.Paint -= handler0;
                    _PanelAstroMain.MouseDoubleClick -= handler1;
                }
                _PanelAstroMain = value;
                if (_PanelAstroMain != null)
                {
                    _PanelAstroMain.Paint += handler0;
                    _PanelAstroMain.MouseDoubleClick += handler1;
                }
            }
        }

        internal virtual TableLayoutPanel TableLayoutPanel1
        {
            get
            {
                return _TableLayoutPanel1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TableLayoutPanel1 = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadGridView RadListViewAstroCharts
        {
            get
            {
                return _RadListViewAstroCharts;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                Telerik.WinControls.UI.ContextMenuOpeningEventHandler handler = RadListViewAstroCharts_ContextMenuOpening;
                Telerik.WinControls.UI.GridViewCellEventHandler handler1 = RadListViewAstroCharts_CellClick;
                Telerik.WinControls.UI.CellFormattingEventHandler handler2 = RadListViewAstroCharts_CellFormatting;
                Telerik.WinControls.UI.RowFormattingEventHandler handler3 = RadListViewAstroCharts_RowFormatting;
                Telerik.WinControls.UI.CellFormattingEventHandler handler4 = RadListViewAstroCharts_ViewCellFormatting;
                if (_RadListViewAstroCharts != null)
                {
                    _RadListViewAstroCharts.ContextMenuOpening -= handler;
                    _RadListViewAstroCharts.CellClick -= handler1;
                    _RadListViewAstroCharts.CellFormatting -= handler2;
                    _RadListViewAstroCharts.RowFormatting -= handler3;
                    _RadListViewAstroCharts.ViewCellFormatting -= handler4;
                }
                _RadListViewAstroCharts = value;
                if (_RadListViewAstroCharts != null)
                {
                    _RadListViewAstroCharts.ContextMenuOpening += handler;
                    _RadListViewAstroCharts.CellClick += handler1;
                    _RadListViewAstroCharts.CellFormatting += handler2;
                    _RadListViewAstroCharts.RowFormatting += handler3;
                    _RadListViewAstroCharts.ViewCellFormatting += handler4;
                }
            }
        }

        internal virtual Telerik.WinControls.UI.RadButton RadButtonAstroNatalAspects
        {
            get
            {
                return _RadButtonAstroNatalAspects;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler handler = RadButtonAstroNatalAspects_Click;
                if (_RadButtonAstroNatalAspects != null)
                {
                    _RadButtonAstroNatalAspects.Click -= handler;
                }
                _RadButtonAstroNatalAspects = value;
                if (_RadButtonAstroNatalAspects != null)
                {
                    _RadButtonAstroNatalAspects.Click += handler;
                }
            }
        }

        internal virtual Telerik.WinControls.UI.RadCheckBox RadCheckBoxAspectLines
        {
            get
            {
                return _RadCheckBoxAspectLines;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                Telerik.WinControls.UI.StateChangedEventHandler handler = RadCheckBoxAspectLines_ToggleStateChanged;
                if (_RadCheckBoxAspectLines != null)
                {
                    _RadCheckBoxAspectLines.ToggleStateChanged -= handler;
                }
                _RadCheckBoxAspectLines = value;
                if (_RadCheckBoxAspectLines != null)
                {
                    _RadCheckBoxAspectLines.ToggleStateChanged += handler;
                }
            }
        }

        internal virtual Telerik.WinControls.UI.RadMenuItem RadMenuItemImportData
        {
            get
            {
                return _RadMenuItemImportData;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _RadMenuItemImportData = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadMenuItem RadMenuItemFinancialChartWindow
        {
            get
            {
                return _RadMenuItemFinancialChartWindow;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _RadMenuItemFinancialChartWindow = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadMenuItem RadMenuItemAspectsWindow
        {
            get
            {
                return _RadMenuItemAspectsWindow;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _RadMenuItemAspectsWindow = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadMenuItem RadMenuItemAnalysisWindow
        {
            get
            {
                return _RadMenuItemAnalysisWindow;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _RadMenuItemAnalysisWindow = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadMenuItem RadMenuItemAllPreferences
        {
            get
            {
                return _RadMenuItemAllPreferences;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler handler = RadMenuItemAllPreferences_Click;
                if (_RadMenuItemAllPreferences != null)
                {
                    _RadMenuItemAllPreferences.Click -= handler;
                }
                _RadMenuItemAllPreferences = value;
                if (_RadMenuItemAllPreferences != null)
                {
                    _RadMenuItemAllPreferences.Click += handler;
                }
            }
        }

        internal virtual Telerik.WinControls.UI.RadMenuItem RadMenuItemTheme
        {
            get
            {
                return _RadMenuItemTheme;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler handler = RadMenuItemTheme_Click;
                if (_RadMenuItemTheme != null)
                {
                    _RadMenuItemTheme.Click -= handler;
                }
                _RadMenuItemTheme = value;
                if (_RadMenuItemTheme != null)
                {
                    _RadMenuItemTheme.Click += handler;
                }
            }
        }

        internal virtual Telerik.WinControls.UI.RadMenuItem RadMenuItemHelp
        {
            get
            {
                return _RadMenuItemHelp;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _RadMenuItemHelp = value;
            }
        }


        internal virtual Telerik.WinControls.UI.RadMenuItem RadMenuItemOpenFile
        {
            get
            {
                return _RadMenuItemOpenFile;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _RadMenuItemOpenFile = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadMenuItem RadMenuItemDataInspectorWindow
        {
            get
            {
                return _RadMenuItemDataInspectorWindow;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _RadMenuItemDataInspectorWindow = value;
            }
        }

    }
}
