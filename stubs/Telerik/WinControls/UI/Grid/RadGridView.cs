// Stand-in for Telerik UI for WinForms: the grid. The template holds the data, columns and the computed view;
// a DataGridView in virtual mode shows the view's rows (group, summary, filter and data rows), raises the
// Telerik-style formatting events with fresh elements and paints what the handlers set.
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
    public partial class RadGridView : RadControl
    {
        private readonly DataGridView grid;
        private readonly TextBox searchBox = new TextBox { Dock = DockStyle.Top, Visible = false };
        private readonly MasterGridViewTemplate template = new MasterGridViewTemplate();
        private readonly GridTableElement tableElement;
        private readonly RadGridViewElement gridViewElement;
        private readonly Dictionary<int, GridRowElement> rowElements = new Dictionary<int, GridRowElement>();
        private readonly Dictionary<long, GridCellElement> cellElements = new Dictionary<long, GridCellElement>();
        private GridViewRowInfo lastCurrentRow;
        private int updateCount;
        private bool syncing;
        private bool autoSizeRows;
        private bool showNoDataText = true;
        private int rowHeight = 24;

        public event GridViewCellEventHandler CellClick;
        public event GridViewCellEventHandler CellDoubleClick;
        public event GridViewCellEventHandler CellEndEdit;
        public event GridViewCellEventHandler CellBeginEdit;
        public event GridViewCellEventHandler CellEditorInitialized;
        public event GridViewCellEventHandler CellValueChanged;
        public event CellFormattingEventHandler CellFormatting;
        public event CellFormattingEventHandler ViewCellFormatting;
        public event RowFormattingEventHandler RowFormatting;
        public event RowFormattingEventHandler ViewRowFormatting;
        public event GroupSummaryEvaluateEventHandler GroupSummaryEvaluate;
        public event ContextMenuOpeningEventHandler ContextMenuOpening;
        public event GridViewCollectionChangedEventHandler GroupByChanged;
        public event GridViewCollectionChangedEventHandler SortChanged;
        public event PrintCellFormattingEventHandler PrintCellFormatting;
        public event CurrentRowChangedEventHandler CurrentRowChanged;
        public event EventHandler SelectionChanged;
        public event EventHandler ValueChanged;
        public event EventHandler DataBindingComplete;

        public RadGridView()
        {
            grid = new DataGridView
            {
                VirtualMode = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                MultiSelect = false,
                BackgroundColor = SystemColors.Window,
                BorderStyle = BorderStyle.None,
                EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2,
                ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing,
                ColumnHeadersHeight = 28,
            };
            grid.RowTemplate.Height = rowHeight;
            HostedControl = grid;
            Controls.Add(searchBox);
            template.Owner = this;
            tableElement = new GridTableElement(this);
            gridViewElement = new RadGridViewElement(tableElement, this);
            RootElement.Children.Add(gridViewElement);
            gridViewElement.Children.Add(tableElement);
            searchBox.TextChanged += (s, e) => template.SearchText = searchBox.Text;
            grid.CellValueNeeded += OnCellValueNeeded;
            grid.CellValuePushed += OnCellValuePushed;
            grid.CellFormatting += OnCellFormatting;
            grid.CellPainting += OnCellPainting;
            grid.RowPrePaint += OnRowPrePaint;
            grid.RowPostPaint += OnRowPostPaint;
            grid.CellClick += OnGridCellClick;
            grid.CellDoubleClick += (s, e) => RaiseClickEvent(CellDoubleClick, e.RowIndex, e.ColumnIndex);
            grid.CellBeginEdit += OnGridCellBeginEdit;
            grid.CellEndEdit += (s, e) => RaiseCellEvent(CellEndEdit, e.RowIndex, e.ColumnIndex, null);
            grid.CellMouseClick += OnGridCellMouseClick;
            grid.ColumnHeaderMouseClick += OnColumnHeaderMouseClick;
            grid.CurrentCellChanged += (s, e) => OnCurrentCellChanged();
            grid.SelectionChanged += (s, e) => { if (!syncing) SelectionChanged?.Invoke(this, EventArgs.Empty); };
            grid.EditingControlShowing += OnEditingControlShowing;
            grid.CurrentCellDirtyStateChanged += (s, e) => { if (grid.IsCurrentCellDirty) ValueChanged?.Invoke(grid.EditingControl ?? (object)this, EventArgs.Empty); };
            grid.ColumnWidthChanged += (s, e) => { if (!syncing && e.Column.Tag is GridViewColumn c) { syncing = true; c.Width = e.Column.Width; syncing = false; } };
            grid.Paint += (s, e) => OnGridPaint(e);
            grid.KeyDown += OnGridKeyDown;
            // Data errors are dropped here without any event, while Telerik's RadGridView raises
            // its DataError event for them.
            grid.DataError += (s, e) => e.ThrowException = false;
            ApplySettings();
        }

        // ---- object model ----
        public MasterGridViewTemplate MasterTemplate => template;
        public GridViewInfo MasterView => template.MasterView;
        public GridViewColumnCollection Columns => template.Columns;
        public GridViewRowCollection Rows => template.Rows;
        public GroupDescriptorCollection GroupDescriptors => template.GroupDescriptors;
        public DataGroupCollection Groups => template.Groups;
        public GridViewSummaryRowItemCollection SummaryRowsTop => template.SummaryRowsTop;
        public GridTableElement TableElement => tableElement;
        public RadGridViewElement GridViewElement => gridViewElement;
        public ComponentXmlSerializationInfo XmlSerializationInfo { get; set; } = new ComponentXmlSerializationInfo();
        public int RowCount => template.RowCount;
        public int ColumnCount => template.ColumnCount;

        public object DataSource
        {
            get => template.DataSource;
            set
            {
                template.DataSource = value;
                DataBindingComplete?.Invoke(this, EventArgs.Empty);
            }
        }

        public bool AllowAddNewRow { get => template.AllowAddNewRow; set => template.AllowAddNewRow = value; }
        public bool AllowDeleteRow { get => template.AllowDeleteRow; set => template.AllowDeleteRow = value; }
        public bool AllowEditRow { get => template.AllowEditRow; set => template.AllowEditRow = value; }
        public bool AllowColumnChooser { get => template.AllowColumnChooser; set => template.AllowColumnChooser = value; }
        public bool AllowRowResize { get => template.AllowRowResize; set => template.AllowRowResize = value; }
        public bool AllowSearchRow { get => template.AllowSearchRow; set => template.AllowSearchRow = value; }
        public bool EnableFiltering { get => template.EnableFiltering; set => template.EnableFiltering = value; }
        public bool EnableGrouping { get => template.EnableGrouping; set => template.EnableGrouping = value; }
        public bool EnableSorting { get => template.EnableSorting; set => template.EnableSorting = value; }
        public bool EnableAlternatingRowColor { get => template.EnableAlternatingRowColor; set => template.EnableAlternatingRowColor = value; }
        public bool ShowFilteringRow { get => template.ShowFilteringRow; set => template.ShowFilteringRow = value; }
        public bool ShowGroupedColumns { get => template.ShowGroupedColumns; set => template.ShowGroupedColumns = value; }
        public bool ShowRowHeaderColumn { get => template.ShowRowHeaderColumn; set => template.ShowRowHeaderColumn = value; }
        public bool MultiSelect { get => template.MultiSelect; set => template.MultiSelect = value; }
        public bool EnablePaging { get => template.EnablePaging; set => template.EnablePaging = value; }
        public GridViewAutoSizeColumnsMode AutoSizeColumnsMode { get => template.AutoSizeColumnsMode; set => template.AutoSizeColumnsMode = value; }
        public bool HideSelection { get; set; }

        public bool AutoSizeRows
        {
            get => autoSizeRows;
            set { autoSizeRows = value; ApplySettings(); }
        }

        public bool ShowNoDataText
        {
            get => showNoDataText;
            set { showNoDataText = value; grid.Invalidate(); }
        }

        public int RowHeight
        {
            get => rowHeight;
            set { rowHeight = value; grid.RowTemplate.Height = value; OnViewChanged(); }
        }

        // ---- the DataGridView side ----
        internal void BeginUpdate() => updateCount++;

        internal void EndUpdate()
        {
            if (updateCount > 0) updateCount--;
            if (updateCount == 0) OnViewChanged();
        }

        private List<GridViewRowInfo> display = new List<GridViewRowInfo>();

        private bool FilterRowShown => template.EnableFiltering && template.ShowFilteringRow;

        internal GridViewRowInfo RowAt(int index) => index >= 0 && index < display.Count ? display[index] : null;

        private Dictionary<GridViewRowInfo, int> displayIndex = new Dictionary<GridViewRowInfo, int>();

        private int IndexOfRow(GridViewRowInfo row) => row != null && displayIndex.TryGetValue(row, out var index) ? index : -1;

        private GridViewColumn ColumnAt(int index) => index >= 0 && index < grid.Columns.Count ? grid.Columns[index].Tag as GridViewColumn : null;

        private DataGridViewColumn GridColumnOf(GridViewColumn column)
        {
            foreach (DataGridViewColumn c in grid.Columns) if (c.Tag == column) return c;
            return null;
        }

        /// <summary>Applies the template's flags to the DataGridView.</summary>
        internal void ApplySettings()
        {
            if (grid == null) return;
            grid.MultiSelect = template.MultiSelect;
            grid.AllowUserToResizeRows = template.AllowRowResize;
            grid.AllowUserToResizeColumns = template.AllowColumnResize;
            grid.AllowUserToOrderColumns = template.AllowColumnReorder;
            grid.RowHeadersVisible = template.ShowRowHeaderColumn;
            grid.ColumnHeadersVisible = template.ShowColumnHeaders;
            grid.AutoSizeColumnsMode = template.AutoSizeColumnsMode == GridViewAutoSizeColumnsMode.Fill ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            grid.AutoSizeRowsMode = autoSizeRows ? DataGridViewAutoSizeRowsMode.AllCells : DataGridViewAutoSizeRowsMode.None;
            grid.AlternatingRowsDefaultCellStyle.BackColor = template.EnableAlternatingRowColor ? Color.FromArgb(241, 245, 250) : Color.Empty;
            searchBox.Visible = template.AllowSearchRow;
            if (display.Count > 0 && (display[0] is GridViewFilteringRowInfo) != FilterRowShown) OnViewChanged();
        }

        /// <summary>Makes one DataGridView column per grid column.</summary>
        internal void OnColumnsChanged()
        {
            syncing = true;
            grid.CancelEdit();
            grid.Columns.Clear();
            foreach (var column in template.Columns)
            {
                DataGridViewColumn gridColumn = column is GridViewCheckBoxColumn ? new DataGridViewCheckBoxColumn() : (DataGridViewColumn)new DataGridViewTextBoxColumn();
                gridColumn.Tag = column;
                gridColumn.Name = column.Name;
                gridColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
                grid.Columns.Add(gridColumn);
                ApplyColumn(column, gridColumn);
            }
            syncing = false;
            OnViewChanged();
        }

        private void ApplyColumn(GridViewColumn column, DataGridViewColumn gridColumn)
        {
            gridColumn.HeaderText = HtmlText.ToPlain(column.HeaderText);
            gridColumn.Visible = column.IsVisible && (template.ShowGroupedColumns || !column.IsGrouped);
            gridColumn.Width = Math.Max(column.MinWidth, column.Width);
            gridColumn.MinimumWidth = Math.Max(2, column.MinWidth);
            gridColumn.DefaultCellStyle.Alignment = ToCellAlignment(column.TextAlignment);
            gridColumn.HeaderCell.Style.Alignment = ToCellAlignment(column.HeaderTextAlignment);
            gridColumn.DefaultCellStyle.WrapMode = column.WrapText || (column as GridViewTextBoxColumn)?.Multiline == true ? DataGridViewTriState.True : DataGridViewTriState.NotSet;
            gridColumn.AutoSizeMode = ToAutoSizeMode(column.AutoSizeMode);
            gridColumn.HeaderCell.SortGlyphDirection = column.SortOrder == RadSortOrder.Ascending ? SortOrder.Ascending : column.SortOrder == RadSortOrder.Descending ? SortOrder.Descending : SortOrder.None;
        }

        internal void OnColumnChanged(GridViewColumn column, string propertyName)
        {
            if (syncing) return;
            var gridColumn = GridColumnOf(column);
            if (gridColumn == null) return;
            syncing = true;
            ApplyColumn(column, gridColumn);
            syncing = false;
            grid.InvalidateColumn(gridColumn.Index);
        }

        private static DataGridViewContentAlignment ToCellAlignment(ContentAlignment alignment) => (DataGridViewContentAlignment)(int)alignment;

        private static DataGridViewAutoSizeColumnMode ToAutoSizeMode(BestFitColumnMode mode)
        {
            switch (mode)
            {
                case BestFitColumnMode.DisplayedCells: return DataGridViewAutoSizeColumnMode.DisplayedCells;
                case BestFitColumnMode.DisplayedDataCells: return DataGridViewAutoSizeColumnMode.DisplayedCellsExceptHeader;
                case BestFitColumnMode.HeaderCells: return DataGridViewAutoSizeColumnMode.ColumnHeader;
                case BestFitColumnMode.AllCells: return DataGridViewAutoSizeColumnMode.AllCells;
                default: return DataGridViewAutoSizeColumnMode.NotSet;
            }
        }

        /// <summary>Shows the template's view again, keeping the current row when it is still shown.</summary>
        internal void OnViewChanged()
        {
            if (grid == null || updateCount > 0) return;
            var current = CurrentRow;
            syncing = true;
            grid.CancelEdit();
            var rows = new List<GridViewRowInfo>();
            if (FilterRowShown) rows.Add(template.MasterView.TableFilteringRow);
            rows.AddRange(template.DisplayRows);
            display = rows;
            displayIndex = new Dictionary<GridViewRowInfo, int>();
            for (var i = 0; i < rows.Count; i++) displayIndex[rows[i]] = i;
            rowElements.Clear();
            cellElements.Clear();
            grid.Rows.Clear();
            if (grid.Columns.Count > 0) grid.RowCount = display.Count;
            else
            {
                display = new List<GridViewRowInfo>();
                displayIndex.Clear();
            }
            for (var i = 0; i < display.Count; i++)
            {
                var row = display[i];
                if (row.Height > 0) grid.Rows[i].Height = row.Height;
                if (row is GridViewFilteringRowInfo || row is GridViewGroupRowInfo || row is GridViewSummaryRowInfo) grid.Rows[i].ReadOnly = row is GridViewSummaryRowInfo || row is GridViewGroupRowInfo;
            }
            foreach (DataGridViewColumn column in grid.Columns)
                if (column.Tag is GridViewColumn c) column.HeaderCell.SortGlyphDirection = c.SortOrder == RadSortOrder.Ascending ? SortOrder.Ascending : c.SortOrder == RadSortOrder.Descending ? SortOrder.Descending : SortOrder.None;
            grid.ClearSelection();
            var index = IndexOfRow(current);
            if (index >= 0) SetCurrentIndex(index);
            else if (grid.CurrentCell != null) grid.CurrentCell = null;
            syncing = false;
            if (CurrentRow != lastCurrentRow) OnCurrentCellChanged();
            grid.Invalidate();
        }

        internal void EndEditSilently()
        {
            if (grid.IsCurrentCellInEditMode) grid.CancelEdit();
        }

        private void OnCellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            var row = RowAt(e.RowIndex);
            var column = ColumnAt(e.ColumnIndex);
            if (row == null || column == null || row is GridViewGroupRowInfo) return;
            var value = row.GetValue(column);
            if (column is GridViewCheckBoxColumn) e.Value = value is bool ? value : false;
            else if (row is GridViewDataRowInfo && column is GridViewDataColumn data) e.Value = data.FormatValue(value);
            else e.Value = value;
        }

        private void OnCellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            var row = RowAt(e.RowIndex);
            var column = ColumnAt(e.ColumnIndex);
            if (row == null || column == null) return;
            if (row is GridViewFilteringRowInfo)
            {
                BeginInvoke((MethodInvoker)(() => row.SetValue(column, e.Value)));
                return;
            }
            row.SetValue(column, e.Value);
            RaiseCellEvent(CellValueChanged, e.RowIndex, e.ColumnIndex, null);
        }

        // ---- formatting ----
        private GridRowElement RowElementAt(int index)
        {
            if (rowElements.TryGetValue(index, out var element)) return element;
            return FormatRow(index);
        }

        /// <summary>
        /// A new row element is built on every call, so styles a RowFormatting handler sets never
        /// carry over to another row, while Telerik reuses row elements as it scrolls and keeps
        /// such values until a handler resets them.
        /// </summary>
        private GridRowElement FormatRow(int index)
        {
            var row = RowAt(index);
            GridRowElement element;
            if (row is GridViewGroupRowInfo) element = new GridGroupHeaderRowElement();
            else if (row is GridViewFilteringRowInfo) element = new GridFilterRowElement();
            else if (row is GridViewSummaryRowInfo) element = new GridSummaryRowElement();
            else element = new GridDataRowElement();
            var bounds = grid.GetRowDisplayRectangle(index, false);
            element.Attach(row, bounds, index >= 0 && grid.CurrentCell != null && grid.CurrentCell.RowIndex == index, index >= 0 && index < grid.RowCount && grid.Rows.SharedRow(index).State.HasFlag(DataGridViewElementStates.Selected));
            element.IsOdd = index % 2 == 1;
            element.TableElement = tableElement;
            element.GridViewElement = gridViewElement;
            element.Font = Font;
            element.ForeColor = ForeColor;
            var args = new RowFormattingEventArgs(element);
            if (row is GridViewDataRowInfo) RowFormatting?.Invoke(this, args);
            ViewRowFormatting?.Invoke(this, args);
            rowElements[index] = element;
            for (var c = 0; c < grid.Columns.Count; c++) cellElements.Remove(((long)index << 16) + c);
            return element;
        }

        /// <summary>
        /// A new cell element is built on every call, so styles a CellFormatting handler sets never
        /// carry over to another cell, while Telerik reuses cell elements and keeps such values
        /// until a handler resets them.
        /// </summary>
        private GridCellElement FormatCell(int rowIndex, int columnIndex, string text)
        {
            var row = rowIndex < 0 ? (GridViewRowInfo)template.MasterView.TableHeaderRow : RowAt(rowIndex);
            var column = ColumnAt(columnIndex);
            GridRowElement rowElement;
            if (rowIndex < 0)
            {
                rowElement = new GridTableHeaderRowElement();
                rowElement.Attach(row, new Rectangle(0, 0, grid.Width, grid.ColumnHeadersHeight), false, false);
            }
            else rowElement = RowElementAt(rowIndex);
            GridCellElement cell;
            if (rowIndex < 0) cell = new GridHeaderCellElement(column, rowElement);
            else if (row is GridViewFilteringRowInfo) cell = new GridFilterCellElement(column, rowElement);
            else if (row is GridViewGroupRowInfo) cell = new GridGroupContentCellElement(column, rowElement);
            else if (row is GridViewSummaryRowInfo) cell = new GridSummaryCellElement(column, rowElement);
            else cell = new GridDataCellElement(column, rowElement);
            cell.TableElement = tableElement;
            cell.GridViewElement = gridViewElement;
            cell.Value = row != null && column != null ? row.GetValue(column) : null;
            cell.Text = text ?? "";
            cell.IsCurrent = grid.CurrentCell != null && grid.CurrentCell.RowIndex == rowIndex && grid.CurrentCell.ColumnIndex == columnIndex;
            cell.IsSelected = rowElement.IsSelected;
            if (column != null) cell.TextAlignment = column.TextAlignment;
            var args = new CellFormattingEventArgs(cell);
            if (row is GridViewDataRowInfo) CellFormatting?.Invoke(this, args);
            ViewCellFormatting?.Invoke(this, args);
            if (rowIndex >= 0 && columnIndex >= 0) cellElements[((long)rowIndex << 16) + columnIndex] = cell;
            return cell;
        }

        /// <summary>Copies what the handlers set on the row and cell elements into the cell's style.</summary>
        private static void ApplyStyle(GridRowElement row, GridCellElement cell, DataGridViewCellStyle style)
        {
            if (row != null && row.DrawFill && row.IsLocalValueSet(VisualElement.BackColorProperty))
            {
                style.BackColor = row.BackColor;
                style.SelectionBackColor = row.BackColor;
                style.SelectionForeColor = style.ForeColor;
            }
            if (row != null && row.IsLocalValueSet(VisualElement.ForeColorProperty)) style.ForeColor = style.SelectionForeColor = row.ForeColor;
            if (row != null && row.IsLocalValueSet(VisualElement.FontProperty)) style.Font = row.Font;
            if (cell == null) return;
            if (cell.IsLocalValueSet(VisualElement.FontProperty)) style.Font = cell.Font;
            if (cell.IsLocalValueSet(VisualElement.ForeColorProperty)) style.ForeColor = style.SelectionForeColor = cell.ForeColor;
            if (cell.IsLocalValueSet(VisualElement.BackColorProperty) && cell.DrawFill)
            {
                style.BackColor = cell.BackColor;
                style.SelectionBackColor = cell.BackColor;
                style.SelectionForeColor = style.ForeColor;
            }
            if (cell.IsLocalValueSet(LightVisualElement.TextAlignmentProperty)) style.Alignment = ToCellAlignment(cell.TextAlignment);
        }

        private void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            var row = RowAt(e.RowIndex);
            if (row == null || row is GridViewGroupRowInfo) return;
            var cell = FormatCell(e.RowIndex, e.ColumnIndex, Convert.ToString(e.Value));
            ApplyStyle(RowElementAt(e.RowIndex), cell, e.CellStyle);
            if (!(ColumnAt(e.ColumnIndex) is GridViewCheckBoxColumn) && cell.Text != Convert.ToString(e.Value))
            {
                e.Value = HtmlText.ToPlain(cell.Text);
                e.FormattingApplied = true;
            }
            if (row is GridViewSummaryRowInfo) e.CellStyle.BackColor = e.CellStyle.SelectionBackColor = SystemColors.Control;
        }

        private void OnRowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            if (updateCount > 0) return;
            var element = FormatRow(e.RowIndex);
            if (!(element.RowInfo is GridViewGroupRowInfo groupRow)) return;
            PaintGroupRow(e.Graphics, e.RowBounds, e.RowIndex, groupRow);
            e.Handled = true;
        }

        /// <summary>A group row: expander, then the header text (html runs) across the whole row.</summary>
        private void PaintGroupRow(Graphics graphics, Rectangle bounds, int rowIndex, GridViewGroupRowInfo groupRow)
        {
            var cell = FormatCell(rowIndex, FirstVisibleColumn(), groupRow.HeaderText);
            var rowElement = RowElementAt(rowIndex);
            var back = cell.IsLocalValueSet(VisualElement.BackColorProperty) && cell.DrawFill ? cell.BackColor
                : rowElement.IsLocalValueSet(VisualElement.BackColorProperty) && rowElement.DrawFill ? rowElement.BackColor : SystemColors.Control;
            var selected = grid.Rows.SharedRow(rowIndex).State.HasFlag(DataGridViewElementStates.Selected);
            using (var brush = new SolidBrush(back)) graphics.FillRectangle(brush, bounds);
            var indent = (groupRow.Group?.Level ?? 0) * 16 + (grid.RowHeadersVisible ? grid.RowHeadersWidth : 0) - grid.HorizontalScrollingOffset;
            var box = new Rectangle(bounds.X + indent + 4, bounds.Y + (bounds.Height - 9) / 2, 9, 9);
            graphics.DrawRectangle(SystemPens.ControlDark, box);
            graphics.DrawLine(SystemPens.ControlText, box.X + 2, box.Y + 4, box.X + 6, box.Y + 4);
            if (!groupRow.IsExpanded) graphics.DrawLine(SystemPens.ControlText, box.X + 4, box.Y + 2, box.X + 4, box.Y + 6);
            var textBounds = new Rectangle(box.Right + 6, bounds.Y, bounds.Width - box.Right - 6, bounds.Height);
            var font = cell.IsLocalValueSet(VisualElement.FontProperty) ? cell.Font : Font;
            var fore = cell.IsLocalValueSet(VisualElement.ForeColorProperty) ? cell.ForeColor : SystemColors.ControlText;
            if (cell.EnableHtmlTextRendering && HtmlText.IsHtml(cell.Text)) HtmlText.Draw(graphics, cell.Text, font, fore, textBounds, true);
            else TextRenderer.DrawText(graphics, cell.Text, font, textBounds, fore, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.NoPrefix);
            graphics.DrawLine(selected ? SystemPens.Highlight : SystemPens.ControlDark, bounds.Left, bounds.Bottom - 1, bounds.Right, bounds.Bottom - 1);
        }

        private int FirstVisibleColumn()
        {
            var first = grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).FirstOrDefault();
            return first?.Index ?? -1;
        }

        private void OnRowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            if (!rowElements.TryGetValue(e.RowIndex, out var element)) return;
            if (!(element.DrawBorder || element.IsLocalValueSet(LightVisualElement.BorderColorProperty)) || element.BorderColor.A == 0) return;
            var bounds = e.RowBounds;
            using (var pen = new Pen(element.BorderColor)) e.Graphics.DrawRectangle(pen, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
        }

        private void OnCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.ColumnIndex < 0) return;
            GridCellElement cell;
            if (e.RowIndex < 0)
            {
                cell = FormatCell(-1, e.ColumnIndex, Convert.ToString(e.FormattedValue));
                ApplyStyle(null, cell, e.CellStyle);
                var header = ColumnAt(e.ColumnIndex)?.HeaderText ?? "";
                if (HtmlText.IsHtml(header) || cell.Text != Convert.ToString(e.FormattedValue))
                {
                    e.PaintBackground(e.ClipBounds, false);
                    var text = cell.Text != Convert.ToString(e.FormattedValue) ? cell.Text : header;
                    if (HtmlText.IsHtml(text)) HtmlText.Draw(e.Graphics, text, e.CellStyle.Font, e.CellStyle.ForeColor, Rectangle.Inflate(e.CellBounds, -4, 0), true);
                    else TextRenderer.DrawText(e.Graphics, text, e.CellStyle.Font, e.CellBounds, e.CellStyle.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);
                    e.Handled = true;
                }
                return;
            }
            var row = RowAt(e.RowIndex);
            if (row == null || row is GridViewGroupRowInfo) return;
            if (!cellElements.TryGetValue(((long)e.RowIndex << 16) + e.ColumnIndex, out cell)) cell = FormatCell(e.RowIndex, e.ColumnIndex, Convert.ToString(e.FormattedValue));
            var drawBorder = cell.DrawBorder || cell.IsLocalValueSet(LightVisualElement.BorderColorProperty);
            if (row is GridViewFilteringRowInfo || (drawBorder && cell.BorderColor.A > 0))
            {
                e.Paint(e.ClipBounds, DataGridViewPaintParts.All);
                if (row is GridViewFilteringRowInfo)
                {
                    var op = ((GridFilterCellElement)cell).FilterOperatorText;
                    // The filter operator text is always drawn as "Contains:" here, while Telerik
                    // shows the filter operator chosen for the column.
                    TextRenderer.DrawText(e.Graphics, "Contains:", Font, e.CellBounds, op.IsLocalValueSet(VisualElement.ForeColorProperty) ? op.ForeColor : SystemColors.GrayText, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
                }
                if (drawBorder && cell.BorderColor.A > 0)
                    using (var pen = new Pen(cell.BorderColor)) e.Graphics.DrawRectangle(pen, e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width - 1, e.CellBounds.Height - 1);
                e.Handled = true;
            }
        }

        private void OnGridPaint(PaintEventArgs e)
        {
            if (showNoDataText && template.DisplayRows.Count == 0 && template.Columns.Count > 0)
            {
                var text = string.IsNullOrEmpty(tableElement.Text) ? "No data to display" : tableElement.Text;
                var top = grid.ColumnHeadersVisible ? grid.ColumnHeadersHeight : 0;
                TextRenderer.DrawText(e.Graphics, text, Font, new Rectangle(0, top, grid.Width, 30), SystemColors.GrayText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
            OnPaint(e);
        }

        internal void OnGroupSummaryEvaluate(GroupSummaryEvaluationEventArgs e) => GroupSummaryEvaluate?.Invoke(this, e);

        internal void InvalidateRow(GridViewRowInfo row)
        {
            var index = IndexOfRow(row);
            if (index >= 0) grid.InvalidateRow(index);
        }

        internal void AutoSizeRow(GridViewRowInfo row)
        {
            var index = IndexOfRow(row);
            if (index >= 0) grid.AutoResizeRow(index, DataGridViewAutoSizeRowMode.AllCells);
        }

        internal void ApplyMinRowHeight(GridViewRowInfo row, int height)
        {
            var index = IndexOfRow(row);
            if (index >= 0 && height > 0) grid.Rows[index].MinimumHeight = Math.Min(height, 65535);
        }

        /// <summary>Only the filter row is edited when editing is off, the grid or the column is read-only.</summary>
        private void OnGridCellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            var row = RowAt(e.RowIndex);
            var column = ColumnAt(e.ColumnIndex);
            if (row is GridViewFilteringRowInfo) return;
            if (row == null || column == null || !(row is GridViewDataRowInfo) || template.ReadOnly || !template.AllowEditRow || column.ReadOnly)
            {
                e.Cancel = true;
                return;
            }
            activeEditor = column is GridViewCheckBoxColumn ? new RadCheckBoxEditor() : null;
            RaiseCellEvent(CellBeginEdit, e.RowIndex, e.ColumnIndex, null);
        }

        internal void ApplyRowHeight(GridViewRowInfo row, int height)
        {
            var index = IndexOfRow(row);
            if (index < 0 || height <= 0 || grid.Rows[index].Height == height || !IsHandleCreated) return;
            BeginInvoke((MethodInvoker)(() => { if (index < grid.RowCount) grid.Rows[index].Height = height; }));
        }

        internal void ApplyHeaderHeight(int height)
        {
            if (height > grid.ColumnHeadersHeight) grid.ColumnHeadersHeight = height;
        }

        internal IList<GridRowElement> GetVisualRows()
        {
            var rows = new List<GridRowElement>();
            var first = grid.FirstDisplayedScrollingRowIndex;
            if (first < 0) return rows;
            for (var i = first; i < display.Count; i++)
            {
                var bounds = grid.GetRowDisplayRectangle(i, true);
                if (bounds.Height == 0) break;
                rows.Add(RowElementAt(i));
            }
            return rows;
        }
    }
}
