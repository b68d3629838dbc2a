/*
 * Event handlers for the astro chart window: they step the chart's date and time on a timer,
 * switch between single-wheel and bi-wheel views, switch chart modes (Natal, Transit, Solar Arc,
 * Secondary, Solar Return), change the house system, set up the aspect grid and open help topics.
 * Most handlers that change the chart follow the same sequence. They set a wait cursor and clear
 * astroFinance's cached natal position list. They copy the Geo/Helio radio choice into
 * astroGlobals.BoolHelioFlagOnce and _helio, then rebuild through GetAstroDetails or
 * GetAstroDetailsOnLoad from the shared fields _chartDate, _chartTime and _chartHouseSystem. Last,
 * they repaint RadPanelAstro. The _initialisation flag makes most handlers return at once, and
 * _boolFinished and _boolStop coordinate the timer with the plus/minus toggle buttons.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using GARRITIX.PelveVio.My;

namespace GARRITIX.PelveVio
{
    partial class frmAstroChart
    {
        /// <summary>
        /// Moves the chart one step forward or back by the amount in RadSpinEditorDays, in the unit
        /// chosen in RadDropDownListDayMonthYears, then rebuilds and repaints the chart.
        /// Timer1_Tick calls it repeatedly while a plus or minus toggle is on, and _boolFinished is
        /// cleared for the duration of a step so a tick does not start another step before this one
        /// ends.
        /// </summary>
        private void GoForwardBackward(bool forward)
        {
            // A stop request ends the animation here: both toggle buttons are unchecked and
            // _boolFinished is set back to true so a later restart is not blocked.
            if ((_boolStop == true))
            {
                RadToggleButtonPlus.IsChecked = false;
                RadToggleButtonMinus.IsChecked = false;
                _boolFinished = true;
                return;
            }

            _boolFinished = false;

            Cursor = Cursors.WaitCursor;

            // The cached natal position list is cleared before each rebuild so GetAstroDetails
            // computes positions for the new time instead of reusing the previous step's results.
            astroFinance.InstanceOflistOfNatalPositionResultsOnce.Clear();

            // Geo checked sets BoolHelioFlagOnce to true and _helio to false; Helio checked sets
            // the reverse. The same pair of assignments is repeated in every handler below that
            // rebuilds the chart.
            if (RadRadioButtonGeo.IsChecked == true)
            {
                astroGlobals.BoolHelioFlagOnce = true;
                _helio = false;
            }
            else
            {
                astroGlobals.BoolHelioFlagOnce = false;
                _helio = true;
            }

            // The date picker's value is cut down to its date through a short-date string round
            // trip, and the time picker's time of day is added back. For example, date 10 March
            // 2020 and time 14:30 give 10 March 2020 14:30 as the starting point.
            var chartTime = ((DateTime)RadTimePickerChartTime.Value).TimeOfDay;
            DateTime chartDate = RadDateTimePickerChartDate.Value;
            DateTime dateTimeTemp = Conversions.ToDate(chartDate.ToShortDateString());
            dateTimeTemp = dateTimeTemp.Add(chartTime);

            // Days, Hours, Minutes and Seconds are added as doubles, so a fraction carries
            // through: 1.5 Hours adds 90 minutes. Months and Years go through Convert.ToInt32,
            // which rounds to the nearest whole number, with halves going to the even one.
            // AddMonths clamps to the month's last day: 31 January plus 1 month gives 28 or 29
            // February, and one month back from there does not return to the 31st. A unit text
            // that matches none of the branches leaves the time unchanged.
            if (forward == true)
            {
                if ((object)RadDropDownListDayMonthYears.SelectedItem.Text == "Days")
                {
                    dateTimeTemp = dateTimeTemp.AddDays(Convert.ToDouble(RadSpinEditorDays.Value));
                }
                else if ((object)RadDropDownListDayMonthYears.SelectedItem.Text == "Months")
                {
                    dateTimeTemp = dateTimeTemp.AddMonths(Convert.ToInt32(RadSpinEditorDays.Value));
                }
                else if ((object)RadDropDownListDayMonthYears.SelectedItem.Text == "Years")
                {
                    dateTimeTemp = dateTimeTemp.AddYears(Convert.ToInt32(RadSpinEditorDays.Value));
                }
                else if ((object)RadDropDownListDayMonthYears.SelectedItem.Text == "Hours")
                {
                    dateTimeTemp = dateTimeTemp.AddHours(Convert.ToDouble(RadSpinEditorDays.Value));
                }
                else if ((object)RadDropDownListDayMonthYears.SelectedItem.Text == "Minutes")
                {
                    dateTimeTemp = dateTimeTemp.AddMinutes(Convert.ToDouble(RadSpinEditorDays.Value));
                }
                else if ((object)RadDropDownListDayMonthYears.SelectedItem.Text == "Seconds")
                {
                    dateTimeTemp = dateTimeTemp.AddSeconds(Convert.ToDouble(RadSpinEditorDays.Value));
                }
            }
            else
            {
                if ((object)RadDropDownListDayMonthYears.SelectedItem.Text == "Days")
                {
                    dateTimeTemp = dateTimeTemp.AddDays(Convert.ToDouble(-RadSpinEditorDays.Value));
                }
                else if ((object)RadDropDownListDayMonthYears.SelectedItem.Text == "Months")
                {
                    dateTimeTemp = dateTimeTemp.AddMonths(Convert.ToInt32(-RadSpinEditorDays.Value));
                }
                else if ((object)RadDropDownListDayMonthYears.SelectedItem.Text == "Years")
                {
                    dateTimeTemp = dateTimeTemp.AddYears(Convert.ToInt32(-RadSpinEditorDays.Value));
                }
                else if ((object)RadDropDownListDayMonthYears.SelectedItem.Text == "Hours")
                {
                    dateTimeTemp = dateTimeTemp.AddHours(Convert.ToDouble(-RadSpinEditorDays.Value));
                }
                else if ((object)RadDropDownListDayMonthYears.SelectedItem.Text == "Minutes")
                {
                    dateTimeTemp = dateTimeTemp.AddMinutes(Convert.ToDouble(-RadSpinEditorDays.Value));
                }
                else if ((object)RadDropDownListDayMonthYears.SelectedItem.Text == "Seconds")
                {
                    dateTimeTemp = dateTimeTemp.AddSeconds(Convert.ToDouble(-RadSpinEditorDays.Value));
                }
            }

            // The new value is written back to both pickers and then read back into the shared
            // fields, so the next step starts from the displayed date and time. The date picker
            // gets the date only, and the time picker gets the full date and time.
            RadDateTimePickerChartDate.Value = dateTimeTemp.Date;
            RadTimePickerChartTime.Value = dateTimeTemp;

            _chartDate = RadDateTimePickerChartDate.Value;
            _chartTime = (DateTime)RadTimePickerChartTime.Value;
            _chartHouseSystem = Conversions.ToString(ComboBoxHouseSystem.SelectedItem.Text);

            // The second argument of GetAstroDetails is the stored _boolAlwaysRefreshAspects flag.
            // This path uses the field, while the mode handlers below read
            // RadCheckBoxAlwaysRefreshAspects directly.
            if (_boolAlwaysRefreshAspects == true)
            {
                GetAstroDetails(_chartDate, true, _chartTime, _chartHouseSystem);
            }
            else
            {
                GetAstroDetails(_chartDate, false, _chartTime, _chartHouseSystem);
            }

            RadPanelAstro.Refresh();

            Cursor = Cursors.Default;
            _boolFinished = true;
        }

        /// <summary>
        /// Runs one step per timer interval, only when the previous step has finished. If _plus and
        /// _minus were both true, one tick would step forward and then back.
        /// </summary>
        private void Timer1_Tick(object sender, EventArgs e)
        {
            if (_boolFinished == true)
            {
                if (_plus == true)
                {
                    GoForwardBackward(true);
                }
                if (_minus == true)
                {
                    GoForwardBackward(false);
                }
            }
        }

        /// <summary>
        /// Starts or stops backward animation. Turning it on reads the grid column groupings,
        /// clears the stop request, unchecks the plus button and marks the state as finished so the
        /// next Timer1 tick takes a step. Turning it off sets _boolStop and clears _boolFinished,
        /// so later ticks do nothing, and then resets the grid grouping, sorting and layout.
        /// </summary>
        private void RadToggleButtonMinus_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (RadToggleButtonMinus.IsChecked)
            {
                GetGridColumnsGroupings();
                _boolStop = false;
                RadToggleButtonPlus.IsChecked = false;
                _minus = true;
                _boolFinished = true;
            }
            else
            {
                _boolStop = true;
                _minus = false;
                _boolFinished = false;
                ResetGridColumnGroupingAndSortingAndLayout();
            }
        }

        /// <summary>
        /// Switches to the single-wheel chart. The event-date buttons are disabled, since they
        /// apply only to the bi-wheel view.
        /// </summary>
        private void RadRadioButton1Wheel_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (_initialisation == true)
            {
                return;
            }

            if (RadRadioButton1Wheel.IsChecked)
            {
                RadToggleButtonShowEventDates.Enabled = false;
                RadButtonEventNext.Enabled = false;
                RadButtonAddEventDate.Enabled = false;
                _boolBiWheel = false;
                // This branch tests the drop-down's SelectedText, while the next two test the
                // stored _trSecSa. Transit hands the work to RadButtonRefreshYear_Click and
                // returns. Solar Arc or Secondary cannot be shown on one wheel, so the mode is
                // switched to Natal and the goto toggle is checked, which runs
                // RadToggleButtonGotoAstroDate_ToggleStateChanged to rebuild the chart. Solar
                // Return runs the year refresh and then also falls through to the rebuild below.
                if ((string)RadDropDownListTrSASecondary.SelectedText == "Transit")
                {
                    _trSecSa = "Transit";
                    RadButtonRefreshYear_Click(this, default);
                    return;
                }
                else if ((string)_trSecSa == "Solar Arc" | (string)_trSecSa == "Secondary")
                {
                    _trSecSa = "Natal";
                    RadDropDownListTrSASecondary.SelectedValue = "Natal";
                    RadToggleButtonGotoAstroDate.IsChecked = true;
                    return;
                }
                else if ((string)_trSecSa == "Solar Return")
                {
                    RadButtonRefreshYear_Click(this, default);
                }

                Cursor = Cursors.WaitCursor;

                astroFinance.InstanceOflistOfNatalPositionResultsOnce.Clear();

                if (RadRadioButtonGeo.IsChecked == true)
                {
                    astroGlobals.BoolHelioFlagOnce = true;
                    _helio = false;
                }
                else
                {
                    astroGlobals.BoolHelioFlagOnce = false;
                    _helio = true;
                }

                // For the rebuild, the refresh flag is taken straight from
                // RadCheckBoxAlwaysRefreshAspects rather than from _boolAlwaysRefreshAspects.
                if (RadCheckBoxAlwaysRefreshAspects.IsChecked == true)
                {
                    GetAstroDetails(_chartDate, true, _chartTime, _chartHouseSystem);
                }
                else
                {
                    GetAstroDetails(_chartDate, false, _chartTime, _chartHouseSystem);
                }

                RadPanelAstro.Refresh();

                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Switches to the bi-wheel chart and enables the event-date buttons. _trSecSa is reloaded
        /// from the drop-down before the checked test, so it is updated even when this event
        /// reports the button being unchecked.
        /// </summary>
        private void RadRadioButtonBiWheel_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (_initialisation == true)
            {
                return;
            }

            _trSecSa = Conversions.ToString(RadDropDownListTrSASecondary.SelectedItem.Text);

            if (RadRadioButtonBiWheel.IsChecked == true)
            {
                RadToggleButtonShowEventDates.Enabled = true;
                RadButtonEventNext.Enabled = true;
                RadButtonAddEventDate.Enabled = true;
                _boolBiWheel = true;
                Cursor = Cursors.WaitCursor;

                astroFinance.InstanceOflistOfNatalPositionResultsOnce.Clear();

                if (RadRadioButtonGeo.IsChecked == true)
                {
                    astroGlobals.BoolHelioFlagOnce = true;
                    _helio = false;
                }
                else
                {
                    astroGlobals.BoolHelioFlagOnce = false;
                    _helio = true;
                }

                if (RadCheckBoxAlwaysRefreshAspects.IsChecked == true)
                {
                    GetAstroDetails(_chartDate, true, _chartTime, _chartHouseSystem);
                }
                else
                {
                    GetAstroDetails(_chartDate, false, _chartTime, _chartHouseSystem);
                }

                RadPanelAstro.Refresh();
                Cursor = Cursors.Default;
            }

            // The cursor is reset on both paths, including the unchecked one where no rebuild
            // happens.
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Rebuilds the chart for the date and time in the pickers. The button disables itself
        /// while it works and unchecks itself at the end. That unchecking raises this event again,
        /// and the handler then does nothing because all work sits inside the IsChecked test.
        /// </summary>
        private void RadToggleButtonGotoAstroDate_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (RadToggleButtonGotoAstroDate.IsChecked)
            {
                RadToggleButtonGotoAstroDate.Enabled = false;
                GetGridColumnsGroupings();

                Cursor = Cursors.WaitCursor;
                astroFinance.InstanceOflistOfNatalPositionResultsOnce.Clear();

                if (RadRadioButtonGeo.IsChecked == true)
                {
                    astroGlobals.BoolHelioFlagOnce = true;
                    _helio = false;
                }
                else
                {
                    astroGlobals.BoolHelioFlagOnce = false;
                    _helio = true;
                }

                // The date is normalised through a yyyy-MM-dd string, which drops any time part.
                // The time goes through an H:mm string, which drops seconds: 14:30:45 becomes
                // 14:30.
                _chartDate = Conversions.ToDate(RadDateTimePickerChartDate.Value.ToString("yyyy-MM-dd"));
                _chartTime = (DateTime)RadTimePickerChartTime.Value;

                _chartTime = Conversions.ToDate(_chartTime.ToString("H:mm"));
                _chartHouseSystem = ComboBoxHouseSystem.SelectedItem.Text;
                _trSecSa = RadDropDownListTrSASecondary.SelectedItem.Text;

                // Natal mode is rebuilt with GetAstroDetailsOnLoad instead of GetAstroDetails,
                // after which the pickers are restored from the saved fields. If the bi-wheel is
                // showing, checking the single-wheel button hands the rebuild to
                // RadRadioButton1Wheel_ToggleStateChanged. In both cases the bi-wheel option is
                // then disabled.
                if ((string)_trSecSa == "Natal")
                {
                    if (RadRadioButton1Wheel.IsChecked)
                    {
                        GetAstroDetailsOnLoad(DateTime.MinValue, false, Conversions.ToDate("00:00:00"), true, true, false);
                        RadDateTimePickerChartDate.Value = _chartDate;
                        RadTimePickerChartTime.Value = _chartTime;
                    }
                    else
                    {
                        RadRadioButton1Wheel.IsChecked = true;
                    }

                    RadRadioButtonBiWheel.Enabled = false;
                    RadToggleButtonGotoAstroDate.IsChecked = false;
                    ResetGridColumnGroupingAndSortingAndLayout();
                    RadToggleButtonGotoAstroDate.Enabled = true;
                    Cursor = Cursors.Default;
                    return;
                }

                // Non-natal modes rebuild with GetAstroDetails. The grid layout is reset
                // afterwards, pairing with the GetGridColumnsGroupings call at the start of the
                // handler.
                if (RadCheckBoxAlwaysRefreshAspects.IsChecked == true)
                {
                    GetAstroDetails(_chartDate, true, _chartTime, _chartHouseSystem);
                }
                else
                {
                    GetAstroDetails(_chartDate, false, _chartTime, _chartHouseSystem);
                }

                RadPanelAstro.Refresh();

                Cursor = Cursors.Default;
                RadToggleButtonGotoAstroDate.Enabled = true;
                RadToggleButtonGotoAstroDate.IsChecked = false;

                ResetGridColumnGroupingAndSortingAndLayout();
            }
        }

        /// <summary>
        /// Maps the speed slider to the Timer1 interval in milliseconds. Higher values mean shorter
        /// intervals and so faster animation. The values 1000, 500 and 0 map to 10, 500 and 10000
        /// ms. Any other value v gives 1000 - v: for example, 250 gives 750 ms and 999 gives 1 ms.
        /// The value 500 gives the same result as the formula, and the formula yields a positive
        /// interval only for values below 1000.
        /// </summary>
        private void RadTrackBarAstroSpeed_ValueChanged(object sender, EventArgs e)
        {
            int value = Conversions.ToInteger(Math.Round(RadTrackBarAstroSpeed.Value));

            if (value == 1000)
            {
                Timer1.Interval = 10;
            }
            else if (value == 500)
            {
                Timer1.Interval = 500;
            }
            else if (value == 0)
            {
                Timer1.Interval = 10000;
            }
            else
            {
                Timer1.Interval = 1000 - value;
            }
        }

        /// <summary>
        /// Returns during initialisation and otherwise does nothing either.
        /// </summary>
        private void RadRadioButtonNatalSpeculum_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (_initialisation == true)
            {
                return;
            }
        }

        private void RadRadioButtonTransitSpeculum_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (_initialisation == true)
            {
                return;
            }
        }

        /// <summary>
        /// Rebuilds the chart with the newly selected house system. Unlike the other rebuilds, it
        /// always passes true as the refresh flag, whatever the state of the always-refresh
        /// checkbox.
        /// </summary>
        private void ComboBoxHouseSystem_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            if (_initialisation == true)
            {
                return;
            }

            _chartHouseSystem = Conversions.ToString(ComboBoxHouseSystem.SelectedItem.Text);

            Cursor = Cursors.WaitCursor;

            astroFinance.InstanceOflistOfNatalPositionResultsOnce.Clear();

            if (RadRadioButtonGeo.IsChecked == true)
            {
                astroGlobals.BoolHelioFlagOnce = true;
                _helio = false;
            }
            else
            {
                astroGlobals.BoolHelioFlagOnce = false;
                _helio = true;
            }

            GetAstroDetails(_chartDate, true, _chartTime, _chartHouseSystem);
            RadPanelAstro.Refresh();
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Sets _colourGlyphs to the opposite of the checkbox's checked state, then repaints the
        /// panel so the chart is redrawn with the new setting.
        /// </summary>
        private void RadCheckBoxColourAstroGlyphs_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (RadCheckBoxColourAstroGlyphs.IsChecked == true)
            {
                _colourGlyphs = false;
            }
            else
            {
                _colourGlyphs = true;
            }

            RadPanelAstro.Refresh();
        }

        private void RadCheckBoxShowCITDates_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
        }

        /// <summary>
        /// Sets up the aspect results grid: it allows sorting, grouping, filtering through header
        /// buttons and the column chooser, makes rows read-only, and adds a top summary row that
        /// counts records by AspectDateTime. Column-specific settings are applied only when the
        /// grid has rows; with zero rows no column is looked up by name.
        /// </summary>
        private void FormatAstroChartAspectGrid(RadGridView aspectsGrid)
        {
            var grd = aspectsGrid;

            grd.EnableFiltering = true;
            grd.MasterTemplate.ShowHeaderCellButtons = true;
            grd.MasterTemplate.ShowFilteringRow = false;
            grd.MasterTemplate.ShowParentGroupSummaries = true;
            grd.MasterTemplate.ShowTotals = true;

            grd.MasterView.TableHeaderRow.MinHeight = 30;

            grd.AllowColumnChooser = true;
            grd.AllowAddNewRow = false;
            grd.AllowDeleteRow = false;
            grd.AllowEditRow = false;
            grd.EnableSorting = true;
            grd.EnableAlternatingRowColor = true;
            grd.EnableGrouping = true;
            grd.AllowRowResize = true;
            grd.AutoSizeRows = true;
            grd.EnableFiltering = true;

            var sumItem = new GridViewSummaryItem("AspectDateTime", "Records: {0}", GridAggregateFunction.Count);

            var summaryRowItem = new GridViewSummaryRowItem();
            summaryRowItem.Add(sumItem);

            // The top summary rows are cleared before adding, so calling this method again still
            // leaves a single Records count row.
            grd.SummaryRowsTop.Clear();
            grd.SummaryRowsTop.Add(summaryRowItem);

            grd.HorizontalScroll.Enabled = true;

            // Every column below is looked up by name. A grid bound to data without one of these
            // columns would fail at that lookup.
            if (aspectsGrid.RowCount > 0)
            {
                grd.Columns["TransitingPointDegreeDecimal"].IsVisible = false;
                grd.MasterTemplate.Columns["TransitingPointText"].IsVisible = false;
                grd.MasterTemplate.Columns["HighPrice"].IsVisible = false;
                grd.MasterTemplate.Columns["LowPrice"].IsVisible = false;
                grd.MasterTemplate.Columns["NatalPointText"].IsVisible = false;
                grd.MasterTemplate.Columns["SolarEclipse"].IsVisible = false;
                grd.MasterTemplate.Columns["LunarEclipse"].IsVisible = false;

                grd.Columns["StandardAspects"].IsVisible = false;
                grd.Columns["CITHitDateTime"].IsVisible = false;
                grd.Columns["AspectText"].IsVisible = false;
                grd.Columns["Ingress"].IsVisible = false;
                grd.Columns["Synodic"].IsVisible = false;
                grd.Columns["Helio"].IsVisible = false;
                grd.Columns["T2N"].IsVisible = false;
                grd.Columns["ohlc"].IsVisible = false;

                grd.MasterTemplate.Columns["AspectDateTime"].HeaderText = "Date Time";
                grd.MasterTemplate.Columns["TransitingPointNameorGlyph"].HeaderText = "Transit";
                grd.MasterTemplate.Columns["TransitingPointText"].HeaderText = "Tr Degree";
                grd.MasterTemplate.Columns["TransitingPointDegreeDecimal"].HeaderText = "Tr Dec Degree";
                grd.MasterTemplate.Columns["NatalPointDegreeDecimal"].HeaderText = "N Dec Degree";
                grd.Columns["TransitingPointDegreeDecimal"].IsVisible = false;
                grd.Columns["NatalPointDegreeDecimal"].IsVisible = false;

                grd.MasterTemplate.Columns["AspectNameorGlyph"].HeaderText = "Aspect";
                grd.MasterTemplate.Columns["SolarEclipse"].HeaderText = "S Eclipse";
                grd.MasterTemplate.Columns["LunarEclipse"].HeaderText = "L Eclipse";
                grd.MasterTemplate.Columns["AspectText"].HeaderText = "Aspect Degree";
                grd.MasterTemplate.Columns["NatalPointNameorGyph"].HeaderText = "Tr/Natal";
                grd.MasterTemplate.Columns["NatalPointText"].HeaderText = "Tr/Natal Degree";

                grd.MasterTemplate.Columns["CITHitDateTime"].HeaderText = "CIT Hit Date";
                grd.MasterTemplate.Columns["StandardAspects"].HeaderText = "Std Aspects";
                grd.MasterTemplate.Columns["CITHit"].HeaderText = "CIT Hit";

                grd.MasterTemplate.Columns["HighPrice"].HeaderText = "High Price";
                grd.MasterTemplate.Columns["LowPrice"].HeaderText = "Low Price";

                grd.MasterTemplate.Columns["NatalPointText"].TextAlignment = ContentAlignment.MiddleCenter;
                grd.MasterTemplate.Columns["TransitingPointText"].TextAlignment = ContentAlignment.MiddleCenter;
                grd.MasterTemplate.Columns["AspectNameorGlyph"].TextAlignment = ContentAlignment.MiddleCenter;
                grd.MasterTemplate.Columns["TransitingPointNameorGlyph"].TextAlignment = ContentAlignment.MiddleCenter;
                grd.MasterTemplate.Columns["AspectText"].TextAlignment = ContentAlignment.MiddleCenter;
                grd.MasterTemplate.Columns["NatalPointNameorGyph"].TextAlignment = ContentAlignment.MiddleCenter;
                grd.MasterTemplate.Columns["CITHit"].TextAlignment = ContentAlignment.MiddleCenter;
                grd.MasterTemplate.Columns["CITHitDateTime"].TextAlignment = ContentAlignment.MiddleCenter;

                grd.MasterTemplate.Columns["HighPrice"].FormatString = "{0:N2}";
                grd.MasterTemplate.Columns["LowPrice"].FormatString = "{0:N2}";
                grd.MasterTemplate.Columns["TransitingPointDegreeDecimal"].FormatString = "{0:N2}";
                grd.MasterTemplate.Columns["NatalPointDegreeDecimal"].FormatString = "{0:N2}";
                grd.MasterTemplate.Columns["AspectText"].FormatString = "{0:F2}";

                // DateFormatForGeneralDisplay chooses how AspectDateTime is shown: 1 gives
                // day/month/year, 2 gives month/day/year, each with a 24-hour time and a short
                // weekday name. Any other value uses the weekday plus the current culture's
                // general short date and time pattern.
                if (astroGlobals.DateFormatForGeneralDisplay == 1)
                {
                    grd.MasterTemplate.Columns["AspectDateTime"].FormatString = "{0:ddd, dd/MM/yyyy HH:mm}";
                }
                else if (astroGlobals.DateFormatForGeneralDisplay == 2)
                {
                    grd.MasterTemplate.Columns["AspectDateTime"].FormatString = "{0:ddd, MM/dd/yyyy HH:mm }";
                }
                else
                {
                    grd.MasterTemplate.Columns["AspectDateTime"].FormatString = "{0:ddd} {0:g}";
                }

                grd.MasterTemplate.Columns["OverallUp"].IsVisible = false;
                grd.MasterTemplate.Columns["PriorUp"].IsVisible = false;
                grd.MasterTemplate.Columns["AfterUp"].IsVisible = false;
                grd.MasterTemplate.Columns["AutoLoad"].IsVisible = false;

                grd.Columns["ohlc"].IsVisible = false;
                grd.Columns["NoChangeOverall"].IsVisible = false;
                grd.Columns["NoChangePrior"].IsVisible = false;
                grd.Columns["NoChangeAfter"].IsVisible = false;
                grd.Columns["Comment"].IsVisible = false;

                grd.Columns["MovementLineColourCount"].IsVisible = false;
                grd.Columns["CITHitDateTime"].IsVisible = false;

                var fAspects = astroFinance.IsFormOpenG("frmAspectsTransitToNatalResults");

                // These columns are hidden and also removed from the column chooser, so the user
                // cannot bring them back through the grid's interface.
                grd.Columns["AspectText"].VisibleInColumnChooser = false;
                grd.Columns["TransitingPointText"].VisibleInColumnChooser = false;
                grd.Columns["OverallUp"].VisibleInColumnChooser = false;
                grd.Columns["PriorUp"].VisibleInColumnChooser = false;
                grd.Columns["AfterUp"].VisibleInColumnChooser = false;
                grd.Columns["AutoLoad"].VisibleInColumnChooser = false;
                grd.Columns["NoChangeOverall"].VisibleInColumnChooser = false;
                grd.Columns["NoChangePrior"].VisibleInColumnChooser = false;
                grd.Columns["NoChangeAfter"].VisibleInColumnChooser = false;
                grd.Columns["MovementLineColourCount"].VisibleInColumnChooser = false;
                grd.Columns["StandardAspects"].VisibleInColumnChooser = false;
                grd.Columns["ohlc"].VisibleInColumnChooser = false;

                // Columns are best-fitted to their content first and then set to fill mode, which
                // stretches them across the grid's width.
                grd.BestFitColumns();
                grd.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill;
            }

            grd = null;
        }

        private void RadToggleButtonCITNext_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
        }

        private void RadToggleButtonCITPrevious_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
        }

        /// <summary>
        /// Stores the checkbox state in _boolAlwaysRefreshAspects, which GoForwardBackward passes
        /// to GetAstroDetails on each animation step.
        /// </summary>
        private void RadCheckBoxAlwaysRefreshAspects_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (RadCheckBoxAlwaysRefreshAspects.IsChecked == true)
            {
                _boolAlwaysRefreshAspects = true;
            }
            else

            {
                _boolAlwaysRefreshAspects = false;
            }
        }

        private void RadRadioButtonShowMidPointGrid_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
        }

        private void RadRadioButtonShowSensitiveGrid_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
        }

        private void RadRadioButtonEclipse_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (_initialisation == true)
            {
                return;
            }

            if (RadRadioButtonShowEclipseInGrid.IsChecked == true)
            {
                Cursor = Cursors.WaitCursor;
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Changes the chart mode. The Solar Return ascendant and midheaven checkboxes are first
        /// unchecked and disabled, and the year refresh button is enabled. Each mode then turns on
        /// what it needs and rebuilds the chart through a different path.
        /// </summary>
        private void RadDropDownListTrSASecondary_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            if (_initialisation == true)
            {
                return;
            }

            _trSecSa = Conversions.ToString(RadDropDownListTrSASecondary.SelectedItem.Text);

            SE_ASC.IsChecked = false;
            SE_MC.IsChecked = false;
            SE_ASC.Enabled = false;
            SE_MC.Enabled = false;
            RadButtonRefreshYear.Enabled = true;

            if ((string)_trSecSa == "Solar Return")
            {
                SE_ASC.Enabled = true;
                SE_MC.Enabled = true;
            }

            // Solar Arc and Secondary shift the chart date to the year selected in
            // RadDropDownListSRYears, keeping month and day. For example, 4 May 1990 with year
            // 2024 selected gives a difference of 34 and the date 4 May 2024, while 29 February
            // moved to a non-leap year becomes 28 February. These modes also disable the Helio
            // option and clear DoneLoadedAspectsFile.
            if ((string)_trSecSa == "Solar Arc" | (string)_trSecSa == "Secondary")
            {
                int srYear = Conversions.ToInteger(RadDropDownListSRYears.SelectedItem.Text);
                DateTime currentChartDate = RadDateTimePickerChartDate.Value;
                int yearsDiff = checked(srYear - currentChartDate.Year);
                RadDateTimePickerChartDate.Value = RadDateTimePickerChartDate.Value.AddYears(yearsDiff);

                RadRadioButtonHelio.Enabled = false;

                if ((string)_trSecSa == "Solar Arc" | (string)_trSecSa == "Secondary")
                {
                    SE_ASC.Enabled = true;
                    SE_MC.Enabled = true;
                    astroGlobals.DoneLoadedAspectsFile = false;
                }

                // With the bi-wheel and the one-degree orb option both on, separation filtering is
                // turned on with an upper limit of 1.
                if (((string)_trSecSa == "Solar Arc" | (string)_trSecSa == "Secondary") && RadRadioButtonBiWheel.IsChecked && RadCheckBox1DegreeOrbSASec.IsChecked)
                {
                    RadCheckBoxSeparation.IsChecked = true;
                    RadSpinEditorHigherLimit.Value = 1m;
                }

                // If the bi-wheel is not showing, checking it hands the rebuild to
                // RadRadioButtonBiWheel_ToggleStateChanged and this handler returns.
                if (!RadRadioButtonBiWheel.IsChecked)
                {
                    RadRadioButtonBiWheel.IsChecked = true;
                    RadRadioButtonBiWheel.Enabled = true;
                    return;
                }
            }
            else if ((string)_trSecSa == "Transit" | (string)_trSecSa == "Solar Return")
            {
                RadRadioButtonHelio.Enabled = true;

                if (RadRadioButtonBiWheel.IsChecked && RadCheckBox1DegreeOrbSASec.IsChecked)
                {
                    RadCheckBoxSeparation.IsChecked = true;
                    RadSpinEditorHigherLimit.Value = 1m;
                }
            }

            Cursor = Cursors.WaitCursor;

            astroFinance.InstanceOflistOfNatalPositionResultsOnce.Clear();
            if (RadRadioButtonGeo.IsChecked == true)
            {
                astroGlobals.BoolHelioFlagOnce = true;
                _helio = false;
            }
            else
            {
                astroGlobals.BoolHelioFlagOnce = false;
                _helio = true;
            }

            // Natal is rebuilt with GetAstroDetailsOnLoad. Its fifth argument is true when the
            // single wheel is already showing and false otherwise; in the second case the
            // single-wheel button is then checked, which also runs its handler. Both paths restore
            // the pickers from the saved fields and disable the bi-wheel option.
            if ((string)_trSecSa == "Natal")
            {
                RadButtonRefreshYear.Enabled = false;

                if (RadRadioButton1Wheel.IsChecked)
                {
                    GetAstroDetailsOnLoad(DateTime.MinValue, false, Conversions.ToDate("00:00:00"), true, true, false);
                    RadDateTimePickerChartDate.Value = _chartDate;
                    RadTimePickerChartTime.Value = _chartTime;
                }
                else
                {
                    GetAstroDetailsOnLoad(DateTime.MinValue, false, Conversions.ToDate("00:00:00"), true, false, false);
                    RadDateTimePickerChartDate.Value = _chartDate;
                    RadTimePickerChartTime.Value = _chartTime;
                    RadRadioButton1Wheel.IsChecked = true;
                }

                RadRadioButtonHelio.Enabled = true;
                RadRadioButtonBiWheel.Enabled = false;
                ResetGridColumnGroupingAndSortingAndLayout();
                Cursor = Cursors.Default;
                return;
            }
            else if ((string)_trSecSa == "Transit" | (string)_trSecSa == "Solar Return")
            {
                RadRadioButtonBiWheel.Enabled = true;
                RadButtonRefreshYear_Click(this, null);

                ResetGridColumnGroupingAndSortingAndLayout();
                return;
            }

            GetAstroDetails(_chartDate, true, _chartTime, _chartHouseSystem);

            RadPanelAstro.Refresh();
            Cursor = Cursors.Default;
        }

        private void RadMenuItemAspctsSymbolsHelp_Click(object sender, EventArgs e)
        {
            MyProject.Forms.frmAspectsHelp.Show();
        }

        /// <summary>
        /// FromNewAstroChart is true only while Show runs. Show does not wait for the form to
        /// close, so the flag covers what the new form does during that call, which includes its
        /// Load handler the first time the form is shown.
        /// </summary>
        private void RadMenuItemNewChart_Click(object sender, EventArgs e)
        {
            astroGlobals.FromNewAstroChart = true;
            MyProject.Forms.frmAstroChartNew.Text = "New Chart - Data Entry";
            MyProject.Forms.frmAstroChartNew.Show();
            astroGlobals.FromNewAstroChart = false;
        }

        /// <summary>
        /// F1 opens the default help topic. CreateControl makes sure _hForm has a window handle
        /// before it is used as the parent of the help window.
        /// </summary>
        private void frmAstroChart_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                _hForm.CreateControl();
                Help.ShowHelp(_hForm, HelpProvider.HelpNamespace, @"topics\Default.htm");
            }
        }

        /// <summary>
        /// Repaints the chart so the paint code picks up the new state of the aspect lines
        /// checkbox.
        /// </summary>
        private void RadCheckBoxAspectLines_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            RadPanelAstro.Refresh();
        }

        private void RadMenuItemThisWindowAstroChart_Click(object sender, EventArgs e)
        {
            _hForm.CreateControl();
            Help.ShowHelp(_hForm, HelpProvider.HelpNamespace, @"topics\Astro Chart Window.htm");
        }

        private void RadMenuItemOverview_Click(object sender, EventArgs e)
        {
            _hForm.CreateControl();
            Help.ShowHelp(_hForm, HelpProvider.HelpNamespace, @"topics\MainMenu.htm");
        }

        /// <summary>
        /// The tooltip is supplied only while an item is selected; otherwise the tooltip text is
        /// left unset.
        /// </summary>
        private void ComboBoxHouseSystem_ToolTipTextNeeded(object sender, ToolTipTextNeededEventArgs e)
        {
            if (ComboBoxHouseSystem.SelectedItem != null)
            {
                e.ToolTipText = "House System";
            }
        }

        private void RadDropDownListDayMonthYears_ToolTipTextNeeded(object sender, ToolTipTextNeededEventArgs e)
        {
            if (RadDropDownListDayMonthYears.SelectedItem != null)
            {
                e.ToolTipText = "Days/Months etc";
            }
        }

        private void RadSpinEditorDays_ToolTipTextNeeded(object sender, ToolTipTextNeededEventArgs e)
        {
            e.ToolTipText = "Number of Days/Months etc";
        }

        private void RadTrackBarAstroSpeed_ToolTipTextNeeded(object sender, ToolTipTextNeededEventArgs e)
        {
            e.ToolTipText = "Animation Speed";
        }

        /// <summary>
        /// Errors from SaveLayout are shown to the user in a message box instead of reaching the
        /// menu event.
        /// </summary>
        private void RadMenuItemSaveAspectGridLayout_Click(object sender, EventArgs e)
        {
            try
            {
                SaveLayout();
            }
            catch (Exception ex)
            {
                Exception exc = ex;
                MessageBox.Show(exc.Message);
            }
        }
    }
}
