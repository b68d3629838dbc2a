/*
 * Covers entering, editing and looking up chart data in frmAstroChartNew. One test types in and
 * saves a new chart, one edits an existing chart from the main list, and one makes the place
 * lookup dialog fill in place, coordinates and time zone. Results are checked in the stored
 * AstroChartsList rows through StoredCharts and in the main list. Saves and edits are also checked
 * by comparing pictures of the wheel panel taken before and after. Each test closes its main
 * window in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GARRITIX.PelveVio;
using GARRITIX.PelveVio.My;
using Telerik.WinControls.UI;
using Xunit;

namespace PelveVio.Tests
{
    public class NewChartTests
    {
        /// <summary>The stored charts, one "name|date|hours|minutes|AM/PM|lat|N/S|long|W/E|zone|house system" line each.</summary>
        internal static List<string> StoredCharts()
        {
            var rows = new List<string>();
            using (var con = new SQLiteConnection(astroGlobals.AcPersonalConnString))
            {
                con.Open();
                var reader = new SQLiteCommand("select * from AstroChartsList order by Record_ID", con).ExecuteReader();
                // The date is rewritten as yyyy-MM-dd whatever form the column holds it in, so
                // expected lines compare as plain text; latitude and longitude minutes are left
                // out.
                while (reader.Read())
                    rows.Add(string.Join("|", reader["ChartName"], Convert.ToDateTime(reader["Date"]).ToString("yyyy-MM-dd"), reader["TimeHours"], reader["TimeMinutes"], reader["TimeAMPM"],
                        reader["LatDegrees"], reader["LatNorthSouth"], reader["LongDegrees"], reader["LongWestEast"], reader["ZoneHours"], reader["HouseSystem"]));
            }
            return rows;
        }

        /// <summary>Opens the form as the New → Astro item does.</summary>
        internal static frmAstroChartNew OpenNewChartForm()
        {
            return Ui.Run(() =>
            {
                MyProject.Forms.frmAstroChartNew.Text = "New Chart - Data Entry";
                MyProject.Forms.frmAstroChartNew.Show();
                return MyProject.Forms.frmAstroChartNew;
            });
        }

        [Fact]
        public void SavingANewChartStoresItAndShowsItInTheMainListWithItsWheel()
        {
            var main = MainWindowTests.OpenMainWindow();
            try
            {
                // The wheel panel is pictured before any chart exists, so a later picture can show
                // that the save drew a wheel.
                var empty = WheelTests.Picture(main.PanelAstroMain);
                var form = OpenNewChartForm();
                Ui.Run(() =>
                {
                    form.TextBoxChartName.Text = "By hand";
                    form.RadDateTimePickerChartDate.Value = new DateTime(1970, 3, 21);
                    form.RadSpinEditorHours.Value = 6;
                    form.RadSpinEditorMinutes.Value = 30;
                    // Both radio buttons are set, so AM wins whatever state the form started with.
                    form.RadRadioButtonAM.IsChecked = true;
                    form.RadRadioButtonPM.IsChecked = false;
                    form.NumericUpDownLatitudeDegrees.Value = 51;
                    form.NumericUpDownLongitudeDegrees.Value = 2;
                    form.ComboBoxLongWE.Text = "East";
                    form.RadSpinEditorTimeZoneHours.Value = 1;
                    // The house system is picked by its item text; IndexOf yields -1 if
                    // "Topocentric" is missing.
                    form.ComboBoxHouseSystem.SelectedIndex = form.ComboBoxHouseSystem.Items.Select(i => i.Text).ToList().IndexOf("Topocentric");
                    form.RadButtonSave.PerformClick();
                });
                Ui.Pump();

                // A single line means the save inserted exactly one row, and the 2° East and zone
                // 1 typed above appear as entered.
                Assert.Equal(new[] { "By hand|1970-03-21|6|30|AM|51|North|2|East|1|Topocentric" }, StoredCharts());
                Ui.Run(() =>
                {
                    Assert.False(form.Visible);
                    Assert.Equal("By hand", main.RadListViewAstroCharts.CurrentRow.Cells["ChartName"].Value);
                    // Topocentric cusps: the second stands at 74.20° (Placidus would give 74.80°).
                    Assert.InRange(astroChartCalcs.Hcusps[2], 74.19, 74.21);
                });
                // A Differing score over 5000 between the empty panel and the current one shows
                // that a wheel was drawn.
                Assert.True(WheelTests.Differing(empty, WheelTests.Picture(main.PanelAstroMain)) > 5000);
            }
            finally
            {
                WheelTests.CloseMainWindow(main);
            }
        }

        [Fact]
        public void EditingAChartFromTheListChangesTheStoredChart()
        {
            // The seed line gives no house system, yet the stored row afterwards reads Placidus.
            var main = WheelTests.OpenMainWindowWithCharts("Before|1970-03-21|6|30|AM|51|North|0|West|0");
            try
            {
                WheelTests.ClickRow(main, 0);
                var before = WheelTests.Picture(main.PanelAstroMain);
                // The private menu handler is called by reflection with the main window as sender,
                // so the edit opens on the row that ClickRow made current.
                Ui.WithDialog<frmAstroChartNew>(
                    () => typeof(frmAstroMain).GetMethod("RadMenuItemEditMainChartDetails_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { main, EventArgs.Empty }),
                    form =>
                    {
                        Assert.Equal("Before", form.TextBoxChartName.Text);
                        Assert.Equal(6m, form.RadSpinEditorHours.Value);
                        form.TextBoxChartName.Text = "After";
                        form.RadSpinEditorHours.Value = 11;
                        form.RadButtonSave.PerformClick();
                    });

                // There is still one row, so the edit updated the chart in place rather than
                // adding a new one.
                Assert.Equal(new[] { "After|1970-03-21|11|30|AM|51|North|0|West|0|Placidus" }, StoredCharts());
                Ui.Run(() => Assert.Equal(new object[] { "After" }, main.RadListViewAstroCharts.Rows.Select(r => r.Cells["ChartName"].Value).ToArray()));
                // Changing the hour from 6 to 11 must redraw the wheel, by a Differing score over
                // 1000.
                Assert.True(WheelTests.Differing(before, WheelTests.Picture(main.PanelAstroMain)) > 1000);
            }
            finally
            {
                WheelTests.CloseMainWindow(main);
            }
        }

        [Fact]
        public void LookupFillsThePlaceAndTheTimeZoneOfTheChartsDate()
        {
            var main = MainWindowTests.OpenMainWindow();
            try
            {
                var form = OpenNewChartForm();
                // The date is set before the lookup because the time zone filled in depends on it,
                // as the daylight-saving check below shows.
                Ui.Run(() => form.RadDateTimePickerChartDate.Value = new DateTime(2000, 7, 1));
                Ui.WithDialog<frmLatLong>(() => form.RadButtonLookupLatLong.PerformClick(), dialog =>
                {
                    var grid = dialog.RadGridViewLatLong;
                    var row = grid.Rows.First(r => Equals(r.Cells["Name"].Value, "New York City"));
                    row.IsCurrent = true;
                    // Making the row current and calling the private CellClick handler with its
                    // Name cell acts like a click on that cell before OK is pressed.
                    typeof(frmLatLong).GetMethod("RadGridViewLatLong_CellClick", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(dialog, new object[] { grid, new GridViewCellEventArgs(row, grid.Columns["Name"], null) });
                    dialog.RadButtonOK.PerformClick();
                });
                Ui.Run(() =>
                {
                    Assert.Equal("New York City|United States", form.TextBoxPlace.Text + "|" + form.TextBoxCountry.Text);
                    Assert.Equal("40 43 North 74 0 West", string.Join(" ", form.NumericUpDownLatitudeDegrees.Value, form.NumericUpDownLatitudeMinutes.Value, form.ComboBoxLatNorthSouth.Text,
                        form.NumericUpDownLongitudeDegrees.Value, form.NumericUpDownLongitudeMinutes.Value, form.ComboBoxLongWE.Text));
                    // Daylight saving time on 1 July: four hours behind Greenwich, added to the local time.
                    Assert.Equal(4m, form.RadSpinEditorTimeZoneHours.Value);
                    Assert.True(form.RadRadioButtonTimeZonePlus.IsChecked);
                    // The label names the zone and the abbreviation in force on 1 July.
                    Assert.Equal("America/New_York EDT", form.RadLabelTimeZoneName.Text);
                    form.Close();
                });
            }
            finally
            {
                WheelTests.CloseMainWindow(main);
            }
        }
    }
}
