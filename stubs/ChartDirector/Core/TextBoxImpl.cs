// Stand-in for an absent part of the ChartDirector renderer: the concrete text boxes
// (TextBoxImpl, and TextBoxImpl2 with its chain of default styles), written from their callers
// in Layer.cs, ChartDirector.cs, multichart_cs.cs, misc.cs, Internal/be.cs and
// Internal/AxisRenderer.cs. Text is measured and drawn through DrawArea.text (TTFText).
using System;
using ChartDirector.Internal;

namespace ChartDirector
{
	/// <summary>
	/// A text box: a text with its font, a box with background, edge and margins, and an
	/// anchor. The single letters are the names the in-commit callers use:
	/// i text or label format, j font name, k font index, l font width, m font height, n font
	/// angle, o vertical text, p font color, q alignment of the box to its anchor (-1 = default),
	/// aii/b the anchor (the left/top after layout), c/d the laid out width/height,
	/// t/u/v/w the left/right/top/bottom margins (negative = default).
	/// </summary>
	public class TextBoxImpl : TextBox
	{
		internal string i;
		internal string j;
		internal int k;
		internal double l;
		internal double m = 8;
		internal double n;
		internal bool o;
		internal int p = Chart.TextColor;
		internal int q = -1;
		internal int aii;
		internal int b;
		internal int c;
		internal int d;
		internal int t = -1;
		internal int u = -1;
		internal int v = -1;
		internal int w = -1;

		internal int bgColor = Chart.Transparent;
		internal int edgeColor = Chart.Transparent;
		internal int raisedEffect;
		internal int textAlignment = -1;
		internal int userWidth = -1;
		internal int userHeight = -1;
		internal int truncateWidth = -1;
		internal int truncateLines = int.MaxValue;

		public TextBoxImpl()
		{
		}

		// The descriptive names of the same fields, as multichart_cs.cs uses them.
		internal string labelFormat { get { return i; } set { i = value; } }
		internal string fontName { get { return j; } set { j = value; } }
		internal int fontIndex { get { return k; } set { k = value; } }
		internal double fontSize { get { return m; } set { m = value; } }
		internal double fontAngle { get { return n; } set { n = value; } }
		internal int fontColor { get { return p; } set { p = value; } }
		internal int backgroundColor { get { return bgColor; } set { bgColor = value; } }

		internal virtual TextBoxImpl Clone()
		{
			return (TextBoxImpl)MemberwiseClone();
		}

		/// <summary>
		/// Takes the text, font and box settings of another box.
		/// </summary>
		internal void CopyStyle(TextBoxImpl s)
		{
			i = s.i;
			j = s.j;
			k = s.k;
			l = s.l;
			m = s.m;
			n = s.n;
			o = s.o;
			p = s.p;
			t = s.t;
			u = s.u;
			v = s.v;
			w = s.w;
			bgColor = s.bgColor;
			edgeColor = s.edgeColor;
			raisedEffect = s.raisedEffect;
			textAlignment = s.textAlignment;
		}

		internal override TextBox makeCopy()
		{
			return Clone();
		}

		//
		// TextBox and Box API
		//

		public override void setPos(int x, int y)
		{
			aii = x;
			b = y;
		}

		public override void setSize(int w, int h)
		{
			setWidth(w);
			setHeight(h);
		}

		public override void setWidth(int width)
		{
			userWidth = width;
		}

		public override void setHeight(int height)
		{
			userHeight = height;
		}

		public override void setBackground(int color, int edgeColor, int raisedEffect)
		{
			bgColor = color;
			this.edgeColor = edgeColor;
			this.raisedEffect = raisedEffect;
		}

		public override int getLeftX() { return aii; }

		public override int getTopY() { return b; }

		public override int getWidth() { return c; }

		public override int getHeight() { return d; }

		public override string getImageCoor(int offsetX, int offsetY)
		{
			return AngleMath.BuildAreaCoords(new int[] { aii, b, aii + c, b + d }, offsetX, offsetY);
		}

		public override void setText(string text) { i = text; }

		public override void setAlignment(int a) { textAlignment = a; }

		public override void setFontStyle(string font, int fontIndex)
		{
			j = font;
			k = fontIndex;
		}

		public override void setFontSize(double fontHeight, double fontWidth)
		{
			m = fontHeight;
			l = fontWidth;
		}

		public override void setFontAngle(double angle, bool vertical)
		{
			n = angle;
			o = vertical;
		}

		public override void setFontColor(int color) { p = color; }

		public override void setMargin(int leftMargin, int rightMargin, int topMargin, int bottomMargin)
		{
			t = leftMargin;
			u = rightMargin;
			v = topMargin;
			w = bottomMargin;
		}

		public override void setTruncate(int maxWidth, int maxLines)
		{
			truncateWidth = maxWidth;
			truncateLines = maxLines;
		}

		internal override double getFontHeight() { return m; }

		internal override double getFontWidth() { return (l > 0) ? l : m; }

		internal override double getTextAngle() { return n; }

		internal override int getRaisedEffect() { return raisedEffect; }

		internal override int getDefaultMargin() { return 3; }

		internal override int getRaisedMargin(int r) { return r; }

		internal int BoxWidth { get { return c; } set { c = value; } }

		internal int BoxHeight { get { return d; } set { d = value; } }

		internal int getXAdj() { return DrawArea.ScaleByMode(c, q); }

		internal int getYAdj() { return DrawArea.ScaleByOtherMode(d, q); }

		internal int getAlignment() { return q; }

		internal virtual string getText() { return i; }

		internal virtual int getFontColor() { return p; }

		internal virtual int getMaxWidth()
		{
			return (truncateWidth > 0) ? truncateWidth : int.MaxValue;
		}

		//
		// Layout and painting
		//

		internal int LeftMargin() { return ComputeMargin(t, 1); }
		internal int RightMargin() { return ComputeMargin(u, 3); }
		internal int TopMargin() { return ComputeMargin(v, 0); }
		internal int BottomMargin() { return ComputeMargin(w, 2); }

		/// <summary>
		/// Makes the text object for the box's text in the given area, or null when there is
		/// no text.
		/// </summary>
		internal TTFText CreateText(DrawArea area)
		{
			string s = getText();
			if (s == null || s.Length == 0 || area == null)
				return null;
			double h = getFontHeight();
			double fw = (l > 0) ? l : h;
			int maxW = getMaxWidth();
			if (maxW != int.MaxValue || truncateLines != int.MaxValue)
				return area.RenderText(s, j, k, h, fw, getTextAngle(), o, maxW, truncateLines);
			return area.text(s, j, k, h, fw, getTextAngle(), o);
		}

		/// <summary>
		/// Measures the box (c, d) in the area and turns the anchor (aii, b) into the box's
		/// left and top by the box alignment q.
		/// </summary>
		internal virtual void layout(DrawArea area)
		{
			Measure(area);
			aii -= DrawArea.ScaleByMode(c, q);
			b -= DrawArea.ScaleByOtherMode(d, q);
		}

		/// <summary>
		/// Sets c and d to the size of the box: the user size if set, else the text plus the
		/// margins.
		/// </summary>
		internal void Measure(DrawArea area)
		{
			int tw = 0, th = 0;
			TTFText text = CreateText(area);
			if (text != null)
			{
				tw = text.getWidth();
				th = text.getHeight();
			}
			c = (userWidth >= 0) ? userWidth : tw + LeftMargin() + RightMargin();
			d = (userHeight >= 0) ? userHeight : th + TopMargin() + BottomMargin();
		}

		internal override void paint(DrawArea area, int x, int y)
		{
			if (area == null)
				return;
			TTFText text = CreateText(area);
			int left = aii + x, top = b + y;
			if (c <= 0 && d <= 0)
			{
				int tw = (text == null) ? 0 : text.getWidth();
				int th = (text == null) ? 0 : text.getHeight();
				c = (userWidth >= 0) ? userWidth : tw + LeftMargin() + RightMargin();
				d = (userHeight >= 0) ? userHeight : th + TopMargin() + BottomMargin();
			}
			if (bgColor != Chart.Transparent || edgeColor != Chart.Transparent || raisedEffect != 0)
			{
				int bg = (bgColor == -1) ? Chart.Transparent : bgColor;
				int edge = (edgeColor == -1) ? Chart.Transparent : edgeColor;
				if (c > 0 && d > 0)
					DrawBox(area, left, top, left + c - 1, top + d - 1, edge, bg, raisedEffect);
			}
			if (text == null || getFontColor() == Chart.Transparent)
				return;
			int innerLeft = left + LeftMargin();
			int innerTop = top + TopMargin();
			int innerW = Math.Max(0, c - LeftMargin() - RightMargin());
			int innerH = Math.Max(0, d - TopMargin() - BottomMargin());
			int align = (textAlignment <= 0) ? Chart.Center : textAlignment;
			int ax = innerLeft + DrawArea.ScaleByMode(innerW, align);
			int ay = innerTop + DrawArea.ScaleByOtherMode(innerH, align);
			text.DrawAligned(ax, ay, getFontColor(), align);
		}
	}

	/// <summary>
	/// A text box bound to a draw area, whose unset settings are taken from a default box
	/// (getDefault). adc is the maximum width (-2147483647 = inherit).
	/// </summary>
	public class TextBoxImpl2 : TextBoxImpl
	{
		internal DrawArea area;
		internal int adc = -2147483647;

		internal TextBoxImpl2(DrawArea area)
		{
			this.area = area;
		}

		/// <summary>
		/// The root of every chain of defaults: it sets no maximum width (adc 0) and is its own
		/// default.
		/// </summary>
		private static readonly TextBoxImpl2 root = new TextBoxImpl2(null) { adc = 0 };

		internal virtual TextBoxImpl2 getDefault()
		{
			return root;
		}

		internal override int getMaxWidth()
		{
			TextBoxImpl2 box = this;
			while (box.adc == -2147483647 && box.getDefault() != box)
				box = box.getDefault();
			return (box.adc > 0) ? box.adc : base.getMaxWidth();
		}

		internal new TextBoxImpl2 Clone()
		{
			return (TextBoxImpl2)MemberwiseClone();
		}

		/// <summary>
		/// Called after a setting that changes the text size; the box keeps no layout between
		/// paints, so there is nothing to drop.
		/// </summary>
		internal void invalidate()
		{
		}

		/// <summary>
		/// The user width (setWidth), or -1.
		/// </summary>
		internal int r()
		{
			return userWidth;
		}

		/// <summary>
		/// The user height (setHeight), or -1.
		/// </summary>
		internal new int n()
		{
			return userHeight;
		}

		/// <summary>The text alignment (-1 = default).</summary>
		internal int f()
		{
			return textAlignment;
		}

		/// <summary>The font color.</summary>
		internal new int j()
		{
			return getFontColor();
		}

		/// <summary>Whether there is no text.</summary>
		internal new bool w()
		{
			string s = getText();
			return (s == null) || (s.Length == 0);
		}

		/// <summary>The box rectangle (left, top, right, bottom).</summary>
		internal new int[] q()
		{
			return new int[] { aii, b, aii + c, b + d };
		}

		internal int[] getImageMapCoor()
		{
			return q();
		}

		/// <summary>
		/// Measures the box in its area and places it so that (x, y) is its point of the
		/// alignment.
		/// </summary>
		internal void a(int x, int y, int alignment)
		{
			Measure(area);
			aii = x - DrawArea.ScaleByMode(c, alignment);
			b = y - DrawArea.ScaleByOtherMode(d, alignment);
		}

		/// <summary>
		/// Paints the placed box, its text aligned by the alignment unless it has its own.
		/// </summary>
		internal void a(DrawArea target, int alignment)
		{
			int own = textAlignment;
			if (own == -1)
				textAlignment = alignment;
			paint(target, 0, 0);
			textAlignment = own;
		}
	}
}
