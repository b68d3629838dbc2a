// Mend of the in-commit ChartDirector sources (not a stand-in for outside code): the three
// callback bases that the in-commit classes derive from with "override" but that no file
// declared. Each has one slot, under one spelling that every implementer now uses.
namespace ChartDirector.Internal
{
	/// <summary>
	/// The colour of a pattern, gradient or zone fill at a pixel. DrawArea keeps these in its
	/// layers table and asks them for the colour of each pixel that uses a dynamic colour.
	/// </summary>
	internal abstract class IZoneColorCallback
	{
		internal abstract int colorAt(int x, int y);
	}

	/// <summary>
	/// A custom shape, registered with DrawArea.RegisterShape and drawn in text or legends.
	/// </summary>
	internal abstract class IIconSource
	{
		internal abstract int GetWidth();

		internal abstract int GetHeight();

		internal abstract void Draw(DrawArea target, int x, int y);
	}

	/// <summary>
	/// Formats the text of a legend entry.
	/// </summary>
	internal abstract class ILegendCallback
	{
		internal abstract string formatLegendText(string text, int flags);
	}
}
