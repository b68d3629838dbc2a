// Stand-in for an absent part of the chart renderer: the glyph and text-run records that
// TextLine lays out and draws, the glyph base of TextBitmap, and the bidi classes. Written from
// their callers in TextLine.cs, TextBitmap.cs, FontSource.cs and TextStyle.cs.
using System;
using System.Globalization;

namespace ChartDirector.Internal
{
    // Bidirectional character classes (a also stands for "automatic" as a paragraph direction).
    internal enum BidiClass
    {
        a,  // other neutral
        b,  // left to right
        c,  // right to left
        d,  // Arabic letter
        e,  // non-spacing mark
        f,  // European number
        g,  // Arabic number
        h,  // European separator
        i,  // European terminator
        j   // common separator
    }

    // A glyph or text block rendered to a coverage bitmap.
    internal class GlyphBitmap
    {
        internal System.Drawing.Font font;
        // coverage bytes, dx * dy of them (times 3 for render method 5), row by row
        internal byte[] bitmap;
        internal int dx;
        internal int dy;
        // bitmap left relative to the pen position
        internal int xOffset;
        internal int yOffset;
        // added to yOffset to give the bitmap top above the baseline
        internal int vDrawOffset;
        // the advance width
        internal double width;
        // the quality the bitmap was made with (5 = 3 bytes a pixel)
        internal int renderMethod;

        // bitmap top above the baseline
        internal int Top { get { return vDrawOffset + yOffset; } }
    }

    // What a font returns for a piece of text.
    internal abstract class TextBlockBase : GlyphBitmap
    {
    }

    // One character (or one pending offset) of a text line, with its attributes and its place in
    // the line.
    internal class TextRun
    {
        private FontSource font;
        private int advance, advanceTo;

        // the text
        internal string text;
        // the glyph, or null
        internal GlyphBitmap glyph;
        // ascent, descent and the line spacing below the ascent
        internal int ascent, descent, spacing;
        // color (-1 = the line's), background color, underline width
        internal int color, bgColor, underlineWidth;
        // left x, top y (y up, at the baseline), right x, bottom y
        internal double left, top, right, bottom;
        // x and y offsets of the character
        internal int xOffset, yOffset;

        // For a run with no text, the last two arguments are the advance and the advance-to
        // position; otherwise they are the x and y offsets. The third is the text's alignment,
        // which FontSpec keeps in its charSpacing field; a run is placed at the pen position
        // whatever it is.
        internal TextRun(string text, FontSource font, int alignment, int color, int bgColor, int underline, int arg1, int arg2)
        {
            this.font = font;
            this.color = color;
            this.bgColor = bgColor;
            this.underlineWidth = underline;
            if (text == null)
            {
                advance = arg1;
                advanceTo = arg2;
            }
            else
            {
                xOffset = arg1;
                yOffset = arg2;
            }
            if (font != null)
            {
                ascent = font.ascent;
                descent = font.descent;
                spacing = Math.Max(0, font.lineHeight - font.ascent);
            }
            SetText(text);
        }

        // Replaces the text.
        internal void SetText(string text)
        {
            this.text = text;
            glyph = (text == null || font == null) ? null : font.FindGlyph(text, 0);
        }

        // Places the run at (x, y) of a line starting at startX.
        internal void Place(int startX, double x, double y)
        {
            left = x;
            top = y;
            if (text == null)
            {
                right = x + advance;
                if (advanceTo > 0)
                    right = Math.Max(right, advanceTo - startX);
                bottom = y;
                return;
            }
            right = x + (glyph == null ? 0 : glyph.width);
            bottom = y - (ascent + descent);
        }

        // The bidi class of the text.
        internal BidiClass GetBidiClass()
        {
            if (string.IsNullOrEmpty(text))
                return BidiClass.a;
            char ch = text[0];
            if ((ch >= 0x660 && ch <= 0x669) || (ch >= 0x6F0 && ch <= 0x6F9))
                return BidiClass.g;
            if (ch >= '0' && ch <= '9')
                return BidiClass.f;
            if (ch >= 0x590 && ch <= 0x5FF || ch >= 0xFB1D && ch <= 0xFB4F)
                return BidiClass.c;
            if (ch >= 0x600 && ch <= 0x6FF || ch >= 0x750 && ch <= 0x77F || ch >= 0xFB50 && ch <= 0xFDFF || ch >= 0xFE70 && ch <= 0xFEFF)
            {
                UnicodeCategory cat = char.GetUnicodeCategory(ch);
                return (cat == UnicodeCategory.NonSpacingMark) ? BidiClass.e : BidiClass.d;
            }
            switch (ch)
            {
                case '+':
                case '-':
                    return BidiClass.h;
                case '#':
                case '$':
                case '%':
                case '\u00B0':
                case '\u00A2':
                case '\u00A3':
                case '\u00A5':
                case '\u20AC':
                    return BidiClass.i;
                case ',':
                case '.':
                case ':':
                case '/':
                case '\u00A0':
                    return BidiClass.j;
            }
            switch (char.GetUnicodeCategory(ch))
            {
                case UnicodeCategory.NonSpacingMark:
                case UnicodeCategory.EnclosingMark:
                    return BidiClass.e;
                case UnicodeCategory.CurrencySymbol:
                    return BidiClass.i;
                case UnicodeCategory.UppercaseLetter:
                case UnicodeCategory.LowercaseLetter:
                case UnicodeCategory.TitlecaseLetter:
                case UnicodeCategory.ModifierLetter:
                case UnicodeCategory.OtherLetter:
                case UnicodeCategory.SpacingCombiningMark:
                case UnicodeCategory.LetterNumber:
                    return BidiClass.b;
            }
            return BidiClass.a;
        }
    }
}
