namespace ChartDirector
{
	using System;

	/// <summary>
	/// This class represents the XY Chart object.
	/// </summary>
	[global::System.Runtime.InteropServices.ComVisible(true)]
	public class XYChart : BaseChart
	{
		//
		// XYChart constructors
		//
		public XYChart(int width, int height, int bgColor, int edgeColor, int raisedEffect) 
		{
			// Start with no trimming, so filterData passes arrays through until setTrimData is
			// called.
			dataStartIndex = 0;
			dataLen = int.MaxValue;
			// The plot area must exist before setSize and setBackground, since later calls on this
			// chart forward to it.
			plotArea = new PlotArea(this, drawArea, valueFormatter);
			setSize(width, height);
			setBackground(bgColor, edgeColor, raisedEffect);
		}

		/// <summary>
		/// The shorter constructors pass fixed default colors and raisedEffect 0 down to the full
		/// constructor.
		/// </summary>
		public XYChart(int width, int height, int bgColor, int edgeColor) : 
			this(width, height, bgColor, edgeColor, 0)
		{}

		public XYChart(int width, int height, int bgColor) : 
			this(width, height, bgColor, -16777216, 0) 
		{}

		public XYChart(int width, int height) : 
			this(width, height, -65536, -16777216, 0) 
		{}

		/// <super> BaseChart.getProperty </super>
		internal override double getProperty(int propertyId)
		{
			//
			// XY charts support the following properties
			//
			if ((propertyId & 0xffffff00L) == 0x200)
				return plotArea.EdgeCoordinate(propertyId);
			else
				return base.getProperty(propertyId);
		}

		//
		// Methods for adding drawing components
		//

		private PlotArea plotArea;
		private int dataStartIndex;
		private int dataLen;

		/// <summary>
		/// Adds a new axis to the chart.
		/// </summary>
		/// <param name="align">The alignment of the axis, which is one of "Left",
		/// "Top", "Right" or "Bottom".</param>
		/// <param name="offset">The offset of the axis from the plot area.</param>
		/// <returns>The axis object created, or null for an unsupported alignment.</returns>
		public virtual Axis addAxis(int align, int offset) 
		{
			// Only the alignments 2, 4, 6 and 8 create an axis. Any other value returns null
			// without touching the plot area.
			switch (align) 
			{
			case 4:
			case 6:
			case 8:
			case 2: {
				Axis ret = plotArea.AddAxis();
				ret.SetDirection(align);
				switch (align) {
				case 2:     // Bottom axis
					// The offset moves the axis away from the plot area. Left and top use negative
					// offsets because coordinates grow to the right and downward.
					ret.setOffset(0, offset);
					break;
				case 4:     // Left axis
					ret.setOffset(-offset, 0);
					break;
				case 6:     // Right axis
					ret.setOffset(offset, 0);
					break;
				case 8:     // Top axis
					ret.setOffset(0, -offset);
					break;
				default:
					break;
				}
				return ret;
			}
			default:
				return null;
			}
		}

		/// <summary>
		/// Gets the default Y-axis object.
		/// </summary>
		/// <returns>The default Y-axis object</returns>
		public virtual Axis yAxis() 
		{
			return plotArea.PrimaryXAxis();
		}

		/// <summary>
		/// Gets the second Y-axis object.
		/// </summary>
		/// <returns>The second Y-axis object.</returns>
		public virtual Axis yAxis2() 
		{
			return plotArea.SecondaryXAxis();
		}

		/// <summary>
		/// <para>Synchronizes the second Y-axis object with the default axis object using
		/// a linear transformation.</para>
		/// </summary>
		/// <param name="slope">The slope of the transformation.
		/// 1 as default.</param>
		/// <param name="intercept">The intercept of the transformation.
		/// 0 as default.</param>
		public virtual void syncYAxis(double slope, double intercept) 
		{
			yAxis2().syncAxis(yAxis(), slope, intercept);
		}

		public virtual void syncYAxis(double slope) 
		{
			syncYAxis(slope, 0);
		}

		public virtual void syncYAxis() 
		{
			syncYAxis(1.0, 0.0);
		}

		/// <summary>
		/// Sets whether the default Y axis should be located on the right side
		/// of the plot area.
		/// </summary>
		/// <param name="b">True to have the default Y axis on the right,
		/// rather than the left.</param>
		public virtual void setYAxisOnRight(bool b) 
		{
			plotArea.SetReverseX(b);
		}

		public virtual void setYAxisOnRight() 
		{
			setYAxisOnRight(true);
		}

		/// <summary>
		/// Gets the default X-axis object.
		/// </summary>
		/// <returns>The default X-axis object.</returns>
		public virtual Axis xAxis() 
		{
			return plotArea.PrimaryYAxis();
		}


		/// <summary>
		/// Gets the second X-axis object.
		/// </summary>
		/// <returns>The second X-axis object.</returns>
		public virtual Axis xAxis2() 
		{
			return plotArea.SecondaryYAxis();
		}

		/// <summary>
		/// <para>Sets whether the default X axis should be on top of the plot area.</para>
		/// </summary>
		/// <param name="b">True to have the default X axis at the top, rather
		/// than the bottom.</param>
		public virtual void setXAxisOnTop(bool b) 
		{
			plotArea.SetReverseY(b);
		}

		public virtual void setXAxisOnTop() 
		{
			setXAxisOnTop(true);
		}

		/// <summary>
		/// Sets whether to swap the x and y axes. Effectively, this draws the
		/// chart on its side.
		/// </summary>
		/// <param name="b">True to swap the x and y axes, false otherwise.</param>
		public virtual void swapXY(bool b) 
		{
			plotArea.SetSwapXY(b);
		}

		public virtual void swapXY() 
		{
			swapXY(true);
		}

		/// <summary>
		/// <para>Sets if axes should cross at the origin.</para>
		/// </summary>
		/// <param name="originMode">Whether and how the axes should cross at the origin.</param>
		/// <param name="symmetryMode">Whether the axes should be symmetrical.</param>
		public virtual void setAxisAtOrigin(int originMode, int symmetryMode) 
		{
			plotArea.SetAxisModes(originMode, symmetryMode);
		}
    
		public virtual void setAxisAtOrigin(int originMode) 
		{
			setAxisAtOrigin(originMode, 0);
		}
    
		public virtual void setAxisAtOrigin() 
		{
			setAxisAtOrigin(3, 0);
		}

		/// <summary>
		/// Gets the x-coordinate of a given data value.
		/// </summary>
		/// <param name="v">The data value</param>
		/// <returns>The corresponding x-coordinate</returns>
		public virtual int getXCoor(double v) 
		{
			// The no-value marker 1.7e+308 maps to -2147483647, not a real pixel, so callers can
			// detect it. Other values are rounded half up, so 10.5 becomes 11.
			return v == 1.7e+308 ? -2147483647 : 
				(int)ChartDirector.Internal.NumericUtil.RoundHalfUp(XValueToCoor(v));
		}

		/// <summary>
		/// Gets the y-coordinate of a data value.
		/// </summary>
		/// <param name="v">The data value</param>
		/// <param name="yAxis">The y-axis scale the data value is associated with</param>
		/// <returns>The corresponding y-coordinate</returns>
		public virtual int getYCoor(double v, Axis yAxis) 
		{
			// Same no-value rule as getXCoor. A null axis is passed through to the plot area as it
			// stands.
			return v == 1.7e+308 ? -2147483647 : 
				(int)ChartDirector.Internal.NumericUtil.RoundHalfUp(YValueToCoor(v, yAxis));
		}

		public virtual int getYCoor(double v) 
		{
			return getYCoor(v, null);
		}

		/// <summary>
		/// Gets the x-axis data value at a given x-coordinate.
		/// </summary>
		/// <param name="xCoor">The x-coordinate</param>
		/// <returns>The corresponding data value</returns>
		public virtual double getXValue(int xCoor) 
		{
			return CoorToXValue(xCoor);
		}

		/// <summary>
		/// Gets the y-axis data value at a given y-coordinate.
		/// </summary>
		/// <param name="yCoor">The y-coordinate</param>
		/// <param name="yAxis">The y-axis scale</param>
		/// <returns>The corresponding data value</returns>
		public virtual double getYValue(int yCoor, Axis yAxis) 
		{
			return CoorToYValue(yCoor, yAxis);
		}

		public virtual double getYValue(int yCoor) 
		{
			return getYValue(yCoor, null);
		}

		internal double XValueToCoor(double value) 
		{
			return plotArea.DataXToPixel(value);
		}

		internal double YValueToCoor(double value, Axis axis) 
		{
			return plotArea.DataYToPixel(value, axis);
		}

		internal double CoorToXValue(double coor) 
		{
			return plotArea.ScaleValue(coor);
		}

		internal double CoorToYValue(double coor, Axis axis) 
		{
			return plotArea.ScaleValueOnAxis(coor, axis);
		}

		/// <summary>
		/// Creates a color that depends on the x-axis value and a threshold
		/// value.
		/// </summary>
		/// <param name="threshold">The threshold value to change the color.</param>
		/// <param name="belowColor">The color if the x value is below the threshold
		/// value.</param>
		/// <param name="aboveColor">The color if the x value is above the threshold
		/// value.</param>
		/// <returns>A dynamic color representing the color.</returns>
		public virtual int xZoneColor(double threshold, int belowColor,
			int aboveColor) 
		{
			return ComputeZoneColor((Layer) null, xAxis(), threshold, belowColor, aboveColor);
		}

		/// <summary>
		/// Creates a color that depends on the y-axis value and a threshold
		/// value.
		/// </summary>
		/// <param name="threshold">The threshold value to change the color.</param>
		/// <param name="belowColor">The color if the y value is below the threshold
		/// value.</param>
		/// <param name="aboveColor">The color if the y value is above the threshold
		/// value.</param>
		/// <param name="axis">The y-axis associated with this color, or null for the
		/// default y-axis.</param>
		/// <returns>A dynamic color representing the color.</returns>
		public virtual int yZoneColor(double threshold, int belowColor, int aboveColor, Axis axis) 
		{
			return ComputeZoneColor(null, axis != null ? axis : yAxis(),
				threshold, belowColor, aboveColor);
		}

		public virtual int yZoneColor(double threshold, int belowColor, int aboveColor) 
		{
			return yZoneColor(threshold, belowColor, aboveColor, null);
		}

		internal int ComputeZoneColor(Layer layer, Axis axis, double threshold, int belowColor, int aboveColor) 
		{
			ChartDirector.Internal.IZoneColorCallback ret = new ChartDirector.Internal.ZoneColorCallback(this, layer, axis, 
				threshold, belowColor, aboveColor);
			// The color is registered first so the returned id is valid. The extra recording step
			// runs only when e.recorder is set.
			int id = drawArea.dynamicColor(ret);
			if (drawArea.recorder != null)
				drawArea.recorder.AddZoneFill(id, this, layer, axis, 
					threshold, belowColor, aboveColor);
			return id;
		}

		//
		// Methods for configuring the plot area
		//

		/// <summary>
		/// <para>Configures the plot area.</para>
		/// </summary>
		/// <param name="x">The x coordinate of the left border of the plot area</param>
		/// <param name="y">The y coordinate of the top border of the plot area</param>
		/// <param name="width">The width of the plot area</param>
		/// <param name="height">The height of the plot area</param>
		/// <param name="bgColor">The background color</param>
		/// <param name="altBgColor">The alternate background color</param>
		/// <param name="edgeColor">The edge color</param>
		/// <param name="hGridColor">The color for horizontal grid lines</param>
		/// <param name="vGridColor">The color for vertical grid lines</param>
		public virtual PlotArea setPlotArea(int x, int y, int width, int height,
			int bgColor, int altBgColor, int edgeColor, int hGridColor,
			int vGridColor) 
		{
			plotArea.setPos(x, y, width, height);
			plotArea.setBackground(bgColor, altBgColor, edgeColor);
			plotArea.setGridColor(hGridColor, vGridColor);
			return plotArea;
		}

		public virtual PlotArea setPlotArea(int x, int y, int width, int height,
			int bgColor, int altBgColor, int edgeColor, int hGridColor) 
		{
			return setPlotArea(x, y, width, height, bgColor, altBgColor, edgeColor,
				hGridColor, -16777216);
		}

		public virtual PlotArea setPlotArea(int x, int y, int width, int height,
			int bgColor, int altBgColor, int edgeColor) 
		{
			return setPlotArea(x, y, width, height, bgColor, altBgColor, edgeColor,
				0xc0c0c0 /* silver */,
				-16777216);
		}

		public virtual PlotArea setPlotArea(int x, int y, int width, int height,
			int bgColor, int altBgColor) 
		{
			return setPlotArea(x, y, width, height, bgColor, altBgColor, -1,
				0xc0c0c0 /* silver */,
				-16777216);
		}

		public virtual PlotArea setPlotArea(int x, int y, int width, int height,
			int bgColor) 
		{
			return setPlotArea(x, y, width, height, bgColor, -1, -1,
				0xc0c0c0 /* silver */,
				-16777216);
		}

		public virtual PlotArea setPlotArea(int x, int y, int width, int height) 
		{
			return setPlotArea(x, y, width, height, -16777216, -1, -1,
				0xc0c0c0 /* silver */,
				-16777216);
		}

		/// <summary>
		/// Gets the PlotArea object used for the plot area.
		/// </summary>
		/// <returns>The PlotArea object representing the plot area.</returns>
		public virtual PlotArea getPlotArea() 
		{
			return plotArea;
		}

		/// <summary>
		/// Sets specified constraints on the plot area layout.
		/// </summary>
		/// <param name="leftX">The x-coordinate of the left side of the plot area.</param>
		/// <param name="topY">The y-coordinate of the top side of the plot area.</param>
		/// <param name="rightX">The x-coordinate of the right side of the plot area.</param>
		/// <param name="bottomY">The y-coordinate of the bottom side of the plot area.</param>
		/// <param name="minWidth">The minimum width of the plot area.</param>
		/// <param name="minHeight">The minimum height of the plot area.</param>
		public virtual void packPlotArea(int leftX, int topY, int rightX, int bottomY,
			int minWidth, int minHeight) 
		{
			plotArea.SetBounds(leftX, topY, rightX, bottomY, minWidth, minHeight);
		}

		public virtual void packPlotArea(int leftX, int topY, int rightX, int bottomY,
			int minWidth) 
		{
			packPlotArea(leftX, topY, rightX, bottomY, minWidth, 0);
		}
    
		public virtual void packPlotArea(int leftX, int topY, int rightX, int bottomY) 
		{
			packPlotArea(leftX, topY, rightX, bottomY, 0, 0);
		}

		/// <summary>
		/// Sets plot region clipping based on a plot area margin
		/// </summary>
		/// <param name="margin">The plot area margin</param>
		public virtual void setClipping(int margin) 
		{
			plotArea.SetClipMargin(margin);
		}
    
		public virtual void setClipping() 
		{
			setClipping(0);
		}
    
		/// <summary>
		/// <para>Sets how much of the data to use.</para>
		/// </summary>
		/// <param name="startPos">The index of the first data point to be used</param>
		/// <param name="len">The length of the data to be used</param>
		public virtual void setTrimData(int startPos, int len) 
		{
			// Negative arguments clamp to zero. A zero length makes every later filterData call
			// return null.
			dataStartIndex = (int) System.Math.Max(0, startPos);
			// The default length is int.MaxValue, which means "to the end". The Min in filterData
			// keeps it from ever being used as a real count.
			dataLen = (int) System.Math.Max(0, len);
		}
    
		public virtual void setTrimData(int startPos) 
		{
			// Only the start index is set here. The length is int.MaxValue, so data runs to the
			// end.
			setTrimData(startPos, int.MaxValue);
		}
    
		/// <super> BaseChart.filterData </super>
		internal override double [] filterData(double [] data) 
		{
			if (data == null) return null;
			// Clamp the requested length to what remains after the start index. Example: 10
			// points, start 3, length 20 gives Min(7, 20) = 7.
			int dataLen = (int) System.Math.Min(data.Length - dataStartIndex, this.dataLen);
			// A start index at or past the end leaves nothing to draw, so the result is null
			// rather than an empty array. A zero trim length does the same.
			if (dataLen <= 0) return null;
			// With no trimming in effect the caller's own array is returned, not a copy. Changes
			// the caller makes to it later are seen by the layer.
			if (dataLen == data.Length) return data;
			double [] ret = new double [dataLen];
			// The copy starts at dataStartIndex. It is in range because dataLen is positive here,
			// so the start is below data.Length.
			System.Array.Copy(data, dataStartIndex, ret, 0, dataLen);
			return ret;
		}

		/// <super> BaseChart.filterData </super>
		internal override string [] filterData(string [] data) 
		{
			if (data == null) return null;
			// Same trimming rule as the double overload, applied to labels so they stay aligned
			// with the trimmed values.
			int dataLen = (int) System.Math.Min(data.Length - dataStartIndex, this.dataLen);
			if (dataLen <= 0) return null;
			// An untrimmed label array is returned as is, without copying.
			if (dataLen == data.Length) return data;
			string [] ret = new string [dataLen];
			System.Array.Copy(data, dataStartIndex, ret, 0, dataLen);
			return ret;
		}
    
		internal Layer RegisterLayer(Layer layer) 
		{
			return plotArea.AddLayer(layer);
		}

		/// <summary>
		/// <para>Creates a bar layer.</para>
		/// 
		/// <para>A bar layer is a series of data points represented by bars.</para>
		/// </summary>
		/// <param name="data">An array of data points representing the bar lengths of
		/// each bar</param>
		/// <param name="color">The color of the bars</param>
		/// <param name="name">The name of the bars when drawing legend keys</param>
		/// <param name="depth">The 3D depth of the bars</param>
		/// <returns>A BarLayer object representing the bar layer</returns>
		public virtual BarLayer addBarLayer(double [] data, int color, string name,
			int depth) 
		{
			BarLayer ret = addBarLayer(0, depth);
			ret.addDataSet(data, color, name);
			return ret;
		}

		public virtual BarLayer addBarLayer(double [] data, int color, string name) 
		{
			return addBarLayer(data, color, name, 0);
		}
    
		public virtual BarLayer addBarLayer(double [] data, int color) 
		{
			return addBarLayer(data, color, null, 0);
		}
    
		public virtual BarLayer addBarLayer(double [] data) 
		{
			return addBarLayer(data, -1, null, 0);
		}

		/// <summary>
		/// <para>Creates a bar layer with different colors for each bar.</para>
		/// 
		/// <para>A bar layer is a series of data points represented by bars.</para>
		/// </summary>
		/// <param name="data">An array of data points representing the bar lengths of
		/// each bar</param>
		/// <param name="colors">An array of colors, in which each color is for the
		/// corresponding data point and its associated bar.</param>
		/// <param name="names">An array of names, in which each name is for the
		/// corresponding data point and its associated bar.</param>
		/// <param name="depth">The 3D depth of the bars</param>
		/// <returns>A BarLayer object representing the bar layer</returns>
		public virtual BarLayer addBarLayer(double [] data, int [] colors, string [] names,
			int depth) 
		{
			BarLayer ret = addBarLayer(0, depth);
			if (data != null) 
			{
				//
				// Create a data array with all values set to NoValue, except for the
				// current data value.
				//
				double [] data2 = new double [data.Length];
				int i;
				for (i = 0; i < data2.Length; ++i)
					data2[i] = 1.7e+308;
            
				for (i = 0; i < data.Length; ++i)
				{
					data2[i] = data[i];
					int c = -1;
					// Missing or short color and name arrays fall back to -1 and null for the
					// points they don't cover.
					if ((null != colors) && (i < colors.Length))
						c = colors[i];
					string n = (null != names) ? ((i < names.Length) ? names[i] : null)
						: null;
                
					// Layer code outside this view may keep the array passed here, and data2 is
					// reused on each pass.
					ret.addDataSet(data2, c, n);
                
					//
					// Clear the current data point before creating the data set for
					// the next bar.
					//
					data2[i] = 1.7e+308;
				}
			}
        
			return ret;
		}
    
		public virtual BarLayer addBarLayer(double [] data, int [] colors, string [] names) 
		{
			return addBarLayer(data, colors, names, 0);
		}
    
		public virtual BarLayer addBarLayer(double [] data, int [] colors) 
		{
			return addBarLayer(data, colors, null, 0);
		}
    
		public virtual BarLayer addBarLayer3(double [] data, int [] colors, string [] names,
			int depth) 
		{
			return addBarLayer(data, colors, names, depth);
		}

		public virtual BarLayer addBarLayer3(double [] data, int [] colors, string [] names) 
		{
			return addBarLayer(data, colors, names);
		}
    
		public virtual BarLayer addBarLayer3(double [] data, int [] colors) 
		{
			return addBarLayer(data, colors);
		}
    
		public virtual BarLayer addBarLayer3(double [] data) 
		{
			return addBarLayer(data, (int []) null);
		}
    
		/// <summary>
		/// <para>Creates an empty bar layer.</para>
		/// 
		/// <para>A bar layer is a series of data points represented by bars.</para>
		/// </summary>
		/// <param name="dataCombineMethod">How data from different data sets stack up
		/// together.</param>
		/// <param name="depth">The 3D depth of the bars</param>
		/// <returns>A BarLayer object representing the empty bar layer</returns>
		/// <remarks>You need to call its "addDataSet" methods to add data to the bar
		/// to initialize it.</remarks>
		public virtual BarLayer addBarLayer(int dataCombineMethod, int depth) 
		{
			BarLayer ret = new BarLayer();
			InitLayer(ret, dataCombineMethod, depth);
			// An axis whose x() is -1 gets the indent turned on here. Any other value is left as
			// it stands.
			if (xAxis().GetIndent() == -1) {
				xAxis().setIndent(true);
			}
			return ret;
		}
    
		public virtual BarLayer addBarLayer(int dataCombineMethod) 
		{
			return addBarLayer(dataCombineMethod, 0);
		}
    
		public virtual BarLayer addBarLayer() 
		{
			return addBarLayer(3, 0);
		}
    
		public virtual BarLayer addBarLayer2(int dataCombineMethod, int depth) 
		{
			return addBarLayer(dataCombineMethod, depth);
		}

		public virtual BarLayer addBarLayer2(int dataCombineMethod) 
		{
			return addBarLayer(dataCombineMethod);
		}
    
		public virtual BarLayer addBarLayer2() 
		{
			return addBarLayer();
		}

		/// <summary>
		/// <para>Creates a line layer.</para>
		/// 
		/// <para>A line layer is a series of data points joined by straight line
		/// segments.</para>
		/// </summary>
		/// <param name="data">An array of data points</param>
		/// <param name="color">The color of the line</param>
		/// <param name="name">The name of the line when drawing legend keys</param>
		/// <param name="depth">The 3D depth of the line</param>
		/// <returns>A LineLayer object representing the line layer</returns>
		public virtual LineLayer addLineLayer(double [] data, int color, string name,
			int depth) 
		{
			LineLayer ret = addLineLayer(0, depth);
			ret.addDataSet(data, color, name);
			return ret;
		}

		public virtual LineLayer addLineLayer(double [] data, int color, string name) 
		{
			return addLineLayer(data, color, name, 0);
		}
    
		public virtual LineLayer addLineLayer(double [] data, int color) 
		{
			return addLineLayer(data, color, null, 0);
		}
    
		public virtual LineLayer addLineLayer(double [] data) 
		{
			return addLineLayer(data, -1, null, 0);
		}
    
		/// <summary>
		/// <para>Creates an empty line layer.</para>
		/// 
		/// <para>A line layer is a series of data points joined by straight line
		/// segments.</para>
		/// </summary>
		/// <param name="dataCombineMethod">How data from different data sets stack up
		/// together.</param>
		/// <param name="depth">The 3D depth of the line</param>
		/// <returns>A LineLayer object representing the line layer</returns>
		/// <remarks>You need to call its "addDataSet" methods to add data to the layer
		/// to initialize it.</remarks>
		public virtual LineLayer addLineLayer(int dataCombineMethod, int depth) 
		{
			LineLayer ret = new LineLayer();
			InitLayer(ret, dataCombineMethod, depth);
			return ret;
		}

		internal void InitLayer(Layer layer, int dataCombineMethod, int depth) 
		{
			RegisterLayer(layer);
			layer.setDataCombineMethod(dataCombineMethod);
			layer.set3D(depth);
		}

		public virtual LineLayer addLineLayer(int dataCombineMethod) 
		{
			return addLineLayer(dataCombineMethod, 0);
		}
    
		public virtual LineLayer addLineLayer() 
		{
			return addLineLayer(0, 0);
		}
    
		public virtual LineLayer addLineLayer2(int dataCombineMethod, int depth) 
		{
			return addLineLayer(dataCombineMethod, depth);
		}
    
		public virtual LineLayer addLineLayer2(int dataCombineMethod) 
		{
			return addLineLayer(dataCombineMethod);
		}
    
		public virtual LineLayer addLineLayer2() 
		{
			return addLineLayer();
		}
    
		/// <summary>
		/// <para>Creates an area layer.</para>
		/// 
		/// <para>An area layer is a series of data points joined by straight line
		/// segments, with the area below the line filled with a color.</para>
		/// </summary>
		/// <param name="data">An array of data points</param>
		/// <param name="color">The color of the line and area fill</param>
		/// <param name="name">The name of the area when drawing legend keys</param>
		/// <param name="depth">The 3D depth of the area</param>
		/// <returns>An AreaLayer object representing the area layer</returns>
		public virtual AreaLayer addAreaLayer(double [] data, int color, string name,
			int depth) 
		{
			AreaLayer ret = addAreaLayer(0, depth);
			ret.addDataSet(data, color, name);
			return ret;
		}
    
		public virtual AreaLayer addAreaLayer(double [] data, int color, string name) 
		{
			return addAreaLayer(data, color, name, 0);
		}
    
		public virtual AreaLayer addAreaLayer(double [] data, int color) 
		{
			return addAreaLayer(data, color, null, 0);
		}
    
		public virtual AreaLayer addAreaLayer(double [] data) 
		{
			return addAreaLayer(data, -1, null, 0);
		}
    
		/// <summary>
		/// <para>Creates an empty area layer.</para>
		/// 
		/// <para>An area layer is a series of data points joined by straight line
		/// segments, with the area below the line filled with a color.</para>
		/// </summary>
		/// <param name="dataCombineMethod">How data from different data sets stack up
		/// together.</param>
		/// <param name="depth">The 3D depth of the area</param>
		/// <returns>An AreaLayer object representing the area layer</returns>
		/// <remarks>You need to call its "addDataSet" methods to add data to the
		/// area to initialize it.</remarks>
		public virtual AreaLayer addAreaLayer(int dataCombineMethod, int depth) 
		{
			AreaLayer ret = new AreaLayer();
			InitLayer(ret, dataCombineMethod, depth);
			return ret;
		}
    
		public virtual AreaLayer addAreaLayer(int dataCombineMethod) 
		{
			return addAreaLayer(dataCombineMethod, 0);
		}
    
		public virtual AreaLayer addAreaLayer() 
		{
			return addAreaLayer(1, 0);
		}
    
		public virtual AreaLayer addAreaLayer2(int dataCombineMethod, int depth) 
		{
			return addAreaLayer(dataCombineMethod, depth);
		}

		public virtual AreaLayer addAreaLayer2(int dataCombineMethod) 
		{
			return addAreaLayer(dataCombineMethod);
		}
    
		public virtual AreaLayer addAreaLayer2() 
		{
			return addAreaLayer();
		}

		/// <summary>
		/// Creates an empty <c>HLOCLayer</c>. Since it is a layer without any data, you
		/// will then need to call the <c>addDataSet</c> method 4 times to set its
		/// data.
		/// </summary>
		/// <returns>An <c>HLOCLayer</c> object representing the
		/// <c>HLOCLayer</c> created.</returns>
		public virtual HLOCLayer addHLOCLayer() 
		{
			HLOCLayer ret = new HLOCLayer();
			InitBoxLayer(ret);
			// Created without data, so the four data sets must be added by the caller in high,
			// low, open, close order.
			plotArea.SetAxisMode(3);
			return ret;
		}    

		public virtual HLOCLayer addHLOCLayer2() 
		{
			return addHLOCLayer();
		}

		/// <summary>
		/// <para>Creates an <c>HLOCLayer</c> object.</para>
		/// </summary>
		/// <param name="highData">An array of data points representing the high values.</param>
		/// <param name="lowData">An array of data points representing the low values.</param>
		/// <param name="openData">An array of data points representing the open values.</param>
		/// <param name="closeData">An array of data points representing the close
		/// values.</param>
		/// <param name="upColor">The color used for rising values.</param>
		/// <param name="downColor">The color used for falling values.</param>
		/// <param name="colorMode">The coloring mode.</param>
		/// <param name="leadValue">The threshold value used by the coloring mode.</param>
		/// <returns>An <c>HLOCLayer</c> object representing the
		/// <c>HLOCLayer</c> created.</returns>
		public virtual HLOCLayer addHLOCLayer(double [] highData, double [] lowData,
			double [] openData, double [] closeData, int upColor, int downColor,
			int colorMode, double leadValue) 
		{

			//
			// Automatically detect color mode if it is not specified
			//
			if (colorMode == -1)
				colorMode = (downColor != -1) ? 2
					: 0;

			//
			// Down color defaults to up color if it is not specified
			//
			downColor = (downColor != -1) ? downColor : upColor;

			HLOCLayer ret = new HLOCLayer();
			// The data sets are added in the order high, low, open, close. Box layers rely on this
			// position order.
			AddBoxData(ret, highData, lowData, openData, closeData, upColor);

			//
			// Handle colorMode
			//
			if (colorMode != 0)
				ret.setColorMethod(colorMode, upColor, downColor, leadValue);
        
			plotArea.SetAxisMode(3);
			return ret;
		}
		
		public virtual HLOCLayer addHLOCLayer(double [] highData, double [] lowData,
			double [] openData, double [] closeData, int upColor, int downColor,
			int colorMode) 
		{
			return addHLOCLayer(highData, lowData, openData, closeData, upColor, downColor,
				colorMode, -1.7e+308);
		}
		
		public virtual HLOCLayer addHLOCLayer(double [] highData, double [] lowData,
			double [] openData, double [] closeData, int upColor, int downColor) 
		{
			return addHLOCLayer(highData, lowData, openData, closeData, upColor, downColor,
				-1, -1.7e+308);
		}
		
		public virtual HLOCLayer addHLOCLayer(double [] highData, double [] lowData,
			double [] openData, double [] closeData, int color) 
		{
			return addHLOCLayer(highData, lowData, openData, closeData, color, -1,
				-1, -1.7e+308);
		}
		
		public virtual HLOCLayer addHLOCLayer(double [] highData, double [] lowData,
			double [] openData, double [] closeData) 
		{
			return addHLOCLayer(highData, lowData, openData, closeData,
				-1);
		}
		
		public virtual HLOCLayer addHLOCLayer(double [] highData, double [] lowData,
			double [] openData) 
		{
			return addHLOCLayer(highData, lowData, openData, null,
				-1);
		}
		
		public virtual HLOCLayer addHLOCLayer(double [] highData, double [] lowData) 
		{
			return addHLOCLayer(highData, lowData, null, null,
				-1);
		}
		
		public virtual HLOCLayer addHLOCLayer3(double [] highData, double [] lowData,
			double [] openData, double [] closeData, int upColor, int downColor,
			int colorMode, double leadValue) 
		{
			return addHLOCLayer(highData, lowData, openData, closeData, upColor, downColor,
				colorMode, leadValue);
		}
		
		public virtual HLOCLayer addHLOCLayer3(double [] highData, double [] lowData,
			double [] openData, double [] closeData, int upColor, int downColor,
			int colorMode) 
		{
			return addHLOCLayer(highData, lowData, openData, closeData, upColor, downColor,
				colorMode);
		}
		
		public virtual HLOCLayer addHLOCLayer3(double [] highData, double [] lowData,
			double [] openData, double [] closeData, int upColor, int downColor) 
		{
			return addHLOCLayer(highData, lowData, openData, closeData, upColor, downColor);
		}

		private void InitBoxLayer(BaseBoxLayer layer) 
		{
			InitLayer(layer, 0, 0);
			if (xAxis().GetIndent() == -1) {
				xAxis().setIndent(true);
			}
		}

		private void AddBoxData(BaseBoxLayer layer, double [] data1, double [] data2, double [] data3, double [] data4, int color) 
		{
			InitBoxLayer(layer);
			layer.addDataSet(data1, color);
			layer.addDataSet(data2, color);
			layer.addDataSet(data3, color);
			layer.addDataSet(data4, color);
		}

		public virtual CandleStickLayer addCandleStickLayer(double [] highData, double [] lowData,
			double [] openData, double [] closeData, int riseColor, int fallColor, int edgeColor) 
		{
			CandleStickLayer ret = new CandleStickLayer();
			// The data sets are added with color -1. The rise and fall colors are then set on data
			// sets 0 and 1, so AddBoxData must run first or those data sets would not exist.
			AddBoxData(ret, highData, lowData, openData, closeData, -1);
			ret.setDataGap(0.1);
			ret.getDataSet(0).setDataColor(riseColor, edgeColor);
			ret.getDataSet(1).setDataColor(fallColor, edgeColor);
			plotArea.SetAxisMode(3);
			return ret;
		}
		
		public virtual CandleStickLayer addCandleStickLayer(double [] highData, double [] lowData,
			double [] openData, double [] closeData, int riseColor, int fallColor) 
		{
			return addCandleStickLayer(highData, lowData, openData, closeData, riseColor,
				fallColor, -65535);
		}
		
		public virtual CandleStickLayer addCandleStickLayer(double [] highData, double [] lowData,
			double [] openData, double [] closeData, int riseColor) 
		{
			return addCandleStickLayer(highData, lowData, openData, closeData, riseColor, 0);
		}
		
		/// <summary>
		/// The default rise color is 0x00ffffff and the fall color is 0.
		/// </summary>
		public virtual CandleStickLayer addCandleStickLayer(double [] highData, double [] lowData,
			double [] openData, double [] closeData) 
		{
			return addCandleStickLayer(highData, lowData, openData, closeData, 0x00ffffff, 0);
		}
		
		/// <summary>
		/// <para>Add a box whisker layer.</para>
		/// </summary>
		public virtual BoxWhiskerLayer addBoxWhiskerLayer(double [] boxTop, double [] boxBottom,
			double [] maxData, double [] minData, double [] midData, int fillColor, int whiskerColor,
			int edgeColor) 
		{
			BoxWhiskerLayer ret = new BoxWhiskerLayer();
			AddBoxData(ret, boxTop, boxBottom, maxData, minData, -1);
			// The mid data is the fifth data set, added after the four from AddBoxData, even when
			// it is null.
			ret.addDataSet(midData);
			ret.setDataGap(0.2);
			// Data set 0 takes the fill and edge colors and data set 1 the whisker color. Both
			// index positions depend on AddBoxData's ordering.
			ret.getDataSet(0).setDataColor(fillColor, edgeColor);
			ret.getDataSet(1).setDataColor(whiskerColor);
			return ret;
        }
		
		public virtual BoxWhiskerLayer addBoxWhiskerLayer(double [] boxTop, double [] boxBottom,
			double [] maxData, double [] minData, double [] midData, int fillColor,
			int whiskerColor) 
		{
			return addBoxWhiskerLayer(boxTop, boxBottom, maxData, minData, midData, fillColor,
				whiskerColor, -1);
        }
		
		public virtual BoxWhiskerLayer addBoxWhiskerLayer(double [] boxTop, double [] boxBottom,
			double [] maxData, double [] minData, double [] midData, int fillColor) 
		{
			return addBoxWhiskerLayer(boxTop, boxBottom, maxData, minData, midData, fillColor,
				-65535, -1);
        }
		
		public virtual BoxWhiskerLayer addBoxWhiskerLayer(double [] boxTop, double [] boxBottom,
			double [] maxData, double [] minData, double [] midData) 
		{
			return addBoxWhiskerLayer(boxTop, boxBottom, maxData, minData, midData,
				-1, -65535, -1);
        }
		
		public virtual BoxWhiskerLayer addBoxWhiskerLayer(double [] boxTop, double [] boxBottom,
			double [] maxData, double [] minData) 
		{
			return addBoxWhiskerLayer(boxTop, boxBottom, maxData, minData, null,
				-1, -65535, -1);
        }
		
		public virtual BoxWhiskerLayer addBoxWhiskerLayer(double [] boxTop, double [] boxBottom,
			double [] maxData) 
		{
			return addBoxWhiskerLayer(boxTop, boxBottom, maxData, null, null,
				-1, -65535, -1);
        }
		
		public virtual BoxWhiskerLayer addBoxWhiskerLayer(double [] boxTop, double [] boxBottom) 
		{
			return addBoxWhiskerLayer(boxTop, boxBottom, null, null, null,
				-1, -65535, -1);
        }
		
		public virtual BoxWhiskerLayer addBoxWhiskerLayer2(double [] boxTop, double [] boxBottom,
			double [] maxData, double [] minData, double [] midData, int [] fillColors,
			double whiskerBrightness, string [] names) 
		{
			BoxWhiskerLayer ret = new BoxWhiskerLayer();
			AddBoxData(ret, boxTop, boxBottom, maxData, minData, -1);
			ret.addDataSet(midData);
			ret.setDataGap(0.2);
			ret.setBoxColors(fillColors, names);
			ret.setWhiskerBrightness(whiskerBrightness);
			return ret;
		}
		
		public virtual BoxWhiskerLayer addBoxWhiskerLayer2(double [] boxTop, double [] boxBottom,
			double [] maxData, double [] minData, double [] midData, int [] fillColors,
			double whiskerBrightness) 
		{
			return addBoxWhiskerLayer2(boxTop, boxBottom, maxData, minData, midData,
				fillColors, whiskerBrightness, null);
		}
		
		public virtual BoxWhiskerLayer addBoxWhiskerLayer2(double [] boxTop, double [] boxBottom,
			double [] maxData, double [] minData, double [] midData, int [] fillColors) 
		{
			return addBoxWhiskerLayer2(boxTop, boxBottom, maxData, minData, midData,
				fillColors, 0.5, null);
		}
		
		public virtual BoxWhiskerLayer addBoxWhiskerLayer2(double [] boxTop, double [] boxBottom,
			double [] maxData, double [] minData, double [] midData) 
		{
			return addBoxWhiskerLayer2(boxTop, boxBottom, maxData, minData, midData,
				null, 0.5, null);
		}
		
		public virtual BoxWhiskerLayer addBoxWhiskerLayer2(double [] boxTop, double [] boxBottom,
			double [] maxData, double [] minData) 
		{
			return addBoxWhiskerLayer2(boxTop, boxBottom, maxData, minData, null,
				null, 0.5, null);
		}
		
		public virtual BoxWhiskerLayer addBoxWhiskerLayer2(double [] boxTop, double [] boxBottom,
			double [] maxData) 
		{
			return addBoxWhiskerLayer2(boxTop, boxBottom, maxData, null, null,
				null, 0.5, null);
		}
		
		public virtual BoxWhiskerLayer addBoxWhiskerLayer2(double [] boxTop, double [] boxBottom) 
		{
			return addBoxWhiskerLayer2(boxTop, boxBottom, null, null, null,
				null, 0.5, null);
		}
		
		/// <summary>
		/// <para>Add a box layer (A box layer is actually a box whisker layer rendering only the box part)</para>
		/// </summary>
		public virtual BoxWhiskerLayer addBoxLayer(double [] boxTop, double [] boxBottom,
			int color, string name) 
		{
			// The whisker color is set to the box color, and the max, min and mid arrays are null,
			// so only the box is drawn.
			BoxWhiskerLayer ret = addBoxWhiskerLayer(boxTop, boxBottom, null, null, null,
				color, color, -1);
			ret.getDataSet(0).setDataName(name);
			return ret;
		}
		
		public virtual BoxWhiskerLayer addBoxLayer(double [] boxTop, double [] boxBottom,
			int color) 
		{
			return addBoxLayer(boxTop, boxBottom, color, null);
		}
		
		public virtual BoxWhiskerLayer addBoxLayer(double [] boxTop, double [] boxBottom) 
		{
			return addBoxLayer(boxTop, boxBottom,
				-1);
		}

		/// <summary>
		/// <para>Adds a scatter layer.</para>
		/// </summary>
		/// <param name="xData">An array of x-coordinates of the symbols.</param>
		/// <param name="yData">An array of y-coordinates of the symbols.</param>
		/// <param name="name">The name of the scatter layer when drawing legend keys</param>
		/// <param name="symbol">The symbol representing the data points on the
		/// scatter layer</param>
		/// <param name="symbolSize">The size of the symbol</param>
		/// <param name="fillColor">The fill color of the symbol</param>
		/// <param name="edgeColor">The color of the border of the symbol</param>
		/// <returns>A ScatterLayer object representing the scatter layer</returns>
		public virtual ScatterLayer addScatterLayer(double [] xData, double [] yData,
			string name, int symbol, int symbolSize, int fillColor, int edgeColor) 
		{
			ScatterLayer ret = new ScatterLayer();
			InitLayer(ret, 0, 0);
			// An empty or null xData leaves the layer on its default x positions instead of
			// setting zero-length x values.
			if (null != xData && xData.Length > 0)
				ret.setXData(xData);
			plotArea.SetAxisMode(1);
			// The edge color goes to the symbol. The -1 argument leaves the third color parameter
			// at its default.
			ret.addDataSet(yData, fillColor, name).setDataSymbol(symbol, symbolSize,
				-1, edgeColor);
        
			//
			// A scatter layer shows only symbols, so no lines are drawn and the lines
			// take no part in the image maps.
			//
			ret.setLineWidth(0);
			ret.setImageMapWidth(0);
			return ret;
		}

		public virtual ScatterLayer addScatterLayer(double [] xData, double [] yData,
			string name, int symbol, int symbolSize, int fillColor)
		{
			return addScatterLayer(xData, yData, name, symbol, symbolSize, fillColor,
                -1);
		}

		public virtual ScatterLayer addScatterLayer(double [] xData, double [] yData,
			string name, int symbol, int symbolSize)
		{
			return addScatterLayer(xData, yData, name, symbol, symbolSize,
                -1, -1);
		}

		public virtual ScatterLayer addScatterLayer(double [] xData, double [] yData,
			string name, int symbol)
		{
			return addScatterLayer(xData, yData, name, symbol, 5,
                -1, -1);
		}
    
		public virtual ScatterLayer addScatterLayer(double [] xData, double [] yData,
			string name)
		{
			return addScatterLayer(xData, yData, name, 1, 5,
                -1, -1);
		}
    
		public virtual ScatterLayer addScatterLayer(double [] xData, double [] yData)
		{
			return addScatterLayer(xData, yData, null, 1, 5,
                -1, -1);
		}
    
		/// <summary>
		/// <para>Adds a trend layer.</para>
		/// </summary>
		/// <param name="data">An array of data points</param>
		/// <param name="color">The color of the line</param>
		/// <param name="name">The name of the line when drawing legend keys</param>
		/// <param name="depth">The 3D depth of the line</param>
		/// <returns>A TrendLayer object representing the trend layer</returns>
		public virtual TrendLayer addTrendLayer(double [] data, int color, string name,
			int depth) 
		{
			TrendLayer ret = new TrendLayer();
			// Registered directly, not through InitLayer, so no combine method is set here. The
			// depth is applied after the data is added.
			RegisterLayer(ret);
			ret.addDataSet(data, color, name);
			ret.set3D(depth);
			return ret;
		}

		public virtual TrendLayer addTrendLayer(double [] data, int color, string name) 
		{
			return addTrendLayer(data, color, name, 0);
		}
    
		public virtual TrendLayer addTrendLayer(double [] data, int color) 
		{
			return addTrendLayer(data, color, null, 0);
		}
    
		public virtual TrendLayer addTrendLayer(double [] data) 
		{
			return addTrendLayer(data, -1, null, 0);
		}

		/// <summary>
		/// <para>Adds a trend layer.</para>
		/// </summary>
		/// <param name="xData">An array of x-coordinates of the data points</param>
		/// <param name="yData">An array of y-coordinates of the data points</param>
		/// <param name="color">The color of the line</param>
		/// <param name="name">The name of the line when drawing legend keys</param>
		/// <param name="depth">The 3D depth of the line</param>
		/// <returns>A TrendLayer object representing the trend layer</returns>
		public virtual TrendLayer addTrendLayer(double [] xData, double [] yData,
			int color, string name, int depth) 
		{
			TrendLayer ret = addTrendLayer(yData, color, name, depth);
			if (null != xData && xData.Length > 0)
				ret.setXData(xData);
			return ret;
		}

		public virtual TrendLayer addTrendLayer(double [] xData, double [] yData,
			int color, string name) 
		{
			return addTrendLayer(xData, yData, color, name, 0);
		}
    
		public virtual TrendLayer addTrendLayer(double [] xData, double [] yData,
			int color) 
		{
			return addTrendLayer(xData, yData, color, null, 0);
		}
    
		public virtual TrendLayer addTrendLayer(double [] xData, double [] yData)
		{
			return addTrendLayer(xData, yData,
				-1, null, 0);
		}
    
		public virtual TrendLayer addTrendLayer2(double [] xData, double [] yData,
			int color,string name, int depth) 
		{
			return addTrendLayer(xData, yData, color, name, depth);
		}
    
		public virtual TrendLayer addTrendLayer2(double [] xData, double [] yData,
			int color, string name) 
		{
			return addTrendLayer(xData, yData, color, name);
		}
    
		public virtual TrendLayer addTrendLayer2(double [] xData, double [] yData,
			int color) 
		{
			return addTrendLayer(xData, yData, color);
		}
    
		public virtual TrendLayer addTrendLayer2(double [] xData, double [] yData) 
		{
			return addTrendLayer(xData, yData);
		}
    
    
		/// <summary>
		/// <para>Adds a spline layer.</para>
		/// </summary>
		/// <param name="data">An array of data points</param>
		/// <param name="color">The color of the line</param>
		/// <param name="name">The name of the line when drawing legend keys</param>
		/// <returns>A SplineLayer object representing the spline layer</returns>
		public virtual SplineLayer addSplineLayer(double [] data, int color,
			string name) 
		{
			SplineLayer ret = new SplineLayer();
			RegisterLayer(ret);
			// A null or empty array adds no data set, so the layer stays empty until data is added
			// later.
			if (data != null && data.Length > 0)
				ret.addDataSet(data, color, name);
			return ret;
		}
    
		public virtual SplineLayer addSplineLayer(double [] data, int color) 
		{
			return addSplineLayer(data, color, null);
		}
    
		public virtual SplineLayer addSplineLayer(double [] data) 
		{
			return addSplineLayer(data, -1, null);
		}
    
		public virtual SplineLayer addSplineLayer() 
		{
			return addSplineLayer(null, -1, null);
		}

		/// <summary>
		/// <para>Adds a step line layer.</para>
		/// </summary>
		/// <param name="data">An array of data points</param>
		/// <param name="color">The color of the line</param>
		/// <param name="name">The name of the line when drawing legend keys</param>
		/// <returns>A StepLineLayer object representing the step line layer</returns>
		public virtual StepLineLayer addStepLineLayer(double [] data, int color,
			string name) 
		{
			StepLineLayer ret = new StepLineLayer();
			RegisterLayer(ret);
			if (data != null && data.Length > 0)
				ret.addDataSet(data, color, name);
			return ret;
		}
    
		public virtual StepLineLayer addStepLineLayer(double [] data, int color) 
		{
			return addStepLineLayer(data, color, null);
		}
    
		public virtual StepLineLayer addStepLineLayer(double [] data) 
		{
			return addStepLineLayer(data, -1, null);
		}
    
		public virtual StepLineLayer addStepLineLayer() 
		{
			return addStepLineLayer(null, -1, null);
		}

		/// <summary>
		/// <para>Adds an interline layer, which fills the region between two lines.</para>
		/// </summary>
		/// <param name="line1">The first line</param>
		/// <param name="line2">The second line</param>
		/// <param name="color12">The fill color where the first line is above the
		/// second line.</param>
		/// <param name="color21">The fill color where the second line is above the
		/// first line.</param>
		/// <returns>An InterLineLayer object representing the inter-line layer
		/// created.</returns>
		public virtual InterLineLayer addInterLineLayer(LineObj line1,
			LineObj line2, int color12, int color21) 
		{
			InterLineLayer ret = new InterLineLayer(line1, line2, color12, color21);
			RegisterLayer(ret);
			return ret;
		}
    
		public virtual InterLineLayer addInterLineLayer(LineObj line1,
			LineObj line2, int color12)
		{
			return addInterLineLayer(line1, line2, color12,
				-1);
		}

		/// <summary>
		/// <para>Creates a vector layer.</para>
		/// 
		/// <para>A vector layer is a series of data points represented by vectors with
		/// specified lengths and directions.</para>
		/// </summary>
		/// <param name="xData">An array of x-coordinates of the base of the
		/// vectors</param>
		/// <param name="yData">An array of y-coordinates of the base of the
		/// vectors</param>
		/// <param name="lengths">An array of values representing the lengths of the
		/// vectors</param>
		/// <param name="directions">An array of values representing the directions of
		/// the vectors</param>
		/// <param name="lengthScale">Specify scaling to be applied to the vector
		/// lengths.</param>
		/// <param name="color">The color of the lines of the vectors</param>
		/// <param name="name">The name of the vectors when drawing legend
		/// keys</param>
		/// <returns>A VectorLayer object representing the vector layer</returns>
		public virtual VectorLayer addVectorLayer(double [] xData, double [] yData,
			double [] lengths, double [] directions, int lengthScale, int color,
			string name) 
		{
			VectorLayer ret = new VectorLayer();
			RegisterLayer(ret);
			// One color is used for all four color slots of the vector data set.
			ret.addDataSet(yData, -1, name).setDataColor(color, color, color,
				color);
			if (null != xData && xData.Length > 0)
				ret.setXData(xData);
			ret.setVector(lengths, directions, lengthScale);
			// A lengthScale of 3 skips the plot area call made for the other scales.
			if (lengthScale != 3)
				plotArea.SetAxisMode(2);
			return ret;
		}
    
		public virtual VectorLayer addVectorLayer(double [] xData, double [] yData,
			double [] lengths, double [] directions, int lengthScale, int color)
		{
			return addVectorLayer(xData, yData, lengths, directions, lengthScale, color,
				null);
		}
    
		public virtual VectorLayer addVectorLayer(double [] xData, double [] yData,
			double [] lengths, double [] directions, int lengthScale)
		{
			return addVectorLayer(xData, yData, lengths, directions, lengthScale,
                -1, null);
		}
    
		public virtual VectorLayer addVectorLayer(double [] xData, double [] yData,
			double [] lengths, double [] directions)
		{
			return addVectorLayer(xData, yData, lengths, directions, 0,
                -1, null);
		}

		public virtual ContourLayer addContourLayer(double [] xData, double [] yData,
			double [] zData)
		{
			ContourLayer ret = new ContourLayer();
			InitLayer(ret, 0, 0);
			// The y data must be added as a data set before the x and z data are attached to the
			// layer.
			ret.addDataSet(yData);
			ret.setXData(xData);
			ret.setZData(zData);
			plotArea.SetAxisMode(4);
			return ret;
		}

		public virtual void layoutAxes() 
		{
			plotArea.Layout();
		}

		/// <summary>
		/// Gets the layer for a particular index. 0 is the bottom layer. 1 is the
		/// 2nd layer and so on.
		/// </summary>
		/// <param name="i">The layer index</param>
		/// <returns>The layer at the given index.</returns>
		public virtual Layer getLayer(int i) 
		{
			return plotArea.GetLayerInOrder(i);
		}
    
		/// <summary>
		/// Gets the layer for a particular vertical index. i = 0 is the bottom
		/// layer. i = 1 is the layer in the next vertical position and so on.
		/// </summary>
		/// <param name="i">The vertical index of the layer.</param>
		/// <returns>The ith layer in the vertical index.</returns>
		public virtual Layer getLayerByZ(int i) 
		{
			return plotArea.GetLayerFromTop(i);
		}
    
		/// <summary>
		/// Gets the number of layers in the chart.
		/// </summary>
		/// <returns>The number of layers in the chart.</returns>
		public virtual int getLayerCount() 
		{
			return plotArea.LayerCount();
		}
    
		/// <summary>
		/// Given a data point coordinates on the chart, find the x-axis position of the
		/// nearest data point on one of the layers in the chart.
		/// </summary>
		/// <param name="xCoor">The x-coordinate of the data point on the chart.</param>
		/// <returns>The x-axis position of the nearest data point on one of the
		/// layers.</returns>
		public virtual double getNearestXValue(double xCoor) 
		{
			// Both start at the no-value marker. The first data point found is always taken, and
			// after that only a strictly closer one replaces it, so on a tie the lower layer index
			// wins.
			double ret = 1.7e+308;
			double delta = 1.7e+308;
			xAxis();
			Layer layer;
			// Layers are walked until getLayer returns null, so the count is never read up front.
			for (int i = 0; (layer = getLayer(i)) != null; ++i) 
			{
				double n = layer.getNearestXValue(xCoor);
				// Skip layers that have no data point near this coordinate.
				if (1.7e+308 != n) 
				{
					// Distance is measured in pixels, not data units. This lets layers whose x
					// scales differ be compared fairly.
					double d = System.Math.Abs(XValueToCoor(n) - xCoor);
					if ((1.7e+308 == delta) || (delta > d)) 
					{
						ret = n;
						delta = d;
					}
				}
			}
			return ret;
		}

		/// <super> BaseChart.onGetHTMLImageMap </super>
		internal override string onGetHTMLImageMap(string url, string queryFormat,
			string extraAttr, int offsetX,int offsetY) 
		{
			return plotArea.GetHtmlImageMap(url, queryFormat, extraAttr, offsetX, offsetY);
		}

		/// <super> BaseChart.onJSONize </super>
		internal override void onJSONize(ChartDirector.Internal.JsonWriter writer) 
		{
			writer.BeginObject();
			getPlotArea().Serialize(writer);
			writer.EndObject();
		}

		/// <super> BaseChart.onLayoutLegend </super>
		internal override void onLayoutLegend() 
		{
			plotArea.LayoutLegends();
		}

		/// <super> BaseChart.onLayoutChart </super>
		internal override void onLayoutChart() 
		{
			plotArea.UpdateLayout();
		}

		/// <super> BaseChart.onPaint </super>
		internal override void onPaint() 
		{
			plotArea.PaintBackground();
			// Extra objects are drawn in two passes with different masks, placed between the plot
			// area steps. Changing the order changes what is painted on top.
			drawExtraObjs(0x1fff);
			plotArea.PaintLayers(false);
			plotArea.PaintFrame();
			// This second pass comes after the first PaintLayers(false) and PaintFrame() steps and before PaintLayers(true), so
			// these objects sit between those layers in the image.
			drawExtraObjs(0xfffe);
			plotArea.PaintLayers(true);
			plotArea.DrawBorder();
		}
	}
}
