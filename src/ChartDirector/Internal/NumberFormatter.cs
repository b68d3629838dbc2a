/*
 * Opens fonts while holding a lock on the NumberFormatter type. Names containing ';' go to
 * FallbackFont, and other names go through OpenFontCore to FontCache. DescribeFont uses the same
 * single-font path but returns the diagnostic text written while opening, not the font.
 */
namespace ChartDirector.Internal {
	internal class NumberFormatter {
		internal static string DescribeFont(string fontName, int fontStyle, double height, double width, double rotation) {
			System.Text.StringBuilder log = new System.Text.StringBuilder();
			lock (typeof(NumberFormatter)) {
				OpenFontCore(fontName, fontStyle, height, width, rotation, log);
			}
			return log.ToString();
		}

		internal static FontSource OpenFont(string fontName, int fontStyle, double height, double width, double rotation) {
			lock (typeof(NumberFormatter)) {
				if (fontName.IndexOf(';') >= 0) {
					FallbackFont fallback = new FallbackFont(fontName, fontStyle, height, width, rotation);
					return fallback.HasLoadedFont() ? fallback : null;
				}
				return OpenFontCore(fontName, fontStyle, height, width, rotation, null);
			}
		}

		/// <summary>
		/// An empty name becomes Arial, and the size comes from height, then width, then 8. Any
		/// exception from FontCache is caught, logged when a log is given, and turned into null.
		/// </summary>
		private static FontSource OpenFontCore(string fontName, int fontStyle, double height, double width, double rotation, System.Text.StringBuilder log) {
			if (NumericUtil.IsNullOrEmptyString(fontName)) {
				fontName = "Arial";
			} else {
				fontName = fontName.Trim();
			}
			double size = !(height <= 0d) ? height : width;
			if (size <= 0d) {
				size = 8d;
			}
			if (log != null) {
				log.Append(string.Concat(new object[] { "Trying to open font ", fontName, " at ", size, " pts." }));
			}
			// A negative style also adds font cache statistics to the log.
			if (log != null && fontStyle < 0) {
				log.Append(string.Concat(new object[] { "\nCurrent font cache = ", FontCache.CachedBytes(), " bytes, number of cached fonts = ", FontCache.Count(), "." }));
			}
			try {
				return FontCache.Open(fontName, fontStyle, size, log);
			} catch (System.Exception e) {
				if (log != null) {
					log.Append("\n" + NumericUtil.DescribeException(e));
				}
				return null;
			}
		}

		/// <summary>
		/// A font built from a ';'-separated list such as "A;B;C" that opens names only as they are
		/// needed. Its metrics come from the first name that opens.
		/// </summary>
		private class FallbackFont : FontSource {
			private string remainingNames;
			internal int fontStyle;
			internal double height;
			internal double width;
			internal double rotation;
			private System.Collections.ArrayList loadedFonts = new System.Collections.ArrayList();
			internal FallbackFont(string fontNames, int fontStyle, double height, double width, double rotation) {
				if (NumericUtil.IsNullOrEmptyString(fontNames)) {
					fontNames = "Arial";
				}
				this.remainingNames = fontNames;
				this.fontStyle = fontStyle;
				this.height = height;
				this.width = width;
				this.rotation = rotation;
				FontSource first = this.LoadNextFont();
				if (first != null) {
					this.ascent = first.ascent;
					this.descent = first.descent;
					this.lineHeight = first.lineHeight;
				}
			}

			internal virtual bool HasLoadedFont() {
				return this.loadedFonts.Count > 0;
			}

			/// <summary>
			/// Tries the fonts already opened, in list order. Then it opens further names one at a
			/// time until one has the glyph, and returns null once the list is used up.
			/// </summary>
			internal override TextBlockBase FindGlyph(string text, int index) {
				TextBlockBase glyph;
				for (int i = 0; i < this.loadedFonts.Count; i++) {
					glyph = ((FontSource)this.loadedFonts[i]).FindGlyph(text, index);
					if (glyph != null) {
						return glyph;
					}
				}
				FontSource next;
				while ((next = this.LoadNextFont()) != null) {
					glyph = next.FindGlyph(text, index);
					if (glyph != null) {
						return glyph;
					}
				}
				return null;
			}

			/// <summary>
			/// Takes names off the front of the list and skips any that fail to open. An empty
			/// entry opens as Arial.
			/// </summary>
			private FontSource LoadNextFont() {
				while (!NumericUtil.IsNullOrEmptyString(this.remainingNames)) {
					int separator = this.remainingNames.IndexOf(";");
					string name = separator >= 0 ? this.remainingNames.Substring(0, separator) : this.remainingNames;
					this.remainingNames = separator >= 0 ? this.remainingNames.Substring(separator + 1) : null;
					FontSource font = OpenFontCore(name, this.fontStyle, this.height, this.width, this.rotation, null);
					if (font != null) {
						this.loadedFonts.Add(font);
						return font;
					}
				}
				return null;
			}
		}
	}
}
