namespace ChartDirector
{
#region GENERIC CLASSES

    public partial class DrawArea
    {
        /// <summary>
        /// Takes a 16-pixel block from the free list and fills it from a 16-bit mask: pixel i gets
        /// color1 when bit i is set, color0 otherwise. The returned handle has the bits above the
        /// index set, so callers can tell it from a two-color cell by testing bit 22.
        /// </summary>
        private int AllocateBlock(int color0, int color1, int mask)
        {
            if (blocks == null)
            {
                // The first allocation assumes about one partial cell per 50 pixels, with a floor
                // of 100 blocks. For example, a 400x300 surface starts with 2400 blocks.
                int allocatedBlocks = System.Math.Max(100, Width * Height / 50);
                // blockIndexes is a stack of block numbers. Entries below blockCount are in use
                // and entries from blockCount up are free.
                blockIndexes = new int[allocatedBlocks];
                blocks = new int[allocatedBlocks * BlockSize];

                // At first every block is free, and block i sits at slot i.
                for (int i = 0; i < allocatedBlocks; ++i)
                    blockIndexes[i] = i;
            }

            // The pool is exhausted only when every slot has been popped. The pool then doubles,
            // so a long run of allocations costs amortized constant time.
            if (blockCount == blockIndexes.Length)
            {
                // No free block. Need to extend the buffers.
                int newAllocatedBlocks = blockIndexes.Length * 2;

                // Blocks already handed out keep their offsets, because they are indexed by block
                // number and not by stack position.
                blocks = ChartDirector.Internal.NumericUtil.Resize(blocks, newAllocatedBlocks * BlockSize);

                blockIndexes = ChartDirector.Internal.NumericUtil.Resize(blockIndexes, newAllocatedBlocks);
                // Only the new slots get new block numbers. Slots below blockCount belong to
                // blocks in use and must keep their values.
                for (int j = blockCount; j < newAllocatedBlocks; ++j)
                    blockIndexes[j] = j;
            }

            // pop a free block from blockIndexes
            int freeBlock = blockIndexes[blockCount++];

            // init the free block
            int dataIdx = freeBlock << 4;
            // Each block covers 16 ints, and its data starts at block number shifted left by 4.
            // This assumes BlockSize is 16.
            int end = dataIdx + BlockSize;
            while (dataIdx < end)
            {
                // Bit 0 of the mask maps to the first pixel of the block.
                blocks[dataIdx++] = ((mask & 1) != 0) ? color1 : color0;
                mask >>= 1;
            }

            // The high bits set here mark the handle as a full per-pixel block. The low bits still
            // hold the block number, so IndexMask recovers it.
            return -4194304 | freeBlock;
        }

        /// <summary>
        /// Returns a cell's storage to the stack it came from. Handles with bit 22 clear come from
        /// the two-color clipStack pool, and the rest come from blocks. Frees must mirror
        /// allocations in LIFO order, because each free only pushes the index back.
        /// </summary>
        private void FreeBlock(int block)
        {
            if ((block & 4194304) == 0)
                clipStackB[--clipIndex] = block & IndexMask;
            else
                blockIndexes[--blockCount] = block & IndexMask;
        }

        /// <summary>
        /// Paints color over the pixels of a cell selected by mask and returns the cell's possibly
        /// new handle. A two-color cell (color0, color1, mask, stored as a triple in clipStack)
        /// stays compact when the result can still be described by two colors. Otherwise it is
        /// expanded into a 16-pixel block.
        /// </summary>
        private int MixCell(int cell, int color, int mask)
        {
            if ((cell & 4194304) == 0)
            {
                // Each two-color cell takes three consecutive ints: background color, foreground
                // color, and foreground mask.
                int dataIdx = (cell & IndexMask) * 3;
                int color0 = clipStack[dataIdx];
                int color1 = clipStack[++dataIdx];
                int cellMask = clipStack[++dataIdx];

                // When the mask is the same, only the foreground color changes. A translucent
                // paint is blended over the old foreground first.
                if (cellMask == mask)
                {
                    // A nonzero top byte marks a color as not fully opaque, so it must be blended
                    // rather than stored.
                    if ((color & unchecked((int)0xff000000)) != 0)
                        color = AlphaBlend(color, color1);

                    // dataIdx points at the mask slot here, so the pre-decrement writes color1.
                    clipStack[--dataIdx] = color;
                    return cell;
                }

                // When the mask covers exactly the current background pixels, the new color
                // becomes the foreground, and the old foreground becomes the background under the
                // new mask.
                if (cellMask == (0xffff & ~mask))
                {
                    if ((color & unchecked((int)0xff000000)) != 0)
                        color = AlphaBlend(color, color0);

                    // When the two remaining colors are nearly equal, the cell collapses to a
                    // single interpolated color weighted by pixel counts. For example, 10 pixels
                    // of color1 and 6 of the new color give a 10:6 mix. The returned value is then
                    // a plain color, not a cell handle.
                    if (IsSimilarColor(color1, color))
                    {
                        FreeBlock(cell);
                        int count = CountSetBits(cellMask);
                        return InterpolateColor(color1, count, color, BlockSize - count);
                    }

                    clipStack[dataIdx] = mask;
                    clipStack[--dataIdx] = color;
                    clipStack[--dataIdx] = color1;
                    return cell;
                }

                // When the painted pixels lie only in the background, they can join the foreground
                // if the colors match or are close.
                if ((cellMask & mask) == 0)
                {
                    if ((color & unchecked((int)0xff000000)) != 0)
                        color = AlphaBlend(color, color0);

                    if (color1 == color)
                    {
                        // An exact match only widens the foreground mask.
                        clipStack[dataIdx] = cellMask | mask;
                        return cell;
                    }

                    if (IsSimilarColor(color1, color))
                    {
                        clipStack[dataIdx] = cellMask | mask;
                        // Close colors are merged into one foreground, weighted by how many pixels
                        // each covered before the masks were combined.
                        clipStack[--dataIdx] = InterpolateColor(color1, CountSetBits(cellMask), color,
                            CountSetBits(mask));
                        return cell;
                    }
                }

                // No two-color form fits, so the cell is rebuilt as a full block with the same
                // pixels before painting. The free comes first so that the stack slot can be
                // reused right away.
                FreeBlock(cell);
                cell = AllocateBlock(color0, color1, cellMask);
            }

            // From here on, the cell is a full block, either as passed in or as just converted.
            int idx = (cell & IndexMask) << 4;
            int end = idx + BlockSize;
            // Opaque colors overwrite the pixels. Translucent ones blend per pixel.
            if ((color & unchecked((int)0xff000000)) == 0)
            {
                while (idx < end)
                {
                    if ((mask & 1) != 0)
                        blocks[idx] = color;
                    ++idx;
                    mask >>= 1;
                }
            }
            else
            {
                while (idx < end)
                {
                    if ((mask & 1) != 0)
                        blocks[idx] = AlphaBlend(color, blocks[idx]);
                    ++idx;
                    mask >>= 1;
                }
            }

            return cell;
        }

        /// <summary>
        /// Frees the cell and reduces it to one color, its 16-pixel average. The handle must not be
        /// used after this call.
        /// </summary>
        private int AverageBlockColor(int block)
        {
            // The free happens before the data is read. This works because freeing only moves an
            // index, and the data stays in place until the slot is reused.
            FreeBlock(block);

            int dataIdx;
            if ((block & 4194304) == 0)
            {
                dataIdx = (block & IndexMask) * 3;
                int color0 = clipStack[dataIdx];
                int color1 = clipStack[++dataIdx];
                int count = CountSetBits(clipStack[++dataIdx]);
                // For a two-color cell, the average is the count-weighted mix of its foreground
                // and background.
                return InterpolateColor(color1, count, color0, BlockSize - count);
            }

            int alphaSum = 0, redSum = 0, greenSum = 0, blueSum = 0;
            dataIdx = (block & IndexMask) << 4;
            int end = dataIdx + BlockSize;
            while (dataIdx < end)
            {
                int pixel = blocks[dataIdx++];
                alphaSum = alphaSum + (pixel >> 24 & 0xff);
                // The red and green channels are summed in place, without shifting. 16 values of
                // at most 0xff0000 total at most 0xff00000, which fits in an int.
                redSum = redSum + (pixel & 0x00ff0000);
                greenSum = greenSum + (pixel & 0x0000ff00);
                blueSum = blueSum + (pixel & 0xff);
            }

            // The +8 and the shift right by 4 give a rounded divide by 16. The same rounding is
            // done for each channel below.
            alphaSum = (alphaSum + 8) >> 4;
            // An average alpha of 255 is the fully transparent value, returned as the canonical
            // transparent color instead of a blend of meaningless RGB values.
            if (alphaSum >= 255)
                return -16777216;
            else
                return alphaSum << 24 |
                    ((redSum + 0x80000) >> 4) & 0x00ff0000 |
                    ((greenSum + 0x800) >> 4) & 0x0000ff00 |
                    (blueSum + 8) >> 4;
        }

        /// <summary>
        /// Blends color over every pixel of a cell. A two-color cell needs only its two colors
        /// tinted, because the mask is unchanged.
        /// </summary>
        private void TintBlock(int block, int color)
        {
            int dataIdx;
            if ((block & 4194304) == 0)
            {
                dataIdx = (block & IndexMask) * 3;
                clipStack[dataIdx] = AlphaBlend(color, clipStack[dataIdx]);
                dataIdx = dataIdx + 1;
                clipStack[dataIdx] = AlphaBlend(color, clipStack[dataIdx]);
            }
            else
            {
                dataIdx = (block & IndexMask) << 4;
                int end = dataIdx + BlockSize;
                while (dataIdx < end)
                {
                    blocks[dataIdx] = AlphaBlend(color, blocks[dataIdx]);
                    ++dataIdx;
                }
            }
        }

        /// <summary>
        /// Counts set bits only among the low BlockSize bits, which is the part of a mask that maps
        /// to pixels.
        /// </summary>
        private int CountSetBits(int n)
        {
            int res = 0;
            for (int i = 0; i < BlockSize; i++)
            {
                if ((n & 1) != 0)
                    res = res + 1;
                n = n >> 1;
            }
            return res;
        }

        /// <summary>
        /// Draws a flat surface formed by the edge (x1, y1) - (x2, y2) and the same edge shifted by
        /// (depthX, -depthY).
        /// </summary>
        ///
        /// <param name="x1">The x coordinate of the first end point of the edge.</param>
        /// <param name="y1">The y coordinate of the first end point of the edge.</param>
        /// <param name="x2">The x coordinate of the second end point of the edge.</param>
        /// <param name="y2">The y coordinate of the second end point of the edge.</param>
        /// <param name="depthX">The depth of the surface along the x axis.</param>
        /// <param name="depthY">The depth of the surface along the y axis.</param>
        /// <param name="edgeColor">The color of the edges.</param>
        /// <param name="fillColor">The color to fill the surface.</param>
        public virtual void surface(double x1, double y1, double x2, double y2, int depthX, int depthY, int edgeColor,
            int fillColor)
        {
            surface(x1, y1, x2, y2, depthX, depthY, edgeColor, fillColor, false);
        }

        /// <summary>
        /// Fills the parallelogram formed by the edge and its copy offset by (depthX, -depthY).
        /// Screen y grows downward, so a positive depthY moves the copy up.
        /// </summary>
        internal void surface(double x1, double y1, double x2, double y2, int depthX, int depthY, int edgeColor,
            int fillColor, bool antiAlias)
        {
            double[] xCoor = new double[4];
            double[] yCoor = new double[4];

            xCoor[0] = x1;
            yCoor[0] = y1;

            xCoor[1] = x1 + depthX;
            yCoor[1] = y1 - depthY;

            xCoor[2] = x2 + depthX;
            yCoor[2] = y2 - depthY;

            xCoor[3] = x2;
            yCoor[3] = y2;

            edgeColor = getARGBColor(edgeColor);
            fillColor = getARGBColor(fillColor);

            int color1, color2;

            // The gradient is set up along the axis across the edge's main direction: x for steep
            // edges, y for flat ones.
            if (System.Math.Abs(y1 - y2) > System.Math.Abs(x1 - x2))
            {
                // With antiAlias on and a nonzero depth, the weight follows the slope of the depth
                // offset. For example, depthX=10 and depthY=5 give Bit12/2. Integer division
                // truncates the weight.
                int xWeight = antiAlias && (depthX != 0) ? (depthY * Bit12 / depthX) : Bit12;
                color1 = ResolveColor(edgeColor, Bit12, 0, 0, xWeight, Bit12, -(int)(xWeight * x1));
                // A second gradient is built only when the fill color differs from the edge color,
                // so that no extra color is allocated.
                color2 = (edgeColor != fillColor) ? ResolveColor(fillColor, Bit12, 0, 0, xWeight, Bit12,
                    -(int)(xWeight * x1)) : color1;
            }
            else
            {
                int yWeight = antiAlias && (depthY != 0) ? (depthX * Bit12 / depthY) : Bit12;
                color1 = ResolveColor(edgeColor, Bit12, yWeight, -(int)(yWeight * y1), 0, Bit12, 0);
                color2 = (edgeColor != fillColor) ? ResolveColor(fillColor, Bit12, yWeight,
                    -(int)(yWeight * y1), 0, Bit12, 0) : color1;
            }

            polygon(xCoor, yCoor, color1, color2);

            // Releases only gradient colors created here. color2 may be the input color itself, or
            // may share color1, which is freed below.
            if ((color2 != fillColor) && (color2 != color1))
                freeColor(color2);

            if (color1 != edgeColor)
                freeColor(color1);
        }

        /// <summary>
        /// Draws a 2D sector.
        /// </summary>
        ///
        /// <param name="cx">The x coordinate of the center.</param>
        /// <param name="cy">The y coordinate of the center.</param>
        /// <param name="rx">The x radius of the sector.</param>
        /// <param name="ry">The y radius of the sector.</param>
        /// <param name="a1">The start angle of the sector in degrees.</param>
        /// <param name="a2">The end angle of the sector in degrees.</param>
        /// <param name="edgeColor">The color of the edges.</param>
        /// <param name="fillColor">The color to fill the sector.</param>
        public virtual void sector(int cx, int cy, int rx, int ry, double a1, double a2, int edgeColor, int fillColor)
        {
            DrawArcSector(cx, cy, rx, ry, 0, 0, a1, a2, edgeColor, fillColor);
        }

        /// <summary>
        /// Draws a 3D cylindrical sector.
        /// </summary>
        ///
        /// <param name="cx">The x coordinate of the center.</param>
        /// <param name="cy">The y coordinate of the center.</param>
        /// <param name="rx">The x radius of the cylinder.</param>
        /// <param name="ry">The y radius of the cylinder.</param>
        /// <param name="a1">The start angle of the sector in degrees.</param>
        /// <param name="a2">The end angle of the sector in degrees.</param>
        /// <param name="depthX">The depth of the cylinder along the x axis.</param>
        /// <param name="depthY">The depth of the cylinder along the y axis.</param>
        /// <param name="edgeColor">The color of the edges.</param>
        /// <param name="fillColor">The color to fill the cylinder.</param>
        public virtual void cylinder(int cx, int cy, int rx, int ry, double a1, double a2, int depthX, int depthY,
            int edgeColor, int fillColor)
        {
            edgeColor = getARGBColor(edgeColor);
            fillColor = getARGBColor(fillColor);

            // Skips drawing when the bounding box of the front ellipse is fully off the canvas or
            // both colors are fully transparent. Note that the back face, offset by depth, is not
            // considered in this test.
            if ((cx + rx < 0) || (cy + ry < 0) || (cx - rx >= Width) || (cy - ry >= Height)
                || ((edgeColor == -16777216) && (fillColor == -16777216)))
            {
                return;
            }

            // Angles are normalised to [0, 360). They are measured clockwise from 12 o'clock, so x
            // uses sin and y uses cos.
            a1 = ChartDirector.Internal.NumericUtil.PositiveModuloDouble(a1, 360);
            a2 = ChartDirector.Internal.NumericUtil.PositiveModuloDouble(a2, 360);
            double rad1 = ChartDirector.Internal.NumericUtil.DegreesToRadians(a1);
            double rad2 = ChartDirector.Internal.NumericUtil.DegreesToRadians(a2);

            double xc1 = rx * System.Math.Sin(rad1);
            double yc1 = ry * System.Math.Cos(rad1);
            double xc2 = rx * System.Math.Sin(rad2);
            double yc2 = ry * System.Math.Cos(rad2);

            // Values within 0.01 of zero are snapped to 0, so arcs that end on an axis produce an
            // exact endpoint.
            xc1 = (!(System.Math.Abs(xc1) < 0.01)) ? xc1 : 0;
            yc1 = (!(System.Math.Abs(yc1) < 0.01)) ? yc1 : 0;
            xc2 = (!(System.Math.Abs(xc2) < 0.01)) ? xc2 : 0;
            yc2 = (!(System.Math.Abs(yc2) < 0.01)) ? yc2 : 0;

            PolygonFiller obj = PolygonFiller.Create(this, 8);

            // The four pieces form one closed outline: the front arc, a side line, the back arc
            // traced in reverse, and the other side line. This order is what makes the filler
            // close the path.
            obj.AddCurve(cx, cy, rx, ry, a1, a2, xc1, yc1, xc2, yc2, edgeColor, false);
            obj.AddLine(cx + xc2, cy - yc2, cx + xc2 + depthX, cy - yc2 + depthY, edgeColor, true);
            obj.AddCurve(cx + depthX, cy + depthY, rx, ry, a1, a2, xc1, yc1, xc2, yc2, edgeColor, true);
            obj.AddLine(cx + xc1 + depthX, cy - yc1 + depthY, cx + xc1, cy - yc1, edgeColor, true);
            obj.AddRun(fillColor, false, false);
        }

        internal void DrawArcSector(int cx, int cy, int rx, int ry, int depthX, int depthY, double a1, double a2,
            int edgeColor, int fillColor)
        {
            DrawArcSectorLayers(cx, cy, rx, ry, depthX, depthY, a1, a2, edgeColor, edgeColor, edgeColor, edgeColor, 1,
                fillColor);
        }

        /// <summary>
        /// Draws a ring sector between radius (rx, ry) and inner radius (depthX, depthY). When
        /// antiAlias is greater than 1, it draws a border band antiAlias pixels wide in e2 over the
        /// fill. When antiAlias is 0, the edge colors fall back to the fill color.
        /// </summary>
        internal void DrawArcSectorLayers(int cx, int cy, int rx, int ry, int depthX, int depthY, double a1, double a2,
            int edgeColor0, int edgeColor1, int edgeColor2, int edgeColor3, int antiAlias, int fillColor)
        {
            a1 = ChartDirector.Internal.NumericUtil.PositiveModuloDouble(a1, 360);
            a2 = ChartDirector.Internal.NumericUtil.PositiveModuloDouble(a2, 360);

            fillColor = getARGBColor(fillColor);
            int e0 = (antiAlias >= 1) ? getARGBColor(edgeColor0) : fillColor;
            int e1 = (antiAlias >= 1) ? getARGBColor(edgeColor1) : fillColor;
            int e2 = (antiAlias >= 1) ? getARGBColor(edgeColor2) : fillColor;
            int e3 = (antiAlias >= 1) ? getARGBColor(edgeColor3) : fillColor;

            // The radii are swapped so that rx and ry are always the outer radius, whatever order
            // the caller used.
            if (rx < depthX)
            {
                ChartDirector.Internal.NumericUtil.SwapInts(ref rx, ref depthX);
            }
            if (ry < depthY)
            {
                ChartDirector.Internal.NumericUtil.SwapInts(ref ry, ref depthY);
            }

            // Returns early only when both the outer and inner ellipses lie off the canvas, or
            // when every color is transparent.
            if ((((cx + rx < 0) || (cy + ry < 0) || (cx - rx >= Width) || (cy - ry >= Height))
                && ((cx + depthX < 0) || (cy + depthY < 0) || (cx - depthX >= Width) || (cy - depthY >= Height)))
                || ((e0 == -16777216) && (e1 == -16777216) && (e2 == -16777216) && (e3 == -16777216)
                && (fillColor == -16777216)))
            {
                return;
            }

            PolygonFiller obj = PolygonFiller.Create(this, BlockSize, true, false);

            // For thin-edge or no-edge drawing, each side of the segment is drawn with its own
            // color in one pass.
            if (antiAlias <= 1)
            {
                DrawRingSegment(obj, cx, cy, rx, ry, depthX, depthY, a1, a2, e0, e1, e2, e3);
                obj.AddRun(fillColor, false, false);
                return;
            }

            int borderColor = e2;
            // An opaque border lets the interior be filled first, and the band drawn over it. A
            // translucent border is handled below by filling only the inset region, so the band is
            // not blended twice.
            if (!isTranslucent(borderColor))
                DrawArcSector(cx, cy, rx, ry, depthX, depthY, a1, a2, fillColor, fillColor);

            double rad1 = ChartDirector.Internal.NumericUtil.DegreesToRadians(a1);
            double rad2 = ChartDirector.Internal.NumericUtil.DegreesToRadians(a2);

            double sin1 = System.Math.Sin(rad1);
            double cos1 = System.Math.Cos(rad1);
            double sin2 = System.Math.Sin(rad2);
            double cos2 = System.Math.Cos(rad2);
            // The sweep is taken modulo 360, so a1=350 and a2=10 give a 20-degree segment.
            double arg = ChartDirector.Internal.NumericUtil.PositiveModuloDouble(a2 - a1, 360);
            // xr is the distance along the bisector at which the two straight sides, each pushed
            // inward by antiAlias, meet. The larger this distance, the narrower the wedge.
            double reentrantAngle = ChartDirector.Internal.AngleMath.MidAngle(rad1, rad2);

            double xr;
            if (rad1 != rad2)
                xr = antiAlias / System.Math.Sin(reentrantAngle - rad1);
            else
                xr = rx;

            // When the band would fill the whole ring width, or when the inset sides meet beyond
            // the inset arc, there is no inner region. The whole segment is then drawn in the
            // border color.
            if ((rx - depthX <= antiAlias * 2) || ((arg <= 180) && (xr + antiAlias >= rx)))
            {
                DrawRingSegment(obj, cx, cy, rx, ry, depthX, depthY, a1, a2, borderColor, borderColor, borderColor,
                    borderColor);
                obj.AddRun(borderColor, false, false);
                return;
            }

            //
            // Draw the outer arc
            //
            int y1 = System.Math.Max(0, ry - (antiAlias * ry + rx / 2) / rx);
            int adjrx = rx - antiAlias;
            double cosT = (double)y1 / adjrx;
            // The inset arc endpoints are moved along the arc so that each lies antiAlias pixels
            // inside the adjacent straight side, measured perpendicular to that side.
            double d = System.Math.Sqrt(adjrx * adjrx - antiAlias * antiAlias);
            double x1 = d * sin1 + antiAlias * cos1;
            double y0 = (d * cos1 - antiAlias * sin1) * cosT;
            double x2 = d * sin2 - antiAlias * cos2;
            double y2 = (d * cos2 + antiAlias * sin2) * cosT;
            obj.AddCurve(cx, cy, adjrx, y1, ChartDirector.Internal.NumericUtil.Atan2Degrees(x1, y0),
                ChartDirector.Internal.NumericUtil.Atan2Degrees(x2, y2), x1, y0, x2, y2, borderColor, false);

            // For a narrow wedge, or for a pie with no hole, the inset sides meet at a point
            // before reaching the inner radius. In that case the inner outline closes with two
            // lines through that point, not an arc.
            if (((depthX > 0) && (arg < 180) && (xr >= depthX + antiAlias))
                || ((depthX == 0) && (arg <= 300) && (xr < rx)))
            {
                double mx = xr * System.Math.Sin(reentrantAngle);
                double my = xr * cosT * System.Math.Cos(reentrantAngle);
                obj.AddLine(cx + x2, cy - y2, cx + mx, cy - my, borderColor, true);
                obj.AddLine(cx + mx, cy - my, cx + x1, cy - y0, borderColor, true);
            }
            else
            {
                // The inner radius grows by antiAlias in x. y grows in the ring's own aspect
                // ratio, or in the outer one when the inner x radius is 0.
                int adjdepthY = depthY + (int)ChartDirector.Internal.NumericUtil.RoundHalfUp(
                    antiAlias * ((depthX != 0) ? (double)depthY / depthX : cosT));
                int adjdepthX = depthX + antiAlias;
                double cosT2 = (double)adjdepthY / adjdepthX;
                double d1 = System.Math.Sqrt(adjdepthX * adjdepthX - antiAlias * antiAlias);
                double x11 = d1 * sin1 + antiAlias * cos1;
                double y11 = (d1 * cos1 - antiAlias * sin1) * cosT2;
                double x21 = d1 * sin2 - antiAlias * cos2;
                double y21 = (d1 * cos2 + antiAlias * sin2) * cosT2;
                obj.AddLine(cx + x2, cy - y2, cx + x21, cy - y21, borderColor, true);
                obj.AddCurve(cx, cy, adjdepthX, adjdepthY, ChartDirector.Internal.NumericUtil.Atan2Degrees(x11, y11),
                    ChartDirector.Internal.NumericUtil.Atan2Degrees(x21, y21), x11, y11, x21, y21, borderColor, true);
                obj.AddLine(cx + x11, cy - y11, cx + x1, cy - y0, borderColor, true);
            }

            // The region inset by the band is filled first with the fill color. The third argument
            // of fill presumably keeps the outline for the band pass, but that call is not shown
            // here.
            if (isTranslucent(borderColor))
                obj.AddRun(fillColor, false, true);

            DrawRingSegment(obj, cx, cy, rx, ry, depthX, depthY, a1, a2, borderColor, borderColor, borderColor,
                borderColor);
            obj.AddRun(borderColor, false, false);
        }

        /// <summary>
        /// Adds one closed ring-segment outline to obj: the outer arc, the end side, the inner arc
        /// traced backwards, and the start side. Each piece can have its own edge color.
        /// </summary>
        private void DrawRingSegment(PolygonFiller obj, int cx, int cy, int rx, int ry, int depthX, int depthY,
            double a1, double a2, int edgeColor0, int edgeColor1, int edgeColor2, int edgeColor3)
        {
            double rad1 = ChartDirector.Internal.NumericUtil.DegreesToRadians(a1);
            double rad2 = ChartDirector.Internal.NumericUtil.DegreesToRadians(a2);

            double sin1 = System.Math.Sin(rad1);
            double cos1 = System.Math.Cos(rad1);
            double sin2 = System.Math.Sin(rad2);
            double cos2 = System.Math.Cos(rad2);

            double xc1 = rx * sin1;
            double yc1 = ry * cos1;
            double xc2 = rx * sin2;
            double yc2 = ry * cos2;
            double xc3 = depthX * sin1;
            double yc3 = depthY * cos1;
            double xc4 = depthX * sin2;
            double yc4 = depthY * cos2;

            xc1 = (!(System.Math.Abs(xc1) < 0.01)) ? xc1 : 0;
            yc1 = (!(System.Math.Abs(yc1) < 0.01)) ? yc1 : 0;
            xc2 = (!(System.Math.Abs(xc2) < 0.01)) ? xc2 : 0;
            yc2 = (!(System.Math.Abs(yc2) < 0.01)) ? yc2 : 0;
            xc3 = (!(System.Math.Abs(xc3) < 0.01)) ? xc3 : 0;
            yc3 = (!(System.Math.Abs(yc3) < 0.01)) ? yc3 : 0;
            xc4 = (!(System.Math.Abs(xc4) < 0.01)) ? xc4 : 0;
            yc4 = (!(System.Math.Abs(yc4) < 0.01)) ? yc4 : 0;

            obj.AddCurve(cx, cy, rx, ry, a1, a2, xc1, yc1, xc2, yc2, edgeColor2, false);
            obj.AddLine(cx + xc2, cy - yc2, cx + xc4, cy - yc4, edgeColor1, true);
            // A zero inner radius is just the center point, so the inner arc is skipped and the
            // side lines meet at the center.
            if ((depthX != 0) || (depthY != 0))
            {
                obj.AddCurve(cx, cy, depthX, depthY, a1, a2, xc3, yc3, xc4, yc4, edgeColor3, true);
            }
            obj.AddLine(cx + xc3, cy - yc3, cx + xc1, cy - yc1, edgeColor0, true);
        }

        /// <summary>
        /// Draws an ellipse.
        /// </summary>
        ///
        /// <param name="cx">The x coordinate of the center.</param>
        /// <param name="cy">The y coordinate of the center.</param>
        /// <param name="rx">The x radius of the ellipse.</param>
        /// <param name="ry">The y radius of the ellipse.</param>
        /// <param name="edgeColor">The color of the edge.</param>
        /// <param name="fillColor">The color to fill the ellipse.</param>
        public virtual void circle(int cx, int cy, int rx, int ry, int edgeColor, int fillColor)
        {
            DrawEllipseFill(cx, cy, rx, ry, 0, 0, edgeColor, fillColor);
        }

        internal void DrawEllipseFill(int cx, int cy, int rx, int ry, int innerRx, int innerRy, int edgeColor,
            int fillColor)
        {
            DrawEllipseEdged(cx, cy, rx, ry, innerRx, innerRy, edgeColor, edgeColor, 1, fillColor, false);
        }

        /// <summary>
        /// Draws an ellipse, or a ring when the inner radii are nonzero. It follows the same band
        /// scheme as DrawArcSectorLayers: with antiAlias greater than 1, a border antiAlias pixels
        /// wide in outerEdgeColor encloses the fill.
        /// </summary>
        internal void DrawEllipseEdged(int cx, int cy, int rx, int ry, int innerRx, int innerRy, int outerEdgeColor,
            int innerEdgeColor, int antiAlias, int fillColor, bool smooth)
        {
            fillColor = getARGBColor(fillColor);
            outerEdgeColor = (antiAlias >= 1) ? getARGBColor(outerEdgeColor) : fillColor;
            innerEdgeColor = (antiAlias >= 1) ? getARGBColor(innerEdgeColor) : fillColor;

            // The radii are normalised so that rx and ry are outer and innerRx and innerRy are
            // inner.
            if (rx < innerRx)
            {
                ChartDirector.Internal.NumericUtil.SwapInts(ref rx, ref innerRx);
            }
            if (ry < innerRy)
            {
                ChartDirector.Internal.NumericUtil.SwapInts(ref ry, ref innerRy);
            }

            if ((((cx + rx < 0) || (cy + ry < 0) || (cx - rx >= Width) || (cy - ry >= Height))
                && ((cx + innerRx < 0) || (cy + innerRy < 0) || (cx - innerRx >= Width) || (cy - innerRy >= Height)))
                || ((outerEdgeColor == -16777216) && (innerEdgeColor == -16777216) && (fillColor == -16777216)))
            {
                return;
            }

            if (antiAlias <= 1)
            {
                DrawEllipseQuads(cx, cy, rx, ry, innerRx, innerRy, outerEdgeColor, innerEdgeColor, fillColor, smooth);
                return;
            }

            int color = outerEdgeColor;
            if (!isTranslucent(color))
            {
                DrawEllipseFill(cx, cy, rx, ry, innerRx, innerRy, fillColor, fillColor);
            }

            bool isRing = (innerRx > 0) || (innerRy > 0);

            // When the band would cover the whole ring width or the whole disc, the shape is drawn
            // entirely in the border color.
            if ((isRing && (rx - innerRx <= antiAlias * 2)) || (!isRing && (rx <= antiAlias)))
            {
                DrawEllipseQuads(cx, cy, rx, ry, innerRx, innerRy, color, color, color, false);
                return;
            }

            // The inset outer y radius is scaled with rx. For example, rx=20, ry=10 and
            // antiAlias=2 give y1=9.
            int y1 = System.Math.Max(0, ry - (antiAlias * ry + rx / 2) / rx);
            int adjrx = rx - antiAlias;
            int adjdepthY = 0;
            int adjdepthX = 0;
            if (isRing)
            {
                adjdepthY = innerRy + (int)ChartDirector.Internal.NumericUtil.RoundHalfUp(
                    antiAlias * ((innerRx != 0) ? (double)innerRy / innerRx : (double)y1 / adjrx));
                adjdepthX = innerRx + antiAlias;
            }

            // A translucent border fills only the inset interior, so the band does not blend twice
            // over the fill. In this call, the outlines themselves are transparent.
            if (isTranslucent(color))
                DrawEllipseQuads(cx, cy, adjrx, y1, adjdepthX, adjdepthY, -16777216, -16777216, fillColor, false);

            // The band is the annulus between the outer ellipse and its inset copy, filled in the
            // border color.
            DrawEllipseQuads(cx, cy, rx, ry, adjrx, y1, color, color, color, false);

            // Rings get a second band around the hole.
            if (adjdepthX > 0 || adjdepthY > 0)
                DrawEllipseQuads(cx, cy, adjdepthX, adjdepthY, innerRx, innerRy, color, color, color, false);
        }

        /// <summary>
        /// Builds an ellipse, and optionally an inner ellipse for a hole, from two half arcs each,
        /// running from the bottom to the top and back. The inner contour makes the hole.
        /// </summary>
        private void DrawEllipseQuads(int cx, int cy, int rx, int ry, int innerRx, int innerRy, int c1, int c2, int c3,
            bool antiAlias)
        {
            PolygonFiller obj = PolygonFiller.Create(this, 4);
            obj.AddEllipse(cx, cy, rx, ry, 0, ry, 0, -ry, c1);
            obj.AddEllipse(cx, cy, rx, ry, 0, -ry, 0, ry, c1);

            if ((innerRx > 0) || (innerRy > 0))
            {
                obj.AddEllipse(cx, cy, innerRx, innerRy, 0, innerRy, 0, -innerRy, c2);
                obj.AddEllipse(cx, cy, innerRx, innerRy, 0, -innerRy, 0, innerRy, c2);
            }

            obj.AddRun(c3, antiAlias, false);
        }

        /// <summary>
        /// Flood fills a bounded area using a solid color.
        /// </summary>
        ///
        /// <param name="x">The x coordinate of the starting pixel for the flood filling algorithm.</param>
        /// <param name="y">The y coordinate of the starting pixel for the flood filling algorithm.</param>
        /// <param name="color">The color to fill with.</param>
        /// <param name="borderColor">The color to use as a barrier for the flood filling algorithm.</param>
        public virtual void fill(int x, int y, int color, int borderColor)
        {
            color = getARGBColor(color);
            borderColor = getARGBColor(borderColor);

            // pixelAddr is computed before the clip test but read only after the coordinate checks
            // pass. The || short-circuit keeps out-of-range coordinates from indexing Pixels.
            int pixelAddr = y * Width + x;
            // Nothing happens when the seed is outside the clip, when the fill is transparent, or
            // when the seed already has the fill color or the border color. The check on the fill
            // color keeps the fill from revisiting its own pixels.
            if ((y < clipTop) || (y > clipBottom) || (x < clipLeft) || (x > clipRight) || (color == -16777216)
                || (Pixels[pixelAddr] == color) || (Pixels[pixelAddr] == borderColor))
            {
                return;
            }

            FloodFillSpan(x, y, color, borderColor);
        }

        /// <summary>
        /// Flood fills a bounded area using a solid color.
        /// </summary>
        ///
        /// <param name="x">The x coordinate of the starting pixel for the flood filling algorithm.</param>
        /// <param name="y">The y coordinate of the starting pixel for the flood filling algorithm.</param>
        /// <param name="color">The color to fill with.</param>
        /// <param name="borderColor">The color to use as a barrier for the flood filling algorithm.</param>
        public virtual void fill2(int x, int y, int color, int borderColor)
        {
            fill(x, y, color, borderColor);
        }

        /// <summary>
        /// Flood fills the area that has the same color as the starting pixel.
        /// </summary>
        ///
        /// <param name="x">The x coordinate of the starting pixel.</param>
        /// <param name="y">The y coordinate of the starting pixel.</param>
        /// <param name="color">The color to fill with.</param>
        public virtual void fill(int x, int y, int color)
        {
            color = getARGBColor(color);
            int pixelAddr = y * Width + x;
            // The region fill replaces the seed's own color, so a seed that already has the target
            // color would do nothing.
            if ((y < clipTop) || (y > clipBottom) || (x < clipLeft) || (x > clipRight) || (color == -16777216)
                || (Pixels[pixelAddr] == color))
            {
                return;
            }

            ReplaceRunColor(x, y, color, Pixels[pixelAddr]);
        }

        internal TTFText RenderText(string str, string font, int fontIndex, double fontHeight, double fontWidth,
            double angle, bool vertical, int startX, int endX)
        {
            return TTFText.Create(this, str, font, fontIndex, fontHeight, fontWidth, angle, vertical,
                ComputeChartRenderMode(), startX, endX);
        }

        /// <summary>
        /// Draws a text using a scalable font at a specified position with rotation and alignment options.
        /// </summary>
        ///
        /// <param name="str">The text to draw.</param>
        /// <param name="font">The font name or the path of the font file.</param>
        /// <param name="fontIndex">The index of the font to use within the font file.</param>
        /// <param name="fontHeight">The vertical font size, specified in pixels.</param>
        /// <param name="fontWidth">The horizontal font size, specified in pixels.</param>
        /// <param name="angle">The angle of rotation for the text, specified in degrees.</param>
        /// <param name="vertical">True to draw vertical text, false to draw horizontal text.</param>
        /// <param name="x">The x coordinate of the text.</param>
        /// <param name="y">The y coordinate of the text.</param>
        /// <param name="color">The color to draw the text in.</param>
        /// <param name="alignment">The alignment of the text relative to the reference point.</param>
        public virtual void text(string str, string font, int fontIndex, double fontHeight, double fontWidth,
            double angle, bool vertical, int x, int y, int color, int alignment)
        {
            // A fully transparent color draws nothing, so layout is skipped entirely.
            int argbColor = getARGBColor(color);
            color = argbColor;
            if (argbColor == -16777216)
            {
                return;
            }

            text(str, font, fontIndex, fontHeight, fontWidth, angle, vertical).DrawAligned(x, y, color, alignment);
        }

        /// <summary>
        /// Draws a text using a scalable font at a specified position, aligned at its top left corner.
        /// </summary>
        ///
        /// <param name="str">The text to draw.</param>
        /// <param name="font">The font name or the path of the font file.</param>
        /// <param name="fontIndex">The index of the font to use within the font file.</param>
        /// <param name="fontHeight">The vertical font size, specified in pixels.</param>
        /// <param name="fontWidth">The horizontal font size, specified in pixels.</param>
        /// <param name="angle">The angle of rotation for the text, specified in degrees.</param>
        /// <param name="vertical">True to draw vertical text, false to draw horizontal text.</param>
        /// <param name="x">The x coordinate of the text.</param>
        /// <param name="y">The y coordinate of the text.</param>
        /// <param name="color">The color to draw the text in.</param>
        public virtual void text(string str, string font, int fontIndex, double fontHeight, double fontWidth,
            double angle, bool vertical, int x, int y, int color)
        {
            // Alignment 7 is the same value that tile passes to merge, and this overload's summary
            // calls it top-left.
            text(str, font, fontIndex, fontHeight, fontWidth, angle, vertical, x, y, color, 7);
        }

        /// <summary>
        /// Draws a text using a scalable font at a specified position with rotation and alignment options.
        /// </summary>
        ///
        /// <param name="str">The text to draw.</param>
        /// <param name="font">The font name or the path of the font file.</param>
        /// <param name="fontIndex">The index of the font to use within the font file.</param>
        /// <param name="fontHeight">The vertical font size, specified in pixels.</param>
        /// <param name="fontWidth">The horizontal font size, specified in pixels.</param>
        /// <param name="angle">The angle of rotation for the text, specified in degrees.</param>
        /// <param name="vertical">True to draw vertical text, false to draw horizontal text.</param>
        /// <param name="x">The x coordinate of the text.</param>
        /// <param name="y">The y coordinate of the text.</param>
        /// <param name="color">The color to draw the text in.</param>
        /// <param name="alignment">The alignment of the text relative to the reference point.</param>
        public virtual void text2(string str, string font, int fontIndex, double fontHeight, double fontWidth,
            double angle, bool vertical, int x, int y, int color, int alignment)
        {
            text(str, font, fontIndex, fontHeight, fontWidth, angle, vertical, x, y, color, alignment);
        }

        /// <summary>
        /// Draws a text using a scalable font at a specified position, aligned at its top left corner.
        /// </summary>
        ///
        /// <param name="str">The text to draw.</param>
        /// <param name="font">The font name or the path of the font file.</param>
        /// <param name="fontIndex">The index of the font to use within the font file.</param>
        /// <param name="fontHeight">The vertical font size, specified in pixels.</param>
        /// <param name="fontWidth">The horizontal font size, specified in pixels.</param>
        /// <param name="angle">The angle of rotation for the text, specified in degrees.</param>
        /// <param name="vertical">True to draw vertical text, false to draw horizontal text.</param>
        /// <param name="x">The x coordinate of the text.</param>
        /// <param name="y">The y coordinate of the text.</param>
        /// <param name="color">The color to draw the text in.</param>
        public virtual void text2(string str, string font, int fontIndex, double fontHeight, double fontWidth,
            double angle, bool vertical, int x, int y, int color)
        {
            text(str, font, fontIndex, fontHeight, fontWidth, angle, vertical, x, y, color);
        }

        /// <summary>
        /// Draws a text at a specified position with a font and font size.
        /// </summary>
        ///
        /// <param name="str">The text to draw.</param>
        /// <param name="font">The font name or the path of the font file.</param>
        /// <param name="fontSize">The font size, specified in pixels.</param>
        /// <param name="x">The x coordinate of the text.</param>
        /// <param name="y">The y coordinate of the text.</param>
        /// <param name="color">The color to draw the text in.</param>
        public virtual void text(string str, string font, double fontSize, int x, int y, int color)
        {
            text(str, font, 0, fontSize, fontSize, 0, false, x, y, color, 7);
        }

        /// <summary>
        /// Creates a text object using a scalable font with rotation options.
        /// </summary>
        ///
        /// <param name="str">The text.</param>
        /// <param name="font">The font name or the path of the font file.</param>
        /// <param name="fontIndex">The index of the font to use within the font file.</param>
        /// <param name="fontHeight">The vertical font size, specified in pixels.</param>
        /// <param name="fontWidth">The horizontal font size, specified in pixels.</param>
        /// <param name="angle">The angle of rotation for the text, specified in degrees.</param>
        /// <param name="vertical">True for vertical text, false for horizontal text.</param>
        ///
        /// <returns>A TTFText object.</returns>
        public virtual TTFText text(string str, string font, int fontIndex, double fontHeight, double fontWidth,
            double angle, bool vertical)
        {
            return RenderText(str, font, fontIndex, fontHeight, fontWidth, angle, vertical, 0, int.MaxValue);
        }

        /// <summary>
        /// Creates a text object using a scalable font with rotation options.
        /// </summary>
        ///
        /// <param name="str">The text.</param>
        /// <param name="font">The font name or the path of the font file.</param>
        /// <param name="fontIndex">The index of the font to use within the font file.</param>
        /// <param name="fontHeight">The vertical font size, specified in pixels.</param>
        /// <param name="fontWidth">The horizontal font size, specified in pixels.</param>
        /// <param name="angle">The angle of rotation for the text, specified in degrees.</param>
        /// <param name="vertical">True for vertical text, false for horizontal text.</param>
        ///
        /// <returns>A TTFText object.</returns>
        public virtual TTFText text4(string str, string font, int fontIndex, double fontHeight, double fontWidth,
            double angle, bool vertical)
        {
            return text(str, font, fontIndex, fontHeight, fontWidth, angle, vertical);
        }

        /// <summary>
        /// Creates a text object with a font and font size.
        /// </summary>
        ///
        /// <param name="str">The text.</param>
        /// <param name="font">The font name or the path of the font file.</param>
        /// <param name="fontSize">The font size, specified in pixels.</param>
        public virtual TTFText text(string str, string font, double fontSize)
        {
            return text(str, font, 0, fontSize, fontSize, 0, false);
        }

        /// <summary>
        /// Creates a text object with a font and font size.
        /// </summary>
        ///
        /// <param name="str">The text.</param>
        /// <param name="font">The font name or the path of the font file.</param>
        /// <param name="fontSize">The font size, specified in pixels.</param>
        public virtual TTFText text3(string str, string font, double fontSize)
        {
            return text(str, font, fontSize);
        }

        /// <summary>
        /// Draws another DrawArea onto this DrawArea. Where the other DrawArea is transparent, this
        /// DrawArea stays visible.
        /// </summary>
        ///
        /// <param name="d">The DrawArea to draw.</param>
        /// <param name="x">The x coordinate of the reference point.</param>
        /// <param name="y">The y coordinate of the reference point.</param>
        /// <param name="align">The alignment point of the other DrawArea relative to the reference point.</param>
        /// <param name="transparency">The transparency of the other DrawArea. 255 indicates fully
        /// transparent (invisible), while 0 indicates fully opaque.</param>
        public virtual void merge(DrawArea d, int x, int y, int align, int transparency)
        {
            if ((d == null) || (transparency >= 255))
                return;

            // The reference point is converted to the top-left corner of d, offset by d's size as
            // set by align.
            x = x - ScaleByMode(d.getWidth(), align);
            y = y - ScaleByOtherMode(d.getHeight(), align);

            // Pixels are copied first. The recorder, when present, keeps a vector copy of the same
            // operation.
            BlitPixels(d.Pixels, d.getWidth(), x, y, transparency);

            if (recorder != null)
                recorder.DrawSubCanvas(d.recorder, x, y, d.getWidth(), d.getHeight(), transparency);
        }

        /// <summary>
        /// Tiles a DrawArea over this DrawArea.
        /// </summary>
        ///
        /// <param name="d">The DrawArea to be tiled.</param>
        /// <param name="transparency">The transparency of the tiled DrawArea. 255 indicates fully
        /// transparent (invisible), while 0 indicates fully opaque.</param>
        public virtual void tile(DrawArea d, int transparency)
        {
            // A zero-size tile would make the step 0 and never end the loops below. Either side
            // being zero is enough to return here.
            if ((d.getWidth() <= 0) || (d.getHeight() <= 0))
                return;

            // Tiles start at the origin and cover the canvas. merge clips the last row and column.
            for (int y = 0; y < Height; y += d.getHeight())
            {
                for (int x = 0; x < Width; x += d.getWidth())
                {
                    merge(d, x, y, 7, transparency);
                }
            }
        }

        internal void DrawPixels(int[] src, int srcWidth, int x, int y)
        {
            // Returns early for a null source, a width of 0 or less, or a source shorter than one
            // row.
            if ((src == null) || (srcWidth <= 0) || (src.Length / srcWidth <= 0))
                return;

            BlitPixels(src, srcWidth, x, y, 0);

            if (recorder != null)
                recorder.DrawPixels(src, srcWidth, x, y);
        }

        private void BlitPixels(int[] src, int srcWidth, int x, int y, int transparency)
        {
            if ((src == null) || (srcWidth == 0))
                return;

            // Any trailing partial row is ignored by the integer division.
            int srcHeight = src.Length / srcWidth;
            // The source rectangle is cut to the clip box. For example, x=-5 with clipLeft=0
            // starts copying at source column 5.
            int srcLeft = System.Math.Max(clipLeft - x, 0);
            int srcTop = System.Math.Max(clipTop - y, 0);
            int srcRight = System.Math.Min(srcWidth, clipRight - x + 1);
            int srcBottom = System.Math.Min(srcHeight, clipBottom - y + 1);

            int sy = srcTop;
            for (; sy < srcBottom; ++sy)
            {
                int fromPix = sy * srcWidth;
                int toPix = (y + sy) * Width + x;

                int sx = srcLeft;
                for (; sx < srcRight; ++sx)
                {
                    int pixelValue = src[fromPix + sx];
                    if (transparency > 0)
                    {
                        int newTransparency = (pixelValue >> 24) & 0xff;
                        // The transparencies combine as opacities multiply. For example, a pixel
                        // at 0 (opaque) with transparency 128 becomes 255 - 255*127/255 = 128.
                        newTransparency = (255 - ((255 - newTransparency) * (255 - transparency) / 255));
                        pixelValue = (pixelValue & 0xffffff) | (newTransparency << 24);
                    }
                    int newColor = pixelValue & unchecked((int)0xff000000);
                    // A fully transparent source pixel, top byte 0xff, leaves the destination
                    // unchanged. A fully opaque one, top byte 0, overwrites it. Anything else is
                    // blended.
                    if (newColor != unchecked((int)0xff000000))
                    {
                        if (newColor == 0)
                            Pixels[toPix + sx] = pixelValue;
                        else
                            Pixels[toPix + sx] = BlendPixel2(Pixels[toPix + sx], pixelValue, x + sx, y + sy);
                    }
                }
            }
        }

        /// <summary>
        /// Sets the search path.
        /// </summary>
        ///
        /// <param name="path">The search path.</param>
        public virtual void setSearchPath(string path)
        {
            fontFamily = path;
        }

        /// <summary>
        /// Loads a GIF file into the DrawArea.
        /// </summary>
        ///
        /// <param name="filename">The path of the GIF file to load.</param>
        ///
        /// <returns>True if the GIF image is successfully loaded, false if the file does not exist or is not a
        /// valid GIF file.</returns>
        public virtual bool loadGIF(string filename)
        {
            try
            {
                // Returns false when the resource cannot be found. Any decode error is caught and
                // also gives false.
                System.IO.Stream f = loadResource(filename);
                if (f == null)
                    return false;

                System.IO.Stream bufferedInputStream = new System.IO.BufferedStream(f);

                loadGIF(bufferedInputStream);

                // The streams are closed only on success. After an exception, they are left for
                // finalisation.
                bufferedInputStream.Close();
                f.Close();

                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Loads a GIF image from the given stream into the DrawArea.
        /// </summary>
        ///
        /// <param name="f">The stream containing the GIF image.</param>
        public virtual void loadGIF(System.IO.Stream f)
        {
            // The recorder reads from f first, so the stream is rewound before decoding. This
            // means f must be seekable.
            if (recorder != null)
                recorder.AddImage(f);

            f.Seek(0, System.IO.SeekOrigin.Begin);
            ChartDirector.Internal.GifDecoder bin = new ChartDirector.Internal.GifDecoder(f);
            // Only the first frame of an animated GIF is decoded.
            bin.DecodeFrames(1);

            ApplyCanvas(bin.GetImageWidth(), bin.GetImageHeight(), bin.GetPixels());
        }

        /// <summary>
        /// Loads a PNG file into the DrawArea.
        /// </summary>
        ///
        /// <param name="filename">The path of the PNG file to load.</param>
        ///
        /// <returns>True if the PNG image is successfully loaded, false if the file does not exist or is not a
        /// valid PNG file.</returns>
        public virtual bool loadPNG(string filename)
        {
            try
            {
                System.IO.Stream f = loadResource(filename);
                if (f == null)
                    return false;

                System.IO.Stream bufferedInputStream = new System.IO.BufferedStream(f);

                loadPNG(bufferedInputStream);

                bufferedInputStream.Close();
                f.Close();

                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        private void LoadBitmap(System.IO.Stream f)
        {
            if (recorder != null)
                recorder.AddImage(f);

            f.Seek(0, System.IO.SeekOrigin.Begin);
            load(new System.Drawing.Bitmap(f));
        }

        /// <summary>
        /// Loads a PNG image from the given stream into the DrawArea.
        /// </summary>
        ///
        /// <param name="f">The stream containing the PNG image.</param>
        public virtual void loadPNG(System.IO.Stream f)
        {
            if (recorder != null)
                recorder.AddImage(f);

            f.Seek(0, System.IO.SeekOrigin.Begin);
            ChartDirector.Internal.PngDecoder png = new ChartDirector.Internal.PngDecoder(f);
            png.ReadAllChunks();

            ApplyCanvas(png.GetWidth(), png.GetHeight(), png.GetPixels());
        }

        /// <summary>
        /// Loads a JPEG file into the DrawArea.
        /// </summary>
        ///
        /// <param name="filename">The path of the JPEG file to load.</param>
        ///
        /// <returns>True if the JPEG image is successfully loaded, false if the file does not exist or is not a
        /// valid JPEG file.</returns>
        public virtual bool loadJPG(string filename)
        {
            try
            {
                System.IO.Stream f = loadResource(filename);
                if (f == null)
                    return false;

                System.IO.Stream bufferedInputStream = new System.IO.BufferedStream(f);

                loadJPG(bufferedInputStream);

                bufferedInputStream.Close();
                f.Close();

                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Loads a JPEG image from the given stream into the DrawArea.
        /// </summary>
        ///
        /// <param name="f">The stream containing the JPEG image.</param>
        public virtual void loadJPG(System.IO.Stream f)
        {
            LoadBitmap(f);
        }

        /// <summary>
        /// Loads a WBMP file into the DrawArea.
        /// </summary>
        ///
        /// <param name="filename">The path of the WBMP file to load.</param>
        ///
        /// <returns>True if the WBMP image is successfully loaded, false if the file does not exist or is not a
        /// valid WBMP file.</returns>
        public virtual bool loadWMP(string filename)
        {
            try
            {
                System.IO.Stream f = loadResource(filename);
                if (f == null)
                    return false;

                System.IO.Stream bufferedInputStream = new System.IO.BufferedStream(f);

                loadWMP(bufferedInputStream);

                bufferedInputStream.Close();
                f.Close();

                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Loads a WBMP image from the given stream into the DrawArea.
        /// </summary>
        ///
        /// <param name="f">The stream containing the WBMP image.</param>
        public virtual void loadWMP(System.IO.Stream f)
        {
            ChartDirector.Internal.WmpDecoder wmp = new ChartDirector.Internal.WmpDecoder();
            // Unlike the other loaders, this one neither rewinds the stream nor passes it to the
            // recorder. Decoding starts at the stream's current position.
            int[] buffer = wmp.Decode(f);

            ApplyCanvas(wmp.GetWidth(), wmp.GetHeight(), buffer);
        }

        /// <summary>
        /// Loads a GIF/JPEG/PNG/WBMP file into the DrawArea, using the file extension to determine
        /// the image type.
        /// </summary>
        ///
        /// <param name="filename">The path of the image file to load.</param>
        ///
        /// <returns>True if the image is successfully loaded, false if the file does not exist or
        /// is not a valid image file.</returns>
        public virtual bool load(string filename)
        {
            // determine the image type from the extension, and load the image with the corresponding method
            if (EndsWithIgnoreCase(filename, ".gif"))
                return loadGIF(filename);
            else if (EndsWithIgnoreCase(filename, ".jpg") || EndsWithIgnoreCase(filename, ".jpeg"))
                return loadJPG(filename);
            else if (EndsWithIgnoreCase(filename, ".png"))
                return loadPNG(filename);
            else if (EndsWithIgnoreCase(filename, ".wbmp") || EndsWithIgnoreCase(filename, ".wmp"))
                return loadWMP(filename);
            else
                return loadGIF(filename);
        }
    }
#endregion
}
