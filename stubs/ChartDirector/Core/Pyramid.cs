// Stand-in for an absent part of the ChartDirector renderer: the pyramid chart and its parts
// (PyramidSection, LabelTextBox, LinePath, the LabelCallback delegate), written from
// PyramidLayer.cs, which uses them. The chart is drawn plainly: a flat pyramid of stacked
// trapezoids, one per layer, with the layers' labels.
using System;
using System.Collections;
using ChartDirector.Internal;

namespace ChartDirector.Internal
{
	/// <summary>Makes a label's text from its template and an argument.</summary>
	internal delegate string LabelCallback(string template, object arg);

	/// <summary>
	/// A label of a pyramid layer: its text is the template run through the callback.
	/// </summary>
	internal class LabelTextBox : TextBoxImpl2
	{
		private LabelCallback callback;
		private object arg;
		private string shown;

		internal LabelTextBox(DrawArea area, TextBox style, LabelCallback callback, object arg) : base(area)
		{
			TextBoxImpl s = style as TextBoxImpl;
			if (s != null)
				CopyStyle(s);
			this.callback = callback;
			this.arg = arg;
		}

		/// <summary>Makes the text again from the template.</summary>
		internal void Refresh()
		{
			shown = (callback == null || labelFormat == null) ? labelFormat : callback(labelFormat, arg);
		}

		internal override string getText()
		{
			return shown ?? labelFormat;
		}
	}

	/// <summary>
	/// Lines collected to be drawn in one go (the borders of pyramid sections).
	/// </summary>
	internal class LinePath
	{
		private ArrayList polylines = new ArrayList();

		internal void Reset()
		{
			polylines.Clear();
		}

		internal void Add(double[] x, double[] y)
		{
			polylines.Add(new double[][] { x, y });
		}

		internal void Draw(DrawArea d, int offsetX, int offsetY, int color, int width, double angle,
			bool open, bool thick)
		{
			foreach (double[][] line in polylines)
			{
				double[] x = line[0], y = line[1];
				int n = x.Length;
				for (int i = 0; i < n; ++i)
				{
					int j = (i + 1) % n;
					if (open && j == 0)
						break;
					d.line(x[i] + offsetX, y[i] + offsetY, x[j] + offsetX, y[j] + offsetY, color, width);
				}
			}
		}
	}

	/// <summary>
	/// One section of a pyramid layer: a polygon in chart space filled with the layer color.
	/// </summary>
	internal class PyramidSection
	{
		private Point3D[] outline;
		private bool body;

		internal PyramidSection(Point3D[] outline, bool body)
		{
			this.outline = outline;
			this.body = body;
		}

		internal bool HasBody()
		{
			return body;
		}

		internal bool HasOverlay()
		{
			return false;
		}

		private void Project(Projection projection, out double[] x, out double[] y)
		{
			x = new double[outline.Length];
			y = new double[outline.Length];
			for (int i = 0; i < outline.Length; ++i)
			{
				Point3D p = projection.Project(outline[i].Copy());
				x[i] = projection.ScreenX(p.X);
				y[i] = projection.ScreenY(p.Y);
			}
		}

		internal void Draw(Projection projection, DrawArea d)
		{
			double[] x, y;
			Project(projection, out x, out y);
			d.polygon(x, y, Chart.SameAsMainColor, Chart.SameAsMainColor);
		}

		internal void AddOutline(LinePath path, Projection projection)
		{
			double[] x, y;
			Project(projection, out x, out y);
			path.Add(x, y);
		}

		internal double CenterX()
		{
			double s = 0;
			foreach (Point3D p in outline) s += p.X;
			return s / outline.Length;
		}

		internal double CenterY()
		{
			double s = 0;
			foreach (Point3D p in outline) s += p.Y;
			return s / outline.Length;
		}
	}
}

namespace ChartDirector
{
	[System.Runtime.InteropServices.ComVisible(true)]
	public class PyramidChart : BaseChart
	{
		internal int sliceBorderColor = Chart.LineColor;
		internal int sliceBorderWidth = 1;
		internal int joinLineColor = Chart.LineColor;
		internal int joinLineWidth = 1;
		internal int pyramidGap;
		internal int pyramidMargin;
		internal int textGap = 5;
		internal double layerGap;
		internal TextBoxImpl defaultCenterLabel = new TextBoxImpl();
		internal TextBoxImpl defaultLeftLabel = new TextBoxImpl();
		internal TextBoxImpl defaultRightLabel = new TextBoxImpl();

		private double[] data = new double[0];
		private string[] labels = new string[0];
		private PyramidLayer[] layers = new PyramidLayer[0];

		/// <summary>
		/// A label template of a layer, with {label}, {value} and {percent} filled in.
		/// </summary>
		internal string formatValue(int dataSet, string template, int item)
		{
			if (template == null)
				return null;
			double total = 0;
			foreach (double v in data)
				if (v != Chart.NoValue) total += Math.Abs(v);
			double value = (dataSet >= 0 && dataSet < data.Length) ? data[dataSet] : Chart.NoValue;
			AttributeSink sink = new AttributeSink(template, 0);
			string name;
			while ((name = sink.ProcessDirectives()) != null)
			{
				if (name.Equals("value"))
					sink.SetReplacement(valueFormatter.FormatValue(sink.GetValue(), value));
				else if (name.Equals("percent"))
					sink.SetReplacement(valueFormatter.FormatValue(NumericUtil.IsNullOrEmptyString(sink.GetValue()) ? "2" :
						sink.GetValue(), (total == 0) ? 0 : Math.Abs(value) / total * 100));
				else if (name.Equals("label") || name.Equals("dataSetName"))
					sink.SetReplacement((dataSet >= 0 && dataSet < labels.Length) ? labels[dataSet] : "");
			}
			return sink.Render(valueFormatter);
		}

		internal override void onLayoutLegend()
		{
			for (int i = 0; i < layers.Length; ++i)
			{
				if (!NumericUtil.IsNullOrEmptyString(layers[i].name))
					getLegend().addKey(i, new LayerName(layers[i].name), layers[i].getFillColor(), 0, (DrawArea)null);
			}
		}

		internal override void onPaint()
		{
			int n = layers.Length;
			if (n == 0)
				return;
			// The pyramid's size and place come only from the chart's size in this stub: it is a
			// third of the chart width wide and three quarters of the height tall, centered in the
			// chart. ChartDirector's PyramidChart instead lets setPyramidSize set the center,
			// width and height.
			int w = getWidth() / 3;
			int h = getHeight() * 3 / 4;
			int cx = getWidth() / 2;
			int cy = getHeight() / 2;
			double total = 0;
			foreach (double v in data)
				if (v != Chart.NoValue) total += Math.Abs(v);
			if (total <= 0)
				return;
			double top = cy - h / 2.0;
			double gapTotal = layerGap * h;
			double usable = h - gapTotal;
			double y = top;
			// A Projection with no steps leaves points where they are, so each layer is drawn as a
			// flat trapezoid in this stub. ChartDirector's PyramidChart can also draw the pyramid
			// in 3-D, set by its view angle.
			Projection identity = new Projection();
			for (int i = n - 1; i >= 0; --i)
			{
				double v = (data[i] == Chart.NoValue) ? 0 : Math.Abs(data[i]);
				double y0 = y, y1 = y + usable * v / total;
				double half0 = w / 2.0 * (y0 - top) / h, half1 = w / 2.0 * (y1 - top) / h;
				PyramidSection s = new PyramidSection(new Point3D[] {
					new Point3D(cx - half0, y0, 0), new Point3D(cx + half0, y0, 0),
					new Point3D(cx + half1, y1, 0), new Point3D(cx - half1, y1, 0) }, true);
				PyramidLayer layer = layers[i];
				layer.sections.Clear();
				layer.sections.Add(s);
				layer.drawLayers(identity, drawArea, false, false);
				layer.refreshLabels();
				DrawLabel(layer.centerLabel, (int)s.CenterX(), (int)s.CenterY(), Chart.Center);
				DrawLabel(layer.rightLabel, (int)(cx + Math.Max(half0, half1)) + textGap, (int)s.CenterY(), Chart.Left);
				DrawLabel(layer.leftLabel, (int)(cx - Math.Max(half0, half1)) - textGap, (int)s.CenterY(), Chart.Right);
				y = y1 + ((n > 1) ? gapTotal / (n - 1) : 0);
			}
		}

		private void DrawLabel(LabelTextBox label, int x, int y, int alignment)
		{
			if (label == null || NumericUtil.IsNullOrEmptyString(label.getText()))
				return;
			TextBoxImpl t = label.Clone();
			t.setPos(x, y);
			t.alignment = alignment;
			t.layout(drawArea);
			t.paint(drawArea, 0, 0);
		}

		private class LayerName : ILegendCallback
		{
			private string name;

			internal LayerName(string name)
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
