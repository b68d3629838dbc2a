using System.Runtime.InteropServices;

namespace ChartDirector
{
    [ComVisible(true)]
    public class LinearMeter : BaseMeter {

        /// <summary>
        /// The x coordinate and top y coordinate of the linear meter
        /// </summary>
        private int leftX = 0;
        private int topY = 0;

        /// <summary>
        /// The height and width of the linear meter
        /// </summary>
        private int linearWidth = 0;
        private int linearHeight = 0;

        /// <summary>
        /// The axis position of the axis
        /// </summary>
        private int axisPos = 0;

        /// <summary>
        /// Whether the meter is reversed
        /// </summary>
        private bool reversed = false;

        /// <summary>
        /// The offset of the rail from the axis.
        /// </summary>
        private int m_railOffset = 6;

        /// <summary>
        /// The color of the rail.
        /// </summary>
        private int m_railColor = unchecked((int)0xffff0001);

        /// <summary>
        /// The line width of the rail.
        /// </summary>
        private int m_railWidth = 2;

        /// <summary>
        /// Constructor of the LinearMeter class.
        /// </summary>
        /// <param name="width">The width of meter in pixels.</param>
        /// <param name="height">The height of meter in pixels.</param>
        /// <param name="bgColor">The background color of meter.</param>
        /// <param name="edgeColor">The border color of meter.</param>
        /// <param name="raisedEffect">The raised effect.</param>
        public LinearMeter(int width, int height, int bgColor, int edgeColor, int raisedEffect) : base(width, height,
            bgColor, edgeColor, raisedEffect) {
            // Alignment -1 means not yet set; drawLabel picks an alignment from the axis side only
            // while it is still -1.
            setLabelStyle("bold", 8).setAlignment(-1);

            // These three values are markers rather than pixel lengths; translateTickLen turns
            // them into full, 60% and 30% of the meter's depth.
            setTickLength(32767, 32766, 32765);
            setLabelPos(false, 0);
            // The first two widths come from the rail width field, which is 2 at this point; a
            // later setRail call does not change them.
            setLineWidth(m_railWidth, m_railWidth, 1, 1);
            setMeterColors(unchecked((int)0xff000000), unchecked((int)0xffff0002), unchecked((int)0xffff0001));
        }

        public LinearMeter(int width, int height, int bgColor, int edgeColor) : this(width, height, bgColor, edgeColor, 0) { }
        public LinearMeter(int width, int height, int bgColor) : this(width, height, bgColor, unchecked((int)0xff000000), 0) { }
        public LinearMeter(int width, int height) : this(width, height, unchecked((int)0xffff0000), unchecked((int)0xff000000), 0) { }

        /// <summary>
        /// Set the bounding box of the linear meter.
        /// </summary>
        /// <param name="leftX">The left edge x coordinate.</param>
        /// <param name="topY">The top edge y coordinate.</param>
        /// <param name="width">The width of the meter in pixels.</param>
        /// <param name="height">The height of the meter in pixels.</param>
        /// <param name="axisPos">Axis location - Top or Left (Chart.Left), Bottom or Right (Chart.Right).</param>
        /// <param name="isReversed">True if the meter scale is reversed (large values are to the left or below), false if the normal direction.</param>
        public virtual void setMeter(int leftX, int topY, int width, int height, int axisPos, bool isReversed) {
            this.leftX = leftX;
            this.topY = topY;
            this.linearWidth = width;
            this.linearHeight = height;
            this.axisPos = axisPos;
            this.reversed = isReversed;
        }

        /// <summary>
        /// Set the bounding box of the linear meter.
        /// </summary>
        /// <param name="leftX">The left edge x coordinate.</param>
        /// <param name="topY">The top edge y coordinate.</param>
        /// <param name="width">The width of the meter in pixels.</param>
        /// <param name="height">The height of the meter in pixels.</param>
        /// <param name="axisPos">Axis location - Top or Left (Chart.Left), Bottom or Right (Chart.Right).</param>
        public virtual void setMeter(int leftX, int topY, int width, int height, int axisPos) {
            setMeter(leftX, topY, width, height, axisPos, false);
        }

        /// <summary>
        /// Set the bounding box of the linear meter. By default, the axis is at the left of the meter.
        /// </summary>
        /// <param name="leftX">The left edge x coordinate.</param>
        /// <param name="topY">The top edge y coordinate.</param>
        /// <param name="width">The width of the meter in pixels.</param>
        /// <param name="height">The height of the meter in pixels.</param>
        public virtual void setMeter(int leftX, int topY, int width, int height) {
            setMeter(leftX, topY, width, height, Chart.Left, false);
        }

        /// <summary>
        /// Sets the color, width and offset of the rail.
        /// </summary>
        /// <param name="railColor">The color of the rail.</param>
        /// <param name="railWidth">The width of the rail.</param>
        /// <param name="railOffset">The offset of the rail from the axis.</param>
        public virtual void setRail(int railColor, int railWidth, int railOffset) {
            this.m_railColor = railColor;
            this.m_railWidth = railWidth;
            this.m_railOffset = railOffset;
        }

        /// <summary>
        /// Sets the color and width of the rail.
        /// </summary>
        /// <param name="railColor">The color of the rail.</param>
        public virtual void setRail(int railColor, int railWidth) {
            setRail(railColor, railWidth, 6);
        }

        /// <summary>
        /// Sets the color of the rail.
        /// </summary>
        /// <param name="railColor">The color of the rail.</param>
        public virtual void setRail(int railColor) {
            setRail(railColor, 2, 10);
        }

        /// <summary>
        /// Add a colored strip on the meter from the startValue to the end value.
        /// </summary>
        /// <param name="startValue">The starting value of the color strip.</param>
        /// <param name="endValue">The ending value of the color strip.</param>
        /// <param name="color">The background color of the zone. Use Transparent to put no background.</param>
        /// <param name="label">The label for the zone.</param>
        /// <returns>The TextBox object that draws the color strip.</returns>
        public virtual TextBox addZone(double startValue, double endValue, int color, string label) {
            TextBoxImpl2 box = new LinearMeterZone(this, startValue, endValue, color, label);
            addDrawObj(box).setZOrder(4095);
            return box;
        }

        /// <summary>
        /// Add a colored strip on the meter from the startValue to the end value.
        /// </summary>
        /// <param name="startValue">The starting value of the color strip.</param>
        /// <param name="endValue">The ending value of the color strip.</param>
        /// <param name="color">The background color of the zone. Use Transparent to put no background.</param>
        /// <returns>The TextBox object that draws the color strip.</returns>
        public virtual TextBox addZone(double startValue, double endValue, int color) {
            return addZone(startValue, endValue, color, null);
        }

        private class LinearMeterZone : TextBoxImpl2 {
            public LinearMeterZone(LinearMeter parent, double startValue, double endValue, int color, string label) :
                base(parent.drawArea) {
                this.m_meter = parent;
                this.m_startValue = startValue;
                this.m_endValue = endValue;
                setBackground(color);
                setText(label);
                setFontStyle("bold", 1);
            }

            private LinearMeter m_meter;
            private double m_startValue;
            private double m_endValue;

            /// <summary>
            /// Draw the color zone.
            /// </summary>
            /// <param name="d">The DrawArea object to draw on.</param>
            internal override void paint(DrawArea d) {
                int coor1 = m_meter.getCoor(m_startValue);
                int coor2 = m_meter.getCoor(m_endValue);
                // The order of the start and end values does not matter, and a reversed or
                // vertical scale can also flip them; sorting keeps the size below positive.
                if (coor1 > coor2) {
                    int tmp = coor1;
                    coor1 = coor2;
                    coor2 = tmp;
                }

                if (m_meter.isHorizontal()) {
                    // Both edges are included, so 1 is added to each extent; a zone from pixel 10
                    // to pixel 20 is 11 pixels wide.
                    setSize((coor2 - coor1 + 1), m_meter.linearHeight + 1);
                    base.paint(d, coor1, m_meter.topY);
                } else {
                    setSize(m_meter.linearWidth + 1, (coor2 - coor1 + 1));
                    base.paint(d, m_meter.leftX, coor1);
                }
            }
        }

        /// <summary>
        /// Check if the axis is on the top or bottom, that is, the meter is horizontal.
        /// </summary>
        /// <returns></returns>
        private bool isHorizontal() {
            return axisPos == Chart.Top || axisPos == Chart.Bottom;
        }

        /// <summary>
        /// method to create the pointer.
        /// </summary>
        /// <param name="pos">The data value that the pointer points to.</param>
        /// <param name="fillColor">The pointer fill color.</param>
        /// <param name="edgeColor">The pointer edge color.</param>
        /// <returns>The MeterPointer object representing the pointer.</returns>
        override internal MeterPointer createPointer(double pos, int fillColor, int edgeColor) {
            return new LinearMeterPointer(this, pos, fillColor, edgeColor);
        }

        /// <summary>
        /// Interpolate the pixel coordinate for a given value.
        /// </summary>
        override internal double getExactCoor(double v) {
            double x = (v - MinValue) / (MaxValue - MinValue);
            // Vertical meters grow upwards, so the fraction is flipped unless reversed is also
            // set, which cancels the flip. Example: a scale of 0..100, v=25 on a vertical meter
            // gives x=0.75, which sits near the bottom.
            if (reversed ^ !isHorizontal())
                x = 1 - x;
            if (isHorizontal())
                return leftX + x * linearWidth;
            else
                return topY + x * linearHeight;
        }

        /// <summary>
        /// method to draw the axis of LinearMeter. The position of the rail is determined from axisPos.
        /// </summary>
        /// <param name="d">The DrawArea object to draw on.</param>
        /// <param name="axisColor">The axis color.</param>
        /// <param name="axisWidth">The axis width.</param>
        override internal void drawAxis(DrawArea d, int axisColor, int axisWidth) {
            switch (axisPos) {
                case Chart.Bottom:
                    d.line(leftX, topY + linearHeight, leftX + linearWidth, topY + linearHeight, axisColor, axisWidth);
                    // The rail lies on the side facing away from the axis, set back by
                    // m_railOffset, and runs 3 pixels past each end of the meter.
                    d.line(leftX - 3, topY - m_railOffset, leftX + linearWidth + 3, topY - m_railOffset, m_railColor,
                        m_railWidth);
                    break;
                case Chart.Right:
                    d.line(leftX + linearWidth, topY, leftX + linearWidth, topY + linearHeight, axisColor, axisWidth);
                    d.line(leftX - m_railOffset, topY - 3, leftX - m_railOffset, topY + linearHeight + 3, m_railColor,
                        m_railWidth);
                    break;
                case Chart.Top:
                    d.line(leftX, topY, leftX + linearWidth, topY, axisColor, axisWidth);
                    d.line(leftX - 3, topY + linearHeight + m_railOffset, leftX + linearWidth + 3,
                        topY + linearHeight + m_railOffset, m_railColor, m_railWidth);
                    break;
                // Any axisPos other than Top, Bottom or Right is drawn as Left.
                default:
                    d.line(leftX, topY, leftX, topY + linearHeight, axisColor, axisWidth);
                    d.line(leftX + linearWidth + m_railOffset, topY - 3, leftX + linearWidth + m_railOffset,
                        topY + linearHeight + 3, m_railColor, m_railWidth);
                    break;
            }
        }

        /// <summary>
        /// translate the tick length into its actual length. This translation allows flexible tick length values not
        /// based on pixel lengths. For example, the length can be proportional to the bounding box size.
        /// </summary>
        /// <param name="tickLength">The tick length, can be any value.</param>
        /// <returns>The actual tick length in pixels.</returns>
        virtual internal int translateTickLen(int tickLength) {
            // The marker resolves to minus the meter's depth across the scale, so the tick reaches
            // across the whole meter. With a height of 40, 0x7ffe gives -24 and 0x7ffd gives -12.
            if (tickLength == 0x7fff)
                return (isHorizontal() ? -linearHeight : -linearWidth);
            else if (tickLength == 0x7ffe)
                return translateTickLen(0x7fff) * 6 / 10;
            else if (tickLength == 0x7ffd)
                return translateTickLen(0x7fff) * 3 / 10;
            else
                return tickLength;
        }

        /// <summary>
        /// method to draw the major and minor ticks.
        /// </summary>
        /// <param name="d">The DrawArea object to draw on.</param>
        /// <param name="v">The data value of the tick.</param>
        /// <param name="tickLength">The tick length of the major tick in pixels.</param>
        /// <param name="tickWidth">The tick width of the major tick in pixels.</param>
        /// <param name="color">The tick color of the major tick in pixels.</param>
        override internal void drawTick(DrawArea d, double v, int tickLength, int tickWidth, int tickColor) {
            tickLength = translateTickLen(tickLength);
            // A length of zero, a non-positive width or the transparent color draws nothing.
            if ((tickLength == 0) || (tickWidth <= 0) || (tickColor == unchecked((int)0xff000000)))
                return; // no tick or no tick width or transparent

            double coor = getExactCoor(v);
            switch (axisPos) {
                case Chart.Top:
                    // A positive length points away from the meter and a negative length points
                    // across it; each side inverts its sign to keep this rule.
                    d.line(coor, topY, coor, topY - tickLength, tickColor, tickWidth);
                    break;
                case Chart.Bottom:
                    d.line(coor, topY + linearHeight, coor, topY + linearHeight + tickLength, tickColor, tickWidth);
                    break;

                case Chart.Right:
                    d.line(leftX + linearWidth, coor, leftX + linearWidth + tickLength, coor, tickColor, tickWidth);
                    break;

                default:
                    d.line(leftX, coor, leftX - tickLength, coor, tickColor, tickWidth);
                    break;
            }
        }

        /// <summary>
        /// method to draw the label.
        /// </summary>
        /// <param name="d">The DrawArea object to draw on.</param>
        /// <param name="t">The TextBoxImpl containing then label.</param>
        /// <param name="pos">The data value of the label.</param>
        override internal void drawLabel(DrawArea d, TextBoxImpl t, double pos) {
            int dist = 0;
            // MajorTickLength goes through the same tick translation, so a marker value places the label
            // relative to the meter's depth.
            int len = translateTickLen(MajorTickLength);
            // Outer labels step past a tick that sticks out (len < 0) by LabelOffset more; inner
            // labels step past a tick that points inward (len > 0). Otherwise only LabelOffset is
            // used.
            if (!LabelInside)
                dist = (len < 0) ? (len - LabelOffset) : (-LabelOffset);
            else
                dist = (len > 0) ? (len + LabelOffset) : LabelOffset;

            switch (axisPos) {
                case Chart.Top:
                    t.setPos(getCoor(pos) + t.getXAdj(), topY - dist + t.getYAdj());
                    if (t.getAlignment() == -1)
                        t.setAlignment(!LabelInside ? Chart.TopCenter : Chart.BottomCenter);
                    break;

                case Chart.Bottom:
                    t.setPos(getCoor(pos) + t.getXAdj(), topY + linearHeight + dist + t.getYAdj());
                    if (t.getAlignment() == -1)
                        t.setAlignment(!LabelInside ? Chart.BottomCenter : Chart.TopCenter);
                    break;

                case Chart.Right:
                    t.setPos(leftX + linearWidth + dist + t.getXAdj(), getCoor(pos) + t.getYAdj());
                    if (t.getAlignment() == -1)
                        t.setAlignment(!LabelInside ? Chart.Right : Chart.Left);
                    break;

                default:
                    t.setPos(leftX - dist + t.getXAdj(), getCoor(pos) + t.getYAdj());
                    if (t.getAlignment() == -1)
                        t.setAlignment(!LabelInside ? Chart.Left : Chart.Right);
                    break;
            }

            t.paint(d);
        }

        /// <summary>
        /// Class to represent a meter pointer.
        /// </summary>
        private class LinearMeterPointer : MeterPointer {
            public LinearMeterPointer(LinearMeter meter, double pos, int fillColor, int edgeColor) {
                this.meter = meter;
                setPos(pos);
                setColor(fillColor, edgeColor);
                setShape(Chart.PencilPointer, 0.75);
            }

            /// <summary>
            /// Shapes are pairs of (across, along): the across value is scaled by radius*0.1, and
            /// the along value runs from 0 at the rail to 1000 at the indent depth.
            /// </summary>
            private static readonly int[] triangularShape = { -60, 0, 60, 0, 0, 1000 };
            private static readonly int[] diamondShape = { 0, -150, -50, 0, 0, 1000, 50, 0 };
            private static readonly int[] arrowShape = { -20, 0, 20, 0, 20, 650, 50, 650, 0, 1000, -50, 650, -20, 700 };
            private static readonly int[] arrowShape2 = { -20, 0, 20, 0, 20, 650, 50, 500, 0, 1000, -50, 500, -20, 650 };
            private static readonly int[] lineShape = { -5, -50, 5, -50, 5, 1000, -5, 1000 };
            private static readonly int[] pencilShape = { -30, 0, 30, 0, 30, 768, 0, 1000, -30, 768 };

            internal LinearMeter meter;

            internal override void paint(DrawArea d) {
                // A custom shape set on the pointer takes priority over the built-in one picked by
                // pointerShape.
                int[] data = getShape();
                if (data == null) {
                    switch (pointerShape) {
                    case Chart.DiamondPointer:
                        data = diamondShape;
                        break;
                    case Chart.TriangularPointer:
                        data = triangularShape;
                        break;
                    case Chart.ArrowPointer:
                        data = arrowShape;
                        break;
                    case Chart.ArrowPointer2:
                        data = arrowShape2;
                        break;
                    case Chart.LinePointer:
                        data = lineShape;
                        break;
                    case Chart.PencilPointer:
                        data = pencilShape;
                        break;
                    default:
                        data = diamondShape;
                        break;
                    }
                }

                int coor = meter.getCoor(position);
                // An odd-length shape drops its trailing value.
                int[] px = new int[data.Length / 2];
                int[] py = new int[data.Length / 2];
                for (int i = 0; i < px.Length; ++i)
                    switch (meter.axisPos) {
                        case Chart.Top:
                            px[i] = (int)(coor + radius * 0.1 * data[i * 2]);
                            // The pointer starts at the rail and runs toward the axis.
                            // Along-distance is data/1000 of (rail offset + indent*depth); with an
                            // offset of 6, indent 0.5 and height 40, 1000 gives 26 pixels.
                            py[i] = meter.topY + meter.linearHeight + meter.m_railOffset - (int)(((meter.m_railOffset + indent * meter.linearHeight) / 1000.0) 
                                * data[i * 2 + 1]);
                            break;
                        case Chart.Bottom:
                            // The across axis is negated here and on the default side, which
                            // mirrors asymmetric shapes so that every side sees them facing the
                            // same way.
                            px[i] = (int)(coor - radius * 0.1 * data[i * 2]);
                            py[i] = meter.topY - meter.m_railOffset + (int)(((meter.m_railOffset + indent * meter.linearHeight) / 1000.0) 
                                * data[i * 2 + 1]);
                            break;
                        case Chart.Right:
                            px[i] = meter.leftX - meter.m_railOffset + (int)(((meter.m_railOffset + indent * meter.linearWidth) / 1000.0) 
                                * data[i * 2 + 1]);
                            py[i] = (int)(coor + radius * 0.1 * data[i * 2]);
                            break;
                        default:
                            px[i] = meter.leftX + meter.linearWidth + meter.m_railOffset - (int)(((meter.m_railOffset + indent * meter.linearWidth) / 1000.0) 
                                * data[i * 2 + 1]);
                            py[i] = (int)(coor - radius * 0.1 * data[i * 2]);
                            break;
                    }

                d.polygon(px, py, edgeColor, fillColor);
            }
        }
    };
}
