/*
 * Fills a template string. It finds fields of the form {name|format}, and also &name& when
 * ScanAmpersandFlag is set, and replaces each with supplied text escaped for HTML, URL or
 * JavaScript. It evaluates {=expression|format} fields through ExpressionParser and a
 * ValueFormatter. The object holds the working text and a scan cursor: NextField or
 * ProcessDirectives records a field's span, and SetReplacement must then replace that span before
 * the next search, because it moves the cursor past the inserted text. Directive fields such as
 * escape_html change the escaping for the fields that follow them.
 */
namespace ChartDirector.Internal {
	internal class AttributeSink {
		internal const int EscapeHtmlFlag = 1;
		internal const int EscapeUrlFlag = 2;
		internal const int ScanAmpersandFlag = 4;
		internal const int EscapeJsFlag = 8;
		private string text;
		private int flags;
		private bool stripMarkup;
		private int fieldStart;
		/// <summary>
		/// Scan cursor. It sits just past the current field's terminator, or is -1 once the text is
		/// used up or the field ended on the last character.
		/// </summary>
		private int position;
		private string fieldFormat;
		private bool inExpression;
		internal AttributeSink(string text, int flags) {
			this.Reset(text, flags);
		}

		internal void Reset(string text, int flags) {
			this.text = text ?? "";
			this.flags = flags;
			this.fieldStart = 0;
			this.position = 0;
			// Any escaping mode also strips <* ... *> markup from substituted values, until an
			// escape_cdml directive turns that off.
			this.stripMarkup = (flags & EscapeHtmlFlag) != 0 || (flags & EscapeUrlFlag) != 0 || (flags & EscapeJsFlag) != 0;
			this.fieldFormat = null;
			this.inExpression = false;
			// A URL that starts with javascript:, in any case, gets HTML escaping instead of
			// percent-encoding.
			if ((flags & EscapeUrlFlag) != 0 && this.text.Length >= 11 && this.text.Substring(0, 11).ToLower().Equals("javascript:")) {
				this.flags = flags & ~EscapeUrlFlag | EscapeHtmlFlag;
			}
		}

		/// <summary>
		/// Returns the next '&amp;' that can open an &amp;name&amp; field. A later '&amp;' must
		/// exist with no '{' between the two; otherwise it returns -1.
		/// </summary>
		private int FindAmpersandField(int start) {
			int first = NumericUtil.IndexOfCharFrom(this.text, '&', start);
			if (first == -1 || first + 1 >= this.text.Length) {
				return -1;
			}
			int second = NumericUtil.IndexOfCharFrom(this.text, '&', first + 1);
			if (second == -1) {
				return -1;
			}
			int brace = NumericUtil.IndexOfCharFrom(this.text, '{', first + 1);
			if (brace != -1 && brace < second) {
				return -1;
			}
			return first;
		}

		private string NextField() {
			if (this.position == -1) {
				return null;
			}
			while (true) {
				// The field opens at whichever comes first, the next '{' or the next qualifying
				// '&'.
				this.fieldStart = NumericUtil.IndexOfCharFrom(this.text, '{', this.position);
				if (this.fieldStart == -1) {
					if ((this.flags & ScanAmpersandFlag) != 0) {
						this.fieldStart = this.FindAmpersandField(this.position);
					}
				} else if ((this.flags & ScanAmpersandFlag) != 0) {
					int ampersand = this.FindAmpersandField(this.position);
					if (ampersand != -1) {
						this.fieldStart = System.Math.Min(this.fieldStart, ampersand);
					}
				}
				if (this.fieldStart == -1 || this.fieldStart >= this.text.Length - 1) {
					this.inExpression = false;
					this.position = -1;
					return null;
				}
				if (this.inExpression && NumericUtil.IndexOfCharFrom(this.text, '}', this.position) < this.fieldStart) {
					this.inExpression = false;
				}
				int nameStart = NumericUtil.SkipWhitespaceForward(this.text, this.fieldStart + 1);
				// A field whose first non-blank character is '=' opens an expression. The loop
				// notes this and keeps scanning inside it, so fields nested in the expression come
				// back with inExpression set.
				if (nameStart == -1 || this.text[nameStart] != '=') {
					break;
				}
				// Moves the '=' next to the brace, turning "{ =" into "{= ", so Render's search
				// for "{=" finds it.
				if (nameStart != this.fieldStart + 1) {
					System.Text.StringBuilder buffer = new System.Text.StringBuilder(this.text);
					buffer[this.fieldStart + 1] = '=';
					buffer[nameStart] = ' ';
					this.text = buffer.ToString();
				}
				this.inExpression = true;
				this.position = this.fieldStart + 1;
			}
			// Example: for "Sales {value|2} units" from position 0, fieldStart is 6, '|' is at 12
			// and '}' at 14. That gives fieldFormat "2", position 15, and the return value
			// "value".
			char terminator = this.text[this.fieldStart] != '{' ? '&' : '}';
			this.position = NumericUtil.IndexOfCharFrom(this.text, terminator, this.fieldStart + 1);
			if (this.position == -1) {
				return null;
			}
			// A '|' beyond the terminator belongs to a later field, so the separator falls back to
			// the terminator.
			int separator = NumericUtil.IndexOfCharFrom(this.text, '|', this.fieldStart);
			if (separator == -1 || separator > this.position) {
				separator = this.position;
			}
			if (this.position > separator + 1) {
				this.fieldFormat = this.text.Substring(separator + 1, this.position - (separator + 1));
				if (this.inExpression) {
					this.fieldFormat = "\u0001" + this.fieldFormat;
				}
			} else {
				// Inside an expression the format is never null. This also stops ProcessDirectives
				// from treating the field as a directive.
				this.fieldFormat = this.inExpression ? "\u0001" : null;
			}
			if (this.position >= this.text.Length - 1) {
				this.position = -1;
			} else {
				this.position = this.position + 1;
			}
			// An empty name, as in "{}" or "{|x}", returns null.
			if (separator > this.fieldStart + 1) {
				return this.text.Substring(this.fieldStart + 1, separator - (this.fieldStart + 1));
			}
			return null;
		}

		/// <summary>
		/// Replaces each character of value that appears in chars. Mode 0 writes a decimal
		/// reference ('&gt;' becomes "&amp;#62;"), mode 1 a percent code in lowercase hex with at
		/// least two digits (' ' becomes "%20"), and mode 2 a backslash before the character, with
		/// newline written as \n.
		/// </summary>
		internal static string EscapeChars(string value, string chars, int mode) {
			int index = NumericUtil.IndexOfAnyFrom(value, 0, chars);
			if (index == -1) {
				return value;
			}
			System.Text.StringBuilder result = new System.Text.StringBuilder();
			int start = 0;
			while (index != -1) {
				result.Append(value.Substring(start, index - start));
				int ch = value[index];
				switch (mode) {
				case 0:
					result.Append('&');
					result.Append('#');
					result.Append(System.Convert.ToString(ch));
					result.Append(';');
					break;
				case 1:
					result.Append('%');
					if (ch < 16) {
						result.Append('0');
					}
					result.Append(System.Convert.ToString(ch, 16));
					break;
				case 2:
					result.Append('\\');
					result.Append(ch != 10 ? (char)ch : 'n');
					break;
				}
				start = index + 1;
				index = NumericUtil.IndexOfAnyFrom(value, start, chars);
			}
			result.Append(value.Substring(start));
			return result.ToString();
		}

		/// <summary>
		/// Consumes leading directive fields, which must have no format. Each is applied to the
		/// flags and removed from the text. Returns the name of the first other field, whose span
		/// is left for the caller to replace, or null when no field remains.
		/// </summary>
		internal string ProcessDirectives() {
			string name = this.NextField();
			for (; name != null && this.fieldFormat == null; name = this.NextField()) {
				if (name.Equals("escape_html")) {
					this.flags = this.flags | EscapeHtmlFlag;
				} else if (name.Equals("noescape_html")) {
					// Turning HTML escaping off also clears JavaScript escaping.
					this.flags = this.flags & ~EscapeHtmlFlag;
					this.flags = this.flags & ~EscapeJsFlag;
				} else if (name.Equals("escape_url")) {
					this.flags = this.flags | EscapeUrlFlag;
				} else if (name.Equals("noescape_url")) {
					this.flags = this.flags & ~EscapeUrlFlag;
				} else if (name.Equals("escape_cdml")) {
					this.stripMarkup = false;
				} else if (name.Equals("noescape_cdml")) {
					this.stripMarkup = true;
				} else if (name.Equals("escape_js")) {
					this.flags = this.flags | EscapeJsFlag;
				} else {
					if (!name.Equals("noescape_js")) {
						break;
					}
					this.flags = this.flags & ~EscapeJsFlag;
				}
				this.SetReplacement(null);
			}
			return name;
		}

		internal string GetValue() {
			return this.fieldFormat;
		}

		/// <summary>
		/// Replaces each {=expression|format} field, left to right, with the formatter's output.
		/// Scanning resumes after the inserted text and stops at an unclosed field or at a field
		/// that reaches the end of the text.
		/// </summary>
		internal string Render(ValueFormatter formatter) {
			if (formatter != null) {
				int start = 0;
				while ((start = NumericUtil.IndexOfStringFrom(this.text, "{=", start)) != -1) {
					int end = NumericUtil.IndexOfCharFrom(this.text, '}', start);
					if (end == -1) {
						break;
					}
					int separator = NumericUtil.IndexOfCharFrom(this.text, '|', start);
					if (separator == -1 || separator > end) {
						separator = end;
					}
					if (end > separator + 1) {
						this.fieldFormat = this.text.Substring(separator + 1, end - (separator + 1));
					} else {
						this.fieldFormat = null;
					}
					double value = new ExpressionParser(this.text, start + 2, separator).Evaluate();
					string formatted = formatter.FormatValue(this.fieldFormat, value);
					start = this.ReplaceRange(formatted, start, end < this.text.Length - 1 ? end + 1 : -1);
					if (start < 0) {
						break;
					}
				}
			}
			return this.text;
		}

		/// <summary>
		/// Afterwards position is just past the inserted text, so the substituted value is not
		/// scanned again.
		/// </summary>
		internal void SetReplacement(string value) {
			this.position = this.ReplaceRange(value, this.fieldStart, this.position);
		}

		/// <summary>
		/// Replaces text from start up to end with value, or everything from start when end is -1.
		/// Returns the index after the inserted text, or -1 in the open-ended case.
		/// </summary>
		internal int ReplaceRange(string value, int start, int end) {
			if (value == null) {
				value = "";
			}
			if (!this.inExpression) {
				if (-1 != value.IndexOf("<*") && this.stripMarkup) {
					System.Text.StringBuilder plain = new System.Text.StringBuilder(value.Length);
					int index = 0;
					while (index < value.Length) {
						char ch = value[index++];
						if (ch == '<' && index < value.Length && value[index] == '*') {
							// Each <* ... *> tag is dropped and <*br*> becomes a space, so
							// "a<*br*>b" gives "a b". An unterminated tag drops the rest of the
							// value.
							if (index + 4 < value.Length && value[index + 1] == 'b' && value[index + 2] == 'r' && value[index + 3] == '*' && value[index + 4] == '>') {
								plain.Append(' ');
							}
							index = NumericUtil.IndexOfStringFrom(value, "*>", index + 1);
							if (index == -1) {
								break;
							}
							index = index + 2;
						} else {
							// "<<*" is kept as a literal "<*" by skipping the doubled '<'.
							if (ch == '<' && index + 1 < value.Length && value[index] == '<' && value[index + 1] == '*') {
								index = index + 1;
							}
							plain.Append(ch);
						}
					}
					value = plain.ToString();
				}
				// The escapes run in a fixed order: percent codes, then JavaScript backslashes,
				// then character references. URL mode also applies the character references to
				// quotes and '>'.
				if ((this.flags & EscapeUrlFlag) != 0) {
					value = EscapeChars(value, " %?&+=#", 1);
				}
				if ((this.flags & EscapeJsFlag) != 0) {
					value = EscapeChars(value, "'\"\n\\", 2);
				}
				if ((this.flags & EscapeHtmlFlag) != 0 || (this.flags & EscapeUrlFlag) != 0) {
					value = EscapeChars(value, "'\">", 0);
				}
			}
			if (end == -1) {
				this.text = this.text.Substring(0, start) + value;
			} else {
				this.text = this.text.Substring(0, start) + value + this.text.Substring(end);
				end = start + value.Length;
			}
			return end;
		}
	}
}
