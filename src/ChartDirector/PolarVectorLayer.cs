/*
 * Draws an arrow at each polar data point, with direction and length taken from the arrays passed
 * to setVector, and puts labels and image-map hot spots on those arrows. ComputeVector is the
 * shared step: it writes point i's pixel start, screen direction and pixel length into fields,
 * which onPaint, drawLabels and getImageCoor read straight after calling it. lengthScale selects
 * how length is read: 0 uses it directly as the drawn length, 3 treats length and direction as a
 * second polar point the arrow reaches, and other values measure it in radial axis units. getMaxR
 * and getMinR widen the radial range so the arrows fit.
 */
using System;
using System.Runtime.InteropServices;
using ChartDirector.Internal;
namespace ChartDirector
{
    [ComVisible(true)]
    public class PolarVectorLayer : PolarLayer
    {
        private double[] directions;
        private double[] lengths;
        private int lengthScale;
        /// <summary>
        /// Alignments 8 and 5 move the arrow start back by its full or half length in
        /// ComputeVector; other values, including this default, start at the data point.
        /// </summary>
        private int alignment = 2;
        private double startMargin;
        private double endMargin;
        private ArrowIcon arrow = new ArrowIcon();
        /// <summary>
        /// Outputs of the latest ComputeVector call; each caller must read them before the next
        /// call overwrites them.
        /// </summary>
        private int arrowX;
        private int arrowY;
        private double arrowDirection;
        private double arrowLength;
        /// <summary>
        /// Cached radial extent of the arrow ends; starting with the minimum above the maximum
        /// makes GetRadiusBound measure until at least one point has been measured.
        /// </summary>
        private double maxRadius;
        private double minRadius = 1E+304;

        public virtual void setVector(double[] lengths, double[] directions, int lengthScale)
        {
            this.directions = NumericUtil.CopyArray(directions);
            this.lengths = NumericUtil.CopyArray(lengths);
            this.lengthScale = lengthScale;
        }

        public virtual void setVector(double[] lengths, double[] directions)
        {
            this.setVector(lengths, directions, 0);
        }

        public virtual void setArrowHead(int[] polygon)
        {
            this.arrow.SetPoints(polygon);
        }

        public virtual void setArrowHead2(int[] polygon)
        {
            this.setArrowHead(polygon);
        }

        public virtual void setArrowHead(int width, int height)
        {
            this.arrow.Configure(width, height);
        }

        public virtual void setArrowHead(int size)
        {
            this.setArrowHead(size, 0);
        }

        public virtual void setArrowStem(int[] polygon)
        {
            this.arrow.SetAltPoints(polygon);
        }

        public virtual void setArrowAlignment(int alignment)
        {
            this.alignment = alignment;
        }

        public virtual void setVectorMargin(double startMargin, double endMargin)
        {
            this.startMargin = startMargin;
            PolarVectorLayer x = this;
            double y;
            // The sentinel end margin makes both margins equal, which is how the one-argument
            // overload works.
            if (endMargin != 1.7e+308)
            {
                y = endMargin;
            }
            else
            {
                y = startMargin;
            }
            x.endMargin = y;
        }

        public virtual void setVectorMargin(double length)
        {
            this.setVectorMargin(length, 1.7e+308);
        }

        public virtual void setIconSize(int height, int width)
        {
            this.arrow.SetScale(height, width);
        }

        public virtual void setIconSize(int size)
        {
            this.setIconSize(size, 0);
        }

        internal override void formatAttr(AttributeSink p, int i, string attr)
        {
            if (attr.Equals("dir"))
            {
                p.SetReplacement(NumberFormatter.FormatValue(p.GetValue(), this.GetDirection(i)));
                return;
            }
            if (attr.Equals("len"))
            {
                p.SetReplacement(NumberFormatter.FormatValue(p.GetValue(), this.GetLength(i)));
                return;
            }
            base.formatAttr(p, i, attr);
        }

        internal override string getDefaultQueryString()
        {
            return "x={x}&label={label}&name={name}&value={value}&dir={dir}&len={len}";
        }

        internal override string getDefaultDataLabel()
        {
            // In mode 3 the default label shows both the start point and the end point.
            if (this.lengthScale == 3)
            {
                return "({x},{value})->({len},{dir})";
            }
            return "({len},{dir|0})";
        }

        internal override double getMaxR()
        {
            double x = base.getMaxR();
            // Only radial-unit modes need the endpoint bound; in mode 3 the lengths are themselves
            // radii, so their absolute extremes widen the range directly.
            if (this.lengthScale != 0 && this.lengthScale != 3)
            {
                x = Math.Max(x, this.GetRadiusBound(true));
            }
            if (this.lengthScale == 3 && !NumericUtil.IsEmptyArray(this.lengths))
            {
                x = Math.Max(x, new ArrayMath(this.lengths).abs().max());
            }
            return x;
        }

        internal override double getMinR()
        {
            double x = base.getMinR();
            if (this.lengthScale != 0 && this.lengthScale != 3)
            {
                x = Math.Min(x, this.GetRadiusBound(false));
            }
            if (this.lengthScale == 3 && !NumericUtil.IsEmptyArray(this.lengths))
            {
                x = Math.Min(x, new ArrayMath(this.lengths).abs().min());
            }
            return x;
        }

        internal override void layoutLegend()
        {
            // An unset border takes the fill color.
            if (BorderColor == -1)
            {
                BorderColor = Color;
            }
            SymbolSet.Prepare(Area);
            if (chart.getLegend() != null && !NumericUtil.IsNullOrEmptyString(SeriesName))
            {
                this.AddLegendEntry();
            }
        }

        private void AddLegendEntry()
        {
            chart.getLegend().addKey(this.getLegendZ(), new PolarLayer.LabelCallback(this), Color, 0, this.arrow.CreateElement(LineWidth, Color, BorderColor, Color, BorderColor));
        }

        internal override void onPaint()
        {
            // When angles are given, points are limited to the shorter of Values and Angles;
            // otherwise each index serves as its angle.
            int x = NumericUtil.ArrayLength(Values);
            if (!NumericUtil.IsEmptyArray(Angles))
            {
                x = Math.Min(x, Angles.Length);
            }
            for (int y = 0; y < x; y++)
            {
                // Points with missing inputs, or no length left after the margins, are skipped.
                if (this.ComputeVector(y))
                {
                    this.arrow.Draw(Area, this.arrowX, this.arrowY, this.arrowDirection, this.arrowLength, LineWidth, Color, BorderColor, Color, BorderColor);
                }
            }
        }

        internal override void drawLabels()
        {
            int x = NumericUtil.ArrayLength(Values);
            if (!NumericUtil.IsEmptyArray(Angles))
            {
                x = Math.Min(x, Angles.Length);
            }
            for (int y = 0; y < x; y++)
            {
                TextBoxImpl z = this.getDataLabelStyle(y);
                if (z != null && this.ComputeVector(y))
                {
                    // The offset math below puts direction 0 straight up on screen, so directions
                    // from 270 through 0 to 90 degrees point upward and get alignment 8; the rest
                    // get 2.
                    double aa = NumericUtil.PositiveModuloDouble(this.arrowDirection, 360.0);
                    int ab;
                    if (!(aa >= 270.0) && !(aa <= 90.0))
                    {
                        ab = 2;
                    }
                    else
                    {
                        ab = 8;
                    }
                    int ac = this.arrowX;
                    int ad = this.arrowY;
                    // In mode 3 the label sits at the arrow's midpoint, and unless the style asks
                    // for alignment 5, the alignment comes from the direction folded into 0 to 180
                    // degrees, rotated 180 degrees when the style's alignment is 8 or in the right
                    // column. Example: direction 200 folds to 20, giving 4.
                    if (this.lengthScale == 3)
                    {
                        double ae = NumericUtil.DegreesToRadians(this.arrowDirection);
                        ac += (int)NumericUtil.RoundHalfUp(Math.Sin(ae) * this.arrowLength / 2.0);
                        ad -= (int)NumericUtil.RoundHalfUp(Math.Cos(ae) * this.arrowLength / 2.0);
                        ab = z.alignment;
                        if (ab != 5)
                        {
                            bool flag = ab == 8 || AngleMath.IsRightColumn(ab);
                            aa %= 180.0;
                            if (aa <= 30.0 || aa >= 150.0)
                            {
                                ab = 4;
                            }
                            else if (aa <= 85.0)
                            {
                                ab = 7;
                            }
                            else if (aa < 90.0)
                            {
                                ab = 8;
                            }
                            else if (aa < 95.0)
                            {
                                ab = 2;
                            }
                            else
                            {
                                ab = 1;
                            }
                            if (flag)
                            {
                                ab = AngleMath.RotateKeypad180(ab);
                            }
                        }
                    }
                    this.drawTextLabel(y, z, ac, ad, ab);
                }
            }
        }

        public override string getImageCoor(int dataItem, int offsetX, int offsetY)
        {
            if (!this.ComputeVector(dataItem))
            {
                return null;
            }
            // The hot-spot polygon is the arrow's corner outline at the same position, length and
            // direction as drawn.
            return AngleMath.BuildAreaCoords(this.arrow.GetCorners(this.arrowX, this.arrowY, this.arrowLength, this.arrowDirection), offsetX, offsetY);
        }

        private double GetDirection(int A_0)
        {
            // In mode 3 with no direction array, entry i+1 of Angles and Values is used, so each
            // arrow ends at the following data point; past the last point, the missing length
            // leaves the arrow undrawn.
            if (this.lengthScale == 3 && NumericUtil.IsEmptyArray(this.directions))
            {
                return NumericUtil.GetOrDefault(Angles, A_0 + 1, (double)(A_0 + 1));
            }
            return NumericUtil.GetOrDefault(this.directions, A_0, 1.7E+308);
        }

        private double GetLength(int A_0)
        {
            if (this.lengthScale == 3 && NumericUtil.IsEmptyArray(this.lengths))
            {
                return NumericUtil.GetOrDefault(Values, A_0 + 1, 1.7E+308);
            }
            return NumericUtil.GetOrDefault(this.lengths, A_0, 1.7E+308);
        }

        private bool ComputeVector(int A_0)
        {
            // A missing angle defaults to the index; 1.7E+308 in any of the four inputs means the
            // point is not drawn.
            double x = NumericUtil.GetOrDefault(Angles, A_0, (double)A_0);
            double y = NumericUtil.GetOrDefault(Values, A_0, 1.7E+308);
            this.arrowDirection = this.GetDirection(A_0);
            this.arrowLength = this.GetLength(A_0);
            if (x == 1.7E+308 || y == 1.7E+308 || this.arrowDirection == 1.7E+308 || this.arrowLength == 1.7E+308)
            {
                return false;
            }
            this.arrowY = chart.getYCoor(y, x);
            this.arrowX = chart.getXCoor(y, x);
            double z;
            double aa;
            if (this.lengthScale == 3)
            {
                // Mode 3: the pixel offset from the start to the polar endpoint, with y negated so
                // up is positive, becomes the length and the direction.
                z = (double)(chart.getXCoor(this.arrowLength, this.arrowDirection) - this.arrowX);
                aa = (double)(this.arrowY - chart.getYCoor(this.arrowLength, this.arrowDirection));
                this.arrowLength = Math.Sqrt(z * z + aa * aa);
                this.arrowDirection = NumericUtil.Atan2Degrees(z, aa);
            }
            else if (this.arrowLength < 0.0)
            {
                this.arrowDirection = (180.0 + this.arrowDirection) % 360.0;
            }
            if (this.lengthScale != 0 && this.lengthScale != 3)
            {
                // Radial-unit modes: the pixel length is the distance from the point to the
                // position arrowLength further out along the same angle.
                double ab = (double)this.arrowX - chart.getExactXCoor(y + this.arrowLength, x);
                double ac = (double)this.arrowY - chart.getExactYCoor(y + this.arrowLength, x);
                this.arrowLength = Math.Sqrt(ab * ab + ac * ac);
            }
            this.arrowLength = Math.Abs(this.arrowLength);
            // ad is how far the start moves along the direction: startMargin, less the full length
            // for alignment 8 or half of it for 5. Example: length 40, margin 4 and alignment 5
            // give -16, moving the start 16 pixels back.
            double ad = this.startMargin;
            if (this.alignment == 8)
            {
                ad -= this.arrowLength;
            }
            else if (this.alignment == 5)
            {
                ad -= this.arrowLength / 2.0;
            }
            if (ad != 0.0)
            {
                double ae = NumericUtil.DegreesToRadians(this.arrowDirection);
                this.arrowX += (int)NumericUtil.RoundHalfUp(Math.Sin(ae) * ad);
                this.arrowY -= (int)NumericUtil.RoundHalfUp(Math.Cos(ae) * ad);
            }
            // Both margins come off the drawn length; an arrow no longer than their sum is
            // reported as not drawable.
            this.arrowLength -= this.startMargin + this.endMargin;
            return this.arrowLength > 0.0;
        }

        private double GetRadiusBound(bool A_0)
        {
            if (this.maxRadius < this.minRadius && Values != null)
            {
                for (int x = 0; x < Values.Length; x++)
                {
                    double y = NumericUtil.GetOrDefault(Values, x, 1.7E+308);
                    double z = NumericUtil.GetOrDefault(Angles, x, (double)x);
                    double aa = NumericUtil.GetOrDefault(this.directions, x, 1.7E+308);
                    double ab = NumericUtil.GetOrDefault(this.lengths, x, 1.7E+308);
                    if (z != 1.7E+308 && y != 1.7E+308 && aa != 1.7E+308 && ab != 1.7E+308)
                    {
                        // The angle is converted to the angular axis's angle so it shares a frame
                        // with the vector direction.
                        z = chart.angularAxis().ValueToAngle(z);
                        // Alignment 8 ends the arrow at the point, so its far end lies in the
                        // reverse direction; 5 reaches half each way; otherwise the arrow starts
                        // at the point.
                        if (this.alignment == 8)
                        {
                            this.UpdateRadiusBound(y, z, -ab, aa);
                        }
                        else if (this.alignment == 5)
                        {
                            this.UpdateRadiusBound(y, z, ab / 2.0, aa);
                            this.UpdateRadiusBound(y, z, ab / 2.0, (aa + 180.0) % 360.0);
                        }
                        else
                        {
                            this.UpdateRadiusBound(y, z, ab, aa);
                        }
                    }
                }
            }
            if (!A_0)
            {
                return this.minRadius;
            }
            return this.maxRadius;
        }

        private void UpdateRadiusBound(double A_0, double A_1, double A_2, double A_3)
        {
            // Law of cosines: distance from the centre after moving A_2 along direction A_3 from
            // radius A_0 at angle A_1. Example: radius 3 moved 4 at right angles gives 5.
            double x = Math.Sqrt(A_0 * A_0 + A_2 * A_2 + 2.0 * A_0 * A_2 * Math.Cos(NumericUtil.DegreesToRadians(A_1 - A_3)));
            this.maxRadius = Math.Max(this.maxRadius, x);
            this.minRadius = Math.Min(this.minRadius, x);
        }
    }
}
