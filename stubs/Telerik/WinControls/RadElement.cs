// Stand-in for Telerik UI for WinForms: the element of the element tree. It is both a property bag
// (Visibility, Padding, Stretch*, ... that the application sets) and a node that measures, arranges,
// paints and receives mouse input for controls that draw their content as elements.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Paint;

namespace Telerik.WinControls
{
    public partial class RadElement : RadObject
    {
        public static readonly RadProperty VisibilityProperty = RadProperty.Register("Visibility", typeof(ElementVisibility), typeof(RadElement), ElementVisibility.Visible);
        public static readonly RadProperty PaddingProperty = RadProperty.Register("Padding", typeof(Padding), typeof(RadElement), Padding.Empty);
        public static readonly RadProperty MarginProperty = RadProperty.Register("Margin", typeof(Padding), typeof(RadElement), Padding.Empty);
        public static readonly RadProperty MinSizeProperty = RadProperty.Register("MinSize", typeof(Size), typeof(RadElement), Size.Empty);
        public static readonly RadProperty MaxSizeProperty = RadProperty.Register("MaxSize", typeof(Size), typeof(RadElement), Size.Empty);
        public static readonly RadProperty EnabledProperty = RadProperty.Register("Enabled", typeof(bool), typeof(RadElement), true);
        public static readonly RadProperty StretchHorizontallyProperty = RadProperty.Register("StretchHorizontally", typeof(bool), typeof(RadElement), true);
        public static readonly RadProperty StretchVerticallyProperty = RadProperty.Register("StretchVertically", typeof(bool), typeof(RadElement), true);
        public static readonly RadProperty AlignmentProperty = RadProperty.Register("Alignment", typeof(ContentAlignment), typeof(RadElement), ContentAlignment.TopLeft);
        public static readonly RadProperty ToolTipTextProperty = RadProperty.Register("ToolTipText", typeof(string), typeof(RadElement), "");
        public static readonly RoutedEvent MouseDownEvent = RoutedEvent.Register("MouseDown", typeof(RadElement));
        public static readonly RoutedEvent MouseUpEvent = RoutedEvent.Register("MouseUp", typeof(RadElement));

        private RadElementCollection children;
        private Size size;
        private Rectangle bounds;
        private int layoutSuspendCount;
        private bool measureValid;

        public RadElement()
        {
            InitializeFields();
            CreateChildElements();
        }

        /// <summary>Sets fields before the child elements are created.</summary>
        protected virtual void InitializeFields()
        {
        }

        /// <summary>Builds the child elements of this element.</summary>
        protected virtual void CreateChildElements()
        {
        }

        public event EventHandler Click;
        public event EventHandler DoubleClick;
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseUp;
        public event MouseEventHandler MouseMove;
        public event MouseEventHandler MouseWheel;
        public event EventHandler MouseEnter;
        public event EventHandler MouseLeave;
        public event EventHandler Disposed;

        public string Name { get; set; } = "";
        public RadElement Parent { get; internal set; }

        public RadElementCollection Children => children ?? (children = new RadElementCollection(this));

        private ComponentThemableElementTree elementTree;

        /// <summary>The tree (and through it the control) this element belongs to.</summary>
        public ComponentThemableElementTree ElementTree
        {
            get => elementTree ?? Parent?.ElementTree;
            internal set => elementTree = value;
        }

        public ElementVisibility Visibility
        {
            get => (ElementVisibility)GetValue(VisibilityProperty);
            set => SetValue(VisibilityProperty, value);
        }

        public virtual bool Enabled
        {
            get => (bool)GetValue(EnabledProperty) && (Parent == null || Parent.Enabled);
            set => SetValue(EnabledProperty, value);
        }

        public Padding Padding
        {
            get => (Padding)GetValue(PaddingProperty);
            set => SetValue(PaddingProperty, value);
        }

        public Padding Margin
        {
            get => (Padding)GetValue(MarginProperty);
            set => SetValue(MarginProperty, value);
        }

        public Size MinSize
        {
            get => (Size)GetValue(MinSizeProperty);
            set => SetValue(MinSizeProperty, value);
        }

        public Size MaxSize
        {
            get => (Size)GetValue(MaxSizeProperty);
            set => SetValue(MaxSizeProperty, value);
        }

        public bool StretchHorizontally
        {
            get => (bool)GetValue(StretchHorizontallyProperty);
            set => SetValue(StretchHorizontallyProperty, value);
        }

        public bool StretchVertically
        {
            get => (bool)GetValue(StretchVerticallyProperty);
            set => SetValue(StretchVerticallyProperty, value);
        }

        public ContentAlignment Alignment
        {
            get => (ContentAlignment)GetValue(AlignmentProperty);
            set => SetValue(AlignmentProperty, value);
        }

        public virtual string ToolTipText
        {
            get => (string)GetValue(ToolTipTextProperty);
            set => SetValue(ToolTipTextProperty, value);
        }

        public bool AutoSize { get; set; } = true;
        public RadAutoSizeMode AutoSizeMode { get; set; } = RadAutoSizeMode.Auto;
        public bool ApplyShapeToControl { get; set; }
        public ElementShape Shape { get; set; }
        public SizeF ScaleTransform { get; set; } = new SizeF(1f, 1f);
        public float AngleTransform { get; set; }
        public bool ClipDrawing { get; set; }
        public bool UseDefaultDisabledPaint { get; set; }
        public bool CanFocus { get; set; }
        protected virtual Type ThemeEffectiveType => GetType();
        public string AccessibleName { get; set; }
        public string AccessibleDescription { get; set; }

        // ---- mouse state ----
        public bool Capture
        {
            get => ElementTree?.CapturedElement == this;
            set
            {
                var tree = ElementTree;
                if (tree == null) return;
                if (value) tree.CapturedElement = this;
                else if (tree.CapturedElement == this) tree.CapturedElement = null;
            }
        }

        public bool IsMouseOver { get; internal set; }
        public bool ContainsMouse { get; internal set; }
        public bool IsMouseDown { get; internal set; }
        public bool NotifyParentOnMouseInput { get; set; }
        public bool ShouldHandleMouseInput { get; set; } = true;

        // ---- layout ----
        public SizeF DesiredSize { get; protected set; }

        /// <summary>The size given by the last arrange, or the one set.</summary>
        public Size Size
        {
            get => size;
            set
            {
                size = value;
                bounds.Size = value;
                InvalidateMeasure();
            }
        }

        /// <summary>The rectangle in the parent's coordinates.</summary>
        public Rectangle Bounds
        {
            get => bounds;
            set
            {
                bounds = value;
                size = value.Size;
            }
        }

        public Rectangle BoundingRectangle => bounds;

        /// <summary>The rectangle in the coordinates of the control hosting the tree.</summary>
        public Rectangle ControlBoundingRectangle
        {
            get
            {
                var rect = bounds;
                for (var p = Parent; p != null; p = p.Parent) rect.Offset(p.bounds.Location);
                return rect;
            }
        }

        public void SuspendLayout() => layoutSuspendCount++;

        public void ResumeLayout(bool performLayout)
        {
            if (layoutSuspendCount > 0) layoutSuspendCount--;
            if (performLayout && layoutSuspendCount == 0) InvalidateMeasure(true);
        }

        public void Measure(SizeF availableSize)
        {
            if (Visibility == ElementVisibility.Collapsed)
            {
                DesiredSize = SizeF.Empty;
                return;
            }
            var margin = Margin;
            var inner = new SizeF(Math.Max(0, availableSize.Width - margin.Horizontal), Math.Max(0, availableSize.Height - margin.Vertical));
            var desired = MeasureOverride(inner);
            if (!AutoSize && size != Size.Empty) desired = size;
            desired = ApplyMinMax(desired);
            DesiredSize = new SizeF(desired.Width + margin.Horizontal, desired.Height + margin.Vertical);
            // This stub measures again on every call, and nothing reads the measureValid flag set
            // here. Telerik's RadElement, like WPF's layout, skips a measure that is still valid
            // for the same available size.
            measureValid = true;
        }

        private SizeF ApplyMinMax(SizeF value)
        {
            var min = MinSize;
            var max = MaxSize;
            var w = Math.Max(value.Width, min.Width);
            var h = Math.Max(value.Height, min.Height);
            if (max.Width > 0) w = Math.Min(w, max.Width);
            if (max.Height > 0) h = Math.Min(h, max.Height);
            return new SizeF(w, h);
        }

        /// <summary>Measures the children inside the padding; the result is their largest extent plus the padding.</summary>
        protected virtual SizeF MeasureOverride(SizeF availableSize)
        {
            var padding = Padding;
            var inner = new SizeF(Math.Max(0, availableSize.Width - padding.Horizontal), Math.Max(0, availableSize.Height - padding.Vertical));
            var result = SizeF.Empty;
            foreach (var child in Children)
            {
                child.Measure(inner);
                result.Width = Math.Max(result.Width, child.DesiredSize.Width);
                result.Height = Math.Max(result.Height, child.DesiredSize.Height);
            }
            return new SizeF(result.Width + padding.Horizontal, result.Height + padding.Vertical);
        }

        public void Arrange(RectangleF finalRect)
        {
            if (Visibility == ElementVisibility.Collapsed) return;
            var margin = Margin;
            var rect = new RectangleF(finalRect.X + margin.Left, finalRect.Y + margin.Top,
                Math.Max(0, finalRect.Width - margin.Horizontal), Math.Max(0, finalRect.Height - margin.Vertical));
            var desired = new SizeF(Math.Max(0, DesiredSize.Width - margin.Horizontal), Math.Max(0, DesiredSize.Height - margin.Vertical));
            var w = StretchHorizontally ? rect.Width : Math.Min(desired.Width, rect.Width);
            var h = StretchVertically ? rect.Height : Math.Min(desired.Height, rect.Height);
            var arranged = ApplyMinMax(new SizeF(w, h));
            var x = rect.X;
            var y = rect.Y;
            var alignment = Alignment;
            if (alignment == ContentAlignment.TopCenter || alignment == ContentAlignment.MiddleCenter || alignment == ContentAlignment.BottomCenter)
                x += (rect.Width - arranged.Width) / 2;
            else if (alignment == ContentAlignment.TopRight || alignment == ContentAlignment.MiddleRight || alignment == ContentAlignment.BottomRight)
                x += rect.Width - arranged.Width;
            if (alignment == ContentAlignment.MiddleLeft || alignment == ContentAlignment.MiddleCenter || alignment == ContentAlignment.MiddleRight)
                y += (rect.Height - arranged.Height) / 2;
            else if (alignment == ContentAlignment.BottomLeft || alignment == ContentAlignment.BottomCenter || alignment == ContentAlignment.BottomRight)
                y += rect.Height - arranged.Height;
            Bounds = Rectangle.Round(new RectangleF(x, y, arranged.Width, arranged.Height));
            // The size that ArrangeOverride returns is ignored here, and the bounds keep the
            // arranged size worked out above. In Telerik's layout, as in WPF's, the size returned
            // by ArrangeOverride becomes the element's final size.
            ArrangeOverride(arranged);
        }

        /// <summary>Gives every child the client rectangle; returns the final size.</summary>
        protected virtual SizeF ArrangeOverride(SizeF finalSize)
        {
            var client = GetClientRectangle(finalSize);
            foreach (var child in Children) child.Arrange(client);
            return finalSize;
        }

        /// <summary>The area inside the padding.</summary>
        protected virtual RectangleF GetClientRectangle(SizeF finalSize)
        {
            var padding = Padding;
            return new RectangleF(padding.Left, padding.Top, Math.Max(0, finalSize.Width - padding.Horizontal), Math.Max(0, finalSize.Height - padding.Vertical));
        }

        public void InvalidateMeasure() => InvalidateMeasure(false);

        public virtual void InvalidateMeasure(bool recursive)
        {
            measureValid = false;
            if (recursive) foreach (var child in Children) child.InvalidateMeasure(true);
            if (layoutSuspendCount == 0) ElementTree?.RequestLayout();
        }

        public virtual void InvalidateArrange()
        {
            if (layoutSuspendCount == 0) ElementTree?.RequestLayout();
        }

        public void UpdateLayout() => ElementTree?.PerformLayout();

        public virtual void Invalidate()
        {
            ElementTree?.Control?.Invalidate(ControlBoundingRectangle);
        }

        public virtual void UpdateInfo()
        {
            Invalidate();
        }

        // ---- painting ----
        /// <summary>Paints this element and its children; the graphics are in the parent's coordinates.</summary>
        public void Paint(IGraphics graphics, Rectangle clipRectangle)
        {
            Paint(graphics, clipRectangle, 0f, new SizeF(1f, 1f), true);
        }

        public virtual void Paint(IGraphics graphics, Rectangle clipRectangle, float angle, SizeF scale, bool useRelativeTransformation)
        {
            // This stub ignores the angle and scale arguments, AngleTransform, ScaleTransform,
            // Shape and ClipDrawing, and only translates to the element's bounds. Telerik's
            // RadElement applies the element's rotation and scale transforms when it paints.
            if (Visibility != ElementVisibility.Visible || bounds.Width <= 0 || bounds.Height <= 0) return;
            var state = graphics.SaveState();
            graphics.TranslateTransform(bounds.X, bounds.Y);
            PaintElement(graphics, angle, scale);
            var local = clipRectangle;
            local.Offset(-bounds.X, -bounds.Y);
            PaintChildren(graphics, local, angle, scale, useRelativeTransformation);
            graphics.RestoreState(state);
        }

        /// <summary>Paints the element itself at (0,0).</summary>
        protected virtual void PaintElement(IGraphics graphics, float angle, SizeF scale)
        {
        }

        protected virtual void PaintChildren(IGraphics graphics, Rectangle clipRectangle, float angle, SizeF scale, bool useRelativeTransformation)
        {
            foreach (var child in Children.ToArray())
                if (child.bounds.IntersectsWith(clipRectangle)) child.Paint(graphics, clipRectangle, angle, scale, useRelativeTransformation);
        }

        // ---- hit testing and mouse input ----
        public virtual bool HitTest(Point point) => ControlBoundingRectangle.Contains(point);

        public RadElement GetElementAtPoint(Point point)
        {
            if (Visibility != ElementVisibility.Visible || !HitTest(point)) return null;
            for (var i = Children.Count - 1; i >= 0; i--)
            {
                var hit = Children[i].GetElementAtPoint(point);
                if (hit != null) return hit;
            }
            return this;
        }

        public T FindAncestor<T>() where T : class
        {
            for (var p = Parent; p != null; p = p.Parent)
                if (p is T found) return found;
            return null;
        }

        internal void CallMouseDown(MouseEventArgs e)
        {
            IsMouseDown = true;
            OnMouseDown(e);
            RaiseBubbleEvent(this, new RoutedEventArgs(e, MouseDownEvent));
        }

        internal void CallMouseUp(MouseEventArgs e)
        {
            var wasDown = IsMouseDown;
            IsMouseDown = false;
            OnMouseUp(e);
            RaiseBubbleEvent(this, new RoutedEventArgs(e, MouseUpEvent));
            if (wasDown && ControlBoundingRectangle.Contains(e.Location) && e.Button == MouseButtons.Left) CallClick(e);
        }

        internal void CallClick(EventArgs e)
        {
            if (!Enabled) return;
            OnClick(e);
            if (NotifyParentOnMouseInput) Parent?.CallClick(e);
        }

        internal void CallMouseMove(MouseEventArgs e) => OnMouseMove(e);
        internal void CallMouseWheel(MouseEventArgs e) => OnMouseWheel(e);
        internal void CallDoubleClick(EventArgs e) => OnDoubleClick(e);

        internal void CallMouseEnter(EventArgs e)
        {
            IsMouseOver = true;
            ContainsMouse = true;
            OnMouseEnter(e);
        }

        internal void CallMouseLeave(EventArgs e)
        {
            IsMouseOver = false;
            ContainsMouse = false;
            OnMouseLeave(e);
        }

        public void RaiseBubbleEvent(RadElement sender, RoutedEventArgs args)
        {
            for (var p = Parent; p != null && !args.Canceled; p = p.Parent) p.OnBubbleEvent(sender, args);
        }

        protected virtual void OnBubbleEvent(RadElement sender, RoutedEventArgs args)
        {
        }

        public virtual void PerformClick() => CallClick(EventArgs.Empty);

        protected virtual void OnClick(EventArgs e) => Click?.Invoke(this, e);
        protected virtual void OnDoubleClick(EventArgs e) => DoubleClick?.Invoke(this, e);
        protected virtual void OnMouseDown(MouseEventArgs e) => MouseDown?.Invoke(this, e);
        protected virtual void OnMouseUp(MouseEventArgs e) => MouseUp?.Invoke(this, e);
        protected virtual void OnMouseMove(MouseEventArgs e) => MouseMove?.Invoke(this, e);
        protected virtual void OnMouseWheel(MouseEventArgs e) => MouseWheel?.Invoke(this, e);
        protected virtual void OnMouseEnter(EventArgs e) => MouseEnter?.Invoke(this, e);
        protected virtual void OnMouseLeave(EventArgs e) => MouseLeave?.Invoke(this, e);
        protected virtual void OnPanGesture(PanGestureEventArgs args) { }
        protected virtual void OnZoomGesture(ZoomGestureEventArgs args) { }

        /// <summary>Inherited values (Font, ForeColor) come from the parent element.</summary>
        protected override object GetInheritedValue(RadProperty property)
        {
            // In this stub only Font and ForeColor are taken from the parent. In Telerik's
            // RadElement, a property inherits whenever its registration metadata marks it as
            // inheritable.
            if (property == VisualElement.FontProperty || property == VisualElement.ForeColorProperty)
                return Parent?.GetValue(property);
            return null;
        }

        protected override void OnPropertyChanged(RadPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            if (e.Property == VisibilityProperty || e.Property == PaddingProperty || e.Property == MarginProperty
                || e.Property == MinSizeProperty || e.Property == MaxSizeProperty)
                InvalidateMeasure();
            else
                Invalidate();
        }

        /// <summary>Called by the collection when this element joins or leaves a parent.</summary>
        protected internal virtual void OnParentChanged(RadElement previousParent)
        {
        }

        protected override void DisposeManagedResources()
        {
            foreach (var child in Children.ToArray()) child.Dispose();
            base.DisposeManagedResources();
        }

        protected override void OnDisposed()
        {
            Disposed?.Invoke(this, EventArgs.Empty);
        }

        public override string ToString() => string.IsNullOrEmpty(Name) ? GetType().Name : Name;
    }
}
