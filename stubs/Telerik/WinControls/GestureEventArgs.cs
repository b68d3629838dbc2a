// Stand-in for Telerik UI for WinForms: touch gesture arguments (no touch input reaches them here).
using System;
using System.Drawing;

namespace Telerik.WinControls
{
    public partial class GestureEventArgs : EventArgs
    {
        public bool Handled { get; set; }
        public bool IsBegin { get; set; }
        public bool IsEnd { get; set; }
        public Point Location { get; set; }
    }

    public partial class PanGestureEventArgs : GestureEventArgs
    {
    }

    public partial class ZoomGestureEventArgs : GestureEventArgs
    {
        public double ZoomFactor { get; set; }
    }
}
