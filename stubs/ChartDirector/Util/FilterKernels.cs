// Stand-in for an absent part of the chart renderer: the 14 resampling filter kernels that
// DrawArea.CreateShapeByKind makes for Chart.BoxFilter (0) ... Chart.BesselFilter (13). The class
// names are the ones DrawArea calls them by. Plain logic, done for real.
using System;

namespace ChartDirector.Internal
{
    // A resampling filter: its weight at distance x (in source pixels at scale 1) and the distance
    // beyond which the weight is 0.
    internal abstract class FilterKernel
    {
        public abstract double GetRadius();

        public abstract double Evaluate(double x);

        protected static double Sinc(double x)
        {
            if (x == 0)
                return 1;
            x *= Math.PI;
            return Math.Sin(x) / x;
        }
    }

    // Box filter
    internal class RectShape : FilterKernel
    {
        public override double GetRadius() { return 0.5; }

        public override double Evaluate(double x)
        {
            return (x > -0.5 && x <= 0.5) ? 1 : 0;
        }
    }

    // Linear (triangle) filter
    internal class CircleShape : FilterKernel
    {
        public override double GetRadius() { return 1; }

        public override double Evaluate(double x)
        {
            x = Math.Abs(x);
            return x < 1 ? 1 - x : 0;
        }
    }

    // Quadratic filter
    internal class LineShape5 : FilterKernel
    {
        public override double GetRadius() { return 1.5; }

        public override double Evaluate(double x)
        {
            x = Math.Abs(x);
            if (x < 0.5)
                return 0.75 - x * x;
            if (x < 1.5)
                return 0.5 * (x - 1.5) * (x - 1.5);
            return 0;
        }
    }

    // Cubic B-spline filter
    internal class TextShape : FilterKernel
    {
        public override double GetRadius() { return 2; }

        public override double Evaluate(double x)
        {
            x = Math.Abs(x);
            if (x < 1)
                return 0.5 * x * x * x - x * x + 2.0 / 3;
            if (x < 2)
                return (2 - x) * (2 - x) * (2 - x) / 6;
            return 0;
        }
    }

    // Hermite filter
    internal class PolygonShape : FilterKernel
    {
        public override double GetRadius() { return 1; }

        public override double Evaluate(double x)
        {
            x = Math.Abs(x);
            return x < 1 ? (2 * x - 3) * x * x + 1 : 0;
        }
    }

    // The cubic filters of the (B, C) family.
    internal abstract class CubicKernel : FilterKernel
    {
        private readonly double b, c;

        protected CubicKernel(double b, double c)
        {
            this.b = b;
            this.c = c;
        }

        public override double GetRadius() { return 2; }

        public override double Evaluate(double x)
        {
            x = Math.Abs(x);
            if (x < 1)
                return ((12 - 9 * b - 6 * c) * x * x * x + (-18 + 12 * b + 6 * c) * x * x + (6 - 2 * b)) / 6;
            if (x < 2)
                return ((-b - 6 * c) * x * x * x + (6 * b + 30 * c) * x * x + (-12 * b - 48 * c) * x + (8 * b + 24 * c)) / 6;
            return 0;
        }
    }

    // Catmull-Rom filter
    internal class ImageShape : CubicKernel
    {
        public ImageShape() : base(0, 0.5) { }
    }

    // Mitchell filter
    internal class PathShape : CubicKernel
    {
        public PathShape() : base(1.0 / 3, 1.0 / 3) { }
    }

    // Sinc filter
    internal class GradientShape : FilterKernel
    {
        public override double GetRadius() { return 4; }

        public override double Evaluate(double x)
        {
            return Math.Abs(x) < 4 ? Sinc(x) : 0;
        }
    }

    // Lanczos filter (sinc windowed by sinc, 3 lobes)
    internal class ArcShape : FilterKernel
    {
        public override double GetRadius() { return 3; }

        public override double Evaluate(double x)
        {
            return Math.Abs(x) < 3 ? Sinc(x) * Sinc(x / 3) : 0;
        }
    }

    // Gaussian filter
    internal class DotShape : FilterKernel
    {
        public override double GetRadius() { return 2; }

        public override double Evaluate(double x)
        {
            return Math.Abs(x) < 2 ? Math.Exp(-2 * x * x) * Math.Sqrt(2 / Math.PI) : 0;
        }
    }

    // Hanning filter
    internal class SpiralShape : FilterKernel
    {
        public override double GetRadius() { return 1; }

        public override double Evaluate(double x)
        {
            return Math.Abs(x) < 1 ? 0.5 + 0.5 * Math.Cos(Math.PI * x) : 0;
        }
    }

    // Hamming filter
    internal class WedgeShape : FilterKernel
    {
        public override double GetRadius() { return 1; }

        public override double Evaluate(double x)
        {
            return Math.Abs(x) < 1 ? 0.54 + 0.46 * Math.Cos(Math.PI * x) : 0;
        }
    }

    // Blackman filter
    internal class CurveShape : FilterKernel
    {
        public override double GetRadius() { return 1; }

        public override double Evaluate(double x)
        {
            return Math.Abs(x) < 1 ? 0.42 + 0.5 * Math.Cos(Math.PI * x) + 0.08 * Math.Cos(2 * Math.PI * x) : 0;
        }
    }

    // Bessel filter: J1(pi x) / (2 x), a jinc
    internal class MarkerShape : FilterKernel
    {
        public override double GetRadius() { return 3.2383; }

        public override double Evaluate(double x)
        {
            x = Math.Abs(x);
            if (x >= 3.2383)
                return 0;
            if (x == 0)
                return Math.PI / 4;
            return BesselJ1(Math.PI * x) / (2 * x);
        }

        // The Bessel function of the first kind, order one, by its power series (enough for the
        // filter's range, |x| < 10.2).
        private static double BesselJ1(double x)
        {
            double term = x / 2, sum = term, q = -x * x / 4;
            for (int k = 1; k < 40; ++k)
            {
                term *= q / (k * (k + 1));
                sum += term;
            }
            return sum;
        }
    }
}
