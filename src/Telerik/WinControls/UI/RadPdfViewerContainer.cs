/*
 * Lays out a thumbnail strip, a draggable size grip and the main viewer side by side, left to
 * right. The strip is a second RadPdfViewerElement that receives the main viewer's pages when a
 * document loads and shows them at a small scale. A click on a thumbnail moves the main viewer to
 * that page, and scrolling the main viewer moves the strip; isUpdating keeps a click-driven
 * navigation from echoing back. thumbnailWidth is the width used for layout, and
 * cachedThumbElementWidth remembers the user's chosen width while the strip is hidden or
 * collapsed. Dragging the grip resizes the strip, a width under 40 hides it, and double-clicking
 * the grip toggles it.
 */
using System;
using System.Drawing;
using Telerik.WinControls.Styles;
using Telerik.WinControls.Primitives;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// The grip takes its theme and state manager from PropertyGridSizeGripElement rather than from
    /// its own type.
    /// </summary>
    public class PdfSizeGripElement : LightVisualElement
    {
        /// <summary>
        /// Gets the type of the theme effective.
        /// </summary>
        protected override Type ThemeEffectiveType
        {
            get
            {
                return typeof(PropertyGridSizeGripElement);
            }
        }

        protected override void InitializeFields()
        {
            base.InitializeFields();

            // Gives a narrow, full-height bar turned 270 degrees. Mouse input is also passed to
            // the parent so the container can run the drag.
            this.StretchHorizontally = false;
            this.StretchVertically = true;
            this.NotifyParentOnMouseInput = true;
            this.MinSize = new Size(10, 4);
            this.MaxSize = new Size(0, 3);
            this.AngleTransform = 270;
            this.DrawFill = true;
            this.DrawBorder = true;
        }
        #region Initializations
        /// <summary>
        /// Runs once per type and registers the state manager factory under the
        /// PropertyGridSizeGripElement type used by ThemeEffectiveType.
        /// </summary>
        static PdfSizeGripElement()
        {
            ItemStateManagerFactoryRegistry.AddStateManagerFactory(new ItemStateManagerFactory(), typeof(PropertyGridSizeGripElement));
        }
        #endregion
    }
    public class RadPdfViewerContainer : LightVisualElement
    {
        /// <summary>
        /// The smallest width a drag can leave, and also the width the strip takes while hidden.
        /// </summary>
        private const int MiniumumThumbWidth = 40;
        private const int DefaultThumbWidth = 200;
        /// <summary>
        /// Scale set on the thumbnail viewer after each load; it defaults to 0.15.
        /// </summary>
        private float defaultScaleFactor;
        /// <summary>
        /// True from a mouse-down on the grip until the next mouse-up.
        /// </summary>
        private bool isResizing;
        private int cachedThumbElementWidth;

        private bool isThumbHidden;

        private RadPdfViewerElement thumbnailList;

        private readonly RadPdfViewerElement pdfViewerElement;

        private PdfSizeGripElement sizeGripElement;

        private ThumbnailListElement thumbnailElement;

        /// <summary>
        /// Width given to the strip in layout. It is 0 when ThumbVisible is false and 40 while
        /// hidden.
        /// </summary>
        private int thumbnailWidth;
        /// <summary>
        /// Set only while a thumbnail click navigates the main viewer.
        /// </summary>
        private bool isUpdating;

        /// <summary>
        /// The constructor body uses these children, so they must exist before it runs;
        /// pdfViewerElement is not set yet at this point.
        /// </summary>
        protected override void CreateChildElements()
        {
            base.CreateChildElements();
            this.thumbnailList = new RadPdfViewerElement();
            this.thumbnailElement = new ThumbnailListElement(this.thumbnailList);
            this.sizeGripElement = new PdfSizeGripElement();
            this.DrawBorder = true;
            this.DrawFill = true;
        }

        /// <summary>
        /// Children are added as strip, grip, then viewer, matching their left-to-right
        /// arrangement. Back and border colors follow the owner one way.
        /// </summary>
        public RadPdfViewerContainer(RadPdfViewerElement owner)
        {
            this.defaultScaleFactor = 0.15f;
            this.thumbnailWidth = DefaultThumbWidth;
            this.cachedThumbElementWidth = DefaultThumbWidth;
            this.pdfViewerElement = owner;
            this.pdfViewerElement.DocumentLoaded += new EventHandler(this.pdfViewerElement_DocumentLoaded);
            this.pdfViewerElement.DocumentUnloaded += new EventHandler(this.pdfViewerElement_DocumentUnloaded);
            this.pdfViewerElement.Scroller.ScrollerUpdated += this.Scroller_ScrollerUpdated;
            this.Children.Add(this.thumbnailElement);
            this.Children.Add(this.sizeGripElement);
            this.Children.Add(owner);
            this.BindProperty(VisualElement.BackColorProperty, owner, VisualElement.BackColorProperty, PropertyBindingOptions.OneWay);
            this.BindProperty(LightVisualElement.BorderColorProperty, owner, LightVisualElement.BorderColorProperty, PropertyBindingOptions.OneWay);
            this.thumbnailList.PageElementCreating += this.thumbnailList_PageElementCreating;
            this.thumbnailElement.HeaderElement.BindProperty(LightVisualElement.BorderLeftColorProperty, this, LightVisualElement.BorderColorProperty, PropertyBindingOptions.OneWay);
        }

        /// <summary>
        /// Each thumbnail page gets a borderless, unfocusable button as an overlay. The page itself
        /// stops handling the mouse and passes input to its parent, so clicks reach OnBubbleEvent.
        /// </summary>
        private void thumbnailList_PageElementCreating(object sender, RadFixedPageElementEventArgs e)
        {
            RadButtonElement thumbButton = new RadButtonElement();
            thumbButton.BorderElement.BackgroundShape = null;
            thumbButton.ShouldHandleMouseInput = true;
            thumbButton.ButtonFillElement.Visibility = ElementVisibility.Collapsed;
            thumbButton.CanFocus = false;
            e.PageElement.Children.Add(thumbButton);
            e.PageElement.ShouldHandleMouseInput = false;
            e.PageElement.NotifyParentOnMouseInput = true;
        }

        public float DefaultScaleFactor
        {
            get
            {
                return this.defaultScaleFactor;
            }
            set
            {
                this.defaultScaleFactor = value;
            }
        }

        public bool IsThumbHidden
        {
            get
            {
                return this.isThumbHidden;
            }
        }

        public RadPdfViewerElement ThumbnailList
        {
            get
            {
                return this.thumbnailList;
            }
        }

        /// <summary>
        /// Reacts only to mouse-down, and not while the strip is hidden or the pointer is over the
        /// main viewer. Every page's IsMouseDown is cleared and then set again only for the page
        /// that was hit; if several are hit, the last one wins.
        /// </summary>
        protected override void OnBubbleEvent(RadElement sender, RoutedEventArgs args)
        {
            base.OnBubbleEvent(sender, args);
            if (args.RoutedEvent != RadElement.MouseDownEvent)
            {
                return;
            }

            if (this.IsThumbHidden || this.pdfViewerElement.ContainsMouse)
            {
                return;
            }

            MouseEventArgs mouseArgs = (MouseEventArgs)args.OriginalEventArgs;

            int pageIndex = 1;
            bool found = false;
            foreach (RadFixedPageElement element in this.thumbnailList.ViewElement.Children)
            {
                element.IsMouseDown = false;
                if (element.HitTest(new Point(mouseArgs.X, mouseArgs.Y)))
                {
                    pageIndex = element.Page.PageNo;
                    element.IsMouseDown = true;
                    found = true;
                }
            }

            // A click that hits no thumbnail leaves the main viewer where it is.
            if (!found)
            {
                return;
            }

            // If GoToPage raises ScrollerUpdated, the flag makes the handler skip moving the strip
            // back.
            this.isUpdating = true;
            this.pdfViewerElement.GoToPage(pageIndex);
            this.isUpdating = false;
        }

        /// <summary>
        /// Keeps the strip showing the page the main viewer is on.
        /// </summary>
        private void Scroller_ScrollerUpdated(object sender, EventArgs e)
        {
            if (this.isUpdating)
            {
                return;
            }

            if (this.pdfViewerElement != null && this.pdfViewerElement.CurrentPage != null)
            {
                this.thumbnailList.GoToPage(this.pdfViewerElement.CurrentPage.PageNo);
            }
        }

        private void pdfViewerElement_DocumentLoaded(object sender, EventArgs e)
        {
            this.GetThumbs();
        }

        /// <summary>
        /// Clears cached renders, resets scrolling, empties the page list and detaches the
        /// document, in the same order GetThumbs uses before a reload.
        /// </summary>
        private void pdfViewerElement_DocumentUnloaded(object sender, EventArgs e)
        {
            this.thumbnailList.elementsRenderer.ClearCache();
            this.thumbnailList.Scroller.Traverser.Reset();
            this.thumbnailList.Scroller.Scrollbar.Value = 0;
            this.thumbnailList.Items = new System.Collections.Generic.List<Telerik.Windows.Pdf.Documents.Fixed.Model.RadFixedPage>();
            this.thumbnailList.Document = null;
        }

        /// <summary>
        /// Copies one item per document page from the main viewer, so the main viewer's Items must
        /// already hold at least Pages.Count entries. Setting ScaleFactor to 1 first makes the
        /// final assignment a change even when the scale is already DefaultScaleFactor.
        /// </summary>
        protected virtual void GetThumbs()
        {
            this.thumbnailList.elementsRenderer.ClearCache();
            this.thumbnailList.Scroller.Traverser.Reset();
            this.thumbnailList.Scroller.Scrollbar.Value = 0;
            this.thumbnailList.Items = new System.Collections.Generic.List<Telerik.Windows.Pdf.Documents.Fixed.Model.RadFixedPage>();
            this.thumbnailList.Document = this.pdfViewerElement.Document;

            for (int i = 0; i < this.pdfViewerElement.Document.Pages.Count; i++)
            {
                this.thumbnailList.Items.Add(this.pdfViewerElement.Items[i]);
            }

            this.thumbnailList.InvalidateMeasure(true);

            this.thumbnailList.ScaleFactor = 1f;
            this.thumbnailList.ScaleFactor = this.DefaultScaleFactor;
        }

        /// <summary>
        /// The getter returns the remembered width, not the width currently in layout. While the
        /// strip is hidden, the setter only stores the value, and ShowThumb(true) applies it later.
        /// </summary>
        public virtual int ThumbnailWidth
        {
            get
            {
                return this.cachedThumbElementWidth;
            }
            set
            {
                this.cachedThumbElementWidth = value;
                if (!this.isThumbHidden)
                {
                    this.thumbnailWidth = value;
                    this.InvalidateMeasure(true);
                }
            }
        }

        /// <summary>
        /// Visible also reports false while the strip is only hidden by HideThumb, because only
        /// collapsing changes its visibility.
        /// </summary>
        public virtual bool ThumbVisible
        {
            get
            {
                return this.thumbnailElement.Visibility == ElementVisibility.Visible;
            }
            set
            {
                // Visibility is set before ShowThumb, which acts only on a visible strip.
                if (value)
                {
                    this.thumbnailElement.Visibility = ElementVisibility.Visible;
                    this.sizeGripElement.Visibility = ElementVisibility.Visible;
                    this.ShowThumb(true);
                }
                else
                {
                    // A width of 0 lets the grip and the viewer start at x = 0. isThumbHidden is
                    // left as it was.
                    this.thumbnailWidth = 0;
                    this.thumbnailElement.Visibility = ElementVisibility.Collapsed;
                    this.sizeGripElement.Visibility = ElementVisibility.Collapsed;
                }
                this.InvalidateMeasure(true);
                this.OnNotifyPropertyChanged("ThumbVisible");
            }
        }

        /// <summary>
        /// The grip is offered the width to the right of the strip, and the viewer gets what is
        /// left after the grip's desired width. Example: 800 wide, strip 200, grip 10 gives the
        /// viewer 590.
        /// </summary>
        protected override SizeF MeasureOverride(SizeF availableSize)
        {
            this.thumbnailElement.Measure(new SizeF(this.thumbnailWidth, availableSize.Height));
            this.sizeGripElement.Measure(new SizeF(availableSize.Width - this.thumbnailWidth, availableSize.Height));
            this.pdfViewerElement.Measure(new SizeF(availableSize.Width - this.thumbnailWidth - this.sizeGripElement.DesiredSize.Width, availableSize.Height));
            return availableSize;
        }

        /// <summary>
        /// With the same numbers, the strip sits at x 0, the grip at x 200, and the viewer at x 210
        /// with width 590.
        /// </summary>
        protected override SizeF ArrangeOverride(SizeF finalSize)
        {
            this.thumbnailElement.Arrange(new RectangleF(0, 0, this.thumbnailWidth, finalSize.Height));
            this.sizeGripElement.Arrange(new RectangleF(this.thumbnailWidth, 0, finalSize.Width - this.thumbnailWidth, finalSize.Height));
            this.pdfViewerElement.Arrange(new RectangleF(this.thumbnailWidth + this.sizeGripElement.DesiredSize.Width, 0, finalSize.Width - this.thumbnailWidth - this.sizeGripElement.DesiredSize.Width, finalSize.Height));
            return finalSize;
        }

        /// <summary>
        /// Detaches the DocumentLoaded handler from the owner before the base class disposes.
        /// </summary>
        protected override void DisposeManagedResources()
        {
            this.pdfViewerElement.DocumentLoaded -= this.pdfViewerElement_DocumentLoaded;
            base.DisposeManagedResources();
        }

        /// <summary>
        /// True only when the topmost element under the point is the grip itself; false when there
        /// is no element tree or no element there.
        /// </summary>
        private bool IsInResizeLocation(Point location)
        {
            if (this.ElementTree == null)
            {
                return false;
            }
            RadElement element = this.ElementTree.GetElementAtPoint(new Point(location.X, location.Y));

            if (element == null)
            {
                return false;
            }

            if (element is PdfSizeGripElement)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Captures the mouse so that move and up events keep coming here while dragging.
        /// </summary>
        public virtual void BeginResize(int offset)
        {
            this.Capture = true;
            this.isResizing = true;
        }

        /// <summary>
        /// Does nothing while the strip is collapsed. With restoreInitialPos the layout width
        /// returns to cachedThumbElementWidth; without it, the width set by the caller is kept.
        /// </summary>
        public virtual void ShowThumb(bool restoreInitialPos)
        {
            if (this.thumbnailElement.Visibility == ElementVisibility.Visible)
            {
                this.thumbnailElement.ShowElement();
                this.isThumbHidden = false;
                if (restoreInitialPos)
                {
                    this.thumbnailWidth = this.ThumbnailWidth == MiniumumThumbWidth ? DefaultThumbWidth : this.cachedThumbElementWidth;
                    this.thumbnailWidth = this.cachedThumbElementWidth;
                }
                this.InvalidateMeasure(true);
            }
        }

        /// <summary>
        /// Example: at width 250 the cache becomes 250 and the layout width becomes 40, and a later
        /// ShowThumb(true) restores 250.
        /// </summary>
        public virtual void HideThumb()
        {
            if (this.thumbnailElement.Visibility == ElementVisibility.Visible)
            {
                this.cachedThumbElementWidth = thumbnailWidth;
                this.thumbnailWidth = MiniumumThumbWidth;
                this.thumbnailElement.HideElement();
                this.isThumbHidden = true;
                this.InvalidateMeasure(true);
            }
        }

        /// <summary>
        /// A double-click on the grip toggles between hidden and shown at the remembered width.
        /// </summary>
        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);

            if (this.IsInResizeLocation(((MouseEventArgs)e).Location))
            {
                if (this.isThumbHidden)
                {
                    this.ShowThumb(true);
                }
                else
                {
                    this.HideThumb();
                }
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (this.IsInResizeLocation(e.Location))
            {
                this.BeginResize(this.sizeGripElement.ControlBoundingRectangle.X - e.X);
            }
        }

        /// <summary>
        /// The new width is the strip's current width plus the distance from its right edge to the
        /// pointer. Example: width 200, right edge 200, pointer at 230 gives delta 30 and width
        /// 230.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            if (this.isResizing && ((e.Button & MouseButtons.Left) != 0))
            {
                // Clears the hidden flag so a drag that starts from the hidden state can widen the
                // strip again.
                if (this.isThumbHidden)
                {
                    this.isThumbHidden = false;
                }

                int delta = -this.thumbnailList.BoundingRectangle.Right + e.X;
                this.thumbnailWidth = this.thumbnailList.BoundingRectangle.Width + delta;
                this.cachedThumbElementWidth = this.thumbnailWidth;

                // Under 40 the strip collapses to the hidden width; otherwise it is shown at the
                // dragged width.
                if (this.thumbnailWidth < MiniumumThumbWidth)
                {
                    this.HideThumb();
                }
                else
                {
                    this.ShowThumb(false);
                }

                this.InvalidateArrange();
            }
            else if (this.IsInResizeLocation(e.Location))
            {
                this.ElementTree.Control.Cursor = Cursors.VSplit;
            }
            else
            {
                this.ElementTree.Control.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Any mouse-up ends a resize and releases the capture, whichever button was pressed.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            this.isResizing = false;
            this.Capture = false;
        }
    }
}
