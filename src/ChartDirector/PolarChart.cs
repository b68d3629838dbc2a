/*
 * Draws a polar chart: a list of polar layers plotted inside a round or polygonal plot area, which
 * is defined by a center, a radius, an angular axis and a radial axis. Every add*Layer method goes
 * through addLayer, which keeps the layers in the order they were added and gives each one its
 * list position at init. Layout places the radial axis at the center, with the radius as its
 * length and a data range covering every layer's minimum and maximum radius, and then lets each
 * layer lay itself out. Painting draws the background, then the layers in order, then the
 * foreground. The grid goes in the background or the foreground depending on gridOnTop.
 */
namespace ChartDirector
{
    using ChartDirector.Internal;
    using System;
    using System.Runtime.InteropServices;
    using System.Text;

    [ComVisible(true)]
    public class PolarChart : BaseChart
    {
        /// <summary>
        /// edgeWidth is not set by the constructor, so it stays 0 until setPlotArea is called. It
        /// is the width used for the outer outline in drawAngularGridLines.
        /// </summary>
        private int edgeWidth;
        private AngularAxis angAxis;
        private RadialAxis radAxis;
        /// <summary>
        /// The plot area center and radius in drawing coordinates. setPlotArea replaces the
        /// defaults 150, 100 and 70 and keeps the radius at least 1.
        /// </summary>
        private int centerX;
        private int centerY;
        private int radius;
        private int edgeColor;
        /// <summary>
        /// If bgColor2 is -1 or equal to bgColor1, paintBackground fills the whole area with
        /// bgColor1. Otherwise the two colors alternate.
        /// </summary>
        private int bgColor1;
        private int bgColor2;
        /// <summary>
        /// Chooses whether the two background colors alternate by rings between radial ticks (true)
        /// or by slices between angular ticks (false).
        /// </summary>
        private bool altRings;
        /// <summary>
        /// rGridColor and rGridWidth style the spokes drawn from the center. aGridColor and
        /// aGridWidth style the rings at the radial ticks. A color of -16777216, or a width of 0 or
        /// less, turns that set of lines off.
        /// </summary>
        private int rGridColor;
        private int rGridWidth;
        private int aGridColor;
        private int aGridWidth;
        /// <summary>
        /// When true, fills, rings and the outline are given the angular tick angles. When false
        /// they are given null instead.
        /// </summary>
        private bool polygonGrid;
        /// <summary>
        /// Decides whether the grid is drawn in paintBackground, under the layers, or in
        /// paintForeground, over them.
        /// </summary>
        private bool gridOnTop;
        /// <summary>
        /// Holds the PolarLayer objects in the order they were added. A layer's position here
        /// equals the index it received from init.
        /// </summary>
        private System.Collections.ArrayList layers;

        public PolarChart(int width, int height, int bgColor, int edgeColor, int raisedEffect)
        {
            this.centerX = 150;
            this.centerY = 100;
            this.radius = 70;
            this.edgeColor = -16777216;
            this.bgColor1 = -16777216;
            this.bgColor2 = -1;
            this.altRings = true;
            this.rGridColor = -2147483648;
            this.rGridWidth = 1;
            this.aGridColor = -2147483648;
            this.aGridWidth = 1;
            this.polygonGrid = true;
            this.gridOnTop = true;
            this.layers = new System.Collections.ArrayList();
            // Both axes are created before setSize and setBackground run, and both share the
            // chart's drawArea and valueFormatter.
            this.angAxis = new AngularAxis(this, base.drawArea, base.valueFormatter);
            this.radAxis = new RadialAxis(this, base.drawArea, base.valueFormatter);
            this.setSize(width, height);
            this.setBackground(bgColor, edgeColor, raisedEffect);
        }

        public PolarChart(int width, int height, int bgColor, int edgeColor) : this(width, height, bgColor, edgeColor, 0)
        {
        }

        public PolarChart(int width, int height, int bgColor) : this(width, height, bgColor, -16777216, 0)
        {
        }

        public PolarChart(int width, int height) : this(width, height, -65536, -16777216, 0)
        {
        }

        public virtual AngularAxis angularAxis()
        {
            return this.angAxis;
        }

        internal virtual int getCenterX()
        {
            return this.centerX;
        }

        internal virtual int getCenterY()
        {
            return this.centerY;
        }

        internal virtual int getRadius()
        {
            return this.radius;
        }

        /// <summary>
        /// Maps a data point to an unrounded x. The radial axis turns the radius value into a pixel
        /// offset, the angular axis turns the angle value into degrees, and x = centerX + offset *
        /// sin(angle). With the default center, an offset of 70 at 90 degrees gives x = 150 + 70 =
        /// 220.
        /// </summary>
        internal virtual double getExactXCoor(double r, double a)
        {
            return (double) (((double) this.centerX) + (this.radAxis.ValueToOffset(r) * System.Math.Sin(NumericUtil.DegreesToRadians(this.angAxis.ValueToAngle(a)))));
        }

        /// <summary>
        /// Uses the same mapping with y = centerY - offset * cos(angle), so angle 0 lies straight
        /// above the center. With the default center, an offset of 70 at 0 degrees gives y = 100 -
        /// 70 = 30.
        /// </summary>
        internal virtual double getExactYCoor(double r, double a)
        {
            return (double) (((double) this.centerY) - (this.radAxis.ValueToOffset(r) * System.Math.Cos(NumericUtil.DegreesToRadians(this.angAxis.ValueToAngle(a)))));
        }

        /// <summary>
        /// Finds the layer's position by comparing references. If the layer is not in the list, the
        /// loop ends with num equal to layers.Count, and that value is passed to formatCustomAttr
        /// as the layer index.
        /// </summary>
        internal virtual void formatExtraField(AttributeSink sink, ValueFormatter formatter, PolarLayer layer, int i, string attr)
        {
            int num = 0;
            while (num < this.layers.Count)
            {
                if (this.layers[num] == layer)
                {
                    break;
                }
                num++;
            }
            this.formatCustomAttr(sink, formatter, num, i, attr);
        }

        /// <summary>
        /// Gives whole-pixel versions of getExactXCoor and getExactYCoor, rounded with RoundHalfUp.
        /// </summary>
        public virtual int getXCoor(double r, double a)
        {
            return (int) NumericUtil.RoundHalfUp(this.getExactXCoor(r, a));
        }

        public virtual int getYCoor(double r, double a)
        {
            return (int) NumericUtil.RoundHalfUp(this.getExactYCoor(r, a));
        }

        internal virtual bool isPolygonGrid()
        {
            return this.polygonGrid;
        }

        /// <summary>
        /// The radial axis is fully configured, including its data range, before any layer's
        /// layoutChart runs.
        /// </summary>
        internal override void onLayoutChart()
        {
            this.radAxis.SetOrigin(this.centerX, this.centerY);
            this.radAxis.SetDirection(5);
            this.radAxis.setLength(this.radius);
            // The minimum starts at 1e+304 and the maximum at 0, so the maximum is never below 0.
            // With no layers, the range passed is 1e+304 to 0.
            double minValue = 1e+304;
            double size = 0.0;
            for (int i = 0; i < this.layers.Count; i++)
            {
                PolarLayer layer = (PolarLayer) this.layers[i];
                minValue = System.Math.Min(minValue, layer.getMinR());
                size = System.Math.Max(size, layer.getMaxR());
            }
            this.radAxis.SetDataRange(minValue, size);
            for (int j = 0; j < this.layers.Count; j++)
            {
                ((PolarLayer) this.layers[j]).layoutChart();
            }
        }

        /// <summary>
        /// With no layers the result is null, and with one layer that layer's result is returned as
        /// is, even if null. With several layers, the non-null results are joined in layer order,
        /// which gives an empty string if all of them are null.
        /// </summary>
        internal override string onGetHTMLImageMap(string url, string queryFormat, string extraAttr, int offsetX, int offsetY)
        {
            if (this.layers.Count == 0)
            {
                return null;
            }
            if (this.layers.Count == 1)
            {
                return ((PolarLayer) this.layers[0]).getHTMLImageMap(url, queryFormat, extraAttr, offsetX, offsetY);
            }
            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < this.layers.Count; i++)
            {
                string str = ((PolarLayer) this.layers[i]).getHTMLImageMap(url, queryFormat, extraAttr, offsetX, offsetY);
                if (str != null)
                {
                    builder.Append(str);
                }
            }
            return builder.ToString();
        }

        /// <summary>
        /// Each layer adds its own legend entries, in the order the layers were added.
        /// </summary>
        internal override void onLayoutLegend()
        {
            for (int i = 0; i < this.layers.Count; i++)
            {
                ((PolarLayer) this.layers[i]).layoutLegend();
            }
        }

        internal override void onPaint()
        {
            // Converts the angular ticks to degrees. The conversion writes into the array from
            // CopyArray, not the one getTicks returned. A null tick array stays null, and the
            // paint helpers treat that as having no angles.
            double[] d = this.angAxis.getTicks(false, false);
            if (d != null)
            {
                d = NumericUtil.CopyArray(d);
                for (int j = 0; j < d.Length; j++)
                {
                    d[j] = this.angAxis.ValueToAngle(d[j]);
                }
            }
            // Order matters here: background, then the layers in insertion order, then the
            // foreground. Later layers therefore paint over earlier ones, and the foreground
            // paints over all of them.
            this.paintBackground(d);
            for (int i = 0; i < this.layers.Count; i++)
            {
                ((PolarLayer) this.layers[i]).paint();
            }
            this.paintForeground(d);
        }

        public virtual RadialAxis radialAxis()
        {
            return this.radAxis;
        }

        /// <summary>
        /// When color or name is omitted, the add*Layer overloads pass -1, which means automatic
        /// color, and a null name. All of them end in addLayer.
        /// </summary>
        public virtual PolarAreaLayer addAreaLayer(double[] data)
        {
            return this.addAreaLayer(data, -1, null);
        }

        public virtual PolarAreaLayer addAreaLayer(double[] data, int color)
        {
            return this.addAreaLayer(data, color, null);
        }

        public virtual PolarAreaLayer addAreaLayer(double[] data, int color, string name)
        {
            PolarAreaLayer layer;
            this.addLayer(layer = new PolarAreaLayer(), data, color, name);
            return layer;
        }

        public virtual PolarLineLayer addLineLayer(double[] data)
        {
            return this.addLineLayer(data, -1, null);
        }

        public virtual PolarLineLayer addLineLayer(double[] data, int color)
        {
            return this.addLineLayer(data, color, null);
        }

        public virtual PolarLineLayer addLineLayer(double[] data, int color, string name)
        {
            PolarLineLayer layer;
            this.addLayer(layer = new PolarLineLayer(), data, color, name);
            return layer;
        }

        public virtual PolarSplineAreaLayer addSplineAreaLayer(double[] data)
        {
            return this.addSplineAreaLayer(data, -1, null);
        }

        public virtual PolarSplineAreaLayer addSplineAreaLayer(double[] data, int color)
        {
            return this.addSplineAreaLayer(data, color, null);
        }

        public virtual PolarSplineAreaLayer addSplineAreaLayer(double[] data, int color, string name)
        {
            PolarSplineAreaLayer layer;
            this.addLayer(layer = new PolarSplineAreaLayer(), data, color, name);
            return layer;
        }

        public virtual PolarSplineLineLayer addSplineLineLayer(double[] data)
        {
            return this.addSplineLineLayer(data, -1, null);
        }

        public virtual PolarSplineLineLayer addSplineLineLayer(double[] data, int color)
        {
            return this.addSplineLineLayer(data, color, null);
        }

        public virtual PolarSplineLineLayer addSplineLineLayer(double[] data, int color, string name)
        {
            PolarSplineLineLayer layer;
            this.addLayer(layer = new PolarSplineLineLayer(), data, color, name);
            return layer;
        }

        /// <summary>
        /// These shorter overloads pass xData and yData on as the radius data and angle data of the
        /// full overload. lengthScale defaults to 0 and color to -1.
        /// </summary>
        public virtual PolarVectorLayer addVectorLayer(double[] xData, double[] yData, double[] lengths, double[] directions)
        {
            return this.addVectorLayer(xData, yData, lengths, directions, 0, -1, null);
        }

        public virtual PolarVectorLayer addVectorLayer(double[] xData, double[] yData, double[] lengths, double[] directions, int lengthScale)
        {
            return this.addVectorLayer(xData, yData, lengths, directions, lengthScale, -1, null);
        }

        public virtual PolarVectorLayer addVectorLayer(double[] xData, double[] yData, double[] lengths, double[] directions, int lengthScale, int color)
        {
            return this.addVectorLayer(xData, yData, lengths, directions, lengthScale, color, null);
        }

        /// <summary>
        /// rData becomes the layer's data through addLayer. Angles are set only when aData is
        /// non-null and non-empty, but setVector is always called.
        /// </summary>
        public virtual PolarVectorLayer addVectorLayer(double[] rData, double[] aData, double[] lengths, double[] directions, int lengthScale, int color, string name)
        {
            PolarVectorLayer layer;
            this.addLayer(layer = new PolarVectorLayer(), rData, color, name);
            if ((aData != null) && (aData.Length > 0))
            {
                layer.setAngles(aData);
            }
            layer.setVector(lengths, directions, lengthScale);
            return layer;
        }

        /// <summary>
        /// Draws a spoke from the center to the rim at each angle, using the same sin/cos mapping
        /// as getExactXCoor. Nothing is drawn when angles is null.
        /// </summary>
        private void drawRadialGridLines(double[] angles)
        {
            if ((this.rGridColor == -16777216) || (this.rGridWidth <= 0))
            {
                return;
            }
            if (angles != null)
            {
                for (int i = 0; i < angles.Length; i++)
                {
                    double num2 = NumericUtil.DegreesToRadians(angles[i]);
                    double x = ((double) this.centerX) + (((double) this.radius) * System.Math.Sin(num2));
                    double y = ((double) this.centerY) - (((double) this.radius) * System.Math.Cos(num2));
                    base.drawArea.line((double) this.centerX, (double) this.centerY, x, y, this.rGridColor, this.rGridWidth);
                }
            }
        }

        /// <summary>
        /// A color of -1 picks the next automatic color. init receives layers.Count before the Add,
        /// so the index it gets equals the layer's position in the list, which formatExtraField
        /// relies on.
        /// </summary>
        private void addLayer(PolarLayer layer, double[] data, int color, string name)
        {
            if (color == -1)
            {
                color = this.autoColor();
            }
            layer.setData(data, color, name);
            layer.init(this.layers.Count, this, base.drawArea, base.valueFormatter);
            this.layers.Add(layer);
        }

        /// <summary>
        /// Draws a ring at every radial tick offset, then the outline at the full radius with
        /// edgeColor and edgeWidth. The outline is drawn even when the ring grid is turned off.
        /// </summary>
        private void drawAngularGridLines(double[] angles)
        {
            double[] gridAngles = this.polygonGrid ? angles : null;
            if ((this.aGridColor != -16777216) && (this.aGridWidth > 0))
            {
                int[] ticks = this.radAxis.GetTickOffsets(false);
                if (ticks != null)
                {
                    for (int i = 0; i < ticks.Length; i++)
                    {
                        RadialAxis.DrawRadialOutline(base.drawArea, this.centerX, this.centerY, ticks[i], gridAngles, this.aGridColor, this.aGridWidth);
                    }
                }
            }
            RadialAxis.DrawRadialOutline(base.drawArea, this.centerX, this.centerY, this.radius, gridAngles, this.edgeColor, this.edgeWidth);
        }

        /// <summary>
        /// Picks one fill scheme: a single fill, rings between radial ticks, or slices between
        /// angular ticks. It then draws bands, zones and extra objects, plus the grid when
        /// gridOnTop is false.
        /// </summary>
        private void paintBackground(double[] angles)
        {
            double[] gridAngles = this.polygonGrid ? angles : null;
            if ((this.bgColor2 == -1) || (this.bgColor1 == this.bgColor2))
            {
                RadialAxis.FillRadialArea(base.drawArea, this.centerX, this.centerY, 0, this.radius, gridAngles, this.bgColor1);
            }
            else if (this.altRings)
            {
                // Ring i spans ticks[i-1] to ticks[i]. Odd i gets bgColor1 and even i gets
                // bgColor2, so with ticks 0, 20, 40, 70 the rings are bgColor1, bgColor2,
                // bgColor1. Fewer than two ticks fall back to a single fill.
                int[] ticks = this.radAxis.GetTickOffsets(false);
                if ((ticks == null) || (ticks.Length < 2))
                {
                    RadialAxis.FillRadialArea(base.drawArea, this.centerX, this.centerY, 0, this.radius, gridAngles, this.bgColor1);
                }
                else
                {
                    for (int i = 1; i < ticks.Length; i++)
                    {
                        int color = ((i % 2) == 0) ? this.bgColor2 : this.bgColor1;
                        RadialAxis.FillRadialArea(base.drawArea, this.centerX, this.centerY, ticks[i - 1], ticks[i], gridAngles, color);
                    }
                }
            }
            else if ((angles == null) || (angles.Length < 2))
            {
                // Fewer than two angular ticks cannot form a slice, so the whole area gets
                // bgColor1.
                RadialAxis.FillRadialArea(base.drawArea, this.centerX, this.centerY, 0, this.radius, gridAngles, this.bgColor1);
            }
            else if (!this.polygonGrid)
            {
                // Each sector runs from the previous angle to angle j, and sector 0 wraps round to
                // start at the last angle. Even j gets bgColor2. When the angular axis is
                // inverted, the two angles are passed in the opposite order.
                for (int j = 0; j < angles.Length; j++)
                {
                    int num6 = ((j % 2) == 0) ? this.bgColor2 : this.bgColor1;
                    int prev = (j != 0) ? (j - 1) : (angles.Length - 1);
                    if (this.angAxis.IsInverted())
                    {
                        base.drawArea.sector(this.centerX, this.centerY, this.radius, this.radius, angles[j], angles[prev], num6, num6);
                    }
                    else
                    {
                        base.drawArea.sector(this.centerX, this.centerY, this.radius, this.radius, angles[prev], angles[j], num6, num6);
                    }
                }
            }
            else
            {
                // Each slice is a triangle made of the previous rim point, the current rim point
                // and the center. The first previous point is taken at the last angle, so the
                // first triangle closes the polygon. With angles 0, 90, 180, 270, radius 70 and
                // center (150,100), the first triangle joins (80,100), (150,30) and (150,100),
                // drawn in bgColor2.
                double[] numArray3 = new double[3];
                double[] numArray4 = new double[3];
                numArray3[0] = ((double) this.centerX) + (((double) this.radius) * System.Math.Sin(NumericUtil.DegreesToRadians(angles[angles.Length - 1])));
                numArray4[0] = ((double) this.centerY) - (((double) this.radius) * System.Math.Cos(NumericUtil.DegreesToRadians(angles[angles.Length - 1])));
                numArray3[2] = (double) this.centerX;
                numArray4[2] = (double) this.centerY;
                for (int k = 0; k < angles.Length; k++)
                {
                    numArray3[1] = ((double) this.centerX) + (((double) this.radius) * System.Math.Sin(NumericUtil.DegreesToRadians(angles[k])));
                    numArray4[1] = ((double) this.centerY) - (((double) this.radius) * System.Math.Cos(NumericUtil.DegreesToRadians(angles[k])));
                    int num7 = ((k % 2) == 0) ? this.bgColor2 : this.bgColor1;
                    base.drawArea.polygon(numArray3, numArray4, num7, num7);
                    // The current rim point becomes the previous point for the next triangle, so
                    // neighbouring slices share an edge.
                    numArray3[0] = numArray3[1];
                    numArray4[0] = numArray4[1];
                }
            }
            // Everything from here on is drawn after the fill, so it sits on the background. The
            // grid is drawn here only when gridOnTop is false, which lets the layers cover it.
            this.radAxis.DrawRadialBands(this.centerX, this.centerY, gridAngles);
            this.angAxis.DrawZones(this.centerX, this.centerY, this.radius, this.polygonGrid);
            this.drawExtraObjs(0x1fff);
            if (!this.gridOnTop)
            {
                this.drawRadialGridLines(angles);
                this.drawAngularGridLines(angles);
            }
            this.radAxis.DrawRadialMarks(this.centerX, this.centerY, gridAngles, false);
            this.drawExtraObjs(0xfffe);
        }

        /// <summary>
        /// Drawn after the layers: the grid when gridOnTop is true, the radial marks called with
        /// true (where paintBackground passes false), the angular tick labels around the radius,
        /// and the radial axis itself.
        /// </summary>
        private void paintForeground(double[] angles)
        {
            if (this.gridOnTop)
            {
                this.drawRadialGridLines(angles);
                this.drawAngularGridLines(angles);
            }
            this.radAxis.DrawRadialMarks(this.centerX, this.centerY, this.polygonGrid ? angles : null, true);
            this.angAxis.DrawTickLabels(this.centerX, this.centerY, this.radius);
            this.radAxis.Paint();
        }

        public virtual void setGridColor()
        {
            this.setGridColor(-2147483648, 1, -2147483648, 1);
        }

        public virtual void setGridColor(int rGridColor)
        {
            this.setGridColor(rGridColor, 1, -2147483648, 1);
        }

        public virtual void setGridColor(int rGridColor, int rGridWidth)
        {
            this.setGridColor(rGridColor, rGridWidth, -2147483648, 1);
        }

        public virtual void setGridColor(int rGridColor, int rGridWidth, int aGridColor)
        {
            this.setGridColor(rGridColor, rGridWidth, aGridColor, 1);
        }

        /// <summary>
        /// Stores the four values as given, with no range checks. The shorter overloads default
        /// each grid color to -2147483648 and each width to 1.
        /// </summary>
        public virtual void setGridColor(int rGridColor, int rGridWidth, int aGridColor, int aGridWidth)
        {
            this.rGridColor = rGridColor;
            this.rGridWidth = rGridWidth;
            this.aGridColor = aGridColor;
            this.aGridWidth = aGridWidth;
        }

        public virtual void setGridStyle(bool polygonGrid)
        {
            this.setGridStyle(polygonGrid, true);
        }

        /// <summary>
        /// Only stores the flags. They are read when the background, grid and foreground are
        /// painted.
        /// </summary>
        public virtual void setGridStyle(bool polygonGrid, bool gridOnTop)
        {
            this.polygonGrid = polygonGrid;
            this.gridOnTop = gridOnTop;
        }

        public virtual void setPlotArea(int x, int y, int r)
        {
            this.setPlotArea(x, y, r, -16777216, -16777216, 1);
        }

        public virtual void setPlotArea(int x, int y, int r, int bgColor)
        {
            this.setPlotArea(x, y, r, bgColor, -16777216, 1);
        }

        public virtual void setPlotArea(int x, int y, int r, int bgColor, int edgeColor)
        {
            this.setPlotArea(x, y, r, bgColor, edgeColor, 1);
        }

        /// <summary>
        /// The radius is clamped to at least 1, so r = 0 or a negative r gives 1. Only bgColor1 is
        /// set here, so a second color set by setPlotAreaBg stays in effect. The shorter overloads
        /// default bgColor and edgeColor to -16777216 and edgeWidth to 1.
        /// </summary>
        public virtual void setPlotArea(int x, int y, int r, int bgColor, int edgeColor, int edgeWidth)
        {
            this.centerX = x;
            this.centerY = y;
            this.radius = System.Math.Max(1, r);
            this.bgColor1 = bgColor;
            this.edgeColor = edgeColor;
            this.edgeWidth = edgeWidth;
        }

        public virtual void setPlotAreaBg(int bgColor1)
        {
            this.setPlotAreaBg(bgColor1, -1, true);
        }

        public virtual void setPlotAreaBg(int bgColor1, int bgColor2)
        {
            this.setPlotAreaBg(bgColor1, bgColor2, true);
        }

        /// <summary>
        /// The two-argument form defaults altRings to true. The one-argument form sets bgColor2 to
        /// -1, which gives a uniform fill.
        /// </summary>
        public virtual void setPlotAreaBg(int bgColor1, int bgColor2, bool altRings)
        {
            this.bgColor1 = bgColor1;
            this.bgColor2 = bgColor2;
            this.altRings = altRings;
        }

        public virtual void setStartAngle(double startAngle)
        {
            this.setStartAngle(startAngle, true);
        }

        /// <summary>
        /// Both axes get the same start angle. The angular axis stores the direction as a reverse
        /// flag, the negation of clockwise, and the one-argument form uses clockwise.
        /// </summary>
        public virtual void setStartAngle(double startAngle, bool clockwise)
        {
            this.radAxis.SetStartAngle(startAngle);
            this.angAxis.setAngle(startAngle);
            this.angAxis.setReverse(!clockwise);
        }
    }
}
