/*
 * Scrolls the document presenter by dragging with the left mouse button while the presenter is in
 * Pan mode. A press captures the mouse, sets the dragging flag and records the press point. Each
 * following move shifts the scroll offset by the distance from the recorded point and then records
 * the new point. Release or loss of capture releases capture, clears the flag and refreshes the
 * presenter layout. The dragging flag also chooses which of the two cursors built in the
 * constructor is returned.
 */
using System.Drawing;
using Telerik.Fixed.Legacy;
using Telerik.WinControls.PdfViewer.MouseHandlers.Args;
using Point = Telerik.Fixed.Legacy.Point;
using WindowsForms = System.Windows.Forms;

namespace Telerik.WinControls.PdfViewer.MouseHandlers
{
    internal class PanHandler : MouseHandlerBase
    {
        private WindowsForms.Cursor panCursor;
        private WindowsForms.Cursor panDragCursor;

        private Point lastMousePosition;
        private Point lastMouseMovePosition;

        private bool isDragging;

        public PanHandler(MouseHandlersController controller, IFixedDocumentPresenter presenter)
            : base(controller, presenter)
        {
            this.InitDelayedExecutions();

            // Both cursors are built from embedded PNG resources through the bitmap's icon handle.
            // The plain hand is shown while idle and the drag hand while a drag is active.
            var hand = new Bitmap(typeof(PanHandler).Assembly.GetManifestResourceStream( "Telerik.WinControls.UI.Cursors.hand.png"));
            this.panCursor = new WindowsForms.Cursor(hand.GetHicon());
            hand = new Bitmap(typeof(PanHandler).Assembly.GetManifestResourceStream(
                                                                      "Telerik.WinControls.UI.Cursors.hand-drag.png"));
            this.panDragCursor = new WindowsForms.Cursor(hand.GetHicon());

            hand.Dispose();
        }

        internal bool IsInPanMode
        {
            get
            {
                return this.Presenter.Mode == UI.FixedDocumentViewerMode.Pan;
            }
        }

        public override string Name
        {
            get
            {
                return DefaultMouseHandlers.PanHandler;
            }
        }

        private void InitDelayedExecutions()
        {
        }

        private void StartDragging(Point position)
        {
            // The delta is the last point minus the new point, so the content follows the pointer.
            // For example, with last Y 200 and new Y 230, the vertical offset drops by 30. The
            // recorded point is advanced only when at least one axis can scroll; otherwise the
            // early return keeps the old point.
            Point currentOffset = this.Presenter.GetScrollOffset();

            bool hasDragged = false;
            if (this.Presenter.CanScrollVertically)
            {
                double direction = this.lastMousePosition.Y - position.Y;
                currentOffset.Y += direction;
                hasDragged = true;
            }

            if (this.Presenter.CanScrollHorizontally)
            {
                double direction = this.lastMousePosition.X - position.X;
                currentOffset.X += direction;
                hasDragged = true;
            }

            if (!hasDragged)
            {
                return;
            }

            this.Presenter.ScrollTo(currentOffset.X, currentOffset.Y);
            this.lastMousePosition = position;
        }

        private void StopDragging()
        {
            // Capture is released on every call, but the layout refresh runs only when a drag was
            // actually active.
            this.ReleaseMouseCapture();
            if (this.isDragging)
            {
                this.isDragging = false;
                this.Presenter.UpdatePresenterLayout();
            }
        }

        public override WindowsForms.Cursor GetCursor(Point position)
        {
            if (this.isDragging)
            {
                return this.panDragCursor;
            }

            return this.panCursor;
        }

        public override bool ShouldHandleMouse(Point position)
        {
            return IsInPanMode;
        }

        public override void RegisterMouseLeftButtonDown(MouseLeftButtonDownArgs args)
        {
            if (!this.IsInPanMode)
            {
                return;
            }

            this.CaptureMouse();
            this.isDragging = true;
            this.lastMousePosition = args.Position;
        }

        public override void RegisterMouseLeftButtonUp(MouseHandlerArgs args)
        {
            if (!this.IsInPanMode)
            {
                return;
            }

            this.StopDragging();
        }

        public override void RegisterMouseMove(MouseMoveArgs args)
        {
            // Moves without a preceding press in Pan mode are ignored, so hovering never scrolls.
            if (!this.IsInPanMode || !this.isDragging)
            {
                return;
            }

            this.lastMouseMovePosition = args.Position;
            this.StartDragging(this.lastMouseMovePosition);
        }

        public override void RegisterMouseLostCapture(MouseHandlerArgs args)
        {
            // The drag is stopped only while this handler still reports holding the mouse capture.
            if (!this.MouseCaptured)
            {
                return;
            }

            this.StopDragging();
        }
    }
}
