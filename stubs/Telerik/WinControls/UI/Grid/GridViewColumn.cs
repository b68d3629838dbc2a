// Stand-in for Telerik UI for WinForms: the grid's columns. A bound column reads its field through the
// data item's property descriptor; names are matched without regard to case.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public enum BestFitColumnMode { None, DisplayedCells, DisplayedDataCells, HeaderCells, FilterCells, SummaryRowCells, SystemCells, AllCells }

    public enum GridViewAutoSizeColumnsMode { None, Fill }

    public enum RadSortOrder { None, Ascending, Descending }

    public enum GridAggregateFunction { None, Count, Sum, Avg, Max, Min, First, Last }

    public partial class GridViewColumn : INotifyPropertyChanged
    {
        private string name = "";
        private string headerText;
        private bool isVisible = true;
        private int width = 100;
        private bool readOnly;
        private ContentAlignment textAlignment = ContentAlignment.MiddleLeft;
        private BestFitColumnMode autoSizeMode;
        private bool wrapText;

        public GridViewColumn()
        {
        }

        public GridViewColumn(string name)
        {
            this.name = name ?? "";
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public string Name
        {
            get => name;
            set { name = value ?? ""; Changed(nameof(Name)); }
        }

        public string HeaderText
        {
            get => headerText ?? name;
            set { headerText = value; Changed(nameof(HeaderText)); }
        }

        public bool IsVisible
        {
            get => isVisible;
            set { isVisible = value; Changed(nameof(IsVisible)); }
        }

        public int Width
        {
            get => width;
            set { width = value; Changed(nameof(Width)); }
        }

        public bool ReadOnly
        {
            get => readOnly;
            set { readOnly = value; Changed(nameof(ReadOnly)); }
        }

        public ContentAlignment TextAlignment
        {
            get => textAlignment;
            set { textAlignment = value; Changed(nameof(TextAlignment)); }
        }

        public BestFitColumnMode AutoSizeMode
        {
            get => autoSizeMode;
            set { autoSizeMode = value; Changed(nameof(AutoSizeMode)); }
        }

        public bool WrapText
        {
            get => wrapText;
            set { wrapText = value; Changed(nameof(WrapText)); }
        }

        public ContentAlignment HeaderTextAlignment { get; set; } = ContentAlignment.MiddleCenter;
        public int MinWidth { get; set; } = 20;
        public bool AllowSort { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public bool AllowHide { get; set; } = true;
        public bool VisibleInColumnChooser { get; set; } = true;
        public GridViewTemplate OwnerTemplate { get; internal set; }
        public int Index => OwnerTemplate?.Columns.IndexOf(this as GridViewDataColumn) ?? -1;

        public bool IsGrouped => OwnerTemplate != null && OwnerTemplate.GroupDescriptors.Any(g => g.GroupNames.Contains(name));

        public RadSortOrder SortOrder
        {
            get
            {
                var index = OwnerTemplate?.SortDescriptors.IndexOf(name) ?? -1;
                if (index < 0) return RadSortOrder.None;
                return OwnerTemplate.SortDescriptors[index].Direction == ListSortDirection.Ascending ? RadSortOrder.Ascending : RadSortOrder.Descending;
            }
        }

        public void BestFit() => OwnerTemplate?.Owner?.BestFitColumn(this);

        protected void Changed(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            OwnerTemplate?.OnColumnChanged(this, propertyName);
        }

        public override string ToString() => name;
    }

    public partial class GridViewDataColumn : GridViewColumn
    {
        private string fieldName;
        private string formatString = "";

        public GridViewDataColumn()
        {
        }

        public GridViewDataColumn(string fieldName) : base(fieldName)
        {
            this.fieldName = fieldName;
        }

        public string FieldName
        {
            get => fieldName ?? Name;
            set => fieldName = value;
        }

        /// <summary>A composite format such as "{0:dd/MM/yyyy}" applied to the cell value.</summary>
        public string FormatString
        {
            get => formatString;
            set { formatString = value ?? ""; Changed(nameof(FormatString)); }
        }

        public Type DataType { get; set; } = typeof(string);
        public object NullValue { get; set; }
        public CultureInfo FormatInfo { get; set; } = CultureInfo.CurrentCulture;

        /// <summary>The text a cell shows for a value.</summary>
        public virtual string FormatValue(object value)
        {
            if (value == null || value is DBNull) return NullValue == null ? "" : Convert.ToString(NullValue, FormatInfo);
            if (formatString.Length > 0)
            {
                try { return string.Format(FormatInfo, formatString, value); }
                catch (FormatException) { }
            }
            return Convert.ToString(value, FormatInfo);
        }
    }

    public partial class GridViewTextBoxColumn : GridViewDataColumn
    {
        public GridViewTextBoxColumn() { }
        public GridViewTextBoxColumn(string fieldName) : base(fieldName) { }

        public bool Multiline { get; set; }
        public bool AcceptsReturn { get; set; }
        public int MaxLength { get; set; }
    }

    public partial class GridViewCheckBoxColumn : GridViewDataColumn
    {
        public GridViewCheckBoxColumn() { DataType = typeof(bool); }
        public GridViewCheckBoxColumn(string fieldName) : base(fieldName) { DataType = typeof(bool); }
    }

    public partial class GridViewDecimalColumn : GridViewDataColumn
    {
        public GridViewDecimalColumn() { DataType = typeof(decimal); }
        public GridViewDecimalColumn(string fieldName) : base(fieldName) { DataType = typeof(decimal); }
    }

    public partial class GridViewDateTimeColumn : GridViewDataColumn
    {
        public GridViewDateTimeColumn() { DataType = typeof(DateTime); }
        public GridViewDateTimeColumn(string fieldName) : base(fieldName) { DataType = typeof(DateTime); }
    }

    public partial class GridViewImageColumn : GridViewDataColumn
    {
        public GridViewImageColumn() { DataType = typeof(Image); }
        public GridViewImageColumn(string fieldName) : base(fieldName) { DataType = typeof(Image); }
    }

    /// <summary>A column whose values are looked up in its own data source.</summary>
    public partial class GridViewComboBoxColumn : GridViewDataColumn
    {
        public GridViewComboBoxColumn() { }

        public object DataSource { get; set; }
        public string DisplayMember { get; set; }
        public string ValueMember { get; set; }

        public object GetLookupValue(object value)
        {
            var list = GridViewTemplate.ListOf(DataSource);
            if (list == null || string.IsNullOrEmpty(DisplayMember)) return value;
            foreach (var item in list)
            {
                var properties = TypeDescriptor.GetProperties(item);
                var key = string.IsNullOrEmpty(ValueMember) ? item : properties.Find(ValueMember, true)?.GetValue(item);
                if (Equals(key, value)) return properties.Find(DisplayMember, true)?.GetValue(item);
            }
            return value;
        }

        public override string FormatValue(object value) => base.FormatValue(GetLookupValue(value));
    }

    public partial class GridViewColumnCollection : Collection<GridViewDataColumn>
    {
        internal GridViewColumnCollection(GridViewTemplate owner)
        {
            Owner = owner;
        }

        public GridViewTemplate Owner { get; }

        /// <summary>The column with this name (any case), or null.</summary>
        public GridViewDataColumn this[string name]
        {
            get
            {
                foreach (var column in this)
                    if (string.Equals(column.Name, name, StringComparison.OrdinalIgnoreCase)) return column;
                return null;
            }
        }

        public void Move(int oldIndex, int newIndex)
        {
            var column = this[oldIndex];
            base.RemoveItem(oldIndex);
            base.InsertItem(newIndex, column);
            Owner.OnColumnsChanged();
        }

        protected override void InsertItem(int index, GridViewDataColumn item)
        {
            base.InsertItem(index, item);
            item.OwnerTemplate = Owner;
            Owner.OnColumnsChanged();
        }

        protected override void RemoveItem(int index)
        {
            this[index].OwnerTemplate = null;
            base.RemoveItem(index);
            Owner.OnColumnsChanged();
        }

        protected override void SetItem(int index, GridViewDataColumn item)
        {
            this[index].OwnerTemplate = null;
            base.SetItem(index, item);
            item.OwnerTemplate = Owner;
            Owner.OnColumnsChanged();
        }

        protected override void ClearItems()
        {
            foreach (var column in this) column.OwnerTemplate = null;
            base.ClearItems();
            Owner.OnColumnsChanged();
        }
    }
}
