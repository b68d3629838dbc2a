// Stand-in for the Visual Basic PowerPacks line shapes: a ShapeContainer control that draws the
// LineShapes added to its Shapes collection, with only the members the app uses.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.VisualBasic.PowerPacks
{
    public abstract class Shape : Component
    {
        private ShapeContainer parent;

        public string Name { get; set; }

        public Color BorderColor { get; set; } = SystemColors.WindowText;

        /// <summary>
        /// Read-only in this stub, unlike the PowerPacks Shape, whose Parent can also be set; here
        /// a shape gets its container only through ShapeCollection.Add.
        /// </summary>
        public ShapeContainer Parent { get { return parent; } }

        internal void SetParent(ShapeContainer container)
        {
            parent = container;
        }

        internal abstract void Draw(Graphics graphics);
    }

    public class LineShape : Shape
    {
        private int x1, y1, x2, y2;

        public int X1 { get { return x1; } set { x1 = value; Parent?.Invalidate(); } }

        public int Y1 { get { return y1; } set { y1 = value; Parent?.Invalidate(); } }

        public int X2 { get { return x2; } set { x2 = value; Parent?.Invalidate(); } }

        public int Y2 { get { return y2; } set { y2 = value; Parent?.Invalidate(); } }

        internal override void Draw(Graphics graphics)
        {
            // Always a one-pixel solid pen in this stub, whereas the PowerPacks LineShape also
            // draws with its BorderWidth and BorderStyle.
            using (var pen = new Pen(BorderColor))
                graphics.DrawLine(pen, x1, y1, x2, y2);
        }
    }

    public class ShapeCollection
    {
        private readonly ShapeContainer owner;
        private readonly List<Shape> shapes = new List<Shape>();

        internal ShapeCollection(ShapeContainer owner)
        {
            this.owner = owner;
        }

        public void Add(Shape shape)
        {
            if (shapes.Contains(shape)) return;
            shapes.Add(shape);
            shape.SetParent(owner);
            owner.Invalidate();
        }

        public void AddRange(Shape[] range)
        {
            foreach (var shape in range) Add(shape);
        }

        internal IEnumerable<Shape> Items { get { return shapes; } }
    }

    public class ShapeContainer : UserControl
    {
        public ShapeContainer()
        {
            Shapes = new ShapeCollection(this);
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer, true);
            BackColor = Color.Transparent;
        }

        public ShapeCollection Shapes { get; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (var shape in Shapes.Items) shape.Draw(e.Graphics);
        }
    }
}
