using System;
using System.IO;

namespace ChartDirector.Internal
{
    /**
     * Support for saving an image as a BMP file.
     */
    internal class BmpWriter
    {

        //
        // stream to write the image data.
        //
        private Stream stream;

        /**
         * Initializes the encoder for an image file.
         *
         * @param stream - The stream where the image data will be written to.
         */
        internal BmpWriter(Stream stream)
        {
            this.stream = stream;
        }

        /*
         * Write a BMP file header.
         * @param width - width of the image.
         * @param height - height of the image.
         * @param paletteSize - number of palette entries (0 for 24-bit images).
         */
        private void WriteFileHeader(int width, int height, int paletteSize)
        {
            // Rows are padded to a multiple of 4 bytes: width 10 at 24 bits is 30 bytes, padded to
            // 32. Pixel data starts after the 54 header bytes (14-byte file header plus 40-byte
            // info header) and the 4-byte palette entries.
            int palSize = paletteSize * 4;
            int bytePerRow = ((paletteSize != 0) ? width : (width * 3));
            int paddedBytePerRow = (bytePerRow + 3) / 4 * 4;

            // file header
            this.WriteShort(19778);
            this.WriteInt(54 + palSize + paddedBytePerRow * height);
            this.WriteInt(0);
            this.WriteInt(54 + palSize);
        }

        /*
         * Write the BMP info header.
         * @param width - the width of the image.
         * @param height - the height of the image.
         * @param paletteSize - number of palette entries (0 for 24-bit images).
         */
        private void WriteInfoHeader(int width, int height, int paletteSize)
        {
            // Palette images are written at one byte per pixel, whatever the palette size.
            int bitCount = ((paletteSize != 0) ? 8 : 24);
            int bytePerRow = ((paletteSize != 0) ? width : (width * 3));
            int paddedBytePerRow = (bytePerRow + 3) / 4 * 4;

            // bitmap info header
            this.WriteInt(40);
            this.WriteInt(width);
            // A positive height means rows are stored bottom-up, which is why both writers loop
            // from y = h - 1 down.
            this.WriteInt(height);

            this.WriteShort(1);
            this.WriteShort(bitCount);
            this.WriteInt(0);
            this.WriteInt(paddedBytePerRow * height);
            this.WriteInt(0);
            this.WriteInt(0);
            this.WriteInt(paletteSize);  // palette length
            this.WriteInt(paletteSize);  // # of used colors
        }

        /*
         * Write raw bytes to the stream.
         * @param rawBytes - the bytes to write.
         * @param rowOffset - the offset of the first byte.
         * @param dataWidth - the number of bytes to write.
         */
        private void WriteBytes(byte[] rawBytes, int rowOffset, int dataWidth)
        {
            stream.Write(rawBytes, rowOffset, dataWidth);
        }

        /**
         * Write a byte to stream.
         *
         * @value - the value to write.
         */
        private void WriteByte(int value)
        {
            stream.WriteByte((byte)value);
        }

        /**
         * Write a 4-byte int to stream, little byte order.
         *
         * @param value - the value to write - the 4 least significant bytes
         * are written.
         */
        private void WriteInt(int value)
        {
            stream.WriteByte((byte)value);
            stream.WriteByte((byte)(value >> 8));
            stream.WriteByte((byte)(value >> 16));
            stream.WriteByte((byte)(value >> 24));
        }

        /**
         * Write a 2-byte int to stream, little byte order.
         *
         * @param value - the value to write.
         *
         */
        private void WriteShort(int value)
        {
            stream.WriteByte((byte)value);
            stream.WriteByte((byte)(value >> 8));
        }

        /*
         * Save a palette based image in a BMP file format.
         *
         * @param palette - the palette colors.
         * @param paletteSize - the number of palette entries.
         * @param indexImg - the palette index of each pixel.
         * @param width - the width of the image.
         */
        internal void WriteIndexedImage(int[] palette, int paletteSize, byte[] indexImg, int width)
        {
            int h;
            if (width != 0)
            {
                // Trailing bytes that do not fill a whole row are not written. A width of 0 writes
                // headers for an empty image.
                h = indexImg.Length / width;
            }
            else
            {
                h = 0;
            }
            this.WriteFileHeader(width, h, paletteSize);
            this.WriteInfoHeader(width, h, paletteSize);

            // draw the palette
            for (int i = 0; i < paletteSize; ++i)
            {
                // Each 0x00RRGGBB entry goes out little-endian as blue, green, red, then the top
                // byte.
                this.WriteInt(palette[i]);
            }

            // draw pixels into stream
            int paddedBytePerRow = (width + 3) / 4 * 4;
            // Padding is at most 3 bytes, so four zeros cover every row.
            byte[] rawRow = new byte[4];
            for (int y = h - 1; y >= 0; --y)
            {
                this.WriteBytes(indexImg, y * width, width);
                if (paddedBytePerRow > width)
                {
                    // need to pad the last few bytes with zero
                    this.WriteBytes(rawRow, 0, paddedBytePerRow - width);
                }
            }
        }

        /*
         * Save an image in a 24-bit BMP file format.
         *
         * @param pixels - the RGB pixels of the image.
         * @param w - the width of the image.
         */
        internal void WriteRgbImage(int[] pixels, int w)
        {
            // Null pixels or zero width write nothing at all, not even headers.
            if (pixels == null || w == 0)
            {
                // no data
                return;
            }

            int h = pixels.Length / w;
            this.WriteFileHeader(w, h, 0);
            this.WriteInfoHeader(w, h, 0);

            // draw pixels into stream
            int paddedBytePerRow = (w * 3 + 3) / 4 * 4;
            byte[] rawRow = new byte[paddedBytePerRow];
            // The row loop never touches the padding bytes, so zeroing them once covers every row.
            for (int padding = w *3; padding < paddedBytePerRow; ++padding)
            {
                rawRow[padding] = unchecked(0);
            }

            for (int y = h - 1; y >= 0; --y)
            {
                // write row into buffer
                int doneY = y * w;
                int dataPtr = 0;
                for (int x = doneY; x < doneY + w; ++x)
                {
                    int clr = pixels[x];

                    // byte order is blue, green, red
                    rawRow[dataPtr++] = unchecked((byte)clr);
                    rawRow[dataPtr++] = unchecked((byte)(clr >> 8));
                    rawRow[dataPtr++] = unchecked((byte)(clr >> 16));
                }
                this.WriteBytes(rawRow, 0, paddedBytePerRow);
            }
        }
    }


    /**
     * A fill that draws a repeating dash pattern in a given color.
     */
    class PatternFill : IZoneColorCallback
    {
        private int color;
        private bool[] pattern;
        private int position;
        private int lastX;
        private int lastY;

        internal PatternFill(int colId, int realSize)
        {
            color = colId;
            // Starts far beyond any pattern length (at most 4 * 255 = 1020), so the first call
            // resets to 0 and begins with the first run.
            position = 0x7FFF0000;
            lastX = 0;
            lastY = 0;

            // Any non-zero value has at least one non-zero band, so the pattern is never empty.
            if (realSize == 0)
            {
                realSize = 1285;
            }

            // the pattern is given as four run lengths: on, off, on, off
            int band1 = (realSize >> 24) & 255;
            int band2 = (realSize >> 16) & 255;
            int band3 = (realSize >> 8) & 255;
            int band4 = realSize & 255;

            // For example, 0x03020100 gives on 3, off 2, on 1, off 0, a pattern of length 6.
            this.pattern = new bool[band1 + band2 + band3 + band4];
            int offset = 0;
            while (--band1 >= 0)
            {
                this.pattern[offset++] = true;
            }
            while (--band2 >= 0)
            {
                this.pattern[offset++] = false;
            }
            while (--band3 >= 0)
            {
                this.pattern[offset++] = true;
            }
            while (--band4 >= 0)
            {
                this.pattern[offset++] = false;
            }
        }

        internal override int colorAt(int tx, int ty)
        {
            // Calling again for the same pixel does not advance the pattern.
            if ((this.lastX != tx) || (this.lastY != ty))
            {
                this.position = this.position + 1;
            }
            // Adjacent pixels continue the dash sequence and wrap at its end. A jump of more than
            // one in either axis restarts it.
            if ((Math.Abs(this.lastX - tx) > 1) || (Math.Abs(this.lastY - ty) > 1) ||
                (this.position >= this.pattern.Length))
            {
                // too far from last pixel - restart sampling
                this.position = 0;
            }
            this.lastX = tx;
            this.lastY = ty;
            // Gaps return 0xFF000000, the value the PNG decoder also uses for fully transparent
            // pixels.
            return this.pattern[this.position] ? color : unchecked((int)0xFF000000);
        }

    }
}
