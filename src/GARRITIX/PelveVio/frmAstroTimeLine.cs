/*
 * Shows a scrollable, zoomable ChartDirector time line of one astro chart's stored events, with a
 * dockable menu of tools beside it. On load, GetEventDataIntoListFromDatabase and GetChartName
 * read the events and the chart's date from SQLite. LoadData then builds a daily time axis from
 * that date to a number of years past now, groups it to one point per year and files event text,
 * aspects and scores under each yearly point, and InitChartViewer sets the first view port. After
 * that, every scroll, wheel turn, zoom tool or date picker change moves the view port.
 * winChartViewer1_ViewPortChanged then calls UpdateControls and DrawChart to bring the pickers,
 * the scroll bar and the picture into line. The parallel arrays _timeStamps, _dataSeriesEvents,
 * _dataEventAspects and _dataEventText share one index, and _hasFinishedInitialization and
 * _notPrinting gate the handlers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Docking;

namespace GARRITIX.PelveVio
{
	public partial class frmAstroTimeLine : RadForm
	{

        /// <summary>
        /// History of view port ranges: UpdateControls appends the current start and end dates on
        /// every view port change, and BackGraph searches it to restore the range before the
        /// current one.
        /// </summary>
        private readonly List<listOfFinancialChartDates> _instanceOflistOfFinancialChartDates = new List<listOfFinancialChartDates>();
        /// <summary>
        /// Read by DrawRubberbandTextDragResize, which returns without drawing anything while this
        /// flag or _createTextBoxNow is true.
        /// </summary>
        internal bool _boolIBeam;
        private bool _createTextBoxNow;
        /// <summary>
        /// Rectangle of the text box being dragged or resized; the draw routines write its X and Y
        /// back into each rbTextRectBox and read its width and height when a move is committed.
        /// </summary>
        private RectangleF _dragRect;
        private RectangleF _dragRectTemp;
        private readonly RectangleF[] _adornments = new RectangleF[8];
        private bool _mouseInRect;
        private bool _rectDragging;
        private bool _rectResizing;
        private int _activeAdornment = -1;
        private Point _mousePos;
        /// <summary>
        /// The y value at the drop point and the data value at the target date;
        /// DrawRubberbandTextDragResize turns the pixel difference between the two into a box's
        /// RbSetPos.
        /// </summary>
        private double _yRbDataValue;
        private double _rbFinancialDataValue;
        /// <summary>
        /// Target date of a moved text box, without and with time; the date is matched against
        /// _timeStamps and stored in RbRectDate, and the full value is stored in RbRectDatetime.
        /// </summary>
        private DateTime _rbFinancialDataDateIndex;
        private DateTime _rbFinancialDataDateIndexAndTime;
        /// <summary>
        /// Text and identity per visible data point, indexed like the view port slice; a point's
        /// identity equal to an rbTextRectBox.RbIdentity ties that box to the point, and non-empty
        /// text marks a point that carries a box.
        /// </summary>
        private string[] _viewPortDataSeriesRuberBandText;
        private double[] _viewPortDataSeriesRuberBandIdentity;
        /// <summary>
        /// All user text boxes, looked up by RbIdentity whenever the rubber band arrays are drawn.
        /// </summary>
        internal readonly List<rbTextRectBox> InstanceOfRbTextBox = new List<rbTextRectBox>();
        /// <summary>
        /// Parallel arrays sharing one index; after LoadData the time stamps hold one point per
        /// year, with the score, line value, aspect labels and event text at the same position.
        /// </summary>
        private DateTime[] _timeStamps;
        private double[] _dataSeriesEvents;
        private double[] _dataSeriesLine;
        private string[] _dataEventAspects;
        private string[] _dataEventText;
        /// <summary>
        /// Stays false until Load has loaded the data and set the view port, so the scroll bar and
        /// date picker handlers ignore the ValueChanged events raised while the form fills its
        /// controls.
        /// </summary>
        private bool _hasFinishedInitialization;
        private const int WidthofToolboxFloat = 160;
        /// <summary>
        /// Client height taken in the constructor after InitializeComponent, used as the floating
        /// and docked height of the menu tool window.
        /// </summary>
        private readonly int _heightofToolbox;
        /// <summary>
        /// When true, DrawChart makes the grid lines transparent; when false, it draws grey dashed
        /// grid lines.
        /// </summary>
        private bool _gridOnOff = true;
        /// <summary>
        /// Date of the loaded astro chart, set by GetChartName; LoadData starts the time line on
        /// it.
        /// </summary>
        private DateTime _chartDate;
        /// <summary>
        /// Set by the hidden gap spin editors as their values divided by 100.
        /// </summary>
        private double _chartHorizTopMargin;
        private double _chartHorizBottomMargin;
        /// <summary>
        /// Aspect label font size, event text size, aspect colour and text colour come from user
        /// preferences in LoadData; the two colours are kept in ChartDirector's integer colour
        /// form.
        /// </summary>
        private int _aspectFontSize;
        private int _aspectEventTextSize;
        private int _aspectColour;
        private int _textColour;
        /// <summary>
        /// Layer that DrawRubberbandTextRect puts text boxes on; when _aspectTextLayer is set, the
        /// text box layer is moved in front of it.
        /// </summary>
        private ChartDirector.LineLayer _rbTextBoxLayer;
        private ChartDirector.LineLayer _aspectTextLayer;
        private bool _dontDrawRectTextBox;
        /// <summary>
        /// When true, DrawRubberbandTextRect first places each box's x from its RbRectDatetime,
        /// before the usual per-point placement.
        /// </summary>
        private bool _doingDaily;
        /// <summary>
        /// Control that had focus before the mouse entered the chart, restored when the mouse
        /// leaves.
        /// </summary>
        private Control _activeControlSave = null;

        // ReSharper disable NotAccessedField.Local
        private readonly int _intX;
        /// <summary>
        /// Primary screen width and height, read once in the constructor; together with
        /// astroGlobals.boolIncreaseSizeDPIMonitor they select the larger layout at 1920 by 1080 or
        /// above.
        /// </summary>
        private readonly int _intY;

        /// <summary>
        /// Title bar font for the enlarged layout; disposed when the form closes.
        /// </summary>
        private readonly Font _titleFont = new Font("Verdana", 10f, FontStyle.Regular);

        // ReSharper restore NotAccessedField.Local

        internal class listOfFinancialChartDates
		{
			/// <summary>
			/// One entry of the view port history: the dates shown at the left and right edges of
			/// the chart.
			/// </summary>
			private DateTime _StartDate;
			private DateTime _EndDate;
			public listOfFinancialChartDates()
			{
			}
			public DateTime StartDate
			{
				get
				{
					return _StartDate;
				}
				set
				{
					_StartDate = value;
				}
			}
			public DateTime EndDate
			{
				get
				{
					return _EndDate;
				}
				set
				{
					_EndDate = value;
				}
			}
		}

	    /// <summary>
	    /// Settings and last position of one user text box drawn on the chart; RbIdentity links it
	    /// to the rubber band identity arrays, and RbRectDate links it to the time stamp it is
	    /// anchored on.
	    /// </summary>
	    internal class rbTextRectBox
		{
			private int _RbIdentity;
			private DateTime _RbRectDatetime;
			private DateTime _RbRectDate;
			/// <summary>
			/// Vertical offset in pixels from the anchored data point to the box, passed to
			/// TextBox.setPos; a negative value places the box above the point.
			/// </summary>
			private int _RbSetPos;
			/// <summary>
			/// Chart pixel coordinates where the box was last drawn, refreshed by both rubber band
			/// draw routines.
			/// </summary>
			private double _RBx;
			private double _RBy;
			private double _RbWidth;
			private double _RbHeight;
			private bool _RbRoundedCorners;
			private bool _RbTransparent;
			/// <summary>
			/// The background colour is used only when RbTransparent is false; edge colour and
			/// raised effect are not read by DrawRubberbandTextRect or
			/// DrawRubberbandTextDragResize.
			/// </summary>
			private Color _RbBackgroundColour;
			private int _RbEdgeColour;
			private int _RbRaisedEffect;
			/// <summary>
			/// RbFontName plus the bold and italic flags build the typeface name: a font name F
			/// with both flags set gives "F Bold Italic".
			/// </summary>
			private string _RbFontName;
			private Font _RbFont;
			private int _RbFontSize;
			private Color _RbFontColour;
			private string _RbText;
			private ChartDirector.Layer _RbLayer;
			private bool _RbTextBold;
			private bool _RbTextItalic;
			private bool _RbTextUnderline;
			/// <summary>
			/// Margin in pixels between the box edge and its text, passed to setMargin.
			/// </summary>
			private int _RbTextPadding;
			public rbTextRectBox()
			{
			}
			public int RbIdentity
			{
				get
				{
					return _RbIdentity;
				}
				set
				{
					_RbIdentity = value;
				}
			}
			public DateTime RbRectDatetime
			{
				get
				{
					return _RbRectDatetime;
				}
				set
				{
					_RbRectDatetime = value;
				}
			}
			public DateTime RbRectDate
			{
				get
				{
					return _RbRectDate;
				}
				set
				{
					_RbRectDate = value;
				}
			}
			public int RbSetPos
			{
				get
				{
					return _RbSetPos;
				}
				set
				{
					_RbSetPos = value;
				}
			}
			public double RBx
			{
				get
				{
					return _RBx;
				}
				set
				{
					_RBx = value;
				}
			}
			public double RBy
			{
				get
				{
					return _RBy;
				}
				set
				{
					_RBy = value;
				}
			}
			public double RbWidth
			{
				get
				{
					return _RbWidth;
				}
				set
				{
					_RbWidth = value;
				}
			}
			public double RbHeight
			{
				get
				{
					return _RbHeight;
				}
				set
				{
					_RbHeight = value;
				}
			}
			public bool RbRoundedCorners
			{
				get
				{
					return _RbRoundedCorners;
				}
				set
				{
					_RbRoundedCorners = value;
				}
			}
			public bool RbTransparent
			{
				get
				{
					return _RbTransparent;
				}
				set
				{
					_RbTransparent = value;
				}
			}
			public Color RbBackgroundColour
			{
				get
				{
					return _RbBackgroundColour;
				}
				set
				{
					_RbBackgroundColour = value;
				}
			}
			public int RbEdgeColour
			{
				get
				{
					return _RbEdgeColour;
				}
				set
				{
					_RbEdgeColour = value;
				}
			}
			public int RbRaisedEffect
			{
				get
				{
					return _RbRaisedEffect;
				}
				set
				{
					_RbRaisedEffect = value;
				}
			}
			public string RbFontName
			{
				get
				{
					return _RbFontName;
				}
				set
				{
					_RbFontName = value;
				}
			}
			public Font RbFont
			{
				get
				{
					return _RbFont;
				}
				set
				{
					_RbFont = value;
				}
			}
			public int RbFontSize
			{
				get
				{
					return _RbFontSize;
				}
				set
				{
					_RbFontSize = value;
				}
			}
			public Color RbFontColour
			{
				get
				{
					return _RbFontColour;
				}
				set
				{
					_RbFontColour = value;
				}
			}
			public string RbText
			{
				get
				{
					return _RbText;
				}
				set
				{
					_RbText = value;
				}
			}
			public ChartDirector.Layer RbLayer
			{
				get
				{
					return _RbLayer;
				}
				set
				{
					_RbLayer = value;
				}
			}
			public bool RbTextBold
			{
				get
				{
					return _RbTextBold;
				}
				set
				{
					_RbTextBold = value;
				}
			}
			public bool RbTextItalic
			{
				get
				{
					return _RbTextItalic;
				}
				set
				{
					_RbTextItalic = value;
				}
			}
			public bool RbTextUnderline
			{
				get
				{
					return _RbTextUnderline;
				}
				set
				{
					_RbTextUnderline = value;
				}
			}
			public int RbTextPadding
			{
				get
				{
					return _RbTextPadding;
				}
				set
				{
					_RbTextPadding = value;
				}
			}
		}

		/// <summary>
		/// Releases the title bar font created with the form; the font is assigned to the title bar
		/// only on large screens, but it is disposed in every case.
		/// </summary>
		private void frmAstroTimeLine_FormClosing(object sender, FormClosingEventArgs e)
		{
			_titleFont.Dispose();
		}

		/// <summary>
		/// Order matters here: LoadData must fill _timeStamps before InitChartViewer gives the
		/// viewer its full range. _hasFinishedInitialization turns true only after both, so the
		/// picker values that LoadData writes do not move the view port early.
		/// </summary>
		private void frmAstroTimeLine_Load(object sender, EventArgs e)
		{
			// The form opens maximized, with a minimum size of 650 by 500.
			WindowState = FormWindowState.Maximized;
			MinimumSize = new Size(650, 500);

            // The designer starts both spin editors at 1, so setting them below raises their
            // ValueChanged handlers, which store the values divided by 100; the margins therefore
            // end up as 0.06 and 0.5, not the 6 and 50 written here.
            _chartHorizTopMargin = 6;
            _chartHorizBottomMargin = 50;

            RadSpinEditorChartHorizBottom.Value = 50;
            RadSpinEditorChartHorizTop.Value = 6;

            // The ChartDirector license is registered before LoadData and DrawChart build any
            // ChartDirector objects.
            ChartDirector.Chart.setLicenseCode("YOUR-CHARTDIRECTOR-LICENSE-CODE");

			LoadData();
			InitChartViewer(winChartViewer1);
			_hasFinishedInitialization = true;
			// This first view port update raises ViewPortChanged, which syncs the pickers and
			// scroll bar and draws the first chart.
			winChartViewer1.updateViewPort(true, true);

			//setup the help provider
            HelpProvider.HelpNamespace = Application.StartupPath + "\\Help\\PelveVio Help.chm";

			//hit a problem where I could not control drag-drop of a radTabStrip, 
			//you can only drop on MainDocumentContainer - changed to a ToolTabStrip
            var service1 = RadDockTimeLine.GetService<Telerik.WinControls.UI.Docking.DragDropService>();
            // Only the left and right edges of the dock manager accept drops; AllowedStates of 0
            // and the PreviewDockPosition handler restrict docking further.
            service1.AllowedDockManagerEdges = (AllowedDockPosition.Left | AllowedDockPosition.Right);
			service1.AllowedStates = 0;
            service1.PreviewDockPosition += service_PreviewDockPosition;

			//sort out the menu initialisation
			ToolWindowChartMenu.ToolCaptionButtons = ToolStripCaptionButtons.AutoHide;
			// All caption buttons are enabled first, and then Close is cleared so the menu window
			// cannot be closed.
			ToolWindowChartMenu.ToolCaptionButtons = ToolStripCaptionButtons.All;
			ToolWindowChartMenu.ToolCaptionButtons &= ~ToolStripCaptionButtons.Close;
			//looks after autohide missing UP Arrow
			ToolWindowChartMenu.AllowedDockState = ToolWindowChartMenu.AllowedDockState & ~AllowedDockState.AutoHide & ~AllowedDockState.TabbedDocument;

			//initialise financial datetimepicker
			DateTime startDate = RadDateTimePickerStartDateFinancialChart.Value;
			// The picker dates are saved and then written back after the custom format is applied,
			// so the text is shown as dd MMMM yyyy without losing the dates LoadData set.
			DateTime endDate = RadDateTimePickerEndDateFinancialChart.Value;

			RadDateTimePickerStartDateFinancialChart.DateTimePickerElement.TextBoxElement.MaskType = MaskType.FreeFormDateTime;
			RadDateTimePickerStartDateFinancialChart.DateTimePickerElement.Calendar.HeaderNavigationMode = HeaderNavigationMode.Zoom;

			RadDateTimePickerEndDateFinancialChart.DateTimePickerElement.TextBoxElement.MaskType = MaskType.FreeFormDateTime;
			RadDateTimePickerEndDateFinancialChart.DateTimePickerElement.Calendar.HeaderNavigationMode = HeaderNavigationMode.Zoom;

			RadDateTimePickerStartDateFinancialChart.Format = DateTimePickerFormat.Custom;
			RadDateTimePickerStartDateFinancialChart.CustomFormat = "dd MMMM yyyy";

			RadDateTimePickerEndDateFinancialChart.Format = DateTimePickerFormat.Custom;
			RadDateTimePickerEndDateFinancialChart.CustomFormat = "dd MMMM yyyy";

			RadDateTimePickerStartDateFinancialChart.Value = startDate;
			RadDateTimePickerEndDateFinancialChart.Value = endDate;
		}

		/// <summary>
		/// Limits drops onto the main document container to its left or right side; other drop
		/// targets keep the positions the drag service offers.
		/// </summary>
		private void service_PreviewDockPosition(object sender, DragDropDockPositionEventArgs e)
		{
            //only allow dock on main window left or right
			if (e.DropTarget == RadDockTimeLine.MainDocumentContainer)
            {
                e.AllowedDockPosition = AllowedDockPosition.Left | AllowedDockPosition.Right;
            }
		}

		/// <summary>
		/// Each time the dock raises DockStateChanging, this adds RadDock1_DockStateChanging to the
		/// same event; the resizing work is done in that handler.
		/// </summary>
		private void RadDockTimeLine_DockStateChanging(object sender, DockStateChangingEventArgs e)
        {
            RadDockTimeLine.DockStateChanging += RadDock1_DockStateChanging;
        }

		/// <summary>
		/// When the menu tool window goes to Docked, its floating size is reset to 160 by
		/// _heightofToolbox; when any window moves to AutoHide, the menu window's background
		/// becomes transparent.
		/// </summary>
		private void RadDock1_DockStateChanging(object sender, DockStateChangingEventArgs e)
        {
            //resizes when docked to docked, else undocked window causes autohide menu to be wrong size when redocked
            if (e.NewWindow == ToolWindowChartMenu && e.NewDockState == DockState.Docked)
            {
                e.NewWindow.DefaultFloatingSize = new Size(WidthofToolboxFloat, _heightofToolbox);
            }
            if (e.NewDockState == DockState.AutoHide)
            {
                ToolWindowChartMenu.BackColor = Color.Transparent;
            }
		}

		/// <summary>
		/// Reads the events and the chart date, makes one time stamp per day from the chart date to
		/// now plus the user's number of years, groups the stamps to one per year, and then files
		/// each event under the year it falls in.
		/// </summary>
		private void LoadData()
		{
			// GetChartName must run before the stamps are made, because it sets _chartDate, the
			// first stamp; if no Date is read, the default DateTime is used as the start.
			GetEventDataIntoListFromDatabase(astroGlobals.RecordIdOfLoadedAstroChart);
			GetChartName(astroGlobals.RecordIdOfLoadedAstroChart);

			var userSettingsLoaded = new AstroLoad.userPreferencesLoad();
			int intUserTimeLineShowTransitsForNumbeOfYears = userSettingsLoaded.LoadIntegerPreferences(16);
			_aspectFontSize = userSettingsLoaded.LoadIntegerPreferences(71);
			_aspectEventTextSize = userSettingsLoaded.LoadIntegerPreferences(77);
            _aspectColour = ChartDirector.Chart.CColor(userSettingsLoaded.LoadColourFromPreferences(29));
            _textColour = ChartDirector.Chart.CColor(userSettingsLoaded.LoadColourFromPreferences(9));

			var startTimeStamp = _chartDate;
			var endTimeStamp = DateAndTime.Now;
			var futureTimeStamp = endTimeStamp.AddYears(intUserTimeLineShowTransitsForNumbeOfYears);
			TimeSpan ts = futureTimeStamp - startTimeStamp;
			// Whole days from the chart date to the future end, rounded; checked arithmetic throws
			// OverflowException outside the int range. A span of 3652.4 days gives 3652, and the
			// array below then holds 3653 daily stamps, both ends included.
			int daysBetween = checked((int) Math.Round(ts.TotalDays));
			_timeStamps = new DateTime[daysBetween + 1];
            _timeStamps[0] = startTimeStamp;
			for (int i = 1, loopTo = daysBetween; i <= loopTo; i++)
                _timeStamps[i] = startTimeStamp.AddDays(i);

            // Last index of the daily array, so the four series below get one entry per day before
            // aggregation.
            int intTop = Information.UBound(_timeStamps, 1); 
			_dataEventAspects = new string[intTop + 1];
			_dataSeriesEvents = new double[intTop + 1];
			_dataSeriesLine = new double[intTop + 1];
			_dataEventText = new string[intTop + 1];

            for (int i = 0, loopTo = intTop; i <= loopTo; i++)
			{
				_dataEventAspects[i] = string.Empty;
				_dataEventText[i] = string.Empty;
				// Every point starts at a score of 5, the middle of the 0 to 10 y axis that
				// DrawChart sets, so years without events sit mid-chart.
				_dataSeriesEvents[i] = 5d;
				_dataSeriesLine[i] = 5d;
			}

			//group the data by start of year before the events are placed on the time line
			AggregateData(new ChartDirector.ArrayMath(_timeStamps).selectStartOfYear());
            // Last index of the yearly array; the loop below pairs each stamp with the next one,
            // so the final stamp has no interval and gets no events.
            int intTop2 = Information.UBound(_timeStamps, 1);

            for (int i = 0, loopTo1 = intTop2; i <= loopTo1; i++)
			{
                // Every event is tested against every yearly interval, so the work grows with
                // years times events.
                foreach (var event_ in astroFinance.InstanceOfListOfAstroEvents)
                {
                    if (i == intTop2)
                        break;
                    // The interval includes its start and not its end, so an event dated exactly on a
                    // year boundary matches only the interval that starts there.
                    if (DateTime.Compare(event_.EventDate, _timeStamps[i]) >= 0 & DateTime.Compare(event_.EventDate, _timeStamps[i + 1]) < 0)
                    {
                        // The first event in a year starts the text, and later ones are appended,
                        // each line ended with CRLF. The score is overwritten each time, so a year
                        // with several events keeps the score of the last one in list order.
                        if (Operators.CompareString(_dataEventAspects[i], "", false) == 0)
                        {
                            _dataEventAspects[i] = event_.EventAspects + Constants.vbCrLf;
                            _dataEventText[i] = event_.EventText + Constants.vbCrLf;
                        }
                        else
                        {
                            _dataEventText[i] = _dataEventText[i] + event_.EventText + Constants.vbCrLf;
                            _dataEventAspects[i] = _dataEventAspects[i] + event_.EventAspects + Constants.vbCrLf;
                        }
                        _dataSeriesEvents[i] = event_.EventScore;
                    }
                }
            }

            // The pickers show the full range; their ValueChanged handlers ignore this because
            // initialization has not finished.
            RadDateTimePickerStartDateFinancialChart.Value = startTimeStamp;
            RadDateTimePickerEndDateFinancialChart.Value = futureTimeStamp;
        }

		/// <summary>
		/// Aggregates the data in the specified aggregator.
		/// </summary>
		/// <param name="aggregator">The aggregator.</param>
		private void AggregateData(ChartDirector.ArrayMath aggregator)
		{
            // CTime turns the DateTime stamps into chart time numbers, aggregate with
            // AggregateFirst keeps the first value of each group the aggregator defines, and NTime
            // converts the result back. Only the stamps and the event scores are reduced; the
            // line, aspect and text arrays keep their daily length and are afterwards indexed by
            // the yearly positions.
            _timeStamps = ChartDirector.Chart.NTime(aggregator.aggregate(ChartDirector.Chart.CTime(_timeStamps), ChartDirector.Chart.AggregateFirst));
            _dataSeriesEvents = aggregator.aggregate(_dataSeriesEvents, ChartDirector.Chart.AggregateFirst);
        }

        private void GetEventDataIntoListFromDatabase(int intRecordId)
		{
			// Replaces the shared astroFinance.InstanceOfListOfAstroEvents with the events stored
			// for one chart record; a column is copied only when it is not DBNull, so missing
			// values keep the astroEvents defaults.
			var connection = new System.Data.SQLite.SQLiteConnection(astroGlobals.AcPersonalConnString);

			//IMPORTANT: dont forget the space at the end of "from ...'
			string strSQLCommand = "select * " + "from AstroEvents " + "where RecordAstroListFkID= @RecordId";

			var dbCommand = new System.Data.SQLite.SQLiteCommand(strSQLCommand, connection);
            // The record id goes in as a parameter, not as text inside the SQL string.
            dbCommand.Parameters.AddWithValue("@RecordId", intRecordId);
			connection.Open();
            // The list is cleared only after the connection opens, so a failure to open leaves the
            // previous events in place.
            astroFinance.InstanceOfListOfAstroEvents.Clear();
            try
			{
				System.Data.SQLite.SQLiteDataReader dbReader = dbCommand.ExecuteReader();

				//checks to see if any rows were returned
				if (dbReader.HasRows)
				{
					while (dbReader.Read())
					{
						//create instance of class
						var event_ = new TransitsToNatal.astroEvents();
						TransitsToNatal.astroEvents setter = event_;
						if (dbReader["EventDate"] != DBNull.Value)
						{
							setter.EventDate = Conversions.ToDate(dbReader["EventDate"]);
						}
						if (dbReader["EventTime"] != DBNull.Value)
						{
							setter.EventTime = Conversions.ToDate(dbReader["EventTime"]);
						}
						if (dbReader["RecordAstroListFkID"] != DBNull.Value)
						{
							setter.RecordFkid = Conversions.ToInteger(dbReader["RecordAstroListFkID"]);
						}
						if (dbReader["Record_ID"] != DBNull.Value)
						{
							setter.Record_id = Conversions.ToInteger(dbReader["Record_ID"]);
						}
						if (dbReader["EventText"] != DBNull.Value)
						{
							setter.EventText = Conversions.ToString(dbReader["EventText"]);
						}
						if (dbReader["EventAspect"] != DBNull.Value)
						{
							setter.EventAspects = Conversions.ToString(dbReader["EventAspect"]);
						}
                        if (dbReader["EventScore"] != DBNull.Value)
                        {
                            setter.EventScore = Conversions.ToDouble(dbReader["EventScore"]);
                        }

                        setter = null;

						astroFinance.InstanceOfListOfAstroEvents.Add(event_);
					}
				}
				//close the data reader
				dbReader.Close();
			}
			finally
			{
				// The connection is closed in finally, so a failing read still releases it; the
				// reader is closed only on the normal path.
				connection.Close();
			}

		}

		/// <summary>
		/// Reads the name and date of one chart record: the name goes into the menu label, and the
		/// date becomes the start of the time line. With several rows, the last non-null values are
		/// kept.
		/// </summary>
		private void GetChartName(int intRecordId)
		{
			var connection = new System.Data.SQLite.SQLiteConnection(astroGlobals.AcPersonalConnString);

			string strSQLCommand = "select ChartName, Date from " + " astroChartsList " + "where Record_id= @RecordId";

			var dbCommand = new System.Data.SQLite.SQLiteCommand(strSQLCommand, connection);
            dbCommand.Parameters.AddWithValue("@RecordId", intRecordId);
			connection.Open();
			try
			{
				System.Data.SQLite.SQLiteDataReader dbReader = dbCommand.ExecuteReader();

				//checks to see if any rows were returned
				if (dbReader.HasRows)
				{
					while (dbReader.Read())
					{
						if (dbReader["ChartName"] != DBNull.Value)
						{
							RadLabelAstroChart.Text = "Astro Chart: " + Conversions.ToString(dbReader["ChartName"]);
						}
                        if (dbReader["Date"] != DBNull.Value)
                        {
                            _chartDate = Conversions.ToDate(dbReader["Date"]);
                        }
                    }
				}
				//close the data reader
				dbReader.Close();
			}
			finally
			{
				connection.Close();
			}

		}

		/// <summary>
		/// Initialize the WinChartViewer
		/// </summary>
		/// <param name="viewer">- the WinChart Viewer</param>
		private void InitChartViewer(ChartDirector.WinChartViewer viewer)
		{
			// Set the full x range to be the full range of the data
			viewer.setFullRange("x", _timeStamps[0], _timeStamps[_timeStamps.Length - 1]);

			// Initialize the view port to show the latest 20% of the time range
			viewer.ViewPortWidth = 0.2d;
			// View port values are fractions of the full range: a width of 0.2 and a left of 0.8
			// show the last fifth, ending at the future end of the line.
			viewer.ViewPortLeft = 1 - viewer.ViewPortWidth;

            // Set the maximum zoom to 10 points
			viewer.ZoomInWidthLimit = 10.0d / _timeStamps.Length;
		    // With 40 yearly stamps, the zoom limit above is 10 / 40 = 0.25 of the range. Checking
		    // the pointer tool sets the mouse to scroll on drag through its ToggleStateChanged
		    // handler.
		    RadToggleButtonPointer.IsChecked = true;
        }

		/// <summary>
		/// View Port chage event handler. Updates the controls and chart when the user drags the scroll bar.
		/// </summary>
		/// <param name="sender">- the event originator.</param>
		/// <param name="e">- the WinViewPort event parameters.</param>
		private void winChartViewer1_ViewPortChanged(object sender, ChartDirector.WinViewPortEventArgs e)
		{
			// Runs on every view port change. The controls are synced first, and the chart is
			// rebuilt only when ChartDirector asks for it. The track legend is redrawn here only
			// when the change did not come from a mouse move, since
			// winChartViewer1_MouseMovePlotArea draws it in that case.
			UpdateControls(winChartViewer1);
			if (e.NeedUpdateChart)
			{
				DrawChart(winChartViewer1);
			}

			if (!winChartViewer1.IsInMouseMoveEvent)
			{
                // Update the legend area to that the legend tracks the mouse
					trackLineLegend((ChartDirector.XYChart) winChartViewer1.Chart, winChartViewer1.PlotAreaMouseX);
                    winChartViewer1.updateDisplay();
			}
		}

		/// <summary>
		/// Updates the controls to match the current view port.
		/// </summary>
		/// <param name="viewer">- the WinChartViewer.</param>
		private void UpdateControls(ChartDirector.WinChartViewer viewer)
		{
			// Set the start date of the financialChart Analyze dateTimePicker by converting the StartDate of the view port to Date
			RadDateTimePickerStartDateFinancialChart.Value = ChartDirector.Chart.NTime(viewer.getValueAtViewPort("x", viewer.ViewPortLeft));

			// Set the end date of the financialChart Analyze dateTimePicker by converting the end date of the view port to Date
			RadDateTimePickerEndDateFinancialChart.Value = ChartDirector.Chart.NTime(viewer.getValueAtViewPort("x", viewer.ViewPortLeft + viewer.ViewPortWidth));

            // Each view port change adds an entry to the history that BackGraph reads, including
            // changes made by going back.
            AddDatesToList(RadDateTimePickerStartDateFinancialChart.Value, RadDateTimePickerEndDateFinancialChart.Value);

            //Update the horizontal scroll bar.
            RadHScrollBar.Enabled = winChartViewer1.ViewPortWidth < 1;
			// The scroll bar mirrors the view port. With Minimum 0, Maximum 100, a width of 0.2
			// and a left of 0.8, LargeChange is ceil(20) = 20, SmallChange is ceil(2) = 2 and
			// Value is 80. The bar is disabled when the whole range is visible.
			RadHScrollBar.LargeChange = (int) Math.Round(Math.Ceiling(winChartViewer1.ViewPortWidth * (RadHScrollBar.Maximum - RadHScrollBar.Minimum)));
			RadHScrollBar.SmallChange = (int) Math.Round(Math.Ceiling(RadHScrollBar.LargeChange * 0.1));
			RadHScrollBar.Value = (int) Math.Round(Math.Round(winChartViewer1.ViewPortLeft * (RadHScrollBar.Maximum - RadHScrollBar.Minimum)) + RadHScrollBar.Minimum);

		}

        /// <summary>
        /// Draw chart
        /// </summary>
        /// <param name="viewer">- the WinChartViewer.</param>
        private void DrawChart(ChartDirector.WinChartViewer viewer)
        {
            // visible section as start and end dates
            DateTime viewPortStartDate = ChartDirector.Chart.NTime(viewer.getValueAtViewPort("x", viewer.ViewPortLeft));
            // Edge dates of the visible part, read back from the view port fractions.
            DateTime viewPortEndDate = ChartDirector.Chart.NTime(viewer.getValueAtViewPort("x", viewer.ViewPortLeft + viewer.ViewPortWidth));

            // get the data series and timestamp that are within the visible range
            int startIndex = (int) Math.Round(Math.Floor(ChartDirector.Chart.bSearch(_timeStamps, viewPortStartDate)));
            // bSearch gives a fractional index into _timeStamps; flooring the start and taking the
            // ceiling of the end keep the points just outside both edges, so the lines reach the
            // plot edges. For 3.4 and 7.2, the slice covers indexes 3 to 8, which is six points.
            int endIndex = (int) Math.Round(Math.Ceiling(ChartDirector.Chart.bSearch(_timeStamps, viewPortEndDate)));

            int noOfPointsInViewport = endIndex - startIndex + 1;
            var viewPortTimeStamps = (DateTime[]) ChartDirector.Chart.arraySlice(_timeStamps, startIndex, noOfPointsInViewport);
            var viewPortDataSeriesEventAspects = (string[]) ChartDirector.Chart.arraySlice(_dataEventAspects, startIndex, noOfPointsInViewport);
            var viewPortDataSeriesEventText = (string[]) ChartDirector.Chart.arraySlice(_dataEventText, startIndex, noOfPointsInViewport);
            var viewPortDataSeriesEvents = (double[]) ChartDirector.Chart.arraySlice(_dataSeriesEvents, startIndex, noOfPointsInViewport);
            var viewPortDataSeriesLine = (double[]) ChartDirector.Chart.arraySlice(_dataSeriesLine, startIndex, noOfPointsInViewport);

            // The picture is sized to the layout panel that holds the viewer, so a redraw after a
            // resize fits the new size.
            int picWidth = TableLayoutPanelChart.Width;
            int actualPicHeight = TableLayoutPanelChart.Height;

            // The margin colour and both plot gradient colours come from astroGlobals; the first
            // setPlotArea call below is replaced by one of the two that follow it.
            var ctest = new ChartDirector.XYChart(picWidth, actualPicHeight, ChartDirector.Chart.CColor(astroGlobals.BackgroundColourFinancialChartMargin));

            // Set the plotarea at (55, 55) with the width 80 pixels less than the chart width and height 100 pixels
            // less than the chart height. Use a vertical gradient color from light blue to blue as background.
            // Set border to transparent and grid lines to white.
            ctest.setPlotArea(55, 55, ctest.getWidth() - 80, ctest.getHeight() - 100, ctest.linearGradientColor(0, 55, 0, ctest.getHeight() - 35, 0xf0f6ff, 0xa0c0ff), -1, ChartDirector.Chart.Transparent, 0xffffff, 0xffffff);

            // Reset the plot area using the user's background colours, larger on high resolution monitors.
            if (_intX >= 1920 & _intY >= 1080 & astroGlobals.boolIncreaseSizeDPIMonitor)
            {
                ctest.setPlotArea(0, 20, ctest.getWidth() - 50, ctest.getHeight() - 69, ctest.linearGradientColor(0, 50, 0, ctest.getHeight() - 35, ChartDirector.Chart.CColor(astroGlobals.BackgroundColourFinancialChart1), ChartDirector.Chart.CColor(astroGlobals.BackgroundColourFinancialChart2)), -1, ChartDirector.Chart.Transparent, 0xffffff, 0xf0f8ff);
            }
            else
            {
                ctest.setPlotArea(55, 55, ctest.getWidth() - 80, ctest.getHeight() - 100, ctest.linearGradientColor(0, 50, 0, ctest.getHeight() - 35, ChartDirector.Chart.CColor(astroGlobals.BackgroundColourFinancialChart1), ChartDirector.Chart.CColor(astroGlobals.BackgroundColourFinancialChart2)), -1, ChartDirector.Chart.Transparent, 0xffffff, 0xf0f8ff);
            }
            // Add a title to the chart using Verdana
            if (_intX >= 1920 & _intY >= 1080 & astroGlobals.boolIncreaseSizeDPIMonitor)
            {
                ctest.addTitle("TimeLine", "Verdana", 12, ChartDirector.Chart.CColor(astroGlobals.BackgroundFinancialChartMarginTextColour));
            }
            else
            {
                ctest.addTitle("Time Line", "Verdana", 8, ChartDirector.Chart.CColor(astroGlobals.BackgroundFinancialChartMarginTextColour));
            }

            // The large layout uses 12 point titles and the other layout 8 point. The second title
            // lists the first and last stamps of the whole line, not the visible range;
            // DateFormatForFinancialChartDisplay 1 uses Conversions.ToString, and any other value
            // uses MM/dd/yyyy.
            if (_intX >= 1920 & _intY >= 1080 & astroGlobals.boolIncreaseSizeDPIMonitor)
            {
                if (astroGlobals.DateFormatForFinancialChartDisplay == 1)
                {
                    ctest.addTitle("                                                          " + Conversions.ToString(_timeStamps.Min()) + "-" + Conversions.ToString(_timeStamps.Max()), "Verdana", 12, ChartDirector.Chart.CColor(astroGlobals.BackgroundFinancialChartMarginTextColour));
                }
                else
                {
                    ctest.addTitle("                                                          " + _timeStamps.Min().ToString("MM/dd/yyyy") + "-" + _timeStamps.Max().ToString("MM/dd/yyyy"), "Verdana", 12, ChartDirector.Chart.CColor(astroGlobals.BackgroundFinancialChartMarginTextColour));
                }
            }
            else
            {
                if (astroGlobals.DateFormatForFinancialChartDisplay == 1)
                {
                    ctest.addTitle("                                                          " + Conversions.ToString(_timeStamps.Min()) + " - " + Conversions.ToString(_timeStamps.Max()), "Verdana", 8, ChartDirector.Chart.CColor(astroGlobals.BackgroundFinancialChartMarginTextColour));
                }
                else
                {
                    ctest.addTitle("                                                          " + _timeStamps.Min().ToString("MM/dd/yyyy") + " - " + _timeStamps.Max().ToString("MM/dd/yyyy"), "Verdana", 8, ChartDirector.Chart.CColor(astroGlobals.BackgroundFinancialChartMarginTextColour));
                }
            }

            ctest.getLegend().setLineStyleKey();
            ctest.getLegend().setFontSize(8);

            // Make the x-axis line transparent
            ctest.xAxis().setColors(ChartDirector.Chart.Transparent);
            // Clipping with a zero margin keeps the layers drawn inside the plot area.
            ctest.setClipping(0);

            ctest.yAxis().setTitle("Score", "Arial Bold Italic", 10);
            // The scale is fixed at 0 to 10 with a tick step of 1 and no rounding, so scores
            // always share the same vertical scale; setMargin leaves 20 pixels at the top and 50
            // at the bottom.
            ctest.yAxis().setLinearScale(0, 10, 1);
            ctest.yAxis().setRounding(false, false);
            ctest.yAxis().setMargin(20, 50);

            if (_gridOnOff)
            {
                ctest.getPlotArea().setGridColor(ChartDirector.Chart.Transparent);
            }
            else
            {
                ctest.getPlotArea().setGridColor(0xcccccc, 0xcccccc, 0xcccccc, ctest.dashLineColor(0x202, 0x505));
            }

            // DrawAspects adds the event text axis, the score spline and the aspect labels before
            // the x axis is synced to the view port.
            DrawAspects(ctest, viewPortTimeStamps, viewPortDataSeriesEvents, viewPortDataSeriesEventAspects, viewPortDataSeriesEventText);

            // Set the x-axis as a date/time axis with the scale according to the view port x range.
            viewer.syncDateAxisWithViewPort("x", ctest.xAxis());

            // If all ticks are yearly aligned, then we use "yyyy" as the label format.
            ctest.xAxis().setFormatCondition("align", 360 * 86400);
            // Format conditions take the tick spacing in seconds: 86400 is one day, so 360 and 30
            // days stand for yearly and monthly ticks.
            ctest.xAxis().setLabelFormat("{value|yyyy}");

            // If all ticks are monthly aligned, then we use "mmm yyyy" in bold font as the first label of a year, and
            // "mmm" for other labels.
            ctest.xAxis().setFormatCondition("align", 30 * 86400);
            ctest.xAxis().setMultiFormat(ChartDirector.Chart.StartOfYearFilter(), "<*font=bold*>{value|mmm yyyy}", ChartDirector.Chart.AllPassFilter(), "{value|mmm}");

            // If all ticks are daily aligned, then we use "mmm dd" in bold font as the first label of a year or month,
            // and "dd" for other labels.
            ctest.xAxis().setFormatCondition("align", 86400);
            ctest.xAxis().setMultiFormat(ChartDirector.Chart.StartOfYearFilter(), "<*block,halign=left*><*font=bold*>{value|mmm dd<*br*>yyyy}", ChartDirector.Chart.StartOfMonthFilter(), "<*font=bold*>{value|mmm dd}");
            ctest.xAxis().setMultiFormat2(ChartDirector.Chart.AllPassFilter(), "{value|dd}");

            // For all other cases (sub-daily axis ticks), show the time of day.
            ctest.xAxis().setFormatCondition("else");
            ctest.xAxis().setMultiFormat(ChartDirector.Chart.StartOfDayFilter(), "<*font=bold*>{value|hh:nn<*br*>mmm dd}", ChartDirector.Chart.AllPassFilter(), "{value|hh:nn}");

            // Layout the axes
            ctest.layoutAxes();

            // Assigning the chart makes the viewer show it; the handlers later read it back as an
            // XYChart.
            viewer.Chart = ctest;
        }

		/// <summary>
		/// Adds a line layer that carries the user text boxes as custom data labels, one for each
		/// visible point whose rubber band text is not empty, styled from the matching
		/// rbTextRectBox. It returns at once when there are no boxes, and any error is shown in two
		/// message boxes instead of being thrown.
		/// </summary>
		private void DrawRubberbandTextRect(ChartDirector.XYChart chartd, DateTime[] viewPortTimeStamps, double[] viewPortDataSeries)
		{
			try
			{
                if (InstanceOfRbTextBox.Count == 0)
                {
                    return;
                }

                _rbTextBoxLayer = chartd.addLineLayer();
                _rbTextBoxLayer.setLineWidth(0);
                _rbTextBoxLayer.setFastLineMode();
                _rbTextBoxLayer.setXData(viewPortTimeStamps);
                _rbTextBoxLayer.addDataSet(viewPortDataSeries, 0x708090);
                // The identity series is added as a second data set, while the labels below attach
                // to data set 0 at the point's index.
                _rbTextBoxLayer.addDataSet(_viewPortDataSeriesRuberBandIdentity);
				ChartDirector.TextBox RBoxtextBox;

			    string tempTypeFace = "";
                int intTop9 = Information.UBound(_viewPortDataSeriesRuberBandText, 1);
                for (int i = 0, loopTo7 = intTop9; i <= loopTo7; i++)
				{
					if (Operators.CompareString(_viewPortDataSeriesRuberBandText[i], "", false) != 0)
					{
						foreach (rbTextRectBox rBox in InstanceOfRbTextBox)
						{
							if (_viewPortDataSeriesRuberBandIdentity[i] == rBox.RbIdentity)
							{
								// Typeface: the plain font name, or the name with " Bold" or "
								// Italic" added, and with both flags set the last test gives "
								// Bold Italic".
								tempTypeFace = rBox.RbFontName;
								if (rBox.RbTextBold)
								{
									tempTypeFace = rBox.RbFontName + " Bold";
								}
								if (rBox.RbTextItalic)
								{
									tempTypeFace = rBox.RbFontName + " Italic";
								}
								if ((rBox.RbTextBold & rBox.RbTextItalic))
								{
									tempTypeFace = rBox.RbFontName + " Bold Italic";
								}

								RBoxtextBox = _rbTextBoxLayer.addCustomDataLabel(0, i, _viewPortDataSeriesRuberBandText[i], tempTypeFace, 8, 0xa0522d);
								RBoxtextBox.setMargin(rBox.RbTextPadding);
								RBoxtextBox.setAlignment(ChartDirector.Chart.TopLeft);
                                int temp = (rBox.RbSetPos);
                                // RbSetPos is a pixel offset from the data point, so the box stays
                                // at the same distance from its point when the view scrolls.
                                RBoxtextBox.setPos(0, temp);
                                RBoxtextBox.setSize((int) Math.Round(rBox.RbWidth), (int) Math.Round(rBox.RbHeight));
                                RBoxtextBox.setText(rBox.RbText);
								RBoxtextBox.setFontColor(ChartDirector.Chart.CColor(rBox.RbFontColour));
								RBoxtextBox.setFontSize(rBox.RbFontSize);

								if (rBox.RbRoundedCorners)
                                    RBoxtextBox.setRoundedCorners(10);
							    if (!rBox.RbTransparent)
                                {
                                    //abs handles 0 in backcolour
                                    RBoxtextBox.setBackground(Math.Abs(ChartDirector.Chart.CColor(rBox.RbBackgroundColour)), 0xaaaaaa, 2);
								}
								else
								{
									RBoxtextBox.setBackground(ChartDirector.Chart.Transparent, 0xaaaaaa, 2);
								}


                                //sort out x coordinate of the text box when drawing daily data
                                if (_doingDaily)
                                {
                                    _dragRect.X = (float)chartd.getXCoor(ChartDirector.Chart.CTime(rBox.RbRectDatetime));
                                    rBox.RBx = _dragRect.X;
                                    rBox.RBy = _dragRect.Y;
                                }
                           

                                //saving back to rb.rbsetpos because of getyvalue issues on resizing, strange but works
                                //for resizing
                                if (!_rectResizing)
                                {
                                    // Unless a resize is under way, the box's stored RBx and RBy
                                    // are refreshed from the point's pixel position plus the
                                    // label's top edge, so they follow the chart after scrolling
                                    // or zooming.
                                    _dragRect.X = (float)chartd.getXCoor(ChartDirector.Chart.CTime(viewPortTimeStamps[i]));
                                    _dragRect.Y = (float) chartd.getYCoor(viewPortDataSeries[i]) + RBoxtextBox.getTopY();
                                    rBox.RBx = _dragRect.X;
                                    rBox.RBy = _dragRect.Y;
                                }
							}
						}
					}

				}

				//must be moved to from, otherwise aspect lines get drawn above text boxes
				if (_aspectTextLayer != null)
				{
					_rbTextBoxLayer.moveFront(_aspectTextLayer);
				}
			}
			catch (Exception ex)
			{
				RadMessageBox.Show("Problem: DrawRubberbandTextRect routine", "PelveVio", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
				RadMessageBox.Show(ex.Message, "PelveVio", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
			}
		}

        /// <summary>
        /// While a box is dragged or resized, this moves the selected box
        /// (astroGlobals.RectIdentity) from its old time stamp to _rbFinancialDataDateIndex in the
        /// shared astroGlobals rubber band arrays. It then stores the box's new offset and size and
        /// redraws every other box on a new layer; the selected box itself is skipped. If the
        /// target stamp already holds a box, the selected box goes back to its old slot.
        /// </summary>
        private void DrawRubberbandTextDragResize(ChartDirector.XYChart chartd, DateTime[] viewPortTimeStamps, double[] viewPortDataSeries, int dailyWeeklyMonthly)
        {
            int savedIndex = 0;
            double savedIdentity = 0d;
            try
            {
                //if not in a mode that draws rb, then exit
                if (_boolIBeam | _createTextBoxNow)
                {
                    return;
                }

                ChartDirector.LineLayer rbLayer = chartd.addLineLayer();
                rbLayer.setLineWidth(0);
                rbLayer.setFastLineMode();
                rbLayer.setXData(viewPortTimeStamps);
                rbLayer.addDataSet(viewPortDataSeries, 0x708090, "");
                rbLayer.addDataSet(_viewPortDataSeriesRuberBandIdentity);
                string savedText = "";
                bool positionTaken = false;

                //drag and resize, then move the selected text box in the rb data series
                if (_rectDragging | _rectResizing)
                {
				// For dailyWeeklyMonthly above 1, the old slot is found by scanning _timeStamps;
				// otherwise Array.IndexOf finds it. In both cases the slot is emptied: its text is
				// cleared and its identity is set to 1.7E+308, the value trackLineLegend also
				// shows as N/A.
				if (dailyWeeklyMonthly > 1)
                {
                        foreach (rbTextRectBox rb in InstanceOfRbTextBox)
                        {
                            if (rb.RbIdentity == astroGlobals.RectIdentity)
                            {
                                DateTime tempDate = rb.RbRectDate;
                                for (int i = 0, loopTo = Information.UBound(_timeStamps, 1); i <= loopTo; i++)
                                {
                                    if ((i + 1) < Information.UBound(_timeStamps, 1) && DateTime.Compare(tempDate, _timeStamps[i]) == 0)
                                    {
                                        astroGlobals.RubberBandText[i] = "";
                                        astroGlobals.RubberBandIdentity[i] = 1.7E+308d;
                                        savedIndex = i;
                                        savedText = rb.RbText;
                                        savedIdentity = rb.RbIdentity;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        foreach (rbTextRectBox rb in InstanceOfRbTextBox)
                        {
                            if (rb.RbIdentity == astroGlobals.RectIdentity)
                            {
                                DateTime tempDate = rb.RbRectDate;
                                int tempIndex = Array.IndexOf(_timeStamps, tempDate);
                                astroGlobals.RubberBandText[tempIndex] = "";
                                astroGlobals.RubberBandIdentity[tempIndex] = 1.7E+308d;
                                savedIndex = tempIndex;
                                savedText = rb.RbText;
                                savedIdentity = rb.RbIdentity;
                                break;
                            }
                        }
                    }

                    //place the text box at the new date, unless the position is already taken
                    for (int i = 0, loopTo3 = Information.UBound(_timeStamps, 1); i <= loopTo3; i++)
                    {
                        // Finds the target stamp; if its identity is not the empty marker, the
                        // position is taken, the saved text and identity go back to the old index,
                        // and the box keeps its old settings.
                        if (DateTime.Compare(_timeStamps[i], _rbFinancialDataDateIndex) == 0)
                        {
                            if (astroGlobals.RubberBandIdentity[i] != 1.7E+308d)
                            {
                                astroGlobals.RubberBandText[savedIndex] = savedText;
                                astroGlobals.RubberBandIdentity[savedIndex] = savedIdentity;
                                positionTaken = true;
                                break;
                            }

                            astroGlobals.RubberBandText[i] = savedText;
                            astroGlobals.RubberBandIdentity[i] = savedIdentity;
                            break;
                        }
                    }

                    for (int i = 0, loopTo4 = Information.UBound(_viewPortDataSeriesRuberBandIdentity, 1); i <= loopTo4; i++)
                    {
                        if (_viewPortDataSeriesRuberBandIdentity[i] == savedIdentity)
                        {
                            foreach (rbTextRectBox rBox in InstanceOfRbTextBox)
                            {
                                if (savedIdentity == rBox.RbIdentity & !positionTaken)
                                {
                                    rBox.RbRectDatetime = _rbFinancialDataDateIndexAndTime;
                                    rBox.RbRectDate = _rbFinancialDataDateIndex;
                                    // Offset in pixels between the drop point and the data value
                                    // at the target; for example, 120 - 200 = -80 puts the box 80
                                    // pixels above the point.
                                    rBox.RbSetPos = rbLayer.getYCoor(_yRbDataValue) - rbLayer.getYCoor(_rbFinancialDataValue);
                                    rBox.RbWidth = _dragRect.Width;
                                    rBox.RbHeight = _dragRect.Height;
                                    rBox.RBx = _dragRect.X;
                                    rBox.RBy = _dragRect.Y;
                                    break;
                                }
                            }
                        }
                    }

                    string tempTypeFace = "";
                    for (int i = 0, loopTo6 = Information.UBound(_viewPortDataSeriesRuberBandIdentity, 1); i <= loopTo6; i++)
                    {
                        foreach (rbTextRectBox rBox in InstanceOfRbTextBox)
                        {
                            if (_viewPortDataSeriesRuberBandIdentity[i] != rBox.RbIdentity)
                            {
                                continue;
                            }

                            //do not draw the selected textbox
                            if (_viewPortDataSeriesRuberBandIdentity[i] == savedIdentity)
                            {
                                continue;
                            }

                            if (rBox.RbTextBold)
                            {
                                tempTypeFace = rBox.RbFontName + " Bold";
                            }
                            if (rBox.RbTextItalic)
                            {
                                tempTypeFace = rBox.RbFontName + " Italic";
                            }
                            if ((rBox.RbTextBold & rBox.RbTextItalic))
                            {
                                tempTypeFace = rBox.RbFontName + " Bold Italic";
                            }

                            ChartDirector.TextBox rbTempTextBox = rbLayer.addCustomDataLabel(0, i, _viewPortDataSeriesRuberBandText[i], tempTypeFace, 8, 0xa0522d);
                            rbTempTextBox.setMargin(rBox.RbTextPadding);
                            rbTempTextBox.setAlignment(ChartDirector.Chart.TopLeft);
                            rbTempTextBox.setPos(0, rBox.RbSetPos);
                            rbTempTextBox.setText(rBox.RbText);
                            rbTempTextBox.setSize((int) Math.Round(rBox.RbWidth), (int) Math.Round(rBox.RbHeight));
                            rbTempTextBox.setText(rBox.RbText);
                            rbTempTextBox.setFontColor(ChartDirector.Chart.CColor(rBox.RbFontColour));
                            rbTempTextBox.setFontSize(rBox.RbFontSize);

                            if (!rBox.RbTransparent)
                            {
                                rbTempTextBox.setBackground(ChartDirector.Chart.CColor(rBox.RbBackgroundColour), 0xaaaaaa, 2);
                            }
                            else
                            {
                                rbTempTextBox.setBackground(ChartDirector.Chart.Transparent, 0xaaaaaa, 2);
                            }


                            if (rBox.RbRoundedCorners)
                            {
                                rbTempTextBox.setRoundedCorners(10);
                            }

                            // Only the first box whose identity matches is drawn for each point.
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                RadMessageBox.Show("Problem: DrawRubberbandTextDragResize routine", "PelveVio", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                RadMessageBox.Show(ex.Message, "PelveVio", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
            }
        }

        // ReSharper disable once UnusedMember.Local
        /// <summary>
        /// Draws a vertical line.
        /// </summary>
        /// <param name="c">- the chart.</param>
        /// <param name="dblIndex">- the x value of the line.</param>
        private void DrawVerticalLine(ChartDirector.XYChart c, double dblIndex)
		{
			//add a new axis below the plot area
			try
			{
				// Adds an axis 35 pixels below the plot area and lays out the axes so pixel
				// coordinates are valid. It then draws a black line at the given x, from that axis
				// to 350 pixels below the plot's top, with a raised z order.
				ChartDirector.Axis timeLineAxis = c.addAxis(ChartDirector.Chart.Bottom, -35);
			    c.layoutAxes();
				int xValue = c.getXCoor(dblIndex);
				int y0Value = timeLineAxis.getY();
                int y1Value = (c.getPlotArea().getTopY() + 350);
                c.addLine(xValue, y0Value, xValue, y1Value, 0x000000, 1).setZOrder(8192);
            }
            catch (Exception ex)
			{
				RadMessageBox.Show("Problem: DrawVerticalLine ", "PelveVio", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
			}
		}

        /// <summary>
        /// Adds a spline layer over the given stamps with an empty data set name, so
        /// trackLineLegend leaves it out of the legend.
        /// </summary>
        private void DrawLine(ChartDirector.XYChart chartx, DateTime[] viewPortTimeStampx, double[] viewPortDataSeries, string[] viewPortAspectText, string[] viewPortEventText)
        {
            var layerTest = chartx.addSplineLayer();
            layerTest.setLineWidth(1);
            layerTest.setFastLineMode();
            layerTest.setXData(viewPortTimeStampx);
            layerTest.setGapColor(0xB8860B);
            // ReSharper disable once MemberHidesStaticFromOuterClass
            layerTest.addDataSet(viewPortDataSeries, 0xB8860B, "");
        }

        /// <summary>
        ///     Draws the aspect lines.
        /// </summary>
        private void DrawAspects(ChartDirector.XYChart chartx, DateTime[] viewPortTimeStampx, double[] viewPortDataSeries, string[] viewPortAspectText, string[] viewPortEventText)
        {
            // Event text goes on a separate axis below the plot first, and then the score spline
            // is added; its name "Event Score" is what the track legend shows.
            BelowLineEventText(chartx, viewPortTimeStampx, viewPortEventText);

            var layerTest = chartx.addSplineLayer();
            layerTest.setLineWidth(1);
            layerTest.setFastLineMode();
            layerTest.setXData(viewPortTimeStampx);
            layerTest.setGapColor(0xB8860B);
            // ReSharper disable once MemberHidesStaticFromOuterClass
            layerTest.addDataSet(viewPortDataSeries, 0xB8860B, "Event Score");

            //label the aspect points
            for (int i = 0, loopTo = Information.UBound(viewPortAspectText, 1); i <= loopTo; i++)
            {
                if (Operators.CompareString(viewPortAspectText[i], "", false) != 0)
                {
                    // calculate the date index of this entry
                    double dblDateIndex = GetIndexFromDateEntered(viewPortTimeStampx[i]);

                    // The aspect labels use the "PelveVio" font with the user's size and
                    // colour preferences read in LoadData.
                    var aTextBox = layerTest.addCustomDataLabel(0, i, viewPortAspectText[i], "PelveVio", _aspectFontSize, _aspectColour);
                    // Each aspect label sits 2 pixels right of and 6 pixels above its point, with
                    // a 4 pixel margin, in the font size and colour read in LoadData.
                    aTextBox.setMargin(4);
                    aTextBox.setAlignment(ChartDirector.Chart.TopLeft);
                    aTextBox.setPos(2, -6);
                }
            }
        }

        /// <summary>
        /// Adds an axis 35 pixels below the plot area and puts each point's event text on it as an
        /// axis mark at that point's chart time, in the user's text colour and size, with the mark
        /// line width set to 0. Any exception ends the loop; the error is recorded and cleared in
        /// ProjectData and not shown.
        /// </summary>
        private void BelowLineEventText(ChartDirector.XYChart c, DateTime[] viewPortTimeStamp, string[] viewPortEventText)
		{
            //add a new axis below the plot area
            ChartDirector.Axis timeLineAxis = c.addAxis(ChartDirector.Chart.Bottom, -35);
            timeLineAxis.setColors(0x87CEFA);

            //add the event text as marks on the axis
            try
            {
                for (int i = 0, loopTo = Information.UBound(viewPortEventText, 1); i <= loopTo; i++)
                {
                    if (Operators.CompareString(viewPortEventText[i], "", false) != 0)
                    {
                        for (int j = 0, loopTo1 = (viewPortEventText[i].Count() - 1); j <= loopTo1; j++)
                        {
                            double dblDateIndex = GetIndexFromDateEntered(viewPortTimeStamp[i]);
                            ChartDirector.Mark mark = timeLineAxis.addMark(dblDateIndex, _textColour, viewPortEventText[i], "Verdana", _aspectEventTextSize);
                            mark.setLineWidth(0);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
		}

		/// <summary>
		///     Gets the index of the data series X axis from the date entered in Start and End TimePickers
		///     This function is restricted to daily, weekly and monthly time series and is used in conjunction with the
		///     underlying (anchored) line data.
		/// </summary>
		/// <returns>double</returns>
		private double GetIndexFromDateEntered(DateTime userAnchorDate)
		{
			// Linear scan for an exact match; returns the stamp as ChartDirector chart time, or
			// 0.0 when no stamp equals the date.
			for (int i = 0, loopTo = Information.UBound(_timeStamps, 1); i <= loopTo; i++)
			{
                if (DateTime.Compare(_timeStamps[i], userAnchorDate) == 0)
                {
					return ChartDirector.Chart.CTime(_timeStamps[i]);
                }
			}
			return 0.0d;
		}

		private void RadHScrollBar_ValueChanged(object sender, EventArgs e)
		{
			// While printing, the scroll bar is hidden, and its changes must not move the view
			// port.
			if (!_notPrinting)
				return;

			// IsInViewPortChangedEvent is true while UpdateControls writes the scroll bar value,
			// so this guard keeps the view port handler and this handler from calling each other.
			if (_hasFinishedInitialization & !winChartViewer1.IsInViewPortChangedEvent)
			{
				//the value of the RadHScrollBar, linearly mapped to 0 - 1, gives the view port left
				winChartViewer1.ViewPortLeft = (RadHScrollBar.Value - RadHScrollBar.Minimum)/(double) (RadHScrollBar.Maximum - RadHScrollBar.Minimum);
				// Requests a chart redraw without an image map update.
				winChartViewer1.updateViewPort(true, false);
			}
		}

        private void winChartViewer1_MouseEnter(object sender, EventArgs e)
        {
            // The chart takes focus when the mouse enters it so that it receives mouse wheel
            // events; the previous active control is kept and restored when the mouse leaves.
            _activeControlSave = winChartViewer1.FindForm().ActiveControl;
            winChartViewer1.FindForm().ActiveControl = winChartViewer1;
        }

        private void winChartViewer1_MouseLeave(object sender, EventArgs e)
        {
            winChartViewer1.FindForm().ActiveControl = _activeControlSave;
        }

        private void winChartViewer1_MouseWheel(object sender, MouseEventArgs e)
        {
            // Wheel up zooms in by a factor of 0.9, and wheel down zooms out by 1/0.9, about 1.11.
            double zoomBy = Conversions.ToDouble(Interaction.IIf((e.Delta > 0), 0.9d, 1/0.9d));

            // Zoom the image around the mouse position
            ChartDirector.XYChart cc = (ChartDirector.XYChart)winChartViewer1.Chart;
            // The point under the mouse stays fixed. With a left of 0.5, a width of 0.2 and the
            // mouse at 0.5 of the plot width, left becomes 0.5 + 0.5 × 0.1 × 0.2 = 0.51 and width
            // becomes 0.18, and 0.51 + 0.5 × 0.18 = 0.6, the same point as before.
            double chartPlotAreaMouseXRecord = (e.X - cc.getPlotArea().getLeftX()) / (double) cc.getPlotArea().getWidth();
            winChartViewer1.ViewPortLeft += chartPlotAreaMouseXRecord * (1 - zoomBy) * winChartViewer1.ViewPortWidth;
            winChartViewer1.ViewPortWidth *= zoomBy;
            
            // Call updateViewPort to update the image and all controls
            winChartViewer1.updateViewPort(true, false);
        }

        private void winChartViewer1_MouseMovePlotArea(object sender, MouseEventArgs e)
        {
            // Only the dynamic layer with the track line and legend is redrawn, not the whole
            // chart.
            ChartDirector.WinChartViewer viewer = (ChartDirector.WinChartViewer)sender;
            trackLineLegend((ChartDirector.XYChart) viewer.Chart, viewer.PlotAreaMouseX);
            viewer.updateDisplay();
        }

        /// <summary>
        /// Draws on the chart's dynamic layer a dotted vertical line at the data x nearest the
        /// mouse, a dot on each named series at that x, and a one-line legend with the date and
        /// each series value. While printing, the layer is cleared and only the legend entries are
        /// built; nothing is drawn.
        /// </summary>
        private void trackLineLegend(ChartDirector.XYChart c, int mouseX)
        {
            //clear the dynamic layer and get its drawing area
            var dataArea = c.initDynamicLayer();

            //get the plot area position
            ChartDirector.PlotArea plotArea = c.getPlotArea();

            //get the data x-value that is nearest to x.
            double xValue = c.getNearestXValue(mouseX);
            int xCoor = c.getXCoor(xValue);

            if (_notPrinting)
            {
                //draw the dotted track line
                dataArea.vline(plotArea.getTopY(), plotArea.getBottomY(), xCoor,
                               dataArea.dashLineColor(0, 0x101));
            }

            //Container to hold the legend entries
            var legendEntries = new System.Collections.ArrayList();

            //Iterate through all layers to build the legend array
            int intTop = c.getLayerCount() - 1;
            for (int i = 0; i <= intTop; i++)
            {
                //The data array holds the value at the current x position
                ChartDirector.Layer dataLayer = c.getLayerByZ(i);
                // Index of the nearest x in this layer's own x data, used to read each data set's
                // value.
                int dindex = dataLayer.getXIndexOf(xValue);
                int intTop1 = dataLayer.getDataSetCount() - 1;
                ChartDirector.DataSet dataSet;
                for (int j = 0; j <= intTop1; j++)
                {
                    dataSet = dataLayer.getDataSetByZ(j);

                    //The name of the dataset is used to label the dataset inthe legend.
                    string dataName = dataSet.getDataName();

                    //The color of the dataset is used to draw the legend icon.
                    int color = dataSet.getDataColor();

                    //Skip data sets without a name or with a transparent colour.
                    if (!string.IsNullOrEmpty(dataName) & (color != -16777216))
                    {
                        //Build the legend entry, consist of the legend icon, name and data value.
                        double dataValue = dataSet.getValue(dindex);

                        // A value of 1.7E+308 marks a missing value and is shown as N/A; other
                        // values are formatted with {value|P4}.
                        legendEntries.Add("<*block*>" + dataSet.getLegendIcon() + " " + dataName + ": " +
                                          (dataValue == 1.7E+308d
                                              ? "N/A"
                                              : c.formatValue(dataValue, "{value|P4}")) + "<*/*>");


                        //Draw a track dot for data points within the plot area
                        if (_notPrinting)
                        {
                            int yCoor = c.getYCoor(dataSet.getPosition(dindex), dataSet.getUseYAxis());
                            // Dots whose y falls outside the plot area's vertical span are
                            // skipped.
                            if (yCoor >= plotArea.getTopY() && yCoor <= plotArea.getBottomY())
                                dataArea.circle(xCoor, yCoor, 4, 4, color, color);
                        }
                    }
                }
            }

            if (_notPrinting)
            {
                //Reverse the legend entries so that it follows the same order as the data set in it
                legendEntries.Reverse();

                //Create the legend by joining the legend entries (use a font with fixed width)
                string legendText = "<*block,maxWidth=" + Conversions.ToString(plotArea.getWidth()) +
                                    "*><*block*><*font=Arial Bold*>" +
                                    c.xAxis().getFormattedLabel(xValue, "mmm dd, yyyy") + "<*/*>        " +
                                    Strings.Join((string[]) legendEntries.ToArray(typeof (string)), "        ") +
                                    "<*/*>";

                //draw a legend box at the that left side of the plotArea, at the top
                ChartDirector.TTFText t =
                    dataArea.text((legendText), "Arial", 8);
                // The legend is anchored at its bottom-left corner, 5 pixels right of the plot's
                // left edge and 3 pixels above its top.
                t.DrawAligned((plotArea.getLeftX() + 5), plotArea.getTopY() - 3, 0x000000, ChartDirector.Chart.BottomLeft);
            }
        }

		/// <summary>
		/// The three mouse tools act as one group: checking one unchecks the other two and sets the
		/// viewer's MouseUsage. Unchecking the pointer directly changes nothing here.
		/// </summary>
		private void RadToggleButtonPointer_ToggleStateChanged(object sender, StateChangedEventArgs args)
		{
            if (RadToggleButtonPointer.IsChecked)
			{
                RadToggleButtonZoomIn.IsChecked = false;
                RadToggleButtonZoomOut.IsChecked = false;
			    winChartViewer1.MouseUsage = ChartDirector.WinChartMouseUsage.ScrollOnDrag;
			}
		}

		/// <summary>
		/// Unchecking zoom in turns the pointer back on, so scroll on drag is the fallback tool.
		/// </summary>
		private void RadToggleButtonZoomIn_ToggleStateChanged(object sender, StateChangedEventArgs args)
		{
            if (RadToggleButtonZoomIn.IsChecked)
			{
                RadToggleButtonPointer.IsChecked = false;
                RadToggleButtonZoomOut.IsChecked = false;
				winChartViewer1.MouseUsage = ChartDirector.WinChartMouseUsage.ZoomIn;
			}
			else
			{
                RadToggleButtonPointer.IsChecked = true;
			}
		}

		/// <summary>
		/// Same pattern as zoom in: unchecking zoom out falls back to the pointer tool.
		/// </summary>
		private void RadToggleButtonZoomOut_ToggleStateChanged(object sender, StateChangedEventArgs args)
		{
            if (RadToggleButtonZoomOut.IsChecked)
			{
                RadToggleButtonPointer.IsChecked = false;
                RadToggleButtonZoomIn.IsChecked = false;
				winChartViewer1.MouseUsage = ChartDirector.WinChartMouseUsage.ZoomOut;
			}
			else
			{
                RadToggleButtonPointer.IsChecked = true;
			}
		}

		/// <summary>
		/// Unchecks the pointer, zoom in and zoom out buttons other than the one passed, matching
		/// the controls in the menu panel by name.
		/// </summary>
		private void DeSelect(RadToggleButton toggleButton)
		{
			foreach (RadControl control in TableLayoutPanelMenu.Controls)
			{
				if (control is RadToggleButton && control != toggleButton)
				{
					if (Operators.CompareString(control.Name, "RadToggleButtonZoomIn", false) == 0)
						RadToggleButtonZoomIn.IsChecked = false;
					else if (Operators.CompareString(control.Name, "RadToggleButtonPointer", false) == 0)
						RadToggleButtonPointer.IsChecked = false;
					else if (Operators.CompareString(control.Name, "RadToggleButtonZoomOut", false) == 0)
						RadToggleButtonZoomOut.IsChecked = false;
				}
			}
		}

		public frmAstroTimeLine()
		{
			// Form events are attached before InitializeComponent; control events are attached by
			// the designer property setters as each control is assigned.
			KeyDown += frmAstroTimeLine_KeyDown;
			FormClosing += frmAstroTimeLine_FormClosing;
			Load += frmAstroTimeLine_Load;
		    InitializeComponent();

            //test screen size for dpl monitor
            var screenBounds = Screen.PrimaryScreen.Bounds;
            _intX = screenBounds.Width;
            _intY = screenBounds.Height;
            // The larger layout scales the menu by 1.2 and the title bar buttons by 1.6 on screens
            // of at least 1920 by 1080, but only when astroGlobals.boolIncreaseSizeDPIMonitor is
            // set.
            if (_intX >= 1920 & _intY >= 1080 & astroGlobals.boolIncreaseSizeDPIMonitor)
		    {
		        //adjust the size of the menu
                RadMenuTimeLine.MenuElement.ScaleTransform = new SizeF(1.2F, 1.2F);

		        //IMPORTANT : dramatically resizes the closes, minimise maximise buttons manuals
		        FormElement.TitleBar.IconPrimitive.ImageScaling = Telerik.WinControls.Enumerations.ImageScaling.SizeToFit;
		        FormElement.TitleBar.IconPrimitive.ScaleSize = new Size(18, 18);
                FormElement.TitleBar.CloseButton.ScaleTransform = new SizeF(1.6F, 1.6F);
                FormElement.TitleBar.MinimizeButton.ScaleTransform = new SizeF(1.6F, 1.6F);
                FormElement.TitleBar.MaximizeButton.ScaleTransform = new SizeF(1.6F, 1.6F);
                FormElement.TitleBar.Font = _titleFont;
            }

            //CLIENT SIZE HEIGHT OF TOOLBOX, USED FOR FLOATING TOOLBOX SETTINGS
            _heightofToolbox = ClientSize.Height;

			// At the designer's client size of 1071 by 470, the menu's default floating size works
			// out to 160 by 470.
			ToolWindowChartMenu.TabStrip.SizeInfo.SizeMode = SplitPanelSizeMode.Absolute;

            ToolWindowChartMenu.DefaultFloatingSize = new Size(WidthofToolboxFloat, _heightofToolbox);
			
			//if set to 1920x1080 then show all menu items, else do not for 125% screen setting monitors
			Rectangle screenBoundsX = Screen.PrimaryScreen.Bounds;
            int intX = screenBoundsX.Width;
            Rectangle screenBoundsY = Screen.PrimaryScreen.Bounds;
		    int intY = screenBoundsY.Height;
            // Only a screen of exactly 1920 by 1080 gets the wider 227 pixel tool strip; every
            // other size, larger ones included, gets 160.
            if (intX == 1920 & intY == 1080)
            {
                ToolTabStrip2.SizeInfo.AbsoluteSize = new Size(227, _heightofToolbox);
            }
            else
            {
                ToolTabStrip2.SizeInfo.AbsoluteSize = new Size(WidthofToolboxFloat, _heightofToolbox);
            }

            //stop slight border around rad tab strip contents
            RadDockTimeLine.RootElement.Padding = new Padding(0);
            // The content padding of the default document strip is also set to 0 so the chart
            // fills it.
            DockTabStrip defaultDocumentTabStrip = RadDockTimeLine.GetDefaultDocumentTabStrip(false);
            defaultDocumentTabStrip.TabStripElement.ContentArea.Padding = new Padding(0);
        }

		/// <summary>
		/// When the chart area resizes, replaying the scroll bar value reapplies the view port left
		/// and redraws the chart at the new size, and BringToFront keeps the scroll bar over the
		/// chart. This is skipped while printing.
		/// </summary>
		private void WinChartViewer1ClientSizeChanged(object sender, EventArgs e)
		{
            if (_notPrinting)
            {
                RadHScrollBar_ValueChanged(this, EventArgs.Empty);
                RadHScrollBar.BringToFront();
            }
		}

		private void RadDateTimePickerStartDateFinancialChart_ValueChanged(object sender, EventArgs e)
		{
			// The end stays fixed and the left edge moves. For example, a left of 0.6 with a width
			// of 0.2 ends at 0.8; a start date at 0.5 gives a width of 0.3, clamped between
			// ZoomInWidthLimit and 0.8, and then left becomes 0.6 + (0.2 - 0.3) = 0.5, so the end
			// is still 0.8.
			if (_hasFinishedInitialization & !winChartViewer1.IsInViewPortChangedEvent)
			{
				// The new view port width keeps the view port end fixed and moves its start to the start date
				double newViewPortWidth = winChartViewer1.ViewPortLeft + winChartViewer1.ViewPortWidth - winChartViewer1.getViewPortAtValue("x", ChartDirector.Chart.CTime(RadDateTimePickerStartDateFinancialChart.Value));

				// need to apply zoom limit.
				newViewPortWidth = Math.Max(winChartViewer1.ZoomInWidthLimit, Math.Min(newViewPortWidth, winChartViewer1.ViewPortLeft + winChartViewer1.ViewPortWidth));

				// Set the view port left and width so that start date preset is the start of the view port
				winChartViewer1.ViewPortLeft = winChartViewer1.ViewPortLeft + (winChartViewer1.ViewPortWidth - newViewPortWidth);
				winChartViewer1.ViewPortWidth = newViewPortWidth;

				winChartViewer1.updateViewPort(true, false);
			}
		}

		private void RadDateTimePickerEndDateFinancialChart_ValueChanged(object sender, EventArgs e)
		{
			// The left edge stays fixed and only the width changes: a left of 0.5 and an end date
			// at 0.9 give a width of 0.4, clamped to at most 1 - 0.5 and at least
			// ZoomInWidthLimit.
			if (_hasFinishedInitialization & !winChartViewer1.IsInViewPortChangedEvent)
			{
				// Set the view port width so that end date preset is the end of the view port
				double newViewPortWidth = winChartViewer1.getViewPortAtValue("x", ChartDirector.Chart.CTime(RadDateTimePickerEndDateFinancialChart.Value)) - winChartViewer1.ViewPortLeft;

				// need to apply zoom limit.
				newViewPortWidth = Math.Max(winChartViewer1.ZoomInWidthLimit, Math.Min(newViewPortWidth, (1 - winChartViewer1.ViewPortLeft)));

				// The new view port must be inside the data range.
				winChartViewer1.ViewPortWidth = newViewPortWidth;

				// Ensure the view port is within the valid range and update
				winChartViewer1.updateViewPort(true, false);
			}
		}

		private void RadSpinEditorChartHorizTop_ValueChanged(object sender, EventArgs e)
		{
            // Values are kept in hundredths: a spin value of 6 is stored as 0.06.
            _chartHorizTopMargin = Convert.ToDouble(decimal.Divide(RadSpinEditorChartHorizTop.Value, 100));
		}

		private void RadSpinEditorChartHorizBottom_ValueChanged(object sender, EventArgs e)
		{
            _chartHorizBottomMargin = Convert.ToDouble(decimal.Divide(RadSpinEditorChartHorizBottom.Value, 100));
        }

		/// <summary>
		/// Appends one range to the history; exceptions are recorded and cleared in ProjectData, so
		/// a failure only skips the entry.
		/// </summary>
		private void AddDatesToList(DateTime startDate, DateTime endDate)
		{
            try
            {
                var previousNext = new listOfFinancialChartDates();

                bool boolTest = false;
                previousNext.StartDate = startDate;
                previousNext.EndDate = endDate;

                _instanceOflistOfFinancialChartDates.Add(previousNext);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
		}

		/// <summary>
		/// Finds the first history entry equal to the dates now in the pickers and, if it is not
		/// the first entry, restores the one before it. With entries A, B and C and the pickers
		/// showing C, i reaches 2 and B is restored. Setting the pickers moves the view port, which
		/// appends B to the history again.
		/// </summary>
		private void BackGraph()
		{
			var dt1 = RadDateTimePickerStartDateFinancialChart.Value;
			var dt2 = RadDateTimePickerEndDateFinancialChart.Value;

			int i = 0;

		    try
			{
                foreach (listOfFinancialChartDates j in _instanceOflistOfFinancialChartDates)
				{
					// The test i > 0 stops the first entry from looking back past the start; the
					// upper bound always holds inside the loop.
					if ((DateTime.Compare(dt1, j.StartDate) == 0 & DateTime.Compare(j.EndDate, dt2) == 0) && i > 0  && i <= _instanceOflistOfFinancialChartDates.Count - 1)
					{
                        GetPreviousOrNext(_instanceOflistOfFinancialChartDates.ElementAt(i - 1));
                        break;
					}

                    i += 1;
				}
			}
			catch (Exception ex)
			{
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Start is set before end, so the start handler moves the left edge with the end fixed,
		/// and then the end handler sets the width from the new left.
		/// </summary>
		private void GetPreviousOrNext(listOfFinancialChartDates iii)
		{

			RadDateTimePickerStartDateFinancialChart.Value = iii.StartDate;
			RadDateTimePickerEndDateFinancialChart.Value = iii.EndDate;
		}

		/// <summary>
		/// Opens the event manager modally with its add, go to and auto sync controls disabled,
		/// then disposes it and re-enables those controls through My.MyProject.Forms.
		/// </summary>
		private void RadMenuItemEdit_Click(object sender, EventArgs e)
		{

			My.MyProject.Forms.frmAstroEventsManager.RadButtonAddEvent.Enabled = false;
			My.MyProject.Forms.frmAstroEventsManager.RadButtonAddAspect.Enabled = false;
			My.MyProject.Forms.frmAstroEventsManager.RadButtonAddGoToEvent.Enabled = false;
			My.MyProject.Forms.frmAstroEventsManager.RadCheckBoxAutoSyncOnRecordClick.Enabled = false;

			My.MyProject.Forms.frmAstroEventsManager.ShowDialog();
			My.MyProject.Forms.frmAstroEventsManager.Dispose();

			My.MyProject.Forms.frmAstroEventsManager.RadButtonAddEvent.Enabled = true;
			My.MyProject.Forms.frmAstroEventsManager.RadButtonAddAspect.Enabled = true;
			My.MyProject.Forms.frmAstroEventsManager.RadButtonAddGoToEvent.Enabled = true;
			My.MyProject.Forms.frmAstroEventsManager.RadCheckBoxAutoSyncOnRecordClick.Enabled = true;

		}

		private void RadMenuItemBack_Click(object sender, EventArgs e)
		{
			BackGraph();
		}

		/// <summary>
		/// Sets _notPrinting to false so the track line, the legend and the scroll handler stay
		/// off, hides the scroll bar and redraws. It then grabs the viewer image, shows a
		/// fit-to-page preview, and afterwards restores both the flag and the scroll bar.
		/// </summary>
		private void RadMenuItemPrintGraph_Click(object sender, EventArgs e)
		{
            //bool to set to no scroll bars during print
            _notPrinting = false;
            RadHScrollBar.Visible = false;
            winChartViewer1.updateViewPort(true, false);
            printForm strPrintChart = new printForm();
            strPrintChart.GrabScreen(winChartViewer1);
		    strPrintChart.PrintPreview(true, printForm.PrintMode_ENUM.FitToPage, "PrintForm", null);
            RadHScrollBar.Visible = true;
            _notPrinting = true;
        }

        /// <summary>
        /// Hidden form used only as the owner window for help; _notPrinting starts true so that
        /// drawing and scrolling are active outside printing.
        /// </summary>
        private readonly Form _hForm = new Form();
        private bool _notPrinting = true;

		private void frmAstroTimeLine_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F1)
			{
			    // CreateControl gives the hidden form a window handle before it is passed to
			    // Help.ShowHelp; F1 opens the default topic of the help file set in Load.
			    _hForm.CreateControl();
				Help.ShowHelp(_hForm, HelpProvider.HelpNamespace, "topics\\Default.htm");
			}
		}

		private void RadMenuItemHelpEventManager_Click(object sender, EventArgs e)
		{
		    // Opens the event manager topic of the same help file.
		    _hForm.CreateControl();
			Help.ShowHelp(_hForm, HelpProvider.HelpNamespace, "topics\\Event Manager.htm");
		}

		private void RadMenuItemHelpTimeLineCharting_Click(object sender, EventArgs e)
		{
		    // Opens the help topic for this time line window.
		    _hForm.CreateControl();
			Help.ShowHelp(_hForm, HelpProvider.HelpNamespace, "topics\\Life Time Charting.htm");
		}

		private void RadMenuItemAspectsSymbols_Click(object sender, EventArgs e)
		{
			// Shows the aspects help form without blocking this one.
			My.MyProject.Forms.frmAspectsHelp.Show();
		}
	}
}
