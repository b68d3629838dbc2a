// Stand-in for an absent part of the ChartDirector renderer: the legend box, the line object of
// line layers, the meter pointer and the color axis. Written from their callers in Layer.cs,
// LineLayer.cs, TrendLayer.cs, DrawArea.QuantizeAndEncoders.cs, Meter.cs, LinearMeter.cs, ThreeDChart.cs and the
// GARRITIX timeline.
using System;
using System.Collections;
using ChartDirector.Internal;

namespace ChartDirector
{
	/// <summary>
	/// The legend: a box of keys (icon and text), entered by the layers with addKey.
	/// The keys are drawn in z order; cols 0 flows them in rows, 1 stacks them, n makes n
	/// columns.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(true)]
	public class LegendBox : TextBoxImpl
	{
		private ArrayList keys = new ArrayList();
		private int cols;
		private bool lineStyleKey;
		private const int keySpacing = 5;
		private const int lineSpacing = 3;
		private const string keyText = "{dataSetName}";

		internal LegendBox()
		{
			fontSize = 10;
			fontColor = Chart.TextColor;
			leftMargin = rightMargin = topMargin = bottomMargin = 5;
			textAlignment = Chart.TopLeft;
		}

		public virtual void setLineStyleKey()
		{
			lineStyleKey = true;
		}

		/// <summary>Adds a key in z order whose text comes from the callback.</summary>
		internal void addKey(int z, ILegendCallback text, int color, int lineWidth, DrawArea symbol)
		{
			keys.Add(new Key(z, text, null, color, lineWidth, symbol, keys.Count));
		}

		/// <summary>Adds a key in z order with an icon of its own.</summary>
		internal void addKey(int z, ILegendCallback text, int color, int lineWidth, IIconSource icon)
		{
			Key key = new Key(z, text, null, color, lineWidth, null, keys.Count);
			key.icon = icon;
			keys.Add(key);
		}

		internal void addKey(int z, ILegendCallback text, int color)
		{
			addKey(z, text, color, 0, (DrawArea)null);
		}

		internal void addKey(int z, ILegendCallback text, int color, int lineWidth)
		{
			addKey(z, text, color, lineWidth, (DrawArea)null);
		}

		/// <summary>The icon width.</summary>
		internal int IconWidth()
		{
			return lineStyleKey ? IconHeight() * 2 + 2 : IconHeight();
		}

		/// <summary>The icon height.</summary>
		internal int IconHeight()
		{
			return Math.Max(6, (int)Math.Round(getFontHeight() * 0.9));
		}

		/// <summary>
		/// Draws a key icon at (x, y): a line of the width (with the symbol on it) for line keys,
		/// else a filled box; a symbol alone is drawn centred.
		/// </summary>
		internal void DrawIcon(DrawArea d, int x, int y, int color, int lineWidth, IIconSource symbol, TTFText text, int edgeColor)
		{
			int w = IconWidth(), h = IconHeight();
			if (lineWidth > 0 || lineStyleKey)
			{
				int lw = Math.Max(1, lineWidth);
				if (lineWidth > 0)
					d.line(x, y + h / 2, x + w - 1, y + h / 2, color, lw);
				if (symbol != null)
					symbol.Draw(d, x + w / 2, y + h / 2);
				else if (lineWidth <= 0)
					d.rect(x, y + h / 2 - 1, x + w - 1, y + h / 2 + 1, color, color);
			}
			else if (symbol != null)
				symbol.Draw(d, x + w / 2, y + h / 2);
			else
			{
				d.rect(x, y, x + w - 1, y + h - 1, (edgeColor == Chart.Transparent) ? color : edgeColor, color);
			}
		}

		private ArrayList SortedKeys()
		{
			ArrayList list = new ArrayList(keys);
			list.Sort(new KeyOrder());
			return list;
		}

		private string KeyText(Key k)
		{
			if (k.callback != null)
				return k.callback.formatLegendText(keyText, 0);
			return k.text;
		}

		internal override void paint(DrawArea area)
		{
			ArrayList list = SortedKeys();
			int n = list.Count;
			TTFText[] texts = new TTFText[n];
			int[] widths = new int[n];
			int rowH = IconHeight();
			for (int i = 0; i < n; ++i)
			{
				string s = KeyText((Key)list[i]);
				if (!NumericUtil.IsNullOrEmptyString(s))
				{
					texts[i] = area.text(s, fontName, fontIndex, getFontHeight(), (fontWidth > 0) ? fontWidth : getFontHeight(), 0, false);
					rowH = Math.Max(rowH, texts[i].getHeight());
				}
				widths[i] = IconWidth() + keySpacing + ((texts[i] == null) ? 0 : texts[i].getWidth());
			}
			int columns = (cols <= 0) ? Math.Max(1, n) : cols;
			int[] colW = new int[Math.Max(1, columns)];
			for (int i = 0; i < n; ++i)
				colW[i % columns] = Math.Max(colW[i % columns], widths[i]);
			int rows = (n + columns - 1) / Math.Max(1, columns);
			int innerW = 0;
			for (int col = 0; col < colW.Length; ++col)
				innerW += colW[col] + ((col > 0) ? keySpacing * 2 : 0);
			int innerH = rows * rowH + Math.Max(0, rows - 1) * lineSpacing;
			int boxW = (userWidth >= 0) ? userWidth : innerW + LeftMargin() + RightMargin();
			int boxH = (userHeight >= 0) ? userHeight : innerH + TopMargin() + BottomMargin();
			boxWidth = boxW;
			boxHeight = boxH;
			int left = posX - DrawArea.ScaleByMode(boxW, alignment), top = getTopY() - DrawArea.ScaleByOtherMode(boxH, alignment);
			if (n == 0)
				return;
			if (bgColor != Chart.Transparent || edgeColor != Chart.Transparent || raisedEffect != 0)
				DrawBox(area, left, top, left + boxW - 1, top + boxH - 1, edgeColor, bgColor, raisedEffect);
			for (int i = 0; i < n; ++i)
			{
				Key key = (Key)list[i];
				int col = i % columns, row = i / columns;
				int x = left + LeftMargin();
				for (int cc = 0; cc < col; ++cc)
					x += colW[cc] + keySpacing * 2;
				int y = top + TopMargin() + row * (rowH + lineSpacing);
				IIconSource symbol = (key.icon != null) ? key.icon : ((key.symbol != null) ? new AreaSymbol(key.symbol) : null);
				DrawIcon(area, x, y + (rowH - IconHeight()) / 2, key.color, key.lineWidth, symbol, null, Chart.Transparent);
				if (texts[i] != null)
					texts[i].DrawAligned(x + IconWidth() + keySpacing, y + rowH / 2, fontColor, Chart.Left);
			}
		}

		private class Key
		{
			internal int z;
			internal ILegendCallback callback;
			internal string text;
			internal int color;
			internal int lineWidth;
			internal DrawArea symbol;
			internal IIconSource icon;
			internal int order;

			internal Key(int z, ILegendCallback callback, string text, int color, int lineWidth, DrawArea symbol, int order)
			{
				this.z = z;
				this.callback = callback;
				this.text = text;
				this.color = color;
				this.lineWidth = lineWidth;
				this.symbol = symbol;
				this.order = order;
			}
		}

		private class KeyOrder : IComparer
		{
			public int Compare(object x, object y)
			{
				Key a = (Key)x, b = (Key)y;
				int c = a.z.CompareTo(b.z);
				return (c != 0) ? c : a.order.CompareTo(b.order);
			}
		}
	}

	/// <summary>
	/// A line of a layer in plot area pixels: getY(x) gives the y of column x (relative to
	/// the plot area) or NoValue, and sets isGap when the column lies on a gap.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(true)]
	public abstract class LineObj
	{
		internal bool isGap;

		internal abstract double getY(double x);

		/// <summary>
		/// Fills between two lines over the columns 0 to width - 1, color12 where the second is
		/// above the first and color21 elsewhere.
		/// </summary>
		internal static void draw(Layer.Painter p, LineObj line1, LineObj line2, int color12, int color21,
			int offsetX, int offsetY, int width, int height)
		{
			p.drawLineObj(line1, line2, color12, color21, color12, color21, offsetX, offsetY, width, height);
		}

		/// <summary>
		/// Draws a line through the columns 0 to width - 1, offset to the plot area.
		/// </summary>
		internal static void draw(Layer.Painter p, LineObj line, int color, int lineWidth,
			int offsetX, int offsetY, int width, int height)
		{
			if (lineWidth <= 0 || color == Chart.Transparent)
				return;
			double prev = Chart.NoValue;
			for (int x = 0; x < width; ++x)
			{
				double y = line.getY(x);
				if (y != Chart.NoValue && prev != Chart.NoValue && !double.IsNaN(y))
					p.drawCurve(offsetX + x - 1, offsetY + prev, offsetX + x, offsetY + y, color, lineWidth);
				else
					p.flush();
				prev = double.IsNaN(y) ? Chart.NoValue : y;
			}
			p.flush();
		}
	}

	/// <summary>
	/// A pointer of a meter: its shape, custom shape points, edge and fill colors, width ratio
	/// (radius to the linear meter), length ratio (indent) and value (position).
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(true)]
	public abstract class MeterPointer : DrawObj
	{
		internal int pointerShape;
		internal int[] shapePoints;
		internal int edgeColor = Chart.LineColor;
		internal int fillColor = Chart.LineColor;
		internal double widthRatio = 1;
		internal double lengthRatio = 1;
		internal double position;

		internal double radius { get { return widthRatio; } set { widthRatio = value; } }
		internal double indent { get { return lengthRatio; } set { lengthRatio = value; } }

		protected MeterPointer()
		{
		}

		public virtual void setPos(double value)
		{
			position = value;
		}

		public virtual void setColor(int fillColor, int edgeColor)
		{
			this.fillColor = fillColor;
			this.edgeColor = (edgeColor == -1) ? fillColor : edgeColor;
		}

		public virtual void setShape(int pointerType, double lengthRatio, double widthRatio)
		{
			pointerShape = pointerType;
			shapePoints = null;
			if (lengthRatio != Chart.NoValue)
				this.lengthRatio = lengthRatio;
			if (widthRatio != Chart.NoValue)
				this.widthRatio = widthRatio;
		}

		public virtual void setShape(int pointerType, double lengthRatio)
		{
			setShape(pointerType, lengthRatio, Chart.NoValue);
		}

		public virtual void setShape(int pointerType)
		{
			setShape(pointerType, Chart.NoValue, Chart.NoValue);
		}

		internal int[] getShape()
		{
			return shapePoints;
		}
	}

	/// <summary>
	/// The color axis of a 3-D chart: an axis drawn beside a bar of the color scale.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(true)]
	public class ColorAxis : Axis
	{
		private int posX;
		private int posY;
		private int posAlignment = Chart.Right;
		private int borderColor = Chart.Transparent;
		private int borderEffect;
		private int barWidth = 20;
		private DrawArea target;

		internal ColorAxis(BaseChart c, DrawArea d, ValueFormatter f) : base(c, d, f)
		{
			target = d;
		}

		public virtual void setAxisPos(int x, int y, int alignment)
		{
			posX = x;
			posY = y;
			posAlignment = alignment;
		}

		public virtual void setAxisBorder(int edgeColor, int raisedEffect)
		{
			borderColor = edgeColor;
			borderEffect = raisedEffect;
		}

		/// <summary>
		/// Draws the color bar and the axis beside it.
		/// </summary>
		internal new void Paint()
		{
			if (GetLength() <= 0)
				return;
			int len = GetLength();
			bool vertical = IsVerticalAxis();
			int left = posX - (vertical ? 0 : len / 2), top = posY - (vertical ? len / 2 : 0);
			int right = left + (vertical ? barWidth : len), bottom = top + (vertical ? len : barWidth);
			for (int i = 0; i < len; ++i)
			{
				int shade = 255 * i / Math.Max(1, len - 1);
				int color = (shade << 16) | (0x80 << 8) | (255 - shade);
				if (vertical)
					target.hline(left, right, bottom - i, color);
				else
					target.vline(top, bottom, left + i, color);
			}
			if (borderColor != Chart.Transparent)
				target.rect(left, top, right, bottom, borderColor, Chart.Transparent);
			SetOrigin(vertical ? right : left, bottom);
			base.Paint();
		}
	}
}
