// Stand-in for the geometry types of the Telerik PDF document model that the in-commit RadPdfViewer
// sources (src/Telerik/WinControls) use: double-precision points, sizes, rectangles and the affine
// page matrix. Written from their calls; the PDF engine itself is not rebuilt.
using System;

namespace Telerik.Fixed.Legacy
{
    public struct Point
    {
        public Point(double x, double y)
        {
            this.X = x;
            this.Y = y;
        }

        public double X { get; set; }

        public double Y { get; set; }

        public static implicit operator System.Drawing.Point(Point point)
        {
            return new System.Drawing.Point((int)point.X, (int)point.Y);
        }

        public static implicit operator System.Drawing.PointF(Point point)
        {
            return new System.Drawing.PointF((float)point.X, (float)point.Y);
        }

        public static implicit operator Point(System.Drawing.Point point)
        {
            return new Point(point.X, point.Y);
        }

        public static bool operator ==(Point a, Point b)
        {
            return a.X == b.X && a.Y == b.Y;
        }

        public static bool operator !=(Point a, Point b)
        {
            return !(a == b);
        }

        public override bool Equals(object obj)
        {
            return obj is Point && (Point)obj == this;
        }

        public override int GetHashCode()
        {
            return this.X.GetHashCode() ^ this.Y.GetHashCode();
        }
    }

    public struct Size
    {
        public Size(double width, double height)
        {
            this.Width = width;
            this.Height = height;
        }

        public double Width { get; set; }

        public double Height { get; set; }
    }

    public struct Rect
    {
        public Rect(double x, double y, double width, double height)
        {
            this.X = x;
            this.Y = y;
            this.Width = width;
            this.Height = height;
        }

        public Rect(Point location, Size size)
            : this(location.X, location.Y, size.Width, size.Height)
        {
        }

        public double X { get; set; }

        public double Y { get; set; }

        public double Width { get; set; }

        public double Height { get; set; }

        public double Left
        {
            get { return this.X; }
        }

        public double Top
        {
            get { return this.Y; }
        }

        public double Right
        {
            get { return this.X + this.Width; }
        }

        public double Bottom
        {
            get { return this.Y + this.Height; }
        }

        public Point Location
        {
            get { return new Point(this.X, this.Y); }
        }

        public bool Contains(Point point)
        {
            return point.X >= this.X && point.X <= this.Right && point.Y >= this.Y && point.Y <= this.Bottom;
        }

        public void Scale(double scaleX, double scaleY)
        {
            this.X *= scaleX;
            this.Y *= scaleY;
            this.Width *= scaleX;
            this.Height *= scaleY;
        }

        public static explicit operator System.Drawing.Rectangle(Rect rect)
        {
            return new System.Drawing.Rectangle((int)rect.X, (int)rect.Y, (int)rect.Width, (int)rect.Height);
        }

        public static implicit operator System.Drawing.RectangleF(Rect rect)
        {
            return new System.Drawing.RectangleF((float)rect.X, (float)rect.Y, (float)rect.Width, (float)rect.Height);
        }
    }
}

namespace Telerik.Windows.Pdf.Documents.Core.Data
{
    using Telerik.Fixed.Legacy;

    /// <summary>An affine transform: x' = M11 x + M21 y + OffsetX, y' = M12 x + M22 y + OffsetY.</summary>
    public struct Matrix
    {
        public Matrix(double m11, double m12, double m21, double m22, double offsetX, double offsetY)
        {
            this.M11 = m11;
            this.M12 = m12;
            this.M21 = m21;
            this.M22 = m22;
            this.OffsetX = offsetX;
            this.OffsetY = offsetY;
        }

        public static Matrix Identity
        {
            get { return new Matrix(1, 0, 0, 1, 0, 0); }
        }

        public double M11 { get; set; }

        public double M12 { get; set; }

        public double M21 { get; set; }

        public double M22 { get; set; }

        public double OffsetX { get; set; }

        public double OffsetY { get; set; }

        public static Matrix operator *(Matrix a, Matrix b)
        {
            return new Matrix(
                a.M11 * b.M11 + a.M12 * b.M21,
                a.M11 * b.M12 + a.M12 * b.M22,
                a.M21 * b.M11 + a.M22 * b.M21,
                a.M21 * b.M12 + a.M22 * b.M22,
                a.OffsetX * b.M11 + a.OffsetY * b.M21 + b.OffsetX,
                a.OffsetX * b.M12 + a.OffsetY * b.M22 + b.OffsetY);
        }

        /// <summary>Appends a scale about the centre point.</summary>
        public void Scale(double scaleX, double scaleY, double centerX, double centerY)
        {
            this = this * new Matrix(scaleX, 0, 0, scaleY, centerX - scaleX * centerX, centerY - scaleY * centerY);
        }

        /// <summary>Appends a translation.</summary>
        public void Translate(double offsetX, double offsetY)
        {
            this.OffsetX += offsetX;
            this.OffsetY += offsetY;
        }

        public Point Transform(Point point)
        {
            return new Point(point.X * this.M11 + point.Y * this.M21 + this.OffsetX, point.X * this.M12 + point.Y * this.M22 + this.OffsetY);
        }

        /// <summary>The bounds of the transformed rectangle.</summary>
        public Rect Transform(Rect rect)
        {
            Point[] corners =
            {
                this.Transform(new Point(rect.Left, rect.Top)),
                this.Transform(new Point(rect.Right, rect.Top)),
                this.Transform(new Point(rect.Left, rect.Bottom)),
                this.Transform(new Point(rect.Right, rect.Bottom))
            };
            double minX = double.MaxValue, minY = double.MaxValue, maxX = double.MinValue, maxY = double.MinValue;
            foreach (Point corner in corners)
            {
                minX = Math.Min(minX, corner.X);
                minY = Math.Min(minY, corner.Y);
                maxX = Math.Max(maxX, corner.X);
                maxY = Math.Max(maxY, corner.Y);
            }
            return new Rect(minX, minY, maxX - minX, maxY - minY);
        }
    }
}

namespace Telerik.Windows.Pdf.Documents.Core.Imaging
{
    public struct Color
    {
        public byte A { get; set; }

        public byte R { get; set; }

        public byte G { get; set; }

        public byte B { get; set; }
    }
}

namespace Telerik.Windows.Pdf.Documents.Core.Shapes
{
    using System.Collections.Generic;
    using Telerik.Fixed.Legacy;

    /// <summary>One closed or open figure of a geometry, as a polyline of points.</summary>
    public class PathFigure
    {
        private readonly List<Point> points = new List<Point>();

        public Point StartPoint { get; set; }

        public List<Point> Points
        {
            get { return this.points; }
        }

        public bool IsClosed { get; set; }
    }

    public class PathGeometry
    {
        private readonly List<PathFigure> figures = new List<PathFigure>();

        public List<PathFigure> Figures
        {
            get { return this.figures; }
        }

        /// <summary>True for the non-zero winding rule, false for even-odd.</summary>
        public bool IsNonZero { get; set; }
    }
}
