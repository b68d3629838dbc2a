/*
 * Drives the astrology program's main window and the dialogs it opens, end to end. Every test
 * calls Start, which rebuilds the personal SQLite database, seeds preferences and natal charts,
 * and shows the main form. The test then works its buttons, menus and handlers and checks the
 * form's state, the calculated planet positions, the drawn pixels and the rows in the tables. Sql
 * opens its own connection on each call, so a test can read back what the form wrote or change
 * rows underneath it. The forms are default instances from MyProject.Forms, and the calculation
 * results are global. Stop closes the window and empties astroFinance's main-form list, so the
 * next Start begins with a new window.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using GARRITIX.PelveVio;
using GARRITIX.PelveVio.My;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Xunit;

namespace PelveVio.Tests
{
    /// <summary>The main window's jobs, and those of the forms behind the licence gate that it opens.</summary>
    public class MainJobsTests
    {
        /// <summary>A natal chart at London with no time-zone question: name, yyyy-MM-dd date, hours, minutes, AM/PM, retained, auto load.</summary>
        private static object[] Chart(string name, string date, int hours, int minutes, string ampm, int retain, int autoLoad)
        {
            // The order matches Start's insert, which takes @0 to @6 by position: name, date,
            // hours, minutes, AM/PM, retain, auto load. The yyyy-MM-dd form is an ISO date that
            // DateTime.Parse reads.
            return new object[] { name, DateTime.Parse(date), hours, minutes, ampm, retain, autoLoad };
        }

        /// <summary>
        /// Runs one statement and returns ExecuteScalar's result: the first column of the first
        /// row, or null when there is none, as for UPDATE and INSERT. SQLite hands integers back as
        /// Int64, which is why callers compare counts with 2L and colours with a long cast.
        /// </summary>
        private static object Sql(string text, params object[] values)
        {
            using (var connection = new SQLiteConnection(astroGlobals.AcPersonalConnString))
            using (var command = new SQLiteCommand(text, connection))
            {
                // Values are bound by position as @0, @1 and so on, so Sql("… WHERE A = @0 AND B =
                // @1", a, b) binds a and then b; text without placeholders takes no values.
                for (int i = 0; i < values.Length; i++) command.Parameters.AddWithValue("@" + i, values[i]);
                // The connection is opened only after binding and is closed by the using blocks,
                // so no connection stays open between calls.
                connection.Open();
                return command.ExecuteScalar();
            }
        }

        /// <summary>Starts the main window on a fresh database holding the given charts, after the given preference changes.</summary>
        private static frmAstroMain Start(string preferences, params object[][] charts)
        {
            // Cleared first, so that a test's checks on Ui.Messages, such as the absence of any
            // text starting with "Incorrect", cover only this start and the test itself.
            Ui.Messages.Clear();
            Ui.Run(() =>
            {
                // The file is deleted and made again by Program.CreateDatabase, so each test
                // starts with only the rows CreateDatabase writes and no charts left by an earlier
                // test.
                if (File.Exists(astroGlobals.AcPersonalDbFile)) File.Delete(astroGlobals.AcPersonalDbFile);
                Program.CreateDatabase();
                // Emptied before the main form is taken, as Stop also does, so no window from an
                // earlier test stays in the list.
                astroFinance.InstanceOfAstroMain.Clear();
                // preferences is raw SQL for the SET clause, for example "GeneralDateFormat = 2,
                // Theme = 'Office2013Dark'". With no WHERE it changes every row of
                // UserPreferences, while null leaves the created values as they are.
                if (preferences != null) Sql("UPDATE UserPreferences SET " + preferences);
                // Each chart fills @0 to @6 and the rest of the row is fixed: London at 0°7′ West
                // and 51°30′ North, zone 0 with the plus sign, Placidus, geocentric, tropical,
                // Europe/London and AlwaysUseTZ 1. A test that wants the time-zone question must
                // therefore change ZoneHours and AlwaysUseTZ itself.
                foreach (var chart in charts)
                    Sql("INSERT INTO AstroChartsList (ChartName, ChartType, Date, TimeHours, TimeMinutes, TimeSeconds, TimeAMPM, Place, Location, ZoneHours, ZoneMinutes, ZoneSeconds, TimeZonePlusMinus, " +
                        "LongDegrees, LongMinutes, LongWestEast, LatDegrees, LatMinutes, LatNorthSouth, HouseSystem, CoordSystem, Zodiac, LMT, Retain, AutoLoad, TimeZoneName, TimeZoneAbbreviation, AlwaysUseTZ) " +
                        "VALUES (@0, 'Natal', @1, @2, @3, 0, @4, 'London', 'England', 0, 0, 0, 1, 0, 7, 'West', 51, 30, 'North', 'Placidus', 'Geocentric', 'Tropical', 0, @5, @6, 'Europe/London', 'GMT', 1)", chart);
            });
            // The form is taken only after the database holds its charts and preferences, because
            // the start-up tests expect them to be listed and applied as soon as Show returns.
            var main = Ui.Run(() => MyProject.Forms.frmAstroMain);
            // The start-up tests check the database, the listed charts and the auto-load chart's
            // calculation right after this, so all of that hangs on showing the form.
            Ui.Run(main.Show);
            Ui.Pump();
            return main;
        }

        private static void Stop(frmAstroMain main)
        {
            Ui.Run(() =>
            {
                // The exit test finds that MyProject.Forms hands out a different frmAstroMain once
                // the window has been closed, and that is how the next Start gets a window of its
                // own.
                main.Close();
                // Cleared after the close as well as in Start, so nothing from this test stays in
                // astroFinance's list even if no further Start runs.
                astroFinance.InstanceOfAstroMain.Clear();
            });
        }

        /// <summary>Calls the handler a control or menu item is wired to, as its click does.</summary>
        private static void Handler(object form, string name)
        {
            // Finds the handler by name among the non-public instance methods and passes the form
            // itself as the sender, with EventArgs.Empty. A misspelt name makes GetMethod return
            // null, so Invoke throws NullReferenceException. An exception inside the handler
            // arrives wrapped in TargetInvocationException.
            Ui.Run(() => form.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty }));
        }

        private static string[] ListedCharts(frmAstroMain main)
        {
            // Names are read in the grid's row order, so comparing them with an expected array
            // checks the order as well as the content.
            return Ui.Run(() => main.RadListViewAstroCharts.Rows.Select(r => (string)r.Cells["ChartName"].Value).ToArray());
        }

        private static void SelectRow(frmAstroMain main, string chartName)
        {
            Ui.Run(() =>
            {
                var grid = main.RadListViewAstroCharts;
                // First throws InvalidOperationException when no row has that name, so a chart
                // that is not listed fails the test here instead of leaving nothing selected.
                var row = grid.Rows.First(r => (string)r.Cells["ChartName"].Value == chartName);
                // The selection is cleared first, so only the chosen row is selected when the
                // handler runs.
                grid.ClearSelection();
                row.IsCurrent = true;
                row.IsSelected = true;
                // The cell-click handler is called directly, as for a click in the row's ChartName
                // cell, with null as the third argument. The tests then find the chart calculated,
                // or the time-zone question asked for a chart whose zone was changed.
                typeof(frmAstroMain).GetMethod("RadListViewAstroCharts_CellClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(main, new object[] { grid, new GridViewCellEventArgs(row, grid.Columns["ChartName"], null) });
            });
            Ui.Pump();
        }

        /// <summary>How many pixels of the control are clearly coloured (neither white, grey nor black).</summary>
        private static int ColouredPixels(Control control)
        {
            return Ui.Run(() =>
            {
                // Works at the control's current size. DrawToBitmap renders the control into the
                // bitmap itself, so other windows covering it on screen do not change the count.
                using (var bitmap = new Bitmap(control.Width, control.Height))
                {
                    control.DrawToBitmap(bitmap, new Rectangle(0, 0, control.Width, control.Height));
                    int count = 0;
                    for (int y = 0; y < bitmap.Height; y++)
                        for (int x = 0; x < bitmap.Width; x++)
                        {
                            var c = bitmap.GetPixel(x, y);
                            // A pixel counts when its strongest and weakest channels differ by
                            // more than 80. Pure red (255, 0, 0) gives 255 and counts, mid grey
                            // (128, 128, 128) gives 0, and a pale tint (200, 180, 170) gives 30,
                            // so white, black, greys and faint tints are left out.
                            if (Math.Max(c.R, Math.Max(c.G, c.B)) - Math.Min(c.R, Math.Min(c.G, c.B)) > 80) count++;
                        }
                    return count;
                }
            });
        }

        /// <summary>
        /// Returns the colour 10 pixels in from the panel's lower right corner, which the tests
        /// take as the chart's background. The panel must be at least 10 pixels wide and high, or
        /// GetPixel throws ArgumentOutOfRangeException.
        /// </summary>
        private static Color PanelCorner(frmAstroMain main)
        {
            return Ui.Run(() =>
            {
                var panel = main.PanelAstroMain;
                using (var bitmap = new Bitmap(panel.Width, panel.Height))
                {
                    panel.DrawToBitmap(bitmap, new Rectangle(0, 0, panel.Width, panel.Height));
                    return bitmap.GetPixel(panel.Width - 10, panel.Height - 10);
                }
            });
        }

        [Fact]
        public void StartChecksTheDatabaseAndListsTheRetainedAndAutoLoadCharts()
        {
            // The three charts cover the three start-up cases: retained only, auto load only, and
            // neither.
            var main = Start(null, Chart("Kept", "1980-05-17", 3, 25, "PM", 1, 0), Chart("Millennium", "2000-01-01", 12, 0, "AM", 0, 1), Chart("Stored", "1990-01-01", 10, 0, "AM", 0, 0));
            try
            {
                // The test expects nothing starting with "Incorrect", meaning the start-up check
                // accepted the newly created database.
                Assert.DoesNotContain(Ui.Messages, m => m.StartsWith("Incorrect"));
                // Only the retained chart and the auto-load chart are listed, in that order; the
                // stored chart with neither flag stays out.
                Assert.Equal(new[] { "Kept", "Millennium" }, ListedCharts(main));
                Ui.Run(() =>
                {
                    // The auto-load chart is the one made current, and it is the one whose Sun
                    // position is checked below.
                    Assert.Equal("Millennium", main.RadListViewAstroCharts.CurrentRow.Cells["ChartName"].Value);
                    // The auto-load chart is calculated: the Sun at noon UT on 1 January 2000 stands at 280.37°.
                    Assert.InRange(astroChartCalcs.PlanetsPositions[0, 0, 0, 0], 280.36, 280.38);
                });
            }
            finally
            {
                Stop(main);
            }
        }

        [Fact]
        public void StartAppliesTheSavedThemeAndOptions()
        {
            // Win32 colours are laid out as 0x00BBGGRR, so AstroChartBackgroundColour 255 means
            // red 255, green 0 and blue 0, which PanelCorner must read back as Color.Red.
            var main = Start("Theme = 'Office2013Dark', NatalAspectsShowAspectsLines = 0, BoolAutoLoadMostRecentFile = 1, AstroChartBackgroundColour = 255, NatalAspectsOrbMajorAspects = 6.5, GeneralDateFormat = 2",
                Chart("Millennium", "2000-01-01", 12, 0, "AM", 0, 1));
            try
            {
                Ui.Run(() =>
                {
                    // The saved theme must reach both the application as a whole and the main
                    // menu.
                    Assert.Equal("Office2013Dark", ThemeResolutionService.ApplicationThemeName);
                    Assert.Equal("Office2013Dark", main.RadMenuMain.ThemeName);
                    // NatalAspectsShowAspectsLines 0 unchecks the aspect-lines box and
                    // BoolAutoLoadMostRecentFile 1 checks the auto-load-MRU element, while the orb
                    // and the date format are copied into astroGlobals.
                    Assert.False(main.RadCheckBoxAspectLines.IsChecked);
                    Assert.True(main.RadCheckBoxElementAutoLoadMRU.IsChecked);
                    Assert.Equal(6.5d, astroGlobals.MajorAspectsOrb);
                    Assert.Equal(2, astroGlobals.DateFormatForGeneralDisplay);
                });
                Assert.Equal(Color.Red.ToArgb(), PanelCorner(main).ToArgb());
            }
            finally
            {
                Stop(main);
            }
        }

        [Fact]
        public void SelectingAChartCalculatesItGeoAndHelioWithColouredGlyphsAndAspectLines()
        {
            // Neither chart is set to auto load, so the calculation checked below follows from the
            // selection.
            var main = Start(null, Chart("Kept", "1980-05-17", 3, 25, "PM", 1, 0), Chart("Millennium", "2000-01-01", 12, 0, "AM", 1, 0));
            try
            {
                // Stored an hour ahead of GMT: asked, "No" keeps the looked-up hour 0 and the chart is calculated with it.
                Sql("UPDATE AstroChartsList SET ZoneHours = 1, AlwaysUseTZ = 0 WHERE ChartName = 'Millennium'");
                // The answer is queued before SelectRow because the question is asked inside the
                // click handler that SelectRow calls.
                Ui.Answers.Enqueue(DialogResult.No);
                SelectRow(main, "Millennium");
                Assert.Equal("0 2", Sql("SELECT ZoneHours || ' ' || AlwaysUseTZ FROM AstroChartsList WHERE ChartName = 'Millennium'"));
                // Each aspect is flattened to one string of its aspect, transiting-point and
                // natal-point text, so the geocentric and heliocentric lists can be compared with
                // plain equality.
                var geoAspects = Ui.Run(() => astroFinance.NewaddlistOfNatalAspectsResults.Select(a => a.AspectText + a.TransitingPointText + a.NatalPointText).ToList());
                Ui.Run(() => Assert.InRange(astroChartCalcs.PlanetsPositions[0, 0, 0, 0], 280.36, 280.38));
                Assert.NotEmpty(geoAspects);

                // Checking Helio recalculates the current chart. The flag turning false and the
                // changed aspect list show that the heliocentric calculation ran.
                Ui.Run(() => main.RadRadioButtonHelio.IsChecked = true);
                var helioAspects = Ui.Run(() => astroFinance.NewaddlistOfNatalAspectsResults.Select(a => a.AspectText + a.TransitingPointText + a.NatalPointText).ToList());
                Ui.Run(() => Assert.False(astroGlobals.BoolGeoHelioFlag));
                Assert.NotEmpty(helioAspects);
                Assert.NotEqual(geoAspects, helioAspects);
                // Geocentric is restored before the pixel counts, so all three drawings compared
                // are of the same geocentric chart.
                Ui.Run(() => main.RadRadioButtonGeo.IsChecked = true);

                // The three counts must fall strictly: coloured glyphs with lines, then plain
                // glyphs with lines, then plain glyphs alone. Turning off glyph colours, and then
                // the aspect lines, must each take clearly coloured pixels away.
                var colouredWithLines = ColouredPixels(main.PanelAstroMain);
                Ui.Run(() => main.RadCheckBoxColourAstroGlyphs.IsChecked = false);
                var plainWithLines = ColouredPixels(main.PanelAstroMain);
                Ui.Run(() => main.RadCheckBoxAspectLines.IsChecked = false);
                var plain = ColouredPixels(main.PanelAstroMain);
                // The failure message shows the three counts in that order.
                Assert.True(colouredWithLines > plainWithLines && plainWithLines > plain, colouredWithLines + " > " + plainWithLines + " > " + plain);
            }
            finally
            {
                Stop(main);
            }
        }

        [Fact]
        public void RetainAutoLoadRemoveAndTheListsContextMenuChangeTheListAndTheDatabase()
        {
            // One chart is retained and the other auto-loads, so both are listed and each action
            // below has an effect that can be seen.
            var main = Start(null, Chart("Kept", "1980-05-17", 3, 25, "PM", 1, 0), Chart("Millennium", "2000-01-01", 12, 0, "AM", 0, 1));
            try
            {
                // The row is chosen again before each click, so every button and menu item acts
                // while that chart is selected.
                SelectRow(main, "Kept");
                // The button clears Retain from 1 to 0 and the context menu item sets it back to
                // 1, so both toggle the same flag.
                Ui.Run(main.RadButtonRetain.PerformClick);
                Assert.Equal(0, Convert.ToInt32(Sql("SELECT Retain FROM AstroChartsList WHERE ChartName = 'Kept'")));
                SelectRow(main, "Kept");
                Ui.Run(main.RadMenuItemRetain.PerformClick);
                Assert.Equal(1, Convert.ToInt32(Sql("SELECT Retain FROM AstroChartsList WHERE ChartName = 'Kept'")));

                // Written straight into StockChartList with AutoLoad 1, so the check after the
                // button can see that mark removed.
                Sql("INSERT INTO StockChartList (StockName, StockTableName, AutoLoad, Retain) VALUES ('Stock', 'StockData', 1, 0)");
                SelectRow(main, "Kept");
                Ui.Run(main.RadButtonAutoLoad.PerformClick);
                // group_concat over the rows with AutoLoad = 1 gives exactly "Kept" only when it
                // is the single marked chart, so the mark it replaced is gone.
                Assert.Equal("Kept", Sql("SELECT group_concat(ChartName) FROM AstroChartsList WHERE AutoLoad = 1"));
                // One chart of either kind auto-loads: the financial one is no longer marked.
                Assert.Equal(0L, Sql("SELECT count(*) FROM StockChartList WHERE AutoLoad = 1"));
                SelectRow(main, "Millennium");
                // The context menu item moves the mark back in the same way.
                Ui.Run(main.RadMenuItemAutoLoad.PerformClick);
                Assert.Equal("Millennium", Sql("SELECT group_concat(ChartName) FROM AstroChartsList WHERE AutoLoad = 1"));

                SelectRow(main, "Millennium");
                // The auto-load chart cannot be removed: the refusal text is expected, and the
                // chart is still listed at the end.
                Ui.Run(main.RadButtonDeleteChartFromList.PerformClick);
                Assert.Contains(Ui.Messages, m => m.StartsWith("You cannot remove an Auto Load Chart"));
                SelectRow(main, "Kept");
                // Removing a retained chart through the context menu asks for confirmation first.
                Ui.Run(main.RadMenuItemDeleteChartFromList.PerformClick);
                Assert.Contains(Ui.Messages, m => m.StartsWith("Are you sure you want to remove this Retained Chart"));
                // Only the main list loses the chart. The table still holds both rows, so removing
                // a chart from the list does not delete it from the database.
                Assert.Equal(new[] { "Millennium" }, ListedCharts(main));
                Assert.Equal(2L, Sql("SELECT count(*) FROM AstroChartsList"));
            }
            finally
            {
                Stop(main);
            }
        }

        [Fact]
        public void AChosenChartBackgroundColourIsShownAndSaved()
        {
            // The only chart auto-loads, so the main panel shows a chart when its background is
            // read.
            var main = Start(null, Chart("Millennium", "2000-01-01", 12, 0, "AM", 0, 1));
            try
            {
                var dialog = Ui.Run(() => main.RadColorDialogAstroChart);
                // The answer is set up before the menu click that opens the colour dialog, and it
                // sets the dialog's colour to yellow.
                Ui.Run(() => Ui.AnswerNextDialog(d => dialog.Color = Color.Yellow));
                Ui.Run(main.RadMenuContextChartBackColour.PerformClick);
                Ui.Pump();
                // The save question is asked, and the stored value shows that the colour was kept
                // for later starts.
                Assert.Contains(Ui.Messages, m => m == "Always use this background colour?");
                // ToWin32 uses 0x00BBGGRR, so yellow (255, 255, 0) becomes 0x0000FFFF, that is
                // 65535. The long cast matches the Int64 that SQLite returns, since a boxed int
                // would not be equal to it.
                Assert.Equal((long)ColorTranslator.ToWin32(Color.Yellow), Sql("SELECT AstroChartBackgroundColour FROM UserPreferences"));
                // The panel is redrawn in the new colour straight away, before any restart.
                Assert.Equal(Color.Yellow.ToArgb(), PanelCorner(main).ToArgb());
            }
            finally
            {
                Stop(main);
            }
        }

        [Fact]
        public void HelpOpensTheAspectsLegendAndTheAboutBox()
        {
            var main = Start(null);
            try
            {
                // The legend is a default instance from MyProject.Forms, and it is closed here
                // once its label has been checked.
                Ui.Run(main.RadMenuItemAspectsSymbols.PerformClick);
                Ui.Pump();
                Ui.Run(() =>
                {
                    var legend = MyProject.Forms.frmAspectsHelp;
                    Assert.True(legend.Visible);
                    Assert.Equal("120° - Trine", legend.RadLabel23.Text);
                    legend.Close();
                });
                string about = null;
                Ui.WithDialog<frmAboutPelveVio>(() => main.RadMenuItemAboutPelveVio.PerformClick(), f =>
                {
                    // Only the form's direct child controls are read, so text inside nested
                    // containers is not part of the string checked.
                    about = string.Join(" ", f.Controls.Cast<Control>().Select(c => c.Text));
                    f.Close();
                });
                Assert.Contains("PelveVio", about);
                Assert.Contains("Version", about);
            }
            finally
            {
                Stop(main);
            }
        }

        [Fact]
        public void TheLicenceMenuStartsTheActivationProgramWhichRefuses()
        {
            var main = Start(null);
            try
            {
                // The menu offers activation both before and after the attempt, so a refused
                // activation leaves the licence state shown unchanged.
                Assert.Equal("Activate License Key...", Ui.Run(() => main.mnuActDeact.Text));
                Ui.Run(main.mnuActDeact.PerformClick);
                // The activation program shows its refusal in a window of its own; ending it raises Exited.
                Process program = null;
                // Polls every 100 ms for at most 100 rounds, about ten seconds, until the
                // activation process has been found and a window titled "Activation refused" is
                // listed.
                for (int i = 0; i < 100 && !(program != null && WindowShown("Activation refused")); i++)
                {
                    Thread.Sleep(100);
                    // The process is found by reading /proc/<pid>/cmdline, which exists on Linux,
                    // and looking for the activation executable's name. Once found it is kept,
                    // because ?? leaves program as it is.
                    program = program ?? Process.GetProcesses().FirstOrDefault(p => File.Exists("/proc/" + p.Id + "/cmdline") && File.ReadAllText("/proc/" + p.Id + "/cmdline").Contains("TurboActivate.exe"));
                }
                Assert.True(WindowShown("Activation refused"));
                program.Kill();
                // WaitForExit makes sure the program has really ended before the main window's
                // state is checked.
                program.WaitForExit();
                Ui.Pump(500);
                Ui.Run(() =>
                {
                    // The main window must survive the activation program's exit and keep offering
                    // activation.
                    Assert.False(main.IsDisposed);
                    Assert.Equal("Activate License Key...", main.mnuActDeact.Text);
                });
                // The gated features are checked with the shared assertion from MainWindowTests.
                MainWindowTests.AssertGatedFeaturesDisabled(main);
            }
            finally
            {
                Stop(main);
            }
        }

        private static bool WindowShown(string title)
        {
            // Lists every X window with xwininfo -root -tree. Standard output is read to the end
            // before WaitForExit, because waiting first could block once the pipe's buffer fills.
            var xwininfo = Process.Start(new ProcessStartInfo("xwininfo", "-root -tree") { UseShellExecute = false, RedirectStandardOutput = true });
            string windows = xwininfo.StandardOutput.ReadToEnd();
            xwininfo.WaitForExit();
            // xwininfo prints window names in double quotes, so quoting the title matches the
            // whole name and not a longer title that contains it.
            return windows.Contains("\"" + title + "\"");
        }

        [Fact]
        public void ExitClosesTheProgramsMainWindow()
        {
            var main = Start(null);
            // There is no try/finally and no Stop: the exit button closes the window itself, and
            // the form is then disposed.
            Ui.Run(main.RadButtonExitAC.PerformClick);
            Assert.True(Ui.Run(() => main.IsDisposed));
            // MyProject.Forms now returns a new frmAstroMain. The test disposes it and clears
            // astroFinance's list, as Stop would.
            Assert.NotSame(main, Ui.Run(() => MyProject.Forms.frmAstroMain));
            Ui.Run(() => MyProject.Forms.frmAstroMain.Dispose());
            astroFinance.InstanceOfAstroMain.Clear();
        }

        [Fact]
        public void OpenChartPutsAStoredChartInTheMainListAndCalculatesIt()
        {
            // The retained chart is already listed. The other three, two of them with the same
            // name but different dates, are held only in the table.
            var main = Start(null, Chart("Kept", "1980-05-17", 3, 25, "PM", 1, 0), Chart("Millennium", "2000-01-01", 12, 0, "AM", 0, 0), Chart("Stored", "1990-01-01", 10, 0, "AM", 0, 0),
                Chart("Stored", "1995-01-01", 10, 0, "AM", 0, 0));
            try
            {
                string[] offered = null;
                Ui.WithDialog<frmOpenChart>(() => Handler(main, "RadMenuItemOpenAstroChart_Click_1"), f =>
                {
                    try
                    {
                        // The dialog offers only the charts that are not already in the main list,
                        // so the retained one is missing from it.
                        var grid = f.DataGridViewListAstrocharts;
                        offered = grid.Rows.Select(r => (string)r.Cells["ChartName"].Value).ToArray();
                        var row = grid.Rows.First(r => (string)r.Cells["ChartName"].Value == "Millennium");
                        row.IsCurrent = true;
                        row.IsSelected = true;
                        // Select and then OK are pressed as a user would press them; the finally
                        // closes the dialog if it is still open.
                        f.RadButtonSelect.PerformClick();
                        f.RadButtonOK.PerformClick();
                    }
                    finally
                    {
                        if (f.Visible) f.Close();
                    }
                });
                // Two stored charts of one name are each offered once.
                Assert.Equal(new[] { "Millennium", "Stored", "Stored" }, offered);
                // The opened chart joins the main list after the retained one, becomes current and
                // is calculated.
                Assert.Equal(new[] { "Kept", "Millennium" }, ListedCharts(main));
                Ui.Run(() =>
                {
                    Assert.Equal("Millennium", main.RadListViewAstroCharts.CurrentRow.Cells["ChartName"].Value);
                    Assert.InRange(astroChartCalcs.PlanetsPositions[0, 0, 0, 0], 280.36, 280.38);
                });
            }
            finally
            {
                Stop(main);
            }
        }

        [Fact]
        public void OpenChartDeletesAStoredChart()
        {
            var main = Start(null, Chart("Kept", "1980-05-17", 3, 25, "PM", 1, 0), Chart("Millennium", "2000-01-01", 12, 0, "AM", 0, 0), Chart("Stored", "1990-01-01", 10, 0, "AM", 0, 0));
            try
            {
                // The retained chart is selected first and its Sun position is kept, so the test
                // can later check that the dialog's visit leaves the shown chart in place.
                SelectRow(main, "Kept");
                var kept = Ui.Run(() => astroChartCalcs.PlanetsPositions[0, 0, 0, 0]);
                string[] left = null;
                Ui.WithDialog<frmOpenChart>(() => Handler(main, "RadMenuItemOpenAstroChart_Click_1"), f =>
                {
                    try
                    {
                        var grid = f.DataGridViewListAstrocharts;
                        var row = grid.Rows.First(r => (string)r.Cells["ChartName"].Value == "Stored");
                        row.IsCurrent = true;
                        row.IsSelected = true;
                        // The grid is refreshed at once, so reading it after the delete shows what
                        // remains.
                        f.RadButtonDeleteFile.PerformClick();
                        left = grid.Rows.Select(r => (string)r.Cells["ChartName"].Value).ToArray();
                        // Cancel does not undo the deletion, as the table check below shows.
                        f.RadButtonCancel.PerformClick();
                    }
                    finally
                    {
                        if (f.Visible) f.Close();
                    }
                });
                Assert.Equal(new[] { "Millennium" }, left);
                Assert.Equal("Kept,Millennium", Sql("SELECT group_concat(ChartName) FROM AstroChartsList"));
                // After the cancelled visit, Helio and back recalculate the shown chart, not the one the dialog listed.
                Ui.Run(() => main.RadRadioButtonHelio.IsChecked = true);
                Ui.Run(() => main.RadRadioButtonGeo.IsChecked = true);
                Assert.Equal(kept, Ui.Run(() => astroChartCalcs.PlanetsPositions[0, 0, 0, 0]));
                // Opened again, the dialog still lists what is left; deleting the last one empties it.
                string[] emptied = null;
                Ui.WithDialog<frmOpenChart>(() => Handler(main, "RadMenuItemOpenAstroChart_Click_1"), f =>
                {
                    var grid = f.DataGridViewListAstrocharts;
                    left = grid.Rows.Select(r => (string)r.Cells["ChartName"].Value).ToArray();
                    // Only IsCurrent is set here and the row is still deleted, so the delete
                    // button acts on the current row.
                    grid.Rows[0].IsCurrent = true;
                    f.RadButtonDeleteFile.PerformClick();
                    emptied = grid.Rows.Select(r => (string)r.Cells["ChartName"].Value).ToArray();
                    f.RadButtonCancel.PerformClick();
                });
                Assert.Equal(new[] { "Millennium" }, left);
                Assert.Empty(emptied);
                // The table now holds only the retained chart, and the main list still shows it.
                Assert.Equal("Kept", Sql("SELECT group_concat(ChartName) FROM AstroChartsList"));
                Assert.Equal(new[] { "Kept" }, ListedCharts(main));
            }
            finally
            {
                Stop(main);
            }
        }

        /// <summary>Runs the import wizard on a text file of the given lines, chosen on its second page through the "..." button's file dialog.</summary>
        private static void Import(frmAstroMain main, params string[] lines)
        {
            // A fixed name in the temp folder is overwritten by each import and deleted
            // afterwards, so each import in a test sees only its own lines.
            var file = Path.Combine(Path.GetTempPath(), "PelveVio import.txt");
            File.WriteAllLines(file, lines);
            Ui.WithDialog<frmWizardImportAstro>(() => Handler(main, "RadMenuItemImportSolarFire_Click"), f =>
            {
                // The file dialog's answer is set up before the browse button that opens the
                // dialog is clicked.
                Ui.Run(() => Ui.AnswerNextFileDialog(file));
                // The Next button is found by its text among the buttons inside the wizard's child
                // controls; Single throws unless exactly one matches.
                Ui.Run(f.RadWizard1.Controls.Cast<Control>().SelectMany(c => c.Controls.OfType<Button>()).Single(b => b.Text == "Next >").PerformClick);
                // The browse editor's only button opens the file dialog, which receives the
                // prepared path.
                Ui.Run(f.RadBrowseEditorAstroFiles.Controls.OfType<Button>().Single().PerformClick);
                // Finish is called through its handler only when the wizard has enabled it, as a
                // user could only press it then; otherwise the wizard is closed without finishing.
                if (f.RadWizard1.FinishButton.Enabled) Handler(f, "RadWizard1_Finish");
                f.Close();
            });
            File.Delete(file);
        }

        [Fact]
        public void TheImportWizardWritesEachChartOfATextFileWithItsTimeZone()
        {
            var main = Start(null);
            try
            {
                // Each line has 14 quoted fields: name, date, 24-hour time with or without
                // seconds, zone offset, place, country, then longitude degrees, minutes, seconds
                // and W/E, then latitude degrees, minutes, seconds and N/S.
                Import(main,
                    "\"Ann\",\"1980-05-17\",\"15:25\",\"+01:00\",\"London\",\"England\",\"0\",\"7\",\"40\",\"W\",\"51\",\"30\",\"10\",\"N\"",
                    "\"Ben\",\"1975-11-02\",\"08:10:30\",\"+01:00\",\"Paris\",\"France\",\"2\",\"21\",\"0\",\"E\",\"48\",\"51\",\"0\",\"N\"",
                    "\"Cy\",\"1990-01-01\",\"10:00\",\"+09:00\",\"Tokyo\",\"Japan\",\"139\",\"41\",\"0\",\"E\",\"35\",\"41\",\"0\",\"N\"");
                Assert.Equal(3, Ui.Messages.Count(m => m.StartsWith("Success - inserted")));
                // The expected rows show how the fields are converted. 15:25 becomes 3 25 PM and
                // 08:10:30 becomes 8 10 AM. Positions are rounded to whole minutes, so 0°7′40″ W
                // becomes 0 8 West while 51°30′10″ stays 51 30. +09:00 becomes ZoneHours 9 with
                // sign 1. The abbreviation depends on the date: BST for a May date in London, CET
                // for a November date in Paris.
                Assert.Equal("Ann 3 25 PM 0 8 West 51 30 North 1 1 Europe/London BST|Ben 8 10 AM 2 21 East 48 51 North 1 1 Europe/Paris CET|Cy 10 0 AM 139 41 East 35 41 North 9 1 Asia/Tokyo JST",
                    Sql("SELECT group_concat(ChartName || ' ' || TimeHours || ' ' || TimeMinutes || ' ' || TimeAMPM || ' ' || LongDegrees || ' ' || LongMinutes || ' ' || LongWestEast || ' ' || " +
                        "LatDegrees || ' ' || LatMinutes || ' ' || LatNorthSouth || ' ' || ZoneHours || ' ' || TimeZonePlusMinus || ' ' || TimeZoneName || ' ' || TimeZoneAbbreviation, '|') FROM AstroChartsList"));
            }
            finally
            {
                Stop(main);
            }
        }

        [Fact]
        public void TheImportWizardRefusesAShortLineAnUnknownPlaceAndADuplicateName()
        {
            var main = Start(null, Chart("Ann", "1980-05-17", 3, 25, "PM", 0, 0));
            try
            {
                // Twelve fields instead of fourteen: the latitude seconds and hemisphere are
                // missing, so the file is refused for its length.
                Import(main, "\"Ann\",\"1980-05-17\",\"15:25\",\"+01:00\",\"London\",\"England\",\"0\",\"7\",\"40\",\"W\",\"51\",\"30\"");
                Assert.Contains(Ui.Messages, m => m.StartsWith("Incorrect length of text file"));
                // The first line repeats a name that is already stored, and the second names a
                // place with no known zone. Each is refused with its own message and neither is
                // written, so the table keeps its one chart.
                Import(main,
                    "\"Ann\",\"1980-05-17\",\"15:25\",\"+01:00\",\"London\",\"England\",\"0\",\"7\",\"40\",\"W\",\"51\",\"30\",\"10\",\"N\"",
                    "\"Dee\",\"1980-05-17\",\"15:25\",\"+01:00\",\"Atlantis\",\"Nowhere\",\"0\",\"7\",\"40\",\"W\",\"51\",\"30\",\"10\",\"N\"");
                Assert.Contains(Ui.Messages, m => m.StartsWith("Chart Name: 'Ann' already exists"));
                Assert.Contains(Ui.Messages, m => m.StartsWith("Cannot proceed with Dee as no Zone Name found"));
                Assert.Equal(1L, Sql("SELECT count(*) FROM AstroChartsList"));
            }
            finally
            {
                Stop(main);
            }
        }

        [Fact]
        public void PreferencesLoadAndSaveEachPageAndTheTwoColourForms()
        {
            // Filled inside the dialog callbacks and checked after the dialogs have gone.
            Color aspectPanel = Color.Empty, highPanel = Color.Empty;
            // Every page gets a value that differs from the created ones, so each page must show
            // it on load before the test changes and saves it.
            var main = Start("NatalAspectsOrbMajorAspects = 7.5, AstroChartHouseSystem = 6, BooleanPref1 = 0, GeneralDateFormat = 2, BoolAutoLoadMostRecentFile = 1, MonitorIncreaseSizes = 1, FinancialChartAspectFontSize = 12, FinancialChartDaysAfter = 20");
            try
            {
                Ui.WithDialog<frmAllPreferences>(() => Handler(main, "RadMenuItemAllPreferences_Click"), f =>
                {
                    try
                    {
                        var pages = f.RadPageViewAllPreferences;
                        // House system 6 shows as Koch, and BooleanPref1 0 as smooth graphics off.
                        // Choosing Equal and turning smoothing on saves house system 3 and
                        // BooleanPref1 1.
                        Assert.True(f.RadRadioButtonKoch.IsChecked);
                        Assert.False(f.RadCheckBoxSmoothGrahics.IsChecked);
                        f.RadRadioButtonEqual.IsChecked = true;
                        f.RadCheckBoxSmoothGrahics.IsChecked = true;
                        f.RadButtonSaveAstroChartPreferences.PerformClick();

                        pages.SelectedPage = f.RadPageViewPageAstroAspects;
                        Assert.Equal(7.5m, f.RadSpinEditorMajorAspects.Value);
                        f.RadSpinEditorMajorAspects.Value = 9.5m;
                        f.RadCheckBoxShowAspectLines.IsChecked = false;
                        // Saved where the system culture writes a decimal comma.
                        var culture = Thread.CurrentThread.CurrentCulture;
                        Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
                        f.RadButtonSaveNatalAspectPreferences.PerformClick();
                        // The culture is restored straight after this save, so the later pages and
                        // the assertions run under the original culture.
                        Thread.CurrentThread.CurrentCulture = culture;

                        pages.SelectedPage = f.RadPageViewPageGeneral;
                        // GeneralDateFormat 2 shows as the USA format, and choosing UK saves 1.
                        Assert.True(f.RadRadioButtonGeneralUSADataFormat.IsChecked);
                        f.RadRadioButtonGeneralUKDataFormat.IsChecked = true;
                        f.RadButtonGeneralPreferences.PerformClick();

                        pages.SelectedPage = f.RadPageViewPageProgramExecution;
                        Assert.True(f.RadCheckBoxAutoLoadMostRecentFromFinancialChart.IsChecked);
                        f.RadCheckBoxAutoLoadMostRecentFromFinancialChart.IsChecked = false;
                        f.RadButtonSaveProgramExecution.PerformClick();

                        pages.SelectedPage = f.RadPageViewPageMonitorAdjust;
                        Assert.True(f.RadCheckBoxIncreaseSizeDPIMonitor.IsChecked);
                        f.RadCheckBoxIncreaseSizeDPIMonitor.IsChecked = false;
                        f.RadButtonSaveMonitorAdjust.PerformClick();

                        // Only the aspect font size changes, from 12 to 14; the days-after value
                        // of 20 is saved unchanged.
                        pages.SelectedPage = f.RadPageViewPageTimeline;
                        Assert.Equal(12m, f.RadSpinEditorAspectSize.Value);
                        Assert.Equal(20m, f.RadSpinEditorFinancialChartDaysAfter.Value);
                        f.RadSpinEditorAspectSize.Value = 14;
                        f.RadButtonSaveChangesFinancialChart.PerformClick();

                        pages.SelectedPage = f.RadPageViewPageACDatabase;
                        // The database page shows the schema version row, 1.1 for a newly created
                        // database, and the path of the file that Start recreated.
                        Assert.Equal(1.1, Convert.ToDouble(f.RadGridViewACDatabase.Rows[0].Cells["Version"].Value));
                        Assert.Equal(astroGlobals.AcPersonalDbFile, f.RadTextBoxControlDatabaseLocation.Text);

                        // Green is chosen through the aspect colour form's colour dialog and shown
                        // on its panel. It is saved as FinancialChartAspectStandardColour, Win32
                        // 0x008000, which is 32768.
                        Ui.WithDialog<frmChartColoursAspectPreferences>(() => f.RadButtonAspectColours.PerformClick(), c =>
                        {
                            Ui.Run(() => Ui.AnswerNextDialog(d => c.RadColorDialog.Color = Color.Green));
                            c.RadButtonAspectColour.PerformClick();
                            aspectPanel = c.RadPanelAspectColour.BackColor;
                            ((IButtonControl)c.RadButtonClose).PerformClick();
                            if (c.Visible) c.Close();
                        });
                        // The financial chart colour form is opened through its handler, and blue,
                        // Win32 0xFF0000 or 16711680, is saved as FinancialChartHighColour.
                        Ui.WithDialog<frmChartColoursPreferences>(() => Handler(f, "RadButtonFinancialChartColourPreferences_Click"), c =>
                        {
                            Ui.Run(() => Ui.AnswerNextDialog(d => c.RadColorDialog.Color = Color.Blue));
                            c.RadButtonHighColour.PerformClick();
                            highPanel = c.RadPanelHighColour.BackColor;
                            c.Close();
                        });
                        f.RadButtonClose.PerformClick();
                    }
                    finally
                    {
                        if (f.Visible) f.Close();
                    }
                });
                Assert.Equal("3 1 9.5 0 1 0 0 14 20", Sql("SELECT AstroChartHouseSystem || ' ' || BooleanPref1 || ' ' || NatalAspectsOrbMajorAspects || ' ' || NatalAspectsShowAspectsLines || ' ' || " +
                    "GeneralDateFormat || ' ' || BoolAutoLoadMostRecentFile || ' ' || MonitorIncreaseSizes || ' ' || FinancialChartAspectFontSize || ' ' || FinancialChartDaysAfter FROM UserPreferences"));
                Assert.Equal(Color.Green.ToArgb(), aspectPanel.ToArgb());
                Assert.Equal(Color.Blue.ToArgb(), highPanel.ToArgb());
                Assert.Equal((long)ColorTranslator.ToWin32(Color.Green), Sql("SELECT FinancialChartAspectStandardColour FROM UserPreferences"));
                Assert.Equal((long)ColorTranslator.ToWin32(Color.Blue), Sql("SELECT FinancialChartHighColour FROM UserPreferences"));
                // Saving the program-execution page also updates the main window's auto-load-MRU
                // element.
                Ui.Run(() => Assert.False(main.RadCheckBoxElementAutoLoadMRU.IsChecked));
            }
            finally
            {
                Stop(main);
            }
        }

        [Fact]
        public void AChosenThemeIsAppliedSavedAndOfferedNextTime()
        {
            var main = Start(null);
            try
            {
                // With no Theme preference set, the dialog starts on Windows8.
                Ui.WithDialog<frmThemes>(() => Handler(main, "RadMenuItemTheme_Click"), t =>
                {
                    try
                    {
                        Assert.True(t.Windows8.IsChecked);
                        t.Office2013Dark.IsChecked = true;
                        t.RadButtonOK.PerformClick();
                    }
                    finally
                    {
                        if (t.Visible) t.Close();
                    }
                });
                // The user is asked whether to always use the theme, and the Theme column shows
                // that it was saved.
                Assert.Contains(Ui.Messages, m => m == "Always use this theme: Office2013Dark?");
                Assert.Equal("Office2013Dark", ThemeResolutionService.ApplicationThemeName);
                Assert.Equal("Office2013Dark", Sql("SELECT Theme FROM UserPreferences"));
                // Opened again, the dialog checks the saved theme rather than the default one.
                Ui.WithDialog<frmThemes>(() => Handler(main, "RadMenuItemTheme_Click"), t =>
                {
                    try
                    {
                        Assert.True(t.Office2013Dark.IsChecked);
                        t.RadButtonCancel.PerformClick();
                    }
                    finally
                    {
                        if (t.Visible) t.Close();
                    }
                });
            }
            finally
            {
                Stop(main);
            }
        }
    }
}
