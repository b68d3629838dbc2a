using System;
using System.Runtime.InteropServices;
namespace ChartDirector
{
	/// <summary>
	/// The base class for the TextBoxBoxObj and TTFText objects. It provides
	/// methods to manipulate the styles of the text.
	/// </summary>
	[ComVisible(true)]
	public abstract class TextBox : Box
	{
	//
	// Constructor
	//

		/// Prevents a default instance of the TextBox class from being created
		protected TextBox() { }

	//
	// APIs
	//

		/// <summary>
		/// Sets the text of the text box.
		/// </summary>
		/// <param name="text">The text. It may include new line characters for
		/// multi-line text.</param>
		public abstract void setText(string text);


		/// <summary>
		/// Sets the alignment of the text in the text box.
		/// </summary>
		/// <param name="a">One of Left = Chart.Left, Center = Chart.Center,
		/// or Right = Chart.Right.</param>
		public abstract void setAlignment(int a);


		/// <summary>
		/// Sets the font of the text.
		/// </summary>
		/// <param name="font">The TrueType font filename (just the filename, not
		/// the whole path) or one the following predefined font name - the
		/// "normal" slot of an bitmap built-in font (such as Arial),
		/// "boldFont" (such as Arial bold), "italicFont", "boldItalicFont" (such
		/// as Arial italic or Arial bold italic) or "timesBoldItalicFont" (such
		/// as Times Roman bold italic) font. The character code range for the
		/// built-in bitmap fonts is from "0x20" to x"FF", where 0x20 - 0x7F is
		/// the same as ASCII, while 0x80 - 0xFF are unique to the built-in
		/// bitmap fonts.</param>
		/// <param name="fontIndex">For a font alias, this argument specifies the
		/// index of that font in the font alias file (starts at 0).</param>
		public abstract void setFontStyle(string font, int fontIndex);


		/// <summary>
		/// Sets the font of the text.
		/// </summary>
		/// <param name="font">The TrueType font filename (just the filename, not
		/// the whole path) or one the following predefined font name - the
		/// "normal" slot of an bitmap built-in font (such as Arial),
		/// "boldFont" (such as Arial bold), "italicFont", "boldItalicFont" (such
		/// as Arial italic or Arial bold italic) or "timesBoldItalicFont" (such
		/// as Times Roman bold italic) font. The character code range for the
		/// built-in bitmap fonts is from "0x20" to x"FF", where 0x20 - 0x7F is
		/// the same as ASCII, while 0x80 - 0xFF are unique to the built-in
		/// bitmap fonts.</param>
		public virtual void
		setFontStyle(string font)
		{
			setFontStyle(font, 0);
		}


		/// <summary>
		/// Sets the font height of the text.
		/// </summary>
		/// <param name="fontHeight">The font height of the text in pixels. The
		/// distance between lines is normally no more than 1.5 times of the font
		/// height.</param>
		/// <param name="fontWidth">The font width of the text in pixels. When
		/// zero, the font's default proportion is assumed. Note that this
		/// setting is ignored for built-in bitmap fonts.</param>
		public abstract void setFontSize(double fontHeight, double fontWidth);


		/// <summary>
		/// Sets the font height of the text.
		/// </summary>
		/// <param name="fontHeight">The font height of the text in pixels. The
		/// distance between lines is normally no more than 1.5 times of the font
		/// height.</param>
		public virtual void
		setFontSize(double fontHeight)
		{
			// A font width of 0 keeps the font's default proportion.
			setFontSize(fontHeight, 0);
		}


		/// <summary>
		/// Sets the font direction (angle).
		/// </summary>
		/// <param name="angle">The angle of the font in degrees. For example,
		/// <code>0</code> is normal upright horizontal orientation, with all
		/// characters horizontal; <code>90</code> is 90 degrees counter
		/// clockwise rotated orientation where characters are read from top to
		/// bottom.</param>
		/// <param name="vertical">False if the characters are displayed in
		/// horizontal or 90 degrees rotated orientation. True if the characters
		/// are displayed in vertical (stacked up) mode.</param>
		public abstract void setFontAngle(double angle, bool vertical);


		/// <summary>
		/// Sets the font direction (angle).
		/// </summary>
		/// <param name="angle">The angle of the font in degrees. For example,
		/// <code>0</code> is normal upright horizontal orientation, with all
		/// characters horizontal; <code>90</code> is 90 degrees counter
		/// clockwise rotated orientation where characters are read from top to
		/// bottom.</param>
		public virtual void
		setFontAngle(double angle)
		{
			setFontAngle(angle, false);
		}


		/// <summary>
		/// Sets the font color.
		/// </summary>
		/// <param name="color">The font color.</param>
		public abstract void setFontColor(int color);


		/// <summary>
		/// Sets the margins around the text.
		/// </summary>
		/// <param name="leftMargin">The left margin of text.</param>
		/// <param name="rightMargin">The right margin of text.</param>
		/// <param name="topMargin">The top margin of text.</param>
		/// <param name="bottomMargin">The bottom margin of text.</param>
		public abstract void setMargin(int leftMargin, int rightMargin, int
			topMargin, int bottomMargin);


		/// <summary>
		/// Sets the margins around the text. This method is identical to setMargin.
		/// </summary>
		/// <param name="leftMargin">The left margin of text.</param>
		/// <param name="rightMargin">The right margin of text.</param>
		/// <param name="topMargin">The top margin of text.</param>
		/// <param name="bottomMargin">The bottom margin of text.</param>
		public virtual void
		setMargin2(int leftMargin, int rightMargin, int topMargin, int
			bottomMargin)
		{
			// Pure alias: any override of setMargin(int,int,int,int) also changes this method.
			setMargin(leftMargin, rightMargin, topMargin, bottomMargin);
		}


		/// <summary>
		/// Sets the margins around the text.
		/// </summary>
		/// <param name="m">The margins between character and the text box border.
		/// </param>
		public virtual void
		setMargin(int m)
		{
			setMargin(m, m, m, m);
		}


		/// <summary>
		/// Sets the preferred text area width.
		/// </summary>
		/// <param name="width">The width of the text area in pixels. This value
		/// has no effect if it is smaller than the width that is required to
		/// display the text (in which case the text will overflow the text
		/// area).</param>
		public abstract void setWidth(int width);


		/// <summary>
		/// Sets the preferred text area height.
		/// </summary>
		/// <param name="height">The height of the text area in pixels. This
		/// value has no effect if it is smaller than the height that is
		/// required to display the text (in which case the text will overflow
		/// the text area).</param>
		public abstract void setHeight(int height);


		/// <summary>
		/// Sets the width of the text area and the number of lines that can
		/// be displayed. Text that cannot fit into the text area will be
		/// truncated.
		/// </summary>
		/// <param name="maxWidth">The text area width in pixels. This value has
		/// no effect if it is larger than the width that is required to
		/// display the text.</param>
		/// <param name="maxLines">The maximum number of lines of text to
		/// display. This value has no effect if it is larger than the number
		/// of lines of text.</param>
		public abstract void setTruncate(int maxWidth, int maxLines);


		/// <summary>
		/// Sets the maximum width of the text box.
		/// </summary>
		/// <param name="maxWidth">The maximum text width. When the text is wider
		/// than the these value, it is wrapped around so that the text fits
		/// within the width.</param>
		public virtual void
		setMaxWidth(int maxWidth)
		{
			// int.MaxValue lines puts no practical cap on line count, so text only wraps to the
			// width.
			setTruncate(maxWidth, int.MaxValue);
		}


		/// <summary>
		/// Sets the a fixed width for the text box, and truncates the text so
		/// that it only displays a single line of text with that width.
		/// </summary>
		/// <param name="maxWidth">The text width. When the text is wider than the
		/// these value, it is truncated so that the text becomes one single line
		/// that fits within the width.</param>
		public virtual void
		setTruncate(int maxWidth)
		{
			// One line: the text is cut to fit the width instead of wrapping.
			setTruncate(maxWidth, 1);
		}


		internal abstract TextBox makeCopy();


		internal abstract double getFontHeight();
		

		internal abstract double getFontWidth();
		

		internal abstract double getTextAngle();
		

		internal abstract int getRaisedEffect();
		

		internal abstract int getDefaultMargin();
		

		internal abstract int getRaisedMargin(int r);
		

		internal abstract void paint(DrawArea d, int x, int y);
		

		internal override void
		paint(DrawArea d)
		{
			// Paints at offset (0,0), the z-ordered entry point that DrawObj requires.
			paint(d, 0, 0);
		}


		/// <summary>
		/// A non-negative margin is used as given. A negative margin asks for a default derived
		/// from the raised effect, the font size and the text angle.
		/// </summary>
		internal int
		ComputeMargin(int margin, int angleOffset)
		{
			if (margin >= 0) return margin;
			// The sign of the raised effect is ignored here; only its magnitude matters.
			int raisedEffect = System.Math.Abs(getRaisedEffect());
			// Bit 4096 switches to the outer margin table and drops the raised margin. The low 12
			// bits (the value & 4095) are what getRaisedMargin receives.
			bool useRaisedMargin = (raisedEffect & 4096) == 0;
			int raisedMargin = useRaisedMargin ? 
				getRaisedMargin(raisedEffect & 4095) : 0;
			double textAngle = getTextAngle();
			// Rounds to the nearest quarter turn for non-negative angles. Example: 100 gives
			// (100+45)/90 = 1, and |90-100| = 10 is within 15, so the quarter-turn tables apply.
			// For 120 the result is still 1, but |90-120| = 30, so the default margin is used.
			// Integer division truncates toward zero, so -100 gives 0 and falls back to the
			// default.
			int angle = ((int)textAngle + 45) / 90;
			if (System.Math.Abs(angle * 90 - textAngle) > 15) return 
				getDefaultMargin() + raisedMargin;
			// The angle offset rotates which side's formula is picked. For example, an offset of 1
			// makes an upright text use the case-1 (width-based) formula.
			return (useRaisedMargin ? GetInnerMargin(angle + 
				angleOffset) : GetOuterMargin(angle + angleOffset)) + raisedMargin;
		}

		
		internal int
		GetInnerMargin(int angle4)
		{
			// A negative angle4 gives a negative remainder here and lands in the default case.
			switch (angle4 % 4)
			{
			case 0:
				// The font size is truncated to int before dividing. Example: height 24 gives
				// 24/12+1 = 3, while case 2 gives 2.
				return (int)getFontHeight() / 12 + 1;
			case 1:
				// Example: width 10 gives (10+2)/4 = 3, while the default case gives 4.
				return ((int)getFontWidth() + 2) / 4;
			case 2:
				return (int)getFontHeight() / 12;
			default:
				return ((int)getFontWidth() + 2) / 4 + 1;
			}
		}


		private int
		GetOuterMargin(int angle4)
		{
			switch (angle4 % 4)
			{
			case 0:
				// Example: height 24 gives (24+4)/6+2 = 6, while case 2 gives 5.
				return ((int)getFontHeight() + 4) / 6 + 2;
			case 1:
				// Example: width 10 gives (10+1)/2+2 = 7, while the default case gives 8.
				return ((int)getFontWidth() + 1) / 2 + 2;
			case 2:
				return ((int)getFontHeight() + 4) / 6 + 1;
			default:
				return ((int)getFontWidth() + 1) / 2 + 3;
			}
		}
	}
}
