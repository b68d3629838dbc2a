using System.Collections;
namespace ChartDirector {
/// <summary>
/// Represent a layer in the pyramid chart. A PyramidLayer object can be obtained by calling the
/// PyramidChart::addLayer method.
/// </summary>
[System.Runtime.InteropServices.ComVisible(true)]
public class PyramidLayer {
	private PyramidChart chart;
	// The index of the data set in the chart
	private int dataSetIndex;
	// The value of the pyramid layer.
	internal double layerValue;
	// The name of the layer
	internal string name;
	// The head and tail sections
	internal ChartDirector.Internal.PyramidSection headSection;
	internal ChartDirector.Internal.PyramidSection tailSection;
	// The number of section groups in this layer
	internal int sectionCount;
	// The gap between layers
	private double layerGap;
	//
	// Border Parameters
	//
	private int borderColor;
	private int borderWidth;
	private int layerColor;
	//
	// Join Line Parameters
	//
	private int joinLineColor;
	private int joinLineWidth;
	private int pyramidGap;
	private int pyramidMargin;
	private int textGap;
	// The three label texts
	internal ChartDirector.Internal.LabelTextBox centerLabel;
	internal ChartDirector.Internal.LabelTextBox leftLabel;
	internal ChartDirector.Internal.LabelTextBox rightLabel;
	// The sections
	internal System.Collections.ArrayList sections = new System.Collections.ArrayList();
	//
	// Constructor
	//
	internal PyramidLayer(PyramidChart chart, int dataSetIndex, double layerValue, string name)
	{
		this.chart = chart;
		this.dataSetIndex = dataSetIndex;
		this.layerValue = layerValue;
		this.name = name;

		layerGap = Chart.NoValue;
		// Each layer gets its own default color alias, offset by its data set index.
		layerColor = unchecked((int)0xffff0008) + dataSetIndex;
		borderColor = -1;
		borderWidth = -1;
		joinLineColor = -1;
		joinLineWidth = -1;
		// -0x7fffffff marks "unset"; the getters treat any value at or below -9999 as unset and
		// use the chart default.
		pyramidGap = -0x7fffffff;
		pyramidMargin = -0x7fffffff;
		textGap = -0x7fffffff;
		headSection = null;
		tailSection = null;
		sectionCount = 1;

		centerLabel = new ChartDirector.Internal.LabelTextBox(chart.context, chart.defaultCenterLabel, new ChartDirector.Internal.LabelCallback(this.defaultLabel), null);
		leftLabel = new ChartDirector.Internal.LabelTextBox(chart.context, chart.defaultLeftLabel, new ChartDirector.Internal.LabelCallback(this.defaultLabel), null);
		rightLabel = new ChartDirector.Internal.LabelTextBox(chart.context, chart.defaultRightLabel, new ChartDirector.Internal.LabelCallback(this.defaultLabel), null);
	}
	internal void refreshLabels() {
		centerLabel.Refresh();
		leftLabel.Refresh();
		rightLabel.Refresh();
	}
	//
	// Paint the layer
	//
	internal void drawLayers(ChartDirector.Internal.Projection projection, DrawArea drawArea, bool inverted, bool skipLabel) {
		// Use the layer color as the main color
		drawArea.SetPaletteEntry(getFillColor(), unchecked((int)0xffff0007));

		// The border width
		int n = getLayerBorderWidth();

		// The border color
		int lineColor = drawArea.getARGBColor(getLayerBorderColor());

		// check if there is a border (width > 0 and not transparent color)
		bool hasBorder = (n > 0) && (lineColor != unchecked((int)0xff000000));

		// create a path to accumulate the borders of sections
		ChartDirector.Internal.LinePath borderPath = hasBorder ? new ChartDirector.Internal.LinePath() : null;

		// The first section to draw depends on direction
		ChartDirector.Internal.PyramidSection f = inverted ? tailSection : headSection;

		// The head or tail section, if any, is drawn before the groups for the first end and after
		// them for the other.
		if ((f != null) && hasShadow(f, skipLabel)) {
			f.Draw(projection, drawArea);
			if (hasBorder) {
				// draw the border of the section
				borderPath.Reset();
				f.AddOutline(borderPath, projection);
				// Borders are drawn after each group's bodies so later groups' fills cannot cover
				// earlier outlines.
				borderPath.Draw(drawArea, 0, 0, lineColor, n, 0.0, false, n == 2);
			}
		}

		for (int i = 0; i < sectionCount; ++i) {
			// Non-inverted drawing walks the groups from last to first.
			int direction = inverted ? i : (sectionCount - i - 1);

			// Sections are split evenly by integer division: 10 sections in 3 groups give slices
			// 0-3, 3-6 and 6-10.
			int startSlice = (direction * sections.Count) / sectionCount;
			int endSlice = ((direction + 1) * sections.Count) / sectionCount;

			// draw each section in the group
			for (int j = startSlice; j < endSlice; ++j) {
				ChartDirector.Internal.PyramidSection slicePainter = (ChartDirector.Internal.PyramidSection)sections[j];
				if (hasShadow(slicePainter, skipLabel))
					slicePainter.Draw(projection, drawArea);
			}

			if (hasBorder) {
				// draw the borders of all sections in the group
				borderPath.Reset();
				for (int j = startSlice; j < endSlice; ++j) {
					ChartDirector.Internal.PyramidSection slicePainter = (ChartDirector.Internal.PyramidSection)sections[j];
					if (hasShadow(slicePainter, skipLabel))
						slicePainter.AddOutline(borderPath, projection);
				}
				borderPath.Draw(drawArea, 0, 0, lineColor, n, 0.0, false, n == 2);
			}
		}

		// The last section to draw depends on direction
		f = inverted ? headSection : tailSection;

		if ((f != null) && hasShadow(f, skipLabel)) {
			f.Draw(projection, drawArea);
			if (hasBorder) {
				// draw the border of the section
				borderPath.Reset();
				f.AddOutline(borderPath, projection);
				borderPath.Draw(drawArea, 0, 0, lineColor, n, 0.0, false, n == 2);
			}
		}
	}
	private bool hasShadow(ChartDirector.Internal.PyramidSection object1, bool skipLabel) {
		// Normal passes draw bodies; label passes draw only overlays.
		if (!skipLabel && object1.HasBody())
			return true;
		return skipLabel ? object1.HasOverlay() : false;
	}
	//
	// Set the layer center label format
	//
	public virtual TextBox setCenterLabel(string template, string font, double fontSize
		, int fontColor) {
		// "{skip}" and other sentinel values leave the setting unchanged. The comparison is by
		// reference, so it only matches an identical string instance such as the literal.
		if ("{skip}" != template)
			centerLabel.setText(template);
		if ((null != font) && ("{skip}" != font))
			centerLabel.setFontStyle(font);
		// A negative size or NoValue leaves the font size unchanged.
		if ((fontSize >= 0.0F) && ((double)Chart.NoValue != fontSize))
			centerLabel.setFontSize(fontSize);
		if (-1 != fontColor)
			centerLabel.setFontColor(fontColor);
		return centerLabel;
	}
	public virtual TextBox setCenterLabel(string template, string font, double fontSize) { return setCenterLabel(template, font, fontSize, -1); }
	public virtual TextBox setCenterLabel(string template, string font) { return setCenterLabel(template, font, -1, -1); }
	public virtual TextBox setCenterLabel(string template) { return setCenterLabel(template, null, -1, -1); }
	public virtual TextBox setCenterLabel() { return setCenterLabel("{skip}", null, -1, -1); }

	//
	// Set the layer right label format
	//
	public virtual TextBox setRightLabel(string template, string font, double fontSize
		, int fontColor) {
		if ("{skip}" != template)
			rightLabel.setText(template);
		if ((null != font) && ("{skip}" != font))
			rightLabel.setFontStyle(font);
		if ((fontSize >= 0.0F) && ((double)Chart.NoValue != fontSize))
			rightLabel.setFontSize(fontSize);
		if (-1 != fontColor)
			rightLabel.setFontColor(fontColor);
		return rightLabel;
	}
	public virtual TextBox setRightLabel(string template, string font, double fontSize) { return setRightLabel(template, font, fontSize, -1); }
	public virtual TextBox setRightLabel(string template, string font) { return setRightLabel(template, font, -1, -1); }
	public virtual TextBox setRightLabel(string template) { return setRightLabel(template, null, -1, -1); }
	public virtual TextBox setRightLabel() { return setRightLabel("{skip}", null, -1, -1); }

	//
	// Set the layer left label format
	//
	public virtual TextBox setLeftLabel(string template, string font, double fontSize
		, int fontColor) {
		if ("{skip}" != template)
			leftLabel.setText(template);
		if ((null != font) && ("{skip}" != font))
			leftLabel.setFontStyle(font);
		if ((fontSize >= 0.0F) && ((double)Chart.NoValue != fontSize))
			leftLabel.setFontSize(fontSize);
		if (-1 != fontColor)
			leftLabel.setFontColor(fontColor);
		return leftLabel;
	}
	public virtual TextBox setLeftLabel(string template, string font, double fontSize) { return setLeftLabel(template, font, fontSize, -1); }
	public virtual TextBox setLeftLabel(string template, string font) { return setLeftLabel(template, font, -1, -1); }
	public virtual TextBox setLeftLabel(string template) { return setLeftLabel(template, null, -1, -1); }
	public virtual TextBox setLeftLabel() { return setLeftLabel("{skip}", null, -1, -1); }

	//
	// Set the layer color
	//
	public virtual void setColor(int color)
	{
		if (-1 != color)
			layerColor = color;
	}

	//
	// Set the join line color and width
	//
	public virtual void setJoinLine(int color, int width)
	{
		if (-1 != color)
			joinLineColor = color;
		if (0 <= width)
			joinLineWidth = width;
	}
	public virtual void setJoinLine(int color) { setJoinLine(color, -1); }

	//
	// Set the join line gaps
	//
	public virtual void setJoinLineGap(int pyramidGap, int pyramidMargin, int textGap)
	{
		if (pyramidGap != -0x7fffffff)
			this.pyramidGap = pyramidGap;
		if (pyramidMargin != -0x7fffffff)
			this.pyramidMargin = pyramidMargin;
		if (textGap != -0x7fffffff)
			this.textGap = textGap;
	}
	public virtual void setJoinLineGap(int pyramidGap, int pyramidMargin) { setJoinLineGap(pyramidGap, pyramidMargin, -0x7fffffff); }
	public virtual void setJoinLineGap(int pyramidGap) { setJoinLineGap(pyramidGap, -0x7fffffff, -0x7fffffff); }

	public virtual void setLayerGap(double layerGap) {
		// NoValue resets to the chart default; other values are clamped to at least 0.
		if (layerGap != Chart.NoValue)
			layerGap = System.Math.Max(0.0F, layerGap);
		this.layerGap = layerGap;
	}

	//
	// Set the border color
	//
	public virtual void setLayerBorder(int color, int width)
	{
		if (-1 != color)
			borderColor = color;
		if (0 <= width)
			borderWidth = width;
	}
	public virtual void setLayerBorder(int color) { setLayerBorder(color, -1); }

	//
	// Get the color for the layer
	//
	internal int getFillColor() {
		return layerColor;
	}
	//
	// Get the border color for the layer
	//
	internal int getLayerBorderColor() {
		return (borderColor != -1) ? borderColor : chart.sliceBorderColor;
	}
	//
	// Get the join line color
	//
	internal int getJoinLineColor()
	{
		return (joinLineColor != -1) ? joinLineColor : chart.joinLineColor;
	}
	//
	// Get the join line width
	//
	internal int getJoinLineWidth()
	{
		return (0 <= joinLineWidth) ? joinLineWidth : chart.joinLineWidth;
	}
	//
	// Get the pyramid gap
	//
	internal int getJoinLineGap() {
		// Values at or below -9999 count as unset, so the -0x7fffffff sentinel defers to the
		// chart.
		return (pyramidGap > -9999) ? pyramidGap : chart.pyramidGap;
	}
	//
	// Get the pyramid margin
	//
	internal int getPyramidMargin() {
		return (pyramidMargin > -9999) ? pyramidMargin : chart.pyramidMargin;
	}
	//
	// Get the text gap
	//
	internal int getTextGap() {
		return (textGap > -9999) ? textGap : chart.textGap;
	}
	//
	// Get the layer gap for this layer
	internal double getLayerGap() {
		return (layerGap != Chart.NoValue) ? layerGap : chart.layerGap;
	}
	//
	// Get the border width for the layer
	//
	internal int getLayerBorderWidth() {
		return (borderWidth != -1) ? borderWidth : chart.sliceBorderWidth;
	}
	//
	// Default label
	//
	private string defaultLabel(string formatTemplate, object arg) {
		// All label templates are formatted against item 0 of this layer's data set.
		return chart.formatValue(dataSetIndex, formatTemplate, 0);
	}
}
}
