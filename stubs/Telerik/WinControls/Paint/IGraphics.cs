// Stand-in for Telerik UI for WinForms: the drawing surface that elements paint through.
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Telerik.WinControls.Paint
{
    public partial interface IGraphics
    {
        /// <summary>
        /// Only a few of the members of Telerik's IGraphics, which declares many more drawing
        /// calls.
        /// </summary>
        object UnderlayGraphics { get; }
        object SaveState();
        void RestoreState(object state);
        void TranslateTransform(float dx, float dy);
        void ScaleTransform(SizeF scale);
        void DrawBitmap(Image image, int x, int y);
        void DrawBitmap(Image image, int x, int y, int width, int height);
        void FillRectangle(RectangleF rectangle, Color color);
        void FillRectangle(Rectangle rectangle, Color color);
        void FillPath(Color color, GraphicsPath path);
        void DrawRectangle(Rectangle rectangle, Color color);
        void DrawLine(Color color, float x1, float y1, float x2, float y2);
        void DrawString(string text, Rectangle rectangle, Font font, Color color, ContentAlignment alignment, bool wrap);
    }
}
