// Stand-in for Telerik UI for WinForms: the primitives (image, fill, border, text) that make up elements.
using System.Drawing;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.Paint;

namespace Telerik.WinControls.Primitives
{
    public partial class BasePrimitive : VisualElement
    {
    }

    public partial class ImagePrimitive : BasePrimitive
    {
        public Image Image { get; set; }
        public ImageScaling ImageScaling { get; set; }
        public Size ScaleSize { get; set; }

        protected override SizeF MeasureOverride(SizeF availableSize)
        {
            if (Image == null) return SizeF.Empty;
            return ImageScaling == ImageScaling.SizeToFit && ScaleSize != Size.Empty ? ScaleSize : Image.Size;
        }

        protected override void PaintElement(IGraphics graphics, float angle, SizeF scale)
        {
            if (Image == null) return;
            if (ImageScaling == ImageScaling.SizeToFit) graphics.DrawBitmap(Image, 0, 0, Size.Width, Size.Height);
            else graphics.DrawBitmap(Image, 0, 0);
        }
    }

    public partial class FillPrimitive : BasePrimitive
    {
        protected override void PaintElement(IGraphics graphics, float angle, SizeF scale)
        {
            if (BackColor.A > 0) graphics.FillRectangle(new Rectangle(Point.Empty, Size), BackColor);
        }
    }

    public partial class BorderPrimitive : BasePrimitive
    {
        public static readonly RadProperty LeftColorProperty = RadProperty.Register("LeftColor", typeof(Color), typeof(BorderPrimitive), Color.Empty);
        public static readonly RadProperty TopColorProperty = RadProperty.Register("TopColor", typeof(Color), typeof(BorderPrimitive), Color.Empty);

        public float Width { get; set; } = 1f;
        public ElementShape BackgroundShape { get; set; }

        protected override void PaintElement(IGraphics graphics, float angle, SizeF scale)
        {
            var color = ForeColor;
            // This draws a one-pixel rectangle in ForeColor whatever Width, LeftColor or TopColor
            // hold. Telerik's BorderPrimitive honours its width and per-side colours.
            if (color.A > 0 && Width > 0) graphics.DrawRectangle(new Rectangle(Point.Empty, Size), color);
        }
    }
}
