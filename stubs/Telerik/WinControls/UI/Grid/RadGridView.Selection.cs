// Stand-in for Telerik UI for WinForms: the grid's current row, selection, clicks, sorting and grouping
// from the header's context menu, editing and best fit.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.Data;

namespace Telerik.WinControls.UI
{
    public partial class RadGridView
    {
        private IInputEditor activeEditor;

        /// <summary>The editor of the cell being edited: a RadCheckBoxEditor for a check box cell.</summary>
        public IInputEditor ActiveEditor => activeEditor;

        /// <summary>The menu a RadContextMenuManager gave the grid; it replaces the cell menu.</summary>
        internal RadContextMenu AssignedContextMenu { get; set; }

        /// <summary>The row of the current cell; setting it moves the current cell (null clears it).</summary>
        public GridViewRowInfo CurrentRow
        {
            get => grid.CurrentCell == null ? null : RowAt(grid.CurrentCell.RowIndex);
            set
            {
                if (value == null)
                {
                    if (grid.CurrentCell != null) grid.CurrentCell = null;
                    return;
                }
                var index = IndexOfRow(value);
                if (index < 0 && value.Group != null)
                {
                    for (var g = value.Group; g != null; g = g.Parent as DataGroup) g.Expand();
                    index = IndexOfRow(value);
                }
                if (index >= 0) SetCurrentIndex(index);
            }
        }

        /// <summary>The element of the current cell.</summary>
        public GridDataCellElement CurrentCell
        {
            // Each read builds a new element holding only the column, the row element and the
            // size, so anything set on it is lost by the next read, while in Telerik this is the
            // cell element the grid shows.
            get
            {
                if (grid.CurrentCell == null) return null;
                var cell = new GridDataCellElement(ColumnAt(grid.CurrentCell.ColumnIndex), RowElementAt(grid.CurrentCell.RowIndex));
                cell.Size = grid.CurrentCell.Size;
                return cell;
            }
        }

        private void SetCurrentIndex(int index)
        {
            var column = grid.CurrentCell != null && grid.Columns[grid.CurrentCell.ColumnIndex].Visible ? grid.CurrentCell.ColumnIndex : FirstVisibleColumn();
            if (column < 0 || index < 0 || index >= grid.RowCount) return;
            try { grid.CurrentCell = grid[column, index]; }
            catch (InvalidOperationException) { }
        }

        private void OnCurrentCellChanged()
        {
            if (syncing) return;
            var current = CurrentRow;
            if (current == lastCurrentRow) return;
            var old = lastCurrentRow;
            lastCurrentRow = current;
            CurrentRowChanged?.Invoke(this, new CurrentRowChangedEventArgs(old, current));
        }

        internal bool IsRowSelected(GridViewRowInfo row)
        {
            var index = IndexOfRow(row);
            return index >= 0 && grid.Rows.SharedRow(index).State.HasFlag(DataGridViewElementStates.Selected);
        }

        internal void SelectRow(GridViewRowInfo row, bool selected)
        {
            var index = IndexOfRow(row);
            if (index < 0) return;
            if (selected && !grid.MultiSelect) grid.ClearSelection();
            grid.Rows[index].Selected = selected;
        }

        /// <summary>The selected rows, top to bottom.</summary>
        public GridViewSelectedRowsCollection SelectedRows
        {
            get
            {
                var rows = new List<GridViewRowInfo>();
                for (var i = 0; i < display.Count; i++)
                    if (grid.Rows.SharedRow(i).State.HasFlag(DataGridViewElementStates.Selected) && !(display[i] is GridViewFilteringRowInfo)) rows.Add(display[i]);
                return new GridViewSelectedRowsCollection(rows);
            }
        }

        public void ClearSelection() => grid.ClearSelection();

        private void RaiseCellEvent(GridViewCellEventHandler handler, int rowIndex, int columnIndex, IInputEditor editor)
        {
            var row = RowAt(rowIndex);
            if (handler == null || row == null || row is GridViewFilteringRowInfo) return;
            handler(this, new GridViewCellEventArgs(row, ColumnAt(columnIndex), editor));
        }

        /// <summary>A click on a group row opens or closes it; every cell click is raised as CellClick.</summary>
        private void OnGridCellClick(object sender, DataGridViewCellEventArgs e)
        {
            var row = RowAt(e.RowIndex);
            if (row is GridViewGroupRowInfo groupRow) groupRow.IsExpanded = !groupRow.IsExpanded;
            if (row is GridViewFilteringRowInfo && e.ColumnIndex >= 0) grid.BeginEdit(true);
            RaiseClickEvent(CellClick, e.RowIndex, e.ColumnIndex);
        }

        /// <summary>Clicks are raised for every row, the header and filter rows too.</summary>
        private void RaiseClickEvent(GridViewCellEventHandler handler, int rowIndex, int columnIndex)
        {
            var row = rowIndex < 0 ? template.MasterView.TableHeaderRow : RowAt(rowIndex);
            if (handler != null && row != null) handler(this, new GridViewCellEventArgs(row, ColumnAt(columnIndex), null));
        }

        private void OnEditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            var row = grid.CurrentCell == null ? null : RowAt(grid.CurrentCell.RowIndex);
            if (row is GridViewFilteringRowInfo) return;
            if (e.Control is TextBox textBox)
            {
                var column = grid.CurrentCell == null ? null : ColumnAt(grid.CurrentCell.ColumnIndex) as GridViewTextBoxColumn;
                if (column != null)
                {
                    textBox.Multiline = column.Multiline;
                    textBox.AcceptsReturn = column.AcceptsReturn;
                    if (column.MaxLength > 0) textBox.MaxLength = column.MaxLength;
                }
                if (row != null && grid.CurrentCell != null) textBox.Text = Convert.ToString(row.GetValue(ColumnAt(grid.CurrentCell.ColumnIndex)));
                activeEditor = new RadTextBoxEditor(textBox);
            }
            else activeEditor = new RadCheckBoxEditor();
            if (grid.CurrentCell != null) RaiseCellEvent(CellEditorInitialized, grid.CurrentCell.RowIndex, grid.CurrentCell.ColumnIndex, activeEditor);
        }

        /// <summary>Commits the value being edited.</summary>
        public bool EndEdit()
        {
            if (grid.IsCurrentCellDirty) grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
            var ended = grid.EndEdit();
            activeEditor = null;
            return ended;
        }

        private void OnGridKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Delete || !template.AllowDeleteRow || template.ReadOnly || grid.IsCurrentCellInEditMode) return;
            foreach (var row in SelectedRows.Where(r => r is GridViewDataRowInfo).ToList()) template.Rows.Remove(row);
            e.Handled = true;
        }

        // ---- sorting and grouping ----
        internal void OnSortChanged(NotifyCollectionChangedEventArgs e)
        {
            SortChanged?.Invoke(this, new GridViewCollectionChangedEventArgs(template, e.Action, e.NewItems, e.OldItems));
        }

        internal void OnGroupByChanged(NotifyCollectionChangedEventArgs e)
        {
            OnColumnsVisibilityByGrouping();
            GroupByChanged?.Invoke(this, new GridViewCollectionChangedEventArgs(template, e.Action, e.NewItems, e.OldItems));
        }

        private void OnColumnsVisibilityByGrouping()
        {
            foreach (var column in template.Columns) OnColumnChanged(column, nameof(GridViewColumn.IsVisible));
        }

        /// <summary>A header click sorts by the column: ascending, then descending, then unsorted.</summary>
        private void OnColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            var column = ColumnAt(e.ColumnIndex);
            if (e.Button != MouseButtons.Left || column == null || !template.EnableSorting || !column.AllowSort) return;
            var order = column.SortOrder;
            var descriptor = order == RadSortOrder.None ? new SortDescriptor(column.Name, ListSortDirection.Ascending)
                : order == RadSortOrder.Ascending ? new SortDescriptor(column.Name, ListSortDirection.Descending) : null;
            template.SortDescriptors.Clear();
            if (descriptor != null) template.SortDescriptors.Add(descriptor);
        }

        /// <summary>A right click raises ContextMenuOpening with the default menu (sorting and grouping on headers) and shows it.</summary>
        private void OnGridCellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right) return;
            var isHeader = e.RowIndex < 0;
            if (isHeader ? !template.AllowColumnHeaderContextMenu : !template.AllowCellContextMenu && AssignedContextMenu == null) return;
            if (!isHeader && e.RowIndex >= 0 && e.ColumnIndex >= 0 && !grid.Rows[e.RowIndex].Selected) SetCurrentIndex(e.RowIndex);
            var menu = new RadDropDownMenu();
            var column = ColumnAt(e.ColumnIndex);
            if (isHeader && column is GridViewDataColumn dataColumn) AddHeaderMenuItems(menu, dataColumn);
            else if (!isHeader && AssignedContextMenu != null) menu = AssignedContextMenu.DropDown;
            else if (!isHeader && e.ColumnIndex >= 0 && e.RowIndex >= 0)
            {
                var copy = new RadMenuItem("Copy");
                var text = Convert.ToString(grid[e.ColumnIndex, e.RowIndex].FormattedValue);
                copy.Click += (s, a) => { if (!string.IsNullOrEmpty(text)) Clipboard.SetText(text); };
                menu.Items.Add(copy);
            }
            var args = new ContextMenuOpeningEventArgs(column, menu);
            ContextMenuOpening?.Invoke(this, args);
            if (args.Cancel || args.ContextMenu == null) return;
            var cellBounds = grid.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
            args.ContextMenu.Show(grid, new Point(cellBounds.X + e.X, cellBounds.Y + e.Y));
        }

        private void AddHeaderMenuItems(RadDropDownMenu menu, GridViewDataColumn column)
        {
            if (template.EnableSorting && column.AllowSort)
            {
                var ascending = new RadMenuItem("Sort Ascending");
                ascending.Click += (s, a) => { template.SortDescriptors.Clear(); template.SortDescriptors.Add(column.Name, ListSortDirection.Ascending); };
                var descending = new RadMenuItem("Sort Descending");
                descending.Click += (s, a) => { template.SortDescriptors.Clear(); template.SortDescriptors.Add(column.Name, ListSortDirection.Descending); };
                var clear = new RadMenuItem("Clear Sorting");
                clear.Click += (s, a) => template.SortDescriptors.Clear();
                menu.Items.AddRange(ascending, descending, clear);
            }
            if (template.EnableGrouping && column.AllowGroup)
            {
                menu.Items.Add(new RadMenuSeparatorItem());
                if (!column.IsGrouped)
                {
                    var group = new RadMenuItem("Group by this column");
                    group.Click += (s, a) => template.GroupDescriptors.Add(new GroupDescriptor(column.Name));
                    menu.Items.Add(group);
                }
                else
                {
                    var ungroup = new RadMenuItem("Ungroup this column");
                    ungroup.Click += (s, a) =>
                    {
                        var descriptor = template.GroupDescriptors.FirstOrDefault(d => d.GroupNames.Contains(column.Name));
                        if (descriptor != null) template.GroupDescriptors.Remove(descriptor);
                    };
                    menu.Items.Add(ungroup);
                }
                if (template.GroupDescriptors.Count > 0)
                {
                    var clearGroups = new RadMenuItem("Clear Grouping");
                    clearGroups.Click += (s, a) => template.GroupDescriptors.Clear();
                    menu.Items.Add(clearGroups);
                }
            }
            if (template.AllowColumnChooser)
            {
                menu.Items.Add(new RadMenuSeparatorItem());
                if (column.AllowHide)
                {
                    var hide = new RadMenuItem("Hide Column");
                    hide.Click += (s, a) => column.IsVisible = false;
                    menu.Items.Add(hide);
                }
                var chooser = new RadMenuItem("Column Chooser");
                foreach (var hidden in template.Columns.Where(c => !c.IsVisible && c.VisibleInColumnChooser))
                {
                    var show = new RadMenuItem(HtmlText.ToPlain(hidden.HeaderText));
                    show.Click += (s, a) => hidden.IsVisible = true;
                    chooser.Items.Add(show);
                }
                chooser.Enabled = chooser.Items.Count > 0;
                menu.Items.Add(chooser);
            }
            var bestFit = new RadMenuItem("Best Fit");
            bestFit.Click += (s, a) => column.BestFit();
            menu.Items.Add(bestFit);
        }

        // ---- sizing ----
        /// <summary>Sizes every visible column to its displayed cells.</summary>
        public void BestFitColumns() => BestFitColumns(BestFitColumnMode.DisplayedCells);

        public void BestFitColumns(BestFitColumnMode mode)
        {
            foreach (var column in template.Columns.Where(c => c.IsVisible)) BestFitColumn(column, mode);
        }

        internal void BestFitColumn(GridViewColumn column) => BestFitColumn(column, BestFitColumnMode.DisplayedCells);

        private void BestFitColumn(GridViewColumn column, BestFitColumnMode mode)
        {
            var gridColumn = GridColumnOf(column);
            if (gridColumn == null || !gridColumn.Visible) return;
            var sizeMode = ToAutoSizeMode(mode);
            if (sizeMode == DataGridViewAutoSizeColumnMode.NotSet) sizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            if (gridColumn.InheritedAutoSizeMode == DataGridViewAutoSizeColumnMode.Fill)
            {
                var width = gridColumn.GetPreferredWidth(sizeMode, true);
                gridColumn.MinimumWidth = Math.Max(gridColumn.MinimumWidth, Math.Min(width, 2000));
            }
            else grid.AutoResizeColumn(gridColumn.Index, sizeMode);
            syncing = true;
            column.Width = gridColumn.Width;
            syncing = false;
        }
    }
}
