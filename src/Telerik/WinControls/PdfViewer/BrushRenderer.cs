/*
 * Turns PDF model brushes into System.Drawing brushes for painting pages. RenderBrush is the entry
 * point: it looks the PDF brush up in a per-instance dictionary, and only on a miss does it
 * dispatch through Render to the solid, tile or gradient converter and store the result. Tile
 * brushes are drawn into an offscreen bitmap by a FixedPageRenderer built on the viewer held in a
 * static field, so the owner passed to the most recently constructed instance serves every
 * instance. Clear empties the cache after disposing texture bitmaps.
 */
namespace Telerik.WinControls.PdfViewer
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using Telerik.Fixed.Legacy;
    using Telerik.Windows.Pdf.Documents.Core.Data;
    using Telerik.Windows.Pdf.Documents.Core.Imaging;
    using Telerik.Windows.Pdf.Documents.Fixed.Model.Internal;
    using Telerik.Windows.Pdf.Documents.Utilities;
    using Telerik.WinControls.Drawing;
    using Telerik.WinControls.UI;
    using BrushesStore = System.Collections.Generic.Dictionary<Telerik.Windows.Pdf.Documents.Fixed.Model.Internal.Brush, System.Drawing.Brush>;
    using Brush = System.Drawing.Brush;
    using PdfBrush = Telerik.Windows.Pdf.Documents.Fixed.Model.Internal.Brush;
    using Color = System.Drawing.Color;
    using GradientStop = Telerik.WinControls.Drawing.GradientStop;
    using Matrix = Telerik.Windows.Pdf.Documents.Core.Data.Matrix;
    using Point = Telerik.Fixed.Legacy.Point;
    using LinearGradientBrush = Telerik.Windows.Pdf.Documents.Fixed.Model.Internal.LinearGradientBrush;

    /// <summary>
    /// This class renders PDF brushes for Winforms and maintains a cache of brushes to improve the performance.
    /// </summary>
    internal class BrushRenderer
    {
        /// <summary>
        /// Cache from PDF brush to its converted GDI+ brush. Keys compare with the PDF brush's own
        /// equality, and a stored brush is handed out again rather than rebuilt.
        /// </summary>
        private readonly BrushesStore store;
        /// <summary>
        /// Static, so each constructor call replaces it for all instances; only ToTileBrush reads
        /// it.
        /// </summary>
        private static RadPdfViewerElement pdfViewer;

        /// <summary>
        /// Initializes a new instance of the <see cref="BrushRenderer"/> class.
        /// </summary>
        public BrushRenderer(RadPdfViewerElement ownerPdfViewer)
        {
            this.store = new BrushesStore();
            pdfViewer = ownerPdfViewer;
        }

        /// <summary>
        /// Builds a new SolidBrush on each read, so every fallback result is a distinct object.
        /// </summary>
        private static Brush Transparent
        {
            get
            {
                return new SolidBrush(Color.Transparent);
            }
        }

        /// <summary>
        /// Converts Telerik's PDF color to GDI+.
        /// </summary>
        /// <param name="color">Color to convert.</param>
        /// <returns>GDI+ equivalent of the specified color.</returns>
        public static Color ToColor(Telerik.Windows.Pdf.Documents.Core.Imaging.Color color)
        {
            return Color.FromArgb(color.A, color.R, color.G, color.B);
        }

        /// <summary>
        /// Converts Telerik's PDF color to GDI+.
        /// </summary>
        /// <param name="color">Color to convert.</param>
        /// <returns>GDI+ equivalent of the specified color.</returns>
        public static Color ToColor(Telerik.Windows.Pdf.Documents.Core.Imaging.Color color, int alpha)
        {
            // Replaces the source alpha. Color.FromArgb throws ArgumentException for an alpha
            // outside 0–255, so callers must pass an in-range value.
            return Color.FromArgb(alpha, color.R, color.G, color.B);
        }

        /// <summary>
        /// Convert Telerik's PDF solid brush to the Windows Forms engine.
        /// </summary>
        /// <param name="solidBrush">Solid brush to convert.</param>
        /// <returns>Windows.Forms equivalent of the specified solid brush.</returns>
        public static Brush ToSolidColorBrush(SolidColorBrush solidBrush)
        {
            Guard.ThrowExceptionIfNull(solidBrush, "solidBrush");

            // AlphaConstant, cast to int, becomes the brush alpha in place of the colour's own
            // alpha.
            return new SolidBrush(ToColor(solidBrush.Color, (int)solidBrush.AlphaConstant));
        }

        /// <summary>
        /// Renders a PDF Brush to GDI+ brush.
        /// </summary>
        /// <param name="brush">Brush to render.</param>
        /// <returns>GDI+ equivalent of the specified brush.</returns>
        public Brush RenderBrush(PdfBrush brush, BrushRendererContext context)
        {
            Guard.ThrowExceptionIfNull(brush, "brush");
            Guard.ThrowExceptionIfNull(context, "context");

            Brush result;

            // Only a miss renders. A hit returns the very same GDI+ brush object, so callers share
            // it and the store keeps it.
            if (!this.store.TryGetValue(brush, out result))
            {
                result = Render(brush, context);
                this.store[brush] = result;
            }

            return result;
        }

        /// <summary>
        /// Clears the brush store.
        /// </summary>
        public void Clear()
        {
            // Only texture brushes have their bitmap released, since ToTileBrush allocates one
            // Bitmap per tile brush; the other brushes are just dropped from the store.
            foreach (Brush brush in this.store.Values)
            {
                if (brush is TextureBrush)
                {
                    ((TextureBrush)brush).Image.Dispose();
                }
            }

            this.store.Clear();
        }

        /// <summary>
        /// Dispatch order is solid, then tile, then gradient; any other brush type paints nothing
        /// through a transparent brush.
        /// </summary>
        private static Brush Render(PdfBrush brush, BrushRendererContext context)
        {
            var solidColorBrush = brush as SolidColorBrush;

            if (solidColorBrush != null)
            {
                return ToSolidColorBrush(solidColorBrush);
            }

            var tileBrush = brush as TileBrush;

            if (tileBrush != null)
            {
                return ToTileBrush(tileBrush, context);
            }

            var gradientBrush = brush as GradientBrush;

            if (gradientBrush != null)
            {
                return ToGradientBrush(gradientBrush, context);
            }

            return Transparent;
        }

        /// <summary>
        /// Linear is tested before radial; an unknown gradient kind falls back to transparent.
        /// </summary>
        private static Brush ToGradientBrush(GradientBrush gradientBrush, BrushRendererContext context)
        {
            var linearGradientBrush = gradientBrush as LinearGradientBrush;

            if (linearGradientBrush != null)
            {
                return ToLinearGradientBrush(linearGradientBrush);
            }

            var radialBrush = gradientBrush as RadialGradientBrush;

            if (radialBrush != null)
            {
                return ToRadialGradientBrush(radialBrush, context);
            }

            return Transparent;
        }

        /// <summary>
        /// Renders the tile's content element into a bitmap the size of its bounding box and wraps
        /// that bitmap in a TextureBrush.
        /// </summary>
        private static Brush ToTileBrush(TileBrush tileBrush, BrushRendererContext context)
        {
            var renderer = new FixedPageRenderer(pdfViewer);

            // A zero or negative size would make new Bitmap throw, so the stock transparent brush
            // is returned instead.
            if (tileBrush.BoundingBox.Width <= 0 || tileBrush.BoundingBox.Height <= 0)
            {
                return Brushes.Transparent;
            }

            // Width and height are truncated: a 100.7 × 50.2 box gives a 100 × 50 bitmap.
            var bitmap = new Bitmap((int)tileBrush.BoundingBox.Width, (int)tileBrush.BoundingBox.Height);

            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                // The using block releases the Graphics once drawing ends. The bitmap itself lives
                // on inside the TextureBrush until Clear disposes it.
                renderer.DrawContainer(tileBrush.Element, graphics);
            }

            // The bounding box selects the source area of the bitmap, and the tile's PDF transform
            // is converted to a GDI+ matrix.
            var brush = new TextureBrush(bitmap, tileBrush.BoundingBox);
            brush.Transform = PdfElementsRenderer.GetTransformationMatrix(tileBrush.Transform);

            return brush;
        }

        private static Brush ToRadialGradientBrush(RadialGradientBrush radialBrush, BrushRendererContext context)
        {
            // Two extra slots hold the start and end colours around the inner stops, and the whole
            // list is stored in reverse.
            GradientStop[] gdiGradientStops = new GradientStop[radialBrush.GradientStops.Length + 2];

            // The start colour goes last at position 1 and the end colour first at position 0, and
            // each inner offset is mirrored to 1 − offset. With inner offsets 0.25 and 0.75, the
            // array becomes: end at 0, stop 1 at 0.25, stop 0 at 0.75, start at 1.
            gdiGradientStops[gdiGradientStops.Length - 1].Color = ToColor(radialBrush.StartColor, (int)radialBrush.AlphaConstant);
            gdiGradientStops[gdiGradientStops.Length - 1].Position = 1;

            for (int i = 0; i < radialBrush.GradientStops.Length; i++)
            {
                Telerik.Windows.Pdf.Documents.Fixed.Model.Internal.GradientStop gradientStop = radialBrush.GradientStops[i];

                gdiGradientStops[gdiGradientStops.Length - i - 2].Color = ToColor(gradientStop.Color, (int)radialBrush.AlphaConstant);
                gdiGradientStops[gdiGradientStops.Length - i - 2].Position = (float)(1 - gradientStop.Offset);
            }

            gdiGradientStops[0].Color = ToColor(radialBrush.EndColor, (int)radialBrush.AlphaConstant);
            gdiGradientStops[0].Position = 0;

            // The box starts at StartPoint with Radius1 and Radius2 as its width and height, then
            // goes through the brush transform. The larger transformed side becomes the single
            // radius for both axes.
            Telerik.Fixed.Legacy.Rect gradientBounds = new Telerik.Fixed.Legacy.Rect(radialBrush.StartPoint, new Telerik.Fixed.Legacy.Size(radialBrush.Radius1, radialBrush.Radius2));

            Matrix gradientTransform = radialBrush.Transform;
            gradientBounds = gradientTransform.Transform(gradientBounds);

            double radius = Math.Max(gradientBounds.Width, gradientBounds.Height);

            var brush = new GdiRadialGradientBrush(gradientBounds.Location, (float)radius, (float)radius, gdiGradientStops);

            // Yields null if the wrapper's RawBrush is not a System.Drawing.Brush.
            return brush.RawBrush as System.Drawing.Brush;
        }

        private static Brush ToLinearGradientBrush(LinearGradientBrush linearGradientBrush)
        {
            Guard.ThrowExceptionIfNull(linearGradientBrush, "linearGradientBrush");

            // Stops keep their given order: the start colour at 0, the inner stops at their own
            // offsets, and the end colour at 1.
            GradientStop[] gdiGradientStops = new GradientStop[linearGradientBrush.GradientStops.Length + 2];

            gdiGradientStops[0].Color = ToColor(linearGradientBrush.StartColor, (int)linearGradientBrush.AlphaConstant);
            gdiGradientStops[0].Position = 0;

            for (int i = 0; i < linearGradientBrush.GradientStops.Length; i++)
            {
                Telerik.Windows.Pdf.Documents.Fixed.Model.Internal.GradientStop gradientStop = linearGradientBrush.GradientStops[i];

                gdiGradientStops[i + 1].Color = ToColor(gradientStop.Color, (int)linearGradientBrush.AlphaConstant);
                gdiGradientStops[i + 1].Position = (float)gradientStop.Offset;
            }

            gdiGradientStops[gdiGradientStops.Length - 1].Color = ToColor(linearGradientBrush.EndColor, (int)linearGradientBrush.AlphaConstant);
            gdiGradientStops[gdiGradientStops.Length - 1].Position = 1;

            Point gradientStartPoint = linearGradientBrush.StartPoint;
            Point gradientEndPoint = linearGradientBrush.EndPoint;

            // The gradient is laid out along +X from StartPoint, with the distance to EndPoint as
            // its length, and is then rotated into place. For start (0,0) and end (3,4), the
            // bounds are 5 wide and 8 high and the angle is atan2(4,3) ≈ 53.13°.
            double gradientLength = Math.Sqrt(((gradientStartPoint.X - gradientEndPoint.X) * (gradientStartPoint.X - gradientEndPoint.X)) + ((gradientStartPoint.Y - gradientEndPoint.Y) * (gradientStartPoint.Y - gradientEndPoint.Y)));
            RectangleF gdiGradientBounds = new RectangleF(linearGradientBrush.StartPoint, new SizeF((float)gradientLength, 8));

            double gradientAngle = Math.Atan2(gradientEndPoint.Y - gradientStartPoint.Y, gradientEndPoint.X - gradientStartPoint.X);
            gradientAngle = gradientAngle * 180 / Math.PI;

            // Angle 0 keeps the GDI+ gradient horizontal; its direction comes only from the matrix
            // built below.
            var gdiBrush = new GdiLinearGradientBrush(gdiGradientBounds, gdiGradientStops, 0);

            var linearBrush = gdiBrush.RawBrush as System.Drawing.Drawing2D.LinearGradientBrush;

            // Only a GDI+ LinearGradientBrush exposes MultiplyTransform, so any other raw brush
            // type is returned without the transform.
            if (linearBrush != null)
            {
                // The steps are appended after the PDF transform: move StartPoint to the origin,
                // rotate by the gradient angle, then move back, which rotates about StartPoint.
                // MultiplyTransform then combines this matrix with the brush's existing transform
                // in its default (prepend) order.
                var transformation = PdfElementsRenderer.GetTransformationMatrix(linearGradientBrush.Transform);
                PointF gdiStart = gradientStartPoint;
                transformation.Translate(-gdiStart.X, -gdiStart.Y, MatrixOrder.Append);
                transformation.Rotate((float)gradientAngle, MatrixOrder.Append);
                transformation.Translate(gdiStart.X, gdiStart.Y, MatrixOrder.Append);

                linearBrush.MultiplyTransform(transformation);
            }

            return gdiBrush.RawBrush as System.Drawing.Brush;
        }
    }
}
