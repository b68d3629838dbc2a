namespace ChartDirector
{
	using System;

	///<summary>
	/// <para>The base class for 3D charts. A 3D chart plots its data inside a cuboid plot
	/// region bounded by an x-y, a y-z and a z-x wall, and has an x, y and z axis and
	/// a color axis.
	/// </para>
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(true)]
	public abstract class ThreeDChart : BaseChart
	{
		private const int DefaultMajorGridColor = 0xCCCCCC;

		private const int DefaultMinorGridColor = 0xDDDDDD;

		private const int DefaultWallThickness = 10;

		private const int DefaultWallColor = 0xEEEEEE;

		private const double DefaultEdgeBrightness0 = 0.75;

		private const double DefaultEdgeBrightness1 = 0.55;

		private const double DefaultEdgeBrightness2 = 0.45;

		private const int DefaultWallBorderColor = 0x888888;

		private int centerX;

		private int centerY;

		internal int plotWidth;

		internal int plotHeight;

		internal int plotDepth;

		private double elevation;

		private double rotation;

		private double twist;

		private double perspective;

		private Axis m_xAxis;

		private Axis m_yAxis;

		private Axis m_zAxis;

		private ColorAxis m_colorAxis;

		private int zAxisPos;

		internal ChartDirector.Internal.Projection projector;

		private int majorXGridColor;

		private int majorYGridColor;

		private int majorZGridColor;

		private int minorXGridColor;

		private int minorYGridColor;

		private int minorZGridColor;

		private bool xyWallVisible;

		private bool yzWallVisible;

		private bool zxWallVisible;

		private int xyWallThickness;

		private int yzWallThickness;

		private int zxWallThickness;

		private int xyWallColor;

		private int yzWallColor;

		private int zxWallColor;

		private int wallBorderColor;

		private double edgeBrightness0;

		private double edgeBrightness1;

		private double edgeBrightness2;

		internal abstract void onLayoutContents();

		internal abstract void onPaintContents(int origin);

		internal ThreeDChart(int width, int height, int bgColor, int edgeColor, int raisedEffect)
		{
			centerX = width / 2;
			centerY = height / 2;
			plotWidth = width / 2;
			plotHeight = height / 2;
			plotDepth = width / 2;
			elevation = 30.0;
			rotation = -45.0;
			twist = 0.0;
			perspective = 12.0;
			xyWallVisible = true;
			yzWallVisible = true;
			zxWallVisible = true;
			xyWallThickness = DefaultWallThickness;
			yzWallThickness = DefaultWallThickness;
			zxWallThickness = DefaultWallThickness;
			xyWallColor = DefaultWallColor;
			yzWallColor = DefaultWallColor;
			zxWallColor = DefaultWallColor;
			wallBorderColor = DefaultWallBorderColor;
			edgeBrightness0 = DefaultEdgeBrightness0;
			edgeBrightness1 = DefaultEdgeBrightness1;
			edgeBrightness2 = DefaultEdgeBrightness2;
			m_xAxis = new ChartDirector.Axis(this, base.drawArea, base.valueFormatter);
			m_xAxis.setAutoScale(0, 0, 0);
			m_xAxis.setTickDensity(50, 10);
			m_xAxis.setLabelStyle().setMargin(2, 2, 0, 0);
			m_xAxis.setTitle(null, "bold", 8.0, Chart.TextColor).setAlignment(Chart.Center);
			m_xAxis.setLabelGap(3);
			m_xAxis.setTickLength(0, 0);
			m_yAxis = new ChartDirector.Axis(this, base.drawArea, base.valueFormatter);
			m_yAxis.setAutoScale(0, 0, 0);
			m_yAxis.setTickDensity(50, 10);
			m_yAxis.setLabelStyle().setMargin(2, 2, 0, 0);
			m_yAxis.setTitle(null, "bold", 8.0, Chart.TextColor).setAlignment(Chart.Center);
			m_yAxis.setLabelGap(3);
			m_yAxis.setTickLength(0, 0);
			m_zAxis = new ChartDirector.Axis(this, base.drawArea, base.valueFormatter);
			m_zAxis.setAutoScale(0, 0, 0);
			m_zAxis.setTickDensity(20);
			m_zAxis.setLabelStyle().setMargin(2, 2, 0, 0);
			m_zAxis.setTitle(null, "bold", 8.0, Chart.TextColor).setAlignment(Chart.Left);
			m_zAxis.setLabelGap(3);
			m_zAxis.setTickLength(0, 0);
			m_colorAxis = new ChartDirector.ColorAxis(this, base.drawArea, base.valueFormatter);
			m_colorAxis.syncAxis(m_zAxis);
			m_colorAxis.SetDirection(6);
			m_colorAxis.setAxisBorder(unchecked((int)0xFF000000), ChartDirector.Chart.cylinderEffect());
			m_colorAxis.setLength(-1);
			zAxisPos = Chart.Top;
			projector = null;
			majorXGridColor = DefaultMajorGridColor;
			majorYGridColor = DefaultMajorGridColor;
			majorZGridColor = DefaultMajorGridColor;
			minorXGridColor = DefaultMinorGridColor;
			minorYGridColor = DefaultMinorGridColor;
			minorZGridColor = DefaultMinorGridColor;
			setSize(width, height);
			setBackground(bgColor, edgeColor, raisedEffect);
		}

		internal ThreeDChart(int width, int height, int bgColor, int edgeColor) : this(width, height, bgColor, edgeColor, 0)
		{
		}

		internal ThreeDChart(int width, int height, int bgColor) : this(width, height, bgColor, unchecked((int)0xFF000000), 0)
		{
		}

		internal ThreeDChart(int width, int height) : this(width, height, unchecked((int)0xFFFF0000), unchecked((int)0xFF000000), 0)
		{
		}

		///<summary>
		/// <para>Sets the 3D plot region. (cx, cy) is the center of the plot region in pixels,
		/// and xWidth, yDepth and zHeight are its width, depth and height in pixels.
		/// </para>
		/// </summary>
		///
		public virtual void setPlotRegion(int cx, int cy, int xWidth, int yDepth, int zHeight)
		{
			this.centerX = cx;
			this.centerY = cy;
			this.plotWidth = xWidth;
			this.plotHeight = zHeight;
			this.plotDepth = yDepth;
		}

		///<summary>
		/// <para>Places the color axis at (x, y) with the given alignment, length and
		/// orientation, and returns the color axis.
		/// </para>
		/// </summary>
		///
		public virtual ColorAxis setColorAxis(int x, int y, int alignment, int length, int orientation)
		{
			var axis = colorAxis();
			axis.setAxisPos(x, y, alignment);
			axis.setLength(length);
			axis.SetDirection(orientation);
			return axis;
		}

		///<summary>
		/// <para>Returns the x axis of the 3D chart.
		/// </para>
		/// </summary>
		///
		public virtual Axis xAxis()
		{
			return m_xAxis;
		}

		///<summary>
		/// <para>Returns the y axis of the 3D chart.
		/// </para>
		/// </summary>
		///
		public virtual Axis yAxis()
		{
			return m_yAxis;
		}

		///<summary>
		/// <para>Returns the z axis of the 3D chart.
		/// </para>
		/// </summary>
		///
		public virtual ChartDirector.Axis zAxis()
		{
			return this.m_zAxis;
		}

		///<summary>
		/// <para>Returns the color axis of the 3D chart.
		/// </para>
		/// </summary>
		///
		public virtual ColorAxis colorAxis()
		{
			return this.m_colorAxis;
		}

		///<summary>
		/// <para>Sets the position of the z axis. Chart.Left and Chart.Right choose between
		/// the two candidate edges by their horizontal position, Chart.Top and
		/// Chart.Bottom by their vertical position.
		/// </para>
		/// </summary>
		///
		public virtual void setZAxisPos(int pos)
		{
			this.zAxisPos = pos;
		}

		///<summary>
		/// <para>Sets whether the x-y, y-z and z-x walls are visible.
		/// </para>
		/// </summary>
		///
		public virtual void setWallVisibility(bool xyVisible, bool yzVisible, bool zxVisible)
		{
			this.xyWallVisible = xyVisible;
			this.yzWallVisible = yzVisible;
			this.zxWallVisible = zxVisible;
		}

		///<summary>
		/// <para>Sets the colors of the x-y, y-z and z-x walls and of the wall borders.
		/// A yzColor of -1 uses xyColor, and a zxColor of -1 uses yzColor. Any color
		/// that is still -1 leaves the current setting unchanged.
		/// </para>
		/// </summary>
		///
		public virtual void setWallColor(int xyColor, int yzColor, int zxColor, int borderColor)
		{
			if (yzColor == -1)
			{
				yzColor = xyColor;
			}

			if (zxColor == -1)
			{
				zxColor = yzColor;
			}

			if (xyColor != -1)
			{
				xyWallColor = xyColor;
			}

			if (yzColor != -1)
			{
				yzWallColor = yzColor;
			}

			if (zxColor != -1)
			{
				zxWallColor = zxColor;
			}

			if (borderColor != -1)
			{
				wallBorderColor = borderColor;
			}
		}

		///<summary>
		/// <para>Same as the above method with borderColor = -1.
		/// </para>
		/// </summary>
		///
		public virtual void setWallColor(int xyColor, int yzColor, int zxColor)
		{
			setWallColor(xyColor, yzColor, zxColor, -1);
		}

		///<summary>
		/// <para>Same as the above method with zxColor = -1 and borderColor = -1.
		/// </para>
		/// </summary>
		///
		public virtual void setWallColor(int xyColor, int yzColor)
		{
			setWallColor(xyColor, yzColor, -1, -1);
		}

		///<summary>
		/// <para>Same as the above method with yzColor = -1, zxColor = -1 and
		/// borderColor = -1.
		/// </para>
		/// </summary>
		///
		public virtual void setWallColor(int xyColor)
		{
			setWallColor(xyColor, -1, -1, -1);
		}

		///<summary>
		/// <para>Sets the thickness of the x-y, y-z and z-x walls. A yzThickness of -1 uses
		/// xyThickness, and a zxThickness of -1 uses yzThickness. A negative thickness
		/// leaves the current setting unchanged.
		/// </para>
		/// </summary>
		///
		public virtual void setWallThickness(int xyThickness, int yzThickness, int zxThickness)
		{
			if (yzThickness == -1)
			{
				yzThickness = xyThickness;
			}

			if (zxThickness == -1)
			{
				zxThickness = yzThickness;
			}

			if (xyThickness >= 0)
			{
				xyWallThickness = xyThickness;
			}

			if (yzThickness >= 0)
			{
				yzWallThickness = yzThickness;
			}

			if (zxThickness >= 0)
			{
				zxWallThickness = zxThickness;
			}
		}

		///<summary>
		/// <para>Same as the above method with zxThickness = -1.
		/// </para>
		/// </summary>
		///
		public virtual void setWallThickness(int xyThickness, int yzThickness)
		{
			setWallThickness(xyThickness, yzThickness, -1);
		}

		///<summary>
		/// <para>Same as the above method with yzThickness = zxThickness = -1.
		/// </para>
		/// </summary>
		///
		public virtual void setWallThickness(int xyThickness)
		{
			setWallThickness(xyThickness, -1, -1);
		}

		///<summary>
		/// <para>Sets the major and minor grid colors for the x, y and z axes. A major color
		/// of -1 uses the previous major color, and a minor color of -1 uses the major
		/// color of the same axis. Any color that is still -1 leaves the current setting
		/// unchanged.
		/// </para>
		/// </summary>
		///
		public virtual void setWallGrid(int majorXGridColor, int majorYGridColor, int majorZGridColor, int minorXGridColor, int minorYGridColor, int minorZGridColor)
		{
			if (majorYGridColor == -1)
			{
				majorYGridColor = majorXGridColor;
			}

			if (majorZGridColor == -1)
			{
				majorZGridColor = majorYGridColor;
			}

			if (minorXGridColor == -1)
			{
				minorXGridColor = majorXGridColor;
			}

			if (minorYGridColor == -1)
			{
				minorYGridColor = majorYGridColor;
			}

			if (minorZGridColor == -1)
			{
				minorZGridColor = majorZGridColor;
			}

			if (majorXGridColor != -1)
			{
				this.majorXGridColor = majorXGridColor;
			}

			if (majorYGridColor != -1)
			{
				this.majorYGridColor = majorYGridColor;
			}

			if (majorZGridColor != -1)
			{
				this.majorZGridColor = majorZGridColor;
			}

			if (minorXGridColor != -1)
			{
				this.minorXGridColor = minorXGridColor;
			}

			if (minorYGridColor != -1)
			{
				this.minorYGridColor = minorYGridColor;
			}

			if (minorZGridColor != -1)
			{
				this.minorZGridColor = minorZGridColor;
			}
		}

		///<summary>
		/// <para>Same as the above method with minorZGridColor = -1.
		/// </para>
		/// </summary>
		///
		public virtual void setWallGrid(int majorXGridColor, int majorYGridColor, int majorZGridColor, int minorXGridColor, int minorYGridColor)
		{
			setWallGrid(majorXGridColor, majorYGridColor, majorZGridColor, minorXGridColor, minorYGridColor, -1);
		}

		///<summary>
		/// <para>Same as the above method with minorYGridColor = minorZGridColor = -1.
		/// </para>
		/// </summary>
		///
		public virtual void setWallGrid(int majorXGridColor, int majorYGridColor, int majorZGridColor, int minorXGridColor)
		{
			setWallGrid(majorXGridColor, majorYGridColor, majorZGridColor, minorXGridColor, -1, -1);
		}

		///<summary>
		/// <para>Same as the above method with minorXGridColor = minorYGridColor =
		/// minorZGridColor = -1.
		/// </para>
		/// </summary>
		///
		public virtual void setWallGrid(int majorXGridColor, int majorYGridColor, int majorZGridColor)
		{
			setWallGrid(majorXGridColor, majorYGridColor, majorZGridColor, -1, -1, -1);
		}

		///<summary>
		/// <para>Same as the above method with majorZGridColor and all minor grid colors
		/// set to -1.
		/// </para>
		/// </summary>
		///
		public virtual void setWallGrid(int majorXGridColor, int majorYGridColor)
		{
			setWallGrid(majorXGridColor, majorYGridColor, -1, -1, -1, -1);
		}

		///<summary>
		/// <para>Same as the above method with all colors except majorXGridColor set to -1.
		/// </para>
		/// </summary>
		///
		public virtual void setWallGrid(int majorXGridColor)
		{
			setWallGrid(majorXGridColor, -1, -1, -1, -1, -1);
		}

		///<summary>
		/// <para>Sets the elevation, rotation and twist viewing angles in degrees. An angle
		/// of Chart.NoValue leaves the current setting unchanged.
		/// </para>
		/// </summary>
		///
		public virtual void setViewAngle(double elevation, double rotation, double twist)
		{
			if (elevation != Chart.NoValue)
			{
				this.elevation = elevation;
			}

			if (rotation != Chart.NoValue)
			{
				this.rotation = -rotation;
			}

			if (twist != Chart.NoValue)
			{
				this.twist = twist;
			}
		}

		///<summary>
		/// <para>Same as the above method with twist = 0.
		/// </para>
		/// </summary>
		///
		public virtual void setViewAngle(double elevation, double rotation)
		{
			setViewAngle(elevation, rotation, 0);
		}

		///<summary>
		/// <para>Same as the above method with rotation = twist = 0.
		/// </para>
		/// </summary>
		///
		public virtual void setViewAngle(double elevation)
		{
			setViewAngle(elevation, 0, 0);
		}

		///<summary>
		/// <para>Sets the amount of perspective effect as a percentage. 0 means no
		/// perspective. A value of Chart.NoValue leaves the current setting unchanged.
		/// </para>
		/// </summary>
		///
		public virtual void setPerspective(double perspective)
		{
			if (perspective != Chart.NoValue)
			{
				this.perspective = perspective;
			}
		}

		internal override void onLayoutLegend()
		{
		}

		internal override void onLayoutChart()
		{
			projector = new ChartDirector.Internal.Projection();
			m_xAxis.setLength(plotWidth);
			m_yAxis.setLength(plotDepth);
			m_zAxis.setLength(plotHeight);
			if (m_colorAxis.GetLength() < 0)
			{
				m_colorAxis.setLength(plotHeight);
			}

			onLayoutContents();
		}

		internal override void onPaint()
		{
			// Corners are projected once before the view transform is set up, so these hold
			// model-space coordinates with the height on the second component and the depth on the
			// third; modelCorners below keeps copies of them for the walls.
			ChartDirector.Internal.Point3D p000 = projector.AddPoint(0.0, 0.0, 0.0);
			ChartDirector.Internal.Point3D pX00 = projector.AddPoint(plotWidth, 0.0, 0.0);
			ChartDirector.Internal.Point3D p0Y0 = projector.AddPoint(0.0, plotHeight, 0.0);
			ChartDirector.Internal.Point3D p00Z = projector.AddPoint(0.0, 0.0, plotDepth);
			ChartDirector.Internal.Point3D pX0Z = projector.AddPoint(plotWidth, 0.0, plotDepth);
			ChartDirector.Internal.Point3D pXY0 = projector.AddPoint(plotWidth, plotHeight, 0.0);
			ChartDirector.Internal.Point3D p0YZ = projector.AddPoint(0.0, plotHeight, plotDepth);
			ChartDirector.Internal.Point3D pXYZ = projector.AddPoint(plotWidth, plotHeight, plotDepth);

			// Corner index bits: 1 = height, 2 = depth, 4 = width.
			var modelCorners = new ChartDirector.Internal.Point3D[] { p000.Copy(), p0Y0.Copy(), p00Z.Copy(), p0YZ.Copy(), pX00.Copy(), pXY0.Copy(), pX0Z.Copy(), pXYZ.Copy() };
			// The steps from here to projector.ProjectPoints() build the projection in order: center
			// the box on its middle, rotate it, add perspective, then flip the vertical axis and move
			// to the chart center. Changing the order changes the picture.
			projector.Translate(-plotWidth / 2.0, -plotHeight / 2.0, -plotDepth / 2.0);
			// An elevation of exactly 90 or 270 degrees is nudged slightly off, so the top-down
			// and bottom-up views keep a usable orientation of the box.
			if (elevation == 90)
			{
				elevation = 89.999;
			}
			else if (elevation == 270)
			{
				elevation = 269.999;
			}

			// Twist is applied first, then elevation, then rotation, each negated before
			// conversion to radians.
			var rotationMatrix = new ChartDirector.Internal.TransformMatrix().RotateZ(ChartDirector.Internal.NumericUtil.DegreesToRadians(-twist)).RotateX(ChartDirector.Internal.NumericUtil.DegreesToRadians(-elevation)).RotateY(ChartDirector.Internal.NumericUtil.DegreesToRadians(-rotation));
			projector.Rotate(rotationMatrix);
			// With zero perspective no eye distance is applied and the projection stays
			// orthographic.
			var eyeDistance = getEyeDistance();
			if (eyeDistance != 0)
			{
				projector.Perspective(eyeDistance);
			}

			projector.ScaleToScreen(1.0, -1.0, centerX, centerY);
			projector.ProjectPoints();
			// After projector.ProjectPoints() the same point objects hold projected values, so this
			// array is in view space while modelCorners still holds model space. Both use the same index
			// order.
			var corners = new ChartDirector.Internal.Point3D[] { p000, p0Y0, p00Z, p0YZ, pX00, pXY0, pX0Z, pXYZ };

			// The origin is the corner with the smallest third projected component, which is taken
			// as the back corner of the box. The three walls meet there, and every later step
			// works relative to it by flipping index bits.
			var origin = 0;
			for (var index = 1; index < corners.Length; index++)
			{
				if (corners[index].Z < corners[origin].Z)
				{
					origin = index;
				}
			}

			bool facingUp;
			// Corner origin ^ 6 is diagonal to origin across the x-y wall. When the two have the
			// same second component, the corner along the height edge (origin ^ 1) decides
			// instead.
			if (corners[origin].Y != corners[origin ^ 6].Y)
			{
				facingUp = corners[origin].Y < corners[origin ^ 6].Y;
			}
			else
			{
				facingUp = corners[origin].Y > corners[origin ^ 1].Y;
			}

			// The parity of the origin bits combined with facingUp tells whether the projected box
			// is mirrored. It picks the side on which the x and y axis labels go.
			var mirrored = ((origin & 1) != 0) ^ ((origin & 2) != 0) ^ ((origin & 4) != 0) ^ facingUp;

			// The x axis runs along the width on the x-y wall, at the height and depth of the edge
			// nearest the viewer. The y axis runs along the depth at the width position opposite
			// the origin.
			m_xAxis.SetOrigin(0, (origin & 1) != 0 ? plotHeight : 0, (origin & 2) != 0 ? 0 : plotDepth);
			m_xAxis.SetDirection(mirrored ? 1 : -1);
			m_yAxis.SetOrigin((origin & 4) != 0 ? 0 : plotWidth, (origin & 1) != 0 ? plotHeight : 0, plotDepth);
			m_yAxis.SetDirection(mirrored ? -4 : 4);

			// The two candidates for the z axis are the vertical edges on either side of the back
			// corner. zAxisEnd is the corner diagonally opposite zAxisStart in the width-depth
			// plane.
			var zAxisStart = new ChartDirector.Internal.Point3D((origin & 2) == 0 ? 0 : plotWidth, 0.0, (origin & 4) == 0 ? plotDepth : 0);
			var zAxisEnd = new ChartDirector.Internal.Point3D(plotWidth - zAxisStart.X, 0.0, plotDepth - zAxisStart.Z);
			bool useZAxisEnd;
			if (zAxisPos == ChartDirector.Chart.Left || zAxisPos == ChartDirector.Chart.Right)
			{
				// The two candidate edges are compared by projected horizontal position for Left
				// and Right, and by projected vertical position for Top and Bottom. The small
				// tolerance keeps edges at equal height from switching sides because of rounding.
				useZAxisEnd = (projector.ProjectVector(zAxisStart.Copy()).X < projector.ProjectVector(zAxisEnd.Copy()).X) ^ (zAxisPos == ChartDirector.Chart.Left);
			}
			else
			{
				useZAxisEnd = (projector.ProjectVector(zAxisStart.Copy()).Y + 0.000001 < projector.ProjectVector(zAxisEnd.Copy()).Y) ^ (zAxisPos == ChartDirector.Chart.Bottom);
			}

			var zAxisPoint = useZAxisEnd ? zAxisEnd : zAxisStart;
			m_zAxis.SetOrigin((int)zAxisPoint.X, (int)zAxisPoint.Y, (int)zAxisPoint.Z);
			// Tells whether the chosen z edge lies on the z-x wall or on the y-z wall. This picks
			// the wall thickness and the label direction code.
			var zAxisOnZXWall = ((origin & 4) != 0) ^ ((origin & 2) != 0) ^ useZAxisEnd;
			bool zLabelsForward;
			if (useZAxisEnd)
			{
				zLabelsForward = (origin & 4) == 0;
			}
			else
			{
				zLabelsForward = (origin & 2) == 0;
			}

			m_zAxis.SetDirection((zAxisOnZXWall ? 3 : 2) * (zLabelsForward ? 1 : -1));

			// Each wall corner is found by flipping origin bits, so the walls are always built on
			// the three faces around the back corner, whatever the view.
			var corner0 = modelCorners[origin];
			var cornerY = modelCorners[origin ^ 1];
			var cornerZ = modelCorners[origin ^ 2];
			var cornerYZ = modelCorners[origin ^ 3];
			var cornerX = modelCorners[origin ^ 4];
			var cornerXY = modelCorners[origin ^ 5];
			var cornerXZ = modelCorners[origin ^ 6];

			// A hidden wall counts as zero thickness, and zero thickness gives a null offset, so
			// drawWallEdge does not draw that slab.
			var xyThickness = xyWallVisible ? xyWallThickness : 0;
			var zxThickness = zxWallVisible ? zxWallThickness : 0;
			var yzThickness = yzWallVisible ? yzWallThickness : 0;
			// Each offset is a vector of length equal to the wall thickness, pointing across the
			// edge from the wall toward the outside of the box. It extrudes that wall's edge face.
			var xyOffset = xyThickness == 0 ? null : cornerX.Copy().AddScaled(cornerXY, -1.0).Normalized().Scale((double)xyThickness);
			var zxOffset = zxThickness == 0 ? null : cornerX.Copy().AddScaled(cornerXZ, -1.0).Normalized().Scale((double)zxThickness);
			var yzOffset = yzThickness == 0 ? null : cornerZ.Copy().AddScaled(cornerXZ, -1.0).Normalized().Scale((double)yzThickness);

			// Between 45 and 315 degrees the back edge is painted first only when the view is
			// roughly upside down, from 135 to 225 degrees. For other elevations it is always
			// painted first.
			var elevationAngle = (int)ChartDirector.Internal.NumericUtil.PositiveModuloDouble(elevation, 360.0);
			bool backEdgeFirst;
			if (elevationAngle >= 45 && elevationAngle <= 315)
			{
				backEdgeFirst = ChartDirector.Internal.NumericUtil.IsBetweenDouble(135.0, elevation, 225.0);
			}
			else
			{
				backEdgeFirst = true;
			}

			if (backEdgeFirst)
			{
				drawWallEdge(cornerXY, cornerY, cornerYZ, zxOffset, yzOffset, zxWallColor, yzWallColor, edgeBrightness0);
			}

			// The side edge whose corner lies further back is painted first, so the nearer one
			// covers it.
			if (corners[origin ^ 4].Z <= corners[origin ^ 2].Z)
			{
				drawWallEdge(cornerXZ, cornerX, cornerXY, xyOffset, zxOffset, xyWallColor, zxWallColor, edgeBrightness1);
				drawWallEdge(cornerXZ, cornerZ, cornerYZ, xyOffset, yzOffset, xyWallColor, yzWallColor, edgeBrightness2);
			}
			else
			{
				drawWallEdge(cornerXZ, cornerZ, cornerYZ, xyOffset, yzOffset, xyWallColor, yzWallColor, edgeBrightness2);
				drawWallEdge(cornerXZ, cornerX, cornerXY, xyOffset, zxOffset, xyWallColor, zxWallColor, edgeBrightness1);
			}

			// The axis call that takes a thickness is made before the wall faces are filled, and
			// the one without a thickness only after the grids and borders. Both are gated on the
			// same wall visibility.
			if (xyWallVisible)
			{
				m_xAxis.LayoutTransformedLabels(projector, xyWallThickness);
			}

			if (xyWallVisible)
			{
				m_yAxis.LayoutTransformedLabels(projector, xyWallThickness);
			}

			if (zAxisOnZXWall && zxWallVisible)
			{
				m_zAxis.LayoutTransformedLabels(projector, zxWallThickness);
			}

			if (!zAxisOnZXWall && yzWallVisible)
			{
				m_zAxis.LayoutTransformedLabels(projector, yzWallThickness);
			}

			if (!backEdgeFirst)
			{
				drawWallEdge(cornerXY, cornerY, cornerYZ, zxOffset, yzOffset, zxWallColor, yzWallColor, edgeBrightness0);
			}

			// Wall faces are filled before any grid line, so the grids are drawn on top of the
			// walls and not hidden by them.
			if (xyWallVisible)
			{
				fillQuad(corner0, cornerZ, cornerXZ, cornerX, unchecked((int)0xFF000000), xyWallColor);
			}

			if (zxWallVisible)
			{
				fillQuad(corner0, cornerY, cornerXY, cornerX, unchecked((int)0xFF000000), zxWallColor);
			}

			if (yzWallVisible)
			{
				fillQuad(corner0, cornerY, cornerYZ, cornerZ, unchecked((int)0xFF000000), yzWallColor);
			}

			// Grid lines are drawn in x, z, y order. Marks that are not drawOnTop are painted
			// here, under the data that onPaintContents draws later.
			var xTicks = m_xAxis.GetGridTicks();
			var xTickValues = (double[])xTicks[0];
			var xTickIsMinor = (bool[])xTicks[1];
			for (var index = 0; index < xTickValues.Length; index++)
			{
				drawXGridLine(xTickValues[index], origin, xTickIsMinor[index] ? minorXGridColor : majorXGridColor, 1);
			}

			var zTicks = m_zAxis.GetGridTicks();
			var zTickValues = (double[])zTicks[0];
			var zTickIsMinor = (bool[])zTicks[1];
			for (var index = 0; index < zTickValues.Length; index++)
			{
				drawZGridLine(zTickValues[index], origin, zTickIsMinor[index] ? minorZGridColor : majorZGridColor, 1);
			}

			var yTicks = m_yAxis.GetGridTicks();
			var yTickValues = (double[])yTicks[0];
			var yTickIsMinor = (bool[])yTicks[1];
			for (var index = 0; index < yTickValues.Length; index++)
			{
				drawYGridLine(yTickValues[index], origin, yTickIsMinor[index] ? minorYGridColor : majorYGridColor, 1);
			}

			ChartDirector.Mark mark;
			for (var index = 0; (mark = m_xAxis.GetMark(index)) != null; index++)
			{
				if (mark.IsInRange() && mark.HasVisibleLine() && !mark.drawOnTop)
				{
					drawXGridLine(mark.value, origin, mark.lineColor, mark.lineWidth);
				}
			}

			for (var index = 0; (mark = m_zAxis.GetMark(index)) != null; index++)
			{
				if (mark.IsInRange() && mark.HasVisibleLine() && !mark.drawOnTop)
				{
					drawZGridLine(mark.value, origin, mark.lineColor, mark.lineWidth);
				}
			}

			for (var index = 0; (mark = m_yAxis.GetMark(index)) != null; index++)
			{
				if (mark.IsInRange() && mark.HasVisibleLine() && !mark.drawOnTop)
				{
					drawYGridLine(mark.value, origin, mark.lineColor, mark.lineWidth);
				}
			}

			// A border edge shared by two walls is drawn when either of them is visible. An edge
			// belonging to one wall only is drawn only with that wall.
			if (xyWallVisible || zxWallVisible)
			{
				drawLine(corners[origin], corners[origin ^ 4], this.wallBorderColor, 1);
			}

			if (xyWallVisible)
			{
				drawLine(corners[origin ^ 4], corners[origin ^ 6], this.wallBorderColor, 1);
			}

			if (xyWallVisible)
			{
				drawLine(corners[origin ^ 6], corners[origin ^ 2], this.wallBorderColor, 1);
			}

			if (xyWallVisible || yzWallVisible)
			{
				drawLine(corners[origin], corners[origin ^ 2], this.wallBorderColor, 1);
			}

			if (yzWallVisible)
			{
				drawLine(corners[origin ^ 2], corners[origin ^ 3], this.wallBorderColor, 1);
			}

			if (yzWallVisible)
			{
				drawLine(corners[origin ^ 3], corners[origin ^ 1], this.wallBorderColor, 1);
			}

			if (yzWallVisible || zxWallVisible)
			{
				drawLine(corners[origin], corners[origin ^ 1], this.wallBorderColor, 1);
			}

			if (zxWallVisible)
			{
				drawLine(corners[origin ^ 1], corners[origin ^ 5], this.wallBorderColor, 1);
			}

			if (zxWallVisible)
			{
				drawLine(corners[origin ^ 5], corners[origin ^ 4], this.wallBorderColor, 1);
			}

			if (xyWallVisible)
			{
				m_xAxis.DrawTransformed(projector);
			}

			if (xyWallVisible)
			{
				m_yAxis.DrawTransformed(projector);
			}

			if (zAxisOnZXWall && zxWallVisible || !zAxisOnZXWall && yzWallVisible)
			{
				m_zAxis.DrawTransformed(projector);
			}

			// The chart content is painted after all walls, grids and axes, so it appears in front
			// of them. The color axis is painted last.
			onPaintContents(origin);
			m_colorAxis.Paint();
		}

		/// <summary>
		/// Perspective p percent gives ratio r = 1 + p/100 and eye distance r*h/(r-1), with h half
		/// the diagonal of the width-depth base. For example, p = 12 with h = 100 gives
		/// 1.12*100/0.12 ≈ 933. Larger p moves the eye closer and strengthens the effect. Zero
		/// means no perspective.
		/// </summary>
		private double getEyeDistance()
		{
			var halfDiagonal = System.Math.Sqrt((double)(plotDepth * plotDepth + plotWidth * plotWidth)) / 2.0;
			var ratio = 1.0 + perspective / 100.0;
			if (perspective != 0)
			{
				return ratio * halfDiagonal / (ratio - 1.0);
			}

			return 0.0;
		}

		private void fillPolygon(ChartDirector.Internal.Point3D[] points, int edgeColor, int fillColor)
		{
			var xCoords = new double[points.Length];
			var yCoords = new double[xCoords.Length];
			for (var index = 0; index < points.Length; index++)
			{
				var projected = projector.Project(points[index].Copy());
				xCoords[index] = projector.ScreenX(projected.X);
				yCoords[index] = projector.ScreenY(projected.Y);
			}

			base.drawArea.polygon(xCoords, yCoords, edgeColor, fillColor);
		}

		private void fillQuad(ChartDirector.Internal.Point3D p0, ChartDirector.Internal.Point3D p1, ChartDirector.Internal.Point3D p2, ChartDirector.Internal.Point3D p3, int edgeColor, int fillColor)
		{
			var points = new ChartDirector.Internal.Point3D[4];
			points[0] = p0;
			points[1] = p1;
			points[2] = p2;
			points[3] = p3;
			fillPolygon(points, edgeColor, fillColor);
		}

		/// <summary>
		/// Draws the thickness of the walls along one box edge. cornerA-cornerB is extruded by
		/// offsetA and cornerB-cornerC by offsetB. A null offset means that wall has no slab.
		/// </summary>
		private void drawWallEdge(ChartDirector.Internal.Point3D cornerA, ChartDirector.Internal.Point3D cornerB, ChartDirector.Internal.Point3D cornerC, ChartDirector.Internal.Point3D offsetA, ChartDirector.Internal.Point3D offsetB, int colorA, int colorB, double brightness)
		{
			if (offsetB == null && offsetA == null)
			{
				return;
			}

			// When both walls have the same color, both faces are drawn together as one polygon,
			// so no seam appears along cornerB.
			if (colorA == colorB)
			{
				var adjusted = base.drawArea.adjustBrightness(colorA, brightness);
				colorB = adjusted;
				colorA = adjusted;
			}
			else
			{
				if (offsetA != null)
				{
					colorA = base.drawArea.adjustBrightness(colorA, brightness);
				}

				if (offsetB != null)
				{
					colorB = base.drawArea.adjustBrightness(colorB, brightness);
				}
			}

			if (offsetB == null)
			{
				var face = new ChartDirector.Internal.Point3D[] { cornerA, cornerA.Copy().Add(offsetA), cornerB.Copy().Add(offsetA), cornerB };
				fillPolygon(face, unchecked((int)0xFF000000), colorA);
				drawPolyline(face, wallBorderColor, 1);
				return;
			}

			if (offsetA == null)
			{
				var face = new ChartDirector.Internal.Point3D[] { cornerB, cornerB.Copy().Add(offsetB), cornerC.Copy().Add(offsetB), cornerC };
				fillPolygon(face, unchecked((int)0xFF000000), colorB);
				drawPolyline(face, wallBorderColor, 1);
				return;
			}

			if (colorA == colorB)
			{
				// This single outline covers both slabs. Only its outer part is bordered, so no
				// line is drawn along the shared corner.
				var outline = new ChartDirector.Internal.Point3D[] { cornerA, cornerA.Copy().Add(offsetA), cornerB.Copy().Add(offsetA).Add(offsetB), cornerC.Copy().Add(offsetB), cornerC, cornerB };
				fillPolygon(outline, unchecked((int)0xFF000000), colorA);
				var border = new ChartDirector.Internal.Point3D[] { outline[0], outline[1], outline[2], outline[3] };
				drawPolyline(border, wallBorderColor, 1);
				return;
			}

			var faceA = new ChartDirector.Internal.Point3D[] { cornerA, cornerA.Copy().Add(offsetA), cornerB.Copy().Add(offsetA), cornerB };
			fillPolygon(faceA, unchecked((int)0xFF000000), colorA);
			drawPolyline(faceA, wallBorderColor, 1);
			// Face B goes out to the point moved by both offsets, so it fills the corner notch
			// left between the two slabs.
			var faceB = new ChartDirector.Internal.Point3D[] { cornerC, cornerC.Copy().Add(offsetB), cornerB.Copy().Add(offsetA).Add(offsetB), cornerB.Copy().Add(offsetA) };
			fillPolygon(faceB, unchecked((int)0xFF000000), colorB);
			drawPolyline(faceB, wallBorderColor, 1);
		}

		private void drawXGridLine(double value, int origin, int color, int width)
		{
			value = m_xAxis.ValueToOffset(value);
			if (xyWallVisible)
			{
				var heightPos = (origin & 1) != 0 ? plotHeight : 0;
				drawLine3D(value, heightPos, 0.0, value, heightPos, plotDepth, color, width);
			}

			if (zxWallVisible)
			{
				var depthPos = (origin & 2) != 0 ? plotDepth : 0;
				drawLine3D(value, 0.0, depthPos, value, plotHeight, depthPos, color, width);
			}
		}

		private void drawZGridLine(double value, int origin, int color, int width)
		{
			value = m_zAxis.ValueToOffset(value);
			if (yzWallVisible)
			{
				var widthPos = (origin & 4) != 0 ? plotWidth : 0;
				drawLine3D(widthPos, value, 0.0, widthPos, value, plotDepth, color, width);
			}

			if (zxWallVisible)
			{
				var depthPos = (origin & 2) != 0 ? plotDepth : 0;
				drawLine3D(0.0, value, depthPos, plotWidth, value, depthPos, color, width);
			}
		}

		private void drawYGridLine(double value, int origin, int color, int width)
		{
			// The y value is measured back from the axis length, which reverses the depth
			// direction for y grid lines.
			value = m_yAxis.GetLength() - m_yAxis.ValueToOffset(value);
			if (yzWallVisible)
			{
				var widthPos = (origin & 4) != 0 ? plotWidth : 0;
				drawLine3D(widthPos, 0.0, value, widthPos, plotHeight, value, color, width);
			}

			if (xyWallVisible)
			{
				var heightPos = (origin & 1) != 0 ? plotHeight : 0;
				drawLine3D(0.0, heightPos, value, plotWidth, heightPos, value, color, width);
			}
		}

		private void drawLine(ChartDirector.Internal.Point3D from, ChartDirector.Internal.Point3D to, int color, int width)
		{
			projector.DrawLine(base.drawArea, from, to, color, width);
		}

		private void drawLine3D(double x1, double y1, double z1, double x2, double y2, double z2, int color, int width)
		{
			var from = projector.Project(new ChartDirector.Internal.Point3D(x1, y1, z1));
			var to = projector.Project(new ChartDirector.Internal.Point3D(x2, y2, z2));
			this.drawLine(from, to, color, width);
		}

		private void drawPolyline(ChartDirector.Internal.Point3D[] points, int color, int width)
		{
			// A transparent color, a zero width or an empty point list draws nothing.
			if (ChartDirector.Internal.NumericUtil.ArrayLength(points) == 0 || color == unchecked((int)0xFF000000) || width <= 0)
			{
				return;
			}

			var previous = projector.Project(points[0].Copy());
			for (var index = 1; index < points.Length; index++)
			{
				var current = projector.Project(points[index].Copy());
				this.drawLine(previous, current, color, width);
				previous = current;
			}
		}

		/// <summary>
		/// No image map is produced for 3D charts.
		/// </summary>
		internal override string onGetHTMLImageMap(string url, string queryFormat, string extraAttr, int offsetX, int offsetY)
		{
			return null;
		}
	}
}
