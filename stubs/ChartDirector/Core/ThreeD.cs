// Stand-in for an absent part of the ChartDirector renderer: the 3-D helpers (Point3D,
// TransformMatrix, Projection), the 3-D scatter group, and the layout bounds of an axis. Written
// from their callers in ThreeDChart.cs, BoxWhiskerLayerThreeDScatterChartAndRanTable.cs (ThreeDScatterChart),
// Internal/AxisRenderer.cs, Internal/ScatterGroupItem.cs and PyramidLayer.cs; plain geometry.
using System;
using System.Collections;
using ChartDirector.Internal;

namespace ChartDirector.Internal
{
	/// <summary>
	/// A point or vector in 3-D.
	/// </summary>
	internal class Point3D
	{
		internal double X;
		internal double Y;
		internal double Z;

		internal Point3D(double x, double y, double z)
		{
			X = x;
			Y = y;
			Z = z;
		}

		/// <summary>A copy.</summary>
		internal Point3D Copy()
		{
			return new Point3D(X, Y, Z);
		}

		/// <summary>The vector scaled by s.</summary>
		internal Point3D Scale(double s)
		{
			return new Point3D(X * s, Y * s, Z * s);
		}

		/// <summary>This point plus p scaled by s.</summary>
		internal Point3D AddScaled(Point3D p, double s)
		{
			return new Point3D(X + p.X * s, Y + p.Y * s, Z + p.Z * s);
		}

		/// <summary>The unit vector in the same direction.</summary>
		internal Point3D Normalized()
		{
			double len = Math.Sqrt(X * X + Y * Y + Z * Z);
			return (len == 0) ? Copy() : Scale(1 / len);
		}

		/// <summary>This point plus p.</summary>
		internal Point3D Add(Point3D p)
		{
			return AddScaled(p, 1);
		}
	}

	/// <summary>
	/// A 3x3 rotation, built by chained rotations: RotateZ about the view axis (twist), RotateX
	/// about the horizontal axis (elevation), RotateY about the vertical axis (rotation).
	/// </summary>
	internal class TransformMatrix
	{
		internal double[] m = { 1, 0, 0, 0, 1, 0, 0, 0, 1 };

		private TransformMatrix Multiply(double[] r)
		{
			double[] n = new double[9];
			for (int i = 0; i < 3; ++i)
				for (int j = 0; j < 3; ++j)
					n[i * 3 + j] = m[i * 3] * r[j] + m[i * 3 + 1] * r[3 + j] + m[i * 3 + 2] * r[6 + j];
			m = n;
			return this;
		}

		internal TransformMatrix RotateX(double angle)
		{
			double c = Math.Cos(angle), s = Math.Sin(angle);
			return Multiply(new double[] { 1, 0, 0, 0, c, -s, 0, s, c });
		}

		internal TransformMatrix RotateZ(double angle)
		{
			double c = Math.Cos(angle), s = Math.Sin(angle);
			return Multiply(new double[] { c, -s, 0, s, c, 0, 0, 0, 1 });
		}

		internal TransformMatrix RotateY(double angle)
		{
			double c = Math.Cos(angle), s = Math.Sin(angle);
			return Multiply(new double[] { c, 0, s, 0, 1, 0, -s, 0, c });
		}

		internal Point3D Apply(Point3D p)
		{
			return new Point3D(m[0] * p.X + m[1] * p.Y + m[2] * p.Z,
				m[3] * p.X + m[4] * p.Y + m[5] * p.Z,
				m[6] * p.X + m[7] * p.Y + m[8] * p.Z);
		}
	}

	/// <summary>
	/// The 3-D projection of a chart: a list of steps (move, rotate, perspective, scale and
	/// move to the screen) applied to points. Points made by AddPoint are kept and projected in
	/// place by ProjectPoints; Project projects a point in place and returns it.
	/// </summary>
	internal class Projection
	{
		private ArrayList steps = new ArrayList();
		private ArrayList points = new ArrayList();

		private delegate Point3D Step(Point3D p);

		internal Point3D AddPoint(double x, double y, double z)
		{
			Point3D p = new Point3D(x, y, z);
			points.Add(p);
			return p;
		}

		/// <summary>Moves the model by (dx, dy, dz).</summary>
		internal void Translate(double dx, double dy, double dz)
		{
			steps.Add((Step)(p => new Point3D(p.X + dx, p.Y + dy, p.Z + dz)));
		}

		internal void Rotate(TransformMatrix m)
		{
			TransformMatrix r = m;
			steps.Add((Step)(p => r.Apply(p)));
		}

		/// <summary>Perspective with the eye at the distance.</summary>
		internal void Perspective(double eyeDistance)
		{
			steps.Add((Step)(p =>
			{
				double f = eyeDistance / Math.Max(1e-9, eyeDistance - p.Z);
				return new Point3D(p.X * f, p.Y * f, p.Z);
			}));
		}

		/// <summary>Scales x and y and moves the result to (cx, cy) on the screen.</summary>
		internal void ScaleToScreen(double sx, double sy, double cx, double cy)
		{
			steps.Add((Step)(p => new Point3D(p.X * sx + cx, p.Y * sy + cy, p.Z)));
		}

		/// <summary>Projects the points made by AddPoint in place.</summary>
		internal void ProjectPoints()
		{
			foreach (Point3D p in points)
				Project(p);
		}

		internal Point3D Project(Point3D p)
		{
			Point3D q = p;
			foreach (Step s in steps)
				q = s(q);
			p.X = q.X;
			p.Y = q.Y;
			p.Z = q.Z;
			return p;
		}

		/// <summary>
		/// The projection of a vector: where it goes relative to where the origin goes.
		/// </summary>
		internal Point3D ProjectVector(Point3D v)
		{
			Point3D p = Project(v.Copy());
			Point3D o = Project(new Point3D(0, 0, 0));
			return new Point3D(p.X - o.X, p.Y - o.Y, p.Z - o.Z);
		}

		/// <summary>The screen y of a projected y.</summary>
		internal double ScreenY(double y)
		{
			return y;
		}

		/// <summary>The screen x of a projected x.</summary>
		internal double ScreenX(double x)
		{
			return x;
		}

		internal void DrawLine(DrawArea d, Point3D from, Point3D to, int color, int width)
		{
			d.line(ScreenX(from.X), ScreenY(from.Y), ScreenX(to.X), ScreenY(to.Y), color, width);
		}
	}

	/// <summary>
	/// The extent of an axis' parts around its origin, from the least to the greatest x and y;
	/// Include takes in a point.
	/// </summary>
	internal class LayoutBounds
	{
		internal int MinX = int.MaxValue;
		internal int MinY = int.MaxValue;
		internal int MaxX = int.MinValue;
		internal int MaxY = int.MinValue;

		internal void Include(int x, int y)
		{
			MinX = Math.Min(MinX, x);
			MaxX = Math.Max(MaxX, x);
			MinY = Math.Min(MinY, y);
			MaxY = Math.Max(MaxY, y);
		}

		internal bool IsEmpty()
		{
			return MinX > MaxX;
		}
	}
}

namespace ChartDirector
{
	/// <summary>
	/// A group of points in a 3-D scatter chart: its data, name, symbol and drop lines.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(true)]
	public class ThreeDScatterGroup
	{
		private ThreeDScatterChart chart;
		private int index;
		internal string name;
		internal double[] xData;
		internal double[] yData;
		internal double[] zData;
		private int symbol = 7;
		private int symbolSize = 5;
		private int fillColor = -1;
		private int edgeColor = -1;
		private ShapeSprite sprite = new ShapeSprite();

		internal ThreeDScatterGroup(ThreeDScatterChart chart, int index, string name)
		{
			this.chart = chart;
			this.index = index;
			this.name = name;
		}

		public virtual void setDataSymbol(int symbol, int size, int fillColor, int edgeColor)
		{
			this.symbol = symbol;
			symbolSize = size;
			this.fillColor = fillColor;
			this.edgeColor = edgeColor;
		}

		internal void SetData(double[] xData, double[] yData, double[] zData)
		{
			this.xData = xData;
			this.yData = yData;
			this.zData = zData;
		}

		/// <summary>Whether the group has drop lines (no call gives it any).</summary>
		internal bool HasDropLines()
		{
			return false;
		}

		/// <summary>Picks the group's colors and adds its legend key.</summary>
		internal void LayoutLegend()
		{
			if (fillColor == -1)
				fillColor = chart.autoColor();
			if (edgeColor == -1)
				edgeColor = Chart.Transparent;
			if (!NumericUtil.IsNullOrEmptyString(name))
				chart.getLegend().addKey(index, new GroupName(name), fillColor, 0, (DrawArea)null);
		}

		/// <summary>Makes the symbol for painting.</summary>
		internal void PrepareSymbol()
		{
			sprite.Configure(symbol, symbolSize, fillColor, edgeColor, 1);
			sprite.Prepare(chart.drawArea);
		}

		internal void DrawDropLine(double x0, double y0, double x1, double y1, double z)
		{
			chart.drawArea.line(x0, y0, x1, y1, edgeColor, 1);
		}

		internal void DrawPoint(double x, double y, double z)
		{
			DrawSymbol(chart.drawArea, (int)Math.Round(x), (int)Math.Round(y), 0, 0);
		}

		internal void DrawSymbol(DrawArea d, int x, int y, int item, int sortKey)
		{
			sprite.Draw(d, x - symbolSize / 2, y - symbolSize / 2, symbolSize, symbolSize);
		}

		/// <summary>The image map rectangle of a point.</summary>
		internal int[] GetImageMapRect(double x, double y)
		{
			int r = Math.Max(3, symbolSize / 2);
			int ix = (int)Math.Round(x), iy = (int)Math.Round(y);
			return new int[] { ix - r, iy - r, ix + r, iy + r };
		}

		private class GroupName : ILegendCallback
		{
			private string name;

			internal GroupName(string name)
			{
				this.name = name;
			}

			internal override string formatLegendText(string text, int flags)
			{
				return name;
			}
		}
	}
}
