/*
 * Manages the main form's chart list: it marks charts as retained, picks the single auto-load
 * chart, filters the list by chart type, styles its rows and cells, and opens dialogs and help
 * topics from menu items. Each retain or auto-load change updates the matching entry in
 * astroFinance.InstanceOfAstroMain in memory and writes the same flag to a SQLite table chosen by
 * chart type: AstroChartsList for non-Financial charts and StockChartList for Financial ones.
 * Entries are matched on record ID together with the Financial/non-Financial split, so a Financial
 * chart and an astro chart with the same record ID stay separate. After each change the grid is
 * rebound to the in-memory collection and FormatListView runs again. Selecting a non-Financial row
 * stores its Record_ID in astroGlobals.AstroChartRecordId[0] and reloads the chart through
 * GetAstroChartDataFromDatabase, with mode 1 when the Geo radio button is checked and 2 otherwise,
 * and with _boolAddToList false for the duration of the load.
 */
using GARRITIX.PelveVio.aspects;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace GARRITIX.PelveVio
{
    public partial class frmAstroMain : RadForm
    {

        /// <summary>
        /// Flips the Retained flag of every selected row: a retained row becomes unretained and an
        /// unretained one becomes retained. RadMenuItemRetain_Click_1 calls it with null event
        /// args, so the method reads neither sender nor e.
        /// </summary>
        private void RadButtonRetain_Click(object sender, EventArgs e)
        {
            var listOfIndexes = RadListViewAstroCharts.SelectedRows.ToArray();
            int upperForEach = listOfIndexes.Length - 1;
            for (int i = 0; i <= upperForEach; i++)
            {
                // A row whose Index is -1 is not in the Rows collection, so it is skipped rather
                // than used as an index into Rows.
                if (listOfIndexes[i].Index != -1)
                {
                    string ttpe;
                    // Conversions.ToBoolean turns a null cell into false, so a row with no
                    // Retained value is treated as unretained and becomes retained.
                    if (Conversions.ToBoolean(RadListViewAstroCharts.Rows[listOfIndexes[i].Index].Cells["Retained"].Value))
                    {
                        ttpe = Conversions.ToString(RadListViewAstroCharts.Rows[listOfIndexes[i].Index].Cells["Type"].Value);
                        // Example: a selected row with Retained true, Type "Natal" and Record_ID
                        // 12 leads to Retain(12, false, "Natal"), which clears the flag in memory
                        // and in AstroChartsList.
                        Retain(Conversions.ToInteger(RadListViewAstroCharts.Rows[listOfIndexes[i].Index].Cells["Record_ID"].Value), false, ttpe);
                    }
                    else
                    {
                        ttpe = Conversions.ToString(RadListViewAstroCharts.Rows[listOfIndexes[i].Index].Cells["Type"].Value);
                        Retain(Conversions.ToInteger(RadListViewAstroCharts.Rows[listOfIndexes[i].Index].Cells["Record_ID"].Value), true, ttpe);
                    }
                }
            }

            // Assigning DBNull.Value first detaches the grid, so the following assignment of the
            // same collection rebinds it and the changed Retained values appear.
            RadListViewAstroCharts.DataSource = DBNull.Value;
            RadListViewAstroCharts.DataSource = (astroFinance.InstanceOfAstroMain);

            // Each rebind in this file is followed by FormatListView and ClearSelection, so no row
            // is left selected after a change.
            FormatListView();
            RadListViewAstroCharts.ClearSelection();
        }

        /// <summary>
        /// Set the retain flag of an Astro Chart
        /// </summary>
        private void Retain(int recordID, bool retained, string ttpe)
        {
            // Stops at the first entry that matches both the record ID and the side given by ttpe.
            // It sets Retained on that entry and writes the flag to the table for that side. If
            // nothing matches, neither memory nor the database changes. Example: ttpe "Financial"
            // and record 5 update only a Type "Financial" entry with Record_ID 5 in
            // StockChartList; a Natal chart with Record_ID 5 is left alone.
            foreach (var foundChart in astroFinance.InstanceOfAstroMain)
            {
                if (Operators.CompareString(ttpe, "Financial", false) != 0)
                {
                    if ((Operators.CompareString(foundChart.Type, "Financial", false) != 0)
                    && recordID == foundChart.Record_ID)
                    {
                        foundChart.Retained = retained;
                        UpdateRetainAstroTable(foundChart.Record_ID, retained);
                        break;
                    }
                }
                else if ((Operators.CompareString(foundChart.Type, "Financial", false) == 0)
                         && recordID == foundChart.Record_ID)
                {
                    foundChart.Retained = retained;
                    UpdateRetainStocktable(foundChart.Record_ID, retained);
                    break;
                }
            }
        }

        /// <summary>
        /// Writes the retain flag of one StockChartList row through a parameterised UPDATE. Open is
        /// called before the try block, so a failure to open goes straight to the caller with no
        /// message. Errors raised by the command show a message box and are not rethrown, and the
        /// connection is closed in finally in both cases. An unknown record_id updates no rows and
        /// raises no error.
        /// </summary>
        private void UpdateRetainStocktable(int recordID, bool retain)
        {
            bool flgError = false;
            int curRetain = 0;
            var sqliteConn = new System.Data.SQLite.SQLiteConnection(astroGlobals.AcPersonalConnString);
            sqliteConn.Open();
            // The flag is stored as the integer 1 or 0, as the AutoLoad columns below are.
            if (retain) curRetain = 1;
            else curRetain = 0;
            try
            {
                var SQLCommand = sqliteConn.CreateCommand();
                SQLCommand.CommandText = "Update StockChartList set retain = @retain where record_id = @recordId";
                SQLCommand.Parameters.AddWithValue("@retain", curRetain);
                SQLCommand.Parameters.AddWithValue("@recordId", recordID);
                SQLCommand.ExecuteNonQuery();
                SQLCommand.Dispose();
            }
            catch (Exception ex)
            {
                flgError = true;
                RadMessageBox.Show("There's an error - Update Retain failed", astroGlobals.AcPersonal, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
            }
            finally
            {
                sqliteConn.Close();
            }
        }

        /// <summary>
        /// Same as UpdateRetainStocktable but for AstroChartsList, which Retain uses for every
        /// chart type other than "Financial".
        /// </summary>
        private void UpdateRetainAstroTable(int recordID, bool retain)
        {
            bool flgError = false;
            int curRetain = 0;
            var sqliteConn = new System.Data.SQLite.SQLiteConnection(astroGlobals.AcPersonalConnString);
            sqliteConn.Open();
            if (retain) curRetain = 1;
            else curRetain = 0;
            try
            {
                var SQLCommand = sqliteConn.CreateCommand();
                SQLCommand.CommandText = "Update AstroChartsList set retain = @retain where record_id = @recordId";
                SQLCommand.Parameters.AddWithValue("@retain", curRetain);
                SQLCommand.Parameters.AddWithValue("@recordId", recordID);
                SQLCommand.ExecuteNonQuery();
                SQLCommand.Dispose();
            }
            catch (Exception ex)
            {
                flgError = true;
                RadMessageBox.Show("There's an error - Update Retain  failed", astroGlobals.AcPersonal, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
            }
            finally
            {
                sqliteConn.Close();
            }
        }

        /// <summary>
        /// Reuses the Retain button handler, so the menu and the button act on the same selected
        /// rows.
        /// </summary>
        private void RadMenuItemRetain_Click_1(object sender, EventArgs e)
        {

            RadButtonRetain_Click(this, null);
        }

        private void RadButtonDeleteChartFromList_Click(object sender, EventArgs e)
        {
            RemoveChartsFromGrid();
        }

        /// <summary>
        /// Set Chart AutoLoad
        /// </summary>
        private void RadButtonAutoLoad_Click(object sender, EventArgs e)
        {
            // Only one record across both tables can be auto-load, so a selection of more than one
            // row is refused before anything changes.
            var listOfIndexes = RadListViewAstroCharts.SelectedRows.ToArray();
            if (listOfIndexes.Count() > 1)
            {
                RadMessageBox.Show("Only one AstroChart/Finance record can be set to Auto Load.", astroGlobals.AcPersonal, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                return;
            }

            // After the count check this loop runs at most once. With no selection it runs zero
            // times and nothing happens.
            for (int i = listOfIndexes.Length - 1; i >= 0; i += -1)
            {
                // A row that is already auto-load cannot be switched off here. The only way to
                // clear it is to choose another chart, because SetAutoLoad clears every other
                // entry.
                if (Conversions.ToBoolean(RadListViewAstroCharts.Rows[listOfIndexes[i].Index].Cells["AutoLoad"].Value))
                {
                    RadMessageBox.Show("You cannot unselect an Auto Load Chart from the List! Select an AstroChart to be Auto Loaded that isn't currently set to Auto Load. The current one will be unselected by PelveVio, and your choice will be set to Auto Load", astroGlobals.AcPersonal, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                    return;
                }
                else
                {
                    // Choosing No returns before anything is changed in memory or in the database.
                    var yesOrNo = RadMessageBox.Show("All other windows will have to close to implement this Autoload change. Continue?", astroGlobals.AcPersonal, MessageBoxButtons.YesNo);
                    if (yesOrNo == System.Windows.Forms.DialogResult.No)
                    {
                        return;
                    }
                }

                string ttpe;
                ttpe = Conversions.ToString(RadListViewAstroCharts.Rows[listOfIndexes[i].Index].Cells["Type"].Value);
                // Always passes true. Example: a selected Financial row with Record_ID 7 leads to
                // SetAutoLoad(7, true, "Financial").
                SetAutoLoad(Conversions.ToInteger(RadListViewAstroCharts.Rows[listOfIndexes[i].Index].Cells["Record_ID"].Value), true, ttpe);
            }
        }

        /// <summary>
        /// Set Autoload Astro Chart 
        /// </summary>
        private void SetAutoLoad(int recordID, bool autoLoad, string ttype)
        {
            // Clears AutoLoad on every entry in memory first, so at most one entry is set
            // afterwards. This matches the two table updates, which also reset both tables before
            // setting one row.
            foreach (var foundChart in astroFinance.InstanceOfAstroMain)
                foundChart.AutoLoad = false;
            // Uses the same matching rule as Retain. Only the non-Financial branch calls
            // setUpdateAstroGlobals, so the loaded-chart globals follow an astro auto-load but not
            // a Financial one.
            foreach (var foundChart in astroFinance.InstanceOfAstroMain)
            {
                if (Operators.CompareString(ttype, "Financial", false) != 0)
                {
                    if ((Operators.CompareString(foundChart.Type, "Financial", false) != 0)
                    && recordID == foundChart.Record_ID)
                    {
                        foundChart.AutoLoad = autoLoad;

                        UpdateAutoLoadAstroTable(foundChart.Record_ID, autoLoad);
                        setUpdateAstroGlobals();
                        break;
                    }
                }
                else if ((Operators.CompareString(foundChart.Type, "Financial", false) == 0)
                         && recordID == foundChart.Record_ID)
                {
                    foundChart.AutoLoad = autoLoad;
                    UpdateAutoLoadFinancialTable(foundChart.Record_ID, autoLoad);
                    break;
                }
            }
            // The grid is rebound even when no entry matched, so the cleared AutoLoad flags from
            // the first loop show.
            RadListViewAstroCharts.DataSource = DBNull.Value;
            RadListViewAstroCharts.DataSource = (astroFinance.InstanceOfAstroMain);
            FormatListView();
            RadListViewAstroCharts.ClearSelection();
        }

        /// <summary>
        /// Reads the rows with AutoLoad=1 from AstroChartsList and copies their record ID and chart
        /// name into astroGlobals. It runs after UpdateAutoLoadAstroTable has written the new row,
        /// so it reads the new choice. If several rows match, the last one read wins; if none
        /// match, the globals keep their values. On an error it resets the cursor and shows two
        /// messages, a general one and the exception text.
        /// </summary>
        private void setUpdateAstroGlobals()
        {
            var myConnection1 = new System.Data.SQLite.SQLiteConnection(astroGlobals.AcPersonalConnString);
            string StrQry1 = "select record_Id, ChartName from AstroChartsList where AutoLoad=1";
            var myCommand1 = new System.Data.SQLite.SQLiteCommand(StrQry1, myConnection1);
            try
            {
                myConnection1.Open();
                System.Data.SQLite.SQLiteDataReader myReader1;
                myReader1 = myCommand1.ExecuteReader();
                while (myReader1.Read())
                {
                    int rcdId = Conversions.ToInteger(myReader1["Record_Id"]);
                    astroGlobals.AstroChartLoadedName = Conversions.ToString(myReader1["ChartName"]);
                    astroGlobals.AstroChartLoadedIRecordID = rcdId;
                    // AstroChartRecordId[0] is the same slot that the row-click, open-chart and
                    // list-filter handlers load from.
                    astroGlobals.AstroChartRecordId[0] = rcdId;
                }

                myReader1.Close();
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                RadMessageBox.Show("There's an error loading an Auto Load Astro Chart", astroGlobals.AcPersonal, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                RadMessageBox.Show(ex.Message, astroGlobals.AcPersonal, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
            }
            finally
            {
                myConnection1.Close();
            }
        }

        /// <summary>
        /// Set AutoLoad in Astro Chart table
        /// </summary>
        private void UpdateAutoLoadAstroTable(int recordID, bool aLoad)
        {
            // Runs three statements on one connection in this order: clear AutoLoad in
            // AstroChartsList, clear it in StockChartList, then set the chosen AstroChartsList
            // row. The statements run without a transaction, so if the last one fails, no row in
            // either table is left marked as auto-load.
            bool flgError = false;
            int curLoad = 0;
            var sqliteConn = new System.Data.SQLite.SQLiteConnection(astroGlobals.AcPersonalConnString);
            sqliteConn.Open();
            if (aLoad)
                curLoad = 1;
            else
                curLoad = 0;

            try
            {
                var SQLCommand = sqliteConn.CreateCommand();
                // Conversions.ToString(0) yields "0", so this statement has the same text as the
                // literal one that follows.
                SQLCommand.CommandText = "Update AstroChartsList set AutoLoad = " + Conversions.ToString(0);
                SQLCommand.ExecuteNonQuery();
                SQLCommand.CommandText = "Update StockChartList set AutoLoad = 0";
                SQLCommand.ExecuteNonQuery();
                // Parameters are added only for this third statement; the two statements before it
                // have no placeholders.
                SQLCommand.CommandText = "Update AstroChartsList set AutoLoad = @autoLoad where record_id = @recordId";
                SQLCommand.Parameters.AddWithValue("@autoLoad", curLoad);
                SQLCommand.Parameters.AddWithValue("@recordId", recordID);
                SQLCommand.ExecuteNonQuery();
                SQLCommand.Dispose();
            }
            catch (Exception ex)
            {
                flgError = true;
                RadMessageBox.Show("There's an error - Update Autoload AstroChart List failed", astroGlobals.AcPersonal, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
            }
            finally
            {
                sqliteConn.Close();
            }
        }

        /// <summary>
        /// Set AutoLoad in Financial table
        /// </summary>
        private void UpdateAutoLoadFinancialTable(int recordID, bool aLoad)
        {
            // Mirror image of UpdateAutoLoadAstroTable. It clears both tables and then sets the
            // one StockChartList row, so whenever the last update succeeds either method leaves
            // exactly one AutoLoad=1 row across both tables.
            bool flgError = false;
            int curLoad = 0;
            var sqliteConn = new System.Data.SQLite.SQLiteConnection(astroGlobals.AcPersonalConnString);
            sqliteConn.Open();
            if (aLoad)
                curLoad = 1;
            else
                curLoad = 0;

            try
            {
                var SQLCommand = sqliteConn.CreateCommand();
                SQLCommand.CommandText = "Update StockChartList set AutoLoad = " + Conversions.ToString(0);
                SQLCommand.ExecuteNonQuery();
                SQLCommand.CommandText = "Update AstroChartsList set AutoLoad = 0";
                SQLCommand.ExecuteNonQuery();
                SQLCommand.CommandText = "Update StockChartList set AutoLoad = @autoLoad where record_id = @recordId";
                SQLCommand.Parameters.AddWithValue("@autoLoad", curLoad);
                SQLCommand.Parameters.AddWithValue("@recordId", recordID);
                SQLCommand.ExecuteNonQuery();
                SQLCommand.Dispose();
            }
            catch (Exception ex)
            {
                flgError = true;
                RadMessageBox.Show("There's an error - Update AutoLoad Stock Chart list failed", astroGlobals.AcPersonal, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
            }
            finally
            {
                sqliteConn.Close();
            }
        }

        /// <summary>
        /// Reuses the button handler with null args; the single-selection rule and the confirmation
        /// prompt apply to the menu as well.
        /// </summary>
        private void RadMenuItemAutoLoad_Click(object sender, EventArgs e)
        {

            RadButtonAutoLoad_Click(this, null);
        }

        private void RadMenuItemColourGlyphs_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The mapping is inverted: a checked box sets _colourGlyphs to false and an unchecked box
        /// sets it to true. The panel repaint then draws the glyphs with the new value. Toggles
        /// made during initialisation are ignored.
        /// </summary>
        private void RadCheckBoxColourAstroGlyphs_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (_initialisation == true)
                return;

            if (RadCheckBoxColourAstroGlyphs.IsChecked)
                _colourGlyphs = false;
            else
                _colourGlyphs = true;
            PanelAstroMain.Refresh();
        }

        /// <summary>
        /// Loads the given record in mode 1 whatever radio button is checked. Like the other load
        /// paths, it stores the record ID in AstroChartRecordId[0] before loading.
        /// </summary>
        private void DoSelectedAstroChartOnload(int recordID)
        {
            this.Cursor = Cursors.WaitCursor;
            astroGlobals.AstroChartRecordId[0] = recordID;
            _boolAddToList = false;
            GetAstroChartDataFromDatabase(recordID, 1);
            _boolAddToList = true;
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Loads the current row's chart only when its Type is set and is not "Financial".
        /// Otherwise it only shows the wait cursor briefly. CurrentRow must not be null, because
        /// its Cells are read straight away; the filter handlers set a current row just before
        /// calling this method.
        /// </summary>
        internal void DoSelectedRow()
        {
            this.Cursor = Cursors.WaitCursor;
            if (RadListViewAstroCharts.CurrentRow.Cells["Type"].Value != null)
            {
                if (Operators.CompareString(RadListViewAstroCharts.CurrentRow.Cells["Type"].Value.ToString(), "Financial", false) != 0)
                {
                    astroGlobals.AstroChartRecordId[0] = Conversions.ToInteger(RadListViewAstroCharts.CurrentRow.Cells["Record_ID"].Value);
                    _boolAddToList = false;
                    if (RadRadioButtonGeo.IsChecked)
                    {
                        GetAstroChartDataFromDatabase(astroGlobals.AstroChartRecordId[0], 1);
                    }
                    else
                    {
                        GetAstroChartDataFromDatabase(astroGlobals.AstroChartRecordId[0], 2);
                    }
                    _boolAddToList = true;
                }
            }

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// FindAll builds a new list that holds the Financial entries, and the grid is bound to
        /// that list rather than to the full collection. The last row is made current and selected.
        /// DoSelectedRow skips Financial rows, so no chart is loaded here. An empty result leaves
        /// the grid unchanged. Unlike the All Charts handler, this one does not check
        /// _initialisation.
        /// </summary>
        private void RadRadioButtonFinancialCharts_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (RadRadioButtonFinancialCharts.IsChecked)
            {
                var list = astroFinance.InstanceOfAstroMain.FindAll(IsFinancialChart);
                if (list.Any())
                {
                    RadListViewAstroCharts.DataSource = DBNull.Value;
                    RadListViewAstroCharts.DataSource = list;
                    FormatListView();
                    RadListViewAstroCharts.ClearSelection();
                    RadListViewAstroCharts.CurrentRow = null;
                    // list.Any() ensures there is at least one row, so Rows.Last() has a row to
                    // return.
                    RadListViewAstroCharts.Rows.Last().IsCurrent = true;
                    RadListViewAstroCharts.CurrentRow.IsSelected = true;
                    DoSelectedRow();
                }
            }
        }

        /// <summary>
        /// Same as the Financial filter but for every non-Financial entry. After DoSelectedRow has
        /// loaded the last row's chart, the same record is loaded a second time, this time after
        /// InstanceOflistOfNatalPositionResults has been cleared.
        /// </summary>
        private void RadRadioButtonAstroCharts_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (RadRadioButtonAstroCharts.IsChecked)
            {
                var list = astroFinance.InstanceOfAstroMain.FindAll(IsNotFinancialChart);
                if (list.Any())
                {
                    RadListViewAstroCharts.DataSource = DBNull.Value;
                    RadListViewAstroCharts.DataSource = list;
                    FormatListView();
                    RadListViewAstroCharts.CurrentRow = null;
                    RadListViewAstroCharts.Rows.Last().IsCurrent = true;
                    RadListViewAstroCharts.CurrentRow.IsSelected = true;
                    DoSelectedRow();
                    astroGlobals.AstroChartRecordId[0] = Conversions.ToInteger(RadListViewAstroCharts.CurrentRow.Cells["Record_ID"].Value);
                    _boolAddToList = false;
                    astroFinance.InstanceOflistOfNatalPositionResults.Clear();
                    if (RadRadioButtonGeo.IsChecked)
                    {
                        GetAstroChartDataFromDatabase(astroGlobals.AstroChartRecordId[0], 1);
                    }
                    else
                    {
                        GetAstroChartDataFromDatabase(astroGlobals.AstroChartRecordId[0], 2);
                    }
                    _boolAddToList = true;
                }
            }
        }

        /// <summary>
        /// Binds the full InstanceOfAstroMain collection again, which is the same source that the
        /// retain and auto-load handlers rebind to, and makes the last row current and selected.
        /// </summary>
        private void RadRadioButtonAllCharts_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (_initialisation == true)
                return;

            if (RadRadioButtonAllCharts.IsChecked)
            {
                if (astroFinance.InstanceOfAstroMain.Any())
                {
                    RadListViewAstroCharts.DataSource = DBNull.Value;
                    RadListViewAstroCharts.DataSource = (astroFinance.InstanceOfAstroMain);
                    FormatListView();
                    RadListViewAstroCharts.ClearSelection();
                    RadListViewAstroCharts.CurrentRow = null;
                    RadListViewAstroCharts.Rows.Last().IsCurrent = true;
                    RadListViewAstroCharts.CurrentRow.IsSelected = true;
                    DoSelectedRow();
                }
            }
        }

        /// <summary>
        /// Header cells get _myCustomFont. Group-row content cells have HTML rendering turned on,
        /// so markup in their text is drawn rather than shown as plain text.
        /// </summary>
        private void RadListViewAstroCharts_ViewCellFormatting(object sender, CellFormattingEventArgs e)
        {
            if (e.CellElement is GridHeaderCellElement)
            {
                e.CellElement.Font = _myCustomFont;
            }

            var customCell = e.CellElement as GridGroupContentCellElement;
            if (customCell != null)
            {
                customCell.DisableHTMLRendering = false;
            }
        }

        /// <summary>
        /// Sets row backgrounds by Type: light goldenrod yellow for "Natal", light blue for
        /// "Financial". For any other type the local values are reset, because the grid reuses row
        /// elements for different rows and would otherwise keep an earlier row's colour. Rows with
        /// a null Type get no type colour.
        /// </summary>
        private void RadListViewAstroCharts_RowFormatting(object sender, RowFormattingEventArgs e)
        {
            if (e.RowElement.RowInfo.Cells["Type"].Value != null)
            {
                if (Operators.CompareString(e.RowElement.RowInfo.Cells["Type"].Value.ToString(), "Natal", false) == 0)
                {
                    e.RowElement.DrawFill = true;
                    e.RowElement.GradientStyle = GradientStyles.Solid;
                    e.RowElement.BackColor = Color.LightGoldenrodYellow;
                }
                else if (Operators.CompareString(e.RowElement.RowInfo.Cells["Type"].Value.ToString(), "Financial", false) == 0)
                {
                    e.RowElement.DrawFill = true;
                    e.RowElement.GradientStyle = GradientStyles.Solid;
                    e.RowElement.BackColor = Color.LightBlue;
                }
                else
                {
                    e.RowElement.ResetValue(VisualElement.BackColorProperty, ValueResetFlags.Local);
                    e.RowElement.ResetValue(LightVisualElement.GradientStyleProperty, ValueResetFlags.Local);
                    e.RowElement.ResetValue(LightVisualElement.DrawFillProperty, ValueResetFlags.Local);
                }
            }
            // This check comes after the type colours, so a selected row is always light salmon
            // whatever its type.
            if (e.RowElement.IsSelected == true)
            {
                e.RowElement.GradientStyle = GradientStyles.Solid;
                e.RowElement.BackColor = Color.LightSalmon;
            }
        }

        /// <summary>
        /// Cells of the current or selected row get a light salmon single border. DrawFill is false
        /// so the cell paints no fill of its own and the row background set in RowFormatting shows
        /// through. The else branch resets the same four properties on reused cell elements.
        /// </summary>
        private void RadListViewAstroCharts_CellFormatting(object sender, CellFormattingEventArgs e)
        {
            if (e.CellElement.RowElement.IsCurrent || e.CellElement.RowElement.IsSelected)
            {
                e.CellElement.BorderColor = Color.LightSalmon;
                e.CellElement.BorderBoxStyle = BorderBoxStyle.SingleBorder;
                e.CellElement.BorderGradientStyle = GradientStyles.Solid;
                e.CellElement.DrawFill = false;
            }
            else
            {
                e.CellElement.ResetValue(LightVisualElement.BorderColorProperty, ValueResetFlags.Local);
                e.CellElement.ResetValue(LightVisualElement.BorderBoxStyleProperty, ValueResetFlags.Local);
                e.CellElement.ResetValue(LightVisualElement.BorderGradientStyleProperty, ValueResetFlags.Local);
                e.CellElement.ResetValue(LightVisualElement.DrawFillProperty, ValueResetFlags.Local);
            }
        }

        private void RadListViewAstroCharts_CellClick(object sender, GridViewCellEventArgs e)
        {
            // Header, filter and group rows are not GridViewDataRowInfo, so clicks on them load
            // nothing.
            if ((RadListViewAstroCharts.RowCount > 0)
            && e.Row is GridViewDataRowInfo)
            {
                this.Cursor = Cursors.WaitCursor;
                // Reads CurrentRow rather than e.Row. Financial rows and rows with a null Type
                // reach only the cursor reset at the end.
                if (RadListViewAstroCharts.CurrentRow.Cells["Type"].Value != null)
                {
                    if (Operators.CompareString(RadListViewAstroCharts.CurrentRow.Cells["Type"].Value.ToString(), "Financial", false) != 0)
                    {
                        astroGlobals.AstroChartRecordId[0] = Conversions.ToInteger(RadListViewAstroCharts.CurrentRow.Cells["Record_ID"].Value);
                        _boolAddToList = false;
                        astroFinance.InstanceOflistOfNatalPositionResults.Clear();
                        // whichType 1 is the value RadMenuItemOpenAstroChart_Click_1 checks before
                        // it recomputes natal aspects.
                        astroGlobals.whichType = 1;
                        if (RadRadioButtonGeo.IsChecked)
                        {
                            GetAstroChartDataFromDatabase(astroGlobals.AstroChartRecordId[0], 1);
                        }
                        else
                        {
                            GetAstroChartDataFromDatabase(astroGlobals.AstroChartRecordId[0], 2);
                        }
                        PanelAstroMain.Refresh();
                        this.Cursor = Cursors.Default;
                        _boolAddToList = true;
                    }
                }
            }

            this.Cursor = Cursors.Default;
        }

        private void RadButtonAstroNatalAspects_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Sets the delay before the menu's screen tips appear to 1, so they show almost at once.
        /// </summary>
        private void RadMenu1_ScreenTipNeeded(object sender, ScreenTipNeededEventArgs e)
        {
            e.Delay = 1;
        }

        private void RadMenuItemAllPreferences_Click(object sender, EventArgs e)
        {

            // IsFormOpenG is given the form's name. An open preferences form is brought to the
            // front instead of being shown a second time.
            if (astroFinance.IsFormOpenG("frmAllPreferences"))
                My.MyProject.Forms.frmAllPreferences.BringToFront();
            else
                My.MyProject.Forms.frmAllPreferences.ShowDialog();
        }

        /// <summary>
        /// Shows the open dialog modally, then disposes it so the next access through My.Forms
        /// creates a new instance. Afterwards it branches on global flags: when CancelLoadFile is
        /// set, the current record is reloaded in the current mode; when whichType is 2, it
        /// returns; when whichType is 1, it recomputes natal aspects for geocentric (1) or
        /// heliocentric (2). Any exception is shown as two message boxes.
        /// </summary>
        private void RadMenuItemOpenAstroChart_Click_1(object sender, EventArgs e)
        {

            try
            {
                astroFinance.InstanceOfAstroMainFirst.Clear();
                this.Cursor = Cursors.WaitCursor;
                // BoolFinancialChart false together with the window title marks this as the astro
                // variant of the shared open dialog.
                astroGlobals.BoolFinancialChart = false;
                My.MyProject.Forms.frmOpenChart.Text = "Open Astro Chart";
                My.MyProject.Forms.frmOpenChart.ShowDialog();
                My.MyProject.Forms.frmOpenChart.Dispose();
                this.Cursor = Cursors.Default;
                if (astroGlobals.CancelLoadFile)
                {
                    // The dialog listed its charts in InstanceOfAstroChartLoad: the shown chart is
                    // computed again.
                    _boolAddToList = false;
                    GetAstroChartDataFromDatabase(astroGlobals.AstroChartRecordId[0], RadRadioButtonGeo.IsChecked ? 1 : 2);
                    _boolAddToList = true;
                    return;
                }
                astroFinance.InstanceOflistOfNatalPositionResults.Clear();
                if (astroGlobals.whichType == 2)
                {
                    _boolAddToList = true;
                    return;
                }
                if (astroGlobals.whichType == 1)
                {
                    var natAspect = new NatalAspects();
                    if (RadRadioButtonGeo.IsChecked)
                    {
                        natAspect.GetNatalAspects(1);
                    }
                    else
                    {
                        natAspect.GetNatalAspects(2);
                    }
                }
            }
            catch (Exception ex)
            {
                RadMessageBox.Show("Problem: RadMenuItemOpenAstroChart_Click", astroGlobals.AcPersonal, MessageBoxButtons.OK, RadMessageIcon.Error);
                RadMessageBox.Show(ex.Message, astroGlobals.AcPersonal, MessageBoxButtons.OK, RadMessageIcon.Error);

            }
        }

        /// <summary>
        /// Sets BoolFinancialChart to true only while the dialog is open and resets it afterwards.
        /// The dialog is not disposed here, so the next access through My.Forms returns the same
        /// instance; its Text is set again before each use.
        /// </summary>
        private void RadMenuItemOpenFinancialChart_Click(object sender, EventArgs e)
        {

            astroFinance.InstanceOfAstroMainFirst.Clear();
            this.Cursor = Cursors.WaitCursor;
            astroGlobals.BoolFinancialChart = true;

            My.MyProject.Forms.frmOpenChart.Text = "Open Financial Chart";
            My.MyProject.Forms.frmOpenChart.ShowDialog();
            this.Cursor = Cursors.Default;
            astroGlobals.BoolFinancialChart = false;
            PanelAstroMain.Visible = true;
        }

        private void RadMenuItemNewAstro_Click(object sender, EventArgs e)
        {

            // Opened modelessly with Show, so the main form stays usable while data is entered.
            My.MyProject.Forms.frmAstroChartNew.Text = "New Chart - Data Entry";
            My.MyProject.Forms.frmAstroChartNew.Show();
        }

        private void RadMenuItemAboutPelveVio_Click(object sender, EventArgs e)
        {

            My.MyProject.Forms.frmAboutPelveVio.ShowDialog();
        }

        private void RadCheckBoxAspectLines_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (_initialisation == true)
                return;

            PanelAstroMain.Refresh();
        }

        private void RadMenuItemImportSolarFire_Click(object sender, EventArgs e)
        {
            // Disposing after the modal wizard closes means the next import starts with a fresh
            // wizard instance.
            My.MyProject.Forms.frmWizardImportAstro.ShowDialog();
            My.MyProject.Forms.frmWizardImportAstro.Dispose();
        }

        /// <summary>
        /// F1 opens the default topic. Like every help handler in this file, it calls CreateControl
        /// on _hForm, uses _hForm as the parent, and takes the help file from
        /// HelpProvider.HelpNamespace, with the topic path relative inside that file.
        /// </summary>
        private void frmAstroMain_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                _hForm.CreateControl();
                Help.ShowHelp(_hForm, HelpProvider.HelpNamespace, "topics\\Default.htm");
            }
        }

        private void RadMenuItemMainMenuHelp_Click(object sender, EventArgs e)
        {
            _hForm.CreateControl();
            Help.ShowHelp(_hForm, HelpProvider.HelpNamespace, "topics\\MainMenu.htm");
        }

        private void RadMenuItemOverviewHelp_Click(object sender, EventArgs e)
        {
            _hForm.CreateControl();
            Help.ShowHelp(_hForm, HelpProvider.HelpNamespace, "topics\\Overview.htm");
        }

        private void RadMenuItemGettingStartedHelp_Click(object sender, EventArgs e)
        {
            _hForm.CreateControl();
            Help.ShowHelp(_hForm, HelpProvider.HelpNamespace, "topics\\Getting Started - Load a file.htm");
        }
    }
}
