// Stand-in for Telerik UI for WinForms: the item collections of menus, drop-down buttons and status strips.
using System;
using System.Collections.ObjectModel;

namespace Telerik.WinControls
{
    public partial class RadItemCollection : Collection<RadItem>
    {
        /// <summary>Raised after every change, so the owner can show the new items.</summary>
        internal event Action Changed;

        public void AddRange(params RadItem[] items)
        {
            foreach (var item in items) Add(item);
        }

        protected override void InsertItem(int index, RadItem item)
        {
            base.InsertItem(index, item);
            Changed?.Invoke();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            Changed?.Invoke();
        }

        protected override void SetItem(int index, RadItem item)
        {
            base.SetItem(index, item);
            Changed?.Invoke();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            Changed?.Invoke();
        }
    }

    public partial class RadItemOwnerCollection : RadItemCollection
    {
        public RadItemOwnerCollection()
        {
        }

        public RadItemOwnerCollection(RadElement owner)
        {
            Owner = owner;
        }

        public RadElement Owner { get; set; }
    }
}
