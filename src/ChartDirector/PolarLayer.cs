using System;
using System.Runtime.InteropServices;
using System.Text;

namespace ChartDirector
{
    /// <summary>
    /// The base class of all PolarChart layers.
    /// </summary>
    [ComVisible(true)]
    public abstract class PolarLayer
    {
        // Symbol scale types
        private const int PixelScale = 0;
        private const int AngularAxisScale = 1;
        private const int RadialAxisScale = 2;

        internal PolarChart chart;			// The PolarChart the layer is added to.
        internal DrawArea Area;				// The DrawArea for the layer to draw to.
        internal Internal.ValueFormatter NumberFormatter;	// Format to use for the number labels.

        internal string SeriesName = null;	// Dataset name.
        internal int LayerId;				// Layer index.

        internal double[] Values;			// Radially coordinates of the points.
        internal double[] Angles = null;	// Angular coordinates of the points (null for no angular coordinates).
        internal double[] XCoors;			// Screen x-coordinates of the points.
        internal double[] YCoors;			// Screen y-coordinates of the points.
        internal int[] PointIndices;		// Valid data position.
        internal int PointCount;			// Number of valid data points (that is, Values[] is not 1.7E+308, etc).

        internal int Color = unchecked((int)0xff000000);
        // The data color for the layer.

        internal int BorderColor = unchecked((int)0xffffffff);
        // The border/line color of the data (-1 means not specified).

        internal int LineWidth = 1;			// The border width of the sector (0 = suppresses the border)
        internal Internal.ShapeSprite SymbolSet = new Internal.ShapeSprite(); // Data symbol.

        internal int ScaleType = -1;		// Z data scale type.
        internal double[] SymbolScales;		// Z data (values to be expressed to symbol size).

        internal TextBoxImpl DataLabelStyle = new TextBoxImpl(); // Default data label format.
        internal System.Collections.Hashtable CustomLabels = new System.Collections.Hashtable();
        // Custom data label.

        private string hotSpotUrl = null;		// Image map hot spot url.
        private string hotSpotQuery = null;		// Additional Image map hot spot query argument.
        private string hotSpotExtraAttr = null;	// Additional Image map hot spot attributes.

        private int imageMapWidth = 10;		// Default width of image map hot spot (used for marker symbols).

        internal PolarLayer()
        {
            // Default data label format
            DataLabelStyle.fontSize = 8;
            // Disabled-label color, so labels are off by default.
            DataLabelStyle.fontColor = unchecked((int)0xff000000);
            DataLabelStyle.alignment = 2;
        }

        //
        // Initialize the layer. Invoked by the Polar Chart when a layer is added.
        //
        internal virtual void init(int id, PolarChart p, DrawArea d, Internal.ValueFormatter f)
        {
            LayerId = id;
            chart = p;
            Area = d;
            NumberFormatter = f;
        }

        internal abstract void onPaint();

        //
        // Add the layer to the legend.
        //
        internal virtual void layoutLegend()
        {
            // If the border color is not specified, use a half-intensity color of the data color.
            if (BorderColor == -1)
                BorderColor = Area.halfColor(Color);
            SymbolSet.Prepare(Area);

            // A series without a non-empty name gets no legend entry.
            if ((chart.getLegend() != null) && (SeriesName != null) && (SeriesName.Length > 0))
                chart.getLegend().addKey(getLegendZ(), new LabelCallback(this), Color, LineWidth,
                    SymbolSet.GetResult());
        }

        //
        // layout the chart.
        //
        internal virtual void layoutChart()
        {
            // We need the line color to draw lines and the possible border of a
            // symbol. If not specified, we use a darker color of the fill color.
            SymbolSet.ResolveColors(Area, Color, BorderColor);

            // Remove data points where any one of the dimensions is missing
            int noOfPoints;
            if (Values == null)
                noOfPoints = 0;
            else
                noOfPoints = Values.Length;
            // When angles are given, only the first min(Values, Angles) points are used. Without
            // angles, each point's angular coordinate is its index.
            if ((Angles != null) && (Angles.Length > 0))
                noOfPoints = Math.Min(noOfPoints, Angles.Length);

            XCoors = new double[noOfPoints];
            YCoors = new double[noOfPoints];
            PointIndices = new int[noOfPoints];
            PointCount = 0;
            for (int i0 = 0; i0 < noOfPoints; ++i0)
            {
                double angularCoor = i0;
                if ((Angles != null) && (Angles.Length > i0))
                    angularCoor = Angles[i0];
                // Points missing either coordinate are dropped. XCoors, YCoors and PointIndices
                // are compacted, so only the first PointCount entries are meaningful.
                if ((angularCoor != Chart.NoValue) && (Values[i0] != Chart.NoValue))
                {
                    XCoors[PointCount] = chart.getExactXCoor(Values[i0], angularCoor);
                    YCoors[PointCount] = chart.getExactYCoor(Values[i0], angularCoor);
                    // Maps a compacted slot back to its original data index. Symbol scales, custom
                    // labels and templates are all looked up by the original index.
                    PointIndices[PointCount] = i0;
                    ++PointCount;
                }
            }
        }

        //
        // Paint the layer.
        //
        internal virtual void paint()
        {
            // An empty layer draws nothing, not even labels.
            if ((Values == null) || (Values.Length == 0))
                return;

            // The color table is set before onPaint so that the subclass draws with the layer
            // color. Labels are drawn afterwards, so they sit on top of the data.
            Area.setColorTable(new int[] { Color }, unchecked((int)0xffff0007));
            onPaint();
            drawLabels();
        }

        //
        // Draw the data labels of the scatter points
        //
        internal virtual void drawLabels()
        {
            for (int i = 0; i < PointCount; ++i)
            {
                int x = (int)Internal.NumericUtil.RoundHalfUp(XCoors[i]);
                int y = (int)Internal.NumericUtil.RoundHalfUp(YCoors[i]);
                int i0 = PointIndices[i];

                SymbolSize symbolDimension = getSymbolDimension(i0);
                int width = symbolDimension.Width;
                int height = symbolDimension.Height;
                if ((width > 0) && (height > 0))
                    SymbolSet.Draw(Area, x, y, width, height); // Draw the symbol

                TextBoxImpl labelFormat = getDataLabelStyle(i0);
                if (labelFormat != null)
                {
                    // Outside alignment only
                    int align = labelFormat.alignment;
                    switch (align)
                    {
                        case Chart.BottomLeft:
                        case Chart.BottomCenter:
                        case Chart.BottomRight:
                            y -= height / 2;
                            break;
                        case Chart.TopLeft:
                        case Chart.TopCenter:
                        case Chart.TopRight:
                            y += height / 2;
                            break;
                    }

                    switch (align)
                    {
                        case Chart.Left:
                            x += width / 2;
                            break;
                        case Chart.Right:
                            x -= width / 2;
                            break;
                    }

                    drawTextLabel(i0, labelFormat, x, y, align);
                }
            }
        }

        //
        // get the data label style for the given item index
        //
        internal virtual TextBoxImpl getDataLabelStyle(int i)
        {
            // Use custom setting if exists, otherwise use the default setting.
            TextBoxImpl ret = (TextBoxImpl)CustomLabels[i];
            if (ret == null)
                ret = DataLabelStyle;

            // If fontColor is not define, it means no data label is needed.
            if (ret.fontColor == unchecked((int)0xff000000))
                return null;
            else
                return ret;
        }

        //
        // Get the amount to move along the x-axis and the y-axis to avoid overlapping the
        // data symbol. In most cases, this is just a estimation of the dimension of the data
        // symbol.
        //
        // @param i the point index of the supplemental style parameters
        //
        // @return a <code>SymbolSize</code> object, with width representing the amount to move
        // along the x-axis, and the height representing the amount to move along the y-axis.
        //
        internal virtual SymbolSize getSymbolDimension(int i)
        {
            int symbolWidth = -1;
            int symbolHeight = -1;
            // With a scale, the symbol becomes a square whose side is |samp| rounded. For example,
            // a pixel scale of 10.4 gives 10 x 10. The axis cases first convert the z span,
            // centred on the point's coordinate, into pixels.
            if ((SymbolScales != null) && SymbolScales.Length > i)
            {
                double samp = SymbolScales[i];
                // Any ScaleType other than the two axis types, including PixelScale and the unset
                // -1, uses the z value directly as pixels.
                switch (ScaleType)
                {
                    case AngularAxisScale:
                        double aCoor = i;
                        if ((Angles != null) && (Angles.Length > i))
                            aCoor = Angles[i];
                        samp = chart.angularAxis().ValueToAngle(aCoor + samp / 2) - 
                            chart.angularAxis().ValueToAngle(aCoor - samp / 2);
                        break;
                    case RadialAxisScale:
                        double rCoor = Values[i];
                        samp = chart.radialAxis().ValueToOffset(rCoor - samp / 2) - 
                            chart.radialAxis().ValueToOffset(rCoor + samp / 2);
                        break;
                }
                symbolWidth = (int)Internal.NumericUtil.RoundHalfUp(Math.Abs(samp));
            }

            if (symbolWidth < 0)
                symbolWidth = symbolHeight;
            if (symbolHeight < 0)
                symbolHeight = symbolWidth;

            // Without a usable scale, the prepared marker image gives the size. With no marker,
            // the size is 0, and then no symbol is drawn and labels are not shifted.
            if (symbolWidth < 0)
            {
                DrawArea marker = this.SymbolSet.GetResult();
                if (marker != null)
                {
                    symbolWidth = marker.getWidth();
                    symbolHeight = marker.getHeight();
                }
                else
                {
                    symbolWidth = 0;
                    symbolHeight = 0;
                }
            }

            return new SymbolSize(symbolWidth, symbolHeight);
        }

        //
        // Draw a text label around the specified coordinate.
        //
        // @param i the data item the label is for
        // @param labelFormat the attributes of the text label such as font, colors, etc.
        // @param xCoor the central x-coordinate of the text label
        // @param yCoor the central y-coordinate of the text label
        // @param align he alignment of the label with respect to the center
        //
        internal virtual void drawTextLabel(int i, TextBoxImpl labelFormat, int xCoor, int yCoor, 
            int align)
        {
            // Make a clone so as not to affect the original settings.
            TextBoxImpl t = (TextBoxImpl)labelFormat.Clone();

            // Format the label using the given formatCondition;
            t.labelFormat = formatAttr(i, (!Internal.NumericUtil.IsNullOrEmptyString(labelFormat.labelFormat) ? labelFormat.labelFormat : getDefaultDataLabel()),
                0);

            // Set position and alignment
            t.posX += xCoor;
            t.posY += yCoor;
            t.alignment = align;

            // Draw the label
            t.paint(Area);
        }

        //
	    // Get the default data label (default is the value).
	    //
        internal virtual string getDefaultDataLabel() 
        { 
            return "{value}"; 
        }

        //
        // Format a template using the attributes in this layer.
        //
        // @param p The parsed version of the template to format.
        // @param i The item index. -1 means not applicable.
        //
        // @return the formatted string.
        //
        internal virtual string formatLabel(Internal.AttributeSink p, int i)
        {
            // Format the template using formatAttr
            for (string attr; (attr = p.ProcessDirectives()) != null; )
                formatAttr(p, i, attr);

            // return the evaluated template
            return p.Render(NumberFormatter);
        }

        //
        // Format the value of an attribute.
        //
        // @param i the item index the label is for.
        // @param queryFormat the template to be formatted
        // @param parserFlags the flags for parsing the template
        //
        // @return the formatted string.
        //
        internal virtual string formatAttr(int i, string queryFormat, int parserFlags)
        {
            // The query format syntax
            Internal.AttributeSink parser = new Internal.AttributeSink(queryFormat, parserFlags);

            // Return value
            return formatLabel(parser, i);
        }

        //
        // Format the value of an attribute.
        //
        // @param parser the parsed version of the template to format.
        // @param i the item index the label is for.
        // @param attr the attribute in the query string to be formatted.
        //
        internal virtual void formatAttr(Internal.AttributeSink parser, int i, string attr)
        {
            if (attr == null)
                return;

            // PolarLayer specific parameters
            int tokenIndex = Internal.AngleMath.ParseSuffixNumber(attr, "value");
            // A result of -1 means plain "value", the current item. 0 or more means "valueN", the
            // item N regardless of i. An out-of-range index formats NoValue.
            if (tokenIndex >= -1)
            {
                double value = Chart.NoValue;
                if (tokenIndex >= 0)
                {
                    // param is of the form valueXXX
                    if (Values != null && Values.Length > tokenIndex)
                        value = Values[tokenIndex];
                }
                else if (i >= 0 && Values != null && i < Values.Length)
                {
                    // param is just value
                    value = Values[i];
                }
                parser.SetReplacement(NumberFormatter.FormatValue(parser.GetValue(), value));
                return;
            }
            else if (attr.Equals("dataSetName") || attr.Equals("name"))
            {
                parser.SetReplacement(SeriesName);
                return;
            }
            else if (i >= 0)
            {
                if (attr.Equals("radius"))
                {
                	double v = Chart.NoValue;
					if (Values != null && Values.Length > i)
						v = Values[i];
                    parser.SetReplacement(NumberFormatter.FormatValue(parser.GetValue(), v));
                    return;
                }
                else if (attr.Equals("x") || attr.Equals("angle"))
                {
                    double v = i;
                    if ((Angles != null) && (Angles.Length > 0)) 
                    {
                        // When angles are set, an item past the end of Angles has no angle and
                        // formats as NoValue. Without angles, the index itself is the angle.
                        if (i >= Angles.Length)
                            v = Chart.NoValue;
                        else
                            v = Angles[i];
                    }
                    parser.SetReplacement(NumberFormatter.FormatValue(parser.GetValue(), v));
                    return;
                }
                else if (attr.Equals("dataItem") || attr.Equals("i"))
                {
                    parser.SetReplacement(NumberFormatter.FormatValue(parser.GetValue(), i));
                    return;
                }
                else if (attr.Equals("xLabel") || attr.Equals("label"))
                {
                    double v = i;
                    if ((Angles != null) && (Angles.Length > 0)) 
                    {
                        if (i >= Angles.Length)
                            v = Chart.NoValue;
                        else
                            v = Angles[i];
                    }
                    parser.SetReplacement(chart.angularAxis().GetTickLabel(v));
                    return;
                }
                else if (attr.Equals("z"))
                {
	                double z = 0;
	                // A point with no z value formats as 0.
	                if ((SymbolScales != null) && (i < SymbolScales.Length))
		                z = SymbolScales[i];
	                parser.SetReplacement(NumberFormatter.FormatValue(parser.GetValue(), z)); 
                }
            } 

            // Extra fields defined in derived classes
            chart.formatExtraField(parser, NumberFormatter, this, i, attr);
        }

        public virtual void setData(double[] data, int color, string name)
        {
            // The input is copied, so later changes to the caller's array do not affect the layer.
            // NaN becomes 1.7E+308 because NaN never compares equal, so a fixed value can be
            // checked instead.
            Values = Internal.NumericUtil.ReplaceNaN(Internal.NumericUtil.CopyArray(data), 1.7E+308);
            Color = color;
            SeriesName = name;
        }

        public virtual void setData(double[] data, int color)
        {
            setData(data, color, null);
        }

        public virtual void setData(double[] data)
        {
            // A color of -1 is passed when the caller gives none.
            setData(data, -1, null);
        }

        public virtual void setAngles(double[] angles)
        {
            Angles = Internal.NumericUtil.ReplaceNaN(Internal.NumericUtil.CopyArray(angles), 1.7E+308);
        }

        public virtual void setBorderColor(int edgeColor)
        {
            BorderColor = edgeColor;
        }

        public virtual void setLineWidth(int w)
        {
            LineWidth = w;
        }

        public virtual void setDataSymbol(string image)
        {
            SymbolSet.SetImageFile(image);
        }

        public virtual void setDataSymbol2(string image)
        {
            setDataSymbol(image);
        }

        public virtual void setDataSymbol(DrawArea image)
        {
            SymbolSet.SetExternalImage(image);
        }

        public virtual void setDataSymbol3(DrawArea image)
        {
            setDataSymbol(image);
        }

        public virtual void setDataSymbol(int symbol, int size, int fillColor, int edgeColor, 
            int lineWidth)
        {
            SymbolSet.Configure(symbol, size, fillColor, edgeColor, lineWidth);
        }

        public virtual void setDataSymbol(int symbol, int size, int fillColor, int edgeColor)
        {
            setDataSymbol(symbol, size, fillColor, edgeColor, 1);
        }

        public virtual void setDataSymbol(int symbol, int size, int fillColor)
        {
            setDataSymbol(symbol, size, fillColor, -1, 1);
        }

        public virtual void setDataSymbol(int symbol, int size)
        {
            setDataSymbol(symbol, size, -1, -1, 1);
        }

        public virtual void setDataSymbol(int symbol)
        {
            // Built-in symbols default to size 7. Polygon symbols default to size 11.
            setDataSymbol(symbol, 7, -1, -1, 1);
        }

        public virtual void setDataSymbol(int[] polygon, int size, int fillColor, int edgeColor)
        {
            SymbolSet.SetPoints(polygon, size, fillColor, edgeColor);
        }

        public virtual void setDataSymbol(int[] polygon, int size, int fillColor)
        {
            setDataSymbol(polygon, size, fillColor, -1);
        }

        public virtual void setDataSymbol(int[] polygon, int size)
        {
            setDataSymbol(polygon, size, -1, -1);
        }

        public virtual void setDataSymbol(int[] polygon)
        {
            setDataSymbol(polygon, 11, -1, -1);
        }

        public virtual void setDataSymbol4(int[] polygon, int size, int fillColor, int edgeColor)
        {
            setDataSymbol(polygon, size, fillColor, edgeColor);
        }

        public virtual void setDataSymbol4(int[] polygon, int size, int fillColor)
        {
            setDataSymbol(polygon, size, fillColor, -1);
        }

        public virtual void setDataSymbol4(int[] polygon, int size)
        {
            setDataSymbol(polygon, size, -1, -1);
        }

        public virtual void setDataSymbol4(int[] polygon)
        {
            setDataSymbol(polygon, 11, -1, -1);
        }

        public virtual void setSymbolScale(double[] zData, int scaleType)
        {
            SymbolScales = Internal.NumericUtil.CopyArray(zData);
            // The z values are copied, but NaN is not replaced as it is for the data values.
            ScaleType = scaleType;
        }

        public virtual void setSymbolScale(double[] zData)
        {
            setSymbolScale(zData, PixelScale);
        }

        public virtual void setImageMapWidth(int width)
        {
            imageMapWidth = width;
        }

        public virtual string getImageCoor(int dataItem, int offsetX, int offsetY)
        {
            if ((Angles != null) && (Angles.Length > 0))
            {
                // With angles set, an item needs an angle entry that is not NoValue. Without one,
                // it has no hot spot.
                if ((dataItem >= Angles.Length) || ((Angles[dataItem]) == Chart.NoValue))
                    return null;
            }
            double angleCoor = dataItem;
            if ((Angles != null) && (Angles.Length > dataItem))
                angleCoor = Angles[dataItem];

            if ((Values == null) || (dataItem >= Values.Length) || (Values[dataItem] == Chart.NoValue))
                return null;

            // The image map will be a square box centered around the data point with the width
            // being the dimension of the marker symbol if the size is known. Otherwise, the
            // default width setting is used.
            SymbolSize symbolDimension = getSymbolDimension(dataItem);
            int width = symbolDimension.Width;
            int height = symbolDimension.Height;
            // A size of 0 (no symbol) falls back to imageMapWidth for the hot-spot box.
            if (width == 0)
                width = imageMapWidth;
            if (height == 0)
                height = imageMapWidth;

            // Edges are truncated toward zero, so an odd width splits evenly around the point. For
            // example, width 7 gives -3 to 4, and width 8 gives -4 to 4.
            return Internal.AngleMath.BuildAreaCoords(new int[] {(int)(- width / 2.0), (int)(- height / 2.0),
                (int)((width + 1) / 2.0), (int)((height + 1) / 2.0)},
                chart.getXCoor(Values[dataItem], angleCoor) + offsetX, 
                chart.getYCoor(Values[dataItem], angleCoor) + offsetY);
        }

        public virtual string getImageCoor(int dataItem)
        {
            return getImageCoor(dataItem, 0, 0);
        }

        public virtual void setHTMLImageMap(string url, string queryString, string extraAttr)
        {
            hotSpotUrl = url;
            hotSpotQuery = queryString;
            hotSpotExtraAttr = extraAttr;
        }

        public virtual void setHTMLImageMap(string url, string queryString)
        {
            setHTMLImageMap(url, queryString, null);
        }

        public virtual void setHTMLImageMap(string url)
        {
            setHTMLImageMap(url, null, null);
        }

        public virtual string getHTMLImageMap(string url, string queryFormat, string extraAttr, 
            int offsetX, int offsetY)
        {
            if ((Values == null) || (Values.Length == 0))
                return null;

            // Hot spot urls
            url = Internal.AngleMath.ReplaceDefaultPlaceholder(hotSpotUrl, url);
            // The url "{disable}" turns off all hot spots for this layer.
            if ((url != null) && url.Equals("{disable}"))
                return null;

            queryFormat = Internal.AngleMath.ReplaceDefaultPlaceholder(hotSpotQuery, queryFormat);
            queryFormat = Internal.AngleMath.ReplaceDefaultPlaceholder(queryFormat, getDefaultQueryString());

            extraAttr = Internal.AngleMath.ReplaceDefaultPlaceholder(hotSpotExtraAttr, extraAttr);

            // "{none}" is removed only after the defaults are applied, so it can suppress a
            // default without being replaced by one.
            url = Internal.AngleMath.ReplaceText(url, "{none}", "");
            queryFormat = Internal.AngleMath.ReplaceText(queryFormat, "{none}", "");
            extraAttr = Internal.AngleMath.ReplaceText(extraAttr, "{none}", "");

            // Merge the url query parameters with the default query parameters.
            url = Internal.AngleMath.AppendQueryParam(url, queryFormat);

            // HTML image map
            StringBuilder hotSpots = new StringBuilder();
            // The loop covers every data index, not only the compacted points, and getImageCoor
            // skips the missing ones. The url and extra attributes are formatted separately for
            // each item.
            for (int i = 0; i < Values.Length; ++i)
            {
                // get the coor of the image map hot spot
                string coor = getImageCoor(i, offsetX, offsetY);
                if (coor != null)
                    Internal.AngleMath.AppendAreaTag(hotSpots, coor, formatAttr(i, url, 2),
                        formatAttr(i, extraAttr, 1));
            }
            return hotSpots.ToString();
        }

        public virtual string getHTMLImageMap(string url, string queryFormat, string extraAttr)
        {
            return getHTMLImageMap(url, queryFormat, extraAttr, 0, 0);
        }

        public virtual string getHTMLImageMap(string url, string queryFormat)
        {
            return getHTMLImageMap(url, queryFormat, null, 0, 0);
        }

        public virtual string getHTMLImageMap(string url)
        {
            return getHTMLImageMap(url, null, null, 0, 0);
        }

        public virtual void setDataLabelFormat(string formatString)
        {
            DataLabelStyle.labelFormat = formatString;

            // enable the string if it is disabled
            if (DataLabelStyle.fontColor == unchecked((int)0xff000000))
                DataLabelStyle.fontColor = unchecked((int)0xffff0002); // default text color
        }

        public virtual TextBox setDataLabelStyle(string font, double fontSize, int fontColor, double fontAngle)
        {
            DataLabelStyle.fontName = font;
            DataLabelStyle.fontSize = fontSize;
            // Resetting the font width makes the new font size apply to both dimensions.
            DataLabelStyle.fontWidth = 0;  // unset font width
            DataLabelStyle.fontColor = fontColor;
            DataLabelStyle.fontAngle = fontAngle;
            // The returned box is the shared default style, so changes to it affect every point
            // without a custom label.
            return DataLabelStyle;
        }

        public virtual TextBox setDataLabelStyle(string font, double fontSize, int fontColor)
        {
            return setDataLabelStyle(font, fontSize, fontColor, 0);
        }

        public virtual TextBox setDataLabelStyle(string font, double fontSize)
        {
            return setDataLabelStyle(font, fontSize, unchecked((int)0xffff0002), 0);
        }

        public virtual TextBox setDataLabelStyle(string font)
        {
            return setDataLabelStyle(font, 8, unchecked((int)0xffff0002), 0);
        }

        public virtual TextBox setDataLabelStyle()
        {
            return setDataLabelStyle(null, 8, unchecked((int)0xffff0002), 0);
        }

        public virtual TextBox addCustomDataLabel(int i, string label, string font, double fontSize,
            int fontColor, double fontAngle)
        {
            TextBoxImpl t = new TextBoxImpl();
            // Keyed by the original data index. This replaces any earlier custom label for the
            // same point, and that label takes precedence over the default style.
            CustomLabels[i] = t;
            t.setText(label);
            t.setFontStyle(font);
            t.setFontSize(fontSize);
            t.setFontColor(fontColor);
            t.setFontAngle(fontAngle);
            // Bottom-centre alignment places the label above the symbol, shifted up by half its
            // height in drawLabels.
            t.setAlignment(Chart.BottomCenter);
            return t;
        }

        public virtual TextBox addCustomDataLabel(int i, string label, string font, double fontSize,
            int fontColor)
        {
            return addCustomDataLabel(i, label, font, fontSize, fontColor, 0);
        }

        public virtual TextBox addCustomDataLabel(int i, string label, string font, double fontSize)
        {
            return addCustomDataLabel(i, label, font, fontSize, unchecked((int)0xffff0002), 0);
        }

        public virtual TextBox addCustomDataLabel(int i, string label, string font)
        {
            return addCustomDataLabel(i, label, font, 8, unchecked((int)0xffff0002), 0);
        }

        public virtual TextBox addCustomDataLabel(int i, string label)
        {
            return addCustomDataLabel(i, label, null, 8, unchecked((int)0xffff0002), 0);
        }

        internal virtual string getDefaultQueryString()
        {
            return "x={x}&label={label}&name={name}&value={value}";
        }

        internal virtual int getLegendZ()
        {
            // Each layer gets its own band of legend positions, for example layer 0 gives 10000
            // and layer 2 gives 30000, so entries sort by layer.
            return (LayerId + 1) * 10000;
        }

        internal virtual double getMaxR()
        {
            // Uses magnitudes, and returns 0 when there are no valid values.
            double maxR = 0;
            if (Values == null)
                return maxR;
            for (int i = 0; i < Values.Length; ++i)
            {
                if (Values[i] != Chart.NoValue)
                    maxR = Math.Max(maxR, Math.Abs(Values[i]));
            }
            return maxR;
        }

        internal virtual double getMinR()
        {
            // Returns 1.0E+304 when there is no valid value, so callers taking a minimum ignore
            // this layer.
            double minR = 1.0E+304;
            if (Values == null)
                return minR;
            for (int i = 0; i < Values.Length; ++i)
            {
                if (Values[i] != Chart.NoValue)
                    minR = Math.Min(minR, Math.Abs(Values[i]));
            }
            return minR;
        }

        internal virtual void getSplinePoints(System.Collections.ArrayList coors, double[] blendingFirst, 
            double[] blendingMain, double[] blendingLast)
        {
            coors.Clear();
            // The spline treats the points as a closed loop: the first segment uses the last valid
            // point as its predecessor and the final call wraps to point 0 as the successor.
            // PointCount must be at least 3, because XCoors[2] is read unconditionally.
            getSplinePoints(coors, blendingFirst, XCoors[PointCount - 1], YCoors[PointCount - 1], XCoors[0], YCoors[0], XCoors[1], YCoors[1], XCoors[2],
                YCoors[2], !(PointIndices[1] == (PointIndices[0] + 1)));

            int n = 1;
            for (; n < (PointCount - 2); ++n)
            {
                getSplinePoints(coors, blendingMain, XCoors[n - 1], YCoors[n - 1], XCoors[n], YCoors[n], XCoors[n + 1],
                    YCoors[n + 1], XCoors[n + 2], YCoors[n + 2], !(PointIndices[n + 1] == (PointIndices[n] + 1)));
            }

            getSplinePoints(coors, blendingLast, XCoors[n - 1], YCoors[n - 1], XCoors[n], YCoors[n], XCoors[n + 1], YCoors[n + 1],
                XCoors[0], YCoors[0], !(PointIndices[n + 1] == (PointIndices[n] + 1)));
        }

        //
        // Calculate the spline points between two data points
        //
        internal virtual void getSplinePoints(System.Collections.ArrayList coors, double[] blendingMatrix, 
            double x0, double y0, double x1, double y1, double x2, double y2, double x3, double y3,
            bool isolated)
        {
            coors.Add(new Internal.SplinePoint(x1, y1, isolated));

            // If the x or y offset is less than 2 pixels, don't add any intermediate spline points
            int splines = (int)Math.Ceiling(Math.Max(Math.Abs(x1 - x2), Math.Abs(y1 - y2)) / 2);
            if (splines <= 1)
                return;

            double[] x01 = new double[4];
            double[] x = new double[] { x0, x1, x2, x3 };
            // x01 holds the cubic coefficients for t^3, t^2, t and 1, which the Horner form below
            // evaluates.
            matrixMul(x01, blendingMatrix, x);
            double[] y01 = new double[4];
            double[] y = new double[] { y0, y1, y2, y3 };
            matrixMul(y01, blendingMatrix, y);

            // Step through the spline
            for (int n = 1; n < splines; ++n)
            {
                double tj = (double)n / (double)splines;
                double x02 = ((x01[0] * tj + x01[1]) * tj + x01[2]) * tj + x01[3];
                double y02 = ((y01[0] * tj + y01[1]) * tj + y01[2]) * tj + y01[3];
                coors.Add(new Internal.SplinePoint(x02, y02, isolated));
            }
        }

        //
        // Array multiplication
        //
        internal virtual void matrixMul(double[] a, double[] matrix, double[] coor)
        {
            // The matrix is 4x4 in row-major order and a = matrix * coor. The output array must be
            // separate from coor, because a[i0] is cleared before coor has been fully read.
            for (int i0 = 0; i0 < 4; ++i0)
            {
                a[i0] = 0;
                for (int i1 = 0; i1 < 4; ++i1)
                    a[i0] += matrix[i0 * 4 + i1] * coor[i1];
            }
        }

        internal class SymbolSize
        {
            internal int Width;
            internal int Height;

            internal SymbolSize(int width, int height)
            {
                Width = width;
                this.Height = height;
            }
        }

        internal class LabelCallback : Internal.ILegendCallback
        {
            private PolarLayer layer;

            internal LabelCallback(PolarLayer owner)
            {
                layer = owner;
            }

            internal override string formatLegendText(string template, int flags)
            {
                // Legend text has no data item, so -1 is passed.
                return layer.formatLabel(new Internal.AttributeSink(template, flags), -1);
            }
        }
    }
}
