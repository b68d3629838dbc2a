using System;
using System.Collections;
namespace ChartDirector.Internal
{
	internal class TextLine : TTFText
	{
		DrawArea drawArea;

		ArrayList runs; // array of TextRun, one per char or pending offset
		int[] levels; // embedding level of each run, or null if no bidi processing is done
		int startIndex; // index of first run of this line
		int endIndex; // index after the last run of this line

		int width; // width of this line as text
		int height; // height of this line as text
		int descender; // Descender
		int lineDistance; // lineDistance as row spacing
		int ascender; // ascender (>0)

		// layout options, passed on to the next line
		bool isVertical;
		bool useGlyphBounds;

		public override int getWidth()
		{
			return width;
		}

		public override int getHeight()
		{
			return height;
		}

		public override int getLineDistance()
		{
			return lineDistance;
		}

		public override int getAscender()
		{
			return ascender;
		}

		public override int getDescender()
		{
			return descender;
		}

		internal TextLine(DrawArea area, FontSpec reader, BidiClass direction, bool vertical, bool glyphBounds)
		{
			drawArea = area;

			// Parse the text string into corresponding array of characters, and their text attributes
			ParseRuns(reader);

			if (reader.hasCombining) // auto detect
			{
				// Run the bidi algorithm to determine the embedding level of each char
				ResolveLevels(direction);

				// Attempt to fix bracketing by swapping opposing brackets in right-to-left runs
				MirrorBrackets();
			}
			else
			{
				// No bidi processing - the text is laid out in logical order
				levels = null;
			}

			// The first line starts at the first char
			startIndex = 0;

			// Save the initial arguments in case we want to re-run startLayout()
			isVertical = vertical;
			useGlyphBounds = glyphBounds;
		}

		private TextLine(DrawArea area, ArrayList lineRuns, int[] lineLevels, int start, bool vertical)
		{
			drawArea = area;

			runs = lineRuns;
			levels = lineLevels;
			startIndex = start;
			isVertical = vertical;
			useGlyphBounds = false;
		}

		// Parse the text into an array of Unicode characters and corresponding attribute such as font, color, etc.
		void ParseRuns(FontSpec reader)
		{
			runs = new ArrayList();
			while (true)
			{
				string text = reader.NextToken();
				if (text == null)
				{
					break;
				}
				// Pending offsets are flushed before each char, so they attach ahead of the text
				// they precede.
				FlushPending(reader);
				AddChar(reader, text);
			}
			// This catches offsets left after the last char.
			FlushPending(reader);
		}

		// Add a run without text carrying any pending offsets, then reset them
		void FlushPending(FontSpec reader)
		{
			if (reader.advance > 0 || reader.advanceTo > 0)
			{
				runs.Add(new TextRun(null, reader.GetFont(drawArea), reader.charSpacing, reader.color, reader.bgColor, reader.underline, reader.advance, reader.advanceTo));
				reader.advance = reader.advanceTo = 0;
			}
		}

		void AddChar(FontSpec reader, string text)
		{
			runs.Add(new TextRun(text, reader.GetFont(drawArea), reader.charSpacing, reader.color, reader.bgColor, reader.underline, reader.xOffset, reader.yOffset));
		}

		void ResolveLevels(BidiClass direction)
		{
			// Get the character directions from the character attributes
			BidiClass[] classes = new BidiClass[runs.Count];

			for (int index = 0; index < runs.Count; ++index)
			{
				classes[index] = ((TextRun)runs[index]).GetBidiClass();
			}

			// Unless the paragraph direction is given, it is taken from the first strong char in the line.
			switch (direction)
			{
				case BidiClass.b: // left to right
					break;
				case BidiClass.c: // right to left
					break;
				default:
					// The first strong char decides, and an Arabic letter counts as RTL.
					for (int index = 0; index < classes.Length; ++index)
					{
						BidiClass cls = classes[index];
						if (cls == BidiClass.b || cls == BidiClass.c || cls == BidiClass.d)
						{
							direction = (cls == BidiClass.b) ? BidiClass.b : BidiClass.c;
							break;
						}
					}

					// No strong right to left char in the line - resolve to LTR
					if (direction != BidiClass.c)
					{
						direction = BidiClass.b;
					}
					break;
			}

			// W1. An NSM at the start of the line takes the paragraph direction
			if (classes.Length > 0 && classes[0] == BidiClass.e)
				classes[0] = direction;

			// W1. Any other NSM takes the class of the preceding char
			for (int index = 1; index < classes.Length; ++index)
			{
				if (classes[index] == BidiClass.e)
				{
					classes[index] = classes[index - 1];
				}
			}

			// W2. A European number after an Arabic letter becomes an Arabic number
			for (int index = 1; index < classes.Length; ++index)
			{
				if (classes[index] == BidiClass.f)
				{
					// This scans back to the nearest strong char or European number. Only an
					// Arabic letter there changes the class.
					for (int prev = index - 1; prev >= 0; --prev)
					{
						BidiClass prevClass = classes[prev];
						if (prevClass == BidiClass.d)
						{
							classes[index] = BidiClass.g;
							break;
						}
						if (prevClass == BidiClass.f || prevClass == BidiClass.c || prevClass == BidiClass.b)
						{
							break;
						}
					}
				}
			}

			// W3. Arabic letters become RTL chars
			for (int index = 0; index < classes.Length; ++index)
			{
				if (classes[index] == BidiClass.d)
				{
					classes[index] = BidiClass.c;
				}
			}

			// W4. A single separator between two numbers of the same type takes that type
			for (int index = 1; index < classes.Length - 1; ++index)
			{
				BidiClass cls = classes[index];
				if (cls == BidiClass.h)
				{
					if ((classes[index - 1] == BidiClass.f) && (classes[index + 1] == BidiClass.f))
					{
						classes[index] = BidiClass.f;
					}
				}
				else if (cls == BidiClass.j)
				{
					cls = classes[index - 1];
					if (cls == classes[index + 1] && (cls == BidiClass.f || cls == BidiClass.g))
					{
						classes[index] = cls;
					}
				}
			}

			// W5. A sequence of terminators next to a European number becomes European number
			for (int index = 0; index < classes.Length; ++index)
			{
				if (classes[index] == BidiClass.i)
				{
					int end = index + 1;
					while (end < classes.Length && classes[end] == BidiClass.i)
					{
						++end;
					}
					if ((index > 0 && classes[index - 1] == BidiClass.f) || (end < classes.Length && classes[end] == BidiClass.f))
					{
						while (index < end)
						{
							classes[index++] = BidiClass.f;
						}
					}
					// end is not a terminator, so letting the loop's ++ skip it loses nothing.
					index = end;
				}
			}

			// W6. Remaining separators and terminators become neutral
			for (int index = 0; index < classes.Length; ++index)
			{
				BidiClass cls = classes[index];
				if (cls == BidiClass.h || cls == BidiClass.i || cls == BidiClass.j)
				{
					classes[index] = BidiClass.a;
				}
			}

			// W7. A European number after a strong LTR char becomes LTR
			for (int index = 0; index < classes.Length; ++index)
			{
				if (classes[index] == BidiClass.f)
				{
					BidiClass strong = direction;
					// With no strong char before it, the number takes the paragraph direction.
					for (int prev = index - 1; prev >= 0; --prev)
					{
						BidiClass prevClass = classes[prev];
						if (prevClass == BidiClass.b || prevClass == BidiClass.c)
						{
							strong = prevClass;
							break;
						}
					}
					if (strong == BidiClass.b)
					{
						classes[index] = BidiClass.b;
					}
				}
			}

			// N1-N2. A run of neutrals takes the direction of the chars around it if they agree
			// (numbers count as RTL), else the paragraph direction
			for (int index = 0; index < classes.Length; ++index)
			{
				if (classes[index] == BidiClass.a)
				{
					int end = index + 1;
					while (end < classes.Length && classes[end] == BidiClass.a)
					{
						++end;
					}
					BidiClass before = (index <= 0) ? direction : classes[index - 1];
					BidiClass after = (end >= classes.Length) ? direction : classes[end];
					if (before == BidiClass.f || before == BidiClass.g)
					{
						before = BidiClass.c;
					}
					if (after == BidiClass.f || after == BidiClass.g)
					{
						after = BidiClass.c;
					}
					// When the sides disagree, the paragraph direction wins.
					if (before != after)
					{
						before = direction;
					}
					while (index < end)
					{
						classes[index++] = before;
					}
				}
			}

			// By now, the classes of all the characters are resolved. Store the embedding levels
			// in the levels array
			levels = new int[classes.Length];
			// Levels are chosen so that reversing still reads numbers left to right. With base 0,
			// a run of RTL chars (1) with a number (2) inside first has its number reversed at
			// pass 2, then the whole run reversed at pass 1, which restores the digits. An RTL
			// paragraph uses base 2, so its neutral and LTR chars also sit above level 1.
			int baseLevel = (direction == BidiClass.b) ? 0 : 2;
			for (int index = 0; index < levels.Length; ++index)
			{
				BidiClass cls = classes[index];
				if (cls == BidiClass.c) //RTL char
					levels[index] = 1;
				else if (cls == BidiClass.g || cls == BidiClass.f) //number
					levels[index] = 2;
				else
					levels[index] = baseLevel;
			}
		}

		private void MirrorBrackets()
		{
			//
			// A pair of opposing brackets in opposite directions gets particular bad display, since it cannot
			// be resolved as consistently RTL or LTR. To fix bracketing, we simply swap the opposing brackets
			// into a style that RTL or LTR consistently without opposing directionality.
			//
			for (int index = 0; index < runs.Count; ++index)
			{
				// Only odd levels are mirrored. Level 1 is the only odd value ResolveLevels
				// produces.
				if (levels[index] % 2 == 1) // RTL element
				{
					TextRun run = (TextRun)(runs[index]);
					string text = run.text;
					if (text != null && text.Length == 1) // single char
					{
						// The string holds each bracket pair side by side, opener at an even index
						// and closer at the following odd index. So pos ^ 1 gives the partner: '('
						// at 0 becomes ')' at 1, and '≥' at 13 becomes '≤' at 12. Any new pair
						// must keep this layout.
						int pos = "()<>[]{}«»‹›≤≥".IndexOf(text[0]);
						if (pos != -1 && "()<>[]{}«»‹›≤≥"[pos] == text[0])
						{
							run.SetText("()<>[]{}«»‹›≤≥".Substring(pos ^ 1, 1));
						}
					}
				}
			}
		}

		// This performs word wrap and text truncation. The text from startIndex on is placed between startX and maxX.
		private int FindLineEnd(int startX, int maxX, bool truncate)
		{
			// Vertical text is never wrapped or truncated.
			if (isVertical)
				return runs.Count;

			double x = 0d;
			int lastBreak = 0;
			int afterSpace = 0;
			int index = startIndex;
			while (index < runs.Count)
			{
				TextRun run = ((TextRun)runs[index]);

				// Consecutive whitespace counts as one break point at its first char. afterSpace
				// marks the index just past it.
				if (IsWhitespace(run.text))
				{
					// It is a word break point - if the last one is not a word break point,
					// we update the last break point to this index.
					if (afterSpace != index)
					{
						lastBreak = index;
					}
					afterSpace = index + 1;
				}

				// Compute the cumulative width of all chars up to the current char
				run.Place(startX, x, 0);
				x = (run.right);

				// Check if it has reached the bounding width
				if (x > maxX - startX)
				{
					if (truncate)
					{
						// When truncating, try "..." on the overflowing run, then on earlier runs,
						// until the text fits. A run whose glyph is null after the change ends the
						// line before it.
						for (int last = index; last > startIndex; --last)
						{
							TextRun lastRun = ((TextRun)runs[last]);
							lastRun.SetText("...");
							if (lastRun.glyph == null)
							{
								return last;
							}
							lastRun.Place(startX, lastRun.left, 0);
							if (Math.Floor(lastRun.right) <= maxX - startX)
							{
								return last + 1;
							}
						}
						// At least one run is always kept, so the line is never empty.
						return startIndex + 1;
					}
					// A line not starting at x 0 may break at lastBreak even when that is 0 or
					// startIndex. This leaves the run for the next line.
					if (lastBreak > startIndex || startX > 0)
					{
						return lastBreak;
					}
					if (afterSpace > startIndex)
					{
						return afterSpace;
					}

					// There is no suitable break point within the line. The only choice is to break
					// at the bounding width position.
					return Math.Max(index, startIndex + 1);
				}
				++index;
			}
			return runs.Count;
		}

		// Find the first element that is not a whitespace char
		private int SkipWhitespace(int from)
		{
			int index = from;
			while (index < runs.Count)
			{
				if (!IsWhitespace(((TextRun)runs[index]).text))
				{
					return index;
				}
				++index;
			}
			return runs.Count;
		}

		internal override bool startLayout(int startX, int maxX, int linesLeft)
		{
			width = 0;
			height = 0;
			lineDistance = 0;
			ascender = 0;
			descender = 0;

			endIndex = FindLineEnd(startX, maxX, linesLeft <= 1);

			double x = 0d;
			double y = 0d;
			// These are sentinels for the running max/min. A line with no runs leaves them
			// unchanged.
			int maxRight = -32000;
			int minLeft = 32000;
			int top = -32000;
			int bottom = 32000;
			int spacing = 0;
			for (int index = startIndex; index < endIndex; ++index)
			{
				TextRun run = (TextRun)runs[index];
				run.Place(startX, x, y);
				if (!isVertical)
				{
					x = run.right;
				}
				else
				{
					y = run.bottom;
				}
				ascender = Math.Max(run.ascent, ascender);
				descender = Math.Max(run.descent, descender);
				spacing = Math.Max(run.spacing, spacing);
				if (run.glyph != null)
				{
					maxRight = Math.Max(maxRight, (int)run.left + run.glyph.xOffset + run.glyph.dx);
					minLeft = Math.Min(minLeft, (int)run.left + run.glyph.xOffset);
					top = Math.Max(top, (int)run.top + run.glyph.Top);
					bottom = Math.Min(bottom, (int)run.top + run.glyph.Top - run.glyph.dy);
				}
				else
				{
					maxRight = Math.Max(maxRight, (int)Math.Floor(run.right));
					minLeft = Math.Min(minLeft, (int)Math.Ceiling(run.right));
					top = Math.Max(top, (int)Math.Floor(run.bottom));
					bottom = Math.Min(bottom, (int)Math.Ceiling(run.bottom));
				}
			}
			// Glyph bounds replace font metrics only when nothing but whitespace follows this
			// line, meaning it is the last line.
			if (!useGlyphBounds || SkipWhitespace(endIndex) < runs.Count)
			{
				top = ascender;
				if (!isVertical)
				{
					width = (int)NumericUtil.RoundHalfUp(x);
					height = ascender + descender;
					lineDistance = ascender + spacing;
				}
				else
				{
					width = maxRight - minLeft;
					height = -(int)NumericUtil.RoundHalfUp(y);
					ascender = height - descender;
					lineDistance = ascender + spacing;
				}
			}
			else
			{
				width = maxRight - minLeft;
				height = top - bottom;
				lineDistance = height;
				ascender = height;
				descender = 0;
			}

			// The "Reorder" logic of the bidi algorithm
			if (levels != null && endIndex > startIndex)
			{
				// Find the min/max level in the range
				int maxLevel = -int.MaxValue;
				int minLevel = int.MaxValue;
				for (int index = startIndex; index < endIndex; ++index)
				{
					int level = levels[index];
					if (level > maxLevel)
					{
						maxLevel = level;
					}
					if (level < minLevel)
					{
						minLevel = level;
					}
				}

				// From the highest level down to the one above the lowest, reverse every run of chars
				// at that level or higher.
				for (int level = maxLevel; level > minLevel; --level)
				{
					for (int index = startIndex; index < endIndex; ++index)
					{
						if (levels[index] >= level)
						{
							int end;
							for (end = index + 1; end < endIndex && levels[end] >= level; ++end)
							{
							}
							runs.Reverse(index, end - index);
							index = end;
						}
					}
				}

				// If the lowest level is RTL, the whole line is reversed.
				if (minLevel % 2 != 0)
				{
					runs.Reverse(startIndex, endIndex - startIndex);
				}

				// Recompute the positions of the reordered runs
				if ((minLevel % 2 != 0 || maxLevel > minLevel))
				{
					if (!isVertical)
					{
						double pos = 0;
						for (int index = startIndex; index < endIndex; ++index)
						{
							TextRun run = (TextRun)runs[index];
							double size = run.right - run.left;
							run.left = pos;
							pos += size;
							run.right = pos;
						}
					}
					else
					{
						double pos = 0;
						for (int offset = 0; offset < endIndex - startIndex; ++offset)
						{
							TextRun run = (TextRun)runs[startIndex + offset];
							double size = run.bottom - run.top;
							run.top = pos;
							pos += size;
						}
					}
				}
			}

			for (int index = startIndex; index < endIndex; ++index)
			{
				TextRun run = (TextRun)runs[index];
				// Positions are made relative to the line top, so drawing can offset them by y
				// alone.
				run.top -= top;
			}

			// True means this was the last permitted line and text remains beyond it.
			return endIndex < runs.Count && linesLeft <= 1;
		}

		internal override TTFText getNextLine()
		{
			// Whitespace at a wrap point is dropped rather than starting the next line.
			int next = SkipWhitespace(endIndex);
			if (next >= runs.Count)
			{
				return null;
			}
			// The next line shares the same runs and levels. startLayout reverses only its own
			// range, so earlier lines are not disturbed.
			return new TextLine(drawArea, runs, levels, next, isVertical);
		}

		// Test if a char is a white space character
		private bool IsWhitespace(string text)
		{
			if (text != null && text.Length == 1)
			{
				char ch = text[0];
				switch (ch)
				{
					case '\t':
					case ' ':
						return true;
				}
				// This also counts the chars from 8192 to 8203 as whitespace.
				return NumericUtil.IsBetweenInt(8192, ch, 8203);
			}
			return false;
		}

		public override void DrawAligned(int x, int y, int color, int alignment)
		{
			drawOn(drawArea, x, y, color, alignment);
		}

		internal override void drawOn(DrawArea area, int x, int y, int color, int alignment)
		{
			// An empty line draws nothing.
			if (startIndex >= endIndex)
			{
				return;
			}

			color = area.getARGBColor(color);
			x -= DrawArea.ScaleByMode(width, alignment);
			y -= DrawArea.ScaleByOtherMode(height, alignment);
			for (int index = startIndex; index < endIndex; ++index)
			{
				TextRun run = (TextRun)(runs[index]);
				// -16777216 is used as "no color" here, for backgrounds and again for glyphs and
				// underlines.
				if (run.bgColor != -16777216) // background color specified
				{
					int left = x + (int)NumericUtil.RoundHalfUp(run.left);
					int top = isVertical ? y - (int)NumericUtil.RoundHalfUp(run.top) + run.ascent : y;
					int right = x + (int)NumericUtil.RoundHalfUp(run.right) - 1;
					int bottom = y - (int)NumericUtil.RoundHalfUp(run.top) + descender - 1;
					area.rect(left, top, right, bottom, run.bgColor, run.bgColor);
				}
			}

			if (area.recorder != null)
			{
				area.recorder.DrawText(runs, startIndex, endIndex, x, y, color);
			}

			for (int index = startIndex; index < endIndex; ++index)
			{
				TextRun run = (TextRun)(runs[index]);
				int runColor = (run.color != -1) ? run.color : color;
				int alpha = (runColor >> 24) & 255;
				GlyphBitmap glyph = run.glyph;
				if (runColor != -16777216 && glyph != null)
				{
					int offsetX = (int)(NumericUtil.RoundHalfUp(run.left + run.xOffset)) + glyph.xOffset;
					int offsetY = -(int)(NumericUtil.RoundHalfUp(run.top + run.yOffset)) - glyph.Top;
					int bytesPerPixel = (glyph.renderMethod != 5) ? 1 : 3;
					for (int row = 0; row < glyph.dy; ++row)
					{
						// pos starts one pixel before the row, because the inner loop advances it
						// before reading. For row 0 with 3 bytes per pixel it starts at -3, then
						// reads at 0.
						int pos = (row * glyph.dx - 1) * bytesPerPixel;
						for (int col = 0; col < glyph.dx; ++col)
						{
							int px = x + col + offsetX;
							int py = y + row + offsetY;
							pos += bytesPerPixel;
							int coverage = glyph.bitmap[pos] & 255;
							if (bytesPerPixel == 3)
							{
								coverage = ((coverage << 16) | ((glyph.bitmap[pos + 1] & 255) << 8) | (glyph.bitmap[pos + 2] & 255));
							}
							if (coverage == 0)
							{
								continue;
							}
							// Full coverage, or the 3-byte value 16777215 with alpha 0, paints the
							// run color directly without blending.
							if (coverage == 255 || (coverage == 16777215 && alpha == 0))
							{
								area.pixel(px, py, runColor);
								continue;
							}
							switch (glyph.renderMethod)
							{
								case 4:
									area.BlendPixel(px, py, runColor, (coverage << 16) | (coverage << 8) | coverage);
									continue;
								case 5:
									area.BlendPixel(px, py, runColor, coverage);
									continue;
							}
							// Other coverage is snapped to steps of 32, minus 1. For example 100
							// gives 101/32 = 3, then 3*32-1 = 95. Values 0 to 30 give -1 and are
							// clamped to 0.
							coverage = (coverage + 1) / 32 * 32 - 1;
							if (coverage < 0)
							{
								coverage = 0;
							}
							int dest = area.getARGBColor(runColor, px, py);
							// The alpha byte here appears to act as transparency. With coverage
							// 255 and dest alpha 0 the result is (65025 - 65025)/255 = 0. Results
							// of 255 or more leave the pixel untouched.
							int transparency = (65025 - ((255 - ((dest >> 24) & 255)) * coverage)) / 255;
							if (transparency < 255)
							{
								area.pixel(px, py, (transparency << 24) | (dest & 16777215));
							}
						}
					}
				}
			}

			// Handle underlining
			int lineColor = -16777216;
			int lineStart = 0;
			int lineEnd = 0;
			int lineY = 0;
			int lineWidth = 0;
			for (int index = startIndex; index < endIndex; ++index)
			{
				TextRun run = (TextRun)(runs[index]);
				int runColor = (run.color != -1) ? run.color : color;
				if (run.underlineWidth > 0)
				{
					int left = x + (int)NumericUtil.RoundHalfUp(run.left);
					int right = x + (int)NumericUtil.RoundHalfUp(run.right) - 1;
					int underlineY = y + height - descender + 1 + (run.underlineWidth / 2);
					// Adjacent underlined runs with the same color, y and thickness are merged
					// into one line. A change in any of them flushes the pending segment.
					if (runColor == lineColor && left == lineEnd + 1 && underlineY == lineY && run.underlineWidth == lineWidth)
					{
						lineEnd = right;
					}
					else
					{
						if (lineColor != -16777216)
						{
							area.line(lineStart, lineY, lineEnd, lineY, lineColor, lineWidth);
						}
						lineStart = left;
						lineEnd = right;
						lineY = underlineY;
						lineColor = runColor;
						lineWidth = run.underlineWidth;
					}
				}
			}
			// The last pending segment is flushed after the loop.
			if (lineColor != -16777216)
			{
				area.line(lineStart, lineY, lineEnd, lineY, lineColor, lineWidth);
			}
		}

		public override string ToString()
		{
			// The text is wrapped in double quotes. Runs with null text add nothing.
			string text = "\"";
			for (int index = startIndex; index < endIndex; ++index)
			{
				text = text + ((TextRun)runs[index]).text;
			}
			text = text + "\"";
			return text;
		}
	}
}
