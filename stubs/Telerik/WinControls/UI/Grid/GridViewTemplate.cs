// Stand-in for Telerik UI for WinForms: the grid's template. It binds the data source (lists, DataTables,
// binding sources), makes the columns and rows, and computes the view: filtered, sorted, grouped into
// DataGroups with header rows, with summary rows, flattened for display.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.Data;

namespace Telerik.WinControls.UI
{
    public partial class GridViewSummaryItem
    {
        public GridViewSummaryItem()
        {
        }

        public GridViewSummaryItem(string name, string formatString, GridAggregateFunction aggregate)
        {
            Name = name;
            FormatString = formatString;
            Aggregate = aggregate;
        }

        public string Name { get; set; }
        public string FormatString { get; set; } = "{0}";
        public GridAggregateFunction Aggregate { get; set; }

        /// <summary>The aggregate of the column over the rows, formatted.</summary>
        public virtual string Evaluate(IEnumerable<GridViewRowInfo> rows, GridViewColumn column)
        {
            var values = rows.Select(r => r.GetValue(column)).ToList();
            object result;
            var numbers = values.Where(v => v != null && !(v is DBNull)).Select(v => { try { return (double?)Convert.ToDouble(v); } catch (Exception) { return null; } }).Where(v => v.HasValue).Select(v => v.Value).ToList();
            switch (Aggregate)
            {
                case GridAggregateFunction.Count: result = values.Count; break;
                case GridAggregateFunction.Sum: result = numbers.Sum(); break;
                case GridAggregateFunction.Avg: result = numbers.Count > 0 ? numbers.Average() : 0d; break;
                case GridAggregateFunction.Max: result = numbers.Count > 0 ? numbers.Max() : (object)null; break;
                case GridAggregateFunction.Min: result = numbers.Count > 0 ? numbers.Min() : (object)null; break;
                case GridAggregateFunction.First: result = values.FirstOrDefault(); break;
                case GridAggregateFunction.Last: result = values.LastOrDefault(); break;
                default: result = null; break;
            }
            try { return string.Format(FormatString ?? "{0}", result); }
            catch (FormatException) { return Convert.ToString(result); }
        }
    }

    public partial class GridViewSummaryRowItem : Collection<GridViewSummaryItem>
    {
        public GridViewSummaryRowItem()
        {
        }
    }

    public partial class GridViewSummaryRowItemCollection : ObservableCollection<GridViewSummaryRowItem>
    {
    }

    public partial class GridViewTemplate : ISupportInitialize
    {
        private object dataSource;
        private PropertyDescriptorCollection properties;
        private IBindingList boundList;
        private readonly Dictionary<GridViewColumn, string> filterTexts = new Dictionary<GridViewColumn, string>();
        private string searchText = "";
        private List<GridViewRowInfo> filteredRows = new List<GridViewRowInfo>();
        private HashSet<GridViewRowInfo> filteredSet = new HashSet<GridViewRowInfo>();
        private List<GridViewRowInfo> topLevelRows = new List<GridViewRowInfo>();
        private List<GridViewSummaryRowInfo> topSummaryRows = new List<GridViewSummaryRowInfo>();
        private readonly Dictionary<GridViewGroupRowInfo, string> headerTexts = new Dictionary<GridViewGroupRowInfo, string>();
        private int updateCount;

        public GridViewTemplate()
        {
            Columns = new GridViewColumnCollection(this);
            Rows = new GridViewRowCollection(this);
            MasterView = new GridViewInfo(this);
            SortDescriptors.CollectionChanged += (s, e) => OnSortDescriptorsChanged(e);
            GroupDescriptors.CollectionChanged += (s, e) => OnGroupDescriptorsChanged(e);
            SummaryRowsTop.CollectionChanged += (s, e) => RefreshView();
            SummaryRowsBottom.CollectionChanged += (s, e) => RefreshView();
        }

        public RadGridView Owner { get; internal set; }
        public GridViewInfo MasterView { get; }
        public GridViewColumnCollection Columns { get; }
        public GridViewRowCollection Rows { get; }
        public SortDescriptorCollection SortDescriptors { get; } = new SortDescriptorCollection();
        public GroupDescriptorCollection GroupDescriptors { get; } = new GroupDescriptorCollection();
        public GridViewSummaryRowItemCollection SummaryRowsTop { get; } = new GridViewSummaryRowItemCollection();
        public GridViewSummaryRowItemCollection SummaryRowsBottom { get; } = new GridViewSummaryRowItemCollection();
        public DataGroupCollection Groups { get; } = new DataGroupCollection();
        public int RowCount => Rows.Count;
        public int ColumnCount => Columns.Count;

        // ---- settings: each change is applied to the grid ----
        private readonly Dictionary<string, object> settings = new Dictionary<string, object>();

        private T Get<T>(string name, T defaultValue) => settings.TryGetValue(name, out var value) ? (T)value : defaultValue;

        private void Set<T>(string name, T value)
        {
            settings[name] = value;
            Owner?.ApplySettings();
            if (name == nameof(ShowTotals) || name == nameof(ShowParentGroupSummaries)) RefreshView();
        }

        public bool AllowAddNewRow { get => Get(nameof(AllowAddNewRow), true); set => Set(nameof(AllowAddNewRow), value); }
        public bool AllowDeleteRow { get => Get(nameof(AllowDeleteRow), true); set => Set(nameof(AllowDeleteRow), value); }
        public bool AllowEditRow { get => Get(nameof(AllowEditRow), true); set => Set(nameof(AllowEditRow), value); }
        public bool AllowColumnChooser { get => Get(nameof(AllowColumnChooser), true); set => Set(nameof(AllowColumnChooser), value); }
        public bool AllowColumnReorder { get => Get(nameof(AllowColumnReorder), true); set => Set(nameof(AllowColumnReorder), value); }
        public bool AllowColumnResize { get => Get(nameof(AllowColumnResize), true); set => Set(nameof(AllowColumnResize), value); }
        public bool AllowRowResize { get => Get(nameof(AllowRowResize), true); set => Set(nameof(AllowRowResize), value); }
        public bool AllowCellContextMenu { get => Get(nameof(AllowCellContextMenu), true); set => Set(nameof(AllowCellContextMenu), value); }
        public bool AllowColumnHeaderContextMenu { get => Get(nameof(AllowColumnHeaderContextMenu), true); set => Set(nameof(AllowColumnHeaderContextMenu), value); }
        public bool AllowSearchRow { get => Get(nameof(AllowSearchRow), false); set => Set(nameof(AllowSearchRow), value); }
        public bool EnableFiltering { get => Get(nameof(EnableFiltering), false); set => Set(nameof(EnableFiltering), value); }
        public bool EnableGrouping { get => Get(nameof(EnableGrouping), true); set => Set(nameof(EnableGrouping), value); }
        public bool EnableSorting { get => Get(nameof(EnableSorting), true); set => Set(nameof(EnableSorting), value); }
        public bool EnableAlternatingRowColor { get => Get(nameof(EnableAlternatingRowColor), false); set => Set(nameof(EnableAlternatingRowColor), value); }
        public bool ShowFilteringRow { get => Get(nameof(ShowFilteringRow), true); set => Set(nameof(ShowFilteringRow), value); }
        public bool ShowHeaderCellButtons { get => Get(nameof(ShowHeaderCellButtons), false); set => Set(nameof(ShowHeaderCellButtons), value); }
        public bool ShowGroupedColumns { get => Get(nameof(ShowGroupedColumns), false); set => Set(nameof(ShowGroupedColumns), value); }
        public bool ShowTotals { get => Get(nameof(ShowTotals), false); set => Set(nameof(ShowTotals), value); }
        public bool ShowParentGroupSummaries { get => Get(nameof(ShowParentGroupSummaries), false); set => Set(nameof(ShowParentGroupSummaries), value); }
        public bool ShowRowHeaderColumn { get => Get(nameof(ShowRowHeaderColumn), true); set => Set(nameof(ShowRowHeaderColumn), value); }
        public bool ShowColumnHeaders { get => Get(nameof(ShowColumnHeaders), true); set => Set(nameof(ShowColumnHeaders), value); }
        public bool AutoExpandGroups { get => Get(nameof(AutoExpandGroups), false); set => Set(nameof(AutoExpandGroups), value); }
        public bool AutoGenerateColumns { get => Get(nameof(AutoGenerateColumns), true); set => Set(nameof(AutoGenerateColumns), value); }
        public bool MultiSelect { get => Get(nameof(MultiSelect), false); set => Set(nameof(MultiSelect), value); }
        public bool ReadOnly { get => Get(nameof(ReadOnly), false); set => Set(nameof(ReadOnly), value); }
        public GridViewAutoSizeColumnsMode AutoSizeColumnsMode { get => Get(nameof(AutoSizeColumnsMode), GridViewAutoSizeColumnsMode.None); set => Set(nameof(AutoSizeColumnsMode), value); }
        /// <summary>
        /// Stored only: RefreshView and Flatten never read it, so every filtered row is laid out,
        /// while in Telerik enabling paging shows one page of rows at a time.
        /// </summary>
        public bool EnablePaging { get; set; }
        public int PageIndex { get; private set; }

        /// <summary>
        /// Accepts any index, even a negative one or one past the last page, and always returns
        /// true, while Telerik's MoveToPage reports whether the move happened.
        /// </summary>
        public bool MoveToPage(int pageIndex)
        {
            PageIndex = pageIndex;
            return true;
        }

        public virtual void BeginInit() => updateCount++;

        public virtual void EndInit()
        {
            if (updateCount > 0) updateCount--;
            if (updateCount == 0) RefreshView();
        }

        public void Refresh()
        {
            RefreshView();
            Owner?.Invalidate(true);
        }

        // ---- binding ----
        public object DataSource
        {
            get => dataSource;
            set
            {
                dataSource = value is DBNull ? null : value;
                Bind(true);
            }
        }

        internal PropertyDescriptor FindProperty(string name)
        {
            if (properties == null || string.IsNullOrEmpty(name)) return null;
            return properties.Find(name, true);
        }

        private static Type ColumnTypeFor(Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (type == typeof(bool)) return typeof(GridViewCheckBoxColumn);
            if (type == typeof(DateTime)) return typeof(GridViewDateTimeColumn);
            if (typeof(Image).IsAssignableFrom(type)) return typeof(GridViewImageColumn);
            switch (Type.GetTypeCode(type))
            {
                case TypeCode.Byte: case TypeCode.SByte: case TypeCode.Int16: case TypeCode.UInt16: case TypeCode.Int32: case TypeCode.UInt32:
                case TypeCode.Int64: case TypeCode.UInt64: case TypeCode.Single: case TypeCode.Double: case TypeCode.Decimal:
                    return typeof(GridViewDecimalColumn);
            }
            return typeof(GridViewTextBoxColumn);
        }

        /// <summary>Reads the bound list into rows; a new source also makes the columns again.</summary>
        private void Bind(bool newSource)
        {
            if (boundList != null && newSource)
            {
                boundList.ListChanged -= OnListChanged;
                boundList = null;
            }
            Owner?.EndEditSilently();
            Rows.Loading = true;
            Rows.Clear();
            if (dataSource == null)
            {
                properties = null;
                if (newSource && AutoGenerateColumns) Columns.Clear();
                Rows.Loading = false;
                RefreshView();
                return;
            }
            var list = ListOf(dataSource);
            properties = PropertiesOf(list);
            if (newSource && AutoGenerateColumns)
            {
                updateCount++;
                Columns.Clear();
                foreach (PropertyDescriptor property in properties)
                {
                    if (!property.IsBrowsable) continue;
                    var column = (GridViewDataColumn)Activator.CreateInstance(ColumnTypeFor(property.PropertyType), property.Name);
                    column.HeaderText = property.DisplayName;
                    column.DataType = property.PropertyType;
                    column.ReadOnly = property.IsReadOnly;
                    Columns.Add(column);
                }
                updateCount--;
                OnColumnsChanged();
            }
            if (list != null)
                foreach (var item in list) Rows.Add(new GridViewDataRowInfo(MasterView) { DataBoundItem = item });
            Rows.Loading = false;
            if (newSource && list is IBindingList bindingList)
            {
                boundList = bindingList;
                boundList.ListChanged += OnListChanged;
            }
            RefreshView();
        }

        /// <summary>The list behind a data source (a DataTable's default view, a binding source's list, ...).</summary>
        internal static IEnumerable ListOf(object source)
        {
            if (source is IListSource listSource) return listSource.GetList();
            return source as IEnumerable;
        }

        /// <summary>The properties of the list's items: the typed list's, else those of the item type, else of the first item.</summary>
        private static PropertyDescriptorCollection PropertiesOf(IEnumerable list)
        {
            if (list is ITypedList typed) return typed.GetItemProperties(null);
            var itemType = list?.GetType().GetInterfaces().Concat(new[] { list.GetType() })
                .Where(t => t.IsGenericType && t.GetGenericTypeDefinition() == typeof(IEnumerable<>))
                .Select(t => t.GetGenericArguments()[0]).FirstOrDefault();
            if (itemType != null && itemType != typeof(object)) return TypeDescriptor.GetProperties(itemType);
            var first = list?.Cast<object>().FirstOrDefault();
            return first == null ? new PropertyDescriptorCollection(new PropertyDescriptor[0]) : TypeDescriptor.GetProperties(first);
        }

        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged) Owner?.Invalidate(true);
            else if (e.ListChangedType != ListChangedType.PropertyDescriptorAdded && e.ListChangedType != ListChangedType.PropertyDescriptorDeleted
                && e.ListChangedType != ListChangedType.PropertyDescriptorChanged) Bind(false);
        }

        internal void RemoveBoundItem(object item)
        {
            var list = ListOf(dataSource) as IList;
            if (list == null || list.IsReadOnly || list.IsFixedSize) return;
            if (boundList != null) boundList.ListChanged -= OnListChanged;
            if (item is System.Data.DataRowView view) view.Delete();
            else list.Remove(item);
            if (boundList != null) boundList.ListChanged += OnListChanged;
        }

        // ---- change notifications ----
        internal void OnColumnChanged(GridViewColumn column, string propertyName)
        {
            if (updateCount == 0) Owner?.OnColumnChanged(column, propertyName);
        }

        internal void OnColumnsChanged()
        {
            if (updateCount == 0) Owner?.OnColumnsChanged();
        }

        private void OnSortDescriptorsChanged(NotifyCollectionChangedEventArgs e)
        {
            RefreshView();
            Owner?.OnSortChanged(e);
        }

        private void OnGroupDescriptorsChanged(NotifyCollectionChangedEventArgs e)
        {
            foreach (var descriptor in GroupDescriptors) descriptor.Owner = this;
            RefreshView();
            Owner?.OnGroupByChanged(e);
        }

        internal void OnExpandedChanged(GridViewRowInfo row)
        {
            if (row is GridViewGroupRowInfo) Flatten();
        }

        // ---- filtering ----
        internal string GetFilterText(GridViewColumn column) => filterTexts.TryGetValue(column, out var text) ? text : "";

        internal void SetFilterText(GridViewColumn column, string text)
        {
            if (string.IsNullOrEmpty(text)) filterTexts.Remove(column);
            else filterTexts[column] = text;
            RefreshView();
        }

        internal string SearchText
        {
            get => searchText;
            set
            {
                searchText = value ?? "";
                RefreshView();
            }
        }

        private static bool Contains(string text, string part) => (text ?? "").IndexOf(part, StringComparison.OrdinalIgnoreCase) >= 0;

        private string TextOf(GridViewRowInfo row, GridViewColumn column)
        {
            var value = row.GetValue(column);
            return column is GridViewDataColumn data ? data.FormatValue(value) : Convert.ToString(value);
        }

        /// <summary>
        /// Each filter text must appear, in any case, somewhere in the cell's formatted text, and
        /// every filter must match. Telerik instead filters through FilterDescriptors, each
        /// comparing the cell value by the operator it names.
        /// </summary>
        private bool PassesFilters(GridViewRowInfo row)
        {
            if (EnableFiltering)
                foreach (var filter in filterTexts)
                    if (!Contains(TextOf(row, filter.Key), filter.Value)) return false;
            if (searchText.Length > 0 && !Columns.Where(c => c.IsVisible).Any(c => Contains(TextOf(row, c), searchText))) return false;
            return true;
        }

        // ---- the view ----
        internal IList<GridViewRowInfo> FilteredRows => filteredRows;
        internal IList<GridViewRowInfo> TopLevelRows => topLevelRows;
        internal IList<GridViewSummaryRowInfo> TopSummaryRows => topSummaryRows;

        /// <summary>The rows shown, top to bottom: summary, group and data rows.</summary>
        internal List<GridViewRowInfo> DisplayRows { get; private set; } = new List<GridViewRowInfo>();

        /// <summary>A data row is shown unless a filter hides it (a collapsed group does not hide it).</summary>
        internal bool IsRowShown(GridViewRowInfo row) => !(row is GridViewDataRowInfo) || filteredSet.Contains(row);

        internal IEnumerable<GridViewRowInfo> DataRowsOf(DataGroup group)
        {
            if (group.Groups.Count == 0) return group.Items;
            return group.Groups.Cast<DataGroup>().SelectMany(g => DataRowsOf(g));
        }

        private static int CompareValues(object a, object b)
        {
            if (a is DBNull) a = null;
            if (b is DBNull) b = null;
            if (a == null) return b == null ? 0 : -1;
            if (b == null) return 1;
            if (a.GetType() == b.GetType() && a is IComparable comparable) return comparable.CompareTo(b);
            try
            {
                if (a is IConvertible && b is IConvertible && !(a is string) && !(b is string))
                    return Convert.ToDouble(a).CompareTo(Convert.ToDouble(b));
            }
            catch (Exception) { }
            return string.Compare(Convert.ToString(a), Convert.ToString(b), StringComparison.CurrentCulture);
        }

        private object ValueOf(GridViewRowInfo row, string propertyName)
        {
            var column = Columns[propertyName];
            if (column != null) return row.GetValue(column);
            var property = FindProperty(propertyName);
            return property != null && row.DataBoundItem != null ? property.GetValue(row.DataBoundItem) : null;
        }

        private IEnumerable<GridViewRowInfo> Sort(IEnumerable<GridViewRowInfo> rows)
        {
            if (SortDescriptors.Count == 0) return rows;
            var list = rows.ToList();
            var order = list.Select((r, i) => new KeyValuePair<GridViewRowInfo, int>(r, i)).ToList();
            order.Sort((x, y) =>
            {
                foreach (var descriptor in SortDescriptors)
                {
                    var result = CompareValues(ValueOf(x.Key, descriptor.PropertyName), ValueOf(y.Key, descriptor.PropertyName));
                    if (result != 0) return descriptor.Direction == ListSortDirection.Ascending ? result : -result;
                }
                return x.Value.CompareTo(y.Value);
            });
            return order.Select(p => p.Key);
        }

        private string GroupKeyText(object key) => key is object[] parts ? string.Join(", ", parts.Select(p => Convert.ToString(p))) : Convert.ToString(key);

        /// <summary>Groups the rows by the descriptor of the level, then the next level inside each group.</summary>
        private void BuildGroups(DataGroupCollection target, DataGroup parent, IList<GridViewRowInfo> rows, int level, Dictionary<string, bool> expanded, string path)
        {
            var descriptor = GroupDescriptors[level];
            var names = descriptor.GroupNames.Select(n => n.PropertyName).ToList();
            var groups = new List<KeyValuePair<object, List<GridViewRowInfo>>>();
            var index = new Dictionary<string, int>();
            foreach (var row in rows)
            {
                var key = names.Count == 1 ? ValueOf(row, names[0]) : names.Select(n => ValueOf(row, n)).ToArray();
                var text = GroupKeyText(key);
                if (!index.TryGetValue(text, out var position))
                {
                    index[text] = position = groups.Count;
                    groups.Add(new KeyValuePair<object, List<GridViewRowInfo>>(key, new List<GridViewRowInfo>()));
                }
                groups[position].Value.Add(row);
            }
            groups.Sort((x, y) =>
            {
                for (var i = 0; i < names.Count; i++)
                {
                    var a = names.Count == 1 ? x.Key : ((object[])x.Key)[i];
                    var b = names.Count == 1 ? y.Key : ((object[])y.Key)[i];
                    var result = CompareValues(a, b);
                    if (result != 0) return descriptor.GroupNames[i].Direction == ListSortDirection.Ascending ? result : -result;
                }
                return 0;
            });
            foreach (var pair in groups)
            {
                var group = new DataGroup(pair.Key, this) { Parent = parent, GroupDescriptor = descriptor, Header = GroupKeyText(pair.Key) };
                var groupRow = new GridViewGroupRowInfo(MasterView, group);
                group.GroupRow = groupRow;
                var groupPath = path + "/" + GroupKeyText(pair.Key);
                if (expanded.TryGetValue(groupPath, out var wasExpanded) ? wasExpanded : AutoExpandGroups) groupRow.SetExpandedSilently(true);
                target.AddGroup(group);
                if (level + 1 < GroupDescriptors.Count)
                {
                    BuildGroups(group.Groups, group, pair.Value, level + 1, expanded, groupPath);
                    foreach (var child in group.Groups) child.GroupRow.Parent = groupRow;
                }
                else
                    foreach (var row in pair.Value)
                    {
                        group.AddItem(row);
                        row.Group = group;
                        row.Parent = groupRow;
                    }
            }
        }

        private static void CollectExpanded(DataGroupCollection groups, string path, Dictionary<string, bool> state)
        {
            foreach (var group in groups)
            {
                var groupPath = path + "/" + Convert.ToString(group.Header);
                state[groupPath] = group.IsExpanded;
                CollectExpanded(group.Groups, groupPath, state);
            }
        }

        /// <summary>Filters, sorts and groups the rows again, keeping the groups' expanded state.</summary>
        public void RefreshView()
        {
            if (updateCount > 0) return;
            var expanded = new Dictionary<string, bool>();
            CollectExpanded(Groups, "", expanded);
            Groups.ClearGroups();
            headerTexts.Clear();
            foreach (var row in Rows)
            {
                row.Group = null;
                row.Parent = null;
            }
            filteredRows = Sort(Rows.Where(PassesFilters)).ToList();
            filteredSet = new HashSet<GridViewRowInfo>(filteredRows);
            if (GroupDescriptors.Count > 0 && GroupDescriptors.All(d => d.GroupNames.Count > 0))
            {
                BuildGroups(Groups, null, filteredRows, 0, expanded, "");
                topLevelRows = Groups.Select(g => (GridViewRowInfo)((DataGroup)g).GroupRow).ToList();
            }
            else topLevelRows = filteredRows.ToList();
            Flatten();
        }

        /// <summary>Lays the view out as the list of rows shown.</summary>
        private void Flatten()
        {
            var display = new List<GridViewRowInfo>();
            topSummaryRows = SummaryRowsTop.Select(item => new GridViewSummaryRowInfo(MasterView, item, null, SystemRowPosition.Top)).ToList();
            if (ShowTotals || Groups.Count == 0) display.AddRange(topSummaryRows);
            if (Groups.Count == 0) display.AddRange(filteredRows);
            else foreach (var group in Groups) AddGroup(display, group);
            if (ShowTotals || Groups.Count == 0)
                display.AddRange(SummaryRowsBottom.Select(item => new GridViewSummaryRowInfo(MasterView, item, null, SystemRowPosition.Bottom)));
            DisplayRows = display;
            Owner?.OnViewChanged();
        }

        private void AddGroup(List<GridViewRowInfo> display, DataGroup group)
        {
            display.Add(group.GroupRow);
            if (!group.IsExpanded) return;
            if (group.Groups.Count == 0 || ShowParentGroupSummaries)
                display.AddRange(SummaryRowsTop.Select(item => new GridViewSummaryRowInfo(MasterView, item, group, SystemRowPosition.Top)));
            if (group.Groups.Count > 0) foreach (var child in group.Groups) AddGroup(display, child);
            else display.AddRange(group.Items);
            if (group.Groups.Count == 0 || ShowParentGroupSummaries)
                display.AddRange(SummaryRowsBottom.Select(item => new GridViewSummaryRowInfo(MasterView, item, group, SystemRowPosition.Bottom)));
        }

        /// <summary>The group header: "{0}: {1}" (column header, key) unless GroupSummaryEvaluate sets another format.</summary>
        internal string GetGroupHeaderText(GridViewGroupRowInfo row)
        {
            if (headerTexts.TryGetValue(row, out var text)) return text;
            var group = row.Group;
            var headers = group.GroupDescriptor.GroupNames.Select(n => HtmlText.ToPlain(Columns[n.PropertyName]?.HeaderText ?? n.PropertyName));
            var header = string.Join(", ", headers);
            var args = new GroupSummaryEvaluationEventArgs(group.Key is object[] ? group.Header : group.Key, group, "{0}: {1}", null, row, null);
            Owner?.OnGroupSummaryEvaluate(args);
            try { text = string.Format(args.FormatString ?? "{0}: {1}", header, args.Value); }
            catch (FormatException) { text = args.FormatString; }
            headerTexts[row] = text;
            return text;
        }
    }

    public partial class MasterGridViewTemplate : GridViewTemplate
    {
    }
}
