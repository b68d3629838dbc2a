// Stand-in for Telerik UI for WinForms: the grid's rows and cells. A data row wraps one item of the bound
// list (or holds its own values); group, header, filter and summary rows belong to the view.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using Telerik.WinControls.Data;

namespace Telerik.WinControls.UI
{
    public partial class GridViewRowInfo : INotifyPropertyChanged
    {
        private GridViewCellInfoCollection cells;
        private bool isExpanded;
        internal readonly Dictionary<GridViewColumn, object> UnboundValues = new Dictionary<GridViewColumn, object>();

        public GridViewRowInfo(GridViewInfo viewInfo)
        {
            ViewInfo = viewInfo;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public GridViewInfo ViewInfo { get; internal set; }
        public GridViewTemplate ViewTemplate => ViewInfo?.ViewTemplate;
        public object DataBoundItem { get; internal set; }
        public GridViewRowInfo Parent { get; internal set; }
        public int Height { get; set; } = -1;

        /// <summary>The data group that shows this row (for a group row, its own group).</summary>
        public virtual DataGroup Group { get; internal set; }

        public GridViewCellInfoCollection Cells => cells ?? (cells = new GridViewCellInfoCollection(this));

        /// <summary>The position in the template's Rows; -1 for rows of the view only.</summary>
        public virtual int Index => ViewTemplate?.Rows.IndexOf(this) ?? -1;

        internal RadGridView Grid => ViewTemplate?.Owner;

        public bool IsCurrent
        {
            get => Grid != null && Grid.CurrentRow == this;
            set
            {
                var grid = Grid;
                if (grid == null) return;
                if (value) grid.CurrentRow = this;
                else if (grid.CurrentRow == this) grid.CurrentRow = null;
            }
        }

        public bool IsSelected
        {
            get => Grid?.IsRowSelected(this) ?? false;
            set => Grid?.SelectRow(this, value);
        }

        public virtual bool IsExpanded
        {
            get => isExpanded;
            set
            {
                if (isExpanded == value) return;
                isExpanded = value;
                OnPropertyChanged(nameof(IsExpanded));
                ViewTemplate?.OnExpandedChanged(this);
            }
        }

        /// <summary>False when a filter hides the row.</summary>
        public bool IsVisible => ViewTemplate == null || ViewTemplate.IsRowShown(this);

        /// <summary>
        /// Only group rows override this, so data and hierarchy rows always answer false here,
        /// whereas in Telerik a hierarchy row whose child templates hold rows answers true.
        /// </summary>
        public virtual bool HasChildRows() => false;

        internal void SetExpandedSilently(bool value) => isExpanded = value;

        internal virtual object GetValue(GridViewColumn column)
        {
            var data = column as GridViewDataColumn;
            if (DataBoundItem != null && data != null)
            {
                var property = ViewTemplate?.FindProperty(data.FieldName);
                if (property != null) return property.GetValue(DataBoundItem);
            }
            return UnboundValues.TryGetValue(column, out var value) ? value : null;
        }

        internal virtual void SetValue(GridViewColumn column, object value)
        {
            var data = column as GridViewDataColumn;
            if (DataBoundItem != null && data != null)
            {
                var property = ViewTemplate?.FindProperty(data.FieldName);
                if (property != null && !property.IsReadOnly)
                {
                    property.SetValue(DataBoundItem, ConvertTo(value, property.PropertyType));
                    Grid?.InvalidateRow(this);
                    return;
                }
            }
            UnboundValues[column] = value;
            Grid?.InvalidateRow(this);
        }

        private static object ConvertTo(object value, Type type)
        {
            if (value == null || value is DBNull || type.IsInstanceOfType(value)) return value;
            var target = Nullable.GetUnderlyingType(type) ?? type;
            try { return Convert.ChangeType(value, target); }
            catch (Exception) { return value; }
        }

        protected void OnPropertyChanged(string propertyName) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    public partial class GridViewDataRowInfo : GridViewRowInfo
    {
        public GridViewDataRowInfo(GridViewInfo viewInfo) : base(viewInfo)
        {
        }
    }

    /// <summary>The header row of a group; its children are the sub-groups' rows or the data rows.</summary>
    public partial class GridViewGroupRowInfo : GridViewRowInfo
    {
        public GridViewGroupRowInfo(GridViewInfo viewInfo, DataGroup group) : base(viewInfo)
        {
            Group = group;
        }

        public override int Index => -1;

        /// <summary>The header text, as GroupSummaryEvaluate formats it.</summary>
        public string HeaderText => ViewTemplate?.GetGroupHeaderText(this) ?? Convert.ToString(Group?.Key);

        public GridViewChildRowCollection ChildRows
        {
            get
            {
                var rows = new List<GridViewRowInfo>();
                if (Group != null)
                {
                    if (Group.Groups.Count > 0) rows.AddRange(Group.Groups.Select(g => (GridViewRowInfo)((DataGroup)g).GroupRow));
                    else rows.AddRange(Group.Items);
                }
                return new GridViewChildRowCollection(rows);
            }
        }

        public override bool HasChildRows() => Group != null && (Group.Groups.Count > 0 || Group.ItemCount > 0);

        internal override object GetValue(GridViewColumn column) => null;
    }

    public partial class GridViewTableHeaderRowInfo : GridViewRowInfo
    {
        private int minHeight;

        public GridViewTableHeaderRowInfo(GridViewInfo viewInfo) : base(viewInfo)
        {
        }

        public override int Index => -1;

        public new int MinHeight
        {
            get => minHeight;
            set
            {
                minHeight = value;
                Grid?.ApplyHeaderHeight(value);
            }
        }

        internal override object GetValue(GridViewColumn column) => column.HeaderText;
    }

    public partial class GridViewFilteringRowInfo : GridViewRowInfo
    {
        public GridViewFilteringRowInfo(GridViewInfo viewInfo) : base(viewInfo)
        {
        }

        public override int Index => -1;

        public new int Height
        {
            get => base.Height;
            set
            {
                base.Height = value;
                Grid?.ApplyRowHeight(this, value);
            }
        }

        internal override object GetValue(GridViewColumn column) => ViewTemplate?.GetFilterText(column);

        internal override void SetValue(GridViewColumn column, object value) => ViewTemplate?.SetFilterText(column, Convert.ToString(value));
    }

    public enum SystemRowPosition { Top, Bottom }

    /// <summary>A row of summaries (for a group, or for the whole grid).</summary>
    public partial class GridViewSummaryRowInfo : GridViewRowInfo
    {
        public GridViewSummaryRowInfo(GridViewInfo viewInfo, GridViewSummaryRowItem summaryRowItem, DataGroup group, SystemRowPosition position) : base(viewInfo)
        {
            SummaryRowItem = summaryRowItem;
            Group = group;
            RowPosition = position;
        }

        public GridViewSummaryRowItem SummaryRowItem { get; }
        public SystemRowPosition RowPosition { get; }
        public override int Index => -1;

        /// <summary>The formatted summary of a column over the group's rows (or all rows).</summary>
        public string GetSummary(GridViewDataColumn column)
        {
            var texts = new List<string>();
            foreach (var item in SummaryRowItem)
                if (string.Equals(item.Name, column.Name, StringComparison.OrdinalIgnoreCase))
                    texts.Add(item.Evaluate(Group != null ? ViewTemplate.DataRowsOf(Group) : ViewTemplate.FilteredRows, column));
            return string.Join(" ", texts);
        }

        internal override object GetValue(GridViewColumn column) => column is GridViewDataColumn data ? GetSummary(data) : null;

        internal override void SetValue(GridViewColumn column, object value)
        {
        }
    }

    public partial class GridViewHierarchyRowInfo : GridViewDataRowInfo
    {
        public GridViewHierarchyRowInfo(GridViewInfo viewInfo) : base(viewInfo)
        {
        }

        public GridViewInfo ActiveView { get; set; }
        /// <summary>
        /// Nothing here adds views to this list or sets ActiveView, unlike Telerik, where the grid
        /// fills a hierarchy row's views from the template's child templates.
        /// </summary>
        public IList<GridViewInfo> Views { get; } = new List<GridViewInfo>();
    }

    public partial class GridViewCellInfo
    {
        internal GridViewCellInfo(GridViewRowInfo row, GridViewColumn column)
        {
            RowInfo = row;
            ColumnInfo = column;
        }

        public GridViewRowInfo RowInfo { get; }
        public GridViewColumn ColumnInfo { get; }

        public object Value
        {
            get => RowInfo.GetValue(ColumnInfo);
            set => RowInfo.SetValue(ColumnInfo, value);
        }
    }

    /// <summary>The cells of a row, one per column of the template, found by index or by name (any case).</summary>
    public partial class GridViewCellInfoCollection : IEnumerable<GridViewCellInfo>
    {
        private readonly GridViewRowInfo row;
        private readonly Dictionary<GridViewColumn, GridViewCellInfo> cells = new Dictionary<GridViewColumn, GridViewCellInfo>();

        internal GridViewCellInfoCollection(GridViewRowInfo row)
        {
            this.row = row;
        }

        private IList<GridViewDataColumn> Columns => (IList<GridViewDataColumn>)row.ViewTemplate?.Columns ?? new GridViewDataColumn[0];

        public int Count => Columns.Count;

        public GridViewCellInfo this[int index] => this[Columns[index]];

        public GridViewCellInfo this[string name]
        {
            get
            {
                var column = row.ViewTemplate?.Columns[name];
                if (column == null) throw new ArgumentException("No column named " + name, nameof(name));
                return this[column];
            }
        }

        public GridViewCellInfo this[GridViewColumn column]
        {
            get
            {
                if (!cells.TryGetValue(column, out var cell)) cells[column] = cell = new GridViewCellInfo(row, column);
                return cell;
            }
        }

        public IEnumerator<GridViewCellInfo> GetEnumerator() => Columns.Select(c => this[c]).GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public partial class GridViewChildRowCollection : ReadOnlyCollection<GridViewRowInfo>
    {
        public GridViewChildRowCollection(IList<GridViewRowInfo> rows) : base(rows)
        {
        }
    }

    public partial class GridViewSelectedRowsCollection : ReadOnlyCollection<GridViewRowInfo>
    {
        public GridViewSelectedRowsCollection(IList<GridViewRowInfo> rows) : base(rows)
        {
        }

        public GridViewRowInfo[] ToArray() => this.ToList().ToArray();
    }

    /// <summary>The data rows of a template. Removing a bound row removes its item from the bound list.</summary>
    public partial class GridViewRowCollection : ObservableCollection<GridViewRowInfo>
    {
        private readonly GridViewTemplate owner;

        internal GridViewRowCollection(GridViewTemplate owner)
        {
            this.owner = owner;
        }

        internal bool Loading { get; set; }

        public new void Add(GridViewRowInfo row) => base.Add(row);

        protected override void RemoveItem(int index)
        {
            var row = this[index];
            if (!Loading && row.DataBoundItem != null) owner.RemoveBoundItem(row.DataBoundItem);
            base.RemoveItem(index);
        }

        protected override void OnCollectionChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            base.OnCollectionChanged(e);
            if (!Loading) owner.RefreshView();
        }
    }

    /// <summary>The view of a template: its header row, filter row and top-level rows in display order.</summary>
    public partial class GridViewInfo
    {
        public GridViewInfo(GridViewTemplate viewTemplate)
        {
            ViewTemplate = viewTemplate;
            TableHeaderRow = new GridViewTableHeaderRowInfo(this);
            TableFilteringRow = new GridViewFilteringRowInfo(this);
        }

        public GridViewTemplate ViewTemplate { get; }
        public GridViewTableHeaderRowInfo TableHeaderRow { get; }
        public GridViewFilteringRowInfo TableFilteringRow { get; }

        /// <summary>The top-level rows: group rows when grouped, else the shown data rows.</summary>
        public IList<GridViewRowInfo> Rows => ViewTemplate.TopLevelRows;

        public IList<GridViewSummaryRowInfo> SummaryRows => ViewTemplate.TopSummaryRows;
    }

    /// <summary>A group of the grid's rows with its header row.</summary>
    public partial class DataGroup : Group<GridViewRowInfo>
    {
        public DataGroup(object key, GridViewTemplate template) : base(key)
        {
            Template = template;
        }

        public GridViewTemplate Template { get; }
        public GridViewGroupRowInfo GroupRow { get; internal set; }
        public new DataGroupCollection Groups { get; } = new DataGroupCollection();
        public bool IsExpanded => GroupRow != null && GroupRow.IsExpanded;

        public void Expand() => Expand(false);

        public void Expand(bool expandChildren)
        {
            if (GroupRow != null) GroupRow.IsExpanded = true;
            if (expandChildren) foreach (var child in Groups) child.Expand(true);
        }
    }

    public partial class DataGroupCollection : GroupCollection<GridViewRowInfo>
    {
        public new DataGroup this[int index] => (DataGroup)base[index];

        public new IEnumerator<DataGroup> GetEnumerator()
        {
            foreach (var group in (IEnumerable<Group<GridViewRowInfo>>)this) yield return (DataGroup)group;
        }
    }
}
