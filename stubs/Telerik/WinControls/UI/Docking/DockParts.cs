// Stand-in parts of the RadDock classes with what only the in-commit DragDropService
// (src/Telerik/WinControls/UI/Docking) uses: floating windows, the transactions that carry out a
// drop, the dock states and rectangles it asks for, and the caption drag that starts it. The rest
// of these classes is in stubs/Telerik/WinControls/UI/Docking.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Telerik.WinControls.UI.Docking
{
    public partial class DockWindow : IDockWindow
    {
        /// <summary>The floating window the dock window is in; null while it is docked.</summary>
        public FloatingWindow FloatingParent
        {
            get { return this.FindForm() as FloatingWindow; }
        }
    }

    public partial class ToolTabStrip
    {
        private LightVisualElement captionElement;
        private Point? captionPressed;

        /// <summary>The strip's caption, as an element whose bounds are the caption's.</summary>
        public RadElement CaptionElement
        {
            get
            {
                if (this.captionElement == null)
                {
                    this.captionElement = new LightVisualElement();
                }
                this.captionElement.Bounds = this.caption.Bounds;
                return this.captionElement;
            }
        }

        /// <summary>Dragging the caption past the system drag size starts the dock's drag-and-drop service on the strip, or on its floating window.</summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            this.caption.MouseDown -= this.Caption_MouseDown;
            this.caption.MouseDown += this.Caption_MouseDown;
            this.caption.MouseMove -= this.Caption_MouseMove;
            this.caption.MouseMove += this.Caption_MouseMove;
            this.caption.MouseUp -= this.Caption_MouseUp;
            this.caption.MouseUp += this.Caption_MouseUp;
        }

        private void Caption_MouseDown(object sender, MouseEventArgs e)
        {
            this.captionPressed = e.Button == MouseButtons.Left ? Control.MousePosition : (Point?)null;
        }

        private void Caption_MouseUp(object sender, MouseEventArgs e)
        {
            this.captionPressed = null;
        }

        private void Caption_MouseMove(object sender, MouseEventArgs e)
        {
            if (!this.captionPressed.HasValue || e.Button != MouseButtons.Left)
            {
                return;
            }
            Point start = this.captionPressed.Value;
            Point now = Control.MousePosition;
            Size drag = SystemInformation.DragSize;
            if (Math.Abs(now.X - start.X) < drag.Width && Math.Abs(now.Y - start.Y) < drag.Height)
            {
                return;
            }
            this.captionPressed = null;
            // A floating strip drags its whole floating window.
            FloatingWindow floating = this.FindForm() as FloatingWindow;
            RadDock dock = floating != null ? floating.DockManager : this.DockManager;
            if (dock != null)
            {
                dock.GetService<DragDropService>().Start(floating != null ? (object)floating : this, start);
            }
        }
    }

    public partial class RadDock
    {
        private readonly List<FloatingWindow> floatingWindows = new List<FloatingWindow>();
        private readonly List<RadDockTransaction> transactions = new List<RadDockTransaction>();
        private int transactionBlockCount;
        private object dockingGuidesTemplate;

        /// <summary>Whether floating document windows stay on the dock's screen (no taskbar buttons).</summary>
        public bool SingleScreen { get; set; }

        /// <summary>Whether document windows may be dragged and docked as tool windows are.</summary>
        public bool TreatTabbedDocumentsAsToolWindows { get; set; }

        public bool MainDocumentContainerVisible
        {
            get { return this.MainDocumentContainer != null && this.MainDocumentContainer.Visible; }
        }

        /// <summary>The part of the dock that docked panels share.</summary>
        public Rectangle ContentRectangle
        {
            get { return this.DisplayRectangle; }
        }

        public IList<FloatingWindow> FloatingWindows
        {
            get { return this.floatingWindows.AsReadOnly(); }
        }

        /// <summary>The look of the docking guides; the drag-and-drop service rebuilds its guides when it changes.</summary>
        public object DockingGuidesTemplate
        {
            get { return this.dockingGuidesTemplate; }
            set
            {
                this.dockingGuidesTemplate = value;
                RadDockService service;
                if (this.services.TryGetValue(typeof(DragDropService), out service))
                {
                    ((DragDropService)service).OnDockingGuidesTemplateChanged();
                }
            }
        }

        public bool CanChangeWindowState(DockWindow window, DockState state, bool raiseEvents)
        {
            if ((window.AllowedDockState & DockHelper.GetAllowedDockState(state)) == 0)
            {
                return false;
            }
            return !raiseEvents || this.OnDockStateChanging(window, state);
        }

        /// <summary>The dock state of the windows in a control: floating, tabbed document or docked.</summary>
        public DockState GetDockState(Control control)
        {
            if (control.FindForm() is FloatingWindow)
            {
                return DockState.Floating;
            }
            for (Control current = control; current != null && current != this; current = current.Parent)
            {
                if (current is DocumentTabStrip || current is DocumentContainer)
                {
                    return DockState.TabbedDocument;
                }
            }
            return DockState.Docked;
        }

        public void BeginTransactionBlock(bool notify)
        {
            this.transactionBlockCount++;
        }

        public void EndTransactionBlock()
        {
            if (this.transactionBlockCount > 0 && --this.transactionBlockCount == 0)
            {
                this.FlushTransactions();
            }
        }

        /// <summary>Queues a change of the layout; it runs now unless a transaction block is open or processing waits.</summary>
        public void RegisterTransaction(RadDockTransaction transaction, bool processImmediately)
        {
            this.transactions.Add(transaction);
            if (processImmediately && this.transactionBlockCount == 0)
            {
                this.FlushTransactions();
            }
        }

        public void FlushTransactions()
        {
            while (this.transactions.Count > 0)
            {
                RadDockTransaction transaction = this.transactions[0];
                this.transactions.RemoveAt(0);
                DragDropTransaction drop = transaction as DragDropTransaction;
                if (drop != null)
                {
                    this.PerformDrop(drop.GetWindows(this), drop.Target, drop.Position, drop.TargetState);
                }
            }
        }

        /// <summary>Floats a tool strip's windows together in a new floating window.</summary>
        public void FloatToolTabStrip(ToolTabStrip strip, Rectangle bounds)
        {
            this.FloatWindows(strip.DockWindows.ToList(), bounds, DockType.ToolWindow);
        }

        /// <summary>Moves the windows into a new floating window with the given screen bounds.</summary>
        public void FloatWindows(IEnumerable<DockWindow> windows, Rectangle bounds, DockType type)
        {
            List<DockWindow> moving = windows.Where(w => this.CanChangeWindowState(w, DockState.Floating, false)).ToList();
            if (moving.Count == 0)
            {
                return;
            }
            FloatingWindow floating = new FloatingWindow(this);
            floating.Bounds = bounds;
            floating.Text = moving[0].Text;
            floating.Owner = this.FindForm();
            floating.FormClosed += (sender, e) => this.floatingWindows.Remove(floating);
            DockTabStrip strip = type == DockType.TabbedDocument ? (DockTabStrip)new DocumentTabStrip() : new ToolTabStrip();
            strip.SizeInfo.SizeMode = SplitPanelSizeMode.Fill;
            floating.DockContainer.Controls.Add(strip);
            this.floatingWindows.Add(floating);

            RedockService redock = this.GetService<RedockService>(ServiceOrder.Default);
            foreach (DockWindow window in moving)
            {
                this.MoveWindow(window, strip, DockState.Floating);
                redock.SaveState(new RedockFloatingState(window, floating));
            }
            floating.Show();
        }

        /// <summary>
        /// Docks windows beside a target panel (the whole dock when null), or into it for Fill: a new
        /// strip is put before (left, top) or after (right, bottom) the target, in a split container of
        /// the right orientation.
        /// </summary>
        private void PerformDrop(List<DockWindow> windows, SplitPanel target, DockPosition position, DockState state)
        {
            windows = windows.Where(w => this.CanChangeWindowState(w, state, false)).ToList();
            if (windows.Count == 0)
            {
                return;
            }

            DockTabStrip targetStrip = target as DockTabStrip;
            if (position == DockPosition.Fill && targetStrip == null && target is DocumentContainer)
            {
                targetStrip = this.GetDefaultDocumentTabStrip(true);
            }
            if (position == DockPosition.Fill && targetStrip != null)
            {
                foreach (DockWindow window in windows)
                {
                    this.MoveWindow(window, targetStrip, state);
                }
                targetStrip.ActiveWindow = windows[0];
                return;
            }

            DockTabStrip strip = state == DockState.TabbedDocument ? (DockTabStrip)new DocumentTabStrip() : new ToolTabStrip();
            Size size = windows[0].DefaultFloatingSize;
            strip.SizeInfo.SizeMode = SplitPanelSizeMode.Absolute;
            strip.SizeInfo.AbsoluteSize = size;
            foreach (DockWindow window in windows)
            {
                this.MoveWindow(window, strip, state);
            }

            Orientation orientation = position == DockPosition.Left || position == DockPosition.Right ? Orientation.Vertical : Orientation.Horizontal;
            bool before = position == DockPosition.Left || position == DockPosition.Top;
            SplitPanel anchor = target == null || target == this ? null : target;
            RadSplitContainer container = anchor == null ? this : anchor.SplitContainer ?? this;
            if (container.Orientation != orientation)
            {
                if (anchor == null)
                {
                    // The dock's own panels move into a new fill container, beside which the strip goes.
                    RadSplitContainer inner = new RadSplitContainer { Orientation = this.Orientation };
                    inner.SizeInfo.SizeMode = SplitPanelSizeMode.Fill;
                    foreach (SplitPanel panel in this.SplitPanels)
                    {
                        inner.Controls.Add(panel);
                    }
                    this.Orientation = orientation;
                    this.Controls.Add(inner);
                    anchor = inner;
                }
                else
                {
                    RadSplitContainer wrapper = new RadSplitContainer { Orientation = orientation };
                    wrapper.SizeInfo.SizeMode = anchor.SizeInfo.SizeMode;
                    wrapper.SizeInfo.AbsoluteSize = anchor.SizeInfo.AbsoluteSize;
                    int index = container.Controls.GetChildIndex(anchor);
                    container.Controls.Add(wrapper);
                    container.Controls.SetChildIndex(wrapper, index);
                    anchor.SizeInfo.SizeMode = SplitPanelSizeMode.Fill;
                    wrapper.Controls.Add(anchor);
                    container = wrapper;
                }
                container = anchor.SplitContainer ?? this;
            }

            container.Controls.Add(strip);
            int anchorIndex = anchor == null ? -1 : container.Controls.GetChildIndex(anchor);
            int stripIndex = anchor == null
                ? (before ? 0 : container.Controls.Count - 1)
                : (before ? anchorIndex : anchorIndex + 1);
            container.Controls.SetChildIndex(strip, Math.Max(0, Math.Min(stripIndex, container.Controls.Count - 1)));
            container.PerformLayout();
        }

        /// <summary>Moves a window into a strip, then drops the strip and floating window it leaves empty.</summary>
        private void MoveWindow(DockWindow window, DockTabStrip strip, DockState state)
        {
            DockTabStrip source = window.DockTabStrip;
            FloatingWindow sourceFloating = window.FloatingParent;
            strip.Controls.Add(window);
            window.DockState = state;
            strip.ActiveWindow = window;
            if (source != null && source != strip && !source.DockWindows.Any())
            {
                RadSplitContainer parent = source.SplitContainer;
                if (parent != null)
                {
                    parent.Controls.Remove(source);
                    parent.PerformLayout();
                }
            }
            if (sourceFloating != null && sourceFloating != strip.FindForm() && !sourceFloating.DockContainer.Controls.OfType<DockTabStrip>().Any(s => s.DockWindows.Any()))
            {
                sourceFloating.Close();
            }
        }
    }
}
