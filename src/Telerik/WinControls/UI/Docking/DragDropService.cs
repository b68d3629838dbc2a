/*
 * Runs a docking drag-and-drop operation that starts on a dock window, a tool tab strip or a
 * floating window. The drag is driven either by a global message listener (Auto behavior) or by
 * external PerformDrag calls. CanStart classifies the context and resolves Immediate or Preview
 * mode. PerformStart floats the dragged item when needed, captures the mouse and runs a first
 * Drag. Each Drag finds a drop anchor, places and hit-tests the guide popups, updates the hint and
 * preview popups, raises Dragging and moves the window or preview. Commit either floats the item
 * at its final location or registers a DragDropTransaction with the dock manager.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using Telerik.WinControls;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Docking;
using Telerik.WinControls.RadThemes.ResourceInitializer;

namespace Telerik.WinControls.UI.Docking
{
    public class DragDropService : StateService, IMessageListener
    {
        #region Static cursor resources

        /// <summary>
        /// Cursors shown during a document-window drag, chosen by whether a drop anchor exists. The
        /// static constructor loads them once for every instance.
        /// </summary>
        public static Cursor DocumentDragValid;
        public static Cursor DocumentDragInvalid;

        #endregion

        #region EventKeys

        /// <summary>
        /// Keys into the inherited Events list. Each event stores its handlers under its own key
        /// object, so handlers of different events never mix.
        /// </summary>
        private static readonly object DraggingEventKey = new object(), HitTestEventKey = new object(), DragDropTargetEventKey = new object(), AllowedDockPositionEventKey = new object(), GuidesRecreatedEventKey = new object();

        #endregion

        #region Window messages

        /// <summary>
        /// Win32 message numbers examined by PreviewMessage and PreviewWndProc while a drag runs.
        /// </summary>
        private const int WM_ACTIVATEAPP = 0x001C;
        private const int WM_NCLBUTTONUP = 0x00A2;
        private const int WM_KEYDOWN = 0x0100;
        private const int WM_SYSKEYDOWN = 0x0104;
        private const int WM_MOUSEMOVE = 0x0200;
        private const int WM_LBUTTONUP = 0x0202;
        private const int WM_RBUTTONDOWN = 0x0204;
        private const int WM_MOVING = 0x0216;

        #endregion

        #region State

        /// <summary>
        /// Screen point where the drag began, or null when idle. Start(context, point) presets it,
        /// PerformStart otherwise takes the current mouse position, and PerformStop clears it.
        /// </summary>
        private Point? dragStart;
        /// <summary>
        /// Screen location of the dragged window or preview at drag start. GetDragLocation offsets
        /// it by the mouse movement since dragStart.
        /// </summary>
        private Point draggedPaneInitialLocation;
        /// <summary>
        /// prevMouse lets Auto drags skip repeated messages at the same point. PerformStop resets
        /// it to int.MinValue, so the first point of the next drag is never skipped.
        /// </summary>
        private Point currMouse, prevMouse;
        /// <summary>
        /// Real floating window moved during a drag. It stays null in Preview mode, where
        /// dragPreview is moved instead.
        /// </summary>
        private FloatingWindow draggedWindow = null;
        /// <summary>
        /// Panel under the cursor, recomputed by GetDropTarget on every Drag. The center guide is
        /// centered on it, and Commit docks to it for center drops.
        /// </summary>
        private SplitPanel dropAnchor;
        /// <summary>
        /// Result of the last guide hit test. Empty means the cursor is over no guide: the dragged
        /// object then follows the mouse, and Commit floats instead of docking.
        /// </summary>
        private DockingGuideHitTest guideHitTest;
        /// <summary>
        /// compositionEnabled is sampled at each start; when it is false, every move refreshes the
        /// dock manager. messageFilterAdded records the listener registration so it is added and
        /// removed only once.
        /// </summary>
        private bool compositionEnabled = true, messageFilterAdded = false,
            showDockingGuides = true;
        /// <summary>
        /// Mask combined with each outer guide's AllowedDockPosition. An outer guide whose position
        /// is excluded stays hidden.
        /// </summary>
        private AllowedDockPosition dockManagerEdges;
        private DragDropContext dragContext;
        /// <summary>
        /// dragMode is the configured value. currentDragMode is resolved per drag by GetDragMode
        /// and is never Auto.
        /// </summary>
        private DragDropMode dragMode;
        private DragDropBehavior behavior;
        private DragDropMode currentDragMode;
        /// <summary>
        /// allowedStates is user configured. currentAllowedStates is computed at each PerformStart
        /// by UpdateAllowedDockStates and is the mask that hit testing and Commit actually read.
        /// </summary>
        private AllowedDockState allowedStates;
        private AllowedDockState currentAllowedStates;
        /// <summary>
        /// dragPreview is the outline moved instead of a real window in Preview mode. hintPopup
        /// marks the area that a hovered guide would dock into.
        /// </summary>
        private DockingHintPopup dragPreview, hintPopup;
        /// <summary>
        /// One popup per DockingGuidesPosition value, rebuilt by RecreateDockingGuides from the
        /// dock manager's guides template.
        /// </summary>
        private DockingGuidePopup[] dockingGuides;

        #endregion

        #region Constructors

        /// <summary>
        /// Defaults are Auto mode, Auto behavior, every dock state and every dock manager edge.
        /// </summary>
        public DragDropService()
            : base()
        {
            this.dragMode = DragDropMode.Auto;
            this.allowedStates = AllowedDockState.All;
            this.dockManagerEdges = AllowedDockPosition.All;
            this.behavior = DragDropBehavior.Auto;
        }

        /// <summary>
        /// Both cursors come from embedded resources that share one name prefix.
        /// </summary>
        static DragDropService()
        {
            Type type = typeof(DragDropService);
            string resource = "Telerik.WinControls.UI.Docking.Resources.";
            DocumentDragValid = ResourceHelper.CursorFromResource(type, resource + "DocumentValid.cur");
            DocumentDragInvalid = ResourceHelper.CursorFromResource(type, resource + "DocumentInvalid.cur");
        }

        #endregion

        #region IMessageHandler Members

        /// <summary>
        /// Both hooks are requested: PreviewMessage sees posted input such as mouse moves and keys,
        /// and PreviewWndProc sees sent messages such as WM_ACTIVATEAPP.
        /// </summary>
        InstalledHook IMessageListener.DesiredHook
        {
            get
            {
                return InstalledHook.GetMessage | InstalledHook.CallWndProc;
            }
        }

        /// <summary>
        /// While a drag runs, mouse moves, button changes and Escape are reported as
        /// ProcessedNoDispatch, so the controls under the cursor never receive them. All other
        /// messages pass through as NotProcessed.
        /// </summary>
        MessagePreviewResult IMessageListener.PreviewMessage(ref Message msg)
        {
            // Stop listening if the service is not running.
            if (this.State == ServiceState.Stopped || this.State == ServiceState.Initial)
            {
                RadMessageFilter.Instance.RemoveListener(this);
                // Clearing the flag keeps PerformStop from removing the listener a second time.
                this.messageFilterAdded = false;
                return MessagePreviewResult.NotProcessed;
            }

            int message = msg.Msg;
            // For key messages WParam carries the virtual key code. For the other messages the
            // value is computed but not used.
            Keys key = (Keys)(long)msg.WParam;

            switch (message)
            {
                case WM_KEYDOWN:
                case WM_SYSKEYDOWN:
                    // Escape ends the drag through Stop(false), the same call used for app
                    // deactivation and for a cancelled Dragging event. The key itself is
                    // swallowed.
                    if (key == Keys.Escape)
                    {
                        this.Stop(false);
                        return MessagePreviewResult.ProcessedNoDispatch;
                    }
                    break;
                case WM_MOUSEMOVE:
                case WM_MOVING:
                    try
                    {
                        // The position is read from Control.MousePosition rather than from the
                        // message, so client-area moves and WM_MOVING of a window dragged by its
                        // caption both give screen coordinates.
                        this.Drag(Control.MousePosition);
                    }
                    catch (Exception ex)
                    {
                    }
                    return MessagePreviewResult.ProcessedNoDispatch;
                // Releasing the left button, including in a non-client area such as a floating
                // window's caption, or pressing the right button ends the drag through Stop(true).
                case WM_NCLBUTTONUP:
                case WM_LBUTTONUP:
                case WM_RBUTTONDOWN:
                    this.Stop(true);
                    return MessagePreviewResult.ProcessedNoDispatch;
            }
            return MessagePreviewResult.NotProcessed;
        }

        void IMessageListener.PreviewWndProc(Message msg)
        {
            // App deactivation, for example through Alt+Tab, ends the drag with Stop(false).
            if (msg.Msg == WM_ACTIVATEAPP)
            {
                this.Stop(false);
            }
        }

        void IMessageListener.PreviewSystemMessage(SystemMessage message, Message msg)
        {
        }

        #endregion

        #region Events


        /// <summary>
        /// Raised from Drag on each processed move, after the guides, hint and cursor are updated.
        /// Setting Cancel stops the drag with Stop(false) before the dragged object moves.
        /// </summary>
        public event CancelEventHandler Dragging
        {
            add
            {
                this.Events.AddHandler(DraggingEventKey, value);
            }
            remove
            {
                this.Events.RemoveHandler(DraggingEventKey, value);
            }
        }

        /// <summary>
        /// Raised at the end of HitTestGuides with the current anchor and hit test. The handler's
        /// HitTest replaces the result, which then decides whether the object moves and what Commit
        /// docks.
        /// </summary>
        public event DragDropHitTestEventHandler PreviewHitTest
        {
            add
            {
                this.Events.AddHandler(HitTestEventKey, value);
            }
            remove
            {
                this.Events.RemoveHandler(HitTestEventKey, value);
            }
        }

        /// <summary>
        /// Raised by GetDropTarget with the panel that was found. The handler's DropTarget, which
        /// may be null, becomes the drop anchor.
        /// </summary>
        public event DragDropTargetEventHandler PreviewDropTarget
        {
            add
            {
                this.Events.AddHandler(DragDropTargetEventKey, value);
            }
            remove
            {
                Events.RemoveHandler(DragDropTargetEventKey, value);
            }
        }

        /// <summary>
        /// Raised from GetCenterGuideAllowedPosition each time the center guide is placed. The
        /// returned mask replaces the computed one, and None hides the center guide.
        /// </summary>
        public event DragDropDockPositionEventHandler PreviewDockPosition
        {
            add
            {
                this.Events.AddHandler(AllowedDockPositionEventKey, value);
            }
            remove
            {
                this.Events.RemoveHandler(AllowedDockPositionEventKey, value);
            }
        }


        #endregion

        #region Properties

        public override bool AvailableAtDesignTime
        {
            get { return true; }
        }

        /// <summary>
        /// Checked against each outer guide in PositonDockingGuides. An outer guide whose
        /// AllowedDockPosition shares no flag with this mask is not shown.
        /// </summary>
        public AllowedDockPosition AllowedDockManagerEdges
        {
            get { return this.dockManagerEdges; }
            set { this.dockManagerEdges = value; }
        }

        /// <summary>
        /// Auto is resolved per drag by GetDragMode. Design mode forces Preview, and document
        /// windows not treated as tool windows always use Preview.
        /// </summary>
        public DragDropMode DragDropMode
        {
            get { return this.dragMode; }
            set { this.dragMode = value; }
        }

        /// <summary>
        /// Gets or sets the behavior of the service when it is running.
        /// Allows for specifying manual behavior, which enables service automation.
        /// </summary>
        [Description("Gets or sets the behavior of the service when it is running. Allows for specifying manual behavior, which enables service automation.")]
        [DefaultValue(DragDropBehavior.Auto)]
        public DragDropBehavior DragDropBehavior
        {
            get { return this.behavior; }
            set { this.behavior = value; }
        }

        /// <summary>
        /// Becomes currentAllowedStates for non-document drags outside design mode. Document-window
        /// drags ignore this value.
        /// </summary>
        public AllowedDockState AllowedStates
        {
            get { return this.allowedStates; }
            set { this.allowedStates = value; }
        }

        public SplitPanel DropAnchor
        {
            get { return this.dropAnchor; }
        }

        public DockingGuideHitTest HitTestResult
        {
            get { return this.guideHitTest; }
        }

        /// <summary>
        /// Reset to Invalid by PerformStop. During an Immediate drag of a dock window or tab strip
        /// it changes to FloatingWindow once MakeFloating has run.
        /// </summary>
        public DragDropContext DragDropContext
        {
            get { return this.dragContext; }
        }

        /// <summary>
        /// When false, Drag neither places nor hit-tests guides nor updates the hint and preview,
        /// so guideHitTest keeps whatever value it already had.
        /// </summary>
        public bool ShowDockingGuides
        {
            get { return this.showDockingGuides; }
            set { this.showDockingGuides = value; }
        }

        #endregion

        #region StateService methods

        /// <summary>
        /// Disposes the guide popups and the hint popup and clears their references before the base
        /// cleanup runs.
        /// </summary>
        protected override void DisposeManagedResources()
        {
            if (this.dockingGuides != null)
            {
                foreach (DockingGuidePopup popup in this.dockingGuides)
                {
                    popup.Dispose();
                }
                this.dockingGuides = null;
            }
            if (this.hintPopup != null)
            {
                this.hintPopup.Dispose();
                this.hintPopup = null;
            }
            base.DisposeManagedResources();
        }

        /// <summary>
        /// Guides, hint and preview are built from the dock manager's template, so a new manager
        /// needs new popups. With a null manager none are created.
        /// </summary>
        protected override void OnDockManagerChanged()
        {
            base.OnDockManagerChanged();
            this.RecreateGuides();
        }

        /// <summary>
        /// Only dock windows, tab strips and floating windows can start a drag.
        /// </summary>
        protected override bool IsContextValid(object context)
        {
            return context is IDockWindow || context is DockTabStrip ||
                context is FloatingWindow;
        }

        /// <summary>
        /// Start sequence: base check, classify the context, then resolve the mode. Immediate
        /// requires that something can float, and Preview is always allowed. dragContext keeps its
        /// value even when this returns false. GetDefaultDragMode is never reached with an Invalid
        /// context because of the early return.
        /// </summary>
        protected override bool CanStart(object context)
        {
            if (!base.CanStart(context))
                return false;

            this.dragContext = this.GetDragDropContext(context);
            if (this.dragContext == DragDropContext.Invalid)
                return false;

            this.currentDragMode = this.GetDragMode(context);
            bool canStart = false;
            switch (this.currentDragMode)
            {
                case DragDropMode.Immediate:
                    canStart = this.CanStartImmediateDrag(context);
                    break;
                case DragDropMode.Preview:
                    canStart = this.CanStartPreviewDrag(context);
                    break;
            }
            return canStart;
        }

        protected override void PerformStart()
        {
            // Allowed states must be known before floating and the first Drag, because hit testing
            // reads currentAllowedStates.
            this.UpdateAllowedDockStates();
            this.compositionEnabled = DWMAPI.IsCompositionEnabled;
            RadDock manager = this.DockManager;
            // The block brackets floating and the first Drag. Every exit path ends it, including
            // the early return when floating fails.
            manager.BeginTransactionBlock(true);

            if (this.behavior == DragDropBehavior.Auto)
            {
                // In Auto behavior any existing capture is released so the service can capture the
                // mouse itself.
                NativeMethods.ReleaseCapture();
            }
            if (!this.dragStart.HasValue)
            {
                this.dragStart = Control.MousePosition;
            }

            switch (this.currentDragMode)
            {
                case DragDropMode.Immediate:
                    // A floating window is moved as it is. Any other Immediate drag is floated
                    // first, and MakeFloating replaces Context and dragContext with the new
                    // floating window.
                    if (this.dragContext == DragDropContext.FloatingWindow)
                    {
                        this.draggedWindow = Context as FloatingWindow;
                        this.draggedPaneInitialLocation = this.draggedWindow.Location;
                    }
                    else
                    {
                        this.MakeFloating(Context);
                        // The block is ended before Stop so that it is not left open when no
                        // floating window was produced.
                        if (this.draggedWindow == null)
                        {
                            manager.EndTransactionBlock();
                            this.Stop(false);
                            return;
                        }
                    }
                    break;
                case DragDropMode.Preview:
                    // Preview mode floats nothing yet; only the preview's size and its starting
                    // location are computed.
                    this.dragPreview.DesiredSize = this.GetFloatingSize(Context);
                    this.draggedPaneInitialLocation = this.GetFloatingLocation(Context, this.dragPreview.DesiredSize);
                    break;
            }
            // Capture goes to the dragged window if there is one, otherwise to the dock manager.
            // OnStopping releases the same control.
            Control captureControl = null;
            if (this.draggedWindow != null)
            {
                this.draggedWindow.Show();
                this.draggedWindow.BringToFront();
                this.draggedWindow.SetDragged(true);
                captureControl = this.draggedWindow;
            }
            else
            {
                captureControl = this.DockManager;
            }

            // Only Auto behavior listens to messages and captures the mouse. In Manual behavior
            // the caller feeds positions through PerformDrag.
            if (!this.messageFilterAdded && this.behavior == DragDropBehavior.Auto)
            {
                RadMessageFilter.Instance.AddListener(this);
                this.messageFilterAdded = true;

                if (captureControl != null)
                {
                    captureControl.Capture = true;
                }
            }
            // An initial Drag at the start point shows the guides and the preview before the mouse
            // moves.
            this.Drag(this.dragStart.Value);
            manager.EndTransactionBlock();
        }

        /// <summary>
        /// Undoes the start: removes the listener, restores the default cursor after document
        /// drags, hides every popup and clears all per-drag state.
        /// </summary>
        protected override void PerformStop()
        {
            if (this.messageFilterAdded)
            {
                RadMessageFilter.Instance.RemoveListener(this);
                this.messageFilterAdded = false;
            }

            if (this.dragContext == DragDropContext.DocumentWindow)
            {
                Cursor.Current = Cursors.Default;
            }
            this.dragContext = DragDropContext.Invalid;
            if (this.dragPreview != null)
            {
                this.dragPreview.Hide();
            }
            // int.MinValue cannot equal a real position, so the next drag's first Drag is never
            // skipped as a duplicate.
            this.prevMouse = new Point(int.MinValue, int.MinValue);
            this.HideGuides();
            this.hintPopup.Hide();
            this.dropAnchor = null;
            this.draggedWindow = null;
            this.dragStart = null;
            base.PerformStop();
        }

        /// <summary>
        /// Runs before the stop unless a handler cancels it. It clears the dragged flag on the
        /// floating window and, in Auto behavior, releases the capture taken in PerformStart.
        /// </summary>
        protected override void OnStopping(StateServiceStoppingEventArgs e)
        {
            base.OnStopping(e);
            if (e.Cancel)
                return;
            Control capture = null;
            if (this.draggedWindow != null)
            {
                this.draggedWindow.SetDragged(false);
                capture = this.draggedWindow;
            }
            else
            {
                capture = this.DockManager;
            }
            if (capture != null && this.behavior == DragDropBehavior.Auto)
            {
                capture.Capture = false;
                NativeMethods.ReleaseCapture();
            }
        }

        /// <summary>
        /// Without a hovered guide the only possible action is floating. With a hovered guide a
        /// docking transaction is built and registered.
        /// </summary>
        protected override void Commit()
        {
            base.Commit();
            if (this.guideHitTest == DockingGuideHitTest.Empty)
            {
                // Floating at drop happens only for Preview drags with Floating allowed. An
                // Immediate drag has already moved its real window, so nothing more is needed.
                if (this.currentDragMode == DragDropMode.Preview
                    && (this.currentAllowedStates & AllowedDockState.Floating) != 0)
                {
                    // An existing floating window is just moved to the final drag location.
                    // Anything else becomes a new floating window at the preview's bounds.
                    if (this.Context is FloatingWindow)
                    {
                        (this.Context as FloatingWindow).Location = this.GetDragLocation();
                    }
                    else
                    {
                        this.MakeFloating(this.Context, this.dragPreview.Bounds);
                    }
                }
                return;
            }
            SplitPanel target = null;
            // Only the center guide docks relative to the anchor. Outer guides pass a null target,
            // which GetDockState treats as Docked.
            if (this.guideHitTest.GuidePosition == DockingGuidesPosition.Center)
            {
                target = this.dropAnchor;
            }
            DragDropTransaction transaction = this.CreateTransaction(target);
            this.DockManager.RegisterTransaction(transaction, true);
        }

        #endregion

        #region Public methods

        /// <summary>
        /// The enum value is used as the array index. The slots are filled in Enum.GetValues order,
        /// so index and position agree. An out-of-range index or a hidden popup gives
        /// Rectangle.Empty.
        /// </summary>
        public Rectangle GetDockingGuideBounds(DockingGuidesPosition position)
        {
            int index = (int)position;
            if (index < 0 || index > this.dockingGuides.Length - 1)
                return Rectangle.Empty;

            DockingGuidePopup popup = this.dockingGuides[(int)position];
            if (popup.Visible)
                return popup.Bounds;

            return Rectangle.Empty;
        }

        /// <summary>
        /// Same lookup as GetDockingGuideBounds, but it returns the popup's allowed position, or
        /// None when the popup is hidden or the index is out of range.
        /// </summary>
        public AllowedDockPosition GetDockingGuideAllowedPosition(DockingGuidesPosition guidePosition)
        {
            int index = (int)guidePosition;
            if (index < 0 || index > this.dockingGuides.Length - 1)
                return AllowedDockPosition.None;

            DockingGuidePopup popup = this.dockingGuides[index];
            if (popup.Visible)
                return popup.AllowedDockPosition;
            return AllowedDockPosition.None;
            
        }

        /// <summary>
        /// Entry point for Manual behavior. It is ignored unless the service is Working. Without
        /// Auto behavior, repeated identical points are still processed.
        /// </summary>
        public void PerformDrag(Point screenMousePos)
        {
            if (this.State != ServiceState.Working)
                return;

            this.Drag(screenMousePos);
        }

        /// <summary>
        /// dragStart is set before Start, so PerformStart uses this point instead of the current
        /// mouse position.
        /// </summary>
        public void Start(object context, Point start)
        {
            this.dragStart = start;
            this.Start(context);
        }

        #endregion

        #region Interface

        protected internal virtual void OnDockingGuidesTemplateChanged()
        {
            this.RecreateGuides();
        }

        #endregion

        #region Implementation

        /// <summary>
        /// Per-move pipeline: skip duplicates, pick the anchor, refresh the guides and hint, raise
        /// Dragging, then move the object if no guide is hovered.
        /// </summary>
        protected virtual void Drag(Point mousePos)
        {
            if (this.behavior == DragDropBehavior.Auto)
            {
                NativeMethods.GetCapture();
            }
            this.currMouse = mousePos;

            // Only Auto drags skip a repeated point; Manual calls are always processed.
            if (this.behavior == DragDropBehavior.Auto && this.currMouse == this.prevMouse)
                return;
            this.prevMouse = this.currMouse;

            if (this.draggedWindow != null)
            {
                this.draggedWindow.BringToFront();
            }
            // The anchor must be found before placing the guides, because the center guide's
            // placement and allowed positions depend on it.
            this.dropAnchor = this.GetDropTarget();


            // Order matters: the guides are placed, then hit-tested, then the hint and preview
            // read the new guideHitTest.
            if (this.ShowDockingGuides)
            {
                this.PositonDockingGuides();
                this.HitTestGuides();
                this.UpdateDockingHint();
            }

            if (this.dragContext == DragDropContext.DocumentWindow)
            {
                this.UpdateDocumentCursor();
            }

            CancelEventArgs args = new CancelEventArgs();
            this.OnDragging(args);
            if (args.Cancel)
            {
                this.Stop(false);
                return;
            }

            // While the cursor is over a guide, the window or preview stays where it was, and only
            // the hint shows the outcome.
            if (this.guideHitTest == DockingGuideHitTest.Empty)
            {
                this.guideHitTest = DockingGuideHitTest.Empty;
                this.MoveDraggedObject();
            }
        }

        protected virtual void OnDragging(CancelEventArgs args)
        {
            CancelEventHandler handler = this.Events[DraggingEventKey] as CancelEventHandler;
            if (handler != null)
                handler(this, args);
        }

        /// <summary>
        /// Floating windows are tested first. The dock manager is tested only when none of them
        /// yields a target, and a handler may still override the result.
        /// </summary>
        protected virtual SplitPanel GetDropTarget()
        {
            SplitPanel target = this.HitTestFloatingWindows();
            if (target == null)
            {
                target = this.HitTestDockManager();
            }
            DragDropTargetEventHandler handler = this.Events[DragDropTargetEventKey] as DragDropTargetEventHandler;
            if (handler != null)
            {
                DragDropTargetEventArgs args = new DragDropTargetEventArgs(target);
                handler(this, args);
                target = args.DropTarget;
            }
            return target;
        }

        protected virtual void PositonDockingGuides()
        {
            // Outer guides are framed on the dock manager's content rectangle in screen
            // coordinates.
            Rectangle targetBounds = this.DockManager.ContentRectangle;
            Rectangle guidesTargetBounds = this.DockManager.RectangleToScreen(targetBounds);

            Point clientMouse = this.DockManager.PointToClient(this.currMouse);
            bool mouseOVerContentRect = targetBounds.Contains(clientMouse);

            // When the cursor is outside the content area, the first floating window whose client
            // area contains it supplies guidesTargetBounds instead.
            if (!mouseOVerContentRect)
            {
                foreach (FloatingWindow window in this.DockManager.FloatingWindows)
                {
                    Rectangle windowBounds = window.RectangleToScreen(window.ClientRectangle);
                    if (windowBounds.Contains(this.currMouse))
                    {
                        guidesTargetBounds = windowBounds;
                        break;
                    }
                }
            }

            Point location = Point.Empty;
            foreach (DockingGuidePopup popup in dockingGuides)
            {
                Size guideSize = popup.DisplaySize;
                location = Point.Empty;
                // The center guide is shown only with an anchor and a non-None allowed mask,
                // centered on the anchor. Example: a 400×300 anchor at (100,50) and an 88×88 guide
                // give (256,156).
                if (popup.Position == DockingGuidesPosition.Center)
                {
                    if (this.dropAnchor != null)
                    {
                        popup.AllowedDockPosition = this.GetCenterGuideAllowedPosition(popup);
                        if (popup.AllowedDockPosition != AllowedDockPosition.None)
                        {
                            Rectangle anchorRectangle = this.dropAnchor.Parent.RectangleToScreen(this.dropAnchor.Bounds);
                            location = new Point(
                                anchorRectangle.X + (anchorRectangle.Width - guideSize.Width) / 2,
                                anchorRectangle.Y + (anchorRectangle.Height - guideSize.Height) / 2);
                        }
                    }
                }
                else if (mouseOVerContentRect)
                {
                    // Document-window drags not treated as tool windows never show the outer
                    // guides.
                    if (this.dragContext == DragDropContext.DocumentWindow &&
                        !this.DockManager.TreatTabbedDocumentsAsToolWindows)
                    {
                        popup.Hide();
                        continue;
                    }
                    // Each outer guide sits on its own edge, centered along it. Example Left:
                    // bounds X=0, Y=0, height 600 and a 40-high guide give (0,280).
                    if ((this.dockManagerEdges & popup.AllowedDockPosition) != AllowedDockPosition.None)
                    {
                        switch (popup.Position)
                        {
                            case DockingGuidesPosition.Left:
                                location = new Point(
                                    guidesTargetBounds.X,
                                    guidesTargetBounds.Y + (guidesTargetBounds.Height - guideSize.Height) / 2);
                                break;
                            case DockingGuidesPosition.Top:
                                location = new Point(
                                    guidesTargetBounds.X + (guidesTargetBounds.Width - guideSize.Width) / 2,
                                    guidesTargetBounds.Y);
                                break;
                            case DockingGuidesPosition.Right:
                                location = new Point(
                                    guidesTargetBounds.Right - guideSize.Width,
                                    guidesTargetBounds.Y + (guidesTargetBounds.Height - guideSize.Height) / 2);
                                break;
                            case DockingGuidesPosition.Bottom:
                                location = new Point(
                                    guidesTargetBounds.X + (guidesTargetBounds.Width - guideSize.Width) / 2,
                                    guidesTargetBounds.Bottom - guideSize.Height);
                                break;
                        }
                    }
                }
                
                // A location left at Point.Empty means no placement was computed, so the popup is
                // hidden.
                if (location != Point.Empty)
                {
                    popup.Display(location);
                    popup.BringToFront();
                }
                else
                {
                    popup.Hide();
                }
            }
        }

        /// <summary>
        /// Initial location plus the mouse movement since the start, then clamped to the screen.
        /// Example: initial (200,100), start (250,110), mouse (300,160) gives (250,150).
        /// dragPreview exists whenever RecreateGuides has run with a manager, so draggedWindow's
        /// size is used only when it has not.
        /// </summary>
        protected virtual Point GetDragLocation()
        {
            int dX = this.currMouse.X - this.dragStart.Value.X;
            int dY = this.currMouse.Y - this.dragStart.Value.Y;
            Point newLocation = this.draggedPaneInitialLocation;
            newLocation.Offset(dX, dY);
            Size dragSize;
            if (this.dragPreview != null)
            {
                dragSize = this.dragPreview.Size;
            }
            else
            {
                dragSize = this.draggedWindow.Size;
            }

            return EnsureScreenBounds(dragSize, newLocation);                     
        }

        /// <summary>
        /// Keeps at least border plus 4 pixels on the working area of the screen that contains the
        /// location. Example: area 0..1920 by 0..1040, border 4, width 300: X 1950 becomes 1912, X
        /// −400 becomes −292, Y −20 becomes 4.
        /// </summary>
        private Point EnsureScreenBounds(Size dragSize, Point newLocation)
        {
            int MinimumVisibleSize = 4;
            int fixedBorder = SystemInformation.FrameBorderSize.Width;
      
            Rectangle screenBounds = Screen.FromPoint(newLocation).WorkingArea;
            newLocation.X = Math.Min(screenBounds.Right - (fixedBorder + MinimumVisibleSize), newLocation.X);
            newLocation.Y = Math.Min(screenBounds.Bottom - (fixedBorder + MinimumVisibleSize), newLocation.Y);
            newLocation.X = Math.Max(newLocation.X, screenBounds.X - dragSize.Width + (fixedBorder + MinimumVisibleSize));
            newLocation.Y = Math.Max(newLocation.Y, screenBounds.Y + MinimumVisibleSize);

            return newLocation;
        }

        /// <summary>
        /// Starts from All and removes Center when tabbing in is not possible: a document dragged
        /// over its own tab strip, or another drag over the main document container without
        /// TabbedDocument allowed. A handler then has the final say.
        /// </summary>
        private AllowedDockPosition GetCenterGuideAllowedPosition(DockingGuidePopup popup)
        {
            AllowedDockPosition allowed = AllowedDockPosition.All;
            if (this.dragContext == DragDropContext.DocumentWindow)
            {
                // In the DocumentWindow context, Context is a DockWindow, because
                // GetDragDropContext returns that value only for one.
                DockWindow dockWindow = this.Context as DockWindow;
                if (dockWindow.TabStrip == this.dropAnchor)
                {
                    allowed &= ~AllowedDockPosition.Center;
                }
            }
            else
            {
                if (this.dropAnchor == this.DockManager.MainDocumentContainer &&
                    (this.currentAllowedStates & AllowedDockState.TabbedDocument) == 0)
                {
                    allowed &= ~AllowedDockPosition.Center;
                }
            }

            DragDropDockPositionEventHandler handler = this.Events[AllowedDockPositionEventKey] as DragDropDockPositionEventHandler;
            if (handler != null)
            {
                DragDropDockPositionEventArgs args = new DragDropDockPositionEventArgs(this.dropAnchor, allowed, popup.Position);
                handler(this, args);
                allowed = args.AllowedDockPosition;
            }
            return allowed;
        }

        /// <summary>
        /// Walks every DockTabStrip under parent, skipping collapsed strips, strips of other
        /// managers and the dragged one. The first strip that contains the cursor and has an
        /// allowed dock state is returned, subject to the context rules below.
        /// </summary>
        private SplitPanel GetDropTargetFromParent(Control parent)
        {
            Point position = this.currMouse;
            object draggedTreeNode = this.Context;
            foreach (DockTabStrip treeView in ControlHelper.GetChildControls<DockTabStrip>(parent, true))
            {
                if (treeView.Collapsed || treeView.DockManager != this.DockManager)
                    continue;

                Point treeViewPoint = treeView.PointToClient(position);
                Rectangle clientRect = treeView.ClientRectangle;

                if (clientRect.Contains(treeViewPoint)
                    && treeView != draggedTreeNode)
                {
                    DockState strip = this.DockManager.GetDockState(treeView);
                    if ((this.currentAllowedStates & DockHelper.GetAllowedDockState(strip)) != 0)
                    {
                        switch (this.dragContext)
                        {
                            // Floating-window drags take the strip as it is.
                            case DragDropContext.FloatingWindow:
                            {
                                return (SplitPanel) treeView;
                            }

                            case DragDropContext.DocumentWindow:
                            {
                                // Document drags accept only a DocumentTabStrip, and only when
                                // documents are not treated as tool windows. Any other strip is
                                // skipped.
                                if (!this.DockManager.TreatTabbedDocumentsAsToolWindows && treeView is DocumentTabStrip)
                                {
                                    return (SplitPanel) treeView;
                                }
                                continue;
                            }
                        }
                        // For tool drags a document strip maps to the main document container,
                        // provided the cursor is inside that container. Otherwise the search
                        // continues.
                        if ((treeView as DocumentTabStrip) != null)
                        {
                            if (!this.HitTestMainDocumentContainer())
                            {
                                continue;
                            }
                            return this.DockManager.MainDocumentContainer;
                        }
                        return (SplitPanel) treeView;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// True only when the main document container is visible, the dragged item belongs to this
        /// manager and the cursor lies in the container's client area.
        /// </summary>
        private bool HitTestMainDocumentContainer()
        {
            if (!this.DockManager.MainDocumentContainerVisible)
                return false;

            switch (dragContext)
            {
                case DragDropContext.FloatingWindow:
                    if (((FloatingWindow)Context).DockManager != this.DockManager)
                        return false;
                    break;
                case DragDropContext.ToolTabStrip:
                    if (((ToolTabStrip)Context).DockManager != this.DockManager)
                        return false;
                    break;
                case DragDropContext.ToolWindow:
                case DragDropContext.DocumentWindow:
                    if (((DockWindow)Context).DockManager != this.DockManager)
                        return false;
                    break;
            }

            Point docHostPoint = this.DockManager.MainDocumentContainer.PointToClient(this.currMouse);
            Rectangle hostRect = this.DockManager.MainDocumentContainer.ClientRectangle;
            return hostRect.Contains(docHostPoint);
        }

        /// <summary>
        /// A document drag shows the invalid cursor whenever no anchor is under the mouse.
        /// </summary>
        private void UpdateDocumentCursor()
        {
            if (this.dropAnchor == null)
            {
                Cursor.Current = DocumentDragInvalid;
                return;
            }
            Cursor.Current = DocumentDragValid;
        }

        /// <summary>
        /// Moves whichever object is being dragged. Without desktop composition the dock manager is
        /// refreshed after each move.
        /// </summary>
        private void MoveDraggedObject()
        {
            if (this.draggedWindow != null)
            {
                this.draggedWindow.Location = this.GetDragLocation();                
            }
            else if (this.dragPreview != null)
            {
                this.dragPreview.Location = this.GetDragLocation();                
            }

            if (!this.compositionEnabled)
            {
                this.DockManager.Refresh();
            }
        }

        /// <summary>
        /// Returns null at once if Floating is not allowed or the manager has no form. It walks the
        /// owned forms from last to first, ignoring the dragged window, and the first floating
        /// window that yields a target wins.
        /// </summary>
        private SplitPanel HitTestFloatingWindows()
        {
            if ((this.currentAllowedStates & AllowedDockState.Floating) == 0)
                return null;
            Form contextForm = this.DockManager.FindForm();
            if (contextForm == null)
            {
                return null;
            }
            Form[] childWindows = contextForm.OwnedForms;
            int childsCount = childWindows.Length;
            SplitPanel result = null;
            for (int i = childsCount - 1; i >= 0; i--)
            {
                FloatingWindow floatingWindow = childWindows[i] as FloatingWindow;
                if (floatingWindow != null && floatingWindow != this.Context && floatingWindow != this.draggedWindow)
                {
                    result = this.GetDropTargetFromParent(floatingWindow);
                    if (result != null)
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// Strips inside the dock manager take precedence. The main document container is the
        /// fallback when no strip is hit.
        /// </summary>
        private SplitPanel HitTestDockManager()
        {
            SplitPanel splitControl = this.GetDropTargetFromParent(DockManager);
            if (splitControl != null)
                return splitControl;
            else if (this.HitTestMainDocumentContainer())
            {
                return this.DockManager.MainDocumentContainer;
            }
            return null;
        }

        /// <summary>
        /// Checks run in order: floating window, tool tab strip, then a dock window classified by
        /// its strip type. A dock window without a strip is Invalid.
        /// </summary>
        private DragDropContext GetDragDropContext(object context)
        {
            if (context is FloatingWindow)
            {
                return DragDropContext.FloatingWindow;
            }
            if (context is ToolTabStrip)
            {
                return DragDropContext.ToolTabStrip;
            }

            DockWindow dockWindow = context as DockWindow;
            if (dockWindow == null)
            {
                return DragDropContext.Invalid;
            }
            DockTabStrip treeView = dockWindow.DockTabStrip;
            if (treeView == null)
            {
                return DragDropContext.Invalid;
            }
            if (treeView is DocumentTabStrip)
            {
                return DragDropContext.DocumentWindow;
            }
            else
            {
                return DragDropContext.ToolWindow;
            }
        }

        /// <summary>
        /// Tool contexts drag immediately. Documents drag immediately only when the manager is not
        /// SingleScreen, otherwise as a preview. The context parameter appears only in the
        /// exception text.
        /// </summary>
        private DragDropMode GetDefaultDragMode(object context)
        {

            switch (this.dragContext)
            {
                case DragDropContext.FloatingWindow:
                case DragDropContext.ToolTabStrip:
                case DragDropContext.ToolWindow:
                    return DragDropMode.Immediate;
                case DragDropContext.DocumentWindow:
                    if (this.DockManager != null && !this.DockManager.SingleScreen)
                        return DragDropMode.Immediate;
                    return DragDropMode.Preview;
                default:
                    throw new InvalidOperationException(String.Concat("Invalid drag-drop context\r\n", context));
            }
        }

        private DragDropMode GetDragMode(object context)
        {
            // Design mode always uses Preview. An Immediate choice for documents is downgraded
            // unless documents are treated as tool windows.
            if (this.DockManagerDesignMode)
                return DragDropMode.Preview;

            DragDropMode mode = this.dragMode;
            if (mode == DragDropMode.Auto)
                mode = this.GetDefaultDragMode(context);
            
            if (mode == DragDropMode.Immediate && this.dragContext == DragDropContext.DocumentWindow &&
                !this.DockManager.TreatTabbedDocumentsAsToolWindows)
                mode = DragDropMode.Preview;
            return mode;
        }

        /// <summary>
        /// Documents may become tabbed documents, and floating also when treated as tool windows.
        /// Other drags in design mode may only dock; outside design mode they use allowedStates.
        /// </summary>
        private void UpdateAllowedDockStates()
        {
            switch (this.dragContext)
            {
                case DragDropContext.DocumentWindow:
                    if (this.DockManagerDesignMode)
                    {
                        this.currentAllowedStates = AllowedDockState.TabbedDocument;
                    }
                    else if (this.DockManager.TreatTabbedDocumentsAsToolWindows)
                    {
                        this.currentAllowedStates = AllowedDockState.TabbedDocument | AllowedDockState.Floating;
                    }
                    else
                    {
                        this.currentAllowedStates = AllowedDockState.TabbedDocument;
                    }
                    break;
                default:
                    if (this.DockManagerDesignMode)
                    {
                        this.currentAllowedStates = AllowedDockState.Docked;
                    }
                    else
                    {
                        this.currentAllowedStates = this.allowedStates;
                    }
                    break;
            }
        }
        /// <summary>
        /// Documents not treated as tool windows cannot drag immediately, and floating windows
        /// always can. Otherwise at least one DockWindow in the strip must be allowed to float.
        /// Example: 3 windows, 2 refused, 1 left, so true.
        /// </summary>
        private bool CanStartImmediateDrag(object context)
        {
            if (this.dragContext == DragDropContext.DocumentWindow &&
                !this.DockManager.TreatTabbedDocumentsAsToolWindows)
                return false;
            if (this.dragContext == DragDropContext.FloatingWindow)
                return true;

            List<DockWindow> childWindows = null;
            DockTabStrip treeView = null;
            switch (this.dragContext)
            {
                case DragDropContext.ToolTabStrip:
                    treeView = context as DockTabStrip;
                    break;
                case DragDropContext.ToolWindow:
                case DragDropContext.DocumentWindow:
                    DockWindow dockWindow = context as DockWindow;
                    treeView = dockWindow.DockTabStrip;
                    break;
            }

            childWindows = ControlHelper.GetChildControls<DockWindow>(treeView);

            for (int i = 0; i < childWindows.Count; i++)
            {
                DockWindow window = childWindows[i];
                // RemoveAt(i--) steps the index back so that the element shifted into slot i is
                // checked next.
                if (!this.DockManager.CanChangeWindowState(window, DockState.Floating, false))
                    childWindows.RemoveAt(i--);
            }

            return childWindows.Count > 0;
        }
        /// <summary>
        /// Preview drags are always allowed to start; Commit later floats only when Floating is
        /// allowed.
        /// </summary>
        private bool CanStartPreviewDrag(object context)
        {
            return true;
        }

        private void MakeFloating(object context)
        {
            Size floatingSize = this.GetFloatingSize(context);
            Point pos = this.GetFloatingLocation(context, floatingSize);            
            Rectangle bounds = new Rectangle(pos, floatingSize);
            this.MakeFloating(context, bounds);
        }

        /// <summary>
        /// Floats a single DockWindow (documents as TabbedDocument, others as Floating) or a whole
        /// ToolTabStrip. Transactions are flushed so FloatingParent exists, and Context and
        /// dragContext then switch to that floating window. A null FloatingParent leaves
        /// draggedWindow null, which PerformStart treats as failure.
        /// </summary>
        private void MakeFloating(object context, Rectangle bounds)
        {
            DockWindow dockWindow;
            IEnumerable<DockWindow> floatingWindows;
            DockWindow targetWindow;
            if (context is DockWindow)
            {
                dockWindow = (DockWindow)context;
                floatingWindows = new DockWindow[] { dockWindow };
                targetWindow = dockWindow;
                DockType type = context is DocumentWindow ? DockType.TabbedDocument : DockType.Floating;

                DockManager.FloatWindows(floatingWindows, bounds, type);
            }
            else
            {
                ToolTabStrip tabStrip = (ToolTabStrip)context;
                floatingWindows = ControlHelper.GetChildControls<DockWindow>(tabStrip);
                targetWindow = tabStrip.ActiveWindow;

                DockManager.FloatToolTabStrip(tabStrip, bounds);
            }
            DockManager.FlushTransactions();
            // In multi-screen mode a floated document window gets a taskbar button.
            if (!this.DockManager.SingleScreen && targetWindow is DocumentWindow && targetWindow.FloatingParent != null)
            {
                targetWindow.FloatingParent.ShowInTaskbar = true;
            }
            this.SetContext(targetWindow.FloatingParent);
            this.dragContext = this.GetDragDropContext(this.Context);
            this.draggedWindow = targetWindow.FloatingParent;
            this.draggedPaneInitialLocation = bounds.Location;
        }

        /// <summary>
        /// Computes the window's top-left so the cursor keeps a sensible grip. For a DockWindow the
        /// cursor sits centered, half a caption down: start (500,300), width 300, caption 22 gives
        /// (350,289).
        /// </summary>
        private Point GetFloatingLocation(object context, Size floatSize)
        {
            Point pos = this.dragStart.Value;
            if (context is DockWindow)
            {
                pos = new Point(pos.X - (floatSize.Width / 2), pos.Y - SystemInformation.CaptionHeight / 2);
            }
            else if (context is DockTabStrip)
            {
                // For a tool strip the cursor's offset from the caption's left edge is scaled by
                // the width ratio. Example: caption X 400, width 200, cursor 450, float width 300
                // gives deltaX −50, factor 1.5, X 375, Y at the caption top.
                ToolTabStrip sourceTabStrip = context as ToolTabStrip;

                if (sourceTabStrip != null)
                {
                    Rectangle captionButtonsBounds = sourceTabStrip.RectangleToScreen(sourceTabStrip.CaptionElement.ControlBoundingRectangle);
                    int deltaX = captionButtonsBounds.X - pos.X;
                    int deltaY = captionButtonsBounds.Y - pos.Y;
                    float resizeFactor = (float)floatSize.Width / (float)captionButtonsBounds.Width;
                    pos = new Point(pos.X + (int)(deltaX * resizeFactor), pos.Y + deltaY);
                }
            }
            else
            {
                FloatingWindow floating = context as FloatingWindow;
                if (floating != null)
                {                    
                    pos = floating.Location;
                }
            }
            // The final clamp keeps X at most start X plus the width, and Y at most start Y plus
            // one caption height.
            pos.X = Math.Min(this.dragStart.Value.X + floatSize.Width, pos.X);
            pos.Y = Math.Min(this.dragStart.Value.Y + SystemInformation.CaptionHeight, pos.Y);
            return pos;
        }

        /// <summary>
        /// A floating window keeps its own size. Otherwise the dock window, or the strip's active
        /// window, supplies DefaultFloatingSize, and a remembered floating state from
        /// RedockService, when it can operate, overrides it. FloatingWindow.DefaultFloatingSize is
        /// used when no window is found.
        /// </summary>
        private Size GetFloatingSize(object context)
        {
            if (context is FloatingWindow)
            {
                return (context as FloatingWindow).Size;
            }

            Size floatingSize = FloatingWindow.DefaultFloatingSize;
            DockWindow dockWindow = context as DockWindow;


            if (dockWindow == null)
                dockWindow = (context as DockTabStrip).ActiveWindow;

            if (dockWindow == null)
                return floatingSize;

            floatingSize = dockWindow.DefaultFloatingSize;
            RedockService feature = DockManager.GetService<RedockService>(ServiceOrder.Default);
            if (feature == null || !feature.CanOperate())
                return floatingSize;

            RedockFloatingState state = feature.GetState(
                dockWindow, DockState.Floating, false) as RedockFloatingState;
            if (state != null && state.FloatingWindow != null)
            {
                floatingSize = state.FloatingWindow.Size;
            }
            return floatingSize;
        }

        /// <summary>
        /// Decides the resulting state from what the target belongs to, checked in order: no
        /// target, a floating form, an auto-hide popup, a document window, then document containers
        /// and strips. Anything else is Docked.
        /// </summary>
        private DockState GetDockState(Control target, DockPosition position, DragDropContext context)
        {
            if (target == null)
                return DockState.Docked;
            Form f = target.FindForm();
            if (f is FloatingWindow && (f as FloatingWindow).DockManager == this.DockManager)
                return DockState.Floating;
            if (f is AutoHidePopup && (f as AutoHidePopup).DockManager == this.DockManager)
                return DockState.AutoHide;

            if (target is DocumentWindow && (target as DocumentWindow).DockManager == this.DockManager)
                return DockState.TabbedDocument;

            if ((target is DocumentContainer && (target as DocumentContainer).DockManager == this.DockManager) ||
                (target is DocumentTabStrip && (target as DocumentTabStrip).DockManager == this.DockManager))
            {
                // On a document container or strip, non-document drags with a non-Fill position
                // are Docked. The exception is a floating window whose first split panel is not a
                // ToolTabStrip, which becomes TabbedDocument, as do Fill and document drags.
                if (context != DragDropContext.DocumentWindow && position != DockPosition.Fill)
                {
                    if (context == DragDropContext.FloatingWindow)
                    {
                        FloatingWindow floatingWindow = this.Context as FloatingWindow;
                        DockTabStrip policies = floatingWindow.DockContainer.SplitPanels[0] as DockTabStrip;
                        if (policies is ToolTabStrip)
                        {
                            return DockState.Docked;
                        }
                    }
                    else
                    {
                        return DockState.Docked;
                    }
                }
                return DockState.TabbedDocument;
            }
            return DockState.Docked;
        }

        private DragDropTransaction CreateTransaction(SplitPanel target)
        {
            // Commit calls this only after checking that the hit test is not empty, so
            // DockPosition holds a value here.
            DockPosition position = this.guideHitTest.DockPosition.Value;
            DockState state = this.GetDockState(target, position, this.dragContext);
            // Docking beside a document strip redirects the target to its SplitContainer.
            if (target is DocumentTabStrip && state == DockState.Docked)
            {
                target = ((DocumentTabStrip)target).SplitContainer;
            }

            switch (this.dragContext)
            {
                case DragDropContext.FloatingWindow:
                    FloatingWindow floatingWindow = this.Context as FloatingWindow;
                    List<DockWindow> windows =
                        DockHelper.GetDockWindows(floatingWindow.DockContainer, true, floatingWindow.DockManager);
                    // A floating window passes its single dock window when it holds exactly one,
                    // otherwise null together with its whole container.
                    return new DragDropTransaction(state, windows.Count == 1 ? windows[0] : null, floatingWindow.DockContainer, target, position);
                case DragDropContext.ToolTabStrip:
                    return new DragDropTransaction(state, null, this.Context as DockTabStrip, target, position);
                default:
                    return new DragDropTransaction(state, this.Context as DockWindow, null, target, position);
            }
        }

        /// <summary>
        /// Does nothing while disposing. Otherwise it rebuilds the guides, the hint and the
        /// preview, then raises GuidesRecreated.
        /// </summary>
        private void RecreateGuides()
        {
            if (this.Disposing || this.IsDisposed)
                return;
            this.RecreateDockingGuides();
            this.RecreateHintPopup();
            this.RecreatePreviewPopup();

            EventHandler handler = this.Events[GuidesRecreatedEventKey] as EventHandler;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        internal event EventHandler GuidesRecreated
        {
            add { this.Events.AddHandler(GuidesRecreatedEventKey, value); }
            remove { this.Events.RemoveHandler(GuidesRecreatedEventKey, value); }
        }

        /// <summary>
        /// Disposes the old hint, then creates a new one from the template only when a manager
        /// exists.
        /// </summary>
        private void RecreateHintPopup()
        {
            if (this.hintPopup != null)
            {
                this.hintPopup.Dispose();
                this.hintPopup = null;
            }
            if (this.DockManager != null)
            {
                this.hintPopup = new DockingHintPopup();
                this.hintPopup.Initialize(this.DockManager.DockingGuidesTemplate);
            }
        }

        /// <summary>
        /// Same rebuild as the hint popup, for the preview moved during Preview drags.
        /// </summary>
        private void RecreatePreviewPopup()
        {
            if (this.dragPreview != null)
            {
                this.dragPreview.Dispose();
                this.dragPreview = null;
            }
            if (this.DockManager != null)
            {
                this.dragPreview = new DockingHintPopup();
                this.dragPreview.Initialize(this.DockManager.DockingGuidesTemplate);
            }
        }

        /// <summary>
        /// Five slots, filled one per DockingGuidesPosition value in Enum.GetValues order.
        /// </summary>
        private void RecreateDockingGuides()
        {
            if (this.dockingGuides != null)
            {
                foreach (DockingGuidePopup popup in this.dockingGuides)
                {
                    popup.Dispose();
                }
                this.dockingGuides = null;
            }
            if (this.DockManager == null)
                return;
            this.dockingGuides = new DockingGuidePopup[5];
            int number = 0;
            foreach (DockingGuidesPosition position in Enum.GetValues(typeof(DockingGuidesPosition)))
            {
                this.dockingGuides[number++] = new DockingGuidePopup(this, position); ;
            }
        }

        /// <summary>
        /// Updates the preview first, then sizes the hint from the hovered guide. Center guides
        /// split the anchor in halves, outer guides split the content area in thirds. Example:
        /// content 900×600 with Left gives 300×600. A center guide with no anchor gives Empty, so
        /// the hint hides.
        /// </summary>
        private void UpdateDockingHint()
        {
            this.UpdateDragPreview();

            if (this.guideHitTest.IsEmpty())
            {
                this.hintPopup.Hide();
                return;
            }
            int divisor = 1;
            Rectangle targetbounds;
            if (this.guideHitTest.GuidePosition == DockingGuidesPosition.Center)
            {
                if (this.dropAnchor != null)
                {
                    divisor = 2;
                    targetbounds = this.dropAnchor.Parent.RectangleToScreen(this.dropAnchor.Bounds);
                }
                else
                {
                    targetbounds = Rectangle.Empty;
                }
            }
            else
            {
                divisor = 3;
                targetbounds = this.DockManager.RectangleToScreen(this.DockManager.ContentRectangle);
            }
            Rectangle hintBounds = Rectangle.Empty;
            int splitWidth = targetbounds.Width / divisor;
            int splitHeight = targetbounds.Height / divisor;

            switch (this.guideHitTest.DockPosition)
            {
                case DockPosition.Left:
                    hintBounds = new Rectangle(targetbounds.X, targetbounds.Y, splitWidth, targetbounds.Height);
                    break;
                case DockPosition.Top:
                    hintBounds = new Rectangle(targetbounds.X, targetbounds.Y, targetbounds.Width, splitHeight);
                    break;
                case DockPosition.Right:
                    hintBounds = new Rectangle(targetbounds.Right - splitWidth, targetbounds.Y, splitWidth, targetbounds.Height);
                    break;
                case DockPosition.Bottom:
                    hintBounds = new Rectangle(targetbounds.X, targetbounds.Bottom - splitHeight, targetbounds.Width, splitHeight);
                    break;
                case DockPosition.Fill:
                    hintBounds = targetbounds;
                    break;
            }
            if (hintBounds == Rectangle.Empty)
            {
                this.hintPopup.Hide();
                return;
            }
            this.hintPopup.SuspendUpdates();
            this.hintPopup.Location = hintBounds.Location;
            this.hintPopup.DesiredSize = hintBounds.Size;
            this.hintPopup.ResumeUpdates(true);
            // Visible guides are raised again so the resized hint does not cover them.
            foreach (DockingGuidePopup dgp in this.dockingGuides)
            {
                if (dgp.Visible)
                    dgp.BringToFront(false);
            }
        }

        /// <summary>
        /// Acts only for Preview drags with Floating allowed. The preview hides while a guide is
        /// hovered, so only the hint shows.
        /// </summary>
        private void UpdateDragPreview()
        {
            if (this.currentDragMode != DragDropMode.Preview || (this.currentAllowedStates & AllowedDockState.Floating) == 0)
                return;

            if (!this.guideHitTest.IsEmpty())
            {
                this.dragPreview.Hide();
                return;
            }
            this.dragPreview.ShowWindow(this.GetDragLocation());
        }


        /// <summary>
        /// Linear search by position; returns null when no popup matches.
        /// </summary>
        private DockingGuidePopup GetPopup(DockingGuidesPosition position)
        {
            foreach (DockingGuidePopup popup in dockingGuides)
            {
                if (popup.Position == position)
                    return popup;
            }
            return null;
        }

        private void HideGuides()
        {
            foreach (DockingGuidePopup popup in dockingGuides)
            {
                popup.Hide();
            }
        }

        /// <summary>
        /// Resets to Empty first, so missing every guide yields Empty. Guides are tested from last
        /// to first, and the first non-empty result wins. A handler may then replace the result.
        /// </summary>
        private void HitTestGuides()
        {
            this.guideHitTest = DockingGuideHitTest.Empty;
            int count = this.dockingGuides.Length;
            for (int i = count - 1; i >= 0; --i)
            {
                this.guideHitTest = this.dockingGuides[i].HitTest(this.currMouse);
                if (!this.guideHitTest.IsEmpty())
                    break;
            }

            DragDropHitTestEventHandler handler = this.Events[HitTestEventKey] as DragDropHitTestEventHandler;
            if (handler != null)
            {
                DragDropHitTestEventArgs args = new DragDropHitTestEventArgs(this.dropAnchor, this.guideHitTest);
                handler(this, args);
                this.guideHitTest = args.HitTest;
            }
        }
        #endregion
    }
}
