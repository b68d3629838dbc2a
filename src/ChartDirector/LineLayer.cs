namespace ChartDirector {
	using System;
	using System.Collections;
	using System.Diagnostics;
	using System.Runtime.InteropServices;
	using ChartDirector.Internal;

	/// <summary>
	/// <para>Represents a line layer in an XY chart.</para>
	/// </summary>
	[ComVisible(true)]
	public class LineLayer : Layer {
		//
		// Constructor for internal use only
		//
		internal LineLayer() {
			dataCombineMethod = 0;
			ImageMapHalfWidth = 5;
			gapColor = Chart.Transparent;
			// -1 means gap lines use the data set's own line width.
			gapWidth = -1;
		}

		//
		// Half width of image map areas
		//
		internal int ImageMapHalfWidth;

		//
		// Color for gap
		//
		internal int gapColor;

		//
		// Width for gap
		//
		private int gapWidth;

		//
		// Use the neighbouring points when computing the shading of a segment
		//
		internal bool UseNeighborPoints;

		//
		// Reduce points that fall on the same pixel column
		//
		private bool fastLineMode;

		//
		// Symbol scaling data
		//
		private double[] zDataX;
		private double[] zDataY;
		private int zScaleTypeX;
		private int zScaleTypeY;

		/// <summary>
		/// Sets the scaling factor of the data symbols.
		/// </summary>
		/// <param name="zDataX">
		/// <para>The symbol sizes in the x direction.</para>
		/// <para>If set to null, the x size of the data symbols will not scale.</para>
		/// </param>
		/// <param name="scaleTypeX">
		/// <para>Specifies how the x sizes are measured. 1 means x axis units, 2 means y axis units,
		/// and other values mean pixels.</para>
		/// </param>
		/// <param name="zDataY">
		/// <para>The symbol sizes in the y direction.</para>
		/// <para>If set to null (or omitted), the y size of the data symbols is the same as the x size.</para>
		/// </param>
		/// <param name="scaleTypeY">
		/// <para>Specifies how the y sizes are measured. 1 means x axis units, 2 means y axis units,
		/// and other values mean pixels.</para>
		/// </param>
		public virtual void setSymbolScale(double[] zDataX, int scaleTypeX, double[] zDataY, int scaleTypeY) {
			this.zDataX = normalizeXData(zDataX);
			this.zScaleTypeX = scaleTypeX;
			this.zDataY = normalizeXData(zDataY);
			this.zScaleTypeY = scaleTypeY;
		}

		/// <summary>
		/// Sets the scaling factor of the data symbols.
		/// </summary>
		public virtual void setSymbolScale(double[] zDataX, int scaleTypeX, double[] zDataY) {
			setSymbolScale(zDataX, scaleTypeX, zDataY, 0);
		}

		/// <summary>
		/// Sets the scaling factor of the data symbols.
		/// </summary>
		public virtual void setSymbolScale(double[] zDataX, int scaleTypeX) {
			setSymbolScale(zDataX, scaleTypeX, null, 0);
		}

		/// <summary>
		/// Sets the scaling factor of the data symbols.
		/// </summary>
		public virtual void setSymbolScale(double[] zDataX) {
			setSymbolScale(zDataX, 0, null, 0);
		}

		/// <summary>
		/// <para>Sets the style of the line that joins points across missing data.</para>
		/// <para>By default the gap color is transparent, so the data line is broken at missing
		/// data.</para>
		/// </summary>
		/// <param name="lineColor">The color for the gap.</param>
		/// <param name="lineWidth">The width of the gap line. -1 means it will use the same
		/// line width as the main line.</param>
		public virtual void setGapColor(int lineColor, int lineWidth) {
			gapColor = lineColor;
			gapWidth = lineWidth;
		}

		/// <summary>
		/// Sets the gap style of the data line. Other parameters are the same as its overloaded sibling,
		/// but this version will use the same gap width as the main line.
		/// </summary>
		public virtual void setGapColor(int lineColor) {
			setGapColor(lineColor, -1);
		}

		/// <summary>
		/// Sets the width of the clickable image map areas used when generating image maps (e.g.
		/// for creating HTML imagemaps).
		/// </summary>
		/// <param name="w">The width of the clickable image map areas.</param>
		public virtual void setImageMapWidth(int w) {
			// Rounds up; for example, 5 gives 3, 4 gives 2, and a negative width gives 0.
			ImageMapHalfWidth = Math.Max(0, (w+1)/2);
		}

		/// <summary>
		/// <para>Enables or disables fast line mode.</para>
		/// <para>
		/// In fast line mode, when there are many more data points than pixels along the x axis,
		/// the points that fall on the same pixel column are reduced to their extreme values.
		/// </para></summary>
		public virtual void setFastLineMode(bool b)
		{
			fastLineMode = b;
		}

		/// <summary>
		/// <para>Enables fast line mode.</para>
		/// </summary>
		public virtual void setFastLineMode() {
			setFastLineMode(true);
		}

		/// <summary>
		/// Gets a LineObj object representing the line of a data set in the layer.
		/// </summary>
		/// <param name="dataSet">The data set number.</param>
		/// <returns>The LineObj object that represents the line.</returns>
		public virtual LineObj getLine(int dataSet) {
			if ((dataSet < 0) || (dataSet >= dataSets.Count))
				return null;
			// Creates lines for every lower index as well, so a line's index always matches its
			// data set.
			while (lines.Count <= dataSet)
				lines.Add(createLineObj());
			return (LineObj)lines[dataSet];
		}

		/// <summary>
		/// Gets a LineObj object representing the line of the first data set in the layer.
		/// </summary>
		/// <returns>The LineObj object that represents the line.</returns>
		public virtual LineObj getLine() {
			return getLine(0);
		}

		/// <summary>
		/// Data sets in a line layer are not combined, so this method has no effect.
		/// </summary>
		public override void setDataCombineMethod(int m) {
		}

		//
		// A list of LineObj representing lines in the layer. The i-th element in the list is for the
		// i-th data set. The lines are created on demand when the user calls getLine.
		//
		private ArrayList lines = new ArrayList();

		//
		// Clipper for the plot area
		//
		private LineClipper marginClipper;

		#region implementation
		internal override void layoutChart() {
			base.layoutChart();

			//
			// Offset the overlapped lines to avoid exact overlapping
			//
			if (dataSets.Count <= 0)
				return;
			// Integer division; for example, depthX 10 with 3 data sets gives offsets 0, 3 and 6.
			int dx = depthX / dataSets.Count;
			int dy = depthY / dataSets.Count;
			if (swapXY) {
				dx = -dx;
				dy = -dy;
			}

			//
			// Layout the lines
			//
			for (int k = 0; k < dataSets.Count; ++k) {
				LineObject line = (LineObject)getLine(k);
				int xOffset = dx * k;
				int yOffset = dy * k;
				DataSet ds = getDataSet(k);
				int dataSize = NumericUtil.ArrayLength(ds.values);

				// Thinning applies only with at least three items per pixel column of the x axis
				// span; for example, a 500 pixel axis needs 1500 items or more.
				if ((!fastLineMode) || (dataItemCount < Math.Abs(getXCoor(chart.xAxis().getMaxValue()) -
					getXCoor(chart.xAxis().getMinValue())) * 3))
				{
					for (int j = 0; j < dataSize; ++j) {
						int i = chart.xAxis().IsReversed() ? ds.values.Length - j - 1 : j;
						double y = ds.values[i];
						double xx = getXValue(i);
						if (xx != Chart.NoValue)
							xx = getExactXCoor(xx) + xOffset;
						if (y != Chart.NoValue)
							y = getExactYCoor(y, ds.yAxis) - yOffset;
						line.AddPoint(xx, y, j);
					}
				} else {
					//
					// Process the dataset in vertical slices, emitting only the extreme points
					// in a slice.
					//
					double undefined = Chart.NoValue;
					double currentY = undefined;
					double currentX = undefined;
					double startY = undefined;
					double startX = undefined;
					double minY = undefined;
					double minX = undefined;
					double maxY = undefined;
					double maxX = undefined;
					// Marker for "no slice"; it sits one above int.MinValue.
					int undefinedLimit = -2147483647;
					int currentSliceNo = undefinedLimit;
					int currentLine = undefinedLimit;
					int startLine = undefinedLimit;
					int minLine = undefinedLimit;
					int maxLine = undefinedLimit;
					// Runs one step past the data with a missing point, so the last slice is still
					// emitted.
					for (int j = 0; j <= dataSize; ++j) {
						int i = chart.xAxis().IsReversed() ? dataSize - j - 1 : j;
						double positionY = (j >= dataSize) ? undefined : ds.values[i];
						double positionX = (j >= dataSize) ? undefined : getXValue(i);
						if (positionX != Chart.NoValue)
							positionX = getExactXCoor(positionX) + xOffset;
						if (positionY != Chart.NoValue)
							positionY = getExactYCoor(positionY, ds.yAxis) - yOffset;

						// A point's slice is its rounded pixel column; a missing point gets the
						// marker value, so a run of missing points forms one slice and is skipped.
						int newSliceNo = ((positionX != Chart.NoValue) && (positionY != Chart.NoValue)) ?
							(int)NumericUtil.RoundHalfUp(positionX) : undefinedLimit;
						if (newSliceNo == currentSliceNo) {
							//
							// Still on the same slice. Just record min and max points of the slice
							//
							if (newSliceNo == undefinedLimit)
								continue;
							if (positionY > maxY) {
								maxY = positionY;
								maxX = positionX;
								maxLine = j;
							}
							if (positionY < minY) {
								minY = positionY;
								minX = positionX;
								minLine = j;
							}
							currentY = positionY;
							currentX = positionX;
							currentLine = j;
						} else {
							//
							// A new slice. Emit the remaining points in the previous slice.
							//
							bool sameSlice = (newSliceNo != undefinedLimit) && (currentSliceNo != undefinedLimit)
								&& (Math.Abs(newSliceNo - currentSliceNo) <= 1);
							if (startLine >= 0)
								line.AddPoint(startX, startY, startLine);
							if (currentSliceNo != undefinedLimit) {
								// Puts whichever extreme came first in data order into the max
								// slot, so the two extremes are emitted in data order.
								if (minLine < maxLine) {
									NumericUtil.SwapDoubles(ref maxX, ref minX);
									NumericUtil.SwapDoubles(ref maxY, ref minY);
									NumericUtil.SwapInts(ref maxLine, ref minLine);
								}

								// Skips the earlier extreme when it is the start point already
								// emitted; startLine of -1 means no start was emitted, so it is
								// always added.
								if ((startLine == -1) || (maxX != startX) || (maxY != startY))
									line.AddPoint(maxX, maxY, maxLine);

								if ((minX != maxX) || (minY != maxY))
									line.AddPoint(minX, minY, minLine);

								// The last point of a slice is emitted only when the next slice is
								// not an adjacent column, so a jump to a distant column or a gap
								// leaves from the true last value.
								if (!sameSlice) {
									if ((currentX != minX) || (currentY != minY))
										line.AddPoint(currentX, currentY, currentLine);
								}
							}

							//
							// Start the new slice
							//
							minX = maxX = currentX = startX = positionX;
							minY = maxY = currentY = startY = positionY;
							// The slice's first point becomes its start, max and current point at
							// once, so a slice holding a single point emits that point only once.
							startLine = maxLine = currentLine = j;

							// In an adjacent column the line already runs on from the previous
							// slice's points, so the start point is not emitted separately.
							if (sameSlice)
								startLine = -1;

							currentSliceNo = newSliceNo;
						}
					}
				}

				//
				// Offset the data line
				//
				layoutLineObj(xOffset, yOffset, line);
			}
		}

		internal override void layoutLegend() {
			// Data sets with no shadow color (-1) get the shared palette entry, set before
			// base.layoutLegend runs.
			if (Chart.HasShadingKind(borderLightingEffect)) {
				for (int id = 0; id < dataSets.Count; ++id) {
					DataSet ds = getDataSet(id);
					if (ds.shadowColor == -1)
						ds.shadowColor = -65529;
				}
			}

			base.layoutLegend();
		}

		/// <summary>
		/// layoutChart and paint cast the result to LineObject, so overrides must return one.
		/// </summary>
		internal virtual LineObject createLineObj() {
			return new LineObject();
		}

		internal virtual void layoutLineObj(int xOffset, int yOffset, LineObject line) {
			line.SetOffset(plotLeft + xOffset, plotTop - yOffset, plotWidth, plotHeight);
		}

		internal override void paint() {
			if (dataSets.Count <= 0)
				return;
			int dx = depthX / dataSets.Count;
			int dy = depthY / dataSets.Count;
			Painter painter = getPainter(dx, dy);
			int halfGapColor = -1;

			//
			// Parameters of the shading effect
			//
			double halfColorAdjustRatio = 1;
			double halfColorAdjustAdd = 0;
			double halfColorAdjustMul = 0;
			double halfColorPow = 0;
			bool hasHalfColorAdjust = Chart.HasShadingKind(borderLightingEffect);
			if (hasHalfColorAdjust) {
				double[] a = Chart.DecodeLightingParams(borderLightingEffect);
				halfColorAdjustRatio = a[0];
				halfColorAdjustAdd = a[1];
				halfColorAdjustMul = a[2];
				halfColorPow = (int)a[3];
			}

			//
			// Offset of the depth edges
			//
			int ux = swapXY ? -dy : dx;
			int uy = swapXY ? -dx : dy;

			//
			// Draw for each line
			//
			for (int k = dataSets.Count - 1; k >= 0; --k) {
				DataSet ds = getDataSet(k);
				// The shared palette entry that layoutLegend may give as shadow color resolves to
				// this data set's color while it is drawn.
				drawArea.SetPaletteEntry(ds.dataColor, -65529);
				ArrayList coors = ((LineObject)getLine(k)).points;

				painter.flush();

				int lastMarkedIndex = -1;
				for (int i = 0; i < coors.Count - 1; ++i) {
					LinePoint p1 = (LinePoint)coors[i];
					LinePoint p2 = (LinePoint)coors[i + 1];

					int color = p1.IsGap ? gapColor : ds.dataColor;
					int wid = ((p1.IsGap) && (gapWidth != -1)) ? gapWidth : ds.lineWidth;

					// Segments of zero or negative width are not drawn, and a gap in the
					// transparent gap color leaves the line broken.
					if (wid <= 0)
						continue;

					if (p1.IsGap && (color == Chart.Transparent))
						continue;

					if ((dx == 0) && (dy == 0)) {
						painter.drawCurve(p1.X, p1.Y, p2.X, p2.Y, color, wid);
					} else {
						//
						// Determine whether the depth side of the segment faces the viewer
						//
						bool greaterOffset = ((p1.Y - p2.Y) * depthX > (p2.X - p1.X) * depthY) ^ swapXY;
						if (greaterOffset) {
							if (p1.IsGap) {
								if (!hasHalfColorAdjust) {
									// The halved gap color is computed once and reused for every
									// data set.
									if (halfGapColor == -1)
										halfGapColor = drawArea.halfColor(gapColor);
									color = halfGapColor;
								}
							} else
								color = ds.shadowColor;
						}

						if (UseNeighborPoints || hasHalfColorAdjust) {
							// At the ends the neighbour falls back to the segment's own endpoint.
							LinePoint prevPoint = (i > 0) ? (LinePoint)coors[i - 1] : p1;
							LinePoint nextPoint = (i < coors.Count - 2) ? (LinePoint)coors[i + 2] : p2;

							int edgeColor = ds.edgeColor;

							double startShade = 1;
							double endShade = 1;
							if (hasHalfColorAdjust) {
								if (greaterOffset) {
									startShade = halfColorAdjustRatio;
									endShade = halfColorAdjustRatio;
								} else {
									// With neighbour points the start and end shades follow the
									// directions from the previous point to p2 and from p1 to the
									// next point.
									double vx1 = p2.X - (UseNeighborPoints ? prevPoint.X : p1.X);
									double vy1 = p2.Y - (UseNeighborPoints ? prevPoint.Y : p1.Y);
									double vx2 = nextPoint.X - p1.X;
									double vy2 = nextPoint.Y - p1.Y;
									if (swapXY) {
										vx1 = -vx1;
										vy1 = -vy1;
										vx2 = -vx2;
										vy2 = -vy2;
									}

									// Share of the direction along the diagonal, from 0 to 1; for
									// example (1, 0) gives 0.707 and (3, 4) gives 0.99.
									double mixRatio = Math.Max(0, vx1 + vy1) / Math.Sqrt(2 * (vx1 * vx1 + vy1 * vy1));
									startShade = halfColorAdjustRatio + halfColorAdjustAdd * mixRatio +
										halfColorAdjustMul * Math.Pow(mixRatio, halfColorPow);

									if (UseNeighborPoints) {
										double mixRatio2 = Math.Max(0, vx2 + vy2) / Math.Sqrt(2 * (vx2 * vx2 + vy2 * vy2));
										endShade = halfColorAdjustRatio + halfColorAdjustAdd * mixRatio2 +
											halfColorAdjustMul * Math.Pow(mixRatio2, halfColorPow);
									} else
										endShade = startShade;
								}
							}

							painter.drawBar3D(p1.X, p1.Y, startShade, p2.X, p2.Y, endShade, color);
							// A change in facing ends the current run of edges, so they are
							// redrawn before the next run starts.
							bool nextGreaterOffset = ((p2.Y - nextPoint.Y) * depthX > (nextPoint.X - p2.X) * depthY) ^ swapXY;

							if (edgeColor != Chart.Transparent) {
								//
								// Draw the starting edge of a run of segments
								//
								if ((i == 0) || (prevPoint.IsGap && (gapColor == Chart.Transparent))) {
									painter.drawLineWidth(p1.X, p1.Y, p1.X + ux, p1.Y - uy, edgeColor);
									lastMarkedIndex = i;
								}

								bool isLineEnd = (i == coors.Count - 2) || (p2.IsGap && (gapColor == Chart.Transparent));
								if (isLineEnd || (greaterOffset != nextGreaterOffset)) {
									if (lastMarkedIndex >= 0) {
										// The run's back edges are drawn first and its front edges
										// after, over the depth bars already drawn.
										painter.flush();
										for (int j = lastMarkedIndex; j <= i; ++j) {
											LinePoint q1 = (LinePoint)coors[j];
											LinePoint q2 = (LinePoint)coors[j + 1];
											painter.drawCurve(q1.X + ux, q1.Y - uy, q2.X + ux, q2.Y - uy, edgeColor, 1);
										}

										for (int j = lastMarkedIndex; j <= i; ++j) {
											LinePoint q1 = (LinePoint)coors[j];
											LinePoint q2 = (LinePoint)coors[j + 1];
											painter.drawCurve(q1.X, q1.Y, q2.X, q2.Y, edgeColor, 1);
										}
									}
									lastMarkedIndex = i + 1;
								}

								//
								// Draw the ending edge of a run of segments
								//
								if (isLineEnd) {
									painter.drawLineWidth(p2.X, p2.Y, p2.X + ux, p2.Y - uy, edgeColor);
									// -1 means no run is open, so nothing is redrawn until a new
									// start edge is drawn.
									lastMarkedIndex = -1;
								}
							}
						} else {
							int edgeColor = greaterOffset ? ds.shadowEdgeColor : ds.edgeColor;
							// Clamped so the conversion to int stays in range.
							int x1 = (int)NumericUtil.ClampDouble(-1.073741823e+09, p1.X, 1.073741823e+09);
							int y1 = (int)NumericUtil.ClampDouble(-1.073741823e+09, p1.Y, 1.073741823e+09);
							int x2 = (int)NumericUtil.ClampDouble(-1.073741823e+09, p2.X, 1.073741823e+09);
							int y2 = (int)NumericUtil.ClampDouble(-1.073741823e+09, p2.Y, 1.073741823e+09);

							//
							// Draw the line segment
							//
							painter.drawSurface(x1, y1, x2, y2, edgeColor, color);
						}
					}
				}
			}

			drawArea.ResolveDeferredPixels();
			drawTextLabels();
		}

		internal override int[] getImageMap(int dataSet, int dataItem) {
			// A negative data set asks for the box around this item's areas in all data sets.
			if (dataSet >= 0) {
				DataSet ds = getDataSet(dataSet);
				double xValue = getXValue(dataItem);
				double yValue = ds.values[dataItem];
				if ((xValue == Chart.NoValue) || (yValue == Chart.NoValue))
					return null;
				int x = getXCoor(xValue);
				int y = getYCoor(yValue, ds.yAxis);
				if ((x == int.MinValue) || (y == int.MinValue))
					return null;

				//
				// The image map extends half way towards the previous point
				//
				int prevX = x;
				int prevY = y;
				for (int i = dataItem - 1; i >= 0; --i) {
					double px = getXValue(i);
					double py = ds.values[i];
					// A missing neighbour is passed over only when gap lines are drawn, since only
					// then does the line continue across it.
					if ((px == Chart.NoValue) || (py == Chart.NoValue)) {
						if (gapColor == Chart.Transparent)
							break;
					} else {
						int cx = getXCoor(px);
						int cy = getYCoor(py, ds.yAxis);
						// A neighbour whose coordinate cannot be mapped leaves this end of the
						// area at the point itself.
						if ((cx == int.MinValue) || (cy == int.MinValue))
							break;
						prevX = (x + cx) / 2;
						prevY = (y + cy) / 2;
						break;
					}
				}

				//
				// The image map extends half way towards the next point
				//
				int nextX = x;
				int nextY = y;
				for (int i = dataItem + 1; i < ds.values.Length; ++i) {
					double nx = getXValue(i);
					double ny = ds.values[i];
					if ((nx == Chart.NoValue) || (ny == Chart.NoValue)) {
						if (gapColor == Chart.Transparent)
							break;
					} else {
						int cx = getXCoor(nx);
						int cy = getYCoor(ny, ds.yAxis);
						if ((cx == int.MinValue) || (cy == int.MinValue))
							break;
						nextX = (x + cx) / 2;
						nextY = (y + cy) / 2;
						break;
					}
				}

				// Divides before multiplying to match dx * k in layoutChart; for example, depthX
				// 10, 4 data sets, data set 2 gives 4, not 5.
				int offsetX = depthX / dataSets.Count * dataSet;
				int offsetY = depthY / dataSets.Count * dataSet;
				if (swapXY) {
					offsetX = -offsetX;
					offsetY = -offsetY;
				}
				x += offsetX;
				nextX += offsetX;
				prevX += offsetX;
				y -= offsetY;
				nextY -= offsetY;
				prevY -= offsetY;

				// An isolated point, or a zero half width, gets a rectangle the size of its
				// symbol; a zero symbol size falls back to twice the half width.
				if ((ImageMapHalfWidth == 0) || ((prevX == x) && (prevY == y) && (nextX == x) && (nextY == y))) {
					SymbolSize size = getSymbolSize(ds, dataItem);
					int w = size.Width;
					int h = size.Height;
					if (w == 0)
						w = ImageMapHalfWidth * 2;
					if (h == 0)
						h = ImageMapHalfWidth * 2;
					// Spans w pixels for odd w; for example, w = 5 gives x-2 to x+3.
					return ClipRect(x - w / 2, y - h / 2, x + (w + 1) / 2, y + (h + 1) / 2);
				}
				return makeImageMap(prevX, prevY, x, y, nextX, nextY);
			}

			//
			// Bounding box of the image maps of all data sets
			//
			int minX = int.MaxValue;
			int minY = int.MaxValue;
			int maxX = -2147483647;
			int maxY = -2147483647;
			for (int k = 0; k < dataSets.Count; ++k) {
				if ((getDataSet(k).values != null) && (dataItem < getDataSet(k).values.Length)) {
					int[] coor = getImageMap(k, dataItem);
					if (coor != null) {
						for (int i = 0; i < coor.Length; i += 2) {
							minX = Math.Min(minX, coor[i]);
							maxX = Math.Max(maxX, coor[i]);
							minY = Math.Min(minY, coor[i + 1]);
							maxY = Math.Max(maxY, coor[i + 1]);
						}
					}
				}
			}
			// Still at the initial values, so no data set had an area for this item.
			if (minX > maxX)
				return null;
			return new int[] { minX, minY, maxX, maxY };
		}

		internal override bool isAinB(int[] a, int[] b) {
			if (b == null)
				return false;
			// The margin is the half width, capped at half the smaller box extent; for example,
			// half width 5 and extents 4 and 20 give 2.
			int marginX = Math.Min(ImageMapHalfWidth, Math.Min(Math.Abs(b[0] - b[2]), Math.Abs(a[0] - a[2])) / 2);
			int marginY = Math.Min(ImageMapHalfWidth, Math.Min(Math.Abs(b[1] - b[3]), Math.Abs(a[1] - a[3])) / 2);
			return (Math.Min(b[0], b[2]) - marginX <= Math.Min(a[0], a[2])) &&
				(Math.Min(b[1], b[3]) - marginY <= Math.Min(a[1], a[3])) &&
				(Math.Max(b[0], b[2]) + marginX >= Math.Max(a[0], a[2])) &&
				(Math.Max(b[1], b[3]) + marginY >= Math.Max(a[1], a[3]));
		}

		internal override void formatAttr(AttributeSink p, string attr, int dataSet, int dataItem, double v) {
			if (dataItem >= 0) {
				if (attr.Equals("z")) {
					v = 0;
					// "z" falls back to the y sizes when no x size exists for the item, and gives
					// 0 when neither exists.
					if ((zDataX != null) && (zDataX.Length > dataItem))
						v = zDataX[dataItem];
					else if ((zDataY != null) && (zDataY.Length > dataItem))
						v = zDataY[dataItem];
					p.SetReplacement(valueFormatter.FormatValue(p.GetValue(), v));
					return;
				}
				if (attr.Equals("zx")) {
					v = 0;
					if ((zDataX != null) && (zDataX.Length > dataItem))
						v = zDataX[dataItem];
					p.SetReplacement(valueFormatter.FormatValue(p.GetValue(), v));
					return;
				}
				if (attr.Equals("zy")) {
					v = 0;
					if ((zDataY != null) && (zDataY.Length > dataItem))
						v = zDataY[dataItem];
					p.SetReplacement(valueFormatter.FormatValue(p.GetValue(), v));
					return;
				}
			}
			base.formatAttr(p, attr, dataSet, dataItem, v);
		}

		internal virtual int[] makeImageMap(int x1, int y1, int x2, int y2, int x3, int y3) {
			if ((depthX == 0) && (depthY == 0))
				return buildJointArea(x1, y1, x2, y2, x3, y3);
			return build3DJointArea(x1, y1, x2, y2, x3, y3);
		}

		//
		// Image map area around a line segment starting at (x1, y1)
		//
		private int[] buildSegmentArea(int x1, int y1, int x2, int y2) {
			double vx = x2 - x1;
			double vy = y2 - y1;
			double len = Math.Sqrt(vx * vx + vy * vy);
			// A segment no longer than the half width becomes a square around its start.
			if (len <= ImageMapHalfWidth)
				return ClipRect(x1 - ImageMapHalfWidth, y1 - ImageMapHalfWidth, x1 + ImageMapHalfWidth, y1 + ImageMapHalfWidth);
			double ratio = ImageMapHalfWidth / len;
			vx *= ratio;
			vy *= ratio;
			// Rectangle of half width around the segment, extended back by the half width behind
			// the start; for example, (0,0) to (10,0) with half width 5 gives (-5,-5), (-5,5),
			// (10,5), (10,-5).
			double[] coor = new double[] {
				x1 - vx + vy, y1 - vy - vx,
				x1 - vx - vy, y1 - vy + vx,
				x2 - vy, y2 + vx,
				x2 + vy, y2 - vx
			};
			return ClipPolyline(coor);
		}

		//
		// Image map area around two joined line segments
		//
		private int[] buildJointArea(int x1, int y1, int x2, int y2, int x3, int y3) {
			double dx1 = x2 - x1;
			double dy1 = y2 - y1;
			double len1 = Math.Sqrt(dx1 * dx1 + dy1 * dy1);
			if (len1 <= ImageMapHalfWidth)
				return buildSegmentArea(x2, y2, x3, y3);
			double dx2 = x3 - x2;
			double dy2 = y3 - y2;
			double len2 = Math.Sqrt(dx2 * dx2 + dy2 * dy2);
			if (len2 <= ImageMapHalfWidth)
				return buildSegmentArea(x2, y2, x1, y1);

			dx1 /= len1;
			dy1 /= len1;
			dx2 /= len2;
			dy2 /= len2;

			//
			// Bisector of the joint
			//
			double bx = dx2 + dx1;
			double by = dy2 + dy1;
			double bisectorLen = Math.Sqrt(bx * bx + by * by);
			// The bisector vanishes when the line turns straight back; the longer segment's area
			// is used.
			if (bisectorLen <= 1e-10)
				return (len1 >= len2) ? buildSegmentArea(x2, y2, x1, y1) : buildSegmentArea(x2, y2, x3, y3);
			bx /= bisectorLen;
			by /= bisectorLen;

			// At most 7 points are written, which fits in the 20 slots.
			double[] coor = new double[20];
			int n = 0;
			double cross = dx1 * by - dy1 * bx;
			// Flips every direction so the offset corners are built on the same side whichever way
			// the joint turns.
			if (cross < 0) {
				dx1 = -dx1;
				dy1 = -dy1;
				dx2 = -dx2;
				dy2 = -dy2;
				bx = -bx;
				by = -by;
			}

			coor[n++] = x1 + dy1 * ImageMapHalfWidth;
			coor[n++] = y1 - dx1 * ImageMapHalfWidth;

			double dot = dx1 * bx + dy1 * by;
			// dot is the cosine of half the turn; a straight line gives miter = ImageMapHalfWidth,
			// and a 90 degree turn gives dot 0.707 and miter about 1.41 times the half width.
			double miter = (dot == 0) ? 1e+10 : ImageMapHalfWidth / dot;
			// Below 0.7 the miter would reach far out, so the outer corner is cut with two points
			// instead.
			if (Math.Abs(dot) >= 0.7) {
				coor[n++] = x2 + by * miter;
				coor[n++] = y2 - bx * miter;
			} else {
				//
				// Sharp joint - cut off the miter
				//
				double nx = -dy1 + by;
				double ny = dx1 - bx;
				double nLen = Math.Sqrt(nx * nx + ny * ny);
				if (0 == nLen)
					return null;
				nx /= nLen;
				ny /= nLen;
				double mx = -by + dy2;
				double my = bx - dx2;
				mx /= nLen;
				my /= nLen;
				double proj = by * ny + bx * nx;
				if (0 == proj)
					return null;
				double dist = ImageMapHalfWidth / proj;
				coor[n++] = x2 + ny * dist;
				coor[n++] = y2 - nx * dist;
				coor[n++] = x2 + my * dist;
				coor[n++] = y2 - mx * dist;
			}

			coor[n++] = x3 + dy2 * ImageMapHalfWidth;
			coor[n++] = y3 - dx2 * ImageMapHalfWidth;

			// The inner miter corner reaches miter*|cross| along each segment; when that exceeds a
			// segment's length, the inner corner is pulled in along the bisector instead.
			bool innerFits1 = miter * Math.Abs(cross) <= len1;
			bool innerFits2 = miter * Math.Abs(cross) <= len2;
			if (innerFits2) {
				coor[n++] = x3 - dy2 * ImageMapHalfWidth;
				coor[n++] = y3 + dx2 * ImageMapHalfWidth;
				coor[n++] = x2 - by * miter;
				coor[n++] = y2 + bx * miter;
			} else {
				double t = len2 / Math.Abs(cross);
				coor[n++] = x2 - by * t;
				coor[n++] = y2 + bx * t;
			}

			if (innerFits1) {
				if (!innerFits2) {
					coor[n++] = x2 - by * miter;
					coor[n++] = y2 + bx * miter;
				}
				coor[n++] = x1 - dy1 * ImageMapHalfWidth;
				coor[n++] = y1 + dx1 * ImageMapHalfWidth;
			} else if (len1 != len2) {
				double t = len1 / Math.Abs(cross);
				coor[n++] = x2 - by * t;
				coor[n++] = y2 + bx * t;
			}
			return ClipPolylineCount(coor, n);
		}

		//
		// Image map area of a line segment with depth
		//
		internal int[] build3DSegmentArea(int x1, int y1, int x2, int y2) {
			// A single point is widened by 1 pixel each way, so its area is not empty.
			if ((x1 == x2) && (y1 == y2)) {
				x1 -= 1;
				x2 += 1;
			}
			// At least 1 pixel of depth, so the area never collapses to a line.
			int ox = Math.Max(1, depthX / dataSets.Count);
			int oy = Math.Max(1, depthY / dataSets.Count);
			// Depth offsets in the swapped axes, because ClipPolyline swaps the coordinates back.
			if (swapXY) {
				int tmp = ox;
				ox = -oy;
				oy = -tmp;
			}
			double[] coor = new double[] { x1, y1, x2, y2, x2 + ox, y2 - oy, x1 + ox, y1 - oy };
			return ClipPolyline(coor);
		}

		//
		// Image map area of two joined line segments with depth
		//
		private int[] build3DJointArea(int x1, int y1, int x2, int y2, int x3, int y3) {
			if (((x1 == x2) && (y1 == y2)) || ((x2 == x3) && (y2 == y3)))
				return build3DSegmentArea(x1, y1, x3, y3);
			if ((x1 == x3) && (y1 == y3))
				return build3DSegmentArea(x1, y1, x2, y2);

			if ((x1 - x2) * (y2 - y3) == (x2 - x3) * (y1 - y2)) {
				//
				// Collinear points - use the longest span
				//
				long d13 = Math.Abs((long)x1 - (long)x3) + Math.Abs((long)y1 - (long)y3);
				long d12 = Math.Abs((long)x1 - (long)x2) + Math.Abs((long)y1 - (long)y2);
				long d23 = Math.Abs((long)x2 - (long)x3) + Math.Abs((long)y2 - (long)y3);
				if ((d13 >= d12) && (d13 >= d23))
					return build3DSegmentArea(x1, y1, x3, y3);
				if (d12 >= d23)
					return build3DSegmentArea(x1, y1, x2, y2);
				return build3DSegmentArea(x2, y2, x3, y3);
			}

			int ox = Math.Max(1, depthX / dataSets.Count);
			int oy = Math.Max(1, depthY / dataSets.Count);
			if (swapXY) {
				int tmp = ox;
				ox = -oy;
				oy = -tmp;
			}

			int side1 = NumericUtil.Sign((double)((y1 - y2) * ox + (x1 - x2) * oy));
			int side2 = NumericUtil.Sign((double)((y2 - y3) * ox + (x2 - x3) * oy));
			double[] coor;
			// When the two segments' depth sides face opposite ways, the two parallelograms are
			// combined by outline; otherwise one hexagon covers both.
			if (side1 * side2 < 0) {
				double[] area1 = new double[] { x1, y1, x2, y2, x2 + ox, y2 - oy, x1 + ox, y1 - oy };
				double[] area2 = new double[] { x2, y2, x3, y3, x3 + ox, y3 - oy, x2 + ox, y2 - oy };
				coor = IntersectConvexPolygons(area1, area2);
			} else {
				coor = new double[] { x1, y1, x2, y2, x3, y3, x3 + ox, y3 - oy, x2 + ox, y2 - oy, x1 + ox, y1 - oy };
			}
			return ClipPolyline(coor);
		}

		private double crossProduct(double x1, double y1, double x2, double y2, double x3, double y3) {
			return (x1 - x2) * (y2 - y3) - (x2 - x3) * (y1 - y2);
		}

		//
		// Combine the outlines of two convex polygons by walking along their edges
		//
		internal double[] IntersectConvexPolygons(double[] polyA, double[] polyB) {
			if ((polyA == null) || (polyA.Length == 0))
				return polyB;
			if ((polyB == null) || (polyB.Length == 0))
				return polyA;

			//
			// The left most (then top most) vertex of each polygon
			//
			int startA = 0;
			for (int i = 2; i < polyA.Length; i += 2) {
				if ((polyA[i] < polyA[startA]) || ((polyA[i] == polyA[startA]) && (polyA[i + 1] < polyA[startA + 1])))
					startA = i;
			}
			int startB = 0;
			for (int i = 2; i < polyB.Length; i += 2) {
				if ((polyB[i] < polyB[startB]) || ((polyB[i] == polyB[startB]) && (polyB[i + 1] < polyB[startB + 1])))
					startB = i;
			}

			//
			// Walking direction of each polygon
			//
			int prevA = (startA + polyA.Length - 2) % polyA.Length;
			int nextA = (startA + 2) % polyA.Length;
			double turnA = crossProduct(polyA[prevA], polyA[prevA + 1], polyA[startA], polyA[startA + 1],
				polyA[nextA], polyA[nextA + 1]);
			// Both polygons are walked with the same turning direction, whichever order their
			// vertices are stored in.
			int stepA = (turnA < 0) ? polyA.Length - 2 : 2;
			int prevB = (startB + polyB.Length - 2) % polyB.Length;
			int nextB = (startB + 2) % polyB.Length;
			double turnB = crossProduct(polyB[prevB], polyB[prevB + 1], polyB[startB], polyB[startB + 1],
				polyB[nextB], polyB[nextB + 1]);
			int stepB = (turnB < 0) ? polyB.Length - 2 : 2;

			// The walk starts on the polygon with the leftmost (then topmost) vertex, which always
			// lies on the combined outline.
			bool fromB = (polyA[startA] > polyB[startB]) ||
				((polyA[startA] == polyB[startB]) && (polyA[startA + 1] > polyB[startB + 1]));
			int skipEdge = -1;
			// When both polygons start at the same vertex, the first edge directions decide the
			// start, and the other polygon's first edge is skipped once.
			if ((polyA[startA] == polyB[startB]) && (polyA[startA + 1] == polyB[startB + 1])) {
				int na = (startA + stepA) % polyA.Length;
				int nb = (startB + stepB) % polyB.Length;
				fromB = (polyA[na] - polyA[startA]) * (polyB[nb + 1] - polyB[startB + 1]) -
					(polyA[na + 1] - polyA[startA + 1]) * (polyB[nb] - polyB[startB]) < 0;
				skipEdge = fromB ? startA : startB;
			}

			double[] current = fromB ? polyB : polyA;
			int pos = fromB ? startB : startA;
			double startT = 0;
			double originX = current[pos];
			double originY = current[pos + 1];
			ArrayList result = new ArrayList();
			// Caps the walk so degenerate input cannot loop forever.
			int guard = polyA.Length * polyB.Length;
			do {
				double[] other = (current != polyA) ? polyA : polyB;
				int otherStep = (other != polyA) ? stepB : stepA;
				int step = (current != polyA) ? stepB : stepA;
				int next = (pos + step) % current.Length;
				double x1 = current[pos];
				double y1 = current[pos + 1];
				double x2 = current[next];
				double y2 = current[next + 1];
				double maxX = Math.Max(x1, x2);
				double minX = Math.Min(x1, x2);
				double maxY = Math.Max(y1, y2);
				double minY = Math.Min(y1, y2);
				double ex = x2 - x1;
				double ey = y2 - y1;

				//
				// Find the first crossing with an edge of the other polygon
				//
				double hitT = 1;
				int hitEdge = 0;
				double hitU = 0;
				for (int j = 0; j < other.Length; j += 2) {
					if (j == skipEdge)
						continue;
					int k = (j + otherStep) % other.Length;
					double ox1 = other[j];
					double oy1 = other[j + 1];
					double ox2 = other[k];
					double oy2 = other[k + 1];
					if ((ox1 < minX) && (ox2 < minX))
						continue;
					if ((ox1 > maxX) && (ox2 > maxX))
						continue;
					if ((oy1 < minY) && (oy2 < minY))
						continue;
					if ((oy1 > maxY) && (oy2 > maxY))
						continue;

					double fx = ox2 - ox1;
					double fy = oy2 - oy1;
					double gx = ox1 - x1;
					double gy = oy1 - y1;
					double denom = ex * fy - ey * fx;
					double t;
					double u;
					if (denom == 0) {
						// Parallel edges count only when collinear and running in opposite
						// directions; the crossing is then at the start of the current edge.
						if ((fy * gx - fx * gy != 0) || (ex * fx + ey * fy >= 0))
							continue;
						t = 0;
						u = (Math.Abs(fx) >= Math.Abs(fy)) ? -gx / fx : -gy / fy;
					} else {
						t = (fy * gx - fx * gy) / denom;
						u = (ey * gx - ex * gy) / denom;
					}

					if ((t < startT) || (t >= hitT) || (u < 0) || (u >= 1))
						continue;

					// A crossing at a vertex is taken or skipped by how the current edge and the
					// other edge turn from the previous edge.
					if (0 == t) {
						int prev = (pos + current.Length - step) % current.Length;
						double px = x1 - current[prev];
						double py = y1 - current[prev + 1];
						double c1 = px * ey - py * ex;
						double c2 = px * fy - py * fx;
						if ((c1 <= 0) && (c2 >= 0))
							continue;
						if ((((c1 < 0) && (c2 < 0)) || ((c1 > 0) && (c2 > 0))) && (denom >= 0))
							continue;
					} else if ((startT == t) || ((0 == u) && (denom >= 0)))
						continue;

					hitT = t;
					hitEdge = j;
					hitU = u;
					if (0 == t)
						break;
				}

				if (hitT < 1) {
					//
					// Switch to the other polygon at the crossing
					//
					if (0 != hitT) {
						result.Add(x1 + hitT * ex);
						result.Add(y1 + hitT * ey);
					}
					current = other;
					// The edge just left must not be found again as a crossing on the next step,
					// and the walk goes on from the crossing point along the new edge.
					skipEdge = pos;
					pos = hitEdge;
					startT = hitU;
				} else {
					result.Add(current[next]);
					result.Add(current[next + 1]);
					skipEdge = -1;
					pos = next;
					startT = 0;
				}
			} while ((--guard > 0) && ((startT != 0) || (originX != current[pos]) || (originY != current[pos + 1])));
			return (double[])result.ToArray(typeof(double));
		}

		internal override void addLegendKey(int dataSetId) {
			DataSet ds = getDataSet(dataSetId);
			chart.getLegend().addKey(getLegendZ(dataSetId), (ILegendCallback)new LegendKeyCallback(this, dataSetId),
				ds.dataColor, ds.lineWidth, ds.getSymbol());
		}

		internal override void addDummyKey(int dataSetId) {
			DataSet ds = getDataSet(dataSetId);
			chart.getLegend().addKey(int.MaxValue, (ILegendCallback)null, ds.dataColor, ds.lineWidth, ds.getSymbol());
		}

		internal override int onGetIcon(int dataSetNo) {
			return chart.drawArea.RegisterShape((IIconSource)new LineLegendIcon(getDataSet(dataSetNo)));
		}

		//
		// Paint the text and symbol on the data points
		//
		private void drawTextLabels() {
			int dx = depthX / dataSets.Count;
			int dy = depthY / dataSets.Count;
			if (swapXY) {
				dx = -dx;
				dy = -dy;
			}

			//
			// Draw for each data set
			//
			for (int k = dataSets.Count - 1; k >= 0; --k) {
				DataSet ds = getDataSet(k);
				drawArea.SetPaletteEntry(ds.dataColor, -65529);
				DrawArea symbol = ds.getSymbol();
				for (int j = 0; j < ((ds.values != null) ? ds.values.Length : 0); ++j) {
					int i;
					if (!chart.xAxis().IsReversed())
						i = j;
					else
						i = ds.values.Length - j - 1;

					TextBoxImpl label = getDataLabelStyle(k, i);

					if ((symbol != null) || (label != null)) {
						double y = ds.values[i];
						double x = getXValue(i);
						if ((x != Chart.NoValue) && (y != Chart.NoValue)) {
							int xx = getXCoor(x) + k * dx;
							int yy = getYCoor(y, ds.yAxis) - k * dy;
							// Swapped after the depth offsets are added, because coordinates along
							// the x axis become screen y.
							if (swapXY) {
								int tmp = xx;
								xx = yy;
								yy = tmp;
							}

							//
							// Get the size of the data symbol
							//
							SymbolSize size = getSymbolSize(ds, i);
							int symbolSizeX = size.Width;
							int symbolSizeY = size.Height;

							//
							// Draw the data symbol
							//
							if ((symbolSizeX > 0) && (symbolSizeY > 0))
								ds.symbolStyle.Draw(drawArea, xx, yy, symbolSizeX, symbolSizeY);

							//
							// Draw the text label
							//
							if (label != null) {
								int alignment = label.alignment;
								if (symbol != null) {
									switch (alignment) {
										case Chart.BottomLeft:
										case Chart.BottomCenter:
										case Chart.BottomRight:
											// Shifts the label by half the symbol size, so it sits
											// clear of the symbol.
											yy = yy - symbolSizeY / 2;
											break;
										case Chart.TopLeft:
										case Chart.TopCenter:
										case Chart.TopRight:
											yy = yy + symbolSizeY / 2;
											break;
									}

									switch (alignment) {
										case Chart.Left:
											xx = xx + symbolSizeX / 2;
											break;
										case Chart.Right:
											xx = xx - symbolSizeX / 2;
											break;
									}
								}

								int low = swapXY ? plotTop : plotLeft;
								int high = swapXY ? plotTop + plotHeight : plotLeft + plotWidth;
								// Close to either end of the range, labels that would stick out
								// past the edge switch to the inward alignment.
								if (xx <= low + 1) {
									switch (label.alignment) {
										case Chart.BottomCenter:
										case Chart.BottomRight:
											alignment = Chart.BottomLeft;
											break;
										case Chart.TopCenter:
										case Chart.TopRight:
											alignment = Chart.TopLeft;
											break;
									}
								} else if (xx >= high - 2) {
									switch (label.alignment) {
										case Chart.BottomLeft:
										case Chart.BottomCenter:
											alignment = Chart.BottomRight;
											break;
										case Chart.TopLeft:
										case Chart.TopCenter:
											alignment = Chart.TopRight;
											break;
									}
								}

								drawTextLabel(k, i, y, label, xx, yy, alignment);
							}
						}
					}
				}
			}
		}

		//
		// Get the clipper for the plot area
		//
		private LineClipper getMarginBound() {
			// Built once on first use; later changes to the plot area are not seen.
			if (marginClipper == null) {
				marginClipper = new LineClipper();
				int[] cartesianArea = chart.getPlotArea().GetClipBounds();
				// Without a cartesian plot area the whole chart is the clip region.
				if (cartesianArea == null)
					marginClipper.SetClipBounds(0, 0, chart.getWidth(), chart.getHeight());
				else
					marginClipper.SetClipBounds(cartesianArea[0], cartesianArea[1],
						cartesianArea[2], cartesianArea[3]);
			}
			return marginClipper;
		}

		//
		// Constrain a rectangle to the plot area
		//
		internal int[] ClipRect(int x1, int y1, int x2, int y2) {
			// Swaps into screen coordinates when the axes are swapped.
			if (swapXY) {
				NumericUtil.SwapInts(ref x1, ref y1);
				NumericUtil.SwapInts(ref x2, ref y2);
			}
			return getMarginBound().ClipSegment(x1, y1, x2, y2);
		}

		//
		// Constrain a polygon to the plot area
		//
		internal int[] ClipPolyline(double[] linePoints) {
			if (linePoints == null)
				return null;
			else
				return ClipPolylineCount(linePoints, linePoints.Length);
		}

		internal int[] ClipPolylineCount(double[] linePoints, int size) {
			if ((linePoints == null) || (size == 0))
				return null;

			// Swaps the caller's array in place, so the points must not be used again afterwards.
			if (swapXY) {
				for (int i = 0; i < size; i += 2)
					NumericUtil.SwapDoubles(ref linePoints[i], ref linePoints[i + 1]);
			}

			LineClipper clipper = getMarginBound();
			clipper.LoadPoints(linePoints, size);
			linePoints = clipper.GetPoints();
			size = clipper.GetPointCount();
			int[] coor = new int[size];
			for (int i = 0; i < size; i++)
				coor[i] = (int)NumericUtil.RoundHalfUp(linePoints[i]);

			return coor;
		}

		//
		// Size of the data symbol of a data point
		//
		private SymbolSize getSymbolSize(DataSet ds, int index) {
			// -1 marks a missing size, so the other dimension is copied, and with no z data the
			// symbol bitmap's size, or 0 with no symbol, is used.
			int width = (NumericUtil.ArrayLength(zDataX) > index) ?
				getScaledSymbolSize(ds, index, zDataX[index], zScaleTypeX) : -1;
			int height = (NumericUtil.ArrayLength(zDataY) > index) ?
				getScaledSymbolSize(ds, index, zDataY[index], zScaleTypeY) : -1;
			if (swapXY) {
				int tmp = width;
				width = height;
				height = tmp;
			}
			if (width < 0)
				width = height;
			if (height < 0)
				height = width;
			if (width < 0) {
				DrawArea symbol = ds.getSymbol();
				if (symbol != null) {
					width = symbol.getWidth();
					height = symbol.getHeight();
				} else {
					width = 0;
					height = 0;
				}
			}
			return new SymbolSize(width, height);
		}

		private int getScaledSymbolSize(DataSet ds, int index, double size, int scaleType) {
			// A missing size gives 0, so no symbol is drawn for that point.
			if (Chart.NoValue == size)
				return 0;
			switch (scaleType) {
				case 1:
					double x = getXValue(index);
					// Converts a size in axis units to pixels around the point; for example, size
					// 2 at x = 5 measures the pixel distance between x = 4 and x = 6.
					size = getXCoor(x + size / 2) - getXCoor(x - size / 2);
					break;
				case 2:
					double y = ds.values[index];
					size = getYCoor(y - size / 2, ds.yAxis) - getYCoor(y + size / 2, ds.yAxis);
					break;
			}
			return (int)NumericUtil.RoundHalfUp(Math.Abs(size));
		}
		#endregion

		private struct SymbolSize {
			internal int Width;
			internal int Height;
			internal SymbolSize(int width, int height) {
				Width = width;
				Height = height;
			}
		}

		internal class LinePoint {
			internal double X;
			internal double Y;
			internal bool IsGap;
			internal LinePoint(double x, double y, bool isGap) {
				X = x;
				Y = y;
				IsGap = isGap;
			}
			internal LinePoint(double x, double y) : this(x, y, false) {
			}
		}

		internal class LineObject : LineObj {
			internal int OffsetX;
			internal int OffsetY;
			internal ArrayList points = new ArrayList();

			public LineObject() {
			}

			//
			// First point with x not less than the given value (points in ascending x)
			//
			private int findAscending(double x) {
				int first = 0;
				int count = points.Count;
				while (0 < count) {
					int step = count / 2;
					int mid = first + step;
					if (((LinePoint)points[mid]).X < x) {
						first = mid + 1;
						count -= step + 1;
					} else
						count = step;
				}
				return first;
			}

			//
			// First point with x not greater than the given value (points in descending x)
			//
			private int findDescending(double x) {
				int first = 0;
				int count = points.Count;
				while (0 < count) {
					int step = count / 2;
					int mid = first + step;
					if (((LinePoint)points[mid]).X > x) {
						first = mid + 1;
						count -= step + 1;
					} else
						count = step;
				}
				return first;
			}

			internal virtual void AddPoint(double x, double y, int index) {
				// A missing point marks the previous point as a gap start; missing points before
				// the first point leave nothing to mark.
				if ((x == Chart.NoValue) || (y == Chart.NoValue)) {
					if (points.Count > 0)
						((LinePoint)points[points.Count - 1]).IsGap = true;
					return;
				}
				points.Add(new LinePoint(x, y));
			}

			internal virtual void SetOffset(int x, int y, int width, int height) {
				OffsetX = x;
				OffsetY = y;
			}

			internal override double getY(double x) {
				isGap = false;
				if (points.Count <= 0)
					return Chart.NoValue;
				x += OffsetX;
				int index;
				// Points run in ascending or descending x by the order of the axis, so the search
				// direction follows the two ends.
				if (((LinePoint)points[0]).X <= ((LinePoint)points[points.Count - 1]).X)
					index = findAscending(x);
				else
					index = findDescending(x);
				if (index == points.Count)
					return Chart.NoValue;
				LinePoint p = (LinePoint)points[index];
				if (p.X == x) {
					// The gap flag shows whether the returned point or segment lies within a gap.
					isGap = p.IsGap;
					return p.Y - OffsetY;
				}
				if (index == 0)
					return Chart.NoValue;
				LinePoint prev = (LinePoint)points[index - 1];
				isGap = prev.IsGap;
				// Linear interpolation; for example, prev (0, 10), p (10, 20) and x = 4 give ratio
				// 0.6 and y = 14.
				double ratio = (p.X - x) / (p.X - prev.X);
				return (1 - ratio) * p.Y + ratio * prev.Y - OffsetY;
			}
		}

		private interface IPointSink {
			void Add(double x, double y);
			void Flush();
		}

		//
		// Collects the output points of the clipper
		//
		private class PointBuffer : IPointSink {
			private double[] buffer;
			private int count;

			public PointBuffer() {
			}

			public void Add(double x, double y) {
				if (buffer == null)
					buffer = new double[64];
				// Doubles in size when full, starting with 64 values.
				if (buffer.Length == count) {
					double[] newBuffer = new double[buffer.Length * 2];
					buffer.CopyTo(newBuffer, 0);
					buffer = newBuffer;
				}
				buffer[count++] = x;
				buffer[count++] = y;
			}

			public void Flush() {
			}

			internal void Clear() {
				count = 0;
			}

			/// <summary>
			/// The buffer may be longer than the points it holds; read only GetCount values.
			/// </summary>
			internal double[] GetBuffer() {
				return buffer;
			}

			internal int GetCount() {
				return count;
			}
		}

		//
		// Clips a closed polygon against one edge and passes the result on
		//
		private class ClipEdge : IPointSink {
			private double firstX;
			private double firstY;
			private double lastX;
			private double lastY;
			private double limit;
			private bool keepAbove;
			private bool swapAxes;
			private IPointSink next;

			public ClipEdge() {
			}

			internal void Reset(double limit, bool keepAbove, bool swapAxes, IPointSink next) {
				this.limit = limit;
				this.keepAbove = keepAbove;
				this.swapAxes = swapAxes;
				this.next = next;
				firstX = double.NaN;
			}

			public void Add(double x, double y) {
				if (swapAxes)
					NumericUtil.SwapDoubles(ref x, ref y);
				if (!double.IsNaN(firstX)) {
					bool lastInside = keepAbove ? lastX >= limit : lastX <= limit;
					bool inside = keepAbove ? x >= limit : x <= limit;
					if (lastInside) {
						next.Add(lastX, lastY);
						// A point lying exactly on the limit was already passed on, so no crossing
						// point is added for it.
						if (!inside && (lastX != limit))
							next.Add(limit, ((limit - x) * lastY + (lastX - limit) * y) / (lastX - x));
					} else if (inside && (x != limit))
						next.Add(limit, ((limit - x) * lastY + (lastX - limit) * y) / (lastX - x));
				} else {
					// Stored unswapped because Flush feeds it back through Add, which swaps it
					// again.
					firstX = swapAxes ? y : x;
					firstY = swapAxes ? x : y;
				}
				lastX = x;
				lastY = y;
			}

			internal double GetThreshold() {
				return limit;
			}

			public void Flush() {
				if (!double.IsNaN(firstX)) {
					// Re-adding the first point closes the polygon, so its last edge is clipped
					// too.
					Add(firstX, firstY);
					next.Flush();
				}
				firstX = double.NaN;
			}
		}

		//
		// Clips polygons and rectangles to a bounding box
		//
		private class LineClipper {
			private ClipEdge leftEdge = new ClipEdge();
			private ClipEdge topEdge = new ClipEdge();
			private ClipEdge bottomEdge = new ClipEdge();
			private ClipEdge rightEdge = new ClipEdge();
			private PointBuffer output = new PointBuffer();

			public LineClipper() {
			}

			internal void SetClipBounds(double left, double top, double right, double bottom) {
				// The order is fixed: the top and bottom edges receive points with x and y
				// swapped, and the right edge swaps them back, so the output holds (x, y) again.
				leftEdge.Reset(left, true, false, topEdge);
				topEdge.Reset(top, true, true, bottomEdge);
				bottomEdge.Reset(bottom, false, false, rightEdge);
				rightEdge.Reset(right, false, true, output);
			}

			internal void LoadPoints(double[] coor, int count) {
				output.Clear();
				for (int i = 0; i < count; i += 2)
					leftEdge.Add(coor[i], coor[i + 1]);
				// Clears the old output first, so each load returns only the new polygon.
				leftEdge.Flush();
			}

			internal int[] ClipSegment(int x1, int y1, int x2, int y2) {
				int left = (int)leftEdge.GetThreshold();
				int right = (int)rightEdge.GetThreshold();
				int top = (int)topEdge.GetThreshold();
				int bottom = (int)bottomEdge.GetThreshold();
				// Null only when both corners lie beyond the same edge; otherwise each corner is
				// clamped into the bounds.
				if (((x1 < left) && (x2 < left)) || ((x1 > right) && (x2 > right)) ||
					((y1 < top) && (y2 < top)) || ((y1 > bottom) && (y2 > bottom)))
					return null;
				return new int[] {
					NumericUtil.ClampInt(left, x1, right),
					NumericUtil.ClampInt(top, y1, bottom),
					NumericUtil.ClampInt(left, x2, right),
					NumericUtil.ClampInt(top, y2, bottom)
				};
			}

			internal double[] GetPoints() {
				return output.GetBuffer();
			}

			internal int GetPointCount() {
				return output.GetCount();
			}
		}

		private class LineLegendIcon : LegendIconBase {
			internal LineLegendIcon(DataSet ds) : base(ds) {
			}

			internal override void Draw(DrawArea d, int x, int y) {
				DrawArea symbol = dataSet.getSymbol();
				LegendBox legend = getLegend();
				legend.DrawIcon(d, x, y, dataSet.dataColor, dataSet.lineWidth,
					(IIconSource)((symbol != null) ? new AreaSymbol(symbol) : null), (TTFText)null, Chart.Transparent);
			}
		}
	}
}
