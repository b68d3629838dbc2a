/*
 * Converts between external images and the Pixels array, reshapes that array through pixel
 * transforms, encodes it for output, and manages the packed integer colour codes used by drawing
 * calls. Loading fills Width, Height and Pixels in one of two ways: by reading a System.Drawing
 * Bitmap pixel by pixel, or by encoding it to BMP and parsing that buffer. Every geometric
 * transform builds a mapping object and hands it, with bgColor, ft and blur, to TransformPixels.
 * Colour codes are resolved by getARGBColor against three sources: the palette in pixelBuffer
 * (clipX entries valid), the dynamic fills registered in layers (clipY slots in use) and the
 * resourceTable cache. Each fill factory also reports what it made to recorder when one is set.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using ChartDirector.Internal;
namespace ChartDirector
{
    public partial class DrawArea
    {
        /// <summary>
        /// Returns false without touching the current image when the source has no pixels.
        /// Otherwise the result comes from the per-pixel fallback below or from DecodeBitmap, which
        /// can also return false for a layout it does not handle.
        /// </summary>
        public virtual bool load(Bitmap img)
        {
            if (img.Width * img.Height <= 0)
                return false;
            ImageCodecInfo codec = FindEncoder("image/bmp");
            // Without a BMP encoder, the image is read with GetPixel into row-major order, at
            // index j * Width + i.
            if (codec == null)
            {
                Height = img.Height;
                Width = img.Width;
                Pixels = new int[img.Width * img.Height];
                // Worked example for the alpha flip below: an opaque red pixel, ToArgb 0xFFFF0000,
                // is stored as 0x00FF0000, and a pixel with alpha 0 gets alpha 0xFF.
                for (var j = 0; j < Height; ++j)
                {
                    var rowIndex = j * Width;
                    for (var i = 0; i < Width; ++i)
                        Pixels[rowIndex++] = img.GetPixel(i, j).ToArgb();
                }
                //
                // Need to reverse the alpha bits in RGBA to get ChartDirector's ARGB format.
                //
                for (var i = 0; i < Pixels.Length; ++i)
                    Pixels[i] ^= unchecked(unchecked((int)0xFF000000));
                return true;
            }
            //
            // Use Microsoft .Net codec to save the image to a bmp buffer and read it
            //
            var bmpSize = ((img.Width * 3 + 3) / 4) * 4 * img.Height + 54;
            // The capacity is the size of a 24-bit BMP: each row holds 3 bytes per pixel rounded
            // up to a multiple of 4, plus 54 header bytes, so a 10 × 5 image gives 32 × 5 + 54 =
            // 214. This only presizes the stream, which grows if the encoder writes more.
            MemoryStream imgStream = new MemoryStream(bmpSize);
            EncoderParameters encoderParams = new EncoderParameters(1);
            // Asks the encoder for 24 bits per pixel, the layout handled by DecodeBitmap's
            // byte-triplet case.
            encoderParams.Param[0] = new EncoderParameter(Encoder.ColorDepth, 24L);
            img.Save(imgStream, codec, encoderParams);
            // GetBuffer hands over the stream's internal array, which can be longer than the
            // written data; DecodeBitmap locates everything through header fields, not the array
            // length.
            return DecodeBitmap(imgStream.GetBuffer());
        }
        /// <summary>
        /// Parses a BMP image held in memory. Header fields are little-endian integers, the colour
        /// table starts right after the 14-byte file header plus the info header, and pixel rows
        /// start at the stored data offset. On success Width, Height and Pixels are replaced with
        /// 0x00RRGGBB values, so the top byte is zero, as the GetPixel path in load gives for
        /// opaque pixels.
        /// </summary>
        private bool DecodeBitmap(byte[] bmp)
        {
            int offset = bmp[0xA] | (bmp[0xB] << 8) | (bmp[0xC] << 16) | (bmp[0xD] << 24);
            int headerSize = (bmp[0xE] | (bmp[0xF] << 8) | (bmp[0x10] << 16) | (bmp[0x11] << 24)) + 14;
            int width = bmp[0x12] | (bmp[0x13] << 8) | (bmp[0x14] << 16) | (bmp[0x15] << 24);
            int height = bmp[0x16] | (bmp[0x17] << 8) | (bmp[0x18] << 16) | (bmp[0x19] << 24);
            int depth = bmp[0x1C] | (bmp[0x1D] << 8);
            int clrUsed = bmp[0x2E] | (bmp[0x2F] << 8) | (bmp[0x30] << 16) | (bmp[0x31] << 24);
            //
            // rows are aligned on 4 byte boundaries
            int stride = (((width * depth) + 7) / 8 + 3) / 4 * 4;
            // Rows are padded to whole 4-byte units. Width 10 at 24 bits is 240 bits, or 30 bytes,
            // padded to 32; width 10 at 1 bit is 2 bytes, padded to 4. The checks below bound
            // width, height and area before the pixel array is allocated.
            if (!NumericUtil.IsBetweenInt(1, width, 1000000) ||
                !NumericUtil.IsBetweenInt(1, height, 1000000) ||
                !NumericUtil.IsBetweenInt(1, width * height, 1000000000))
                return false;
            //
            // Read color table
            //
            int[] palette = null;
            // Each colour table entry takes 4 bytes, of which only the first three are used; a
            // clrUsed of zero leaves palette null.
            if (clrUsed > 0)
            {
                palette = new int[clrUsed];
                for (int i = 0; i < clrUsed; ++i)
                {
                    int p = headerSize + 4 * i;
                    // The bytes are blue, green, red, so the first lands lowest: 0x10, 0x20, 0x30
                    // become 0x302010.
                    palette[i] = bmp[p] | (bmp[p + 1] << 8) | (bmp[p + 2] << 16);
                }
            }
            //
            // Read pixel data
            //
            Width = width;
            Height = height;
            Pixels = new int[Width * Height];
            for (int y = 0; y < Height; ++y)
            {
                int toffset = y * Width;
                // BMP rows run bottom-up, so output row y reads stored row Height - y - 1; with
                // Height 5, row 0 reads from offset + 4 * stride.
                int i = ((Height - y - 1) * stride) + offset;
                switch (depth)
                {
                    // Sub-byte depths take pixels from the high bits down. A new byte is loaded
                    // when shift has reached 0, starting at shift 8 - depth, and each further
                    // pixel lowers shift by depth. With depth 1, the byte 0b10100000 yields
                    // indices 1, 0, 1, 0, 0, 0, 0, 0.
                    case 1:
                        {
                            //
                            // 1 bits per pixel
                            //
                            int mask = (1 << depth) - 1;
                            byte temp = 0;
                            int shift = 0;
                            for (int x = 0; x < Width; ++x)
                            {
                                if (shift <= 0)
                                {
                                    temp = bmp[i++];
                                    shift = 8 - depth;
                                }
                                else
                                    shift -= depth;
                                Pixels[toffset++] = palette[(temp >> shift) & mask];
                            }
                        }
                        break;
                    // With depth 4 and byte 0xAB, the first pixel uses shift 4 and gets index 0xA,
                    // and the second uses shift 0 and gets 0xB. The third pixel loads the next
                    // byte; mask 0xF keeps one field.
                    case 2:
                    case 4:
                        {
                            //
                            // 2 or 4 bits per pixel
                            //
                            int mask = (1 << depth) - 1;
                            int shift = 0;
                            byte temp = 0;
                            for (int x = 0; x < Width; ++x)
                            {
                                if (shift <= 0)
                                {
                                    temp = bmp[i++];
                                    shift = 8 - depth;
                                }
                                else
                                    shift -= depth;
                                Pixels[toffset++] = palette[(temp >> shift) & mask];
                            }
                        }
                        break;
                    // Each byte is a direct index into palette.
                    case 8:
                        {
                            //
                            // 8 bits per pixel
                            //
                            for (int x = 0; x < Width; ++x)
                                Pixels[toffset++] = palette[bmp[i++]];
                        }
                        break;
                    case 16:
                        {
                            //
                            // 16 bits per pixel (5 bits per channel)
                            //
                            for (int x = 0; x < Width; ++x)
                            {
                                // Reads a little-endian 16-bit word; i advances twice, low byte
                                // first, because C# evaluates operands left to right.
                                int d = bmp[i++] | (bmp[i++] << 8);
                                int r = d & 0x1f;
                                // Each 5-bit field is stretched to 8 bits by copying its top three
                                // bits into the low end. So 31 becomes 248 | 7 = 255 and 16
                                // becomes 128 | 4 = 132, and the full range maps onto 0 to 255.
                                r = (r << 3) | (r >> 2);
                                int g = (d >> 5) & 0x1F;
                                g = (g << 3) | (g >> 2);
                                int b = (d >> 10) & 0x1F;
                                b = (b << 3) | (b >> 2);
                                // The field from bits 0 to 4 goes to bits 16 to 23 of the pixel,
                                // bits 5 to 9 go to 8 to 15, and bits 10 to 14 go to 0 to 7; bit
                                // 15 is not used.
                                Pixels[toffset++] = (r << 16) | (g << 8) | b;
                            }
                        }
                        break;
                    case 24:
                        {
                            //
                            // 24 bits per pixel (RGB)
                            //
                            for (int x = 0; x < Width; ++x)
                            {
                                // Three bytes per pixel, first byte lowest, give 0x00RRGGBB.
                                int d = bmp[i++];
                                d |= bmp[i++] << 8;
                                d |= bmp[i++] << 16;
                                Pixels[toffset++] = d;
                            }
                        }
                        break;
                    default:
                        // Any other depth, 32 included, returns false on the first row; Width,
                        // Height and a zero-filled Pixels have already replaced the old image by
                        // then.
                        return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Passes the six coefficients unchanged to AffineTransform. affineTransform below inverts
        /// its matrix before calling here, so the two methods take inverse coefficient sets for the
        /// same effect.
        /// </summary>
        public virtual void rAffineTransform(double a, double b, double c, double d, double e, double f,
        int bgColor, int ft, double blur)
        {
            TransformPixels(new AffineTransform(a, b, c, d, e, f), bgColor, ft, blur);
        }
        /// <summary>
        /// Overloads without ft or blur fill in ft 1 and blur 1.0, and, where it is missing,
        /// bgColor 0xFFFFFF. The other transform families below use the same defaults.
        /// </summary>
        public virtual void rAffineTransform(double a, double b, double c, double d, double e, double f,
        int bgColor, int ft)
        {
            rAffineTransform(a, b, c, d, e, f, bgColor, ft, 1.0);
        }
        public virtual void rAffineTransform(double a, double b, double c, double d, double e, double f,
        int bgColor)
        {
            rAffineTransform(a, b, c, d, e, f, bgColor, 1, 1.0);
        }
        public virtual void rAffineTransform(double a, double b, double c, double d, double e, double f)
        {
            rAffineTransform(a, b, c, d, e, f, 0xFFFFFF, 1, 1.0);
        }
        public virtual void affineTransform(double a, double b, double c, double d, double e, double f,
        int bgColor, int ft, double blur)
        {
            // Inverts the matrix [[a, b, c], [d, e, f]] with an implied bottom row 0, 0, 1.
            // Scaling by 2 (a = e = 2) gives det 4 and passes 0.5, 0, 0, 0, 0.5, 0; a shift of 10
            // in x (a = e = 1, c = 10) passes a third coefficient of -10. A zero determinant makes
            // the whole call do nothing.
            double det = a * e - b * d;
            if (det != 0)
                rAffineTransform(e / det, -b / det, (f * b - c * e) / det, -d / det, a / det,
                (c * d - f * a) / det, bgColor, ft, blur);
        }
        public virtual void affineTransform(double a, double b, double c, double d, double e, double f,
        int bgColor, int ft)
        {
            affineTransform(a, b, c, d, e, f, bgColor, ft, 1.0);
        }
        public virtual void affineTransform(double a, double b, double c, double d, double e, double f,
        int bgColor)
        {
            affineTransform(a, b, c, d, e, f, bgColor, 1, 1.0);
        }
        public virtual void affineTransform(double a, double b, double c, double d, double e, double f)
        {
            affineTransform(a, b, c, d, e, f, 0xFFFFFF, 1, 1.0);
        }
        public virtual void sphereTransform(int xDiameter, int yDiameter, int bgColor, int ft, double blur)
        {
            // The ellipse diameters are paired with the current Width and Height, so the image
            // size at call time shapes the mapping.
            TransformPixels(new EllipticalTransform(xDiameter, yDiameter, Width, Height), bgColor, ft, blur);
        }
        public virtual void sphereTransform(int xDiameter, int yDiameter, int bgColor, int ft)
        {
            sphereTransform(xDiameter, yDiameter, bgColor, ft, 1.0);
        }
        public virtual void sphereTransform(int xDiameter, int yDiameter, int bgColor)
        {
            sphereTransform(xDiameter, yDiameter, bgColor, 1, 1.0);
        }
        public virtual void sphereTransform(int xDiameter, int yDiameter)
        {
            sphereTransform(xDiameter, yDiameter, 0xFFFFFF, 1, 1.0);
        }
        public virtual void hCylinderTransform(int yDiameter, int bgColor, int ft, double blur)
        {
            // Only the vertical diameter and the current Height go to CircularTransform.
            TransformPixels(new CircularTransform(yDiameter, Height), bgColor, ft, blur);
        }
        public virtual void hCylinderTransform(int yDiameter, int bgColor, int ft)
        {
            hCylinderTransform(yDiameter, bgColor, ft, 1.0);
        }
        public virtual void hCylinderTransform(int yDiameter, int bgColor)
        {
            hCylinderTransform(yDiameter, bgColor, 1, 1.0);
        }
        public virtual void hCylinderTransform(int yDiameter)
        {
            hCylinderTransform(yDiameter, 0xFFFFFF, 1, 1.0);
        }
        public virtual void vCylinderTransform(int xDiameter, int bgColor, int ft, double blur)
        {
            // Only the horizontal diameter and the current Width go to TableTransform.
            TransformPixels(new TableTransform(xDiameter, Width), bgColor, ft, blur);
        }
        public virtual void vCylinderTransform(int xDiameter, int bgColor, int ft)
        {
            vCylinderTransform(xDiameter, bgColor, ft, 1.0);
        }
        public virtual void vCylinderTransform(int xDiameter, int bgColor)
        {
            vCylinderTransform(xDiameter, bgColor, 1, 1.0);
        }
        public virtual void vCylinderTransform(int xDiameter)
        {
            vCylinderTransform(xDiameter, 0xFFFFFF, 1, 1.0);
        }
        public virtual void vTriangleTransform(int tHeight, int bgColor, int ft, double blur)
        {
            // -1, which the parameterless overload passes, stands for the full image height.
            if (tHeight == -1)
                tHeight = Height;
            TransformPixels(new VerticalBarTransform(tHeight, Width, Height), bgColor, ft, blur);
        }
        public virtual void vTriangleTransform(int tHeight, int bgColor, int ft)
        {
            vTriangleTransform(tHeight, bgColor, ft, 1.0);
        }
        public virtual void vTriangleTransform(int tHeight, int bgColor)
        {
            vTriangleTransform(tHeight, bgColor, 1, 1.0);
        }
        public virtual void vTriangleTransform(int tHeight)
        {
            vTriangleTransform(tHeight, 0xFFFFFF, 1, 1.0);
        }
        public virtual void vTriangleTransform()
        {
            vTriangleTransform(-1, 0xFFFFFF, 1, 1.0);
        }
        public virtual void hTriangleTransform(int tWidth, int bgColor, int ft, double blur)
        {
            // -1, which the parameterless overload passes, stands for the full image width.
            if (tWidth == -1)
                tWidth = Width;
            TransformPixels(new HorizontalBarTransform(tWidth, Width, Height), bgColor, ft, blur);
        }
        public virtual void hTriangleTransform(int tWidth, int bgColor, int ft)
        {
            hTriangleTransform(tWidth, bgColor, ft, 1.0);
        }
        public virtual void hTriangleTransform(int tWidth, int bgColor)
        {
            hTriangleTransform(tWidth, bgColor, 1, 1.0);
        }
        public virtual void hTriangleTransform(int tWidth)
        {
            hTriangleTransform(tWidth, 0xFFFFFF, 1, 1.0);
        }
        public virtual void hTriangleTransform()
        {
            hTriangleTransform(-1, 0xFFFFFF, 1, 1.0);
        }
        public virtual void shearTransform(double xShear, double yShear, int bgColor, int ft, double blur)
        {
            // These coefficients are the inverse of [[1, xShear], [yShear, 1 + xShear * yShear]],
            // whose determinant is 1. So the call equals affineTransform(1, xShear, 0, yShear, 1 +
            // xShear * yShear, 0): x is sheared by y first, and y is then sheared by the new x.
            rAffineTransform(1 + xShear * yShear, -xShear, 0, -yShear, 1, 0, bgColor, ft, blur);
        }
        public virtual void shearTransform(double xShear, double yShear, int bgColor, int ft)
        {
            shearTransform(xShear, yShear, bgColor, ft, 1.0);
        }
        public virtual void shearTransform(double xShear, double yShear, int bgColor)
        {
            shearTransform(xShear, yShear, bgColor, 1, 1.0);
        }
        public virtual void shearTransform(double xShear, double yShear)
        {
            shearTransform(xShear, yShear, 0xFFFFFF, 1, 1.0);
        }
        public virtual void shearTransform(double xShear)
        {
            // The one-argument form shears along x only, with yShear 0.
            shearTransform(xShear, 0, 0xFFFFFF, 1, 1.0);
        }
        public virtual void waveTransform(int period, double amplitude, double direction,
        double startAngle, bool longitudinal, int bgColor, int ft, double blur)
        {
            // Builds one period of offsets, one entry per step, which OffsetTransform then
            // applies; a negative period makes these allocations throw.
            double[] xOffsets = new double[period];
            double[] yOffsets = new double[period];
            // direction is in degrees. At 0 a transverse wave moves pixels only along y (sine 0,
            // cosine 1); at 90 it moves them only along x.
            double xMultiplier = Math.Sin(NumericUtil.DegreesToRadians(direction));
            double yMultiplier = Math.Cos(NumericUtil.DegreesToRadians(direction));
            // Longitudinal waves swap the two factors, so at direction 0 the offsets run along x
            // instead.
            if (longitudinal)
            {
                double tmp = xMultiplier;
                xMultiplier = yMultiplier;
                yMultiplier = tmp;
            }
            for (int i = 0; i < period; ++i)
            {
                double ampOffset;
                // Longitudinal offsets follow a triangle wave that rises to amplitude at a quarter
                // period and falls to -amplitude at three quarters, ignoring startAngle. With
                // period 8 and amplitude 4 the table is 0, 2, 4, 2, 0, -2, -4, -2; the quarter
                // limits use integer division.
                if (longitudinal)
                {
                    if (i < period / 4)
                        ampOffset = 4.0 * i * amplitude / period;
                    else if (i < period * 3 / 4)
                        ampOffset = amplitude * (2.0 - 4.0 * i / period);
                    else
                        ampOffset = amplitude * (4.0 * i / period - 4.0);
                }
                else
                    ampOffset = amplitude * Math.Sin(NumericUtil.DegreesToRadians(startAngle + i * 360.0 / period));
                // Transverse offsets sample a sine from startAngle in steps of 360 / period
                // degrees; period 4, startAngle 0 and amplitude 2 give about 0, 2, 0, -2. Each
                // sample is then split into x and y parts by the direction factors.
                xOffsets[i] = xMultiplier * ampOffset;
                yOffsets[i] = yMultiplier * ampOffset;
            }
            TransformPixels(new OffsetTransform(xOffsets, yOffsets, longitudinal), bgColor, ft, blur);
        }
        public virtual void waveTransform(int period, double amplitude, double direction,
        double startAngle, bool longitudinal, int bgColor, int ft)
        {
            waveTransform(period, amplitude, direction, startAngle, longitudinal, bgColor, ft, 1.0);
        }
        public virtual void waveTransform(int period, double amplitude, double direction,
        double startAngle, bool longitudinal, int bgColor)
        {
            waveTransform(period, amplitude, direction, startAngle, longitudinal, bgColor, 1, 1.0);
        }
        public virtual void waveTransform(int period, double amplitude, double direction,
        double startAngle, bool longitudinal)
        {
            waveTransform(period, amplitude, direction, startAngle, longitudinal, 0xFFFFFF, 1, 1.0);
        }
        public virtual void waveTransform(int period, double amplitude, double direction,
        double startAngle)
        {
            waveTransform(period, amplitude, direction, startAngle, false, 0xFFFFFF, 1, 1.0);
        }
        public virtual void waveTransform(int period, double amplitude, double direction)
        {
            waveTransform(period, amplitude, direction, 0, false, 0xFFFFFF, 1, 1.0);
        }
        public virtual void waveTransform(int period, double amplitude)
        {
            waveTransform(period, amplitude, 0, 0, false, 0xFFFFFF, 1, 1.0);
        }
        public virtual bool outImage(string filename)
        {
            // Extension matching ignores case. A name ending in ".svgz" fails the ".svg" test, so
            // it reaches the compressed branch. Anything unrecognised, including a name with no
            // extension, is written as PNG.
            if (EndsWithIgnoreCase(filename, ".gif"))
                return outGIF(filename);
            else if (EndsWithIgnoreCase(filename, ".jpg") || EndsWithIgnoreCase(filename, ".jpeg"))
                return outJPG(filename);
            else if (EndsWithIgnoreCase(filename, ".png"))
                return outPNG(filename);
            else if (EndsWithIgnoreCase(filename, ".wbmp") || EndsWithIgnoreCase(filename, ".wmp"))
                return outWMP(filename);
            else if (EndsWithIgnoreCase(filename, ".bmp"))
                return outBMP(filename);
            else if (EndsWithIgnoreCase(filename, ".svg"))
                return outSVG(filename);
            else if (EndsWithIgnoreCase(filename, ".svgz"))
                return outSVG(filename, "compress");
            else
                //
                // Use PNG as default
                //
                return outPNG(filename);
        }
        /// <summary>
        /// FileMode.Create replaces any existing file, and any exception while opening or encoding
        /// is reported as false. Closing the BufferedStream first pushes its pending bytes into the
        /// file.
        /// </summary>
        public virtual bool outGIF(string filename)
        {
            try
            {
                Stream file = new FileStream(filename, FileMode.Create);
                Stream fileBuf = new BufferedStream(file);
                outGIF(fileBuf);
                fileBuf.Close();
                file.Close();
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }
        public virtual bool outPNG(string filename)
        {
            try
            {
                Stream file = new FileStream(filename, FileMode.Create);
                Stream fileBuf = new BufferedStream(file);
                outPNG(fileBuf);
                fileBuf.Close();
                file.Close();
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// quality is handed straight to the stream encoder; the filename-only overload uses 80.
        /// </summary>
        public virtual bool outJPG(string filename, int quality)
        {
            try
            {
                Stream file = new FileStream(filename, FileMode.Create);
                Stream fileBuf = new BufferedStream(file);
                outJPG(fileBuf, quality);
                fileBuf.Close();
                file.Close();
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }
        public virtual bool outJPG(string filename)
        {
            return outJPG(filename, 80);
        }
        public virtual bool outWMP(string filename)
        {
            try
            {
                Stream file = new FileStream(filename, FileMode.Create);
                Stream fileBuf = new BufferedStream(file);
                outWMP(fileBuf);
                fileBuf.Close();
                file.Close();
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }
        public virtual bool outBMP(string filename)
        {
            try
            {
                Stream file = new FileStream(filename, FileMode.Create);
                Stream fileBuf = new BufferedStream(file);
                outBMP(fileBuf);
                fileBuf.Close();
                file.Close();
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// SVG output goes to the FileStream with no BufferedStream in between. options, null by
        /// default and "compress" for .svgz, is passed to the stream overload unchanged.
        /// </summary>
        public virtual bool outSVG(string filename, string options)
        {
            try
            {
                Stream file = new FileStream(filename, FileMode.Create);
                outSVG(file, options);
                file.Close();
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }
        public virtual bool outSVG(string filename)
        {
            return outSVG(filename, null);
        }
        /// <summary>
        /// The 32768-byte capacity is only a starting size. MemoryStream.ToArray still returns the
        /// contents after Close, and null signals that encoding threw.
        /// </summary>
        public virtual byte[] outGIF()
        {
            try
            {
                MemoryStream memStream = new MemoryStream(32768);
                outGIF(memStream);
                memStream.Close();
                return memStream.ToArray();
            }
            catch (System.Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// The numbered variants here and below return the same result as their unnumbered
        /// counterparts.
        /// </summary>
        public virtual byte[] outGIF2()
        {
            return outGIF();
        }
        public virtual byte[] outPNG()
        {
            try
            {
                MemoryStream memStream = new MemoryStream(32768);
                outPNG(memStream);
                memStream.Close();
                return memStream.ToArray();
            }
            catch (System.Exception)
            {
                return null;
            }
        }
        public virtual byte[] outPNG2()
        {
            return outPNG();
        }
        public virtual byte[] outJPG(int quality)
        {
            try
            {
                MemoryStream memStream = new MemoryStream(32768);
                outJPG(memStream, quality);
                memStream.Close();
                return memStream.ToArray();
            }
            catch (System.Exception)
            {
                return null;
            }
        }
        public virtual byte[] outJPG()
        {
            return outJPG(80);
        }
        public virtual byte[] outJPG2(int quality)
        {
            return outJPG(quality);
        }
        public virtual byte[] outJPG2()
        {
            return outJPG();
        }
        public virtual byte[] outWMP()
        {
            try
            {
                MemoryStream memStream = new MemoryStream(32768);
                outWMP(memStream);
                memStream.Close();
                return memStream.ToArray();
            }
            catch (System.Exception)
            {
                return null;
            }
        }
        public virtual byte[] outWMP2()
        {
            return outWMP();
        }
        public virtual byte[] outBMP()
        {
            try
            {
                // The starting capacity scales with the pixel count: two bytes per pixel plus
                // 32768.
                MemoryStream memStream = new MemoryStream(Width * Height * 2 + 32768);
                outBMP(memStream);
                memStream.Close();
                return memStream.ToArray();
            }
            catch (System.Exception)
            {
                return null;
            }
        }
        public virtual byte[] outBMP2()
        {
            return outBMP();
        }
        public virtual byte[] outSVG2(string options)
        {
            try
            {
                MemoryStream memStream = new MemoryStream(65536);
                outSVG(memStream, options);
                memStream.Close();
                return memStream.ToArray();
            }
            catch (System.Exception)
            {
                return null;
            }
        }
        public virtual byte[] outSVG2()
        {
            return outSVG2(null);
        }
        /// <summary>
        /// Draws the watermark into Pixels first, so it is part of the result. The pixels are then
        /// written by BmpWriter into a stream presized with the same BMP formula as load, and
        /// decoded by System.Drawing.
        /// </summary>
        public virtual Bitmap outImage()
        {
            DrawWatermark();
            int bmpSize = ((Width * 3 + 3) / 4) * 4 * Height + 54;
            MemoryStream memStream = new MemoryStream(bmpSize);
            BmpWriter encoder = new BmpWriter(memStream);
            encoder.WriteRgbImage(Pixels, Width);
            // The decoded image is copied, so the Bitmap returned does not depend on the stream
            // (under Mono a large Bitmap read from a BMP stream is not drawn on screen).
            using (Bitmap decoded = new Bitmap(memStream))
                return new Bitmap(decoded);
        }
        public virtual void setPaletteMode(int p)
        {
            fontIndex = p;
        }
        public virtual void setDitherMethod(int m)
        {
            fontStyle = m;
        }
        /// <summary>
        /// -1 is kept as the marker for no transparent colour. Any other code is resolved now, so a
        /// later palette change does not alter the stored colour.
        /// </summary>
        public virtual void setTransparentColor(int c)
        {
            backgroundColor = ((c == -1) ? -1 : getARGBColor(c));
        }
        /// <summary>
        /// Reports no transparent colour both for -1 and for 0xFF000000, which is also what palette
        /// code 0xFFFF resolves to.
        /// </summary>
        private bool HasTransparentColor()
        {
            return (backgroundColor == -1) ? false : (backgroundColor != unchecked((int)0xFF000000));
        }
        public virtual void setAntiAliasText(int a)
        {
            antiAliasLevel = a;
        }
        /// <summary>
        /// Shape and text settings are stored separately. The shorter overloads use text level 2,
        /// and the parameterless one turns shape anti-aliasing on.
        /// </summary>
        public virtual void setAntiAlias(bool shapeAntiAlias, int textAntiAlias)
        {
            antiAlias2 = shapeAntiAlias;
            antiAliasLevel = textAntiAlias;
        }
        public virtual void setAntiAlias(bool shapeAntiAlias)
        {
            setAntiAlias(shapeAntiAlias, 2);
        }
        public virtual void setAntiAlias()
        {
            setAntiAlias(true, 2);
        }
        public virtual void setInterlace(bool i)
        {
            antiAlias = i;
        }
        /// <summary>
        /// offset is cut to 16 bits, so -1 becomes 0xFFFF and is ignored, like any offset of 0x8000
        /// or more. Colours that would pass 0x7FFF are dropped: offset 0x7FFE with five colours
        /// writes only two entries.
        /// </summary>
        public virtual void setColorTable(int[] colors, int offset)
        {
            offset &= 0xFFFF;
            if ((null == colors) || (0 >= colors.Length) || (0x8000 <= offset))
                return;
            int noOfColors = colors.Length;
            if (noOfColors + offset >= 0x8000)
                noOfColors = 0x8000 - offset;
            // When the table must grow, new slots are filled with 0xFF000000 and the first clipX
            // entries are copied across. clipX then rises to cover the written range but never
            // falls.
            if (pixelBuffer.Length < noOfColors + offset)
            {
                int[] newPalette = new int[noOfColors + offset];
                NumericUtil.FillInt(newPalette, unchecked((int)0xFF000000));
                System.Array.Copy(pixelBuffer, 0, newPalette, 0, clipX);
                pixelBuffer = newPalette;
            }
            for (int i = 0; i < noOfColors; ++i)
            {
                // Entries are resolved when stored, not when read; dynamic 0xFFFE codes pass
                // through getARGBColor unchanged.
                pixelBuffer[i + offset] = getARGBColor(colors[i]);
            }
            clipX = Math.Max(clipX, noOfColors + offset);
        }
        /// <summary>
        /// Single-entry form of setColorTable with the same offset rules; growth makes the table
        /// exactly offset + 1 long.
        /// </summary>
        internal void SetPaletteEntry(int color, int offset)
        {
            offset &= 0xFFFF;
            if (0x8000 <= offset)
                return;
            if (pixelBuffer.Length <= offset)
            {
                int[] newPalette = new int[1 + offset];
                NumericUtil.FillInt(newPalette, unchecked((int)0xFF000000));
                System.Array.Copy(pixelBuffer, 0, newPalette, 0, clipX);
                pixelBuffer = newPalette;
            }
            pixelBuffer[offset] = getARGBColor(color);
            clipX = Math.Max(clipX, 1 + offset);
        }
        /// <summary>
        /// Three kinds of code are told apart by their top bits. Codes matching DeferredFlag are
        /// deferred. Codes whose top 16 bits are not 0xFFFF are returned as they are, 0xFFFE
        /// dynamic codes included. The rest are 0xFFFF palette codes.
        /// </summary>
        public virtual int getARGBColor(int c)
        {
            if ((c & unchecked((int)0xFFF00000)) == DeferredFlag)
            {
                // The cache key is the unsigned value of the code, so the first use runs
                // Chart.DrawMetalGradient and later uses return the stored result.
                long lc = c & 0xFFFFFFFFL;
                object cached = resourceTable[lc];
                if (cached != null)
                    return (int)cached;
                //
                // Obtain the color and buffer it in the hash table
                //
                c = Chart.DrawMetalGradient(this, c);
                resourceTable[lc] = c;
                return c;
            }
            if ((c & unchecked((int)0xFFFF0000)) != unchecked((int)0xFFFF0000))
                return c;
            //
            // Obtain 16-bit color from palette
            //
            c = c & 0xFFFF;
            // For palette codes, 0x8000 to 0xFFFE return just the low 16 bits, so 0xFFFF8123 gives
            // 0x00008123; indices below clipX read the table.
            if (c == 0xFFFF) //Black
                return unchecked((int)0xFF000000);
            if ((c & 0x8000) != 0) //0x8000 - 0xFFFE
                return c; //Direct color
            if (c < clipX)
                return pixelBuffer[c];
            // With an empty table the index itself is returned. Past the end, indices wrap with
            // entries 0 to 7 held fixed and only 8 to clipX - 1 repeating. So with clipX 20, index
            // 25 reads entry (25 - 8) % 12 + 8 = 13; with clipX 6, index 10 reads entry 4.
            if (clipX == 0)
                return c;
            //
            // Repeat the mid range colors (8 - 127) if exceeding palette bounds
            //
            if (clipX > 8)
                return pixelBuffer[(c - 8) % (clipX - 8) + 8];
            else
                return pixelBuffer[c % clipX];
        }
        /// <summary>
        /// Follows chains: a resolved code of 0xFFFExxxx names a fill in layers, whose colorAt(x,
        /// y) may return yet another code. A slot at or beyond clipY gives 0xFF000000, and after 20
        /// rounds the last value is returned even if it is still a code.
        /// </summary>
        public virtual int getARGBColor(int c, int x, int y)
        {
            for (int i = 0; i < 20; ++i) //Max 20 levels
            {
                c = getARGBColor(c);
                if ((c & unchecked((int)0xFFFF0000)) != unchecked((int)0xFFFE0000))
                    return c;
                //
                // A pattern color - need to evaluate the color at that pixel.
                //
                int halfColorEntry = c & 0xFFFF;
                if (halfColorEntry >= clipY)
                    return unchecked((int)0xFF000000);
                c = layers[halfColorEntry].colorAt(x, y);
            }
            return c;
        }
        public virtual int getARGBColor2(int c, int x, int y)
        {
            return getARGBColor(c, x, y);
        }
        public virtual int halfColor(int c)
        {
            return adjustBrightness(c, 0.5);
        }
        /// <summary>
        /// brightness becomes a factor out of 1024, so 0.5 gives 512, and exactly 1.0 returns c
        /// untouched. Palette codes 0xFFFF0004 to 0xFFFF0007 skip resolution and always take the
        /// cached dynamic path.
        /// </summary>
        public virtual int adjustBrightness(int c, double brightness)
        {
            int b = (int)NumericUtil.RoundHalfUp(brightness * 1024);
            if (b == 1024)
                //
                // multiplying by 1024 and dividing by 1024 normally is lossless.
                //
                return c;
            int c0 = (int)((c >> 16) & 0xFFFF);
            int c1 = (int)(c & 0xFFFF);
            if ((c0 != 0xFFFF) || !NumericUtil.IsBetweenInt(4, c1, 7))
            {
                // Plain colours are adjusted at once by ArgbColorSource.ApplyOpacity. Dynamic
                // colours with a live slot continue to the cache below, and a slot at or beyond
                // clipY gives 0xFF000000.
                c = getARGBColor(c);
                if (c0 != 0xFFFE)
                    //
                    // Simple adjustment
                    //
                    return ArgbColorSource.ApplyOpacity(c, b);
                else if (c1 >= clipY)
                    //
                    // Overdrawn dynamic color
                    //
                    return unchecked((int)0xFF000000);
            }
            //
            // Fancy color adjustments - need to lookup the color in cache
            //
            long halfColor = 0x1000000000000000L | (long)b << 32 |
            (c & 0xFFFFFFFFL);
            // The key combines a marker bit, the factor and the unsigned code; for example, code
            // 0xFFFE0003 at factor 512 gives 0x10000200FFFE0003. Each colour and brightness pair
            // therefore creates one dynamic colour and reuses it afterwards.
            object cached = resourceTable[halfColor];
            if (cached != null)
                return (int)cached;
            //
            // Obtain the half color from a new dynamic color
            //
            int tmp = dynamicColor(new ArgbColorSource(this, c, b));
            if (recorder != null)
                recorder.AddOpacityFill(tmp, c, brightness);
            resourceTable[halfColor] = tmp;
            return tmp;
        }
        /// <summary>
        /// Tests the top byte of the resolved colour for zero; dynamic codes are not followed to a
        /// pixel colour.
        /// </summary>
        internal bool IsTransparent(int c)
        {
            return (getARGBColor(c) & unchecked((int)0xFF000000)) == 0;
        }
        /// <summary>
        /// Works on the raw code without resolving it. Only a top byte of 0xFF counts, with the
        /// exact value 0xFF000000 excluded, so 0xFFFFxxxx and 0xFFFExxxx codes also count.
        /// </summary>
        internal bool IsOpaque(int c)
        {
            if (c == unchecked((int)0xFF000000)) //Black in direct color
                return false;
            return ((c & unchecked((int)0xFF000000)) == unchecked((int)0xFF000000));
        }
        /// <summary>
        /// Appends the callback at slot clipY and encodes it as 0xFFFE0000 | index, so with clipY 2
        /// the result is 0xFFFE0002. When storage is full it doubles in size, keeping earlier slots
        /// and their codes valid.
        /// </summary>
        internal virtual int dynamicColor(IZoneColorCallback c)
        {
            if (clipY >= layers.Length)
            {
                //
                // Need to increase the size of layers
                //
                IZoneColorCallback[] tmp = new IZoneColorCallback[layers.Length * 2];
                System.Array.Copy(layers, 0, tmp, 0, layers.Length);
                for (int i = layers.Length; i < tmp.Length; ++i)
                    tmp[i] = null;
                layers = tmp;
            }
            layers[clipY++] = c;
            return unchecked((int)0xFFFE0000) | (clipY - 1);
        }
        internal virtual void freeColor(int c)
        {
            // Slots are released only in stack order. The code must be the most recently issued
            // one; otherwise the call has no effect and the slot stays in use.
            if (((c & 0xFFFF0000L) == 0xFFFE0000L) && ((c & 0xFFFF) == clipY - 1))
            {
                --clipY;
            }
        }
        /// <summary>
        /// 0xFFFF0007 is passed on as a palette code rather than resolved. Other colours are
        /// resolved before the pattern is built, so later palette changes do not affect this fill.
        /// </summary>
        public virtual int dashLineColor(int color, int dashPattern)
        {
            //
            // A dash line color is composed by drawing on a dedicated dash line color surface, and
            // draw it repeatedly with dashgaps as a Mask.
            //
            if (color != unchecked((int)0xFFFF0007))
                color = getARGBColor(color);
            int tmp = dynamicColor(new PatternFill(color, dashPattern));
            if (recorder != null)
                recorder.AddColorFill(tmp, color, dashPattern);
            return tmp;
        }
        public virtual int dashLineColor(int color)
        {
            return dashLineColor(color, 0x0505); //5 on 5 off
        }
        public virtual int patternColor(int[] c, int h, int startX, int startY)
        {
            // c is read as a tile of h rows, with width c.Length / h: six colours with h 2 give a
            // 3 × 2 tile. When h exceeds the count, the tile becomes one column with a row per
            // colour, so three colours with h 5 become 1 × 3. An empty array or a non-positive h
            // gives 0xFF000000.
            if ((c == null) || (c.Length <= 0) || (h <= 0))
                return unchecked((int)0xFF000000);
            int w = c.Length / h;
            if (w <= 0)
            {
                w = 1;
                h = c.Length;
            }
            c = ConvertColors(c);
            int ret = dynamicColor(new TiledPixelFill(c, w, h, startX, startY));
            if (recorder != null)
                recorder.AddImageFill(ret, c, w, h, startX, startY);
            return ret;
        }
        /// <summary>
        /// Same tile setup as patternColor but without the recorder call, so patternColor(string)
        /// can record the filename instead of the pixel array.
        /// </summary>
        private int CreatePatternColor(int[] c, int h, int startX, int startY)
        {
            if ((c == null) || (c.Length <= 0) || (h <= 0))
                return unchecked((int)0xFF000000);
            int w = c.Length / h;
            if (w <= 0)
            {
                w = 1;
                h = c.Length;
            }
            c = ConvertColors(c);
            int ret = dynamicColor(new TiledPixelFill(c, w, h, startX, startY));
            return ret;
        }
        public virtual int patternColor(int[] c, int h, int startX)
        {
            return patternColor(c, h, startX, 0);
        }
        public virtual int patternColor(int[] c, int h)
        {
            return patternColor(c, h, 0, 0);
        }
        public virtual int patternColor(string filename, int startX, int startY)
        {
            // The file is loaded into a temporary 1 × 1 sub-area whose Pixels are row-major.
            // Passing its Height therefore makes the tile width equal to the loaded image width. A
            // failed load returns 0xFF000000 and records nothing.
            DrawArea tmpImage = CreateSubArea(1, 1);
            if (tmpImage.load(filename))
            {
                int ret = CreatePatternColor(tmpImage.Pixels, tmpImage.Height, startX, startY);
                if (recorder != null)
                    recorder.AddImageFill(ret, filename, startX, startY);
                return ret;
            }
            else
                return unchecked((int)0xFF000000);
        }
        public virtual int patternColor(string filename)
        {
            return patternColor(filename, 0, 0);
        }
        public virtual int patternColor2(string filename, int startX, int startY)
        {
            return patternColor(filename, startX, startY);
        }
        public virtual int patternColor2(string filename)
        {
            return patternColor(filename);
        }
        private int CreateGradientColor(int[] c, double angle, double scale,
        int startX, int startY, bool periodic)
        {
            // Fewer than four entries gives 0xFF000000, and a non-positive scale falls back to
            // 1.0.
            if ((c == null) || (c.Length < 4))
                return unchecked((int)0xFF000000);
            if (scale <= 0)
                scale = 1.0;
            c = ConvertColors(c);
            int ret = dynamicColor(new LinearGradientColor(c, angle, scale, startX, startY, periodic));
            if (recorder != null)
                recorder.AddAngleGradient(ret, c, angle, scale, startX, startY, periodic);
            return ret;
        }
        public virtual int gradientColor(int[] c, double angle, double scale, int startX, int startY)
        {
            // The array form of gradientColor always builds a periodic gradient. The shorter
            // overloads default to angle 90, scale 1.0 and origin 0, 0.
            return CreateGradientColor(c, angle, scale, startX, startY, true);
        }
        public virtual int gradientColor(int[] c, double angle, double scale)
        {
            return gradientColor(c, angle, scale, 0, 0);
        }
        public virtual int gradientColor(int[] c, double angle)
        {
            return gradientColor(c, angle, 1.0, 0, 0);
        }
        public virtual int gradientColor(int[] c)
        {
            return gradientColor(c, 90, 1.0, 0, 0);
        }
        public virtual int gradientColor2(int[] c, double angle, double scale,
        int startX, int startY)
        {
            return gradientColor(c, angle, scale, startX, startY);
        }
        public virtual int gradientColor2(int[] c, double angle, double scale)
        {
            return gradientColor(c, angle, scale);
        }
        public virtual int gradientColor2(int[] c, double angle)
        {
            return gradientColor(c, angle);
        }
        public virtual int gradientColor2(int[] c)
        {
            return gradientColor(c);
        }
        public virtual int gradientColor(int startX, int startY, int endX, int endY,
        int startColor, int endColor)
        {
            // Both end colours are resolved now, so the fill keeps the palette values of this
            // moment. This two-point form is periodic, unlike the default of linearGradientColor.
            startColor = getARGBColor(startColor);
            endColor = getARGBColor(endColor);
            int ret = dynamicColor(new LinearGradientColor((int)startX, (int)startY,
            (int)endX, (int)endY, (int)startColor, (int)endColor, true));
            if (recorder != null)
                recorder.AddLinearFill(ret, startX, startY, endX, endY, startColor, endColor);
            return ret;
        }
        private int CreateGradientTile(int[] c, double startX, double startY, double r)
        {
            // Fewer than four entries gives 0xFF000000, and a non-positive startY falls back to
            // 1.0.
            if ((c == null) || (c.Length < 4))
                return unchecked((int)0xFF000000);
            if (startY <= 0)
                startY = 1.0;
            c = ConvertColors(c);
            int ret = dynamicColor(new RotatedGradientColor(this, c, startX, startY, r));
            if (recorder != null)
                recorder.AddRotatedGradient(ret, c, startX, startY, r);
            return ret;
        }
        /// <summary>
        /// Same construction as the two-point gradientColor, except that the caller chooses
        /// periodic; the six-argument overload passes false.
        /// </summary>
        public virtual int linearGradientColor(int startX, int startY, int endX, int endY,
        int startColor, int endColor, bool periodic)
        {
            startColor = getARGBColor(startColor);
            endColor = getARGBColor(endColor);
            int ret = dynamicColor(new LinearGradientColor((int)startX, (int)startY,
            (int)endX, (int)endY, (int)startColor, (int)endColor, periodic));
            if (recorder != null)
                recorder.AddLinearFill(ret, startX, startY, endX, endY, startColor, endColor, periodic);
            return ret;
        }
        public virtual int linearGradientColor(int startX, int startY, int endX, int endY,
        int startColor, int endColor)
        {
            return linearGradientColor(startX, startY, endX, endY, startColor, endColor, false);
        }
        public virtual int linearGradientColor(int startX, int startY, int endX, int endY,
        int[] c, bool periodic)
        {
            // The colour-array form needs at least four entries and, unlike the two-point form,
            // records the whole converted array.
            if ((c == null) || (c.Length < 4))
                return unchecked((int)0xFF000000);
            c = ConvertColors(c);
            int ret = dynamicColor(new LinearGradientColor(startX, startY,
            endX, endY, c, periodic));
            if (recorder != null)
                recorder.AddGradientFill(ret, startX, startY, endX, endY, c, periodic);
            return ret;
        }
    }
}
