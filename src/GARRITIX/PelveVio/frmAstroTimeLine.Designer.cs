using System.Runtime.CompilerServices;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Docking;

namespace GARRITIX.PelveVio
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public partial class frmAstroTimeLine : Telerik.WinControls.UI.RadForm
	{
        //Form overrides dispose to clean up the component list.
		[System.Diagnostics.DebuggerNonUserCode()]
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
        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;
        internal virtual Telerik.WinControls.UI.Docking.RadDock RadDockTimeLine
		{
			get
			{
				return _RadDockTimeLine;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				DockStateChangingEventHandler RadDockTimeLine_DockStateChangingEventHandler = null;
				RadDockTimeLine_DockStateChangingEventHandler = RadDockTimeLine_DockStateChanging;

				if (_RadDockTimeLine != null)
				{
					_RadDockTimeLine.DockStateChanging -= RadDockTimeLine_DockStateChangingEventHandler;
				}

				_RadDockTimeLine = value;
				if (_RadDockTimeLine != null)
				{
					_RadDockTimeLine.DockStateChanging += RadDockTimeLine_DockStateChangingEventHandler;
				}
			}
		}

		private Telerik.WinControls.UI.Docking.RadDock _RadDockTimeLine;

		internal virtual Telerik.WinControls.UI.Docking.ToolWindow ToolWindowChartMenu
		{
			get
			{
				return _ToolWindowChartMenu;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_ToolWindowChartMenu = value;
			}
		}

		private Telerik.WinControls.UI.Docking.ToolWindow _ToolWindowChartMenu;

		internal virtual Telerik.WinControls.UI.Docking.ToolTabStrip ToolTabStrip3
		{
			get
			{
				return _ToolTabStrip3;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_ToolTabStrip3 = value;
			}
		}

		private Telerik.WinControls.UI.Docking.ToolTabStrip _ToolTabStrip3;

		internal virtual Telerik.WinControls.UI.Docking.ToolTabStrip ToolTabStrip1
		{
			get
			{
				return _ToolTabStrip1;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_ToolTabStrip1 = value;
			}
		}

		private Telerik.WinControls.UI.Docking.ToolTabStrip _ToolTabStrip1;

		internal virtual Telerik.WinControls.UI.Docking.DocumentContainer DocumentContainer1
		{
			get
			{
				return _DocumentContainer1;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_DocumentContainer1 = value;
			}
		}

		private Telerik.WinControls.UI.Docking.DocumentContainer _DocumentContainer1;

		internal virtual Telerik.WinControls.UI.Docking.DocumentTabStrip DocumentTabStrip1
		{
			get
			{
				return _DocumentTabStrip1;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_DocumentTabStrip1 = value;
			}
		}

		private Telerik.WinControls.UI.Docking.DocumentTabStrip _DocumentTabStrip1;

		internal virtual Telerik.WinControls.UI.Docking.DocumentWindow DocumentWindowChart
		{
			get
			{
				return _DocumentWindowChart;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_DocumentWindowChart = value;
			}
		}

		private Telerik.WinControls.UI.Docking.DocumentWindow _DocumentWindowChart;

		internal virtual Telerik.WinControls.UI.RadHScrollBar RadHScrollBar
		{
			get
			{
				return _RadHScrollBar;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler RadHScrollBar_ValueChangedEventHandler = null;
				RadHScrollBar_ValueChangedEventHandler = RadHScrollBar_ValueChanged;

				if (_RadHScrollBar != null)
				{
					_RadHScrollBar.ValueChanged -= RadHScrollBar_ValueChangedEventHandler;
				}

				_RadHScrollBar = value;
				if (_RadHScrollBar != null)
				{
					_RadHScrollBar.ValueChanged += RadHScrollBar_ValueChangedEventHandler;
				}
			}
		}

		private Telerik.WinControls.UI.RadHScrollBar _RadHScrollBar;

		internal virtual Telerik.WinControls.UI.Docking.ToolTabStrip ToolTabStrip2
		{
			get
			{
				return _ToolTabStrip2;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_ToolTabStrip2 = value;
			}
		}

		private Telerik.WinControls.UI.Docking.ToolTabStrip _ToolTabStrip2;

		internal virtual Telerik.WinControls.UI.RadMenu RadMenuTimeLine
		{
			get
			{
				return _RadMenuTimeLine;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_RadMenuTimeLine = value;
			}
		}

		private Telerik.WinControls.UI.RadMenu _RadMenuTimeLine;

		internal virtual Telerik.WinControls.UI.RadMenuItem RadMenuItemFile
		{
			get
			{
				return _RadMenuItemFile;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_RadMenuItemFile = value;
			}
		}

		private Telerik.WinControls.UI.RadMenuItem _RadMenuItemFile;

		internal virtual Telerik.WinControls.UI.RadMenuItem RadMenuItem2
		{
			get
			{
				return _RadMenuItem2;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_RadMenuItem2 = value;
			}
		}

		private Telerik.WinControls.UI.RadMenuItem _RadMenuItem2;

		internal virtual System.Windows.Forms.TableLayoutPanel TableLayoutPanelMain
		{
			get
			{
				return _TableLayoutPanelMain;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_TableLayoutPanelMain = value;
			}
		}

		private System.Windows.Forms.TableLayoutPanel _TableLayoutPanelMain;

        private ChartDirector.WinChartViewer winChartViewer1
        {
            get
            {
                return _winChartViewer1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler WinChartViewer1ClientSizeChangedEventHandler = null;
                ChartDirector.WinViewPortEventHandler winChartViewer1_ViewPortChangedEventHandler = null;
                System.Windows.Forms.MouseEventHandler winChartViewer1_MouseMovePlotAreaEventHandler = null;
                System.Windows.Forms.MouseEventHandler winChartViewer1_MouseWheelEventHandler = null;
                System.EventHandler winChartViewer1_MouseLeaveEventHandler = null;
                System.EventHandler winChartViewer1_MouseEnterEventHandler = null;
                WinChartViewer1ClientSizeChangedEventHandler = WinChartViewer1ClientSizeChanged;
                winChartViewer1_ViewPortChangedEventHandler = winChartViewer1_ViewPortChanged;
                winChartViewer1_MouseMovePlotAreaEventHandler = winChartViewer1_MouseMovePlotArea;
                winChartViewer1_MouseWheelEventHandler = winChartViewer1_MouseWheel;
                winChartViewer1_MouseLeaveEventHandler = winChartViewer1_MouseLeave;
                winChartViewer1_MouseEnterEventHandler = winChartViewer1_MouseEnter;

                if (_winChartViewer1 != null)
                {
                    _winChartViewer1.ClientSizeChanged -= WinChartViewer1ClientSizeChangedEventHandler;
                    _winChartViewer1.ViewPortChanged -= winChartViewer1_ViewPortChangedEventHandler;
                    _winChartViewer1.MouseMovePlotArea -= winChartViewer1_MouseMovePlotAreaEventHandler;
                    _winChartViewer1.MouseWheel -= winChartViewer1_MouseWheelEventHandler;
                    _winChartViewer1.MouseLeave -= winChartViewer1_MouseLeaveEventHandler;
                    _winChartViewer1.MouseEnter -= winChartViewer1_MouseEnterEventHandler;
                }

                _winChartViewer1 = value;
                if (_winChartViewer1 != null)
                {
                    _winChartViewer1.ClientSizeChanged += WinChartViewer1ClientSizeChangedEventHandler;
                    _winChartViewer1.ViewPortChanged += winChartViewer1_ViewPortChangedEventHandler;
                    _winChartViewer1.MouseMovePlotArea += winChartViewer1_MouseMovePlotAreaEventHandler;
                    _winChartViewer1.MouseWheel += winChartViewer1_MouseWheelEventHandler;
                    _winChartViewer1.MouseLeave += winChartViewer1_MouseLeaveEventHandler;
                    _winChartViewer1.MouseEnter += winChartViewer1_MouseEnterEventHandler;
                }
            }
        }

        private ChartDirector.WinChartViewer _winChartViewer1;
		internal virtual System.Windows.Forms.TableLayoutPanel TableLayoutPanelMenu
		{
			get
			{
				return _TableLayoutPanelMenu;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_TableLayoutPanelMenu = value;
			}
		}

		private System.Windows.Forms.TableLayoutPanel _TableLayoutPanelMenu;

		internal virtual Telerik.WinControls.UI.RadToggleButton RadToggleButtonZoomOut
		{
			get
			{
				return _RadToggleButtonZoomOut;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				StateChangedEventHandler RadToggleButtonZoomOut_ToggleStateChangedEventHandler = null;
				RadToggleButtonZoomOut_ToggleStateChangedEventHandler = RadToggleButtonZoomOut_ToggleStateChanged;

				if (_RadToggleButtonZoomOut != null)
				{
					_RadToggleButtonZoomOut.ToggleStateChanged -= RadToggleButtonZoomOut_ToggleStateChangedEventHandler;
				}

				_RadToggleButtonZoomOut = value;
				if (_RadToggleButtonZoomOut != null)
				{
					_RadToggleButtonZoomOut.ToggleStateChanged += RadToggleButtonZoomOut_ToggleStateChangedEventHandler;
				}
			}
		}

		private Telerik.WinControls.UI.RadToggleButton _RadToggleButtonZoomOut;

		internal virtual Telerik.WinControls.UI.RadToggleButton RadToggleButtonPointer
		{
			get
			{
				return _RadToggleButtonPointer;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				StateChangedEventHandler RadToggleButtonPointer_ToggleStateChangedEventHandler = null;
				RadToggleButtonPointer_ToggleStateChangedEventHandler = RadToggleButtonPointer_ToggleStateChanged;

				if (_RadToggleButtonPointer != null)
				{
					_RadToggleButtonPointer.ToggleStateChanged -= RadToggleButtonPointer_ToggleStateChangedEventHandler;
				}

				_RadToggleButtonPointer = value;
				if (_RadToggleButtonPointer != null)
				{
					_RadToggleButtonPointer.ToggleStateChanged += RadToggleButtonPointer_ToggleStateChangedEventHandler;
				}
			}
		}

		private Telerik.WinControls.UI.RadToggleButton _RadToggleButtonPointer;

		internal virtual Telerik.WinControls.UI.RadToggleButton RadToggleButtonZoomIn
		{
			get
			{
				return _RadToggleButtonZoomIn;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				StateChangedEventHandler RadToggleButtonZoomIn_ToggleStateChangedEventHandler = null;
				RadToggleButtonZoomIn_ToggleStateChangedEventHandler = RadToggleButtonZoomIn_ToggleStateChanged;

				if (_RadToggleButtonZoomIn != null)
				{
					_RadToggleButtonZoomIn.ToggleStateChanged -= RadToggleButtonZoomIn_ToggleStateChangedEventHandler;
				}

				_RadToggleButtonZoomIn = value;
				if (_RadToggleButtonZoomIn != null)
				{
					_RadToggleButtonZoomIn.ToggleStateChanged += RadToggleButtonZoomIn_ToggleStateChangedEventHandler;
				}
			}
		}

		private Telerik.WinControls.UI.RadToggleButton _RadToggleButtonZoomIn;

		internal virtual System.Windows.Forms.TableLayoutPanel TableLayoutPanelChart
		{
			get
			{
				return _TableLayoutPanelChart;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_TableLayoutPanelChart = value;
			}
		}

		private System.Windows.Forms.TableLayoutPanel _TableLayoutPanelChart;

		internal virtual Telerik.WinControls.UI.RadDateTimePicker RadDateTimePickerEndDateFinancialChart
		{
			get
			{
				return _RadDateTimePickerEndDateFinancialChart;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler RadDateTimePickerEndDateFinancialChart_ValueChangedEventHandler = null;
				RadDateTimePickerEndDateFinancialChart_ValueChangedEventHandler = RadDateTimePickerEndDateFinancialChart_ValueChanged;

				if (_RadDateTimePickerEndDateFinancialChart != null)
				{
					_RadDateTimePickerEndDateFinancialChart.ValueChanged -= RadDateTimePickerEndDateFinancialChart_ValueChangedEventHandler;
				}

				_RadDateTimePickerEndDateFinancialChart = value;
				if (_RadDateTimePickerEndDateFinancialChart != null)
				{
					_RadDateTimePickerEndDateFinancialChart.ValueChanged += RadDateTimePickerEndDateFinancialChart_ValueChangedEventHandler;
				}
			}
		}

		private Telerik.WinControls.UI.RadDateTimePicker _RadDateTimePickerEndDateFinancialChart;

		private Telerik.WinControls.UI.RadLabel RadLabel6
		{
			get
			{
				return _RadLabel6;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_RadLabel6 = value;
			}
		}

		private Telerik.WinControls.UI.RadLabel _RadLabel6;

		private Telerik.WinControls.UI.RadLabel RadLabel5
		{
			get
			{
				return _RadLabel5;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_RadLabel5 = value;
			}
		}

		private Telerik.WinControls.UI.RadLabel _RadLabel5;

		internal virtual System.Windows.Forms.TableLayoutPanel TableLayoutPanel1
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

		private System.Windows.Forms.TableLayoutPanel _TableLayoutPanel1;

		internal virtual Telerik.WinControls.UI.RadToggleButton RadToggleButtonDrawTextBox
		{
			get
			{
				return _RadToggleButtonDrawTextBox;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_RadToggleButtonDrawTextBox = value;
			}
		}

		private Telerik.WinControls.UI.RadToggleButton _RadToggleButtonDrawTextBox;

		internal virtual Telerik.WinControls.UI.RadToggleButton RadToggleButtonSymbol
		{
			get
			{
				return _RadToggleButtonSymbol;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_RadToggleButtonSymbol = value;
			}
		}

		private Telerik.WinControls.UI.RadToggleButton _RadToggleButtonSymbol;

		internal virtual Telerik.WinControls.UI.RadDateTimePicker RadDateTimePickerStartDateFinancialChart
		{
			get
			{
				return _RadDateTimePickerStartDateFinancialChart;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler RadDateTimePickerStartDateFinancialChart_ValueChangedEventHandler = null;
				RadDateTimePickerStartDateFinancialChart_ValueChangedEventHandler = RadDateTimePickerStartDateFinancialChart_ValueChanged;

				if (_RadDateTimePickerStartDateFinancialChart != null)
				{
					_RadDateTimePickerStartDateFinancialChart.ValueChanged -= RadDateTimePickerStartDateFinancialChart_ValueChangedEventHandler;
				}

				_RadDateTimePickerStartDateFinancialChart = value;
				if (_RadDateTimePickerStartDateFinancialChart != null)
				{
					_RadDateTimePickerStartDateFinancialChart.ValueChanged += RadDateTimePickerStartDateFinancialChart_ValueChangedEventHandler;
				}
			}
		}

		private Telerik.WinControls.UI.RadDateTimePicker _RadDateTimePickerStartDateFinancialChart;

		internal virtual Telerik.WinControls.UI.RadSpinEditor RadSpinEditorChartHorizBottom
		{
			get
			{
				return _RadSpinEditorChartHorizBottom;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler RadSpinEditorChartHorizBottom_ValueChangedEventHandler = null;
				RadSpinEditorChartHorizBottom_ValueChangedEventHandler = RadSpinEditorChartHorizBottom_ValueChanged;

				if (_RadSpinEditorChartHorizBottom != null)
				{
					_RadSpinEditorChartHorizBottom.ValueChanged -= RadSpinEditorChartHorizBottom_ValueChangedEventHandler;
				}

				_RadSpinEditorChartHorizBottom = value;
				if (_RadSpinEditorChartHorizBottom != null)
				{
					_RadSpinEditorChartHorizBottom.ValueChanged += RadSpinEditorChartHorizBottom_ValueChangedEventHandler;
				}
			}
		}

		private Telerik.WinControls.UI.RadSpinEditor _RadSpinEditorChartHorizBottom;

		internal virtual Telerik.WinControls.UI.RadLabel RadLabelAstroChart
		{
			get
			{
				return _RadLabelAstroChart;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_RadLabelAstroChart = value;
			}
		}

		private Telerik.WinControls.UI.RadLabel _RadLabelAstroChart;

		internal virtual Telerik.WinControls.UI.RadSpinEditor RadSpinEditorChartHorizTop
		{
			get
			{
				return _RadSpinEditorChartHorizTop;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler RadSpinEditorChartHorizTop_ValueChangedEventHandler = null;
				RadSpinEditorChartHorizTop_ValueChangedEventHandler = RadSpinEditorChartHorizTop_ValueChanged;

				if (_RadSpinEditorChartHorizTop != null)
				{
					_RadSpinEditorChartHorizTop.ValueChanged -= RadSpinEditorChartHorizTop_ValueChangedEventHandler;
				}

				_RadSpinEditorChartHorizTop = value;
				if (_RadSpinEditorChartHorizTop != null)
				{
					_RadSpinEditorChartHorizTop.ValueChanged += RadSpinEditorChartHorizTop_ValueChangedEventHandler;
				}
			}
		}

		private Telerik.WinControls.UI.RadSpinEditor _RadSpinEditorChartHorizTop;

		internal virtual Telerik.WinControls.UI.RadLabel RadLabel3
		{
			get
			{
				return _RadLabel3;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_RadLabel3 = value;
			}
		}

		private Telerik.WinControls.UI.RadLabel _RadLabel3;

		internal virtual Telerik.WinControls.UI.RadMenuItem RadMenuItemEdit
		{
			get
			{
				return _RadMenuItemEdit;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler RadMenuItemEdit_ClickEventHandler = null;
				RadMenuItemEdit_ClickEventHandler = RadMenuItemEdit_Click;

				if (_RadMenuItemEdit != null)
				{
					_RadMenuItemEdit.Click -= RadMenuItemEdit_ClickEventHandler;
				}

				_RadMenuItemEdit = value;
				if (_RadMenuItemEdit != null)
				{
					_RadMenuItemEdit.Click += RadMenuItemEdit_ClickEventHandler;
				}
			}
		}

		private Telerik.WinControls.UI.RadMenuItem _RadMenuItemEdit;

		internal virtual Telerik.WinControls.UI.RadMenuItem RadMenuItem1
		{
			get
			{
				return _RadMenuItem1;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_RadMenuItem1 = value;
			}
		}

		private Telerik.WinControls.UI.RadMenuItem _RadMenuItem1;

		internal virtual Telerik.WinControls.UI.RadMenuItem RadMenuItem3
		{
			get
			{
				return _RadMenuItem3;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_RadMenuItem3 = value;
			}
		}

		private Telerik.WinControls.UI.RadMenuItem _RadMenuItem3;

		internal virtual Telerik.WinControls.UI.RadMenuItem RadMenuItemBack
		{
			get
			{
				return _RadMenuItemBack;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler RadMenuItemBack_ClickEventHandler = null;
				RadMenuItemBack_ClickEventHandler = RadMenuItemBack_Click;

				if (_RadMenuItemBack != null)
				{
					_RadMenuItemBack.Click -= RadMenuItemBack_ClickEventHandler;
				}

				_RadMenuItemBack = value;
				if (_RadMenuItemBack != null)
				{
					_RadMenuItemBack.Click += RadMenuItemBack_ClickEventHandler;
				}
			}
		}

		private Telerik.WinControls.UI.RadMenuItem _RadMenuItemBack;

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

		private System.Windows.Forms.HelpProvider _HelpProvider;

		internal virtual Telerik.WinControls.UI.RadContextMenu RadContextMenuTimeLine
		{
			get
			{
				return _RadContextMenuTimeLine;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_RadContextMenuTimeLine = value;
			}
		}

		private Telerik.WinControls.UI.RadContextMenu _RadContextMenuTimeLine;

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

		private Telerik.WinControls.UI.RadContextMenuManager _RadContextMenuManager1;

		internal virtual Telerik.WinControls.UI.RadMenuSeparatorItem RadMenuSeparatorItem1
		{
			get
			{
				return _RadMenuSeparatorItem1;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_RadMenuSeparatorItem1 = value;
			}
		}

		private Telerik.WinControls.UI.RadMenuSeparatorItem _RadMenuSeparatorItem1;

		internal virtual Telerik.WinControls.UI.RadMenuItem RadMenuItemPrintGraph
		{
			get
			{
				return _RadMenuItemPrintGraph;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler RadMenuItemPrintGraph_ClickEventHandler = null;
				RadMenuItemPrintGraph_ClickEventHandler = RadMenuItemPrintGraph_Click;

				if (_RadMenuItemPrintGraph != null)
				{
					_RadMenuItemPrintGraph.Click -= RadMenuItemPrintGraph_ClickEventHandler;
				}

				_RadMenuItemPrintGraph = value;
				if (_RadMenuItemPrintGraph != null)
				{
					_RadMenuItemPrintGraph.Click += RadMenuItemPrintGraph_ClickEventHandler;
				}
			}
		}

		private Telerik.WinControls.UI.RadMenuItem _RadMenuItemPrintGraph;

		internal virtual System.Windows.Forms.PrintDialog PrintDialog1
		{
			get
			{
				return _PrintDialog1;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_PrintDialog1 = value;
			}
		}

		private System.Windows.Forms.PrintDialog _PrintDialog1;

		internal virtual Microsoft.VisualBasic.PowerPacks.Printing.PrintForm PrintForm1
		{
			get
			{
				return _PrintForm1;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_PrintForm1 = value;
			}
		}

		private Microsoft.VisualBasic.PowerPacks.Printing.PrintForm _PrintForm1;

		private Telerik.WinControls.UI.RadDropDownButton RadDropDownButtonHelp
		{
			get
			{
				return _RadDropDownButtonHelp;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_RadDropDownButtonHelp = value;
			}
		}

		private Telerik.WinControls.UI.RadDropDownButton _RadDropDownButtonHelp;

		internal virtual Telerik.WinControls.UI.RadMenuHeaderItem RadMenuHeaderItem1
		{
			get
			{
				return _RadMenuHeaderItem1;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_RadMenuHeaderItem1 = value;
			}
		}

		private Telerik.WinControls.UI.RadMenuHeaderItem _RadMenuHeaderItem1;

		internal virtual Telerik.WinControls.UI.RadMenuSeparatorItem RadMenuSeparatorItem2
		{
			get
			{
				return _RadMenuSeparatorItem2;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_RadMenuSeparatorItem2 = value;
			}
		}

		private Telerik.WinControls.UI.RadMenuSeparatorItem _RadMenuSeparatorItem2;

		internal virtual Telerik.WinControls.UI.RadMenuItem RadMenuItemHelpTimeLineCharting
		{
			get
			{
				return _RadMenuItemHelpTimeLineCharting;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler RadMenuItemHelpTimeLineCharting_ClickEventHandler = null;
				RadMenuItemHelpTimeLineCharting_ClickEventHandler = RadMenuItemHelpTimeLineCharting_Click;

				if (_RadMenuItemHelpTimeLineCharting != null)
				{
					_RadMenuItemHelpTimeLineCharting.Click -= RadMenuItemHelpTimeLineCharting_ClickEventHandler;
				}

				_RadMenuItemHelpTimeLineCharting = value;
				if (_RadMenuItemHelpTimeLineCharting != null)
				{
					_RadMenuItemHelpTimeLineCharting.Click += RadMenuItemHelpTimeLineCharting_ClickEventHandler;
				}
			}
		}

		private Telerik.WinControls.UI.RadMenuItem _RadMenuItemHelpTimeLineCharting;

		internal virtual Telerik.WinControls.UI.RadMenuSeparatorItem RadMenuSeparatorItem3
		{
			get
			{
				return _RadMenuSeparatorItem3;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_RadMenuSeparatorItem3 = value;
			}
		}

		private Telerik.WinControls.UI.RadMenuSeparatorItem _RadMenuSeparatorItem3;

		internal virtual Telerik.WinControls.UI.RadMenuItem RadMenuItemAspectsSymbols
		{
			get
			{
				return _RadMenuItemAspectsSymbols;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler RadMenuItemAspectsSymbols_ClickEventHandler = null;
				RadMenuItemAspectsSymbols_ClickEventHandler = RadMenuItemAspectsSymbols_Click;

				if (_RadMenuItemAspectsSymbols != null)
				{
					_RadMenuItemAspectsSymbols.Click -= RadMenuItemAspectsSymbols_ClickEventHandler;
				}

				_RadMenuItemAspectsSymbols = value;
				if (_RadMenuItemAspectsSymbols != null)
				{
					_RadMenuItemAspectsSymbols.Click += RadMenuItemAspectsSymbols_ClickEventHandler;
				}
			}
		}

		private Telerik.WinControls.UI.RadMenuItem _RadMenuItemAspectsSymbols;

		internal virtual Telerik.WinControls.UI.RadMenuItem RadMenuItemHelpEventManager
		{
			get
			{
				return _RadMenuItemHelpEventManager;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler RadMenuItemHelpEventManager_ClickEventHandler = null;
				RadMenuItemHelpEventManager_ClickEventHandler = RadMenuItemHelpEventManager_Click;

				if (_RadMenuItemHelpEventManager != null)
				{
					_RadMenuItemHelpEventManager.Click -= RadMenuItemHelpEventManager_ClickEventHandler;
				}

				_RadMenuItemHelpEventManager = value;
				if (_RadMenuItemHelpEventManager != null)
				{
					_RadMenuItemHelpEventManager.Click += RadMenuItemHelpEventManager_ClickEventHandler;
				}
			}
		}

		private Telerik.WinControls.UI.RadMenuItem _RadMenuItemHelpEventManager;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAstroTimeLine));
            this.RadDockTimeLine = new global::Telerik.WinControls.UI.Docking.RadDock();
            this.DocumentWindowChart = new global::Telerik.WinControls.UI.Docking.DocumentWindow();
            this.TableLayoutPanelChart = new global::System.Windows.Forms.TableLayoutPanel();
            this.winChartViewer1 = new global::ChartDirector.WinChartViewer();
            this.RadHScrollBar = new global::Telerik.WinControls.UI.RadHScrollBar();
            this.ToolTabStrip3 = new global::Telerik.WinControls.UI.Docking.ToolTabStrip();
            this.ToolWindowChartMenu = new global::Telerik.WinControls.UI.Docking.ToolWindow();
            this.RadSpinEditorChartHorizBottom = new global::Telerik.WinControls.UI.RadSpinEditor();
            this.TableLayoutPanelMenu = new global::System.Windows.Forms.TableLayoutPanel();
            this.RadDateTimePickerEndDateFinancialChart = new global::Telerik.WinControls.UI.RadDateTimePicker();
            this.RadLabel6 = new global::Telerik.WinControls.UI.RadLabel();
            this.RadLabel5 = new global::Telerik.WinControls.UI.RadLabel();
            this.RadToggleButtonZoomOut = new global::Telerik.WinControls.UI.RadToggleButton();
            this.RadToggleButtonZoomIn = new global::Telerik.WinControls.UI.RadToggleButton();
            this.RadToggleButtonPointer = new global::Telerik.WinControls.UI.RadToggleButton();
            this.RadDateTimePickerStartDateFinancialChart = new global::Telerik.WinControls.UI.RadDateTimePicker();
            this.TableLayoutPanel1 = new global::System.Windows.Forms.TableLayoutPanel();
            this.RadToggleButtonDrawTextBox = new global::Telerik.WinControls.UI.RadToggleButton();
            this.RadToggleButtonSymbol = new global::Telerik.WinControls.UI.RadToggleButton();
            this.RadLabelAstroChart = new global::Telerik.WinControls.UI.RadLabel();
            this.RadSpinEditorChartHorizTop = new global::Telerik.WinControls.UI.RadSpinEditor();
            this.RadLabel3 = new global::Telerik.WinControls.UI.RadLabel();
            this.DocumentContainer1 = new global::Telerik.WinControls.UI.Docking.DocumentContainer();
            this.DocumentTabStrip1 = new global::Telerik.WinControls.UI.Docking.DocumentTabStrip();
            this.ToolTabStrip2 = new global::Telerik.WinControls.UI.Docking.ToolTabStrip();
            this.RadMenuTimeLine = new global::Telerik.WinControls.UI.RadMenu();
            this.RadMenuItemFile = new global::Telerik.WinControls.UI.RadMenuItem();
            this.RadMenuItemEdit = new global::Telerik.WinControls.UI.RadMenuItem();
            this.RadMenuSeparatorItem1 = new global::Telerik.WinControls.UI.RadMenuSeparatorItem();
            this.RadMenuItemPrintGraph = new global::Telerik.WinControls.UI.RadMenuItem();
            this.RadMenuItem2 = new global::Telerik.WinControls.UI.RadMenuItem();
            this.RadMenuItem1 = new global::Telerik.WinControls.UI.RadMenuItem();
            this.RadMenuItem3 = new global::Telerik.WinControls.UI.RadMenuItem();
            this.RadMenuItemBack = new global::Telerik.WinControls.UI.RadMenuItem();
            this.TableLayoutPanelMain = new global::System.Windows.Forms.TableLayoutPanel();
            this.HelpProvider = new global::System.Windows.Forms.HelpProvider();
            this.RadContextMenuTimeLine = new global::Telerik.WinControls.UI.RadContextMenu(this.components);
            this.RadContextMenuManager1 = new global::Telerik.WinControls.UI.RadContextMenuManager();
            this.PrintDialog1 = new global::System.Windows.Forms.PrintDialog();
            this.PrintForm1 = new global::Microsoft.VisualBasic.PowerPacks.Printing.PrintForm(this.components);
            this.RadDropDownButtonHelp = new global::Telerik.WinControls.UI.RadDropDownButton();
            this.RadMenuHeaderItem1 = new global::Telerik.WinControls.UI.RadMenuHeaderItem();
            this.RadMenuSeparatorItem2 = new global::Telerik.WinControls.UI.RadMenuSeparatorItem();
            this.RadMenuItemHelpTimeLineCharting = new global::Telerik.WinControls.UI.RadMenuItem();
            this.RadMenuSeparatorItem3 = new global::Telerik.WinControls.UI.RadMenuSeparatorItem();
            this.RadMenuItemAspectsSymbols = new global::Telerik.WinControls.UI.RadMenuItem();
            this.RadMenuItemHelpEventManager = new global::Telerik.WinControls.UI.RadMenuItem();
            ((global::System.ComponentModel.ISupportInitialize)(this.RadDockTimeLine)).BeginInit();
            this.RadDockTimeLine.SuspendLayout();
            this.DocumentWindowChart.SuspendLayout();
            this.TableLayoutPanelChart.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.winChartViewer1)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.RadHScrollBar)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.ToolTabStrip3)).BeginInit();
            this.ToolTabStrip3.SuspendLayout();
            this.ToolWindowChartMenu.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.RadSpinEditorChartHorizBottom)).BeginInit();
            this.TableLayoutPanelMenu.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.RadDateTimePickerEndDateFinancialChart)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.RadLabel6)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.RadLabel5)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.RadToggleButtonZoomOut)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.RadToggleButtonZoomIn)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.RadToggleButtonPointer)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.RadDateTimePickerStartDateFinancialChart)).BeginInit();
            this.TableLayoutPanel1.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.RadToggleButtonDrawTextBox)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.RadToggleButtonSymbol)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.RadLabelAstroChart)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.RadSpinEditorChartHorizTop)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.RadLabel3)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.DocumentContainer1)).BeginInit();
            this.DocumentContainer1.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.DocumentTabStrip1)).BeginInit();
            this.DocumentTabStrip1.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.ToolTabStrip2)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.RadMenuTimeLine)).BeginInit();
            this.TableLayoutPanelMain.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.RadDropDownButtonHelp)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            //
            //RadDockTimeLine
            //
            this.RadDockTimeLine.ActiveWindow = this.ToolWindowChartMenu;
            this.RadDockTimeLine.CausesValidation = false;
            this.RadDockTimeLine.Controls.Add(this.ToolTabStrip3);
            this.RadDockTimeLine.Controls.Add(this.DocumentContainer1);
            this.RadDockTimeLine.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.RadDockTimeLine.DocumentTabsVisible = false;
            this.RadDockTimeLine.IsCleanUpTarget = true;
            this.RadDockTimeLine.Location = new global::System.Drawing.Point(0, 0);
            this.RadDockTimeLine.MainDocumentContainer = this.DocumentContainer1;
            this.RadDockTimeLine.Name = "RadDockTimeLine";
			//
			//
			//
			this.RadDockTimeLine.RootElement.MinSize = new global::System.Drawing.Size(0, 0);
            this.RadDockTimeLine.Size = new global::System.Drawing.Size(1071, 434);
            this.RadDockTimeLine.TabIndex = 0;
            this.RadDockTimeLine.TabStop = false;
            this.RadDockTimeLine.Text = "RadDock1";
            //
            //DocumentWindowChart
            //
            this.DocumentWindowChart.Controls.Add(this.TableLayoutPanelChart);
            this.DocumentWindowChart.Controls.Add(this.RadHScrollBar);
            this.DocumentWindowChart.DocumentButtons = global::Telerik.WinControls.UI.Docking.DocumentStripButtons.None;
            this.DocumentWindowChart.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.DocumentWindowChart.Location = new global::System.Drawing.Point(6, 6);
            this.DocumentWindowChart.Name = "DocumentWindowChart";
            this.DocumentWindowChart.PreviousDockState = global::Telerik.WinControls.UI.Docking.DockState.TabbedDocument;
            this.DocumentWindowChart.Size = new global::System.Drawing.Size(888, 412);
            this.DocumentWindowChart.Text = "Chart";
            //
            //TableLayoutPanelChart
            //
            this.TableLayoutPanelChart.ColumnCount = 1;
            this.TableLayoutPanelChart.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 50.0f));
            this.TableLayoutPanelChart.Controls.Add(this.winChartViewer1, 0, 0);
            this.TableLayoutPanelChart.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.TableLayoutPanelChart.Location = new global::System.Drawing.Point(0, 0);
            this.TableLayoutPanelChart.Name = "TableLayoutPanelChart";
            this.TableLayoutPanelChart.RowCount = 1;
            this.TableLayoutPanelChart.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 50.0f));
            this.TableLayoutPanelChart.Size = new global::System.Drawing.Size(888, 396);
            this.TableLayoutPanelChart.TabIndex = 27;
            //
            //winChartViewer1
            //
            this.winChartViewer1.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.winChartViewer1.Location = new global::System.Drawing.Point(3, 3);
            this.winChartViewer1.Name = "winChartViewer1";
            this.winChartViewer1.Size = new global::System.Drawing.Size(882, 390);
            this.winChartViewer1.TabIndex = 26;
            this.winChartViewer1.TabStop = false;
            //
            //RadHScrollBar
            //
            this.RadHScrollBar.Dock = global::System.Windows.Forms.DockStyle.Bottom;
            this.RadHScrollBar.Location = new global::System.Drawing.Point(0, 396);
            this.RadHScrollBar.Name = "RadHScrollBar";
            this.RadHScrollBar.Size = new global::System.Drawing.Size(888, 16);
            this.RadHScrollBar.TabIndex = 0;
            this.RadHScrollBar.Text = "RadHScrollBar1";
            //
            //ToolTabStrip3
            //
            this.ToolTabStrip3.CanUpdateChildIndex = true;
            this.ToolTabStrip3.CausesValidation = false;
            this.ToolTabStrip3.Controls.Add(this.ToolWindowChartMenu);
            this.ToolTabStrip3.Location = new global::System.Drawing.Point(5, 5);
            this.ToolTabStrip3.Name = "ToolTabStrip3";
			//
			//
			//  
			this.ToolTabStrip3.RootElement.MinSize = new global::System.Drawing.Size(0, 0);
			this.ToolTabStrip3.SelectedIndex = 0;
            this.ToolTabStrip3.Size = new global::System.Drawing.Size(157, 424);
            this.ToolTabStrip3.SizeInfo.AbsoluteSize = new global::System.Drawing.Size(157, 200);
            this.ToolTabStrip3.SizeInfo.SplitterCorrection = new global::System.Drawing.Size(-43, 0);
            this.ToolTabStrip3.TabIndex = 2;
            this.ToolTabStrip3.TabStop = false;
            //
            //ToolWindowChartMenu
            //
            this.ToolWindowChartMenu.Caption = null;
            this.ToolWindowChartMenu.Controls.Add(this.RadSpinEditorChartHorizBottom);
            this.ToolWindowChartMenu.Controls.Add(this.TableLayoutPanelMenu);
            this.ToolWindowChartMenu.Controls.Add(this.RadSpinEditorChartHorizTop);
            this.ToolWindowChartMenu.Controls.Add(this.RadLabel3);
            this.ToolWindowChartMenu.DocumentButtons = global::Telerik.WinControls.UI.Docking.DocumentStripButtons.None;
            this.ToolWindowChartMenu.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.ToolWindowChartMenu.Location = new global::System.Drawing.Point(1, 24);
            this.ToolWindowChartMenu.Name = "ToolWindowChartMenu";
            this.ToolWindowChartMenu.PreviousDockState = global::Telerik.WinControls.UI.Docking.DockState.Docked;
            this.ToolWindowChartMenu.Size = new global::System.Drawing.Size(155, 398);
            this.ToolWindowChartMenu.Text = "Menu";
            //
            //RadSpinEditorChartHorizBottom
            //
            this.RadSpinEditorChartHorizBottom.Location = new global::System.Drawing.Point(78, 366);
            this.RadSpinEditorChartHorizBottom.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
            this.RadSpinEditorChartHorizBottom.Name = "RadSpinEditorChartHorizBottom";
			//
			//
			//
			this.RadSpinEditorChartHorizBottom.RootElement.StretchVertically = true;
			this.RadSpinEditorChartHorizBottom.Size = new global::System.Drawing.Size(33, 25);
            this.RadSpinEditorChartHorizBottom.TabIndex = 275;
            this.RadSpinEditorChartHorizBottom.TabStop = false;
            this.RadSpinEditorChartHorizBottom.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.RadSpinEditorChartHorizBottom.Visible = false;
            //
            //TableLayoutPanelMenu
            //
            this.TableLayoutPanelMenu.ColumnCount = 1;
            this.TableLayoutPanelMenu.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 100.0f));
            this.TableLayoutPanelMenu.Controls.Add(this.RadDropDownButtonHelp, 0, 9);
            this.TableLayoutPanelMenu.Controls.Add(this.RadDateTimePickerEndDateFinancialChart, 0, 6);
            this.TableLayoutPanelMenu.Controls.Add(this.RadLabel6, 0, 5);
            this.TableLayoutPanelMenu.Controls.Add(this.RadLabel5, 0, 3);
            this.TableLayoutPanelMenu.Controls.Add(this.RadToggleButtonZoomOut, 0, 2);
            this.TableLayoutPanelMenu.Controls.Add(this.RadToggleButtonZoomIn, 0, 1);
            this.TableLayoutPanelMenu.Controls.Add(this.RadToggleButtonPointer, 0, 0);
            this.TableLayoutPanelMenu.Controls.Add(this.RadDateTimePickerStartDateFinancialChart, 0, 4);
            this.TableLayoutPanelMenu.Controls.Add(this.TableLayoutPanel1, 0, 7);
            this.TableLayoutPanelMenu.Controls.Add(this.RadLabelAstroChart, 0, 8);
            this.TableLayoutPanelMenu.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.TableLayoutPanelMenu.Location = new global::System.Drawing.Point(0, 0);
            this.TableLayoutPanelMenu.Name = "TableLayoutPanelMenu";
            this.TableLayoutPanelMenu.RowCount = 10;
            this.TableLayoutPanelMenu.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
            this.TableLayoutPanelMenu.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
            this.TableLayoutPanelMenu.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
            this.TableLayoutPanelMenu.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
            this.TableLayoutPanelMenu.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
            this.TableLayoutPanelMenu.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
            this.TableLayoutPanelMenu.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
            this.TableLayoutPanelMenu.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 46.0f));
            this.TableLayoutPanelMenu.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 49.0f));
            this.TableLayoutPanelMenu.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 22.0f));
            this.TableLayoutPanelMenu.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 20.0f));
            this.TableLayoutPanelMenu.Size = new global::System.Drawing.Size(155, 398);
            this.TableLayoutPanelMenu.TabIndex = 37;
            //
            //RadDateTimePickerEndDateFinancialChart
            //
            this.RadDateTimePickerEndDateFinancialChart.AutoSize = false;
            this.RadDateTimePickerEndDateFinancialChart.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.RadDateTimePickerEndDateFinancialChart.Location = new global::System.Drawing.Point(0, 197);
            this.RadDateTimePickerEndDateFinancialChart.Margin = new global::System.Windows.Forms.Padding(0, 3, 0, 0);
            this.RadDateTimePickerEndDateFinancialChart.Name = "RadDateTimePickerEndDateFinancialChart";
            this.RadDateTimePickerEndDateFinancialChart.Size = new global::System.Drawing.Size(155, 24);
            this.RadDateTimePickerEndDateFinancialChart.TabIndex = 41;
            this.RadDateTimePickerEndDateFinancialChart.TabStop = false;
            this.RadDateTimePickerEndDateFinancialChart.Text = "04 December 2012";
            this.RadDateTimePickerEndDateFinancialChart.Value = new global::System.DateTime(2012, 12, 4, 21, 59, 23, 751);
            //
            //RadLabel6
            //
            this.RadLabel6.BackColor = global::System.Drawing.Color.Transparent;
            this.RadLabel6.Location = new global::System.Drawing.Point(3, 173);
            this.RadLabel6.Name = "RadLabel6";
            this.RadLabel6.Size = new global::System.Drawing.Size(54, 18);
            this.RadLabel6.TabIndex = 40;
            this.RadLabel6.Text = "End Date:";
            //
            //RadLabel5
            //
            this.RadLabel5.BackColor = global::System.Drawing.Color.Transparent;
            this.RadLabel5.Location = new global::System.Drawing.Point(3, 123);
            this.RadLabel5.Name = "RadLabel5";
            this.RadLabel5.Size = new global::System.Drawing.Size(59, 18);
            this.RadLabel5.TabIndex = 38;
            this.RadLabel5.Text = "Start Date:";
            //
            //RadToggleButtonZoomOut
            //
            this.RadToggleButtonZoomOut.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.RadToggleButtonZoomOut.Image =global::GARRITIX.PelveVio.My.Resources.Resources.Zoom_Out24;
            this.RadToggleButtonZoomOut.ImageAlignment = global::System.Drawing.ContentAlignment.MiddleCenter;
            this.RadToggleButtonZoomOut.Location = new global::System.Drawing.Point(3, 83);
            this.RadToggleButtonZoomOut.Name = "RadToggleButtonZoomOut";
            this.RadToggleButtonZoomOut.Size = new global::System.Drawing.Size(149, 34);
            this.RadToggleButtonZoomOut.TabIndex = 34;
            //
            //RadToggleButtonZoomIn
            //
            this.RadToggleButtonZoomIn.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.RadToggleButtonZoomIn.Image =global::GARRITIX.PelveVio.My.Resources.Resources.Zoom_In24;
            this.RadToggleButtonZoomIn.ImageAlignment = global::System.Drawing.ContentAlignment.MiddleCenter;
            this.RadToggleButtonZoomIn.Location = new global::System.Drawing.Point(3, 43);
            this.RadToggleButtonZoomIn.Name = "RadToggleButtonZoomIn";
            this.RadToggleButtonZoomIn.Size = new global::System.Drawing.Size(149, 34);
            this.RadToggleButtonZoomIn.TabIndex = 33;
            //
            //RadToggleButtonPointer
            //
            this.RadToggleButtonPointer.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.RadToggleButtonPointer.Image =global::GARRITIX.PelveVio.My.Resources.Resources.pointer_24x24;
            this.RadToggleButtonPointer.ImageAlignment = global::System.Drawing.ContentAlignment.MiddleCenter;
            this.RadToggleButtonPointer.Location = new global::System.Drawing.Point(3, 3);
            this.RadToggleButtonPointer.Name = "RadToggleButtonPointer";
            this.RadToggleButtonPointer.Size = new global::System.Drawing.Size(149, 34);
            this.RadToggleButtonPointer.TabIndex = 32;
            this.RadToggleButtonPointer.TabStop = false;
            //
            //RadDateTimePickerStartDateFinancialChart
            //
            this.RadDateTimePickerStartDateFinancialChart.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.RadDateTimePickerStartDateFinancialChart.Location = new global::System.Drawing.Point(3, 147);
            this.RadDateTimePickerStartDateFinancialChart.Name = "RadDateTimePickerStartDateFinancialChart";
            this.RadDateTimePickerStartDateFinancialChart.Size = new global::System.Drawing.Size(149, 20);
            this.RadDateTimePickerStartDateFinancialChart.TabIndex = 39;
            this.RadDateTimePickerStartDateFinancialChart.TabStop = false;
            this.RadDateTimePickerStartDateFinancialChart.Text = "13 February 2015";
            this.RadDateTimePickerStartDateFinancialChart.Value = new global::System.DateTime(2015, 2, 13, 19, 11, 27, 457);
            //
            //TableLayoutPanel1
            //
            this.TableLayoutPanel1.ColumnCount = 2;
            this.TableLayoutPanel1.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 50.0f));
            this.TableLayoutPanel1.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 50.0f));
            this.TableLayoutPanel1.Controls.Add(this.RadToggleButtonDrawTextBox, 0, 0);
            this.TableLayoutPanel1.Controls.Add(this.RadToggleButtonSymbol, 1, 0);
            this.TableLayoutPanel1.Location = new global::System.Drawing.Point(3, 224);
            this.TableLayoutPanel1.Name = "TableLayoutPanel1";
            this.TableLayoutPanel1.RowCount = 1;
            this.TableLayoutPanel1.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 50.0f));
            this.TableLayoutPanel1.Size = new global::System.Drawing.Size(145, 40);
            this.TableLayoutPanel1.TabIndex = 37;
            //
            //RadToggleButtonDrawTextBox
            //
            this.RadToggleButtonDrawTextBox.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.RadToggleButtonDrawTextBox.Image =global::GARRITIX.PelveVio.My.Resources.Resources.textbox26;
            this.RadToggleButtonDrawTextBox.ImageAlignment = global::System.Drawing.ContentAlignment.MiddleCenter;
            this.RadToggleButtonDrawTextBox.Location = new global::System.Drawing.Point(3, 3);
            this.RadToggleButtonDrawTextBox.Name = "RadToggleButtonDrawTextBox";
            this.RadToggleButtonDrawTextBox.Size = new global::System.Drawing.Size(66, 34);
            this.RadToggleButtonDrawTextBox.TabIndex = 35;
            this.RadToggleButtonDrawTextBox.TabStop = false;
            this.RadToggleButtonDrawTextBox.Visible = false;
            //
            //RadToggleButtonSymbol
            //
            this.RadToggleButtonSymbol.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.RadToggleButtonSymbol.Image =global::GARRITIX.PelveVio.My.Resources.Resources.symbol26;
            this.RadToggleButtonSymbol.ImageAlignment = global::System.Drawing.ContentAlignment.MiddleCenter;
            this.RadToggleButtonSymbol.Location = new global::System.Drawing.Point(75, 3);
            this.RadToggleButtonSymbol.Name = "RadToggleButtonSymbol";
            this.RadToggleButtonSymbol.Size = new global::System.Drawing.Size(67, 34);
            this.RadToggleButtonSymbol.TabIndex = 36;
            this.RadToggleButtonSymbol.TabStop = false;
            this.RadToggleButtonSymbol.Visible = false;
            //
            //RadLabelAstroChart
            //
            this.RadLabelAstroChart.Dock = global::System.Windows.Forms.DockStyle.Left;
            this.RadLabelAstroChart.Font = new global::System.Drawing.Font("Segoe UI", 8.25F, global::System.Drawing.FontStyle.Bold);
            this.RadLabelAstroChart.Location = new global::System.Drawing.Point(3, 270);
            this.RadLabelAstroChart.Name = "RadLabelAstroChart";
            this.RadLabelAstroChart.Size = new global::System.Drawing.Size(70, 18);
            this.RadLabelAstroChart.TabIndex = 42;
            this.RadLabelAstroChart.Text = "Astro Chart:";
            //
            //RadSpinEditorChartHorizTop
            //
            this.RadSpinEditorChartHorizTop.Location = new global::System.Drawing.Point(24, 366);
            this.RadSpinEditorChartHorizTop.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
            this.RadSpinEditorChartHorizTop.Name = "RadSpinEditorChartHorizTop";
			//
			//
			//
			this.RadSpinEditorChartHorizTop.RootElement.StretchVertically = true;
			this.RadSpinEditorChartHorizTop.Size = new global::System.Drawing.Size(33, 25);
            this.RadSpinEditorChartHorizTop.TabIndex = 274;
            this.RadSpinEditorChartHorizTop.TabStop = false;
            this.RadSpinEditorChartHorizTop.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.RadSpinEditorChartHorizTop.Visible = false;
            //
            //RadLabel3
            //
            this.RadLabel3.Location = new global::System.Drawing.Point(6, 345);
            this.RadLabel3.Name = "RadLabel3";
            this.RadLabel3.Size = new global::System.Drawing.Size(121, 18);
            this.RadLabel3.TabIndex = 47;
            this.RadLabel3.Text = "Chart Horiz Gap Adjust";
            this.RadLabel3.Visible = false;
            //
            //DocumentContainer1
            //
            this.DocumentContainer1.Controls.Add(this.DocumentTabStrip1);
            this.DocumentContainer1.Name = "DocumentContainer1";
			//
			//
			//
			this.DocumentContainer1.RootElement.MinSize = new global::System.Drawing.Size(0, 0);
			this.DocumentContainer1.SizeInfo.AbsoluteSize = new global::System.Drawing.Size(900, 200);
            this.DocumentContainer1.SizeInfo.SizeMode = global::Telerik.WinControls.UI.Docking.SplitPanelSizeMode.Fill;
            this.DocumentContainer1.SizeInfo.SplitterCorrection = new global::System.Drawing.Size(43, 0);
            this.DocumentContainer1.TabIndex = 3;
            //
            //DocumentTabStrip1
            //
            this.DocumentTabStrip1.CanUpdateChildIndex = true;
            this.DocumentTabStrip1.Controls.Add(this.DocumentWindowChart);
            this.DocumentTabStrip1.Location = new global::System.Drawing.Point(0, 0);
            this.DocumentTabStrip1.Name = "DocumentTabStrip1";
			//
			//
			//
			this.DocumentTabStrip1.RootElement.MinSize = new global::System.Drawing.Size(0, 0);
			this.DocumentTabStrip1.SelectedIndex = 0;
            this.DocumentTabStrip1.Size = new global::System.Drawing.Size(900, 424);
            this.DocumentTabStrip1.TabIndex = 0;
            this.DocumentTabStrip1.TabStop = false;
            this.DocumentTabStrip1.TabStripVisible = false;
            //
            //ToolTabStrip2
            //
            this.ToolTabStrip2.CanUpdateChildIndex = true;
            this.ToolTabStrip2.Location = new global::System.Drawing.Point(0, 0);
            this.ToolTabStrip2.Name = "ToolTabStrip2";
			//
			//
			//
			this.ToolTabStrip2.RootElement.MinSize = new global::System.Drawing.Size(25, 25);
			this.ToolTabStrip2.Size = new global::System.Drawing.Size(292, 270);
            this.ToolTabStrip2.TabIndex = 0;
            this.ToolTabStrip2.TabStop = false;
            //
            //RadMenuTimeLine
            //
            this.RadMenuTimeLine.Items.AddRange(new global::Telerik.WinControls.RadItem[] { this.RadMenuItemFile, this.RadMenuItem2, this.RadMenuItem1, this.RadMenuItem3, this.RadMenuItemBack });
            this.RadMenuTimeLine.Location = new global::System.Drawing.Point(0, 0);
            this.RadMenuTimeLine.Name = "RadMenuTimeLine";
            this.RadMenuTimeLine.Size = new global::System.Drawing.Size(1071, 36);
            this.RadMenuTimeLine.TabIndex = 1;
            this.RadMenuTimeLine.Text = "RadMenu1";
            //
            //RadMenuItemFile
            //
            this.RadMenuItemFile.AccessibleDescription = "File";
            this.RadMenuItemFile.AccessibleName = "File";
            this.RadMenuItemFile.Items.AddRange(new global::Telerik.WinControls.RadItem[] { this.RadMenuItemEdit, this.RadMenuSeparatorItem1, this.RadMenuItemPrintGraph });
            this.RadMenuItemFile.Name = "RadMenuItemFile";
            this.RadMenuItemFile.Text = "File";
            //
            //RadMenuItemEdit
            //
            this.RadMenuItemEdit.AccessibleDescription = "Edit";
            this.RadMenuItemEdit.AccessibleName = "Edit";
            this.RadMenuItemEdit.Image =global::GARRITIX.PelveVio.My.Resources.Resources.open16;
            this.RadMenuItemEdit.Name = "RadMenuItemEdit";
            this.RadMenuItemEdit.Text = "Open Event Manager..";
            //
            //RadMenuSeparatorItem1
            //
            this.RadMenuSeparatorItem1.AccessibleDescription = "RadMenuSeparatorItem1";
            this.RadMenuSeparatorItem1.AccessibleName = "RadMenuSeparatorItem1";
            this.RadMenuSeparatorItem1.Name = "RadMenuSeparatorItem1";
            this.RadMenuSeparatorItem1.Text = "RadMenuSeparatorItem1";
            //
            //RadMenuItemPrintGraph
            //
            this.RadMenuItemPrintGraph.AccessibleDescription = "Print..";
            this.RadMenuItemPrintGraph.AccessibleName = "Print..";
            this.RadMenuItemPrintGraph.Image =global::GARRITIX.PelveVio.My.Resources.Resources.printer;
            this.RadMenuItemPrintGraph.Name = "RadMenuItemPrintGraph";
            this.RadMenuItemPrintGraph.Text = "Print..";
            //
            //RadMenuItem2
            //
            this.RadMenuItem2.AccessibleDescription = "RadMenuItem2";
            this.RadMenuItem2.AccessibleName = "RadMenuItem2";
            this.RadMenuItem2.Name = "RadMenuItem2";
            this.RadMenuItem2.Text = "RadMenuItem2";
            this.RadMenuItem2.Visibility = global::Telerik.WinControls.ElementVisibility.Hidden;
            //
            //RadMenuItem1
            //
            this.RadMenuItem1.AccessibleDescription = "RadMenuItem1";
            this.RadMenuItem1.AccessibleName = "RadMenuItem1";
            this.RadMenuItem1.Name = "RadMenuItem1";
            this.RadMenuItem1.Text = "RadMenuItem1";
            this.RadMenuItem1.Visibility = global::Telerik.WinControls.ElementVisibility.Hidden;
            //
            //RadMenuItem3
            //
            this.RadMenuItem3.AccessibleDescription = "RadMenuItem3";
            this.RadMenuItem3.AccessibleName = "RadMenuItem3";
            this.RadMenuItem3.Name = "RadMenuItem3";
            this.RadMenuItem3.Text = "RadMenuItem3";
            this.RadMenuItem3.Visibility = global::Telerik.WinControls.ElementVisibility.Hidden;
            //
            //RadMenuItemBack
            //
            this.RadMenuItemBack.AccessibleDescription = "Back";
            this.RadMenuItemBack.AccessibleName = "Back";
            this.RadMenuItemBack.DisplayStyle = global::Telerik.WinControls.DisplayStyle.Image;
            this.RadMenuItemBack.Image =global::GARRITIX.PelveVio.My.Resources.Resources.previous;
            this.RadMenuItemBack.Name = "RadMenuItemBack";
            this.RadMenuItemBack.Text = "Back";
            //
            //TableLayoutPanelMain
            //
            this.TableLayoutPanelMain.ColumnCount = 1;
            this.TableLayoutPanelMain.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 50.0f));
            this.TableLayoutPanelMain.Controls.Add(this.RadDockTimeLine, 0, 0);
            this.TableLayoutPanelMain.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.TableLayoutPanelMain.Location = new global::System.Drawing.Point(0, 36);
            this.TableLayoutPanelMain.Name = "TableLayoutPanelMain";
            this.TableLayoutPanelMain.RowCount = 1;
            this.TableLayoutPanelMain.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 50.0f));
            this.TableLayoutPanelMain.Size = new global::System.Drawing.Size(1071, 434);
            this.TableLayoutPanelMain.TabIndex = 2;
            //
            //PrintDialog1
            //
            this.PrintDialog1.UseEXDialog = true;
            //
            //PrintForm1
            //
            this.PrintForm1.DocumentName = "winChartViewer1";
            this.PrintForm1.Form = this;
            this.PrintForm1.PrintAction = global::System.Drawing.Printing.PrintAction.PrintToPreview;
            this.PrintForm1.PrinterSettings =(global::System.Drawing.Printing.PrinterSettings)resources.GetObject("PrintForm1.PrinterSettings");
            this.PrintForm1.PrintFileName = null;
            //
            //RadDropDownButtonHelp
            //
            this.RadDropDownButtonHelp.Dock = global::System.Windows.Forms.DockStyle.Bottom;
            this.RadDropDownButtonHelp.Image =(global::System.Drawing.Image)resources.GetObject("RadDropDownButtonHelp.Image");
            this.RadDropDownButtonHelp.ImageAlignment = global::System.Drawing.ContentAlignment.MiddleCenter;
            this.RadDropDownButtonHelp.Items.AddRange(new global::Telerik.WinControls.RadItem[] { this.RadMenuHeaderItem1, this.RadMenuSeparatorItem2, this.RadMenuItemHelpTimeLineCharting, this.RadMenuSeparatorItem3, this.RadMenuItemAspectsSymbols, this.RadMenuItemHelpEventManager });
            this.RadDropDownButtonHelp.Location = new global::System.Drawing.Point(3, 357);
            this.RadDropDownButtonHelp.Name = "RadDropDownButtonHelp";
            this.RadDropDownButtonHelp.Size = new global::System.Drawing.Size(149, 38);
            this.RadDropDownButtonHelp.TabIndex = 375;
            this.RadDropDownButtonHelp.TabStop = false;
            this.RadDropDownButtonHelp.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageAboveText;
            //
            //RadMenuHeaderItem1
            //
            this.RadMenuHeaderItem1.AccessibleDescription = "Help";
            this.RadMenuHeaderItem1.AccessibleName = "Help";
            this.RadMenuHeaderItem1.Font = new global::System.Drawing.Font("Segoe UI", 8.25F, global::System.Drawing.FontStyle.Bold);
            this.RadMenuHeaderItem1.Name = "RadMenuHeaderItem1";
            this.RadMenuHeaderItem1.Text = "Help";
            //
            //RadMenuSeparatorItem2
            //
            this.RadMenuSeparatorItem2.AccessibleDescription = "RadMenuSeparatorItem2";
            this.RadMenuSeparatorItem2.AccessibleName = "RadMenuSeparatorItem2";
            this.RadMenuSeparatorItem2.Name = "RadMenuSeparatorItem2";
            this.RadMenuSeparatorItem2.Text = "RadMenuSeparatorItem2";
            //
            //RadMenuItemHelpTimeLineCharting
            //
            this.RadMenuItemHelpTimeLineCharting.AccessibleDescription = "This Window - Time Line Charting";
            this.RadMenuItemHelpTimeLineCharting.AccessibleName = "This Window - Time Line Charting";
            this.RadMenuItemHelpTimeLineCharting.Name = "RadMenuItemHelpTimeLineCharting";
            this.RadMenuItemHelpTimeLineCharting.Text = "This Window - Time Line Charting";
            //
            //RadMenuSeparatorItem3
            //
            this.RadMenuSeparatorItem3.AccessibleDescription = "RadMenuSeparatorItem3";
            this.RadMenuSeparatorItem3.AccessibleName = "RadMenuSeparatorItem3";
            this.RadMenuSeparatorItem3.Name = "RadMenuSeparatorItem3";
            this.RadMenuSeparatorItem3.Text = "RadMenuSeparatorItem3";
            //
            //RadMenuItemAspectsSymbols
            //
            this.RadMenuItemAspectsSymbols.AccessibleDescription = "Aspects/Symbols";
            this.RadMenuItemAspectsSymbols.AccessibleName = "Aspects/Symbols";
            this.RadMenuItemAspectsSymbols.Name = "RadMenuItemAspectsSymbols";
            this.RadMenuItemAspectsSymbols.Text = "Aspects/Symbols";
            //
            //RadMenuItemHelpEventManager
            //
            this.RadMenuItemHelpEventManager.AccessibleDescription = "Event Manager";
            this.RadMenuItemHelpEventManager.AccessibleName = "Event Manager";
            this.RadMenuItemHelpEventManager.Name = "RadMenuItemHelpEventManager";
            this.RadMenuItemHelpEventManager.Text = "Event Manager";
            //
            //frmAstroTimeLine
            //
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6.0f, 13.0f);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new global::System.Drawing.Size(1071, 470);
            this.Controls.Add(this.TableLayoutPanelMain);
            this.Controls.Add(this.RadMenuTimeLine);
            this.KeyPreview = true;
            this.Name = "frmAstroTimeLine";
            this.RootElement.ApplyShapeToControl = true;
            this.Text = "Time Line";
            ((global::System.ComponentModel.ISupportInitialize)(this.RadDockTimeLine)).EndInit();
            this.RadDockTimeLine.ResumeLayout(false);
            this.DocumentWindowChart.ResumeLayout(false);
            this.TableLayoutPanelChart.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.winChartViewer1)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.RadHScrollBar)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.ToolTabStrip3)).EndInit();
            this.ToolTabStrip3.ResumeLayout(false);
            this.ToolWindowChartMenu.ResumeLayout(false);
            this.ToolWindowChartMenu.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.RadSpinEditorChartHorizBottom)).EndInit();
            this.TableLayoutPanelMenu.ResumeLayout(false);
            this.TableLayoutPanelMenu.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.RadDateTimePickerEndDateFinancialChart)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.RadLabel6)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.RadLabel5)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.RadToggleButtonZoomOut)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.RadToggleButtonZoomIn)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.RadToggleButtonPointer)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.RadDateTimePickerStartDateFinancialChart)).EndInit();
            this.TableLayoutPanel1.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.RadToggleButtonDrawTextBox)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.RadToggleButtonSymbol)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.RadLabelAstroChart)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.RadSpinEditorChartHorizTop)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.RadLabel3)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.DocumentContainer1)).EndInit();
            this.DocumentContainer1.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.DocumentTabStrip1)).EndInit();
            this.DocumentTabStrip1.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.ToolTabStrip2)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.RadMenuTimeLine)).EndInit();
            this.TableLayoutPanelMain.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.RadDropDownButtonHelp)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
	}
}
