// Stand-in for an absent part of the ChartDirector renderer: BaseChart, the base of every chart,
// written from its subclasses (XYChart, PolarChart, BaseMeter, ThreeDChart, MultiChart) and its
// callers (Layer.cs, Box.cs, winchartviewer.cs, the GARRITIX timeline). It holds the chart's
// DrawArea and value formatter, the palette, the titles, texts, lines and legend, and
// runs the layout and paint passes that the subclasses fill in.
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Text;
using ChartDirector.Internal;

namespace ChartDirector
{
	[System.Runtime.InteropServices.ComVisible(true)]
	public abstract class BaseChart
	{
		/// <summary>The chart image.</summary>
		internal DrawArea drawArea;

		/// <summary>The value formatter for labels.</summary>
		internal ValueFormatter valueFormatter;

		/// <summary>The MultiChart this chart is part of, if any.</summary>
		internal MultiChart root;

		private int width = 320;
		private int height = 240;
		private int bgColor = Chart.BackgroundColor;
		private int edgeColor = Chart.Transparent;
		private int raisedEffect;
		private int autoColorIndex;
		private LegendBox legend;
		private ArrayList drawObjs = new ArrayList();
		private Hashtable drawnObjs = new Hashtable();
		private bool legendLaidOut;
		private bool chartLaidOut;
		private bool painted;

		protected BaseChart()
		{
			drawArea = new DrawArea();
			valueFormatter = new ValueFormatter();
			drawArea.setColorTable(Chart.defaultPalette, 0);
		}

		// The same DrawArea under the name some callers use.
		internal DrawArea context { get { return drawArea; } }

		//
		// Size and background
		//

		public virtual void setSize(int width, int height)
		{
			this.width = width;
			this.height = height;
		}

		public virtual int getWidth()
		{
			return width;
		}

		public virtual int getHeight()
		{
			return height;
		}

		public virtual void setBackground(int color, int edgeColor, int raisedEffect)
		{
			bgColor = color;
			this.edgeColor = edgeColor;
			this.raisedEffect = raisedEffect;
		}

		internal void setRoot(MultiChart root)
		{
			this.root = root;
		}

		//
		// Colors
		//

		public virtual void setColor(int paletteEntry, int color)
		{
			drawArea.SetPaletteEntry(color, paletteEntry);
		}

		/// <summary>
		/// The next data color of the palette (entries 8 and up), for data sets with no color of
		/// their own.
		/// </summary>
		public virtual int autoColor()
		{
			return Chart.DataColor + autoColorIndex++;
		}

		public virtual int halfColor(int c)
		{
			return drawArea.halfColor(c);
		}

		public virtual int dashLineColor(int color, int dashPattern)
		{
			return drawArea.dashLineColor(color, dashPattern);
		}

		public virtual int linearGradientColor(int startX, int startY, int endX, int endY, int startColor, int endColor)
		{
			return drawArea.linearGradientColor(startX, startY, endX, endY, startColor, endColor);
		}

		//
		// Number formats
		//

		/// <summary>
		/// The value in a label template ("{value|P4}") or, when it has no field, in a value
		/// format ("P4").
		/// </summary>
		public virtual string formatValue(double v, string format)
		{
			return FormatTemplate(valueFormatter, format, v);
		}

		internal static string FormatTemplate(ValueFormatter formatter, string format, double value)
		{
			if (format == null || format.IndexOf('{') < 0)
				return formatter.FormatValue(format, value);
			AttributeSink sink = new AttributeSink(format, 0);
			string name;
			while ((name = sink.ProcessDirectives()) != null)
			{
				if (name.Equals("value"))
					sink.SetReplacement(formatter.FormatValue(sink.GetValue(), value));
			}
			return sink.Render(formatter);
		}

		//
		// Titles, texts, lines and the legend
		//

		public virtual TextBox addTitle(int alignment, string text, string font, double fontSize, int fontColor,
			int bgColor, int edgeColor)
		{
			TitleBox t = new TitleBox(this, alignment);
			t.setText(text);
			t.setFontStyle((font == null) ? "bold" : font);
			t.setFontSize((fontSize > 0) ? fontSize : 12);
			t.setFontColor(fontColor);
			t.setBackground(bgColor, edgeColor);
			t.setAlignment(alignment);
			t.setZOrder(Chart.ChartFrontZ - 1);
			addDrawObj(t);
			return t;
		}

		public virtual TextBox addTitle(string text, string font, double fontSize, int fontColor)
		{
			return addTitle(Chart.Top, text, font, fontSize, fontColor, Chart.Transparent, Chart.Transparent);
		}

		public virtual Line addLine(int x1, int y1, int x2, int y2, int color, int lineWidth)
		{
			Line l = new Line();
			l.setPos(x1, y1, x2, y2);
			l.setColor(color);
			l.setWidth(lineWidth);
			addDrawObj(l);
			return l;
		}

		/// <summary>
		/// The legend box, where the layers enter their keys and icons; it is not drawn.
		/// </summary>
		public virtual LegendBox getLegend()
		{
			if (legend == null)
			{
				legend = new LegendBox();
				legend.SetOwnerChart(this);
			}
			return legend;
		}

		internal DrawObj addDrawObj(DrawObj o)
		{
			Box box = o as Box;
			if (box != null)
				box.SetOwnerChart(this);
			drawObjs.Add(o);
			return o;
		}

		/// <summary>
		/// Draws the added objects whose z order is at most maxZ and that have not been drawn
		/// yet, in z order.
		/// </summary>
		internal void drawExtraObjs(int maxZ)
		{
			ArrayList list = new ArrayList();
			foreach (DrawObj o in drawObjs)
			{
				if (o.ZOrder <= maxZ && !drawnObjs.ContainsKey(o))
					list.Add(o);
			}
			// A stable order: by z, then by the order they were added.
			DrawObj[] items = (DrawObj[])list.ToArray(typeof(DrawObj));
			int[] keys = new int[items.Length];
			for (int i = 0; i < items.Length; ++i)
				keys[i] = i;
			Array.Sort(keys, (x, y) =>
			{
				int cmp = items[x].ZOrder.CompareTo(items[y].ZOrder);
				return (cmp != 0) ? cmp : x.CompareTo(y);
			});
			foreach (int k in keys)
			{
				drawnObjs[items[k]] = true;
				items[k].paint(drawArea);
			}
		}

		//
		// The slots the chart types fill in
		//

		/// <summary>
		/// A layout value of the chart: the chart's own (0 for the rounded frame corners, 257,
		/// 259, 263 and 265, which no call sets), or the plot area edges (0x200 ids), which
		/// XYChart answers; here the whole chart.
		/// </summary>
		internal virtual double getProperty(int propertyId)
		{
			switch (propertyId)
			{
				case 0x202:
					return height;
				case 0x206:
					return width;
				default:
					return 0;
			}
		}

		internal virtual double[] filterData(double[] data)
		{
			return data;
		}

		internal virtual string[] filterData(string[] data)
		{
			return data;
		}

		internal virtual void onJSONize(JsonWriter writer)
		{
			writer.BeginObject();
			writer.EndObject();
		}

		internal virtual void onLayoutLegend()
		{
		}

		internal virtual void onLayoutChart()
		{
		}

		internal virtual void onPaint()
		{
		}

		internal virtual string onGetHTMLImageMap(string url, string queryFormat, string extraAttr, int offsetX, int offsetY)
		{
			return "";
		}

		/// <summary>
		/// Lets the layers enter their legend keys; done once.
		/// </summary>
		internal void layoutLegend()
		{
			if (legendLaidOut)
				return;
			legendLaidOut = true;
			onLayoutLegend();
		}

		/// <summary>
		/// Lays out the chart (legend keys, then axes and plot area); done once, before the
		/// first paint. Later changes to the chart need a new chart object.
		/// </summary>
		public virtual void layout()
		{
			if (chartLaidOut)
				return;
			layoutLegend();
			chartLaidOut = true;
			onLayoutChart();
		}

		//
		// Output
		//

		/// <summary>
		/// Lays out and paints the chart once, and returns its DrawArea.
		/// </summary>
		public virtual DrawArea makeChart()
		{
			if (!painted)
			{
				layout();
				painted = true;
				drawArea.setSize(width, height, bgColor);
				if (edgeColor != Chart.Transparent || raisedEffect != 0)
					Box.DrawRoundedBox(drawArea, this, 0, 0, width - 1, height - 1, -1, -1, -1, -1, edgeColor,
						raisedEffect > 0 ? drawArea.adjustBrightness(bgColor, 1.5) : bgColor,
						raisedEffect > 0 ? drawArea.halfColor(bgColor) : bgColor);
				drawExtraObjs(Chart.ChartBackZ);
				onPaint();
				drawExtraObjs(int.MaxValue);
			}
			return drawArea;
		}

		internal DrawArea makeChart3()
		{
			return makeChart();
		}

		/// <summary>
		/// Writes the chart to a file, in the format of the file extension (png, gif, jpg/jpeg,
		/// bmp, wbmp/wmp, svg, svgz); other extensions get PNG.
		/// </summary>
		public virtual bool makeChart(string filename)
		{
			string ext = Path.GetExtension(filename ?? "").ToLowerInvariant();
			// SVG is recorded as vectors while the chart is painted.
			if (!painted && (ext == ".svg" || ext == ".svgz"))
				drawArea.enableVectorOutput();
			DrawArea d = makeChart();
			switch (ext)
			{
				case ".gif":
					return d.outGIF(filename);
				case ".jpg":
				case ".jpeg":
					return d.outJPG(filename);
				case ".bmp":
					return d.outBMP(filename);
				case ".wbmp":
				case ".wmp":
					return d.outWMP(filename);
				case ".svg":
					return d.outSVG(filename);
				case ".svgz":
					return d.outSVG(filename, "compress");
				default:
					return d.outPNG(filename);
			}
		}

		public virtual Image makeImage()
		{
			return makeChart().outImage();
		}

		/// <summary>
		/// Starts (or resets) the dynamic layer of the chart image and returns the image to draw
		/// on.
		/// </summary>
		public virtual DrawArea initDynamicLayer()
		{
			DrawArea d = makeChart();
			d.initDynamicLayer();
			return d;
		}

		public virtual void removeDynamicLayer()
		{
			drawArea.removeDynamicLayer();
		}

		//
		// Image map
		//

		public virtual string getHTMLImageMap(string url, string queryFormat, string extraAttr, int offsetX, int offsetY)
		{
			layout();
			StringBuilder ret = new StringBuilder(onGetHTMLImageMap(url, queryFormat, extraAttr, offsetX, offsetY) ?? "");
			return ret.ToString();
		}

		/// <summary>
		/// Lets a layer field the chart does not know ({fieldN} aside) be replaced; the base
		/// chart knows no further fields and leaves them empty.
		/// </summary>
		internal virtual void formatCustomAttr(AttributeSink p, ValueFormatter formatter, int dataSet, int dataItem, string attr)
		{
		}

		/// <summary>
		/// A chart title: a text box spread across the chart width at the top (or the bottom,
		/// left or right side given by its alignment).
		/// </summary>
		private class TitleBox : TextBoxImpl
		{
			private BaseChart chart;
			private int side;

			internal TitleBox(BaseChart chart, int side)
			{
				this.chart = chart;
				this.side = side;
			}

			internal override void paint(DrawArea area)
			{
				alignment = Chart.TopLeft;
				posX = 0;
				posY = 0;
				int oldWidth = userWidth;
				Measure(area);
				int h = boxHeight;
				switch (side)
				{
					case Chart.BottomLeft:
					case Chart.BottomCenter:
					case Chart.BottomRight:
						boxWidth = chart.getWidth();
						posY = chart.getHeight() - h;
						break;
					case Chart.Left:
						boxWidth = boxHeight; boxHeight = chart.getHeight();
						break;
					case Chart.Right:
						boxWidth = boxHeight; boxHeight = chart.getHeight(); posX = chart.getWidth() - boxWidth;
						break;
					default:
						boxWidth = chart.getWidth();
						break;
				}
				if (oldWidth >= 0)
					boxWidth = oldWidth;
				paint(area, 0, 0);
			}
		}
	}
}
