// Stand-in for Telerik UI for WinForms: the docking manager and its panels. A split container lays its split
// panels side by side (absolute panels at their width, fill panels sharing the rest, a splitter between);
// a tab strip shows its selected dock window. Services such as the in-commit DragDropService are created
// on first request and bound to the dock.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Telerik.WinControls.UI.Docking
{
    public partial class SplitPanel : RadControl
    {
        public SplitPanel()
        {
            SizeInfo.Changed += () => Parent?.PerformLayout();
        }

        public SplitPanelSizeInfo SizeInfo { get; } = new SplitPanelSizeInfo();
        public bool Collapsed { get; set; }
        public RadSplitContainer SplitContainer => Parent as RadSplitContainer;

        /// <summary>The RadDock this panel belongs to, also when it sits in one of the dock's floating windows.</summary>
        public RadDock DockManager
        {
            get
            {
                for (Control c = this; c != null; c = c.Parent)
                    if (c is RadDock dock) return dock;
                return (FindForm() as FloatingWindow)?.DockManager;
            }
        }
    }

    public partial class RadSplitContainer : SplitPanel
    {
        private const int SplitterWidth = 4;
        private readonly List<Rectangle> splitters = new List<Rectangle>();
        private int dragSplitter = -1;

        public RadSplitContainer()
        {
            SetStyle(ControlStyles.ContainerControl, true);
        }

        public Orientation Orientation { get; set; } = Orientation.Vertical;
        public IList<SplitPanel> SplitPanels => Controls.OfType<SplitPanel>().ToList();

        /// <summary>Places the panels left to right (or top to bottom) with a splitter between each pair.</summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            var panels = SplitPanels.Where(p => p.Visible && !p.Collapsed).ToList();
            splitters.Clear();
            if (panels.Count == 0) return;
            var horizontal = Orientation == Orientation.Vertical;
            var area = DisplayRectangle;
            var length = horizontal ? area.Width : area.Height;
            var fills = panels.Where(p => p.SizeInfo.SizeMode == SplitPanelSizeMode.Fill).ToList();
            if (fills.Count == 0) fills.Add(panels[panels.Count - 1]);
            var fixedLength = panels.Except(fills).Sum(p => horizontal ? p.SizeInfo.AbsoluteSize.Width : p.SizeInfo.AbsoluteSize.Height);
            var rest = Math.Max(0, length - fixedLength - SplitterWidth * (panels.Count - 1));
            var position = horizontal ? area.Left : area.Top;
            for (var i = 0; i < panels.Count; i++)
            {
                var panel = panels[i];
                var size = fills.Contains(panel) ? rest / fills.Count : horizontal ? panel.SizeInfo.AbsoluteSize.Width : panel.SizeInfo.AbsoluteSize.Height;
                panel.Bounds = horizontal ? new Rectangle(position, area.Top, size, area.Height) : new Rectangle(area.Left, position, area.Width, size);
                position += size;
                if (i < panels.Count - 1)
                {
                    splitters.Add(horizontal ? new Rectangle(position, area.Top, SplitterWidth, area.Height) : new Rectangle(area.Left, position, area.Width, SplitterWidth));
                    position += SplitterWidth;
                }
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            var horizontal = Orientation == Orientation.Vertical;
            if (dragSplitter >= 0)
            {
                var panels = SplitPanels.Where(p => p.Visible && !p.Collapsed).ToList();
                var left = panels[dragSplitter];
                var right = panels[dragSplitter + 1];
                var target = left.SizeInfo.SizeMode != SplitPanelSizeMode.Fill ? left : right;
                var size = target == left ? (horizontal ? e.X - left.Left : e.Y - left.Top) : (horizontal ? right.Right - e.X - SplitterWidth : right.Bottom - e.Y - SplitterWidth);
                size = Math.Max(20, size);
                target.SizeInfo.AbsoluteSize = horizontal ? new Size(size, target.SizeInfo.AbsoluteSize.Height) : new Size(target.SizeInfo.AbsoluteSize.Width, size);
                PerformLayout();
                return;
            }
            Cursor = splitters.Any(s => s.Contains(e.Location)) ? (horizontal ? Cursors.VSplit : Cursors.HSplit) : Cursors.Default;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            dragSplitter = splitters.FindIndex(s => s.Contains(e.Location));
            if (dragSplitter >= 0) Capture = true;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            dragSplitter = -1;
            Capture = false;
        }
    }

    public partial class DocumentContainer : RadSplitContainer
    {
        public DocumentContainer()
        {
            SizeInfo.SizeMode = SplitPanelSizeMode.Fill;
        }
    }

    public partial class TabStripElement : RadPageViewStripElement
    {
        public TabStripElement()
        {
            ContentArea = new RadElement();
            Children.Add(ContentArea);
        }

        public RadElement ContentArea { get; }
    }

    /// <summary>A panel of dock windows showing the selected one.</summary>
    public partial class DockTabStrip : SplitPanel
    {
        private int selectedIndex = -1;

        public DockTabStrip()
        {
            SetStyle(ControlStyles.ContainerControl, true);
            TabStripElement = new TabStripElement();
            RootElement.Children.Add(TabStripElement);
        }

        public TabStripElement TabStripElement { get; }
        public bool CanUpdateChildIndex { get; set; }
        public IEnumerable<DockWindow> DockWindows => Controls.OfType<DockWindow>();

        public int SelectedIndex
        {
            get => selectedIndex;
            set
            {
                selectedIndex = value;
                ShowSelected();
            }
        }

        public DockWindow ActiveWindow
        {
            get
            {
                var windows = DockWindows.ToList();
                return selectedIndex >= 0 && selectedIndex < windows.Count ? windows[selectedIndex] : windows.FirstOrDefault();
            }
            set
            {
                var index = DockWindows.ToList().IndexOf(value);
                if (index >= 0) SelectedIndex = index;
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (!(e.Control is DockWindow window)) return;
            window.Dock = DockStyle.Fill;
            window.BringToFront();
            if (selectedIndex < 0) selectedIndex = 0;
            ShowSelected();
        }

        protected virtual void ShowSelected()
        {
            var active = ActiveWindow;
            foreach (var window in DockWindows) window.Visible = window == active;
        }
    }

    public partial class ToolTabStrip : DockTabStrip
    {
        private readonly Label caption = new Label { Dock = DockStyle.Top, Height = 20, TextAlign = ContentAlignment.MiddleLeft, BackColor = SystemColors.ActiveCaption, ForeColor = SystemColors.ActiveCaptionText };

        public ToolTabStrip()
        {
            Controls.Add(caption);
        }

        protected override void ShowSelected()
        {
            base.ShowSelected();
            var active = ActiveWindow;
            caption.Text = active == null ? "" : HtmlText.ToPlain(string.IsNullOrEmpty(active.Caption) ? active.Text : active.Caption);
        }
    }

    public partial class DocumentTabStrip : DockTabStrip
    {
        public bool TabStripVisible { get; set; } = true;
    }

    /// <summary>A window in a dock; changing its state goes through the dock's DockStateChanging.</summary>
    public partial class DockWindow : Panel
    {
        private DockState dockState = DockState.Docked;

        public DockWindow()
        {
        }

        public string Caption { get; set; }
        public DockState PreviousDockState { get; set; }
        public AllowedDockState AllowedDockState { get; set; } = AllowedDockState.All;
        public DocumentStripButtons DocumentButtons { get; set; } = DocumentStripButtons.All;
        public ToolStripCaptionButtons ToolCaptionButtons { get; set; } = ToolStripCaptionButtons.All;
        public Size DefaultFloatingSize { get; set; } = new Size(300, 300);
        public DockTabStrip DockTabStrip => Parent as DockTabStrip;
        public DockTabStrip TabStrip => DockTabStrip;
        public RadDock DockManager => DockTabStrip?.DockManager;

        public DockState DockState
        {
            get => dockState;
            set
            {
                if (dockState == value) return;
                var dock = DockManager;
                if (dock != null && !dock.OnDockStateChanging(this, value)) return;
                // Setting the state here only records the old and new values once
                // DockStateChanging has not cancelled. The window is not moved, floated, hidden or
                // tabbed, which the real RadDock does when a window's DockState is set.
                PreviousDockState = dockState;
                dockState = value;
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (DockTabStrip is ToolTabStrip strip) strip.SelectedIndex = strip.SelectedIndex;
        }
    }

    public partial class ToolWindow : DockWindow
    {
        public ToolWindow()
        {
        }
    }

    public partial class DocumentWindow : DockWindow
    {
        public DocumentWindow()
        {
            DockState = DockState.TabbedDocument;
        }
    }

    public partial class RadDock : RadSplitContainer
    {
        private readonly Dictionary<Type, RadDockService> services = new Dictionary<Type, RadDockService>();
        private DocumentContainer mainDocumentContainer;

        public event DockStateChangingEventHandler DockStateChanging;
        public event DockWindowEventHandler ActiveWindowChanged;

        public RadDock()
        {
        }

        public bool DocumentTabsVisible { get; set; } = true;
        public bool IsCleanUpTarget { get; set; }

        public DocumentContainer MainDocumentContainer
        {
            get => mainDocumentContainer ?? Controls.OfType<DocumentContainer>().FirstOrDefault();
            set => mainDocumentContainer = value;
        }

        private DockWindow activeWindow;

        public DockWindow ActiveWindow
        {
            get => activeWindow;
            set
            {
                activeWindow = value;
                if (value?.DockTabStrip != null) value.DockTabStrip.ActiveWindow = value;
                ActiveWindowChanged?.Invoke(this, new DockWindowEventArgs(value));
            }
        }

        private static IEnumerable<Control> Descendants(Control control)
        {
            foreach (Control child in control.Controls)
            {
                yield return child;
                foreach (var deeper in Descendants(child)) yield return deeper;
            }
        }

        /// <summary>The first document tab strip of the main document container; made when asked for and missing.</summary>
        public DocumentTabStrip GetDefaultDocumentTabStrip(bool createNew)
        {
            var container = MainDocumentContainer;
            var strip = container == null ? null : Descendants(container).OfType<DocumentTabStrip>().FirstOrDefault();
            if (strip == null && createNew && container != null)
            {
                strip = new DocumentTabStrip();
                container.Controls.Add(strip);
            }
            return strip;
        }

        /// <summary>Asks DockStateChanging; false when a handler cancels.</summary>
        internal bool OnDockStateChanging(DockWindow window, DockState newState)
        {
            var args = new DockStateChangingEventArgs(window, newState);
            DockStateChanging?.Invoke(this, args);
            return !args.Cancel;
        }

        public T GetService<T>() where T : RadDockService => GetService<T>(ServiceOrder.Default);

        /// <summary>The dock's service of that type, made and bound to the dock on first request.</summary>
        public T GetService<T>(ServiceOrder order) where T : RadDockService
        {
            if (services.TryGetValue(typeof(T), out var service)) return (T)service;
            var created = (T)Activator.CreateInstance(typeof(T), true);
            RegisterService(created);
            return created;
        }

        public void RegisterService(RadDockService service)
        {
            services[service.GetType()] = service;
            service.DockManager = this;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) foreach (var service in services.Values) service.Dispose();
            base.Dispose(disposing);
        }
    }
}
