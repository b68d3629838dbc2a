using System;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using Telerik.WinControls;

namespace GARRITIX.PelveVio
{
    internal partial class frmAstroChart : Telerik.WinControls.UI.RadForm
    {
        private void SaveLayout()
        {
            RadGridViewNatalAspects.XmlSerializationInfo.DisregardOriginalSerializationVisibility = false;
            saveLayoutDialog.InitialDirectory = astroGlobals.AcDataInspectorFolder;

            if (saveLayoutDialog.ShowDialog (this) == DialogResult.OK)
            {
                using (var writer = System.Xml.XmlWriter.Create(saveLayoutDialog.FileName))
                {
                    RadGridViewNatalAspects.SaveLayout(writer);
                }
            }
        }

        private void LoadLayout()
        {
            using (var chooser = new OpenFileDialog())
            {
                chooser.InitialDirectory = astroGlobals.AcDataInspectorFolder;

                if (chooser.ShowDialog() == DialogResult.OK)
                {
                    // The chosen path is stored before the check below and is cleared again if the
                    // file turns out to be for another grid.
                    _layoutFileName = chooser.FileName;

                    using (var reader = System.Xml.XmlReader.Create(chooser.FileName))
                    {
                        reader.Read();
                        reader.MoveToContent();
                        // Only a file whose root element carries this Text attribute value is
                        // accepted. Any other file is refused before the grid layout is touched.
                        reader.MoveToAttribute("Text");
                        if (reader.ReadContentAsString() == "Aspects Grid - Astro Chart")
                        {
                            RadGridViewNatalAspects.LoadLayout(reader);
                            RadStatusBarPanelElementFile.Text = System.IO.Path.GetFileNameWithoutExtension(chooser.FileName) ;
                            // On success the layout checkbox is turned on and the status bar shows
                            // the file name without its extension.
                            RadCheckBoxDIUseLayout.IsChecked = true;
                        }
                        else
                        {
                            RadMessageBox.Show("This layout file is not for this Grid - it's for: " + reader.ReadContentAsString() + " Please choose the correct one.", astroGlobals.AcPersonal, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                            RadCheckBoxDIUseLayout.IsChecked = false;
                            _layoutFileName = "";
                        }
                    }
                }
            }
        }

        private void RadMenuItemLoadAspectGridLayout_Click(object sender, EventArgs e)
        {
            try
            {
                LoadLayout();
            }
            catch (Exception ex)
            {
                // Any failure while reading the layout is shown as a message instead of
                // propagating.
                RadMessageBox.Show(ex.Message);
           }
        }

        private void RadGridViewNatalAspects_ContextMenuOpening(object sender, Telerik.WinControls.UI.ContextMenuOpeningEventArgs e)
        {

            for (int i = 0, loopTo = e.ContextMenu.Items.Count - 1; i <= loopTo; i++)
            {
                var item = (Telerik.WinControls.UI.RadMenuItemBase)e.ContextMenu.Items[i];
                if (item.Text == "Conditional Formatting")
                {
                    e.ContextMenu.Items.Remove(item);
                    // Leave right after the removal. loopTo was fixed before the loop started, so
                    // carrying on after an item is removed would index one past the shortened
                    // list.
                    break;
                }
            }
        }

        private void RadGridViewNatalAspects_GroupByChanged(object sender, Telerik.WinControls.UI.GridViewCollectionChangedEventArgs e)
        {
            // Skipped while _ignoreRefreshing is set, which leaves _columnSelected unchanged.
            if (_ignoreRefreshing == false)
            {
                if (RadGridViewNatalAspects.GroupDescriptors.Count > 0)
                {
                    _columnSelected = new string[1];

                    int index = 0;

                    foreach (var item in RadGridViewNatalAspects.GroupDescriptors)
                    {
                        // The array grows by one per descriptor and ends with one entry per group.
                        // For example, two groupings give a length of 2.
                        _columnSelected = (string[])Microsoft.VisualBasic.CompilerServices.Utils.CopyArray((Array)_columnSelected, new string[index + 1]);
                        _columnSelected[index] = item.ToString();
                        index += 1;
                    }
                }
                else
                {
                    // With no grouping, a one-element array holding null is kept rather than an
                    // empty array.
                    _columnSelected = new string[1];
                }
            }
        }

        private void RadMenuItemFAQ_Click(object sender, EventArgs e)
        {
            // The handle must exist before ShowHelp uses this form as the parent window.
            _hForm.CreateControl();
            Help.ShowHelp(_hForm, HelpProvider.HelpNamespace, @"topics\Astro Chart Window FAQ.htm");
        }

        private void RadMenuItemShowTitles_Click(object sender, EventArgs e)
        {
            // Either way, the chart is refreshed after the check is flipped.
            if (RadMenuItemShowTitles.IsChecked == true)
            {
                RadMenuItemShowTitles.IsChecked = false;
                RadButtonRefresh_Click(this, null);
            }
            else
            {
                RadMenuItemShowTitles.IsChecked = true;
                RadButtonRefresh_Click(this, null);
            }
        }

        private void RadButtonAddEventDate_Click(object sender, EventArgs e)
        {
            // The event list is reloaded after the insert. The manager form is refreshed only if
            // it is already open.
            InsertIntoEventDataIntoDatabase(astroGlobals.RecordIdOfLoadedAstroChart);
            GetEventDataIntoListFromDatabase(astroGlobals.RecordIdOfLoadedAstroChart);

            if (astroFinance.IsFormOpenG("frmAstroEventsManager") == true)
            {
                My.MyProject.Forms.frmAstroEventsManager.GetEventData();
            }
        }

        internal void RadButtonEventNext_Click(object sender, EventArgs e)
        {
            if (astroFinance.NewAstroEventsInstance is null)
            {
                return;
            }

            if (astroFinance.NewAstroEventsInstance.Any())
            {
                foreach (TransitsToNatal.astroEvents newAstroEvent in astroFinance.NewAstroEventsInstance)
                {
                    {
                        // Only the first selected event is charted per click, because the break at
                        // the end stops the scan.
                        if (newAstroEvent.Selected == true)
                        {
                            // Clearing the flag lets the next click move on to the following
                            // selected event. During sync the flag stays set, so the same event is
                            // charted again.
                            if (astroGlobals.FromSyncButttonOrAutoSync == false)
                            {
                                newAstroEvent.Selected = false;
                            }

                            _trSecSa = newAstroEvent.EventChartType;
                            RadDropDownListTrSASecondary.SelectedValue = _trSecSa;
                            int recordId = newAstroEvent.Record_id;

                            Cursor = Cursors.WaitCursor;
                            // Earlier natal position results are dropped before the chart is
                            // recalculated.
                            astroFinance.InstanceOflistOfNatalPositionResultsOnce.Clear();
                            // BoolHelioFlagOnce and _helio always take opposite values here.
                            if (RadRadioButtonGeo.IsChecked == true)
                            {
                                astroGlobals.BoolHelioFlagOnce = true;
                                _helio = false;
                            }
                            else
                            {
                                astroGlobals.BoolHelioFlagOnce = false;
                                _helio = true;
                            }

                            // Formatting and reparsing drops the time of day from the date and the
                            // seconds from the time. For example, an event time of 14:37:22
                            // becomes 14:37.
                            _chartDate = Conversions.ToDate(newAstroEvent.EventDate.ToString("yyyy-MM-dd"));
                            RadDateTimePickerChartDate.Value = Conversions.ToDate(newAstroEvent.EventDate.ToString("yyyy-MM-dd"));
                            _chartTime = Conversions.ToDate(newAstroEvent.EventTime.ToString("H:mm"));
                            RadTimePickerChartTime.Value = Conversions.ToDate(newAstroEvent.EventTime.ToString("H:mm"));
                            _chartHouseSystem = ComboBoxHouseSystem.SelectedItem.Text;
                            if (RadCheckBoxAlwaysRefreshAspects.IsChecked == true)
                            {
                                GetAstroDetails(_chartDate, true, _chartTime, _chartHouseSystem);
                            }
                            else
                            {
                                GetAstroDetails(_chartDate, true, _chartTime, _chartHouseSystem);
                            }

                            RadPanelAstro.Refresh();
                            Cursor = Cursors.Default;
                            RadToggleButtonGotoAstroDate.IsChecked = false;
                            RadDateTimePickerChartDate.Value = _chartDate;
                            // Reapplies the remembered sort by adding a descriptor. Any stored
                            // value other than "Ascending" sorts descending.
                            if (_sortingRemember != null)
                            {
                                var sorting = new Telerik.WinControls.Data.SortDescriptor();
                                sorting.PropertyName = _sortingPropertyName;
                                if (_sortingRemember == "Ascending")
                                {
                                    sorting.Direction = System.ComponentModel.ListSortDirection.Ascending;
                                }
                                else
                                {
                                    sorting.Direction = System.ComponentModel.ListSortDirection.Descending;
                                }

                                RadGridViewNatalAspects.MasterTemplate.SortDescriptors.Add(sorting);
                            }

                            My.MyProject.Forms.frmAstroEventsManager.GetEventData();

                            // Marks the events manager row with the same Record_ID as current. If
                            // several rows share that id, the last one ends up current.
                            foreach (Telerik.WinControls.UI.GridViewRowInfo item in My.MyProject.Forms.frmAstroEventsManager.RadGridViewAstroEvents.Rows)
                            {
                                if (Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(item.Cells["Record_ID"].Value) == recordId)
                                {
                                    item.IsCurrent = true;
                                }
                            }

                            break;
                        }
                    }
                }
            }
        }

        private void RadGridViewNatalAspects_ValueChanged(object sender, EventArgs e)
        {
            // Ends the edit at once so that a changed value is committed without leaving the cell.
            RadGridViewNatalAspects.EndEdit();
        }

        private void RadToggleButtonShowEventDates_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            // The toggle acts as a button. Unchecking it at the end fires this handler again, and
            // this check makes that second call do nothing.
            if (RadToggleButtonShowEventDates.IsChecked == true)
            {
                My.MyProject.Forms.frmAstroEventsManager.ShowDialog();
                My.MyProject.Forms.frmAstroEventsManager.Dispose();
                FormatAspectGrid(RadGridViewNatalAspects);

                RadToggleButtonShowEventDates.IsChecked = false;
            }
        }

        private void CalcStandardSRAspects(DateTime startdate, DateTime enddate)
        {
            var calcSelAspects = new CalcSelectedAspects.calcSelectedAspects();
            astroGlobals.BoolStopCalulating = false;
            double starttime;
            // The last argument 1 selects the Gregorian calendar, and the hour is passed as a
            // fraction, so 14:30 becomes 14.5. Seconds are ignored.
            starttime = NativeMethods.swe_julday(Microsoft.VisualBasic.DateAndTime.Year(startdate), Microsoft.VisualBasic.DateAndTime.Month(startdate), startdate.Day, startdate.Hour + startdate.Minute / 60d, 1);
            double endtime;
            endtime = NativeMethods.swe_julday(Microsoft.VisualBasic.DateAndTime.Year(enddate), Microsoft.VisualBasic.DateAndTime.Month(enddate), enddate.Day, enddate.Hour + enddate.Minute / 60d, 1);
            int dataRow = 0;
            int dataCol = 0;
            calcSelAspects._withinOrb1 = "";
            // Steps one day at a time and includes the end day, so equal start and end dates give
            // exactly one pass.
            for (double thetime = starttime, loopTo = endtime; thetime <= loopTo; thetime += 1d)
            {
                calcSelAspects.GetTransitPlanetPositionsNew(thetime, thetime + 1d, 0, 0, 0, 1, true, 0d, 2);
                calcSelAspects.DoSrAspects(0d, true, 0, 0, 0, thetime, dataCol, dataRow, 1);
            }
        }

        private void CalcFixedStarAspect(DateTime startdate, DateTime enddate)
        {
            var calcSelAspects = new CalcSelectedAspects.calcSelectedAspects();
            astroGlobals.BoolStopCalulating = false;
            double starttime;
            starttime = NativeMethods.swe_julday(Microsoft.VisualBasic.DateAndTime.Year(startdate), Microsoft.VisualBasic.DateAndTime.Month(startdate), startdate.Day, startdate.Hour + startdate.Minute / 60d, 1);
            double endtime;
            endtime = NativeMethods.swe_julday(Microsoft.VisualBasic.DateAndTime.Year(enddate), Microsoft.VisualBasic.DateAndTime.Month(enddate), enddate.Day, enddate.Hour + enddate.Minute / 60d, 1);
            int dataRow = 0;
            int dataCol = 0;
            string sanameStar = "";
            calcSelAspects._withinOrb1 = "";
            // Results from the previous run are cleared so they do not pile up across calls.
            astroFinance.InstanceOfFixedStars.Clear();
            var fixedStarsConnection = new System.Data.SQLite.SQLiteConnection(astroGlobals.AcPersonalConnString);   // this is for the Fixed stars database
            string SelectFixedStars = "select starname, prominent from FixedStars";
            var fixedStarsCommand = new System.Data.SQLite.SQLiteCommand(SelectFixedStars, fixedStarsConnection);
            bool Prominent = false;
            fixedStarsConnection.Open();
            var FixedStarRdr = fixedStarsCommand.ExecuteReader();
            try
            {
                while (FixedStarRdr.Read())
                {
                    // Rows without a star name are skipped, and a missing Prominent value counts
                    // as false.
                    if (FixedStarRdr["starname"] != DBNull.Value)
                    {
                        sanameStar = Microsoft.VisualBasic.CompilerServices.Conversions.ToString(FixedStarRdr["starname"]);
                        if (FixedStarRdr["Prominent"] != DBNull.Value)
                        {
                            Prominent = Microsoft.VisualBasic.CompilerServices.Conversions.ToBoolean(FixedStarRdr["Prominent"]);
                        }
                        else
                        {
                            Prominent = false;
                        }

                        // A failure for one star is shown, and the loop then moves on to the next
                        // star.
                        try
                        {
                            for (var natalPlanetFStar = astroChartCalcs.planetsAndPoints.Sun; (int)natalPlanetFStar <= 8; natalPlanetFStar += 1)
                            {
                                {
                                    int natalPlanetF1Star = (int)natalPlanetFStar;
                                    // If Ascendant or Midheaven fall within this range, they are
                                    // passed on as 100 and 101 instead of their enum values.
                                    if (natalPlanetFStar == astroChartCalcs.planetsAndPoints.Ascendant)
                                        natalPlanetF1Star = 100;
                                    if (natalPlanetFStar == astroChartCalcs.planetsAndPoints.Midheaven)
                                        natalPlanetF1Star = 101;
                                    for (double thetime = starttime, loopTo1 = endtime; thetime <= loopTo1; thetime += 1d)
                                    {
                                        // A result of -1 ends the day loop for this planet and
                                        // star, but the remaining planets are still tried.
                                        if (calcSelAspects.GetFixedStarsGeo(thetime, sanameStar) == -1d)
                                        {
                                            break;
                                        }

                                        calcSelAspects.GetFixedStarPositions(thetime, thetime + 1d, 0, natalPlanetF1Star, sanameStar, 1, true, 0d, _trSecSa, _SAValue);
                                        // A true result also ends the day loop for this planet.
                                        if (calcSelAspects.DoFixedStarAspects(0d, true, sanameStar, natalPlanetF1Star, 0, thetime, dataCol, dataRow, 1, Prominent, startdate, _trSecSa, _SAValue, _secondaryDate))
                                            break;
                                    }
                                }
                            }
                        }

                        catch (Exception ex)
                        {
                            RadMessageBox.Show("CalcFixedStarAspect procedure problem", astroGlobals.AcPersonal, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                            RadMessageBox.Show(ex.Message, astroGlobals.AcPersonal, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                        }
                    }
                }

                fixedStarsCommand.Dispose();
            }
            catch (System.Data.SQLite.SQLiteException ex)
            {
                RadMessageBox.Show("There's an error: " + Environment.NewLine + ex, astroGlobals.AcPersonal, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
            }

            finally
            {
                // Runs on every path, including a database error, so the connection is always
                // closed.
                fixedStarsConnection.Close();
            }
        }

        private void RadButtonRefreshYear_Click(object sender, EventArgs e)
        {
            RadButtonRefreshYear.Enabled = false;
            var originalAstroDate = RadDateTimePickerChartDate.Value;
            int year = originalAstroDate.Year;
            // Conversions.ToInteger throws if the selected text is not a number.
            int difference = Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(RadDropDownListSRYears.SelectedItem.Text) - year;
            // Only the year changes; month and day are kept. AddYears clamps the day, so 29 Feb
            // 2020 moved to 2023 becomes 28 Feb 2023.
            RadDateTimePickerChartDate.Value = originalAstroDate.AddYears(difference);
            RadToggleButtonGotoAstroDate.IsChecked = true;
            RadButtonRefreshYear.Enabled = true;
        }

        private void PrintChart()
        {
            if (PrintDialog1.ShowDialog() == DialogResult.OK)
            {
                // These two panels are hidden only while the client area is captured, which keeps
                // them off the printout.
                TableLayoutPanel2.Visible = false;
                TableLayoutPanel10.Visible = false;
                PrintForm1.PrinterSettings = PrintDialog1.PrinterSettings;
                PrintForm1.Print(this, Microsoft.VisualBasic.PowerPacks.Printing.PrintForm.PrintOption.ClientAreaOnly);
                TableLayoutPanel2.Visible = true;
                TableLayoutPanel10.Visible = true;
                // These two panels are also made visible afterwards, whatever their state was
                // before printing.
                TableLayoutPanelAspectGrid.Visible = true;
                TableLayoutPanel7.Visible = true;
            }
        }

        private void RadMenuItemPrintChart_Click(object sender, EventArgs e)
        {
            PrintChart();
        }

        private void RadMenuItemDignitiesDebilities_Click(object sender, EventArgs e)
        {
            My.MyProject.Forms.frmDignitiesDebilities.Show();
        }

        private void RadGridViewNatalAspects_PrintCellFormatting(object sender, Telerik.WinControls.UI.PrintCellFormattingEventArgs e)
        {
            // Checkbox values are printed as one of two characters in the astro text font instead
            // of a checkbox graphic.
            if (e.Column is Telerik.WinControls.UI.GridViewCheckBoxColumn && e.Row.Cells[e.Column.Index].Value is bool)
            {
                e.PrintCell.Text = Conversions.ToBoolean(e.Row.Cells[e.Column.Index].Value) ? "\"" : "'";
                e.PrintCell.Font = _astroTextFontPrint;
                e.PrintCell.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            }

            // Header, group and data rows are told apart here. Only data rows in the glyph columns
            // get the astro font.
            if (e.Row is Telerik.WinControls.UI.GridViewTableHeaderRowInfo)
            {
                e.PrintCell.Font = _printerFont;
            }
            else if (e.Row is Telerik.WinControls.UI.GridViewGroupRowInfo)
            {
                e.PrintCell.EnableHtmlTextRendering = true;
            }
            else
            {
                switch (e.Column.Name ?? "")
                {
                    case "TransitingPointNameorGlyph":
                    case "AspectNameorGlyph":
                    case "NatalPointNameorGyph":
                    case "TransitingPointText":
                    case "NatalPointText":
                        {
                            e.PrintCell.Font = _astroTextFontPrint;
                            break;
                        }
                }
            }
        }

        private void RadMenuItemPrintAspectGrid_Click(object sender, EventArgs e)
        {
            try
            {
                RadGridViewNatalAspects.PrintPreview();
            }
            catch (Exception)
            {
            }
        }

        private void RadMenuItemFixedStars_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            // Secondary and Solar Arc use the progression date, while Natal and Solar Return use
            // the chart date. Any other chart type skips the calculation, and InstanceOfFixedStars
            // keeps its last contents.
            if (_trSecSa == "Secondary" | _trSecSa == "Solar Arc")
            {
                CalcFixedStarAspect(astroGlobals.ProgressionChartDate, astroGlobals.ProgressionChartDate);
            }
            else if (_trSecSa == "Natal" | _trSecSa == "Solar Return")
            {
                CalcFixedStarAspect(_chartDate, _chartDate);
            }

            Cursor = Cursors.WaitCursor;
            My.MyProject.Forms.frmFixedStars.Show();
            Cursor = Cursors.Default;
        }

        private void AllOff()
        {
            // Every child of these group boxes must be a RadControl, or the foreach cast throws.
            foreach (Telerik.WinControls.RadControl ctl in RadGroupBoxFilterAspectsPoint1.Controls)
            {
                if (ctl is Telerik.WinControls.UI.RadCheckBox cb)
                {
                    if (cb.IsChecked == true)
                    {
                        cb.IsChecked = false;
                    }
                }
            }

            foreach (Telerik.WinControls.RadControl ctl in RadGroupBoxFilterAspectsPoint2.Controls)
            {
                if (ctl is Telerik.WinControls.UI.RadCheckBox cb1)
                {
                    if (cb1.IsChecked == true)
                    {
                        cb1.IsChecked = false;
                    }
                }
            }

            foreach (Telerik.WinControls.RadControl ctl in RadGroupBoxStandardAspects.Controls)
            {
                if (ctl is Telerik.WinControls.UI.RadCheckBox cb1)
                {
                    if (cb1.IsChecked == true)
                    {
                        cb1.IsChecked = false;
                    }
                }
            }
        }

        private void TradionalHardAspects()
        {
            // Layout is suspended so that the many check changes are laid out once.
            SuspendLayout();
            // Everything is cleared first, so only the boxes set below end up checked.
            AllOff();
            if (RadRadioButtonGeo.IsChecked == true)
            {
                SE_EARTH_N.IsChecked = false;
                SE_EARTH_N.Enabled = false;
                SE_MOON_N.IsChecked = true;
                SE_MOON_N.Enabled = true;
                SE_SUN_N.IsChecked = true;
                SE_SUN_N.Enabled = true;
                SE_TRUE_NODE_N.Enabled = true;
                RadCheckBoxParallel.Enabled = true;
                RadCheckBoxParallel.IsChecked = true;
                RadCheckBoxContraParallel.Enabled = true;
                RadCheckBoxContraParallel.IsChecked = true;
                SE_MERCURY_N.IsChecked = true;
                SE_VENUS_N.IsChecked = true;
                SE_MARS_N.IsChecked = true;
                SE_JUPITER_N.IsChecked = true;
                SE_SATURN_N.IsChecked = true;
                SE_URANUS_N.IsChecked = true;
                SE_NEPTUNE_N.IsChecked = true;
                SE_PLUTO_N.IsChecked = true;
                SE_MOON.IsChecked = true;
                SunCheckBox.IsChecked = true;
                SE_MERCURY.IsChecked = true;
                SE_VENUS.IsChecked = true;
                SE_MARS.IsChecked = true;
                SE_JUPITER.IsChecked = true;
                SE_SATURN.IsChecked = true;
                // Transiting outer planets are checked only when NoOuterPlanet is off. Natal outer
                // planets are always checked in this preset.
                if (RadCheckBoxNoOuterPlanet.IsChecked)
                {
                }
                // do nothing
                else
                {
                    SE_URANUS.IsChecked = true;
                    SE_NEPTUNE.IsChecked = true;
                    SE_PLUTO.IsChecked = true;
                }

                // The hard set is 0, 45, 90, 135 and 180 degrees. The traditional set uses 60 and
                // 120 in place of 45 and 135.
                RadCheckBox0.IsChecked = true;
                RadCheckBox45.IsChecked = true;
                RadCheckBox90.IsChecked = true;
                RadCheckBox135.IsChecked = true;
                RadCheckBox180.IsChecked = true;
            }
            else if (RadRadioButtonHelio.IsChecked == true)
            {
                // In helio mode Earth becomes selectable, while Moon, Sun, node and the parallels
                // are turned off and locked.
                SE_EARTH_N.Enabled = true;
                SE_MOON_N.IsChecked = false;
                SE_MOON_N.Enabled = false;
                SE_SUN_N.IsChecked = false;
                SE_SUN_N.Enabled = false;
                SE_TRUE_NODE_N.Enabled = false;
                SE_TRUE_NODE_N.IsChecked = false;
                RadCheckBoxParallel.Enabled = false;
                RadCheckBoxParallel.IsChecked = false;
                RadCheckBoxContraParallel.Enabled = false;
                RadCheckBoxContraParallel.IsChecked = false;
                SE_MERCURY_N.IsChecked = true;
                SE_VENUS_N.IsChecked = true;
                SE_MARS_N.IsChecked = true;
                SE_JUPITER_N.IsChecked = true;
                SE_SATURN_N.IsChecked = true;
                SE_URANUS_N.IsChecked = true;
                SE_NEPTUNE_N.IsChecked = true;
                SE_PLUTO_N.IsChecked = true;
                SE_MERCURY.IsChecked = true;
                SE_VENUS.IsChecked = true;
                SE_MARS.IsChecked = true;
                SE_JUPITER.IsChecked = true;
                SE_SATURN.IsChecked = true;
                if (RadCheckBoxNoOuterPlanet.IsChecked)
                {
                }
                // do nothing
                else
                {
                    SE_URANUS.IsChecked = true;
                    SE_NEPTUNE.IsChecked = true;
                    SE_PLUTO.IsChecked = true;
                }

                RadCheckBox0.IsChecked = true;
                RadCheckBox45.IsChecked = true;
                RadCheckBox90.IsChecked = true;
                RadCheckBox135.IsChecked = true;
                RadCheckBox180.IsChecked = true;
            }

            ResumeLayout();
        }

        private void TraditionalAspectFilter()
        {
            SuspendLayout();
            AllOff();
            if (RadRadioButtonGeo.IsChecked == true)
            {
                SE_EARTH_N.IsChecked = false;
                SE_EARTH_N.Enabled = false;
                SE_MOON_N.IsChecked = true;
                SE_MOON_N.Enabled = true;
                SE_SUN_N.IsChecked = true;
                SE_SUN_N.Enabled = true;
                SE_TRUE_NODE_N.Enabled = true;
                RadCheckBoxParallel.Enabled = true;
                RadCheckBoxParallel.IsChecked = true;
                RadCheckBoxContraParallel.Enabled = true;
                RadCheckBoxContraParallel.IsChecked = true;
                SE_MERCURY_N.IsChecked = true;
                SE_VENUS_N.IsChecked = true;
                SE_MARS_N.IsChecked = true;
                SE_JUPITER_N.IsChecked = true;
                SE_SATURN_N.IsChecked = true;
                SE_URANUS_N.IsChecked = true;
                SE_NEPTUNE_N.IsChecked = true;
                SE_PLUTO_N.IsChecked = true;
                SE_MOON.IsChecked = true;
                SunCheckBox.IsChecked = true;
                SE_MERCURY.IsChecked = true;
                SE_VENUS.IsChecked = true;
                SE_MARS.IsChecked = true;
                SE_JUPITER.IsChecked = true;
                SE_SATURN.IsChecked = true;
                SE_URANUS.IsChecked = !RadCheckBoxNoOuterPlanet.IsChecked;
                SE_NEPTUNE.IsChecked = !RadCheckBoxNoOuterPlanet.IsChecked;
                SE_PLUTO.IsChecked = !RadCheckBoxNoOuterPlanet.IsChecked;
                RadCheckBox0.IsChecked = true;
                RadCheckBox60.IsChecked = true;
                RadCheckBox90.IsChecked = true;
                RadCheckBox120.IsChecked = true;
                RadCheckBox180.IsChecked = true;
                RadCheckBoxParallel.IsChecked = true;
                RadCheckBoxContraParallel.IsChecked = true;
            }
            else if (RadRadioButtonHelio.IsChecked == true)
            {
                SE_EARTH_N.Enabled = true;
                SE_MOON_N.IsChecked = false;
                SE_MOON_N.Enabled = false;
                SE_SUN_N.IsChecked = false;
                SE_SUN_N.Enabled = false;
                SE_TRUE_NODE_N.Enabled = false;
                SE_TRUE_NODE_N.IsChecked = false;
                RadCheckBoxParallel.Enabled = false;
                RadCheckBoxParallel.IsChecked = false;
                RadCheckBoxContraParallel.Enabled = false;
                RadCheckBoxContraParallel.IsChecked = false;
                SE_MERCURY_N.IsChecked = true;
                SE_VENUS_N.IsChecked = true;
                SE_MARS_N.IsChecked = true;
                SE_JUPITER_N.IsChecked = true;
                SE_SATURN_N.IsChecked = true;
                SE_URANUS_N.IsChecked = true;
                SE_NEPTUNE_N.IsChecked = true;
                SE_PLUTO_N.IsChecked = true;
                SE_MERCURY.IsChecked = true;
                SE_VENUS.IsChecked = true;
                SE_MARS.IsChecked = true;
                SE_JUPITER.IsChecked = true;
                SE_SATURN.IsChecked = true;
                if (RadCheckBoxNoOuterPlanet.IsChecked)
                {
                }
                // do nothing
                else
                {
                    SE_URANUS.IsChecked = true;
                    SE_NEPTUNE.IsChecked = true;
                    SE_PLUTO.IsChecked = true;
                }

                RadCheckBox0.IsChecked = true;
                RadCheckBox60.IsChecked = true;
                RadCheckBox90.IsChecked = true;
                RadCheckBox120.IsChecked = true;
                RadCheckBox180.IsChecked = true;
            }

            ResumeLayout();
        }

        private void RadRadioButtonTraditional_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            // ToggleStateChanged also fires for the radio button losing its check. Acting only on
            // the checked one runs the preset once.
            if (RadRadioButtonTraditional.IsChecked)
            {
                TraditionalAspectFilter();
            }
        }

        private void RadRadioButtonHard_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            if (RadRadioButtonHard.IsChecked)
            {
                TradionalHardAspects();
            }
        }

        private void RadCheckBoxNoOuterPlanet_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            // With a preset active, the whole preset is reapplied. Otherwise only the natal outer
            // planets follow the checkbox.
            if (RadRadioButtonTraditional.IsChecked)
            {
                TraditionalAspectFilter();
            }
            else if (RadRadioButtonHard.IsChecked)
            {
                TradionalHardAspects();
            }
            else if (RadCheckBoxNoOuterPlanet.IsChecked)
            {
                SE_URANUS_N.IsChecked = false;
                SE_NEPTUNE_N.IsChecked = false;
                SE_PLUTO_N.IsChecked = false;
            }
            else
            {
                SE_URANUS_N.IsChecked = true;
                SE_NEPTUNE_N.IsChecked = true;
                SE_PLUTO_N.IsChecked = true;
            }
        }
    }
}
