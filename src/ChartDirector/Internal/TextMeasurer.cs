using System;
using System.Drawing;

namespace ChartDirector.Internal
{
    internal class TextMeasurer
    {
        public static StringFormat FitBlackBoxFormat = new StringFormat(StringFormatFlags.FitBlackBox);

        public static RectangleF MeasureText(System.Drawing.Font font, String text, System.Drawing.Text.TextRenderingHint renderMethod)
        {
            //
            // Get the bounding box of the text by measuring its character range on a tiny
            // bitmap. A dummy character is appended to the text before measuring.
            //
            Bitmap bmp = new Bitmap(1, 1);
            // 96 DPI matches the bitmap TextBitmap draws on, so measured and drawn sizes agree.
            bmp.SetResolution(96, 96);
            Graphics g = Graphics.FromImage(bmp);
            g.TextRenderingHint = renderMethod;
            String dummyCharText = text + "-";

            StringFormat sf = new StringFormat(FitBlackBoxFormat);
            // The range covers only text. The appended character means trailing spaces of text are
            // not at the end of the measured string.
            sf.SetMeasurableCharacterRanges(new System.Drawing.CharacterRange[] {
                new System.Drawing.CharacterRange(0, text.Length) });

            // The 100000-wide layout box keeps a single line of text from wrapping.
            RectangleF resultRect = g.MeasureCharacterRanges(dummyCharText, font,
                new RectangleF(0, 0, 100000, 1000), sf)[0].GetBounds(g);
            sf.Dispose();
            g.Dispose();
            bmp.Dispose();

            return resultRect;
        }
    }
}
