// Stand-in for Telerik UI for WinForms: the children of an element; adding sets the parent.
using System.Collections.ObjectModel;

namespace Telerik.WinControls
{
    public partial class RadElementCollection : Collection<RadElement>
    {
        public RadElementCollection(RadElement owner)
        {
            Owner = owner;
        }

        public RadElement Owner { get; }

        public RadElement[] ToArray()
        {
            var items = new RadElement[Count];
            CopyTo(items, 0);
            return items;
        }

        public void AddRange(params RadElement[] elements)
        {
            foreach (var element in elements) Add(element);
        }

        protected override void InsertItem(int index, RadElement item)
        {
            var previous = item.Parent;
            previous?.Children.Remove(item);
            base.InsertItem(index, item);
            item.Parent = Owner;
            item.OnParentChanged(previous);
            Owner.InvalidateMeasure();
        }

        protected override void SetItem(int index, RadElement item)
        {
            RemoveItem(index);
            InsertItem(index, item);
        }

        protected override void RemoveItem(int index)
        {
            var item = this[index];
            base.RemoveItem(index);
            item.Parent = null;
            item.OnParentChanged(Owner);
            Owner.InvalidateMeasure();
        }

        protected override void ClearItems()
        {
            while (Count > 0) RemoveItem(Count - 1);
        }
    }
}
