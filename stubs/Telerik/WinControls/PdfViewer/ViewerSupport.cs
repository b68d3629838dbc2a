// Stand-in for the RadPdfViewer support types that the in-commit PdfViewer sources
// (src/Telerik/WinControls/PdfViewer and UI/RadPdfViewer*) name but the commit does not hold: the
// presenter and mouse-handler contracts, the viewer's enums and delegates, the GDI+ conversion of
// page geometry, glyphs and images, the transformation stack, and the gradient brushes.
// Written from those files' calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Telerik.Windows.Pdf.Documents.Core.Shapes;
using Telerik.Windows.Pdf.Documents.Fixed.Model;
using Telerik.Windows.Pdf.Documents.Fixed.Model.Internal;
using PdfMatrix = Telerik.Windows.Pdf.Documents.Core.Data.Matrix;

namespace Telerik.WinControls.UI
{
    public enum FixedDocumentViewerMode
    {
        None,
        Pan,
        TextSelection
    }

    /// <summary>When page content is read; cast by value onto the import library's ReadingMode.</summary>
    public enum ReadingMode
    {
        AllAtOnce,
        OnDemand
    }

    public enum PrintOrientation
    {
        Auto,
        Portrait,
        Landscape
    }

    public delegate void PdfExceptionEventHandler(object sender, PdfExceptionEventArgs e);

    public delegate void RadFixedPageElementEventHandler(object sender, RadFixedPageElementEventArgs e);

    /// <summary>The stack of page elements inside the viewer's scroll panel.</summary>
    public class PdfViewerStackContainer : VirtualizedStackContainer<RadFixedPage>
    {
    }
}

namespace Telerik.WinControls.PdfViewer
{
    using Telerik.WinControls.UI;

    /// <summary>What the mouse handlers need of the element that shows the document.</summary>
    public interface IFixedDocumentPresenter
    {
        FixedDocumentViewerMode Mode { get; }

        bool CanScrollHorizontally { get; }

        bool CanScrollVertically { get; }

        bool GetLocationFromViewPoint(Point viewPoint, out RadFixedPage page, out Point location);

        Point GetScrollOffset();

        void HideCaret();

        void Scroll(double? offsetX, double? offsetY);

        void ScrollTo(double? x, double? y);

        void UpdatePresenterLayout();
    }

    /// <summary>The transforms of the content tree from the page down to the element being drawn.</summary>
    public class TransformationStack
    {
        private readonly Stack<PdfMatrix> stack = new Stack<PdfMatrix>();

        public TransformationStack()
            : this(PdfMatrix.Identity)
        {
        }

        public TransformationStack(PdfMatrix initial)
        {
            this.stack.Push(initial);
        }

        public PdfMatrix CurrentTransform
        {
            get { return this.stack.Peek(); }
        }

        /// <summary>Pushes the transform applied inside the current one.</summary>
        public void PushTransform(PdfMatrix transform)
        {
            this.stack.Push(transform * this.stack.Peek());
        }

        public void PopTransform()
        {
            if (this.stack.Count > 1)
            {
                this.stack.Pop();
            }
        }

        public void Clear()
        {
            while (this.stack.Count > 1)
            {
                this.stack.Pop();
            }
        }
    }

    /// <summary>Turns page geometry, glyphs and images into GDI+ objects.</summary>
    public class PdfElementsRenderer
    {
        private readonly Dictionary<Glyph, GraphicsPath> glyphCache = new Dictionary<Glyph, GraphicsPath>();

        public static Matrix GetTransformationMatrix(PdfMatrix matrix)
        {
            return new Matrix((float)matrix.M11, (float)matrix.M12, (float)matrix.M21, (float)matrix.M22, (float)matrix.OffsetX, (float)matrix.OffsetY);
        }

        public GraphicsPath GetGeometry(PathGeometry geometry, PdfMatrix transform)
        {
            GraphicsPath path = new GraphicsPath(geometry != null && geometry.IsNonZero ? FillMode.Winding : FillMode.Alternate);
            if (geometry == null)
            {
                return path;
            }
            foreach (PathFigure figure in geometry.Figures)
            {
                List<PointF> points = new List<PointF> { ToPointF(transform.Transform(figure.StartPoint)) };
                foreach (Telerik.Fixed.Legacy.Point point in figure.Points)
                {
                    points.Add(ToPointF(transform.Transform(point)));
                }
                path.StartFigure();
                if (points.Count > 1)
                {
                    path.AddLines(points.ToArray());
                }
                if (figure.IsClosed)
                {
                    path.CloseFigure();
                }
            }
            return path;
        }

        public GraphicsPath GetGeometry(PathGeometry geometry)
        {
            return this.GetGeometry(geometry, PdfMatrix.Identity);
        }

        public GraphicsPath GetGeometry(Path path, PdfMatrix transform)
        {
            return this.GetGeometry(path.Data, transform);
        }

        public GraphicsPath GetGeometry(Path path)
        {
            return this.GetGeometry(path.Data, PdfMatrix.Identity);
        }

        public GraphicsPath RenderGlyph(Glyph glyph)
        {
            GraphicsPath path;
            if (!this.glyphCache.TryGetValue(glyph, out path))
            {
                path = this.GetGeometry(glyph.Outline);
                this.glyphCache[glyph] = path;
            }
            return (GraphicsPath)path.Clone();
        }

        /// <summary>A bitmap of the image's pixels; an empty 1x1 bitmap when the worker cancelled.</summary>
        public Bitmap RenderImage(ImageSource source, BackgroundWorker worker)
        {
            if (source.Width <= 0 || source.Height <= 0 || (worker != null && worker.CancellationPending))
            {
                return new Bitmap(1, 1);
            }
            Bitmap bitmap = new Bitmap(source.Width, source.Height, PixelFormat.Format32bppArgb);
            BitmapData data = bitmap.LockBits(new Rectangle(0, 0, source.Width, source.Height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            try
            {
                for (int row = 0; row < source.Height; row++)
                {
                    Marshal.Copy(source.Pixels, row * source.Width, data.Scan0 + row * data.Stride, source.Width);
                }
            }
            finally
            {
                bitmap.UnlockBits(data);
            }
            return bitmap;
        }

        public void ClearCache()
        {
            foreach (GraphicsPath path in this.glyphCache.Values)
            {
                path.Dispose();
            }
            this.glyphCache.Clear();
        }

        private static PointF ToPointF(Telerik.Fixed.Legacy.Point point)
        {
            return new PointF((float)point.X, (float)point.Y);
        }
    }
}

namespace Telerik.WinControls.PdfViewer.MouseHandlers
{
    using Telerik.WinControls.PdfViewer.MouseHandlers.Args;

    public enum SourceType
    {
        Mouse,
        Touch
    }

    /// <summary>A handler of pointer input on the viewer, as MouseHandlersController routes it.</summary>
    internal interface IMouseHandler
    {
        string Name { get; }

        bool ShouldHandleMouse(Telerik.Fixed.Legacy.Point position);

        Cursor GetCursor(Telerik.Fixed.Legacy.Point position);

        void RegisterMouseLeftButtonDown(MouseLeftButtonDownArgs args);

        void RegisterMouseLeftButtonDownMultipleTimes(MouseLeftButtonDownMultipleTimesArgs args);

        void RegisterMouseLeftButtonUp(MouseHandlerArgs args);

        void RegisterMouseMove(MouseMoveArgs args);

        void RegisterMouseLostCapture(MouseHandlerArgs args);
    }
}

namespace Telerik.WinControls.Drawing
{
    public struct GradientStop
    {
        public GradientStop(Color color, float position)
        {
            this.Color = color;
            this.Position = position;
        }

        public Color Color { get; set; }

        /// <summary>Where the colour sits along the gradient, 0 to 1.</summary>
        public float Position { get; set; }
    }

    internal static class GradientBlends
    {
        /// <summary>The stops sorted by position, with stops added at 0 and 1 when missing.</summary>
        public static ColorBlend ToColorBlend(GradientStop[] stops)
        {
            List<GradientStop> sorted = new List<GradientStop>(stops);
            sorted.Sort((a, b) => a.Position.CompareTo(b.Position));
            if (sorted.Count == 0)
            {
                sorted.Add(new GradientStop(Color.Transparent, 0));
            }
            if (sorted[0].Position > 0)
            {
                sorted.Insert(0, new GradientStop(sorted[0].Color, 0));
            }
            if (sorted[sorted.Count - 1].Position < 1)
            {
                sorted.Add(new GradientStop(sorted[sorted.Count - 1].Color, 1));
            }
            ColorBlend blend = new ColorBlend(sorted.Count);
            for (int i = 0; i < sorted.Count; i++)
            {
                blend.Colors[i] = sorted[i].Color;
                blend.Positions[i] = Math.Max(0, Math.Min(1, sorted[i].Position));
            }
            return blend;
        }
    }

    public class GdiLinearGradientBrush
    {
        public GdiLinearGradientBrush(RectangleF bounds, GradientStop[] stops, float angle)
        {
            if (bounds.Width <= 0)
            {
                bounds.Width = 1;
            }
            if (bounds.Height <= 0)
            {
                bounds.Height = 1;
            }
            System.Drawing.Drawing2D.LinearGradientBrush brush = new System.Drawing.Drawing2D.LinearGradientBrush(bounds, Color.Black, Color.White, angle);
            brush.InterpolationColors = GradientBlends.ToColorBlend(stops);
            brush.WrapMode = WrapMode.TileFlipXY;
            this.RawBrush = brush;
        }

        public System.Drawing.Drawing2D.LinearGradientBrush RawBrush { get; private set; }
    }

    public class GdiRadialGradientBrush
    {
        public GdiRadialGradientBrush(PointF center, float radiusX, float radiusY, GradientStop[] stops)
        {
            GraphicsPath ellipse = new GraphicsPath();
            ellipse.AddEllipse(center.X - radiusX, center.Y - radiusY, Math.Max(1, radiusX * 2), Math.Max(1, radiusY * 2));
            PathGradientBrush brush = new PathGradientBrush(ellipse);
            brush.CenterPoint = center;
            brush.InterpolationColors = GradientBlends.ToColorBlend(stops);
            this.RawBrush = brush;
        }

        public PathGradientBrush RawBrush { get; private set; }
    }
}

namespace Telerik.WinControls.UI.Legacy
{
    public enum PixelFormatEnum
    {
        Default,
        Indexed1,
        Indexed2,
        Indexed4,
        Indexed8,
        BlackWhite,
        Gray2,
        Gray4,
        Gray8,
        Bgr555,
        Bgr565,
        Gray16,
        Bgr24,
        Rgb24,
        Bgr32,
        Bgra32,
        Pbgra32,
        Gray32Float,
        Bgr101010,
        Rgb48,
        Rgba64,
        Prgba64,
        Rgba128Float,
        Prgba128Float,
        Rgb128Float,
        Cmyk32
    }

    public struct PixelFormat
    {
        public PixelFormat(PixelFormatEnum format)
        {
            this.Format = format;
        }

        public PixelFormatEnum Format { get; private set; }
    }
}
