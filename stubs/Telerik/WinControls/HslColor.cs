// Stand-in for Telerik UI for WinForms: a colour given by hue, saturation and luminance.
using System;
using System.Drawing;

namespace Telerik.WinControls
{
    public partial struct HslColor
    {
        public HslColor(int a, double h, double s, double l)
        {
            A = a;
            H = h;
            S = s;
            L = l;
        }

        public int A { get; }
        public double H { get; }
        public double S { get; }
        public double L { get; }

        public static HslColor FromAhsl(double h, double s, double l) => new HslColor(255, h, s, l);

        public static HslColor FromColor(Color color) => new HslColor(color.A, color.GetHue() / 360d, color.GetSaturation(), color.GetBrightness());

        /// <summary>The RGB colour; H, S and L run from 0 to 1.</summary>
        public Color RgbValue
        {
            get
            {
                double r = L, g = L, b = L;
                if (S > 0)
                {
                    var q = L < 0.5 ? L * (1 + S) : L + S - L * S;
                    var p = 2 * L - q;
                    r = Channel(p, q, H + 1d / 3);
                    g = Channel(p, q, H);
                    b = Channel(p, q, H - 1d / 3);
                }
                return Color.FromArgb(A, (int)Math.Round(r * 255), (int)Math.Round(g * 255), (int)Math.Round(b * 255));
            }
        }

        private static double Channel(double p, double q, double t)
        {
            if (t < 0) t += 1;
            if (t > 1) t -= 1;
            if (t < 1d / 6) return p + (q - p) * 6 * t;
            if (t < 0.5) return q;
            if (t < 2d / 3) return p + (q - p) * (2d / 3 - t) * 6;
            return p;
        }
    }
}
