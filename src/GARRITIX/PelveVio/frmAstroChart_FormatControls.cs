/*
 * Formats and switches between two views of chart aspects on the chart form, draws a diagonal over
 * the aspect matrix, and sends menu clicks on to other forms and help topics. The matrix view
 * loads the AspectGrid table through GetDataTable and styles it with FormatTraditionalGrid before
 * filling it. The ViewCellFormatting and CellFormatting handlers then colour the glyph cells and
 * the planet-labelled headers as cells are drawn. The flag _doneAspectTraditionalGrid is shared
 * between TraditionalAspects and the Paint handler, so the diagonal is drawn only once the matrix
 * is fully built. The mode string _trSecSa suppresses the diagonal in some modes and gates the
 * event managers. Nested data holders, static selectors and AspectFilterContext serve as
 * projections and predicates over aspect result lists.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using GARRITIX.PelveVio.TransitsToNatal;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace GARRITIX.PelveVio
{
    internal partial class frmAstroChart
    {
        /// <summary>
        /// Turns RadGridViewAspects into a read-only, non-filterable, ungrouped matrix. It looks
        /// columns up by name, so it must run after the data source has produced the Record_Id and
        /// A to J columns, as TraditionalAspects does right after binding the AspectGrid table.
        /// </summary>
        private void FormatTraditionalGrid()
        {
            RadGridView curGrid = RadGridViewAspects;

            // Header buttons, the filter row, filtering and the column chooser are all switched
            // off, so users cannot reshape the matrix.
            curGrid.MasterTemplate.ShowHeaderCellButtons = false;
            curGrid.MasterTemplate.ShowFilteringRow = false;
            curGrid.EnableFiltering = false;
            curGrid.AllowColumnChooser = false;

            // No adding, deleting or editing: the cells are filled by code, not by the user.
            curGrid.AllowAddNewRow = false;
            curGrid.AllowDeleteRow = false;
            curGrid.AllowEditRow = false;

            // hide id column
            curGrid.Columns["Record_Id"].IsVisible = false;

            // center aspect sign
            curGrid.Columns["A"].TextAlignment = ContentAlignment.MiddleCenter;
            curGrid.Columns["B"].TextAlignment = ContentAlignment.MiddleCenter;
            curGrid.Columns["C"].TextAlignment = ContentAlignment.MiddleCenter;
            curGrid.Columns["D"].TextAlignment = ContentAlignment.MiddleCenter;
            curGrid.Columns["E"].TextAlignment = ContentAlignment.MiddleCenter;
            curGrid.Columns["F"].TextAlignment = ContentAlignment.MiddleCenter;
            curGrid.Columns["G"].TextAlignment = ContentAlignment.MiddleCenter;
            curGrid.Columns["H"].TextAlignment = ContentAlignment.MiddleCenter;
            curGrid.Columns["I"].TextAlignment = ContentAlignment.MiddleCenter;
            curGrid.Columns["J"].TextAlignment = ContentAlignment.MiddleCenter;

            curGrid.EnableAlternatingRowColor = false;

            curGrid.EnableGrouping = false;

            // Fill mode shares the grid width among the visible columns, so the ten glyph columns
            // resize with the control.
            curGrid.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill;

            curGrid = null;
        }

        /// <summary>
        /// Runs sqlText against the database named by astroGlobals.AcPersonalConnString and returns
        /// the first table it produced. The adapter's Fill opens the closed connection and closes
        /// it again itself, so no explicit Open is needed, and the caller gets a DataTable it can
        /// bind directly, as TraditionalAspects does.
        /// </summary>
        private System.Data.DataTable GetDataTable(string sqlText)
        {
            var dsRecsWork = new System.Data.DataSet();
            var sqlDataConn = new System.Data.SQLite.SQLiteConnection(astroGlobals.AcPersonalConnString);
            string mySQLSelect = sqlText;
            var daRecsWork = new System.Data.SQLite.SQLiteDataAdapter(mySQLSelect, sqlDataConn);
            daRecsWork.Fill(dsRecsWork);
            dsRecsWork.Dispose();
            sqlDataConn.Close();

            // Only the first result set is returned; tables from any further statements in sqlText
            // are dropped.
            System.Data.DataTable dtResult = dsRecsWork.Tables[0];
            return dtResult;
        }

        /// <summary>
        /// Gives every cell a bordered, solid white fill, then colours header labels. A cell whose
        /// text is exactly "Aspect" also gets white text, which hides that label against the white
        /// fill; the compare passes false for text comparison, so it is case-sensitive.
        /// </summary>
        private void RadGridViewAspects_ViewCellFormatting(object sender, CellFormattingEventArgs e)
        {
            if (Operators.CompareString(Conversions.ToString((Conversions.ToString(e.CellElement.Text))), "Aspect", false) != 0)
            {
                e.CellElement.DrawBorder = true;
                e.CellElement.DrawFill = true;
                e.CellElement.GradientStyle = GradientStyles.Solid;
                e.CellElement.BackColor = Color.White;
            }
            else
            {
                if (Operators.CompareString(Conversions.ToString((Conversions.ToString(e.CellElement.Text))), "Aspect", false) == 0)
                {
                    e.CellElement.DrawBorder = true;
                    e.CellElement.DrawFill = true;
                    e.CellElement.GradientStyle = GradientStyles.Solid;
                    e.CellElement.BackColor = Color.White;
                    e.CellElement.ForeColor = Color.White;
                }
                else
                {
                    e.CellElement.ResetValue(LightVisualElement.DrawBorderProperty, ValueResetFlags.Local);
                    e.CellElement.ResetValue(LightVisualElement.DrawFillProperty, ValueResetFlags.Local);
                    e.CellElement.ResetValue(LightVisualElement.GradientStyleProperty, ValueResetFlags.Local);
                    e.CellElement.ResetValue(VisualElement.BackColorProperty, ValueResetFlags.Local);
                    e.CellElement.ResetValue(VisualElement.ForeColorProperty, ValueResetFlags.Local);
                }
            }

            // Header cells get the header font and, for columns A to J, the colour GetPlanetColour
            // returns for positions 0 to 9 of _colColumnPlanets; for example the header of column
            // "D" is coloured from index 3. Other headers keep whatever fore colour they already
            // had.
            if (e.CellElement is GridHeaderCellElement)
            {
                e.CellElement.Font = gridHeaderFont;
                string curCol = e.CellElement.ColumnInfo.Name;

                if (Operators.CompareString(curCol, "A", false) == 0)
                {
                    e.CellElement.ForeColor = GetPlanetColour(0, _colColumnPlanets);
                }
                else if (Operators.CompareString(curCol, "B", false) == 0)
                {
                    e.CellElement.ForeColor = GetPlanetColour(1, _colColumnPlanets);
                }
                else if (Operators.CompareString(curCol, "C", false) == 0)
                {
                    e.CellElement.ForeColor = GetPlanetColour(2, _colColumnPlanets);
                }
                else if (Operators.CompareString(curCol, "D", false) == 0)
                {
                    e.CellElement.ForeColor = GetPlanetColour(3, _colColumnPlanets);
                }
                else if (Operators.CompareString(curCol, "E", false) == 0)
                {
                    e.CellElement.ForeColor = GetPlanetColour(4, _colColumnPlanets);
                }
                else if (Operators.CompareString(curCol, "F", false) == 0)
                {
                    e.CellElement.ForeColor = GetPlanetColour(5, _colColumnPlanets);
                }
                else if (Operators.CompareString(curCol, "G", false) == 0)
                {
                    e.CellElement.ForeColor = GetPlanetColour(6, _colColumnPlanets);
                }
                else if (Operators.CompareString(curCol, "H", false) == 0)
                {
                    e.CellElement.ForeColor = GetPlanetColour(7, _colColumnPlanets);
                }
                else if (Operators.CompareString(curCol, "I", false) == 0)
                {
                    e.CellElement.ForeColor = GetPlanetColour(8, _colColumnPlanets);
                }
                else if (Operators.CompareString(curCol, "J", false) == 0)
                {
                    e.CellElement.ForeColor = GetPlanetColour(9, _colColumnPlanets);
                }
            }
        }

        /// <summary>
        /// Styles body cells by their column. Cells outside the "Aspect" column show glyph text in
        /// gridAspectFont, and the letters they contain pick the colour; cells in the "Aspect"
        /// column are row labels and get planet colours like the column headers.
        /// </summary>
        private void RadGridViewAspects_CellFormatting(object sender, CellFormattingEventArgs e)
        {

            if (Operators.CompareString(Conversions.ToString((Conversions.ToString(e.CellElement.ColumnInfo.Name))), "Aspect", false) != 0)
            {
                e.CellElement.Font = gridAspectFont;
                e.CellElement.ForeColor = Color.DarkSlateGray;
                // The tests run in order, so the first matching group wins: a cell containing both
                // "r" and "s" turns red, not blue. Cells with "z" or "{" keep DarkSlateGray but
                // switch to the parallel font; these are the same two values IsNotSpecialAspect
                // rejects.
                if (e.CellElement.Text.Contains("r") | e.CellElement.Text.Contains("w") | e.CellElement.Text.Contains("u") | e.CellElement.Text.Contains("x"))
                {
                    e.CellElement.ForeColor = Color.Red;
                }
                else if (e.CellElement.Text.Contains("s") | e.CellElement.Text.Contains("t"))
                {
                    e.CellElement.ForeColor = Color.Blue;
                }
                else if (e.CellElement.Text.Contains("z") | e.CellElement.Text.Contains("{"))
                {
                    e.CellElement.Font = gridAspectFontForParallel;
                }
            }
            else
            {
                if (Operators.CompareString(Conversions.ToString((Conversions.ToString(e.CellElement.ColumnInfo.Name))), "Aspect", false) == 0)
                {
                    // Row labels "A" to "I" map to positions 0 to 8 of _colColumnPlanets, in the
                    // same order the header handler uses for columns; for example row "B" uses
                    // index 1. Only these nine labels get a planet colour here.
                    e.CellElement.Font = gridRowHeaderFont;
                    string curRow = e.CellElement.Text;

                    if (Operators.CompareString(curRow, "A", false) == 0)
                    {
                        e.CellElement.ForeColor = GetPlanetColour(0, _colColumnPlanets);
                    }
                    else if (Operators.CompareString(curRow, "B", false) == 0)
                    {
                        e.CellElement.ForeColor = GetPlanetColour(1, _colColumnPlanets);
                    }
                    else if (Operators.CompareString(curRow, "C", false) == 0)
                    {
                        e.CellElement.ForeColor = GetPlanetColour(2, _colColumnPlanets);
                    }
                    else if (Operators.CompareString(curRow, "D", false) == 0)
                    {
                        e.CellElement.ForeColor = GetPlanetColour(3, _colColumnPlanets);
                    }
                    else if (Operators.CompareString(curRow, "E", false) == 0)
                    {
                        e.CellElement.ForeColor = GetPlanetColour(4, _colColumnPlanets);
                    }
                    else if (Operators.CompareString(curRow, "F", false) == 0)
                    {
                        e.CellElement.ForeColor = GetPlanetColour(5, _colColumnPlanets);
                    }
                    else if (Operators.CompareString(curRow, "G", false) == 0)
                    {
                        e.CellElement.ForeColor = GetPlanetColour(6, _colColumnPlanets);
                    }
                    else if (Operators.CompareString(curRow, "H", false) == 0)
                    {
                        e.CellElement.ForeColor = GetPlanetColour(7, _colColumnPlanets);
                    }
                    else if (Operators.CompareString(curRow, "I", false) == 0)
                    {
                        e.CellElement.ForeColor = GetPlanetColour(8, _colColumnPlanets);
                    }
                }
                else
                {
                    e.CellElement.ResetValue(VisualElement.FontProperty);
                }
            }
        }

        /// <summary>
        /// Switches to the matrix view only when it is not already active, so a second click on the
        /// checked item neither rebuilds the grid nor unchecks it. The two view menu items are kept
        /// mutually exclusive by hand.
        /// </summary>
        private void RadMenuItemTraditionalAspectGrid_Click(object sender, EventArgs e)
        {
                if (!RadMenuItemTraditionalAspectGrid.IsChecked)
                {
                    TraditionalAspects();
                    // Single cell borders frame the matrix; the record view sets them back to
                    // None.
                    TableLayoutPanelAspectGrid.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
                    RadMenuItemTraditionalAspectGrid.IsChecked = true;
                    RadMenuItemAspectRecordGrid.IsChecked = false;
                }
        }

        /// <summary>
        /// Mirror of the traditional-grid handler: shows the record grid and swaps the check marks,
        /// and does nothing if this view is already checked.
        /// </summary>
        private void RadMenuItemAspectRecordGrid_Click(object sender, EventArgs e)
        {
            if (!RadMenuItemAspectRecordGrid.IsChecked)
            {
                GridRecordAspects();
                TableLayoutPanelAspectGrid.CellBorderStyle = TableLayoutPanelCellBorderStyle.None;
                RadMenuItemTraditionalAspectGrid.IsChecked = false;
                RadMenuItemAspectRecordGrid.IsChecked = true;
            }
        }

        /// <summary>
        /// All three controls are made visible, and BringToFront puts RadGridViewNatalAspects above
        /// RadGridViewAspects, which stays visible beneath it rather than hidden.
        /// </summary>
        private void GridRecordAspects()
        {
            RadGridViewNatalAspects.Visible = true;
            RadPanelRadGridAspects.Visible = true;
            RadGridViewAspects.Visible = true;
            RadGridViewNatalAspects.BringToFront();
        }

        /// <summary>
        /// Rebuilds the matrix view from scratch. It hides the record grid, rebinds
        /// RadGridViewAspects to a fresh AspectGrid table, formats it, and fills it with either
        /// bi-wheel aspects or natal and parallel aspects.
        /// </summary>
        private void TraditionalAspects()
        {
            Cursor = Cursors.WaitCursor;
            // Clearing the flag first keeps DrawAspectLine from drawing while the grid is rebound
            // and filled; the flag is set again only after filling ends.
            _doneAspectTraditionalGrid = false;

            RadGridViewNatalAspects.Visible = false;
            RadPanelRadGridAspects.Hide();
            RadGridViewAspects.Visible = true;
            RadGridViewAspects.BringToFront();

            string mySQL;
            mySQL = "select * from AspectGrid";
            // Rebinding replaces the columns, so FormatTraditionalGrid must come after this line
            // to find Record_Id and A to J.
            RadGridViewAspects.DataSource = GetDataTable(mySQL);
            FormatTraditionalGrid();

            // The bi-wheel fill is used alone; the other branch adds parallel aspects after the
            // ordinary ones.
            if (RadRadioButtonBiWheel.IsChecked)
            {
                FillTradGridWithAspectsForBiWheel();
            }
            else
            {
                FillTradGridWithAspects();
                FillGridWithParallelAspects();
            }
            RadGridViewAspects.GridViewElement.DrawBorder = false;
            Cursor = Cursors.Default;
            _doneAspectTraditionalGrid = true;
        }

        private void RadMenuItemAspects_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs on every repaint of the matrix; DrawAspectLine decides whether the diagonal
        /// applies.
        /// </summary>
        private void RadGridViewAspects_Paint(object sender, PaintEventArgs e)
        {
            DrawAspectLine(e.Graphics);
        }

        /// <summary>
        /// Draws one light-gray diagonal over the matrix. It returns without drawing in Solar Arc,
        /// Secondary and Solar Return modes, in bi-wheel mode, and until TraditionalAspects has
        /// finished building the grid.
        /// </summary>
        private void DrawAspectLine(Graphics graphic)
        {
            if (Operators.CompareString(_trSecSa, "Solar Arc", false) == 0 | Operators.CompareString(_trSecSa, "Secondary", false) == 0 | Operators.CompareString(_trSecSa, "Solar Return", false) == 0)
            {
                return;
            }

            if (RadRadioButtonBiWheel.IsChecked)
            {
                return;
            }

            if (_doneAspectTraditionalGrid)
            {
                graphic.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                graphic.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBilinear;
                graphic.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                graphic.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

                float xPos = RadGridViewAspects.ClientRectangle.Left;
                float yPos = RadGridViewAspects.ClientRectangle.Top;

                // Only rows currently laid out on screen are measured, and header and other
                // non-data rows are skipped. height and width end up as those of the last data row
                // seen, while totHeight sums the heights of all visible data rows.
                var visibleGridViewDataRowInfos = new System.Collections.Generic.List<GridViewDataRowInfo>();
                float height = 0, totHeight = 0, width = 0;
                foreach (GridRowElement VisibleRow in RadGridViewAspects.TableElement.VisualRows)
                {
                    if (VisibleRow.RowInfo is GridViewDataRowInfo)
                    {
                        visibleGridViewDataRowInfos.Add(VisibleRow.RowInfo as GridViewDataRowInfo);
                        height = VisibleRow.BoundingRectangle.Height;
                        totHeight += VisibleRow.BoundingRectangle.Height;
                        width = VisibleRow.BoundingRectangle.Width;
                    }
                }

                // The line runs from the client area's top-left corner to the right edge of the
                // rows, at one row below their total height less 20 pixels. For example, with the
                // rectangle at 0,0 and ten visible rows each 30 pixels tall and 400 wide, it ends
                // at 400, 310 (300 + 30 - 20).
                var pen1 = new Pen(Color.LightGray);

                // draw lines
                graphic.DrawLine(pen1, xPos, yPos, xPos + width, yPos + totHeight + height - 20);

            }
        }

        private void RadButtonGetExactAspect_Click(object sender, EventArgs e)
        {

            // Scans ten days either side of the chart date, then shows the exact time found; SRdate
            // is reset first, so a scan with no hit shows no date.
            astroGlobals.SRdate = default(DateTime);
            CalcExactAspect(_chartDate.AddDays(-10), _chartDate.AddDays(10));
            Interaction.MsgBox(astroGlobals.SRdate);

        }

        /// <summary>
        /// Steps through the range one day at a time. For each day it recomputes transit positions
        /// over that one-day window and runs the aspect search on them. It returns nothing; the
        /// button handler reads astroGlobals.SRdate after it returns.
        /// </summary>
        private void CalcExactAspect(DateTime startdate, DateTime enddate)
        {
            var CalcsSw = new CalcSelectedAspects.calcSelectedAspects();
            astroGlobals.BoolStopCalulating = false;

            // Both ends become Julian day numbers via swe_julday with the Gregorian calendar flag.
            // The hour argument is fractional and seconds are dropped, so 14:30:45 gives 14.5.
            double startJDE = NativeMethods.swe_julday(DateAndTime.Year(startdate), DateAndTime.Month(startdate), startdate.Day, startdate.Hour + startdate.Minute / 60d, (int)NativeMethods.SE_GREG_CAL);
            double stopJDE = NativeMethods.swe_julday(DateAndTime.Year(enddate), DateAndTime.Month(enddate), enddate.Day, enddate.Hour + enddate.Minute / 60d, (int)NativeMethods.SE_GREG_CAL);

            int moon = 0;
            int planet = 0;
            CalcsSw._withinOrb1 = "";

            double startedAt = startJDE;
            double endatJDE = stopJDE;
            // The end bound is inclusive and the step is one day, so each pass falls at the same
            // time of day as the start.
            for (double jdec = startedAt, loopTo = endatJDE; jdec <= loopTo; jdec += 1d)
            {
                // These settings are the same on every pass; the position call is given the next
                // day, jdec + 1, as the end of its window.
                int noOfPlanets = 3;
                int ayanamsha = 1;
                int noOfHousesystems = 2;

                CalcsSw.GetTransitPlanetPositionsNew(jdec, jdec + 1d, 0, noOfPlanets, ayanamsha, 1, true, 0d, noOfHousesystems);
                CalcsSw.DoSrAspects(-200d, true, ayanamsha, noOfPlanets, 0, jdec, planet, moon, 1);
            }
        }

        #region new Aspect Grid Events
        /// <summary>
        /// When the condition holds, this handler checks the separation box and sets the upper
        /// limit spinner to one.
        /// </summary>
        private void RadCheckBox1DegreeOrbSASec_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (Operators.CompareString(_trSecSa, "Solar Arc", false) == 0 | Operators.CompareString(_trSecSa, "Secondary", false) == 0 | Operators.CompareString(_trSecSa, "Transit", false) == 0 && RadRadioButtonBiWheel.IsChecked && RadCheckBox1DegreeOrbSASec.IsChecked)
            {
                RadCheckBoxSeparation.IsChecked = true;
                RadSpinEditorHigherLimit.Value = decimal.One;
            }
        }

        /// <summary>
        /// Keeps at least one of Applying only and Separating only checked. Clearing this item
        /// checks the other if it was clear, while checking this item leaves the other alone, so
        /// both may end up checked. For example, with only Applying checked, a click clears it and
        /// checks Separating.
        /// </summary>
        private void RadMenuItemApplyingOnly_Click(object sender, EventArgs e)
        {
            if (RadMenuItemApplyingOnly.IsChecked)
            {
                RadMenuItemApplyingOnly.IsChecked = false;
                if (!RadMenuItemSeparatingOnly.IsChecked)
                {
                    RadMenuItemSeparatingOnly.IsChecked = true;
                }
            }
            else
            {
                RadMenuItemApplyingOnly.IsChecked = true;
            }
        }

        /// <summary>
        /// Same rule with the roles swapped: with both items checked, a click clears Separating and
        /// leaves Applying checked.
        /// </summary>
        private void RadMenuItemSeparatingOnly_Click(object sender, EventArgs e)
        {
            if (RadMenuItemSeparatingOnly.IsChecked)
            {
                RadMenuItemSeparatingOnly.IsChecked = false;
                if (!RadMenuItemApplyingOnly.IsChecked)
                {
                    RadMenuItemApplyingOnly.IsChecked = true;
                }
            }
            else
            {
                RadMenuItemSeparatingOnly.IsChecked = true;
            }
        }

        private void RadMenuItemGetAspectExactDateTime_Click(object sender, EventArgs e)
        {
        }

        #endregion
        #region Layouts

        #region LayOut Events

        private void RadGridViewNatalAspects_CellClick(object sender, GridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Opens the default instance of the time-line form from the My.Forms collection.
        /// </summary>
        private void RadMenuItemTimeLineGraph_Click(object sender, EventArgs e)
        {
            My.MyProject.Forms.frmAstroTimeLine.Show();
        }

        private void RadMenuItemLayout_Click(object sender, EventArgs e)
        {
            My.MyProject.Forms.frmAstroLayout.Show();
        }

        #endregion

        #endregion

        #region events managers

        /// <summary>
        /// The event manager may open only in Solar Arc or Secondary mode. In any other mode the
        /// user is asked; No cancels, and Yes sets the mode list to "Solar Arc" before going on.
        /// </summary>
        private void RadMenuItemOpenMainEventManager_Click(object sender, EventArgs e)
        {
            if (!(Operators.CompareString(_trSecSa, "Solar Arc", false) == 0 | Operators.CompareString(_trSecSa, "Secondary", false) == 0))
            {
                var curDialog = RadMessageBox.Show("The Event Manager can only be used with Solar Arc " + "progressions or Secondary directions." + " Let AC to SA or Secondary.", astroGlobals.AcPersonal, MessageBoxButtons.YesNo, RadMessageIcon.Exclamation);

                if (curDialog == DialogResult.No)
                {
                    return;
                }

                RadDropDownListTrSASecondary.SelectedValue = "Solar Arc";
            }

            // Aspect grid
            GridRecordAspects();
            // The record view is forced on, with the same borders and check marks the record-grid
            // menu item sets, before the manager form is shown.
            TableLayoutPanelAspectGrid.CellBorderStyle = TableLayoutPanelCellBorderStyle.None;
            RadMenuItemTraditionalAspectGrid.IsChecked = false;
            RadMenuItemAspectRecordGrid.IsChecked = true;
            My.MyProject.Forms.frmAstroEventsManager.Show();
        }

        /// <summary>
        /// Same mode check as the main event manager, but it opens the mini form without switching
        /// the aspect grid view.
        /// </summary>
        private void RadMenuItemOpenMiniEventManager_Click(object sender, EventArgs e)
        {
            if (!(Operators.CompareString(_trSecSa, "Solar Arc", false) == 0 | Operators.CompareString(_trSecSa, "Secondary", false) == 0))
            {
                var curDialog = RadMessageBox.Show("The Event Manager can only be used with Solar Arc " + "progressions or Secondary directions." + " Let AC switch to SA or Secondary.", astroGlobals.AcPersonal, MessageBoxButtons.YesNo, RadMessageIcon.Exclamation);

                if (curDialog == DialogResult.No)
                {
                    return;
                }

                RadDropDownListTrSASecondary.SelectedValue = "Solar Arc";
            }

            My.MyProject.Forms.frmAstroEventsManagerMini.Show();
        }

        /// <summary>
        /// Each help handler calls CreateControl on _hForm before using it as the parent for
        /// Help.ShowHelp, then opens a topic path relative to the help file named in
        /// HelpProvider.HelpNamespace.
        /// </summary>
        private void RadMenuItemHelpEventManager_Click(object sender, EventArgs e)
        {
            _hForm.CreateControl();
            Help.ShowHelp(_hForm, HelpProvider.HelpNamespace, "topics\\Event Manager.htm");
        }

        private void RadMenuItemHelpTimeLineCharting_Click(object sender, EventArgs e)
        {
            _hForm.CreateControl();
            Help.ShowHelp(_hForm, HelpProvider.HelpNamespace, "topics\\Life Time Charting.htm");
        }

        private void RadMenuItemHelpGettingStarted_Click(object sender, EventArgs e)
        {
            _hForm.CreateControl();
            Help.ShowHelp(_hForm, HelpProvider.HelpNamespace, "topics\\Getting Started - Load a file.htm");
        }

        private void RadMenuItemHelpEditingAChart_Click(object sender, EventArgs e)
        {
            _hForm.CreateControl();
            Help.ShowHelp(_hForm, HelpProvider.HelpNamespace, "topics\\Editing an Astro Chart.htm");
        }

        #endregion

        #region class
        /// <summary>
        /// Plain data holder with six read/write properties and no validation; unset values stay at
        /// zero.
        /// </summary>
        internal class listOfHousePositionOnce
        {
            private int _House;
            private double _PlanetValue;
            private int _PlanetNum;
            private double _PlanetSpeed;
            private double _HouseCusp;
            private double _Position;

            internal int House
            {
                get
                {
                    return _House;
                }

                set
                {
                    _House = value;
                }
            }

            internal double PlanetValue
            {
                get
                {
                    return _PlanetValue;
                }
                set
                {
                    _PlanetValue = value;
                }
            }

            internal int PlanetNum
            {
                get
                {
                    return _PlanetNum;
                }

                set
                {
                    _PlanetNum = value;
                }
            }

            internal double PlanetSpeed
            {
                get
                {
                    return _PlanetSpeed;
                }

                set
                {
                    _PlanetSpeed = value;
                }
            }

            internal double HouseCusp
            {
                get
                {
                    return _HouseCusp;
                }

                set
                {
                    _HouseCusp = value;
                }
            }

            internal double Position
            {
                get
                {
                    return _Position;
                }

                set
                {
                    _Position = value;
                }
            }
        }

        /// <summary>
        /// Holds one string, SRYear, with no parsing or checks, so any text or null may be stored.
        /// </summary>
        internal class yearSR
        {
            private string _SRYear;

            public string SRYear
            {
                get
                {
                    return _SRYear;
                }

                set
                {
                    _SRYear = value;
                }
            }
        }

        #endregion

        #region additional classes

        #region punters
        /// <summary>
        /// One-line static helpers shaped as selectors and predicates for list queries. The Select
        /// helpers return their argument unchanged, and the paired projections return the same
        /// field under two names, so either member of a pair gives identical results.
        /// </summary>
        private static listOfPlanetsOnce SelectPlanetOnce(listOfPlanetsOnce c)
        {
            return c;
        }
        private static double ProjectHousePosition(listOfPlanetsOnce k)
        {
            return k.PlanetHousePosition;
        }
        private static double ProjectHousePositionAlt(listOfPlanetsOnce k)
        {
            return k.PlanetHousePosition;
        }
        private static listOfPlanetsOnce SelectPlanetEntry(listOfPlanetsOnce c)
        {
            return c;
        }
        private static double GetPlanetValue(listOfPlanetsOnce k)
        {
            return k.PlanetValue;
        }
        private static listOfPlanets SelectPlanet(listOfPlanets c)
        {
            return c;
        }
        private static double GetPlanetHousePosition(listOfPlanets k)
        {
            return k.PlanetHousePosition;
        }
        private static double GetPlanetHousePositionAlt(listOfPlanets k)
        {
            return k.PlanetHousePosition;
        }
        /// <summary>
        /// True when the transiting and natal point labels differ by case-sensitive comparison, so
        /// a row whose two labels are identical is rejected.
        /// </summary>
        private static bool HasDifferentPointNames(listOfNatalAspectsResultsOnce p)
        {
            return !(Operators.CompareString(p.TransitingPointNameorGlyph, p.NatalPointNameorGyph, false) == 0);
        }
        private static string GetTransitingPointName(listOfNatalAspectsResultsOnce k)
        {
            return k.TransitingPointNameorGlyph;
        }
        /// <summary>
        /// Rejects rows whose aspect label is exactly "z" or "{", the two values CellFormatting
        /// draws with the parallel font; the Alt and Second variants below test the same thing.
        /// </summary>
        private static bool IsNotSpecialAspect(listOfNatalAspectsResultsOnce p)
        {
            return !(Operators.CompareString(p.AspectNameorGlyph, "z", false) == 0 | Operators.CompareString(p.AspectNameorGlyph, "{", false) == 0);
        }
        /// <summary>
        /// Tests SeparationString for a colon. HasBracketSeparation does the same for a closing
        /// bracket, and both have Alt twins with identical bodies.
        /// </summary>
        private static bool HasColonSeparation(listOfNatalAspectsResultsOnce p)
        {
            return p.SeparationString.Contains(":");
        }
        private static bool HasBracketSeparation(listOfNatalAspectsResultsOnce p)
        {
            return p.SeparationString.Contains("]");
        }
        private static string GetTransitingPointNameAlt(listOfNatalAspectsResultsOnce k)
        {
            return k.TransitingPointNameorGlyph;
        }
        private static bool IsNotSpecialAspectAlt(listOfNatalAspectsResultsOnce p)
        {
            return !(Operators.CompareString(p.AspectNameorGlyph, "z", false) == 0 | Operators.CompareString(p.AspectNameorGlyph, "{", false) == 0);
        }
        private static bool IsNotSpecialAspectSecond(listOfNatalAspectsResultsOnce p)
        {
            return !(Operators.CompareString(p.AspectNameorGlyph, "z", false) == 0 | Operators.CompareString(p.AspectNameorGlyph, "{", false) == 0);
        }
        private static bool HasColonSeparationAlt(listOfNatalAspectsResultsOnce p)
        {
            return p.SeparationString.Contains(":");
        }
        private static bool HasBracketSeparationAlt(listOfNatalAspectsResultsOnce p)
        {
            return p.SeparationString.Contains("]");
        }
        /// <summary>
        /// Each of these two matches a single fixed identifier value; rows with any other value are
        /// rejected.
        /// </summary>
        private static bool HasNatalPointValueIdentifier(combinationTransitsToNatal p)
        {
            return p.NatalPointValueIdentifier == 130;
        }
        private static bool HasAspectPointUserValueIdentifier(combinationTransitsToNatal p)
        {
            return p.AspectPointUserValueIdentifier == 140;
        }
        #endregion
        #region AspectFilterContext
        internal partial class AspectFilterContext
        {
            /// <summary>
            /// Criteria for filtering aspect results; the caller sets the public fields before the
            /// match methods are used as predicates. AspectName2, ExtraNote and ExtraLabel are not
            /// read by these methods.
            /// </summary>
            public string AspectName;
            public string AspectName2;
            public string ExtraNote;
            public decimal MaxSeparation;
            public decimal MinSeparation;
            public string TransitingPointName;
            public string ExtraLabel;

            /// <summary>
            /// The three tests are joined with the non-short-circuiting &amp;, so every comparison
            /// runs. The separation range is inclusive at both ends after the decimal limits are
            /// converted to double: with limits 0 and 1, separations of 0 and 1.0 match and 1.01
            /// does not.
            /// </summary>
            public bool MatchesWithinOrb(listOfNatalAspectsResultsOnce p)
            {
                return Operators.CompareString(p.TransitingPointNameorGlyph, this.TransitingPointName, false) == 0 & Operators.CompareString(p.AspectNameorGlyph, this.AspectName, false) == 0 & (p.Separation >= Conversions.ToDouble(this.MinSeparation) & p.Separation <= Conversions.ToDouble(this.MaxSeparation));
            }

            /// <summary>
            /// Same name tests as MatchesWithinOrb, without the separation range.
            /// </summary>
            public bool MatchesPointAndAspect(listOfNatalAspectsResultsOnce p)
            {
                return Operators.CompareString(p.TransitingPointNameorGlyph, this.TransitingPointName, false) == 0 & Operators.CompareString(p.AspectNameorGlyph, this.AspectName, false) == 0;
            }

            /// <summary>
            /// Compares the result's natal point label against the TransitingPointName field, so
            /// that field must hold the natal name when this predicate is used.
            /// </summary>
            public bool MatchesNatalPoint(listOfNatalAspectsResultsOnce p)
            {
                return Operators.CompareString(p.NatalPointNameorGyph, this.TransitingPointName, false) == 0;
            }
        }
        #endregion
        #endregion
    }
}
