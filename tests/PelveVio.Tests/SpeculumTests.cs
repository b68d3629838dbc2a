/*
 * Builds a natal chart through the program's own forms and opens the speculum window on it, with
 * all form work run on the UI thread through Ui. WithSpeculum does the setup, passes the open
 * speculum form to each test's checks, then closes the speculum, the chart window and the main
 * window, each in its own finally block. Export queues the answers for the save dialog and for the
 * message box that follows before it clicks a menu item, because the click does not return until
 * both have closed. The tests check the two grids' contents, the Excel, CSV, HTML and PDF files
 * written from each grid, and the print preview of the grid chosen by the radio buttons.
 */
using System;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using GARRITIX.PelveVio;
using GARRITIX.PelveVio.My;
using Telerik.WinControls.UI;
using Xunit;

namespace PelveVio.Tests
{
    /// <summary>The speculum window, opened by the chart window's Speculum toggle on a chart selected in the main window.</summary>
    public class SpeculumTests
    {
        /// <summary>Saves a chart (21 March 1970, 06:30 UT, London) through the data-entry form, selects it in the main window, opens the chart window on it and presses Speculum.</summary>
        static void WithSpeculum(Action<frmAstroSpeculum> act)
        {
            // The main window is opened first because its chart list receives the saved chart, and
            // it is closed in the outer finally so it goes even when the setup below throws.
            var main = MainWindowTests.OpenMainWindow();
            try
            {
                // One Run call carries all the setup onto the UI thread that owns the forms; an
                // exception thrown inside is rethrown here on the test thread.
                Ui.Run(() =>
                {
                    var f = MyProject.Forms.frmAstroChartNew;
                    f.Show();
                    f.TextBoxChartName.Text = "Alpha";
                    f.RadDateTimePickerChartDate.Value = new DateTime(1970, 3, 21);
                    // Hour 6 with AM checked gives the morning time that the first test reads back
                    // from the speculum's label.
                    f.RadSpinEditorHours.Value = 6;
                    f.RadSpinEditorMinutes.Value = 30;
                    f.RadRadioButtonAM.IsChecked = true;
                    f.TextBoxPlace.Text = "London";
                    f.NumericUpDownLatitudeDegrees.Value = 51;
                    f.NumericUpDownLatitudeMinutes.Value = 30;
                    f.ComboBoxLatNorthSouth.Text = "North";
                    f.NumericUpDownLongitudeDegrees.Value = 0;
                    f.NumericUpDownLongitudeMinutes.Value = 7;
                    f.ComboBoxLongWE.Text = "West";
                    f.RadRadioButtonTimeZonePlus.IsChecked = true;
                    f.RadSpinEditorTimeZoneHours.Value = 0;
                    // Saving adds the chart to the main window's list, and the lines below take
                    // the list's first row as that chart, so the list must hold no other chart
                    // ahead of it.
                    f.RadButtonSave.PerformClick();
                    var grid = main.RadListViewAstroCharts;
                    // The row is made current and selected before the private CellClick handler is
                    // called through reflection with a cell event for row 0, column 0, the same
                    // call a user's click on that cell would raise; if the handler is renamed,
                    // GetMethod returns null and Invoke throws.
                    grid.Rows[0].IsCurrent = true;
                    grid.Rows[0].IsSelected = true;
                    typeof(frmAstroMain).GetMethod("RadListViewAstroCharts_CellClick", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(main, new object[] { grid, new GridViewCellEventArgs(grid.Rows[0], grid.Columns[0], null) });
                    // The chart window is shown only after the selection so that it opens on the
                    // selected chart.
                    MyProject.Forms.frmAstroChart.Show();
                });
                // Pumping lets the chart window's load and paint messages run before the form is
                // read below.
                Ui.Pump();
                var chart = Ui.Run(() => MyProject.Forms.frmAstroChart);
                try
                {
                    // Checking the toggle opens the speculum, and WithDialog's timer runs act once
                    // that form is visible. Closing it in the finally ends its dialog, so the
                    // toggle's handler returns even when act throws.
                    Ui.WithDialog<frmAstroSpeculum>(() => chart.RadToggleButtonSpeculum.IsChecked = true, s =>
                    {
                        try { act(s); }
                        finally { s.Close(); }
                    });
                }
                finally
                {
                    Ui.Run(chart.Close);
                }
            }
            finally
            {
                Ui.Run(main.Close);
            }
        }

        /// <summary>Clicks an export item, types the file name into the save dialog and saves, then answers No to opening the file.</summary>
        static void Export(RadMenuItem item, string file)
        {
            // The answers are queued before the click because the click blocks until the save
            // dialog and the message box after it have closed. This method is only called from
            // within act, on the UI thread, so the dialog timer is ticked by that thread's message
            // loop. The queued No is taken by the next message box that shows.
            Ui.AnswerNextFileDialog(file);
            Ui.Answers.Enqueue(DialogResult.No);
            item.PerformClick();
        }

        [Fact]
        public void SpeculumShowsTheChartsPlanetsAndHouseCusps()
        {
            WithSpeculum(s =>
            {
                // The label must end with the chart's 6:30 time formatted by the current culture's
                // short time pattern, so the check does not depend on the machine's time format.
                Assert.StartsWith("Natal ", s.RadLabelChartDetails.Text);
                Assert.EndsWith(new DateTime(1970, 3, 21, 6, 30, 0).ToShortTimeString(), s.RadLabelChartDetails.Text);
                var planets = s.RadGridViewSpeculum;
                // 13 planet rows; the Planet column exists but is hidden.
                Assert.Equal(13, planets.Rows.Count);
                Assert.False(planets.Columns["Planet"].IsVisible);
                // The Sun entered Aries at 00:56 UT that day, so at 06:30 it stands at 0°14' Aries.
                Assert.Equal(0.23, (double)planets.Rows[0].Cells["PlanetLong"].Value, 2);
                Assert.Equal("00;a14'", planets.Rows[0].Cells["PlanetLongText"].Value);
                var houses = s.RadGridViewHouses;
                Assert.True(houses.Enabled);
                // Twelve house cusps, with the first and tenth labelled Asc and MC, plus a Vtx
                // row.
                Assert.Equal(new[] { "1 (Asc)", "2", "3", "4", "5", "6", "7", "8", "9", "10 (MC)", "11", "12", "Vtx" },
                    houses.Rows.Select(r => (string)r.Cells["HouseCuspNumber"].Value));
                Assert.Equal("13;a39'", houses.Rows[0].Cells["HouseCuspText"].Value);
                // Row 9 is the tenth cusp; at precision 2 both values are rounded, so the grid's
                // value must round to 275.75.
                Assert.Equal(275.7475, (double)houses.Rows[9].Cells["HouseCuspsRA"].Value, 2);
            });
        }

        [Fact]
        public void EachTableExportsToExcelCsvHtmlAndPdf()
        {
            // Clearing the recorded messages first means the count at the end covers only this
            // test's message boxes.
            Ui.Messages.Clear();
            // A fresh folder named with a GUID keeps these files apart from earlier runs.
            var folder = Path.Combine(Path.GetTempPath(), "speculum-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            WithSpeculum(s =>
            {
                // Each pass shows one grid through the radio buttons: first the planets grid, then
                // the cusps grid.
                foreach (var cusps in new[] { false, true })
                {
                    s.RadRadioButtonCusps.IsChecked = cusps;
                    s.RadRadioButtonPlanets.IsChecked = !cusps;
                    var grid = cusps ? s.RadGridViewHouses : s.RadGridViewSpeculum;
                    // The grid's text column is read before exporting, so each file can be checked
                    // against it in row order.
                    var texts = grid.Rows.Select(r => (string)r.Cells[cusps ? "HouseCuspText" : "PlanetLongText"].Value).ToList();
                    var name = Path.Combine(folder, cusps ? "houses" : "planets");
                    Export(s.RadMenuItemExportExcel, name + ".xls");
                    Export(s.RadMenuItemExportCSV, name + ".csv");
                    Export(s.RadMenuItemExportHMTL, name + ".htm");
                    Export(s.RadMenuItemExportPDF, name + ".pdf");

                    XNamespace ss = "urn:schemas-microsoft-com:office:spreadsheet";
                    // The .xls export is read as SpreadsheetML XML. It must hold one header row
                    // plus one row per grid row, with no row marked Hidden.
                    var rows = XDocument.Load(name + ".xls").Descendants(ss + "Row").ToList();
                    Assert.Equal(texts.Count + 1, rows.Count);
                    Assert.DoesNotContain(rows, r => r.Attribute(ss + "Hidden") != null);
                    Assert.Contains("Long Deg Min", rows[0].Value);
                    // In each data row, the first cell whose value is one of the grid's texts must
                    // be that row's own text, in grid order.
                    Assert.Equal(texts, rows.Skip(1).Select(r => r.Elements(ss + "Cell").Select(c => c.Value).First(texts.Contains)));
                    var csv = File.ReadAllLines(name + ".csv");
                    Assert.Equal(texts.Count + 1, csv.Length);
                    // Each CSV line after the header must contain its row's text with commas on
                    // both sides, so that column is neither the first nor the last.
                    Assert.All(texts.Zip(csv.Skip(1), (t, line) => (t, line)), p => Assert.Contains("," + p.t + ",", p.line));
                    var html = File.ReadAllText(name + ".htm");
                    Assert.All(texts, t => Assert.Contains(">" + WebUtility.HtmlEncode(t) + "<", html));
                    // The PDF is read as ISO-8859-1 so that each byte maps to one character, and
                    // each text must appear as a literal string drawn by the Tj operator.
                    var pdf = File.ReadAllText(name + ".pdf", Encoding.GetEncoding("ISO-8859-1"));
                    Assert.StartsWith("%PDF-", pdf);
                    Assert.All(texts, t => Assert.Contains("(" + t + ") Tj", pdf));
                }
            });
            // 2 grids times 4 formats makes 8 success messages. The folder is only deleted when
            // every check has passed.
            Assert.Equal(8, Ui.Messages.Count(m => m.Contains("exported successfully")));
            Directory.Delete(folder, true);
        }

        [Fact]
        public void PrintOpensThePreviewOfTheChosenTable()
        {
            WithSpeculum(s =>
            {
                // Choosing the cusps grid decides which grid the print button previews.
                s.RadRadioButtonCusps.IsChecked = true;
                s.RadRadioButtonPlanets.IsChecked = false;
                PrintDocument document = null;
                // The preview is a modal dialog. Its document is kept before the dialog is closed,
                // so the document can be checked afterwards.
                Ui.WithDialog<PrintPreviewDialog>(s.RadButtonPrintSpeculum.PerformClick, preview =>
                {
                    document = preview.Document;
                    preview.Close();
                });
                // The document is a RadPrintDocument bound to the houses grid, and printing it
                // through a preview controller must give at least one page.
                Assert.Same(s.RadGridViewHouses, ((RadPrintDocument)document).AssociatedObject);
                Assert.NotEmpty(Ui.PreviewPages(document));
            });
        }
    }
}
