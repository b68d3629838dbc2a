using ChartDirector.Internal;
using System.Runtime.InteropServices;
namespace ChartDirector
{
	/// <summary>
	/// An object that represents a text string.
	/// </summary>
	[ComVisible(true)]
	public abstract class TTFText
	{
		/// <summary>
		/// Measures the width of the text string.
		/// </summary>
		/// <returns>The width (in pixels) of the text string.</returns>
		public abstract int getWidth();

		/// <summary>
		/// Measures the height of the text string.
		/// </summary>
		/// <returns>The height (in pixels) of the text string.</returns>
		public abstract int getHeight();

		/// <summary>
		/// Gets the distance (in pixels) between two text lines.
		/// </summary>
		/// <returns>The distance (in pixels) between two text lines.</returns>
		public abstract int getLineDistance();

		/// <summary>
		/// Gets the ascender height of the font.
		///
		/// The ascender height is the distance from the font's baseline to its
		/// top.
		/// </summary>
		/// <returns>The ascender height of the font.</returns>
		public abstract int getAscender();

		/// <summary>
		/// Gets the descender height of the font.
		///
		/// The descender height is the distance from the font's baseline to its bottom.
		/// </summary>
		/// <returns>The descender height of the font.</returns>
		public abstract int getDescender();

		/// <summary>
		/// Draws the text string on the associated DrawArea object.
		/// </summary>
		/// <param name="x">The x coordinate of the reference point used to position the
		/// text string.</param>
		/// <param name="y">The y coordinate of the reference point used to position the
		/// text string.</param>
		/// <param name="color">The text color.</param>
		/// <param name="alignment">The alignment of the texct with respect to the
		/// reference point. Can be <c>Chart.TopLeft</c>, <c>Chart.TopCenter</c>,
		/// <c>Chart.TopRight</c>, <c>Chart.Left</c>, <c>Chart.Center</c>,
		/// <c>Chart.Right</c>, <c>Chart.BottomLeft</c>, <c>Chart.BottomCenter</c> or
		/// <c>Chart.BottomRight</c>.</param>
		public abstract void DrawAligned(int x, int y, int color, int alignment);

		/// <summary>
		/// Draws the text string on the specified DrawArea object.
		/// </summary>
		/// <param name="d">The DrawArea object to draw on.</param>
		/// <param name="x">The x coordinate of the reference point used to position the
		/// text string.</param>
		/// <param name="y">The y coordinate of the reference point used to position the
		/// text string.</param>
		/// <param name="color">The text color.</param>
		/// <param name="alignment">The alignment of the texct with respect to the
		/// reference point. Can be <c>Chart.TopLeft</c>, <c>Chart.TopCenter</c>,
		/// <c>Chart.TopRight</c>, <c>Chart.Left</c>, <c>Chart.Center</c>,
		/// <c>Chart.Right</c>, <c>Chart.BottomLeft</c>, <c>Chart.BottomCenter</c> or
		/// <c>Chart.BottomRight</c>.</param>
		internal abstract void drawOn(DrawArea d, int x, int y, int color, int alignment);

		/// <summary>
		/// Starts the layout process of the text.
		/// </summary>
		/// <param name="cursor">The first (character) position to start the layout.
		/// First position is 0.</param>
		/// <param name="maxWidth">The maximum width of each line of the text.</param>
		/// <param name="maxLines">The maximum number of lines of the text.</param>
		/// <returns>True if the whole text string has been laid out.</returns>
		internal abstract bool startLayout(int cursor, int maxWidth, int maxLines);

		/// <summary>
		/// Lay out the next line of text.
		/// </summary>
		/// <returns>The TTFText object for the laid out line, or null if no more text.
		/// </returns>
		internal abstract TTFText getNextLine();

		/// <summary>
		/// Gets the width of the laid out line.
		/// </summary>
		/// <returns>The width of the laid out line.</returns>
		internal virtual int getLineWidth()
		{
			// By default a line is as wide as the whole text. Multi-line subclasses must override
			// this to report one line only.
			return getWidth();
		}

		/// <summary>
		/// Gets the height of the laid out line.
		/// </summary>
		/// <returns>The height of the laid out line.</returns>
		public virtual int getLineHeight()
		{
			// By default a line is as tall as the whole text.
			return getHeight();
		}

		/// <summary>
		/// Draws the text string on the associated DrawArea object.
		/// </summary>
		/// <param name="x">The x coordinate of the reference point used to position the
		/// text string.</param>
		/// <param name="y">The y coordinate of the reference point used to position the
		/// text string.</param>
		/// <param name="color">The text color.</param>
		public virtual void DrawAt(int x, int y, int color)
		{
			// Drawing with TopLeft alignment puts the reference point at the top-left corner of
			// the text.
			DrawAligned(x, y, color, Chart.TopLeft);
		}

		/// <summary>
		/// Create a TTFText object that represents the specified text
		/// </summary>
		/// <param name="d">The DrawArea object to draw on.</param>
		/// <param name="text">The text for the text object</param>
		/// <param name="fontName">The font name</param>
		/// <param name="fontIndex">The font index</param>
		/// <param name="fontWidth">The font width</param>
		/// <param name="fontHeight">The font height</param>
		/// <param name="fontAngle">The font angle</param>
		/// <param name="getWidth">Whether to get the width of the resulting text, or
		/// whether to draw the text instead.</param>
		/// <param name="addLineDist">Additional line distance</param>
		/// <param name="maxWidth">The maximum width of the text in pixels.</param>
		/// <param name="maxLines">The maximum number of lines before the layout is clipped.</param>
		/// <returns>The width and height information for the laid out text.</returns>
		internal static TTFText Create(DrawArea d, string text, string fontName, int fontIndex, double fontWidth, double fontHeight, double fontAngle, bool getWidth, int addLineDist, int maxWidth, int maxLines)
		{
			// A non-positive maxWidth means no width limit, so int.MaxValue stands in for it.
			int num = ((maxWidth > 0) ? maxWidth : 2147483647);
			// Every text object is created as a FlowText, so the layout methods it overrides
			// decide line breaking.
			TTFText tTFText = new FlowText(d, text, fontName, fontIndex, fontWidth, fontHeight, fontAngle, getWidth, addLineDist);
			// Layout starts at character 0 before the object is returned, so callers can measure
			// or draw it at once. The bool result is ignored here, so text cut off by maxLines
			// gives no signal.
			tTFText.startLayout(0, num, maxLines);
			return tTFText;
		}

		/// <summary>
		/// Formats a numeric value. For internal use only.
		/// </summary>
		internal static string FormatNumber(string text, int precision, double factor, double minValue, double maxValue)
		{
			return NumberFormatter.DescribeFont(text, precision, factor, minValue, maxValue);
		}
	}
}
