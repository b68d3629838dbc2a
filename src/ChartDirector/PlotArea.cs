using System;

namespace ChartDirector
{

	/// <summary>
	/// <para>This object stores the plot area settings of an XY chart, including the plot area
	/// position, size, background colors, background image, grid lines and border. It also
	/// holds the axes and the layers drawn in the plot area.</para>
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(true)]
	public class PlotArea
	{
		// Constants
		internal const int LeftSide = 0;
		internal const int RightSide = 1;
		internal const int BottomSide = 2;
		internal const int TopSide = 3;
		internal const int CustomSide = 4;

		private const int Transparent = unchecked((int)0xFF000000);
		private const int DefaultLineColor = unchecked((int)0xFFFF0001);

		// The chart in which the plot area belongs
		private XYChart chart;

		// The DrawArea on which the plot area is drawn
		private DrawArea m_viewPort;

 		// The formatter passed on to axes and layers
		private ChartDirector.Internal.ValueFormatter formatter;

		// arraylist of axes
		private System.Collections.ArrayList axesList = new System.Collections.ArrayList();

		// arraylist of layers in drawing order
		private System.Collections.ArrayList layersList = new System.Collections.ArrayList();

		// layers in the order they were added
		private System.Collections.ArrayList layerStack = new System.Collections.ArrayList();

		// axis selection flags
		private bool reverseX;
		private bool reverseY;
		private bool swapXY;

		// axis origin and symmetric range modes
		private int originMode;
		private int symmetryMode;

		// axis margin mode
		private int axisMode;

		// plot area position and dimension
		private int leftX, topY, areaWidth, areaHeight;

		// 3D depth
		private int xDepth, yDepth;

		// clipping margin
		private int clipMargin;

		// backgroundColors
		private bool bgVertical;
		private int bgColor1;
		private int bgColor2;
		private int edgeColor;

 		// common background image
		private string bgImage;
		private int bgAlign;

		// colors of grids
		private int hGridColor;
		private int vGridColor;
		private int hMinorGridColor;
		private int vMinorGridColor;

 		// gridWidths of grids
		private int hGridWidth;
		private int vGridWidth;
		private int hMinorGridWidth;
		private int vMinorGridWidth;

		// gridAxes
		private Axis xGridAxis;
		private Axis yGridAxis;

		private int frontGridIndex;
		private bool layoutDone;

 		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="chart">The XYChart in which the plot area belongs.</param>
		/// <param name="viewPort">The DrawArea on which the plot area is drawn.</param>
		/// <param name="formatter">The formatter passed on to axes and layers.</param>
		internal PlotArea(XYChart chart, DrawArea viewPort, ChartDirector.Internal.ValueFormatter formatter)
		{
			this.chart = chart;
			this.m_viewPort = viewPort;
			this.formatter = formatter;

			// The four main axes must exist first, at indices 0 to 3, because the Primary and
			// Secondary getters index into axesList and setAxesDefaultStyle below uses them.
			AddAxis();
			AddAxis();
			AddAxis();
			AddAxis();

			reverseX = false;
			reverseY = false;
			swapXY = false;
			originMode = 0;
			symmetryMode = 0;
			axisMode = 0;
			leftX = 0;
			topY = 0;
			areaWidth = 0;
			areaHeight = 0;
			xDepth = 0;
			yDepth = 0;
			// int.MaxValue disables clipping until SetClipMargin sets a smaller margin.
			clipMargin = int.MaxValue;
			edgeColor = -1;
			bgColor1 = Transparent;
			bgColor2 = Transparent;
			bgAlign = 5;
			bgVertical = false;
			hGridColor = 0xE0E0E0;
			hMinorGridColor = -1;
			// vGridColor -1 makes vertical lines follow the horizontal grid colour, so lines in
			// both directions are drawn by default.
			vGridColor = -1;
			vMinorGridColor = -1;
			hGridWidth = 1;
			hMinorGridWidth = -1;
			vGridWidth = -1;
			vMinorGridWidth = -1;
			// 0 puts every layer in front of the grid.
			frontGridIndex = 0;
			xGridAxis = null;
			yGridAxis = null;
			layoutDone = false;

			setAxesDefaultStyle();
		}

		/// <summary>
		/// Convert a plot area edge code into the pixel coordinate of that edge.
		/// </summary>
		/// <param name="pos">The edge code.</param>
		/// <returns>The coordinate of the edge, or 0 if the code is not a plot area edge.</returns>
		internal double EdgeCoordinate(int pos)
		{
			// The mask is a long, so a negative pos is sign-extended and never matches. Only codes
			// whose bits above the low byte equal 0x200 name an edge: low bytes 2, 4, 6 and 8 give
			// the bottom, left, right and top edges, and anything else gives 0.
			if ((pos & 0xffffff00L) != 0x200)
				return 0;

			switch (pos & 0xff) {
		    case 2:
				return topY + areaHeight;

		    case 4:
				return leftX;

		    case 6:
				return leftX + areaWidth;

		    case 8:
				return topY;

			default:
			    break;
			}

			return 0;
		}

		/// <summary>
		/// Create a new Axis object at the top of the Axis stack.
		/// </summary>
		/// <returns>The newly created Axis object.</returns>
		internal Axis AddAxis()
		{
			Axis newAxis = new Axis(chart, m_viewPort, formatter);
		    axesList.Add(newAxis);
		    return newAxis;
		}

		/// <summary>
		/// Retrieve the Axis object at the specified position.
		/// </summary>
		/// <param name="pos">The position index.</param>
		/// <returns>An Axis object.</returns>
		internal Axis GetAxis(int pos)
		{
		    // A position past the end gives null, which Serialize relies on to stop its loop.
		    if (pos < axesList.Count)
				return (Axis)axesList[pos];
		    else
				return null;
		}

		/// <summary>
		/// Get the index of a given axis object.
		/// </summary>
		/// <param name="axis">The Axis object.</param>
		/// <returns>The index of the given axis object.</returns>
		internal int IndexOfAxis(Axis axis)
		{
			// A null axis means the primary X axis, index 2. An axis that is not in the list gives
			// -1.
			if (axis == null)
				return 2;

		    for (int i = 0; i < axesList.Count; ++i)
				if (axis == (Axis)axesList[i])
				    return i;

		    return -1;
		}

		/// <summary>
		/// Set the axis margin mode.
		/// </summary>
		/// <param name="mode">The axis margin mode.</param>
		internal void SetAxisMode(int mode)
		{
		    axisMode = mode;
		}

		/// <summary>
		/// The axis on the left side of the plot area.
		/// </summary>
		/// <returns>An Axis object.</returns>
		private Axis leftAxis()
		{
		    // reverseX exchanges which X axis sits on the left and right, reverseY does the same
		    // for the Y axes on the top and bottom, and swapXY exchanges the two pairs.
		    if (!swapXY)
		    {
				if (!reverseX)
				    return PrimaryXAxis();
				else
				    return SecondaryXAxis();
		    }

		    else
		    {
				if (!reverseY)
				    return PrimaryYAxis();
				else
				    return SecondaryYAxis();
		    }
		}

		/// <summary>
		/// The axis on the right side of the plot area.
		/// </summary>
		/// <returns>An Axis object.</returns>
		private Axis rightAxis()
		{
		    if (!swapXY)
		    {
				if (!reverseX)
				    return SecondaryXAxis();
				else
				    return PrimaryXAxis();
		    }

		    else
		    {
				if (!reverseY)
				    return SecondaryYAxis();
				else
				    return PrimaryYAxis();
		    }
		}

		/// <summary>
		/// The axis on the top side of the plot area.
		/// </summary>
		/// <returns>An Axis object.</returns>
		private Axis topAxis()
		{
	    	if (!swapXY)
			{
				if (!reverseY)
					return SecondaryYAxis();
				else
					return PrimaryYAxis();
			}

	    	else
			{
				if (!reverseX)
					return SecondaryXAxis();
				else
					return PrimaryXAxis();
			}
		}

		/// <summary>
		/// The axis on the bottom side of the plot area.
		/// </summary>
		/// <returns>An Axis object.</returns>
		private Axis bottomAxis()
		{
	    	if (!swapXY)
			{
				if (!reverseY)
					return PrimaryYAxis();
				else
					return SecondaryYAxis();
			}

	    	else
			{
				if (!reverseX)
					return PrimaryXAxis();
				else
					return SecondaryXAxis();
			}
		}

		/// <summary>
		/// Draw a horizontal line across the plot area, including its 3D depth part.
		/// </summary>
		/// <param name="y">The y coordinate of the line.</param>
		/// <param name="lineColor">The color of the line.</param>
		/// <param name="lineWidth">The width of the line.</param>
		/// <param name="depthX">The 3D depth in the x direction.</param>
		/// <param name="depthY">The 3D depth in the y direction.</param>
		private void drawHorizontalLine(int y, int lineColor, int lineWidth,
			int depthX, int depthY)
		{
	    	if ((lineColor == Transparent) || (lineWidth <= 0))
				return;

	  		// The main line is drawn on the back plane, shifted by the depth, and a second segment
	  		// joins it to the front left edge when there is depth.
	  		m_viewPort.line(leftX + depthX, y - depthY, leftX + depthX + areaWidth, y - depthY,
				lineColor, lineWidth);

	    	if ((depthX > 0) || (depthY > 0))
				m_viewPort.line(leftX, y, leftX + depthX, y - depthY,
				    lineColor, lineWidth);
		}

		/// <summary>
		/// Draw a vertical line across the plot area, including its 3D depth part.
		/// </summary>
		/// <param name="x">The x coordinate of the line.</param>
		/// <param name="lineColor">The color of the line.</param>
		/// <param name="lineWidth">The width of the line.</param>
		/// <param name="depthX">The 3D depth in the x direction.</param>
		/// <param name="depthY">The 3D depth in the y direction.</param>
		private void drawVerticalLine(int x, int lineColor, int lineWidth,
			int depthX, int depthY)
		{
	    	if ((lineColor == Transparent) || (lineWidth <= 0))
				return;

	    	// The line is drawn on the back plane, and the extra segment joins its foot to the
	    	// front bottom edge.
	    	m_viewPort.line(x + depthX, topY + areaHeight - depthY, x + depthX, topY - depthY,
				lineColor, lineWidth);
	    	if ((depthX > 0) || (depthY > 0))
				m_viewPort.line(x, topY + areaHeight, x + depthX, topY + areaHeight - depthY,
				    lineColor, lineWidth);
		}

 		/// <summary>
		/// Actually draw the background of the plot area. Assume layouting has been done.
		/// </summary>
		internal void PaintBackground()
		{
	    	// A bgColor2 of -1, or one equal to bgColor1, means a single fill with no bands.
	    	if ((bgColor2 == -1) || (bgColor2 == bgColor1))
	    	{
				if (bgColor1 != Transparent)
				{
					m_viewPort.rect(leftX + xDepth, topY + areaHeight - yDepth, leftX + xDepth
							+ areaWidth, topY - yDepth, Transparent, bgColor1);
				    if ((xDepth != 0) || (yDepth != 0))
					{
				    	m_viewPort.surface(leftX, topY + areaHeight, leftX, topY, xDepth, yDepth,
							Transparent, bgColor1);
				    	m_viewPort.surface(leftX, topY + areaHeight, leftX + areaWidth, topY + areaHeight,
							xDepth, yDepth, Transparent, bgColor1);
					}
				}
	    	}
	    	else
	    	{
				if ((bgColor1 != Transparent) || (bgColor2 != Transparent))
				{
					Axis bandAxis;
					if (!bgVertical)
					    bandAxis = PrimaryXAxis();
					else
					    bandAxis = PrimaryYAxis();

					int[] v = bandAxis.GetTickOffsets(false);
					// When the primary axis gives no positions, the secondary axis of the same
					// direction is tried; if that is null too, no band is drawn.
					if ((v == null) || (v.Length == 0))
				    {
						if (!bgVertical)
						    bandAxis = SecondaryXAxis();
						else
						    bandAxis = SecondaryYAxis();

					    v = bandAxis.GetTickOffsets(false);
				    }

				    bool evenFlag = true;
				    bool flipped = bandAxis.IsReversed();
				    int last = flipped ? bandAxis.GetLength() : 0;
				    // The loop runs one step past the array, so the last band ends at
				    // bandAxis.z(), or at 0 when bandAxis.o() is true; last starts from the other
				    // end. Each change of position flips evenFlag before it is used, so the first
				    // band takes bgColor1, and a repeated position neither draws nor flips.
				    // Example: v = {50, 100}, z() 150, not flipped gives 0–50 in bgColor1, 50–100
				    // in bgColor2 and 100–150 in bgColor1.
				    for(int i = 0; (v != null) && (i <= v.Length); ++i)
				    {
						int current;
						if (i < v.Length)
						    current = v[i];
						else
						    current = flipped ? 0 : bandAxis.GetLength();

						if (current != last)
				        {
							evenFlag = !evenFlag;
							int color = evenFlag ? bgColor2 : bgColor1;
							if (color != Transparent)
						    {
								// When swapXY ^ bgVertical holds, band positions run along x from
								// leftX; otherwise they are measured up from the plot area bottom.
								if (swapXY ^ bgVertical)
							    {
								    m_viewPort.rect(
										leftX + xDepth + current, topY + areaHeight - yDepth,
										leftX + xDepth + last, topY - yDepth,
										Transparent, color);
									if ((xDepth != 0) || (yDepth != 0))
										m_viewPort.surface(
										    leftX + last, topY + areaHeight, leftX + current,
										    topY + areaHeight, xDepth, yDepth,
										    Transparent, color);
							    }
							    else
							    {
								    m_viewPort.rect(
										leftX + xDepth, topY + areaHeight - current - yDepth,
										leftX + xDepth + areaWidth, topY + areaHeight - yDepth
										- last, Transparent, color);
									if ((xDepth != 0) || (yDepth != 0))
										m_viewPort.surface(
										    leftX, topY + areaHeight - last, leftX, topY +
										    areaHeight - current, xDepth, yDepth,
										    Transparent, color);
							    }
							}
							last = current;
						}
				    }
				}

	        	// Bands only paint the 3D side surface along their own direction, so the other
	        	// side surface is filled here with bgColor1.
	        	if (bgColor1 != Transparent)
				{
					if ((xDepth != 0) || (yDepth != 0))
					{
					    if (swapXY ^ bgVertical)
							m_viewPort.surface(leftX, topY + areaHeight, leftX, topY,
							    xDepth, yDepth, Transparent, bgColor1);
						else
							m_viewPort.surface(leftX, topY + areaHeight, leftX + areaWidth, topY + areaHeight,
							    xDepth, yDepth, Transparent, bgColor1);
					}
				}
		    }

 		    // If a background image is set, draw it now.
			if (!ChartDirector.Internal.NumericUtil.IsNullOrEmptyString(bgImage))
		    {
				DrawArea tiles = m_viewPort.CreateSubArea(1, 1);
			    if (tiles.load(bgImage))
			    {
				    // Alignments 1 to 9 place one copy of the image. Any other value tiles it
				    // under a clip, which is reset to the whole DrawArea afterwards.
				    if (ChartDirector.Internal.NumericUtil.IsBetweenInt(1, bgAlign, 9))
				    {
						// single image
						m_viewPort.merge(tiles, leftX + xDepth + DrawArea.ScaleByMode(
							areaWidth + 1, bgAlign), topY - yDepth + DrawArea.ScaleByOtherMode
								(areaHeight + 1, bgAlign), bgAlign, 0);
				    }
				    else
				    {
						// tiled
						m_viewPort.setClipRect(leftX + xDepth, topY - yDepth, leftX + areaWidth
							+ xDepth, topY + areaHeight - yDepth);

					    for(int y = 0; y < areaHeight; y = y + tiles.getHeight())
					        for(int x = 0; x < areaWidth; x = x + tiles.getWidth())
							    m_viewPort.merge(tiles, leftX + xDepth + x, topY - yDepth + y,
							    	7, 0);

					    m_viewPort.setClipRect(0, 0, int.MaxValue, int.MaxValue);
				    }
			    }
		    }

		    // Custom axes at index 4 and above are drawn first, from the last added down. The four
		    // main axes come last, with the bottom axis on top.
		    for(int i = axesList.Count - 1; i >= 4; --i)
				drawAxis(GetAxis(i));
		    drawAxis(rightAxis());
		    drawAxis(leftAxis());
		    drawAxis(topAxis());
		    drawAxis(bottomAxis());
		}

		/// <summary>
		/// Draw the grid lines, the 3D frame and the axes behind the layers.
		/// </summary>
		internal void PaintFrame()
		{
			drawGrid(xDepth, yDepth);

			int color;
			// Without an edge colour, the frame uses DefaultLineColor while originMode is 0, and
			// Transparent otherwise.
			if (edgeColor != -1)
				color = edgeColor;
			else if (originMode == 0)
				color = DefaultLineColor;
			else
				color = Transparent;

			if ((xDepth != 0) || (yDepth != 0))
			{
				m_viewPort.rect(leftX + xDepth, topY + areaHeight - yDepth, leftX + xDepth + areaWidth,
					topY - yDepth, color, Transparent);
				m_viewPort.surface(leftX, topY + areaHeight, leftX, topY, xDepth, yDepth,
					color, Transparent);
				m_viewPort.surface(leftX, topY + areaHeight, leftX + areaWidth, topY + areaHeight,
					xDepth, yDepth, color, Transparent);
			}

			drawAxes(false, xDepth, yDepth);
		}

		/// <summary>
		/// Draw the horizontal and vertical grid lines.
		/// </summary>
		private void drawGrid(int depthX, int depthY)
		{
		    int hColor = hGridColor;
		    // Each -1 falls back along a chain: minor horizontal to horizontal, vertical to
		    // horizontal, and minor vertical to vertical after its own fallback. Example:
		    // hGridWidth 2 with all other widths -1 gives width 2 for all four kinds.
		    int minorHColor = hMinorGridColor != -1 ? hMinorGridColor : hGridColor;
		    int vColor = vGridColor != -1 ? vGridColor : hGridColor;
		    int minorVColor = vMinorGridColor != -1 ? vMinorGridColor : vColor;
		    int hWidth = hGridWidth;
		    int minorHWidth = hMinorGridWidth != -1 ? hMinorGridWidth : hGridWidth;
		    int vWidth = vGridWidth != -1 ? vGridWidth : hGridWidth;
		    int minorVWidth = vMinorGridWidth != -1 ? vMinorGridWidth : vWidth;

		    // Horizontal lines follow the X axes when the chart is not swapped, because in that
		    // layout those axes are the left and right ones.
		    drawGridLines(!swapXY, yGridAxis, PrimaryXAxis(), SecondaryXAxis(),
				hColor, minorHColor, hWidth, minorHWidth, depthX, depthY);
		    drawGridLines(swapXY, xGridAxis, PrimaryYAxis(), SecondaryYAxis(),
				vColor, minorVColor, vWidth, minorVWidth, depthX, depthY);
		}

		/// <summary>
		/// Draw grid lines at the label positions of an axis.
		/// </summary>
		private void drawGridLines(bool horizontal, Axis gridAxis, Axis axis1, Axis axis2,
			int majorColor, int minorColor, int majorWidth, int minorWidth, int depthX, int depthY) {

			// Nothing is drawn when neither major nor minor lines would be visible.
			if (((majorColor == Transparent) || (majorWidth <= 0)) &&
				((minorColor == Transparent) || (minorWidth <= 0)))
				return;

			// Use the scale marks as grid positions
			int[] gridPos;
			// An explicit grid axis wins. Otherwise the first axis is used, and the second only
			// when the first gives no positions.
			if (gridAxis != null)
				gridPos = gridAxis.GetTickOffsets(true);
			else
			{
				gridPos = axis1.GetTickOffsets(true);
				if (ChartDirector.Internal.NumericUtil.ArrayLength(gridPos) == 0)
					gridPos = axis2.GetTickOffsets(true);
			}

			if (ChartDirector.Internal.NumericUtil.ArrayLength(gridPos) == 0)
				return;

			for(int i = 0; i < gridPos.Length; ++i) {
				// The sign bit of each entry flags a minor grid line and is masked off to give the
				// offset. Example: int.MinValue | 40 is a minor line at offset 40.
				int pos = gridPos[i] & int.MaxValue;
				bool isMinor = (gridPos[i] & int.MinValue) != 0;
				int color = isMinor ? minorColor : majorColor;
				int width = isMinor ? minorWidth : majorWidth;

				// Horizontal positions are offsets up from the plot area bottom; vertical
				// positions are offsets right from leftX.
				if (horizontal)
					drawHorizontalLine(topY + areaHeight - pos, color, width, depthX, depthY);
				else
					drawVerticalLine(leftX + pos, color, width, depthX, depthY);
			}
		}

		/// <summary>
		/// Paint the layers behind or in front of the grid lines.
		/// </summary>
		/// <param name="front">true to paint the layers in front of the grid lines.</param>
		internal void PaintLayers(bool front)
		{
			applyClip();
			// Layers are painted from the highest index down, so layersList[0] ends up on top of
			// the other layers in the same pass.
			for (int i = layersList.Count - 1; i >= 0; --i)
			{
				Layer layer = (Layer)layersList[i];
				// Layers at index Count - frontGridIndex and above are painted in the pass with
				// front false, behind the grid; the rest are painted in the pass with front true.
				// Example: with 5 layers and frontGridIndex 2, indices 3 and 4 go behind the grid
				// and indices 0 to 2 go in front. With frontGridIndex 0, every layer is painted in
				// front.
				if ((frontGridIndex + i >= layersList.Count) ^ front)
					layer.paint();
			}
			releaseClip();

			if (front)
			{
				for (int i = layersList.Count - 1; i >= 0; --i)
					((Layer)layersList[i]).postPaint();
			}
		}

		/// <summary>
		/// Get the clipping rectangle of the plot area.
		/// </summary>
		/// <returns>The left, top, right and bottom of the clipping rectangle, or null if clipping
		/// is disabled.</returns>
		internal int[] GetClipBounds()
		{
			// Margins of 0x3FFFFFFF and above disable clipping, which also keeps leftX -
			// clipMargin from overflowing with the default int.MaxValue. The box reaches up by
			// yDepth and right by xDepth to take in the 3D back plane. Example: leftX 50, topY 30,
			// size 200 x 100, depth 10 x 10 and margin 5 give {45, 15, 265, 135}.
			if (clipMargin < 0x3FFFFFFF)
			{
				int[] bounds = new int[4];
				bounds[0] = leftX - clipMargin;
				bounds[1] = topY - yDepth - clipMargin;
				bounds[2] = leftX + areaWidth + xDepth + clipMargin;
				bounds[3] = topY + areaHeight + clipMargin;
				return bounds;
			}
			return null;
		}

		private void applyClip()
		{
			int[] bounds = GetClipBounds();
			if (bounds != null)
				m_viewPort.setClipRect(bounds[0], bounds[1], bounds[2], bounds[3]);
		}

		private void releaseClip()
		{
			// This uses the same threshold as applyClip, so the clip is reset only when it was
			// set.
			if (clipMargin < 0x3FFFFFFF)
				m_viewPort.setClipRect(0, 0, int.MaxValue, int.MaxValue);
		}

		/// <summary>
		/// Move a layer so that it is placed before another layer.
		/// </summary>
		internal void MoveLayerBefore(Layer layer, Layer reference)
		{
			// An unknown reference gives IndexOf -1, which is clamped to 0, so the layer moves to
			// the start of the list.
			moveLayer(layer, Math.Max(0, layersList.IndexOf(reference)));
		}

		/// <summary>
		/// Move a layer so that it is placed after another layer.
		/// </summary>
		internal void MoveLayerAfter(Layer layer, Layer reference)
		{
			int pos = layersList.IndexOf(reference) + 1;
			// An unknown reference gives pos 0 here, and the layer moves to the end of the list
			// instead.
			if (pos <= 0)
				pos = layersList.Count;
			moveLayer(layer, pos);
		}

		private void moveLayer(Layer layer, int pos)
		{
			int current = layersList.IndexOf(layer);
			// A layer that is not in the list, or is already at the target, leaves the order
			// unchanged.
			if ((current < 0) || (pos == current))
				return;

			layersList.RemoveAt(current);
			// After RemoveAt, entries past current shift down by one, so a target past current is
			// reduced by one. Example: moving index 1 to pos 4 in five layers inserts at 3, just
			// before the layer that was at 4.
			layersList.Insert(pos - (pos <= current ? 0 : 1), layer);
		}

		/// <summary>
		/// Actually draw the border of the plot area and the axes in front of the layers.
		/// Assume layouting has been done.
		/// </summary>
		internal void DrawBorder()
		{
			int color;
			// The colour follows the same rule as in PaintFrame.
			if (edgeColor != -1)
				color = edgeColor;
			else if (originMode == 0)
				color = DefaultLineColor;
			else
				color = Transparent;

			// With depth, the outline is drawn as separate lines for the back right edge and the
			// front left, bottom and depth edges; without depth, it is a plain rectangle.
			if ((xDepth != 0) || (yDepth != 0))
			{
				m_viewPort.line(leftX + xDepth + areaWidth, topY + areaHeight - yDepth,
					leftX + xDepth + areaWidth, topY - yDepth, color);
				m_viewPort.line(leftX, topY + areaHeight, leftX, topY, color);
				m_viewPort.line(leftX, topY + areaHeight, leftX + areaWidth, topY + areaHeight, color);
				m_viewPort.line(leftX + areaWidth, topY + areaHeight, leftX + xDepth + areaWidth,
					topY - yDepth + areaHeight, color);
			}
			else
				m_viewPort.rect(leftX, topY + areaHeight, leftX + areaWidth, topY, color, Transparent);

		    // f() runs on every axis, last added first, before the front parts of the axes are
		    // drawn.
		    for(int i = axesList.Count - 1; i >= 0; --i)
				GetAxis(i).Paint();

			drawAxes(true, xDepth, yDepth);
		}

		/// <summary>
		/// Draw all axes, the custom axes first.
		/// </summary>
		private void drawAxes(bool front, int depthX, int depthY)
		{
			for (int i = axesList.Count - 1; i >= 4; --i)
				drawAxis(GetAxis(i), front, depthX, depthY);
			drawAxis(rightAxis(), front, depthX, depthY);
			drawAxis(leftAxis(), front, depthX, depthY);
			drawAxis(topAxis(), front, depthX, depthY);
			drawAxis(bottomAxis(), front, depthX, depthY);
		}

		/// <summary>
		/// Draw an axis object according to the side of the plot area it is on.
		/// </summary>
		/// <param name="axis">The axis object to draw.</param>
		private void drawAxis(Axis axis, bool front, int x, int y)
		{
		    switch (axis.GetDirection()) {
				// Codes 2 and 4 always pass false as the last argument, while 6 and 8 pass front.
				case 2:
				    axis.DrawMarkLinesVertical(leftX, topY + areaHeight, areaHeight, x, y, front, false);
				    break;

				case 4:
				    axis.DrawMarkLinesHorizontal(leftX, topY + areaHeight, areaWidth, x, y, front, false);
				    break;

				case 6:
				    axis.DrawMarkLinesHorizontal(leftX, topY + areaHeight, areaWidth, x, y, front, front);
				    break;

				case 8:
				    axis.DrawMarkLinesVertical(leftX, topY + areaHeight, areaHeight, x, y, front, front);
				    break;

				default:
				    break;
		    }
		}

		/// <summary>
		/// Draw the part of an axis object that lies behind the layers.
		/// </summary>
		/// <param name="axis">The axis object to draw.</param>
		private void drawAxis(Axis axis)
		{
	    	if (axis.IsVerticalAxis())
				axis.DrawBandsAndMarksHorizontal(leftX, topY + areaHeight, areaWidth, xDepth, yDepth);
	    	else
				axis.DrawBandsAndMarksVertical(leftX, topY + areaHeight, areaHeight, xDepth, yDepth);
		}

		/// <summary>
		/// Index 2 is PrimaryXAxis. Unswapped and unreversed, it is the left axis and PrimaryYAxis
		/// (index 0) is the bottom one; swapXY exchanges them.
		/// </summary>
		internal Axis PrimaryXAxis()
		{
		    return GetAxis(2);
		}

		internal Axis SecondaryXAxis()
		{
		    return GetAxis(3);
		}

		internal Axis PrimaryYAxis()
		{
		    return GetAxis(0);
		}

		internal Axis SecondaryYAxis()
		{
		    return GetAxis(1);
		}

		internal void SetReverseX(bool b)
		{
		    reverseX = b;
		    // The side assignment depends on the reverse and swap flags, so it is redone on every
		    // change.
		    setAxesDefaultStyle();
		}

		internal void SetReverseY(bool b)
		{
		    reverseY = b;
		    setAxesDefaultStyle();
		}

		internal void SetSwapXY(bool b)
		{
		    swapXY = b;
		    setAxesDefaultStyle();
		}

		/// <summary>
		/// Set the axis origin mode and the symmetric range mode.
		/// </summary>
		internal void SetAxisModes(int origin, int symmetry) {
	    	originMode = origin;
	    	symmetryMode = symmetry;
		}

		/// <summary>
		/// Set the size and position of the plot area.
		/// </summary>
		/// <param name="x">The left edge of the plot area.</param>
		/// <param name="y">The top edge of the plot area.</param>
		/// <param name="width">The width of the plot area.</param>
		/// <param name="height">The height of the plot area.</param>
		public virtual void setPos(int x, int y, int width, int height) {
		    leftX = x;
		    topY = y;
		    areaWidth = width;
		    areaHeight = height;

			// Once scales exist, a move reruns Layout to reposition layers and axes without
			// rescaling.
			if (layoutDone)
				Layout();
		}

		/// <summary>
		/// Query the x coordinate of the plot area's left edge
		/// </summary>
		/// <returns>The x coordinate of the plot area's left edge</returns>
		public virtual int getLeftX() {
			return leftX;
		}

		/// <summary>
		/// Query the y coordinate of the plot area's top edge
		/// </summary>
		/// <returns>The y coordinate of the plot area's top edge</returns>
		public virtual int getTopY() {
			return topY;
		}

		/// <summary>
		/// Query the width of the plot area
		/// </summary>
		/// <returns>The width of the plot area</returns>
		public virtual int getWidth() {
			return areaWidth;
		}

		/// <summary>
		/// Query the height of the plot area
		/// </summary>
		/// <returns>The height of the plot area</returns>
		public virtual int getHeight() {
			return areaHeight;
		}

		/// <summary>
		/// Query the x coordinate of the plot area's right edge
		/// </summary>
		/// <returns>The x coordinate of the plot area's right edge</returns>
		public virtual int getRightX() {
			return getLeftX() + getWidth();
		}

		/// <summary>
		/// Query the y coordinate of the plot area's bottom edge
		/// </summary>
		/// <returns>The y coordinate of the plot area's bottom edge</returns>
		public virtual int getBottomY() {
			return getTopY() + getHeight();
		}

		/// <summary>
		/// Calculate the pixel position corresponding to the specified value on the
		/// primary Y axis.
		/// </summary>
		/// <param name="a">The axis value.</param>
		/// <returns>The pixel position corresponding to the axis value.</returns>
		internal double DataXToPixel(double a)
		{
			// Unswapped, this position runs right from leftX; swapped, it runs up from the bottom
			// edge. DataYToPixel uses the opposite layout.
			if (!swapXY)
				return leftX + PrimaryYAxis().ValueToOffset(a);
			else
				return topY + areaHeight - PrimaryYAxis().ValueToOffset(a);
		}

		/// <summary>
		/// Calculate the pixel position corresponding to the specified value on the given
		/// axis, or the primary X axis if none is given.
		/// </summary>
		/// <param name="a">The axis value.</param>
		/// <param name="axis">The axis to measure the axis value.</param>
		/// <returns>The pixel position corresponding to the axis value.</returns>
		internal double DataYToPixel(double a, Axis axis)
		{
			if (axis == null)
				axis = PrimaryXAxis();

		    if (!swapXY)
				return topY + areaHeight - axis.ValueToOffset(a);
		    else
				return leftX + axis.ValueToOffset(a);
		}

	 	/// <summary>
		/// Calculate the value on the primary Y axis corresponding to the specified pixel position.
		/// </summary>
		/// <param name="v">The pixel position.</param>
		/// <returns>The axis value corresponding to the pixel position.</returns>
		internal double ScaleValue(double v)
		{
		    Axis axis = PrimaryYAxis();
		    double currMinValue = axis.getMinValue();
		    double currMaxValue = axis.getMaxValue();

		    return pixel2AxisValue(v, DataXToPixel(currMinValue), DataXToPixel(currMaxValue),
				currMinValue, currMaxValue, axis.GetViewerScaleType() == 4);
		}

		/// <summary>
		/// Calculate the value on the specified axis corresponding to the specified pixel position.
		/// </summary>
		/// <param name="v">The pixel position.</param>
		/// <param name="axis">The axis to measure the axis value, or null for the primary X axis.</param>
		/// <returns>The axis value corresponding to the pixel position.</returns>
		internal double ScaleValueOnAxis(double v, Axis axis)
		{
		    if (axis == null)
				axis = PrimaryXAxis();

		    double currMinValue = axis.getMinValue();
		    double currMaxValue = axis.getMaxValue();

		    return pixel2AxisValue(v, DataYToPixel(currMinValue, axis), DataYToPixel(currMaxValue, axis),
				currMinValue, currMaxValue, axis.GetViewerScaleType() == 4);
		}

		/// <summary>
		/// An internal function to calculate the axis value of a pixel position. It is
		/// basically doing linear interpolation, except that the interpolation in performed
		/// using logarithmic space instead of linear space for logarithmic axis.
		/// </summary>
		/// <param name="val">The pixel position.</param>
		/// <param name="pixel0">The pixel position of the starting value.</param>
		/// <param name="pixel1">The pixel position of the ending value.</param>
		/// <param name="val0">The starting value.</param>
		/// <param name="val1">The ending value.</param>
		/// <param name="log">Whether the axis is logarithmic.</param>
		/// <returns>The axis value of the pixel position.</returns>
 		private double pixel2AxisValue(double val, double pixel0, double pixel1,
			double val0, double val1, bool log) {
		    double alpha = 0.5;
		    // A zero-length pixel range gives the midpoint value only for that exact pixel, and
		    // 1.7e308 for any other.
		    if (pixel1 != pixel0)
				alpha = (val - pixel0) / (pixel1 - pixel0);
		    else if (val != pixel1)
				return 1.7e308;

		    // Example: pixels 100 to 300 with val 150 give alpha 0.25, so values 0 to 200 map to
		    // 50 and a log axis from 1 to 10000 maps to 10.
		    if (log)
				return Math.Pow(val1 / val0, alpha) * val0;
		    else
				return alpha * (val1 - val0) + val0;
	    }

		/// <summary>
		/// Set the plot area background to alternating colors.
		/// </summary>
		/// <param name="horizontal">true for horizontal bands, false for vertical bands.</param>
		/// <param name="color1">The first background color. Use Transparent to leave it
		/// unfilled.</param>
		/// <param name="color2">The second background color. <i>-1</i> means the same as the
		/// first color.</param>
		/// <param name="edgeColor">The edge color of the plot area. <i>-1</i> means the default
		/// edge color.</param>
		public virtual void setAltBgColor(bool horizontal,
			int color1, int color2, int edgeColor) {
	    	this.bgVertical = !horizontal;
	    	this.bgColor1 = color1;
	    	this.bgColor2 = color2;
	    	this.edgeColor = edgeColor;
		}

		/// <summary>
		/// Set the plot area background to alternating colors.
		/// </summary>
		/// <param name="horizontal">true for horizontal bands, false for vertical bands.</param>
		/// <param name="color1">The first background color.</param>
		/// <param name="color2">The second background color. <i>-1</i> means the same as the
		/// first color.</param>
		public virtual void setAltBgColor(bool horizontal, int color1, int color2) {
	    	setAltBgColor(horizontal, color1, color2, -1);
		}

		/// <summary>
		/// Set the plot area background colors. This is the same as setAltBgColor with
		/// horizontal bands.
		/// </summary>
		/// <param name="color">The plot area background color.</param>
		/// <param name="altBgColor">The alternate background color. <i>-1</i> means the same as
		/// the background color.</param>
		/// <param name="edgeColor">The edge color of the plot area. <i>-1</i> means the default
		/// edge color.</param>
		public virtual void setBackground(int color, int altBgColor, int edgeColor) {
	    	setAltBgColor(true, color, altBgColor, edgeColor);
		}

		/// <summary>
		/// Set the plot area background colors. This is the same as setAltBgColor with
		/// horizontal bands.
		/// </summary>
		/// <param name="color">The plot area background color.</param>
		/// <param name="altBgColor">The alternate background color. <i>-1</i> means the same as
		/// the background color.</param>
		public virtual void setBackground(int color, int altBgColor) {
	    	setBackground(color, altBgColor, -1);
		}

		/// <summary>
		/// Set the plot area background color.
		/// </summary>
		/// <param name="color">The plot area background color.</param>
		public virtual void setBackground(int color) {
	    	setBackground(color, -1, -1);
		}

		/// <summary>
		/// Set the plot area background color to a blend of 4 colors at the corners of the
		/// plot area.
		/// </summary>
		/// <param name="Q1Color">The color of the top right corner of the plot area.</param>
		/// <param name="Q2Color">The color of the top left corner of the plot area.</param>
		/// <param name="Q3Color">The color of the bottom left corner of the plot area.</param>
		/// <param name="Q4Color">The color of the bottom right corner of the plot area.</param>
		/// <param name="edgeColor">The edge color of the plot area. <i>-1</i> means the default
		/// edge color.</param>
		public virtual void set4QBgColor(int Q1Color, int Q2Color, int Q3Color, int Q4Color,
			int edgeColor) {
	    	// The four colours are combined through the chart's zone colours into one colour, used
	    	// as a plain fill with no alternate.
	    	int color = chart.xZoneColor(0, chart.yZoneColor(0, Q3Color, Q2Color),
				chart.yZoneColor(0, Q4Color, Q1Color));
	    	setBackground(color, -1, edgeColor);
		}

		/// <summary>
		/// Set the plot area background color to a blend of 4 colors at the corners of the
		/// plot area.
		/// </summary>
		/// <param name="Q1Color">The color of the top right corner of the plot area.</param>
		/// <param name="Q2Color">The color of the top left corner of the plot area.</param>
		/// <param name="Q3Color">The color of the bottom left corner of the plot area.</param>
		/// <param name="Q4Color">The color of the bottom right corner of the plot area.</param>
		public virtual void set4QBgColor(int Q1Color, int Q2Color, int Q3Color, int Q4Color) {
	    	set4QBgColor(Q1Color, Q2Color, Q3Color, Q4Color, -1);
		}

		/// <summary>
		/// Set a background image for the plot area.
		///
		/// <para><b>Note:</b> The background image covers the plot area background color.</para>
		/// </summary>
		/// <param name="img">The image to load using the DrawArea.load(String) method.</param>
		/// <param name="align">The alignment of the background image. An alignment outside 1 to 9
		/// tiles the image over the plot area.</param>
		public virtual void setBackground(String img, int align) {
		    bgImage = img;
		    bgAlign = align;
		}

		/// <summary>
		/// Set a background image for the plot area, centered in the plot area.
		/// </summary>
		/// <param name="img">The image to load using the DrawArea.load(String) method.</param>
		public virtual void setBackground(String img) {
	    	setBackground(img, 5);
		}

		/// <summary>
		/// Same as setBackground(String, int), but offers a more clear method name
		/// </summary>
		/// <param name="img">The image to load using the DrawArea.load(String) method.</param>
		/// <param name="align">The alignment of the background image.</param>
		public virtual void setBackground2(String img, int align) {
			setBackground(img, align);
		}

		/// <summary>
		/// Same as setBackground(String), but offers a more clear method name
		/// </summary>
		/// <param name="img">The image to load using the DrawArea.load(String) method.</param>
		public virtual void setBackground2(String img) {
			setBackground(img);
		}

		/// <summary>
		/// Set the plot area grid colors.
		/// </summary>
		/// <param name="hGridColor">The horizontal grid line color.</param>
		/// <param name="vGridColor">The vertical grid line color. <i>-1</i> means the same as the
		/// horizontal grid line color.</param>
		/// <param name="minorHGridColor">The minor horizontal grid line color. <i>-1</i> means the
		/// same as the horizontal grid line color.</param>
		/// <param name="minorVGridColor">The minor vertical grid line color. <i>-1</i> means the
		/// same as the vertical grid line color.</param>
		public virtual void setGridColor(int hGridColor, int vGridColor, int minorHGridColor,
				int minorVGridColor) {
	    	this.hGridColor = hGridColor;
	    	this.vGridColor = vGridColor;
	    	this.hMinorGridColor = minorHGridColor;
	    	this.vMinorGridColor = minorVGridColor;
		}

		/// <summary>
		/// Set the plot area grid colors.
		/// </summary>
		/// <param name="hGridColor">The horizontal grid line color.</param>
		/// <param name="vGridColor">The vertical grid line color.</param>
		/// <param name="minorHGridColor">The minor horizontal grid line color.</param>
		public virtual void setGridColor(int hGridColor, int vGridColor, int minorHGridColor) {
	    	setGridColor(hGridColor, vGridColor, minorHGridColor, -1);
		}

		/// <summary>
		/// Set the plot area grid colors.
		/// </summary>
		/// <param name="hGridColor">The horizontal grid line color.</param>
		/// <param name="vGridColor">The vertical grid line color.</param>
		public virtual void setGridColor(int hGridColor, int vGridColor) {
	    	setGridColor(hGridColor, vGridColor, -1, -1);
		}

		/// <summary>
		/// Set the plot area horizontal grid color. No vertical grid lines are shown.
		/// </summary>
		/// <param name="hGridColor">The horizontal grid line color.</param>
		public virtual void setGridColor(int hGridColor) {
	    	// Transparent turns vertical lines off, and the -1 minor colours follow their main
	    	// colours.
	    	setGridColor(hGridColor, Transparent, -1, -1);
		}

		/// <summary>
		/// Set the plot area grid line widths.
		/// </summary>
		/// <param name="hGridWidth">The horizontal grid line width.</param>
		/// <param name="vGridWidth">The vertical grid line width. <i>-1</i> means the same as the
		/// horizontal grid line width.</param>
		/// <param name="minorHGridWidth">The minor horizontal grid line width. <i>-1</i> means the
		/// same as the horizontal grid line width.</param>
		/// <param name="minorVGridWidth">The minor vertical grid line width. <i>-1</i> means the
		/// same as the vertical grid line width.</param>
		public virtual void setGridWidth(int hGridWidth, int vGridWidth, int minorHGridWidth,
				int minorVGridWidth) {
	    	this.hGridWidth = hGridWidth;
	    	this.vGridWidth = vGridWidth;
	    	this.hMinorGridWidth = minorHGridWidth;
	    	this.vMinorGridWidth = minorVGridWidth;
		}

		/// <summary>
		/// Set the plot area grid line widths.
		/// </summary>
		/// <param name="hGridWidth">The horizontal grid line width.</param>
		/// <param name="vGridWidth">The vertical grid line width.</param>
		/// <param name="minorHGridWidth">The minor horizontal grid line width.</param>
		public virtual void setGridWidth(int hGridWidth, int vGridWidth, int minorHGridWidth) {
	    	setGridWidth(hGridWidth, vGridWidth, minorHGridWidth, -1);
		}

		/// <summary>
		/// Set the plot area grid line widths.
		/// </summary>
		/// <param name="hGridWidth">The horizontal grid line width.</param>
		/// <param name="vGridWidth">The vertical grid line width.</param>
		public virtual void setGridWidth(int hGridWidth, int vGridWidth) {
	    	setGridWidth(hGridWidth, vGridWidth, -1, -1);
		}

		/// <summary>
		/// Set the plot area grid line width for all grid lines.
		/// </summary>
		/// <param name="hGridWidth">The grid line width.</param>
		public virtual void setGridWidth(int hGridWidth) {
	    	// -1 lets all the other widths follow hGridWidth.
	    	setGridWidth(hGridWidth, -1, -1, -1);
		}

		/// <summary>
		/// Set the axes used to position the plot area grid lines.
		/// </summary>
		/// <param name="xGridAxis">The axis used to define the grid lines in one direction.
		/// <i>null</i> to keep the current setting.</param>
		/// <param name="yGridAxis">The axis used to define the grid lines in the other direction.
		/// <i>null</i> to keep the current setting.</param>
		public virtual void setGridAxis(Axis xGridAxis, Axis yGridAxis) {
		    // null keeps the current axis, so a grid axis cannot be cleared through this method
		    // once it is set.
		    if (xGridAxis != null)
				this.xGridAxis = xGridAxis;
		    if (yGridAxis != null)
				this.yGridAxis = yGridAxis;
		}

		/// <summary>
		/// Move the gridlines behind all layers.
		/// </summary>
		public virtual void moveGridBefore() {
	    	moveGridBefore(null);
		}

		/// <summary>
		/// Move the gridlines so that it is placed just in front of the specified layer.
		/// </summary>
		/// <param name="layer">The layer to put the grid lines in front.</param>
		public virtual void moveGridBefore(Layer layer) {
	    	if (layer != null)
	    	{
				int pos = layersList.IndexOf(layer);
				if (pos >= 0)
				{
					// frontGridIndex counts from the end of layersList, so the given layer and
					// every layer after it are painted behind the grid, and the grid lands just in
					// front of it. An unknown or null layer falls through to 0, which puts every
					// layer in front of the grid.
					frontGridIndex = layersList.Count - pos;
					return;
				}
	    	}

	    	frontGridIndex = 0;
		}

		/// <summary>
		/// Set the clipping margin of the plot area.
		/// </summary>
		/// <param name="clipMargin">The clipping margin expressed as number of pixels from
		/// the plot area. Very large values disable clipping.</param>
		internal void SetClipMargin(int clipMargin)  {
		    this.clipMargin = clipMargin;
		}

	    /// <summary>
	    /// Compute the left position and width of the plot area within the given horizontal
	    /// range, leaving room for the left and right axes.
	    /// </summary>
	    /// <param name="left">The left edge of the available range.</param>
	    /// <param name="right">The right edge of the available range.</param>
	    /// <param name="minWidth">The minimum width of the plot area.</param>
 		private void computeLeftRightMargins(int left, int right, int minWidth) {

     	 	// An empty or inverted range leaves the current position and width unchanged.
     	 	if (left >= right)
		    	return;

		    minWidth = Math.Max(1, minWidth);
		    int leftAxisWidth = leftAxis().getThickness();
		    int rightAxisWidth = rightAxis().getThickness();
		    // shortage is how far the space left after the axes and the 3D depth falls below
		    // minWidth. When it is positive, the range is widened on both sides in proportion to
		    // the axis thicknesses, or evenly when both thicknesses are 0. Example: range 0..100,
		    // minWidth 80, axes 30 and 10, xDepth 0 give shortage 20, gap1 15 and gap2 5, so leftX
		    // is 15 and areaWidth is 80.
		    int shortage = minWidth - (right - left - Math.Abs(xDepth) - leftAxisWidth - rightAxisWidth);

		    int gap1;
			int gap2;

		    if (shortage > 0)
		    {
				int g = leftAxisWidth + rightAxisWidth;
				if (g != 0)
				    gap1 = shortage * leftAxisWidth / g;
				else
				    gap1 = shortage / 2;
				gap2 = shortage - gap1;

				left = left - gap1;
				right = right + gap2;
		    }

		    // Now work out the margins
		    leftX = left + leftAxisWidth + Math.Max(0, -xDepth);
		    int rightX = right - rightAxisWidth - Math.Max(0, xDepth);
		    areaWidth = Math.Max(1, rightX - leftX);
		}

	    /// <summary>
	    /// Compute the top position and height of the plot area within the given vertical
	    /// range, leaving room for the top and bottom axes.
	    /// </summary>
	    /// <param name="top">The top edge of the available range.</param>
	    /// <param name="bottom">The bottom edge of the available range.</param>
	    /// <param name="minHeight">The minimum height of the plot area.</param>
 		private void computeTopBottomMargins(int top, int bottom, int minHeight) {

     	 	if (top >= bottom)
		    	return;

		    minHeight = Math.Max(1, minHeight);
		    int topAxisHeight = topAxis().getThickness();
		    int bottomAxisHeight = bottomAxis().getThickness();
		    int shortage = minHeight - (bottom - top - Math.Abs(yDepth) - topAxisHeight
				- bottomAxisHeight);

		    int gap1;
			int gap2;

		    if (shortage > 0)
		    {
				int g = topAxisHeight + bottomAxisHeight;
				if (g != 0)
				    gap1 = shortage * topAxisHeight / g;
				else
				    gap1 = shortage / 2;
				gap2 = shortage - gap1;

				top = top - gap1;
				bottom = bottom + gap2;
		    }

			// Now work out the margins
		    topY = top + topAxisHeight + Math.Max(0, yDepth);
		    int bottomY = bottom - bottomAxisHeight - Math.Max(0, -yDepth);
		    areaHeight = Math.Max(1, bottomY - topY);
		}

		/// <summary>
		/// Fit the plot area and its axes within the given bounding area.
		/// </summary>
		/// <param name="left">The left edge of the bounding area.</param>
		/// <param name="top">The top edge of the bounding area.</param>
		/// <param name="right">The right edge of the bounding area.</param>
		/// <param name="bottom">The bottom edge of the bounding area.</param>
		/// <param name="minWidth">The minimum width of the plot area.</param>
		/// <param name="minHeight">The minimum height of the plot area.</param>
		internal void SetBounds(int left, int top, int right, int bottom, int minWidth, int minHeight)  {
		    // Scales are computed by whichever Layout call first runs with layoutDone false, so
		    // the axes are laid out before the margin code reads their thickness. The second call
		    // places the layers and axes at the new position without rescaling.
		    Layout();
		    computeLeftRightMargins(left, right, minWidth);
		    computeTopBottomMargins(top, bottom, minHeight);
		    Layout();
		}

		/// <summary>
		/// Add a layer to the plot area, behind the layers in front of the grid lines.
		/// </summary>
		internal Layer AddLayer(Layer layer)
		{
			// Inserting at Count - frontGridIndex keeps the layers behind the grid together at the
			// end of the list, and the new layer joins the group painted in front of the grid. The
			// clamp covers a frontGridIndex larger than the list.
			layersList.Insert(ChartDirector.Internal.NumericUtil.ClampInt(0,
				layersList.Count - frontGridIndex, layersList.Count), layer);
			layerStack.Add(layer);
			// The index passed is the layer's position in layerStack, which is its add order, not
			// its position in layersList.
			layer.init(layersList.Count - 1, chart, m_viewPort, formatter);
			return layer;
		}

		/// <summary>
		/// Get a layer by the order it was added.
		/// </summary>
		internal Layer GetLayerInOrder(int i)
		{
			// layerStack and layersList always hold the same layers, so the count of either bounds
			// both.
			if (i >= layersList.Count)
				return null;
			return (Layer)layerStack[i];
		}

		/// <summary>
		/// Get a layer counting from the top of the drawing order.
		/// </summary>
		internal Layer GetLayerFromTop(int i)
		{
			if (i >= layersList.Count)
				return null;
			return (Layer)layersList[layersList.Count - i - 1];
		}

		internal int LayerCount()
		{
			return layersList.Count;
		}

		internal void LayoutLegends()
		{
			for (int i = 0; i < layersList.Count; ++i)
				((Layer)layersList[i]).layoutLegend();
		}

		/// <summary>
		/// Layout the layers and the axes. The axis scales are computed only once.
		/// </summary>
		internal void Layout()
		{
			layoutLayersAndAxes();

			if (!layoutDone)
			{
				// axisMode 1 applies only to axes using vMode, and 3 only to axes using hMode; the
				// other mode gets 0. Unless axisMode is 4, originMode bit 1 forces hMode to 2
				// (except when it is 3), and bit 2 forces vMode to 2.
				int hMode = axisMode != 1 ? axisMode : 0;
				int vMode = axisMode != 3 ? axisMode : 0;
				if (axisMode != 4)
				{
					if ((hMode != 3) && ((originMode & 1) != 0))
						hMode = 2;
					if ((originMode & 2) != 0)
						vMode = 2;
				}

				for (int i = 0; i < axesList.Count; ++i)
				{
					Axis axis = GetAxis(i);
					// Axes for which p() ^ swapXY holds use hMode; the others use vMode.
					int mode = (axis.IsVerticalAxis() ^ swapXY) ? hMode : vMode;
					switch (mode) {
						case 1:
						case 2:
							axis.SetDefaultMargins(0.05, 0.05, 0.25);
							break;

						case 3:
							axis.SetDefaultMargins(0.1, 0.1, 0);
							break;

						case 4:
							axis.SetDefaultMargins(0.0, 0.0, 0.0);
							break;

						default:
							if (axis.IsVerticalAxis() ^ swapXY)
								axis.SetDefaultMargins(0.1, 0.1, 0.8);
							else
								axis.SetDefaultMargins(0.0, 0.0, 0.0);
							break;
					}
				}

				// These sentinels make an empty set show as min > max. Later checks use min <= max
				// to skip empty ranges, and setAxisRange passes that test on to the axis.
				double minX = 1.69e308;
				double maxX = -1.69e308;
				bool allNoXRange = true;
				double min1 = 1.69e308;
				double max1 = -1.69e308;
				double min2 = 1.69e308;
				double max2 = -1.69e308;
				bool stacked1 = false;
				bool stacked2 = false;

				for (int i = 0; i < layersList.Count; ++i)
				{
					Layer l = (Layer)layersList[i];
					minX = Math.Min(minX, l.getMinXValue());
					maxX = Math.Max(maxX, l.getMaxXValue());
					if (!l.hasNoXRange())
						allNoXRange = false;

					// The first layer stacked on an axis replaces the range gathered so far and
					// ends gathering for that axis, so later layers do not widen it.
					if (!stacked1)
					{
						if (l.isStackedOnAxis(PrimaryXAxis()))
						{
							stacked1 = true;
							min1 = l.getMinYValue(PrimaryXAxis());
							max1 = l.getMaxYValue(PrimaryXAxis());
						}
						else
						{
							min1 = Math.Min(min1, l.getMinYValue(PrimaryXAxis()));
							max1 = Math.Max(max1, l.getMaxYValue(PrimaryXAxis()));
						}
					}

					if (!stacked2)
					{
						if (l.isStackedOnAxis(SecondaryXAxis()))
						{
							stacked2 = true;
							min2 = l.getMinYValue(SecondaryXAxis());
							max2 = l.getMaxYValue(SecondaryXAxis());
						}
						else
						{
							min2 = Math.Min(min2, l.getMinYValue(SecondaryXAxis()));
							max2 = Math.Max(max2, l.getMaxYValue(SecondaryXAxis()));
						}
					}
				}

				// Bit 16 makes both the X range and the primary X axis range run from -extent to
				// extent, where extent is the largest magnitude across both. Bit 32 does this only
				// for a range that crosses zero. Example: with bit 16, X -3..5 and axis -1..2 both
				// become -5..5.
				if (((symmetryMode & 16) != 0) || ((symmetryMode & 32) != 0))
				{
					double extent = Math.Max(Math.Abs(Math.Min(minX, min1)), Math.Abs(Math.Max(maxX, max1)));
					if ((min1 <= max1) && (((symmetryMode & 16) != 0) || (min1 * max1 < 0)))
					{
						max1 = extent;
						min1 = -max1;
					}
					if ((minX <= maxX) && (((symmetryMode & 16) != 0) || (minX * maxX < 0)))
					{
						maxX = extent;
						minX = -maxX;
					}
				}

				// Bit 1 always makes the X range symmetric about zero; bit 2 does so only when the
				// range crosses zero. Example: -3..5 becomes -5..5, but with bit 2, 1..5 stays as
				// it is.
				if (((symmetryMode & 1) != 0) || ((symmetryMode & 2) != 0))
				{
					if ((minX <= maxX) && (((symmetryMode & 1) != 0) || (minX * maxX < 0)))
					{
						maxX = Math.Max(Math.Abs(minX), Math.Abs(maxX));
						minX = -maxX;
					}
				}

				// Bits 4 and 8 do the same for the primary X axis range.
				if (((symmetryMode & 4) != 0) || ((symmetryMode & 8) != 0))
				{
					if ((min1 <= max1) && (((symmetryMode & 4) != 0) || (min1 * max1 < 0)))
					{
						max1 = Math.Max(Math.Abs(min1), Math.Abs(max1));
						min1 = -max1;
					}
				}

				// Order matters here. layoutExtraAxes copies the primary Y axis scale, so it runs
				// after layoutBaseAxes, and commitAxes runs once all ranges are set.
				layoutBaseAxes(allNoXRange, minX, maxX);
				setAxisRange(PrimaryXAxis(), stacked1, min1, max1);
				setAxisRange(SecondaryXAxis(), stacked2, min2, max2);
				layoutExtraAxes(minX, maxX);
				commitAxes();
				// From here on the scales are kept; later calls only move layers and axes.
				layoutDone = true;
			}

			// This runs on every call because the origin position depends on the current pixel
			// layout.
			layoutOrigin();
		}

		/// <summary>
		/// Layout the plot area and then the charts of all layers.
		/// </summary>
		internal void UpdateLayout()
		{
			Layout();
			layoutCharts();
		}

		/// <summary>
		/// Assign each of the four main axes to its side of the plot area.
		/// </summary>
		private void setAxesDefaultStyle() {
		    // The bottom, top, left and right axes receive 2, 8, 4 and 6, the same codes that
		    // drawAxis, layoutLayersAndAxes and EdgeCoordinate branch on.
		    bottomAxis().SetDirection(2);
		    topAxis().SetDirection(8);
		    leftAxis().SetDirection(4);
		    rightAxis().SetDirection(6);
		}

		/// <summary>
		/// Size the layers, accumulate their 3D depths, and place the axes along the plot area.
		/// </summary>
		private void layoutLayersAndAxes() {

		    // Depths are rebuilt from the layers on every layout, so they always match the current
		    // layers.
		    xDepth = 0;
		    yDepth = 0;
		    for(int i = 0; i < layersList.Count; ++i)
		    {
				Layer l = (Layer)layersList[i];
				// Each layer sits behind the previous ones, shifted by the depth gathered so far,
				// and the total becomes the plot area depth. Example: two layers with gaps 10 and
				// 5 each are placed at (leftX, topY) and (leftX + 10, topY - 5), ending with
				// xDepth 20 and yDepth 10.
				l.setSize(leftX + xDepth, topY - yDepth, areaWidth, areaHeight,
				    swapXY);
				xDepth = xDepth + l.getGapX();
				yDepth = yDepth + l.getGapY();
			}

		    for(int i = 0; i < axesList.Count; ++i)
		    {
				Axis a = GetAxis(i);
				switch (a.GetDirection()) {
    				case 2:
						a.SetOrigin(leftX, topY + areaHeight);
						break;

				    case 4:
						a.SetOrigin(leftX, topY + areaHeight);
						break;

				    // Axes with codes 6 and 8 lie on the back plane, shifted by the depth, while
				    // codes 2 and 4 stay at the front bottom-left corner.
				    case 6:
						a.SetOrigin(leftX + areaWidth + xDepth, topY + areaHeight
							- yDepth);
				    	break;

				    case 8:
						a.SetOrigin(leftX + xDepth, topY - yDepth);
						break;

				    default:
						break;
				}

				a.setLength(a.IsVerticalAxis() ? areaHeight : areaWidth);
		    }
		}

		/// <summary>
		/// Determine the scales of the primary and secondary Y axes, which share the same
		/// data range.
		/// </summary>
		private void layoutBaseAxes(bool allNoXRange, double minValue, double maxValue)
		{
		    // An axis whose x() is -1 takes the indent choice of the other Y axis.
		    if ((PrimaryYAxis().GetIndent() == -1) && (SecondaryYAxis().GetIndent() != -1))
				PrimaryYAxis().setIndent(SecondaryYAxis().GetIndent() == 1);
		    if ((SecondaryYAxis().GetIndent() == -1) && (PrimaryYAxis().GetIndent() != -1))
				SecondaryYAxis().setIndent(PrimaryYAxis().GetIndent() == 1);

		    int type1 = PrimaryYAxis().GetScaleType();
		    int type2 = SecondaryYAxis().GetScaleType();
		    PrimaryYAxis().SetActive(type1 != 0);
		    SecondaryYAxis().SetActive(type2 != 0);

		    // When either axis has type 2, the shared range is widened by that axis's current min
		    // and max and then passed to e() on that axis.
		    if (type1 == 2)
		    {
				minValue = Math.Min(minValue, Math.Min(PrimaryYAxis().getMinValue(),
					PrimaryYAxis().getMaxValue()));
				maxValue = Math.Max(maxValue, Math.Max(PrimaryYAxis().getMinValue(),
					PrimaryYAxis().getMaxValue()));
		    }
		    if (type2 == 2)
		    {
				minValue = Math.Min(minValue, Math.Min(SecondaryYAxis().getMinValue(),
					SecondaryYAxis().getMaxValue()));
				maxValue = Math.Max(maxValue, Math.Max(SecondaryYAxis().getMinValue(),
					SecondaryYAxis().getMaxValue()));
		    }
		    if (type1 == 2)
				PrimaryYAxis().SetIndexRange(minValue, maxValue);
		    if (type2 == 2)
				SecondaryYAxis().SetIndexRange(minValue, maxValue);

		    // With a secondary axis of type 0, 6 or 7, the primary is fitted first, and a type 0
		    // secondary then starts from the primary's linear scale before its own fit. The next
		    // block mirrors this with the roles swapped; otherwise both axes are fitted on their
		    // own.
		    if ((type2 == 0) || (type2 == 6) || (type2 == 7))
		    {
				if ((type1 == 0) && allNoXRange)
					PrimaryYAxis().SetIndexRange(minValue, maxValue);

				fitAxisScale(PrimaryYAxis(), false, minValue, maxValue);
				if ((type2 != 6) && (type2 != 7))
					SecondaryYAxis().setLinearScale(PrimaryYAxis().getMinValue(),
						PrimaryYAxis().getMaxValue(), 1.7e308);
				fitAxisScale(SecondaryYAxis(), false, minValue, maxValue);
				return;
		    }

		    if ((type1 == 0) || (type1 == 6) || (type1 == 7))
		    {
				fitAxisScale(SecondaryYAxis(), false, minValue, maxValue);
				if ((type1 != 6) && (type1 != 7))
					PrimaryYAxis().setLinearScale(SecondaryYAxis().getMinValue(),
						SecondaryYAxis().getMaxValue(), 1.7e308);
				fitAxisScale(PrimaryYAxis(), false, minValue, maxValue);
				return;
		    }

		    fitAxisScale(PrimaryYAxis(), false, minValue, maxValue);
		    fitAxisScale(SecondaryYAxis(), false, minValue, maxValue);
		}

		/// <summary>
		/// Set the data range of an axis.
		/// </summary>
		private void setAxisRange(Axis axis, bool isStacked, double minValue, double maxValue)
		{
			if (isStacked)
				setPercentageFormat(axis);
			axis.SetActive(minValue <= maxValue);
			fitAxisScale(axis, true, minValue, maxValue);
		}

		/// <summary>
		/// Pass a data range to an axis. For ranges touching zero on axes that need it,
		/// zero is replaced by the smallest magnitude found in the layers.
		/// </summary>
		private void fitAxisScale(Axis axis, bool useAxisData, double minValue, double maxValue)
		{
			int type = axis.GetScaleType();
			if (((type == 0) || (type == 1)) && axis.IsLogScale())
			{
				// For type 0 or 1 with ah() true, a range that crosses zero keeps only its larger
				// side. A zero end is then replaced by a ten-thousandth of the other end, or by a
				// layer value closer to zero. Example: -2..100 becomes 0..100 and then 0.01..100,
				// or 0.001..100 if a layer's smallest positive value is 0.001.
				if ((minValue < 0) && (maxValue > 0))
				{
					if (maxValue >= -minValue)
						minValue = 0;
					else
						maxValue = 0;
				}

				if (minValue == 0)
				{
					minValue = maxValue / 10000;
					for (int i = 0; i < layersList.Count; ++i)
					{
						Layer l = (Layer)layersList[i];
						// useAxisData picks the layers' values on this axis; otherwise their X
						// values are used.
						minValue = Math.Min(minValue, useAxisData ? l.getMinPositiveYValue(axis)
							: l.getMinPositiveXValue());
					}
				}
				else if (maxValue == 0)
				{
					maxValue = minValue / 10000;
					for (int i = 0; i < layersList.Count; ++i)
					{
						Layer l = (Layer)layersList[i];
						maxValue = Math.Max(maxValue, useAxisData ? l.getMaxNegativeYValue(axis)
							: l.getMaxNegativeXValue());
					}
				}
			}

			axis.SetDataRange(minValue, maxValue);
		}

		/// <summary>
		/// Set the percentage label format on an axis used by a stacked layer.
		/// </summary>
		/// <param name="axis">The axis to set.</param>
		private void setPercentageFormat(Axis axis)
		{
		    if (axis.GetScaleType() == 0)
				axis.setAutoScale(0, 0, 0);
		    // The percent format is set only when axis.GetLabelFormat() is null or empty.
		    if (ChartDirector.Internal.NumericUtil.IsNullOrEmptyString(axis.GetLabelFormat()))
		    	axis.setLabelFormat("{value}%");
		}

    	/// <summary>
    	/// Determine the scales of the custom axes.
    	/// </summary>
    	/// <param name="minValue">The lower bound of the shared data range.</param>
    	/// <param name="maxValue">The upper bound of the shared data range.</param>
 		private void layoutExtraAxes(double minValue, double maxValue) {
		    for(int i = 4; i < axesList.Count; ++i)
		    {
				Axis a1 = GetAxis(i);
				// Axes where swapXY ^ p() holds take their range from the layer values on that
				// axis. The others share the X range and, when ac() is 0, start from the primary Y
				// axis scale and copy its indent.
				if (swapXY ^ a1.IsVerticalAxis())
				{
		    		double axisMin = 1.7e308;
		    		double axisMax = -1.7e308;

				    for(int j = 0; j < layersList.Count; ++j)
				    {
						Layer l = (Layer)layersList[j];
						// A layer stacked on the axis sets the range alone and ends the scan.
						if (l.isStackedOnAxis(a1))
						{
							setPercentageFormat(a1);
							axisMin = l.getMinYValue(a1);
							axisMax = l.getMaxYValue(a1);
							break;
						}
						axisMin = Math.Min(axisMin, l.getMinYValue(a1));
						axisMax = Math.Max(axisMax, l.getMaxYValue(a1));
				    }

				    fitAxisScale(a1, true, axisMin, axisMax);
		    	}
		    	else
		    	{
					if (a1.GetScaleType() == 0)
						a1.setLinearScale(PrimaryYAxis().getMinValue(), PrimaryYAxis().getMaxValue(), 1.7e308);

					if ((PrimaryYAxis().GetIndent() != -1) && (a1.GetIndent() == -1))
					    a1.setIndent(PrimaryYAxis().GetIndent() == 1);

					fitAxisScale(a1, false, minValue, maxValue);
		    	}
			}
		}

	    /// <summary>
	    /// Commit the scale settings
	    /// </summary>
	 	private void commitAxes() {
			for(int i = 0; i < axesList.Count; ++i)
				GetAxis(i).CommitScale();
		}

		/// <summary>
		/// Move the primary axes to the zero position of the other axis when requested.
		/// </summary>
 	    private void layoutOrigin() {
			// originMode 0 leaves the axes on the edges where setAxesDefaultStyle put them.
			if (originMode == 0)
				return;

	    	Axis hAxis = !swapXY ? PrimaryYAxis() : PrimaryXAxis();
	    	Axis vAxis = !swapXY ? PrimaryXAxis() : PrimaryYAxis();

	    	double vZero = valueNearestZero(vAxis.getMinValue(), vAxis.getMaxValue());
	    	double hZero = valueNearestZero(hAxis.getMinValue(), hAxis.getMaxValue());

	    	// Each axis goes to the pixel, rounded half up, of the other axis's value nearest
	    	// zero.
	    	int hAxisPos = (int)ChartDirector.Internal.NumericUtil.RoundHalfUp(
	    		!swapXY ? DataYToPixel(vZero, PrimaryXAxis()) : DataXToPixel(vZero));
	    	int vAxisPos = (int)ChartDirector.Internal.NumericUtil.RoundHalfUp(
	    		!swapXY ? DataXToPixel(hZero) : DataYToPixel(hZero, PrimaryXAxis()));

	    	// Bits 1 and 2 of originMode move the horizontal and vertical axis, and swapXY
	    	// exchanges which bit moves which axis.
	    	bool moveHAxis = (originMode & (!swapXY ? 1 : 2)) != 0;
	    	bool moveVAxis = (originMode & (!swapXY ? 2 : 1)) != 0;

		    if (moveHAxis)
		    {
	    		// An axis that lands exactly on the top edge takes code 8; otherwise it takes 2.
	    		hAxis.SetDirection(hAxisPos != topY ? 2 : 8);
	    		hAxis.SetOrigin(leftX, hAxisPos);

	    		if ((hAxisPos != topY) && (hAxisPos != topY + areaHeight))
	    		{
					// int.MaxValue stands for no position; pos0 and pos1 are filled only for axes
					// whose r() is true.
					int pos0 = int.MaxValue;
					if (vAxis.IsActive())
					{
						if (moveVAxis)
							pos0 = vAxisPos;
						else if (vAxis == leftAxis())
							pos0 = leftX;
						else
							pos0 = leftX + areaWidth;
					}

					int pos1 = int.MaxValue;
					if (vAxis == leftAxis())
					{
						if (rightAxis().IsActive())
							pos1 = leftX + areaWidth;
					}
					else if (leftAxis().IsActive())
						pos1 = leftX;

					hAxis.SetOriginSpan(pos0, pos1);
	    		}
		    }

		    if (moveVAxis)
		    {
	    		// An axis that lands exactly on the right edge takes code 6; otherwise it takes 4.
	    		vAxis.SetDirection(vAxisPos != leftX + areaWidth ? 4 : 6);
	    		vAxis.SetOrigin(vAxisPos, topY + areaHeight);

	    		if ((vAxisPos != leftX) && (vAxisPos != leftX + areaWidth))
	    		{
					int pos0 = int.MaxValue;
					if (hAxis.IsActive())
					{
						if (moveHAxis)
							pos0 = hAxisPos;
						else if (hAxis == bottomAxis())
							pos0 = topY + areaHeight;
						else
							pos0 = topY;
					}

					int pos1 = int.MaxValue;
					if (hAxis == bottomAxis())
					{
						if (topAxis().IsActive())
							pos1 = topY;
					}
					else if (bottomAxis().IsActive())
						pos1 = topY + areaHeight;

					vAxis.SetOriginSpan(pos0, pos1);
	    		}
		    }
		}

		/// <summary>
		/// Layout the charts of all layers.
		/// </summary>
		private void layoutCharts()
		{
			for (int i = 0; i < layersList.Count; ++i)
				((Layer)layersList[i]).layoutChart();
		}

		/// <summary>
		/// Get the HTML image map of all layers.
		/// </summary>
		/// <param name="ret">Required return type</param>
		/// <param name="baseURL">The base URL for the image map, without any CGI query string.</param>
		/// <param name="extraURLQuery">Additional CGI query parameters to be append to the CGI query
		/// string.</param>
		/// <param name="x0">X offset of the top-left corner of the image map to be encoded.</param>
		/// <param name="y0">Y offset of the top-left corner of the image map to be encoded.</param>
		internal string GetHtmlImageMap(String ret, String baseURL, String extraURLQuery,
				int x0, int y0) {
		    // No layers gives null.
		    if (layersList.Count == 0)
				return null;

		    // A single layer's result is returned as is, null included. With several layers, null
		    // parts are skipped and the result may be empty.
		    if (layersList.Count == 1)
				return ((Layer)layersList[0]).getHTMLImageMap(ret, baseURL, extraURLQuery,
					x0, y0);

		    System.Text.StringBuilder buffer = new System.Text.StringBuilder();
		    for(int i = 0; i < layersList.Count; ++i)
		    {
				String ss = ((Layer)layersList[i]).getHTMLImageMap(ret, baseURL,
					extraURLQuery, x0, y0);
				if (ss != null)
				    buffer.Append(ss);
		    }

		    return buffer.ToString();
		}

		/// <summary>
		/// Write the axes, layers and plot area position to a JSON writer.
		/// </summary>
		/// <param name="writer">The JSON writer.</param>
		internal void Serialize(ChartDirector.Internal.JsonWriter writer)
		{
			writer.WriteKey("axes").BeginArray();
			for(int i = 0; ; ++i) {
				Axis a = GetAxis(i);
				if (a == null)
					break;
				a.WriteJson(writer);
			}
			writer.EndArray();
			writer.WriteKey("layers"); writer.BeginArray();
			// Layers are written from the end of layersList towards index 0.
			for(int i = 0; ; ++i) {
				Layer l = GetLayerFromTop(i);
				if (l == null)
					break;
				l.writeLayerData(writer);
			}
			writer.EndArray();
			writer.WriteKey("plotarea"); writer.BeginObject();
			    writer.WriteIntProperty("x", getLeftX()).WriteIntProperty("y", getTopY()).WriteIntProperty("w", getWidth())
			    	.WriteIntProperty("h", getHeight());
			writer.EndObject();
		}

		/// <summary>
		/// Get the value within a range that is nearest to zero.
		/// </summary>
		/// <param name="val">One end of the range.</param>
		/// <param name="limit">The other end of the range.</param>
		/// <returns>0 if the range contains zero, otherwise the end nearest to zero.</returns>
		private double valueNearestZero(double val, double limit) {
			if (ChartDirector.Internal.NumericUtil.IsBetweenDouble(val, 0, limit))
				return 0;

			// Example: 3 and 8 give 3, and -8 and -2 give -2, whichever order the ends come in.
			return (val > 0) ? Math.Min(val, limit) : Math.Max(val, limit);
		}
	}

}
