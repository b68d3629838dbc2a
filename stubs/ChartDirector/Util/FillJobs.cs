// Stand-in for an absent part of the chart renderer: the gradient and fill jobs that DrawArea
// registers as dynamic colours. Each gives the colour of one pixel. Written from DrawArea's
// callers: gradient arrays are (position, colour) pairs on a 0..256 scale; the jobs with a base
// colour hold (position, factor) pairs that DrawArea's palette mixing applies to the base colour
// at each pixel. Colours keep the library's convention (top byte = transparency).
using System;

namespace ChartDirector.Internal
{
    internal static class GradientStops
    {
        // The two stops around pos, as indexes of their colour entries, and the fraction between them.
        internal static void Locate(int[] c, double pos, bool periodic, out int i0, out int i1, out double f)
        {
            int last = (c.Length / 2 - 1) * 2;
            double first = c[0], end = c[last];
            if (periodic && end > first)
                pos = first + NumericUtil.PositiveModuloDouble(pos - first, end - first);
            f = 0;
            if (!(pos > first))
            {
                i0 = i1 = 1;
                return;
            }
            if (pos >= end)
            {
                i0 = i1 = last + 1;
                return;
            }
            int k = 0;
            while (k + 2 < last && c[k + 2] <= pos)
                k += 2;
            i0 = k + 1;
            i1 = k + 3;
            f = (pos - c[k]) / (c[k + 2] - c[k]);
        }

        // Channel-wise mix of two colours, f = 0 giving the first.
        internal static int Mix(int c0, int c1, double f)
        {
            if (f <= 0 || c0 == c1)
                return c0;
            int ret = 0;
            for (int shift = 0; shift < 32; shift += 8)
            {
                int a = (c0 >> shift) & 0xFF, b = (c1 >> shift) & 0xFF;
                ret |= ((int)(a + (b - a) * f + 0.5) & 0xFF) << shift;
            }
            return ret;
        }

        internal static int ColorAt(int[] c, double pos, bool periodic)
        {
            int i0, i1;
            double f;
            Locate(c, pos, periodic, out i0, out i1, out f);
            return Mix(c[i0], c[i1], f);
        }

        // The colour of one stop of a factor array, applied to the base colour as DrawArea mixes
        // a palette with a base colour.
        private static int Shade(int[] factors, int[] opacities, int i, int baseColor)
        {
            if (opacities == null || opacities.Length <= i)
                return ArgbColorSource.ApplyOpacity(baseColor, factors[i]);
            return ArgbColorSource.BlendColor(baseColor, factors[i], opacities[i]);
        }

        internal static int ShadeAt(int[] factors, int[] opacities, int baseColor, double pos, bool periodic)
        {
            int i0, i1;
            double f;
            Locate(factors, pos, periodic, out i0, out i1, out f);
            int c0 = Shade(factors, opacities, i0, baseColor);
            return i1 == i0 ? c0 : Mix(c0, Shade(factors, opacities, i1, baseColor), f);
        }

        // Distance along the direction of a gradient angle: 0 runs down, 90 runs left.
        internal static double Along(double angle, double dx, double dy)
        {
            double a = NumericUtil.DegreesToRadians(angle);
            return -dx * Math.Sin(a) + dy * Math.Cos(a);
        }

        // Position along a segment, 0 at its start and 256 at its end.
        internal static double OnSegment(int x, int y, int startX, int startY, int endX, int endY)
        {
            double vx = endX - startX, vy = endY - startY, len2 = vx * vx + vy * vy;
            if (len2 <= 0)
                return 0;
            return ((x - startX) * vx + (y - startY) * vy) / len2 * 256;
        }

        // Position across a whole area: 0 at its first corner along the direction and 256 / scale
        // at its last, moved back by ratio of that span.
        internal static double AcrossArea(DrawArea area, double angle, double scale, double ratio, int x, int y)
        {
            double w = Math.Max(area.Width - 1, 1), h = Math.Max(area.Height - 1, 1);
            double d0 = Along(angle, 0, 0), d1 = Along(angle, w, 0), d2 = Along(angle, 0, h), d3 = Along(angle, w, h);
            double min = Math.Min(Math.Min(d0, d1), Math.Min(d2, d3));
            double span = Math.Max(Math.Max(d0, d1), Math.Max(d2, d3)) - min;
            if (span <= 0)
                span = 1;
            return ((Along(angle, x, y) - min) / span - ratio) * 256 / scale;
        }

        // Position on an ellipse: 0 at its centre and 256 at its edge.
        internal static double OnEllipse(int x, int y, int cx, int cy, int rx, int ry)
        {
            double u = (x - cx) / (double)Math.Max(rx, 1), v = (y - cy) / (double)Math.Max(ry, 1);
            return Math.Sqrt(u * u + v * v) * 256;
        }
    }

    // A linear gradient: along an angle from a start point, or along a segment.
    internal class LinearGradientColor : IZoneColorCallback
    {
        private int[] stops;
        private bool periodic, byAngle;
        private double angle, scale;
        private int startX, startY, endX, endY;

        internal LinearGradientColor(int[] c, double angle, double scale, int startX, int startY, bool periodic)
        {
            this.stops = c;
            this.angle = angle;
            this.scale = scale;
            this.startX = startX;
            this.startY = startY;
            this.periodic = periodic;
            this.byAngle = true;
        }

        internal LinearGradientColor(int startX, int startY, int endX, int endY, int startColor, int endColor, bool periodic)
            : this(startX, startY, endX, endY, new int[] { 0, startColor, 256, endColor }, periodic)
        {
        }

        internal LinearGradientColor(int startX, int startY, int endX, int endY, int[] c, bool periodic)
        {
            this.stops = c;
            this.startX = startX;
            this.startY = startY;
            this.endX = endX;
            this.endY = endY;
            this.periodic = periodic;
        }

        internal override int colorAt(int x, int y)
        {
            double pos = byAngle ? GradientStops.Along(angle, x - startX, y - startY) / scale
                : GradientStops.OnSegment(x, y, startX, startY, endX, endY);
            return GradientStops.ColorAt(stops, pos, periodic);
        }
    }

    // A gradient along an angle that spans the whole area.
    internal class RotatedGradientColor : IZoneColorCallback
    {
        private DrawArea area;
        private int[] stops;
        private double angle, scale, ratio;

        internal RotatedGradientColor(DrawArea area, int[] c, double angle, double scale, double ratio)
        {
            this.area = area;
            this.stops = c;
            this.angle = angle;
            this.scale = scale;
            this.ratio = ratio;
        }

        internal override int colorAt(int x, int y)
        {
            return GradientStops.ColorAt(stops, GradientStops.AcrossArea(area, angle, scale, ratio, x, y), false);
        }
    }

    // A radial gradient over an ellipse: between two colours, or along a gradient array.
    internal class RadialGradientRequest : IZoneColorCallback
    {
        private int[] stops;
        private int cx, cy, rx, ry;
        private bool periodic;

        internal RadialGradientRequest(int cx, int cy, int rx, int ry, int startColor, int endColor, bool periodic)
            : this(new int[] { 0, startColor, 256, endColor }, cx, cy, rx, ry, periodic)
        {
        }

        internal RadialGradientRequest(int[] c, int cx, int cy, int rx, int ry, bool periodic)
        {
            this.stops = c;
            this.cx = cx;
            this.cy = cy;
            this.rx = rx;
            this.ry = ry;
            this.periodic = periodic;
        }

        internal override int colorAt(int x, int y)
        {
            return GradientStops.ColorAt(stops, GradientStops.OnEllipse(x, y, cx, cy, rx, ry), periodic);
        }
    }

    // The jobs below shade a dynamic base colour, read at each pixel, with a factor array.
    internal abstract class ShadingJob : IZoneColorCallback
    {
        protected DrawArea area;
        private int[] factors, opacities;
        private int baseColor;

        protected ShadingJob(DrawArea area, int[] factors, int[] opacities, int baseColor)
        {
            this.area = area;
            this.factors = factors;
            this.opacities = opacities;
            this.baseColor = baseColor;
        }

        protected abstract double PositionAt(int x, int y);

        internal override int colorAt(int x, int y)
        {
            return GradientStops.ShadeAt(factors, opacities, area.getARGBColor(baseColor, x, y), PositionAt(x, y), false);
        }
    }

    // Shading across the whole area along an angle (the angle runs the other way round from
    // RotatedGradientColor's, as DrawArea negates it on the static path).
    internal class AngularFillJob : ShadingJob
    {
        private double angle, period, ratio;

        internal AngularFillJob(DrawArea area, int[] colors, int[] opacities, int color, double angle, double period, double ratio)
            : base(area, colors, opacities, color)
        {
            this.angle = angle;
            this.period = period;
            this.ratio = ratio;
        }

        protected override double PositionAt(int x, int y)
        {
            return GradientStops.AcrossArea(area, -angle, period, ratio, x, y);
        }
    }

    // Shading along an angle from a start point, or along a segment.
    internal class LinearFillJob : ShadingJob
    {
        private bool byAngle;
        private double angle, period;
        private int startX, startY, endX, endY;

        internal LinearFillJob(DrawArea area, int[] colors, int[] opacities, int color, double angle, double period, int offsetX, int offsetY)
            : base(area, colors, opacities, color)
        {
            this.byAngle = true;
            this.angle = angle;
            this.period = period;
            this.startX = offsetX;
            this.startY = offsetY;
        }

        internal LinearFillJob(DrawArea area, int[] colors, int[] opacities, int color, int startX, int startY, int endX, int endY, bool periodic)
            : base(area, colors, opacities, color)
        {
            this.startX = startX;
            this.startY = startY;
            this.endX = endX;
            this.endY = endY;
        }

        protected override double PositionAt(int x, int y)
        {
            return byAngle ? GradientStops.Along(-angle, x - startX, y - startY) / period
                : GradientStops.OnSegment(x, y, startX, startY, endX, endY);
        }
    }

    // Shading over an ellipse, from its centre to its edge.
    internal class RadialFillJob : ShadingJob
    {
        private int cx, cy, rx, ry;

        internal RadialFillJob(DrawArea area, int[] colors, int[] opacities, int color, int cx, int cy, int rx, int ry)
            : base(area, colors, opacities, color)
        {
            this.cx = cx;
            this.cy = cy;
            this.rx = rx;
            this.ry = ry;
        }

        protected override double PositionAt(int x, int y)
        {
            return GradientStops.OnEllipse(x, y, cx, cy, rx, ry);
        }
    }

    // A brushed texture on a colour: each pixel is lightened or darkened by up to step / 2 levels,
    // in streaks that run along x.
    internal class ColorStepJob : IZoneColorCallback
    {
        private DrawArea area;
        private int color, step;

        internal ColorStepJob(DrawArea area, int color, int step)
        {
            this.area = area;
            this.color = color;
            this.step = step;
        }

        private static int Noise(int x, int y)
        {
            uint h = (uint)(x * 374761393 + y * 668265263);
            h = (h ^ (h >> 13)) * 1274126177;
            return (int)((h ^ (h >> 16)) & 0xFFFF);
        }

        internal override int colorAt(int x, int y)
        {
            int c = area.getARGBColor(color, x, y);
            // Streaks: the noise changes every pixel down but only every 16 pixels across, with
            // a linear blend in between.
            int cell = x >> 4;
            double f = (x & 15) / 16.0;
            double n = (Noise(cell, y) * (1 - f) + Noise(cell + 1, y) * f) / 65535.0;
            int delta = (int)Math.Round((n - 0.5) * step);
            int ret = c & unchecked((int)0xFF000000);
            for (int shift = 0; shift < 24; shift += 8)
                ret |= NumericUtil.ClampInt(0, ((c >> shift) & 0xFF) + delta, 255) << shift;
            return ret;
        }
    }

    // A colour read at a moved point: (x, y) goes to (p1 x + p2 y + p3, p4 x + p5 y + p6).
    internal class DynamicColorRequest : IZoneColorCallback
    {
        private DrawArea area;
        private int color, p1, p2, p3, p4, p5, p6;

        internal DynamicColorRequest(DrawArea area, int color, int p1, int p2, int p3, int p4, int p5, int p6)
        {
            this.area = area;
            this.color = color;
            this.p1 = p1;
            this.p2 = p2;
            this.p3 = p3;
            this.p4 = p4;
            this.p5 = p5;
            this.p6 = p6;
        }

        internal override int colorAt(int x, int y)
        {
            return area.getARGBColor(color, p1 * x + p2 * y + p3, p4 * x + p5 * y + p6);
        }
    }
}
