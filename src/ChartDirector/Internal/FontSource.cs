/*
 * Abstract font: ascent, descent and line-height metrics, plus glyph lookup by text position.
 */
namespace ChartDirector.Internal {
	internal abstract class FontSource {
		internal int ascent;
		internal int descent;
		internal int lineHeight;
		internal abstract TextBlockBase FindGlyph(string text, int index);

		protected FontSource() {
		}
	}
}
