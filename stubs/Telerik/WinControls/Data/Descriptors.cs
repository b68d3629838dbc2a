// Stand-in for Telerik UI for WinForms: sort and group descriptors of the grid's data view, and the groups
// the view makes from them. A group descriptor reads back as "Prop ASC, Prop2 DESC".
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;

namespace Telerik.WinControls.Data
{
    public partial class SortDescriptor : INotifyPropertyChanged
    {
        private string propertyName;
        private ListSortDirection direction;

        public SortDescriptor()
        {
        }

        public SortDescriptor(string propertyName, ListSortDirection direction)
        {
            this.propertyName = propertyName;
            this.direction = direction;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public string PropertyName
        {
            get => propertyName;
            set { propertyName = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(PropertyName))); }
        }

        public ListSortDirection Direction
        {
            get => direction;
            set { direction = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Direction))); }
        }

        public override string ToString() => PropertyName + (Direction == ListSortDirection.Ascending ? " ASC" : " DESC");
    }

    public partial class SortDescriptorCollection : ObservableCollection<SortDescriptor>
    {
        public void Add(string propertyName, ListSortDirection direction) => Add(new SortDescriptor(propertyName, direction));

        public void AddRange(params SortDescriptor[] descriptors)
        {
            foreach (var descriptor in descriptors) Add(descriptor);
        }

        public bool Contains(string propertyName) => IndexOf(propertyName) >= 0;

        public int IndexOf(string propertyName)
        {
            for (var i = 0; i < Count; i++)
                if (string.Equals(this[i].PropertyName, propertyName, StringComparison.OrdinalIgnoreCase)) return i;
            return -1;
        }

        public override string ToString() => string.Join(", ", this.Select(d => d.ToString()));
    }

    public partial class GroupDescriptor
    {
        public GroupDescriptor()
        {
        }

        public GroupDescriptor(string propertyName) : this(propertyName, ListSortDirection.Ascending)
        {
        }

        public GroupDescriptor(string propertyName, ListSortDirection direction)
        {
            GroupNames.Add(propertyName, direction);
        }

        public SortDescriptorCollection GroupNames { get; } = new SortDescriptorCollection();
        public object Owner { get; internal set; }

        public override string ToString() => GroupNames.ToString();
    }

    public partial class GroupDescriptorCollection : ObservableCollection<GroupDescriptor>
    {
        public void AddRange(params GroupDescriptor[] descriptors)
        {
            foreach (var descriptor in descriptors) Add(descriptor);
        }

        public override string ToString() => string.Join("; ", this.Select(d => d.ToString()));
    }

    /// <summary>A group of items sharing a key; it may hold sub-groups.</summary>
    public partial class Group<T> : IEnumerable<T>
    {
        private readonly List<T> items = new List<T>();

        public Group(object key)
        {
            Key = key;
        }

        public object Key { get; }
        public object Header { get; set; }
        public Group<T> Parent { get; internal set; }
        public GroupDescriptor GroupDescriptor { get; internal set; }
        public int Level => Parent == null ? 0 : Parent.Level + 1;
        public int ItemCount => items.Count;
        public IList<T> Items => items;

        internal void AddItem(T item) => items.Add(item);

        public IEnumerator<T> GetEnumerator() => items.GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public partial class GroupCollection<T> : ReadOnlyCollection<Group<T>>
    {
        public GroupCollection() : base(new List<Group<T>>())
        {
        }

        internal void AddGroup(Group<T> group) => Items.Add(group);
        internal void ClearGroups() => Items.Clear();
    }
}
