// Stand-in for an absent part of the ChartDirector renderer: the viewers' enums, event
// arguments and handlers, and the image-map hit index, written from their callers in
// winchartviewer.cs and WebChartViewer.cs.
using System;
using System.Collections;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ChartDirector
{
	public enum WinChartMouseUsage { Default, ScrollOnDrag, ScrollOnDrop, ZoomIn, ZoomOut }

	public enum WinChartDirection { Horizontal, Vertical }

	public enum WinChartSizeMode { Normal, StretchImage, AutoSize }

	public enum WebChartMouseUsage { Default }

	public enum WebChartDirection { Horizontal }

	public enum WebChartSizeMode { Normal, AutoSize, AutoSizeNoHint }

	/// <summary>
	/// The mouse event of a hot spot, with the attributes of the hot spot's image map area.
	/// </summary>
	public class WinHotSpotEventArgs : MouseEventArgs
	{
		private Hashtable attrValues;

		public WinHotSpotEventArgs(MouseEventArgs e, Hashtable attrValues)
			: base(e.Button, e.Clicks, e.X, e.Y, e.Delta)
		{
			this.attrValues = attrValues;
		}

		public string this[string key]
		{
			get { return (attrValues == null) ? null : (string)attrValues[key]; }
		}

		public Hashtable GetAttrValues()
		{
			return attrValues;
		}
	}

	public delegate void WinHotSpotEventHandler(object sender, WinHotSpotEventArgs e);

	public class WinViewPortEventArgs : EventArgs
	{
		private bool needUpdateChart;
		private bool needUpdateImageMap;

		public WinViewPortEventArgs(bool needUpdateChart, bool needUpdateImageMap)
		{
			this.needUpdateChart = needUpdateChart;
			this.needUpdateImageMap = needUpdateImageMap;
		}

		/// <summary>
		/// The constructor stores needUpdateImageMap, but this stub gives it no getter, so only
		/// NeedUpdateChart can be read; ChartDirector's WinViewPortEventArgs also exposes
		/// NeedUpdateImageMap.
		/// </summary>
		public bool NeedUpdateChart { get { return needUpdateChart; } }
	}

	public delegate void WinViewPortEventHandler(object sender, WinViewPortEventArgs e);

	/// <summary>
	/// The selection made with the mouse: a rectangle in image coordinates, or none when
	/// the selection was cancelled.
	/// </summary>
	public class WinSelectionEventArgs : MouseEventArgs
	{
		private bool hasSelection;
		private double left, top, width, height;

		public WinSelectionEventArgs(MouseEventArgs e, bool hasSelection, double left, double top,
			double width, double height)
			: base(e.Button, e.Clicks, e.X, e.Y, e.Delta)
		{
			this.hasSelection = hasSelection;
			this.left = left;
			this.top = top;
			this.width = width;
			this.height = height;
		}
	}

	public delegate void WinSelectionEventHandler(object sender, WinSelectionEventArgs e);

	public delegate void WebHotSpotEventHandler(object sender, WebHotSpotEventArgs e);

	/// <summary>
	/// The areas of an HTML image map, for finding the hot spot under a point.
	/// </summary>
	internal class ImageMapIndex
	{
		private static readonly Regex areaTag = new Regex(@"<area\s([^>]*)>",
			RegexOptions.IgnoreCase | RegexOptions.Singleline);
		private static readonly Regex attribute = new Regex(
			@"([A-Za-z_][\w\-]*)\s*=\s*(?:""([^""]*)""|'([^']*)'|([^\s>]+))", RegexOptions.Singleline);

		private ArrayList areas = new ArrayList();

		internal ImageMapIndex(string imageMap)
		{
			foreach (Match m in areaTag.Matches(imageMap ?? ""))
			{
				Hashtable attrs = new Hashtable(StringComparer.OrdinalIgnoreCase);
				foreach (Match a in attribute.Matches(m.Groups[1].Value))
				{
					string v = a.Groups[2].Success ? a.Groups[2].Value : (a.Groups[3].Success ?
						a.Groups[3].Value : a.Groups[4].Value);
					attrs[a.Groups[1].Value] = System.Net.WebUtility.HtmlDecode(v);
				}
				areas.Add(attrs);
			}
		}

		internal Hashtable getHotSpot(int x, int y)
		{
			foreach (Hashtable attrs in areas)
			{
				if (contains(attrs, x, y))
					return attrs;
			}
			return null;
		}

		private static bool contains(Hashtable attrs, int x, int y)
		{
			string coords = (string)attrs["coords"];
			if (coords == null)
				return false;
			string[] parts = coords.Split(',');
			double[] c = new double[parts.Length];
			for (int i = 0; i < parts.Length; ++i)
			{
				if (!double.TryParse(parts[i].Trim(), System.Globalization.NumberStyles.Float,
					System.Globalization.CultureInfo.InvariantCulture, out c[i]))
					return false;
			}
			string shape = ((string)attrs["shape"] ?? "rect").ToLowerInvariant();
			if (shape.StartsWith("circ"))
			{
				if (c.Length < 3) return false;
				double dx = x - c[0], dy = y - c[1];
				return dx * dx + dy * dy <= c[2] * c[2];
			}
			if (shape.StartsWith("poly"))
			{
				int n = c.Length / 2;
				bool inside = false;
				for (int i = 0, j = n - 1; i < n; j = i++)
				{
					double xi = c[2 * i], yi = c[2 * i + 1], xj = c[2 * j], yj = c[2 * j + 1];
					if (((yi > y) != (yj > y)) && (x < (xj - xi) * (y - yi) / (yj - yi) + xi))
						inside = !inside;
				}
				return inside;
			}
			if (shape.StartsWith("def"))
				return true;
			if (c.Length < 4) return false;
			return Math.Min(c[0], c[2]) <= x && x <= Math.Max(c[0], c[2]) &&
				Math.Min(c[1], c[3]) <= y && y <= Math.Max(c[1], c[3]);
		}
	}
}
