// Stand-in for an absent part of the chart renderer: the scratch DrawArea that
// DrawArea.CreateSubArea gives out. It has its own buffer of the given size, resolves colours
// through its parent, and mergeParent draws it onto the parent, turned by an angle. Written from
// its callers (FlowText, ShapeSprite, ImageBlock, PlotArea, DrawArea). When the parent records
// vector output, so does the scratch area, and its drawing goes to the parent's recording too.
using System;

namespace ChartDirector.Internal
{
    internal class SubDrawArea : DrawArea
    {
        private DrawArea parent;

        internal SubDrawArea(DrawArea parent, int width, int height)
        {
            this.parent = parent;
            if (parent.recorder != null)
                enableVectorOutput();
            setSize(width, height, unchecked((int)0xFF000000));
        }

        public override int getARGBColor(int c)
        {
            return parent.getARGBColor(c);
        }

        public override int getARGBColor(int c, int x, int y)
        {
            return parent.getARGBColor(c, x, y);
        }

        // Draws this buffer onto the parent, turned anticlockwise by angle degrees, with the top
        // left of the turned buffer's bounding box at (x, y).
        internal override void mergeParent(int x, int y, double angle)
        {
            double a = NumericUtil.DegreesToRadians(angle), cos = Math.Cos(a), sin = Math.Sin(a);
            double w = Width, h = Height;
            // corners of the turned buffer: (u, v) goes to (u cos + v sin, -u sin + v cos)
            double[] cx = { 0, w * cos, h * sin, w * cos + h * sin };
            double[] cy = { 0, -w * sin, h * cos, -w * sin + h * cos };
            double minX = Math.Min(Math.Min(cx[0], cx[1]), Math.Min(cx[2], cx[3]));
            double minY = Math.Min(Math.Min(cy[0], cy[1]), Math.Min(cy[2], cy[3]));
            int boxW = (int)Math.Ceiling(Math.Max(Math.Max(cx[0], cx[1]), Math.Max(cx[2], cx[3])) - minX - 1e-9);
            int boxH = (int)Math.Ceiling(Math.Max(Math.Max(cy[0], cy[1]), Math.Max(cy[2], cy[3])) - minY - 1e-9);
            if (parent.recorder != null && recorder != null)
                parent.recorder.DrawTurnedCanvas(recorder, x - minX, y - minY, angle);
            for (int j = 0; j < boxH; ++j)
            {
                for (int i = 0; i < boxW; ++i)
                {
                    double rx = i + 0.5 + minX, ry = j + 0.5 + minY;
                    int u = (int)Math.Floor(rx * cos - ry * sin), v = (int)Math.Floor(rx * sin + ry * cos);
                    if (u < 0 || v < 0 || u >= Width || v >= Height)
                        continue;
                    int c = Pixels[v * Width + u];
                    // Fully transparent pixels (and references into the block store, whose top
                    // byte is also 0xFF) are skipped.
                    if ((c & unchecked((int)0xFF000000)) == unchecked((int)0xFF000000))
                        continue;
                    parent.pixel(x + i, y + j, c);
                }
            }
        }
    }
}
