/*
 * Shared base for layers that draw one box-like glyph per data item across several data sets,
 * where 1.7E+308 marks a missing x or data value. paint sets the half-widths LeftOffset and
 * RightOffset once through ComputeBoxWidth. It then has the subclass's drawItem draw each item
 * that has an x value through a fresh BoxDrawer, which records the bounds of everything drawn so
 * an optional data label can be anchored to them. getImageMap recomputes the same offsets, so each
 * hot-spot rectangle spans the box width and the item's value range, padded to at least
 * minImageMapSize.
 */
using System;
using System.Runtime.InteropServices;
using ChartDirector.Internal;
namespace ChartDirector
{
    [ComVisible(true)]
    public abstract class BaseBoxLayer : Layer
    {
        /// <summary>
        /// Fraction of each item's slot left empty between boxes; the sentinel 1.7E+308 makes
        /// ComputeBoxWidth use the fixed pixel dataWidth instead.
        /// </summary>
        private double dataGap;
        private int dataWidth;
        /// <summary>
        /// Smallest height in pixels of an image-map rectangle; getImageMap pads flatter value
        /// spans up to this.
        /// </summary>
        private int minImageMapSize;
        /// <summary>
        /// Pixels the box reaches left and right of the item's x coordinate, written by
        /// ComputeBoxWidth before drawItem and getImageMap read them.
        /// </summary>
        internal int LeftOffset;
        internal int RightOffset;

        /// <summary>
        /// Implementations draw one item centred at xCoor and must route all drawing through p,
        /// because its recorded bounds decide where the label goes.
        /// </summary>
        internal abstract void drawItem(BaseBoxLayer.BoxDrawer p, int dataItem, int xCoor);

        internal BaseBoxLayer()
        {
            this.dataGap = 0.0;
            this.dataWidth = 1;
            this.minImageMapSize = 5;
        }

        public virtual void setDataGap(double gap)
        {
            this.dataGap = gap;
        }

        public virtual void setDataWidth(int width)
        {
            this.dataWidth = width;
            // Setting the gap to the sentinel switches ComputeBoxWidth to the fixed-width branch;
            // a later setDataGap call switches back.
            this.dataGap = 1.7E+308;
        }

        public virtual void setMinImageMapSize(int size)
        {
            this.minImageMapSize = size;
        }

        internal virtual void setDefaultColor(int color)
        {
            // Only data sets still at -1 take the color, so colors set explicitly are kept.
            for (int x = 0; x < this.dataSets.Count; x++)
            {
                if (this.getDataSet(x).dataColor == -1)
                {
                    this.getDataSet(x).dataColor = color;
                }
            }
        }

        internal override void paint()
        {
            // At least one item and two data sets are needed; otherwise nothing is drawn.
            if (this.dataItemCount <= 0 || this.dataSets.Count < 2)
            {
                return;
            }
            this.ComputeBoxWidth();
            for (int x = 0; x < this.dataItemCount; x++)
            {
                double y = this.getXValue(x);
                if (y != 1.7E+308)
                {
                    int z = this.getXCoor(y);
                    BaseBoxLayer.BoxDrawer aa = new BaseBoxLayer.BoxDrawer(this.drawArea, this.swapXY);
                    this.drawItem(aa, x, z);
                    TextBoxImpl ab = this.getDataLabelStyle(0, x);
                    if (ab != null)
                    {
                        // The anchor starts at the item's x coordinate; PlaceLabel overwrites Y
                        // and, depending on alignment, X from the drawn bounds.
                        BaseBoxLayer.AnchorPoint ac = new BaseBoxLayer.AnchorPoint(z, 0);
                        // PlaceLabel returns false when drawItem drew nothing, and then no label
                        // is drawn.
                        if (aa.PlaceLabel(ac, ab.alignment))
                        {
                            int ad = ac.X;
                            int ae = ac.Y;
                            // The label is drawn once, for the first data set that has a value for
                            // this item; if every value is missing, no label appears.
                            for (int aq = 0; aq < this.dataSets.Count; aq++)
                            {
                                double x2 = this.getDataValue(aq, x);
                                if (x2 != 1.7E+308)
                                {
                                    this.drawTextLabel(aq, x, x2, ab, ad, ae, ab.alignment);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }

        internal override bool isDependOnDataSet(string str)
        {
            return false;
        }

        internal override int[] getImageMap(int dataSet, int dataItem)
        {
            double xValue = this.getXValue(dataItem);
            if (xValue == 1.7E+308)
            {
                return null;
            }
            // num tracks the largest and num2 the smallest non-missing value; if all values are
            // missing, num2 stays above num and null is returned.
            double num = -1.7E+308;
            double num2 = 1.7E+308;
            for (int i = 0; i < this.dataSets.Count; i++)
            {
                double dataValue = this.getDataValue(i, dataItem);
                if (dataValue != 1.7E+308)
                {
                    num = Math.Max(num, dataValue);
                    num2 = Math.Min(num2, dataValue);
                }
            }
            if (num2 > num)
            {
                return null;
            }
            int xCoor = this.getXCoor(xValue);
            int num3 = this.getYCoor(num, this.getDataSet(0).yAxis);
            int num4 = this.getYCoor(num2, this.getDataSet(0).yAxis);
            // Example: minImageMapSize 5, num3 100 and num4 102 give num5 3; the else branch moves
            // num3 to 99 and num4 to 104, a 5-pixel span.
            int num5 = this.minImageMapSize - Math.Abs(num3 - num4);
            if (num5 > 0)
            {
                if (num3 >= num4)
                {
                    num4 -= num5 / 2;
                    num3 += num5 - num5 / 2;
                }
                else
                {
                    num3 -= num5 / 2;
                    num4 += num5 - num5 / 2;
                }
            }
            this.ComputeBoxWidth();
            // The horizontal extent is clipped to the plot area's left and right edges.
            int[] array = new int[]
            {
                Math.Max(this.plotLeft, xCoor - this.LeftOffset),
                num3,
                Math.Min(this.plotLeft + this.plotWidth, xCoor + this.RightOffset),
                num4
            };
            if (!this.swapXY)
            {
                return array;
            }
            // With swapped axes the rectangle's x and y are exchanged to match the drawn
            // orientation.
            return AngleMath.SwapCoordinatePairs(array);
        }

        /// <summary>
        /// Names match data sets by position, so dsNames[i] formats data set i's value for the
        /// item; false tells the caller no name matched.
        /// </summary>
        internal virtual bool formatExtraAttrs(AttributeSink p, string[] dsNames, string attr, int dataItem)
        {
            for (int i = 0; i < dsNames.Length; i++)
            {
                if (attr.Equals(dsNames[i]))
                {
                    p.SetReplacement(valueFormatter.FormatValue(p.GetValue(), this.getDataValue(i, dataItem)));
                    return true;
                }
            }
            return false;
        }

        private void ComputeBoxWidth()
        {
            int num;
            if (1.7E+308 != this.dataGap)
            {
                // The slot is the pixel span from half a unit before the smallest x to half a unit
                // after the largest, divided by the item count and scaled by 1 - dataGap. Example:
                // 200 px, 10 items, gap 0.2 gives 16.
                num = (int)(Math.Abs((double)(this.getXCoor(this.getMaxXValue() + 0.5) - this.getXCoor(this.getMinXValue() - 0.5))) * (1.0 - this.dataGap) / (double)this.dataItemCount);
                if (num <= 0)
                {
                    num = 1;
                }
                // Example: width 16 gives offsets 7 and 7, covering 15 pixels; when the width and
                // lineWidth are both even, LeftOffset becomes 8 so the box covers 16.
                this.LeftOffset = (num - 1) / 2;
                this.RightOffset = this.LeftOffset;
                if ((this.lineWidth & 1) != 0 || (num & 1) != 0)
                {
                    return;
                }
                this.LeftOffset++;
                return;
            }
            else
            {
                // Example: width 6 gives LeftOffset 3 and RightOffset 2, covering exactly 6 pixels
                // including the centre column.
                int num2 = this.dataWidth;
                this.LeftOffset = num2 / 2;
                this.RightOffset = num2 - this.LeftOffset - 1;
            }
        }

        /// <summary>
        /// Mutable point, so PlaceLabel can hand back both coordinates through its argument.
        /// </summary>
        internal class AnchorPoint
        {
            internal int X;
            internal int Y;
            internal AnchorPoint(int A_0, int A_1)
            {
                this.X = A_0;
                this.Y = A_1;
            }
        }

        /// <summary>
        /// Draws in logical x/y, exchanging each point's coordinates when swapXY is set, and tracks
        /// the bounding box of every drawn endpoint in drawn coordinates.
        /// </summary>
        internal class BoxDrawer
        {
            private DrawArea drawArea;
            private bool swapXY;
            /// <summary>
            /// Bounds start inverted so that min exceeds max until the first shape is drawn, which
            /// PlaceLabel checks.
            /// </summary>
            private int minX = int.MaxValue;
            private int maxX = -int.MaxValue;
            private int minY = int.MaxValue;
            private int maxY = -int.MaxValue;

            internal BoxDrawer(DrawArea A_0, bool A_1)
            {
                this.drawArea = A_0;
                this.swapXY = A_1;
            }

            private void UpdateBounds(int A_0, int A_1)
            {
                this.maxX = Math.Max(this.maxX, A_0);
                this.minX = Math.Min(this.minX, A_0);
                this.maxY = Math.Max(this.maxY, A_1);
                this.minY = Math.Min(this.minY, A_1);
            }

            internal virtual void DrawLine(int A_0, int A_1, int A_2, int A_3, int A_4, int A_5)
            {
                // The swap happens before drawing and before the bounds update, so the bounds
                // match what was drawn.
                if (this.swapXY)
                {
                    int num = A_0;
                    A_0 = A_1;
                    A_1 = num;
                    num = A_2;
                    A_2 = A_3;
                    A_3 = num;
                }
                this.drawArea.line((double)A_0, (double)A_1, (double)A_2, (double)A_3, A_4, A_5);
                this.UpdateBounds(A_0, A_1);
                this.UpdateBounds(A_2, A_3);
            }

            internal virtual void DrawRect(int A_0, int A_1, int A_2, int A_3, int A_4, int A_5, int A_6)
            {
                if (this.swapXY)
                {
                    int num = A_0;
                    A_0 = A_1;
                    A_1 = num;
                    num = A_2;
                    A_2 = A_3;
                    A_3 = num;
                }
                this.drawArea.rect(A_0, A_1, A_2, A_3, A_4, A_5, A_6);
                this.UpdateBounds(A_0, A_1);
                this.UpdateBounds(A_2, A_3);
            }

            internal bool PlaceLabel(BaseBoxLayer.AnchorPoint A_0, int A_1)
            {
                if (this.minX > this.maxX || this.minY > this.maxY)
                {
                    return false;
                }
                // With swapped axes the label's Y takes the item's coordinate and X is centred
                // across the box; otherwise X stays and Y is centred vertically.
                if (this.swapXY)
                {
                    A_0.Y = A_0.X;
                    A_0.X = (this.maxX + this.minX) / 2;
                }
                else
                {
                    A_0.Y = (this.maxY + this.minY) / 2;
                }
                // Alignments 1 to 3 move Y to minY and 7 to 9 move it to maxY; 4 and 6 then move X
                // to minX or maxX; other codes keep the centred values.
                switch (A_1)
                {
                case 1:
                case 2:
                case 3:
                    A_0.Y = this.minY;
                    break;
                case 7:
                case 8:
                case 9:
                    A_0.Y = this.maxY;
                    break;
                }
                switch (A_1)
                {
                case 4:
                    A_0.X = this.minX;
                    break;
                case 6:
                    A_0.X = this.maxX;
                    break;
                }
                return true;
            }
        }
    }
}
