// Stand-in for Telerik UI for WinForms: a custom shape from the old shape editor (kept as its bounding rectangle).
using System.Drawing;

namespace Telerik.WinControls.OldShapeEditor
{
    public partial class CustomShape : ElementShape
    {
        public Rectangle Dimension { get; set; }
    }
}
