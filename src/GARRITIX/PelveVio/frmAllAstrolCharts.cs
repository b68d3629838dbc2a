/*
 * Lists every saved astrology chart in a read-only Telerik grid and shows a chart's comments when
 * it is double-clicked. The constructor wires the Load and FormClosing handlers, builds two fonts
 * and, on large screens, enlarges the title bar. Load reads rows from SQLite into the shared
 * InstanceOfAstroChartLoad list, binds that list to the grid, then renames, hides and locks
 * columns by their property names. While the grid draws, the formatting handlers colour rows by
 * chart type, bold the headers and give date groups a long-date header. FormClosing disposes the
 * fonts that the formatting handlers and title bar have been using.
 */
using System;
using System.ComponentModel;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using static GARRITIX.PelveVio.astroFinance;
using static GARRITIX.PelveVio.astroGlobals;
using GARRITIX.PelveVio.astroMain;

namespace GARRITIX.PelveVio
{
    public partial class frmAllAstrolCharts : RadForm
    {
        /// <summary>
        /// Bold copy of the dialog font, applied to every grid header cell in ViewCellFormatting;
        /// created in the constructor and disposed in FormClosing.
        /// </summary>
        private readonly Font _myCustomFont;
        private readonly Font _titleFont;
        /// <summary>
        /// Primary screen width and height in pixels, read once in the constructor to decide
        /// whether the title bar is enlarged.
        /// </summary>
        private readonly int _intX;
        private readonly int _intY;

        /// <summary>
        /// Disposes both constructor-made fonts and puts the cursor back to normal.
        /// </summary>
        private void frmAllAstrolCharts_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_titleFont != null) _titleFont.Dispose();
            if (_myCustomFont != null) _myCustomFont.Dispose();
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Fills the shared chart list from the personal database and sets up the grid. If reading
        /// fails, the grid is left unconfigured and the method returns early.
        /// </summary>
        private void FrmAllAstrolCharts_Load(object sender, EventArgs e)
        {
            // Both shared lists are cleared first, so reopening the form does not add the same
            // charts a second time.
            InstanceOfAstroMainFirst.Clear();
            InstanceOfAstroChartLoad.Clear();

            var sqlConnection1 = new SQLiteConnection(AcPersonalConnString);

            string strSQLCommand;
            // The non-financial query aliases columns, for example chartName as [Chart Name] and
            // TimeHours AS hrs, and the reader below must use those alias names, not the table
            // column names.
            if (BoolFinancialChart)
                strSQLCommand = @"select *  from StockChartList";
            else
                strSQLCommand =
                    @"select Record_Id, chartName as [Chart Name], ChartType as [Chart Type],  Zodiac, CoordSystem as [Coord Sys], HouseSystem as [House Sys], Date ChartDate,  TimeHours AS hrs, Timeminutes as mins, Timeseconds as secs, TimeAMPM  as [AM/PM], Place,  Location, Category, ZoneHours, ZoneMinutes, LongDegrees,LongMinutes, LongWestEast, LatDegrees, LatMinutes, LatNorthSouth,  retain as Retained, AutoLoad as [Auto Load], Comments , TimeZoneAbbreviation from AstroChartsList";

            var bolErrorOccurred = false;

            var sqlCommand1 = new SQLiteCommand(strSQLCommand, sqlConnection1);

            // The connection is opened before the try, so only failures while executing and
            // reading are caught and reported here; the finally block still closes the connection
            // after either outcome.
            sqlConnection1.Open();
            try
            {
                var sqLiteDataReader1 = sqlCommand1.ExecuteReader();

                // Rows are turned into astroChartLoad objects only for non-financial charts; in
                // financial mode the loop reads rows and adds nothing.
                while (sqLiteDataReader1.Read())
                    if (!BoolFinancialChart)
                    {
                        // Location, Category, Comments and TimeZoneAbbreviation may be NULL in the
                        // table and become empty strings; the other columns are converted
                        // directly, so a NULL in any of them throws and is handled by the catch
                        // below.
                        var strLocation = "";
                        if (sqLiteDataReader1["Location"] != DBNull.Value)
                            strLocation = Conversions.ToString(sqLiteDataReader1["Location"]);

                        var strCategory = "";
                        if (sqLiteDataReader1["Category"] != DBNull.Value)
                            strCategory = Conversions.ToString(sqLiteDataReader1["Category"]);

                        var strComments = "";
                        if (sqLiteDataReader1["Comments"] != DBNull.Value)
                            strComments = Conversions.ToString(sqLiteDataReader1["Comments"]);

                        var strTimeZoneAbbreviation = "";
                        if (sqLiteDataReader1["TimeZoneAbbreviation"] != DBNull.Value)
                            strTimeZoneAbbreviation = Conversions.ToString(sqLiteDataReader1["TimeZoneAbbreviation"]);

                        // Chart Type is copied into both ChartType and Type; ViewRowFormatting
                        // reads the Type cell to choose the row colour.
                        InstanceOfAstroChartLoad.Add(
                            new astroChartLoad
                            {
                                Record_ID = Conversions.ToInteger(sqLiteDataReader1["Record_ID"]),
                                ChartName = Conversions.ToString(sqLiteDataReader1["Chart Name"]),
                                ChartType = Conversions.ToString(sqLiteDataReader1["Chart Type"]),
                                Type = Conversions.ToString(sqLiteDataReader1["Chart Type"]),
                                Zodiac = Conversions.ToString(sqLiteDataReader1["Zodiac"]),
                                CoordSystem = Conversions.ToString(sqLiteDataReader1["Coord Sys"]),
                                HouseSystem = Conversions.ToString(sqLiteDataReader1["House Sys"]),
                                ChartDate = Conversions.ToDate(sqLiteDataReader1["ChartDate"]),
                                TimeHours = Conversions.ToInteger(sqLiteDataReader1["hrs"]),
                                Timeminutes = Conversions.ToInteger(sqLiteDataReader1["mins"]),
                                Timeseconds = Conversions.ToInteger(sqLiteDataReader1["secs"]),
                                TimeAMPM = Conversions.ToString(sqLiteDataReader1["AM/PM"]),
                                Place = Conversions.ToString(sqLiteDataReader1["Place"]),
                                Location = strLocation,
                                Category = strCategory,
                                ZoneHours = Conversions.ToInteger(sqLiteDataReader1["ZoneHours"]),
                                ZoneMinutes = Conversions.ToInteger(sqLiteDataReader1["ZoneMinutes"]),
                                LongDegrees = Conversions.ToInteger(sqLiteDataReader1["LongDegrees"]),
                                LongMinutes = Conversions.ToInteger(sqLiteDataReader1["LongMinutes"]),
                                LongWestEast = Conversions.ToString(sqLiteDataReader1["LongWestEast"]),
                                LatDegrees = Conversions.ToInteger(sqLiteDataReader1["LatDegrees"]),
                                LatMinutes = Conversions.ToInteger(sqLiteDataReader1["LatMinutes"]),
                                LatNorthSouth = Conversions.ToString(sqLiteDataReader1["LatNorthSouth"]),
                                Retained = Conversions.ToBoolean(sqLiteDataReader1["Retained"]),
                                AutoLoad = Conversions.ToBoolean(sqLiteDataReader1["Auto Load"]),
                                TimeZoneAbbreviation = strTimeZoneAbbreviation,
                                Comments = strComments
                            }
                        );
                    }

                sqLiteDataReader1.Close();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                // Two boxes are shown: a general message, then the exception text.
                RadMessageBox.Show("There's an error: a problem has occurred, or no Astro data",
                    AcPersonal, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                RadMessageBox.Show(ex.Message, AcPersonal, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                bolErrorOccurred = true;
                ProjectData.ClearProjectError();
            }
            finally
            {
                sqlConnection1.Close();
            }

            // On error the grid is never bound or configured, and the cursor is reset before
            // leaving.
            if (bolErrorOccurred)
            {
                Cursor = Cursors.Default;
                return;
            }

            if (!BoolFinancialChart)
            {
                var grd = DataGridViewListAstrocharts;
                {
                    // Clearing the binding first makes the grid rebuild its columns from the
                    // freshly filled list rather than keep an earlier binding.
                    grd.DataSource = DBNull.Value;
                    grd.DataSource = InstanceOfAstroChartLoad;

                    // Columns are generated from astroChartLoad property names, so every string
                    // index here must match a property exactly; renaming a property means changing
                    // the matching string here too.
                    grd.Columns["Record_ID"].IsVisible = false;

                    grd.Columns["ChartType"].HeaderText = "Type";
                    grd.Columns["ChartName"].HeaderText = "Name";

                    // Setting 1 shows day first, 2 shows month first, and any other value uses the
                    // current culture's short date pattern.
                    if (DateFormatForGeneralDisplay == 1)
                        grd.MasterTemplate.Columns["ChartDate"].FormatString = "{0:dd/MM/yyyy}";
                    else if (DateFormatForGeneralDisplay == 2)
                        grd.MasterTemplate.Columns["ChartDate"].FormatString = "{0:MM/dd/yyyy}";
                    else
                        grd.MasterTemplate.Columns["ChartDate"].FormatString = "{0:d}";

                    grd.Columns["CoordSystem"].HeaderText = "Coord Sys";
                    grd.Columns["HouseSystem"].HeaderText = "House Sys";
                    grd.Columns["TimeHours"].HeaderText = "Hrs";
                    grd.Columns["Timeminutes"].HeaderText = "Mins";
                    grd.Columns["Timeseconds"].HeaderText = "Secs";
                    grd.Columns["TimeAMPM"].HeaderText = "AM/PM";
                    grd.Columns["ChartDate"].HeaderText = "Date";
                    grd.Columns["CoordSystem"].HeaderText = "Coord Sys";
                    grd.Columns["ZoneHours"].HeaderText = "Zone Hrs";
                    grd.Columns["ZoneMinutes"].HeaderText = "Zone Mins";
                    grd.Columns["LongDegrees"].HeaderText = "Long Deg";
                    grd.Columns["LongMinutes"].HeaderText = "Long Mins";
                    grd.Columns["LongWestEast"].HeaderText = "Long W/E";
                    grd.Columns["LatDegrees"].HeaderText = "Lat Degs";
                    grd.Columns["LatMinutes"].HeaderText = "Lat Mins";
                    grd.Columns["LatNorthSouth"].HeaderText = "Lat N/S";

                    // Properties such as LMT, ZonePlusMinus, ZoneSeconds, TimeZoneName,
                    // sourceRating and AlwaysUseTZ are not filled by the query, so their columns
                    // are hidden along with the raw zone and coordinate parts.
                    grd.Columns["Timeseconds"].IsVisible = false;
                    grd.Columns["CoordSystem"].IsVisible = true;
                    grd.Columns["HouseSystem"].IsVisible = false;
                    grd.Columns["Category"].IsVisible = false;
                    grd.Columns["ZoneHours"].IsVisible = false;
                    grd.Columns["ZoneMinutes"].IsVisible = false;
                    grd.Columns["ZoneSeconds"].IsVisible = false;
                    grd.Columns["LongDegrees"].IsVisible = false;
                    grd.Columns["LongMinutes"].IsVisible = false;
                    grd.Columns["LongWestEast"].IsVisible = false;
                    grd.Columns["LatDegrees"].IsVisible = false;
                    grd.Columns["LatMinutes"].IsVisible = false;
                    grd.Columns["LatNorthSouth"].IsVisible = false;
                    grd.Columns["LMT"].IsVisible = false;
                    grd.Columns["ZonePlusMinus"].IsVisible = false;
                    grd.Columns["TimeZoneAbbreviation"].IsVisible = false;
                    grd.Columns["AlwaysUseTZ"].VisibleInColumnChooser = false;
                    grd.Columns["TimeZoneAbbreviation"].VisibleInColumnChooser = false;
                    grd.Columns["TimeZoneName"].IsVisible = false;
                    grd.Columns["sourceRating"].IsVisible = false;
                    grd.Columns["AlwaysUseTZ"].IsVisible = false;
                    grd = null;
                }
            }

            {
                // Grid behaviour set in this block applies in both modes; the column lookups are
                // guarded because the columns exist only when the list was bound.
                var grd = DataGridViewListAstrocharts;

                grd.EnableFiltering = false;
                grd.MasterTemplate.ShowHeaderCellButtons = true;
                grd.MasterTemplate.ShowFilteringRow = true;
                grd.AllowSearchRow = true;
                grd.AllowEditRow = false;

                // Clearing the current row means no record starts out current when the form opens.
                grd.CurrentRow = null;
                grd.AutoScroll = true;
                grd.AllowAddNewRow = false;
                grd.AllowDeleteRow = false;
                grd.AllowEditRow = false;
                grd.EnableGrouping = true;
                grd.MultiSelect = true;
                grd.MasterView.TableHeaderRow.MinHeight = 30;

                grd.AllowColumnChooser = true;
                grd.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill;

                if (!BoolFinancialChart)
                {
                    // Removing these columns from the column chooser means a user cannot hide the
                    // id, LMT, name or date columns through it.
                    grd.Columns["Record_ID"].VisibleInColumnChooser = false;
                    grd.Columns["LMT"].VisibleInColumnChooser = false;

                    grd.Columns["ChartName"].VisibleInColumnChooser = false;

                    grd.Columns["ChartDate"].VisibleInColumnChooser = false;
                }

                grd = null;
            }
        }

        /// <summary>
        /// Colours a row by its Type cell: Natal is light goldenrod yellow, Financial is light
        /// blue, and the match is case-sensitive.
        /// </summary>
        private void DataGridViewListAstrocharts_ViewRowFormatting(object sender, RowFormattingEventArgs e)
        {
            if (e.RowElement.RowInfo.Cells["Type"].Value != null)
                if (Operators.CompareString(e.RowElement.RowInfo.Cells["Type"].Value.ToString(), "Natal", false) == 0)
                {
                    e.RowElement.DrawFill = true;
                    e.RowElement.GradientStyle = GradientStyles.Solid;
                    e.RowElement.BackColor = Color.LightGoldenrodYellow;
                }
                else if (Operators.CompareString(e.RowElement.RowInfo.Cells["Type"].Value.ToString(), "Financial",
                    false) == 0)
                {
                    e.RowElement.DrawFill = true;
                    e.RowElement.GradientStyle = GradientStyles.Solid;
                    e.RowElement.BackColor = Color.LightBlue;
                }
                else
                {
                    // Any other type clears the locally set fill, gradient and colour; otherwise a
                    // reused row element would keep the colour of the row it last showed.
                    e.RowElement.ResetValue(VisualElement.BackColorProperty, ValueResetFlags.Local);
                    e.RowElement.ResetValue(LightVisualElement.GradientStyleProperty, ValueResetFlags.Local);
                    e.RowElement.ResetValue(LightVisualElement.DrawFillProperty, ValueResetFlags.Local);
                }

            // Runs after the type colouring, so a selected row is always light salmon whatever its
            // type.
            if (e.RowElement.IsSelected)
            {
                e.RowElement.GradientStyle = GradientStyles.Solid;
                e.RowElement.BackColor = Color.LightSalmon;
            }
        }

        /// <summary>
        /// Header cells get the bold dialog font, and group header cells have HTML rendering turned
        /// on.
        /// </summary>
        private void DataGridViewListAstrocharts_ViewCellFormatting(object sender, CellFormattingEventArgs e)
        {
            if (e.CellElement is GridHeaderCellElement)
                e.CellElement.Font = _myCustomFont;


            var cell = e.CellElement as GridGroupContentCellElement;
            if (cell != null)
                cell.DisableHTMLRendering = false;
        }

        /// <summary>
        /// Shows the Comments value of the current row in an information box, but only when at
        /// least one row is selected.
        /// </summary>
        private void DataGridViewListAstrocharts_CellDoubleClick(object sender, GridViewCellEventArgs e)
        {
            if (DataGridViewListAstrocharts.SelectedRows.Count > 0)
            {
                // The comment is read from the current row, which may differ from the clicked
                // cell's row when several rows are selected.
                var intRow = DataGridViewListAstrocharts.CurrentRow.Index;
                var strComments = Conversions.ToString(DataGridViewListAstrocharts.Rows[intRow].Cells["Comments"].Value);
                RadMessageBox.Show(strComments, AcPersonal, MessageBoxButtons.OK, RadMessageIcon.Info);
            }
        }


        private void RadButtonClose_Click(object sender, EventArgs e)
        {
            Close();
        }


        /// <summary>
        /// The Load and FormClosing handlers and both fonts are set up before InitializeComponent,
        /// so the fonts exist before any handler can use them.
        /// </summary>
        public frmAllAstrolCharts()
        {
            FormClosing += frmAllAstrolCharts_FormClosing;
            Load += FrmAllAstrolCharts_Load;

            _myCustomFont = new Font(SystemFonts.DialogFont, FontStyle.Bold);
            _titleFont = new Font("Verdana", 10F, FontStyle.Regular);

            InitializeComponent();

            var rect = Screen.PrimaryScreen.Bounds;
            _intX = rect.Width;
            rect = Screen.PrimaryScreen.Bounds;
            _intY = rect.Height;

            // Title bar enlargement needs a primary screen of at least 1920 by 1080 and the
            // boolIncreaseSizeDPIMonitor setting; all three conditions are evaluated with
            // non-short-circuit &.
            if (_intX >= 1920 & _intY >= 1080 & boolIncreaseSizeDPIMonitor)
            {
                FormElement.TitleBar.IconPrimitive.ImageScaling =
                    Telerik.WinControls.Enumerations.ImageScaling.SizeToFit;
                FormElement.TitleBar.IconPrimitive.ScaleSize = new Size(18, 18);
                // The close, minimize and maximize buttons are each scaled by 1.6 on both axes,
                // and the icon is fitted to 18 by 18 pixels.
                FormElement.TitleBar.CloseButton.ScaleTransform = new SizeF(1.6F, 1.6F);
                FormElement.TitleBar.MinimizeButton.ScaleTransform = new SizeF(1.6F, 1.6F);
                FormElement.TitleBar.MaximizeButton.ScaleTransform = new SizeF(1.6F, 1.6F);
                FormElement.TitleBar.Font = _titleFont;
            }
        }

        /// <summary>
        /// When the grid is grouped by ChartDate, the group header text is the date in the long
        /// date pattern, padded with a space on each side.
        /// </summary>
        private void DataGridViewListAstrocharts_GroupSummaryEvaluate(object sender,
            GroupSummaryEvaluationEventArgs e)
        {
            if (e.Group != null)
            {
                // Leaves the default header text when the first group descriptor name is null.
                if (e.Group.GroupDescriptor.GroupNames[0] == null) return;
                if (e.Group.GroupDescriptor.GroupNames[0] != null &&
                    e.Group.GroupDescriptor.GroupNames[0].PropertyName != null &&
                    Operators.CompareString(e.Group.GroupDescriptor.GroupNames[0].PropertyName, "ChartDate",
                        false) == 0)
                    e.FormatString = string.Format(" {0:D} ", e.Value);
            }
        }
    }
}
