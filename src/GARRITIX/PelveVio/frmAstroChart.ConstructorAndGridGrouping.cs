using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace GARRITIX.PelveVio
{
    internal partial class frmAstroChart : RadForm
    {
        /// <summary>
        /// The switch is set before any instance is built, so Telerik resolves type names against
        /// this assembly from the first form onward.
        /// </summary>
        static frmAstroChart()
        {
            RadTypeResolver.Instance.ResolveTypesInCurrentAssembly = true;
        }

        /// <summary>
        /// Fields are filled before InitializeComponent so the designer code and any events it
        /// raises see fonts, lists and brushes already in place.
        /// </summary>
        public frmAstroChart()
        {
            this.KeyDown += frmAstroChart_KeyDown;
            this.Activated += frmAstroChart_Activated;
            this.FormClosing += frmAstroChart_FormClosing;
            this.Load += frmAstroChart_Load;
            _InstanceOfyearSR = new System.ComponentModel.BindingList<yearSR>() { };
            _traditionalAspectDisplay = false;
            _doneLoadedAspectsFile = false;
            _instancelistOfHousePositionOnce = new System.Collections.Generic.List<listOfHousePositionOnce>();
            // The three-argument FromArgb takes red, green and blue with full opacity, so this
            // brush is opaque (255, 0, 0).
            _redColour = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(Conversions.ToInteger(Conversions.ToInteger("255")), Conversions.ToInteger(Conversions.ToInteger("0")), Conversions.ToInteger(Conversions.ToInteger("0"))));
            // The four-argument FromArgb takes alpha first, so the leading 255 is opacity and the
            // colour is (128, 128, 0), not (255, 128, 128). The Saturn and Jupiter brushes, and
            // the matching Aspect colours further down, follow the same order.
            _moonColour = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(Conversions.ToInteger(Conversions.ToInteger("255")), Conversions.ToInteger(Conversions.ToInteger("128")), Conversions.ToInteger(Conversions.ToInteger("128")), Conversions.ToInteger(Conversions.ToInteger("0"))));
            _saturnColour = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(Conversions.ToInteger(Conversions.ToInteger("255")), Conversions.ToInteger(Conversions.ToInteger("128")), Conversions.ToInteger(Conversions.ToInteger("0")), Conversions.ToInteger(Conversions.ToInteger("0"))));
            _jupiterColour = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(Conversions.ToInteger(Conversions.ToInteger("255")), Conversions.ToInteger(Conversions.ToInteger("128")), Conversions.ToInteger(Conversions.ToInteger("128")), Conversions.ToInteger(Conversions.ToInteger("128"))));
            _ignoreRefreshing = false;
            _newlistOfNatalAspectsResults = new System.Collections.Generic.List<TransitsToNatal.listOfNatalAspectsResultsOnce>();
            _myCustomFont = new System.Drawing.Font(System.Drawing.SystemFonts.DialogFont, System.Drawing.FontStyle.Bold);
            _boolBiWheel = false;
            // The five pens start as null and must be assigned before they are drawn with.
            _linePen = new System.Drawing.Pen[5];
            _colourGlyphs = true;
            // These one-element arrays follow the same grow-by-CopyArray pattern used for the
            // grouping arrays below.
            _ptsSelected = new int[1];
            _natalPtsSelectedValue = new double[1];
            _natalPtsMidPointglyph = new string[1];
            _natalPtsNatalName = new string[1];
            _astroTextFont = new System.Drawing.Font("PelveVio", (float)astroGlobals.AspectGridFontSize, System.Drawing.FontStyle.Regular);
            _astroTextFontSeparation = new System.Drawing.Font("PelveVio", (float)9.0, System.Drawing.FontStyle.Regular);
            _fromActivated = false;
            _smoothGrahics = true;
            _refreshAspects = true;
            _redColourAspect = System.Drawing.Color.FromArgb(Conversions.ToInteger(Conversions.ToInteger("255")), Conversions.ToInteger(Conversions.ToInteger("0")), Conversions.ToInteger(Conversions.ToInteger("0")));
            _moonColourAspect = System.Drawing.Color.FromArgb(Conversions.ToInteger(Conversions.ToInteger("255")), Conversions.ToInteger(Conversions.ToInteger("128")), Conversions.ToInteger(Conversions.ToInteger("128")), Conversions.ToInteger(Conversions.ToInteger("0")));
            _saturnColourAspect = System.Drawing.Color.FromArgb(Conversions.ToInteger(Conversions.ToInteger("255")), Conversions.ToInteger(Conversions.ToInteger("128")), Conversions.ToInteger(Conversions.ToInteger("0")), Conversions.ToInteger(Conversions.ToInteger("0")));
            _jupiterColourAspect = System.Drawing.Color.FromArgb(Conversions.ToInteger(Conversions.ToInteger("255")), Conversions.ToInteger(Conversions.ToInteger("128")), Conversions.ToInteger(Conversions.ToInteger("128")), Conversions.ToInteger(Conversions.ToInteger("128")));
            _titleFont = new System.Drawing.Font("Verdana", (float)10.0, System.Drawing.FontStyle.Regular);
            _boolStop = false;
            _plus = false;
            _minus = false;
            _boolFinished = false;
            FilterCIT = new System.Collections.Generic.List<TransitsToNatal.astroEvents>();
            _boolAlwaysRefreshAspects = false;
            _hForm = new System.Windows.Forms.Form() { };
            _layoutFileName = "";
            _astroTextFontPrint = new System.Drawing.Font("PelveVio", (float)7.5, System.Drawing.FontStyle.Regular);
            _printerFont = new System.Drawing.Font("Arial", (float)9.0, System.Drawing.FontStyle.Regular);
            _extraNewListAspectsSorted = new System.Collections.Generic.List<TransitsToNatal.listOfNatalAspectsResultsOnce>();
            gridHeaderFont = new System.Drawing.Font("PelveVio", (float)14.0, System.Drawing.FontStyle.Regular);
            gridAspectFont = new System.Drawing.Font("PelveVio", (float)8.0, System.Drawing.FontStyle.Regular);
            gridAspectFontForParallel = new System.Drawing.Font("PelveVio", (float)7.5, System.Drawing.FontStyle.Regular);
            gridRowHeaderFont = new System.Drawing.Font("PelveVio", (float)12.0, System.Drawing.FontStyle.Regular);
            _doneAspectTraditionalGrid = false;
            _colColumnPlanets = true;
            InitializeComponent();
            // Raised after InitializeComponent and before the check boxes below are set. The
            // toggle handlers in this file return at once while it is true, so these assignments
            // do not run the check-all or uncheck-all logic a second time.
            _initialisation = true;
            var gx = System.Windows.Forms.Screen.PrimaryScreen;
            _intX = gx.Bounds.Width;
            var gy = System.Windows.Forms.Screen.PrimaryScreen;
            _intY = gy.Bounds.Height;
            // All three conditions are evaluated, because & does not short-circuit. The enlarged
            // title bar applies only when the primary screen is at least 1920 by 1080 and the
            // global option is on.
            if (_intX >= 1920 & _intY >= 1080 & astroGlobals.boolIncreaseSizeDPIMonitor)
            {
                FormElement.TitleBar.IconPrimitive.ImageScaling = Telerik.WinControls.Enumerations.ImageScaling.SizeToFit;
                FormElement.TitleBar.IconPrimitive.ScaleSize = new System.Drawing.Size(18, 18);
                FormElement.TitleBar.CloseButton.ScaleTransform = new System.Drawing.SizeF(1.6f, 1.6f);
                FormElement.TitleBar.MinimizeButton.ScaleTransform = new System.Drawing.SizeF(1.6f, 1.6f);
                FormElement.TitleBar.MaximizeButton.ScaleTransform = new System.Drawing.SizeF(1.6f, 1.6f);
                FormElement.TitleBar.Font = _titleFont;
            }

            CheckAllAspectPlanetFilters(true);
            CheckAllAspectFilters();
            CheckAllAspectPlanet2Filters(true);
            RadCheckBoxAllPoint1.IsChecked = true;
            RadCheckBoxSeparation.IsChecked = false;
            RadSpinEditorLowerLimit.Enabled = false;
            RadSpinEditorHigherLimit.Enabled = false;
            RadCheckBoxColourAspects.IsChecked = false;
            // The aspect grid is disabled but keeps its normal look, because
            // UseDefaultDisabledPaint is turned off below.
            RadGridViewAspects.GridViewElement.Enabled = false;
            RadGridViewAspects.GridViewElement.UseDefaultDisabledPaint = false;
            RadGridViewAspects.AutoSizeRows = true;
        }

        /// <summary>
    /// All Aspect Uncheck False
        /// </summary>
        /// <remarks></remarks>
        private void UnCheckAllAspectPlanet2Filters()
        {
            {
                // Only direct children of the group box are visited. Every child must be a
                // RadControl, since foreach casts each one. Check boxes nested in other containers
                // are not reached.
                var withBlock = RadGroupBoxFilterAspectsPoint2;
                foreach (RadControl ctrl in withBlock.Controls)
                {
                    if (ctrl is RadCheckBox)
                    {
                        var cbox = (RadCheckBox)ctrl;
                        if (cbox.IsChecked)
                        {
                            cbox.IsChecked = false;
                        }
                    }
                }
            }

            // In geocentric mode Earth cannot be chosen. In heliocentric mode Earth is forced on,
            // and Moon and Sun are cleared and locked.
            if (!_helio)
            {
                SE_EARTH.IsChecked = false;
                SE_EARTH.Enabled = false;
            }
            else
            {
                SE_EARTH.IsChecked = true;
                SE_EARTH.Enabled = true;
                SE_MOON.IsChecked = false;
                SE_MOON.Enabled = false;
                SunCheckBox.IsChecked = false;
                SunCheckBox.Enabled = false;
            }
        }

        private void UncheckAllAspectPlanetFilters()
        {
            {
                var withBlock = RadGroupBoxFilterAspectsPoint1;
                foreach (RadControl ctrl in withBlock.Controls)
                {
                    if (ctrl is RadCheckBox)
                    {
                        var cbox = (RadCheckBox)ctrl;
                        // The sync check box shares this group box and is skipped, so uncheck-all
                        // never changes chart syncing. The comparison is binary and
                        // case-sensitive.
                        if (Operators.CompareString(cbox.Name, "RadCheckBoxSyncWithChart", false) != 0)
                        {
                            if (cbox.IsChecked)
                            {
                                cbox.IsChecked = false;
                            }
                        }
                    }
                }
            }

            if (!_helio)
            {
                SE_EARTH_N.IsChecked = false;
                SE_EARTH_N.Enabled = false;
            }
            else
            {
                SE_EARTH_N.IsChecked = true;
                SE_EARTH_N.Enabled = true;
                SE_MOON_N.IsChecked = false;
                SE_MOON_N.Enabled = false;
                SE_SUN_N.IsChecked = false;
                SE_SUN_N.Enabled = false;
            }
        }

        private void GetGridColumnsGroupings()
        {
            // Both arrays restart at one element. With no expanded groups they stay length 1
            // holding null. Operators.CompareString treats null as "", so the expand methods skip
            // that entry.
            _expandedColumn = new string[1];
            _expandedChildColumn = new string[1];
            int expandedColIdx = 0;
            int expandedChildidx = 0;
            {
                var withBlock = RadGridViewNatalAspects;
                var loopTo = withBlock.Groups.Count - 1;
                for (int ndx = 0; ndx <= loopTo; ndx++)
                {
                    if (withBlock.Groups[ndx].GroupRow.IsExpanded)
                    {
                        // CopyArray keeps the old entries and resizes to index + 1. After three
                        // expanded groups the array has length 3, with no spare slot.
                        _expandedColumn = (string[])Utils.CopyArray((Array)_expandedColumn, (Array)(new string[expandedColIdx + 1]));
                        _expandedColumn[expandedColIdx] = withBlock.Groups[ndx].GroupRow.HeaderText;
                        expandedColIdx += 1;
                    }

                    if (withBlock.Groups[ndx].GroupRow.HasChildRows())
                    {
                        var loopTo1 = withBlock.Groups[ndx].GroupRow.ChildRows.Count - 1;
                        for (int ndx1 = 0; ndx1 <= loopTo1; ndx1++)
                        {
                            if (withBlock.Groups[ndx].GroupRow.ChildRows[ndx1].IsExpanded)
                            {
                                _expandedChildColumn = (string[])Utils.CopyArray((Array)_expandedChildColumn, (Array)(new string[expandedChildidx + 1]));
                                // This records the header of the child row's own group. Only one
                                // level below the top groups is captured.
                                _expandedChildColumn[expandedChildidx] = withBlock.Groups[ndx].GroupRow.ChildRows[ndx1].Group.GroupRow.HeaderText;
                                expandedChildidx += 1;
                            }
                        }
                    }
                }
            }
        }

        private void ResetGridColumnGroupingAndSortingAndLayout()
        {
            // The order matters. Groups are rebuilt first, expansion is then matched by header
            // text against those new groups, sorting follows, and a saved layout is loaded last so
            // it overrides all of the above.
            if (_columnSelected is not null)
            {
                // _ignoreRefreshing is held true only for the duration of each batch.
                // DoColumnsGroupsRefresh catches its own errors, but the expand methods do not, so
                // an exception there leaves the flag set.
                _ignoreRefreshing = true;
                var loopTo = Information.UBound(_columnSelected, 1);
                for (int ndx = 0; ndx <= loopTo; ndx++)
                    DoColumnsGroupsRefresh(_columnSelected[ndx]);
                _ignoreRefreshing = false;
            }

            if (_expandedColumn is not null)
            {
                _ignoreRefreshing = true;
                var loopTo1 = Information.UBound(_expandedColumn, 1);
                for (int ndx = 0; ndx <= loopTo1; ndx++)
                    ExpandDiGridGroupRefresh(_expandedColumn[ndx]);
                _ignoreRefreshing = false;
            }

            if (_expandedChildColumn is not null)
            {
                _ignoreRefreshing = true;
                var loopTo2 = Information.UBound(_expandedChildColumn, 1);
                for (int ndx = 0; ndx <= loopTo2; ndx++)
                    ExpandDiGridChildGroupRefresh(_expandedChildColumn[ndx]);
                _ignoreRefreshing = false;
            }

            // Any value other than the exact text "Ascending" gives a descending sort. The
            // descriptor is appended, and sort descriptors already on the template are kept.
            if (_sortingRemember is not null)
            {
                var sort = new Telerik.WinControls.Data.SortDescriptor() { };
                sort.PropertyName = _sortingPropertyName;
                if (Operators.CompareString(_sortingRemember, "Ascending", false) == 0)
                {
                    sort.Direction = System.ComponentModel.ListSortDirection.Ascending;
                }
                else
                {
                    sort.Direction = System.ComponentModel.ListSortDirection.Descending;
                }

                RadGridViewNatalAspects.MasterTemplate.SortDescriptors.Add(sort);
            }

            // A layout is loaded only when a file name has been set and the layout option is
            // ticked.
            if (Operators.CompareString(_layoutFileName, "", false) != 0 && RadCheckBoxDIUseLayout.IsChecked)
            {
                RadGridViewNatalAspects.LoadLayout(_layoutFileName);
            }
        }

        private void RadButtonRefresh_Click(object sender, EventArgs e)
        {
            // The button stays disabled for the whole cycle, so a second click cannot start a
            // refresh mid-way. Expansion state is read before the grid is refreshed and reapplied
            // after.
            RadButtonRefresh.Enabled = false;
            GetGridColumnsGroupings();
            RefreshAstroChartAspectGrid();
            ResetGridColumnGroupingAndSortingAndLayout();
            RadButtonRefresh.Enabled = true;
        }

        private void DoColumnsGroupsRefresh(string columnSelected)
        {
            var asc = new Telerik.WinControls.Data.SortDescriptor() { };
            var desc = new Telerik.WinControls.Data.SortDescriptor() { };
            var ascSecond = new Telerik.WinControls.Data.SortDescriptor() { };
            var ascThird = new Telerik.WinControls.Data.SortDescriptor() { };
            var ascFourth = new Telerik.WinControls.Data.SortDescriptor() { };
            string sortValue;
            if (columnSelected is not null)
            {
                try
                {
                    string strSelection = columnSelected;
                    var groupName = new Telerik.WinControls.Data.GroupDescriptor() { };
                    // Expected input is "Name Dir" segments joined by commas, e.g. "Planet Asc,
                    // Aspect Desc". The first comma here is at index 10.
                    int intCommaCnt = strSelection.IndexOf(',');
                    int intCommaCntIdx = 0;
                    int[] indx = null;
                    int loopNDX1 = 0;
                    var loopTo = strSelection.Length - 1;
                    // Each comma position is stored in indx. The loop index jumps past a comma
                    // once it is found. When there is no comma, indx stays null and the
                    // single-segment branch below runs.
                    for (int loopNDX = loopNDX1; loopNDX <= loopTo; loopNDX++)
                    {
                        if (strSelection.IndexOf(',', loopNDX) != -1)
                        {
                            indx = (int[])Utils.CopyArray((Array)indx, (Array)(new int[intCommaCntIdx + 1]));
                            indx[intCommaCntIdx] = strSelection.IndexOf(',', loopNDX);
                            loopNDX = indx[intCommaCntIdx] + 1;
                        }

                        intCommaCntIdx += 1;
                    }

                    if (indx is not null)
                    {
                        // Segment one: Substring(0, 10) is "Planet Asc". It yields the group
                        // "Planet" with "ASC", which is stored in asc.
                        sortValue = GetDiGroupSort(strSelection.Substring(0, intCommaCnt).Trim());
                        string groupValue = GetDiGroupNames(strSelection.Substring(0, intCommaCnt).Trim());
                        asc.PropertyName = groupValue;
                        if (Operators.CompareString(sortValue, "ASC", false) == 0)
                        {
                            asc.Direction = System.ComponentModel.ListSortDirection.Ascending;
                        }
                        else
                        {
                            asc.Direction = System.ComponentModel.ListSortDirection.Descending;
                        }

                        var loopTo1 = Information.UBound(indx, 1);
                        for (int loopNDX = loopNDX1; loopNDX <= loopTo1; loopNDX++)
                        {
                            if (loopNDX == 0)
                            {
                                // Everything after the comma is passed in, including later
                                // segments. Only the first word and the first letter after the
                                // first space are read, so "Aspect Desc, House Asc" yields
                                // "Aspect" with "DESC". The names asc and desc mark position only;
                                // the direction always comes from the text.
                                sortValue = GetDiGroupSort(strSelection.Substring(indx[loopNDX] + 1).Trim());
                                groupValue = GetDiGroupNames(strSelection.Substring(indx[loopNDX] + 1).Trim());
                                desc.PropertyName = groupValue;
                                if (Operators.CompareString(sortValue, "ASC", false) == 0)
                                {
                                    desc.Direction = System.ComponentModel.ListSortDirection.Ascending;
                                }
                                else
                                {
                                    desc.Direction = System.ComponentModel.ListSortDirection.Descending;
                                }

                                // One GroupDescriptor collects every segment as an extra group
                                // name. Segments after the fifth are ignored.
                                groupName.GroupNames.AddRange(new Telerik.WinControls.Data.SortDescriptor[] { asc, desc });
                                RadGridViewNatalAspects.GroupDescriptors.AddRange(new Telerik.WinControls.Data.GroupDescriptor[] { groupName });
                            }
                            else if (loopNDX == 1)
                            {
                                groupValue = GetDiGroupNames(strSelection.Substring(indx[loopNDX] + 1).Trim());
                                sortValue = GetDiGroupSort(strSelection.Substring(indx[loopNDX] + 1).Trim());
                                ascSecond.PropertyName = groupValue;
                                if (Operators.CompareString(sortValue, "ASC", false) == 0)
                                {
                                    ascSecond.Direction = System.ComponentModel.ListSortDirection.Ascending;
                                }
                                else
                                {
                                    ascSecond.Direction = System.ComponentModel.ListSortDirection.Descending;
                                }

                                // Clearing removes every group descriptor on the grid, including
                                // any added for earlier entries of _columnSelected, before this
                                // descriptor is added again.
                                RadGridViewNatalAspects.GroupDescriptors.Clear();
                                groupName.GroupNames.AddRange(new Telerik.WinControls.Data.SortDescriptor[] { ascSecond });
                                RadGridViewNatalAspects.GroupDescriptors.AddRange(new Telerik.WinControls.Data.GroupDescriptor[] { groupName });
                            }
                            else if (loopNDX == 2)
                            {
                                groupValue = GetDiGroupNames(strSelection.Substring(indx[loopNDX] + 1).Trim());
                                sortValue = GetDiGroupSort(strSelection.Substring(indx[loopNDX] + 1).Trim());
                                ascThird.PropertyName = groupValue;
                                if (Operators.CompareString(sortValue, "ASC", false) == 0)
                                {
                                    ascThird.Direction = System.ComponentModel.ListSortDirection.Ascending;
                                }
                                else
                                {
                                    ascThird.Direction = System.ComponentModel.ListSortDirection.Descending;
                                }

                                RadGridViewNatalAspects.GroupDescriptors.Clear();
                                groupName.GroupNames.AddRange(new Telerik.WinControls.Data.SortDescriptor[] { ascThird });
                                RadGridViewNatalAspects.GroupDescriptors.AddRange(new Telerik.WinControls.Data.GroupDescriptor[] { groupName });
                            }
                            else if (loopNDX == 3)
                            {
                                groupValue = GetDiGroupNames(strSelection.Substring(indx[loopNDX] + 1).Trim());
                                sortValue = GetDiGroupSort(strSelection.Substring(indx[loopNDX] + 1).Trim());
                                ascFourth.PropertyName = groupValue;
                                if (Operators.CompareString(sortValue, "ASC", false) == 0)
                                {
                                    ascFourth.Direction = System.ComponentModel.ListSortDirection.Ascending;
                                }
                                else
                                {
                                    ascFourth.Direction = System.ComponentModel.ListSortDirection.Descending;
                                }

                                RadGridViewNatalAspects.GroupDescriptors.Clear();
                                groupName.GroupNames.AddRange(new Telerik.WinControls.Data.SortDescriptor[] { ascFourth });
                                RadGridViewNatalAspects.GroupDescriptors.AddRange(new Telerik.WinControls.Data.GroupDescriptor[] { groupName });
                            }
                        }
                    }

                    if (indx is null)
                    {
                        strSelection = columnSelected;
                        int intValue = strSelection.IndexOf(' ');
                        string groupValue = GetDiGroupNames(strSelection).Trim();
                        sortValue = strSelection.Substring(intValue + 1).Trim();
                        // With no comma, the whole text after the first space must equal "Asc"
                        // exactly. "Ascending" or "asc" both group descending, whereas the comma
                        // form tests only the first letter.
                        if (Operators.CompareString(sortValue, "Asc", false) == 0)
                        {
                            groupName.GroupNames.Add(groupValue, System.ComponentModel.ListSortDirection.Ascending);
                            RadGridViewNatalAspects.GroupDescriptors.Add(groupName);
                        }
                        else
                        {
                            groupName.GroupNames.Add(groupValue, System.ComponentModel.ListSortDirection.Descending);
                            RadGridViewNatalAspects.GroupDescriptors.Add(groupName);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A segment without a space makes GetDiGroupNames call Substring with -1, and
                    // the resulting exception ends here with two message boxes.
                    var ErrResp = RadMessageBox.Show("There's an error: Astro Chart: Column refresh load failed", astroGlobals.AcPersonal, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                    ErrResp = RadMessageBox.Show(ex.Message, astroGlobals.AcPersonal, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                }
            }
        }

        private void ExpandDiGridGroupRefresh(string expandName)
        {
            if (Operators.CompareString(expandName, "", false) != 0)
            {
                {
                    var withBlock = RadGridViewNatalAspects.Groups;
                    foreach (var grWalk in withBlock)
                    {
                        var gr = (DataGroup)grWalk;
                        // The match is binary and exact. Every top-level group whose header equals
                        // the saved text is expanded.
                        if (Operators.CompareString(gr.GroupRow.HeaderText, expandName, false) == 0)
                        {
                            gr.Expand();
                        }
                    }
                }
            }
        }

        private void ExpandDiGridChildGroupRefresh(string expandName)
        {
            if (Operators.CompareString(expandName, "", false) != 0)
            {
                var loopTo = RadGridViewNatalAspects.Groups.Count - 1;
                for (int ndx = 0; ndx <= loopTo; ndx++)
                {
                    if (RadGridViewNatalAspects.Groups[ndx].GroupRow.HasChildRows())
                    {
                        var loopTo1 = RadGridViewNatalAspects.Groups[ndx].GroupRow.ChildRows.Count - 1;
                        for (int ndx1 = 0; ndx1 <= loopTo1; ndx1++)
                        {
                            // This looks one level down, which mirrors what
                            // GetGridColumnsGroupings recorded.
                            if (Operators.CompareString(RadGridViewNatalAspects.Groups[ndx].GroupRow.ChildRows[ndx1].Group.GroupRow.HeaderText, expandName, false) == 0)
                            {
                                RadGridViewNatalAspects.Groups[ndx].GroupRow.ChildRows[ndx1].Group.Expand();
                            }
                        }
                    }
                }
            }
        }

        private string GetDiGroupNames(string strColumnSelected)
        {
            // Returns the text before the first space, so "Planet Asc" gives "Planet". Input
            // without a space throws.
            int intValue = strColumnSelected.IndexOf(' ');
            return strColumnSelected.Substring(0, intValue).Trim();
        }

        private string GetDiGroupSort(string strColumnSelected)
        {
            string groupSort = "";
            int intValue = strColumnSelected.IndexOf(' ');
            // Only the single character after the first space is read. "Planet Asc" returns "ASC",
            // while "Planet asc" returns "DESC" because the comparison is case-sensitive.
            groupSort = strColumnSelected.Substring(intValue + 1, 1);
            if (Operators.CompareString(groupSort, "A", false) == 0)
            {
                return "ASC";
            }
            else
            {
                return "DESC";
            }
        }

        private void RadCheckBoxAllPoint1_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            // These handlers do nothing during construction, while _initialisation is true.
            if (_initialisation)
                return;
            if (RadCheckBoxAllPoint1.IsChecked)
            {
                CheckAllAspectPlanetFilters(true);
            }
            else
            {
                UncheckAllAspectPlanetFilters();
            }
        }

        private void RadCheckBoxAllPoint2_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (_initialisation)
                return;
            if (RadCheckBoxAllPoint2.IsChecked)
            {
                CheckAllAspectPlanet2Filters(true);
            }
            else
            {
                UnCheckAllAspectPlanet2Filters();
            }
        }

        private void RadCheckBoxColourAspects_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (_initialisation)
                return;
            // Re-running formatting repaints the cells with or without aspect colours.
            RadGridViewNatalAspects.MasterTemplate.Refresh();
        }

        private void RadButtonClose_Click(object sender, EventArgs e)
        {
            // Each check comes before touching the My.Forms property. Reading that property when
            // no form exists would create a new instance only to close it.
            if (astroFinance.IsFormOpenG("frmAstroTimeLine")) GARRITIX.PelveVio.My.MyProject.Forms.frmAstroTimeLine.Close();
            if (astroFinance.IsFormOpenG("frmAstroEventsManager")) GARRITIX.PelveVio.My.MyProject.Forms.frmAstroEventsManager.Close();
            if (astroFinance.IsFormOpenG("frmDignitiesDebilities")) GARRITIX.PelveVio.My.MyProject.Forms.frmDignitiesDebilities.Close();
            if (astroFinance.IsFormOpenG("frmFixedStars")) GARRITIX.PelveVio.My.MyProject.Forms.frmFixedStars.Close();
            if (astroFinance.IsFormOpenG("frmAstroChartNew")) GARRITIX.PelveVio.My.MyProject.Forms.frmAstroChartNew.Close();
            if (astroFinance.IsFormOpenG("frmAspectsHelp")) GARRITIX.PelveVio.My.MyProject.Forms.frmAspectsHelp.Close();
            if (astroFinance.IsFormOpenG("frmAstroEventsManagerMini")) GARRITIX.PelveVio.My.MyProject.Forms.frmAstroEventsManagerMini.Close();
            Close();
        }

        private void RadGridViewNatalAspects_ViewCellFormatting(object sender, CellFormattingEventArgs e)
        {
            // Formatting runs again for each cell element, so these settings are reapplied every
            // pass. This cast relies on a filter cell always sitting on the filtering row.
            if (e.CellElement is GridFilterCellElement)
            {
                ((GridViewFilteringRowInfo)(object)e.CellElement.RowInfo).Height = 40;
            }

            if (e.CellElement is GridHeaderCellElement)
            {
                e.CellElement.Font = _myCustomFont;
            }

            if (e.CellElement is GridFilterCellElement)
            {
                ((GridFilterCellElement)e.CellElement).FilterOperatorText.ForeColor = System.Drawing.Color.Red;
            }

            // Enabling HTML rendering lets group header text carry markup.
            if (e.CellElement is GridGroupContentCellElement)
            {
                ((GridGroupContentCellElement)e.CellElement).DisableHTMLRendering = false;
            }
        }

        private void RadRadioButtonHelio_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (_initialisation)
                return;
            // This runs on both check and uncheck, and it needs a selected item or it throws.
            _trSecSa = RadDropDownListTrSASecondary.SelectedItem.Text;
            if (RadRadioButtonHelio.IsChecked)
            {
                _sleepSpeed = 0.0;
                Cursor = Cursors.WaitCursor;
                astroFinance.InstanceOflistOfNatalPositionResultsOnce.Clear();
                astroGlobals.BoolHelioFlagOnce = false;
                astroGlobals.BoolGeoHelioFlag = false;
                _helio = true;
                // The drop-down must hold at least five items. Heliocentric mode disables items 2
                // to 4, and geocentric mode re-enables items 1 to 4.
                RadDropDownListTrSASecondary.Items[2].Enabled = false;
                RadDropDownListTrSASecondary.Items[3].Enabled = false;
                RadDropDownListTrSASecondary.Items[4].Enabled = false;
                if (RadRadioButtonBiWheel.IsChecked)
                {
                    // The bi-wheel flag is only ever set here, never cleared.
                    _boolBiWheel = true;
                }

                // The panel is hidden while many check boxes change, so it does not repaint after
                // each one.
                TableLayoutPanel1.Visible = false;
                if (RadRadioButtonTraditional.IsChecked)
                {
                    TraditionalAspectFilter();
                }
                else
                {
                    // Check-all runs first and the three point-1 angles are cleared after it.
                    // Swapping the order would leave them checked.
                    CheckAllAspectPlanetFilters(true);
                    CheckAllAspectPlanet2Filters(true);
                    SE_ASC_N.IsChecked = false;
                    SE_MC_N.IsChecked = false;
                    SE_VERTEX_N.IsChecked = false;
                }

                TableLayoutPanel1.Visible = true;
                if (RadCheckBoxAlwaysRefreshAspects.IsChecked)
                {
                    GetAstroDetails(_chartDate, true, _chartTime, _chartHouseSystem);
                }
                else
                {
                    GetAstroDetails(_chartDate, false, _chartTime, _chartHouseSystem);
                }

                RadPanelAstro.Refresh();
                Cursor = Cursors.Default;
            }
        }

        private void RadRadioButtonGeo_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (_initialisation)
                return;
            if (RadRadioButtonGeo.IsChecked)
            {
                _sleepSpeed = 0.0;
                Cursor = Cursors.WaitCursor;
                // The cached natal positions are emptied before the frame flags change, so none
                // from the other frame remain.
                astroFinance.InstanceOflistOfNatalPositionResultsOnce.Clear();
                astroGlobals.BoolHelioFlagOnce = true;
                _helio = false;
                astroGlobals.BoolGeoHelioFlag = true;
                RadDropDownListTrSASecondary.Items[1].Enabled = true;
                RadDropDownListTrSASecondary.Items[2].Enabled = true;
                RadDropDownListTrSASecondary.Items[3].Enabled = true;
                RadDropDownListTrSASecondary.Items[4].Enabled = true;
                if (RadRadioButtonTraditional.IsChecked)
                {
                    TraditionalAspectFilter();
                }
                else
                {
                    CheckAllAspectPlanetFilters(true);
                    CheckAllAspectPlanet2Filters(true);
                    SE_ASC_N.IsChecked = false;
                    SE_MC_N.IsChecked = false;
                    SE_VERTEX_N.IsChecked = false;
                }

                if (RadCheckBoxAlwaysRefreshAspects.IsChecked)
                {
                    GetAstroDetails(_chartDate, true, _chartTime, _chartHouseSystem);
                }
                else
                {
                    GetAstroDetails(_chartDate, false, _chartTime, _chartHouseSystem);
                }

                RadPanelAstro.Refresh();
                Cursor = Cursors.Default;
            }
        }

        private void RadToggleButtonSpeculum_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (RadToggleButtonSpeculum.IsChecked)
            {
                Cursor = Cursors.WaitCursor;
                GetSpeculum();
                My.MyProject.Forms.frmAstroSpeculum.ShowDialog();
                My.MyProject.Forms.frmAstroSpeculum.Dispose();
                // The toggle works as a button. Resetting it raises this handler again, and that
                // call does nothing because the toggle is unchecked. The dialog was disposed
                // above, so the next My.Forms access yields a new instance.
                RadToggleButtonSpeculum.IsChecked = false;
                Cursor = Cursors.Default;
            }
        }

        private void RadButtonStop_Click(object sender, EventArgs e)
        {
            _boolStop = true;
            // If Plus was on, unchecking it runs its own reset, so the reset below then runs a
            // second time.
            RadToggleButtonPlus.IsChecked = false;
            RadToggleButtonMinus.IsChecked = false;
            ResetGridColumnGroupingAndSortingAndLayout();
        }

        private void RadToggleButtonPlus_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (RadToggleButtonPlus.IsChecked)
            {
                // The current expansion state is captured before stepping starts, so the unchecked
                // path can restore it.
                GetGridColumnsGroupings();
                _boolStop = false;
                RadToggleButtonMinus.IsChecked = false;
                _plus = true;
                _boolFinished = true;
            }
            else
            {
                _boolStop = true;
                _plus = false;
                _boolFinished = false;
                ResetGridColumnGroupingAndSortingAndLayout();
            }
        }
    }
}
