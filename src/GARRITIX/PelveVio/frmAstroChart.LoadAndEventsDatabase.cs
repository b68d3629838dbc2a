using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Telerik.WinControls.UI;

namespace GARRITIX.PelveVio
{
	internal partial class frmAstroChart : Telerik.WinControls.UI.RadForm
	{
		internal virtual Telerik.WinControls.UI.RadContextMenu RadContextMenuAstroAspects
		{
			get
			{
				return _RadContextMenuAstroAspects;
			}

			// Synchronized locks on the form instance, so the setters of different controls run
			// one at a time.
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_RadContextMenuAstroAspects = value;
			}
		}

		internal virtual Telerik.WinControls.UI.RadMenuItem RadMenuItemGetAspectExactDateTime
		{
			get
			{
				return _RadMenuItemGetAspectExactDateTime;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// The handler is moved from the old item to the new one, so a replaced menu item
				// stops firing it and the new item starts. Assigning null just detaches it.
				EventHandler handler = this.RadMenuItemGetAspectExactDateTime_Click;
				if (_RadMenuItemGetAspectExactDateTime != null)
				{
					_RadMenuItemGetAspectExactDateTime.Click -= handler;
				}

				_RadMenuItemGetAspectExactDateTime = value;
				if (_RadMenuItemGetAspectExactDateTime != null)
				{
					_RadMenuItemGetAspectExactDateTime.Click += handler;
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

		internal virtual Telerik.WinControls.UI.RadMenu RadMenuAstroChart
		{
			get
			{
				return _RadMenuAstroChart;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_RadMenuAstroChart = value;
			}
		}

		internal virtual Telerik.WinControls.UI.RadMenuItem RadMenuItemLayout
		{
			get
			{
				return _RadMenuItemLayout;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = this.RadMenuItemLayout_Click;
				if (_RadMenuItemLayout != null)
				{
					_RadMenuItemLayout.Click -= handler;
				}

				_RadMenuItemLayout = value;
				if (_RadMenuItemLayout != null)
				{
					_RadMenuItemLayout.Click += handler;
				}
			}
		}

		internal virtual Telerik.WinControls.UI.RadCheckBox SE_MC
		{
			get
			{
				return _SE_MC;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_SE_MC = value;
			}
		}

		internal virtual Telerik.WinControls.UI.RadCheckBox SE_ASC
		{
			get
			{
				return _SE_ASC;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_SE_ASC = value;
			}
		}

		internal virtual Telerik.WinControls.UI.RadMenuItem RadMenuItemOpenMainEventManager
		{
			get
			{
				return _RadMenuItemOpenMainEventManager;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = this.RadMenuItemOpenMainEventManager_Click;
				if (_RadMenuItemOpenMainEventManager != null)
				{
					_RadMenuItemOpenMainEventManager.Click -= handler;
				}

				_RadMenuItemOpenMainEventManager = value;
				if (_RadMenuItemOpenMainEventManager != null)
				{
					_RadMenuItemOpenMainEventManager.Click += handler;
				}
			}
		}

		internal virtual Telerik.WinControls.UI.RadMenuItem RadMenuItemOpenMiniEventManager
		{
			get
			{
				return _RadMenuItemOpenMiniEventManager;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = this.RadMenuItemOpenMiniEventManager_Click;
				if (_RadMenuItemOpenMiniEventManager != null)
				{
					_RadMenuItemOpenMiniEventManager.Click -= handler;
				}

				_RadMenuItemOpenMiniEventManager = value;
				if (_RadMenuItemOpenMiniEventManager != null)
				{
					_RadMenuItemOpenMiniEventManager.Click += handler;
				}
			}
		}

		internal virtual Telerik.WinControls.UI.RadMenuItem RadMenuItemHelpEventManager
		{
			get
			{
				return _RadMenuItemHelpEventManager;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = this.RadMenuItemHelpEventManager_Click;
				if (_RadMenuItemHelpEventManager != null)
				{
					_RadMenuItemHelpEventManager.Click -= handler;
				}

				_RadMenuItemHelpEventManager = value;
				if (_RadMenuItemHelpEventManager != null)
				{
					_RadMenuItemHelpEventManager.Click += handler;
				}
			}
		}

		internal virtual Telerik.WinControls.UI.RadMenuItem RadMenuItemHelpTimeLineCharting
		{
			get
			{
				return _RadMenuItemHelpTimeLineCharting;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = this.RadMenuItemHelpTimeLineCharting_Click;
				if (_RadMenuItemHelpTimeLineCharting != null)
				{
					_RadMenuItemHelpTimeLineCharting.Click -= handler;
				}

				_RadMenuItemHelpTimeLineCharting = value;
				if (_RadMenuItemHelpTimeLineCharting != null)
				{
					_RadMenuItemHelpTimeLineCharting.Click += handler;
				}
			}
		}

		internal virtual Telerik.WinControls.UI.RadMenuItem RadMenuItemHelpGettingStarted
		{
			get
			{
				return _RadMenuItemHelpGettingStarted;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = this.RadMenuItemHelpGettingStarted_Click;
				if (_RadMenuItemHelpGettingStarted != null)
				{
					_RadMenuItemHelpGettingStarted.Click -= handler;
				}

				_RadMenuItemHelpGettingStarted = value;
				if (_RadMenuItemHelpGettingStarted != null)
				{
					_RadMenuItemHelpGettingStarted.Click += handler;
				}
			}
		}

		internal virtual Telerik.WinControls.UI.RadMenuItem RadMenuItemHelpEditingAChart
		{
			get
			{
				return _RadMenuItemHelpEditingAChart;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = this.RadMenuItemHelpEditingAChart_Click;
				if (_RadMenuItemHelpEditingAChart != null)
				{
					_RadMenuItemHelpEditingAChart.Click -= handler;
				}

				_RadMenuItemHelpEditingAChart = value;
				if (_RadMenuItemHelpEditingAChart != null)
				{
					_RadMenuItemHelpEditingAChart.Click += handler;
				}
			}
		}

		private void frmAstroChart_Activated(object sender, EventArgs e)
		{
			if (_initialisation)
			{
				return;
			}

			_fromActivated = true;
			// Reloads only when a chart was opened or edited elsewhere, so plain focus changes
			// keep the current chart state. Passing true leaves the user's separation,
			// day/month/year and list settings alone.
			if (astroGlobals.DoubleClickFromAstroMainOrFromEditNewChart)
			{
				this.AstroChartLoad(true);
			}

		}

		private void frmAstroChart_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Each font is checked for null because a close can happen before every font has been
			// created.
			if (_astroTextFont is object)
			{
				_astroTextFont.Dispose();
			}

			if (_astroTextFontSeparation is object)
			{
				_astroTextFontSeparation.Dispose();
			}

			if (_astroTextFontPrint is object)
			{
				_astroTextFontPrint.Dispose();
			}

			if (_printerFont is object)
			{
				_printerFont.Dispose();
			}

			if (gridHeaderFont is object)
			{
				gridHeaderFont.Dispose();
			}

			if (gridAspectFont is object)
			{
				gridAspectFont.Dispose();
			}

			if (gridAspectFontForParallel is object)
			{
				gridAspectFontForParallel.Dispose();
			}

			if (gridRowHeaderFont is object)
			{
				gridRowHeaderFont.Dispose();
			}

			this.Cursor = Cursors.Default;
		}

		private void AstroChartLoad(bool boolActivated)
		{
			this.Cursor = Cursors.WaitCursor;
			// Layout stays suspended until ResumeLayout below, so the many visibility and property
			// changes cause a single layout pass.
			this.SuspendLayout();
			TableLayoutPanelAspectGrid.CellBorderStyle = TableLayoutPanelCellBorderStyle.None;
			RadGridViewNatalAspects.Visible = true;
			RadPanelRadGridAspects.Visible = true;
			RadGridViewAspects.Visible = true;
			RadGridViewNatalAspects.BringToFront();

			RadMenuItemTraditionalAspectGrid.IsChecked = false;
			RadMenuItemAspectRecordGrid.IsChecked = true;
			RadMenuItemApplyingOnly.IsChecked = true;
			RadMenuItemSeparatingOnly.IsChecked = true;
			SE_ASC.Enabled = false;
			SE_MC.Enabled = false;

			astroFinance.IsFormOpenG("frmFinancialMainChartView");

			RadDateTimePickerChartDate.Format = DateTimePickerFormat.Custom;
			RadDateTimePickerChartDate.CustomFormat = "ddd, dd MMM yyyy";

			// Needed for getting help
			// ***********************
			HelpProvider.HelpNamespace = Application.StartupPath + @"\Help\PelveVio Help.chm";

			// The picker value is captured before the mask type and navigation mode change, then
			// written back, so the shown chart date stays the same across the reconfiguration.
			DateTime chartDateValue = RadDateTimePickerChartDate.Value;
			RadDateTimePickerChartDate.DateTimePickerElement.TextBoxElement.MaskType = MaskType.FreeFormDateTime;
			RadDateTimePickerChartDate.DateTimePickerElement.Calendar.HeaderNavigationMode = HeaderNavigationMode.Zoom;
			RadDateTimePickerChartDate.Value = chartDateValue;

			var dadChart = new AstroLoad.userPreferencesLoad();
			// Get Astro Chart Background colour from preferences
			// **************************************************
			_astroChartBackcolor = dadChart.LoadColourFromPreferences(1);

			// Get Astro Chart user preferences for: Display of Aspect lines, glpyhs, smoothing and for single sided 1 deg orb for aspects
			// *****************************************************************************************************************************

			// astrochart preferences
			if (dadChart.LoadBooleanPreferences(59))
				RadCheckBoxAspectLines.IsChecked = true;
			else
				RadCheckBoxAspectLines.IsChecked = false;

			if (dadChart.LoadBooleanPreferences(60))
				RadCheckBoxColourAstroGlyphs.IsChecked = true;
			else
				RadCheckBoxColourAstroGlyphs.IsChecked = false;

			if (dadChart.LoadBooleanPreferences(58))
				_smoothGrahics = true;
			else
				_smoothGrahics = false;

			// This preference only ever turns the 1 degree orb box on. It never clears a check
			// that is already set.
			if (dadChart.LoadBooleanPreferences(61))
				RadCheckBox1DegreeOrbSASec.IsChecked = true;

			// This preference overrides the grid choice set a few lines above, so the traditional
			// grid becomes checked and the record grid cleared.
			if (dadChart.LoadBooleanPreferences(62))
			{
				_traditionalAspectDisplay = true;
				RadMenuItemTraditionalAspectGrid.IsChecked = true;
				RadMenuItemAspectRecordGrid.IsChecked = false;
			}

			if (astroGlobals.DoubleClickFromAstroMainOrFromEditNewChart)
			{
				_fromActivated = true;
				RadDropDownListTrSASecondary.Enabled = true;
				RadRadioButtonBiWheel.Enabled = true;
				RadRadioButton1Wheel.IsChecked = true;
			}

			else if ((astroGlobals.DoubleClickFromAstroMainChartView))
			{
			}



			// Only change the next if not from Activated
			if (!boolActivated)
			{
				RadCheckBoxSeparation.IsChecked = false;
				RadSpinEditorLowerLimit.Enabled = false;
				RadSpinEditorHigherLimit.Enabled = false;
				RadToggleButtonCITPrevious.Enabled = false;
				_sleepSpeed = 500d; // 1/2 second
								   // Set the Day/Month/Year combobox to Days
				RadDropDownListDayMonthYears.SelectedValue = "Days";

				// Set the transit/secondary list to transit
				RadDropDownListTrSASecondary.SelectedValue = "Natal";


			}

			// A single wheel is always paired with "Natal" in the transit/secondary list,
			// whichever load path ran.
			if (RadRadioButton1Wheel.IsChecked == true)
				// Set the transit/secondary list to transit
				RadDropDownListTrSASecondary.SelectedValue = "Natal";

			this.Cursor = Cursors.Default;

			// Script Tooltips into Astro Chart
			// ********************************
			RadToggleButtonGotoAstroDate.ButtonElement.ToolTipText = "Draw the Astro Chart at the date selected";
			RadButtonEventNext.ButtonElement.ToolTipText = "Draw the Astro Chart at the next Event date";
			RadButtonStop.ButtonElement.ToolTipText = "Stop the animation";
			RadSpinEditorDays.SpinElement.ToolTipText = "No of Days/Weeks/Years - forward or backward";
			RadToggleButtonPlus.ButtonElement.ToolTipText = "Forwards in time";
			RadToggleButtonMinus.ButtonElement.ToolTipText = "Backwards in time";
			RadToggleButtonNext.ButtonElement.ToolTipText = "Next";
			RadToggleButtonPrevious.ButtonElement.ToolTipText = "Previous";

			RadDropDownListTrSASecondary.DropDownListElement.ToolTipText = "Click Bi-Wheel to activate this List";
			RadRadioButton1Wheel.ButtonElement.ToolTipText = "Transit to Transit";
			RadRadioButtonBiWheel.ButtonElement.ToolTipText = "Transit/SA/Sec to Natal";
			RadCheckBoxAlwaysRefreshAspects.ButtonElement.ToolTipText = "Always refresh aspect list after every operation";
			RadToggleButtonShowEventDates.ButtonElement.ToolTipText = "If there are any CITs marked on the Financial Chart - Show";
			RadButtonEventNext.ButtonElement.ToolTipText = "Sync Astro Chart with a selected Event date";
			RadTrackBarAstroSpeed.TrackBarElement.ToolTipText = "Animation Speed of Bi-Wheel";

			RadCheckBoxSeparation.ButtonElement.ToolTipText = "Increase or decrease the orb for all aspects";
			RadButtonAddEventDate.ButtonElement.ToolTipText = "Add an Event to the Event Manager Grid";
			RadGridViewNatalAspects.TableElement.ToolTipText = "Aspects Grid for the Astro Chart";
			RadSpinEditorHigherLimit.SpinElement.ToolTipText = "Lower the values here to reduce the aspect orb";
			ComboBoxHouseSystem.DropDownListElement.ToolTipText = "House System";

			SE_ASC_N.IsChecked = false;
			SE_MC_N.IsChecked = false;
			SE_VERTEX_N.IsChecked = false;

			if (!boolActivated)
			{
				// Set initial state for montage buttons
				// *************************************
				RadToggleButtonShowEventDates.Enabled = false;
				RadButtonEventNext.Enabled = false;
				RadButtonAddEventDate.Enabled = false;
				RadRadioButtonGeo.IsChecked = true;
				RadRadioButtonTraditional.IsChecked = true;

			}
			else if ((astroGlobals.DoubleClickFromAstroMainChartView))
			{
				this.GetDoubleclickDetails(true);
			}

			// This list is cleared on every load, so it starts empty for the chart being loaded.
			astroFinance.InstanceOflistOfNatalPositionResultsOnce.Clear();

			// When the chart is auto-loaded from the recent list, the main window is minimized so
			// this chart stays in front.
			if (astroGlobals.boolAuoLoadAstroChartMRU)
				My.MyProject.Forms.frmAstroMain.WindowState = FormWindowState.Minimized;

			//Init the variables that need initialisation
			_strNatalTimeZoneAbbreviation = string.Empty;
			_strTimeZoneAbbreviationNatal = string.Empty;
			RadButtonRefreshYear.Enabled = false;
			_trSecSa = "Natal";

			//Get Astro details to form
			GetAstroDetailsOnLoad(_chartDate, false, Conversions.ToDate("00:00:00"), true, true, true);
			RadDateTimePickerChartDate.Value = _chartDate;
			RadTimePickerChartTime.Value = _chartTime;
			GetSrDatesForDropDown();
			GetEventDataIntoListFromDatabase(astroGlobals.RecordIdOfLoadedAstroChart);
			// Clearing this request flag stops Activated from reloading the chart every time the
			// form regains focus; only a new request sets it again and triggers one more load.
			astroGlobals.DoubleClickFromAstroMainOrFromEditNewChart = false;
			this.ResumeLayout();
			TableLayoutPanel1.Visible = true;
			TableLayoutPanel2.Visible = true;
			TableLayoutPanelAspectGrid.Visible = true;
			TableLayoutPanel4.Visible = true;
			TableLayoutPanel10.Visible = true;
			TableLayoutPanel7.Visible = true;
			RadRadioButtonBiWheel.Enabled = false;

			// Activated returns early while this flag is set, so clearing it only after the whole
			// load keeps a focus change during loading from starting a second load.
			_initialisation = false;
		}

		/// <summary>
		/// Fills the SR year list with 100 consecutive years starting at the chart year. For
		/// example, a 1990 chart gives 1990 to 2089. Entries are appended to _InstanceOfyearSR.
		/// </summary>
		private void GetSrDatesForDropDown()
		{
			int intYear = 1;
			yearSR recordSarcCast;
			DateTime srDate = _chartDate;
			do
			{
				recordSarcCast = new yearSR();
				recordSarcCast.SRYear = Conversions.ToString(srDate.Year);
				_InstanceOfyearSR.Add(recordSarcCast);
				// Each offset is added to the original chart date rather than to the previous
				// date, so every step is an exact whole number of years from it.
				srDate = _chartDate.AddYears(intYear);
				intYear = checked(intYear + 1);
			}
			while (intYear <= 100);
			RadDropDownListSRYears.DataSource = _InstanceOfyearSR;
			RadDropDownListSRYears.DisplayMember = "SRYear";

			// Get the items in the combo
			// **************************
			Telerik.WinControls.UI.RadListDataItem selItem = RadDropDownListSRYears.SelectedItem;
			// This changes only the text of the selected item to the current year. The bound
			// SRYear value is left as it is.
			selItem.Text = Conversions.ToString(DateAndTime.Now.Year);
		}

		internal void EditEventDataIntoDatabase(int intRecordId, string eventText, string aspText, double eventScore, string EventType, bool dontAskOverwrite)
		{
			var eventsConnection = new System.Data.SQLite.SQLiteConnection(astroGlobals.AcPersonalConnString);
			bool boolErrorOccurred = false;
			string strSelect = "select * from AstroEvents where Record_ID = " + Conversions.ToString(intRecordId);
			var selectCommand = new System.Data.SQLite.SQLiteCommand(strSelect, eventsConnection);
			bool boolRecordExists = false;
			eventsConnection.Open();
			System.Data.SQLite.SQLiteDataReader dReader = selectCommand.ExecuteReader();
			try
			{
				while ((dReader.Read()))
				{
					boolRecordExists = true;
				}

				selectCommand.Dispose();
			}
			catch (System.Data.SQLite.SQLiteException exSql)
			{
				ProjectData.SetProjectError(exSql);
				var exc = exSql;
				Telerik.WinControls.RadMessageBox.Show("There's an error: " + Environment.NewLine + exc.ToString(), astroGlobals.AcPersonal, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Exclamation);
				ProjectData.ClearProjectError();
			}
			finally
			{
				eventsConnection.Close();
			}

			// The user is asked only when the record exists and the caller did not waive the
			// prompt. Anything but Yes returns before the UPDATE. When no row matches, the UPDATE
			// still runs and changes nothing.
			if (boolRecordExists & !dontAskOverwrite)
			{
				// The events manager window may be TopMost. Lowering it first keeps the message
				// box from opening behind it.
				if (astroFinance.IsFormOpenG("frmAstroEventsManager"))
				{
					My.MyProject.Forms.frmAstroEventsManager.TopMost = false;
				}
				DialogResult mesRes = Telerik.WinControls.RadMessageBox.Show("Overwrite Event data with new event data?", astroGlobals.AcPersonal, MessageBoxButtons.YesNo, Telerik.WinControls.RadMessageIcon.Question);
				if (mesRes != DialogResult.Yes)
				{
					boolErrorOccurred = true;
				}

				if (boolErrorOccurred)
				{
					return;
				}
			}


			string strAdd = "UPDATE AstroEvents set EventText = @EventText ,  EventAspect = @EventAspect , EventChartType = @EventChartType , EventScore = @EventScore  where Record_ID = @RecordId";
			var writeCommand = new System.Data.SQLite.SQLiteCommand(strAdd, eventsConnection);
			// Null text arguments are stored as empty strings, never as NULL.
			writeCommand.Parameters.AddWithValue("@EventText", eventText ?? string.Empty);
			writeCommand.Parameters.AddWithValue("@EventAspect", aspText ?? string.Empty);
			writeCommand.Parameters.AddWithValue("@EventChartType", EventType ?? string.Empty);
			writeCommand.Parameters.AddWithValue("@EventScore", eventScore);
			writeCommand.Parameters.AddWithValue("@RecordId", intRecordId);
			try
			{
				// The connection was closed after the existence check, so it has to be reopened
				// here for the write.
				eventsConnection.Open();
				writeCommand.ExecuteNonQuery();
			}
			catch (System.Data.SQLite.SQLiteException exSql)
			{
				ProjectData.SetProjectError(exSql);
				var exc = exSql;
				if (astroFinance.IsFormOpenG("frmAstroEventsManager"))
				{
					My.MyProject.Forms.frmAstroEventsManager.TopMost = false;
				}
				Telerik.WinControls.RadMessageBox.Show("There's an error Updating Event Text Astro File", astroGlobals.AcPersonal, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Exclamation);
				Telerik.WinControls.RadMessageBox.Show(exc.Message, astroGlobals.AcPersonal, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Exclamation);
				if (astroFinance.IsFormOpenG("frmAstroEventsManager"))
				{
					My.MyProject.Forms.frmAstroEventsManager.TopMost = true;
				}
				boolErrorOccurred = true;
				ProjectData.ClearProjectError();
			}
			finally
			{
				if (writeCommand is object)
				{
					writeCommand.Dispose();
				}

				if (eventsConnection is object)
				{
					try
					{
						eventsConnection.Close();
					}
					catch (System.Data.SQLite.SQLiteException exSql)
					{
						ProjectData.SetProjectError(exSql);
						var exc = exSql;
						if (astroFinance.IsFormOpenG("frmAstroEventsManager"))
						{
							My.MyProject.Forms.frmAstroEventsManager.TopMost = false;
						}
						Telerik.WinControls.RadMessageBox.Show("Failed closing connection", astroGlobals.AcPersonal, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Exclamation);
						Telerik.WinControls.RadMessageBox.Show("Error: " + exc.ToString(), astroGlobals.AcPersonal, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Exclamation);
						boolErrorOccurred = true;
						if (astroFinance.IsFormOpenG("frmAstroEventsManager"))
						{
							My.MyProject.Forms.frmAstroEventsManager.TopMost = true;
						}
						ProjectData.ClearProjectError();
					}
					finally
					{
						// Close is called again here after the guarded Close above and is followed
						// by Dispose, so the connection is released on every path.
						eventsConnection.Close();
						eventsConnection.Dispose();
					}
				}
			}
		}

		internal void InsertIntoEventDataIntoDatabase(int intRecordId)
		{
			var eventsConnection = new System.Data.SQLite.SQLiteConnection(astroGlobals.AcPersonalConnString);
			bool boolErrorOccurred = false;
			// The duplicate check matches on chart record and date. EventDate is compared as text,
			// so it must be written in the same "yyyy-MM-dd" form as the insert below, or an
			// existing event will not be found.
			string strSelect = "select * from AstroEvents where RecordAstroListFkID = " + Conversions.ToString(intRecordId) + " and EventDate = @eventDate";
			var selectCommand = new System.Data.SQLite.SQLiteCommand(strSelect, eventsConnection);
			selectCommand.Parameters.AddWithValue("@eventDate", RadDateTimePickerChartDate.Value.ToString("yyyy-MM-dd"));
			bool boolRecordExists = false;
			eventsConnection.Open();
			// The reader must be read inside the try so that SQLite errors are reported instead of
			// escaping. The connection is closed in finally before the insert opens it again.
			System.Data.SQLite.SQLiteDataReader dReader = selectCommand.ExecuteReader();
			try
			{
				while ((dReader.Read()))
				{
					boolRecordExists = true;
				}

				selectCommand.Dispose();
			}
			catch (System.Data.SQLite.SQLiteException exSql)
			{
				ProjectData.SetProjectError(exSql);
				var exc = exSql;
				Telerik.WinControls.RadMessageBox.Show("There's an error: " + Environment.NewLine + exc.ToString(), astroGlobals.AcPersonal, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Exclamation);
				ProjectData.ClearProjectError();
			}
			finally
			{
				eventsConnection.Close();
			}

			// An existing event for this date always blocks the insert. The box only offers OK, so
			// the user is told and nothing is written whatever they click.
			if (boolRecordExists)
			{
				if (astroFinance.IsFormOpenG("frmAstroEventsManager"))
				{
					My.MyProject.Forms.frmAstroEventsManager.TopMost = false;
				}
				Telerik.WinControls.RadMessageBox.Show("Overwrite Event data with new event data?", astroGlobals.AcPersonal, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Exclamation);
				if (astroFinance.IsFormOpenG("frmAstroEventsManager"))
				{
					My.MyProject.Forms.frmAstroEventsManager.TopMost = true;
				}
				boolErrorOccurred = true;

			}


			if (boolErrorOccurred == false)
			{
				if (astroFinance.IsFormOpenG("frmAstroEventsManager"))
				{
					My.MyProject.Forms.frmAstroEventsManager.TopMost = false;
				}
				var writeCommand = new System.Data.SQLite.SQLiteCommand(strSelect, eventsConnection);
				eventsConnection.Open();
				try
				{
					writeCommand = eventsConnection.CreateCommand();
					var prm1 = new System.Data.SQLite.SQLiteParameter();
					var prm2 = new System.Data.SQLite.SQLiteParameter();
					var prm3 = new System.Data.SQLite.SQLiteParameter();
					var prm4 = new System.Data.SQLite.SQLiteParameter();
					var prm5 = new System.Data.SQLite.SQLiteParameter();
					var prm6 = new System.Data.SQLite.SQLiteParameter();
					var prm7 = new System.Data.SQLite.SQLiteParameter();
					var prm8 = new System.Data.SQLite.SQLiteParameter();
					var prm9 = new System.Data.SQLite.SQLiteParameter();
					var prm10 = new System.Data.SQLite.SQLiteParameter();
					// The ? placeholders bind by position. The prm1 to prm10 objects must be added
					// in the same order as the column list, or values land in the wrong columns.
					writeCommand.CommandText = "INSERT INTO AstroEvents ( RecordAstroListFkID , EventDate , EventTime,  EventText, EventAspect, EventScore,  EventChartType , Aspect, Transit, Natal ) VALUES (?,?,?,?,?,?,?,?,?,?)";
					writeCommand.Parameters.Add(prm1);
					writeCommand.Parameters.Add(prm2);
					writeCommand.Parameters.Add(prm3);
					writeCommand.Parameters.Add(prm4);
					writeCommand.Parameters.Add(prm5);
					writeCommand.Parameters.Add(prm6);
					writeCommand.Parameters.Add(prm7);
					writeCommand.Parameters.Add(prm8);
					writeCommand.Parameters.Add(prm9);
					writeCommand.Parameters.Add(prm10);
					prm1.Value = intRecordId;
					prm2.Value = RadDateTimePickerChartDate.Value.ToString("yyyy-MM-dd");
					// "H:mm" gives no leading zero on the hour, for example 9:05 rather than
					// 09:05.
					prm3.Value = ((DateTime)RadTimePickerChartTime.Value).ToString("H:mm");
					prm4.Value = "An event";
					prm5.Value = "";
					// A new event starts with the text "An event", an empty aspect text and a
					// score of 5, and is tagged with the current transit/SA/secondary mode.
					prm6.Value = 5;
					prm7.Value = _trSecSa;
					writeCommand.ExecuteNonQuery();
				}
				catch (System.Data.SQLite.SQLiteException exSql)
				{
					ProjectData.SetProjectError(exSql);
					var exc = exSql;
					Telerik.WinControls.RadMessageBox.Show("There's an error Saving Event Astro File", astroGlobals.AcPersonal, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Exclamation);
					Telerik.WinControls.RadMessageBox.Show(exc.Message, astroGlobals.AcPersonal, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Exclamation);
					boolErrorOccurred = true;
					ProjectData.ClearProjectError();
				}
				finally
				{
					if (writeCommand is object)
					{
						writeCommand.Dispose();
					}

					if (eventsConnection is object)
					{
						try
						{
							eventsConnection.Close();
						}
						catch (System.Data.SQLite.SQLiteException exSql)
						{
							ProjectData.SetProjectError(exSql);
							var exc = exSql;
							Telerik.WinControls.RadMessageBox.Show("Failed closing connection", astroGlobals.AcPersonal, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Exclamation);
							Telerik.WinControls.RadMessageBox.Show("Error: " + exc.ToString(), astroGlobals.AcPersonal, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Exclamation);
							boolErrorOccurred = true;
							ProjectData.ClearProjectError();
						}
						finally
						{
							eventsConnection.Close();
							eventsConnection.Dispose();
						}
					}
				}

				if (boolErrorOccurred)
				{
					return;
				}
			}
			else if (astroFinance.IsFormOpenG("frmAstroEventsManager"))
			{
				My.MyProject.Forms.frmAstroEventsManager.TopMost = true;
			}
		}
	}
}
