using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace GARRITIX.PelveVio
{
	partial class frmAstroChart : Telerik.WinControls.UI.RadForm
	{
		internal void GetEventDataIntoListFromDatabase(int intRecordId)
		{
			var sqlConn = new System.Data.SQLite.SQLiteConnection(GARRITIX.PelveVio.astroGlobals.AcPersonalConnString);
			string sqlStr = "select * from AstroEvents where RecordAstroListFkID= @recordId";
			var sqlComm = new System.Data.SQLite.SQLiteCommand(sqlStr, sqlConn);
			sqlComm.Parameters.AddWithValue("@recordId", intRecordId);
			sqlConn.Open();

			// The list is cleared on every call, so it holds only rows for this record id. A
			// record with no events leaves it empty.
			GARRITIX.PelveVio.astroFinance.InstanceOfListOfAstroEvents.Clear();
			try
			{
				var sqlDataReader = sqlComm.ExecuteReader();
				if (sqlDataReader.HasRows)
				{
					while (sqlDataReader.Read())
					{
						var _astroEvents = new GARRITIX.PelveVio.TransitsToNatal.astroEvents();
                        GARRITIX.PelveVio.TransitsToNatal.astroEvents astroEventsvar = _astroEvents;
						// A NULL column leaves that property at the new object's default value.
						if (!sqlDataReader["EventDate"].Equals(DBNull.Value))
							astroEventsvar.EventDate = Conversions.ToDate(sqlDataReader["EventDate"]);
						if (!sqlDataReader["EventTime"].Equals(DBNull.Value))
							astroEventsvar.EventTime = Conversions.ToDate(sqlDataReader["EventTime"]);
						if (!sqlDataReader["RecordAstroListFkID"].Equals(DBNull.Value))
							astroEventsvar.RecordFkid = Conversions.ToInteger(sqlDataReader["RecordAstroListFkID"]);
						if (!sqlDataReader["Record_ID"].Equals(DBNull.Value))
							astroEventsvar.Record_id = Conversions.ToInteger(sqlDataReader["Record_ID"]);
						if (!sqlDataReader["EventText"].Equals(DBNull.Value))
							astroEventsvar.EventText = Conversions.ToString(sqlDataReader["EventText"]);
						if (!sqlDataReader["EventAspect"].Equals(DBNull.Value))
							astroEventsvar.EventAspects = Conversions.ToString(sqlDataReader["EventAspect"]);
						if (!sqlDataReader["EventScore"].Equals(DBNull.Value))
							astroEventsvar.EventScore = Conversions.ToDouble(sqlDataReader["EventScore"]);
						if (!sqlDataReader["EventChartType"].Equals(DBNull.Value))
							astroEventsvar.EventChartType = Conversions.ToString(sqlDataReader["EventChartType"]);
                        // Only the alias is cleared; _astroEvents still holds the populated object
                        // that is added next.
                        astroEventsvar = null;
						GARRITIX.PelveVio.astroFinance.InstanceOfListOfAstroEvents.Add(_astroEvents);
					}
				}

				sqlDataReader.Close();
			}
			finally
			{
				// The finally block closes the connection even when reading throws.
				sqlConn.Close();
			}
		}

		private void GetDoubleclickDetails(bool helioGeo)
		{
			_refreshAspects = false;
			_initialisation = true;
			_refreshAspects = true;
		}

        private void frmAstroChart_Load(object sender, EventArgs e)
        {
            RadMenuAstroChart.ThemeName = GARRITIX.PelveVio.astroGlobals.TheThemeChoice;
            AstroChartLoad(false);
        }

        void GetAstroDetailsOnLoad(DateTime chartDate, bool refreshAspectGrid, DateTime chartTime, bool fromNatal, bool refreshAll, bool loadedHouseSystem)
		{
			int hours = 0;
			int minutes = 0;
			int alwaysUseTZ = 0;

			GARRITIX.PelveVio.astroGlobals.FromSRRelocation = false;
			GARRITIX.PelveVio.astroGlobals.RecordIdOfLoadedAstroChart = GARRITIX.PelveVio.astroGlobals.AstroChartRecordId[0];
			if (GARRITIX.PelveVio.astroGlobals.boolAuoLoadAstroChartMRU == true)
			{
				//autoload the first chart in the AstroChart TreeView
				foreach (var chartEntry in GARRITIX.PelveVio.astroFinance.InstanceOfAstroMain)
				{
					var astroMain = chartEntry;
					// The & and | operators evaluate every operand. The first chart flagged
					// AutoLoad with one of the four types wins because of the break.
					if (astroMain.AutoLoad == true & (astroMain.Type == "Natal" | astroMain.Type == "Solar Return" | astroMain.Type == "Event" | astroMain.Type == "Horary"))
					{
						_chartName = astroMain.ChartName;
						_intLongDeg = astroMain.LongDegrees;
						_intLongMins = astroMain.LongMinutes;
						_strLongWestEast = astroMain.LongWestEast;
						_intLatDegs = astroMain.LatDegrees;
						_intLatMins = astroMain.LatMinutes;
						_strLatNorthSouth = astroMain.LatNorthSouth;
						_intZoneHours = astroMain.ZoneHours;
						_intZoneMinutes = astroMain.ZoneMinutes;
						_zonePlusminus = astroMain.ZonePlusMinus;
						_strHelio = astroMain.CoordSystem;
						_coordSys = astroMain.CoordSystem;
						_chartHouseSystem = astroMain.HouseSystem;

						hours = astroMain.TimeHours;
						minutes = astroMain.Timeminutes;
						// The time starts from DateTime's default value, so only the time of day
						// is meaningful. TimeHours 3 and Timeminutes 45 give 03:45.
						_chartTime = default(DateTime);
						_chartTime = _chartTime.AddHours(astroMain.TimeHours);
						_chartTime = _chartTime.AddMinutes(astroMain.Timeminutes);
						_chartDate = astroMain.ChartDate;
						_strAmpm = astroMain.TimeAMPM;

						string longWestEast = "E";
						// The comparison is case-sensitive, and anything other than exactly "West"
						// gives "E".
						if (Operators.CompareString(astroMain.LongWestEast, "West", false) == 0)
						{
							longWestEast = "W";
						}
						else
						{
							longWestEast = "E";
						}

						string latNorthSouth = "N";
						if (Operators.CompareString(astroMain.LatNorthSouth, "South", false) == 0)
						{
							latNorthSouth = "S";
						}
						else
						{
							latNorthSouth = "N";
						}
						string longMinutes = Conversions.ToString(astroMain.LongMinutes);
						// Single-digit minutes are padded so the label reads 73 + degree mark +
						// "W05'" rather than "W5'".
						if (astroMain.LongMinutes < 10)
							longMinutes = longMinutes.PadLeft(2, '0');
						string latMinutes = Conversions.ToString(astroMain.LatMinutes);
						if (astroMain.LatMinutes < 10)
							latMinutes = latMinutes.PadLeft(2, '0');

						if (Operators.CompareString(astroMain.Location, "", false) != 0)
						{
							_astroChartPlace = astroMain.Place + ", " + astroMain.Location;
						}
						else
						{
							_astroChartPlace = astroMain.Place;
						}
						RadLabelPlace.Text = astroMain.Place;
						RadLabelCountry.Text = astroMain.Location;
						if (astroMain.ZonePlusMinus == true)
						{
							_strZonePlusminus = "+";
						}
						else
						{
							_strZonePlusminus = "-";
						}
						_timeZoneName = astroMain.TimeZoneName;

						alwaysUseTZ = astroMain.AlwaysUseTZ;
						// Character 186 serves as the degree mark between the degrees and the
						// direction letter.
						this._longWestEast = Conversions.ToString(astroMain.LongDegrees) + Conversions.ToString(Strings.Chr(186)) + longWestEast + longMinutes + "'";
						this._latNorthSouth = Conversions.ToString(astroMain.LatDegrees) + Conversions.ToString(Strings.Chr(186)) + latNorthSouth + latMinutes + "'";
						_strNatalTimeZoneAbbreviation = astroMain.TimeZoneAbbreviation;
						_strTimeZoneAbbreviationNatal = _strNatalTimeZoneAbbreviation;

						break;
					}
				}
			}
			else
			{
				//get details from selected tree node
				foreach (var chartEntry in GARRITIX.PelveVio.astroFinance.InstanceOfAstroMain)
				{
					var astroMain = chartEntry;
					if (astroMain.Record_ID == GARRITIX.PelveVio.astroGlobals.AstroChartRecordId[0] && (astroMain.Type == "Natal" | astroMain.Type == "Solar Return" | astroMain.Type == "Event" | astroMain.Type == "Horary"))
					{

						_chartName = astroMain.ChartName;
						_intLongDeg = astroMain.LongDegrees;
						_intLongMins = astroMain.LongMinutes;
						_strLongWestEast = astroMain.LongWestEast;
						_intLatDegs = astroMain.LatDegrees;
						_intLatMins = astroMain.LatMinutes;
						_strLatNorthSouth = astroMain.LatNorthSouth;
						_intZoneHours = astroMain.ZoneHours;
						_intZoneMinutes = astroMain.ZoneMinutes;
						_zonePlusminus = astroMain.ZonePlusMinus;
						_strHelio = astroMain.CoordSystem;
						_coordSys = astroMain.CoordSystem;
						_chartHouseSystem = astroMain.HouseSystem;

						hours = astroMain.TimeHours;
						minutes = astroMain.Timeminutes;
						_chartTime = default(DateTime);
						_chartTime = _chartTime.AddHours(astroMain.TimeHours);
						_chartTime = _chartTime.AddMinutes(astroMain.Timeminutes);
						_chartDate = astroMain.ChartDate;
						_strAmpm = astroMain.TimeAMPM;

						string longWestEast = "E";
						if (Operators.CompareString(astroMain.LongWestEast, "West", false) == 0)
						{
							longWestEast = "W";
						}
						else
						{
							longWestEast = "E";
						}

						string latNorthSouth = "N";
						if (Operators.CompareString(astroMain.LatNorthSouth, "South", false) == 0)
						{
							latNorthSouth = "S";
						}
						else
						{
							latNorthSouth = "N";
						}
						string longMinutes = Conversions.ToString(astroMain.LongMinutes);
						if (astroMain.LongMinutes < 10)
							longMinutes = longMinutes.PadLeft(2, '0');
						string latMinutes = Conversions.ToString(astroMain.LatMinutes);
						if (astroMain.LatMinutes < 10)
							latMinutes = latMinutes.PadLeft(2, '0');

						if (Operators.CompareString(astroMain.Location, "", false) != 0)
						{
							_astroChartPlace = astroMain.Place + ", " + astroMain.Location;
						}
						else
						{
							_astroChartPlace = astroMain.Place;
						}
						RadLabelPlace.Text = astroMain.Place;
						RadLabelCountry.Text = astroMain.Location;
						if (astroMain.ZonePlusMinus == true)
						{
							_strZonePlusminus = "+";
						}
						else
						{
							_strZonePlusminus = "-";
						}
						_timeZoneName = astroMain.TimeZoneName;

						this._longWestEast = Conversions.ToString(astroMain.LongDegrees) + Conversions.ToString(Strings.Chr(186)) + longWestEast + longMinutes + "'";
						this._latNorthSouth = Conversions.ToString(astroMain.LatDegrees) + Conversions.ToString(Strings.Chr(186)) + latNorthSouth + latMinutes + "'";
						_strNatalTimeZoneAbbreviation = astroMain.TimeZoneAbbreviation;
						_strTimeZoneAbbreviationNatal = _strNatalTimeZoneAbbreviation;
						alwaysUseTZ = astroMain.AlwaysUseTZ;
						break;
					}
				}
			}
			// Applied after either branch, so a stored "PM" time of 3:45 becomes 15:45. The hours
			// value passed later stays 3, and _strAmpm is passed with it. If no entry matched, the
			// fields keep the values from the previous load.
			if (Operators.CompareString(_strAmpm, "PM", false) == 0)
			{
				_chartTime = _chartTime.AddHours(12);
			}
			// Cleared here so the MRU autoload runs once, and later calls use the selected record
			// id.
			GARRITIX.PelveVio.astroGlobals.boolAuoLoadAstroChartMRU = false;
			RadLabelZonePlusMinus.Text = _strZonePlusminus;
			RadLabelTimeZone.Text = _timeZoneName;
			var timeZone = new GARRITIX.PelveVio.TimeZone.timeZone();
			// A loaded house system is pushed into the combo. Otherwise the combo's current text
			// overrides the chart's value, and the chart's value is used only when the combo is
			// empty.
			if (loadedHouseSystem)
			{
				ComboBoxHouseSystem.SelectedValue = _chartHouseSystem;
			}
			else
			{
				if (ComboBoxHouseSystem.SelectedItem != null && !string.IsNullOrEmpty(ComboBoxHouseSystem.SelectedItem.Text))
				{
					_chartHouseSystem = ComboBoxHouseSystem.SelectedItem.Text;
				}
				else
				{
					ComboBoxHouseSystem.SelectedValue = _chartHouseSystem;
				}
			}

			// For a non-natal call, the date and hour/minute come from the parameters. _chartTime
			// is reset to midnight, so the picker shows 00:00 while the chart uses chartTime's
			// hour and minute.
			if (fromNatal == false)
			{
				hours = chartTime.Hour;
				minutes = chartTime.Minute;
				_chartTime = Conversions.ToDate("00:00:00");
				_chartDate = chartDate;
				_chartName = "AC Financial chart: " + GARRITIX.PelveVio.astroGlobals.StockNameDisplay;
				if (timeZone.GetZoneHrsMins(_timeZoneName, _chartDate))
				{
					// When alwaysUseTZ is 1, the stored zone hours are kept, but the minutes and
					// abbreviation are still taken from the lookup. Math.Abs drops the sign
					// because the sign is carried separately in _strZonePlusminus.
					if (alwaysUseTZ != 1)
					{
						_intZoneHours = Math.Abs(GARRITIX.PelveVio.astroGlobals.ZoneHour);
					}
					_intZoneMinutes = Math.Abs(GARRITIX.PelveVio.astroGlobals.ZoneMinute);
					_strNatalTimeZoneAbbreviation = GARRITIX.PelveVio.astroGlobals.TimeZoneAbbreviation;
				}
				if (Operators.CompareString(_strNatalTimeZoneAbbreviation, "", false) == 0)
				{
					_strTimeZoneAbbreviation = "UT";
				}
				// Parts are not padded, so "-", 5 and 0 give "-5:0:0". This branch fills the
				// transit zone string, and the natal branch fills _astroChartZoneNatal instead.
				_astroChartZoneTransit = _strZonePlusminus + Conversions.ToString(_intZoneHours) + ":" + Conversions.ToString(_intZoneMinutes) + ":0";
			}
			else
			{
				if (timeZone.GetZoneHrsMins(_timeZoneName, _chartDate))
				{
					// we use the natal Always zone on starting a transit
					if (alwaysUseTZ != 1)
					{
						_intZoneHours = Math.Abs(GARRITIX.PelveVio.astroGlobals.ZoneHour);
					}
					_intZoneMinutes = Math.Abs(GARRITIX.PelveVio.astroGlobals.ZoneMinute);

					_strNatalTimeZoneAbbreviation = GARRITIX.PelveVio.astroGlobals.TimeZoneAbbreviation;
				}
				if (Operators.CompareString(_strNatalTimeZoneAbbreviation, "", false) == 0)
				{
					_strTimeZoneAbbreviation = "UT";
				}
				_astroChartZoneNatal = _strZonePlusminus + Conversions.ToString(_intZoneHours) + ":" + Conversions.ToString(_intZoneMinutes) + ":0";
			}
			RadLabelChartName.Text = _chartName;
			// A natal load takes the coordinate system from the stored chart, where anything but
			// exactly "Geocentric" means heliocentric. Other loads keep the current _helio and
			// derive _coordSys from it. BoolHelioFlagOnce always ends as the inverse of _helio.
			if (fromNatal == true)
			{
				if (Operators.CompareString(_strHelio, "Geocentric", false) == 0)
				{
					GARRITIX.PelveVio.astroGlobals.BoolHelioFlagOnce = true;
					_helio = false;
					RadRadioButtonGeo.IsChecked = true;
				}
				else
				{
					GARRITIX.PelveVio.astroGlobals.BoolHelioFlagOnce = false;
					_helio = true;
					RadRadioButtonHelio.IsChecked = true;
				}
			}
			else
			{
				if (_helio == false)
				{
					GARRITIX.PelveVio.astroGlobals.BoolHelioFlagOnce = true;
					_helio = false;
					_coordSys = "Geocentric";
				}
				else
				{
					GARRITIX.PelveVio.astroGlobals.BoolHelioFlagOnce = false;
					_helio = true;
					_coordSys = "Heliocentric";
				}

			}
			if (Operators.CompareString(_strLongWestEast, "West", false) == 0)
			{
				// Longitude is negative only for exactly "West": 73 degrees 05 minutes West gives
				// -73.0833. Latitude is positive only for exactly "North", so any other latitude
				// value is treated as south.
				_dblLongDeg =  -(_intLongDeg) - (_intLongMins / (double)60);
			}
			else
			{
				_dblLongDeg = _intLongDeg + (_intLongMins / (double)60);
			}

			if (Operators.CompareString(_strLatNorthSouth, "North", false) == 0)
			{
				_dblLatDegs = _intLatDegs + (_intLatMins / (double)60);
			}
			else
			{
				_dblLatDegs = -(_intLatDegs) - (_intLatMins / (double)60);
			}
			RadLabelLongDeg.Text = Conversions.ToString(_dblLongDeg);
			RadLabelLatDegs.Text = Conversions.ToString(_dblLatDegs);
			RadLabelLongWestEast.Text = _strLongWestEast;
			RadLabelLatNorthSouth.Text = _strLatNorthSouth;

			if (refreshAll)
			{
				RadDateTimePickerChartDate.Value = _chartDate;
				RadTimePickerChartTime.Value = _chartTime;

				GetHouseCuspsAndPlanetsOnce(0, false, 0, _chartName, _chartDate, hours, minutes, _astroChartPlace, _zonePlusminus, _intZoneHours, _intZoneMinutes, _strLongWestEast, _strLatNorthSouth, false, true, _coordSys, _chartHouseSystem, _strAmpm, _dblLongDeg, _dblLatDegs);

				// _helio is re-synced to the radio buttons after the chart call and before it is
				// passed to the aspect calculation below.
				if (fromNatal == true)
				{
					if (RadRadioButtonGeo.IsChecked == true)
					{
						GARRITIX.PelveVio.astroGlobals.BoolHelioFlagOnce = true;
						_helio = false;
					}
					else
					{
						GARRITIX.PelveVio.astroGlobals.BoolHelioFlagOnce = false;
						_helio = true;
					}

				}


				if (fromNatal == true)
				{
					//update aspects for chart as they may have changed.
					var newAspects = new GARRITIX.PelveVio.aspects.NatalAspects();
					// Aspects are recomputed before the grid refresh and panel redraw so that both
					// show the new values.
					newAspects.GetNatalAspectsOnce(_chartDate, _boolBiWheel, _helio, _trSecSa, _SAValue, 1);

					RefreshAstroChartAspectGrid();

					// Redraw aspects
					RadPanelAstro.Refresh();
				}
			}
		}
    }
}
