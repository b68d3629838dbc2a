/*
 * Splits a font label into base text, style bits and size, taking trailing " Bold" and " Italic"
 * words case-insensitively and a "|" size suffix. GetStyledName rebuilds the name from those
 * parts.
 */
using System;
namespace ChartDirector.Internal
{
	internal class FontSpec2
	{
		internal FontSpec2(String fullLabel, int defaultSize, int defaultStyle)
		{
			this.Size = defaultSize;
			this.StyleFlags = defaultStyle;

			// Each match restarts the loop, so "Arial Italic Bold" strips Bold, then Italic,
			// leaving "Arial" with flags 3.
			while (true)
			{
				// Bold font style
				if ((fullLabel.Length > 5) && (String.Compare(fullLabel,
					fullLabel.Length - 5, " Bold", 0, 5, true) == 0))
				{
					fullLabel = fullLabel.Substring(0, fullLabel.Length - 5).Trim();
					StyleFlags |= 1;
					continue;
				}

				// Italic font style
				if ((fullLabel.Length > 7) && (String.Compare(fullLabel,
					fullLabel.Length - 7, " Italic", 0, 7, true) == 0))
				{
					fullLabel = fullLabel.Substring(0, fullLabel.Length - 7).Trim();
					StyleFlags |= 2;
					continue;
				}

				break;
			}

			// A label may have "|<value>" as the suffix, which replaces the default size.
			int vlinePos = fullLabel.IndexOf('|');
			if (vlinePos != -1)
			{
				Size = NumericUtil.ParseIntWithBase(fullLabel.Substring(vlinePos + 1), 0);
				fullLabel = fullLabel.Substring(0, vlinePos).Trim();
			}

			BaseText = fullLabel;
		}

		internal virtual void SetTextWithStyle(String fontSuffix, int fontAttr)
		{
			BaseText = fontSuffix;
			// OR only adds style bits, so earlier Bold or Italic bits are kept.
			StyleFlags |= fontAttr;
		}

		public string GetStyledName()
		{
			String s = BaseText;
			// Bold is always appended before Italic, so flags 3 give "Arial Bold Italic".
			if ((StyleFlags & 1) != 0)
				s += " Bold";
			if ((StyleFlags & 2) != 0)
				s += " Italic";
			return s;
		}

		internal String BaseText;
		internal int StyleFlags;
		internal int Size;
	}
}
