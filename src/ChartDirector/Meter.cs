/*
 * Draws dial-style meters: a value range, a scale of ticks and labels, and pointers drawn around a
 * centre point. BaseMeter holds the range and a sorted map from value to label string. The first
 * character of each string picks the tick kind, and the setScale overloads fill the map. On paint,
 * BaseMeter draws its extra objects, then the axis, then walks the map calling the abstract
 * drawTick and drawLabel. AngularMeter implements these by mapping each value linearly onto an
 * angle. Its rings, sectors, zones and needles are draw objects that read the meter's centre and
 * radius only when painted. PolarSplineAreaLayer fills a closed smoothed polygon through a polar
 * layer's points.
 */
namespace ChartDirector
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Shared scale logic for meters; subclasses supply the geometry through createPointer,
    /// getExactCoor, drawAxis, drawTick, drawLabel and isCircular.
    /// </summary>
    [ComVisible(true)]
    public abstract class BaseMeter : BaseChart
    {
        internal int AxisColor;
        internal int AxisWidth;
        internal double MinValue;
        internal double MaxValue;
        /// <summary>
        /// Maps a double position to a label string, kept in ascending key order. A leading '-'
        /// marks a minor tick, ':' a micro tick and '~' no tick; anything else gets a major tick. A
        /// leading backslash escapes a literal '-', ':' or '~'.
        /// </summary>
        internal System.Collections.SortedList Labels;
        internal int LabelOffset;
        internal bool LabelInside;
        internal ChartDirector.TextBoxImpl LabelStyle;
        /// <summary>
        /// Tick lengths are signed; drawTick and drawLabel treat a negative length as pointing
        /// toward the centre.
        /// </summary>
        internal int MajorTickLength;
        internal int MinorTickLength;
        internal int MicroTickLength;
        internal int MajorTickWidth;
        internal int MinorTickWidth;
        internal int MicroTickWidth;
        internal int MajorTickColor;
        internal int MinorTickColor;
        internal int MicroTickColor;

        /// <summary>
        /// Sets the default range 0 to 100 and an empty scale, then sizes the chart and sets its
        /// background.
        /// </summary>
        internal BaseMeter(int width, int height, int bgColor, int edgeColor, int raisedEffect)
        {
            this.AxisColor = -65535;
            this.AxisWidth = 1;
            this.MinValue = 0;
            this.MaxValue = 100;
            this.Labels = new System.Collections.SortedList();
            this.LabelOffset = 0;
            this.LabelInside = true;
            this.LabelStyle = new ChartDirector.TextBoxImpl();
            this.MajorTickLength = -10;
            this.MinorTickLength = -6;
            this.MicroTickLength = -3;
            this.MajorTickWidth = 1;
            this.MinorTickWidth = 1;
            this.MicroTickWidth = 1;
            this.MajorTickColor = -65535;
            this.MinorTickColor = -65535;
            this.MicroTickColor = -65535;
            base.setSize(width, height);
            base.setBackground(bgColor, edgeColor, raisedEffect);
        }

        public virtual ChartDirector.MeterPointer addPointer(double value, int fillColor, int edgeColor)
        {
            // -1 is the "same as fill" sentinel for the edge color.
            if (edgeColor == -1)
            {
                edgeColor = fillColor;
            }
            // The value goes through NumericUtil.NanToDefault with default 0. The pointer is also
            // registered as a draw object, so it is painted with the other extras.
            ChartDirector.MeterPointer pointer = this.createPointer(ChartDirector.Internal.NumericUtil.NanToDefault(value, 0), fillColor, edgeColor);
            this.addDrawObj(pointer);
            return pointer;
        }

        public virtual ChartDirector.MeterPointer addPointer(double value, int fillColor)
        {
            return this.addPointer(value, fillColor, -1);
        }

        public virtual ChartDirector.MeterPointer addPointer(double value)
        {
            return this.addPointer(value, -65535, -1);
        }

        /// <summary>
        /// Generates tick marks only; every generated entry is a format marker ("^", "-" or ":")
        /// that DrawScale later resolves. An increment of 0 or 1.7E+308 means "none" at each level.
        /// With lower equal to upper, the call does nothing at all.
        /// </summary>
        public virtual void setScale(double lowerLimit, double upperLimit, double majorTickInc, double minorTickInc, double microTickInc)
        {
            if (lowerLimit != upperLimit)
            {
                this.MinValue = lowerLimit;
                this.MaxValue = upperLimit;
                // Without a usable major increment, only the range changes and any existing labels
                // are kept.
                if ((majorTickInc != 0) && (majorTickInc != 1.7E+308))
                {
                    this.Labels.Clear();
                    // MinValue and MaxValue keep the caller's order, so a reversed scale still
                    // maps values backwards. Tick generation, however, always walks upward.
                    if (lowerLimit > upperLimit)
                    {
                        double temp = lowerLimit;
                        lowerLimit = upperLimit;
                        upperLimit = temp;
                    }
                    // Each increment is made positive and floored at a fraction of the range,
                    // which caps the loop counts. For a range of 100, the floors are 0.05 for
                    // major, 0.01 for minor and 0.002 for micro.
                    majorTickInc = Math.Max((double) ((upperLimit - lowerLimit) / 2000), Math.Abs(majorTickInc));
                    if ((minorTickInc != 0) && (minorTickInc != 1.7E+308))
                    {
                        minorTickInc = Math.Max((double) ((upperLimit - lowerLimit) / 10000), Math.Abs(minorTickInc));
                    }
                    if ((microTickInc != 0) && (microTickInc != 1.7E+308))
                    {
                        microTickInc = Math.Max((double) ((upperLimit - lowerLimit) / 50000), Math.Abs(microTickInc));
                    }
                    // The tolerance absorbs rounding drift from repeated addition. Example: range
                    // 0 to 100 with major 20 gives epsilon 0.002, so a major at 100 is still
                    // emitted on a linear meter.
                    double epsilon = 0.0001 * majorTickInc;
                    double limit = upperLimit;
                    // On a full-circle meter, the upper limit sits at the same angle as the lower
                    // one. Pulling the limit below it avoids a second tick on top of the first.
                    if (this.isCircular())
                    {
                        limit -= epsilon;
                    }
                    else
                    {
                        limit += epsilon;
                    }
                    // Trace for 0 to 100 with major 20 and minor 10: majors at 0, 20, 40, 60, 80
                    // and 100, and minors at 10, 30, 50, 70 and 90. Nothing minor follows 100,
                    // since 100 is not below 99.998.
                    for (double majorValue = lowerLimit; majorValue <= limit; majorValue += majorTickInc)
                    {
                        this.addLabel(majorValue, "^");
                        if ((minorTickInc != 0) && (minorTickInc != 1.7E+308))
                        {
                            double minorValue = majorValue;
                            // Minor ticks stop just short of the next major tick or the upper
                            // limit, whichever comes first, so they never overwrite a major label.
                            while (minorValue < (Math.Min(upperLimit, majorValue + majorTickInc) - epsilon))
                            {
                                // The first minor step coincides with the major tick, which
                                // already holds "^".
                                if (minorValue != majorValue)
                                {
                                    this.addLabel(minorValue, "-");
                                }
                                if ((microTickInc != 0) && (microTickInc != 1.7E+308))
                                {
                                    double microValue = minorValue + microTickInc;
                                    // Micro ticks start one micro step past each minor position,
                                    // so they never land on a minor or major key.
                                    while (microValue < (Math.Min(upperLimit, minorValue + minorTickInc) - epsilon))
                                    {
                                        this.addLabel(microValue, ":");
                                        microValue += microTickInc;
                                    }
                                }
                                minorValue += minorTickInc;
                            }
                        }
                    }
                }
            }
        }

        public virtual void setScale(double lowerLimit, double upperLimit, double majorTickInc, double minorTickInc)
        {
            this.setScale(lowerLimit, upperLimit, majorTickInc, minorTickInc, 0);
        }

        public virtual void setScale(double lowerLimit, double upperLimit, double majorTickInc)
        {
            this.setScale(lowerLimit, upperLimit, majorTickInc, 0, 0);
        }

        public virtual void setScale(double lowerLimit, double upperLimit)
        {
            this.setScale(lowerLimit, upperLimit, 0, 0, 0);
        }

        /// <summary>
        /// Spreads the given strings evenly over the range and replaces any previous labels. A
        /// linear meter puts the last label exactly at the upper limit. A circular meter stops one
        /// step short, because that point meets the first label.
        /// </summary>
        public virtual void setScale(double lowerLimit, double upperLimit, string[] labels)
        {
            if (lowerLimit != upperLimit)
            {
                this.MinValue = lowerLimit;
                this.MaxValue = upperLimit;
                this.Labels.Clear();
                if (labels != null)
                {
                    int count;
                    // Example for 0 to 100 with 5 labels: linear gives a step of 25 (0, 25, 50,
                    // 75, 100), while circular gives a step of 20 (0 to 80).
                    if (this.isCircular())
                    {
                        count = labels.Length;
                    }
                    else
                    {
                        count = labels.Length - 1;
                    }
                    double intervals = (double) count;
                    // With a single label on a linear meter, count is 0; the floor of 1 then puts
                    // it at lowerLimit instead of dividing by zero.
                    double divisor = Math.Max((double) 1, intervals);
                    double step = (upperLimit - lowerLimit) / divisor;
                    for (int index = 0; index < labels.Length; index++)
                    {
                        this.addLabel(lowerLimit + (step * index), labels[index]);
                    }
                }
            }
        }

        /// <summary>
        /// Like the string version, but each number is formatted through formatString. Three
        /// sentinel values act as layout markers: -1.7E+308 gives an unlabelled minor tick,
        /// -1.6E+308 an unlabelled micro tick, and 1.7E+308 leaves that slot empty while still
        /// using up a step.
        /// </summary>
        public virtual void setScale(double lowerLimit, double upperLimit, double[] labels, string formatString)
        {
            if (lowerLimit != upperLimit)
            {
                this.MinValue = lowerLimit;
                this.MaxValue = upperLimit;
                this.Labels.Clear();
                if (labels != null)
                {
                    int count;
                    if (ChartDirector.Internal.NumericUtil.IsNullOrEmptyString(formatString))
                    {
                        formatString = "{value}";
                    }
                    if (this.isCircular())
                    {
                        count = labels.Length;
                    }
                    else
                    {
                        count = labels.Length - 1;
                    }
                    double intervals = (double) count;
                    double divisor = Math.Max((double) 1, intervals);
                    double step = (upperLimit - lowerLimit) / divisor;
                    for (int index = 0; index < labels.Length; index++)
                    {
                        // Sentinels are compared exactly, so only these precise values act as
                        // markers.
                        if (labels[index] == -1.7E+308)
                        {
                            this.addLabel(lowerLimit + (step * index), "-");
                        }
                        else if (labels[index] == -1.6E+308)
                        {
                            this.addLabel(lowerLimit + (step * index), ":");
                        }
                        else if (labels[index] != 1.7E+308)
                        {
                            string str = this.FormatLabel(formatString, labels[index]);
                            // A formatted negative number such as "-5" would be read by DrawScale
                            // as a minor-tick marker. Prefixing a backslash keeps it a major tick
                            // with the text "-5". A format that itself starts with '-' is left
                            // alone, so it keeps marker meaning.
                            if (((str.Length > 0) && (str[0] == '-')) && (formatString[0] != '-'))
                            {
                                str = @"\" + str;
                            }
                            this.addLabel(lowerLimit + (step * index), str);
                        }
                    }
                }
            }
        }

        public virtual void setScale(double lowerLimit, double upperLimit, double[] labels)
        {
            this.setScale(lowerLimit, upperLimit, labels, null);
        }

        public virtual void setScale2(double lowerLimit, double upperLimit, string[] labels)
        {
            this.setScale(lowerLimit, upperLimit, labels);
        }

        public virtual void setScale3(double lowerLimit, double upperLimit, double[] labels, string formatString)
        {
            this.setScale(lowerLimit, upperLimit, labels, formatString);
        }

        public virtual void setScale3(double lowerLimit, double upperLimit, double[] labels)
        {
            this.setScale(lowerLimit, upperLimit, labels, null);
        }

        /// <summary>
        /// True when the scale wraps all the way around; the base class is never circular.
        /// </summary>
        internal virtual bool isCircular()
        {
            return false;
        }

        /// <summary>
        /// A null or empty label removes the position. Any other label replaces whatever is stored
        /// at that exact double key.
        /// </summary>
        public virtual void addLabel(double pos, string label)
        {
            if (ChartDirector.Internal.NumericUtil.IsNullOrEmptyString(label))
            {
                this.Labels.Remove(pos);
            }
            else
            {
                this.Labels[pos] = label;
            }
        }

        /// <summary>
        /// Returns null when no label exists at exactly this position, because the SortedList
        /// indexer returns null for a missing key.
        /// </summary>
        public virtual string getLabel(double i)
        {
            return (string) this.Labels[i];
        }

        /// <summary>
        /// Positions come back in ascending order, since the keys of a SortedList are sorted.
        /// </summary>
        public virtual double[] getTicks()
        {
            double[] array = new double[this.Labels.Count];
            this.Labels.Keys.CopyTo(array, 0);
            return array;
        }

        /// <summary>
        /// Edits the one shared label style in place and returns it, so the caller can keep
        /// adjusting it. Name, color and angle are always overwritten.
        /// </summary>
        public virtual ChartDirector.TextBox setLabelStyle(string font, double fontSize, int fontColor, double fontAngle)
        {
            this.LabelStyle.fontName = font;
            // A negative size means "keep the current size"; the shorter overloads pass -1 for
            // this reason.
            if (fontSize >= 0)
            {
                this.LabelStyle.fontSize = fontSize;
            }
            this.LabelStyle.fontColor = fontColor;
            this.LabelStyle.fontAngle = fontAngle;
            return this.LabelStyle;
        }

        public virtual ChartDirector.TextBox setLabelStyle(string font, double fontSize, int fontColor)
        {
            return this.setLabelStyle(font, fontSize, fontColor, 0);
        }

        public virtual ChartDirector.TextBox setLabelStyle(string font, double fontSize)
        {
            return this.setLabelStyle(font, fontSize, -65534, 0);
        }

        public virtual ChartDirector.TextBox setLabelStyle(string font)
        {
            return this.setLabelStyle(font, -1, -65534, 0);
        }

        public virtual ChartDirector.TextBox setLabelStyle()
        {
            return this.setLabelStyle("bold", -1, -65534, 0);
        }

        /// <summary>
        /// The offset is measured in addition to any major tick length on the side where labels go
        /// (see AngularMeter.drawLabel).
        /// </summary>
        public virtual void setLabelPos(bool labelInside, int labelOffset)
        {
            this.LabelInside = labelInside;
            this.LabelOffset = labelOffset;
        }

        public virtual void setLabelPos(bool labelInside)
        {
            this.setLabelPos(labelInside, 0);
        }

        public virtual void setLabelFormat(string formatString)
        {
            this.LabelStyle.labelFormat = formatString;
        }

        /// <summary>
        /// Lengths are signed; see the field note on tick direction.
        /// </summary>
        public virtual void setTickLength(int majorLen, int minorLen, int microLen)
        {
            this.MajorTickLength = majorLen;
            this.MinorTickLength = minorLen;
            this.MicroTickLength = microLen;
        }

        public virtual void setTickLength(int majorLen, int minorLen)
        {
            // The micro length defaults to half the minor length, rounded through RoundHalfUp.
            this.setTickLength(majorLen, minorLen, (int)ChartDirector.Internal.NumericUtil.RoundHalfUp((double)(minorLen * 0.5)));
        }

        public virtual void setTickLength(int majorLen)
        {
            // Minor and micro lengths default to 60% and 30% of the major length. For example, 10
            // gives 6 and 3, and -10 gives -6 and -3, so the direction is kept.
            this.setTickLength(majorLen, (int)ChartDirector.Internal.NumericUtil.RoundHalfUp((double)(majorLen * 0.6)), (int)ChartDirector.Internal.NumericUtil.RoundHalfUp((double)(majorLen * 0.3)));
        }

        public virtual void setLineWidth(int axisWidth, int majorTickWidth, int minorTickWidth, int microTickWidth)
        {
            this.AxisWidth = axisWidth;
            this.MajorTickWidth = majorTickWidth;
            this.MinorTickWidth = minorTickWidth;
            this.MicroTickWidth = microTickWidth;
        }

        public virtual void setLineWidth(int axisWidth, int majorTickWidth, int minorTickWidth)
        {
            this.setLineWidth(axisWidth, majorTickWidth, minorTickWidth, 1);
        }

        public virtual void setLineWidth(int axisWidth, int majorTickWidth)
        {
            this.setLineWidth(axisWidth, majorTickWidth, 1, 1);
        }

        public virtual void setLineWidth(int axisWidth)
        {
            this.setLineWidth(axisWidth, 1, 1, 1);
        }

        /// <summary>
        /// The axis color is always replaced. Passing -1 for the label or tick color leaves that
        /// color as it was, and a given tick color is applied to all three tick levels.
        /// </summary>
        public virtual void setMeterColors(int axisColor, int labelColor, int tickColor)
        {
            this.AxisColor = axisColor;
            if (labelColor != -1)
            {
                this.LabelStyle.fontColor = labelColor;
            }
            if (tickColor != -1)
            {
                this.MajorTickColor = this.MinorTickColor = this.MicroTickColor = tickColor;
            }
        }

        public virtual void setMeterColors(int axisColor, int labelColor)
        {
            this.setMeterColors(axisColor, labelColor, -1);
        }

        public virtual void setMeterColors(int axisColor)
        {
            this.setMeterColors(axisColor, -1, -1);
        }

        /// <summary>
        /// Rounds the subclass's exact coordinate to an int; on an angular meter this coordinate is
        /// the angle in degrees.
        /// </summary>
        public virtual int getCoor(double v)
        {
            return (int)((long)ChartDirector.Internal.NumericUtil.RoundHalfUp(this.getExactCoor(v)));
        }

        /// <summary>
        /// The format "^" stands for the label style's own format, falling back to "{value}". Each
        /// {value} directive in the format is replaced with the number, formatted by the chart's
        /// value formatter; the sink renders the remaining text.
        /// </summary>
        private string FormatLabel(string format, double value)
        {
            if (format.Equals("^"))
            {
                format = this.LabelStyle.labelFormat;
                if (ChartDirector.Internal.NumericUtil.IsNullOrEmptyString(format))
                {
                    format = "{value}";
                }
            }
            ChartDirector.Internal.AttributeSink sink = new ChartDirector.Internal.AttributeSink(format, 0);
            string str;
            while ((str = sink.ProcessDirectives()) != null)
            {
                if (str.Equals("value"))
                {
                    sink.SetReplacement(base.valueFormatter.FormatValue(sink.GetValue(), value));
                }
            }
            return sink.Render(base.valueFormatter);
        }

        internal abstract ChartDirector.MeterPointer createPointer(double pos, int fillColor, int edgeColor);
        /// <summary>
        /// Draws a tick and then a label for each stored position. Each label gets its own copy of
        /// the style, because its labelFormat is overwritten with the final text.
        /// </summary>
        private void DrawScale(ChartDirector.DrawArea d)
        {
            double[] ticks = this.getTicks();
            for (int index = 0; index < ticks.Length; index++)
            {
                string str = this.getLabel(ticks[index]);
                if (!ChartDirector.Internal.NumericUtil.IsNullOrEmptyString(str))
                {
                    // '~' is the only marker that suppresses the tick. A backslash-escaped label
                    // falls into the major-tick branch.
                    char ch = str[0];
                    if (ch == '-')
                    {
                        this.drawTick(d, ticks[index], this.MinorTickLength, this.MinorTickWidth, this.MinorTickColor);
                    }
                    else if (ch == ':')
                    {
                        this.drawTick(d, ticks[index], this.MicroTickLength, this.MicroTickWidth, this.MicroTickColor);
                    }
                    else if (ch != '~')
                    {
                        this.drawTick(d, ticks[index], this.MajorTickLength, this.MajorTickWidth, this.MajorTickColor);
                    }
                    // For an escaped label, the next character is checked instead. Stripping one
                    // character then removes the backslash and keeps the literal '-', ':' or '~'.
                    if ((ch == '\\') && (str.Length >= 2))
                    {
                        ch = str[1];
                    }
                    if ((((ch == '-') || (ch == '~')) || (ch == ':')))
                    {
                        // For plain markers, this removes the marker itself. A minor or micro
                        // entry made by setScale becomes an empty string, formatted and drawn as
                        // empty text.
                        str = str.Substring(1);
                    }
                    ChartDirector.TextBoxImpl t = (ChartDirector.TextBoxImpl) this.LabelStyle.Clone();
                    t.labelFormat = this.FormatLabel(str, ticks[index]);
                    this.drawLabel(d, t, ticks[index]);
                }
            }
        }

        internal abstract double getExactCoor(double v);
        internal abstract void drawAxis(ChartDirector.DrawArea d, int axisColor, int axisWidth);
        internal abstract void drawTick(ChartDirector.DrawArea d, double v, int tickLength, int tickWidth, int tickColor);
        internal abstract void drawLabel(ChartDirector.DrawArea d, ChartDirector.TextBoxImpl t, double pos);
        internal override void onLayoutChart()
        {
        }

        internal override void onLayoutLegend()
        {
        }

        /// <summary>
        /// Draw order: extras first, then the axis line, then ticks and labels, then remaining
        /// extras. drawExtraObjs is called with 0x1fff and then 0xfffe.
        /// </summary>
        internal override void onPaint()
        {
            this.drawExtraObjs(0x1fff);
            this.drawAxis(base.drawArea, this.AxisColor, this.AxisWidth);
            this.DrawScale(base.drawArea);
            this.drawExtraObjs(0xfffe);
        }

        /// <summary>
        /// Meters produce no image map.
        /// </summary>
        internal override string onGetHTMLImageMap(string url, string queryFormat, string extraAttr, int offsetX, int offsetY)
        {
            return null;
        }
    }

    /// <summary>
    /// Meter whose scale runs along a circular arc. Values map linearly to angles between
    /// startAngle and endAngle around (centerX, centerY).
    /// </summary>
    [ComVisible(true)]
    public class AngularMeter : BaseMeter
    {
        /// <summary>
        /// Centre and radius stay 0 until setMeter is called. Several overloads below read radius
        /// when called, so setMeter should come first.
        /// </summary>
        private int centerX;
        private int centerY;
        private int radius;
        private int capEdgeColor;
        private double startAngle;
        private double endAngle;
        private int capRadius;
        private int capFillColor;

        /// <summary>
        /// Defaults to a half-circle sweep from -90 to 90 degrees. Labels default to size 10 with
        /// margin 0 and alignment 5.
        /// </summary>
        public AngularMeter(int width, int height, int bgColor, int edgeColor, int raisedEffect) : base(width, height, bgColor, edgeColor, raisedEffect)
        {
            this.startAngle = -90;
            this.endAngle = 90;
            this.capRadius = 3;
            this.capFillColor = 0xdd75d;
            ChartDirector.TextBox textBox1 = base.setLabelStyle("bold", 10);
            textBox1.setMargin(0);
            textBox1.setAlignment(5);
        }

        public AngularMeter(int width, int height, int bgColor, int edgeColor) :
            this(width, height, bgColor, edgeColor, 0)
        {
        }

        public AngularMeter(int width, int height, int bgColor) :
            this(width, height, bgColor, -16777216, 0)
        {
        }

        public AngularMeter(int width, int height) :
            this(width, height, -65536, -16777216, 0)
        {
        }

        /// <summary>
        /// True when the sweep is within 0.1 degree of a full turn, such as -180 to 180 or 0 to
        /// -360.
        /// </summary>
        internal override bool isCircular()
        {
            return (Math.Abs(Math.Abs((double) (this.endAngle - this.startAngle)) - 360) < 0.1);
        }

        /// <summary>
        /// Adds a full ring between two radii. An edge color of -1 means the fill color is used.
        /// The ring is given z-order 0xfff.
        /// </summary>
        public virtual void addRing(int startRadius, int endRadius, int fillColor, int edgeColor)
        {
            int resolvedColor = (edgeColor != -1) ? edgeColor : fillColor;
            edgeColor = resolvedColor;
            this.addDrawObj(new RingObj(this, startRadius, endRadius, fillColor, edgeColor)).setZOrder(0xfff);
        }

        public virtual void addRing(int startRadius, int endRadius, int fillColor)
        {
            this.addRing(startRadius, endRadius, fillColor, -1);
        }

        /// <summary>
        /// a1 and a2 are angles in degrees, used as given, unlike addZone, which takes scale
        /// values.
        /// </summary>
        public virtual void addRingSector(int startRadius, int endRadius, double a1, double a2, int fillColor, int edgeColor)
        {
            int resolvedColor = (edgeColor != -1) ? edgeColor : fillColor;
            edgeColor = resolvedColor;
            this.addDrawObj(new RingSectorObj(this, startRadius, endRadius, a1, a2, fillColor, edgeColor)).setZOrder(0xfff);
        }

        public virtual void addRingSector(int startRadius, int endRadius, double a1, double a2, int fillColor)
        {
            this.addRingSector(startRadius, endRadius, a1, a2, fillColor, -1);
        }

        public virtual void setCap(int radius, int fillColor, int edgeColor)
        {
            this.capRadius = radius;
            this.capFillColor = fillColor;
            this.capEdgeColor = edgeColor;
        }

        public virtual void setCap(int radius, int fillColor)
        {
            this.setCap(radius, fillColor, -65535);
        }

        /// <summary>
        /// Angles use the same convention as getExactCoor: 0 degrees points toward smaller y, and
        /// positive angles move toward larger x.
        /// </summary>
        public virtual void setMeter(int cx, int cy, int radius, double startAngle, double endAngle)
        {
            this.centerX = cx;
            this.centerY = cy;
            this.radius = radius;
            this.startAngle = startAngle;
            this.endAngle = endAngle;
        }

        public virtual void addZone(double startValue, double endValue, int startRadius, int endRadius, int fillColor, int edgeColor)
        {
            int resolvedColor = (edgeColor != -1) ? edgeColor : fillColor;
            edgeColor = resolvedColor;
            this.addDrawObj(new ZoneObj(this, startValue, endValue, startRadius, endRadius, fillColor, edgeColor)).setZOrder(0xfff);
        }

        public virtual void addZone(double startValue, double endValue, int startRadius, int endRadius, int color)
        {
            this.addZone(startValue, endValue, startRadius, endRadius, color, -1);
        }

        /// <summary>
        /// Puts the zone in the band from the rim to the depth of the major ticks. This uses the
        /// radius and MajorTickLength current at the time of the call, so later changes do not move
        /// the zone.
        /// </summary>
        public virtual void addZone(double startValue, double endValue, int fillColor, int edgeColor)
        {
            this.addZone(startValue, endValue, this.radius, this.radius + this.MajorTickLength, fillColor, edgeColor);
        }

        public virtual void addZone(double startValue, double endValue, int color)
        {
            this.addZone(startValue, endValue, this.radius, this.radius + this.MajorTickLength, color, -1);
        }

        public virtual void addZone2(double startValue, double endValue, int fillColor, int edgeColor)
        {
            this.addZone(startValue, endValue, this.radius, this.radius + this.MajorTickLength, fillColor, edgeColor);
        }

        public virtual void addZone2(double startValue, double endValue, int color)
        {
            this.addZone(startValue, endValue, this.radius, this.radius + this.MajorTickLength, color, -1);
        }
        /// <summary>
        /// Pointers on this meter are needles turned to the angle of their value.
        /// </summary>
        internal override ChartDirector.MeterPointer createPointer(double pos, int fillColor, int edgeColor)
        {
            return new NeedlePointer(this, pos, fillColor, edgeColor);
        }

        /// <summary>
        /// Linear value-to-angle map. With range 0 to 100 and angles -90 to 90, value 25 gives
        /// fraction 0.25 and angle -90 + 0.25 * 180 = -45. Values outside the range map past the
        /// ends.
        /// </summary>
        internal override double getExactCoor(double v)
        {
            double fraction = (v - base.MinValue) / (base.MaxValue - base.MinValue);
            return (this.startAngle + (fraction * (this.endAngle - this.startAngle)));
        }

        /// <summary>
        /// Nothing is drawn when the width is 0 or less, or when the axis color is -16777216.
        /// </summary>
        internal override void drawAxis(ChartDirector.DrawArea d, int axisColor, int axisWidth)
        {
            if ((axisColor != -16777216) && (axisWidth > 0))
            {
                // A sweep over 359.9 degrees draws a closed circle, not an arc.
                if (Math.Abs((double) (this.endAngle - this.startAngle)) > 359.9)
                {
                    if (axisWidth == 1)
                    {
                        d.circle(this.centerX, this.centerY, this.radius, this.radius, axisColor, -16777216);
                    }
                    else
                    {
                        // A wider axis is filled inward from the rim; for example, radius 100 and
                        // width 3 covers radii 98 to 100.
                        d.DrawEllipseFill(this.centerX, this.centerY, this.radius, this.radius, this.radius - (axisWidth - 1), this.radius - (axisWidth - 1), axisColor, axisColor);
                    }
                }
                else
                {
                    // Sorting the angles lets a reversed meter (start after end) draw the same
                    // arc.
                    double minAngle = Math.Min(this.startAngle, this.endAngle);
                    double maxAngle = Math.Max(this.startAngle, this.endAngle);
                    if (axisWidth == 1)
                    {
                        d.arc(this.centerX, this.centerY, this.radius, this.radius, minAngle, maxAngle, axisColor);
                    }
                    else
                    {
                        d.DrawArcSector(this.centerX, this.centerY, this.radius, this.radius, this.radius - (axisWidth - 1), this.radius - (axisWidth - 1), minAngle, maxAngle, axisColor, axisColor);
                    }
                }
            }
        }

        /// <summary>
        /// Skipped for zero length, non-positive width or color -16777216.
        /// </summary>
        internal override void drawTick(ChartDirector.DrawArea d, double v, int tickLength, int tickWidth, int tickColor)
        {
            if (((tickLength != 0) && (tickWidth > 0)) && (tickColor != -16777216))
            {
                double exactCoor = this.getExactCoor(v);
                double radians = ChartDirector.Internal.NumericUtil.DegreesToRadians(exactCoor);
                double sin = Math.Sin(radians);
                double cos = Math.Cos(radians);
                // The tick starts on the rim at the value's angle; y subtracts the cosine so that
                // 0 degrees points toward smaller y.
                double x = this.centerX + (this.radius * sin);
                double y = this.centerY - (this.radius * cos);
                if (tickWidth == 1)
                {
                    // A negative tickLength puts the end point inside the rim, pointing toward the
                    // centre.
                    double endX = this.centerX + ((this.radius + tickLength) * sin);
                    double endY = this.centerY - ((this.radius + tickLength) * cos);
                    d.line(x, y, endX, endY, tickColor, tickWidth);
                }
                else
                {
                    // The wide tick polygon spans ±(width-1) across and twice the length along,
                    // and is drawn with both factors at 0.5.
                    tickWidth--;
                    int[] polygon = new int[] { -tickWidth, 0, tickWidth, 0, tickWidth, tickLength * 2, -tickWidth, tickLength * 2 };
                    d.DrawRotatedPolygon(polygon, x, y, exactCoor, 0.5, 0.5, tickColor, tickColor);
                }
            }
        }

        /// <summary>
        /// Places a label on a circle whose radius depends on which side the labels go and which
        /// side the ticks point. Labels sit beyond the tick ends only when ticks and labels are on
        /// the same side.
        /// </summary>
        internal override void drawLabel(ChartDirector.DrawArea d, ChartDirector.TextBoxImpl t, double pos)
        {
            // Trace: radius 100, inside labels, major length -10, offset 0 gives 90. Subtracting
            // font size 10 then gives 80.
            int labelRadius = this.radius;
            if (base.LabelInside)
            {
                if (this.MajorTickLength < 0)
                {
                    labelRadius += (this.MajorTickLength - base.LabelOffset);
                }
                else
                {
                    labelRadius -= base.LabelOffset;
                }
            }
            else if (this.MajorTickLength > 0)
            {
                labelRadius += (this.MajorTickLength + base.LabelOffset);
            }
            else
            {
                labelRadius += base.LabelOffset;
            }
            double exactCoor = this.getExactCoor(pos);
            // The angle is reduced into 0 to 360 before being turned into a position.
            exactCoor = ChartDirector.Internal.NumericUtil.PositiveModuloDouble(exactCoor, 360);
            double fontSize = Math.Max(base.LabelStyle.fontWidth, base.LabelStyle.fontSize);
            // Moving the anchor by the larger of font width and font size keeps the text clear of
            // the rim or ticks. The int cast truncates.
            labelRadius = (int)(labelRadius + (base.LabelInside ? -fontSize : ((double) fontSize)));
            exactCoor = ChartDirector.Internal.NumericUtil.DegreesToRadians(exactCoor);
            int x = (int)ChartDirector.Internal.NumericUtil.RoundHalfUp(this.centerX + (labelRadius * Math.Sin(exactCoor)));
            int y = (int)ChartDirector.Internal.NumericUtil.RoundHalfUp(this.centerY - (labelRadius * Math.Cos(exactCoor)));
            // Any position already on the text box is added as an extra shift.
            t.setPos(x + t.posX, y + t.posY);
            t.paint(d);
        }

        /// <summary>
        /// The cap is added as a ring around the centre just before painting. It is drawn only when
        /// its radius is non-negative and neither of its colors is -16777216.
        /// </summary>
        internal override void onPaint()
        {
            if (((this.capRadius >= 0) && (this.capFillColor != -16777216)) && (this.capEdgeColor != -16777216))
            {
                this.addDrawObj(new RingObj(this, 0, this.capRadius, this.capFillColor, this.capEdgeColor));
            }
            base.onPaint();
        }

        /// <summary>
        /// Coloured band between two radii covering the angles of two scale values. The values are
        /// turned into angles only at paint time, so they follow the scale in force then.
        /// </summary>
        private class ZoneObj : ChartDirector.DrawObj
        {
            private AngularMeter meter;
            private double startValue;
            private double endValue;
            private int startRadius;
            private int endRadius;
            private int fillColor;
            private int edgeColor;

            internal ZoneObj(AngularMeter meter, double startValue, double endValue, int startRadius, int endRadius, int fillColor, int edgeColor)
            {
                this.meter = meter;
                this.startValue = startValue;
                this.endValue = endValue;
                this.startRadius = startRadius;
                this.endRadius = endRadius;
                this.fillColor = fillColor;
                // An edge color of -1 or -16777216 falls back to the fill color.
                this.edgeColor = ((edgeColor == -16777216) || (edgeColor == -1)) ? fillColor : edgeColor;
            }

            internal override void paint(ChartDirector.DrawArea d)
            {
                double startAngle = this.meter.getExactCoor(this.startValue);
                double endAngle = this.meter.getExactCoor(this.endValue);
                // The angles are ordered so that a zone given high-to-low, or placed on a reversed
                // meter, still covers the same span.
                if (startAngle > endAngle)
                {
                    double temp = startAngle;
                    startAngle = endAngle;
                    endAngle = temp;
                }
                d.DrawArcSector(this.meter.centerX, this.meter.centerY, this.startRadius, this.startRadius, this.endRadius, this.endRadius, startAngle, endAngle, this.edgeColor, this.fillColor);
            }
        }

        /// <summary>
        /// Full ring between two radii, centred on the meter's centre as it is at paint time.
        /// </summary>
        private class RingObj : ChartDirector.DrawObj
        {
            private AngularMeter meter;
            private int startRadius;
            private int endRadius;
            private int fillColor;
            private int edgeColor;

            internal RingObj(AngularMeter meter, int startRadius, int endRadius, int fillColor, int edgeColor)
            {
                this.meter = meter;
                this.startRadius = startRadius;
                this.endRadius = endRadius;
                this.fillColor = fillColor;
                this.edgeColor = edgeColor;
            }

            internal override void paint(ChartDirector.DrawArea d)
            {
                d.DrawEllipseFill(this.meter.centerX, this.meter.centerY, this.startRadius, this.startRadius, this.endRadius, this.endRadius, this.edgeColor, this.fillColor);
            }
        }

        /// <summary>
        /// Ring segment between two fixed angles in degrees, not tied to the scale.
        /// </summary>
        private class RingSectorObj : ChartDirector.DrawObj
        {
            private AngularMeter meter;
            private int startRadius;
            private int endRadius;
            private double startAngle;
            private double endAngle;
            private int fillColor;
            private int edgeColor;

            internal RingSectorObj(AngularMeter meter, int startRadius, int endRadius, double startAngle, double endAngle, int fillColor, int edgeColor)
            {
                this.meter = meter;
                this.startRadius = startRadius;
                this.endRadius = endRadius;
                this.startAngle = startAngle;
                this.endAngle = endAngle;
                this.fillColor = fillColor;
                this.edgeColor = edgeColor;
            }

            internal override void paint(ChartDirector.DrawArea d)
            {
                d.DrawArcSector(this.meter.centerX, this.meter.centerY, this.startRadius, this.startRadius, this.endRadius, this.endRadius, this.startAngle, this.endAngle, this.edgeColor, this.fillColor);
            }
        }

        /// <summary>
        /// Needle pointer drawn as a polygon, rotated about the meter centre to its value's angle.
        /// </summary>
        private class NeedlePointer : ChartDirector.MeterPointer
        {
            internal AngularMeter Owner;
            /// <summary>
            /// Shape outlines are x,y pairs in a frame where the tip lies at y = 1000 (0x3e8) and
            /// the base extends a little into negative y.
            /// </summary>
            private static readonly int[] TriangularShape;
            private static readonly int[] DiamondShape;
            private static readonly int[] ArrowShape;
            private static readonly int[] Arrow2Shape;
            private static readonly int[] LineShape;
            private static readonly int[] PencilShape;

            internal NeedlePointer(AngularMeter owner, double pos, int fillColor, int edgeColor)
            {
                this.Owner = owner;
                base.setPos(pos);
                base.setColor(fillColor, edgeColor);
                // Shape 0 falls through to the default case, so a new needle is a diamond.
                base.setShape(0);
            }

            internal override void paint(ChartDirector.DrawArea d)
            {
                // Custom shape points, when set, override the numbered shape choice.
                int[] shape = base.shapePoints;
                if (shape == null)
                {
                    switch (base.pointerShape)
                    {
                        // Codes 1 to 5 pick a built-in outline; any other code gives the diamond.
                        case 1:
                            shape = TriangularShape;
                            break;

                        case 2:
                            shape = ArrowShape;
                            break;

                        case 3:
                            shape = Arrow2Shape;
                            break;

                        case 4:
                            shape = LineShape;
                            break;

                        case 5:
                            shape = PencilShape;
                            break;

                        default:
                            shape = DiamondShape;
                            break;
                    }
                }
                // Both scale factors are divided by 1000 to match the frame where the tip is at
                // 1000. For example, radius 100 with a length ratio of 0.8 passes 0.08.
                d.DrawRotatedPolygon(shape, (double) this.Owner.centerX, (double) this.Owner.centerY, this.Owner.getExactCoor(base.position), (base.lengthRatio * this.Owner.radius) / 1000d, (base.widthRatio * this.Owner.radius) / 1000d, base.fillColor, base.edgeColor);
            }

            static NeedlePointer()
            {
                TriangularShape = new int[] { -50, -50, 50, -50, 0, 0x3e8 };
                DiamondShape = new int[] { 0, -100, -50, -50, 0, 0x3e8, 50, -50 };
                ArrowShape = new int[] { -20, -150, 20, -150, 20, 800, 0x40, 800, 0, 0x3e8, -64, 800, -20, 800 };
                Arrow2Shape = new int[] { -75, -250, 0, -100, 75, -250, 20, 750, 75, 650, 0, 0x3e8, -75, 650, -20, 750 };
                LineShape = new int[] { -5, -50, 5, -50, 5, 0x3e8, -5, 0x3e8 };
                PencilShape = new int[] { 0, -100, -35, -50, -20, 800, 0, 0x3e8, 20, 800, 35, -50 };
            }
        }
    }

    /// <summary>
    /// Area layer on a polar chart that fills a smoothed closed outline through its points instead
    /// of straight edges.
    /// </summary>
    [ComVisible(true)]
    public class PolarSplineAreaLayer : ChartDirector.PolarAreaLayer
    {
        /// <summary>
        /// Tension starts at 0 and sets the spline factor s = (1 - tension) / 2.
        /// </summary>
        private double tension;

        public virtual void setTension(double tension)
        {
            this.tension = tension;
        }

        internal override void onPaint()
        {
            // Fewer than 3 points draws nothing at all.
            if (this.PointCount >= 3)
            {
                System.Collections.ArrayList points = new System.Collections.ArrayList();
                // The spline points are gathered first, then split into parallel x and y arrays
                // for one filled polygon.
                this.CollectSplinePoints(points);
                double[] xCoords = new double[points.Count];
                double[] yCoords = new double[points.Count];
                for (int index = 0; index < points.Count; index++)
                {
                    ChartDirector.Internal.SplinePoint point = (ChartDirector.Internal.SplinePoint) points[index];
                    xCoords[index] = point.x;
                    yCoords[index] = point.y;
                }
                this.Area.polygon(xCoords, yCoords, this.BorderColor, this.Color);
            }
        }

        private void CollectSplinePoints(System.Collections.ArrayList points)
        {
            // The 16 coefficients form a 4x4 cardinal-spline basis matrix in row order. With
            // tension 0, s is 0.5, which gives the Catmull-Rom form.
            double s = (1 - this.tension) / 2;
            double[] coefficients = new double[] { -s, (2 - s), (s - 2), s, (2 * s), (s - 3), (3 - (2 * s)), -s, -s, 0, s, 0, 0, 1, 0, 0 };
            double[] d = coefficients;
            this.getSplinePoints(points, d, d, d);
            // Closes the curve by feeding the last two points and the first two points to one more
            // segment. The final flag is true when the drawn points do not start at value index 0
            // or do not end at the last value.
            this.getSplinePoints(points, d, this.XCoors[this.PointCount - 2], this.YCoors[this.PointCount - 2], this.XCoors[this.PointCount - 1], this.YCoors[this.PointCount - 1], this.XCoors[0], this.YCoors[0], this.XCoors[1], this.YCoors[1], ((this.PointIndices[this.PointCount - 1] != (this.Values.Length - 1)) || (this.PointIndices[0] != 0)) ? true : false);
        }
    }
}
