/*
 * Loads a chart with events stored directly in the SQLite database and checks the time-line window
 * drawn for it. OpenTimeLine inserts the chart and its events with Sql, loads the chart through
 * the Open dialog, opens the chart window and then the time line from its menu, and sets the start
 * date so that the whole range is shown. Each test then works on that window and ends with
 * CloseAll in a finally block. The forms come from MyProject.Forms, so every window is reached the
 * same way each time. Checks read pixels from the viewer's Bitmap, where LineY finds the score
 * line by its colour, and from the screen, and they read the viewport values, the axis minimum and
 * the controls' state after wheel, drag, scroll bar and menu actions.
 */
using System;
using System.Data.SQLite;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ChartDirector;
using GARRITIX.PelveVio;
using GARRITIX.PelveVio.My;
using Xunit;

namespace PelveVio.Tests
{
    public class TimeLineTests
    {
        /// <summary>
        /// Each call opens its own connection to the personal database, runs one statement and
        /// closes the connection. Values are bound as unnamed parameters in order, so they must
        /// match the statement's ? placeholders one for one.
        /// </summary>
        private static void Sql(string text, params object[] values)
        {
            using (var connection = new SQLiteConnection(astroGlobals.AcPersonalConnString))
            using (var command = new SQLiteCommand(text, connection))
            {
                foreach (var value in values) command.Parameters.Add(new SQLiteParameter { Value = value });
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Saves a natal chart of 21 March 1990 with the given events (date, text, aspect, score), opens it in
        /// the main window through the Open dialog, opens the chart window on it and, from its menu, the time line.
        /// </summary>
        private static frmAstroTimeLine OpenTimeLine(params object[][] events)
        {
            // The main window has to be open before the Open dialog and the chart window are used;
            // CloseAll closes it at the end.
            MainWindowTests.OpenMainWindow();
            // 26 columns, 26 placeholders and 26 values in the same order: a natal chart at 6:30
            // AM, zone 0, longitude 0°7' West, latitude 51°30' North, Placidus houses, geocentric
            // and tropical.
            Sql("INSERT INTO AstroChartsList (ChartName, ChartType, Date, TimeHours, TimeMinutes, TimeSeconds, TimeAMPM, Place, Location, ZoneHours, ZoneMinutes, ZoneSeconds, " +
                "LongDegrees, LongMinutes, LongWestEast, LatDegrees, LatMinutes, LatNorthSouth, HouseSystem, CoordSystem, Zodiac, TimeZonePlusMinus, LMT, Retain, AutoLoad, TimeZoneName) " +
                "VALUES (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)",
                "Alpha", "Natal", new DateTime(1990, 3, 21), 6, 30, 0, "AM", "London", "UK", 0, 0, 0, 0, 7, "West", 51, 30, "North", "Placidus", "Geocentric", "Tropical", 0, 0, 0, 0, "GMT");
            // Each event is tied to record 1, so the chart inserted above must be the first record
            // in AstroChartsList. The date is stored as yyyy-MM-dd text, every event gets the time
            // 12:00 and the chart type Natal, and the Aspect, Transit and Natal columns are left
            // empty.
            foreach (var e in events)
                Sql("INSERT INTO AstroEvents ( RecordAstroListFkID , EventDate , EventTime,  EventText, EventAspect, EventScore,  EventChartType , Aspect, Transit, Natal ) VALUES (?,?,?,?,?,?,?,?,?,?)",
                    1, ((DateTime)e[0]).ToString("yyyy-MM-dd"), "12:00", e[1], e[2], e[3], "Natal", "", "", "");
            // The Open dialog is modal. From within it, its first row is selected, then Select and
            // OK are pressed to load that chart.
            Ui.WithDialog<frmOpenChart>(() => MyProject.Forms.frmOpenChart.ShowDialog(), open =>
            {
                open.DataGridViewListAstrocharts.Rows[0].IsSelected = true;
                open.RadButtonSelect.PerformClick();
                open.RadButtonOK.PerformClick();
            });
            Ui.Run(() => MyProject.Forms.frmAstroChart.Show());
            // The message list is cleared here, so the later Assert.Empty calls cover only what
            // the time line and the tests do.
            Ui.Messages.Clear();
            Ui.Run(() => MyProject.Forms.frmAstroChart.RadMenuItemTimeLineGraph.PerformClick());
            // Pumping lets the new window load and draw before it is read.
            Ui.Pump();
            var timeLine = Ui.Run(() => MyProject.Forms.frmAstroTimeLine);
            // It opens on the latest fifth of its range; the start date set to the chart's date shows the whole range.
            Ui.Run(() =>
            {
                Assert.Equal(0.8, Viewer(timeLine).ViewPortLeft, 3);
                timeLine.RadDateTimePickerStartDateFinancialChart.Value = new DateTime(1990, 3, 21);
            });
            Ui.Pump();
            return timeLine;
        }

        /// <summary>
        /// Forms are closed newest first. The Open dialog is disposed, because a form shown with
        /// ShowDialog is only hidden when it closes.
        /// </summary>
        private static void CloseAll()
        {
            Ui.Run(() =>
            {
                MyProject.Forms.frmAstroTimeLine.Close();
                MyProject.Forms.frmAstroChart.Close();
                MyProject.Forms.frmOpenChart.Dispose();
                MyProject.Forms.frmAstroMain.Close();
            });
        }

        /// <summary>
        /// Find searches nested controls by name; indexing [0] throws when no control has that
        /// name.
        /// </summary>
        private static WinChartViewer Viewer(frmAstroTimeLine timeLine) => (WinChartViewer)timeLine.Controls.Find("winChartViewer1", true)[0];

        /// <summary>The y of the highest (or lowest) pixel of the event score line (0xB8860B) in column x of the plot area shown.</summary>
        private static int LineY(WinChartViewer viewer, int x, bool highest)
        {
            // Only the plot area's rows of the rendered image are scanned, so the axes and labels
            // around it are not counted.
            var image = (Bitmap)viewer.Image;
            var plotArea = ((XYChart)viewer.Chart).getPlotArea();
            int found = -1;
            // The scan runs top to bottom: with highest the first match is kept, otherwise each
            // match overwrites it and the last, lowest one wins. The result is -1 when no pixel
            // matches. For example, 0xB8860B is R 184, G 134, B 11: R − B = 173 > 70 and R ≥ G ≥
            // B, so it matches.
            for (int y = plotArea.getTopY(); y <= plotArea.getBottomY(); y++)
            {
                Color p = image.GetPixel(x, y);
                // The golden line, anti-aliased: red well above blue, green between them.
                if (p.R - p.B > 70 && p.R >= p.G && p.G >= p.B && (found < 0 || !highest)) found = y;
            }
            return found;
        }

        [Fact]
        public void TimeLineDrawsTheChartsEventsWithTheirScores()
        {
            var timeLine = OpenTimeLine(new object[] { new DateTime(1995, 6, 1), "Moved house", "a", 8 },
                new object[] { new DateTime(1996, 1, 1), "New job", "b", 2 }, new object[] { new DateTime(2012, 9, 1), "Married", "c", 9 });
            try
            {
                Ui.Run(() =>
                {
                    var viewer = Viewer(timeLine);
                    var chart = (XYChart)viewer.Chart;
                    Assert.Equal("Astro Chart: Alpha", timeLine.RadLabelAstroChart.Text);
                    // The events are grouped by year, 1 January in its own year only: each score is drawn at the start of its year.
                    Assert.InRange(LineY(viewer, chart.getXCoor(Chart.CTime(new DateTime(1995, 1, 1))), true), chart.getYCoor(8) - 2, chart.getYCoor(8) + 2);
                    Assert.InRange(LineY(viewer, chart.getXCoor(Chart.CTime(new DateTime(1996, 1, 1))), false), chart.getYCoor(2) - 2, chart.getYCoor(2) + 2);
                    Assert.InRange(LineY(viewer, chart.getXCoor(Chart.CTime(new DateTime(2012, 1, 1))), true), chart.getYCoor(9) - 2, chart.getYCoor(9) + 2);
                    Assert.InRange(LineY(viewer, chart.getXCoor(Chart.CTime(new DateTime(2020, 1, 1))), true), chart.getYCoor(5) - 2, chart.getYCoor(5) + 2);
                });
                // No message box may have shown while the window was drawing.
                Assert.Empty(Ui.Messages);
                // The screen shows the chart: the peak of each event as drawn in the image.
                Ui.Pump();
                Ui.Run(() =>
                {
                    var viewer = Viewer(timeLine);
                    var chart = (XYChart)viewer.Chart;
                    // Copying the viewer's area from the screen and comparing it with the image at
                    // each event's peak checks that the drawn chart is what is on screen, so the
                    // window must be visible and uncovered.
                    using (var screen = new Bitmap(viewer.Width, viewer.Height))
                    {
                        using (var g = Graphics.FromImage(screen))
                            g.CopyFromScreen(viewer.PointToScreen(Point.Empty), Point.Empty, screen.Size);
                        foreach (var (year, score) in new[] { (1995, 8), (1996, 2), (2012, 9) })
                        {
                            int x = chart.getXCoor(Chart.CTime(new DateTime(year, 1, 1))), y = chart.getYCoor(score);
                            Assert.Equal(((Bitmap)viewer.Image).GetPixel(x, y), screen.GetPixel(x, y));
                        }
                    }
                });
            }
            finally
            {
                CloseAll();
            }
        }

        [Fact]
        public void ZoomAndScrollRedrawTheTimeLine()
        {
            var timeLine = OpenTimeLine(new object[] { new DateTime(1995, 6, 1), "Moved house", "a", 8 });
            try
            {
                var viewer = Viewer(timeLine);
                var whole = Ui.Run(() => viewer.Chart);
                // With the whole range in view there is nothing to scroll, so the scroll bar must
                // be disabled.
                Ui.Run(() => Assert.False(timeLine.RadHScrollBar.Enabled));
                // Three notches of the wheel forward zoom in around the middle of the plot area.
                var wheel = typeof(Control).GetMethod("OnMouseWheel", BindingFlags.NonPublic | BindingFlags.Instance);
                for (int i = 0; i < 3; i++)
                {
                    Ui.Run(() => wheel.Invoke(viewer, new object[] { new MouseEventArgs(MouseButtons.None, 0, viewer.Width / 2, 200, 120) }));
                    // Each notch gets 300 ms of pumping so its redraw finishes before the next
                    // notch.
                    Ui.Pump(300);
                }
                var zoomed = Ui.Run(() => (XYChart)viewer.Chart);
                Ui.Run(() =>
                {
                    // The expected width, 0.729, equals 0.9 × 0.9 × 0.9. After the zoom the viewer
                    // holds a new chart object, the scroll bar is enabled and the start date has
                    // moved past the chart's year.
                    Assert.Equal(0.729, viewer.ViewPortWidth, 3);
                    Assert.NotSame(whole, zoomed);
                    Assert.True(timeLine.RadHScrollBar.Enabled);
                    Assert.True(timeLine.RadDateTimePickerStartDateFinancialChart.Value.Year > 1990);
                    // The scroll bar moved to its start shows the view from the chart's date.
                    timeLine.RadHScrollBar.Value = 0;
                });
                Ui.Pump(300);
                Ui.Run(() =>
                {
                    // Scrolling to 0 must move the viewport to the left end, set the picker to the
                    // chart's date and redraw with the x axis starting there. The axis minimum is
                    // in ChartDirector time, and precision 0 compares it rounded to a whole
                    // number.
                    Assert.Equal(0, viewer.ViewPortLeft, 6);
                    Assert.NotSame(zoomed, viewer.Chart);
                    Assert.Equal(new DateTime(1990, 3, 21), timeLine.RadDateTimePickerStartDateFinancialChart.Value.Date);
                    Assert.Equal(Chart.CTime(new DateTime(1990, 3, 21)), ((XYChart)viewer.Chart).xAxis().getMinValue(), 0);
                    // Back returns to the zoomed view.
                    timeLine.RadMenuItemBack.PerformClick();
                });
                Ui.Pump(300);
                Ui.Run(() =>
                {
                    // After Back, the axis must start where the zoomed chart's axis started.
                    Assert.Equal(zoomed.xAxis().getMinValue(), ((XYChart)viewer.Chart).xAxis().getMinValue(), 0);
                    // The mouse modes are exclusive.
                    timeLine.RadToggleButtonZoomIn.IsChecked = true;
                    Assert.Equal(WinChartMouseUsage.ZoomIn, viewer.MouseUsage);
                    Assert.False(timeLine.RadToggleButtonPointer.IsChecked);
                    timeLine.RadToggleButtonZoomIn.IsChecked = false;
                    Assert.Equal(WinChartMouseUsage.ScrollOnDrag, viewer.MouseUsage);
                });
                Assert.Empty(Ui.Messages);
            }
            finally
            {
                CloseAll();
            }
        }

        /// <summary>Raises a mouse event on the viewer as the mouse would.</summary>
        private static void Mouse(WinChartViewer viewer, string handler, MouseButtons button, int x, int y)
        {
            // The cursor is moved to the same point as the event's coordinates, so code that reads
            // Cursor.Position sees the point the event reports. The protected handler is looked up
            // by name on Control.
            Cursor.Position = viewer.PointToScreen(new Point(x, y));
            typeof(Control).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(viewer, new object[] { new MouseEventArgs(button, 0, x, y, 0) });
        }

        [Fact]
        public void MouseTracksTheDateAndDragScrollsTheTimeLine()
        {
            var timeLine = OpenTimeLine(new object[] { new DateTime(1995, 6, 1), "Moved house", "a", 8 });
            try
            {
                var viewer = Viewer(timeLine);
                Ui.Run(() =>
                {
                    var chart = (XYChart)viewer.Chart;
                    int x = chart.getXCoor(Chart.CTime(new DateTime(1995, 1, 1)));
                    // Over the plot area, the dotted track line and a dot on the score line follow the nearest date.
                    Mouse(viewer, "OnMouseMove", MouseButtons.None, x + 3, 200);
                    var image = (Bitmap)viewer.Image;
                    var plotArea = chart.getPlotArea();
                    // More than 50 dark pixels (brightness below 0.2) down that column show the
                    // dotted track line. The pixel at x + 3 on score 8 must be exactly the score
                    // line's colour.
                    Assert.True(Enumerable.Range(plotArea.getTopY(), plotArea.getBottomY() - plotArea.getTopY()).Count(y => image.GetPixel(x, y).GetBrightness() < 0.2) > 50);
                    Assert.Equal(Color.FromArgb(0xB8, 0x86, 0x0B), image.GetPixel(x + 3, chart.getYCoor(8)));
                    // Zoomed in, a drag to the right scrolls back in time.
                    timeLine.RadDateTimePickerStartDateFinancialChart.Value = new DateTime(2010, 1, 1);
                });
                Ui.Pump(300);
                // The viewport's left edge is kept before the drag, to compare with after it.
                double left = Ui.Run(() => viewer.ViewPortLeft);
                Ui.Run(() =>
                {
                    // A left-button press at x 300, a move to 500 and a release there make a drag
                    // of 200 pixels to the right.
                    Mouse(viewer, "OnMouseDown", MouseButtons.Left, 300, 200);
                    Mouse(viewer, "OnMouseMove", MouseButtons.Left, 500, 200);
                    Mouse(viewer, "OnMouseUp", MouseButtons.Left, 500, 200);
                });
                Ui.Pump(300);
                Ui.Run(() =>
                {
                    // After the drag both the viewport's left edge and the start date must be
                    // earlier than before.
                    Assert.True(viewer.ViewPortLeft < left);
                    Assert.True(timeLine.RadDateTimePickerStartDateFinancialChart.Value < new DateTime(2010, 1, 1));
                });
                Assert.Empty(Ui.Messages);
            }
            finally
            {
                CloseAll();
            }
        }

        [Fact]
        public void TimeLineOfAChartWithNoEventsOpens()
        {
            // With no events, the time line must still open and draw its line at score 5.
            var timeLine = OpenTimeLine();
            try
            {
                Ui.Run(() =>
                {
                    var viewer = Viewer(timeLine);
                    var chart = (XYChart)viewer.Chart;
                    Assert.InRange(LineY(viewer, chart.getXCoor(Chart.CTime(new DateTime(2000, 1, 1))), true), chart.getYCoor(5) - 2, chart.getYCoor(5) + 2);
                    // The dock lets the menu window dock on the left and right edges only.
                    Assert.Equal(Telerik.WinControls.UI.Docking.AllowedDockPosition.Left | Telerik.WinControls.UI.Docking.AllowedDockPosition.Right,
                        timeLine.RadDockTimeLine.GetService<Telerik.WinControls.UI.Docking.DragDropService>().AllowedDockManagerEdges);
                });
                Assert.Empty(Ui.Messages);
            }
            finally
            {
                CloseAll();
            }
        }

        [Fact]
        public void EditOpensTheEventsManager()
        {
            var timeLine = OpenTimeLine(new object[] { new DateTime(1995, 6, 1), "Moved house", "a", 8 });
            try
            {
                // The flag starts true, so a false value can only have come from the manager that
                // was opened.
                bool addEnabled = true;
                Ui.WithDialog<frmAstroEventsManager>(() => timeLine.RadMenuItemEdit.PerformClick(), manager =>
                {
                    addEnabled = manager.RadButtonAddEvent.Enabled;
                    manager.Close();
                });
                // Opened from the time line, the events manager must have its Add button disabled.
                Assert.False(addEnabled);
            }
            finally
            {
                CloseAll();
            }
        }

        [Fact]
        public void PrintGraphShowsThePreview()
        {
            var timeLine = OpenTimeLine(new object[] { new DateTime(1995, 6, 1), "Moved house", "a", 8 });
            try
            {
                // The scroll bar must be hidden while the preview shows, and visible again once
                // the preview has closed.
                bool scrollBarHidden = false;
                Timer closer = null;
                PrintDocument document = null;
                Ui.WithDialog<PrintPreviewDialog>(() => timeLine.RadMenuItemPrintGraph.PerformClick(), preview =>
                {
                    scrollBarHidden = !timeLine.RadHScrollBar.Visible;
                    document = preview.Document;
                    // The preview may show before its modal loop runs, so it is closed once that loop is running.
                    closer = new Timer { Interval = 200 };
                    closer.Tick += (s, e) => { if (preview.Visible) preview.Close(); };
                    closer.Start();
                });
                // The closing timer was created on the UI thread, so it is disposed there too.
                Ui.Run(closer.Dispose);
                Assert.True(scrollBarHidden);
                // The kept document must give at least one preview page when printed through a
                // preview controller on the UI thread.
                Assert.NotEmpty(Ui.Run(() => Ui.PreviewPages(document)));
                Ui.Run(() => Assert.True(timeLine.RadHScrollBar.Visible));
            }
            finally
            {
                CloseAll();
            }
        }
    }
}
