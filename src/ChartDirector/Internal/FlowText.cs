/*
 * Lays out and draws a block of styled text made of child TTFText pieces: text runs, images and
 * nested blocks. The constructors use generate to walk a TextStyle parser and collect the pieces
 * in items, each tagged with a source line number. startLayout must run before drawing. It wraps
 * the pieces into rows with doFlowLayout or keeps the source lines with doNoFlowLayout, then sets
 * each piece's X and Y and the block's measured size. drawOn and drawText then paint the pieces at
 * those positions, mirrored or rotated when the style asks for it.
 */
using System;
using System.Collections;

namespace ChartDirector.Internal
{
    /// <summary>
    /// Acts as one TTFText whose children are laid out relative to its own top-left corner, so
    /// blocks can nest inside each other.
    /// </summary>
    internal class FlowText : TTFText {
        private DrawArea targetArea;
        private int fixedWidth;
        private int fixedHeight;
        /// <summary>
        /// Wrap width taken from the style; when it is zero or less, the width the caller offers to
        /// startLayout is used instead.
        /// </summary>
        private int flowWidth;
        /// <summary>
        /// Line limit taken from the style; when it is zero or less, the caller's limit is used
        /// instead.
        /// </summary>
        private int flowLines;
        private int hAlign;
        private int vAlign;
        private double angle;
        private int bgColor;
        private int edgeColor;
        private int topMargin;
        private int bottomMargin;
        private int leftMargin;
        private int rightMargin;
        private double lineSpacing;
        private BidiClass direction;
        /// <summary>
        /// Reported width, which is the rotated bounding width when angle is non-zero; lineW keeps
        /// the unrotated width.
        /// </summary>
        private int width;
        private int imageH;
        private int ascender;
        private int descender;
        /// <summary>
        /// Unrotated box size including margins; drawText and the rotation buffer both use it.
        /// </summary>
        private int lineW;
        private int lineH;
        /// <summary>
        /// Running vertical advance during startLayout; afterwards it holds the distance to the
        /// next line, or imageH when rotated.
        /// </summary>
        private int lineD;
        /// <summary>
        /// Laid-out rows: a separate list after doFlowLayout, but the very same list object as
        /// items after doNoFlowLayout.
        /// </summary>
        private ArrayList lines;

        public override int getWidth() {
            return width;
        }

        public override int getHeight() {
            return imageH;
        }

        internal override int getLineWidth() {
            return lineW;
        }

        /// <summary>
        /// Uses the line height of the first laid-out piece, and falls back to the block height
        /// when there are no pieces.
        /// </summary>
        public override int getLineHeight() {
            if (lines.Count > 0) {
                LineItem item = (LineItem) lines[0];
                return item.Text.getLineHeight();
            }

            return imageH;
        }

        public override int getLineDistance() {
            return lineD;
        }

        public override int getAscender() {
            return ascender;
        }

        public override int getDescender() {
            return descender;
        }

        public override void DrawAligned(int x, int y, int color, int alignment) {
            drawOn(targetArea, x, y, color, alignment);
        }

        /// <summary>
        /// Moves the anchor by amounts taken from the box size and alignment. Rotated text is drawn
        /// flat into a padded buffer, then merged back into the parent at the angle.
        /// </summary>
        internal override void drawOn(DrawArea area, int x, int y, int color, int alignment) {
            x = x - DrawArea.ScaleByMode(width, alignment);
            y = y - DrawArea.ScaleByOtherMode(imageH, alignment);
            if (0.0 != angle) {
                int leftPad = 5;
                int rightPad = 5;
                DrawArea buffer = area.CreateSubArea(lineW + leftPad + rightPad, lineH);
                drawText(buffer, leftPad, 0, color, alignment);
                double radians = NumericUtil.DegreesToRadians(angle);
                double sin = Math.Sin(radians);
                double cos = Math.Cos(radians);
                // Projects the padding through the rotation so the merge offset cancels it. At 90°
                // cos is 0 and sin is 1, giving offsetX 0 and offsetY 5. At 180° cos is -1, giving
                // offsetX 5 and offsetY 0.
                int offsetX = (int) NumericUtil.RoundHalfUp(leftPad * Math.Max(0.0, cos) + rightPad * Math.Max(0.0, -cos));
                int offsetY = (int) NumericUtil.RoundHalfUp(leftPad * Math.Max(0.0, -sin) + rightPad * Math.Max(0.0, sin));
                buffer.mergeParent(x - offsetX, y - offsetY, angle);
                return;
            }

            drawText(area, x, y, color, alignment);
        }

        /// <summary>
        /// Draws the optional box, then each piece at its laid-out position plus margins, shifting
        /// each row for alignment and mirroring it when direction is BidiClass.c.
        /// </summary>
        private void drawText(DrawArea drawArea, int x, int y, int color, int align) {
            bool reversed = direction == BidiClass.c;
            bool alignLines = align != 7;
            int currentLine = 0;
            int lineOffset = 0;
            int mirrorWidth = 0;
            // The box is drawn unless bgColor and edgeColor hold the sentinel values tested here;
            // when edgeColor is -1, the fill colour is also used as the edge.
            if (bgColor != -16777216 || edgeColor != -16777216 && edgeColor != -1) {
                drawArea.rect(x, y, x + lineW - 1, y + lineH - 1, edgeColor != -1 ? edgeColor : bgColor, bgColor);
            }

            for(int i = 0; i < lines.Count; ++i) {
                LineItem textRender = (LineItem) lines[i];
                // currentLine starts at 0, while row numbers start at 1, so the first piece always
                // triggers this per-row setup.
                if ((alignLines || reversed) && textRender.LineNumber != currentLine) {
                    currentLine = textRender.LineNumber;
                    int rowWidth = 0;
                    for (int j = i; j < lines.Count; ++j) {
                        LineItem next = (LineItem) lines[j];
                        if (next.LineNumber != textRender.LineNumber) {
                            break;
                        }

                        rowWidth += next.Text.getWidth();
                    }

                    if (alignLines) {
                        // Works out one shift for the whole row from its slack, lineW minus the
                        // summed widths.
                        lineOffset = DrawArea.ScaleByMode(lineW - rowWidth + 1, align);
                    }

                    if (reversed) {
                        // Mirrors within the row's span. With a row starting at X 10 and widths 30
                        // and 20, mirrorWidth is 70, so the first piece moves to 30 and the second
                        // to 10.
                        mirrorWidth = textRender.X * 2 + rowWidth;
                    }
                }

                int itemX = reversed ? mirrorWidth - textRender.X - textRender.Text.getWidth() : textRender.X;
                // Children get alignment 7, which turns off the per-row shift inside them because
                // alignLines is false for 7.
                textRender.Text.drawOn(drawArea, x + lineOffset + itemX + leftMargin, y + textRender.Y + topMargin, color, 7);
            }
        }

        /// <summary>
        /// Returns true when the flow layout stopped before placing every piece. The flow path runs
        /// when a wrap width is set or the caller's width passes the IsBetweenInt check.
        /// doNoFlowLayout passes Int32.MaxValue, so nested blocks under it stay unwrapped unless
        /// their own style sets a width.
        /// </summary>
        internal override bool startLayout(int startX, int availableWidth, int availableLines) {
            bool di = false;
            if (flowWidth > 0 || NumericUtil.IsBetweenInt(1, availableWidth, 268435456)) {
                di = doFlowLayout(flowWidth <= 0 ? availableWidth : flowWidth, flowLines <= 0 ? availableLines : flowLines);
            } else {
                doNoFlowLayout();
            }

            // A fixed size from the style is kept; otherwise the size is computed from the rows
            // below.
            width = fixedWidth > 0 ? fixedWidth : 0;
            imageH = fixedHeight > 0 ? fixedHeight : 0;
            ascender = 0;
            descender = 0;
            lineD = 0;
            lineW = 0;
            lineH = 0;
            int minX = 0;
            int maxX = 0;
            int totalHeight = 0;
            int start = 0;
            int end;

            // Each pass handles one row: the consecutive run of pieces sharing a LineNumber, from
            // start up to but not including end.
            for (; start < lines.Count; start = end) {
                int line = ((LineItem) lines[start]).LineNumber;
                int rowWidth = 0;
                for(end = start; end < lines.Count; ++end) {
                    LineItem item = (LineItem) lines[end];
                    if (item.LineNumber != line) {
                        break;
                    }

                    rowWidth += item.Text.getWidth();
                }

                int yt;
                // Rows start at 0, -rowWidth/2 or -rowWidth around a shared x origin. For example,
                // with hAlign 3 and rows 100 and 60 wide, the starts are -50 and -30, minX is -50,
                // maxX is 50, and the width becomes 100.
                switch (hAlign) {
                    case 3: 
                        yt = -rowWidth / 2;
                        break;
                    case 6: 
                        yt = -rowWidth;
                        break;
                    default: 
                        yt = 0;
                        break;
                }

                minX = Math.Min(minX, yt);
                maxX = Math.Max(maxX, yt + rowWidth);
                int lineTop = 0;
                int lineBottom = 0;
                int dis4Line = 0;

                for(int i = start; i < end; ++i) {
                    LineItem item = (LineItem) lines[i];
                    TTFText tmp = item.Text;
                    item.X = yt;
                    yt += tmp.getWidth();
                    // Puts every piece in the row on a shared reference: top (1), bottom (2), half
                    // ascender (3), middle (4), or baseline by default.
                    switch (vAlign) {
                        case 1: 
                            item.Y = 0;
                            break;
                        case 2: 
                            item.Y = -tmp.getHeight();
                            break;
                        case 3: 
                            item.Y = -tmp.getAscender() / 2;
                            break;
                        case 4: 
                            item.Y = -tmp.getHeight() / 2;
                            break;
                        default: 
                            item.Y = -tmp.getAscender();
                            break;
                    }

                    lineTop = Math.Min(lineTop, item.Y);
                    lineBottom = Math.Max(lineBottom, item.Y + tmp.getHeight());
                    // The gap to the next row is the largest scaled line distance measured from
                    // each piece's own Y.
                    dis4Line = Math.Max(dis4Line, item.Y + (int) Math.Round(tmp.getLineDistance() * lineSpacing));
                }

                // Moves the row so its highest point sits at the current lineD. For example, a
                // piece with Y -12 at lineD 0 moves to Y 0.
                for(int i = start; i < end; ++i) {
                    LineItem item = (LineItem) lines[i];
                    item.Y += lineD - lineTop;
                }

                // Only the last row's value survives, so totalHeight ends as the bottom of the
                // final row. With two rows of height 16 and distance 18 at baseline alignment,
                // this gives 34 while lineD ends at 36.
                totalHeight = lineD + lineBottom - lineTop;
                lineD += dis4Line - lineTop;
                // Likewise keeps the last row's depth below its baseline, but only for baseline
                // alignment.
                descender = vAlign != 0 ? 0 : lineBottom;
            }

            int offsetX = 0;
            // Without a fixed width, the leftmost row start moves to 0. With a fixed width, the
            // shared origin moves to the box's centre or right edge to match hAlign.
            if (fixedWidth <= 0) {
                offsetX = -minX;
                width = maxX - minX;
            } else {
                switch (hAlign) {
                    case 3: 
                        offsetX = width / 2;
                        break;
                    case 6: 
                        offsetX = width;
                        break;
                }
            }

            int offsetY = 0;
            if (fixedHeight <= 0) {
                imageH = totalHeight;
            } else {
                // With a fixed height, the rows sit at the top, bottom or middle of the box
                // according to vAlign.
                switch (vAlign) {
                    case 2: 
                        offsetY = imageH - totalHeight;
                        break;
                    case 3: 
                    case 4: 
                        offsetY = (imageH - totalHeight) / 2;
                        break;
                }
            }

            for (int i = 0; i < lines.Count; ++i) {
                LineItem item = (LineItem) lines[i];
                item.X += offsetX;
                item.Y += offsetY;
            }

            // Derived from the unmargined height, so margins change neither the ascender nor the
            // descender.
            ascender = imageH - descender;
            width += leftMargin + rightMargin;
            imageH += topMargin + bottomMargin;
            lineW = width;
            lineH = imageH;
            if (0.0 != angle) {
                double acj = NumericUtil.DegreesToRadians(angle);
                double cos = Math.Cos(acj);
                double sin = Math.Sin(acj);
                // Bounding box of the rotated rectangle. The 0.1 subtracted before Ceiling absorbs
                // rounding noise, so at 90° cos is nearly 0 and width comes out as exactly lineH.
                width = (int) Math.Ceiling(Math.Abs(lineH * sin) + Math.Abs(cos * lineW) - 0.1);
                imageH = (int) Math.Ceiling(Math.Abs(lineH * cos) + Math.Abs(sin * lineW) - 0.1);
                ascender = imageH;
                lineD = imageH;
                descender = 0;
            }

            return di;
        }

        /// <summary>
        /// A block never hands out continuation pieces, so a parent's doFlowLayout treats it as a
        /// single piece.
        /// </summary>
        internal override TTFText getNextLine() {
            return null;
        }

        /// <summary>
        /// Pieces in source order with source line numbers; generate fills it and the layout
        /// methods read it.
        /// </summary>
        private ArrayList items = new ArrayList();

        /// <summary>
        /// Public entry for a whole text. alignment 2 becomes 1 unless the angle is a multiple of
        /// 90, and 5 becomes 4 unless it is a multiple of 360.
        /// </summary>
        internal FlowText(DrawArea area, string text, string fontName, int fontIndex, double fontHeight, double fontWidth, double textAngle, bool reverseEffect, int alignment) {
            TextStyle tmp = new TextStyle(text);
            tmp.angle = textAngle;
            if (alignment == 2 && textAngle % 90.0 != 0.0) {
                alignment = 1;
            }

            if (alignment == 5 && textAngle % 360.0 != 0.0) {
                alignment = 4;
            }

            FontSpec tmp2 = new FontSpec(fontName, fontIndex, fontHeight, fontWidth, alignment);
            // The oblique flag is set when the angle's remainder modulo 90 exceeds 0.1: 45 sets
            // it, 180 does not.
            generate(area, tmp, tmp2, reverseEffect, Math.Abs(NumericUtil.PositiveModuloDouble(textAngle, 90.0)) > 0.1);
        }

        /// <summary>
        /// Builds a nested block from the parser's current position, using a cloned font spec so
        /// the two blocks keep separate spec state.
        /// </summary>
        private FlowText(DrawArea area, TextStyle textParser, FontSpec currentTagRender, bool reverseEffect) {
            generate(area, textParser, currentTagRender, reverseEffect, false);
        }

        /// <summary>
        /// Copies the block settings from the parser, then reads segments until the parser reports
        /// '&gt;'. That is the only way the loop exits.
        /// </summary>
        private void generate(DrawArea area, TextStyle textParser, FontSpec currentTagRender, bool reverseEffect, bool isOblique) {
            targetArea = area;
            fixedWidth = textParser.width;
            fixedHeight = textParser.height;
            flowWidth = textParser.maxWidth;
            flowLines = textParser.truncateAt;
            angle = NumericUtil.PositiveModuloDouble(textParser.angle, 360.0);
            vAlign = textParser.verticalAlign;
            hAlign = textParser.horizontalAlign;
            bgColor = textParser.color;
            edgeColor = textParser.edgeColor;
            topMargin = textParser.marginTop;
            bottomMargin = textParser.marginBottom;
            leftMargin = textParser.marginLeft;
            rightMargin = textParser.marginRight;
            lineSpacing = textParser.lineSpacing;
            direction = textParser.direction;
            int lineNo = 1;
            // Item count at the start of the current source line, used to spot lines that produced
            // no pieces.
            int text_pure_type = items.Count;

            while(true) {
                string text = textParser.NextSegment();
                if (!NumericUtil.IsNullOrEmptyString(text)) {
                    currentTagRender.SetText(text);
                    // The oblique flag reaches a text run only when that run is followed by '>'.
                    items.Add(new LineItem(lineNo, new TextLine(area, currentTagRender, direction, reverseEffect, textParser.nextBreak == '>' && isOblique)));
                }

                if (textParser.nextBreak == '<') {
                    // The nested block reads the parser up to its own closing mark. Resetting nextBreak
                    // stops that mark from also ending this block.
                    items.Add(new LineItem(lineNo, new FlowText(area, textParser, (FontSpec) currentTagRender.Clone(), reverseEffect)));
                    textParser.nextBreak = ' ';
                } else if (textParser.nextBreak == 'i') {
                    // Image size and colours are read from the parser at the moment the image mark
                    // is seen.
                    items.Add(new LineItem(lineNo, new ImageBlock(area, textParser.imagePath, textParser.width, textParser.height, textParser.color, textParser.edgeColor)));
                } else if (textParser.nextBreak == '\n' || textParser.nextBreak == '>') {
                    // A line with no pieces gets a single space, so it still takes up a row with
                    // height.
                    if (text_pure_type == items.Count) {
                        currentTagRender.SetText(" ");
                        items.Add(new LineItem(lineNo, new TextLine(area, currentTagRender, direction, reverseEffect, false)));
                    }

                    ++lineNo;
                    text_pure_type = items.Count;
                }

                // Either a block close or the end of the text; both return after the last line is
                // finished.
                if (textParser.nextBreak == '>') {
                    return;
                }
            }
        }

        /// <summary>
        /// Wraps the pieces into at most H rows of width W and renumbers them as output rows.
        /// Returns true when it stopped before the last item.
        /// </summary>
        private bool doFlowLayout(int W, int H) {
            // A fresh list is needed when lines is items, because clearing the shared list would
            // erase the pieces.
            if (lines == null || lines == items) {
                lines = new ArrayList();
            } else {
                lines.Clear();
            }

            int line_no = 0;
            int line_w = -1;
            int line_width = 0;
            int i;
            for (i = 0; i < items.Count; ++i) {
                LineItem item = (LineItem) items[i];
                // Each new source line opens a new output row, and the loop stops once that row
                // would go past H.
                if (item.LineNumber != line_w) {
                    int line_no_ = line_no + 1;
                    line_no = line_no_;
                    if (line_no_ > H) {
                        break;
                    }

                    line_w = item.LineNumber;
                    line_width = 0;
                }

                // The piece is laid out at the current x and told how many rows are left, counting
                // this one.
                bool layout = item.Text.startLayout(line_width, W, H - line_no + 1);
                int tw = item.Text.getWidth();
                // A piece that overflows a non-empty row moves to the next row; a piece that
                // starts a row is never moved, even when it is too wide.
                if (line_width != 0 && line_width + tw > W) {
                    int line1 = line_no + 1;
                    line_no = line1;
                    if (line1 > H) {
                        break;
                    }

                    line_width = 0;
                }

                item.LineNumber = line_no;
                line_width += tw;
                lines.Add(item);

                TTFText ttfRender = item.Text;
                // While the piece reports false, its continuation pieces are fetched and each is
                // placed on a row of its own. Each is given H - line_no rows, which is the count
                // left once it takes the next row.
                while (!layout) {
                    ttfRender = ttfRender.getNextLine();
                    if (ttfRender == null) {
                        break;
                    }

                    layout = ttfRender.startLayout(0, W, H - line_no);
                    int line2 = line_no + 1;
                    line_no = line2;
                    LineItem item1 = new LineItem(line2, ttfRender);
                    lines.Add(item1);
                    line_width = item1.Text.getWidth();
                }

                // A true result from any piece ends the whole layout, and i < items.Count then
                // makes the method return true.
                if (layout) {
                    break;
                }
            }

            return i < items.Count;
        }

        /// <summary>
        /// Lays pieces out side by side with no width or line limits; their return values are
        /// ignored.
        /// </summary>
        private void doNoFlowLayout() {
            int line_width = 0;
            for (int i = 0; i < items.Count; ++i) {
                TTFText ttfRender = ((LineItem) items[i]).Text;
                ttfRender.startLayout(line_width, Int32.MaxValue, Int32.MaxValue);
                line_width += ttfRender.getWidth();
            }

            // Rows keep their source line numbers, because items is reused directly as lines.
            lines = items;
        }

        /// <summary>
        /// Debug text listing each laid-out row item, separated by commas and enclosed in brackets.
        /// </summary>
        public override string ToString() {
            string text = "[";
            for (int i = 0; i < lines.Count; ++i) {
                text += lines[i].ToString();
                if (i != lines.Count - 1) {
                    text += ", ";
                }
            }

            return text + "]";
        }

        /// <summary>
        /// One placed piece: its row number, plus the X and Y offsets that startLayout assigns.
        /// </summary>
        private class LineItem {
            internal TTFText Text;
            internal int X;
            internal int Y;
            internal int LineNumber;

            internal LineItem(int lineNumber, TTFText text) {
                LineNumber = lineNumber;
                Text = text;
            }

            public override string ToString() {
                return 
                    "(lineNo=" + 
                    LineNumber + 
                    ", x=" + 
                    X + 
                    ", y=" + 
                    Y + 
                    ", text=" + 
                    Text.ToString() + 
                    ")";
            }
        }
    }
}
