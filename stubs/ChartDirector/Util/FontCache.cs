// Stand-in for an absent part of the chart renderer: the font cache that NumberFormatter opens
// fonts through, and the font it gives out, which renders each piece of text with System.Drawing
// into a TextBitmap glyph. Written from its callers.
using System;
using System.Collections;
using System.Drawing;

namespace ChartDirector.Internal
{
    internal static class FontCache
    {
        private static Hashtable fonts = new Hashtable();

        // Opens a font by name ("Arial Bold", "arialbd.ttf", "Times New Roman Italic" ...) at a
        // size in points.
        internal static FontSource Open(string fontName, int fontStyle, double size, System.Text.StringBuilder log)
        {
            lock (fonts)
            {
                string key = fontName + "|" + fontStyle + "|" + size;
                GdiFontSource font = (GdiFontSource)fonts[key];
                if (font == null)
                {
                    font = new GdiFontSource(fontName, size);
                    fonts[key] = font;
                    if (log != null)
                        log.Append("\nOpened font " + font.Family + " at " + size + " pts.");
                }
                return font;
            }
        }

        // the number of cached fonts
        internal static int Count()
        {
            lock (fonts)
                return fonts.Count;
        }

        // the bytes held by the cached glyphs
        internal static long CachedBytes()
        {
            lock (fonts)
            {
                long total = 0;
                foreach (GdiFontSource font in fonts.Values)
                    total += font.Bytes;
                return total;
            }
        }

        private class GdiFontSource : FontSource
        {
            private Font font;
            private Hashtable glyphs = new Hashtable();
            internal long Bytes;
            // the row of the baseline in the rendered text, from its top
            private int baseline;

            internal string Family { get { return font.FontFamily.Name; } }

            internal GdiFontSource(string name, double size)
            {
                FontStyle style = FontStyle.Regular;
                string family = ParseName(name, ref style);
                try
                {
                    font = new Font(family, (float)size, style, GraphicsUnit.Point);
                }
                catch (ArgumentException)
                {
                    // The family lacks the style: it is drawn in its regular face.
                    style = FontStyle.Regular;
                    font = new Font(family, (float)size, style, GraphicsUnit.Point);
                }
                // The baseline lies where System.Drawing draws it: found from the bottom of an
                // "H", as the renderers differ in the ascent they use.
                TextBitmap h = Render("H", out baseline);
                baseline = (h.bitmap != null) ? baseline - h.yOffset + h.dy
                    : (int)Math.Round(font.FontFamily.GetCellAscent(style) * size * 96 / 72 / font.FontFamily.GetEmHeight(style));
                ascent = baseline;
                lineHeight = Math.Max(ascent + 1, (int)Math.Round(font.GetHeight(96f)));
                descent = lineHeight - ascent;
            }

            // Renders text, giving the bitmap's y offset at no crop. The extra space widens the
            // bitmap so that ink past the advance width (as of "r" or "t") is kept.
            private TextBitmap Render(string text, out int top)
            {
                const int extraSpace = 6;
                RectangleF extent = TextMeasurer.MeasureText(font, text, System.Drawing.Text.TextRenderingHint.AntiAliasGridFit);
                top = extraSpace + (int)NumericUtil.RoundHalfUp(extent.Y);
                return new TextBitmap(font, text, (int)Math.Round(extent.X), extraSpace, 1);
            }

            // The family of a font name or font file name, with its bold and italic words or file
            // suffixes taken into the style.
            private static string ParseName(string name, ref FontStyle style)
            {
                name = name.Trim();
                int dot = name.LastIndexOf('.');
                if (dot > 0)
                {
                    string file = System.IO.Path.GetFileNameWithoutExtension(name).ToLowerInvariant();
                    string[,] files = {
                        { "arial", "Arial" }, { "times", "Times New Roman" }, { "cour", "Courier New" },
                        { "verdana", "Verdana" }, { "tahoma", "Tahoma" }, { "georgia", "Georgia" },
                        { "trebuc", "Trebuchet MS" }, { "calibri", "Calibri" }, { "cambria", "Cambria" },
                        { "segoeui", "Segoe UI" }, { "comic", "Comic Sans MS" }, { "impact", "Impact" } };
                    for (int i = 0; i < files.GetLength(0); ++i)
                    {
                        if (!file.StartsWith(files[i, 0]))
                            continue;
                        string suffix = file.Substring(files[i, 0].Length);
                        if (suffix.IndexOf('b') >= 0 || suffix == "z")
                            style |= FontStyle.Bold;
                        if (suffix.IndexOf('i') >= 0 || suffix == "z")
                            style |= FontStyle.Italic;
                        return files[i, 1];
                    }
                    return System.IO.Path.GetFileNameWithoutExtension(name);
                }
                string[] words = name.Split(' ');
                int count = words.Length;
                while (count > 1)
                {
                    string w = words[count - 1].ToLowerInvariant();
                    if (w == "bold")
                        style |= FontStyle.Bold;
                    else if (w == "italic" || w == "oblique")
                        style |= FontStyle.Italic;
                    else
                        break;
                    --count;
                }
                return string.Join(" ", words, 0, count);
            }

            internal override TextBlockBase FindGlyph(string text, int index)
            {
                lock (glyphs)
                {
                    TextBitmap glyph = (TextBitmap)glyphs[text];
                    if (glyph == null)
                    {
                        int top;
                        glyph = Render(text, out top);
                        // This turns the bitmap's y offset into its top above the baseline.
                        glyph.vDrawOffset = baseline - top;
                        glyphs[text] = glyph;
                        if (glyph.bitmap != null)
                            Bytes += glyph.bitmap.Length;
                    }
                    return glyph;
                }
            }
        }
    }
}
