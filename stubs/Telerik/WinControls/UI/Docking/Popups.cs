// Stand-in for the RadDock windows that the in-commit DragDropService
// (src/Telerik/WinControls/UI/Docking) shows and moves during a drag: the docking guides, the
// hint of where a drop lands, floating windows and the auto-hide popup. Plain borderless forms,
// written from that file's calls.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI.Docking
{
    /// <summary>A borderless top-most window that shows without taking the focus.</summary>
    public class DockPopupForm : Form
    {
        public DockPopupForm()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.TopMost = true;
        }

        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        public void BringToFront(bool activate)
        {
            this.BringToFront();
            if (activate)
            {
                this.Activate();
            }
        }
    }

    /// <summary>
    /// One docking guide. An edge guide is a single button that docks to its edge; the centre guide
    /// is a cross of five buttons (left, top, right, bottom and fill in the middle).
    /// </summary>
    public class DockingGuidePopup : DockPopupForm
    {
        private const int ButtonSize = 30;
        private readonly DockingGuidesPosition position;
        private AllowedDockPosition allowedDockPosition;

        public DockingGuidePopup(DragDropService owner, DockingGuidesPosition position)
        {
            this.position = position;
            this.allowedDockPosition = GetEdge(position);
            this.BackColor = SystemColors.ControlDark;
            this.Size = this.DisplaySize;
        }

        public DockingGuidesPosition Position
        {
            get { return this.position; }
        }

        public AllowedDockPosition AllowedDockPosition
        {
            get { return this.allowedDockPosition; }
            set
            {
                this.allowedDockPosition = value;
                this.Invalidate();
            }
        }

        public Size DisplaySize
        {
            get
            {
                return this.position == DockingGuidesPosition.Center
                    ? new Size(ButtonSize * 3, ButtonSize * 3)
                    : new Size(ButtonSize, ButtonSize);
            }
        }

        public void Display(Point location)
        {
            this.Bounds = new Rectangle(location, this.DisplaySize);
            if (!this.Visible)
            {
                this.Show();
            }
        }

        /// <summary>The dock position of the button under a screen point; empty when there is none or it is not allowed.</summary>
        public DockingGuideHitTest HitTest(Point screenPoint)
        {
            if (!this.Visible || !this.Bounds.Contains(screenPoint))
            {
                return DockingGuideHitTest.Empty;
            }

            Point client = new Point(screenPoint.X - this.Left, screenPoint.Y - this.Top);
            foreach (DockPosition dockPosition in this.GetButtons())
            {
                if (this.GetButtonBounds(dockPosition).Contains(client) &&
                    (this.allowedDockPosition & ToAllowed(dockPosition)) != AllowedDockPosition.None)
                {
                    return new DockingGuideHitTest(dockPosition, this.position);
                }
            }
            return DockingGuideHitTest.Empty;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (DockPosition dockPosition in this.GetButtons())
            {
                if ((this.allowedDockPosition & ToAllowed(dockPosition)) == AllowedDockPosition.None)
                {
                    continue;
                }
                Rectangle bounds = this.GetButtonBounds(dockPosition);
                bounds.Inflate(-3, -3);
                e.Graphics.FillRectangle(SystemBrushes.Window, bounds);
                e.Graphics.DrawRectangle(SystemPens.Highlight, bounds);
                Rectangle mark = GetMark(bounds, dockPosition);
                e.Graphics.FillRectangle(SystemBrushes.Highlight, mark);
            }
        }

        private DockPosition[] GetButtons()
        {
            switch (this.position)
            {
                case DockingGuidesPosition.Left: return new[] { DockPosition.Left };
                case DockingGuidesPosition.Top: return new[] { DockPosition.Top };
                case DockingGuidesPosition.Right: return new[] { DockPosition.Right };
                case DockingGuidesPosition.Bottom: return new[] { DockPosition.Bottom };
                default: return new[] { DockPosition.Left, DockPosition.Top, DockPosition.Right, DockPosition.Bottom, DockPosition.Fill };
            }
        }

        private Rectangle GetButtonBounds(DockPosition dockPosition)
        {
            if (this.position != DockingGuidesPosition.Center)
            {
                return new Rectangle(0, 0, ButtonSize, ButtonSize);
            }
            switch (dockPosition)
            {
                case DockPosition.Left: return new Rectangle(0, ButtonSize, ButtonSize, ButtonSize);
                case DockPosition.Top: return new Rectangle(ButtonSize, 0, ButtonSize, ButtonSize);
                case DockPosition.Right: return new Rectangle(ButtonSize * 2, ButtonSize, ButtonSize, ButtonSize);
                case DockPosition.Bottom: return new Rectangle(ButtonSize, ButtonSize * 2, ButtonSize, ButtonSize);
                default: return new Rectangle(ButtonSize, ButtonSize, ButtonSize, ButtonSize);
            }
        }

        private static Rectangle GetMark(Rectangle bounds, DockPosition dockPosition)
        {
            int third = bounds.Width / 3;
            switch (dockPosition)
            {
                case DockPosition.Left: return new Rectangle(bounds.X, bounds.Y, third, bounds.Height);
                case DockPosition.Top: return new Rectangle(bounds.X, bounds.Y, bounds.Width, third);
                case DockPosition.Right: return new Rectangle(bounds.Right - third, bounds.Y, third, bounds.Height);
                case DockPosition.Bottom: return new Rectangle(bounds.X, bounds.Bottom - third, bounds.Width, third);
                default: return Rectangle.Inflate(bounds, -third / 2, -third / 2);
            }
        }

        private static AllowedDockPosition GetEdge(DockingGuidesPosition position)
        {
            switch (position)
            {
                case DockingGuidesPosition.Left: return AllowedDockPosition.Left;
                case DockingGuidesPosition.Top: return AllowedDockPosition.Top;
                case DockingGuidesPosition.Right: return AllowedDockPosition.Right;
                case DockingGuidesPosition.Bottom: return AllowedDockPosition.Bottom;
                default: return AllowedDockPosition.All;
            }
        }

        private static AllowedDockPosition ToAllowed(DockPosition dockPosition)
        {
            switch (dockPosition)
            {
                case DockPosition.Left: return AllowedDockPosition.Left;
                case DockPosition.Top: return AllowedDockPosition.Top;
                case DockPosition.Right: return AllowedDockPosition.Right;
                case DockPosition.Bottom: return AllowedDockPosition.Bottom;
                default: return AllowedDockPosition.Center;
            }
        }
    }

    /// <summary>The translucent rectangle that shows where a drop would go, or where a previewed window floats.</summary>
    public class DockingHintPopup : DockPopupForm
    {
        private int suspendCount;

        public DockingHintPopup()
        {
            this.BackColor = SystemColors.Highlight;
            this.Opacity = 0.5;
        }

        /// <summary>The dock manager's DockingGuidesTemplate the hint was made for.</summary>
        public object Template { get; private set; }

        public Size DesiredSize { get; set; }

        public void Initialize(object template)
        {
            this.Template = template;
        }

        public void SuspendUpdates()
        {
            this.suspendCount++;
        }

        public void ResumeUpdates(bool update)
        {
            if (this.suspendCount > 0)
            {
                this.suspendCount--;
            }
            if (update && this.suspendCount == 0)
            {
                this.ShowWindow(this.Location);
            }
        }

        public void ShowWindow(Point location)
        {
            this.Bounds = new Rectangle(location, this.DesiredSize);
            if (!this.Visible)
            {
                this.Show();
            }
        }
    }

    /// <summary>A top-level window that holds docked windows which float.</summary>
    public class FloatingWindow : Form
    {
        private static Size defaultFloatingSize = new Size(300, 300);
        private readonly RadDock dockManager;
        private readonly RadSplitContainer dockContainer;

        public FloatingWindow(RadDock dockManager)
        {
            this.dockManager = dockManager;
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.StartPosition = FormStartPosition.Manual;
            this.ShowInTaskbar = false;
            this.Size = defaultFloatingSize;
            this.dockContainer = new RadSplitContainer();
            this.dockContainer.Dock = DockStyle.Fill;
            this.Controls.Add(this.dockContainer);
        }

        public static Size DefaultFloatingSize
        {
            get { return defaultFloatingSize; }
            set { defaultFloatingSize = value; }
        }

        public RadDock DockManager
        {
            get { return this.dockManager; }
        }

        public RadSplitContainer DockContainer
        {
            get { return this.dockContainer; }
        }

        /// <summary>A dragged window goes translucent so the guides under it stay visible.</summary>
        public void SetDragged(bool dragged)
        {
            this.Opacity = dragged ? 0.7 : 1.0;
        }
    }

    /// <summary>The popup that slides an auto-hidden window out.</summary>
    public class AutoHidePopup : DockPopupForm
    {
        public RadDock DockManager { get; private set; }
    }
}
