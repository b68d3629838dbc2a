/*
 * Turns left-button input into caret moves and text selection while the presenter is in text
 * selection mode. A single press captures the mouse and places the caret. Presses less than 400 ms
 * apart select a word or a line, alternating with the click count. Moving more than 3 units from
 * the press point starts drag-selection, unless the press fell inside the current selection; the
 * selection end and caret then follow the pointer. While dragging, a 50 ms timer scrolls the view
 * if the pointer sits within 32 units of the presenter's edge. The document's caret events keep a
 * copy of the previous caret position and extend or cancel the selection depending on Shift and
 * the tracking state. Initialize must run before mouse input, because it creates that copy and
 * attaches the caret events.
 */
using System;
using System.Windows.Forms;
using Telerik.Fixed.Legacy;
using Telerik.Windows.Pdf.Documents.Fixed.Model;
using Telerik.Windows.Pdf.Documents.Fixed.Text;
using Telerik.WinControls.PdfViewer.MouseHandlers.Args;
using TelerikPoint = Telerik.Fixed.Legacy.Point;
using WindowsForms = System.Windows.Forms;

namespace Telerik.WinControls.PdfViewer.MouseHandlers
{
    internal class SelectionHandler : MouseHandlerBase
    {
        /// <summary>
        /// A press becomes a drag only once the larger of the horizontal and vertical distances
        /// from the press point exceeds this value.
        /// </summary>
        private static readonly int MOUSE_MOVE_THRESHOLD = 3;
        /// <summary>
        /// Milliseconds allowed between consecutive presses for them to count as one multiple
        /// click.
        /// </summary>
        private static readonly double CLICK_TIMESPAN = 400;
        /// <summary>
        /// Width of the band along the presenter's edges that triggers auto-scroll during a drag;
        /// it also caps the scroll step per timer tick.
        /// </summary>
        private static readonly double DRAG_MARGIN = 32;
        private TextPosition lastCaretPosition;

        /// <summary>
        /// isTracking covers a press that has not yet become a drag, isClickSelecting a word or
        /// line selection, isSelectDragging an active drag-selection, and moveCaretOnMouseUp a
        /// press inside an existing selection whose caret move waits for release.
        /// </summary>
        private bool isTracking,
            isClickSelecting,
            isSelectDragging,
            moveCaretOnMouseUp;

        /// <summary>
        /// Point in document coordinates, with the scroll offset added, of the press or of the
        /// latest drag move.
        /// </summary>
        private TelerikPoint lastTrackingPosition;

        private TextPosition dragStartPosition;
        private bool shiftPressed;
        private int subsequentClicks;
        private DateTime lastRegisteredButtonDown;
        /// <summary>
        /// Pointer position in view coordinates, without the scroll offset, used for the edge
        /// checks.
        /// </summary>
        private TelerikPoint lastMousePositionInView;
        private readonly Timer dragTimer;
        /// <summary>
        /// Amount scrolled on each timer tick per axis, kept between -32 and 32.
        /// </summary>
        private TelerikPoint dragScrollDirection;

        public SelectionHandler(MouseHandlersController controller, IFixedDocumentPresenter presenter)
            : base(controller, presenter)
        {
            // The Windows Forms timer raises Tick on the UI thread, so the handler can scroll the
            // presenter directly.
            this.dragTimer = new Timer();
            this.dragTimer.Interval = 50;
            this.dragTimer.Tick += this.DragTimer_Tick;
        }

        internal bool IsSelectionEnabled
        {
            get
            {
                return this.Presenter.Mode == UI.FixedDocumentViewerMode.TextSelection;
            }
        }

        internal bool IsDragging
        {
            get
            {
                return this.isSelectDragging;
            }
        }

        public override string Name
        {
            get
            {
                return DefaultMouseHandlers.SelectionHandler;
            }
        }

        /// <summary>
        /// Hit-tests the view point against the pages. When no page is hit, the given position is
        /// left untouched and false is returned. Otherwise the page's text page is looked up and
        /// the result of MoveToLocation is returned.
        /// </summary>
        internal bool MoveTextPositionToPositionInView(TextPosition textPosition, TelerikPoint positionInView)
        {
            RadFixedPage page;
            System.Drawing.Point hitResult;
            if (this.Presenter.GetLocationFromViewPoint(positionInView, out page, out hitResult))
            {
                var textPage = page.Document.InternalDocument.TextDocument.GetTextPage(page.InternalRadFixedPage);
                return textPosition.MoveToLocation(textPage, hitResult);
            }

            return false;
        }

        /// <summary>
        /// Clears all state flags on every call. Returns true only when there was a selection to
        /// clear.
        /// </summary>
        private bool CancelSelection()
        {
            this.ClearStateFlags();

            if (this.Document.Selection.IsEmpty)
            {
                return false;
            }

            this.Document.Selection.Clear();
            return true;
        }

        /// <summary>
        /// A press while already tracking is ignored, and a press during a drag ends that drag as a
        /// release would. A press inside the current selection defers the caret move to release. A
        /// press elsewhere clears the selection unless Ctrl or Shift is held.
        /// </summary>
        private void RegisterDocumentSingleMouseDown(bool ctrlPressed, bool shiftPressed, TelerikPoint position)
        {
            if (!this.IsSelectionEnabled)
            {
                return;
            }

            this.isClickSelecting = false;

            if (this.isTracking)
            {
                return;
            }

            if (this.isSelectDragging)
            {
                this.MouseLeftButtonUp();
                return;
            }

            this.isTracking = true;
            this.shiftPressed = shiftPressed;
            var position1 = new TextPosition(this.Document);
            this.MoveTextPositionToPositionInView(position1, position);
            if (this.Document.Selection.ContainsPosition(position1))
            {
                this.moveCaretOnMouseUp = true;
            }
            else
            {
                if (!ctrlPressed && !shiftPressed)
                {
                    this.Document.Selection.Clear();
                }
            }
        }

        /// <summary>
        /// The parity of subsequentClicks picks the unit. The second quick press gives 1 and
        /// selects a word, the third gives 2 and selects a line, and the fourth gives 3 and selects
        /// a word again. Without Ctrl, any earlier selection is dropped first.
        /// </summary>
        private void RegisterMultipleMouseDown(bool ctrlPressed, bool shiftPressed, TelerikPoint position)
        {
            if (!this.IsSelectionEnabled)
            {
                return;
            }

            if (!ctrlPressed)
            {
                this.Document.Selection.Clear();
            }

            this.isClickSelecting = true;
            this.isTracking = true;
            this.isSelectDragging = false;

            if (this.subsequentClicks % 2 == 1)
            {
                this.SelectWord(position);
            }
            else
            {
                this.SelectLine(position);
            }
        }

        /// <summary>
        /// Each press is compared only with the previous press, not with the first one in a series.
        /// Presses at 0, 300 and 650 ms therefore count 1 and then 2. Since the field starts at
        /// DateTime.MinValue, the first press is never multiple.
        /// </summary>
        private bool CheckMultipleClick()
        {
            var previousClick = this.lastRegisteredButtonDown;
            this.lastRegisteredButtonDown = DateTime.Now;
            if (this.lastRegisteredButtonDown - previousClick < TimeSpan.FromMilliseconds(SelectionHandler.CLICK_TIMESPAN))
            {
                this.subsequentClicks++;
                return true;
            }

            this.subsequentClicks = 0;
            return false;
        }

        /// <summary>
        /// Runs on a Shift caret move. With no selection, it spans from the caret's previous
        /// position, saved in HandleCaretPositionChanging, to the new caret. Otherwise only the
        /// selection end moves.
        /// </summary>
        private void UpdateSelection()
        {
            if (this.Document.Selection.IsEmpty)
            {
                this.Document.Selection.SetSelection(this.lastCaretPosition, this.Document.CaretPosition);
            }
            else
            {
                this.Document.Selection.SetSelectionEnd(this.Document.CaretPosition);
            }
        }

        /// <summary>
        /// Acts only during a drag, and skips points off text or equal to the caret. Because
        /// isSelectDragging is still set, the caret events raised here are ignored by
        /// HandleCaretPositionChanged; otherwise they would cancel the selection.
        /// </summary>
        private void UpdateSelectionAndCaretPosition()
        {
            if (this.isSelectDragging)
            {
                var textPosition = new TextPosition(this.Document);
                if (this.MoveTextPositionToPositionInView(textPosition, this.lastTrackingPosition) &&
                    textPosition != this.Document.CaretPosition)
                {
                    this.Document.CaretPosition.MoveToPosition(textPosition);

                    this.Document.Selection.SetSelectionEnd(textPosition);
                    this.Document.CaretPosition.MoveToPosition(textPosition);
                }
            }
        }

        private void ClearStateFlags()
        {
            this.isTracking = false;
            this.isSelectDragging = false;
            this.isClickSelecting = false;
            this.moveCaretOnMouseUp = false;
        }

        private void SelectWord(TelerikPoint position)
        {
            var position1 = new TextPosition(this.Document);
            // The probe stays where it is when the point is not over text, so no word is selected.
            if (position1 == null || !this.MoveTextPositionToPositionInView(position1, position))
            {
                return;
            }

            // The caret ends at the word end, and the selection runs from the word start to that
            // end.
            var textPosition1 = new TextPosition(position1);
            textPosition1.MoveToCurrentWordStart();
            var textPosition2 = new TextPosition(position1);
            textPosition2.MoveToCurrentWordEnd();
            this.Document.CaretPosition.MoveToPosition(textPosition2);
            this.Document.Selection.SetSelection(textPosition1, textPosition2);
        }

        private void SelectLine(TelerikPoint position)
        {
            var position1 = new TextPosition(this.Document);
            if (position1 == null || !this.MoveTextPositionToPositionInView(position1, position))
            {
                return;
            }

            // The line is selected the same way as a word: the selection runs from line start to
            // line end, with the caret at the line end.
            var textPosition1 = new TextPosition(position1);
            textPosition1.MoveToLineStart();
            var textPosition2 = new TextPosition(position1);
            textPosition2.MoveToLineEnd();
            this.Document.CaretPosition.MoveToPosition(textPosition2);
            this.Document.Selection.SetSelection(textPosition1, textPosition2);
        }
        
        /// <summary>
        /// Uses the raw view point, since the edge band is measured against the presenter's size.
        /// Nothing happens unless the presenter is a RadElement, a drag is active and both sides
        /// exceed 64. For a 500 by 400 element, the inner rectangle is 32,32 to 468,368. A pointer
        /// at Y 10 gives -22, at Y -50 gives -82 clamped to -32, and at Y 390 gives 22. An axis
        /// inside its band gets 0, and returning inside the rectangle stops the timer.
        /// </summary>
        private void UpdateSelection(TelerikPoint position)
        {
            var radElement = this.Presenter as RadElement;
            if (radElement == null)
            {
                return;
            }
            this.lastMousePositionInView = position;
            if (this.IsDragging)
            {
                if (radElement.Size.Width > 2 * DRAG_MARGIN && radElement.Size.Height > 2 * DRAG_MARGIN)
                {
                    var currentDragMargin = new Rect(
                        DRAG_MARGIN, DRAG_MARGIN,
                        radElement.Size.Width - 2 * DRAG_MARGIN, radElement.Size.Height - 2 * DRAG_MARGIN);
                    if (!currentDragMargin.Contains(this.lastMousePositionInView))
                    {
                        if (this.lastMousePositionInView.Y < currentDragMargin.Top)
                        {
                            this.dragScrollDirection.Y = Math.Max(this.lastMousePositionInView.Y - currentDragMargin.Top, -DRAG_MARGIN);
                        }
                        else if (this.lastMousePositionInView.Y > currentDragMargin.Bottom)
                        {
                            this.dragScrollDirection.Y = Math.Min(this.lastMousePositionInView.Y - currentDragMargin.Bottom, DRAG_MARGIN);
                        }
                        else
                        {
                            this.dragScrollDirection.Y = 0;
                        }

                        if (this.lastMousePositionInView.X < currentDragMargin.Left)
                        {
                            this.dragScrollDirection.X = Math.Max(this.lastMousePositionInView.X - currentDragMargin.Left, -DRAG_MARGIN);
                        }
                        else if (this.lastMousePositionInView.X > currentDragMargin.Right)
                        {
                            this.dragScrollDirection.X = Math.Min(this.lastMousePositionInView.X - currentDragMargin.Right, DRAG_MARGIN);
                        }
                        else
                        {
                            this.dragScrollDirection.X = 0;
                        }

                        if (!this.dragTimer.Enabled)
                        {
                            this.dragTimer.Start();
                        }
                    }
                    else
                    {
                        this.dragTimer.Stop();
                    }
                }
            }
        }

        /// <summary>
        /// For a press inside a selection, the flags are cleared before the caret moves, so the
        /// resulting caret event is not treated as tracking, and the selection is then cancelled.
        /// Otherwise the last drag point is applied while the drag flag still suppresses caret
        /// events, and only then are the flags cleared.
        /// </summary>
        private void MouseLeftButtonUp()
        {
            this.ReleaseMouseCapture();

            if (this.moveCaretOnMouseUp)
            {
                this.ClearStateFlags();

                //apply changes to CaretPosition
                this.MoveTextPositionToPositionInView(this.Document.CaretPosition, this.lastTrackingPosition);
                this.CancelSelection();
            }
            else
            {
                this.UpdateSelectionAndCaretPosition();
                this.ClearStateFlags();
            }
        }

        private void AttachDocumentEvents(RadFixedDocument document)
        {
            if (document == null)
            {
                return;
            }

            // The handlers are detached from the previous document in Initialize, so they are
            // never attached twice.
            document.CaretPosition.PositionChanging += this.CaretPosition_PositionChanging;
            document.CaretPosition.PositionChanged += this.CaretPosition_PositionChanged;
        }

        private void DetachDocumentEvents(RadFixedDocument document)
        {
            if (document == null)
            {
                return;
            }

            document.CaretPosition.PositionChanging -= this.CaretPosition_PositionChanging;
            document.CaretPosition.PositionChanged -= this.CaretPosition_PositionChanged;
        }

        private bool IsPositionOverText(TelerikPoint position)
        {
            // The probe overwrites lastCaretPosition, which HandleCaretPositionChanging reloads
            // from the caret before each caret change.
            return this.MoveTextPositionToPositionInView(this.lastCaretPosition, position);
        }

        internal void HandleCaretPositionChanging(bool isShiftPressed)
        {
            if (!this.IsSelectionEnabled)
            {
                return;
            }

            // Saves the caret position before it changes, as the anchor for a Shift extension.
            this.lastCaretPosition.MoveToPosition(this.Document.CaretPosition);
        }

        internal void HandleCaretPositionChanged(bool isCtrlPressed, bool isShiftPressed)
        {
            // Drag-selection updates the selection itself, so caret changes during a drag are
            // ignored. Without Shift, a change while tracking is left to the release, and any
            // other change cancels the selection.
            if (!this.IsSelectionEnabled || this.isSelectDragging)
            {
                return;
            }

            if (isShiftPressed)
            {
                this.UpdateSelection();
            }
            else
            {
                if (this.isTracking)
                {
                    //left it to MouseLeftButtonUp to apply changes to CaretPosition
                }
                else
                {
                    this.CancelSelection();
                }
            }
        }

        public override void Initialize(RadFixedDocument document)
        {
            // The events are detached from the current document before base.Initialize replaces
            // it, and the probe is created for the new document.
            this.DetachDocumentEvents(this.Document);

            base.Initialize(document);

            this.lastCaretPosition = new TextPosition(document);
            this.AttachDocumentEvents(document);
        }

        public override void Release()
        {
            this.DetachDocumentEvents(this.Document);

            this.lastCaretPosition = null;
            this.dragStartPosition = null;

            base.Release();
        }

        public override WindowsForms.Cursor GetCursor(TelerikPoint position)
        {
            if(this.IsSelectionEnabled)
            {
              // The scroll offset is added first because the hit test works in document
              // coordinates.
              if (this.IsPositionOverText(this.GetPositionWithScrollOffset(position)))
              {
                return WindowsForms.Cursors.IBeam;
              }
            }

            return base.GetCursor(position);
        }

        public override bool ShouldHandleMouse(TelerikPoint position)
        {
            return this.IsSelectionEnabled;
        }

        /// <summary>
        /// Outside selection mode, a press only clears any selection. Otherwise the caret is moved
        /// on press unless a word or line was selected or the press fell inside the selection. With
        /// Shift held, that caret move raises a caret event that extends the selection from the old
        /// caret.
        /// </summary>
        public override void RegisterMouseLeftButtonDown(MouseLeftButtonDownArgs args)
        {
            if (!this.IsSelectionEnabled)
            {
                if (this.Document != null)
                {
                    this.Document.Selection.Clear();
                }
                return;
            }

            this.CaptureMouse();

            var position = this.GetPositionWithScrollOffset(args.Position);
            this.lastTrackingPosition = position;

            if (!this.CheckMultipleClick())
            {
                this.RegisterDocumentSingleMouseDown(args.CtrlPressed, args.ShiftPressed, position);
            }
            else
            {
                this.RegisterMultipleMouseDown(args.CtrlPressed, args.ShiftPressed, position);
            }

            if (!this.isClickSelecting && !this.moveCaretOnMouseUp)
            {
                this.MoveTextPositionToPositionInView(this.Document.CaretPosition, position);
            }

            args.IsHandled = true;
        }

        public override void RegisterMouseLeftButtonDownMultipleTimes(MouseLeftButtonDownMultipleTimesArgs args)
        {
            if (!this.IsSelectionEnabled)
            {
                if (this.Document != null)
                {
                    this.Document.Selection.Clear();
                }
                return;
            }

            // The count supplied by the caller replaces the locally tracked one, so its parity
            // decides word or line.
            this.subsequentClicks = args.Count;

            var position = this.GetPositionWithScrollOffset(args.Position);
            this.RegisterMultipleMouseDown(args.CtrlPressed, args.ShiftPressed, position);

            args.IsHandled = true;
        }

        public override void RegisterMouseLeftButtonUp(MouseHandlerArgs args)
        {
            if (!this.IsSelectionEnabled)
            {
                return;
            }

            this.MouseLeftButtonUp();

            args.IsHandled = true;
        }

        public override void RegisterMouseMove(MouseMoveArgs args)
        {
            if (!this.IsSelectionEnabled)
            {
                return;
            }

            var mousePosition = this.GetPositionWithScrollOffset(args.Position);
            // The edge check gets the raw view position, before any early return, so auto-scroll
            // follows the pointer even when the document point is unchanged.
            this.UpdateSelection(args.Position);
            if (this.lastTrackingPosition == mousePosition)
            {
                return;
            }

            // Any real move resets the click timing, so a press after moving is never counted as a
            // multiple click.
            this.lastRegisteredButtonDown = DateTime.MinValue;
            this.subsequentClicks = 0;
            this.isClickSelecting = false;

            if (this.isTracking && !this.isSelectDragging)
            {
                var dx = Math.Abs(this.lastTrackingPosition.X - mousePosition.X);
                var dy = Math.Abs(this.lastTrackingPosition.Y - mousePosition.Y);

                // For example, with a press at 100,100, a move to 102,103 stays a click, while
                // 104,100 starts a drag. If the press point is not over text, the method returns
                // with tracking off, and later moves take the else branch.
                if (Math.Max(dx, dy) > MOUSE_MOVE_THRESHOLD)
                {
                    this.isTracking = false;
                    this.moveCaretOnMouseUp = false;

                    this.dragStartPosition = new TextPosition(this.Document);
                    if (!this.MoveTextPositionToPositionInView(this.dragStartPosition, this.lastTrackingPosition))
                    {
                        return;
                    }

                    if (!this.Document.Selection.ContainsPosition(this.dragStartPosition))
                    {
                        this.isSelectDragging = true;

                        // Without Shift, a new selection is anchored at the press point. With
                        // Shift, the existing anchor is kept and the end jumps to the pointer at
                        // once.
                        if (!this.shiftPressed)
                        {
                            if (!this.isClickSelecting)
                            {
                                this.Document.Selection.SetSelectionStart(this.dragStartPosition);
                            }

                            this.lastTrackingPosition = mousePosition;
                        }
                        else
                        {
                            this.lastTrackingPosition = mousePosition;
                            this.UpdateSelectionAndCaretPosition();
                        }
                    }
                }
            }
            else
            {
                // Runs during a drag and also while hovering. In the hover case, only the tracked
                // point is updated, because UpdateSelectionAndCaretPosition acts only while
                // dragging.
                this.lastTrackingPosition = mousePosition;
                this.UpdateSelectionAndCaretPosition();
            }

            args.IsHandled = true;
        }

        private void CaretPosition_PositionChanging(object sender, EventArgs e)
        {
            this.HandleCaretPositionChanging((Control.ModifierKeys & Keys.Shift) == Keys.Shift);
        }

        private void CaretPosition_PositionChanged(object sender, EventArgs e)
        {
            this.HandleCaretPositionChanged(
                (Control.ModifierKeys & Keys.Control) == Keys.Control,
                (Control.ModifierKeys & Keys.Shift) == Keys.Shift);
        }

        private void DragTimer_Tick(object sender, EventArgs e)
        {
            // The timer stops itself once the drag has ended, so scrolling never outlives the
            // drag.
            if (!this.IsDragging)
            {
                this.dragTimer.Stop();
                return;
            }
            if (this.Presenter != null)
            {
                this.Presenter.Scroll(this.dragScrollDirection.X, this.dragScrollDirection.Y);
            }
        }
    }
}
