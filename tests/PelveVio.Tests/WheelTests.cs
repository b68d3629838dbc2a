/*
 * Tests that picking charts in the main window's list draws distinct wheels, and that the chart
 * window puts each planet at the same angle as the main panel. All UI work is marshalled through
 * Ui.Run, with Ui.Pump letting queued messages run. Each test seeds a fresh SQLite database, opens
 * the main window, and clicks rows through the form's private CellClick handler. It compares
 * captured pixels, or planet anchors from the shared astroFinance lists. CloseMainWindow runs in a
 * finally block so the shared chart list is empty for the next test.
 */
using System;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GARRITIX.PelveVio;
using GARRITIX.PelveVio.My;
using Telerik.WinControls.UI;
using Xunit;

namespace PelveVio.Tests
{
    public class WheelTests
    {
        /// <summary>
        /// Opens the main window on a fresh database holding the given charts, retained so that the
        /// list shows them at start. Each chart is "name|date|hours|minutes|AM/PM|lat|N/S|long|W/E|zone".
        /// </summary>
        internal static frmAstroMain OpenMainWindowWithCharts(params string[] charts)
        {
            Ui.Run(() =>
            {
                // Removing the database file lets CreateDatabase build a new one, so the list
                // holds only the charts passed in.
                if (File.Exists(astroGlobals.AcPersonalDbFile)) File.Delete(astroGlobals.AcPersonalDbFile);
                Program.CreateDatabase();
                // The shared list is emptied before the form exists, so entries from an earlier
                // window cannot show up in this one.
                astroFinance.InstanceOfAstroMain.Clear();
                using (var con = new SQLiteConnection(astroGlobals.AcPersonalConnString))
                {
                    con.Open();
                    foreach (var chart in charts)
                    {
                        var f = chart.Split('|');
                        var cmd = new SQLiteCommand("INSERT INTO AstroChartsList (ChartName, ChartType, Date, TimeHours, TimeMinutes, TimeAMPM, LatDegrees, LatMinutes, LatNorthSouth, LongDegrees, LongMinutes, LongWestEast, ZoneHours, ZoneMinutes, TimeZonePlusMinus, HouseSystem, CoordSystem, Zodiac, Retain, AutoLoad) " +
                            "VALUES (@name, 'Natal', @date, @hours, @minutes, @ampm, @lat, 0, @ns, @long, 0, @we, @zone, 0, 0, 'Placidus', 'Geocentric', 'Tropical', 1, 0)", con);
                        // Fields map to parameters by position, and only index 1 is parsed into a
                        // DateTime. For example, "Spring|1970-03-21|6|30|AM|51|North|0|West|0"
                        // gives @date 1970-03-21, @hours "6", @lat "51" and @zone "0", while
                        // minutes and sign columns are fixed at 0 in the SQL.
                        foreach (var p in new[] { "name", "date", "hours", "minutes", "ampm", "lat", "ns", "long", "we", "zone" }.Select((n, i) => new SQLiteParameter("@" + n, i == 1 ? (object)DateTime.Parse(f[i]) : f[i])))
                            cmd.Parameters.Add(p);
                        cmd.ExecuteNonQuery();
                    }
                }
            });
            // The form is fetched only after the rows are written, so it reads the seeded charts
            // when it loads.
            var main = Ui.Run(() => MyProject.Forms.frmAstroMain);
            Ui.Run(main.Show);
            // Pumping before returning lets Show, load and the first paint finish, so callers see
            // a drawn window.
            Ui.Pump();
            return main;
        }

        /// <summary>Closes the main window and empties the chart list it leaves behind, as the end of the program would.</summary>
        internal static void CloseMainWindow(frmAstroMain main)
        {
            Ui.Run(() =>
            {
                main.Close();
                // The list is cleared after Close, so nothing the closing form adds is left
                // behind.
                astroFinance.InstanceOfAstroMain.Clear();
            });
        }

        /// <summary>Enters and saves a chart through the New form (used by TimeLineTests).</summary>
        internal static void NewChart(string name, DateTime date, int hours, int minutes, bool pm, int latDeg, int latMin, string ns, int longDeg, int longMin, string we, bool zonePlus, int zoneHours)
        {
            // Depends on NewChartTests.OpenNewChartForm returning a form already shown.
            var f = NewChartTests.OpenNewChartForm();
            Ui.Run(() =>
            {
                f.TextBoxChartName.Text = name;
                f.RadDateTimePickerChartDate.Value = date;
                f.RadSpinEditorHours.Value = hours;
                f.RadSpinEditorMinutes.Value = minutes;
                f.RadRadioButtonPM.IsChecked = pm;
                // Both radio buttons are set explicitly, so the form's state does not hinge on how
                // the pair clears each other.
                f.RadRadioButtonAM.IsChecked = !pm;
                f.NumericUpDownLatitudeDegrees.Value = latDeg;
                f.NumericUpDownLatitudeMinutes.Value = latMin;
                f.ComboBoxLatNorthSouth.Text = ns;
                f.NumericUpDownLongitudeDegrees.Value = longDeg;
                f.NumericUpDownLongitudeMinutes.Value = longMin;
                f.ComboBoxLongWE.Text = we;
                f.RadRadioButtonTimeZonePlus.IsChecked = zonePlus;
                f.RadRadioButtonTimeZoneMinus.IsChecked = !zonePlus;
                f.RadSpinEditorTimeZoneHours.Value = zoneHours;
                // Saving happens inside the same UI call as the field edits, and the Pump
                // afterwards lets any follow-up messages run.
                f.RadButtonSave.PerformClick();
            });
            Ui.Pump();
        }

        /// <summary>Clicks a row of the main window's chart list, as the list's CellClick does.</summary>
        internal static void ClickRow(frmAstroMain main, int index)
        {
            Ui.Run(() =>
            {
                var grid = main.RadListViewAstroCharts;
                // The row is made current and selected first, so the grid looks as it would after
                // a real click when the handler runs.
                grid.Rows[index].IsCurrent = true;
                grid.Rows[index].IsSelected = true;
                // The handler is found by name. If it is renamed, GetMethod returns null and the
                // call throws.
                typeof(frmAstroMain).GetMethod("RadListViewAstroCharts_CellClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(main, new object[] { grid, new GridViewCellEventArgs(grid.Rows[index], grid.Columns["ChartName"], null) });
            });
            Ui.Pump();
        }

        /// <summary>The control's pixels as it paints itself.</summary>
        internal static int[] Picture(Control control)
        {
            return Ui.Run(() =>
            {
                using (var bitmap = new Bitmap(control.Width, control.Height))
                {
                    control.DrawToBitmap(bitmap, new Rectangle(0, 0, control.Width, control.Height));
                    // Pixels are stored row by row. In a control 100 wide, pixel (3, 2) lands at
                    // index 2 * 100 + 3 = 203.
                    var pixels = new int[control.Width * control.Height];
                    for (int y = 0; y < control.Height; y++)
                        for (int x = 0; x < control.Width; x++)
                            pixels[y * control.Width + x] = bitmap.GetPixel(x, y).ToArgb();
                    return pixels;
                }
            });
        }

        /// <summary>
        /// Counts positions whose colours differ. Arrays of different lengths count as
        /// int.MaxValue, so a size change always passes a "greater than" check.
        /// </summary>
        internal static int Differing(int[] a, int[] b)
        {
            return a.Length != b.Length ? int.MaxValue : a.Where((pixel, i) => pixel != b[i]).Count();
        }

        /// <summary>Each planet's angle round the centre of the panel that drew it, from the anchors its wheel keeps for the aspect lines.</summary>
        private static double[] Angles(Control panel, System.Collections.Generic.IEnumerable<Tuple<int, int, int>> anchors)
        {
            // Sorting by planet number lines up the two lists index by index. Atan2 takes the x
            // offset first, so the angle runs from the downward axis toward +x. An anchor 10 px
            // right of centre gives 90 degrees.
            return anchors.OrderBy(a => a.Item1).Select(a => Math.Atan2(a.Item2 - panel.ClientSize.Width / 2d, a.Item3 - panel.ClientSize.Height / 2d) * 180d / Math.PI).ToArray();
        }

        [Fact]
        public void SelectingTwoChartsInTheListDrawsTwoDifferentWheels()
        {
            var main = OpenMainWindowWithCharts("Spring|1970-03-21|6|30|AM|51|North|0|West|0", "Autumn|1985-10-02|9|15|PM|35|North|139|East|9");
            try
            {
                var empty = Picture(main.PanelAstroMain);
                ClickRow(main, 0);
                var spring = Picture(main.PanelAstroMain);
                ClickRow(main, 1);
                var autumn = Picture(main.PanelAstroMain);
                // 5000 pixels is the least change counted as a different wheel.
                Assert.True(Differing(empty, spring) > 5000);
                Assert.True(Differing(spring, autumn) > 5000);
            }
            finally
            {
                CloseMainWindow(main);
            }
        }

        [Fact]
        public void TheChartWindowDrawsTheSelectedChartsWheelSingleAndBiWheel()
        {
            var main = OpenMainWindowWithCharts("Autumn|1985-10-02|9|15|PM|35|North|139|East|9");
            try
            {
                ClickRow(main, 0);
                // Clicking the row fills the natal list whose anchors were drawn on the main
                // panel.
                var inMain = Ui.Run(() => Angles(main.PanelAstroMain, astroFinance.InstanceOflistOfNatalPositionResults.Select(p => Tuple.Create(p.PlanetNum, p.xPos, p.yPos))));
                var chartWindow = Ui.Run(() => MyProject.Forms.frmAstroChart);
                try
                {
                    Ui.Run(chartWindow.Show);
                    // Pumps with 500 before reading, so the chart window's own position list and
                    // drawing exist.
                    Ui.Pump(500);
                    var inChartWindow = Ui.Run(() => Angles(chartWindow.RadPanelAstro, astroFinance.InstanceOflistOfNatalPositionResultsOnce.Select(p => Tuple.Create(p.PlanetNum, p.xPos, p.yPos))));
                    // Thirteen anchors are expected per wheel.
                    Assert.Equal(13, inMain.Length);
                    Assert.Equal(inMain.Length, inChartWindow.Length);
                    for (int i = 0; i < inMain.Length; i++)
                        Assert.InRange(Math.Abs(Math.IEEERemainder(inMain[i] - inChartWindow[i], 360d)), 0d, 1.5d);

                    var single = Picture(chartWindow.RadPanelAstro);
                    // Turning on the bi-wheel must repaint the panel enough to differ from the
                    // single wheel.
                    Ui.Run(() => chartWindow.RadRadioButtonBiWheel.IsChecked = true);
                    Ui.Pump(500);
                    Assert.True(Differing(single, Picture(chartWindow.RadPanelAstro)) > 5000);
                }
                finally
                {
                    // The chart window is closed before the outer finally closes the main window.
                    Ui.Run(chartWindow.Close);
                }
            }
            finally
            {
                CloseMainWindow(main);
            }
        }
    }
}
