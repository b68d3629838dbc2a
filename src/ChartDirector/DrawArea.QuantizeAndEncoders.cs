/*
 * Rasterizes antialiased bands between two sampled curves, runs flood and color-replacement fills,
 * resamples or clears parts of the pixel buffer, and writes that buffer as GIF, PNG, JPEG, BMP, a
 * packed one-bit bitmap or SVG. Helpers also locate resource files. DrawLineSegments walks the two
 * curves point by point, builds an edge sample for each curve and passes each line to
 * DrawEdgeSpans, which blends the partial pixels at both edges and fills the solid middle. The
 * palette encoders share BuildImageData, which first tries an exact palette and otherwise
 * quantizes, either with an octree or with a fixed palette, using one of three dithering modes
 * that fontStyle selects. outGIF, outPNG, outWMP, outBMP and outSVG draw the watermark before
 * encoding.
 */
using System;
namespace ChartDirector
{
    public partial class DrawArea
    {
        /// <summary>
        /// Fills one row, or one column when vertical is true, between a lower edge first and an
        /// upper edge second. It blends partial coverage at each edge and draws the interior as a
        /// solid run. Coverage is 0.5 at an edge's Position and changes by Weight per pixel, so a
        /// Weight below 1 widens the ramp. Worked example with offset 0, both weights 1,
        /// first.Position 10.2 and second.Position 14.7: pixel 10 gets 0.3, pixel 15 gets 0.2, and
        /// pixels 11 to 14 are drawn solid.
        /// </summary>
        private void DrawEdgeSpans(int line, DrawArea.Geometry.EdgeSample first, DrawArea.Geometry.EdgeSample second, int color, bool offsetHalf, bool vertical)
        {
            double firstWeight = first.Weight;
            double secondWeight = second.Weight;
            double halfOffset;
            // When offsetHalf is set, the first edge moves half a pixel up and the second half a
            // pixel down, which narrows the band by one pixel in total.
            if (! offsetHalf)
                halfOffset = 0;
            else
                halfOffset = 0.5;
            double offset = halfOffset;
            // startEdge is where full coverage begins: half a pixel along the edge normal (0.5 /
            // weight) past Position, held to the edge's Left..Right sample range so that a steep
            // edge stays within its neighbours' values.
            double startEdge = ChartDirector.Internal.NumericUtil.ClampDouble(first.Left, first.Position + 0.5 / firstWeight, 
                first.Right + offset) + offset;
            double endEdge = ChartDirector.Internal.NumericUtil.ClampDouble(second.Left - offset, second.Position - 0.5 / secondWeight, 
                second.Right) - offset;
            // minPos and maxPos limit the partial-coverage loops to the clip window and to the
            // outermost sample values of the two edges.
            int minPos = Math.Max(clipLeft, (int) (Math.Ceiling(first.Left)));
            int maxPos = Math.Min(clipRight, (int) (Math.Floor(second.Right)));
            int solidStart = (int) (Math.Floor(startEdge));
            int solidEnd = (int) (Math.Ceiling(endEdge));
            // When the edges overlap so that no solid pixel lies between them, solidEnd is forced
            // one past solidStart. The two loops then start on adjacent pixels instead of both
            // starting on the same one.
            if (solidStart >= solidEnd)
                solidEnd = solidStart + 1;
            int pos = Math.Min(clipRight, solidStart);
            // The first loop walks downward from solidStart. Subtracting the positive part of
            // secondCover removes the share lying beyond the upper edge, which matters when the
            // band is narrower than a pixel.
            double firstCover = 0.5 + (pos - first.Position - offset) * firstWeight;
            double secondCover = 0.5 + (pos - second.Position + offset) * secondWeight;
            while (firstCover > 0.0 && pos >= minPos)
            {
                if (vertical)
                    DrawPixelWithCoverage(line, pos--, color, firstCover - Math.Max(0.0, secondCover));
                else
                    DrawPixelWithCoverage(pos--, line, color, firstCover - Math.Max(0.0, secondCover));
                // Each step moves one pixel, so each coverage value falls by its own edge's
                // weight.
                firstCover = firstCover - firstWeight;
                secondCover = secondCover - secondWeight;
            }
            pos = Math.Max(clipLeft, solidEnd);
            // The second loop mirrors the first: it walks upward from solidEnd, with both
            // coverages measured from the opposite side.
            firstCover = 0.5 + (first.Position + offset - pos) * firstWeight;
            secondCover = 0.5 + (second.Position - offset - pos) * secondWeight;
            while (secondCover > 0.0 && pos <= maxPos)
            {
                if (vertical)
                    DrawPixelWithCoverage(line, pos++, color, secondCover - Math.Max(0.0, firstCover));
                else
                    DrawPixelWithCoverage(pos++, line, color, secondCover - Math.Max(0.0, firstCover));
                firstCover = firstCover - firstWeight;
                secondCover = secondCover - secondWeight;
            }
            // The pixels at solidStart and solidEnd belong to the partial-coverage loops, so the
            // solid run covers only the pixels strictly between them. When the edges are adjacent,
            // this run is empty and is skipped.
            solidStart = solidStart + 1;
            solidEnd = solidEnd - 1;
            if (solidStart <= solidEnd)
            {
                if (vertical)
                    vline(solidStart, solidEnd, line, color);
                else
                    hline(solidStart, solidEnd, line, color);
            }
        }

        /// <summary>
        /// Rasterizes the band between two curves sampled at pointCount consecutive indices,
        /// drawing one line of pixels per index at i + indexOffset. It uses the rising colors where
        /// the second curve is at or above the first and the falling colors otherwise. Each point
        /// needs its previous and next values to estimate edge slope and extent, so the loop keeps
        /// a one-point look-ahead. An attached recorder receives the same band call before any
        /// pixels are drawn.
        /// </summary>
        internal void DrawLineSegments(bool horizontal, LineObj firstLine, LineObj secondLine, int risingColor, int fallingColor, int risingGapColor, int fallingGapColor, int indexOffset, int valueOffset, int pointCount, 
            int plotExtent)
        {
            if (pointCount < 1)
                return;
            if (recorder != null)
                recorder.DrawSplineBand(horizontal, firstLine, secondLine, risingColor, fallingColor, risingGapColor, fallingGapColor, indexOffset, valueOffset, pointCount, plotExtent);
                
            // 1.7e+308 is the missing-value marker also understood by MinSample, MaxSample and the
            // slope helpers, which replace it with the current value.
            double value1 = 1.7e+308;
            double value2 = 1.7e+308;
            bool isGap = false;
            double nextValue1 = firstLine.getY(0);
            double nextValue2 = secondLine.getY(0);
            // The gap flag is read right after getY for the same index and is true when either
            // line reports a gap.
            bool nextIsGap = firstLine.isGap || secondLine.isGap;
            DrawArea.Geometry.EdgeSample edge1 = new DrawArea.Geometry.EdgeSample(0.0, 0.0, 0.0, 0.0);
            DrawArea.Geometry.EdgeSample edge2 = new DrawArea.Geometry.EdgeSample(0.0, 0.0, 0.0, 0.0);
            // Index 0 has no previous point, so its previous values are missing.
            for (int i = 0; i < pointCount; ++i)
            {
                double prevValue1 = value1;
                double prevValue2 = value2;
                value1 = nextValue1;
                value2 = nextValue2;
                isGap = nextIsGap;
                // The last point has no next point, so its next values get the missing marker.
                if (i == pointCount - 1)
                {
                    nextValue1 = 1.7e+308;
                    nextValue2 = 1.7e+308;
                    nextIsGap = false;
                }
                else
                {
                    nextValue1 = firstLine.getY(i + 1);
                    nextValue2 = secondLine.getY(i + 1);
                    nextIsGap = firstLine.isGap || secondLine.isGap;
                }

                // A point is drawn only when both curves have a value there.
                if (value1 != 1.7e+308 && value2 != 1.7e+308)
                {
                    int color;
                    if (value2 >= value1)
                        color = isGap ? risingGapColor : risingColor;
                    else
                        color = isGap ? fallingGapColor : fallingColor;
                    // No pixels are drawn for this point when the chosen color is -16777216.
                    if (color != -16777216)
                    {
                        double slope1;
                        double slope2;
                        // The lower curve's slope comes from SlopeOffsetUp and the upper curve's
                        // from SlopeOffsetDown. A lower value at or above both of its neighbours,
                        // or an upper value at or below both, gets slope 0.
                        if (value1 <= value2)
                        {
                            slope1 = SlopeOffsetUp(prevValue1, value1, nextValue1);
                            slope2 = SlopeOffsetDown(prevValue2, value2, nextValue2);
                        }
                        else
                        {
                            slope1 = SlopeOffsetDown(prevValue1, value1, nextValue1);
                            slope2 = SlopeOffsetUp(prevValue2, value2, nextValue2);
                        }
                        
                        // A value outside 1..plotExtent-1 is pulled into 0.5..plotExtent-0.5 and
                        // its slope is set to 0, so an off-plot edge becomes a flat edge half a
                        // pixel inside the plot. The clamped value also becomes the next point's
                        // previous value. Example with plotExtent 200: a value of 250 becomes
                        // 199.5.
                        if (! ChartDirector.Internal.NumericUtil.IsBetweenDouble(1, value1, plotExtent - 1))
                        {
                            value1 = ChartDirector.Internal.NumericUtil.ClampDouble(0.5, value1, plotExtent - 0.5);
                            slope1 = 0;
                        }
                        if (! ChartDirector.Internal.NumericUtil.IsBetweenDouble(1, value2, plotExtent - 1))
                        {
                            value2 = ChartDirector.Internal.NumericUtil.ClampDouble(0.5, value2, plotExtent - 0.5);
                            slope2 = 0;
                        }
                        // Equal values leave an empty band, so nothing is drawn.
                        if (value2 != value1)
                        {
                            edge1.Position = value1 + valueOffset;
                            // Weight is 1/sqrt(1+slope^2), the cosine of the edge angle. Slope 0
                            // gives 1 and slope 1 gives about 0.707, which widens the antialiasing
                            // ramp for steeper edges.
                            edge1.Weight = 1 / Math.Sqrt(1 + slope1 * slope1);
                            // Left and Right span the values of this point and its neighbours,
                            // which limits how far the edge's partial pixels may reach.
                            edge1.Left = MinSample(prevValue1, value1, nextValue1) + valueOffset;
                            edge1.Right = MaxSample(prevValue1, value1, nextValue1) + valueOffset;
                            edge2.Position = value2 + valueOffset;
                            edge2.Weight = 1 / Math.Sqrt(1 + slope2 * slope2);
                            edge2.Left = MinSample(prevValue2, value2, nextValue2) + valueOffset;
                            edge2.Right = MaxSample(prevValue2, value2, nextValue2) + valueOffset;
                            // DrawEdgeSpans expects its first edge to be the lower one, so the
                            // edges are swapped when the first curve lies above the second. Lines
                            // run vertically when horizontal is false.
                            if (value1 < value2)
                                this.DrawEdgeSpans(i + indexOffset, edge1, edge2, color, false, ! horizontal);
                            else
                                this.DrawEdgeSpans(i + indexOffset, edge2, edge1, color, false, ! horizontal);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the smallest of the three values after replacing a missing neighbour with the
        /// current value; for example, (1.7e+308, 5, 3) gives 3.
        /// </summary>
        private static double MinSample(double previous, double current, double next)
        {
            if (previous == 1.7e+308)
                previous = current;
            if (next == 1.7e+308)
                next = current;
            return Math.Min(previous, Math.Min(current, next));
        }

        /// <summary>
        /// Returns the largest of the three values with the same substitution; for example, (2, 5,
        /// 1.7e+308) gives 5.
        /// </summary>
        private static double MaxSample(double previous, double current, double next)
        {
            if (previous == 1.7e+308)
                previous = current;
            if (next == 1.7e+308)
                next = current;
            return Math.Max(previous, Math.Max(current, next));
        }

        /// <summary>
        /// Returns 0 when current is at or above both neighbours. Otherwise it returns current -
        /// previous when previous &lt;= next, else next - current. Examples: (2, 5, 9) gives 3, and
        /// (9, 5, 2) gives -3. DrawLineSegments uses only the square, so the sign does not change
        /// the weight.
        /// </summary>
        private static double SlopeOffsetUp(double previous, double current, double next)
        {
            if (previous == 1.7e+308)
                previous = current;
            if (next == 1.7e+308)
                next = current;
            if (current >= previous && current >= next)
                return 0;
            else if (previous <= next)
                return current - previous;
            else
                return next - current;
        }

        /// <summary>
        /// Mirrors SlopeOffsetUp: it returns 0 when current is at or below both neighbours, current
        /// - previous when previous &gt;= next, else next - current. Example: (2, 5, 9) gives 9 - 5
        /// = 4.
        /// </summary>
        private static double SlopeOffsetDown(double previous, double current, double next)
        {
            if (previous == 1.7e+308)
                previous = current;
            if (next == 1.7e+308)
                next = current;
            if (current <= previous && current <= next)
                return 0;
            else if (previous >= next)
                return current - previous;
            else
                return next - current;
        }

        /// <summary>
        /// Builds a palette image of at most 256 entries. An exact mapping is used when the picture
        /// has no more than 256 distinct colors. Otherwise it returns null when forceIndexed is
        /// false and no transparent color is set, letting the caller write true color, and
        /// quantizes in every other case. The Stride field carries the transparent palette index,
        /// or -1 when there is none.
        /// </summary>
        private DrawArea.PixelBuffer BuildImageData(bool forceIndexed)
        {
            DrawArea.PixelBuffer buffer = new DrawArea.PixelBuffer();
            buffer.Palette = new int[256];
            buffer.Pixels = new byte[Width * Height];
            buffer.PaletteCount = this.MapPixelsToPalette(buffer.Palette, buffer.Pixels);
            if (buffer.PaletteCount <= 256)
            {
                // The exact mapping mapped the background before any pixel, and index 0 is
                // recorded as its transparent entry.
                buffer.Stride = (! HasTransparentColor() ? -1 : 0);
                return buffer;
            }
            else if (!forceIndexed && !HasTransparentColor())
                return null;
            // fontStyle 0 builds an adaptive octree palette from the image's own colors, and
            // QuantizeWithPalette then takes its default nearest-color branch. Any other value
            // uses the fixed default palette, dithered as fontStyle selects.
            if (fontStyle == 0)
            {
                ChartDirector.Internal.OctreeQuantizer quantizer;
                if (! HasTransparentColor())
                {
                    quantizer = new ChartDirector.Internal.OctreeQuantizer(256, 0);
                    for (int i = 0; i < Width * Height; ++i)
                        quantizer.AddColor(Pixels[i]);
                    buffer.Stride = - 1;
                    buffer.PaletteCount = this.QuantizeWithPalette(quantizer, buffer.Palette, buffer.Pixels, buffer.Stride);
                    return buffer;
                }
                else
                {
                    // Pixels whose low 24 bits match the background are kept out of the octree, so
                    // they use no palette slot; index 0 is kept as their transparent entry.
                    int transparentKey = backgroundColor & 16777215;
                    quantizer = new ChartDirector.Internal.OctreeQuantizer(255, 1);
                    for (int i = 0; i < Width * Height; ++i)
                    {
                        int color = Pixels[i] & 16777215;
                        if (color != transparentKey)
                            quantizer.AddColor(color);
                    }

                    buffer.Stride = 0;
                    buffer.PaletteCount = this.QuantizeWithPalette(quantizer, buffer.Palette, buffer.Pixels, buffer.Stride);
                    return buffer;
                }

            }
            else
            {
                DrawArea.DefaultPalette palette = new DrawArea.DefaultPalette();
                // With the default palette, the transparent entry goes at index 216.
                buffer.Stride = (! HasTransparentColor() ? - 1 : 216);
                buffer.PaletteCount = this.QuantizeWithPalette(palette, buffer.Palette, buffer.Pixels, buffer.Stride);
                return buffer;
            }
        }

        /// <summary>
        /// Copies the palette's colors into colors and writes the background into the transparent
        /// slot when transparentIndex is within 0..255. It then fills indices with the mode
        /// fontStyle selects (1 ordered, 2 error diffusion, anything else nearest color) and
        /// returns the number of used entries. Example: a 216-entry palette with transparent index
        /// 216 returns 217.
        /// </summary>
        private int QuantizeWithPalette(DrawArea.IPaletteSource palette, int[] colors, byte[] indices, int transparentIndex)
        {
            int[] sourceColors = palette.Colors();
            int count = palette.Count();
            Array.Copy(sourceColors, 0, colors, 0, count);
            // This copy must come before dithering, because QuantizeFloydSteinberg reads the
            // chosen entries back from colors to compute its error.
            if (ChartDirector.Internal.NumericUtil.IsBetweenInt(0, transparentIndex, 255))
            {
                colors[transparentIndex] = backgroundColor;
                count = Math.Max(count, transparentIndex + 1);
            }

            switch (fontStyle)
            {
                case 1:
                    this.QuantizeOrdered(palette, colors, indices, transparentIndex);
                    break;
                case 2:
                    this.QuantizeFloydSteinberg(palette, colors, indices, transparentIndex);
                    break;
                default:
                    this.QuantizeNearest(palette, colors, indices, transparentIndex);
                    break;
            }

            return count;
        }

        /// <summary>
        /// Assigns each pixel a palette index through ColorMapper and returns the number of
        /// distinct colors. It returns 257 as soon as any index reaches 256; indices is then only
        /// partly filled, and BuildImageData quantizes instead.
        /// </summary>
        private int MapPixelsToPalette(int[] palette, byte[] indices)
        {
            DrawArea.ColorMapper mapper = new DrawArea.ColorMapper(palette);
            // The background is mapped before any pixel, so it has an entry even when no pixel
            // uses it.
            if (HasTransparentColor())
                mapper.Map(backgroundColor);
            for (int i = 0; i < Width * Height; ++i)
            {
                int index = mapper.Map(Pixels[i]);
                if (index >= 256)
                    return 257;
                indices[i] = (byte)index;
            }

            return mapper.GetCount();
        }

        /// <summary>
        /// Maps each pixel straight to its palette index without dithering. Pixels whose low 24
        /// bits match the background get transparentIndex.
        /// </summary>
        private void QuantizeNearest(DrawArea.IPaletteSource palette, int[] colors, byte[] indices, int transparentIndex)
        {
            // Without a transparent index, the key is -16777216. That negative number can never
            // equal a color masked to 24 bits, so no pixel counts as transparent.
            int transparentKey = ! ChartDirector.Internal.NumericUtil.IsBetweenInt(0, transparentIndex, 255) ? -16777216 : backgroundColor & 16777215;
            for (int i = 0; i < Width * Height; ++i)
            {
                int color = Pixels[i];
                if ((color & 16777215) == transparentKey)
                    indices[i] = (byte)transparentIndex;
                else
                    indices[i] = (byte)palette.IndexOf(color);
            }

        }

        /// <summary>
        /// Ordered dithering: one offset from a 4x4 matrix, picked by row and column modulo 4, is
        /// added equally to red, green and blue before the palette lookup. Neighbouring pixels of
        /// one flat color can therefore land on different entries.
        /// </summary>
        private void QuantizeOrdered(DrawArea.IPaletteSource palette, int[] colors, byte[] indices, int transparentIndex)
        {
            int transparentKey = ! ChartDirector.Internal.NumericUtil.IsBetweenInt(0, transparentIndex, 255) ? -16777216 : backgroundColor & 16777215;
            int[][] ditherMatrix = new int [4][]{new int []{15, - 1, 11, - 5}, new int []{- 8, 7, - 13, 3}, new int []{9, 
                - 7, 13, - 3}, new int []{- 15, 1, - 11, 5}};
            // Scaling by 51/32 with truncating integer division widens the matrix's ±15 range to
            // about ±23; for example, 15 becomes 765/32 = 23 and -5 becomes -255/32 = -7.
            int strength = 51;
            int row;
            int col;
            for (row = 0; row < 4; ++row)
            {
                for (col = 0; col < 4; ++col)
                    ditherMatrix[row][col] = ditherMatrix[row][col] * strength / 32;
            }

            for (row = 0; row < Height; ++row)
            {
                int rowStart = row * Width;
                int[] offsets = ditherMatrix[row % ditherMatrix.Length];
                for (col = 0; col < Width; ++col)
                {
                    int index = rowStart + col;
                    int color = Pixels[index] & 16777215;
                    if (color == transparentKey)
                        indices[index] = (byte)transparentIndex;
                    else
                    {
                        int red = color >> 16;
                        int green = color >> 8 & 255;
                        int blue = color & 255;
                        int offset = offsets[col % offsets.Length];
                        red = red + offset;
                        green = green + offset;
                        blue = blue + offset;
                        // Clamping keeps each channel in 0..255 after the offset; for example, red
                        // 250 plus 23 becomes 255.
                        if (red < 0)
                            red = 0;
                        else if (red > 255)
                            red = 255;
                        if (green < 0)
                            green = 0;
                        else if (green > 255)
                            green = 255;
                        if (blue < 0)
                            blue = 0;
                        else if (blue > 255)
                            blue = 255;
                        indices[index] = (byte)palette.IndexOf(red, green, blue);
                    }
                }
            }
        }

        /// <summary>
        /// Error-diffusion dithering in the Floyd–Steinberg pattern. Each pixel's quantization
        /// error is spread 7/16 to the right neighbour in the same row, and 3/16, 5/16 and 1/16 to
        /// the lower-left, lower and lower-right neighbours. Adding 8 before the shift by 4 rounds
        /// each share.
        /// </summary>
        private void QuantizeFloydSteinberg(DrawArea.IPaletteSource palette, int[] colors, byte[] indices, int transparentIndex)
        {
            int transparentKey = ! ChartDirector.Internal.NumericUtil.IsBetweenInt(0, transparentIndex, 255) ? -16777216 : backgroundColor & 16777215;
            // The err arrays hold the error carried into the current row; the next arrays collect
            // error for the row below. The two sets are swapped at the start of each row.
            int[] errRed = new int [Width];
            int[] errGreen = new int [Width];
            int[] errBlue = new int [Width];
            int[] nextRed = new int [Width];
            int[] nextGreen = new int [Width];
            int[] nextBlue = new int [Width];
            ChartDirector.Internal.NumericUtil.FillInt(nextRed, 0);
            ChartDirector.Internal.NumericUtil.FillInt(nextGreen, 0);
            ChartDirector.Internal.NumericUtil.FillInt(nextBlue, 0);
            for (int row = 0; row < Height; ++row)
            {
                int[] swap = errRed;
                errRed = nextRed;
                nextRed = swap;
                swap = errGreen;
                errGreen = nextGreen;
                nextGreen = swap;
                swap = errBlue;
                errBlue = nextBlue;
                nextBlue = swap;
                // After the swap, the former current-row arrays are cleared and reused to collect
                // the following row's error.
                ChartDirector.Internal.NumericUtil.FillInt(nextRed, 0);
                ChartDirector.Internal.NumericUtil.FillInt(nextGreen, 0);
                ChartDirector.Internal.NumericUtil.FillInt(nextBlue, 0);
                int rowStart = row * Width;
                for (int col = 0; col < Width; ++col)
                {
                    int index = rowStart + col;
                    int color = Pixels[index] & 16777215;
                    if (color == transparentKey)
                        indices[index] = (byte)transparentIndex;
                    else
                    {
                        int red = color >> 16;
                        int green = color >> 8 & 255;
                        int blue = color & 255;
                        red = red + errRed[col];
                        green = green + errGreen[col];
                        blue = blue + errBlue[col];
                        if (red < 0)
                            red = 0;
                        else if (red > 255)
                            red = 255;
                        if (green < 0)
                            green = 0;
                        else if (green > 255)
                            green = 255;
                        if (blue < 0)
                            blue = 0;
                        else if (blue > 255)
                            blue = 255;
                        indices[index] = (byte)palette.IndexOf(red, green, blue);
                        // The error is measured against the color actually stored at the chosen
                        // index, including a background written into the transparent slot.
                        // Transparent pixels pass on no error.
                        int chosen = colors[indices[index]];
                        red = red - (chosen >> 16 & 255);
                        green = green - (chosen >> 8 & 255);
                        blue = blue - (chosen & 255);
                        // Example: a red error of 32 adds (5*32+8)>>4 = 10 below, (3*32+8)>>4 = 6
                        // below-left, (7*32+8)>>4 = 14 to the right and (32+8)>>4 = 2 below-right.
                        nextRed[col] += 5 * red + 8 >> 4;
                        nextGreen[col] += 5 * green + 8 >> 4;
                        nextBlue[col] += 5 * blue + 8 >> 4;
                        // At the first and last columns, the shares that would fall outside the
                        // row are dropped.
                        int neighbour = col - 1;
                        if (neighbour >= 0)
                        {
                            nextRed[neighbour] += 3 * red + 8 >> 4;
                            nextGreen[neighbour] += 3 * green + 8 >> 4;
                            nextBlue[neighbour] += 3 * blue + 8 >> 4;
                        }

                        neighbour = col + 1;
                        if (neighbour < Width)
                        {
                            errRed[neighbour] += 7 * red + 8 >> 4;
                            nextRed[neighbour] += red + 8 >> 4;
                            errGreen[neighbour] += 7 * green + 8 >> 4;
                            nextGreen[neighbour] += green + 8 >> 4;
                            errBlue[neighbour] += 7 * blue + 8 >> 4;
                            nextBlue[neighbour] += blue + 8 >> 4;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Scanline flood fill. It blends fillColor into the run of row y around x, stopping at
        /// borderColor, at a pixel already equal to fillColor or at the clip edge. It then recurses
        /// into each pixel above and below that run that is neither border nor fill. A pixel counts
        /// as filled only when it equals fillColor exactly.
        /// </summary>
        private void FloodFillSpan(int x, int y, int fillColor, int borderColor)
        {
            int rowStart = y * Width;
            int left = x;
            while (left >= clipLeft && (Pixels[rowStart + left] != borderColor) && 
				(Pixels[rowStart + left] != fillColor))
            {
                Pixels[rowStart + left] = this.BlendPixel2(Pixels[rowStart + left], fillColor, left, y);
                --left;
            }

            // left and right step back onto the last pixel each loop changed, giving the inclusive
            // run left..right that the row scans below use.
            ++left;
            int right = x + 1;
            // The right scan starts at x + 1 because the left scan already dealt with x.
            if (right <= clipRight)
            {
                while (Pixels[rowStart + right] != borderColor && Pixels[rowStart + right] != fillColor)
                {
                    Pixels[rowStart + right] = this.BlendPixel2(Pixels[rowStart + right], fillColor, right, y);
                    ++right;
                    if (right > clipRight)
                        break;
                }
            }

            --right;
            // Neighbouring rows are scanned only inside the clip rectangle. Each unfilled pixel
            // found there starts its own fill, and pixels an earlier recursion already filled fail
            // the same test and are skipped.
            if (y > clipTop)
            {
                int aboveStart = (y - 1) * Width;
                for (int col = left; col <= right; ++col)
                {
                    int color = Pixels[aboveStart + col];
                    if (color != borderColor && color != fillColor)
                        this.FloodFillSpan(col, y - 1, fillColor, borderColor);
                }
            }

            if (y < clipBottom)
            {
                int belowStart = (y + 1) * Width;
                for (int col = left; col <= right; ++col)
                {
                    int color = Pixels[belowStart + col];
                    if (color != borderColor && color != fillColor)
                        this.FloodFillSpan(col, y + 1, fillColor, borderColor);
                }
            }

        }

        /// <summary>
        /// Uses the same scanline scheme as FloodFillSpan, but replaces the connected pixels equal
        /// to oldColor with newColor outright instead of blending. The spread stops at any pixel of
        /// another color.
        /// </summary>
        private void ReplaceRunColor(int x, int y, int newColor, int oldColor)
        {
            int rowStart = y * Width;
            int left = x;
            while (left >= clipLeft && Pixels[rowStart + left] == oldColor)
            {
                Pixels[rowStart + left] = newColor;
                --left;
            }

            ++left;
            int right = x + 1;
            while (right <= clipRight && Pixels[rowStart + right] == oldColor)
            {
                Pixels[rowStart + right] = newColor;
                ++right;
            }

            --right;
            if (y > clipTop)
            {
                int aboveStart = (y - 1) * Width;
                for (int col = left; col <= right; ++col)
                {
                    if (Pixels[aboveStart + col] == oldColor)
                        this.ReplaceRunColor(col, y - 1, newColor, oldColor);
                }
            }

            if (y < clipBottom)
            {
                int belowStart = (y + 1) * Width;
                for (int col = left; col <= right; ++col)
                {
                    if (Pixels[belowStart + col] == oldColor)
                        this.ReplaceRunColor(col, y + 1, newColor, oldColor);
                }
            }

        }

        /// <summary>
        /// Resamples the clip rectangle through transform, which maps each destination pixel to a
        /// source point. Points inside the image are sampled with SampleColor, using the
        /// transform's spans multiplied by scale; all other pixels get fillColor.
        /// </summary>
        private void TransformPixels(ChartDirector.Internal.CoordinateTransform transform, int fillColor, int sampleMode, double scale)
        {
            int areaWidth = clipRight - clipLeft + 1;
            int areaHeight = clipBottom - clipTop + 1;
            if (areaWidth <= 0 || areaHeight <= 0)
                return;
            // Results go into a separate buffer so every sample reads unmodified source pixels;
            // writing in place would let already-transformed pixels feed later samples.
            int[] result = new int[areaWidth * areaHeight];
            ChartDirector.Internal.NumericUtil.FillInt(result, fillColor);
            for (int y = clipTop; y <= clipBottom; ++y)
            {
                int rowStart = (y - clipTop) * areaWidth;
                for (int x = clipLeft; x <= clipRight; ++x)
                {
                    ChartDirector.Internal.SourcePoint source = transform.Transform(x, y);
                    if (source.X >= 0 && source.X <= Width - 1 && source.Y >= 0 && source.Y <= Height - 1)
                        result[rowStart + x - clipLeft] = this.SampleColor(source.X, source.Y, sampleMode, 
                            scale * source.SpanX, scale * source.SpanY);
                }
            }

            // When the clip covers the whole image, the buffer has the image's own layout and
            // simply replaces Pixels. Otherwise it is copied back row by row into the clip area.
            if (clipTop == 0 && Height - 1 == clipBottom && clipLeft == 0 && Width - 1 == clipRight)
            {
                Pixels = result;
                return;
            }

            for (int y = clipTop; y <= clipBottom; ++y)
            {
                int targetStart = y * Width;
                int sourceStart = (y - clipTop) * areaWidth;
                for (int x = clipLeft; x <= clipRight; ++x)
                    Pixels[targetStart + x] = result[sourceStart + x - clipLeft];
            }
        }

        /// <summary>
        /// Paints every pixel outside the inclusive rectangle left..right by top..bottom with
        /// color. Example on a 10-pixel-wide image with left 2 and right 6: rows from top to bottom
        /// get columns 0–1 and 7–9 filled, and all rows above top or below bottom are filled
        /// completely.
        /// </summary>
        private void FillOutsideRange(int left, int right, int top, int bottom, int color)
        {
            int row;
            int rowStart;
            for (row = top; row <= bottom; ++row)
            {
                rowStart = row * Width;
                ChartDirector.Internal.NumericUtil.FillRangeInt(Pixels, rowStart, rowStart + left, color);
                ChartDirector.Internal.NumericUtil.FillRangeInt(Pixels, rowStart + right + 1, rowStart + Width, color);
            }

            for (row = 0; row < top; ++row)
            {
                rowStart = row * Width;
                ChartDirector.Internal.NumericUtil.FillRangeInt(Pixels, rowStart, rowStart + Width, color);
            }

            for (row = bottom + 1; row < Height; ++row)
            {
                rowStart = row * Width;
                ChartDirector.Internal.NumericUtil.FillRangeInt(Pixels, rowStart, rowStart + Width, color);
            }

        }

        /// <summary>
        /// Colors whose upper 16 bits differ from those of -131072 are returned unchanged. For the
        /// rest, the lower 16 bits are compared with clipY: values at or above it resolve to
        /// -16777216. Others go, with the six parameters, to dynamicColor, and the result is also
        /// reported to an attached recorder.
        /// </summary>
        private int ResolveColor(int color, int param1, int param2, int param3, int param4, int param5, int param6)
        {
            if ((color & -65536) != -131072)
                return color;
            if ((color & 65535) >= clipY)
                return -16777216;
            int resolved = dynamicColor(new ChartDirector.Internal.DynamicColorRequest(this, color, param1, param2, param3, param4, param5, param6));
            if (recorder != null)
                recorder.AddMatrixFill(resolved, color, param1, param2, param3, param4, param5, param6);
            return resolved;
        }

        /// <summary>
        /// Writes the image as GIF. forceIndexed is true, so BuildImageData always returns a buffer
        /// here and quantizes when there are more than 256 colors; the transparent index travels in
        /// Stride.
        /// </summary>
        public virtual void outGIF(System.IO.Stream f)
        {
            this.DrawWatermark();
            DrawArea.PixelBuffer data = BuildImageData(true);
            ChartDirector.Internal.GifEncoder encoder = new ChartDirector.Internal.GifEncoder(f);
            encoder.Encode(data.Pixels, Width, Height, data.Palette, data.PaletteCount, antiAlias, 0, data.Stride);
        }

        public virtual void outPNG(System.IO.Stream f)
        {
            this.DrawWatermark();
            ChartDirector.Internal.PngWriter writer = new ChartDirector.Internal.PngWriter(f);
            // Alpha is needed when the background is -1 or hasAlpha is set. The palette path below
            // marks only one entry fully transparent, so such images are written as true color.
            bool needsAlpha = backgroundColor == -1 || hasAlpha;
            // fontIndex 2 forces true color. fontIndex 1 makes BuildImageData quantize rather than
            // return null when there are too many colors.
            bool useIndexed = (fontIndex != 2) && (! needsAlpha);
            if (useIndexed)
            {
                DrawArea.PixelBuffer data = BuildImageData(fontIndex == 1);
                if (data == null)
                    useIndexed = false;
                else
                {
                    // The bit depth is the smallest PNG palette depth that holds PaletteCount
                    // entries; for example, 12 colors use 4 bits and 200 use 8. Color type 3 is
                    // the PNG indexed type.
                    int bitDepth = data.PaletteCount <= 2 ? 1 : (data.PaletteCount <= 4 ? 2 : (data.PaletteCount <= 16 ? 4 : 8));
                    writer.WriteImageHeader(Width, Height, bitDepth, 3, antiAlias);
                    writer.WritePalette(data.Palette, data.PaletteCount);
                    if (ChartDirector.Internal.NumericUtil.IsBetweenInt(0, data.Stride, 255))
                    {
                        // The transparency table runs only up to the transparent index: every
                        // entry before it is opaque (255) and the entry itself is 0, and PNG
                        // treats entries beyond the table as opaque. Example: index 216 writes 217
                        // bytes.
                        byte[] alpha = new byte[data.Stride + 1];
                        ChartDirector.Internal.NumericUtil.FillByte(alpha, (byte)255);
                        alpha[data.Stride] = 0;
                        writer.WriteTransparency(alpha);
                    }

                    writer.WriteImageBytes(data.Pixels);
                    writer.WriteEnd();
                }
            }

            // Reached when palette output was not chosen or BuildImageData returned null. Color
            // type 2 is RGB and 6 is RGB with alpha.
            if (!useIndexed)
            {
                int colorType;
                if (!needsAlpha)
                    colorType = 2;
                else
                    colorType = 6;
                writer.WriteImageHeader(Width, Height, 8, colorType, antiAlias);
                if (HasTransparentColor())
                    writer.WriteTransparentColor(backgroundColor);
                writer.WriteImageData(Pixels);
                writer.WriteEnd();
            }
        }

        public virtual void outJPG(System.IO.Stream f, int quality)
        {
            // Saves through the JPEG encoder registered with System.Drawing, so that quality can
            // be passed as the Quality parameter. Without such an encoder it falls back to the
            // plain JPEG save, and quality is not applied.
            System.Drawing.Imaging.ImageCodecInfo codec = FindEncoder("image/jpeg");
            if (codec == null)
            {
                outImage().Save(f, System.Drawing.Imaging.ImageFormat.Jpeg);
                return;
            }
            System.Drawing.Imaging.EncoderParameters parameters = new System.Drawing.Imaging.EncoderParameters(1);
            parameters.Param[0] = new System.Drawing.Imaging.EncoderParameter(
                System.Drawing.Imaging.Encoder.Quality, (long)quality);
            outImage().Save(f, codec, parameters);
        }

        /// <summary>
        /// Searches the installed image encoders linearly for an exact MIME type match and returns
        /// null when none matches.
        /// </summary>
        private static System.Drawing.Imaging.ImageCodecInfo FindEncoder(string mimeType)
        {
            System.Drawing.Imaging.ImageCodecInfo[] encoders = 
                System.Drawing.Imaging.ImageCodecInfo.GetImageEncoders();
            for (int i = 0; i < encoders.Length; ++i)
            {
                if (encoders[i].MimeType == mimeType)
                    return encoders[i];
            }

            return null;
        }

        /// <summary>
        /// Uses a quality of 80.
        /// </summary>
        public virtual void outJPG(System.IO.Stream f)
        {
            outJPG(f, 80);
        }

        /// <summary>
        /// Writes a one-bit image. A pixel's brightness is the sum of its red, green and blue
        /// bytes, 0 to 765, and it becomes 1 when that sum is above 382, half of 765 rounded down.
        /// fontStyle 0 thresholds directly, 1 adds an ordered-dither offset and 2 diffuses the
        /// error in the Floyd–Steinberg pattern. The resulting 0/1 bytes go to PackedBitWriter with
        /// the row width.
        /// </summary>
        public virtual void outWMP(System.IO.Stream f)
        {
            this.DrawWatermark();
            int[][] ditherMatrix = new int [4][]{new int []{15, - 1, 11, - 5}, new int []{- 8, 7, - 13, 3}, new int []{9, - 7, 
                13, - 3}, new int []{- 15, 1, - 11, 5}};
            int row;
            int col;
            if (fontStyle == 1)
            {
                // The matrix is scaled by 382/32 so the offsets reach about half the brightness
                // range; for example, 15 becomes 5730/32 = 179.
                for (row = 0; row < 4; ++row)
                {
                    for (col = 0; col < 4; ++col)
                        ditherMatrix[row][col] = ditherMatrix[row][col] * 382 / 32;
                }
            }

            int[] currentErrors = null;
            int[] nextErrors = null;
            if (fontStyle == 2)
            {
                currentErrors = new int [Width];
                nextErrors = new int [Width];
                ChartDirector.Internal.NumericUtil.FillInt(nextErrors, 0);
            }

            byte[] bits = new byte [Width * Height];
            for (row = 0; row < Height; ++row)
            {
                int rowStart = row * Width;
                int[] offsets = null;
                if (fontStyle == 1)
                    offsets = ditherMatrix[row % ditherMatrix.Length];
                else if (fontStyle == 2)
                {
                    // As in QuantizeFloydSteinberg, the error rows are swapped and the new next
                    // row is cleared at the start of each row.
                    int[] swap = currentErrors;
                    currentErrors = nextErrors;
                    nextErrors = swap;
                    ChartDirector.Internal.NumericUtil.FillInt(nextErrors, 0);
                }

                for (col = 0; col < Width; ++col)
                {
                    int index = rowStart + col;
                    int color = Pixels[index];
                    int level = (color >> 16 & 255) + (color >> 8 & 255) + (color & 255);
                    switch (fontStyle)
                    {
                        case 0:
                            bits[index] = (byte)(level <= 382 ? 0 : 1);
                            continue;
                        // Case 1 leaves the switch and reaches the ordered-dither lines after it;
                        // cases 0 and 2 finish with continue.
                        case 1:
                            break;
                        case 2:
                            level = level + currentErrors[col];
                            if (level < 0)
                                level = 0;
                            else if (level > 765)
                                level = 765;
                            bits[index] = (byte)(level <= 382 ? 0 : 1);
                            // The error is the distance to the level actually written: 0 for a 0
                            // bit, 765 for a 1 bit. Example: level 500 writes 1 and passes on
                            // -265, of which (7*-265+8)>>4 = -116 goes to the right neighbour.
                            int error = level <= 382 ? level : level - 765;
                            nextErrors[col] += 5 * error + 8 >> 4;
                            if (col > 0)
                                nextErrors[col - 1] += 3 * error + 8 >> 4;

                            if (col + 1 >= Width)
                                continue;
                            currentErrors[col + 1] += 7 * error + 8 >> 4;
                            nextErrors[col + 1] += error + 8 >> 4;
                            continue;
                    }

                    level = level + offsets[col % offsets.Length];
                    bits[index] = (byte)(level <= 382 ? 0 : 1);
                }
            }

            ChartDirector.Internal.PackedBitWriter.WritePackedBits(f, bits, Width);
        }

        /// <summary>
        /// Writes a palette BMP unless fontIndex is 2. With more than 256 colors, it quantizes only
        /// when fontIndex is 1 or a transparent color is set; otherwise BuildImageData returns null
        /// and the raw pixels are written as RGB.
        /// </summary>
        public virtual void outBMP(System.IO.Stream f)
        {
            this.DrawWatermark();
            ChartDirector.Internal.BmpWriter writer = new ChartDirector.Internal.BmpWriter(f);
            bool useIndexed = fontIndex != 2;
            if (useIndexed)
            {
                DrawArea.PixelBuffer data = this.BuildImageData(fontIndex == 1);
                if (data == null)
                    useIndexed = false;
                else
                    writer.WriteIndexedImage(data.Palette, data.PaletteCount, data.Pixels, Width);
            }

            if (!useIndexed)
                writer.WriteRgbImage(Pixels, Width);
        }

        /// <summary>
        /// An options string containing "compress" wraps the stream in a zlib stream, writes the
        /// SVG through the plain overload and then closes the wrapper if it is still writable.
        /// Without compression, an attached recorder writes its own output; otherwise the pixel
        /// buffer is placed on a canvas of the image's size.
        /// </summary>
        public virtual void outSVG(System.IO.Stream f, string options)
        {
            if (options != null && options.IndexOf("compress") != - 1)
            {
                ChartDirector.Internal.ZlibOutputStream compressed = new ChartDirector.Internal.ZlibOutputStream(f);
                f = compressed;
                this.outSVG(compressed);
                if (f.CanWrite)
                    f.Close();
            }
            else
            {
                this.DrawWatermark();
                if (recorder != null)
                    recorder.WriteTo(f);
                else
                {
                    ChartDirector.Internal.SvgCanvas canvas = new ChartDirector.Internal.SvgCanvas(this);
                    canvas.SetCanvas(this.getWidth(), this.getHeight(), -16777216);
                    canvas.DrawPixels(Pixels, this.getWidth(), 0, 0);
                    canvas.WriteTo(f);
                }
            }
        }

        public virtual void outSVG(System.IO.Stream f)
        {
            outSVG(f, null);
        }

        /// <summary>
        /// Case-insensitive suffix test. Text shorter than the suffix returns false before
        /// String.Compare is called.
        /// </summary>
        private static bool EndsWithIgnoreCase(string text, string suffix)
        {
            if (text.Length < suffix.Length)
                return false;
            return System.String.Compare(text, text.Length - suffix.Length, suffix, 0, suffix.Length, true) == 0;
        }

        /// <summary>
        /// Opens a resource by name; null or blank names return null. A name that does not start
        /// with a separator is first tried in each directory of fontFamily, read as a list split on
        /// Path.PathSeparator, before the name itself is tried.
        /// </summary>
        internal virtual System.IO.Stream loadResource(string filename)
        {
            if (filename == null)
                return null;
            filename = filename.Trim();
            if (filename.Length == 0)
                return null;
            if (! IsPathSeparator(filename[0]) && fontFamily != null && fontFamily.Length > 0)
            {
                ChartDirector.Internal.NumericUtil.Tokenizer tokenizer = new ChartDirector.Internal.NumericUtil.Tokenizer(fontFamily);
                while (true)
                {
                    string directory = tokenizer.NextToken(System.IO.Path.PathSeparator);
                    if (directory == null)
                        break;
                    // A separator is appended when a directory lacks one, so that directory fonts
                    // and file a.png combine as fonts, separator, a.png rather than fontsa.png.
                    if (! IsPathSeparator(directory[directory.Length - 1]))
                        directory = directory + System.IO.Path.DirectorySeparatorChar;
                    System.IO.Stream stream = OpenFileStream(directory + filename);
                    if (stream != null)
                        return stream;
                }
            }

            return OpenFileStream(filename);
        }

        /// <summary>
        /// Returns null outside a request, when there is no current HttpContext. Inside one, it
        /// maps the path through Server.MapPath and returns the input itself if the mapping gives
        /// null.
        /// </summary>
        private static string MapServerPath(string path)
        {
            System.Web.HttpContext context = System.Web.HttpContext.Current;
            if (context == null)
                return null;
            string mapped = context.Server.MapPath(path);
            if (mapped != null)
                return mapped;
            else
                return path;
        }

        /// <summary>
        /// Returns a read-only FileStream for the first candidate that exists, or null. It tries at
        /// most two candidates: the server-mapped path when it differs from the input, or for a
        /// relative path outside a request the application base directory, and finally the path as
        /// given. Each attempt swallows exceptions, so a failing candidate just moves on to the
        /// next.
        /// </summary>
        private static System.IO.Stream OpenFileStream(string path)
        {
            string mappedPath = null;
            try
            {
                mappedPath = MapServerPath(path);
            }
            catch
            {
            }

            System.IO.Stream stream;
            if (mappedPath != null)
            {
                if (path != mappedPath)
                {
                    try
                    {
                        if (System.IO.File.Exists(mappedPath))
                        {
                            stream = new System.IO.FileStream(mappedPath, System.IO.FileMode.Open, 
                                System.IO.FileAccess.Read);
                            return stream;
                        }
                    }
                    catch
                    {
                    }
                }
            }
            else if (! IsPathSeparator(path[0]))
            {
                try
                {
                    string basePath = System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, path);
                    if (System.IO.File.Exists(basePath))
                    {
                        stream = new System.IO.FileStream(basePath, System.IO.FileMode.Open, 
                            System.IO.FileAccess.Read);
                        return stream;
                    }
                }
                catch
                {
                }
            }

            try
            {
                if (System.IO.File.Exists(path))
                {
                    stream = new System.IO.FileStream(path, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                    return stream;
                }
            }
            catch
            {
            }

            return null;
        }

        /// <summary>
        /// True for both the platform's primary and alternate directory separators, so on Windows
        /// both '\' and '/' count.
        /// </summary>
        private static bool IsPathSeparator(char c)
        {
            if (c != System.IO.Path.DirectorySeparatorChar)
                return c == System.IO.Path.AltDirectorySeparatorChar;
            return true;
        }
    }
}
