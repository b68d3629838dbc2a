// Stand-in for Telerik UI for WinForms: ties a control to its root element; lays the tree out and routes input to it.
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls
{
    public partial class ComponentThemableElementTree
    {
        private bool layoutPending;

        public ComponentThemableElementTree(Control control, RootRadElement root)
        {
            Control = control;
            RootElement = root;
            root.ElementTree = this;
        }

        public Control Control { get; }
        public RootRadElement RootElement { get; }
        public string ThemeName { get; set; }
        public RadElement CapturedElement { get; set; }
        internal RadElement MouseOverElement { get; set; }

        public RadElement GetElementAtPoint(Point point) => RootElement.GetElementAtPoint(point);

        internal void RequestLayout()
        {
            if (layoutPending || Control == null || !Control.IsHandleCreated) return;
            layoutPending = true;
            Control.BeginInvoke((MethodInvoker)PerformLayout);
        }

        /// <summary>Measures and arranges the root to the control's client size.</summary>
        public void PerformLayout()
        {
            layoutPending = false;
            if (Control == null) return;
            var size = Control.ClientSize;
            RootElement.Measure(size);
            RootElement.Arrange(new RectangleF(PointF.Empty, size));
            Control.Invalidate();
        }
    }
}
