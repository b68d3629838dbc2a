// Stand-in for Telerik UI for WinForms: IGraphics over a System.Drawing.Graphics.
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Telerik.WinControls.Paint
{
    public partial class RadGdiGraphics : IGraphics
    {
        public RadGdiGraphics(Graphics graphics)
        {
            Graphics = graphics;
        }

        public Graphics Graphics { get; }
        public object UnderlayGraphics => Graphics;
        public object SaveState() => Graphics.Save();
        public void RestoreState(object state) => Graphics.Restore((GraphicsState)state);
        public void TranslateTransform(float dx, float dy) => Graphics.TranslateTransform(dx, dy);
        public void ScaleTransform(SizeF scale) => Graphics.ScaleTransform(scale.Width, scale.Height);
        public void DrawBitmap(Image image, int x, int y) => Graphics.DrawImage(image, x, y);
        public void DrawBitmap(Image image, int x, int y, int width, int height) => Graphics.DrawImage(image, x, y, width, height);

        public void FillRectangle(RectangleF rectangle, Color color)
        {
            using (var brush = new SolidBrush(color)) Graphics.FillRectangle(brush, rectangle);
        }

        public void FillRectangle(Rectangle rectangle, Color color) => FillRectangle((RectangleF)rectangle, color);

        public void FillPath(Color color, GraphicsPath path)
        {
            using (var brush = new SolidBrush(color)) Graphics.FillPath(brush, path);
        }

        public void DrawRectangle(Rectangle rectangle, Color color)
        {
            using (var pen = new Pen(color)) Graphics.DrawRectangle(pen, rectangle.X, rectangle.Y, rectangle.Width - 1, rectangle.Height - 1);
        }

        public void DrawLine(Color color, float x1, float y1, float x2, float y2)
        {
            using (var pen = new Pen(color)) Graphics.DrawLine(pen, x1, y1, x2, y2);
        }

        public void DrawString(string text, Rectangle rectangle, Font font, Color color, ContentAlignment alignment, bool wrap)
        {
            var flags = TextFlags.FromAlignment(alignment) | (wrap ? System.Windows.Forms.TextFormatFlags.WordBreak : System.Windows.Forms.TextFormatFlags.SingleLine);
            System.Windows.Forms.TextRenderer.DrawText(Graphics, text, font, rectangle, color, flags);
        }
    }

    internal static class TextFlags
    {
        public static System.Windows.Forms.TextFormatFlags FromAlignment(ContentAlignment alignment)
        {
            var flags = System.Windows.Forms.TextFormatFlags.NoPrefix;
            switch (alignment)
            {
                case ContentAlignment.TopCenter: case ContentAlignment.MiddleCenter: case ContentAlignment.BottomCenter:
                    flags |= System.Windows.Forms.TextFormatFlags.HorizontalCenter; break;
                case ContentAlignment.TopRight: case ContentAlignment.MiddleRight: case ContentAlignment.BottomRight:
                    flags |= System.Windows.Forms.TextFormatFlags.Right; break;
            }
            switch (alignment)
            {
                case ContentAlignment.MiddleLeft: case ContentAlignment.MiddleCenter: case ContentAlignment.MiddleRight:
                    flags |= System.Windows.Forms.TextFormatFlags.VerticalCenter; break;
                case ContentAlignment.BottomLeft: case ContentAlignment.BottomCenter: case ContentAlignment.BottomRight:
                    flags |= System.Windows.Forms.TextFormatFlags.Bottom; break;
            }
            return flags;
        }
    }
}
