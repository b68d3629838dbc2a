namespace ChartDirector
{
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

using ChartDirector.Internal;

/// <summary>
/// The AngularAxis object represents the angular axis on a PolarChart.
/// It is also possible to think of it as the outer ring of a PolarChart.
/// After a new PolarChart object is created, its AngularAxis can be
/// obtained from the PolarChart.
/// </summary>
[System.Runtime.InteropServices.ComVisible(true)]
public class AngularAxis {
    /// <summary>
    /// Caps the tick count in setLinearScale by enlarging a too-small increment. Over 0..360 the
    /// major increment is at least 360 / 2000 = 0.18, and the minor increment at least 360 / 10000
    /// = 0.036.
    /// </summary>
    private const int MaxMajorAxisTicks = 2000;
    private const int MaxMinorAxisTicks = 10000;
    /// <summary>
    /// Edge colour meaning "use the fill colour". An edge colour of -1 can therefore never be
    /// stored as is.
    /// </summary>
    private const int SameAsFillColor = -1;

    private PolarChart polarChart;
    private DrawArea drawArea;
    private ValueFormatter valueFormatter;
    /// <summary>
    /// Keys are axis values and values are label strings, which may carry the tick markers read by
    /// IdentifyActualLabel. SortedList keeps the keys ascending, and getTicks and the binary
    /// searches in DrawZones rely on that order.
    /// </summary>
    private SortedList labelMap = new SortedList();
    /// <summary>
    /// Filled only by DrawTickLabels and keyed by tick value. getHTMLImageMap reads it, so it finds
    /// no label areas before the labels are drawn.
    /// </summary>
    private SortedList labelStyleMap = new SortedList();
    /// <summary>
    /// The value range maps onto one full turn. startValue may be larger than endValue, which flips
    /// the direction.
    /// </summary>
    private double startValue;
    private double endValue;
    /// <summary>
    /// In degrees. 0 points straight up and positive angles turn clockwise on screen, as the sin
    /// and minus cos in DrawTickLabels show.
    /// </summary>
    private double internalStartAngle;
    private bool reversed;
    private int labelGap;
    private TextBoxImpl2 defaultLabelStyle;
    private ArrayList zones = new ArrayList();

    /// <summary>
    /// Defaults: a 0..360 range, start angle 0, clockwise, a 10 pixel label gap, and bold 10 pt
    /// labels.
    /// </summary>
    internal AngularAxis(PolarChart polarChart, DrawArea drawArea, ValueFormatter valueFormatter) {
        this.polarChart = polarChart;
        this.drawArea = drawArea;
        this.valueFormatter = valueFormatter;
        startValue = 0;
        endValue = 360;
        internalStartAngle = 0;
        reversed = false;
        labelGap = 10;
        defaultLabelStyle = new TextBoxImpl2(drawArea);
        defaultLabelStyle.setFontStyle("bold");
        defaultLabelStyle.setFontSize(10);
        // This text is the template for "^" ticks, which show their own value.
        defaultLabelStyle.setText("{value}");
    }

    /// <summary>
    /// Sets the default text box style used by the angular axis.
    /// </summary>
    /// <param name="font">
    /// The font of the text.
    /// </param>
    /// <param name="fontSize">
    /// The size of the text in points.
    /// </param>
    /// <param name="fontColor">
    /// The color of the text.
    /// </param>
    /// <param name="fontAngle">
    /// The rotation angle of the text.
    /// </param>
    /// <returns>
    /// The TextBox object representing the default text box style.
    /// </returns>
    public virtual TextBox setLabelStyle(string font, double fontSize, int fontColor,
        double fontAngle)
    {
        // The shared default style is changed and returned, so callers can keep adjusting it.
        // Every label drawn later is a clone of it.
        defaultLabelStyle.setFontStyle(font);
        defaultLabelStyle.setFontSize(fontSize);
        defaultLabelStyle.setFontColor(fontColor);
        defaultLabelStyle.setFontAngle(fontAngle);
        return defaultLabelStyle;
    }

    /// <summary>
    /// Sets the default text box style used by the angular axis.
    /// </summary>
    /// <param name="font">
    /// The font of the text.
    /// </param>
    /// <param name="fontSize">
    /// The size of the text in points.
    /// </param>
    /// <param name="fontColor">
    /// The color of the text.
    /// </param>
    /// <returns>
    /// The TextBox object representing the default text box style.
    /// </returns>
    public virtual TextBox setLabelStyle(string font, double fontSize, int fontColor)
    {
        return setLabelStyle(font, fontSize, fontColor, 0);
    }

    /// <summary>
    /// Sets the default text box style used by the angular axis.
    /// </summary>
    /// <param name="font">
    /// The font of the text.
    /// </param>
    /// <param name="fontSize">
    /// The size of the text in points.
    /// </param>
    /// <returns>
    /// The TextBox object representing the default text box style.
    /// </returns>
    public virtual TextBox setLabelStyle(string font, double fontSize)
    {
        return setLabelStyle(font, fontSize, Chart.TextColor, 0);
    }

    /// <summary>
    /// Sets the default text box style used by the angular axis.
    /// </summary>
    /// <param name="font">
    /// The font of the text.
    /// </param>
    /// <returns>
    /// The TextBox object representing the default text box style.
    /// </returns>
    public virtual TextBox setLabelStyle(string font)
    {
        return setLabelStyle(font, 10, Chart.TextColor, 0);
    }

    /// <summary>
    /// Sets the default text box style used by the angular axis.
    /// </summary>
    /// <returns>
    /// The TextBox object representing the default text box style.
    /// </returns>
    public virtual TextBox setLabelStyle()
    {
        return setLabelStyle("bold", 10, Chart.TextColor, 0);
    }

    /// <summary>
    /// Sets the gap between the labels and the axis.
    /// </summary>
    /// <param name="d">
    /// The gap between the tick and the label, in pixels.
    /// </param>
    public virtual void setLabelGap(int d)
    {
        labelGap = d;
    }

    /// <summary>
    /// Sets the angles of the angular axis.
    /// </summary>
    /// <param name="angle">
    /// The angle of the angular axis.
    /// </param>
    public virtual void setAngle(double angle)
    {
        this.internalStartAngle = angle;
    }

    /// <summary>
    /// Sets whether the angular axis assumes the anti-clockwise or clockwise
    /// direction.
    /// </summary>
    /// <param name="b">
    /// True for anti-clockwise direction. False for clockwise direction.
    /// </param>
    public virtual void setReverse(bool b)
    {
        this.reversed = b;
    }

    /// <summary>
    /// Sets the angular axis direction to anti-clockwise. By default, the angular axis
    /// direction is clockwise.
    /// </summary>
    public virtual void setReverse()
    {
        setReverse(true);
    }

    /// <summary>
    /// Sets the angular axis labels for category scale.
    /// <para>
    /// For category scale, the first label corresponds to the label at angular
    /// position 0 (the angle set by setAngle( )). The labels are placed at equally
    /// spaced intervals along the angular axis. For example, if there are four labels,
    /// the angular axis will have four equally spaced labels, at angular positions 0
    /// (the angle set by setAngle()), 90 (the angle set by setAngle() plus 90
    /// degree), 180 (the angle set by setAngle() plus 180 degree) and 270 (the angle
    /// set by setAngle() plus 270 degree).
    /// </para>
    /// <para>
    /// The ticks are placed at equally spaced intervals around the angular axis. The
    /// ticks are at angular positions 0 (the angle set by setAngle()), 90 (the angle
    /// set by setAngle() plus 90 degree), 180 (the angle set by setAngle() plus 180
    /// degree), and 270 (the angle set by setAngle() plus 270 degree).
    /// </para>
    /// </summary>
    /// <param name="labels">
    /// The labels on the angular axis.
    ///	</param>
    /// <returns> The TextBox object controlling the text style used by the labels.
    /// </returns>
    public virtual TextBox setLabels(string[] labels)
    {
        // A null or empty array leaves both the range and the existing labels unchanged.
        if ((labels != null) && (labels.Length > 0))
        {
            // Category scale: label i sits at i / n of the turn. For 4 labels that is 0, 90, 180
            // and 270 degrees past the start angle. Nothing is placed at n, because n would fall
            // on label 0.
            startValue = 0;
            endValue = labels.Length;
            labelMap.Clear();
            for (int i = 0; i < labels.Length; ++i)
            {
                addLabel(i, labels[i]);
            }
        }
        return defaultLabelStyle;
    }

    /// <summary>
    /// Sets the angular axis labels for category scale.
    /// <para>
    /// For example, if the labels parameter is { 1, 2, 3, 4 }, it means there are four
    /// labels with data value equal to 1, 2, 3, and 4. As a result, the angular axis
    /// will have four equally spaced labels, at angular positions 0 (start angle),
    /// 90 (start angle plus 90 degree), 180 (start angle plus 180 degree) and 270
    /// (start angle plus 270 degree).
    /// </para>
    /// </summary>
    /// <param name="labels">
    /// The labels on the angular axis.
    /// </param>
    /// <param name="formatString">
    /// The numeric formatting template for the labels
    /// </param>
    /// <returns>
    /// The TextBox object controlling the text style used by the labels.
    /// </returns>
    public virtual TextBox setLabels(double[] labels, string formatString)
    {
        if ((labels != null) && (labels.Length > 0))
        {
            startValue = 0;
            endValue = labels.Length;
            // A missing format falls back to showing the plain value.
            if (NumericUtil.IsNullOrEmptyString(formatString))
            {
                formatString = "{value}";
            }

            labelMap.Clear();
            for (int i = 0; i < labels.Length; ++i)
            {
                // A NoValue entry keeps its slot but gets an empty label. getTicks skips empty
                // labels, so no tick or text appears there.
                if (labels[i] != Chart.NoValue)
                {
                    // Passing true escapes a leading "-" in the result, so a negative number is
                    // not read as a minor-tick marker.
                    addLabel(i, formatValue(formatString, labels[i], true));
                }
                else
                {
                    addLabel(i, "");
                }
            }
        }
        return defaultLabelStyle;
    }

    /// <summary>
    /// Sets the angular axis labels for category scale.
    /// </summary>
    /// <param name="labels">
    /// The labels on the angular axis.
    /// </param>
    /// <returns>
    /// The TextBox object controlling the text style used by the labels.
    /// </returns>
    public virtual TextBox setLabels(double[] labels)
    {
        return setLabels(labels, null);
    }

    /// <summary>
    /// Sets the angular axis labels for category scale.
    /// </summary>
    /// <param name="labels">
    /// The labels on the angular axis.
    /// </param>
    /// <param name="formatString">
    /// The numeric formatting template for the labels
    /// </param>
    /// <returns>
    /// The TextBox object controlling the text style used by the labels.
    /// </returns>
    public virtual TextBox setLabels2(double[] labels, string formatString)
    {
        return setLabels(labels, formatString);
    }

    /// <summary>
    /// Sets the angular axis labels for category scale.
    /// </summary>
    /// <param name="labels">
    /// The labels on the angular axis.
    /// </param>
    /// <returns>
    /// The TextBox object controlling the text style used by the labels.
    /// </returns>
    public virtual TextBox setLabels2(double[] labels)
    {
        return setLabels(labels);
    }

    /// <summary>
    /// Adds an axis label at the specified angular position.
    /// <para>
    /// Note: you may also use a simple list of labels in setLabels( ). It is easier and is
    /// adequate for most applications.
    /// </para>
    /// </summary>
    /// <param name="pos">
    /// The angular position where the label should be placed. This angular position is in
    /// axis coordinates (that is, the coordinates set in setLinearScale( )).
    /// </param>
    /// <param name="label">
    /// The axis label at the specified angular position.
    /// </param>
    public virtual void addLabel(double pos, string label)
    {
        // An existing label at the same position is replaced. Lookup needs exact double equality.
        // Null is stored as "", which getTicks skips.
        labelMap[pos] = ((label != null) ? label : "");
    }

    /// <summary>
    /// Sets the axes range for linear scale labels.
    /// <para>
    /// By default, the AngularAxis has an angular axis ranging from 0 to 360. Call
    /// setLinearScale( ) to change the range of the angular axis.
    /// </para>
    /// <para>
    /// The angular axis labels are similar to the axis label defined in the
    /// addLabel(double, String) method, except that the labels are placed at
    /// equally spaced positions starting from lowerLimit. For example if you call
    /// setLinearScale(0, 100, new String[] {"Very Low", "Below Average",
    ///     "Average", "Above Average", "Very High"})
    /// it would place the labels equally spaced along the angular axis.
    /// </para>
    /// </summary>
    /// <param name="lowerLimit">
    /// The angular value at the lower end of the angular axis.
    /// </param>
    /// <param name="upperLimit">
    /// The angular value at the upper end of the angular axis. To make the angular
    /// axis assume the anti-clockwise direction, lowerLimit is set to a larger value
    /// than upperLimit. To make the angular axis assume the clockwise direction, set
    /// lowerLimit smaller than upperLimit.
    /// </param>
    /// <param name="labels">
    /// The labels along the angular axis.
    /// </param>
    public virtual void setLinearScale(double lowerLimit, double upperLimit, string[] labels)
    {
        // Unlike setLabels, this clears the old labels even when no new labels are given.
        startValue = lowerLimit;
        endValue = upperLimit;
        labelMap.Clear();
        if ((labels != null) && (labels.Length > 0))
        {
            // The range is divided by the label count, so no label lands on upperLimit, which is
            // the same point as lowerLimit. For 0..100 with 5 labels the positions are 0, 20, 40,
            // 60 and 80.
            double inc = (upperLimit - lowerLimit) / labels.Length;
            for (int i = 0; i < labels.Length; ++i)
            {
                addLabel(lowerLimit + inc * i, labels[i]);
            }
        }
    }

    /// <summary>
    /// Sets the axes range for linear scale labels.
    /// </summary>
    public virtual void setLinearScale2(double lowerLimit, double upperLimit, string[] labels)
    {
        setLinearScale(lowerLimit, upperLimit, labels);
    }

    /// <summary>
    /// Sets the axes range for linear scale labels.
    /// <para>
    /// By default, the angular axis ranges from 0 to 360.
    /// Call setLinearScale to change the range of the angular axis.
    /// </para>
    /// </summary>
    /// <param name="lowerLimit">
    /// The angular value at the lower end of the angular axis.
    /// </param>
    /// <param name="upperLimit">
    /// The angular value at the upper end of the angular axis.
    /// To make the angular axis assume the anti-clockwise direction, lowerLimit is set
    /// to a larger value than upperLimit. To make the angular axis assume the clockwise
    /// direction, set lowerLimit smaller than upperLimit.
    /// </param>
    /// <param name="majorTickInc">
    /// The linear scale increment between two major (longer) ticks.
    /// </param>
    /// <param name="minorTickInc">
    /// The angular scale increment between two minor (shorter) ticks.
    /// </param>
    public virtual void setLinearScale(double lowerLimit, double upperLimit, double majorTickInc,
        double minorTickInc)
    {
        // The range is stored before the swap below, so the argument order still sets the
        // direction. Only tick generation uses the swapped copy.
        startValue = lowerLimit;
        endValue = upperLimit;

        // A zero or NoValue major increment changes only the range and keeps the existing labels.
        if ((majorTickInc != 0) && (majorTickInc != Chart.NoValue))
        {
            labelMap.Clear();

            // Force lower limit to be smaller than upper limit
            if (lowerLimit > upperLimit)
            {
                double t = lowerLimit;
                lowerLimit = upperLimit;
                upperLimit = t;
            }

            // Avoid creating too many ticks that no one needs
            majorTickInc = Math.Max((upperLimit - lowerLimit) / MaxMajorAxisTicks, Math.Abs(
                    majorTickInc));
            // The major increment has just been made positive and raised to at least a 2000th of
            // the range. For 0..360 with 0.01 it becomes 0.18. A non-zero minor increment gets the
            // same treatment with a 10000th of the range.
            if (minorTickInc != 0)
            {
                minorTickInc = Math.Max((upperLimit - lowerLimit) / MaxMinorAxisTicks, Math.Abs(
                        minorTickInc));
            }
            // The tolerance stops accumulated rounding from adding a tick at upperLimit, or a
            // minor tick on top of the next major tick. For 0..360 in steps of 30 it is 0.003, so
            // the last major tick is 330.
            double epsilon = majorTickInc * 0.0001;

            // Add the major and minor ticks
            for (double major = lowerLimit; major < upperLimit - epsilon; major += majorTickInc)
            {
                // "^" marks a major tick whose text comes from the default template.
                addLabel(major, "^");
                if (minorTickInc != 0)
                {
                    for (double minor = major + minorTickInc; minor < major + majorTickInc - epsilon;
                        minor += minorTickInc)
                    {
                        // "-" marks a minor tick whose text is empty, so it is ticked but never
                        // labelled.
                        addLabel(minor, "-");
                    }
                }
            }
        }
    }

    /// <summary>
    /// Sets the axes range for linear scale labels.
    /// <para>
    /// By default, the AngularAxis ranges from 0 to 360. Call
    /// setLinearScale to change the range of the angular axis.
    /// </para>
    /// </summary>
    /// <param name="lowerLimit">
    /// The angular value at the lower end of the angular axis.
    /// </param>
    /// <param name="upperLimit">
    /// The angular value at the upper end of the angular axis.
    /// To make the angular axis assume the anti-clockwise direction, lowerLimit is
    /// set to a larger value than upperLimit. To make the angular axis assume the
    /// clockwise direction, set lowerLimit smaller than upperLimit.
    /// </param>
    /// <param name="majorTickInc">
    /// The angular scale increment between two major (longer) ticks.
    /// </param>
    public virtual void setLinearScale(double lowerLimit, double upperLimit, double majorTickInc)
    {
        setLinearScale(lowerLimit, upperLimit, majorTickInc, 0);
    }

    /// <summary>
    /// Sets the axes range for linear scale labels.
    /// </summary>
    /// <param name="lowerLimit">
    /// The angular value at the lower end of the angular axis.
    /// </param>
    /// <param name="upperLimit">
    /// The angular value at the upper end of the angular axis.
    /// </param>
    public virtual void setLinearScale(double lowerLimit, double upperLimit)
    {
        // With no increments only the range changes. The existing labels stay.
        setLinearScale(lowerLimit, upperLimit, 0, 0);
    }

    //
    // Converts the value in axis coordinate to angular direction in whole degrees.
    //
    internal int ToAngleIndex(double pos)
    {
        // The result is in whole degrees from 0 to 360 inclusive, because 359.6 rounds to 360.
        return (int)NumericUtil.RoundHalfUp(ValueToAngle(pos));
    }

    internal double ValueToAngle(double pos)
    {
        // The start and end must differ, or the division cannot give a usable angle. For 0..100
        // with start angle 30, value 25 gives 90 + 30 = 120. Reversed, it gives 30 - 90 = -60,
        // which wraps to 300.
        pos = (pos - startValue) / (endValue - startValue) * 360;
        return NumericUtil.PositiveModuloDouble((reversed ? (internalStartAngle - pos) : (pos + internalStartAngle)),
            360);
    }

    //
    // Converts the direction in degrees to a value
    //
    internal double AngleToValue(double angle)
    {
        // Inverse of ValueToAngle. The angle is first wrapped into [0, 360), so the result lies in
        // the range from startValue toward endValue. For 0..100 and start angle 0, 90 degrees
        // gives 25.
        angle = reversed ? NumericUtil.PositiveModuloDouble(internalStartAngle - angle, 360) : NumericUtil.PositiveModuloDouble(angle - internalStartAngle,
            360);
        return angle / 360 * (endValue - startValue) + startValue;
    }

    //
    // Determines if the angular axis runs in the inverted direction
    //
    internal bool IsInverted()
    {
        // True when exactly one of "reversed" and "descending range" holds, because the two cancel
        // out. When true, values grow anti-clockwise on screen.
        return reversed ^ (startValue > endValue);
    }

    //
    // Get the actual label at the value, or null if the value has no axis label
    //
    private string getLabelAt(double value)
    {
        // Exact key lookup. The result is null when nothing is stored at that value.
        return (string)labelMap[value];
    }

    internal string GetTickLabel(double value)
    {
        // Passing true makes "-~text" labels yield their text, as used for the {label} field.
        return IdentifyActualLabel(getLabelAt(value), value, true);
    }

    //
    // Interprets the special label strings
    //
    private string IdentifyActualLabel(string label, double value, bool formatNormalLabel)
    {
        // Label encoding: "^" shows the formatted value, and a leading "-" or "~" marks a minor or
        // hidden tick whose text follows it. "-~text" shows its text only when formatNormalLabel
        // is true. A leading backslash escapes a literal "-" or "~". Anything else is shown as is.
        if (NumericUtil.IsNullOrEmptyString(label))
        {
            return null;
        }
        // No escaping is applied here, because the result is drawn directly rather than stored as
        // a label.
        if (label.Equals("^"))
        {
            //"^" indicates the label is a tick
            return formatValue(defaultLabelStyle.getText(), value, false);
        }

        //
        // The following codes are for decoding the backward compatible mode
        //

        // identify major tick
        char firstChar = label[0];
        // The placeholder lets one-character labels such as "-" be tested without an index error.
        char secondChar = (label.Length > 1) ? label[1] : '\0';
        if ((firstChar == '-') || (firstChar == '~'))
        {
            // "-" or "~" sign indicates a minor tick.
            if (secondChar == '~')
            {
                // handle backward compatibility "-~"
                return formatNormalLabel ? label.Substring(2) : null;
            }
            else if ((secondChar == '\\') && (label.Length > 2) && (label[2] == '~'))
            {
                // handle "-\~..."
                return label.Substring(2);
            }
            else
            {
                return label.Substring(1);
            }
        }
        if (firstChar == '\\')
        {
            if ((secondChar == '-') || (secondChar == '~'))
            {
                // "\-..." or "\~..." means "-..." and "~..." so remove the "\".
                return label.Substring(1);
            }
        }

        // This is a normal label
        return label;
    }

    /// <summary>
    /// Gets all angular axis major ticks' position and their labels.
    /// </summary>
    /// <returns>
    /// An array containing all angular axis tick positions.
    /// </returns>
    public virtual double[] getTicks()
    {
        return getTicks(true, true);
    }

    //
    // Get angular axis tick positions, optionally leaving out minor and hidden ticks.
    //
    internal virtual double[] getTicks(bool includeMinorTicks, bool includeHiddenTicks)
    {
        // SortedList already guarantees the values are sorted in ascending order by key.
        double[] result = new double[labelMap.Count];
        int resultSize = 0;
        IDictionaryEnumerator i = labelMap.GetEnumerator();
        while (i.MoveNext())
        {
            string label = ((string)i.Value);
            // Labels starting with "~~" are never listed as ticks, even when hidden ticks are
            // included.
            if (NumericUtil.IsNullOrEmptyString(label) || label.StartsWith("~~"))
            {
                continue;
            }
            char firstChar = label[0];
            // An escaped label such as "\-5" starts with a backslash, so it counts as a normal
            // tick here.
            if (!includeMinorTicks && (firstChar == '-'))
            {
                continue;
            }
            if (!includeHiddenTicks && (firstChar == '~'))
            {
                continue;
            }

            // SortedList yields keys in ascending order, so the result is sorted. DrawZones
            // binary-searches it.
            result[resultSize++] = (double)(i.Key);
        }

        // The copy is skipped when no entry was filtered out.
        if (resultSize == result.Length)
        {
            return result;
        }
        else
        {
            // resize the array
            double[] resultTrimmed = new double[resultSize];
            Array.Copy(result, 0, resultTrimmed, 0, resultSize);
            return resultTrimmed;
        }
    }

    /// <summary>
    /// Adds a color zone along the angular axis with optional radial range.
    /// </summary>
    public virtual void addZone(double startValue, double endValue, double startRadius, double endRadius,
        int fillColor, int edgeColor)
    {
        // Zone stores the resolved edge colour, so it never holds the -1 marker.
        int c = (edgeColor != SameAsFillColor) ? edgeColor : fillColor;
        zones.Add(new Zone(startValue, endValue, startRadius, endRadius, fillColor,
                c));
    }

    /// <summary>
    /// Adds a color zone along the angular axis with optional radial range.
    /// </summary>
    public virtual void addZone(double startValue, double endValue, double startRadius, double endRadius,
        int color)
    {
        addZone(startValue, endValue, startRadius, endRadius, color, SameAsFillColor);
    }

    /// <summary>
    /// Adds a color zone along the angular axis.
    /// </summary>
    public virtual void addZone(double startValue, double endValue, int fillColor, int edgeColor)
    {
        // NoValue radii make DrawZones use the chart centre inside and the default radius outside.
        addZone(startValue, endValue, Chart.NoValue, Chart.NoValue, fillColor, edgeColor);
    }

    /// <summary>
    /// Adds a color zone along the angular axis.
    /// </summary>
    public virtual void addZone(double startValue, double endValue, int color)
    {
        addZone(startValue, endValue, Chart.NoValue, Chart.NoValue, color, SameAsFillColor);
    }

    //
    // This is the same as addZone. It is here for compatibility with earlier versions.
    //
    public virtual void addZone2(double startValue, double endValue, int fillColor, int
        edgeColor)
    {
        addZone(startValue, endValue, Chart.NoValue, Chart.NoValue, fillColor, edgeColor);
    }

    //
    // This is the same as addZone. It is here for compatibility with earlier versions.
    //
    public virtual void addZone2(double startValue, double endValue, int color)
    {
        addZone(startValue, endValue, Chart.NoValue, Chart.NoValue, color, SameAsFillColor);
    }

    /// <summary>
    /// Obsolete. Included for backward compatibility. Use getImageCoor2AsString().
    /// </summary>
    public virtual string getHTMLImageMap(string url, string queryFormat, string extraAttr,
        int offsetX, int offsetY)
    {
        // "{disable}" as the URL turns the image map off and returns null rather than an empty
        // string.
        if ((url != null) && url.Equals("{disable}"))
        {
            return null;
        }
        queryFormat = AngleMath.ReplaceDefaultPlaceholder(queryFormat, getDefaultArguments());
        url = AngleMath.AppendQueryParam(url, queryFormat);

        StringBuilder buffer = new StringBuilder();
        // All ticks are scanned, but only those that got a drawn label have an entry in
        // labelStyleMap. Minor ticks and ticks without text produce no area.
        double[] ticks = getTicks();
        for (int i = 0; i < ticks.Length; ++i)
        {
            TextBoxImpl2 t = (TextBoxImpl2)labelStyleMap[ticks[i]];
            if (t != null)
            {
                AngleMath.AppendAreaTag(buffer, AngleMath.BuildAreaCoords(t.getImageMapCoor(), offsetX, offsetY), getURLForValue(url, ticks[i], 2),
                    getURLForValue(extraAttr, ticks[i], 1));
            }
        }
        return buffer.ToString();
    }

    /// <summary>
    /// Obsolete. Included for backward compatibility. Use getImageCoor2AsString().
    /// </summary>
    public virtual string getHTMLImageMap(string url, string queryFormat, string extraAttr)
    {
        return getHTMLImageMap(url, queryFormat, extraAttr, 0, 0);
    }

    /// <summary>
    /// Obsolete. Included for backward compatibility. Use getImageCoor2AsString().
    /// </summary>
    public virtual string getHTMLImageMap(string url, string queryFormat)
    {
        return getHTMLImageMap(url, queryFormat, null, 0, 0);
    }

    /// <summary>
    /// Obsolete. Included for backward compatibility. Use getImageCoor2AsString().
    /// </summary>
    public virtual string getHTMLImageMap(string url)
    {
        return getHTMLImageMap(url, null, null, 0, 0);
    }

    /// <summary>
    /// Similar to classes' getHTMLImageMap but uses radial segments to better respond to user
    /// input.
    /// <para>
    /// Obsolete. Included for backward compatibility. Use getImageCoor2AsString().
    /// </para>
    /// </summary>
    public virtual string getAxisImageMap(int noOfSegments, int mapWidth, string url, string
        queryFormat,
        string extraAttr, int offsetX, int offsetY)
    {
        // At least 2 segments are used.
        noOfSegments = Math.Max(2, noOfSegments);
        // The chart centre is folded into the caller's offset, so segment coordinates built around
        // the origin land on the chart.
        offsetX = offsetX + polarChart.getCenterX();
        offsetY = offsetY + polarChart.getCenterY();
        if ((url != null) && url.Equals("{disable}"))
        {
            return null;
        }
        queryFormat = AngleMath.ReplaceDefaultPlaceholder(queryFormat, getDefaultArguments());
        url = AngleMath.AppendQueryParam(url, queryFormat);

        // The ring has width mapWidth and is centred on the axis radius. With radius 200 and width
        // 20 the outer radius is 210 and the inner 190. Integer division makes an odd width put
        // the extra pixel inside: width 21 gives 210 and 189.
        int a = polarChart.getRadius() + (mapWidth / 2);
        int b = a - mapWidth;
        StringBuilder buffer = new StringBuilder();

        // Tolerance for snapping each segment's middle value to an integer. A 360 range in 36
        // segments gives 0.001.
        double epsilon = Math.Abs(endValue - startValue) / (noOfSegments * 10000);
        for (int i = 0; i < noOfSegments; ++i)
        {
            // Both divisions are integer divisions, so segment boundaries fall on whole degrees.
            double startAngle = (internalStartAngle + ((360 * i) / noOfSegments));
            double endAngle = NumericUtil.PositiveModuloDouble(startAngle + 360 / noOfSegments, 360);
            // The value at the segment's middle angle fills the {value} and {label} fields of that
            // area.
            double angle = NumericUtil.SnapToNearestInteger(AngleToValue(startAngle + (360 / noOfSegments) / 2.0), epsilon);
            int[] coor = AngleMath.ComputeArcCoords(a, a, b, b, NumericUtil.DegreesToRadians(startAngle), NumericUtil.DegreesToRadians(endAngle));
            AngleMath.AppendAreaTag(buffer, AngleMath.BuildAreaCoords(coor, offsetX, offsetY), getURLForValue(url, angle, 2),
                getURLForValue(extraAttr, angle, 1));
        }

        return buffer.ToString();
    }

    /// <summary>
    /// Similar to classes' getHTMLImageMap but uses radial segments to better respond to user
    /// input.
    /// <para>
    /// Obsolete. Included for backward compatibility. Use getImageCoor2AsString().
    /// </para>
    /// </summary>
    public virtual string getAxisImageMap(int noOfSegments, int mapWidth, string url, string
        queryFormat,
        string extraAttr)
    {
        return getAxisImageMap(noOfSegments, mapWidth, url, queryFormat, extraAttr, 0, 0);
    }

    /// <summary>
    /// Similar to classes' getHTMLImageMap but uses radial segments to better respond to user
    /// input.
    /// <para>
    /// Obsolete. Included for backward compatibility. Use getImageCoor2AsString().
    /// </para>
    /// </summary>
    public virtual string getAxisImageMap(int noOfSegments, int mapWidth, string url, string
        queryFormat)
    {
        return getAxisImageMap(noOfSegments, mapWidth, url, queryFormat, null, 0, 0);
    }

    /// <summary>
    /// Similar to classes' getHTMLImageMap but uses radial segments to better respond to user
    /// input.
    /// <para>
    /// Obsolete. Included for backward compatibility. Use getImageCoor2AsString().
    /// </para>
    /// </summary>
    public virtual string getAxisImageMap(int noOfSegments, int mapWidth, string url)
    {
        return getAxisImageMap(noOfSegments, mapWidth, url, null, null, 0, 0);
    }

    //
    // Paint the tick labels
    //
    internal void DrawTickLabels(int cx, int cy, int radius)
    {
        // Cleared on every draw, so image maps reflect only the latest pass.
        labelStyleMap.Clear();
        // A transparent font colour draws no labels and so leaves no label areas.
        if (defaultLabelStyle.getFontColor() != Chart.Transparent)
        {
            double[] ticks = getTicks();
            for (int i = 0; i < ticks.Length; ++i)
            {
                string label = IdentifyActualLabel(getLabelAt(ticks[i]), ticks[i], false);
                if (!NumericUtil.IsNullOrEmptyString(label))
                {
                    // Whole degrees are used, so the alignment thresholds below compare exact
                    // integers.
                    double angle = ToAngleIndex(ticks[i]);

                    // Determine the best alignment for the axis label
                    int alignment;
                    // The anchor is the box side facing the centre, so the text grows outward.
                    // Labels near the top sit above their anchor, and labels on the right side
                    // extend to the right.
                    if (angle < 5)
                    {
                        alignment = Chart.BottomCenter;
                    }
                    else if (angle < 60)
                    {
                        alignment = Chart.BottomLeft;
                    }
                    else if (angle < 120)
                    {
                        alignment = Chart.Left;
                    }
                    else if (angle < 175)
                    {
                        alignment = Chart.TopLeft;
                    }
                    else if (angle < 185)
                    {
                        alignment = Chart.TopCenter;
                    }
                    else if (angle < 240)
                    {
                        alignment = Chart.TopRight;
                    }
                    else if (angle < 300)
                    {
                        alignment = Chart.Right;
                    }
                    else if (angle < 355)
                    {
                        alignment = Chart.BottomRight;
                    }
                    else
                    {
                        // The last band is 355 to 360; a rounded 360 also lands here, so it is
                        // treated like 0.
                        alignment = Chart.BottomCenter;
                    }

                    // Compute the position of the anchor point of the axis text
                    angle = NumericUtil.DegreesToRadians(angle);
                    // The anchor lies labelGap pixels beyond the rim. Screen y grows downward,
                    // hence minus cos. At 90 degrees the anchor is (cx + radius + gap, cy).
                    double anchorDistance = radius + labelGap;
                    double x = (cx + (anchorDistance * Math.Sin(angle)));
                    double y = (cy - (anchorDistance * Math.Cos(angle)));

                    // A clone keeps each label's text and alignment out of the shared default
                    // style. The clone is kept for its image map coordinates.
                    TextBoxImpl2 axisLabel = defaultLabelStyle.Clone();
                    axisLabel.setText(label);
                    axisLabel.setAlignment(alignment);
                    axisLabel.setPos((int)x, (int)y);
                    axisLabel.paint(drawArea);
                    // The tick value is the key getHTMLImageMap uses to find this label.
                    labelStyleMap[ticks[i]] = axisLabel;
                }
            }
        }
    }

    //
    // Draws the angular axis zones.
    //
    internal void DrawZones(int cx, int cy, int defaultRadius, bool keepZoneShape)
    {
        // Simple mode draws each zone as a true arc sector between its two radii.
        if (!keepZoneShape)
        {
            for (int i = 0; i < zones.Count; i++)
            {
                Zone z = (Zone)zones[i];
                // A NoValue radius means the centre inside and the default radius outside.
                int innerRadius = (z.startRadius != Chart.NoValue) ? polarChart.radialAxis().getCoor(
                        z.startRadius) : 0;
                int outerRadius = (z.endRadius != Chart.NoValue) ? polarChart.radialAxis().getCoor(
                        z.endRadius) : defaultRadius;
                // When values grow anti-clockwise, the two angles are swapped so the sector still
                // covers the zone's span.
                if (IsInverted())
                {
                    drawArea.DrawArcSector(cx, cy, innerRadius, innerRadius, outerRadius, outerRadius, ValueToAngle(
                            z.endValue), ValueToAngle(z.startValue), z.edgeColor, z.fillColor);
                }
                else
                {
                    drawArea.DrawArcSector(cx, cy, innerRadius, innerRadius, outerRadius, outerRadius, ValueToAngle(
                            z.startValue), ValueToAngle(z.endValue), z.edgeColor, z.fillColor);
                }
            }
            return;
        }

        //
        // Here's the more complicated zone that shapes to axis ticks
        //

        double[] ticks = getTicks(false, false);
        // The outline follows straight edges between visible major ticks only. At least one such
        // tick is required, since the index arithmetic below takes a modulo by the tick count.
        for (int i = 0; i < zones.Count; i++)
        {
            // The local startValue and endValue below shadow the fields. ValueToAngle and
            // WrapToAxisRange still read the axis range fields.
            Zone z = (Zone)zones[i];

            // Wrap the zone to within the angular axis
            double startValue = WrapToAxisRange(z.startValue);
            double endValue = WrapToAxisRange(z.endValue);

            int ptCnt = 0;
            // Sized for one corner per tick plus at most one edge point at each end. Entries hold
            // sin and minus cos, so a point is (cx + r·sin, cy + r·(-cos)) with angle 0 straight
            // up.
            double[] pSinTable = new double[ticks.Length + 2];
            double[] pCosTable = new double[ticks.Length + 2];

            // An exact hit adds nothing here, because the loop below adds that tick's corner.
            int j = Array.BinarySearch(ticks, startValue);
            if (j < 0)
            {
                // A negative result is the complement of the insertion index. The modulo wraps
                // past the last tick to tick 0. With ticks at 0, 90, 180 and 270 and a start of
                // 45, j becomes 1, and the edge point lies between ticks 0 and 1.
                j = (-j - 1) % ticks.Length;
                ptCnt = AddChordPoint(ValueToAngle(ticks[(j + ticks.Length - 1) % ticks.Length]),
                        ValueToAngle(startValue), ValueToAngle(ticks[j]), pSinTable, pCosTable, ptCnt);
            }

            int finalIndex = Array.BinarySearch(ticks, endValue);
            // An end that falls between ticks needs an edge point. An end on a tick uses that
            // tick's corner instead.
            bool needFinalCorner = finalIndex < 0;
            if (needFinalCorner)
            {
                finalIndex = (-finalIndex - 1) % ticks.Length;
            }

            // Start and end fall before the same tick, with the end earlier, so the zone wraps
            // almost all the way round. Taking one corner and stepping on lets the loop walk the
            // rest of the ring instead of stopping at once.
            if (j == finalIndex && endValue < startValue)
            {
                // The zone spans the entire angular axis. Just need some corners for
                // padding.
                double a = NumericUtil.DegreesToRadians(ValueToAngle(ticks[j]));
                pSinTable[ptCnt] = Math.Sin(a);
                pCosTable[ptCnt++] = -Math.Cos(a);
                j = (j + 1) % ticks.Length;
            }

            while (j != finalIndex)
            {
                // Add a corner at each tick covered by the zone
                double a = NumericUtil.DegreesToRadians(ValueToAngle(ticks[j]));
                pSinTable[ptCnt] = Math.Sin(a);
                pCosTable[ptCnt++] = -Math.Cos(a);
                j = (j + 1) % ticks.Length; // increment circularly
            }

            if (needFinalCorner)
            {
                ptCnt = AddChordPoint(ValueToAngle(ticks[(j + ticks.Length - 1) % ticks.Length]),
                        ValueToAngle(endValue), ValueToAngle(ticks[j]), pSinTable, pCosTable, ptCnt);
            }
            else
            {
                double a = NumericUtil.DegreesToRadians(ValueToAngle(ticks[finalIndex]));
                pSinTable[ptCnt] = Math.Sin(a);
                pCosTable[ptCnt++] = -Math.Cos(a);
            }

            // The inner and outer radius of the zone
            int innerRadius;
            if (z.startRadius != Chart.NoValue)
            {
                innerRadius = polarChart.radialAxis().getCoor(z.startRadius);
            }
            else
            {
                innerRadius = 0;
            }

            int outerRadius;
            if (z.endRadius != Chart.NoValue)
            {
                outerRadius = polarChart.radialAxis().getCoor(z.endRadius);
            }
            else
            {
                outerRadius = defaultRadius;
            }

            double[] xCoor;
            double[] yCoor;
            // The coordinates are unit-circle directions, or shorter for edge points, scaled by
            // each radius.
            if (innerRadius == 0)
            {
                // The zone goes all the way to the center of the polar chart. The polygon
                // will have ptCnt + 1 points.
                xCoor = new double[ptCnt + 1];
                // A fan closed at the centre point.
                yCoor = new double[ptCnt + 1];
                for (int idx = 0; idx < ptCnt; ++idx)
                {
                    xCoor[idx] = cx + pSinTable[idx] * outerRadius;
                    yCoor[idx] = cy + pCosTable[idx] * outerRadius;
                }
                xCoor[ptCnt] = cx;
                yCoor[ptCnt] = cy;
            }
            else
            {
                // The polygon will have ptCnt * 2 points.
                xCoor = new double[ptCnt * 2];
                // Outer points run forward and inner points backward, so the ring outline does not
                // cross itself. With 3 points the order is o0 o1 o2 i2 i1 i0.
                yCoor = new double[ptCnt * 2];
                for (int idx = 0; idx < ptCnt; ++idx)
                {
                    xCoor[idx] = cx + pSinTable[idx] * outerRadius;
                    yCoor[idx] = cy + pCosTable[idx] * outerRadius;
                    xCoor[xCoor.Length - idx - 1] = cx + pSinTable[idx] * innerRadius;
                    yCoor[yCoor.Length - idx - 1] = cy + pCosTable[idx] * innerRadius;
                }
            }

            // Draw the polygon
            drawArea.polygon(xCoor, yCoor, z.edgeColor, z.fillColor);
        }
    }

    //
    // maps the angle to between startValue and endValue
    //
    private double WrapToAxisRange(double angle)
    {
        // Values already inside the range are returned unchanged.
        if (NumericUtil.IsBetweenDouble(startValue, angle, endValue))
        {
            return angle; //no wrap
        }
        double minValue = Math.Min(startValue, endValue);
        double range = Math.Abs(endValue - startValue);
        // For a 0..360 axis, 400 wraps to 40 and -30 to 330.
        return NumericUtil.PositiveModuloDouble(angle - minValue, range) + minValue;
    }

    //
    // Adds the point at angle a2 that lies on the straight edge joining the ticks at angles
    // a1 and a3. No point is added if the two ticks are more than 180 degrees apart.
    //
    private int AddChordPoint(double a1, double a2, double a3, double[] pSinTable, double[
            ] pCosTable, int ptCnt)
    {
        // Angles are measured in the direction values increase. a2 is the target, and a1 and a3
        // are the ticks before and after it.
        double d1;
        if (!IsInverted())
        {
            d1 = a3 - a2;
        }
        else
        {
            d1 = a2 - a3;
        }
        // Offset is how far the target lies before the next tick.
        double offset = NumericUtil.PositiveModuloDouble(d1, 360);

        double d2;
        if (!IsInverted())
        {
            d2 = a3 - a1;
        }
        else
        {
            d2 = a1 - a3;
        }
        // Span is the angular gap between the two ticks.
        double span = NumericUtil.PositiveModuloDouble(d2, 360);

        // The edge lies cos(span/2) from the centre, and the ray at a2 meets it at that distance
        // divided by cos(span/2 - offset). With a 90 degree span and the target midway, scale =
        // cos 45 / cos 0 ≈ 0.707. At either tick it is 1. Past 180 degrees the edge is on the far
        // side of the centre and the ray never meets it.
        if (span <= 180)
        {
            // distance from the center to the edge, relative to the radius
            double scale = Math.Cos(NumericUtil.DegreesToRadians(span / 2)) / Math.Cos(NumericUtil.DegreesToRadians(span / 2 - offset
                    ));
            pSinTable[ptCnt] = scale * Math.Sin(NumericUtil.DegreesToRadians(a2));
            pCosTable[ptCnt++] = -scale * Math.Cos(NumericUtil.DegreesToRadians(a2));
        }
        return ptCnt;
    }

    //
    // Interprets the format string and return the formatted result
    //
    private string formatValue(string formatString, double value, bool formatNormalLabel)
    {
        // A missing template gives null, so the label is not drawn.
        if (NumericUtil.IsNullOrEmptyString(formatString))
        {
            return null;
        }
        AttributeSink t = new AttributeSink(formatString, 0);
        string key;
        while ((key = t.ProcessDirectives()) != null)
        {
            if (key.Equals("value"))
            {
                // Only {value} is replaced here, formatted with the directive's own parameter.
                t.SetReplacement(valueFormatter.FormatValue(t.GetValue(), value));
            }
        }

        string ret = t.Render(valueFormatter);
        // A result that starts with "-" although the template does not, such as -5 formatted by
        // "{value}", gets a backslash. IdentifyActualLabel then shows "-5" as text instead of
        // treating it as a minor tick. A template that itself starts with "-" keeps the marker.
        return (formatNormalLabel && (ret.Length > 0) && (ret[0] == '-') && (formatString[
                0] != '-')) ? @"\" + ret : ret;
    }

    //
    // Interprets the format string and return the formatted result
    //
    private string getURLForValue(string formatString, double value, int encoding)
    {
        AttributeSink t = new AttributeSink(formatString, encoding);
        string key;
        while ((key = t.ProcessDirectives()) != null)
        {
            if (key.Equals("value"))
            {
                t.SetReplacement(valueFormatter.FormatValue(t.GetValue(), value));
            }
            else if (key.Equals("label"))
            {
                t.SetReplacement(GetTickLabel(value));
            }
            else
            {
                // Other keys go to the chart's custom attribute formatter, with the value rounded
                // half up to an integer.
                polarChart.formatCustomAttr(t, valueFormatter, 0,
                    (int)NumericUtil.RoundHalfUp(value), key);
            }
        }

        return t.Render(valueFormatter);
    }

    //
    // Default parameters to the URL query for AngularAxis
    //
    private string getDefaultArguments()
    {
        // The default query exposes each area's value and label.
        return "value={value}&label={label}";
    }

    //
    // An angular zone information
    //
    private class Zone {
        /// <summary>
        /// Plain holder. NoValue radii stand for the centre and the default radius, and edgeColor
        /// is already resolved.
        /// </summary>
        internal double startValue;
        internal double endValue;
        internal double startRadius;
        internal double endRadius;
        internal int fillColor;
        internal int edgeColor;

        internal Zone(double startValue, double endValue, double startRadius, double endRadius,
            int fillColor, int edgeColor) {
            this.startValue = startValue;
            this.endValue = endValue;
            this.startRadius = startRadius;
            this.endRadius = endRadius;
            this.fillColor = fillColor;
            this.edgeColor = edgeColor;
        }
    }
}
}
