// Stand-in for Telerik UI for WinForms: the text of "<html>" captions. Tags are dropped, <p> and <br> break lines,
// and Parse splits the markup into runs (bold, font family, colour, a span's style colour) for the places that draw it.
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;

namespace Telerik.WinControls
{
    internal static class HtmlText
    {
        private static readonly Regex Tag = new Regex(@"<\s*(/?)\s*([a-zA-Z]+)(\s*=\s*([^>]*)|\s+([^>]*?))?\s*/?>", RegexOptions.Compiled);
        private static readonly Regex StyleColor = new Regex(@"color\s*:\s*([^;""']+)", RegexOptions.Compiled);

        public static bool IsHtml(string text) => text != null && text.TrimStart().StartsWith("<html>", System.StringComparison.OrdinalIgnoreCase);

        /// <summary>The plain text of a caption: markup removed when the caption is html.</summary>
        public static string ToPlain(string text)
        {
            if (text == null) return "";
            if (!IsHtml(text)) return text;
            var builder = new StringBuilder();
            foreach (var run in Parse(text)) builder.Append(run.Text);
            return builder.ToString().Trim('\n');
        }

        internal sealed class Run
        {
            public string Text;
            public bool Bold;
            public bool Italic;
            public bool Underline;
            public string FontFamily;
            public Color Color;
        }

        public static List<Run> Parse(string text)
        {
            var runs = new List<Run>();
            if (!IsHtml(text))
            {
                runs.Add(new Run { Text = text ?? "" });
                return runs;
            }
            bool bold = false, italic = false, underline = false;
            string family = null;
            var color = Color.Empty;
            var position = 0;
            foreach (Match match in Tag.Matches(text))
            {
                if (match.Index > position)
                    runs.Add(new Run { Text = Decode(text.Substring(position, match.Index - position)), Bold = bold, Italic = italic, Underline = underline, FontFamily = family, Color = color });
                position = match.Index + match.Length;
                var closing = match.Groups[1].Value == "/";
                var name = match.Groups[2].Value.ToLowerInvariant();
                var value = match.Groups[4].Value.Trim().Trim('"', '\'');
                // Tags not listed here change nothing in this stub, including the size tag that
                // Telerik's html-like text accepts; text around them keeps the current style.
                switch (name)
                {
                    case "b": case "strong": bold = !closing; break;
                    case "i": case "em": italic = !closing; break;
                    case "u": underline = !closing; break;
                    case "font": family = closing ? null : value; break;
                    case "color": color = closing || value.Length == 0 ? Color.Empty : ParseColor(value); break;
                    case "span": color = closing ? Color.Empty : ParseColor(StyleColor.Match(match.Groups[5].Value).Groups[1].Value.Trim()); break;
                    case "br": runs.Add(new Run { Text = "\n" }); break;
                    case "p": if (closing) runs.Add(new Run { Text = "\n" }); break;
                }
            }
            if (position < text.Length)
                runs.Add(new Run { Text = Decode(text.Substring(position)), Bold = bold, Italic = italic, Underline = underline, FontFamily = family, Color = color });
            return runs;
        }

        private static Color ParseColor(string value)
        {
            try { return ColorTranslator.FromHtml(value); }
            catch (System.Exception) { return Color.Empty; }
        }

        private static string Decode(string text) => System.Net.WebUtility.HtmlDecode(text);

        /// <summary>Draws html runs left to right on one line (wrapping at line breaks).</summary>
        public static void Draw(Graphics graphics, string text, Font baseFont, Color foreColor, Rectangle bounds, bool vCenter)
        {
            const System.Windows.Forms.TextFormatFlags flags = System.Windows.Forms.TextFormatFlags.NoPadding | System.Windows.Forms.TextFormatFlags.NoPrefix;
            float x = bounds.X;
            var lineHeight = baseFont.GetHeight(graphics);
            float y = vCenter ? bounds.Y + (bounds.Height - lineHeight) / 2 : bounds.Y;
            foreach (var run in Parse(text))
            {
                if (run.Text == "\n") { x = bounds.X; y += lineHeight; continue; }
                if (run.Text.Length == 0) continue;
                var style = (run.Bold ? FontStyle.Bold : 0) | (run.Italic ? FontStyle.Italic : 0) | (run.Underline ? FontStyle.Underline : 0) | baseFont.Style;
                using (var font = new Font(run.FontFamily ?? baseFont.FontFamily.Name, baseFont.Size, style))
                {
                    // Measured with a dot after it, less the dot's width, so that trailing spaces keep their width.
                    var size = System.Windows.Forms.TextRenderer.MeasureText(graphics, run.Text + ".", font, Size.Empty, flags)
                        - System.Windows.Forms.TextRenderer.MeasureText(graphics, ".", font, Size.Empty, flags);
                    System.Windows.Forms.TextRenderer.DrawText(graphics, run.Text, font, new Point((int)x, (int)y), run.Color.IsEmpty ? foreColor : run.Color, flags);
                    x += size.Width;
                }
            }
        }
    }
}
