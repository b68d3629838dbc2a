// Stand-in for the Telerik virtualized scroll panel that the in-commit RadPdfViewerElement
// (src/Telerik/WinControls/UI/RadPdfViewerElement.cs) derives from: a vertical stack of items of
// which only the ones in view get elements, a scroller that maps the scroll bar onto the items,
// and the scroll bar elements. Written from the viewer's calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    /// <summary>An element that shows one data item and can be reused for another.</summary>
    public interface IVirtualizedElement<T>
    {
        T Data { get; }

        void Attach(T data, object context);

        void Detach();

        bool IsCompatible(T data, object context);

        void Synchronize();
    }

    public interface IVirtualizedElementProvider<T>
    {
        IVirtualizedElement<T> GetElement(T data, object context);

        void CacheElement(IVirtualizedElement<T> element);

        SizeF GetElementSize(T item);
    }

    /// <summary>Hands out elements for items, reusing detached ones that are compatible.</summary>
    public abstract class BaseVirtualizedElementProvider<T> : IVirtualizedElementProvider<T>
    {
        private readonly List<IVirtualizedElement<T>> cache = new List<IVirtualizedElement<T>>();

        public SizeF DefaultElementSize { get; set; } = new SizeF(100, 20);

        public abstract IVirtualizedElement<T> CreateElement(T data, object context);

        public virtual IVirtualizedElement<T> GetElement(T data, object context)
        {
            for (int i = 0; i < this.cache.Count; i++)
            {
                if (this.cache[i].IsCompatible(data, context))
                {
                    IVirtualizedElement<T> reused = this.cache[i];
                    this.cache.RemoveAt(i);
                    return reused;
                }
            }
            return this.CreateElement(data, context);
        }

        public virtual void CacheElement(IVirtualizedElement<T> element)
        {
            this.cache.Add(element);
        }

        public virtual SizeF GetElementSize(T item)
        {
            return this.DefaultElementSize;
        }
    }

    public enum ItemScrollerScrollModes
    {
        Discrete,
        Smooth
    }

    /// <summary>Walks the items from the first one in view.</summary>
    public interface ITraverser<T> : IEnumerable<T>
    {
        T Current { get; }

        void Reset();
    }

    /// <summary>Maps a scroll bar onto a vertical list of items of different heights.</summary>
    public class ItemScroller<T>
    {
        private readonly ItemTraverser traverser;
        private IList<T> items = new List<T>();
        private RadScrollBarElement scrollbar;

        public ItemScroller()
        {
            this.traverser = new ItemTraverser(this);
        }

        public event EventHandler ScrollerUpdated;

        /// <summary>
        /// ScrollMode is only stored, and the scroll bar value here is always a pixel offset into
        /// the stack, whereas Telerik's Discrete mode scrolls by whole items.
        /// </summary>
        public ItemScrollerScrollModes ScrollMode { get; set; }

        public IVirtualizedElementProvider<T> ElementProvider { get; set; }

        public IList<T> Items
        {
            get { return this.items; }
            set
            {
                this.items = value ?? new List<T>();
                this.traverser.Reset();
            }
        }

        public int ItemSpacing { get; set; }

        /// <summary>The height of the view, set by the panel on each measure.</summary>
        public int ViewHeight { get; set; }

        public int MaxItemWidth { get; private set; }

        public ITraverser<T> Traverser
        {
            get { return this.traverser; }
        }

        public RadScrollBarElement Scrollbar
        {
            get { return this.scrollbar; }
            set
            {
                if (this.scrollbar != null)
                {
                    this.scrollbar.ValueChanged -= this.Scrollbar_ValueChanged;
                }
                this.scrollbar = value;
                if (this.scrollbar != null)
                {
                    this.scrollbar.ValueChanged += this.Scrollbar_ValueChanged;
                }
            }
        }

        public SizeF GetItemSize(T item)
        {
            return this.ElementProvider == null ? SizeF.Empty : this.ElementProvider.GetElementSize(item);
        }

        /// <summary>The offset of an item's top from the top of the first item.</summary>
        public int GetItemOffset(int index)
        {
            float offset = 0;
            for (int i = 0; i < index && i < this.items.Count; i++)
            {
                offset += this.GetItemSize(this.items[i]).Height + this.ItemSpacing;
            }
            return (int)offset;
        }

        /// <summary>The index of the first item that reaches below the scroll offset; -1 when there are none.</summary>
        public int GetFirstVisibleIndex()
        {
            int offset = this.scrollbar == null ? 0 : this.scrollbar.Value;
            float top = 0;
            for (int i = 0; i < this.items.Count; i++)
            {
                float bottom = top + this.GetItemSize(this.items[i]).Height + this.ItemSpacing;
                if (bottom > offset)
                {
                    return i;
                }
                top = bottom;
            }
            return this.items.Count - 1;
        }

        public void UpdateScrollRange()
        {
            float height = 0, width = 0;
            foreach (T item in this.items)
            {
                SizeF size = this.GetItemSize(item);
                height += size.Height + this.ItemSpacing;
                width = Math.Max(width, size.Width);
            }
            this.MaxItemWidth = (int)Math.Ceiling(width);
            if (this.scrollbar != null)
            {
                this.scrollbar.LargeChange = Math.Max(1, this.ViewHeight);
                this.scrollbar.Maximum = Math.Max(0, (int)Math.Ceiling(height));
                this.scrollbar.Value = Math.Max(0, Math.Min(this.scrollbar.Value, this.scrollbar.Maximum - this.scrollbar.LargeChange + 1));
            }
        }

        public void ScrollToItem(T item)
        {
            int index = this.items.IndexOf(item);
            if (index < 0 || this.scrollbar == null)
            {
                return;
            }
            this.UpdateScrollRange();
            int offset = this.GetItemOffset(index);
            this.scrollbar.Value = Math.Max(0, Math.Min(offset, this.scrollbar.Maximum - this.scrollbar.LargeChange + 1));
        }

        private void Scrollbar_ValueChanged(object sender, EventArgs e)
        {
            this.traverser.Reset();
            EventHandler handler = this.ScrollerUpdated;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        private class ItemTraverser : ITraverser<T>
        {
            private readonly ItemScroller<T> owner;

            public ItemTraverser(ItemScroller<T> owner)
            {
                this.owner = owner;
            }

            public T Current
            {
                get
                {
                    int index = this.owner.GetFirstVisibleIndex();
                    return index < 0 ? default(T) : this.owner.items[index];
                }
            }

            public void Reset()
            {
            }

            public IEnumerator<T> GetEnumerator()
            {
                int first = this.owner.GetFirstVisibleIndex();
                for (int i = Math.Max(0, first); first >= 0 && i < this.owner.items.Count; i++)
                {
                    yield return this.owner.items[i];
                }
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return this.GetEnumerator();
            }
        }
    }

    /// <summary>Lays out elements for the items in view, one under the other, shifted by the scroll offsets.</summary>
    public class VirtualizedStackContainer<T> : LightVisualElement
    {
        private readonly Dictionary<T, IVirtualizedElement<T>> realized = new Dictionary<T, IVirtualizedElement<T>>();

        public IVirtualizedElementProvider<T> ElementProvider { get; set; }

        public ItemScroller<T> Scroller { get; set; }

        public int HorizontalOffset { get; set; }

        public bool FitElementsToSize { get; set; }

        public IVirtualizedElement<T> GetElement(T item)
        {
            IVirtualizedElement<T> element;
            return this.realized.TryGetValue(item, out element) ? element : null;
        }

        protected override SizeF MeasureOverride(SizeF availableSize)
        {
            if (this.Scroller == null || this.ElementProvider == null)
            {
                return availableSize;
            }

            HashSet<T> visible = new HashSet<T>();
            IList<T> items = this.Scroller.Items;
            int offset = this.Scroller.Scrollbar == null ? 0 : this.Scroller.Scrollbar.Value;
            int first = this.Scroller.GetFirstVisibleIndex();
            float top = first < 0 ? 0 : this.Scroller.GetItemOffset(first) - offset;
            for (int i = Math.Max(0, first); first >= 0 && i < items.Count && top < availableSize.Height; i++)
            {
                T item = items[i];
                visible.Add(item);
                IVirtualizedElement<T> element;
                if (!this.realized.TryGetValue(item, out element))
                {
                    element = this.ElementProvider.GetElement(item, null);
                    if (element == null)
                    {
                        continue;
                    }
                    this.realized[item] = element;
                    this.Children.Add((RadElement)element);
                    element.Attach(item, null);
                }
                SizeF size = this.ElementProvider.GetElementSize(item);
                ((RadElement)element).Measure(this.FitElementsToSize ? new SizeF(availableSize.Width, size.Height) : size);
                top += size.Height + this.Scroller.ItemSpacing;
            }

            foreach (T item in new List<T>(this.realized.Keys))
            {
                if (!visible.Contains(item))
                {
                    IVirtualizedElement<T> element = this.realized[item];
                    this.realized.Remove(item);
                    this.Children.Remove((RadElement)element);
                    element.Detach();
                    this.ElementProvider.CacheElement(element);
                }
            }
            return availableSize;
        }

        protected override SizeF ArrangeOverride(SizeF finalSize)
        {
            if (this.Scroller == null || this.ElementProvider == null)
            {
                return finalSize;
            }
            IList<T> items = this.Scroller.Items;
            int offset = this.Scroller.Scrollbar == null ? 0 : this.Scroller.Scrollbar.Value;
            for (int i = 0; i < items.Count; i++)
            {
                IVirtualizedElement<T> element;
                if (!this.realized.TryGetValue(items[i], out element))
                {
                    continue;
                }
                SizeF size = this.ElementProvider.GetElementSize(items[i]);
                float width = this.FitElementsToSize ? finalSize.Width : size.Width;
                float x = Math.Max(0, (finalSize.Width - width) / 2) - this.HorizontalOffset;
                float y = this.Scroller.GetItemOffset(i) - offset + this.Scroller.ItemSpacing / 2f;
                ((RadElement)element).Arrange(new RectangleF(x, y, width, size.Height));
            }
            return finalSize;
        }

        /// <summary>Detaches every element, as when the items are replaced.</summary>
        public void Clear()
        {
            foreach (IVirtualizedElement<T> element in this.realized.Values)
            {
                this.Children.Remove((RadElement)element);
                element.Detach();
                if (this.ElementProvider != null)
                {
                    this.ElementProvider.CacheElement(element);
                }
            }
            this.realized.Clear();
        }
    }

    /// <summary>A scrolling view of items: the stack in view, a vertical and a horizontal scroll bar.</summary>
    public class VirtualizedScrollPanel<TItem, TElement> : LightVisualElement
        where TElement : RadElement, IVirtualizedElement<TItem>
    {
        private const int ScrollBarThickness = 16;
        private ItemScroller<TItem> scroller;
        private VirtualizedStackContainer<TItem> viewElement;
        private RadScrollBarElement hScrollBar;
        private RadScrollBarElement vScrollBar;
        private int itemSpacing;

        public VirtualizedScrollPanel()
        {
        }

        public ItemScroller<TItem> Scroller
        {
            get { return this.scroller; }
        }

        public VirtualizedStackContainer<TItem> ViewElement
        {
            get { return this.viewElement; }
        }

        public RadScrollBarElement HScrollBar
        {
            get { return this.hScrollBar; }
        }

        public RadScrollBarElement VScrollBar
        {
            get { return this.vScrollBar; }
        }

        public IList<TItem> Items
        {
            get { return this.scroller.Items; }
            set
            {
                this.viewElement.Clear();
                this.scroller.Items = value;
                this.InvalidateMeasure(true);
            }
        }

        public int ItemSpacing
        {
            get { return this.itemSpacing; }
            set
            {
                this.itemSpacing = value;
                this.scroller.ItemSpacing = value;
                this.InvalidateMeasure(true);
            }
        }

        public bool FitItemsToSize
        {
            get { return this.viewElement.FitElementsToSize; }
            set
            {
                this.viewElement.FitElementsToSize = value;
                this.InvalidateMeasure(true);
            }
        }

        protected override void CreateChildElements()
        {
            base.CreateChildElements();
            this.scroller = new ItemScroller<TItem>();
            this.viewElement = this.CreateViewElement();
            IVirtualizedElementProvider<TItem> provider = this.CreateElementProvider();
            this.viewElement.ElementProvider = provider;
            this.viewElement.Scroller = this.scroller;
            this.scroller.ElementProvider = provider;
            this.vScrollBar = new RadScrollBarElement { ScrollType = ScrollType.Vertical };
            this.hScrollBar = new RadScrollBarElement { ScrollType = ScrollType.Horizontal };
            this.scroller.Scrollbar = this.vScrollBar;
            this.vScrollBar.ValueChanged += this.ScrollBar_ValueChanged;
            this.hScrollBar.ValueChanged += this.ScrollBar_ValueChanged;
            this.Children.Add(this.viewElement);
            this.Children.Add(this.vScrollBar);
            this.Children.Add(this.hScrollBar);
        }

        protected virtual VirtualizedStackContainer<TItem> CreateViewElement()
        {
            return new VirtualizedStackContainer<TItem>();
        }

        protected virtual IVirtualizedElementProvider<TItem> CreateElementProvider()
        {
            return null;
        }

        public TElement GetElement(TItem item)
        {
            return this.viewElement.GetElement(item) as TElement;
        }

        public virtual void ScrollTo(double horizontal, double vertical)
        {
            this.hScrollBar.Value = Math.Max(0, Math.Min((int)horizontal, this.hScrollBar.Maximum - this.hScrollBar.LargeChange + 1));
            this.vScrollBar.Value = Math.Max(0, Math.Min((int)vertical, this.vScrollBar.Maximum - this.vScrollBar.LargeChange + 1));
        }

        /// <summary>Recomputes the scroll ranges for the size of the view; true when a scroll bar's visibility changed.</summary>
        protected virtual bool UpdateOnMeasure(SizeF availableSize)
        {
            RectangleF client = this.GetClientRectangle(availableSize);
            this.scroller.ViewHeight = (int)client.Height;
            this.scroller.UpdateScrollRange();
            this.hScrollBar.LargeChange = Math.Max(1, (int)client.Width);
            if (this.hScrollBar.Maximum < this.scroller.MaxItemWidth)
            {
                this.hScrollBar.Maximum = this.scroller.MaxItemWidth;
            }
            ElementVisibility vertical = this.vScrollBar.Maximum > client.Height ? ElementVisibility.Visible : ElementVisibility.Collapsed;
            ElementVisibility horizontal = this.hScrollBar.Maximum > client.Width ? ElementVisibility.Visible : ElementVisibility.Collapsed;
            bool changed = vertical != this.vScrollBar.Visibility || horizontal != this.hScrollBar.Visibility;
            this.vScrollBar.Visibility = vertical;
            this.hScrollBar.Visibility = horizontal;
            if (vertical == ElementVisibility.Collapsed)
            {
                this.vScrollBar.Value = 0;
            }
            if (horizontal == ElementVisibility.Collapsed)
            {
                this.hScrollBar.Value = 0;
            }
            return changed;
        }

        protected override SizeF MeasureOverride(SizeF availableSize)
        {
            RectangleF client = this.GetClientRectangle(availableSize);
            this.UpdateOnMeasure(availableSize);
            float viewWidth = client.Width - (this.vScrollBar.Visibility == ElementVisibility.Visible ? ScrollBarThickness : 0);
            float viewHeight = client.Height - (this.hScrollBar.Visibility == ElementVisibility.Visible ? ScrollBarThickness : 0);
            this.viewElement.HorizontalOffset = this.hScrollBar.Value;
            this.viewElement.Measure(new SizeF(Math.Max(0, viewWidth), Math.Max(0, viewHeight)));
            this.vScrollBar.Measure(new SizeF(ScrollBarThickness, Math.Max(0, viewHeight)));
            this.hScrollBar.Measure(new SizeF(Math.Max(0, viewWidth), ScrollBarThickness));
            return availableSize;
        }

        protected override SizeF ArrangeOverride(SizeF finalSize)
        {
            RectangleF client = this.GetClientRectangle(finalSize);
            bool vertical = this.vScrollBar.Visibility == ElementVisibility.Visible;
            bool horizontal = this.hScrollBar.Visibility == ElementVisibility.Visible;
            float viewWidth = Math.Max(0, client.Width - (vertical ? ScrollBarThickness : 0));
            float viewHeight = Math.Max(0, client.Height - (horizontal ? ScrollBarThickness : 0));
            this.viewElement.Arrange(new RectangleF(client.X, client.Y, viewWidth, viewHeight));
            this.vScrollBar.Arrange(new RectangleF(client.X + viewWidth, client.Y, vertical ? ScrollBarThickness : 0, viewHeight));
            this.hScrollBar.Arrange(new RectangleF(client.X, client.Y + viewHeight, viewWidth, horizontal ? ScrollBarThickness : 0));
            return finalSize;
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (this.vScrollBar.Visibility == ElementVisibility.Visible)
            {
                this.vScrollBar.Value = Math.Max(0, Math.Min(this.vScrollBar.Value - Math.Sign(e.Delta) * this.vScrollBar.SmallChange * 3,
                    this.vScrollBar.Maximum - this.vScrollBar.LargeChange + 1));
            }
        }

        private void ScrollBar_ValueChanged(object sender, EventArgs e)
        {
            this.InvalidateMeasure(true);
            this.Invalidate();
        }
    }

    public enum ScrollType
    {
        Vertical,
        Horizontal
    }

    /// <summary>A scroll bar drawn as a track and a thumb; clicking the track pages, dragging the thumb scrolls.</summary>
    public class RadScrollBarElement : LightVisualElement
    {
        private int value;
        private int maximum = 100;
        private int largeChange = 10;
        private int dragOffset = -1;

        public event EventHandler ValueChanged;

        public ScrollType ScrollType { get; set; }

        public int Minimum { get; set; }

        public int SmallChange { get; set; } = 10;

        public int Maximum
        {
            get { return this.maximum; }
            set
            {
                this.maximum = Math.Max(this.Minimum, value);
                if (this.value > this.maximum)
                {
                    this.Value = this.maximum;
                }
                this.Invalidate();
            }
        }

        public int LargeChange
        {
            get { return this.largeChange; }
            set
            {
                this.largeChange = Math.Max(1, value);
                this.Invalidate();
            }
        }

        public int Value
        {
            get { return this.value; }
            set
            {
                int clamped = Math.Max(this.Minimum, Math.Min(value, this.maximum));
                if (clamped == this.value)
                {
                    return;
                }
                this.value = clamped;
                this.Invalidate();
                EventHandler handler = this.ValueChanged;
                if (handler != null)
                {
                    handler(this, EventArgs.Empty);
                }
            }
        }

        private bool IsVertical
        {
            get { return this.ScrollType == ScrollType.Vertical; }
        }

        /// <summary>The thumb within the track: the element's own rectangle when painting, its place in the control for the mouse.</summary>
        private Rectangle GetThumbBounds(Rectangle track)
        {
            int length = this.IsVertical ? track.Height : track.Width;
            int range = Math.Max(1, this.maximum - this.Minimum + 1);
            int thumb = Math.Max(12, Math.Min(length, (int)((long)length * this.largeChange / range)));
            int scrollable = Math.Max(1, range - this.largeChange);
            int position = (int)((long)(length - thumb) * Math.Max(0, Math.Min(this.value - this.Minimum, scrollable)) / scrollable);
            return this.IsVertical
                ? new Rectangle(track.X, track.Y + position, track.Width, thumb)
                : new Rectangle(track.X + position, track.Y, thumb, track.Height);
        }

        /// <summary>
        /// Only a track and a thumb are drawn, and the mouse handlers below cover only those two,
        /// whereas Telerik's RadScrollBarElement also has arrow buttons at both ends.
        /// </summary>
        protected override void PaintElement(Paint.IGraphics graphics, float angle, SizeF scale)
        {
            Rectangle track = new Rectangle(Point.Empty, this.Size);
            graphics.FillRectangle(track, SystemColors.ScrollBar);
            Rectangle thumb = this.GetThumbBounds(track);
            thumb.Inflate(-2, -2);
            graphics.FillRectangle(thumb, SystemColors.ControlDark);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Rectangle thumb = this.GetThumbBounds(this.ControlBoundingRectangle);
            if (thumb.Contains(e.Location))
            {
                this.dragOffset = this.IsVertical ? e.Y - thumb.Y : e.X - thumb.X;
                this.Capture = true;
                return;
            }
            bool before = this.IsVertical ? e.Y < thumb.Y : e.X < thumb.X;
            this.Value = Math.Max(this.Minimum, Math.Min(this.value + (before ? -this.largeChange : this.largeChange), this.maximum - this.largeChange + 1));
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (this.dragOffset < 0)
            {
                return;
            }
            Rectangle track = this.ControlBoundingRectangle;
            Rectangle thumb = this.GetThumbBounds(track);
            int length = this.IsVertical ? track.Height - thumb.Height : track.Width - thumb.Width;
            int position = (this.IsVertical ? e.Y - track.Y : e.X - track.X) - this.dragOffset;
            int scrollable = Math.Max(0, this.maximum - this.Minimum + 1 - this.largeChange);
            this.Value = this.Minimum + (length <= 0 ? 0 : (int)((long)Math.Max(0, Math.Min(position, length)) * scrollable / length));
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (this.dragOffset >= 0)
            {
                this.dragOffset = -1;
                this.Capture = false;
            }
        }
    }
}
