namespace ChartDirector
{
    using System;
    using System.Collections;
    using System.Text;
    using ChartDirector.Internal;

    /// <summary>
    /// <para>The MultiChart class provides the ability to overlay multiple child charts onto an
    /// <see cref='ChartDirector.MultiChart'/> object, with each child chart at a fixed position relative
    /// to the MultiChart object.</para>
    /// 
    /// <para>If a main chart is set, the layout of the MultiChart is directed by the main chart.</para>
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    public class MultiChart : BaseChart
    {
	    //
	    // Main Chart
	    //
	    BaseChart mainChart;
	
	    //
	    // Array of child charts
	    //
	    ArrayList charts = new ArrayList();
	
	    //
	    // Internal variable to avoid circular refarence in layout
	    //
	    bool ignoreMainChart;
	
	    /// <summary>
	    /// Create a MultiChart object of the given size and background.
	    /// </summary>
	    /// <param name="width">Width of the chart image in pixels.</param>
	    /// <param name="height">Height of the chart image in pixels.</param>
	    /// <param name="bgColor">Background color (use
	    /// <see cref='ChartDirector.Chart.Transparent'/> for transparent background.)</param>
	    /// <param name="edgeColor">Border line color (use <see cref='ChartDirector.Chart.Transparent'/>
	    /// for no border).</param>
	    /// <param name="raisedEffect">The raised effect of the border.</param>
	    /// <returns>A MultiChart object.</returns>
	    public MultiChart(int width, int height, int bgColor, int edgeColor, int raisedEffect) {
		    setSize(width, height);
		    setBackground(bgColor, edgeColor, raisedEffect);
	    }
	
	    /// <summary>
	    /// Create a MultiChart object of the given size and background.
	    /// </summary>
	    /// <param name="width">Width of the chart image in pixels.</param>
	    /// <param name="height">Height of the chart image in pixels.</param>
	    /// <param name="bgColor">Background color (use
	    /// <see cref='ChartDirector.Chart.Transparent'/> for transparent background.)</param>
	    /// <param name="edgeColor">Border line color (use <see cref='ChartDirector.Chart.Transparent'/>
	    /// for no border).</param>
	    /// <returns>A MultiChart object.</returns>
	    public MultiChart(int width, int height, int bgColor, int edgeColor) : this(width, height,
		    bgColor, edgeColor, 0) { }
	
	    /// <summary>
	    /// Create a MultiChart object of the given size and background color, with no border.
	    /// </summary>
	    /// <param name="width">Width of the chart image in pixels.</param>
	    /// <param name="height">Height of the chart image in pixels.</param>
	    /// <param name="bgColor">Background color (use
	    /// <see cref='ChartDirector.Chart.Transparent'/> for transparent background.)</param>
	    /// <returns>A MultiChart object.</returns>
	    public MultiChart(int width, int height, int bgColor) : this(width, height, bgColor, unchecked((int)
		    0xff000000), 0) { }
	
	    /// <summary>
	    /// Create a MultiChart object of the given size, using the default background color and no
	    /// border.
	    /// </summary>
	    /// <param name="width">Width of the chart image in pixels.</param>
	    /// <param name="height">Height of the chart image in pixels.</param>
	    /// <returns>A MultiChart object.</returns>
	    public MultiChart(int width, int height) : this(width, height, unchecked((int)0xffff0000),
		    unchecked((int)0xff000000), 0) { }
        	
	    /// <summary>
	    /// Adds a child chart to the MultiChart object at the given position.
	    /// </summary>
	    /// <param name="x">X-position of the child chart on the MultiChart object. The X-position is
	    /// relative to the left side of the MultiChart object.</param>
	    /// <param name="y">Y-position of the child chart on the MultiChart object. The Y-position is
	    /// relative to the top side of the MultiChart object.</param>
	    /// <param name="c">The child chart to be added to the MultiChart object.</param>
	    public virtual void addChart(int x, int y, BaseChart c) {
		    // A null chart is ignored. setRoot lets the child find its offset through this
		    // MultiChart.
		    if (c != null) {
			    charts.Add(new ChartOffset(x, y, c));
			    c.setRoot(this);
		    }
	    }
	
	    /// <summary>
	    /// Gets the first child chart of the MultiChart object.
	    /// </summary>
	    /// <returns>The first child chart of the MultiChart, or null if there is no child chart.</returns>
	    public virtual BaseChart getChart() {
		    return getChart(0);
	    }
	
	    /// <summary>
	    /// Gets a child chart of the MultiChart object.
	    /// </summary>
	    /// <param name="i">The index for the child chart. The first child chart has index 0. Use -1
	    /// to get the main chart.</param>
	    /// <returns>The i-th child chart of the MultiChart. Returns null if the i-th child chart does
	    /// not exist.</returns>
	    /// <remarks><para>Note that the child charts are returned in the order the child charts are added
	    /// to the MultiChart.</para></remarks>
	    public virtual BaseChart getChart(int i) {
		    // -1 is reserved for the main chart, which need not be one of the children.
		    if (i == -1)
			    return mainChart;
		
		    if (i >= 0 && i < charts.Count)
			    return ((ChartOffset)(charts[i])).chart;
		
		    return null;
	    }
	
	    /// <summary>
	    /// Gets number of child charts in the MutliChart object.
	    /// </summary>
	    /// <returns>The number of child charts in the MutliChart object.</returns>
	    public virtual int getChartCount() {
		    return charts.Count;
	    }
	
	    /// <summary>
	    /// Sets which chart is the main chart. The main chart is used for calculating the layout of
	    /// the MultiChart.
	    /// </summary>
	    /// <param name="c">The chart object that is the main chart. null is allowed. In this case,
	    /// the MultiChart will not have a main chart.</param>
	    public virtual void setMainChart(BaseChart c) {
		    // The main chart may be a child, this MultiChart itself, or a chart that was never
		    // added. getProperty handles each case separately.
		    mainChart = c;
	    }
        	
	    //
	    //@cond
	    //
	
	    // Search the charts array to find the record for the given chart object
	    int searchChart(BaseChart thisChart) {
		    // If the same chart was added more than once, only its first record is ever found.
		    if (ReferenceEquals(thisChart, this))
			    return -1;
		    else {
			    // Search for the given chart
			    for (int i = 0; i < charts.Count; ++i) {
				    ChartOffset rec = (ChartOffset)(charts[i]);
				    if (ReferenceEquals(rec.chart, thisChart))
					    return i;
			    }
			
			    // -1 means the chart is this MultiChart itself and -2 means it is not a child.
			    // getChartOffset gives a zero offset for both.
			    return -2;
		    }
	    }
	
	    // Get the (x, y) offset for the given chart object
	    ChartOffset getChartOffset(BaseChart thisChart)
	    {
		    // Special case for recursive calls
		    ChartOffset rec = new ChartOffset(0, 0, thisChart);
		    // Re-entry guard. A nested call made while this chart is already resolving an offset
		    // gets a zero offset instead of recursing through root again. The flag must be cleared
		    // before returning.
		    if (ignoreMainChart)
			    return rec;
		
		    ignoreMainChart = true;
			
		    int i = searchChart(thisChart);
		    if (i >= 0) {
			    // The chart is in the charts[] array. Retrive its offset.
			    ChartOffset inc = (ChartOffset)(charts[i]);
			    rec.x += inc.x;
			    rec.y += inc.y;
			
			    // Add the offset of the enclosing MultiChart
			    if (root != null) {
				    // Adds this MultiChart's own offset in its enclosing MultiChart, so the result
				    // is measured from the outermost image.
				    inc = root.getChartOffset(this);
				    rec.x += inc.x;
				    rec.y += inc.y;
			    }
		    }
		
		    ignoreMainChart = false;
		    return rec;
	    }
	
	    // For internal use by auto-layout
	    internal int getOffsetX(BaseChart thisChart) {
		    return getChartOffset(thisChart).x;
	    }

	    // For internal use by auto-layout
	    internal int getOffsetY(BaseChart thisChart) {
		    return getChartOffset(thisChart).y;
	    }
	
	    internal override double getProperty(int propertyId)
	    {
		    // Only property ids 0x200 to 0x2ff are redirected to the main chart. The low byte
		    // selects which offset applies.
		    if ((propertyId & 0xffffff00L) == 0x200L && mainChart != null)
		    {
			    int id = searchChart(mainChart);
			    if (id >= 0) {	
				    // Case 1: the main chart is one of the children
				    ChartOffset rec = (ChartOffset)(charts[id]);
				
				    int offset;
				    switch (propertyId & 0xff)
				    {
				    // Low byte 2 or 8 is shifted by the child's y offset. Every other low byte is
				    // shifted by the x offset.
				    case 8:
				    case 2:
					    offset = rec.y;
					    break;
				    default:
					    offset = rec.x;
					    break;
				    }
				
				    return mainChart.getProperty(propertyId) + offset;
			    }
			    else if (ReferenceEquals(this, mainChart))
			    {
				    // Case 2: main chart is "this"
				    if (charts.Count == 0)
					    return base.getProperty(propertyId);
				
				    // Find the extreme value among all child charts
				    int dir = propertyId & 0xff;
				    // Low bytes 8 and 4 take the minimum over the children, and 2 and 6 take the
				    // maximum. 4 and 6 use x offsets.
				    bool minMode = (dir == 8) || (dir == 4);
				    bool useX = (dir == 4) || (dir == 6);
				    // Starts at the opposite extreme so the first child's value always replaces
				    // it.
				    double extreme = (minMode ? 1e+308 : -1e+308);
				
				    for (int i = 0; i < charts.Count; ++i) {
					    ChartOffset rec = (ChartOffset)(charts[i]);
					    double newValue = rec.chart.getProperty(propertyId) + 
						    (useX ? rec.x : rec.y);
					    extreme = (minMode ? Math.Min(extreme, newValue) : Math.Max(extreme, newValue));
				    }
				
				    return extreme;
			    }
			    else {
				    // Case 3: the main chart is not one of the children. Simply use its layout and
				    // ignore the other charts.
				    return mainChart.getProperty(propertyId);
			    }
		    }
		    else
			    return base.getProperty(propertyId);
	    }
	
	    internal override String onGetHTMLImageMap(String url, String queryFormat,
		    String extraAttr, int offsetX, int offsetY)
	    {
		    StringBuilder buffer = new StringBuilder();
		
		    for (int i = 0; i < charts.Count; ++i) {
			    ChartOffset rec = (ChartOffset)(charts[i]);
			    // The offsets accumulate, so every area in a nested map is placed in coordinates
			    // of the composite image.
			    String s = rec.chart.getHTMLImageMap(url, queryFormat, extraAttr,
				    offsetX + rec.x, offsetY + rec.y);
			
			    // Children with no image map contribute nothing. If no child has one, the result
			    // is an empty string.
			    if (!NumericUtil.IsNullOrEmptyString(s))
				    buffer.Append(s);
		    }
		
		    return buffer.ToString();
	    }
	
	    internal override void onJSONize(JsonWriter writer)
	    {
		    writer.BeginObject();
		    writer.WriteKey("charts").BeginArray();
		    for (int i = 0; i < charts.Count; ++i)
		    {
			    // Uses getChartOffset, so x and y include this MultiChart's offset inside any
			    // enclosing MultiChart. Image maps instead receive the accumulated offset as
			    // parameters.
			    ChartOffset rec = getChartOffset(((ChartOffset)(charts[i])).chart);
			    writer.BeginObject().WriteIntProperty("x", rec.x).WriteIntProperty("y", rec.y).WriteKey("c");
			    rec.chart.onJSONize(writer);
			    writer.EndObject();
		    }
		    writer.EndArray();
		    writer.EndObject();
	    }
	
	    internal override void onLayoutLegend() {
		    for (int i = 0; i < charts.Count; ++i)
			    ((ChartOffset)(charts[i])).chart.layoutLegend();
	    }
	
	    internal override void onLayoutChart() {
		    for (int i = 0; i < charts.Count; ++i)
			    ((ChartOffset)(charts[i])).chart.layout();		
	    }
	
	    internal override void onPaint()
	    {
		    for (int i = 0; i < charts.Count; ++i)
		    {
			    // Copy all the child charts onto the image
			    ChartOffset rec = (ChartOffset)(charts[i]);
			    // Each child is rendered fully and then merged at its offset. Children are painted
			    // in the order they were added, so later ones cover earlier ones.
			    DrawArea d = rec.chart.makeChart();
			    drawArea.merge(d, rec.x, rec.y, Chart.TopLeft, 0);
		    }		
	    }
	    //
	    //@endcond
	    //
    }

    //
    // A data series in a layer
    //
    [System.Runtime.InteropServices.ComVisible(true)]
    public class DataSet
    {
	    // Constructor
	    internal DataSet(Layer layer, int index, int groupId)
	    {
		    this.layer = layer;
		    this.index = index;
		    this.groupId = groupId;
		
		    // Default paramters
		    setDataColor(-1);
		    // null means the layer's primary axis. getUseYAxis resolves it through the layer.
		    yAxis = null;
		
		    // Valid only in data label
		    dataLabelStyle.fontSize = 8;
		    dataLabelStyle.fontColor = unchecked((int) 0xff000000);
		    dataLabelStyle.backgroundColor = unchecked((int) 0xffffffff);
		
		    lineWidth = -1;
		    labelText = null;
	    }
	
	    // Use the current setting to get a symbol for this dataset
	    internal virtual DrawArea getSymbol() {
		    return symbolStyle.GetResult();
	    }
	
	    //
	    // Layer
	    //
	    internal Layer layer;
	
	    //
	    // Index of the dataset at the layer
	    //
	    internal int index;
	
	    //
	    // Group ID (data sets can be groupped for stacked, finance or group bar etc)
	    //
	    internal int groupId;
	
	    //
	    // Name of this dataset
	    //
	    internal String dataName;
	
	    //
	    // The data
	    //
	    internal double[] values;
	
	    //
	    // Color of the dataset
	    //
	    internal int dataColor;

	    //
	    // Color of the shadow
	    //
	    internal int shadowColor;
	
	    //
	    // Edge color
	    //
	    internal int edgeColor;

	    //
	    // Edge color of the shadow
	    //
	    internal int shadowEdgeColor;
	
	    //
	    // Text label config
	    //
	    internal TextBoxImpl dataLabelStyle = new TextBoxImpl();

	    //
	    // Symbol of the dataset
	    //
	    internal ShapeSprite symbolStyle = new ShapeSprite();

	    //
	    // The Axis the dataset is bound to. null = primary axis.
	    //
	    internal Axis yAxis;
	
	    //
	    // Line width
	    //
	    internal int lineWidth; // -1 = unspecified

	    internal String labelText;

	    public virtual void setData(double[] data) {
		    // The data passes through the layer's x normalisation before it is stored.
		    values = layer.normalizeXData(data);
	    }

	    public virtual double getValue(int i) {
		    // Out-of-range indexes and missing data both read as NoValue, so callers can probe
		    // neighbouring data sets without bounds checks.
		    if (values == null || i < 0 || i >= values.Length)
			    return Chart.NoValue;
		    return values[i];
	    }

	    // Get the position of the data point after applying the layer's data combine method
	    public virtual double getPosition(int i) {
		    double value = getValue(i);
		    // NoValue is returned unchanged and is never stacked, so a missing point stays
		    // missing.
		    if (value == Chart.NoValue)
			    return value;

		    switch (layer.dataCombineMethod)
		    {
		    case Chart.Stack:
			    // Walks back only while the group id matches, so a stack group must be a
			    // contiguous run of data sets in the layer. The first data set with another group
			    // id ends the walk.
			    for (int j = index - 1; j >= 0 && layer.getDataSet(j).groupId == groupId; --j) {
				    double v = layer.getDataSet(j).getValue(i);
				    // Only earlier values with the same sign as this one are added, so positive
				    // values stack on positives and negative values on negatives. For example,
				    // earlier values 3 and -2 with own value 4 give 7.
				    if (v != Chart.NoValue && (value >= 0) ^ (v < 0))
					    value += v;
			    }
			    return value;
		    case Chart.Percentage:
			    {
				    // Percentage mode is cumulative. value becomes the sum of absolute values up
				    // to and including this data set, and total adds the later members of the
				    // group. For example, absolute values 2, 3 and 5 give 50 for the second data
				    // set.
				    value = Math.Abs(value);
				    int count = 1;
				    for (int j = index - 1; j >= 0 && layer.getDataSet(j).groupId == groupId; --j) {
					    double v = layer.getDataSet(j).getValue(i);
					    if (v != Chart.NoValue) {
						    ++count;
						    value += Math.Abs(v);
					    }
				    }

				    double total = value;
				    int totalCount = count;
				    for (int j = index + 1; j < layer.dataSets.Count && layer.getDataSet(j).groupId == groupId; ++j) {
					    double v = layer.getDataSet(j).getValue(i);
					    if (v != Chart.NoValue) {
						    ++totalCount;
						    total += Math.Abs(v);
					    }
				    }

				    // When all values in the group are zero or NoValue, the share is split evenly
				    // by count. This is integer division, so count 1 of totalCount 3 gives 33.
				    if (total > 0)
					    return value * 100 / total;
				    return count * 100 / totalCount;
			    }
		    default:
			    return value;
		    }
	    }

	    public virtual void setDataName(String name) {
		    dataName = name;
	    }

	    public virtual String getDataName() {
		    if (dataName != null)
			    return dataName;
		    // An unnamed data set reports an empty string, but writeJson writes the raw dataName
		    // field.
		    return "";
	    }

	    public virtual void setDataColor(int dataColor, int edgeColor, int shadowColor, int shadowEdgeColor) {
		    this.dataColor = dataColor;
		    this.shadowColor = shadowColor;
		    this.edgeColor = edgeColor;
		    this.shadowEdgeColor = shadowEdgeColor;
	    }

	    public virtual int getDataColor() {
		    return dataColor;
	    }

	    public virtual void setDataColor(int dataColor, int edgeColor, int shadowColor) {
		    setDataColor(dataColor, edgeColor, shadowColor, -1);
	    }

	    public virtual void setDataColor(int dataColor, int edgeColor) {
		    setDataColor(dataColor, edgeColor, -1, -1);
	    }

	    public virtual void setDataColor(int dataColor) {
		    setDataColor(dataColor, -1, -1, -1);
	    }

	    public virtual void setDataSymbol(int symbol, int size, int fillColor, int edgeColor, int lineWidth) {
		    symbolStyle.Configure(symbol, size, fillColor, edgeColor, lineWidth);
	    }

	    public virtual void setDataSymbol(int symbol, int size, int fillColor, int edgeColor) {
		    setDataSymbol(symbol, size, fillColor, edgeColor, 1);
	    }

	    public virtual void setDataSymbol(int symbol, int size, int fillColor) {
		    setDataSymbol(symbol, size, fillColor, -1, 1);
	    }

	    public virtual void setDataSymbol(int symbol, int size) {
		    setDataSymbol(symbol, size, -1, -1, 1);
	    }

	    public virtual void setDataSymbol(int symbol) {
		    // Shape symbols default to size 5. Colour arguments of -1 are passed through to the
		    // sprite.
		    setDataSymbol(symbol, 5, -1, -1, 1);
	    }

	    public virtual void setDataSymbol(String image) {
		    symbolStyle.SetImageFile(image);
	    }

	    public virtual void setDataSymbol2(String image) {
		    setDataSymbol(image);
	    }

	    public virtual void setDataSymbol(DrawArea image) {
		    symbolStyle.SetExternalImage(image);
	    }

	    public virtual void setDataSymbol3(DrawArea image) {
		    setDataSymbol(image);
	    }

	    public virtual void setDataSymbol(int[] polygon, int size, int fillColor, int edgeColor) {
		    symbolStyle.SetPoints(polygon, size, fillColor, edgeColor);
	    }

	    public virtual void setDataSymbol(int[] polygon, int size, int fillColor) {
		    setDataSymbol(polygon, size, fillColor, -1);
	    }

	    public virtual void setDataSymbol(int[] polygon, int size) {
		    setDataSymbol(polygon, size, -1, -1);
	    }

	    public virtual void setDataSymbol(int[] polygon) {
		    // Polygon symbols default to size 11.
		    setDataSymbol(polygon, 11, -1, -1);
	    }

	    public virtual void setDataSymbol4(int[] polygon, int size, int fillColor, int edgeColor) {
		    setDataSymbol(polygon, size, fillColor, edgeColor);
	    }

	    public virtual void setDataSymbol4(int[] polygon, int size, int fillColor) {
		    setDataSymbol(polygon, size, fillColor, -1);
	    }

	    public virtual void setDataSymbol4(int[] polygon, int size) {
		    setDataSymbol(polygon, size, -1, -1);
	    }

	    public virtual void setDataSymbol4(int[] polygon) {
		    setDataSymbol(polygon, 11, -1, -1);
	    }

	    public virtual void setLineWidth(int w) {
		    lineWidth = w;
	    }

	    public virtual String getLegendIcon() {
		    return layer.getLegendIcon(index);
	    }

	    public virtual void setDataLabelFormat(String formatString) {
		    dataLabelStyle.labelFormat = formatString;
		    // A font colour still at the constructor default is switched to the same colour the
		    // shorter setDataLabelStyle overloads use. A colour the caller has already set is
		    // kept.
		    if (dataLabelStyle.fontColor == unchecked((int) 0xff000000))
			    dataLabelStyle.fontColor = unchecked((int) 0xffff0002);
	    }

	    public virtual TextBox setDataLabelStyle(String font, double fontSize, int fontColor, double fontAngle) {
		    dataLabelStyle.fontName = font;
		    dataLabelStyle.fontSize = fontSize;
		    // Resets fontIndex whenever the font name is set.
		    dataLabelStyle.fontIndex = 0;
		    dataLabelStyle.fontColor = fontColor;
		    dataLabelStyle.fontAngle = fontAngle;
		    return dataLabelStyle;
	    }

	    public virtual TextBox setDataLabelStyle(String font, double fontSize, int fontColor) {
		    return setDataLabelStyle(font, fontSize, fontColor, 0);
	    }

	    public virtual TextBox setDataLabelStyle(String font, double fontSize) {
		    return setDataLabelStyle(font, fontSize, unchecked((int) 0xffff0002), 0);
	    }

	    public virtual TextBox setDataLabelStyle(String font) {
		    return setDataLabelStyle(font, 8, unchecked((int) 0xffff0002), 0);
	    }

	    public virtual TextBox setDataLabelStyle() {
		    return setDataLabelStyle((String)null, 8, unchecked((int) 0xffff0002), 0);
	    }

	    public virtual void setUseYAxis2(bool b) {
		    // Passing false binds the primary axis object explicitly instead of restoring null.
		    setUseYAxis(b ? layer.chart.yAxis2() : layer.chart.yAxis());
	    }

	    public virtual void setUseYAxis2() {
		    setUseYAxis2(true);
	    }

	    public virtual void setUseYAxis(Axis a) {
		    yAxis = a;
	    }

	    public virtual Axis getUseYAxis() {
		    return layer.resolveAxis(yAxis);
	    }

	    // Write the dataset as JSON, optionally reordering the data by the given indexes
	    internal void writeJson(JsonWriter writer, int[] order) {
		    writer.BeginObject().WriteStringProperty("id", dataName).WriteIntProperty("g", groupId)
			    .WriteIntProperty("color", layer.drawArea.getARGBColor(dataColor))
			    .WriteIntProperty("axis", layer.chart.getPlotArea().IndexOfAxis(getUseYAxis()));
		    // With no order or no values, the values are written as they are, including null.
		    if (order == null || values == null)
			    writer.WriteNumberArrayProperty("data", values);
		    else {
			    // Writes values reordered by order. For example, order {2, 0} with values {a, b,
			    // c} writes {c, a}. Every used entry of order must be a valid index into values.
			    int count = Math.Min(order.Length, values.Length);
			    double[] data = new double[count];
			    for (int i = 0; i < count; ++i)
				    data[i] = values[order[i]];
			    writer.WriteNumberArrayProperty("data", data);
		    }
		    writer.EndObject();
	    }
    }
}
