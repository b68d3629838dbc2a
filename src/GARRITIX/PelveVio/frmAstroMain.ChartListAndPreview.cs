/*
 * Loads, shows and paints astrology and stock charts kept in a local SQLite database. Chart rows
 * become astroMain.astroChartLoad entries in two shared lists. astroFinance.InstanceOfAstroMain
 * holds every chart listed in this session, and astroFinance.InstanceOfAstroChartLoad holds only
 * the chart read most recently. The _boolAddToList flag sets the mode: when true, a load only adds
 * entries to the list; when false, it may ask about a time-zone mismatch, saves the answer to the
 * database and to both lists, then calculates the chart and repaints the panel. PaintAstro draws
 * the entry whose Record_ID equals astroGlobals.AstroChartRecordId[0].
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Management;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using ChartDirector;
using GARRITIX.PelveVio.aspects;
using GARRITIX.PelveVio.AstroSave;
using GARRITIX.PelveVio.TimeZone;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using SQLite = System.Data.SQLite;

namespace GARRITIX.PelveVio
{
    public partial class frmAstroMain : RadForm
    {
        /// <summary>
        /// Every column named here is hidden, so only columns not listed, such as ChartName (headed
        /// "Name"), stay visible. Rows cannot be added or edited, but they can be deleted,
        /// multi-selected, grouped, sorted and searched.
        /// </summary>
        internal void FormatListView()
        {
            var LV = RadListViewAstroCharts;
            LV.AllowSearchRow = true;
            LV.Columns["Record_ID"].IsVisible = false;
            LV.EnableSorting = true;
            LV.Columns["ChartDate"].IsVisible = false;
            LV.Columns["ChartType"].IsVisible = false;
            LV.Columns["TimeHours"].IsVisible = false;
            LV.Columns["TimeMinutes"].IsVisible = false;
            LV.Columns["Place"].IsVisible = false;
            LV.Columns["Zodiac"].IsVisible = false;
            LV.Columns["Location"].IsVisible = false;
            LV.Columns["CoordSystem"].IsVisible = false;
            LV.Columns["HouseSystem"].IsVisible = false;
            LV.Columns["Timeseconds"].IsVisible = false;
            LV.Columns["TimeAMPM"].IsVisible = false;
            LV.Columns["ZoneHours"].IsVisible = false;
            LV.Columns["ZoneMinutes"].IsVisible = false;
            LV.Columns["ZoneSeconds"].IsVisible = false;
            LV.Columns["LongWestEast"].IsVisible = false;
            LV.Columns["LongDegrees"].IsVisible = false;
            LV.Columns["LongMinutes"].IsVisible = false;
            LV.Columns["LatNorthSouth"].IsVisible = false;
            LV.Columns["LatNorthSouth"].IsVisible = false;
            LV.Columns["LatDegrees"].IsVisible = false;
            LV.Columns["LatMinutes"].IsVisible = false;
            LV.Columns["LMT"].IsVisible = false;
            LV.Columns["ZonePlusMinus"].IsVisible = false;
            LV.Columns["Comments"].IsVisible = false;
            LV.Columns["TimeZoneName"].IsVisible = false;
            LV.Columns["SourceRating"].IsVisible = false;
            LV.Columns["SourceRating"].IsVisible = false;
            LV.Columns["TimeZoneAbbreviation"].IsVisible = false;
            LV.Columns["AlwaysUseTZ"].IsVisible = false;
            LV.MasterView.TableHeaderRow.MinHeight = 30;
            LV.MasterTemplate.Columns["ChartName"].HeaderText = "Name";
            LV.AllowAddNewRow = false;
            LV.AllowDeleteRow = true;
            LV.AllowEditRow = false;
            LV.EnableSorting = true;
            LV.EnableGrouping = true;
            LV.AllowRowResize = true;
            LV.AutoSizeRows = true;
            LV.ShowRowHeaderColumn = true;
            LV.AllowColumnChooser = false;
            LV.MultiSelect = true;
            // Best-fit widths are measured before Fill mode is set, and Fill then stretches the
            // columns to the grid width. ChartName is finally sized by the cells currently
            // displayed.
            LV.BestFitColumns();
            LV.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill;
            LV.Columns["ChartName"].AutoSizeMode = BestFitColumnMode.DisplayedDataCells;


        }

        /// <summary>
        /// Runs two passes on one connection, opening and closing it for each pass. The first pass
        /// lists every chart with retain=1. The second lists charts with AutoLoad=1 and points the
        /// loaded-chart globals at them. Each pass has its own catch, so an error in the first pass
        /// does not stop the second.
        /// </summary>
        private void GetRetainedAndAutoLoad()
        {
            // With the flag set, GetAstroChartDataFromDatabase only adds entries to the lists and
            // skips the time-zone question and the chart calculations.
            _boolAddToList = true;

            var withBlock = new SQLite.SQLiteConnection(astroGlobals.AcPersonalConnString);
            try
            {
                string s = "select record_Id from AstroChartsList where retain=1";
                var cmd = new SQLite.SQLiteCommand(s, withBlock);
                try
                {
                    withBlock.Open();

                    SQLite.SQLiteDataReader dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        int recordID = Conversions.ToInteger(dr["Record_Id"]);
                        // The helio argument is read only when the chart is calculated, and that
                        // step is skipped while _boolAddToList is true.
                        GetAstroChartDataFromDatabase(recordID, 1);
                    }

                    dr.Close();
                }
                catch (Exception ex)
                {
                    // The cursor is reset before the two boxes: first a fixed text, then the
                    // exception message.
                    Cursor = Cursors.Default;
                    RadMessageBox.Show("There's an error loading a Retained Astro Chart", astroGlobals.AcPersonal, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                    RadMessageBox.Show(ex.Message, astroGlobals.AcPersonal, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                }
                finally
                {
                    // Closing here lets the autoload pass below reopen the same connection object.
                    withBlock.Close();
                }

                s = "select record_Id, ChartName from AstroChartsList where AutoLoad=1";
                var autoLoadCmd = new SQLite.SQLiteCommand(s, withBlock);
                try
                {
                    withBlock.Open();

                    SQLite.SQLiteDataReader dr = autoLoadCmd.ExecuteReader();
                    while (dr.Read())
                    {
                        int recordID = Conversions.ToInteger(dr["Record_Id"]);
                        // These globals are set for every autoload row, including rows already
                        // loaded, so after the loop they refer to the last row read. PaintAstro
                        // draws the entry that matches AstroChartRecordId[0].
                        astroGlobals.AstroChartLoadedName = Conversions.ToString(dr["ChartName"]);
                        astroGlobals.AstroChartLoadedIRecordID = recordID;
                        astroGlobals.AstroChartRecordId[0] = recordID;
                        // A chart with both Retain and AutoLoad set was already added in the first
                        // pass. This check keeps it from appearing twice in InstanceOfAstroMain.
                        if (!CheckifAlreadyLoaded(recordID, "astro"))
                            GetAstroChartDataFromDatabase(recordID, 1);
                    }

                    dr.Close();
                }
                catch (Exception ex)
                {
                    Cursor = Cursors.Default;
                    RadMessageBox.Show("There's an error loading an Auto Load Astro Chart", astroGlobals.AcPersonal, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                    RadMessageBox.Show(ex.Message, astroGlobals.AcPersonal, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                }
                finally
                {
                    withBlock.Close();
                }

                // Reached even when an inner pass failed, because those errors are caught inside.
                _hasFinishedInitialization = true;
            }
            catch (Exception ex)
            {
                RadMessageBox.Show("Getting Astro chart retained error", astroGlobals.AcPersonal, MessageBoxButtons.OK, RadMessageIcon.Info);
                RadMessageBox.Show(ex.Message, astroGlobals.AcPersonal, MessageBoxButtons.OK, RadMessageIcon.Info);
            }
        }

        /// <summary>
        /// Returns true as soon as any entry in InstanceOfAstroMain has this Record_ID; both
        /// branches test only the ID, so entries of either Type match. An empty list gives false.
        /// </summary>
        private bool CheckifAlreadyLoaded(int recordID, string type)
        {
            bool isLoaded = false;

            foreach (var astroR in astroFinance.InstanceOfAstroMain)
            {
                if (Operators.CompareString(astroR.Type, "Financial", false) != 0)
                {
                    if (recordID == astroR.Record_ID)
                    {
                        isLoaded = true;
                        break;
                    }
                }
                else if (Operators.CompareString(astroR.Type, "Financial", false) == 0 && recordID == astroR.Record_ID)
                {
                    isLoaded = true;
                    break;
                }
            }

            return isLoaded;
        }

        /// <summary>
        /// The first block reads the StockChartList row and keeps its StockTableName. When
        /// _boolAddToList is true it also adds a "Financial" entry to InstanceOfAstroMain. Unless
        /// boolDontLoadData is true, the second block then reads the whole stock table into
        /// _timeStamps and _closeData.
        /// </summary>
        private void GetStockDataFromDatabasePreview(int intRecordId, bool boolDontLoadData)
        {
            // Stays empty when no entry was added, and the empty-table cleanup below then removes
            // only entries whose name is empty.
            string ChartNameToMatch = "";

            {
                var withBlock = new SQLite.SQLiteConnection(astroGlobals.AcPersonalConnString);
                string capp = "select * from StockChartList where record_id = " + Conversions.ToString(intRecordId);
                var dcmd = new SQLite.SQLiteCommand(capp, withBlock);
                withBlock.Open();

                try
                {
                    SQLite.SQLiteDataReader dr = dcmd.ExecuteReader();
                    if (dr.HasRows)
                    {
                        while (dr.Read())
                        {
                            // If several rows match, the table name from the last row is the one
                            // kept.
                            _strStockTablename = Conversions.ToString(dr["StockTableName"]);
                            if (_boolAddToList)
                            {
                                ChartNameToMatch = Conversions.ToString(dr["StockName"]);
                                var astroChartLoad = new astroMain.astroChartLoad();
                                astroChartLoad.ChartName = Conversions.ToString(dr["StockName"]);
                                astroChartLoad.Type = "Financial";
                                astroChartLoad.Record_ID = intRecordId;
                                if (dr["AutoLoad"] is DBNull == false)
                                    astroChartLoad.AutoLoad = Conversions.ToBoolean(dr["AutoLoad"]);
                                if (dr["Retain"] is DBNull == false)
                                    astroChartLoad.Retained = Conversions.ToBoolean(dr["Retain"]);
                                astroFinance.InstanceOfAstroMain.Add(astroChartLoad);

                            }
                        }
                    }

                    dr.Close();

                }
                finally
                {
                    withBlock.Close();
                }

            }

            if (boolDontLoadData)
                return;

            {
                var withBlock = new SQLite.SQLiteConnection(astroGlobals.AcPersonalConnString);
                // The table name is quoted as an SQLite identifier, with inner double quotes
                // doubled: a table named a"b becomes "a""b". Rows come back in STOCKDATE order.
                string c = "select * from \"" + _strStockTablename.Replace("\"", "\"\"") + "\" order by STOCKDATE";
                var dcmd = new SQLite.SQLiteCommand(c, withBlock);
                withBlock.Open();

                var cmdData = new DBTable(dcmd.ExecuteReader());
                withBlock.Close();
                // ChartDirector's DBTable picks columns by position, so these two reads depend on
                // the column order of the stock table: the second column becomes the dates and the
                // sixth becomes the close values.
                _timeStamps = cmdData.getColAsDateTime(1);
                _closeData = cmdData.getCol(5);
                dcmd.Dispose();
                if (_timeStamps.Length == 0)
                {
                    RadMessageBox.Show("There appears to be no data in this Financial Stock table: " + _strStockTablename, astroGlobals.AcPersonal, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                    // Keeps every entry whose name differs from the stock name, then refills the
                    // same list object in place so other code holding it sees the change. Example:
                    // names [A, B, A] with A matched become [B]. _timeStamps is left as the empty
                    // array.
                    var AstroChartLoad = astroFinance.InstanceOfAstroMain.FindAll(i => Operators.CompareString(i.ChartName, ChartNameToMatch, false) != 0);
                    astroFinance.InstanceOfAstroMain.Clear();
                    astroFinance.InstanceOfAstroMain.AddRange(AstroChartLoad);
                    return;
                }
            }
        }

        /// <summary>
        /// Reads one AstroChartsList row into a new entry and copies each non-null column onto it,
        /// so null columns keep the entry's defaults. The same entry always goes into
        /// InstanceOfAstroChartLoad, and into InstanceOfAstroMain only when _boolAddToList is true.
        /// In an interactive load, the time-zone check and the chart calculation follow.
        /// </summary>
        internal void GetAstroChartDataFromDatabase(int intRecordId, int helio)
        {
            // These locals keep values from the last row read so they can be used after the reader
            // closes. With no row they stay empty, default date, 0 and 0.
            string timezoneS = "";
            string desc = "";
            DateTime dt = default(DateTime);
            int zoneHours = 0;
            int alwaysUseTz = 0;

            {
                var dcmd = new SQLite.SQLiteConnection(astroGlobals.AcPersonalConnString);
                string capp = "select * from AstroChartsList where record_Id= " + Conversions.ToString(intRecordId);
                var dcmd2 = new SQLite.SQLiteCommand(capp, dcmd);
                dcmd.Open();

                // Cleared before the query, so afterwards this list holds only this record's
                // entry.
                astroFinance.InstanceOfAstroChartLoad.Clear();
                try
                {
                    SQLite.SQLiteDataReader dr = dcmd2.ExecuteReader();
                    if (dr.HasRows)
                    {
                        while (dr.Read())
                        {
                            var astroChartLoad = new astroMain.astroChartLoad();
                            astroChartLoad.ChartName = Conversions.ToString(dr["ChartName"]);
                            desc = Conversions.ToString(dr["ChartName"]);
                            astroChartLoad.Type = Conversions.ToString(dr["ChartType"]);
                            astroChartLoad.Record_ID = Conversions.ToInteger(dr["Record_ID"]);
                            astroChartLoad.ChartDate = Conversions.ToDate(dr["Date"]);
                            dt = Conversions.ToDate(dr["Date"]);
                            if (dr["TimeHours"] is DBNull == false)
                                astroChartLoad.TimeHours = Conversions.ToInteger(dr["TimeHours"]);
                            if (dr["TimeMinutes"] is DBNull == false)
                                astroChartLoad.Timeminutes = Conversions.ToInteger(dr["TimeMinutes"]);
                            if (dr["TimeAMPM"] is DBNull == false)
                                astroChartLoad.TimeAMPM = Conversions.ToString(dr["TimeAMPM"]);
                            if (dr["Zodiac"] is DBNull == false)
                                astroChartLoad.Zodiac = Conversions.ToString(dr["Zodiac"]);
                            if (dr["CoordSystem"] is DBNull == false)
                                astroChartLoad.CoordSystem = Conversions.ToString(dr["CoordSystem"]);
                            if (dr["HouseSystem"] is DBNull == false)
                                astroChartLoad.HouseSystem = Conversions.ToString(dr["HouseSystem"]);
                            if (dr["AutoLoad"] is DBNull == false)
                                astroChartLoad.AutoLoad = Conversions.ToBoolean(dr["AutoLoad"]);
                            if (dr["Retain"] is DBNull == false)
                                astroChartLoad.Retained = Conversions.ToBoolean(dr["Retain"]);
                            if (dr["ChartType"] is DBNull == false)
                                astroChartLoad.Type = Conversions.ToString(dr["ChartType"]);
                            if (dr["Place"] is DBNull == false)
                                astroChartLoad.Place = Conversions.ToString(dr["Place"]);
                            if (dr["Location"] is DBNull == false)
                                astroChartLoad.Location = Conversions.ToString(dr["Location"]);
                            if (dr["ZoneHours"] is DBNull == false)
                            {
                                astroChartLoad.ZoneHours = Conversions.ToInteger(dr["ZoneHours"]);
                                zoneHours = Conversions.ToInteger(dr["ZoneHours"]);
                            }
                            if (dr["ZoneMinutes"] is DBNull == false)
                                astroChartLoad.ZoneMinutes = Conversions.ToInteger(dr["ZoneMinutes"]);
                            if (dr["ZoneSeconds"] is DBNull == false)
                                astroChartLoad.ZoneSeconds = Conversions.ToInteger(dr["ZoneSeconds"]);
                            if (dr["LongWestEast"] is DBNull == false)
                                astroChartLoad.LongWestEast = Conversions.ToString(dr["LongWestEast"]);
                            if (dr["LongDegrees"] is DBNull == false)
                                astroChartLoad.LongDegrees = Conversions.ToInteger(dr["LongDegrees"]);
                            if (dr["LongMinutes"] is DBNull == false)
                                astroChartLoad.LongMinutes = Conversions.ToInteger(dr["LongMinutes"]);
                            if (dr["LatNorthSouth"] is DBNull == false)
                                astroChartLoad.LatNorthSouth = Conversions.ToString(dr["LatNorthSouth"]);
                            if (dr["LatDegrees"] is DBNull == false)
                                astroChartLoad.LatDegrees = Conversions.ToInteger(dr["LatDegrees"]);
                            if (dr["LatMinutes"] is DBNull == false)
                                astroChartLoad.LatMinutes = Conversions.ToInteger(dr["LatMinutes"]);
                            if (dr["LMT"] is DBNull == false)
                                astroChartLoad.LMT = Conversions.ToBoolean(dr["LMT"]);
                            // The database column TimeZonePlusMinus feeds ZonePlusMinus, and
                            // PaintAstro shows true as "+".
                            if (dr["TimeZonePlusMinus"] is DBNull == false)
                                astroChartLoad.ZonePlusMinus = Conversions.ToBoolean(dr["TimeZonePlusMinus"]);
                            if (dr["Comments"] is DBNull == false)
                                astroChartLoad.Comments = Conversions.ToString(dr["Comments"]);
                            if (dr["TimeZoneName"] is DBNull == false)
                            {
                                astroChartLoad.TimeZoneName = Conversions.ToString(dr["TimeZoneName"]);
                                timezoneS = Conversions.ToString(dr["TimeZoneName"]);
                            }
                            if (dr["SourceRating"] is DBNull == false)
                                astroChartLoad.sourceRating = Conversions.ToString(dr["SourceRating"]);
                            if (dr["Category"] is DBNull == false)
                                astroChartLoad.Category = Conversions.ToString(dr["Category"]);
                            if (dr["TimeZoneAbbreviation"] is DBNull == false)
                                astroChartLoad.TimeZoneAbbreviation = Conversions.ToString(dr["TimeZoneAbbreviation"]);
                            if (dr["AlwaysUseTZ"] is DBNull == false)
                            {
                                astroChartLoad.AlwaysUseTZ = Conversions.ToInteger(dr["AlwaysUseTZ"]);
                                alwaysUseTz = Conversions.ToInteger(dr["AlwaysUseTZ"]);
                            }
                            // One instance is shared by both lists, so a later change to it
                            // through either list shows in both.
                            if (_boolAddToList)
                                astroFinance.InstanceOfAstroMain.Add(astroChartLoad);
                            astroFinance.InstanceOfAstroChartLoad.Add(astroChartLoad);
                        }
                    }

                    dr.Close();
                }
                finally
                {
                    dcmd.Close();
                }
            }

            var timeZone = new timeZone();
            // The question is asked only in an interactive load and only while AlwaysUseTZ is 0,
            // meaning the user has not yet chosen. Either answer stores 1 or 2, so the question is
            // not repeated for this chart.
            if (!_boolAddToList && alwaysUseTz == 0)
            {
                if (timeZone.GetZoneHrsMins(timezoneS, dt) == true)
                {
                    // Math.Abs on the calculated hour ignores its sign: a stored 5 against a
                    // calculated -5 counts as equal and raises no question.
                    if (zoneHours != Math.Abs(astroGlobals.ZoneHour))
                    {
                        var answer = RadMessageBox.Show("TimeZone Difference! Astro Chart: " + desc, astroGlobals.AcPersonal, MessageBoxButtons.YesNo, "The Time Zone hour differs from the calculated AC Time Zone hour. This may be a Solar Fire imported chart." + Environment.NewLine + "Select Yes to always use the original Time Zone hour." + Environment.NewLine + "Select No to always use the AC calculated Time Zone hour.");
                        if (answer == DialogResult.Yes)
                        {
                            // "Yes" saves AlwaysUseTZ 1 and keeps the stored ZoneHours.
                            UpdateAstroChartList(intRecordId, 1, 0);
                            UpdateListInstanceOfAstroMain(intRecordId, 1, 0);
                        }
                        else
                        {
                            // "No" saves AlwaysUseTZ 2 along with the calculated hour, 0 included.
                            UpdateAstroChartList(intRecordId, 2, Math.Abs(astroGlobals.ZoneHour));
                            UpdateListInstanceOfAstroMain(intRecordId, 2, Math.Abs(astroGlobals.ZoneHour));
                        }
                    }
                }
            }

            // Calculated after the time-zone question, with the hour its answer keeps.
            if (!_boolAddToList)
            {
                // Runs after the question so that the calculation uses whichever zone hour the
                // answer kept.
                astroChartCalcs.GetHouseCuspsAndPlanets(0, false, 0);
                // do natals last
                var aspects = new NatalAspects();
                aspects.GetNatalAspects(helio);
                // Refresh repaints the panel right away, which runs PaintAstro for the current
                // record.
                PanelAstroMain.Refresh();
            }
        }

        /// <summary>
        /// Only the first matching entry in each list is updated. ZoneHours is set only with useSF 2
        /// (the answer "No"); otherwise the flag alone changes.
        /// </summary>
        private void UpdateListInstanceOfAstroMain(int recordID, int useSF, int newtimeZoneHrs)
        {

            foreach (var astroChartLoad in astroFinance.InstanceOfAstroMain)
            {
                if (astroChartLoad.Record_ID == recordID)
                {
                    astroChartLoad.AlwaysUseTZ = useSF;
                    if (useSF != 2)
                        break;
                    astroChartLoad.ZoneHours = newtimeZoneHrs;
                    break;
                }
            }

            // Updates the single-chart list as well, so the current calculation and later paints
            // use the choice without reading the database again.
            foreach (var astroChartLoad in astroFinance.InstanceOfAstroChartLoad)
            {
                if (astroChartLoad.Record_ID == recordID)
                {
                    astroChartLoad.AlwaysUseTZ = useSF;
                    if (useSF != 2)
                        break;
                    astroChartLoad.ZoneHours = newtimeZoneHrs;
                    break;
                }
            }
        }

        /// <summary>
        /// Writes AlwaysUseTZ, and with useSF 2 also writes ZoneHours, reusing one command object.
        /// Example: useSF 2, hours 5 and record 42 give "Update AstroChartsList set ZoneHours = 5
        /// where record_id =42". Both values are ints, so the SQL text is always numeric.
        /// </summary>
        private void UpdateAstroChartList(int recordID, int useSF, int newtimeZoneHrs)
        {
            bool hasError = false;

            {
                var withBlock = new SQLite.SQLiteConnection(astroGlobals.AcPersonalConnString);
                withBlock.Open();

                try
                {
                    var putCommand = withBlock.CreateCommand();
                    putCommand.CommandText = "Update AstroChartsList set AlwaysUseTZ = " + Conversions.ToString(useSF) + " where record_id =" + Conversions.ToString(recordID);
                    putCommand.ExecuteNonQuery();
                    // also store timeZone hours to sqlite
                    if (useSF == 2)
                    {
                        // The hour is written only with the answer "No", which matches the rule
                        // used for the cached entries.
                        putCommand.CommandText = "Update AstroChartsList set ZoneHours = " + Conversions.ToString(newtimeZoneHrs) + " where record_id =" + Conversions.ToString(recordID);
                        putCommand.ExecuteNonQuery();
                    }

                    putCommand.Dispose();
                }
                catch (Exception ex)
                {
                    // Any database error is reported in a message box, and the connection is still
                    // closed in finally.
                    hasError = true;
                    RadMessageBox.Show("There's an error - Update AstroChartsList AlwaysUseTZ - failed", astroGlobals.AcPersonal, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                }
                finally
                {
                    withBlock.Close();
                }
            }
        }

        /// <summary>
        /// The chosen colour is used for this session whichever answer is given. Only "Yes" saves
        /// it through UpdatecolourPreferences with argument 1 and repaints at once; with "No" the
        /// colour appears at the next repaint.
        /// </summary>
        private void RadMenuContextChartBackColour_Click(object sender, EventArgs e)
        {
            {
                var withBlock = RadColorDialogAstroChart;
                if (withBlock.ShowDialog() == DialogResult.OK)
                {
                    _astroChartBackcolor = withBlock.SelectedColor;
                    DialogResult answer = RadMessageBox.Show("Always use this background colour?", astroGlobals.AcPersonal, MessageBoxButtons.YesNo, RadMessageIcon.Question);
                    if (answer == DialogResult.Yes)
                    {
                        var savetoPreferences = new savetoPreferences();
                        if (savetoPreferences.UpdatecolourPreferences(_astroChartBackcolor, 1))
                            RadMessageBox.Show("Done", astroGlobals.AcPersonal, MessageBoxButtons.OK, RadMessageIcon.Info);
                        PanelAstroMain.Refresh();
                    }
                }
            }
        }

        // *******************************************************************
        // PAINT
        // *******************************************************************

        private void PanelAstroMain_Paint(object sender, PaintEventArgs e)
        {
            PaintAstro(e);
        }
        /// <summary>
        /// Builds the label strings from the first InstanceOfAstroMain entry whose Record_ID equals
        /// AstroChartRecordId[0] and hands them to astroChartDraw.DrawAstroChart. When no entry
        /// matches, nothing is drawn.
        /// </summary>
        private void PaintAstro(PaintEventArgs e)
        {
            string nameL = "";
            string thedate = "";
            string location = "";
            string theTime = "";
            string LongL = "";
            string LatL = "";
            string s = "";
            var timeZone = new timeZone();

            foreach (var astroChartLoad in astroFinance.InstanceOfAstroMain)
            {
                if (astroChartLoad.Record_ID == astroGlobals.AstroChartRecordId[0])
                {
                    nameL = astroChartLoad.ChartName.ToString();
                    DateTime dati = astroChartLoad.ChartDate;
                    int hour = astroChartLoad.TimeHours;
                    // Turns a 12-hour time into a 24-hour hour by adding 12 for "PM": 3 PM becomes
                    // 15. The checked addition throws only on int overflow.
                    if (Operators.CompareString(astroChartLoad.TimeAMPM, "PM", false) == 0)
                        hour = checked(astroChartLoad.TimeHours + 12);
                    string l = "E";
                    if (Operators.CompareString(astroChartLoad.LongWestEast, "West", false) == 0)
                        l = "W";
                    string l1 = "N";
                    if (Operators.CompareString(astroChartLoad.LatNorthSouth, "South", false) == 0)
                        l1 = "S";
                    // thedate holds the hour text padded to two digits, so 7 becomes "07". Minutes
                    // and coordinate minutes are padded the same way below.
                    thedate = hour.ToString();
                    if (Conversions.ToInteger(thedate) < 10)
                        thedate = thedate.PadLeft(2, '0');
                    int min = astroChartLoad.Timeminutes;
                    theTime = min.ToString();
                    if (astroChartLoad.Timeminutes < 10)
                        theTime = theTime.PadLeft(2, '0');
                    string lmin = Conversions.ToString(astroChartLoad.LongMinutes);
                    if (astroChartLoad.LongMinutes < 10)
                        lmin = lmin.PadLeft(2, '0');
                    string llat = Conversions.ToString(astroChartLoad.LatMinutes);
                    if (astroChartLoad.LatMinutes < 10)
                        llat = llat.PadLeft(2, '0');
                    // A non-empty Location is appended after a comma, for example "Paris, France";
                    // otherwise only Place is shown.
                    if (Operators.CompareString(astroChartLoad.Location, "", false) != 0)
                        location = astroChartLoad.Place + ", " + astroChartLoad.Location;
                    else
                        location = astroChartLoad.Place;
                    string tzone;
                    if (astroChartLoad.ZonePlusMinus == true)
                        tzone = "+";
                    else
                        tzone = "-";
                    string tzAbbr = astroChartLoad.TimeZoneAbbreviation;
                    // If only tz name exists then lookup tz abbreviation, otherwise use saved tz abbreviation Feb. 2018
                    if (Operators.CompareString(tzAbbr, string.Empty, false) == 0 && Operators.CompareString(astroChartLoad.TimeZoneName, string.Empty, false) != 0)
                    {
                        timeZone.GetZoneHrsMins(astroChartLoad.TimeZoneName, dati);
                        if (Operators.CompareString(astroGlobals.TimeZoneAbbreviation, string.Empty, false) == 0)
                            tzAbbr = "UT";
                        else
                            tzAbbr = astroGlobals.TimeZoneAbbreviation;
                    }

                    string cSystem = astroChartLoad.CoordSystem;
                    string hSystem = astroChartLoad.HouseSystem;
                    // Zone parts are not padded: sign true with 5, 0 and 0 gives "+5:0:0".
                    s = tzone + astroChartLoad.ZoneHours + ":" + astroChartLoad.ZoneMinutes + ":" + astroChartLoad.ZoneSeconds;
                    // Degrees, then the character from Strings.Chr(186), the E/W letter, the
                    // two-digit minutes and an apostrophe. Latitude below uses N/S in the same
                    // format.
                    LongL = astroChartLoad.LongDegrees + Conversions.ToString(Strings.Chr(186)) + l + lmin + "'";
                    LatL = astroChartLoad.LatDegrees + Conversions.ToString(Strings.Chr(186)) + l1 + llat + "'";
                    // The stored CoordSystem is replaced here by the radio button state, so the
                    // label always follows the current Helio choice.
                    if (RadRadioButtonHelio.IsChecked)
                        cSystem = "Heliocentric";
                    else
                        cSystem = "Geocentric";
                    // The last size argument scales with the panel: a 900-pixel-wide panel passes
                    // 150.
                    astroChartDraw.DrawAstroChart(e.Graphics, PanelAstroMain, 1.5d, 16d, PanelAstroMain.Width / 6d, _astroChartBackcolor, nameL, dati, thedate, theTime, location, s, LongL, LatL, _colourGlyphs, _astroValues, cSystem, hSystem, tzAbbr);
                    break;
                }
            }
        }

        /// <summary>
        /// Replaces the font with one of the same family and style whose size is multiplied by
        /// factor: 9 points times 1.5 gives 13.5.
        /// </summary>
        private static void ScaleFontForControl(RadMenuItem control, float factor)
        {
            control.Font = new Font(control.Font.FontFamily, control.Font.Size * factor, control.Font.Style);
        }
    }

}
