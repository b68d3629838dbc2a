// Stand-in for Telerik UI for WinForms: a shape component that elements and controls may be clipped to.
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Telerik.WinControls
{
    public partial class ElementShape : Component
    {
    }
}
