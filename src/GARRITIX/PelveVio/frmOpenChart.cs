/*
 * Lets the user pick saved charts from the SQLite database named by
 * astroGlobals.AcPersonalConnString and hand them to the main window. Load fills the shared list
 * astroFinance.InstanceOfAstroChartLoad and binds it to the left grid through FormatGrid. The ">>"
 * handler copies chosen records into the staging list astroFinance.InstanceOfAstroMainFirst, which
 * the right grid shows. OK appends that staging list to astroFinance.InstanceOfAstroMain and
 * drives frmAstroMain, while Cancel only raises astroGlobals.CancelLoadFile. The Delete button
 * removes a record from the database after an autoload check. astroGlobals.BoolFinancialChart
 * picks the table, the SQL and the grid formatting in almost every method, so it must not change
 * while the form is open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data.SQLite;
using Microsoft.VisualBasic.CompilerServices;
using GARRITIX.PelveVio.My;

namespace GARRITIX.PelveVio
{
    public partial class frmOpenChart : Telerik.WinControls.UI.RadForm
    {
        /// <summary>
        /// Bold copy of the system dialog font. Both ViewCellFormatting handlers apply it to header
        /// cells, and FormClosing disposes it.
        /// </summary>
        readonly System.Drawing.Font _myCustomFont;
        /// <summary>
        /// Hidden form used only as the parent window passed to Help.ShowHelp when F1 is pressed.
        /// </summary>
        System.Windows.Forms.Form _hForm;
        /// <summary>
        /// Title bar font, applied only on large screens by the constructor.
        /// </summary>
        readonly System.Drawing.Font _titleFont;
        /// <summary>
        /// Primary screen width and height, read once in the constructor for the large monitor
        /// check.
        /// </summary>
        int _intX, _intY;

        /// <summary>
        /// Frees the two fonts the form created. Both are readonly and set in the constructor, so
        /// the null checks pass whenever the constructor finished.
        /// </summary>
        private void frmOpenChart_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_titleFont != null) _titleFont.Dispose();
            if (_myCustomFont != null) _myCustomFont.Dispose();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Rebuilds the list of saved charts each time the form loads. In astro mode it drops
        /// charts already open in the main window and binds the rest to the left grid.
        /// </summary>
        private void frmOpenChart_Load(object sender, EventArgs e)
        {
            try
            {
                // Show Help
                HelpProvider.HelpNamespace = System.Windows.Forms.Application.StartupPath + @"\Help\PelveVio Help.chm";

                // Both shared lists are cleared first. The staging list therefore starts empty,
                // and the saved chart list holds only what this load reads.
                astroFinance.InstanceOfAstroMainFirst.Clear();
                astroFinance.InstanceOfAstroChartLoad.Clear();
                // Assigning DBNull.Value detaches the right grid from its previous list. Later
                // assignments of a list are then seen as a change and rebind the grid. The same
                // pair of assignments is used before every rebind in this form.
                RadListViewAstroChartsOpen.DataSource = DBNull.Value;

                string SQL;
                var conn = new SQLiteConnection(astroGlobals.AcPersonalConnString);
                if (astroGlobals.BoolFinancialChart)
                {
                    // The label text is more than a caption. Both RowFormatting handlers compare
                    // it with "Financial" to choose row colours.
                    RadLabelGridTitleForFiles.Text = "Financial";
                    SQL = "select *  from StockChartList";
                }
                else
                {
                    RadLabelGridTitleForFiles.Text = "Astro";
                    // The column aliases here, such as "Chart Name", "Coord Sys", "hrs" and "Auto
                    // Load", are the keys the reader uses in the loop below. Renaming an alias
                    // means changing the matching dr0[...] key. Date is aliased to ChartDate
                    // without AS.
                    SQL = @"select Record_Id, chartName as [Chart Name], ChartType as [Chart Type],  Zodiac, CoordSystem as [Coord Sys], HouseSystem as [House Sys], Date ChartDate, " +
                          @" TimeHours AS hrs, Timeminutes as mins, Timeseconds as secs, TimeAMPM  as [AM/PM], Place, " +
                          @" Location, Category, ZoneHours, ZoneMinutes, LongDegrees,LongMinutes,LongWestEast, LatDegrees, LatMinutes, LatNorthSouth, " +
                          @" TimeZonePlusMinus, retain as Retained, AutoLoad as [Auto Load] , Comments, TimeZoneName, sourceRating, TimeZoneAbbreviation from AstroChartsList";
                }

                bool bProblem = false;
                var cmd0 = new SQLiteCommand(SQL, conn);
                // The connection stays open only while the reader runs. Both are closed after the
                // loop.
                conn.Open();
                var dr0 = cmd0.ExecuteReader();
                // Only astro mode turns rows into objects. In financial mode the rows are read but
                // nothing is stored from them here.
                while (dr0.Read())
                {
                    // More efficient, load data items to a list first, where applicable
                    if (!astroGlobals.BoolFinancialChart)
                    {
                        // Only Comments, Location, Category and TimeZoneAbbreviation are checked
                        // for NULL, and they become empty strings. Every other column is converted
                        // directly. A NULL in one of them makes the conversion throw, the catch
                        // block below reports it, and the list keeps only the rows read before the
                        // failure.
                        string comments = "";
                        if (dr0["Comments"] != DBNull.Value)
                        {
                            comments = Conversions.ToString(dr0["Comments"]);
                        }

                        string location = "";
                        if (dr0["Location"] != DBNull.Value)
                        {
                            location = Conversions.ToString(dr0["Location"]);
                        }

                        string category = "";
                        if (dr0["Category"] != DBNull.Value)
                        {
                            category = Conversions.ToString(dr0["Category"]);
                        }

                        string timeZoneAbbreviation = "";
                        if (dr0["TimeZoneAbbreviation"] != DBNull.Value)
                        {
                            timeZoneAbbreviation = Conversions.ToString(dr0["TimeZoneAbbreviation"]);
                        }
                        // Type and ChartType are both filled from the "Chart Type" column. Type is
                        // the field that the Type != "Financial" filters and the "Natal" row
                        // colouring read. Conversions.ToDate and ToBoolean follow Visual Basic
                        // conversion rules, so a numeric 0 or 1 in Retained or Auto Load becomes
                        // false or true.
                        astroFinance.InstanceOfAstroChartLoad.Add(new GARRITIX.PelveVio.astroMain.astroChartLoad() { Record_ID = Conversions.ToInteger(dr0["Record_ID"]), ChartName = Conversions.ToString(dr0["Chart Name"]), ChartType = Conversions.ToString(dr0["Chart Type"]), Type = Conversions.ToString(dr0["Chart Type"]), Zodiac = Conversions.ToString(dr0["Zodiac"]), CoordSystem = Conversions.ToString(dr0["Coord Sys"]), HouseSystem = Conversions.ToString(dr0["House Sys"]), ChartDate = Conversions.ToDate(dr0["ChartDate"]), TimeHours = Conversions.ToInteger(dr0["hrs"]), Timeminutes = Conversions.ToInteger(dr0["mins"]), Timeseconds = Conversions.ToInteger(dr0["secs"]), TimeAMPM = Conversions.ToString(dr0["AM/PM"]), Place = Conversions.ToString(dr0["Place"]), Location = location, Category = category, ZoneHours = Conversions.ToInteger(dr0["ZoneHours"]), ZoneMinutes = Conversions.ToInteger(dr0["ZoneMinutes"]), LongDegrees = Conversions.ToInteger(dr0["LongDegrees"]), LongMinutes = Conversions.ToInteger(dr0["LongMinutes"]), LongWestEast = Conversions.ToString(dr0["LongWestEast"]), LatDegrees = Conversions.ToInteger(dr0["LatDegrees"]), LatMinutes = Conversions.ToInteger(dr0["LatMinutes"]), LatNorthSouth = Conversions.ToString(dr0["LatNorthSouth"]), ZonePlusMinus = Conversions.ToBoolean(dr0["TimeZonePlusMinus"]), Retained = Conversions.ToBoolean(dr0["Retained"]), AutoLoad = Conversions.ToBoolean(dr0["Auto Load"]), Comments = comments, TimeZoneName = Conversions.ToString(dr0["TimeZoneName"]), TimeZoneAbbreviation = timeZoneAbbreviation });
                    }
                }

                dr0.Close();
                conn.Close();

                // Remove dups!
                var uniqueCharts = new List<GARRITIX.PelveVio.astroMain.astroChartLoad>();
                var financeChartUnique1 = new List<GARRITIX.PelveVio.astroMain.FinancialChartLoad>();
                if (!astroGlobals.BoolFinancialChart)
                {
                    // This keeps only charts whose name is not already present in
                    // InstanceOfAstroMain as a non-financial chart, so charts already open in the
                    // main window are not offered again. Matching is by ChartName, not Record_ID,
                    // so two saved charts sharing a name are hidden together. The outer loop adds
                    // every same-named match only the first time a name is seen, so each chart
                    // is added once. For example, two charts both named "A" add two entries.
                    var savedCharts = astroFinance.InstanceOfAstroChartLoad.FindAll(pl => pl.Type != "Financial");
                    // AsParallel is enumerated by a plain foreach, so the body runs on the calling
                    // thread. The parallel query only affects how the source is read, and the
                    // order of uniqueCharts is not guaranteed to follow the database order.
                    foreach (var savedChart in savedCharts.AsParallel())
                    {
                        // The name is copied into a local so that every lambda below compares
                        // against the current chart.
                        string chartName = savedChart.ChartName;
                        var openSameNamed = astroFinance.InstanceOfAstroMain.Where(pl => pl.ChartName == chartName && pl.Type != "Financial").ToList();
                        if (!openSameNamed.Any() && !uniqueCharts.Any(pl => pl.ChartName == chartName))
                        {
                            var sameNamed = astroFinance.InstanceOfAstroChartLoad.Where(pl => pl.ChartName == chartName);
                            uniqueCharts.AddRange(sameNamed);
                        }
                    }
                }

                if (!astroGlobals.BoolFinancialChart)
                {
                    // When every saved chart is already open, uniqueCharts is empty.
                    // InstanceOfAstroChartLoad then keeps the full unfiltered list and FormatGrid
                    // is never called, so the left grid stays unbound.
                    if (uniqueCharts.Any())
                    {
                        // The list is emptied and refilled rather than replaced, so the same list
                        // object goes on being shared through astroFinance and is what FormatGrid
                        // binds.
                        astroFinance.InstanceOfAstroChartLoad.Clear();
                        astroFinance.InstanceOfAstroChartLoad.AddRange(uniqueCharts);
                        FormatGrid();
                    }
                }
            }
            catch (Exception ex)
            {
                // SetProjectError and ClearProjectError keep the Visual Basic Err object in step
                // with the exception. A generic caption box is shown first, then the exception
                // text.
                ProjectData.SetProjectError(ex);
                {
                    Telerik.WinControls.RadMessageBox.Show("Problem: Chart Open: Load", astroGlobals.AcPersonal, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Error);
                    var withBlock = ex;
                    Telerik.WinControls.RadMessageBox.Show(withBlock.Message, astroGlobals.AcPersonal, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Error);
                }
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Binds the left grid to InstanceOfAstroChartLoad in astro mode and sets headers and
        /// visibility. Because the grid is bound to objects, the column keys are the property names
        /// of astroChartLoad, such as ChartName and Timeseconds, not the SQL aliases used in Load.
        /// Every key named here must exist as a column. The general grid options at the end are set
        /// in both modes.
        /// </summary>
        private void FormatGrid()
        {
            // In ListView, only the datasource actually cuts/trims the view
            {
                var gv = DataGridViewListAstrocharts;
                if (!astroGlobals.BoolFinancialChart)
                {
                    gv.AllowSearchRow = true;
                    // Unbind first so that assigning the same list instance again rebuilds the
                    // columns from the current contents.
                    gv.DataSource = DBNull.Value;
                    gv.DataSource = astroFinance.InstanceOfAstroChartLoad;
                    gv.Columns["Record_ID"].IsVisible = false;
                    gv.Columns["ChartType"].HeaderText = "Type";
                    gv.Columns["ChartName"].HeaderText = "Name";
                    // DateFormatForGeneralDisplay 1 shows the day first, 2 shows the month first,
                    // and any other value, including 0, uses the current culture's short date
                    // pattern through {0:d}.
                    if (astroGlobals.DateFormatForGeneralDisplay == 1)
                    {
                        gv.MasterTemplate.Columns["ChartDate"].FormatString = "{0:dd/MM/yyyy}";
                    }
                    else if (astroGlobals.DateFormatForGeneralDisplay == 2)
                    {
                        gv.MasterTemplate.Columns["ChartDate"].FormatString = "{0:MM/dd/yyyy}";
                    }
                    else
                    {
                        gv.MasterTemplate.Columns["ChartDate"].FormatString = "{0:d}";
                    }

                    // Several columns below are set more than once, and the last assignment wins.
                    // CoordSystem is made visible at one point and hidden later, so it ends
                    // hidden. HeaderText still matters for the column chooser.
                    gv.Columns["CoordSystem"].HeaderText = "Coord Sys";
                    gv.Columns["HouseSystem"].HeaderText = "House Sys";
                    gv.Columns["TimeHours"].HeaderText = "Hrs";
                    gv.Columns["Timeminutes"].HeaderText = "Mins";
                    gv.Columns["Timeseconds"].HeaderText = "Secs";
                    gv.Columns["TimeAMPM"].HeaderText = "AM/PM";
                    gv.Columns["ChartDate"].HeaderText = "Date";
                    gv.Columns["CoordSystem"].HeaderText = "Coord Sys";
                    gv.Columns["ZoneHours"].HeaderText = "Zone Hrs";
                    gv.Columns["ZoneMinutes"].HeaderText = "Zone Mins";
                    gv.Columns["LongDegrees"].HeaderText = "Long Deg";
                    gv.Columns["LongMinutes"].HeaderText = "Long Mins";
                    gv.Columns["LongWestEast"].HeaderText = "W/E";
                    gv.Columns["LatDegrees"].HeaderText = "Lat Degs";
                    gv.Columns["LatMinutes"].HeaderText = "Lat Mins";
                    gv.Columns["LatNorthSouth"].HeaderText = "N/S";
                    gv.Columns["Timeseconds"].IsVisible = false;
                    gv.Columns["CoordSystem"].IsVisible = true;
                    gv.Columns["HouseSystem"].IsVisible = false;
                    gv.Columns["Category"].IsVisible = false;
                    gv.Columns["ZoneHours"].IsVisible = false;
                    gv.Columns["ZoneMinutes"].IsVisible = false;
                    gv.Columns["ZoneSeconds"].IsVisible = false;
                    gv.Columns["LongDegrees"].IsVisible = false;
                    gv.Columns["LongMinutes"].IsVisible = false;
                    gv.Columns["LongWestEast"].IsVisible = false;
                    gv.Columns["LatDegrees"].IsVisible = false;
                    gv.Columns["LatMinutes"].IsVisible = false;
                    gv.Columns["LatNorthSouth"].IsVisible = false;
                    gv.Columns["LMT"].IsVisible = false;
                    gv.Columns["ZonePlusMinus"].IsVisible = false;
                    gv.Columns["Comments"].IsVisible = false;
                    gv.Columns["TimeZoneName"].IsVisible = false;
                    gv.Columns["CoordSystem"].IsVisible = false;
                    gv.Columns["ChartType"].IsVisible = false;
                    gv.Columns["Retained"].IsVisible = false;
                    gv.Columns["AutoLoad"].IsVisible = false;
                    gv.Columns["Zodiac"].IsVisible = false;
                    gv.Columns["Record_ID"].VisibleInColumnChooser = false;
                    gv.Columns["LMT"].VisibleInColumnChooser = false;
                    gv.Columns["ChartType"].IsVisible = false;
                    gv.Columns["sourceRating"].IsVisible = false;
                    gv.Columns["Retained"].VisibleInColumnChooser = false;
                    gv.Columns["AutoLoad"].VisibleInColumnChooser = false;
                    gv.Columns["AlwaysUseTZ"].VisibleInColumnChooser = false;
                    gv.Columns["TimeZoneAbbreviation"].VisibleInColumnChooser = false;
                    gv.Columns["TimeZoneAbbreviation"].IsVisible = false;
                    gv.Columns["AlwaysUseTZ"].IsVisible = false;
                }

                gv = null;
            }
            // These settings run in both modes, even though only astro mode binds data in this
            // method.
            var withBlock2 = DataGridViewListAstrocharts;
            withBlock2.EnableFiltering = false;
            withBlock2.ShowFilteringRow = true;
            withBlock2.AllowEditRow = false;
            withBlock2.CurrentRow = null;
            withBlock2.AutoScroll = true;
            withBlock2.AllowAddNewRow = false;
            // MultiSelect lets Select and Delete receive several rows at once. Both handlers loop
            // over SelectedRows.
            withBlock2.AllowDeleteRow = true;
            withBlock2.AllowEditRow = false;
            withBlock2.EnableGrouping = true;
            withBlock2.MultiSelect = true;
            withBlock2.MasterView.TableHeaderRow.MinHeight = 30;
            withBlock2.AllowColumnChooser = true;
            withBlock2.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;
            // Record_ID stays bound because the Select and Delete handlers read it from each row,
            // but it is kept out of the column chooser so the user cannot show it.
            withBlock2.Columns["Record_ID"].VisibleInColumnChooser = false;
        }

        /// <summary>
        /// Returns true when the record is already open in the main window, meaning it is in
        /// InstanceOfAstroMain. In financial mode only entries typed "Financial" can match.
        /// Otherwise only non-financial entries can match, so an astro chart and a financial entry
        /// with the same Record_ID are not confused. The loop stops at the first match.
        /// </summary>
        private bool AlreadyListedCheckMain(int selectedRecordId)
        {
            bool returnResult = false;
            foreach (var astL in astroFinance.InstanceOfAstroMain)
            {
                if (astroGlobals.BoolFinancialChart)
                {
                    if (astL.Type == "Financial")
                    {
                        {
                            if (selectedRecordId == astL.Record_ID && astL.Type == "Financial")
                            {
                                returnResult = true;
                                break;
                            }
                        }
                    }
                }
                else if (selectedRecordId == astL.Record_ID && astL.Type != "Financial")
                {
                    {
                        returnResult = true;
                        break;
                    }
                }
            }

            return returnResult;
        }

        /// <summary>
        /// Returns true when the record is already in the staging list InstanceOfAstroMainFirst.
        /// Unlike AlreadyListedCheckMain, astro mode matches on Record_ID alone and does not check
        /// Type.
        /// </summary>
        private bool AlreadyListedCheckFileOpen(int selectedRecordId)
        {
            bool returnResult = false;
            foreach (var astL in astroFinance.InstanceOfAstroMainFirst)
            {
                if (astroGlobals.BoolFinancialChart)
                {
                    if (astL.Type == "Financial")
                    {
                        {
                            if (selectedRecordId == astL.Record_ID)
                            {
                                returnResult = true;
                                break;
                            }
                        }
                    }
                }
                else if (selectedRecordId == astL.Record_ID)
                {
                    {
                        returnResult = true;
                        break;
                    }
                }
            }

            return returnResult;
        }

        /// <summary>
        /// Moves the rows selected in the left grid into the staging list, then rebinds and
        /// reformats the right grid. Each row is first checked against the main window list and
        /// then against the staging list.
        /// </summary>
        private void RadButtonSelect_Click(object sender, EventArgs e)
        {
            if (DataGridViewListAstrocharts.SelectedRows.Count > 0)
            {
                foreach (var selRow in DataGridViewListAstrocharts.SelectedRows)
                {
                    if (astroGlobals.BoolFinancialChart)
                    {
                        if (selRow.IsSelected)
                        {
                            // A record already open in the main window ends the whole handler.
                            // Selected rows after it are not processed, and the right grid is not
                            // rebound for this click.
                            if (AlreadyListedCheckMain(Conversions.ToInteger(selRow.Cells["Record_ID"].Value)))
                            {
                                Telerik.WinControls.RadMessageBox.Show("Financial file: " + Conversions.ToString(selRow.Cells[1].Value) + " - already loaded/selected", astroGlobals.AcPersonal, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Info);
                                return;
                            }

                            if (!AlreadyListedCheckFileOpen(Conversions.ToInteger(selRow.Cells["Record_ID"].Value)))
                            {
                                // A financial entry is built from the StockName, Retain and
                                // AutoLoad columns of the left grid. ChartDate is
                                // DateTime.MinValue, and Type "Financial" is what the two
                                // AlreadyListed checks filter on.
                                astroFinance.InstanceOfAstroMainFirst.Add(new GARRITIX.PelveVio.astroMain.astroChartLoad() { Record_ID = Conversions.ToInteger(selRow.Cells["Record_ID"].Value), ChartName = Conversions.ToString(selRow.Cells["StockName"].Value), ChartDate = DateTime.MinValue, Type = "Financial", Retained = Conversions.ToBoolean(selRow.Cells["Retain"].Value), AutoLoad = Conversions.ToBoolean(selRow.Cells["AutoLoad"].Value) });
                            }
                            else
                            {
                                // Financial file: Already listed
                                Telerik.WinControls.RadMessageBox.Show("Financial file: " + Conversions.ToString(selRow.Cells[1].Value) + " - already loaded/selected", astroGlobals.AcPersonal, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Info);
                            }
                        }
                    }
                    else if (selRow.IsSelected)
                    {
                        {
                            // The astro branch follows the same order: the main window check
                            // returns at once, and the staging check only shows a message and
                            // moves on to the next row.
                            if (AlreadyListedCheckMain(Conversions.ToInteger(selRow.Cells["Record_ID"].Value)))
                            {
                                Telerik.WinControls.RadMessageBox.Show("Astro file: " + Conversions.ToString(selRow.Cells["ChartName"].Value) + " - already loaded", astroGlobals.AcPersonal, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Info);
                                return;
                            }

                            if (!AlreadyListedCheckFileOpen(Conversions.ToInteger(selRow.Cells["Record_ID"].Value)))
                            {
                                int recordId = Conversions.ToInteger(selRow.Cells["Record_ID"].Value);

                                // Has to be here
                                var selectedCharts = astroFinance.InstanceOfAstroChartLoad.FindAll(p => p.Record_ID == recordId);
                                // Every loaded chart with this Record_ID is copied into the
                                // staging list. Normally that is one chart, but a Record_ID
                                // repeated in the loaded list adds several.
                                astroFinance.InstanceOfAstroMainFirst.AddRange(selectedCharts);
                            }
                            else
                            {
                                Telerik.WinControls.RadMessageBox.Show("Astro chart file: " + Conversions.ToString(selRow.Cells["ChartName"].Value) + " - already loaded/selected", astroGlobals.AcPersonal, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Info);
                            }
                        }
                    }
                }
            }

            // The right grid is rebound after all rows are handled. The Format method for the
            // current mode then binds it again and sets columns for that mode.
            RadListViewAstroChartsOpen.DataSource = DBNull.Value;
            RadListViewAstroChartsOpen.DataSource = astroFinance.InstanceOfAstroMainFirst;
            if (astroGlobals.BoolFinancialChart)
            {
                FormatStockGridView();
            }
            else
            {
                FormatAStroGridView();
            }

            // Clearing the current row removes the LightCoral current row highlight that the left
            // grid's formatting handlers draw.
            DataGridViewListAstrocharts.CurrentRow = null;
        }

        /// <summary>
        /// Binds the right grid to the staging list for financial mode. It hides every named column
        /// except ChartName, which is headed "Name", and it hides ChartDate too, because financial
        /// entries carry DateTime.MinValue there. Any property of astroChartLoad not named here
        /// stays visible.
        /// </summary>
        private void FormatStockGridView()
        {
            {
                var gv = RadListViewAstroChartsOpen;
                gv.DataSource = DBNull.Value;
                gv.DataSource = astroFinance.InstanceOfAstroMainFirst;
                gv.Columns["ChartType"].HeaderText = "Type";
                gv.Columns["ChartName"].HeaderText = "Name";
                // The date format is still set even though ChartDate is hidden below. It takes
                // effect if the column is shown again.
                if (astroGlobals.DateFormatForGeneralDisplay == 1)
                {
                    gv.MasterTemplate.Columns["ChartDate"].FormatString = "{0:dd/MM/yyyy}";
                }
                else if (astroGlobals.DateFormatForGeneralDisplay == 2)
                {
                    gv.MasterTemplate.Columns["ChartDate"].FormatString = "{0:MM/dd/yyyy}";
                }
                else
                {
                    gv.MasterTemplate.Columns["ChartDate"].FormatString = "{0:d}";
                }

                gv.Columns["CoordSystem"].HeaderText = "Coord Sys";
                gv.Columns["HouseSystem"].IsVisible = false;
                gv.Columns["Location"].IsVisible = false;
                gv.Columns["Place"].IsVisible = false;
                gv.Columns["Zodiac"].IsVisible = false;
                gv.Columns["ChartDate"].IsVisible = false;
                gv.Columns["Type"].IsVisible = false;
                gv.Columns["TimeHours"].IsVisible = false;
                gv.Columns["Timeminutes"].IsVisible = false;
                gv.Columns["Timeseconds"].IsVisible = false;
                gv.Columns["TimeAMPM"].IsVisible = false;
                gv.Columns["ZoneHours"].IsVisible = false;
                gv.Columns["ZoneMinutes"].IsVisible = false;
                gv.Columns["LongDegrees"].IsVisible = false;
                gv.Columns["LongMinutes"].IsVisible = false;
                gv.Columns["LongWestEast"].IsVisible = false;
                gv.Columns["LatDegrees"].IsVisible = false;
                gv.Columns["LatMinutes"].IsVisible = false;
                gv.Columns["LatNorthSouth"].IsVisible = false;
                gv.Columns["Timeseconds"].IsVisible = false;
                gv.Columns["CoordSystem"].IsVisible = false;
                gv.Columns["HouseSystem"].IsVisible = false;
                gv.Columns["Category"].IsVisible = false;
                gv.Columns["ZoneHours"].IsVisible = false;
                gv.Columns["ZoneMinutes"].IsVisible = false;
                gv.Columns["ZoneSeconds"].IsVisible = false;
                gv.Columns["LongDegrees"].IsVisible = false;
                gv.Columns["LongMinutes"].IsVisible = false;
                gv.Columns["LongWestEast"].IsVisible = false;
                gv.Columns["LatDegrees"].IsVisible = false;
                gv.Columns["LatMinutes"].IsVisible = false;
                gv.Columns["LatNorthSouth"].IsVisible = false;
                gv.Columns["LMT"].IsVisible = false;
                gv.Columns["ZonePlusMinus"].IsVisible = false;
                gv.Columns["AutoLoad"].IsVisible = false;
                gv.Columns["Retained"].IsVisible = false;
                gv.Columns["Comments"].IsVisible = false;
                gv.Columns["TimeZoneName"].IsVisible = false;
                gv.Columns["ChartType"].IsVisible = false;
                gv.Columns["sourceRating"].IsVisible = false;
                gv.Columns["Record_ID"].IsVisible = false;
                gv.Columns["TimeZoneAbbreviation"].IsVisible = false;
                gv.Columns["AlwaysUseTZ"].IsVisible = false;
                gv.Columns["AlwaysUseTZ"].VisibleInColumnChooser = false;
                gv.Columns["TimeZoneAbbreviation"].VisibleInColumnChooser = false;
                // The right grid is read only. Rows leave it through the "<<" button, which
                // removes them in code.
                gv.EnableSorting = true;
                gv.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;
                gv.AllowAddNewRow = false;
                gv.AllowDeleteRow = false;
                gv.AllowEditRow = false;
                gv.EnableSorting = true;
                gv.EnableGrouping = false;
                gv.AllowRowResize = true;
                gv.AutoSizeRows = true;
                gv.EnableFiltering = false;
                gv.ShowRowHeaderColumn = true;
                gv.AllowColumnChooser = false;
                gv.MultiSelect = true;
                gv.MasterView.TableHeaderRow.MinHeight = 30;
                gv = null;
            }
        }

        /// <summary>
        /// Binds the right grid to the staging list for astro mode. It differs from
        /// FormatStockGridView in leaving ChartDate visible with the chosen date format, so astro
        /// charts show name and date. Any property of astroChartLoad not named here stays visible.
        /// </summary>
        private void FormatAStroGridView()
        {
            {
                var gv = RadListViewAstroChartsOpen;
                gv.DataSource = DBNull.Value;
                gv.DataSource = astroFinance.InstanceOfAstroMainFirst;
                gv.Columns["ChartType"].HeaderText = "Type";
                gv.Columns["ChartName"].HeaderText = "Name";
                // The same 1, 2 or other mapping as FormatGrid, so dates read alike in both grids.
                if (astroGlobals.DateFormatForGeneralDisplay == 1)
                {
                    gv.MasterTemplate.Columns["ChartDate"].FormatString = "{0:dd/MM/yyyy}";
                }
                else if (astroGlobals.DateFormatForGeneralDisplay == 2)
                {
                    gv.MasterTemplate.Columns["ChartDate"].FormatString = "{0:MM/dd/yyyy}";
                }
                else
                {
                    gv.MasterTemplate.Columns["ChartDate"].FormatString = "{0:d}";
                }

                gv.Columns["CoordSystem"].HeaderText = "Coord Sys";
                gv.Columns["HouseSystem"].IsVisible = false;
                gv.Columns["Location"].IsVisible = false;
                gv.Columns["Place"].IsVisible = false;
                gv.Columns["Zodiac"].IsVisible = false;
                gv.Columns["ChartType"].IsVisible = false;
                gv.Columns["Type"].IsVisible = false;
                gv.Columns["TimeHours"].IsVisible = false;
                gv.Columns["Timeminutes"].IsVisible = false;
                gv.Columns["Timeseconds"].IsVisible = false;
                gv.Columns["TimeAMPM"].IsVisible = false;
                gv.Columns["ZoneHours"].IsVisible = false;
                gv.Columns["ZoneMinutes"].IsVisible = false;
                gv.Columns["ZoneSeconds"].IsVisible = false;
                gv.Columns["LongDegrees"].IsVisible = false;
                gv.Columns["LongMinutes"].IsVisible = false;
                gv.Columns["LongWestEast"].IsVisible = false;
                gv.Columns["LatDegrees"].IsVisible = false;
                gv.Columns["LatMinutes"].IsVisible = false;
                gv.Columns["LatNorthSouth"].IsVisible = false;
                gv.Columns["Timeseconds"].IsVisible = false;
                gv.Columns["CoordSystem"].IsVisible = false;
                gv.Columns["HouseSystem"].IsVisible = false;
                gv.Columns["Category"].IsVisible = false;
                gv.Columns["ZoneHours"].IsVisible = false;
                gv.Columns["ZoneMinutes"].IsVisible = false;
                gv.Columns["LongDegrees"].IsVisible = false;
                gv.Columns["LongMinutes"].IsVisible = false;
                gv.Columns["LongWestEast"].IsVisible = false;
                gv.Columns["LatDegrees"].IsVisible = false;
                gv.Columns["LatMinutes"].IsVisible = false;
                gv.Columns["LatNorthSouth"].IsVisible = false;
                gv.Columns["LMT"].IsVisible = false;
                gv.Columns["ZonePlusMinus"].IsVisible = false;
                gv.Columns["Comments"].IsVisible = false;
                gv.Columns["TimeZoneName"].IsVisible = false;
                gv.Columns["sourceRating"].IsVisible = false;
                gv.Columns["AutoLoad"].IsVisible = false;
                gv.Columns["Retained"].IsVisible = false;
                gv.Columns["ChartType"].IsVisible = false;
                gv.Columns["sourceRating"].IsVisible = false;
                gv.Columns["Record_ID"].IsVisible = false;
                gv.Columns["TimeZoneAbbreviation"].IsVisible = false;
                gv.Columns["AlwaysUseTZ"].IsVisible = false;
                gv.Columns["AlwaysUseTZ"].VisibleInColumnChooser = false;
                gv.Columns["TimeZoneAbbreviation"].VisibleInColumnChooser = false;
                gv.EnableSorting = true;
                gv.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;
                gv.AllowAddNewRow = false;
                gv.AllowDeleteRow = false;
                gv.AllowEditRow = false;
                gv.EnableSorting = true;
                gv.EnableGrouping = false;
                gv.AllowRowResize = true;
                gv.AutoSizeRows = true;
                gv.EnableFiltering = false;
                gv.ShowRowHeaderColumn = true;
                gv.AllowColumnChooser = false;
                gv.MultiSelect = true;
                gv.MasterView.TableHeaderRow.MinHeight = 30;
                gv = null;
            }
        }

        /// <summary>
        /// Runs for every visible cell of the left grid. Header cells get the bold font. Group
        /// header cells have HTML rendering turned on, so markup such as the labels' &lt;html&gt;
        /// text renders when the user groups by a column.
        /// </summary>
        private void DataGridViewListAstrocharts_ViewCellFormatting(object sender, Telerik.WinControls.UI.CellFormattingEventArgs e)
        {
            if (e.CellElement is Telerik.WinControls.UI.GridHeaderCellElement)
            {
                e.CellElement.Font = _myCustomFont;
            }

            if (e.CellElement is Telerik.WinControls.UI.GridGroupContentCellElement groupCell)
            {
                groupCell.DisableHTMLRendering = false;
            }
        }

        /// <summary>
        /// Same header font and group HTML handling as the left grid, applied to the right grid.
        /// </summary>
        private void RadListViewAstroChartsOpen_ViewCellFormatting(object sender, Telerik.WinControls.UI.CellFormattingEventArgs e)
        {
            if (e.CellElement is Telerik.WinControls.UI.GridHeaderCellElement)
            {
                e.CellElement.Font = _myCustomFont;
            }

            if (e.CellElement is Telerik.WinControls.UI.GridGroupContentCellElement groupCell)
            {
                groupCell.DisableHTMLRendering = false;
            }
        }

        /// <summary>
        /// Hands the staged charts to the main window and closes. With an empty right grid it only
        /// asks the user to pick a chart and keeps the form open.
        /// </summary>
        private void RadButtonOK_Click(object sender, EventArgs e)
        {
            if (RadListViewAstroChartsOpen.RowCount == 0)
            {
                Telerik.WinControls.RadMessageBox.Show("Please select a Chart", astroGlobals.AcPersonal, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Info);
            }
            else
            {
                // whichType and CancelLoadFile are shared flags that other code reads after this
                // form closes. A value of false here marks the load as accepted.
                astroGlobals.whichType = 1;
                astroGlobals.CancelLoadFile = false;
                MyProject.Forms.frmAstroMain.RadRadioButtonAllCharts.IsChecked = true;

                // One more time
                astroFinance.InstanceOfAstroMain.AddRange(astroFinance.InstanceOfAstroMainFirst);
                MyProject.Forms.frmAstroMain.RadListViewAstroCharts.DataSource = DBNull.Value;
                // Same unbind then rebind pattern, so the main grid picks up the charts just
                // appended to the list it already shows.
                MyProject.Forms.frmAstroMain.RadListViewAstroCharts.DataSource = astroFinance.InstanceOfAstroMain;
                MyProject.Forms.frmAstroMain.FormatListView();
                // The current row is cleared, then the last row of the main grid is made current
                // and selected before DoSelectedRow runs. Because AddRange appends, that row holds
                // the last chart staged unless the grid reorders its rows.
                MyProject.Forms.frmAstroMain.RadListViewAstroCharts.CurrentRow = null;
                MyProject.Forms.frmAstroMain.RadListViewAstroCharts.Rows.Last().IsCurrent = true;
                MyProject.Forms.frmAstroMain.RadListViewAstroCharts.CurrentRow.IsSelected = true;
                MyProject.Forms.frmAstroMain.DoSelectedRow();
                Close();
            }
        }

        /// <summary>
        /// Removes duplicate entries from InstanceOfAstroMain and sorts it by Type. Distinct uses
        /// the default equality of astroChartLoad. OrderBy is stable, so entries with the same Type
        /// keep their order: types Natal, Financial, Natal become Financial, Natal, Natal.
        /// </summary>
        private void RemoveDups()
        {
            IEnumerable<GARRITIX.PelveVio.astroMain.astroChartLoad> result = astroFinance.InstanceOfAstroMain.Select(c => c).Distinct();
            // ToList copies the results before the list is cleared. Without it, the lazy query
            // would read InstanceOfAstroMain after Clear and add nothing back.
            result = result.ToList();
            var sortedList = result.OrderBy(k => k.Type);
            astroFinance.InstanceOfAstroMain.Clear();
            astroFinance.InstanceOfAstroMain.AddRange(sortedList);
        }

        /// <summary>
        /// Colours left grid rows by mode. Financial rows are light blue. Astro rows whose Type is
        /// "Natal" are light goldenrod, and other astro rows have their local colour settings
        /// reset.
        /// </summary>
        private void DataGridViewListAstrocharts_RowFormatting(object sender, Telerik.WinControls.UI.RowFormattingEventArgs e)
        {
            if (RadLabelGridTitleForFiles.Text != "Financial")
            {
                // Reads the Type column, which FormatGrid leaves bound. The cell value must not be
                // null, because ToString is called on it.
                if (e.RowElement.RowInfo.Cells["Type"].Value.ToString() == "Natal")
                {
                    e.RowElement.DrawFill = true;
                    e.RowElement.GradientStyle = Telerik.WinControls.GradientStyles.Solid;
                    e.RowElement.BackColor = System.Drawing.Color.LightGoldenrodYellow;
                }
                else
                {
                    // Grid row elements are reused as the user scrolls. Without this reset, a
                    // reused element that last showed a Natal row would stay yellow.
                    e.RowElement.ResetValue(Telerik.WinControls.VisualElement.BackColorProperty, Telerik.WinControls.ValueResetFlags.Local);
                    e.RowElement.ResetValue(Telerik.WinControls.UI.LightVisualElement.GradientStyleProperty, Telerik.WinControls.ValueResetFlags.Local);
                    e.RowElement.ResetValue(Telerik.WinControls.UI.LightVisualElement.DrawFillProperty, Telerik.WinControls.ValueResetFlags.Local);
                }
            }
            else if (RadLabelGridTitleForFiles.Text == "Financial")
            {
                e.RowElement.DrawFill = true;
                e.RowElement.GradientStyle = Telerik.WinControls.GradientStyles.Solid;
                e.RowElement.BackColor = System.Drawing.Color.LightBlue;
            }
            else
            {
                e.RowElement.ResetValue(Telerik.WinControls.VisualElement.BackColorProperty, Telerik.WinControls.ValueResetFlags.Local);
                e.RowElement.ResetValue(Telerik.WinControls.UI.LightVisualElement.GradientStyleProperty, Telerik.WinControls.ValueResetFlags.Local);
                e.RowElement.ResetValue(Telerik.WinControls.UI.LightVisualElement.DrawFillProperty, Telerik.WinControls.ValueResetFlags.Local);
            }

            // The selection colour is applied after the type colour, so LightCoral wins for
            // selected and current rows in both modes.
            if (e.RowElement.IsSelected || e.RowElement.IsCurrent)
            {
                e.RowElement.GradientStyle = Telerik.WinControls.GradientStyles.Solid;
                e.RowElement.BackColor = System.Drawing.Color.LightCoral;
            }
        }

        /// <summary>
        /// Draws a LightCoral single border on each cell of selected or current rows. Turning off
        /// the cell fill lets the row's LightCoral background from RowFormatting show through.
        /// </summary>
        private void DataGridViewListAstrocharts_CellFormatting(object sender, Telerik.WinControls.UI.CellFormattingEventArgs e)
        {
            if (e.CellElement.RowElement.IsCurrent || e.CellElement.RowElement.IsSelected)
            {
                e.CellElement.BorderColor = System.Drawing.Color.LightCoral;
                e.CellElement.BorderBoxStyle = Telerik.WinControls.BorderBoxStyle.SingleBorder;
                e.CellElement.BorderGradientStyle = Telerik.WinControls.GradientStyles.Solid;
                e.CellElement.DrawFill = false;
            }
            else
            {
                // Resets the border and fill for reused cell elements whose row is no longer
                // selected, so the border does not stay behind on other rows.
                e.CellElement.ResetValue(Telerik.WinControls.UI.LightVisualElement.BorderColorProperty, Telerik.WinControls.ValueResetFlags.Local);
                e.CellElement.ResetValue(Telerik.WinControls.UI.LightVisualElement.BorderBoxStyleProperty, Telerik.WinControls.ValueResetFlags.Local);
                e.CellElement.ResetValue(Telerik.WinControls.UI.LightVisualElement.BorderGradientStyleProperty, Telerik.WinControls.ValueResetFlags.Local);
                e.CellElement.ResetValue(Telerik.WinControls.UI.LightVisualElement.DrawFillProperty, Telerik.WinControls.ValueResetFlags.Local);
            }
        }

        /// <summary>
        /// Same type colouring as the left grid, applied to the right grid. There is no selection
        /// override here, so selected rows keep their type colour.
        /// </summary>
        private void RadListViewAstroChartsOpen_RowFormatting(object sender, Telerik.WinControls.UI.RowFormattingEventArgs e)
        {
            // The label belongs to the left side, but its text also tells this handler which mode
            // the form is in.
            if (RadLabelGridTitleForFiles.Text != "Financial")
            {
                if (e.RowElement.RowInfo.Cells["Type"].Value.ToString() == "Natal")
                {
                    e.RowElement.DrawFill = true;
                    e.RowElement.GradientStyle = Telerik.WinControls.GradientStyles.Solid;
                    e.RowElement.BackColor = System.Drawing.Color.LightGoldenrodYellow;
                }
                else
                {
                    e.RowElement.ResetValue(Telerik.WinControls.VisualElement.BackColorProperty, Telerik.WinControls.ValueResetFlags.Local);
                    e.RowElement.ResetValue(Telerik.WinControls.UI.LightVisualElement.GradientStyleProperty, Telerik.WinControls.ValueResetFlags.Local);
                    e.RowElement.ResetValue(Telerik.WinControls.UI.LightVisualElement.DrawFillProperty, Telerik.WinControls.ValueResetFlags.Local);
                }
            }
            else if (RadLabelGridTitleForFiles.Text == "Financial")
            {
                e.RowElement.DrawFill = true;
                e.RowElement.GradientStyle = Telerik.WinControls.GradientStyles.Solid;
                e.RowElement.BackColor = System.Drawing.Color.LightBlue;
            }
            else
            {
                e.RowElement.ResetValue(Telerik.WinControls.VisualElement.BackColorProperty, Telerik.WinControls.ValueResetFlags.Local);
                e.RowElement.ResetValue(Telerik.WinControls.UI.LightVisualElement.GradientStyleProperty, Telerik.WinControls.ValueResetFlags.Local);
                e.RowElement.ResetValue(Telerik.WinControls.UI.LightVisualElement.DrawFillProperty, Telerik.WinControls.ValueResetFlags.Local);
            }
        }

        /// <summary>
        /// Removes the selected rows from the right grid. The selection is copied to an array
        /// first, because removing a row changes SelectedRows and enumerating it directly would
        /// fail. The array is then walked from last to first.
        /// </summary>
        private void RadButtonUnselect_Click(object sender, EventArgs e)
        {
            Telerik.WinControls.UI.GridViewRowInfo[] rows = RadListViewAstroChartsOpen.SelectedRows.ToArray();
            for (int i = rows.Length - 1; i >= 0; i -= 1)
            {
                {
                    var row = rows[i];
                    RadListViewAstroChartsOpen.Rows.Remove(row);
                }
            }
        }

        private void RadButtonCancel_Click(object sender, EventArgs e)
        {
            // Tells the caller that no chart should be loaded. The staging list is left as it is.
            astroGlobals.CancelLoadFile = true;
            Close();
        }

        /// <summary>
        /// Deletes one saved chart from the database after a Yes/No confirmation. The autoload flag
        /// is checked before anything is removed.
        /// </summary>
        private void RadButtonDeleteFile_Click(object sender, EventArgs e)
        {
            var dlgResult = Telerik.WinControls.RadMessageBox.Show("Are you sure you want to delete this file? It will be deleted from the database and will not be recoverable. It cannot be a file that is set to AutoLoad.", astroGlobals.AcPersonal, MessageBoxButtons.YesNo);
            // Only an explicit No stops here. With no selected rows, the block below is skipped
            // and nothing happens.
            if (dlgResult == DialogResult.No)
            {
                return;
            }

            if (DataGridViewListAstrocharts.SelectedRows.Count > 0)
            {
                int id = default;
                // Each selected row overwrites id, so only the Record_ID of the last selected row
                // enumerated is deleted. Selecting three rows deletes one record.
                foreach (var selRow in DataGridViewListAstrocharts.SelectedRows)
                {
                    if (astroGlobals.BoolFinancialChart)
                    {
                        if (selRow.IsSelected)
                        {
                            id = Conversions.ToInteger(selRow.Cells["Record_ID"].Value);
                        }
                    }
                    else if (selRow.IsSelected)
                    {
                        id = Conversions.ToInteger(selRow.Cells["Record_ID"].Value);
                    }
                }

                // check and see if it's an autoload:yes, no
                var conn = new SQLiteConnection(astroGlobals.AcPersonalConnString);
                string SQL;
                if (astroGlobals.BoolFinancialChart)
                {
                    SQL = "select * FROM StockChartList where Record_ID = @id";
                }
                else
                {
                    SQL = "select * FROM AstroChartsList where record_id = @id";
                }

                bool bProblem = false;
                var cmd0 = new SQLiteCommand(SQL, conn);
                // The id is bound as a parameter rather than joined into the SQL text.
                cmd0.Parameters.AddWithValue("@id", id);
                int autoLoadValue = default;
                string nsTable = "";
                conn.Open();
                try
                {
                    var dr0 = cmd0.ExecuteReader();
                    // If no row matches the id, autoLoadValue stays 0 and deletion goes ahead, but
                    // the DELETE below then matches nothing.
                    while (dr0.Read())
                    {
                        if (dr0["Autoload"] != DBNull.Value)
                        {
                            autoLoadValue = Conversions.ToInteger(dr0["Autoload"]);
                        }

                        if (astroGlobals.BoolFinancialChart)
                        {
                            if (dr0["StocktableName"] != DBNull.Value)
                            {
                                // In financial mode each list entry names a separate table that
                                // holds its data. That table is dropped along with the entry.
                                nsTable = Conversions.ToString(dr0["StocktableName"]);
                            }
                        }
                    }

                    dr0.Close();
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    {
                        Telerik.WinControls.RadMessageBox.Show("There's an error: selecting a file to delete", astroGlobals.AcPersonal, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Exclamation);
                        Telerik.WinControls.RadMessageBox.Show(ex.Message, astroGlobals.AcPersonal, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Exclamation);
                        bProblem = true;
                    }
                    ProjectData.ClearProjectError();
                }
                finally
                {
                    conn.Close();
                }

                if (bProblem)
                {
                    Cursor = Cursors.Default;
                    return;
                }

                // An Autoload value of 1 blocks deletion. Any other value, including 0 and NULL,
                // which is left as 0, lets it proceed.
                if (autoLoadValue == 1)
                {
                    Cursor = Cursors.Default;
                    Telerik.WinControls.RadMessageBox.Show("Cannot delete a file set as Autoload!", astroGlobals.AcPersonal, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Exclamation);
                    return;
                }

                try // Delete the astro Chart File
                {
                    conn.Open();
                    var cmd = conn.CreateCommand();
                    if (astroGlobals.BoolFinancialChart)
                    {
                        // The table name is written as a quoted SQL identifier, and any embedded
                        // double quote is doubled so it cannot end the identifier early. The DROP
                        // runs before any parameter is added to the command.
                        cmd.CommandText = "DROP TABLE  \"" + nsTable.Replace("\"", "\"\"") + "\"";
                        cmd.ExecuteNonQuery();
                    }

                    if (astroGlobals.BoolFinancialChart)
                    {
                        // The autoload = 0 condition repeats the check above inside the statement
                        // itself, so a row whose flag is not 0 is never removed.
                        // Conversions.ToString(0) produces "0".
                        cmd.CommandText = "DELETE FROM StockChartList where Record_ID = @id And autoload = " + Conversions.ToString(0);
                    }
                    else
                    {
                        cmd.CommandText = "DELETE FROM AstroChartsList where record_id = @id And autoload = " + Conversions.ToString(0);
                    }

                    // The same command object is reused for the DELETE, so the parameter is added
                    // only now, after the DROP has run.
                    cmd.Parameters.AddWithValue("@id", id);
                    cmd.ExecuteNonQuery();
                    cmd.Dispose();
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    {
                        Telerik.WinControls.RadMessageBox.Show("There's an error:  Cannot Delete!", astroGlobals.AcPersonal, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Exclamation);
                        bProblem = true;
                    }
                    ProjectData.ClearProjectError();
                }
                finally
                {
                    conn.Close();
                }

                if (bProblem)
                {
                    return;
                }

                // The grid is rebuilt from an in-memory copy rather than re-queried, so the
                // deleted chart disappears without another database read.
                if (!astroGlobals.BoolFinancialChart)
                {
                    // A copy is filtered and poured back into the shared list, which keeps the
                    // same list object that the grid is bound to. RemoveAll drops every loaded
                    // entry with that id.
                    var remList = new List<GARRITIX.PelveVio.astroMain.astroChartLoad>();
                    remList.AddRange(astroFinance.InstanceOfAstroChartLoad);
                    int rs = remList.RemoveAll(x => x.Record_ID == id);
                    astroFinance.InstanceOfAstroChartLoad.Clear();
                    astroFinance.InstanceOfAstroChartLoad.AddRange(remList);
                    FormatGrid();
                }
            }
        }

        /// <summary>
        /// F1 opens the help file set in Load. KeyPreview is on, so the form sees the key even when
        /// a grid or button has focus.
        /// </summary>
        private void frmOpenChart_KeyDown(object sender, KeyEventArgs e)
        {
            {
                if (e.KeyCode == Keys.F1)
                {
                    // CreateControl forces the hidden form to get a window handle, so it can serve
                    // as the parent of the help window without being shown.
                    _hForm.CreateControl(); // hidden form
                    Help.ShowHelp(_hForm, HelpProvider.HelpNamespace, @"topics\Default.htm"); // open anon form
                }
            }
        }

        /// <summary>
        /// Handlers are attached before InitializeComponent. The fonts and the hidden form are
        /// created before it too, because readonly fields can only be set in the constructor. The
        /// control properties assigned inside InitializeComponent attach the grid and button
        /// handlers through their setters.
        /// </summary>
        public frmOpenChart()
        {
            KeyDown += frmOpenChart_KeyDown;
            FormClosing += frmOpenChart_FormClosing;
            Load += frmOpenChart_Load;
            _myCustomFont = new System.Drawing.Font(System.Drawing.SystemFonts.DialogFont, System.Drawing.FontStyle.Bold);
            _hForm = new System.Windows.Forms.Form();
            _titleFont = new System.Drawing.Font("Verdana", 10.0f, System.Drawing.FontStyle.Regular);
            InitializeComponent();

            // Large monitors, increase font size
            _intX = Screen.PrimaryScreen.Bounds.Width;
            _intY = Screen.PrimaryScreen.Bounds.Height;
            // The single & evaluates all three tests, which gives the same result here as &&. The
            // enlargement applies only when the screen is at least 1920 by 1080 and the global
            // option is on. A 1920 by 1080 screen qualifies, and 1600 by 1200 does not.
            if (_intX >= 1920 & _intY >= 1080 & astroGlobals.boolIncreaseSizeDPIMonitor)
            {
                FormElement.TitleBar.IconPrimitive.ImageScaling = Telerik.WinControls.Enumerations.ImageScaling.SizeToFit;
                FormElement.TitleBar.IconPrimitive.ScaleSize = new System.Drawing.Size(18, 18);
                // The close, minimize and maximize buttons are scaled by 1.6 on each axis, and the
                // icon is fitted to 18 by 18, so the title bar stays in proportion with the larger
                // title font.
                FormElement.TitleBar.CloseButton.ScaleTransform = new System.Drawing.SizeF(1.6f, 1.6f);
                FormElement.TitleBar.MinimizeButton.ScaleTransform = new System.Drawing.SizeF(1.6f, 1.6f);
                FormElement.TitleBar.MaximizeButton.ScaleTransform = new System.Drawing.SizeF(1.6f, 1.6f);
                FormElement.TitleBar.Font = _titleFont;
            }
        }
    }
}
