/*
 * Splits marked-up text into segments at newlines and at block-level tags; inline tags stay inside
 * segments. Each NextSegment call returns the text up to the next break and sets nextBreak to its
 * cause: '\n' for a newline or <*br*>, '<' for <*block ...*>, 'i' for <*img ...*>, and '>' for a
 * closing tag or the end of the text. Block and image tags also reset the layout fields
 * (alignment, size, colors, margins, angle and direction) and fill them from the tag's attributes.
 */
namespace ChartDirector.Internal {
	internal class TextStyle {
		internal const int Baseline = 0;
		internal const int Top = 1;
		internal const int Bottom = 2;
		internal const int Center = 3;
		internal const int AbsCenter = 4;
		internal const int Left = 5;
		internal const int Right = 6;
		internal int verticalAlign;
		internal int horizontalAlign = Left;
		/// <summary>
		/// -1 in width, height, maxWidth or truncateAt means the attribute was not given.
		/// </summary>
		internal int width = -1;
		internal int height = -1;
		internal int maxWidth = -1;
		internal int truncateAt = -1;
		internal double angle;
		internal int color = -16777216;
		internal int edgeColor = -1;
		internal int marginRight;
		internal int marginBottom;
		internal int marginLeft;
		internal int marginTop;
		internal double lineSpacing = 1d;
		internal char nextBreak = '>';
		internal string imagePath;
		internal BidiClass direction;
		private string text;
		/// <summary>
		/// Start of the next segment. It moves past each consumed newline or tag.
		/// </summary>
		private int position;
		internal TextStyle(string text) {
			this.text = text;
		}

		internal virtual string NextSegment() {
			this.nextBreak = '>';
			int start = this.position;
			int end = this.position;
			while (this.text != null && this.text.Length > this.position) {
				end = this.text.IndexOf("<*", this.position);
				// Skips a "<*" that follows '<', because "<<*" is an escaped literal, not a tag.
				while (-1 != end && end != start && this.text[end - 1] == '<') {
					end = this.text.IndexOf("<*", end + 2);
				}
				if (end == -1) {
					end = this.text.Length;
				}
				this.position = this.text.IndexOf('\n', this.position);
				if (this.position == -1) {
					this.position = this.text.Length;
				}
				// No tag and no newline remain, so the segment runs to the end of the text.
				if (this.text.Length == end && this.text.Length == this.position) {
					break;
				}
				// The newline comes before the next tag, so the segment ends there and the newline
				// is consumed.
				if (end >= this.position) {
					end = this.position;
					this.position = this.position + 1;
					this.nextBreak = '\n';
					break;
				}
				this.position = this.text.IndexOf("*>", end);
				if (this.position == -1) {
					this.position = this.text.Length;
				} else {
					this.position = this.position + 2;
				}
				int tagStart = NumericUtil.SkipWhitespaceForward(this.text, end + 2);
				if (-1 == tagStart) {
					end = this.text.Length;
					this.position = end;
					break;
				}
				// A '/' followed by 'b', a blank, '*' or the end of the text is a closing tag and
				// ends the segment.
				if (this.text[tagStart] == '/' && (this.text.Length <= tagStart + 1 || "b \t*".IndexOf(this.text[tagStart + 1]) != -1)) {
					break;
				}
				// In these break cases the tag is consumed but end stays at the tag's start, so
				// the tag text is left out of the segment.
				if (this.MatchesTagAt(tagStart, "br")) {
					this.nextBreak = '\n';
					break;
				}
				if (this.MatchesTagAt(tagStart, "block")) {
					this.nextBreak = '<';
					this.ParseBlockAttributes(tagStart, this.position);
					break;
				}
				if (this.MatchesTagAt(tagStart, "img")) {
					this.nextBreak = 'i';
					this.ParseBlockAttributes(tagStart, this.position);
					break;
				}
				// Any other tag is inline: it stays in the segment and scanning continues after
				// it.
				end = this.position;
			}
			if (this.text != null && start < this.text.Length) {
				return this.text.Substring(start, end - start);
			}
			return null;
		}

		/// <summary>
		/// The first key is the tag name itself, so &lt;*img=path*&gt; sets imagePath through the
		/// img key while a block key is ignored. Values here are not trimmed.
		/// </summary>
		private void ParseBlockAttributes(int start, int end) {
			this.angle = 0d;
			this.horizontalAlign = Left;
			this.verticalAlign = Baseline;
			this.lineSpacing = 1d;
			this.imagePath = null;
			this.width = -1;
			this.height = -1;
			this.maxWidth = -1;
			this.truncateAt = -1;
			this.color = -16777216;
			this.edgeColor = -1;
			this.marginRight = 0;
			this.marginBottom = 0;
			this.marginLeft = 0;
			this.marginTop = 0;
			this.direction = BidiClass.a;
			if (end - start > 1 && this.text[end - 2] == '*' && this.text[end - 1] == '>') {
				end = end - 2;
			}
			string attributes = this.text.Substring(start, end - start);
			AttributeReader reader = new AttributeReader(attributes);
			while (reader.MoveNext()) {
				string key = reader.GetKey().Trim().ToLower();
				string value = reader.GetAttributeValue();
				if (key.Equals("halign")) {
					this.horizontalAlign = this.ParseAlignment(value);
				} else if (key.Equals("valign")) {
					this.verticalAlign = this.ParseAlignment(value);
				} else if (key.Equals("angle")) {
					this.angle = NumericUtil.ParseDoubleText(value);
				} else if (key.Equals("linespacing")) {
					this.lineSpacing = NumericUtil.ParseDoubleText(value);
				} else if (key.Equals("img")) {
					this.imagePath = value;
				} else if (key.Equals("width")) {
					this.width = NumericUtil.ParseIntWithBase(value, 10);
				} else if (key.Equals("height")) {
					this.height = NumericUtil.ParseIntWithBase(value, 10);
				} else if (key.Equals("size")) {
					this.width = this.height = NumericUtil.ParseIntWithBase(value, 10);
				} else if (key.Equals("maxwidth")) {
					this.maxWidth = NumericUtil.ParseIntWithBase(value, 10);
				} else if (key.Equals("truncate")) {
					this.truncateAt = NumericUtil.ParseIntWithBase(value, 10);
				} else if (key.Equals("bgcolor") || key.Equals("color")) {
					this.color = NumericUtil.ParseIntWithBase(value, 16);
				} else if (key.Equals("edgecolor")) {
					this.edgeColor = NumericUtil.ParseIntWithBase(value, 16);
				} else if (key.Equals("margin")) {
					// One number sets all four margins. Two to four numbers give left, top, right
					// and bottom, with missing ones set to 0, so "2 4" gives left 2, top 4, right
					// 0, bottom 0.
					double[] margins = this.ParseNumberList(value);
					if (NumericUtil.ArrayLength((System.Array)margins) <= 1) {
						int margin = NumericUtil.ArrayLength((System.Array)margins) != 1 ? 0 : (int)NumericUtil.RoundHalfUp(margins[0]);
						this.marginBottom = margin;
						this.marginRight = margin;
						this.marginTop = margin;
						this.marginLeft = margin;
					} else {
						this.marginLeft = (int)NumericUtil.RoundHalfUp(margins[0]);
						this.marginTop = (int)NumericUtil.RoundHalfUp(margins[1]);
						this.marginRight = margins.Length <= 2 ? 0 : (int)NumericUtil.RoundHalfUp(margins[2]);
						this.marginBottom = margins.Length <= 3 ? 0 : (int)NumericUtil.RoundHalfUp(margins[3]);
					}
				} else if (key.Equals("rtl")) {
					// Zero maps to BidiClass.b, a positive value to BidiClass.c and a negative one
					// to BidiClass.a, which is also the default.
					int rtl = NumericUtil.ParseIntWithBase(value, 10);
					if (rtl == 0) {
						this.direction = BidiClass.b;
					} else if (rtl > 0) {
						this.direction = BidiClass.c;
					} else {
						this.direction = BidiClass.a;
					}
				}
			}
			// Without maxwidth, the width is used as the maximum width.
			if (this.maxWidth == -1) {
				this.maxWidth = this.width;
			}
		}

		/// <summary>
		/// Matches tag at index without case, and also requires a blank, '*', ',', '=' or the end
		/// of the text after it, so "blockx" does not match "block".
		/// </summary>
		private bool MatchesTagAt(int index, string tag) {
			if (string.Compare(this.text, index, tag, 0, tag.Length, true) == 0) {
				if (this.text.Length > index + tag.Length) {
					return !(" \t*,=".IndexOf(this.text[index + tag.Length]) == -1);
				}
				return true;
			}
			return false;
		}

		private bool StartsWithIgnoreCase(string value, string prefix) {
			return string.Compare(value, 0, prefix, 0, prefix.Length, true) == 0;
		}

		/// <summary>
		/// Splits on single spaces and drops empty parts, so runs of spaces are accepted.
		/// </summary>
		private double[] ParseNumberList(string value) {
			if (NumericUtil.IsNullOrEmptyString(value)) {
				return new double[0];
			}
			string[] parts = value.Split(new char[] { ' ' });
			double[] numbers = new double[parts.Length];
			int count = 0;
			for (int i = 0; i < parts.Length; i++) {
				if (!NumericUtil.IsNullOrEmptyString(parts[i])) {
					numbers[count++] = NumericUtil.ParseDoubleText(parts[i]);
				}
			}
			if (count < parts.Length) {
				double[] trimmed = new double[count];
				System.Array.Copy((System.Array)numbers, 0, (System.Array)trimmed, 0, count);
				return trimmed;
			}
			return numbers;
		}

		/// <summary>
		/// Matches the start of value without case, so "Topmost" gives Top. Anything unmatched,
		/// including a value with leading blanks, gives Baseline.
		/// </summary>
		private int ParseAlignment(string value) {
			if (this.StartsWithIgnoreCase(value, "top")) {
				return Top;
			}
			if (this.StartsWithIgnoreCase(value, "bottom")) {
				return Bottom;
			}
			if (this.StartsWithIgnoreCase(value, "center")) {
				return Center;
			}
			if (this.StartsWithIgnoreCase(value, "middle")) {
				return Center;
			}
			if (this.StartsWithIgnoreCase(value, "abscenter")) {
				return AbsCenter;
			}
			if (this.StartsWithIgnoreCase(value, "absmiddle")) {
				return AbsCenter;
			}
			if (this.StartsWithIgnoreCase(value, "baseline")) {
				return Baseline;
			}
			if (this.StartsWithIgnoreCase(value, "left")) {
				return Left;
			}
			if (this.StartsWithIgnoreCase(value, "right")) {
				return Right;
			}
			return Baseline;
		}
	}
}
