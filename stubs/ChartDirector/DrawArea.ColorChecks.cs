// Mend of the in-commit ChartDirector sources (not a stand-in for outside code): the part of
// DrawArea that its other parts call and that no DrawArea file holds under any name.
using System;

namespace ChartDirector
{
	public partial class DrawArea
	{
		/// <summary>
		/// True for a colour made by dynamicColor: 0xFFFE0000 plus a layer index, whose value
		/// differs from pixel to pixel.
		/// </summary>
		private bool IsDynamicColor(int c)
		{
			return (c & unchecked((int)0xFFFF0000)) == unchecked((int)0xFFFE0000);
		}

		/// <summary>
		/// True unless the colour is fully opaque (alpha byte 0). A dynamic colour counts as
		/// translucent, since some of its pixels may be.
		/// </summary>
		private bool isTranslucent(int c)
		{
			return (getARGBColor(c) & unchecked((int)0xFF000000)) != 0;
		}
	}
}
