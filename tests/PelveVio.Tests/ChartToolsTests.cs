/*
 * Drives the chart window's tool menus against sample charts and checks what each tool window
 * shows. It covers fixed stars conjunct the planets, dignity scores and their red colouring, and a
 * Solar Return relocation that is looked up, saved to the SRRelocation table, loaded back and
 * used. It also covers the layout window's wheel. Each test opens a chart by index with
 * ChartWindow.Open and closes it in a finally block, so a failing assertion still leaves no chart
 * window open for the next chart or test. Results are read from grid cells, from the database and
 * from rendered pixels.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GARRITIX.PelveVio;
using GARRITIX.PelveVio.My;
using Telerik.WinControls.UI;
using Xunit;

namespace PelveVio.Tests
{
    /// <summary>The chart window's fixed stars, dignities, Solar Return relocation and layout windows.</summary>
    public class ChartToolsTests
    {
        /// <summary>
        /// Reads every row's value in the named column as text, in row order. Convert.ToString
        /// turns a null cell into an empty string, so a missing value becomes a gap in the joined
        /// text rather than an exception.
        /// </summary>
        private static string[] Column(RadGridView grid, string name) =>
            grid.Rows.Select(r => Convert.ToString(r.Cells[name].Value)).ToArray();

        [Fact]
        public void FixedStarsWindowListsTheStarsConjunctEachChartsPlanets()
        {
            // Each pair is a chart index and the star-and-glyph strings that must appear for it.
            // The window may list more stars, since the subset check only needs these to be
            // present.
            foreach (var (chart, conjunctions) in new[] { (0, new[] { "Aldebaran A", "Betelgeuse E" }), (1, new[] { "Regulus A", "Sirius D" }) })
            {
                var window = ChartWindow.Open(chart);
                try
                {
                    Ui.Run(() =>
                    {
                        window.RadMenuItemFixedStars.PerformClick();
                        var stars = MyProject.Forms.frmFixedStars.RadGridViewFixedStars;
                        // Star name and planet glyph are joined with a space, so each row becomes
                        // one comparable string such as "Aldebaran A".
                        var listed = stars.Rows.Select(r => r.Cells["StarName"].Value + " " + r.Cells["PlanetGlyph"].Value).ToArray();
                        Assert.Subset(new System.Collections.Generic.HashSet<string>(listed), new System.Collections.Generic.HashSet<string>(conjunctions));
                        // Every orb must be exactly two digits and an apostrophe, so an orb of 5
                        // must read 05'. The cast fails the test if a cell holds something other
                        // than a string.
                        Assert.All(stars.Rows, r => Assert.Matches(@"^\d\d'$", (string)r.Cells["Orb"].Value));
                    });
                }
                finally
                {
                    ChartWindow.Close();
                }
            }
        }

        [Fact]
        public void DignitiesWindowScoresEachChartsPlanets()
        {
            // Scores are listed in the grid's row order, glyphs A to G. Chart 0 scores nothing, so
            // its red-colour check has no cell to look at.
            foreach (var (chart, scores) in new[] { (0, "0 0 0 0 0 0 0"), (1, "5 0 9 0 5 -5 0"), (2, "0 -5 -9 0 5 0 0") })
            {
                var window = ChartWindow.Open(chart);
                try
                {
                    Ui.Run(() =>
                    {
                        window.RadMenuItemDignitiesDebilities.PerformClick();
                        var grid = MyProject.Forms.frmDignitiesDebilities.RadGridViewDignitiesDebilities;
                        Assert.Equal("A B C D E F G", string.Join(" ", Column(grid, "PlanetGlyph")));
                        Assert.Equal(scores, string.Join(" ", Column(grid, "Score")));
                        // Scores of -4 or less are drawn in red.
                        var cells = grid.Controls.OfType<DataGridView>().First();
                        // Renders the first DataGridView among the grid's child controls, so cell
                        // colours can be read pixel by pixel. The bitmap is disposed when the
                        // block ends.
                        using (var shot = new Bitmap(cells.Width, cells.Height))
                        {
                            cells.DrawToBitmap(shot, new Rectangle(Point.Empty, cells.Size));
                            // For each row scoring -4 or less, the Score cell's displayed
                            // rectangle is clipped to the client area, and one pure red pixel
                            // inside it is enough. For chart 1 ("5 0 9 0 5 -5 0") only the sixth
                            // row qualifies. For chart 2 ("0 -5 -9 0 5 0 0") the second and third
                            // rows do.
                            foreach (var box in Enumerable.Range(0, grid.Rows.Count).Where(i => int.Parse(Column(grid, "Score")[i]) <= -4).Select(i => Rectangle.Intersect(cells.GetCellDisplayRectangle(cells.Columns["Score"].Index, i, true), cells.ClientRectangle)))
                                Assert.Contains(Color.Red.ToArgb(), Enumerable.Range(0, box.Width * box.Height).Select(i => shot.GetPixel(box.X + i % box.Width, box.Y + i / box.Width).ToArgb()));
                        }
                    });
                }
                finally
                {
                    ChartWindow.Close();
                }
            }
            // A query that fails is reported, and the window still opens.
            var broken = ChartWindow.Open(0);
            try
            {
                Ui.Run(() =>
                {
                    // Renaming the astroDigDebil table makes the window's dignities query fail
                    // without removing anything else from the database.
                    ChartWindow.Execute("ALTER TABLE astroDigDebil RENAME TO astroDigDebilGone");
                    broken.RadMenuItemDignitiesDebilities.PerformClick();
                    Assert.True(MyProject.Forms.frmDignitiesDebilities.Visible);
                });
                // The match is on a whole collected message, so the report must be exactly this
                // text.
                Assert.Contains("Failed Dignities and Debilities into List", Ui.Messages);
            }
            finally
            {
                ChartWindow.Close();
            }
        }

        /// <summary>The lines of the wheel's caption (dark text at the panel's top left), each as its pixels.</summary>
        private static string[] CaptionLines(Control panel)
        {
            // The width is read first because the flat pixel array is indexed as y * width + x.
            int width = Ui.Run(() => panel.Width);
            var pixels = WheelTests.Picture(panel);
            // Only the panel's top-left 120 rows by 250 columns are kept, so the panel must be at
            // least that large.
            var rows = Enumerable.Range(0, 120).Select(y => Enumerable.Range(0, 250).Select(x => pixels[y * width + x]).ToArray()).ToArray();
            // A pixel row counts as ink when any of its pixels is darker than brightness 0.5. Ink
            // rows become their joined pixel values and blank rows become empty strings. Joining
            // with "|" then leaves "||" where a blank row separates two lines of text, and
            // splitting on it gives one entry per caption line. For example, rows ink a, ink b,
            // blank, ink c give "a|b||c", which splits into "a|b" and "c".
            return string.Join("|", rows.Select(r => r.Any(p => Color.FromArgb(p).GetBrightness() < 0.5f) ? string.Join(",", r) : "")).Split(new[] { "||" }, StringSplitOptions.RemoveEmptyEntries);
        }

        [Fact]
        public void SrLocationLooksUpAPlaceSavesItLoadsItBackAndRelocatesTheSolarReturn()
        {
            var chart = ChartWindow.Open(0);
            try
            {
                // The Solar Return Ascendant for the birth place is kept to compare after
                // relocation. It is read in the same block that switches the mode.
                double londonAscendant = Ui.Run(() =>
                {
                    chart.RadDropDownListTrSASecondary.SelectedValue = "Solar Return";
                    return astroChartCalcs.HcuspsOnce[1];
                });
                var londonCaption = CaptionLines(chart.RadPanelAstro);
                var location = Ui.Run(() =>
                {
                    chart.RadMenuItemNewSRLocation.PerformClick();
                    return MyProject.Forms.frmSrLocation;
                });
                // The places list must hold the five places in name order. Tokyo is picked by its
                // position in the Name column and confirmed with OK.
                Ui.WithDialog<frmLatLong>(() => location.RadButtonLookupLatLong.PerformClick(), places =>
                {
                    var grid = places.RadGridViewLatLong;
                    Assert.Equal("London Los Angeles New York City Paris Tokyo", string.Join(" ", Column(grid, "Name")));
                    ChartWindow.ClickRow(grid, Array.IndexOf(Column(grid, "Name"), "Tokyo"));
                    places.RadButtonOK.PerformClick();
                });
                Ui.Run(() =>
                {
                    // Picking Tokyo fills the place and a nine-hour zone. The plus sign is set
                    // before saving, and it is stored as TimeZonePlusMinus 1.
                    Assert.Equal("Tokyo", location.TextBoxPlace.Text);
                    Assert.Equal(9m, location.RadSpinEditorTimeZoneHours.Value);
                    location.RadRadioButtonTimeZonePlus.IsChecked = true;
                    location.RadButtonSave.PerformClick();
                });
                // The saved row is read back as one "|"-joined string, keyed to the loaded chart's
                // record id: Tokyo, Japan, zone 9:00, 139°41' East, 35°41' North.
                Assert.Equal("Tokyo|Japan|9|0|139|41|East|35|41|North|1|Asia/Tokyo|JST", ChartWindow.Execute(
                    "select Place||'|'||Location||'|'||ZoneHours||'|'||ZoneMinutes||'|'||LongDegrees||'|'||LongMinutes||'|'||LongWestEast||'|'||LatDegrees||'|'||LatMinutes||'|'||LatNorthSouth||'|'||TimeZonePlusMinus||'|'||TimeZoneName||'|'||TimeZoneAbbreviation from SRRelocation where FKAstroList=?",
                    astroGlobals.RecordIdOfLoadedAstroChart));

                Ui.Run(() =>
                {
                    chart.RadMenuItemNewSRLocation.PerformClick();
                    location = MyProject.Forms.frmSrLocation;
                    // Ticking the previous-location box loads the saved row into the reopened
                    // window, so the place and longitude show Tokyo again.
                    location.RadCheckBoxPreviousSRLocationDataLoaded.IsChecked = true;
                    Assert.Equal("Tokyo", location.TextBoxPlace.Text);
                    Assert.Equal(139m, location.NumericUpDownLongitudeDegrees.Value);
                    // OK must check Use New SR Location. Switching to Natal and back recomputes
                    // the Solar Return, whose rounded Ascendant must now differ from the London
                    // one.
                    location.RadButtonOK.PerformClick();
                    Assert.True(chart.RadMenuItemUseNewSRLocation.IsChecked);
                    chart.RadDropDownListTrSASecondary.SelectedValue = "Natal";
                    chart.RadDropDownListTrSASecondary.SelectedValue = "Solar Return";
                    Assert.NotEqual(Math.Round(londonAscendant), Math.Round(astroChartCalcs.HcuspsOnce[1]));
                });
                // The caption shows the relocation's time, place and zone: three of its five lines change.
                var tokyoCaption = CaptionLines(chart.RadPanelAstro);
                // Both counts are compared as one pair, so a failure shows both: five caption
                // lines, three of which differ from the London line at the same index. The London
                // caption needs at least five lines for the indexing to work.
                Assert.Equal(new[] { 5, 3 }, new[] { tokyoCaption.Length, tokyoCaption.Where((line, i) => line != londonCaption[i]).Count() });
            }
            finally
            {
                ChartWindow.Close();
            }
        }

        [Fact]
        public void LayoutWindowDrawsEachChartsWheel()
        {
            // Each chart's layout panel is rendered into a bitmap that is kept after its chart
            // closes.
            var wheels = new Bitmap[2];
            for (int chart = 0; chart < 2; chart++)
            {
                var window = ChartWindow.Open(chart);
                try
                {
                    wheels[chart] = Ui.Run(() =>
                    {
                        window.RadMenuItemLayout.PerformClick();
                        var panel = MyProject.Forms.frmAstroLayout.RadPanelLayout;
                        var bitmap = new Bitmap(panel.Width, panel.Height);
                        panel.DrawToBitmap(bitmap, new Rectangle(Point.Empty, panel.Size));
                        return bitmap;
                    });
                }
                finally
                {
                    ChartWindow.Close();
                }
            }
            // Inked counts pixels darker than brightness 0.5. Differing walks the first bitmap's
            // size, so the second must be at least as large. More than 5000 of each means a wheel
            // was drawn and the two charts drew different wheels.
            int Inked(Bitmap b) => Enumerable.Range(0, b.Width * b.Height).Count(i => b.GetPixel(i % b.Width, i / b.Width).GetBrightness() < 0.5f);
            int Differing() => Enumerable.Range(0, wheels[0].Width * wheels[0].Height).Count(i => wheels[0].GetPixel(i % wheels[0].Width, i / wheels[0].Width) != wheels[1].GetPixel(i % wheels[0].Width, i / wheels[0].Width));
            Assert.True(Inked(wheels[0]) > 5000, "no wheel drawn");
            Assert.True(Differing() > 5000, "both charts drew the same wheel");
        }
    }
}
