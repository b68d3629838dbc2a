// Stand-in for an absent part of the ChartDirector renderer: the concrete text boxes
// (TextBoxImpl, and TextBoxImpl2 with its chain of default styles), written from their callers
// in Layer.cs, ChartDirector.cs, multichart_cs.cs, misc.cs, Internal/LabelFormatAndTextBoxes.cs and
// Internal/AxisRenderer.cs. Text is measured and drawn through DrawArea.text (TTFText).
using System;
using ChartDirector.Internal;

namespace ChartDirector
{
	/// <summary>
	/// A text box: a text with its font, a box with background, edge and margins, and an
	/// anchor. labelFormat is the text or label format, fontSize the font height; alignment is
	/// that of the box to its anchor (-1 = default); posX/posY are the anchor (the left/top
	/// after layout), boxWidth/boxHeight the laid out size; margins below 0 are the default.
	/// </summary>
	public class TextBoxImpl : TextBox
	{
		internal string labelFormat;
		internal string fontName;
		internal int fontIndex;
		internal double fontWidth;
		internal double fontSize = 8;
		internal double fontAngle;
		internal bool vertical;
		internal int fontColor = Chart.TextColor;
		internal int alignment = -1;
		internal int posX;
		internal int posY;
		internal int boxWidth;
		internal int boxHeight;
		internal int leftMargin = -1;
		internal int rightMargin = -1;
		internal int topMargin = -1;
		internal int bottomMargin = -1;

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

		// The background color under the name multichart_cs.cs uses.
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
			labelFormat = s.labelFormat;
			fontName = s.fontName;
			fontIndex = s.fontIndex;
			fontWidth = s.fontWidth;
			fontSize = s.fontSize;
			fontAngle = s.fontAngle;
			vertical = s.vertical;
			fontColor = s.fontColor;
			leftMargin = s.leftMargin;
			rightMargin = s.rightMargin;
			topMargin = s.topMargin;
			bottomMargin = s.bottomMargin;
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
			posX = x;
			posY = y;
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

		public override int getLeftX() { return posX; }

		public override int getTopY() { return posY; }

		public override int getWidth() { return boxWidth; }

		public override int getHeight() { return boxHeight; }

		public override string getImageCoor(int offsetX, int offsetY)
		{
			return AngleMath.BuildAreaCoords(new int[] { posX, posY, posX + boxWidth, posY + boxHeight }, offsetX, offsetY);
		}

		public override void setText(string text) { labelFormat = text; }

		public override void setAlignment(int a) { textAlignment = a; }

		public override void setFontStyle(string font, int fontIndex)
		{
			fontName = font;
			this.fontIndex = fontIndex;
		}

		public override void setFontSize(double fontHeight, double fontWidth)
		{
			fontSize = fontHeight;
			this.fontWidth = fontWidth;
		}

		public override void setFontAngle(double angle, bool vertical)
		{
			fontAngle = angle;
			this.vertical = vertical;
		}

		public override void setFontColor(int color) { fontColor = color; }

		public override void setMargin(int leftMargin, int rightMargin, int topMargin, int bottomMargin)
		{
			this.leftMargin = leftMargin;
			this.rightMargin = rightMargin;
			this.topMargin = topMargin;
			this.bottomMargin = bottomMargin;
		}

		public override void setTruncate(int maxWidth, int maxLines)
		{
			truncateWidth = maxWidth;
			truncateLines = maxLines;
		}

		internal override double getFontHeight() { return fontSize; }

		internal override double getFontWidth() { return (fontWidth > 0) ? fontWidth : fontSize; }

		internal override double getTextAngle() { return fontAngle; }

		internal override int getRaisedEffect() { return raisedEffect; }

		internal override int getDefaultMargin() { return 3; }

		internal override int getRaisedMargin(int r) { return r; }

		internal int getXAdj() { return DrawArea.ScaleByMode(boxWidth, alignment); }

		internal int getYAdj() { return DrawArea.ScaleByOtherMode(boxHeight, alignment); }

		internal int getAlignment() { return alignment; }

		internal virtual string getText() { return labelFormat; }

		internal virtual int getFontColor() { return fontColor; }

		internal virtual int getMaxWidth()
		{
			return (truncateWidth > 0) ? truncateWidth : int.MaxValue;
		}

		//
		// Layout and painting
		//

		internal int LeftMargin() { return ComputeMargin(leftMargin, 1); }
		internal int RightMargin() { return ComputeMargin(rightMargin, 3); }
		internal int TopMargin() { return ComputeMargin(topMargin, 0); }
		internal int BottomMargin() { return ComputeMargin(bottomMargin, 2); }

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
			double fw = (fontWidth > 0) ? fontWidth : h;
			int maxW = getMaxWidth();
			if (maxW != int.MaxValue || truncateLines != int.MaxValue)
				return area.RenderText(s, fontName, fontIndex, h, fw, getTextAngle(), vertical, maxW, truncateLines);
			return area.text(s, fontName, fontIndex, h, fw, getTextAngle(), vertical);
		}

		/// <summary>
		/// Measures the box (boxWidth, boxHeight) in the area and turns the anchor (posX, posY)
		/// into the box's left and top by the box alignment.
		/// </summary>
		internal virtual void layout(DrawArea area)
		{
			Measure(area);
			posX -= DrawArea.ScaleByMode(boxWidth, alignment);
			posY -= DrawArea.ScaleByOtherMode(boxHeight, alignment);
		}

		/// <summary>
		/// Sets boxWidth and boxHeight to the size of the box: the user size if set, else the text plus the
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
			boxWidth = (userWidth >= 0) ? userWidth : tw + LeftMargin() + RightMargin();
			boxHeight = (userHeight >= 0) ? userHeight : th + TopMargin() + BottomMargin();
		}

		internal override void paint(DrawArea area, int x, int y)
		{
			if (area == null)
				return;
			TTFText text = CreateText(area);
			int left = posX + x, top = posY + y;
			if (boxWidth <= 0 && boxHeight <= 0)
			{
				int tw = (text == null) ? 0 : text.getWidth();
				int th = (text == null) ? 0 : text.getHeight();
				boxWidth = (userWidth >= 0) ? userWidth : tw + LeftMargin() + RightMargin();
				boxHeight = (userHeight >= 0) ? userHeight : th + TopMargin() + BottomMargin();
			}
			if (bgColor != Chart.Transparent || edgeColor != Chart.Transparent || raisedEffect != 0)
			{
				int bg = (bgColor == -1) ? Chart.Transparent : bgColor;
				int edge = (edgeColor == -1) ? Chart.Transparent : edgeColor;
				if (boxWidth > 0 && boxHeight > 0)
					DrawBox(area, left, top, left + boxWidth - 1, top + boxHeight - 1, edge, bg, raisedEffect);
			}
			if (text == null || getFontColor() == Chart.Transparent)
				return;
			int innerLeft = left + LeftMargin();
			int innerTop = top + TopMargin();
			int innerW = Math.Max(0, boxWidth - LeftMargin() - RightMargin());
			int innerH = Math.Max(0, boxHeight - TopMargin() - BottomMargin());
			int align = (textAlignment <= 0) ? Chart.Center : textAlignment;
			int ax = innerLeft + DrawArea.ScaleByMode(innerW, align);
			int ay = innerTop + DrawArea.ScaleByOtherMode(innerH, align);
			text.DrawAligned(ax, ay, getFontColor(), align);
		}
	}

	/// <summary>
	/// A text box bound to a draw area, whose unset settings are taken from a default box
	/// (getDefault). maxWidth is the maximum width (-2147483647 = inherit).
	/// </summary>
	public class TextBoxImpl2 : TextBoxImpl
	{
		internal DrawArea area;
		internal int maxWidth = -2147483647;

		internal TextBoxImpl2(DrawArea area)
		{
			this.area = area;
		}

		/// <summary>
		/// The root of every chain of defaults: it sets no maximum width (maxWidth 0) and is its
		/// own default.
		/// </summary>
		private static readonly TextBoxImpl2 root = new TextBoxImpl2(null) { maxWidth = 0 };

		internal virtual TextBoxImpl2 getDefault()
		{
			return root;
		}

		internal override int getMaxWidth()
		{
			TextBoxImpl2 box = this;
			while (box.maxWidth == -2147483647 && box.getDefault() != box)
				box = box.getDefault();
			return (box.maxWidth > 0) ? box.maxWidth : base.getMaxWidth();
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
		internal int getUserWidth()
		{
			return userWidth;
		}

		/// <summary>
		/// The user height (setHeight), or -1.
		/// </summary>
		internal int getUserHeight()
		{
			return userHeight;
		}

		/// <summary>The text alignment (-1 = default).</summary>
		internal int getTextAlignment()
		{
			return textAlignment;
		}

		/// <summary>Whether there is no text.</summary>
		internal bool isEmpty()
		{
			string s = getText();
			return (s == null) || (s.Length == 0);
		}

		/// <summary>The box rectangle (left, top, right, bottom).</summary>
		internal int[] getRect()
		{
			return new int[] { posX, posY, posX + boxWidth, posY + boxHeight };
		}

		internal int[] getImageMapCoor()
		{
			return getRect();
		}

		/// <summary>
		/// Measures the box in its area and places it so that (x, y) is its point of the
		/// alignment.
		/// </summary>
		internal void PlaceAt(int x, int y, int alignment)
		{
			Measure(area);
			posX = x - DrawArea.ScaleByMode(boxWidth, alignment);
			posY = y - DrawArea.ScaleByOtherMode(boxHeight, alignment);
		}

		/// <summary>
		/// Paints the placed box, its text aligned by the alignment unless it has its own.
		/// </summary>
		internal void PaintAligned(DrawArea target, int alignment)
		{
			int own = textAlignment;
			if (own == -1)
				textAlignment = alignment;
			paint(target, 0, 0);
			textAlignment = own;
		}
	}
}
