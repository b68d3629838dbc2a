/*
 * Draws one bar per item from four data sets, read in order as high, low, open and close. Each bar
 * is a stroke from high to low, a tick for open on one side and a tick for close on the other, all
 * drawn through the BoxDrawer the base paint loop supplies. colorMethod picks the stroke color:
 * the first data set's color by default, an open-versus-close comparison for 1, or a comparison
 * with the previous close for 2. formatAttr lets the four names in label and query templates
 * resolve to the matching data set values.
 */
using System.Runtime.InteropServices;
using ChartDirector.Internal;
namespace ChartDirector
{
    [ComVisible(true)]
    public class HLOCLayer : BaseBoxLayer
    {
        private int colorMethod;
        private int riseColor;
        private int fallColor;
        /// <summary>
        /// Each name's position is the data set index it stands for, as formatExtraAttrs requires.
        /// </summary>
        private static readonly string[] attrNames = new string[]
        {
            "high",
            "low",
            "open",
            "close"
        };
        /// <summary>
        /// Serves as the previous close for the first item under color method 2; with the &lt;=
        /// test this default makes that item rise-colored.
        /// </summary>
        private double leadValue = -1.7E+308;

        public virtual void setColorMethod(int colorMethod, int riseColor, int fallColor, double leadValue)
        {
            this.colorMethod = colorMethod;
            this.riseColor = riseColor;
            this.fallColor = fallColor;
            this.leadValue = leadValue;
        }

        public virtual void setColorMethod(int colorMethod, int riseColor, int fallColor)
        {
            this.setColorMethod(colorMethod, riseColor, fallColor, -1.7E+308);
        }

        internal override void layoutLegend()
        {
            if (this.dataSets.Count > 0)
            {
                // Data sets without a color take the first set's color, or an auto-assigned one
                // when the first has none, before the base legend layout runs.
                int f = this.getDataSet(0).dataColor;
                if (f == -1)
                {
                    f = this.chart.autoColor();
                }
                this.setDefaultColor(f);
            }
            base.layoutLegend();
        }

        internal override void drawItem(BaseBoxLayer.BoxDrawer p, int dataItem, int xCoor)
        {
            DataSet dataSet = this.getDataSet(0);
            this.getDataSet(1);
            DataSet dataSet2 = this.getDataSet(2);
            DataSet dataSet3 = this.getDataSet(3);
            double dataValue = this.getDataValue(0, dataItem);
            double dataValue2 = this.getDataValue(1, dataItem);
            double dataValue3 = this.getDataValue(2, dataItem);
            double dataValue4 = this.getDataValue(3, dataItem);
            int num;
            switch (this.colorMethod)
            {
            case 1:
            {
                // Method 1: the fall color only when both open and close exist and open exceeds
                // close; otherwise the rise color.
                num = ((dataValue3 != 1.7E+308 && dataValue4 != 1.7E+308 && dataValue3 > dataValue4) ? this.fallColor : this.riseColor);
                break;
            }
            case 2:
            {
                num = this.riseColor;
                if (dataValue4 != 1.7E+308)
                {
                    double num2 = this.leadValue;
                    for (int i = dataItem - 1; i >= 0; i--)
                    {
                        double dataValue5 = this.getDataValue(3, i);
                        if (dataValue5 != 1.7E+308)
                        {
                            num2 = dataValue5;
                            break;
                        }
                    }
                    num = ((num2 <= dataValue4) ? this.riseColor : this.fallColor);
                }
                break;
            }
            default:
            {
                num = dataSet.dataColor;
                break;
            }
            }
            // The chosen color goes into palette entry -65529, which the high-low stroke always
            // uses and the ticks use whenever colorMethod is non-zero.
            this.drawArea.SetPaletteEntry(num, -65529);
            if (dataValue != 1.7E+308 && dataValue2 != 1.7E+308)
            {
                int yCoor = this.getYCoor(dataValue, dataSet.yAxis);
                int yCoor2 = this.getYCoor(dataValue2, dataSet.yAxis);
                // The two y coordinates are ordered so the stroke runs in one consistent
                // direction, reversed when axes are swapped.
                if (yCoor < yCoor2 != this.swapXY)
                {
                    int num3 = yCoor;
                    yCoor = yCoor2;
                    yCoor2 = num3;
                }
                p.DrawLine(xCoor, yCoor, xCoor, yCoor2, -65529, this.lineWidth);
            }
            if (dataValue3 != 1.7E+308)
            {
                int yCoor3 = this.getYCoor(dataValue3, dataSet.yAxis);
                int num4 = xCoor;
                int num5;
                // The open tick goes on the LeftOffset side and the close tick on the RightOffset
                // side, mirrored when exactly one of swapXY and a reversed x axis holds.
                if (!(this.swapXY ^ this.chart.xAxis().IsReversed()))
                {
                    num5 = -this.LeftOffset;
                }
                else
                {
                    num5 = this.RightOffset;
                }
                int num6 = xCoor + num5;
                // Endpoints are reordered so the lower coordinate comes first, or the higher one
                // when axes are swapped.
                if ((num4 > num6) != this.swapXY)
                {
                    int num7 = num4;
                    num4 = num6;
                    num6 = num7;
                }
                // With colorMethod 0 the open tick keeps the third data set's own color.
                p.DrawLine(num4, yCoor3, num6, yCoor3, (this.colorMethod != 0) ? -65529 : dataSet2.dataColor, this.lineWidth);
            }
            if (dataValue4 != 1.7E+308)
            {
                int yCoor4 = this.getYCoor(dataValue4, dataSet.yAxis);
                int num8 = xCoor;
                int num9;
                if (!(this.swapXY ^ this.chart.xAxis().IsReversed()))
                {
                    num9 = this.RightOffset;
                }
                else
                {
                    num9 = -this.LeftOffset;
                }
                int num10 = xCoor + num9;
                if ((num8 > num10) != this.swapXY)
                {
                    int num11 = num8;
                    num8 = num10;
                    num10 = num11;
                }
                // With colorMethod 0 the close tick keeps the fourth data set's own color.
                p.DrawLine(num8, yCoor4, num10, yCoor4, (this.colorMethod != 0) ? -65529 : dataSet3.dataColor, this.lineWidth);
            }
        }

        internal override string getDefaultQueryString()
        {
            return "x={x}&xLabel={xLabel}&high={high}&low={low}&open={open}&close={close}";
        }

        internal override string getDefaultDataLabel()
        {
            return "{open}\n{high}\n{low}\n{close}";
        }

        /// <summary>
        /// The four names resolve against this item's values first; any other attribute falls
        /// through to base formatting.
        /// </summary>
        internal override void formatAttr(AttributeSink p, string attr, int dataSet, int dataItem, double v)
        {
            if (!this.formatExtraAttrs(p, HLOCLayer.attrNames, attr, dataItem))
            {
                base.formatAttr(p, attr, dataSet, dataItem, v);
            }
        }
    }
}
