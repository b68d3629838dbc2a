/*
 * Recomputes the chart shown by the astro chart form from the matching Natal, Solar Return, Event
 * or Horary record and the form's date, time, zone and house-system controls. GetAstroDetails
 * converts times to UT and picks a single-wheel or bi-wheel path from _trSecSa. It then calls
 * GetHouseCuspsAndPlanetsOnce and can recalculate the aspects. When a solar return uses a new
 * location, DosRelocation draws the chart itself, and a lock flag stops the caller from drawing
 * over it. Secondary progressions run GetPlanetaryProgressedPositions, which fills the progressed
 * arrays in astroChartCalcs through Swiss Ephemeris calls, and time-zone lookups hand back their
 * results through astroGlobals fields.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace GARRITIX.PelveVio
{
    internal partial class frmAstroChart : Telerik.WinControls.UI.RadForm
    {
        /// <summary>
        /// chartDate drives the time-zone lookup and the aspect calculation, chartTime only sets
        /// the starting hour, minute and AM/PM, and chartHouseSystem goes to the house calculation.
        /// refreshAspectGrid decides whether aspects are recalculated at the end. Form fields such
        /// as _trSecSa, _boolBiWheel, _timeZoneName and the zone fields must already be set.
        /// </summary>
        private void GetAstroDetails(System.DateTime chartDate, bool refreshAspectGrid, System.DateTime chartTime, string chartHouseSystem)
        {
            // Aspect basis passed to GetNatalAspectsOnce. Every single-wheel mode sets it to 1, so
            // it stays 2 only in bi-wheel mode.
            int tempAspectBasedOn = 2;
            // Becomes true once DosRelocation has drawn the chart, so the later
            // GetHouseCuspsAndPlanetsOnce call is skipped and does not overwrite the relocated
            // result.
            bool lockOutAstroCalcOnChange = false;
            string natalChartName = null;
            int natalZoneHours = 0;
            int natalZoneMinutes = 0;
            double hh = 0;
            double mm = 0;
            DateTime tempDateTime = default(DateTime);
            DateTime dtTemp;
            DateTime dtTempTime;
            int itemp;
            int projectionYear;
            DateTime tempDate;
            DateTime dt1;
            double secTjdUt = 0;
            DateTime dtTempDate;

            // Cleared on every run; only DosRelocation sets it back to true.
            astroGlobals.FromSRRelocation = false;

            astroMain.astroChartLoad tempDataForFile;
            _strTimeZoneAbbreviation = string.Empty;

            // Looks for the record whose ID matches the first entry of AstroChartRecordId. In C#,
            // == and | bind tighter than &&, so the ID must match and the type must be one of the
            // four listed. With no match the name stays null, both zone offsets stay 0 and
            // tempDateTime stays at the DateTime default.
            foreach (astroMain.astroChartLoad tempDataForFile_loopVariable in astroFinance.InstanceOfAstroMain)
            {
                tempDataForFile = tempDataForFile_loopVariable;
                // load natal chart details
                if (tempDataForFile.Record_ID == astroGlobals.AstroChartRecordId[0] && (string)tempDataForFile.Type == "Natal" | (string)tempDataForFile.Type == "Solar Return" | (string)tempDataForFile.Type == "Event" | (string)tempDataForFile.Type == "Horary")
                {
                    natalChartName = tempDataForFile.ChartName;
                    natalZoneHours = tempDataForFile.ZoneHours;
                    natalZoneMinutes = tempDataForFile.ZoneMinutes;
                    // The stored hour and minute are joined as text such as "14:5" and parsed back
                    // into a time. hh and mm keep the same values as numbers for the UT arithmetic
                    // below.
                    _chartTime = Conversions.ToDate(Conversions.ToString(tempDataForFile.TimeHours) + ":" + Conversions.ToString(tempDataForFile.Timeminutes));
                    hh = tempDataForFile.TimeHours;
                    mm = tempDataForFile.Timeminutes;
                    tempDateTime = tempDataForFile.ChartDate;
                    break;
                }
            }

            // Read with no null check, so an item must be selected in the house-system combo box.
            _chartHouseSystem = ComboBoxHouseSystem.SelectedItem.Text;

            if (_boolBiWheel)
            {
                // assuming work on second chart
                if (DateTime.Compare(RadDateTimePickerChartDate.Value, DateTime.MinValue) == 0)
                {
                    // A bi-wheel needs a date for the outer chart. An unset picker ends the method
                    // here, before any chart or aspect work.
                    RadMessageBox.Show("No date!", astroGlobals.AcPersonal, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                    return;
                }
                else
                {
                    tempDate  = RadDateTimePickerChartDate.Value;
                }

                // now adjust the date to UT if necessary
                tempDateTime = tempDateTime.AddHours(hh);
                tempDateTime = tempDateTime.AddMinutes(mm);
                // The natal moment and the outer-chart date are each shifted by their own zone
                // offset, with one shared sign taken from _strZonePlusminus: "+" adds the offset
                // and anything else subtracts it. Example: natal 1980-03-10 with hh 14 and zone
                // 5:00 under "+" becomes 1980-03-10 19:00.
                if (Operators.CompareString(_strZonePlusminus, "+", false) == 0)
                {
                    tempDateTime = tempDateTime.AddHours(natalZoneHours);
                    tempDateTime = tempDateTime.AddMinutes(natalZoneMinutes);
                    tempDate  = tempDate.AddHours((double)_intZoneHoursTransit);
                    tempDate  = tempDate.AddMinutes((double)_intZoneMinutesTransit);
                }
                else
                {
                    tempDateTime = tempDateTime.AddHours(-natalZoneHours);
                    tempDateTime = tempDateTime.AddMinutes(-natalZoneMinutes);
                    tempDate  = tempDate.AddHours((double)-_intZoneHoursTransit);
                    tempDate = tempDate.AddMinutes((double)-_intZoneMinutesTransit);
                }

                // now calculate the diffs between the two chats
                projectionYear = tempDate.Year - tempDateTime.Year;
                // Day-for-a-year progression: each year of difference adds one day and each month
                // of difference adds two hours. The month difference can be negative. Example:
                // natal 1980-03-10 19:00 and a target of 2020-07-15 give 40 years and 4 months, so
                // the progressed date is 1980-04-20 03:00.
                itemp = tempDate.Month - tempDateTime.Month;

                astroGlobals.ProgressionChartDate = tempDateTime.AddDays(projectionYear);
                astroGlobals.ProgressionChartDate = astroGlobals.ProgressionChartDate.AddHours(itemp * 2);
                // Converts the progressed date to a Swiss Ephemeris Julian day in UT. Minutes are
                // folded into a fractional hour, and the final 1 selects the Gregorian calendar.
                secTjdUt = NativeMethods.swe_julday(astroGlobals.ProgressionChartDate.Year, astroGlobals.ProgressionChartDate.Month, astroGlobals.ProgressionChartDate.Day, astroGlobals.ProgressionChartDate.Hour + astroGlobals.ProgressionChartDate.Minute / 60.0, 1);

                // now assign values to _secondaryDate
                _secondaryDate = Conversions.ToDate(RadDateTimePickerChartDate.Value.ToString("yyyy-MM-dd"));
                // _secondaryDate takes the day from the date picker and the hour and minute from
                // the time picker; seconds are dropped.
                dt1 = RadTimePickerChartTime.Value.Value;
                _secondaryDate = _secondaryDate.AddHours((double)dt1.Hour);
                _secondaryDate = _secondaryDate.AddMinutes((double)dt1.Minute);

                double tempProcessedJulDate;
                // _SAValue is the value GetPlanetGeo returns for body index 0 at the progressed
                // Julian day, minus the stored PlanetsPositions[0,0,0,0]. It goes to
                // GetNatalAspectsOnce at the end. Only this branch recomputes it, so single-wheel
                // runs pass on the value from an earlier run.
                tempProcessedJulDate = CalcSelectedAspects.calcSelectedAspects.GetPlanetGeo(secTjdUt, 0);
                double tempSiderealDegrees;
                tempSiderealDegrees = astroChartCalcs.PlanetsPositions[0, 0, 0, 0];
                _SAValue = tempProcessedJulDate - tempSiderealDegrees;
                if ((string)_trSecSa == "Secondary")
                {
                    // In Secondary mode this runs here and again in the bi-wheel branch further
                    // down, with the same Julian day.
                    GetPlanetaryProgressedPositions(secTjdUt);
                }
            }

            int hhStart;
            int mmStart;
            hhStart = chartTime.Hour;
            mmStart = chartTime.Minute;
            // Works out the hour handed to GetHouseCuspsAndPlanetsOnce along with an AM/PM flag.
            // Only hours above 12 count as PM and are reduced by 12, so 15:30 gives 3 and PM,
            // while 12:30 stays 12 and AM.
            if (chartTime.Hour > 12)
            {
                _strAmpm = "PM";
                tempDate = chartTime.AddHours(-12.0d);
                hhStart = tempDate.Hour;
            }
            else
            {
                _strAmpm = "AM";
            }

            if (Operators.CompareString(_strAmpm, "PM", false) == 0)
            {
                // Only _chartTime moves forward 12 hours here; hhStart already holds the reduced
                // hour.
                _chartTime = _chartTime.AddHours(12.0d);
            }

            TimeZone.timeZone tempA;
            tempA = new TimeZone.timeZone();
            // GetZoneHrsMins reports through astroGlobals, so those fields are read right after a
            // successful lookup. Absolute values are stored because the sign is kept separately in
            // _strZonePlusminus. A failed lookup leaves the previous transit offsets in place.
            if (tempA.GetZoneHrsMins(_timeZoneName,  chartDate))
            {
                _intZoneHoursTransit = System.Math.Abs(astroGlobals.ZoneHour);
                _intZoneMinutesTransit = System.Math.Abs(astroGlobals.ZoneMinute);
                _strTimeZoneAbbreviation = astroGlobals.TimeZoneAbbreviation;
            }
            // The abbreviation was cleared at the start of the method, so it falls back to UT when
            // the lookup fails or returns no abbreviation.
            if (Operators.CompareString(_strTimeZoneAbbreviation, string.Empty, false) == 0)
            {
                _strTimeZoneAbbreviation = "UT";
            }

            // Text of sign, hours, minutes and zero seconds with no padding, for example "+5:30:0"
            // or "-8:0:0".
            _astroChartZoneTransit = _strZonePlusminus + Conversions.ToString(_intZoneHoursTransit) + ":" + Conversions.ToString(_intZoneMinutesTransit) + ":" + Conversions.ToString(0);

            // The radio choice sets the global helio flag, _helio and the _coordSys text sent to
            // GetHouseCuspsAndPlanetsOnce. The global flag is true for geocentric.
            if (RadRadioButtonGeo.IsChecked == true)
            {
                // geo
                astroGlobals.BoolHelioFlagOnce = true;
                _helio = false;
                _coordSys = "Geocentric";
            }
            else
            {
                // helio
                astroGlobals.BoolHelioFlagOnce = false;
                _helio = true;
                _coordSys = "Heliocentric";
            }

            if (_boolBiWheel == false)
            {
                // Natal mode changes nothing, so the current _chartName, _chartDate and _chartTime
                // are used as they stand.
                if (Operators.CompareString(_trSecSa, "Natal", false) == 0)
                {
                }
                else if (Operators.CompareString(_trSecSa, "Transit", false) == 0)
                {
                    _chartName = "Transit";
                    _chartDate = Conversions.ToDate(RadDateTimePickerChartDate.Value.ToString("yyyy-MM-dd"));
                    _chartTime = RadTimePickerChartTime.Value.Value;
                    // Formatting to "H:mm" and parsing back drops the seconds and keeps only the
                    // hour and minute.
                    _chartTime = Conversions.ToDate(_chartTime.ToString("H:mm"));
                    tempAspectBasedOn = 1;
                }
                else if (Operators.CompareString(_trSecSa, "Solar Return", false) == 0)
                {
                    _chartName  = natalChartName + ": Solar Return";
                    // The solar return year comes from the drop-down, which must hold a numeric
                    // year, and is applied to the natal date. A 1980-03-10 natal date with 2021
                    // selected gives 2021-03-10, and a 29 February date becomes 28 February in a
                    // non-leap year. The search window runs from the day before to the day after,
                    // and the code then reads astroGlobals.SRdate as the return moment.
                    int tempSRYearDiffs = Conversions.ToInteger(RadDropDownListSRYears.SelectedItem.Text) - tempDateTime.Year;
                    dtTempDate = tempDateTime.AddYears(tempSRYearDiffs);
                    CalcStandardSRAspects(dtTempDate.AddDays(-1.0d), dtTempDate.AddDays(1.0d));
                    // The zone is looked up again at the return moment, because its offset can
                    // differ from the one at chartDate.
                    if (tempA.GetZoneHrsMins(_timeZoneName,  astroGlobals.SRdate))
                    {
                        _intZoneHoursTransit = System.Math.Abs(astroGlobals.ZoneHour);
                        _intZoneMinutesTransit = System.Math.Abs(astroGlobals.ZoneMinute);
                        _strTimeZoneAbbreviation = astroGlobals.TimeZoneAbbreviation;
                    }
                    if (Operators.CompareString(_strTimeZoneAbbreviation, string.Empty, false) == 0)
                    {
                        _strTimeZoneAbbreviation = "UT";
                    }

                    if (RadMenuItemUseNewSRLocation.IsChecked == true)
                    {

                        // With a new location, SRdate is converted to UT with the relocation zone:
                        // "+" subtracts the offset and anything else adds it. Example: 2021-03-10
                        // 18:45 at +5:30 becomes 13:15. The result is written into both pickers.
                        if (Operators.CompareString(astroGlobals.SRZonePlusMinus, "+", false) == 0)
                        {
                            // we need to subtract the current zone minmins to get ut
                            tempDate = astroGlobals.SRdate;
                            dtTempTime = tempDate.AddHours((double)-astroGlobals.SRZoneHours);
                            dtTempTime = dtTempTime.AddMinutes((double)-astroGlobals.SRZoneMins);
                            mmStart = dtTempTime.Minute;
                            hhStart = dtTempTime.Hour;
                            string tempUtTime = dtTempTime.ToString("H:mm");
                            RadTimePickerChartTime.Value = Conversions.ToDate(tempUtTime); 
                            RadDateTimePickerChartDate.Value = dtTempTime;
                        }
                        else
                        {
                            tempDate = astroGlobals.SRdate;
                            dtTempTime = tempDate.AddHours((double)astroGlobals.SRZoneHours);
                            dtTempTime = dtTempTime.AddMinutes((double)astroGlobals.SRZoneMins);
                            mmStart = dtTempTime.Minute;
                            hhStart = dtTempTime.Hour;
                            string tempUtTime = dtTempTime.ToString("H:mm");
                            RadTimePickerChartTime.Value = Conversions.ToDate(tempUtTime);
                            RadDateTimePickerChartDate.Value = dtTempTime;

                        }
        
                        // DosRelocation repeats this UT conversion after a fresh lookup of the
                        // relocation zone and draws the chart itself, which is why the lock flag
                        // is set.
                        astroGlobals.ChartNameSR = natalChartName + ": Solar Return";
                        lockOutAstroCalcOnChange = true;
                        DosRelocation(chartHouseSystem);
                    }
                    else
                    {
                        // Without relocation, the same conversion uses the sign shown in
                        // RadLabelZonePlusMinus and the transit offset found above.
                        if (Operators.CompareString(RadLabelZonePlusMinus.Text, "+", false) == 0)
                        {
                            tempDate = astroGlobals.SRdate;
                            dtTempTime = tempDate.AddHours((double)-_intZoneHoursTransit);
                            dtTempTime = dtTempTime.AddMinutes((double)-_intZoneMinutesTransit);
                            mmStart = dtTempTime.Minute;
                            hhStart = dtTempTime.Hour;
                            string tempUtTime = dtTempTime.ToString("H:mm");
                            RadTimePickerChartTime.Value = Conversions.ToDate(tempUtTime);
                            RadDateTimePickerChartDate.Value = dtTempTime;
                        }
                        else
                        {
                            tempDate = astroGlobals.SRdate;
                            dtTempTime = tempDate.AddHours((double)_intZoneHoursTransit);
                            dtTempTime = dtTempTime.AddMinutes((double)_intZoneMinutesTransit);
                            mmStart = dtTempTime.Minute;
                            hhStart = dtTempTime.Hour;
                            string tempUtTime = dtTempTime.ToString("H:mm");
                            RadTimePickerChartTime.Value = Conversions.ToDate(tempUtTime);
                            RadDateTimePickerChartDate.Value = dtTempTime;

                        }
                        // The chart date and time are read back from the pickers just set, so they
                        // hold the converted UT moment.
                        _chartDate = Conversions.ToDate(RadDateTimePickerChartDate.Value.ToString("yyyy-MM-dd"));
                        _chartTime = RadTimePickerChartTime.Value.Value;
                        _chartTime = Conversions.ToDate(_chartTime.ToString("H:mm"));
                        
                        // Here hhStart stays on the 24-hour clock, and 12 counts as PM.
                        if (hhStart < 12)
                        {
                            _strAmpm = "AM";
                        }
                        else
                        {
                            _strAmpm = "PM";
                        }

                    }
                }
                // Every single-wheel mode, Natal included, bases its aspects on 1.
                tempAspectBasedOn = 1;
            }

            // Skipped when DosRelocation has already drawn the relocated chart.
            if (lockOutAstroCalcOnChange == false)
            {
                RadLabelChartName.Text = _chartName;
                // Draws the chart from the form's place, zone, hemisphere and coordinate fields,
                // using the hour, minute and AM/PM worked out above.
                GetHouseCuspsAndPlanetsOnce(0, false, 0, _chartName,  _chartDate, hhStart, mmStart,  _astroChartPlace, _zonePlusminus, _intZoneHoursTransit, _intZoneMinutesTransit, _strLongWestEast, _strLatNorthSouth, false, true, _coordSys, chartHouseSystem, _strAmpm, _dblLongDeg, _dblLatDegs);
            }

            // Reset on every run; only the bi-wheel solar return case fills it.
            _trSecSaForDisplay = string.Empty;
            if (_boolBiWheel == true)
            {
                if (Operators.CompareString(_trSecSa, "Solar Arc", false) == 0)
                {
                    _chartName = "Outer wheel - SA";
                    // Solar Arc replaces the progressed date computed earlier with the picker's
                    // date.
                    astroGlobals.ProgressionChartDate = RadDateTimePickerChartDate.Value;
                }
                else if (Operators.CompareString(_trSecSa, "Transit", false) == 0)
                {
                    _chartName = "Outer wheel - Transit";
                }
                else if (Operators.CompareString(_trSecSa, "Secondary", false) == 0)
                {
                    _chartName = "Outer wheel - Secondary";
                    GetPlanetaryProgressedPositions(secTjdUt);
                }
                else if (Operators.CompareString(_trSecSa, "Solar Return", false) == 0)
                {
                    _chartName = "Outer wheel - Solar Return";
                    _trSecSaForDisplay =  "Solar Return";
                    // Same solar return search as in the single-wheel path.
                    int tempSRYearDiffs = Conversions.ToInteger(RadDropDownListSRYears.SelectedItem.Text) - tempDateTime.Year;
                    dtTempDate = tempDateTime.AddYears(tempSRYearDiffs);
                    CalcStandardSRAspects(dtTempDate.AddDays(-1.0d), dtTempDate.AddDays(1.0d));
                    // The zone at the return moment is looked up only when no relocation is used,
                    // because DosRelocation does its own lookup.
                    if (RadMenuItemUseNewSRLocation.IsChecked != true)
                    {
                        if (tempA.GetZoneHrsMins( _timeZoneName,  astroGlobals.SRdate))
                        {
                            _intZoneHoursTransit = System.Math.Abs(astroGlobals.ZoneHour);
                            _intZoneMinutesTransit = System.Math.Abs(astroGlobals.ZoneMinute);
                            _strTimeZoneAbbreviation = astroGlobals.TimeZoneAbbreviation;
                        }
                        if (Operators.CompareString(_strTimeZoneAbbreviation, string.Empty, false) == 0)
                        {
                            _strTimeZoneAbbreviation = "UT";
                        }

                    }

                    if (RadMenuItemUseNewSRLocation.IsChecked == true)
                    {
                        lockOutAstroCalcOnChange = true;
                        DosRelocation(chartHouseSystem);
                    }
                    else
                    {
                        // Same UT conversion as the single-wheel path without relocation, with the
                        // result written into the pickers.
                        if (Operators.CompareString(RadLabelZonePlusMinus.Text, "+", false) == 0)
                        {
                            tempDate = astroGlobals.SRdate;
                            dtTemp = tempDate.AddHours((double)-_intZoneHoursTransit);
                            dtTemp = dtTemp.AddMinutes((double)-_intZoneMinutesTransit);
                            mmStart = dtTemp.Minute;
                            hhStart = dtTemp.Hour;
                            string tempUtTime = dtTemp.ToString("H:mm");
                            RadTimePickerChartTime.Value = Conversions.ToDate(tempUtTime);
                            RadDateTimePickerChartDate.Value = dtTemp;
                        }
                        else
                        {
                            tempDate = astroGlobals.SRdate;
                            dtTemp = tempDate.AddHours((double)_intZoneHoursTransit);
                            dtTemp = dtTemp.AddMinutes((double)_intZoneMinutesTransit);
                            mmStart = dtTemp.Minute;
                            hhStart = dtTemp.Hour;
                            string tempUtTime = dtTemp.ToString("H:mm");
                            RadTimePickerChartTime.Value = Conversions.ToDate(tempUtTime);
                            RadDateTimePickerChartDate.Value = dtTemp;
                        }
                        if (hhStart < 12)
                        {
                            _strAmpm = "AM";
                        }
                        else
                        {
                            _strAmpm = "PM";
                        }

                    }
                }

                // refresh dates after processing sr.
                RadLabelChartName.Text = _chartName;
                // Reads the pickers again after any solar return change, so the outer-wheel date,
                // time and _secondaryDate match what is on screen.
                _chartDate =  Conversions.ToDate(RadDateTimePickerChartDate.Value.ToString("yyyy-MM-dd"));
                _chartTime = RadTimePickerChartTime.Value.Value;
                _secondaryDate = Conversions.ToDate(RadDateTimePickerChartDate.Value.ToString("yyyy-MM-dd"));
                dt1 = RadTimePickerChartTime.Value.Value;
                _secondaryDate = _secondaryDate.AddHours((double)dt1.Hour);
                _secondaryDate = _secondaryDate.AddMinutes((double)dt1.Minute);
                _chartTime = Conversions.ToDate(_chartTime.ToString("H:mm"));
                if (lockOutAstroCalcOnChange == false)
                {
                    // Draws the outer wheel unless relocation has already done so.
                    GetHouseCuspsAndPlanetsOnce(0, false, 0,_chartName,  _chartDate, hhStart, mmStart,  _astroChartPlace, _zonePlusminus, _intZoneHoursTransit, _intZoneMinutesTransit, _strLongWestEast, _strLatNorthSouth, false, true, _coordSys, chartHouseSystem, _strAmpm, _dblLongDeg, _dblLatDegs);
                }
            }

            if (refreshAspectGrid == true)
            {
                aspects.NatalAspects tempB;
                tempB = new aspects.NatalAspects();
                // Aspects are recalculated from chartDate, not from the converted picker values.
                // The bi-wheel flag, coordinate mode, chart mode, solar arc value and aspect basis
                // come from the steps above.
                tempB.GetNatalAspectsOnce( chartDate, _boolBiWheel, _helio, _trSecSa, _SAValue, tempAspectBasedOn);
                if (_refreshAspects == true)
                {
                    // The grid is redrawn only when _refreshAspects is also set.
                    RefreshAstroChartAspectGrid();
                }
            }

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Draws a solar return chart for the relocation place held in astroGlobals, and does
        /// nothing unless the new-location menu item is checked. It writes the UT return time into
        /// the pickers and the SR globals, then calls GetHouseCuspsAndPlanetsOnce.
        /// </summary>
        private void DosRelocation(string chartHouseSystem)
        {
            DateTime dtTempTime;
            double longDegSr;
            double latDegSr;
            bool boolZonePlusMinusLocal;
            string strAmpmSr;
            int tempMins;
            int tempHours;
            TimeZone.timeZone tempA;
            tempA = new TimeZone.timeZone();
            if (RadMenuItemUseNewSRLocation.IsChecked == true)
            {
                // Marks the run as relocated for other code; GetAstroDetails clears this flag when
                // it starts.
                astroGlobals.FromSRRelocation = true;
                // Same lookup pattern as in GetAstroDetails, but the results go into the SR
                // fields. A failed lookup leaves the previous SR offsets in place.
                if (tempA.GetZoneHrsMins(astroGlobals.SRTimeZoneName, astroGlobals.SRdate))
                {
                    astroGlobals.SRZoneHours = System.Math.Abs(astroGlobals.ZoneHour);
                    astroGlobals.SRZoneMins = System.Math.Abs(astroGlobals.ZoneMinute);
                    astroGlobals.SRTimeZoneAbbreviation = astroGlobals.TimeZoneAbbreviation;
                }
                if (Operators.CompareString(astroGlobals.SRTimeZoneAbbreviation, string.Empty, false) == 0)
                {
                    astroGlobals.SRTimeZoneAbbreviation = "UT";
                }

                // Converts SRdate to UT, where "+" subtracts the zone offset and anything else
                // adds it. The time is also kept as "H:mm" text in strChartTimeSR.
                if (Operators.CompareString(astroGlobals.SRZonePlusMinus, "+", false) == 0)
                {
                    // we need to subtract the current zone minmins to get ut
                    DateTime tempDate = astroGlobals.SRdate;
                    dtTempTime = tempDate.AddHours((double)-astroGlobals.SRZoneHours);
                    dtTempTime = dtTempTime.AddMinutes((double)-astroGlobals.SRZoneMins);

                    tempMins = dtTempTime.Minute;
                    tempHours = dtTempTime.Hour;
                    astroGlobals.strChartTimeSR = dtTempTime.ToString("H:mm");

                    RadTimePickerChartTime.Value = Conversions.ToDate(astroGlobals.strChartTimeSR);
                    RadDateTimePickerChartDate.Value = dtTempTime;
                }
                else
                {
                    DateTime tempDate = astroGlobals.SRdate;
                    dtTempTime = tempDate.AddHours(astroGlobals.SRZoneHours);
                    dtTempTime = dtTempTime.AddMinutes(astroGlobals.SRZoneMins);

                    tempMins = dtTempTime.Minute;
                    tempHours = dtTempTime.Hour;
                    astroGlobals.strChartTimeSR = dtTempTime.ToString("H:mm");

                    RadTimePickerChartTime.Value = Conversions.ToDate(astroGlobals.strChartTimeSR);
                    RadDateTimePickerChartDate.Value = dtTempTime;

                }

                // Turns the "+" sign into the bool that GetHouseCuspsAndPlanetsOnce takes.
                if (Operators.CompareString(astroGlobals.SRZonePlusMinus, "+", false) == 0)
                    boolZonePlusMinusLocal = true;
                else
                    boolZonePlusMinusLocal = false;

                // Signed decimal degrees, with West and South negative. Example: 74 degrees 30
                // minutes West gives -74.5, and 33 degrees 52 minutes South gives about -33.867.
                if (Operators.CompareString(astroGlobals.SRLongWestEast, "West", false) == 0)
                {
                    longDegSr = (-astroGlobals.SRLongDeg) - (astroGlobals.SRLongMins / 60.0d);
                }
                else
                {
                    longDegSr =  astroGlobals.SRLongDeg + (astroGlobals.SRLongMins / 60.0d);
                }

                if (Operators.CompareString(astroGlobals.SRLatNorthSouth, "North", false) == 0)
                {
                    latDegSr =  astroGlobals.SRLatDegs + (astroGlobals.SRLatMins / 60.0d);
                }
                else
                {
                    latDegSr = (- astroGlobals.SRLatDegs) - (astroGlobals.SRLatMins / 60.0d);

                }

                // Minutes below 10 are padded to two digits, so 5 becomes "05".
                string temp = Conversions.ToString( astroGlobals.SRLongMins);
                if (astroGlobals.SRLongMins < 10)
                {
                    temp = temp.PadLeft(2, '0');
                }
                string temp1 = Conversions.ToString( astroGlobals.SRLatMins);
                if ( astroGlobals.SRLatMins < 10)
                {
                    temp1 = temp1.PadLeft(2, '0');
                }

                string plusMinus1;
                // This sign comes from the form's _zonePlusminus, not from SRZonePlusMinus, and
                // true gives a leading minus, as in "-5:0:0".
                if (_zonePlusminus == true)
                {
                    plusMinus1 = "-";
                }
                else
                {
                    plusMinus1 = "+";
                }
                astroGlobals.AstroChartZoneTransitSR = plusMinus1 + Conversions.ToString( astroGlobals.SRZoneHours) + ":" + Conversions.ToString(astroGlobals.SRZoneMins) + ":" + Conversions.ToString(0);

                DateTime tempSrTime;
                // Same AM/PM rule as in GetAstroDetails: only hours above 12 are PM. The hour is
                // reduced by 12 by parsing strChartTimeSR again, so 17:20 gives 5 and PM.
                if (dtTempTime.Hour > 12)
                {
                    strAmpmSr = "PM";
                    tempSrTime = Conversions.ToDate(astroGlobals.strChartTimeSR);
                    DateTime tempTimeOfDay = tempSrTime.AddHours(-12.0d);
                    tempHours = tempTimeOfDay.Hour;
                }
                else
                {
                    strAmpmSr = "AM";
                }

                string longPlusMinus;
                string latPlusMinus;
                // Hemisphere letters for the display strings. The latitude letter is S only for
                // "South"; any other value gives N.
                if (Operators.CompareString(astroGlobals.SRLongWestEast, "West", false) == 0)
                {
                    longPlusMinus = "W";
                }
                else
                {
                    longPlusMinus = "E";
                }
                if (Operators.CompareString(astroGlobals.SRLatNorthSouth, "South", false) == 0)
                {
                    latPlusMinus = "S";
                }
                else
                {
                    latPlusMinus = "N";
                }



                // Each display string is whole degrees, the Chr(186) character, the hemisphere
                // letter, the padded minutes and an apostrophe. For 74 degrees 5 minutes West that
                // is 74, that character, W, 05 and '.
                astroGlobals.strLongWestEastSR = Conversions.ToString( astroGlobals.SRLongDeg) + Conversions.ToString(Strings.Chr(186)) + longPlusMinus + temp + "'";
                astroGlobals.strLatNorthSouthSR = Conversions.ToString( astroGlobals.SRLatDegs) + Conversions.ToString(Strings.Chr(186)) + latPlusMinus + temp1 + "'";

                RadLabelChartName.Text = _chartName;
                // Draws with the relocation place, zone and coordinates, using the UT moment, the
                // reduced hour and the AM/PM from above. The label shows _chartName, while
                // ChartNameSR is the name passed to the calculation.
                GetHouseCuspsAndPlanetsOnce(0, false, 0, astroGlobals.ChartNameSR, dtTempTime, tempHours, tempMins, astroGlobals.SRTextCountry, boolZonePlusMinusLocal, astroGlobals.SRZoneHours, astroGlobals.SRZoneMins, astroGlobals.strLongWestEastSR, astroGlobals.strLatNorthSouthSR, false, true, _coordSys, chartHouseSystem, strAmpmSr, longDegSr, latDegSr);
            }
        }

        /// <summary>
        /// Fills the progressed planet, house cusp, angle, declination and right ascension arrays
        /// in astroChartCalcs for the UT Julian day tjdUt. It uses the house system chosen in the
        /// form and the form's latitude and longitude.
        /// </summary>
        private void GetPlanetaryProgressedPositions(double tjdUt)
        {
            int h = 0;
            int iflag;

            // Output buffer for swe_calc_ut, which writes six values; serr receives any error text
            // from the library.
            double[] x2a = new double[7];
            StringBuilder serr = new StringBuilder(256);
            astroChartCalcs.planets l = astroChartCalcs.planets.Sun;
            // Walks the planets enum from Sun up to and including value 17, with h as the row
            // index. Being a do-while loop, it always computes the first body. Elements 0, 1 and 3
            // of each result go into the progressed array.
            do
            {
                iflag = NativeMethods.swe_calc_ut(tjdUt, (int)l, 258, ref x2a[0], serr);
                astroChartCalcs.PlanetsPositionsProgressed[h, 0, 0, 0] = x2a[0];
                astroChartCalcs.PlanetsPositionsProgressed[h, 1, 0, 0] = x2a[1];
                astroChartCalcs.PlanetsPositionsProgressed[h, 0, 1, 0] = x2a[3];
                h = h + 1;
                l = l + 1;
            } while ((int)l <= 17);

            string hSys = ComboBoxHouseSystem.SelectedItem.Text;

                // Maps the combo box name to the single house-system letter that swe_houses
                // expects. Placidus and any name not listed both give P.
                if (Operators.CompareString(hSys, "Placidus", false) == 0)
            {
                hSys = "P";
            }
            else if (Operators.CompareString(hSys, "Regiomontanus", false) == 0)
            {
                hSys = "R";
            }
            else if (Operators.CompareString(hSys, "Koch", false) == 0)
            {
                hSys = "K";
            }
            else if (Operators.CompareString(hSys, "Campanus", false) == 0)
            {
                hSys = "C";
            }
            else if (Operators.CompareString(hSys, "Equal", false) == 0)
            {
                hSys = "E";
            }
            else if (Operators.CompareString(hSys, "Morinus", false) == 0)
            {
                hSys = "M";
            }
            else if (Operators.CompareString(hSys, "Alcabitus", false) == 0)
            {
                hSys = "B";
            }
            else if (Operators.CompareString(hSys, "Porphyry", false) == 0)
            {
                hSys = "O";
            }
            else if (Operators.CompareString(hSys, "Topocentric", false) == 0)
            {
                hSys = "T";
            }
            else if (Operators.CompareString(hSys, "Whole Sign", false) == 0)
            {
                hSys = "W";
            }
            else
            {
                hSys = "P";
            }

            // swe_houses takes latitude before longitude and receives the system letter as a
            // character code from Strings.Asc. It fills the cusp array and the angles array, and
            // slot 3 of the angles array is read below.
            int dummy = NativeMethods.swe_houses(tjdUt, _dblLatDegs, _dblLongDeg, Strings.Asc(hSys), ref astroChartCalcs.HcuspsOnceProgressed[0], ref astroChartCalcs.AscmcOnceProgressed[0]);

            // With SE_ECL_NUT, swe_calc_ut puts the obliquity of the ecliptic in the first
            // element, and the conversions below need it.
            NativeMethods.swe_calc_ut(tjdUt, (int)astroChartCalcs.planets.SE_ECL_NUT, 0, ref x2a[0], serr);
            double eps = x2a[0];

            double[] xa1 = new double[4];
            double[] xequ = new double[4];

            // Each point is converted as an ecliptic longitude with zero latitude and unit
            // distance. swe_cotrans with the negated obliquity turns ecliptic coordinates into
            // equatorial ones, with right ascension in element 0 and declination in element 1.
            // Slots 0 to 2 receive the declinations and slots 3 to 5 the right ascensions.
            xa1[0] = astroChartCalcs.HcuspsOnceProgressed[1];
            xa1[1] = 0.0d;
            xa1[2] = 1.0d;
            NativeMethods.swe_cotrans(ref xa1[0], ref xequ[0], -eps);
            // x[3]
            astroChartCalcs.AscmcDecOnceProgressed[0] = xequ[1];
            // x[index + 3]
            astroChartCalcs.AscmcDecOnceProgressed[3] = xequ[0];

            // Same conversion for house cusp 10; xa1 still holds zero latitude and unit distance.
            xa1[0] = astroChartCalcs.HcuspsOnceProgressed[10];
            NativeMethods.swe_cotrans(ref xa1[0], ref xequ[0], -eps);
            // x[1]
            astroChartCalcs.AscmcDecOnceProgressed[1] = xequ[1];
            // x[index + 4]
            astroChartCalcs.AscmcDecOnceProgressed[4] = xequ[0];

            // x[2]
            xa1[0] = astroChartCalcs.AscmcOnceProgressed[3];
            // Same conversion for element 3 of the angles array.
            NativeMethods.swe_cotrans(ref xa1[0], ref xequ[0], -eps);
            // x[2]
            astroChartCalcs.AscmcDecOnceProgressed[2] = xequ[1];
            // x[index + 5]
            astroChartCalcs.AscmcDecOnceProgressed[5] = xequ[0];

            // Second pass over the same bodies with a different flag value, stored in the Rect
            // array with the same choice of elements.
            h = 0;
            try
            {
                l = astroChartCalcs.planets.Sun;
                do
                {
                    iflag = NativeMethods.swe_calc_ut(tjdUt, (int)l, 2306, ref x2a[0], serr);
                    astroChartCalcs.PlanetsPositionsProgressedRect[h, 0, 0] = x2a[0];
                    astroChartCalcs.PlanetsPositionsProgressedRect[h, 1, 0] = x2a[1];
                    astroChartCalcs.PlanetsPositionsProgressedRect[h, 0, 1] = x2a[3];
                    h = h + 1;
                    l = l + 1;
                } while ((int)l <= 17);
            }
            catch (Exception)
            {
                // Any exception ends the loop and leaves the rows already written in place, and a
                // message box reports it. ProjectData.ClearProjectError then resets the Visual
                // Basic error state.
                RadMessageBox.Show("Problem with the RA, Declination routine: GetPlanetaryProgressedPositions", astroGlobals.AcPersonal, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                ProjectData.ClearProjectError();
            }

        }

    }
}
