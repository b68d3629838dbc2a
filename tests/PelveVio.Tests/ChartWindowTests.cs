/*
 * Exercises the chart window end to end on a database that holds a single natal chart. It covers
 * opening, geocentric and heliocentric views, house systems, stepping and animating the date,
 * progressions, aspect filters, the exact-aspect search, event dates, Solar Return years, grid
 * layouts, printing, help and closing. Open seeds the chart through the main window and returns
 * the chart window. Close tears down what the test opened. WithChartWindow wraps each test body
 * between the two, so a thrown assertion still runs Close. Results are read from the window's
 * controls, from astroChartCalcs' position arrays, from the aspect grid's bound rows and from
 * rendered wheel pictures.
 */
using System;
using System.Data.SQLite;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;
using GARRITIX.PelveVio;
using GARRITIX.PelveVio.My;
using GARRITIX.PelveVio.TransitsToNatal;
using Telerik.WinControls.UI;
using Xunit;

namespace PelveVio.Tests
{
    public class ChartWindowTests
    {
        /// <summary>Opens the main window on a fresh database holding one natal chart (London, 21 Mar 1990 06:30 GMT), selects it and opens the chart window on it, as the View button would.</summary>
        internal static frmAstroChart Open()
        {
            var main = MainWindowTests.OpenMainWindow();
            Ui.Run(() =>
            {
                // The 27 placeholders are filled in column order: chart Alpha, Natal, 06:30:00 AM,
                // London, England, zone 0:00:00, 0°7' West, 51°30' North, Placidus, Geocentric,
                // Tropical, zone sign 0, LMT 0, Retain 1, AutoLoad 0, Europe/London, GMT.
                ChartWindow.Execute("INSERT INTO AstroChartsList (ChartName, ChartType, Date, TimeHours, TimeMinutes, TimeSeconds, TimeAMPM, Place, Location, ZoneHours, ZoneMinutes, ZoneSeconds, " +
                    "LongDegrees, LongMinutes, LongWestEast, LatDegrees, LatMinutes, LatNorthSouth, HouseSystem, CoordSystem, Zodiac, TimeZonePlusMinus, LMT, Retain, AutoLoad, TimeZoneName, TimeZoneAbbreviation) " +
                    "VALUES (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)",
                    "Alpha", "Natal", new DateTime(1990, 3, 21), 6, 30, 0, "AM", "London", "England", 0, 0, 0, 0, 7, "West", 51, 30, "North", "Placidus", "Geocentric", "Tropical", 0, 0, 1, 0, "Europe/London", "GMT");
                // The main window is closed and InstanceOfAstroMain emptied before the chart
                // window is shown on the first chart.
                main.Close();
                astroFinance.InstanceOfAstroMain.Clear();
            });
            return ChartWindow.Show(0);
        }

        /// <summary>Disposes the windows the chart window opened and closes the main window.</summary>
        internal static void Close()
        {
            ChartWindow.Close();
            // InstanceOfAstroMain is cleared after the chart windows close, so the next Open
            // starts with an empty list.
            Ui.Run(astroFinance.InstanceOfAstroMain.Clear);
        }

        static List<listOfNatalAspectsResultsOnce> Rows(frmAstroChart f)
        {
            // Each natal-aspect row's DataBoundItem is cast back to listOfNatalAspectsResultsOnce.
            // The new list does not follow later changes to the grid's rows, so snapshots taken
            // before and after a filter can be compared.
            return Ui.Run(() => f.RadGridViewNatalAspects.Rows.Select(r => (listOfNatalAspectsResultsOnce)r.DataBoundItem).ToList());
        }

        static void WithChartWindow(Action<frmAstroChart> act)
        {
            // Close runs in finally, so an assertion that throws inside the body still tears the
            // windows down.
            var f = Open();
            try { act(f); }
            finally { Close(); }
        }

        static void Mode(frmAstroChart f, string mode)
        {
            // Picks a mode by its display text. IndexOf gives -1 for text that is not in the list.
            Ui.Run(() => f.RadDropDownListTrSASecondary.SelectedIndex = f.RadDropDownListTrSASecondary.Items.Select(i => i.Text).ToList().IndexOf(mode));
            Ui.Pump();
        }

        static DateTime ChartDate(frmAstroChart f)
        {
            // Only the date part is returned, so tests compare days and ignore the time of day.
            return Ui.Run(() => f.RadDateTimePickerChartDate.Value.Date);
        }

        [Fact]
        public void OpensOnTheSelectedChartWithTheWheelAndBothAspectGrids()
        {
            WithChartWindow(f =>
            {
                Ui.Run(() =>
                {
                    Assert.Equal("frmAstroChart", f.Name);
                    Assert.Equal("Alpha", f.RadLabelChartName.Text);
                    Assert.Equal(new DateTime(1990, 3, 21), f.RadDateTimePickerChartDate.Value.Date);
                    Assert.Equal("London", f.RadLabelPlace.Text);
                });
                // More than five distinct pixel values shows that a wheel was drawn on the panel.
                Assert.True(WheelTests.Picture(f.RadPanelAstro).Distinct().Count() > 5);
                var rows = Rows(f);
                Assert.NotEmpty(rows);
                // Aspect values are 0, 60, 90, 120 or 180 degrees, or one of the negative codes
                // -100 and -200.
                Assert.All(rows, r => Assert.Contains(r.AspectText, new[] { 0d, 60, 90, 120, 180, -100, -200 }));
                // Each point shows the same degree text in every row.
                Assert.All(rows.Select(r => (r.TransitingPointNameorGlyph, r.TransitingPointText)).Concat(rows.Select(r => (r.NatalPointNameorGyph, r.NatalPointText))).GroupBy(p => p.Item1), g => Assert.Single(g.Distinct()));
                // The traditional grid must become visible with at least as many non-empty string
                // cells as there are aspect rows.
                Ui.Run(() => f.RadMenuItemTraditionalAspectGrid.PerformClick());
                Ui.Pump();
                Ui.Run(() =>
                {
                    Assert.True(f.RadGridViewAspects.Visible);
                    var cells = f.RadGridViewAspects.Rows.SelectMany(r => r.Cells.Cast<GridViewCellInfo>().Select(c => c.Value as string)).Where(v => !string.IsNullOrEmpty(v)).ToList();
                    Assert.True(cells.Count >= rows.Count);
                });
            });
        }

        [Fact]
        public void GeoHelioAndTheHouseSystemRecalculateTheWheel()
        {
            WithChartWindow(f =>
            {
                var geo = WheelTests.Picture(f.RadPanelAstro);
                // The geocentric Sun longitude is kept so that switching back to Geo can be shown
                // to restore it to six decimal places.
                var sun = Ui.Run(() => astroChartCalcs.PlanetsPositionsOnce[0, 0, 0, 0]);
                Ui.Run(() => f.RadRadioButtonHelio.IsChecked = true);
                Ui.Pump();
                var helio = WheelTests.Picture(f.RadPanelAstro);
                // Helio must change over 2000 pixels of the wheel and disable the SE_SUN_N
                // checkbox.
                Assert.True(WheelTests.Differing(geo, helio) > 2000);
                Ui.Run(() => Assert.False(f.SE_SUN_N.Enabled));
                Ui.Run(() => f.RadRadioButtonGeo.IsChecked = true);
                Ui.Pump();
                Assert.Equal(sun, Ui.Run(() => astroChartCalcs.PlanetsPositionsOnce[0, 0, 0, 0]), 6);
                var placidus = WheelTests.Picture(f.RadPanelAstro);
                // Moving from Placidus to Equal houses must change over 500 pixels.
                Ui.Run(() => f.ComboBoxHouseSystem.SelectedIndex = f.ComboBoxHouseSystem.Items.Select(i => i.Text).ToList().IndexOf("Equal"));
                Ui.Pump();
                Assert.True(WheelTests.Differing(placidus, WheelTests.Picture(f.RadPanelAstro)) > 500);
                // Each planet stands in the Equal house of its longitude: thirty degrees a house from the Ascendant.
                Ui.Run(() =>
                {
                    // House = 1 + floor(((longitude - Ascendant + 360) mod 360) / 30). Adding 360
                    // keeps the difference non-negative. A planet at 10° with the Ascendant at
                    // 340° is 30° past it, which gives 1 + 1 = house 2.
                    for (int p = 0; p < 10; p++)
                        Assert.Equal(1 + (int)((astroChartCalcs.PlanetsPositionsOnce[p, 0, 0, 0] - astroChartCalcs.AscmcOnce[0] + 360) % 360 / 30), (int)astroChartCalcs.PlanetsPositionsOnce[p, 0, 0, 1]);
                });
            });
        }

        [Fact]
        public void TransitsStepAndAnimateTheDateOnTheBiWheel()
        {
            WithChartWindow(f =>
            {
                Mode(f, "Transit");
                // Transit mode puts the chart date on this year's 21 March, the birthday.
                Assert.Equal(new DateTime(DateTime.Now.Year, 3, 21), ChartDate(f));
                var single = WheelTests.Picture(f.RadPanelAstro);
                Ui.Run(() => f.RadRadioButtonBiWheel.IsChecked = true);
                Ui.Pump();
                // Bi-wheel must redraw over 2000 pixels and enable Add Event Date.
                Assert.True(WheelTests.Differing(single, WheelTests.Picture(f.RadPanelAstro)) > 2000);
                Ui.Run(() => Assert.True(f.RadButtonAddEventDate.Enabled));
                var start = ChartDate(f);
                // Checking Next moves the date by one unit, a day here, before the next read. With
                // the unit set to Months, Previous then goes back one month from there.
                Ui.Run(() => f.RadToggleButtonNext.IsChecked = true);
                Assert.Equal(start.AddDays(1), ChartDate(f));
                Ui.Run(() => { f.RadDropDownListDayMonthYears.SelectedIndex = f.RadDropDownListDayMonthYears.Items.Select(i => i.Text).ToList().IndexOf("Months"); f.RadToggleButtonPrevious.IsChecked = true; });
                Assert.Equal(start.AddDays(1).AddMonths(-1), ChartDate(f));
                Ui.Run(() => f.RadDropDownListDayMonthYears.SelectedIndex = f.RadDropDownListDayMonthYears.Items.Select(i => i.Text).ToList().IndexOf("Days"));

                // A speed of 900 sets the timer interval to 100. With Plus checked, the pumping
                // that follows must carry the date more than two days on.
                Ui.Run(() => f.RadTrackBarAstroSpeed.Value = 900);
                Ui.Run(() => Assert.Equal(100, f.Timer1.Interval));
                start = ChartDate(f);
                Ui.Run(() => f.RadToggleButtonPlus.IsChecked = true);
                Ui.Pump(1500);
                Ui.Run(() => f.RadButtonStop.PerformClick());
                Ui.Pump(500);
                // After Stop, the date read here must not move during a further pause, and Plus
                // must be unchecked.
                var stopped = ChartDate(f);
                Assert.True(stopped > start.AddDays(2), stopped.ToString());
                Ui.Pump(500);
                Assert.Equal(stopped, ChartDate(f));
                Ui.Run(() => Assert.False(f.RadToggleButtonPlus.IsChecked));
                // Minus runs the same animation backwards and must end before the stopped date.
                Ui.Run(() => f.RadToggleButtonMinus.IsChecked = true);
                Ui.Pump(1500);
                Ui.Run(() => f.RadButtonStop.PerformClick());
                Ui.Pump(500);
                Assert.True(ChartDate(f) < stopped);

                var before = WheelTests.Picture(f.RadPanelAstro);
                // Checking Go To jumps to the picker's date. The toggle must uncheck itself
                // afterwards, and the wheel must change.
                Ui.Run(() => { f.RadDateTimePickerChartDate.Value = new DateTime(2000, 1, 1); f.RadToggleButtonGotoAstroDate.IsChecked = true; });
                Ui.Pump();
                Ui.Run(() => Assert.False(f.RadToggleButtonGotoAstroDate.IsChecked));
                var gone = WheelTests.Picture(f.RadPanelAstro);
                Assert.True(WheelTests.Differing(before, gone) > 500);
                // Going back to one wheel disables Add Event Date and changes over 2000 pixels.
                Ui.Run(() => f.RadRadioButton1Wheel.IsChecked = true);
                Ui.Pump();
                Ui.Run(() => Assert.False(f.RadButtonAddEventDate.Enabled));
                Assert.True(WheelTests.Differing(gone, WheelTests.Picture(f.RadPanelAstro)) > 2000);
            });
        }

        [Fact]
        public void SolarArcAndSecondaryProgressTheChartWithTheOneDegreeOrb()
        {
            WithChartWindow(f =>
            {
                var natalSun = Ui.Run(() => astroChartCalcs.PlanetsPositions[0, 0, 0, 0]);
                // Index 30 of the years list is 2020, since index 10 is 2000. Secondary mode takes
                // that year and turns on the bi-wheel.
                Ui.Run(() => f.RadDropDownListSRYears.SelectedIndex = 30);
                Mode(f, "Secondary");
                Ui.Run(() =>
                {
                    Assert.Equal(2020, f.RadDateTimePickerChartDate.Value.Year);
                    Assert.True(f.RadRadioButtonBiWheel.IsChecked);
                });
                // Thirty years on, the progressed Sun has moved about a degree a year.
                Assert.InRange(Ui.Run(() => astroChartCalcs.PlanetsPositionsProgressed[0, 0, 0, 0]) - natalSun, 28d, 31d);
                var secondary = WheelTests.Picture(f.RadPanelAstro);
                // Solar Arc must redraw the wheel, turn on the separation filter and set its upper
                // limit to 1, so every aspect row lies within one degree.
                Mode(f, "Solar Arc");
                Assert.True(WheelTests.Differing(secondary, WheelTests.Picture(f.RadPanelAstro)) > 500);
                Ui.Run(() =>
                {
                    Assert.True(f.RadCheckBoxSeparation.IsChecked);
                    Assert.Equal(1m, f.RadSpinEditorHigherLimit.Value);
                });
                Assert.All(Rows(f), r => Assert.InRange(r.Separation, 0d, 1d));
            });
        }

        static void Refresh(frmAstroChart f)
        {
            // In these tests, filter changes are applied by clicking Refresh and then pumping.
            Ui.Run(() => f.RadButtonRefresh.PerformClick());
            Ui.Pump();
        }

        [Fact]
        public void AspectFiltersChooseTheAspectsAndPointsInTheRecordGrid()
        {
            WithChartWindow(f =>
            {
                // The row count under the default filters is the baseline for the later counts.
                var all = Rows(f).Count;
                // Unticking 60 drops the 60° rows. All Above brings them back and restores the
                // full count.
                Ui.Run(() => f.RadCheckBox60.IsChecked = false);
                Refresh(f);
                Assert.DoesNotContain(Rows(f), r => r.AspectText == 60);
                Ui.Run(() => f.RadCheckBoxAllAbove.IsChecked = true);
                Refresh(f);
                Assert.Contains(Rows(f), r => r.AspectText == 60);
                Assert.Equal(all, Rows(f).Count);

                // With All Above off and 60 still unticked, only rows with negative aspect codes
                // remain. All 15 Degree Aspects then restores the full count.
                Ui.Run(() => f.RadCheckBoxAllAbove.IsChecked = false);
                Refresh(f);
                Assert.All(Rows(f), r => Assert.True(r.AspectText < 0));
                Ui.Run(() => f.RadCheckBoxAll15DegreeAspects.IsChecked = true);
                Refresh(f);
                Assert.Equal(all, Rows(f).Count);
                Ui.Run(() => { f.RadCheckBoxAll15DegreeAspects.IsChecked = false; f.RadCheckBoxAllAbove.IsChecked = true; });

                // Separation limited to 2 must leave some rows, each with a separation between 0
                // and 2.
                Ui.Run(() => { f.RadCheckBoxSeparation.IsChecked = true; f.RadSpinEditorHigherLimit.Value = 2; });
                Refresh(f);
                Assert.NotEmpty(Rows(f));
                Assert.All(Rows(f), r => Assert.InRange(r.Separation, 0d, 2d));
                Ui.Run(() => f.RadCheckBoxSeparation.IsChecked = false);

                // Toggling All Point 1 on and off before ticking SE_SUN_N must leave the Sun
                // glyph, get_planet_font2(0), as the only transiting point.
                Ui.Run(() => { f.RadCheckBoxAllPoint1.IsChecked = true; f.RadCheckBoxAllPoint1.IsChecked = false; f.SE_SUN_N.IsChecked = true; });
                Refresh(f);
                var sun = GARRITIX.PelveVio.CalcSelectedAspects.calcSelectedAspects.get_planet_font2(0);
                Assert.NotEmpty(Rows(f));
                Assert.All(Rows(f), r => Assert.Equal(sun, r.TransitingPointNameorGlyph));
                // The same is done on the natal side with All Point 2 and SunCheckBox, after All
                // Point 1 is ticked again.
                Ui.Run(() => { f.RadCheckBoxAllPoint1.IsChecked = true; f.RadCheckBoxAllPoint2.IsChecked = true; f.RadCheckBoxAllPoint2.IsChecked = false; f.SunCheckBox.IsChecked = true; });
                Refresh(f);
                Assert.All(Rows(f), r => Assert.Equal(sun, r.NatalPointNameorGyph));
            });
        }

        [Fact]
        public void HardTraditionalAndNoOuterPlanetFilters()
        {
            WithChartWindow(f =>
            {
                // Hard mode keeps 0, 45, 90, 135 and 180 plus the two negative codes.
                Ui.Run(() => { f.RadCheckBoxAllAbove.IsChecked = true; f.RadRadioButtonHard.IsChecked = true; });
                Refresh(f);
                Assert.NotEmpty(Rows(f));
                Assert.All(Rows(f), r => Assert.Contains(r.AspectText, new[] { 0d, 45, 90, 135, 180, -100, -200 }));
                // Glyphs of planet indices 7, 8 and 9, which No Outer Planet must keep out of the
                // natal column.
                var outer = new[] { 7, 8, 9 }.Select(p => GARRITIX.PelveVio.CalcSelectedAspects.calcSelectedAspects.get_planet_font2(p)).ToList();
                Ui.Run(() => f.RadCheckBoxNoOuterPlanet.IsChecked = true);
                Refresh(f);
                Assert.All(Rows(f), r => Assert.DoesNotContain(r.NatalPointNameorGyph, outer));
                // Traditional trades 45 and 135 for 60 and 120. The outer-planet filter stays on,
                // and at least one 60 or 120 row must appear.
                Ui.Run(() => f.RadRadioButtonTraditional.IsChecked = true);
                Refresh(f);
                Assert.All(Rows(f), r => Assert.Contains(r.AspectText, new[] { 0d, 60, 90, 120, 180, -100, -200 }));
                Assert.All(Rows(f), r => Assert.DoesNotContain(r.NatalPointNameorGyph, outer));
                Assert.Contains(Rows(f), r => r.AspectText == 60 || r.AspectText == 120);
            });
        }

        [Fact]
        public void ApplyingOnlyAndSeparatingOnlyKeepOneKindOfAspect()
        {
            WithChartWindow(f =>
            {
                var all = Rows(f);
                // Clicking Separating Only while it is unchecked checks Applying Only instead, and
                // clicking Applying Only then swaps the checks back. Applying rows have no "]" and
                // separating rows no ":". Together the two lists must account for every row.
                Ui.Run(() => f.RadMenuItemSeparatingOnly.PerformClick());
                Refresh(f);
                var applying = Rows(f);
                Ui.Run(() => Assert.True(f.RadMenuItemApplyingOnly.IsChecked && !f.RadMenuItemSeparatingOnly.IsChecked));
                Ui.Run(() => f.RadMenuItemApplyingOnly.PerformClick());
                Refresh(f);
                var separating = Rows(f);
                Ui.Run(() => Assert.True(!f.RadMenuItemApplyingOnly.IsChecked && f.RadMenuItemSeparatingOnly.IsChecked));
                Assert.NotEmpty(applying);
                Assert.NotEmpty(separating);
                Assert.All(applying, r => Assert.DoesNotContain("]", r.SeparationString));
                Assert.All(separating, r => Assert.DoesNotContain(":", r.SeparationString));
                Assert.Equal(all.Count, applying.Count + separating.Count);
            });
        }

        [Fact]
        public void ExactAspectFindsTheMoonContraParallelToNatalVenusWithinTenDays()
        {
            WithChartWindow(f =>
            {
                // Messages are cleared so that the search's single message can be matched to
                // SRdate's text.
                Ui.Messages.Clear();
                Ui.Run(() => f.RadButtonGetExactAspect.PerformClick());
                var exact = astroGlobals.SRdate;
                Assert.Equal(exact.ToString(), Assert.Single(Ui.Messages));
                Assert.InRange(exact, new DateTime(1990, 3, 11), new DateTime(1990, 4, 1));
                // swe_julday takes the hour as a decimal, so 14:30:36 gives 14.51, and the final 1
                // selects the Gregorian calendar. At that Julian day, GetPlanetDecl(jd, 1) and
                // natal PlanetsPositionsRect[3,1,0] must agree in size to one decimal place. Signs
                // are dropped because a contra-parallel has them opposite.
                var jd = NativeMethods.swe_julday(exact.Year, exact.Month, exact.Day, exact.Hour + exact.Minute / 60d + exact.Second / 3600d, 1);
                Assert.Equal(Math.Abs(astroChartCalcs.PlanetsPositionsRect[3, 1, 0]), Math.Abs(GARRITIX.PelveVio.CalcSelectedAspects.calcSelectedAspects.GetPlanetDecl(jd, 1)), 1);
            });
            // A later search with no hit shows no date rather than the one found above.
            var pisces = ChartWindow.Open(2);
            try
            {
                // Clearing again keeps the first chart's date out of the second chart's check.
                Ui.Messages.Clear();
                Ui.Run(() => pisces.RadButtonGetExactAspect.PerformClick());
                Assert.Equal("00:00:00", Assert.Single(Ui.Messages));
            }
            finally
            {
                ChartWindow.Close();
            }
        }

        [Fact]
        public void AddEventDateSavesTheChartDateAndEventNextReturnsToIt()
        {
            WithChartWindow(f =>
            {
                Mode(f, "Transit");
                // The event date is set through Go To in transit bi-wheel mode, where Add Event
                // Date is enabled.
                Ui.Run(() => { f.RadRadioButtonBiWheel.IsChecked = true; f.RadDateTimePickerChartDate.Value = new DateTime(2012, 9, 1); f.RadToggleButtonGotoAstroDate.IsChecked = true; });
                Ui.Run(() => f.RadButtonAddEventDate.PerformClick());
                // The AstroEvents table must hold exactly one row: chart record 1, the chart date,
                // the natal time 6:30 and Transit as the chart type.
                using (var con = new SQLiteConnection(astroGlobals.AcPersonalConnString))
                {
                    con.Open();
                    var reader = new SQLiteCommand("select RecordAstroListFkID, EventDate, EventTime, EventChartType from AstroEvents", con).ExecuteReader();
                    Assert.True(reader.Read());
                    Assert.Equal(1, Convert.ToInt32(reader[0]));
                    Assert.Equal(new DateTime(2012, 9, 1), Convert.ToDateTime(reader[1]));
                    Assert.Equal("6:30", reader[2]);
                    Assert.Equal("Transit", reader[3]);
                    Assert.False(reader.Read());
                }
                // The date is moved away first, so that reaching the saved date again can only
                // come from Event Next.
                Ui.Run(() => { f.RadDateTimePickerChartDate.Value = new DateTime(2001, 5, 5); f.RadToggleButtonGotoAstroDate.IsChecked = true; });
                Ui.Run(() => f.RadMenuItemOpenMiniEventManager.PerformClick());
                Ui.Pump();
                // The mini event manager must list exactly one event, which is selected before
                // Event Next.
                Ui.Run(() => Assert.Single(astroFinance.NewAstroEventsInstance).Selected = true);
                Ui.Run(() => f.RadButtonEventNext.PerformClick());
                Ui.Pump();
                Assert.Equal(new DateTime(2012, 9, 1), ChartDate(f));
            });
        }

        [Fact]
        public void SolarReturnYearsListTheHundredYearsFromBirthAndRefreshMovesTheChart()
        {
            WithChartWindow(f =>
            {
                Ui.Run(() =>
                {
                    // The list holds 100 years from birth. Index 10 is 2000, so index 0 is 1990,
                    // and the current year is preselected.
                    Assert.Equal(100, f.RadDropDownListSRYears.Items.Count);
                    Assert.Equal(DateTime.Now.Year.ToString(), f.RadDropDownListSRYears.Text);
                    Assert.Equal("2000", f.RadDropDownListSRYears.Items[10].Text);
                });
                Mode(f, "Solar Return");
                // Refresh Year applies the chosen year while in Solar Return mode.
                Ui.Run(() => { f.RadDropDownListSRYears.SelectedIndex = 10; f.RadButtonRefreshYear.PerformClick(); });
                Ui.Pump();
                Assert.Equal(2000, ChartDate(f).Year);
            });
        }

        [Fact]
        public void AspectGridLayoutIsSavedAsXmlAndLoadedBack()
        {
            var file = Path.Combine(Path.GetTempPath(), "chartjobs-layout.xml");
            var other = Path.Combine(Path.GetTempPath(), "chartjobs-other.xml");
            // The file is deleted first, so the save must create it again.
            File.Delete(file);
            WithChartWindow(f =>
            {
                Ui.Run(() => { Ui.AnswerNextFileDialog(file); f.RadMenuItemSaveAspectGridLayout.PerformClick(); });
                // The saved XML's root Text attribute names the grid the layout belongs to.
                Assert.Equal("Aspects Grid - Astro Chart", System.Xml.Linq.XDocument.Load(file).Root.Attribute("Text").Value);
                Ui.Run(() => { Ui.AnswerNextFileDialog(file); f.RadMenuItemLoadAspectGridLayout.PerformClick(); });
                Ui.Run(() =>
                {
                    Assert.True(f.RadCheckBoxDIUseLayout.IsChecked);
                    // Loading ticks Use Layout, and the status bar shows the file name without
                    // folder or extension.
                    Assert.Equal("chartjobs-layout", f.RadStatusBarPanelElementFile.Text);
                });
                // A layout whose root Text names another grid is refused with one message and
                // leaves Use Layout unticked.
                File.WriteAllText(other, "<RadGridView Text=\"Speculum\" />");
                Ui.Messages.Clear();
                Ui.Run(() => { Ui.AnswerNextFileDialog(other); f.RadMenuItemLoadAspectGridLayout.PerformClick(); });
                Assert.StartsWith("This layout file is not for this Grid", Assert.Single(Ui.Messages));
                Ui.Run(() => Assert.False(f.RadCheckBoxDIUseLayout.IsChecked));
            });
            File.Delete(file);
            File.Delete(other);
        }

        [Fact]
        public void PrintChartPrintsTheWindowAndPrintAspectGridPreviewsItsPages()
        {
            WithChartWindow(f =>
            {
                string dialog = null;
                // Splits each /etc/passwd line on ':' and takes field 5 of the current user's
                // entry.
                string pdfs = Path.Combine(File.ReadLines("/etc/passwd").Select(l => l.Split(':')).First(u => u[0] == Environment.UserName)[5], "PDF");
                // A second of slack before the click, so a PDF stamped in the same second still
                // counts.
                var start = DateTime.UtcNow.AddSeconds(-1);
                // While the print command's dialog is open, each tick looks for a visible form
                // whose type is nested in CommonDialog. It records that form's title and presses
                // its accept button.
                var timer = Ui.Run(() => new Timer { Interval = 100 });
                timer.Tick += (o, e) =>
                {
                    var form = Application.OpenForms.Cast<Form>().FirstOrDefault(d => d.Visible && d.GetType().DeclaringType == typeof(CommonDialog));
                    if (form == null) return;
                    dialog = form.Text;
                    form.AcceptButton.PerformClick();
                };
                Ui.Run(timer.Start);
                Ui.Run(() => f.RadMenuItemPrintChart.PerformClick());
                Ui.Run(timer.Dispose);
                Assert.Equal("Print", dialog);
                // Both table layout panels must be visible again after printing.
                Ui.Run(() => Assert.True(f.TableLayoutPanel2.Visible && f.TableLayoutPanel10.Visible));
                // cups-pdf writes the page a little later into the printing user's ~/PDF (the home from passwd); a blank page is under 10 kB.
                Assert.True(SpinWait.SpinUntil(() => Directory.Exists(pdfs) && Directory.GetFiles(pdfs).Any(p => File.GetLastWriteTimeUtc(p) > start && new FileInfo(p).Length > 50000), 30000));

                object document = null;
                // This timer closes the print preview as soon as it appears and keeps its
                // document. The document must belong to the natal aspects grid and give at least
                // one preview page.
                var closer = Ui.Run(() => new Timer { Interval = 100 });
                closer.Tick += (o, e) =>
                {
                    var preview = Application.OpenForms.OfType<PrintPreviewDialog>().FirstOrDefault(d => d.Visible);
                    if (preview == null) return;
                    document = preview.Document;
                    preview.Close();
                };
                Ui.Run(closer.Start);
                Ui.Run(f.RadMenuItemPrintAspectGrid.PerformClick);
                Ui.Run(closer.Dispose);
                Assert.Same(f.RadGridViewNatalAspects, ((RadPrintDocument)document).AssociatedObject);
                Ui.Run(() => Assert.NotEmpty(Ui.PreviewPages((RadPrintDocument)document)));
            });
        }

        [Fact]
        public void HelpItemsAskForTheirTopicAndCloseAndExitCloseTheWindows()
        {
            WithChartWindow(f =>
            {
                Ui.Messages.Clear();
                // Each help item adds a message naming its topic page, in click order.
                Ui.Run(() => { f.RadMenuItemThisWindowAstroChart.PerformClick(); f.RadMenuItemFAQ.PerformClick(); });
                Ui.Pump();
                Assert.Equal(2, Ui.Messages.Count);
                Assert.Contains(@"topics\Astro Chart Window.htm", Ui.Messages[0]);
                Assert.Contains(@"topics\Astro Chart Window FAQ.htm", Ui.Messages[1]);

                // Aspects help and the mini event manager are opened so that Close can be seen to
                // shut them along with the chart window.
                Ui.Run(() => { f.RadMenuItemAspctsSymbolsHelp.PerformClick(); f.RadMenuItemOpenMiniEventManager.PerformClick(); });
                Ui.Run(() => Assert.True(astroFinance.IsFormOpenG("frmAspectsHelp")));
                Ui.Run(() => f.RadButtonClose.PerformClick());
                Ui.Pump();
                Ui.Run(() =>
                {
                    Assert.False(astroFinance.IsFormOpenG("frmAspectsHelp"));
                    Assert.False(astroFinance.IsFormOpenG("frmAstroEventsManagerMini"));
                    Assert.False(astroFinance.IsFormOpenG("frmAstroChart"));
                    // The chart window is shown again so that its Exit button can be checked.
                    // Afterwards no frmAstroMain may be open.
                    MyProject.Forms.frmAstroChart.Show();
                });
                Ui.Pump();
                Ui.Run(() => MyProject.Forms.frmAstroChart.RadButtonExitAC.PerformClick());
                Ui.Pump();
                Ui.Run(() => Assert.False(astroFinance.IsFormOpenG("frmAstroMain")));
            });
        }
    }
}
