// Stand-in for an absent part of the ChartDirector renderer: the XY and polar layer types that
// no in-commit file holds (bar, area, scatter, candlestick, vector, inter-line, contour, polar
// area), written from XYChart.cs and PolarChart.cs, which create them. They draw plainly:
// bars and areas as filled shapes, vectors as lines, the contour layer its points' symbols.
using System;
using System.Collections;
using ChartDirector.Internal;

namespace ChartDirector
{
	/// <summary>
	/// Maps each data point to pixels through getXValue, getXCoor and getYCoor and draws it
	/// straight onto drawArea. Bars become rectangles, placed side by side or stacked on the
	/// previous data set. Areas become polygons closed down to value 0. Vectors become lines,
	/// contour points become dots, and a polar area becomes one polygon through its points.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(true)]
	public class BarLayer : Layer
	{
		private const double barGap = 0.2;
		private const double subBarGap = 0.2;

		internal BarLayer()
		{
		}

		/// <summary>
		/// The pixel rectangle (left, top, right, bottom) of a bar, or null for a missing value.
		/// </summary>
		private int[] getBar(int dataSet, int dataItem)
		{
			DataSet ds = getDataSet(dataSet);
			double v = ds.getPosition(dataItem);
			double x = getXValue(dataItem);
			if (v == Chart.NoValue || x == Chart.NoValue)
				return null;
			int n = Math.Max(1, dataItemCount);
			double slot = (swapXY ? plotHeight : plotWidth) / (double)n;
			double barWidth = slot * (1 - barGap);
			double center = getExactXCoor(x);
			int side = (dataCombineMethod == Chart.Side) ? dataSets.Count : 1;
			double left = center - barWidth / 2;
			if (side > 1)
			{
				double sub = barWidth / side;
				left += sub * dataSet;
				barWidth = sub * (1 - subBarGap);
			}
			double baseValue = 0;
			if (dataCombineMethod == Chart.Stack && dataSet > 0)
			{
				double prev = getDataSet(dataSet - 1).getPosition(dataItem);
				if (prev != Chart.NoValue)
					baseValue = prev;
			}
			int y0 = getYCoor(baseValue, ds.yAxis);
			int y1 = getYCoor(v, ds.yAxis);
			int x0 = (int)Math.Round(left);
			int x1 = (int)Math.Round(left + barWidth) - 1;
			if (swapXY)
				return new int[] { Math.Min(y0, y1), Math.Min(x0, x1), Math.Max(y0, y1), Math.Max(x0, x1) };
			return new int[] { x0, Math.Min(y0, y1), x1, Math.Max(y0, y1) };
		}

		internal override int[] getImageMap(int dataSet, int dataItem)
		{
			if (dataSet < 0 || dataSet >= dataSets.Count)
				return null;
			int[] r = getBar(dataSet, dataItem);
			return (r == null) ? null : new int[] { r[0], r[1], r[2], r[3] };
		}

		internal override void paint()
		{
			for (int s = 0; s < dataSets.Count; ++s)
			{
				DataSet ds = getDataSet(s);
				int count = (ds.values == null) ? 0 : ds.values.Length;
				for (int i = 0; i < count; ++i)
				{
					int[] r = getBar(s, i);
					if (r == null)
						continue;
					drawArea.rect(r[0], r[1], r[2], r[3], ds.edgeColor, ds.dataColor);
				}
			}
		}
	}

	[System.Runtime.InteropServices.ComVisible(true)]
	public class AreaLayer : Layer
	{
		internal AreaLayer()
		{
		}

		internal override int[] getImageMap(int dataSet, int dataItem)
		{
			if (dataSet < 0 || dataSet >= dataSets.Count)
				return null;
			DataSet ds = getDataSet(dataSet);
			double v = ds.getPosition(dataItem);
			double x = getXValue(dataItem);
			if (v == Chart.NoValue || x == Chart.NoValue)
				return null;
			int px = getXCoor(x), py = getYCoor(v, ds.yAxis);
			return new int[] { px - 5, py - 5, px + 5, py + 5 };
		}

		internal override void paint()
		{
			// Later data sets are drawn first, so a stack shows each band.
			for (int s = dataSets.Count - 1; s >= 0; --s)
			{
				DataSet ds = getDataSet(s);
				int count = (ds.values == null) ? 0 : ds.values.Length;
				ArrayList xs = new ArrayList(), ys = new ArrayList();
				for (int i = 0; i < count; ++i)
				{
					double v = ds.getPosition(i);
					double x = getXValue(i);
					if (v == Chart.NoValue || x == Chart.NoValue)
						continue;
					xs.Add((double)getXCoor(x));
					ys.Add((double)getYCoor(v, ds.yAxis));
				}
				if (xs.Count < 2)
					continue;
				double baseY = getYCoor(0, ds.yAxis);
				double[] px = new double[xs.Count + 2];
				double[] py = new double[xs.Count + 2];
				for (int i = 0; i < xs.Count; ++i)
				{
					px[i] = (double)xs[i];
					py[i] = (double)ys[i];
				}
				px[xs.Count] = (double)xs[xs.Count - 1];
				py[xs.Count] = baseY;
				px[xs.Count + 1] = (double)xs[0];
				py[xs.Count + 1] = baseY;
				if (swapXY)
				{
					double[] t = px; px = py; py = t;
				}
				drawArea.polygon(px, py, ds.edgeColor, ds.dataColor);
			}
		}
	}

	[System.Runtime.InteropServices.ComVisible(true)]
	public class ScatterLayer : LineLayer
	{
		internal ScatterLayer()
		{
		}
	}

	[System.Runtime.InteropServices.ComVisible(true)]
	public class CandleStickLayer : HLOCLayer
	{
		internal CandleStickLayer()
		{
		}
	}

	[System.Runtime.InteropServices.ComVisible(true)]
	public class VectorLayer : Layer
	{
		private double[] lengths;
		private double[] directions;
		private int lengthScale;

		internal VectorLayer()
		{
		}

		public virtual void setVector(double[] lengths, double[] directions, int lengthScale)
		{
			this.lengths = lengths;
			this.directions = directions;
			this.lengthScale = lengthScale;
		}

		internal override int[] getImageMap(int dataSet, int dataItem)
		{
			return null;
		}

		internal override void paint()
		{
			if (dataSets.Count == 0 || lengths == null || directions == null)
				return;
			DataSet ds = getDataSet(0);
			int count = Math.Min((ds.values == null) ? 0 : ds.values.Length, Math.Min(lengths.Length, directions.Length));
			for (int i = 0; i < count; ++i)
			{
				double v = ds.values[i];
				double x = getXValue(i);
				if (v == Chart.NoValue || x == Chart.NoValue || lengths[i] == Chart.NoValue)
					continue;
				int px = getXCoor(x), py = getYCoor(v, ds.yAxis);
				double a = directions[i] * Math.PI / 180;
				double ex = px + lengths[i] * Math.Sin(a), ey = py - lengths[i] * Math.Cos(a);
				// A plain line is drawn from the point toward the direction, with the length taken
				// as pixels and lengthScale ignored. ChartDirector's VectorLayer instead draws
				// arrows and uses the length scale to pick the unit.
				drawArea.line(px, py, ex, ey, ds.dataColor, Math.Max(1, ds.lineWidth));
			}
		}
	}

	/// <summary>
	/// Fills the region between two lines: color12 where line 1 is above line 2, color21 where
	/// it is below.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(true)]
	public class InterLineLayer : Layer
	{
		private LineObj line1;
		private LineObj line2;
		private int color12;
		private int color21;

		internal InterLineLayer(LineObj line1, LineObj line2, int color12, int color21)
		{
			this.line1 = line1;
			this.line2 = line2;
			this.color12 = color12;
			this.color21 = (color21 == -1) ? color12 : color21;
		}

		internal override int[] getImageMap(int dataSet, int dataItem)
		{
			return null;
		}

		internal override void paint()
		{
			if (line1 != null && line2 != null)
				LineObj.draw(getPainter(), line1, line2, color12, color21, plotLeft, plotTop, plotWidth, plotHeight);
		}
	}

	[System.Runtime.InteropServices.ComVisible(true)]
	public class ContourLayer : Layer
	{
		private double[] zData;

		internal ContourLayer()
		{
		}

		public virtual void setZData(double[] zData)
		{
			this.zData = zData;
		}

		internal override int[] getImageMap(int dataSet, int dataItem)
		{
			return null;
		}

		/// <summary>
		/// Plain stand-in: marks each data point with a dot in its data color.
		/// </summary>
		internal override void paint()
		{
			if (dataSets.Count == 0)
				return;
			DataSet ds = getDataSet(0);
			int count = (ds.values == null) ? 0 : ds.values.Length;
			for (int i = 0; i < count; ++i)
			{
				double v = ds.values[i];
				double x = getXValue(i);
				if (v == Chart.NoValue || x == Chart.NoValue)
					continue;
				int px = getXCoor(x), py = getYCoor(v, ds.yAxis);
				// zData is never read here, so every point gets a 2-pixel dot, whereas
				// ChartDirector's ContourLayer draws contour lines and color fills from the z
				// values.
				drawArea.circle(px, py, 2, 2, ds.dataColor, ds.dataColor);
			}
		}
	}

	/// <summary>
	/// A polar layer drawn as a filled polygon through its points.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(true)]
	public class PolarAreaLayer : PolarLayer
	{
		internal PolarAreaLayer()
		{
		}

		internal override void onPaint()
		{
			if (PointCount < 3)
				return;
			double[] x = new double[PointCount];
			double[] y = new double[PointCount];
			Array.Copy(XCoors, x, PointCount);
			Array.Copy(YCoors, y, PointCount);
			Area.polygon(x, y, BorderColor, Color);
		}
	}
}
