// Stand-in for Telerik UI for WinForms: the base of every Telerik control. It owns an element tree
// (RootElement) that it lays out, paints and feeds with mouse input, and it may host one WinForms control
// (a Button, CheckBox, TextBox, ...) that does the control's work; Text and the input events are passed through.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Paint;
using Telerik.WinControls.UI;

namespace Telerik.WinControls
{
    public partial class RadControl : ScrollableControl, ISupportInitialize
    {
        private readonly RootRadElement rootElement;
        private readonly ComponentThemableElementTree elementTree;
        private Control hostedControl;
        private string themeName = "";
        private ToolTip toolTip;
        private bool loaded;

        public RadControl()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw
                | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
            rootElement = CreateRootElement();
            elementTree = new ComponentThemableElementTree(this, rootElement);
            CreateChildItems(rootElement);
        }

        public event ToolTipTextNeededEventHandler ToolTipTextNeeded;

        public RootRadElement RootElement => rootElement;
        public bool IsInitializing { get; private set; }

        [DefaultValue("")]
        public virtual string ThemeName
        {
            get => themeName;
            set
            {
                themeName = value ?? "";
                elementTree.ThemeName = themeName;
            }
        }

        protected virtual RootRadElement CreateRootElement() => new RootRadElement();

        /// <summary>Adds the control's elements under the root.</summary>
        protected virtual void CreateChildItems(RadElement parent)
        {
        }

        public virtual void BeginInit() => IsInitializing = true;

        public virtual void EndInit()
        {
            IsInitializing = false;
            PerformLayout();
        }

        public static Size GetDpiScaledSize(Size size) => size;
        /// <summary>
        /// In this stub the call has an empty body, so no touch gesture is turned on. In Telerik's
        /// RadControl, this method enables handling of the given gesture type for the control.
        /// </summary>
        public void EnableGesture(GestureType type) { }

        // ---- the hosted WinForms control ----
        /// <summary>The WinForms control that does this control's work, filling it.</summary>
        protected Control HostedControl
        {
            get => hostedControl;
            set
            {
                hostedControl = value;
                if (value == null) return;
                value.Dock = DockStyle.Fill;
                if (ShowsText(value)) value.Text = HtmlText.ToPlain(Text);
                Controls.Add(value);
                value.Click += (s, e) => OnClick(e);
                value.DoubleClick += (s, e) => OnDoubleClick(e);
                value.MouseClick += (s, e) => OnMouseClick(e);
                value.MouseDoubleClick += (s, e) => OnMouseDoubleClick(e);
                value.MouseDown += (s, e) => OnMouseDown(e);
                value.MouseUp += (s, e) => OnMouseUp(e);
                value.MouseMove += (s, e) => OnMouseMove(e);
                value.MouseEnter += (s, e) => { OnMouseEnter(e); UpdateToolTip(rootElement); };
                value.MouseLeave += (s, e) => OnMouseLeave(e);
                value.KeyDown += (s, e) => OnKeyDown(e);
                value.KeyUp += (s, e) => OnKeyUp(e);
                value.KeyPress += (s, e) => OnKeyPress(e);
                value.Enter += (s, e) => OnEnter(e);
                value.Leave += (s, e) => OnLeave(e);
            }
        }

        /// <summary>Only controls that show a caption or take text get the control's Text.</summary>
        private static bool ShowsText(Control control) => control is ButtonBase || control is Label || control is TextBoxBase || control is ComboBox;

        public override string Text
        {
            get => base.Text;
            set
            {
                base.Text = value;
                if (ShowsText(hostedControl) && hostedControl.Text != HtmlText.ToPlain(value)) hostedControl.Text = HtmlText.ToPlain(value);
            }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (hostedControl != null && hostedControl.CanFocus) hostedControl.Focus();
        }

        // ---- the element tree ----
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (loaded) return;
            loaded = true;
            OnLoad(ClientSize);
        }

        /// <summary>Called once the control is created, with its size.</summary>
        protected virtual void OnLoad(Size desiredSize)
        {
            elementTree.PerformLayout();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (hostedControl == null) elementTree.PerformLayout();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Once a WinForms control is set as HostedControl, this stub stops painting the
            // element tree. It also skips laying it out (OnLayout) and routing mouse input to it
            // (OnMouseDown and the other handlers), leaving the hosted control to do the work.
            // Telerik's RadControl always lays out, paints and feeds input to its element tree.
            if (hostedControl != null) return;
            rootElement.Paint(new RadGdiGraphics(e.Graphics), e.ClipRectangle);
        }

        private RadElement InputTarget(Point location) => elementTree.CapturedElement ?? rootElement.GetElementAtPoint(location);

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (hostedControl == null) InputTarget(e.Location)?.CallMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (hostedControl == null) InputTarget(e.Location)?.CallMouseUp(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (hostedControl != null) return;
            var over = rootElement.GetElementAtPoint(e.Location);
            if (over != elementTree.MouseOverElement)
            {
                elementTree.MouseOverElement?.CallMouseLeave(EventArgs.Empty);
                elementTree.MouseOverElement = over;
                over?.CallMouseEnter(EventArgs.Empty);
                UpdateToolTip(over);
            }
            InputTarget(e.Location)?.CallMouseMove(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            elementTree.MouseOverElement?.CallMouseLeave(e);
            elementTree.MouseOverElement = null;
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (hostedControl == null) InputTarget(e.Location)?.CallMouseWheel(e);
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            if (hostedControl == null) InputTarget(PointToClient(MousePosition))?.CallDoubleClick(e);
        }

        protected override void OnMouseCaptureChanged(EventArgs e)
        {
            base.OnMouseCaptureChanged(e);
            if (!Capture && elementTree.CapturedElement != null)
            {
                OnCaptureLosing();
                elementTree.CapturedElement = null;
            }
        }

        protected virtual void OnCaptureLosing()
        {
        }

        protected virtual void OnToolTipTextNeeded(object sender, ToolTipTextNeededEventArgs e) => ToolTipTextNeeded?.Invoke(sender, e);

        private static string ToolTipOf(RadElement element)
        {
            if (element == null) return "";
            if (!string.IsNullOrEmpty(element.ToolTipText)) return element.ToolTipText;
            foreach (var child in element.Children)
            {
                var text = ToolTipOf(child);
                if (text.Length > 0) return text;
            }
            return "";
        }

        private void UpdateToolTip(RadElement element)
        {
            var text = hostedControl != null ? ToolTipOf(element) : element?.ToolTipText ?? "";
            if (element != null)
            {
                var args = new ToolTipTextNeededEventArgs(text);
                OnToolTipTextNeeded(element, args);
                text = args.ToolTipText;
            }
            if (string.IsNullOrEmpty(text) && toolTip == null) return;
            if (toolTip == null) toolTip = new ToolTip();
            toolTip.SetToolTip(hostedControl ?? this, text);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                toolTip?.Dispose();
                rootElement.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
