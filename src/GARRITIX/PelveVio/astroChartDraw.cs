using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Linq;
using System.Windows.Forms;
using GARRITIX.PelveVio.CalcSelectedAspects;
using GARRITIX.PelveVio.TransitsToNatal;
using Microsoft.VisualBasic;

namespace GARRITIX.PelveVio
{
    /// <summary>
    /// The chart wheel, drawn once for every window that shows it: the main window's preview
    /// (DrawAstroChart), the chart window (frmAstroChart.DrawAstroChartOnce) and the layout
    /// window (DrawOnce.drawChartOnce). Each house takes a 30° sector of the wheel, house 1
    /// starting on the left (wheel angle 270) and the houses running anticlockwise, the layout
    /// the bi-wheel pieces of frmAstroChart use. A longitude is placed in its house in proportion
    /// to its distance from the cusp, so the zodiac ring and the planets follow the same houses.
    /// Wheel angle 0 is the bottom of the circle: x = r·sin(a) + cx, y = r·cos(a) + cy.
    /// </summary>
    internal sealed class astroChartDraw
    {
        /// <summary>
        /// One planet or point to place on the wheel, keyed by its planet number.
        /// </summary>
        internal sealed class WheelPoint
        {
            internal int PlanetNum;
            internal double Longitude;
            internal double Speed;
            internal double Angle;
        }

        /// <summary>
        /// The rings of one drawing and the fonts they are written in. The bi-wheel pieces of the
        /// chart window take their radii and fonts from here.
        /// </summary>
        internal sealed class WheelLayout : IDisposable
        {
            internal float Cx;
            internal float Cy;
            internal double Outer;
            internal double ZodiacInner;
            internal double CuspLabels;
            internal double OuterPlanets;
            internal double InnerPlanets;
            internal double Aspect;
            internal double LineMult;
            internal Font GlyphFont;
            internal Font SignFont;
            internal Font SmallSignFont;
            internal Font DegreeFont;
            internal Font MinuteFont;
            internal Font TextFont;

            public void Dispose()
            {
                foreach (var font in new[] { GlyphFont, SignFont, SmallSignFont, DegreeFont, MinuteFont, TextFont })
                    font?.Dispose();
            }
        }

        private const string GlyphFontName = "PelveVio";

        // Geocentric charts show the Sun to Pluto, the true node, Chiron and Ceres; heliocentric
        // charts drop the Sun, Moon and node and show the Earth instead, as the bi-wheel pieces do.
        private static readonly int[] GeoPlanets = { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 11, 15, 17 };
        private static readonly int[] HelioPlanets = { 2, 3, 4, 5, 6, 7, 8, 9, 14, 15, 17 };

        private static readonly string[] SignLetters = { "Ar", "Ta", "Ge", "Cn", "Le", "Vi", "Li", "Sc", "Sg", "Cp", "Aq", "Pi" };

        private static bool? _glyphFontPresent;

        /// <summary>
        /// True when the "PelveVio" glyph font is installed. Without it the glyph letters are
        /// replaced by short names, drawn in the panel's sans-serif font.
        /// </summary>
        internal static bool GlyphFontPresent
        {
            get
            {
                if (_glyphFontPresent == null)
                {
                    using (var fonts = new InstalledFontCollection())
                        _glyphFontPresent = fonts.Families.Any(f => string.Equals(f.Name, GlyphFontName, StringComparison.OrdinalIgnoreCase));
                }
                return _glyphFontPresent.Value;
            }
        }

        /// <summary>
        /// The main window's preview: the chart loaded by GetHouseCuspsAndPlanets (Hcusps,
        /// PlanetsPositions or PlanetsPositionsHelio), its natal aspects as lines when
        /// the main window's "Aspect Lines" box is ticked, and the chart's details as a title. The
        /// planets' anchors for the lines are kept in astroFinance.InstanceOflistOfNatalPositionResults.
        /// astroValues adds each planet's degree, sign and minutes beside its glyph.
        /// </summary>
        internal static void DrawAstroChart(Graphics graphic, Control panel, double dblLineMult, double fontSize, double squareSize, Color astroChartBackcolor, string chartName, DateTime chartDate, string chartHours, string chartMinutes, string place, string zone, string longitude, string latitude, bool colourGlyphs, bool astroValues, string coordSys, string houseSystem, string tzAbbreviation)
        {
            bool geocentric = !string.Equals(coordSys, "Heliocentric");
            var points = GetPoints(geocentric ? astroChartCalcs.PlanetsPositions : astroChartCalcs.PlanetsPositionsHelio, geocentric, astroChartCalcs.Hcusps);
            var mainForm = panel.FindForm() as frmAstroMain;
            var positions = new List<listOfNatalPositionResultsOnce>();
            var title = new[] { chartName, chartDate.ToString("dd MMM yyyy") + "  " + chartHours + ":" + chartMinutes + " " + tzAbbreviation, place, zone + "  " + longitude + "  " + latitude, coordSys + ", " + houseSystem };
            using (var layout = DrawWheel(graphic, panel, dblLineMult, fontSize, squareSize, astroChartBackcolor, title, null, colourGlyphs, astroChartCalcs.Hcusps, false))
            {
                DrawPlanets(graphic, layout, points, colourGlyphs, astroValues, positions);
                astroFinance.InstanceOflistOfNatalPositionResults.Clear();
                astroFinance.InstanceOflistOfNatalPositionResults.AddRange(positions.Select(p => new listOfNatalPositionResults { xPos = p.xPos, yPos = p.yPos, PlanetNum = p.PlanetNum }));
                if (mainForm != null && mainForm.RadCheckBoxAspectLines.IsChecked)
                    DrawAspectLines(graphic, layout, astroFinance.NewaddlistOfNatalAspectsResults.Select(a => Tuple.Create(a.TransitingPointNameorGlyph, a.NatalPointNameorGyph, a.AspectNameorGlyph)), positions, positions);
            }
        }

        /// <summary>
        /// A single wheel of the chart window's chart (HcuspsOnce, PlanetsPositionsOnce and the
        /// aspects of its grid), for the chart window and the layout window. The planets' anchors
        /// are kept in astroFinance.InstanceOflistOfNatalPositionResultsOnce for the aspect lines.
        /// With syncWithChart only the planets that have an aspect in the grid are drawn.
        /// </summary>
        internal static void DrawOnceWheel(Graphics graphic, Control panel, double dblLineMult, double fontSize, double squareSize, Color backColour, string[] title, bool colourGlyphs, bool geocentric, bool aspectLines, bool syncWithChart)
        {
            var aspects = astroFinance.NewaddlistOfNatalAspectsResultsOnce.Select(a => Tuple.Create(a.TransitingPointNameorGlyph, a.NatalPointNameorGyph, a.AspectNameorGlyph)).ToList();
            var points = GetPoints(astroChartCalcs.PlanetsPositionsOnce, geocentric, astroChartCalcs.HcuspsOnce);
            if (syncWithChart)
                points.RemoveAll(p => !aspects.Any(a => a.Item1 == calcSelectedAspects.get_planet_font2(p.PlanetNum) || a.Item2 == calcSelectedAspects.get_planet_font2(p.PlanetNum)));
            var positions = astroFinance.InstanceOflistOfNatalPositionResultsOnce;
            positions.Clear();
            using (var layout = DrawWheel(graphic, panel, dblLineMult, fontSize, squareSize, backColour, title, null, colourGlyphs, astroChartCalcs.HcuspsOnce, false))
            {
                DrawPlanets(graphic, layout, points, colourGlyphs, true, positions);
                if (aspectLines)
                    DrawAspectLines(graphic, layout, aspects, positions, positions);
            }
        }

        /// <summary>
        /// The points of one chart from a PlanetsPositions-shaped array ([planet, 0, 0, 0] the
        /// longitude, [planet, 0, 1, 0] the speed), each with its wheel angle for the given cusps.
        /// No points are returned while no houses have been calculated.
        /// </summary>
        internal static List<WheelPoint> GetPoints(double[,,,] positions, bool geocentric, double[] cusps)
        {
            var points = new List<WheelPoint>();
            if (cusps[1] == 0d && cusps[2] == 0d)
                return points;
            foreach (int planet in geocentric ? GeoPlanets : HelioPlanets)
            {
                double longitude = positions[planet, 0, 0, 0];
                points.Add(new WheelPoint { PlanetNum = planet, Longitude = longitude, Speed = positions[planet, 0, 1, 0], Angle = WheelAngle(longitude, cusps) });
            }
            return points;
        }

        /// <summary>
        /// The wheel angle of a longitude: the start of its house's sector plus its share of the
        /// house. For example, with cusp 1 at 100° and cusp 2 at 130°, 115° lies half way through
        /// house 1 and gives 285.
        /// </summary>
        internal static double WheelAngle(double longitude, double[] cusps)
        {
            for (int house = 1; house <= 12; house++)
            {
                double width = Normalise(cusps[house == 12 ? 1 : house + 1] - cusps[house]);
                double into = Normalise(longitude - cusps[house]);
                if (width > 0d && into < width)
                    return Normalise(270d + (house - 1) * 30d + into * 30d / width);
            }
            return Normalise(270d + longitude - cusps[1]);
        }

        private static double Normalise(double angle)
        {
            angle %= 360d;
            return angle < 0d ? angle + 360d : angle;
        }

        private static PointF Polar(double radius, double angle, float cx, float cy)
        {
            return new PointF((float)(radius * Math.Sin(angle * astroMath.Dtor) + cx), (float)(radius * Math.Cos(angle * astroMath.Dtor) + cy));
        }

        /// <summary>
        /// The background, title, zodiac ring, house cusps with their labels and numbers, and the
        /// aspect circle, whose radius is squareSize kept within 30% to 40% of the wheel's. A
        /// bi-wheel leaves room for two rings of planets and for the cusp labels of
        /// frmAstroChart.DrawBiOutideCusps, which it does not draw itself.
        /// </summary>
        internal static WheelLayout DrawWheel(Graphics graphic, Control panel, double dblLineMult, double fontSize, double squareSize, Color backColour, string[] title, string[] titleRight, bool colourGlyphs, double[] cusps, bool biWheel)
        {
            graphic.SmoothingMode = SmoothingMode.AntiAlias;
            graphic.TextRenderingHint = TextRenderingHint.AntiAlias;
            graphic.Clear(backColour);

            var layout = new WheelLayout();
            layout.Cx = panel.ClientSize.Width / 2f;
            layout.Cy = panel.ClientSize.Height / 2f;
            double r = Math.Max(Math.Min(panel.ClientSize.Width, panel.ClientSize.Height) / 2d - 4d, 20d);
            double scale = fontSize / 16d;
            layout.Outer = r;
            layout.LineMult = dblLineMult;
            if (biWheel)
            {
                layout.ZodiacInner = r * 0.93;
                layout.CuspLabels = r * 0.86;
                layout.OuterPlanets = r * 0.8;
                layout.InnerPlanets = r * 0.35;
                layout.Aspect = r * 0.28;
            }
            else
            {
                layout.ZodiacInner = r * 0.89;
                layout.CuspLabels = r * 0.845;
                layout.OuterPlanets = r * 0.7;
                layout.Aspect = Math.Min(Math.Max(squareSize, r * 0.3), r * 0.4);
            }
            string glyphFamily = GlyphFontPresent ? GlyphFontName : FontFamily.GenericSansSerif.Name;
            float glyphSize = (float)(r * (biWheel ? 0.05 : 0.065) * scale);
            layout.GlyphFont = new Font(glyphFamily, Math.Max(glyphSize, 6f), FontStyle.Regular, GraphicsUnit.Pixel);
            layout.SignFont = new Font(glyphFamily, Math.Max((float)((layout.Outer - layout.ZodiacInner) * 0.6 * scale), 6f), FontStyle.Regular, GraphicsUnit.Pixel);
            layout.SmallSignFont = new Font(glyphFamily, Math.Max(glyphSize * 0.7f, 5f), FontStyle.Regular, GraphicsUnit.Pixel);
            layout.DegreeFont = new Font("Arial", Math.Max(glyphSize * 0.62f, 5f), FontStyle.Bold, GraphicsUnit.Pixel);
            layout.MinuteFont = new Font("Arial", Math.Max(glyphSize * 0.52f, 5f), FontStyle.Regular, GraphicsUnit.Pixel);
            layout.TextFont = new Font("Verdana", Math.Max((float)(r * 0.032), 8f), FontStyle.Regular, GraphicsUnit.Pixel);

            var centred = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
            float cx = layout.Cx;
            float cy = layout.Cy;
            using (var pen = new Pen(Color.Black, (float)dblLineMult))
            using (var thinPen = new Pen(Color.Gray, (float)(dblLineMult * 0.6)))
            using (var angularPen = new Pen(Color.Black, (float)(dblLineMult * 2.0)))
            {
                if (title != null)
                    graphic.DrawString(string.Join(Environment.NewLine, title.Where(t => !string.IsNullOrWhiteSpace(t))), layout.TextFont, Brushes.Black, 2f, 2f);
                if (titleRight != null)
                {
                    var right = new StringFormat { Alignment = StringAlignment.Far };
                    graphic.DrawString(string.Join(Environment.NewLine, titleRight.Where(t => !string.IsNullOrWhiteSpace(t))), layout.TextFont, Brushes.Black, panel.ClientSize.Width - 2f, 2f, right);
                }

                foreach (double radius in new[] { layout.Outer, layout.ZodiacInner, layout.OuterPlanets, layout.Aspect })
                    graphic.DrawEllipse(pen, (float)(cx - radius), (float)(cy - radius), (float)(radius * 2d), (float)(radius * 2d));
                if (biWheel)
                {
                    double divider = layout.InnerPlanets * 1.58;
                    graphic.DrawEllipse(thinPen, (float)(cx - divider), (float)(cy - divider), (float)(divider * 2d), (float)(divider * 2d));
                }

                // The zodiac ring: each sign's boundary where its 0° falls in the houses, and its
                // glyph half way to the next boundary.
                bool housesKnown = cusps[1] != 0d || cusps[2] != 0d;
                if (housesKnown)
                {
                    for (int sign = 0; sign < 12; sign++)
                    {
                        double start = WheelAngle(sign * 30d, cusps);
                        double middle = WheelAngle(sign * 30d + 15d, cusps);
                        graphic.DrawLine(thinPen, Polar(layout.ZodiacInner, start, cx, cy), Polar(layout.Outer, start, cx, cy));
                        string glyph = ((char)('a' + sign)).ToString();
                        graphic.DrawString(GlyphText(glyph), layout.SignFont, SignBrush(glyph, colourGlyphs), Polar((layout.Outer + layout.ZodiacInner) / 2d, middle, cx, cy), centred);
                    }
                }

                // The house cusps: a line across the wheel's rings for each, heavier for the
                // angles (cusps 1, 4, 7 and 10), with the house number in the middle of its sector.
                for (int house = 1; house <= 12; house++)
                {
                    double angle = 270d + (house - 1) * 30d;
                    graphic.DrawLine(house % 3 == 1 ? angularPen : pen, Polar(layout.Aspect, angle, cx, cy), Polar(layout.ZodiacInner, angle, cx, cy));
                    graphic.DrawString(house.ToString(), layout.MinuteFont, Brushes.DimGray, Polar(layout.Aspect * 0.82, angle + 15d, cx, cy), centred);
                    if (!biWheel && housesKnown)
                        DrawCuspLabel(graphic, layout, cusps[house], angle, colourGlyphs, centred);
                }
            }
            return layout;
        }

        /// <summary>
        /// A cusp's degree, sign and minutes, stacked inwards just past the cusp line.
        /// </summary>
        private static void DrawCuspLabel(Graphics graphic, WheelLayout layout, double cusp, double angle, bool colourGlyphs, StringFormat centred)
        {
            string sign = calcSelectedAspects.GetSignOfPlanet(Normalise(cusp));
            double at = angle + 4d;
            double step = layout.DegreeFont.Height * 1.05;
            graphic.DrawString(((int)Conversion.Fix(Normalise(cusp) % 30d)).ToString("00") + Strings.Chr(186), layout.DegreeFont, Brushes.Black, Polar(layout.CuspLabels, at, layout.Cx, layout.Cy), centred);
            graphic.DrawString(GlyphText(sign), layout.SmallSignFont, SignBrush(sign, colourGlyphs), Polar(layout.CuspLabels - step, at, layout.Cx, layout.Cy), centred);
            graphic.DrawString(calcSelectedAspects.GetMinutes(cusp) + "'", layout.MinuteFont, Brushes.Black, Polar(layout.CuspLabels - step * 2d, at, layout.Cx, layout.Cy), centred);
        }

        /// <summary>
        /// The planets in the ring between OuterPlanets and the aspect circle: a tick at each
        /// planet's place, its glyph spread from its neighbours so none overlap, then (with
        /// astroValues) its degree, sign and minutes inwards, and ">" when it is retrograde. Each
        /// planet's anchor for aspect lines goes into positions, at insidedoubleAspectWh / 2.15
        /// like the bi-wheel pieces.
        /// </summary>
        internal static void DrawPlanets(Graphics graphic, WheelLayout layout, List<WheelPoint> points, bool colourGlyphs, bool astroValues, List<listOfNatalPositionResultsOnce> positions)
        {
            var centred = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
            double band = layout.OuterPlanets - layout.Aspect;
            double glyphRadius = layout.OuterPlanets - band * (astroValues ? 0.2 : 0.3);
            // Neighbouring glyphs keep at least their own size apart along the ring; the short
            // names that replace a missing glyph font are wider than they are high.
            double glyphSize = GlyphFontPresent ? layout.GlyphFont.Height : graphic.MeasureString("Mo", layout.GlyphFont).Width;
            double minimumGap = glyphSize * 1.05 / glyphRadius / astroMath.Dtor;
            var spread = Spread(points.Select(p => p.Angle).ToList(), minimumGap);
            double anchor = layout.Aspect * 2d / 2.15;
            using (var tickPen = new Pen(Color.Black, (float)layout.LineMult))
            {
                for (int i = 0; i < points.Count; i++)
                {
                    var point = points[i];
                    double angle = spread[i];
                    graphic.DrawLine(tickPen, Polar(layout.OuterPlanets, point.Angle, layout.Cx, layout.Cy), Polar(layout.OuterPlanets - band * 0.06, point.Angle, layout.Cx, layout.Cy));
                    string glyph = calcSelectedAspects.get_planet_font2(point.PlanetNum);
                    graphic.DrawString(GlyphText(glyph), layout.GlyphFont, PlanetBrush(point.PlanetNum, colourGlyphs), Polar(glyphRadius, angle, layout.Cx, layout.Cy), centred);
                    double inner = glyphRadius - layout.GlyphFont.Height * 0.8;
                    if (astroValues)
                    {
                        string sign = calcSelectedAspects.GetSignOfPlanet(Normalise(point.Longitude));
                        graphic.DrawString(((int)Conversion.Fix(Normalise(point.Longitude) % 30d)).ToString("00") + Strings.Chr(186), layout.DegreeFont, Brushes.Black, Polar(inner, angle, layout.Cx, layout.Cy), centred);
                        inner -= layout.DegreeFont.Height * 1.05;
                        graphic.DrawString(GlyphText(sign), layout.SmallSignFont, SignBrush(sign, colourGlyphs), Polar(inner, angle, layout.Cx, layout.Cy), centred);
                        inner -= layout.SmallSignFont.Height * 0.95;
                        graphic.DrawString(calcSelectedAspects.GetMinutes(point.Longitude) + "'", layout.MinuteFont, Brushes.Black, Polar(inner, angle, layout.Cx, layout.Cy), centred);
                        inner -= layout.MinuteFont.Height;
                    }
                    if (Math.Round(point.Speed, 4) < 0d)
                        graphic.DrawString(GlyphFontPresent ? ">" : "R", layout.MinuteFont, Brushes.Black, Polar(Math.Max(inner, layout.Aspect + layout.MinuteFont.Height * 0.6), angle, layout.Cx, layout.Cy), centred);
                    var at = Polar(anchor, point.Angle, layout.Cx, layout.Cy);
                    positions.Add(new listOfNatalPositionResultsOnce { xPos = (int)Math.Round(at.X), yPos = (int)Math.Round(at.Y), PlanetNum = point.PlanetNum });
                }
            }
        }

        /// <summary>
        /// Moves angles apart so that neighbours are at least minimumGap degrees from each other,
        /// starting after the widest empty arc so that the wrap at 360 needs no special case. The
        /// result is in the order of the input.
        /// </summary>
        private static List<double> Spread(List<double> angles, double minimumGap)
        {
            var result = new List<double>(angles);
            if (angles.Count < 2)
                return result;
            var order = Enumerable.Range(0, angles.Count).OrderBy(i => angles[i]).ToList();
            int start = 0;
            double widest = -1d;
            for (int k = 0; k < order.Count; k++)
            {
                double gap = Normalise(angles[order[k]] - angles[order[(k + order.Count - 1) % order.Count]]);
                if (gap > widest)
                {
                    widest = gap;
                    start = k;
                }
            }
            double previous = double.NaN;
            double first = angles[order[start]];
            for (int k = 0; k < order.Count; k++)
            {
                int index = order[(start + k) % order.Count];
                double angle = first + Normalise(angles[index] - first);
                if (!double.IsNaN(previous) && angle - previous < minimumGap)
                    angle = previous + minimumGap;
                result[index] = Normalise(angle);
                previous = angle;
            }
            return result;
        }

        /// <summary>
        /// A line for each aspect between the anchors of its two points, coloured by the kind of
        /// aspect: red for conjunction, square and opposition; orange for the semi- and
        /// sesquisquare; blue for sextile and trine; green for the 15° family; purple for the
        /// quintile family, the kind read from the aspect's glyph. Aspects of other kinds
        /// (parallels, antiscia) get no line.
        /// </summary>
        internal static void DrawAspectLines(Graphics graphic, WheelLayout layout, IEnumerable<Tuple<string, string, string>> aspects, List<listOfNatalPositionResultsOnce> fromPositions, List<listOfNatalPositionResultsOnce> toPositions)
        {
            var colours = new[] { Color.Red, Color.Orange, Color.RoyalBlue, Color.Green, Color.Purple };
            foreach (var aspect in aspects)
            {
                int kind = AspectKind(calcSelectedAspects.GetAspectValue(aspect.Item3));
                var from = fromPositions.FirstOrDefault(p => calcSelectedAspects.get_planet_font2(p.PlanetNum) == aspect.Item1);
                var to = toPositions.FirstOrDefault(p => calcSelectedAspects.get_planet_font2(p.PlanetNum) == aspect.Item2);
                if (kind < 0 || from == null || to == null)
                    continue;
                using (var pen = new Pen(colours[kind], (float)layout.LineMult))
                    graphic.DrawLine(pen, from.xPos, from.yPos, to.xPos, to.yPos);
            }
        }

        private static int AspectKind(double aspect)
        {
            if (aspect != Math.Round(aspect))
                return -1;
            switch ((int)aspect)
            {
                case 0: case 90: case 180: return 0;
                case 45: case 135: return 1;
                case 60: case 120: return 2;
                case 15: case 30: case 75: case 105: case 150: case 165: return 3;
                case 18: case 36: case 72: case 144: return 4;
            }
            return -1;
        }

        /// <summary>
        /// The glyph letter itself when the glyph font is there; otherwise a short name: "Su" for
        /// "A", "Ar" for "a", "Cnj" for the conjunction "q", and so on.
        /// </summary>
        internal static string GlyphText(string glyph)
        {
            if (GlyphFontPresent || string.IsNullOrEmpty(glyph))
                return glyph;
            if (glyph.Length == 1 && glyph[0] >= 'a' && glyph[0] <= 'l')
                return SignLetters[glyph[0] - 'a'];
            switch (glyph)
            {
                case "A": return "Su";
                case "B": return "Mo";
                case "C": return "Me";
                case "D": return "Ve";
                case "E": return "Ma";
                case "F": return "Ju";
                case "G": return "Sa";
                case "H": return "Ur";
                case "I": return "Ne";
                case "J": return "Pl";
                case "K": return "Ch";
                case "M": return "No";
                case "‰": return "Ea";
                case "~": return "Ce";
                case "ž": return "Asc";
                case "X": return "MC";
                case "‘": return "Vx";
                case "q": return "Cnj";
            }
            return glyph;
        }

        /// <summary>
        /// A planet's colour, as in the chart window; black for all when colourGlyphs is set
        /// (the box "Colour Astro Glyphs" is unticked).
        /// </summary>
        internal static Brush PlanetBrush(int planet, bool colourGlyphs)
        {
            if (colourGlyphs)
                return Brushes.Black;
            switch (planet)
            {
                case 0: return Brushes.Gold;
                case 1: return Brushes.Olive;
                case 2: return Brushes.Purple;
                case 3: return Brushes.Green;
                case 4: return Brushes.Red;
                case 5: return Brushes.Gray;
                case 6: return Brushes.Maroon;
                case 7: return Brushes.DarkBlue;
                case 8: return Brushes.DarkGreen;
                case 9: return Brushes.DarkSlateBlue;
                case 10: return Brushes.DarkSlateBlue;
            }
            return Brushes.Black;
        }

        /// <summary>
        /// A sign's colour by element: fire red, water blue, air light green, earth dark khaki;
        /// black for all when colourGlyphs is set.
        /// </summary>
        internal static Brush SignBrush(string sign, bool colourGlyphs)
        {
            if (colourGlyphs)
                return Brushes.Black;
            switch (sign)
            {
                case "a": case "e": case "i": return Brushes.Red;
                case "d": case "h": case "l": return Brushes.Blue;
                case "c": case "g": case "k": return Brushes.LightGreen;
            }
            return Brushes.DarkKhaki;
        }
    }
}
