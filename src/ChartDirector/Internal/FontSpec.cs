/*
 * Walks text that holds inline <*key=value,...*> tags and returns one character cluster per
 * NextToken call. Each tag it passes updates the current font, color, underline, spacing and
 * offset settings. A font tag pushes a copy of these settings onto the chain in saved, and /font
 * pops it, so nested font changes unwind in order. GetFont opens the FontSource lazily, and any
 * size or name change clears it. SetText must be called before NextToken.
 */
namespace ChartDirector.Internal {
	internal class FontSpec : System.ICloneable {
		/// <summary>
		/// Earlier state for /font. Each saved copy links to the one before it, which makes a
		/// stack.
		/// </summary>
		internal FontSpec saved;
		private string text;
		private int position;
		private string fontName;
		private int fontStyle;
		private double fontHeight;
		private double fontWidth;
		internal FontSource font;
		internal int color;
		internal int bgColor;
		internal int underline;
		internal int charSpacing;
		internal int advance;
		internal int advanceTo;
		internal int xOffset;
		internal int yOffset;
		/// <summary>
		/// Set once a token from the 1424 to 2303 character range has been returned since the last
		/// SetText.
		/// </summary>
		internal bool hasCombining;
		internal FontSpec(string fontName, int fontStyle, double fontHeight, double fontWidth, int charSpacing) {
			this.saved = null;
			this.fontName = fontName;
			this.fontStyle = fontStyle;
			this.fontHeight = fontHeight;
			this.fontWidth = fontWidth;
			this.font = null;
			this.charSpacing = charSpacing;
			this.color = -1;
			this.bgColor = -16777216;
			this.underline = 0;
			this.advance = 0;
			this.advanceTo = 0;
			this.xOffset = 0;
			this.yOffset = 0;
			this.hasCombining = false;
		}

		/// <summary>
		/// Shallow copy, so the copy shares referenced objects such as font.
		/// </summary>
		public object Clone() {
			return MemberwiseClone();
		}

		private void PushState() {
			this.saved = (FontSpec)Clone();
		}

		/// <summary>
		/// A /font with nothing saved is ignored. The text, position and hasCombining are left as
		/// they are.
		/// </summary>
		private void PopState() {
			if (this.saved == null) {
				return;
			}
			this.fontName = this.saved.fontName;
			this.fontStyle = this.saved.fontStyle;
			this.fontHeight = this.saved.fontHeight;
			this.fontWidth = this.saved.fontWidth;
			this.font = this.saved.font;
			this.color = this.saved.color;
			this.bgColor = this.saved.bgColor;
			this.underline = this.saved.underline;
			this.charSpacing = this.saved.charSpacing;
			this.advance = this.saved.advance;
			this.advanceTo = this.saved.advanceTo;
			this.xOffset = this.saved.xOffset;
			this.yOffset = this.saved.yOffset;
			this.saved = this.saved.saved;
		}

		/// <summary>
		/// Scales height and width to two thirds. Sizes of 7 or more round to whole units and
		/// smaller ones to halves. Returns 40% of the new size as the offset: height 12 gives 8 and
		/// offset 3; height 10 gives 6.67, rounded to 6.5, and offset 3.
		/// </summary>
		private int ShrinkForScript() {
			this.fontHeight = this.fontHeight * 0.6666666666666666;
			if (this.fontHeight >= 7d) {
				this.fontHeight = (long)NumericUtil.RoundHalfUp(this.fontHeight);
			} else {
				this.fontHeight = (long)NumericUtil.RoundHalfUp(this.fontHeight * 2d) / 2d;
			}
			this.fontWidth = this.fontWidth * 0.6666666666666666;
			if (this.fontWidth >= 7d) {
				this.fontWidth = (long)NumericUtil.RoundHalfUp(this.fontWidth);
			} else {
				this.fontWidth = (long)NumericUtil.RoundHalfUp(this.fontWidth * 2d) / 2d;
			}
			this.font = null;
			double size = !(this.fontHeight <= 0d) ? this.fontHeight : this.fontWidth;
			return (int)NumericUtil.RoundHalfUp(size * 0.4);
		}

		internal void SetText(string text) {
			this.text = text;
			this.position = 0;
			this.hasCombining = false;
		}

		internal string NextToken() {
			if (this.text == null || this.position >= this.text.Length) {
				return null;
			}
			// Every tag sitting at the cursor is applied before the next visible character is
			// read.
			while (this.position + 1 < this.text.Length && '<' == this.text[this.position] && '*' == this.text[this.position + 1]) {
				this.ParseTag();
			}
			if (this.position >= this.text.Length) {
				return null;
			}
			// Reads a whole text element, so a base character and its combining marks come back
			// together.
			string token = System.Globalization.StringInfo.GetNextTextElement(this.text, this.position);
			if (NumericUtil.IsNullOrEmptyString(token)) {
				char ch = this.text[this.position++];
				return ch.ToString();
			}
			// For the escape "<<*" the second '<' is skipped, so "<" is followed by a literal '*'
			// rather than a tag.
			if ("<" == token && this.position + 2 < this.text.Length && '<' == this.text[this.position + 1] && '*' == this.text[this.position + 2]) {
				this.position = this.position + 1;
			}
			this.position = this.position + token.Length;
			if (this.position < this.text.Length && this.text[this.position] == 3635) {
				token = token + this.text[this.position++];
			}
			// Characters in the 1424 to 2303 range stay together in one token and set
			// hasCombining.
			if (NumericUtil.IsBetweenInt(1424, token[token.Length - 1], 2303)) {
				this.hasCombining = true;
				while (this.position < this.text.Length && NumericUtil.IsBetweenInt(1424, this.text[this.position], 2303)) {
					token = token + this.text[this.position++];
				}
			}
			return token;
		}

		internal FontSource GetFont(DrawArea area) {
			if (this.font == null) {
				// No font is opened when the height is not positive, and GetFont then returns
				// null.
				if (!(this.fontHeight <= 0d)) {
					this.font = NumberFormatter.OpenFont(area.ResolveFontName(this.fontName), this.fontStyle, this.fontHeight, this.fontWidth, 0d);
				} else {
					this.font = null;
				}
			}
			return this.font;
		}

		/// <summary>
		/// Keys are matched without case and values are trimmed. An unclosed tag runs to the end of
		/// the text, and unknown keys are ignored.
		/// </summary>
		private void ParseTag() {
			int start = this.position + 2;
			int end = this.text.IndexOf("*>", start);
			if (-1 == end) {
				end = this.text.Length;
				this.position = end;
			} else {
				this.position = end + 2;
			}
			AttributeReader reader = new AttributeReader(this.text.Substring(start, end - start));
			while (reader.MoveNext()) {
				string key = reader.GetKey().Trim().ToLower();
				string value = reader.GetAttributeValue().Trim();
				if (key.Equals("color")) {
					this.color = NumericUtil.ParseIntWithBase(value, 16);
				} else if (key.Equals("bgcolor")) {
					this.bgColor = NumericUtil.ParseIntWithBase(value, 16);
				} else if (key.Equals("size")) {
					this.fontHeight = NumericUtil.ParseDoubleText(value);
					// size sets the height and clears the width.
					this.fontWidth = 0d;
					this.font = null;
				} else if (key.Equals("height")) {
					this.fontHeight = NumericUtil.ParseDoubleText(value);
					this.font = null;
				} else if (key.Equals("width")) {
					this.fontWidth = NumericUtil.ParseDoubleText(value);
					this.font = null;
				} else if (key.Equals("font")) {
					this.PushState();
					// An empty font value still pushes state, so the matching /font stays
					// balanced.
					if (value.Length > 0) {
						this.fontName = value;
						this.font = null;
					}
				} else if (key.Equals("/font")) {
					this.PopState();
				} else if (key.Equals("underline")) {
					this.underline = NumericUtil.ParseIntWithBase(value, 0);
				} else if (key.Equals("advance")) {
					this.advance = NumericUtil.ParseIntWithBase(value, 0);
				} else if (key.Equals("advanceto")) {
					this.advanceTo = NumericUtil.ParseIntWithBase(value, 0);
				} else if (key.Equals("xoffset")) {
					this.xOffset = NumericUtil.ParseIntWithBase(value, 0);
				} else if (key.Equals("yoffset")) {
					this.yOffset = NumericUtil.ParseIntWithBase(value, 0);
				} else if (key.Equals("sub")) {
					this.yOffset = -this.ShrinkForScript();
				} else if (key.Equals("super")) {
					this.yOffset = this.ShrinkForScript();
				}
			}
		}
	}
}
