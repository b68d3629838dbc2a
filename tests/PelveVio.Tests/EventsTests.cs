/*
 * Drives the chart window's event features end to end against a freshly built personal database.
 * ChartWindow.Open deletes and recreates the database, inserts three charts, and reaches the chart
 * window through the main list. Each test then works the events manager or its mini form through
 * their controls and checks both the grids and the AstroEvents table, read through
 * ChartWindow.Execute. Every test pairs Open with ChartWindow.Close in a finally block, so windows
 * left by a failing test are gone before the next one opens.
 */
using System;
using System.Data.SQLite;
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
    /// <summary>
    /// The chart window on one of three retained charts of a fresh database, opened as the main
    /// window's (licence-gated) View button would: the chart picked in the main list, then
    /// frmAstroChart shown. Chart 0: London, 30 May 1970 10:30 BST; chart 1: New York City,
    /// 22 Aug 1988 15:00 EDT; chart 2: London, 1 Mar 2000 11:00 GMT (Mercury in Pisces).
    /// </summary>
    internal static class ChartWindow
    {
        internal static frmAstroChart Open(int chart)
        {
            Ui.Run(() =>
            {
                // Deleting the file lets Program.CreateDatabase start from an empty database, so
                // no charts or events from an earlier test remain.
                if (File.Exists(astroGlobals.AcPersonalDbFile)) File.Delete(astroGlobals.AcPersonalDbFile);
                Program.CreateDatabase();
                Execute("INSERT INTO AstroChartsList (ChartName, ChartType, Date, TimeHours, TimeMinutes, TimeSeconds, TimeAMPM, Place, Location, ZoneHours, ZoneMinutes, ZoneSeconds, TimeZonePlusMinus, " +
                    "LongDegrees, LongMinutes, LongWestEast, LatDegrees, LatMinutes, LatNorthSouth, HouseSystem, CoordSystem, Zodiac, LMT, Retain, AutoLoad, TimeZoneName, TimeZoneAbbreviation) VALUES " +
                    "('London chart', 'Natal', '1970-05-30', 10, 30, 0, 'AM', 'London', 'England', 1, 0, 0, 0, 0, 7, 'West', 51, 30, 'North', 'Placidus', 'Geocentric', 'Tropical', 0, 1, 0, 'Europe/London', 'BST'), " +
                    "('New York chart', 'Natal', '1988-08-22', 3, 0, 0, 'PM', 'New York City', 'New York', 4, 0, 0, 1, 74, 0, 'West', 40, 42, 'North', 'Placidus', 'Geocentric', 'Tropical', 0, 1, 0, 'America/New_York', 'EDT'), " +
                    "('Pisces chart', 'Natal', '2000-03-01', 11, 0, 0, 'AM', 'London', 'England', 0, 0, 0, 0, 0, 7, 'West', 51, 30, 'North', 'Placidus', 'Geocentric', 'Tropical', 0, 1, 0, 'Europe/London', 'GMT')");
            });
            return Show(chart);
        }

        /// <summary>Shows the main window on the database as it stands, picks the given chart in its list and opens the chart window on it.</summary>
        internal static frmAstroChart Show(int chart)
        {
            var main = Ui.Run(() => MyProject.Forms.frmAstroMain);
            Ui.Run(main.Show);
            Ui.Pump();
            Ui.Run(() =>
            {
                // The View button stays disabled while the licence is refused, so the button's
                // work is done directly here: the chart's row is made current, DoSelectedRow acts
                // on that row, and the frmAstroChart default instance is shown.
                main.RadListViewAstroCharts.CurrentRow = main.RadListViewAstroCharts.Rows[chart];
                main.DoSelectedRow();
                MyProject.Forms.frmAstroChart.Show();
            });
            Ui.Pump(500);
            // The same default instance is returned, so the tests drive the very form that was
            // shown.
            return Ui.Run(() => MyProject.Forms.frmAstroChart);
        }

        /// <summary>Closes the chart window, the windows opened from it, and the main window.</summary>
        internal static void Close()
        {
            Ui.Run(() =>
            {
                // The forms are copied to a list first, because disposing a form removes it from
                // Application.OpenForms and would break the enumeration. The main window is left
                // out here and closed afterwards.
                foreach (var form in Application.OpenForms.Cast<Form>().Where(f => !(f is frmAstroMain)).ToList()) form.Dispose();
                MyProject.Forms.frmAstroMain.Close();
            });
        }

        internal static object Execute(string sql, params object[] values)
        {
            // Each call opens and closes its own connection. ExecuteScalar returns the first
            // column of the first row, which SQLite gives as a long for count(*); that is why the
            // assertions compare with 0L and 2L.
            using (var connection = new SQLiteConnection(astroGlobals.AcPersonalConnString))
            using (var command = new SQLiteCommand(sql, connection))
            {
                connection.Open();
                // The values carry no names, so they bind to the ? placeholders in the order
                // given.
                foreach (var value in values) command.Parameters.Add(new SQLiteParameter { Value = value });
                return command.ExecuteScalar();
            }
        }

        /// <summary>A click on a grid row, as the grid raises it.</summary>
        internal static void ClickRow(RadGridView grid, int row)
        {
            grid.CurrentRow = grid.Rows[row];
            // The first DataGridView among the grid's child controls receives the click. Its
            // protected OnCellClick is invoked by reflection with the cell that setting CurrentRow
            // made current, so CellClick handlers run as they would for a mouse click.
            var cells = grid.Controls.OfType<DataGridView>().First();
            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(cells, new object[] { new DataGridViewCellEventArgs(cells.CurrentCell.ColumnIndex, cells.CurrentCell.RowIndex) });
        }
    }

    public class EventsTests
    {
        [Fact]
        public void EventsManagerAddsUpdatesAndDeletesTheChartsEventsAndChecksThemOnClose()
        {
            var chart = ChartWindow.Open(0);
            try
            {
                Ui.Messages.Clear();
                // The click yields the Solar Arc notice and, as checked next, leaves the chart's
                // secondary drop-down on Solar Arc, the type the new event is stored under.
                Ui.Run(() => chart.RadMenuItemOpenMainEventManager.PerformClick());
                Assert.Contains(Ui.Messages, m => m.StartsWith("The Event Manager can only be used with Solar Arc"));
                var manager = Ui.Run(() => MyProject.Forms.frmAstroEventsManager);
                Ui.Run(() =>
                {
                    Assert.True(manager.Visible);
                    Assert.Equal("Solar Arc", chart.RadDropDownListTrSASecondary.Text);
                    // The event takes the chart window's date, so setting the date first gives the
                    // stored row EventDate 2001-09-11.
                    chart.RadDateTimePickerChartDate.Value = new DateTime(2001, 9, 11);
                    manager.RadButtonAddEvent.PerformClick();
                });
                // The row is found by chart key, date and type, which the add must all have set.
                // SQLite's long is converted to an int for the later lookups.
                int id = Convert.ToInt32(ChartWindow.Execute("select Record_ID from AstroEvents where RecordAstroListFkID=? and EventDate='2001-09-11' and EventChartType='Solar Arc'", astroGlobals.RecordIdOfLoadedAstroChart));
                Ui.Run(() =>
                {
                    Assert.Single(manager.RadGridViewAstroEvents.Rows);
                    // The first aspect of the chart's grid and the event are ticked.
                    chart.RadGridViewNatalAspects.Rows[0].Cells["Selected"].Value = true;
                    manager.RadGridViewAstroEvents.Rows[0].Cells["Selected"].Value = true;
                    // The ticked aspect reaches the ticked event through AddAspect. The update
                    // then asks the overwrite question before storing that aspect with the new
                    // text.
                    manager.RadButtonAddAspect.PerformClick();
                    manager.RadTextBoxControlEventsText.Text = "Moved house";
                    manager.RadMenuItemUpdateSelectedEvent.PerformClick();
                });
                Assert.Contains(Ui.Messages, m => m == "Overwrite Event data with new event data?");
                Assert.Equal("Moved house", ChartWindow.Execute("select EventText from AstroEvents where Record_ID=?", id));
                // The pattern admits exactly one line, holding "* " and ending in "$" before its
                // line break, so the single ticked aspect was written once.
                Assert.Matches(@"^.+\* .+\$\r?\n$", (string)ChartWindow.Execute("select EventAspect from AstroEvents where Record_ID=?", id));

                // A score changed in the grid and not saved keeps the window open.
                Ui.Messages.Clear();
                Ui.Run(() =>
                {
                    manager.RadGridViewAstroEvents.Rows[0].Cells["EventScore"].Value = 9d;
                    manager.RadButtonClose.PerformClick();
                    Assert.True(manager.Visible);
                });
                // The notice quotes the event's text, which here is the "Moved house" saved above.
                Assert.Contains("This event has not been saved. The Event text for the event is: Moved house", Ui.Messages);

                Ui.Run(() =>
                {
                    manager.RadGridViewAstroEvents.Rows[0].Cells["Selected"].Value = true;
                    // The delete removes the ticked row from both the grid and the table; with
                    // nothing unsaved left, Close now hides the manager.
                    manager.RadMenuItemDeleteSelectedEvent.PerformClick();
                    Assert.Empty(manager.RadGridViewAstroEvents.Rows);
                    manager.RadButtonClose.PerformClick();
                    Assert.False(manager.Visible);
                });
                Assert.Equal(0L, ChartWindow.Execute("select count(*) from AstroEvents"));
            }
            finally
            {
                ChartWindow.Close();
            }
        }

        [Fact]
        public void EventsOnTwoDatesAreAddedAndAnUpdateKeepsTheTickedEventsTextAfterAnotherRowsClick()
        {
            var chart = ChartWindow.Open(0);
            try
            {
                var manager = Ui.Run(() =>
                {
                    chart.RadMenuItemOpenMainEventManager.PerformClick();
                    return MyProject.Forms.frmAstroEventsManager;
                });
                Ui.Run(() =>
                {
                    // The two dates give two events for the loaded chart, both carrying the
                    // default text "An event" that the row lookup below relies on.
                    foreach (var date in new[] { new DateTime(2001, 9, 11), new DateTime(2002, 1, 1) })
                    {
                        chart.RadDateTimePickerChartDate.Value = date;
                        manager.RadButtonAddEvent.PerformClick();
                    }
                });
                Assert.Equal(2L, ChartWindow.Execute("select count(*) from AstroEvents where RecordAstroListFkID=?", astroGlobals.RecordIdOfLoadedAstroChart));
                // The second event's text changes in the table only, so the chart's event list and
                // the manager grid must be reloaded before the grid shows "New job".
                ChartWindow.Execute("update AstroEvents set EventText='New job' where EventDate='2002-01-01'");
                Ui.Run(() =>
                {
                    chart.GetEventDataIntoListFromDatabase(astroGlobals.RecordIdOfLoadedAstroChart);
                    manager.GetEventData();
                    var rows = manager.RadGridViewAstroEvents.Rows;
                    rows.First(r => (string)r.Cells["EventText"].Value == "An event").Cells["Selected"].Value = true;
                    // Ticking one row and clicking another puts the clicked row's text in the text
                    // box. The update afterwards must still leave the ticked row's stored text as
                    // it was.
                    ChartWindow.ClickRow(manager.RadGridViewAstroEvents, rows.First(r => (string)r.Cells["EventText"].Value == "New job").Index);
                    Assert.Equal("New job", manager.RadTextBoxControlEventsText.Text);
                    manager.RadMenuItemUpdateSelectedEvent.PerformClick();
                });
                Assert.Equal("An event", ChartWindow.Execute("select EventText from AstroEvents where EventDate='2001-09-11'"));
            }
            finally
            {
                ChartWindow.Close();
            }
        }

        [Fact]
        public void ShowEventDatesOpensTheManagerWhoseSyncMovesTheChartToTheEventsDate()
        {
            var chart = ChartWindow.Open(1);
            try
            {
                Ui.Run(() =>
                {
                    // The event is added as a Secondary event on 17 January 1995 and the chart
                    // then moves to 2020, so a return to 1995 can only come from the manager's
                    // go-to.
                    chart.RadDropDownListTrSASecondary.SelectedValue = "Secondary";
                    chart.RadDateTimePickerChartDate.Value = new DateTime(1995, 1, 17);
                    chart.RadButtonAddEventDate.PerformClick();
                    chart.RadDateTimePickerChartDate.Value = new DateTime(2020, 6, 1);
                });
                object chartType = null;
                var movedTo = DateTime.MinValue;
                // The manager opens when the toggle is checked. Values are read inside the
                // callback and asserted after it returns, and the go-to sets the chart window's
                // date picker to the ticked event's date.
                Ui.WithDialog<frmAstroEventsManager>(() => chart.RadToggleButtonShowEventDates.IsChecked = true, manager =>
                {
                    chartType = manager.RadGridViewAstroEvents.Rows[0].Cells["EventChartType"].Value;
                    manager.RadGridViewAstroEvents.Rows[0].Cells["Selected"].Value = true;
                    manager.RadButtonAddGoToEvent.PerformClick();
                    movedTo = chart.RadDateTimePickerChartDate.Value.Date;
                    manager.RadButtonClose.PerformClick();
                });
                Assert.Equal("Secondary", chartType);
                Assert.Equal(new DateTime(1995, 1, 17), movedTo);
                // Closing the manager unchecks the toggle that opened it.
                Ui.Run(() => Assert.False(chart.RadToggleButtonShowEventDates.IsChecked));
            }
            finally
            {
                ChartWindow.Close();
            }
        }

        [Fact]
        public void MiniEventsManagerListsOnlyThisChartsEventsAndARowClickMovesTheChart()
        {
            var chart = ChartWindow.Open(0);
            try
            {
                // The second event carries the key one past the loaded chart's, so the mini
                // manager must filter by chart rather than list the whole table.
                ChartWindow.Execute("INSERT INTO AstroEvents (RecordAstroListFkID, EventDate, EventTime, EventText, EventAspect, EventScore, EventChartType) VALUES " +
                    "(?, '1984-02-03', '9:15', 'New job', '', 6, 'Solar Arc'), (?, '1999-12-31', '0:00', 'Another chart''s event', '', 5, 'Solar Arc')",
                    astroGlobals.RecordIdOfLoadedAstroChart, astroGlobals.RecordIdOfLoadedAstroChart + 1);
                var mini = Ui.Run(() =>
                {
                    // The chart's event list is reloaded before the mini manager opens, because
                    // the rows went straight into the table.
                    chart.GetEventDataIntoListFromDatabase(astroGlobals.RecordIdOfLoadedAstroChart);
                    chart.RadMenuItemOpenMiniEventManager.PerformClick();
                    return MyProject.Forms.frmAstroEventsManagerMini;
                });
                Ui.Run(() =>
                {
                    Assert.Single(mini.RadGridViewAstroEvents.Rows);
                    Assert.Equal("New job", mini.RadGridViewAstroEvents.Rows[0].Cells["EventText"].Value);
                    // ClickRow goes through the grid's CellClick path, which is what moves the
                    // chart's date.
                    ChartWindow.ClickRow(mini.RadGridViewAstroEvents, 0);
                    Assert.Equal(new DateTime(1984, 2, 3), chart.RadDateTimePickerChartDate.Value.Date);
                });
            }
            finally
            {
                ChartWindow.Close();
            }
        }
    }
}
