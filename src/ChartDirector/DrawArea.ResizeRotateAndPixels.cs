/*
 * Resamples, moves, rotates and flips the pixel buffer, and sets the clip rectangle and
 * background. It also writes and blends single pixels, samples a filtered colour at a point, draws
 * clipped horizontal and vertical spans and adds corner caps between chained line segments. All of
 * it works on Pixels, a row-major array of Width*Height ARGB ints read and written at index
 * y*Width+x. Many public calls also forward to recorder when it is non-null. move and rotate use
 * exact whole-pixel copies when offsets or centres allow and radius*blur of the filter kernel is
 * at most 1.001; otherwise they fall back to rAffineTransform. DrawLineSegment keeps the previous
 * segment in offsetX/offsetY, prevEndX/prevEndY and clipDepth so the next call can cap the joint;
 * ResetLastPoint breaks that chain.
 */
namespace ChartDirector
{
    using ChartDirector.Internal;
    using System;

    public partial class DrawArea
    {
        /// <summary>
        /// Scales this canvas to newWidth x newHeight and writes the result into d with its
        /// top-left at (x, y), using a separable filter: a vertical pass over every source column,
        /// then a horizontal pass. Every output pixel goes through d.pixel, so d's clip rectangle
        /// and blending apply. Loop variables j and k are destination-relative, not source
        /// coordinates.
        /// </summary>
        private void ResampleInto(DrawArea d, int x, int y, int newWidth, int newHeight, int ft, double blur)
        {
            // Any negative size, not just -1, means keep the source size on that axis.
            if (newWidth < 0)
            {
                newWidth = this.Width;
            }
            if (newHeight < 0)
            {
                newHeight = this.Height;
            }
            // Destination-relative row range [num, num2) and column range [num3, num4) visible
            // inside d. Example: y = -5, d height 100, newHeight 200 gives rows 5..104 exclusive,
            // so only rows that land on d are computed.
            int num = (int) Math.Max(-y, 0);
            int num2 = (int) Math.Min(d.getHeight() - y, newHeight);
            int num3 = (int) Math.Max(-x, 0);
            int num4 = (int) Math.Min(d.getWidth() - x, newWidth);
            // Nothing of the scaled image falls on d, so no filter work is done.
            if ((num >= num2) || (num3 >= num4))
            {
                return;
            }
            // At the same size no filtering is needed; source pixels are copied one to one, still
            // through d.pixel.
            if ((newWidth == this.Width) && (newHeight == this.Height))
            {
                for (int j = num; j < num2; j++)
                {
                    int num7 = j * this.Width;
                    for (int k = num3; k < num4; k++)
                    {
                        d.pixel(k + x, j + y, this.Pixels[num7 + k]);
                    }
                }
            }
            else
            {
                // Kernel shape chosen by ft; its radius and Evaluate supply every weight below.
                FilterKernel windowFunction = CreateShapeByKind(ft);
                IndexedValue[][] numArray = new IndexedValue[num4 - num3][];
                // num9 is the horizontal scale. When shrinking, blur/num9 widens the kernel so
                // each output pixel averages all the source pixels it covers. Example: 200 to 100
                // wide gives num9 = 0.5 and num10 = 2*blur, doubling the reach in source pixels.
                double num9 = ((double) newWidth) / ((double) this.Width);
                double num10 = (num9 < 1.0) ? (blur / num9) : blur;
                double num11 = windowFunction.GetRadius() * num10;
                // Horizontal taps depend only on the column, so they are built once for the
                // visible columns and reused for every output row.
                for (int k = num3; k < num4; k++)
                {
                    // Source-space centre of output column k, with no half-pixel offset: at num9 =
                    // 0.5, column 10 centres on source column 20.
                    double num13 = ((double) k) / num9;
                    // Taps are clamped to [0, Width-1]; near the edges the window is cut short,
                    // and the later division by the weight sum renormalises it.
                    int num14 = (int) Math.Max((double) 0.0, Math.Ceiling((double) (num13 - num11)));
                    int num15 = (int) Math.Min((double) (this.Width - 1), Math.Floor((double) (num13 + num11)));
                    IndexedValue[] numArray2 = new IndexedValue[(num15 - num14) + 1];
                    numArray[k - num3] = numArray2;
                    for (int num16 = num14; num16 <= num15; num16++)
                    {
                        IndexedValue sn = new IndexedValue();
                        // The distance is divided by num10, which stretches the kernel in source
                        // space by the same factor used to widen num11.
                        sn.Value = windowFunction.Evaluate((num13 - num16) / num10);
                        sn.Index = num16;
                        numArray2[num16 - num14] = sn;
                    }
                }
                // Vertical counterparts of num9, num10 and num11, derived the same way from the
                // height ratio.
                double num18 = ((double) newHeight) / ((double) this.Height);
                double num19 = (num18 < 1.0) ? (blur / num18) : blur;
                double num20 = windowFunction.GetRadius() * num19;
                // One four-channel accumulator per source column, holding the vertically filtered
                // value of that column for the current output row.
                double[][] numArray3 = new double[this.Width][];
                for (int j = 0; j < this.Width; j++)
                {
                    numArray3[j] = new double[4];
                }
                // Reused tap buffer. A window of radius r covers at most floor(2r)+1 whole
                // indices, which never exceeds 2*ceil(r)+2, so it is large enough for every row;
                // only the first num25-num24+1 entries are valid.
                IndexedValue[] numArray4 = new IndexedValue[((int) Math.Ceiling(num20)) * 2 + 2];
                for (int i = 0; i < numArray4.Length; i++)
                {
                    numArray4[i] = new IndexedValue();
                }
                // For each visible output row, run the vertical pass and then the horizontal pass.
                for (int j = num; j < num2; j++)
                {
                    double num23 = ((double) j) / num18;
                    int num24 = (int) Math.Max((double) 0.0, Math.Ceiling((double) (num23 - num20)));
                    int num25 = (int) Math.Min((double) (this.Height - 1), Math.Floor((double) (num23 + num20)));
                    int index = num24;
                    while (index <= num25)
                    {
                        IndexedValue sn = numArray4[index - num24];
                        sn.Value = windowFunction.Evaluate((num23 - index) / num19);
                        sn.Index = index;
                        index++;
                    }
                    int num27 = 0;
                    // All source columns are filtered, not just the visible span, because the
                    // horizontal taps of a visible column can reach any of them.
                    while (num27 < this.Width)
                    {
                        double[] numArray5 = numArray3[num27];
                        numArray5[0] = 0.0;
                        numArray5[1] = 0.0;
                        numArray5[2] = 0.0;
                        numArray5[3] = 0.0;
                        bool flag = true;
                        // Reference value for the uniform test: if every tap holds exactly this
                        // pixel, the column result is that pixel unchanged.
                        int num28 = this.Pixels[(numArray4[0].Index * this.Width) + num27];
                        double num29 = 0.0;
                        for (int i = 0; i < ((num25 - num24) + 1); i++)
                        {
                            IndexedValue sn = numArray4[i];
                            int num31 = this.Pixels[(sn.Index * this.Width) + num27];
                            if (num31 != num28)
                            {
                                flag = false;
                            }
                            // Channel order is bits 24-31 (alpha) at index 0, then red, green and
                            // blue. Alpha is filtered like the colour channels and is not used as
                            // a weight here.
                            numArray5[0] += ((num31 >> 0x18) & 0xff) * sn.Value;
                            numArray5[1] += ((num31 >> 0x10) & 0xff) * sn.Value;
                            numArray5[2] += ((num31 >> 8) & 0xff) * sn.Value;
                            numArray5[3] += (num31 & 0xff) * sn.Value;
                            num29 += sn.Value;
                        }
                        // A uniform window is copied exactly, so flat areas stay bit-identical
                        // instead of passing through floating-point weighting.
                        if (flag)
                        {
                            numArray5[0] = (num28 >> 0x18) & 0xff;
                            numArray5[1] = (num28 >> 0x10) & 0xff;
                            numArray5[2] = (num28 >> 8) & 0xff;
                            numArray5[3] = num28 & 0xff;
                        }
                        else
                        {
                            // Dividing by the weight sum means the kernel weights need not add up
                            // to 1 and clipped edge windows keep full brightness.
                            numArray5[0] /= num29;
                            numArray5[1] /= num29;
                            numArray5[2] /= num29;
                            numArray5[3] /= num29;
                        }
                        num27++;
                    }
                    // Horizontal pass over the column results of this row, using the taps prepared
                    // earlier.
                    for (int k = num3; k < num4; k++)
                    {
                        double num34 = 0.0;
                        double num35 = 0.0;
                        double num36 = 0.0;
                        double num37 = 0.0;
                        IndexedValue[] numArray6 = numArray[k - num3];
                        bool flag2 = true;
                        double[] numArray7 = numArray3[numArray6[0].Index];
                        double num38 = 0.0;
                        for (int i = 0; i < numArray6.Length; i++)
                        {
                            IndexedValue sn = numArray6[i];
                            double[] numArray8 = numArray3[sn.Index];
                            // Same uniform test as the vertical pass, comparing all four channels
                            // of each tapped column with the first.
                            if (flag2 && ((((numArray8[0] != numArray7[0]) || (numArray8[1] != numArray7[1])) || (numArray8[2] != numArray7[2])) || (numArray8[3] != numArray7[3])))
                            {
                                flag2 = false;
                            }
                            num34 += numArray8[0] * sn.Value;
                            num35 += numArray8[1] * sn.Value;
                            num36 += numArray8[2] * sn.Value;
                            num37 += numArray8[3] * sn.Value;
                            num38 += sn.Value;
                        }
                        if (flag2)
                        {
                            num34 = numArray7[0];
                            num35 = numArray7[1];
                            num36 = numArray7[2];
                            num37 = numArray7[3];
                        }
                        else
                        {
                            num34 /= num38;
                            num35 /= num38;
                            num36 /= num38;
                            num37 /= num38;
                        }
                        // Each channel is clamped to a byte and repacked in the same bit order it
                        // was read in.
                        d.pixel(k + x, j + y, (((ClampToByte(num34) << 0x18) | (ClampToByte(num35) << 0x10)) | (ClampToByte(num36) << 8)) | ClampToByte(num37));
                    }
                }
            }
        }

        /// <summary>
        /// Replaces this canvas with a resampled copy of newWidth x newHeight. The recorder is
        /// rescaled first; the resampled pixels are then built in a temporary DrawArea and swapped
        /// in with ApplyCanvas.
        /// </summary>
        public virtual void resize(int newWidth, int newHeight, int f, double blur)
        {
            if (this.recorder != null)
            {
                this.recorder.Rescale(newWidth, newHeight);
            }
            DrawArea d = new DrawArea();
            // The temporary canvas starts filled with -16777216 (0xFF000000). Because ResampleInto
            // writes through d.pixel, each output pixel is combined with this fill.
            d.setSize(newWidth, newHeight, -16777216);
            this.ResampleInto(d, 0, 0, newWidth, newHeight, f, blur);
            this.ApplyCanvas(d.Width, d.Height, d.Pixels);
        }

        public virtual void resize(int newWidth, int newHeight, int f)
        {
            this.resize(newWidth, newHeight, f, 1.0);
        }

        public virtual void resize(int newWidth, int newHeight)
        {
            // Defaults to filter kind 1 with blur 1.0.
            this.resize(newWidth, newHeight, 1, 1.0);
        }

        public virtual int getWidth()
        {
            return this.Width;
        }

        public virtual int getHeight()
        {
            return this.Height;
        }

        /// <summary>
        /// Stores the clip rectangle with inclusive edges, clamped to the canvas: left and top to
        /// at least 0, right and bottom to at most Width-1 and Height-1. Left greater than right is
        /// kept as given and leaves an empty region for the loops that read it.
        /// </summary>
        public virtual void setClipRect(int left, int top, int right, int bottom)
        {
            this.clipLeft = (int) Math.Max(0, left);
            this.clipTop = (int) Math.Max(0, top);
            this.clipRight = (int) Math.Min(this.Width - 1, right);
            this.clipBottom = (int) Math.Min(this.Height - 1, bottom);
            if (this.recorder != null)
            {
                // The recorder receives the clamped values, not the arguments.
                this.recorder.BeginClip(this.clipLeft, this.clipTop, this.clipRight, this.clipBottom);
            }
        }

        /// <summary>
        /// Returns a new array of the inclusive clip edges in the order left, top, right, bottom.
        /// </summary>
        internal int[] GetClipRect()
        {
            int[] numArray = new int[4];
            numArray[0] = this.clipLeft;
            numArray[1] = this.clipTop;
            numArray[2] = this.clipRight;
            numArray[3] = this.clipBottom;
            return numArray;
        }

        /// <param name="c"> The new background fill color.</param>
        public virtual void setBgColor(int c)
        {
            if (this.recorder != null)
            {
                // The recorder gets the colour as passed, before getARGBColor converts it.
                this.recorder.SetBackground(c);
            }
            c = this.getARGBColor(c);
            // A dynamic colour is resolved per position through getARGBColor(c, x, y), so each
            // pixel can differ; hasAlpha is then set to false.
            if (this.IsDynamicColor(c))
            {
                this.hasAlpha = false;
                int num = this.clipTop;
                while (num <= this.clipBottom)
                {
                    int num2 = num * this.Width;
                    int num3 = this.clipLeft;
                    while (num3 <= this.clipRight)
                    {
                        this.Pixels[num2 + num3] = this.getARGBColor(c, num3, num);
                        num3++;
                    }
                    num++;
                }
            }
            else
            {
                // For a fixed colour, hasAlpha is true whenever the alpha byte is nonzero.
                this.hasAlpha = (c & 0xff000000L) != 0;
                int num = this.clipTop;
                while (num <= this.clipBottom)
                {
                    int num2 = num * this.Width;
                    int num3 = this.clipLeft;
                    while (num3 <= this.clipRight)
                    {
                        this.Pixels[num2 + num3] = c;
                        num3++;
                    }
                    num++;
                }
            }
        }

        /// <summary>
        /// Shifts the whole canvas. With whole-number offsets and a kernel whose radius*blur is at
        /// most 1.001, rows and columns are copied in place; otherwise the shift is passed to
        /// rAffineTransform.
        /// </summary>
        public virtual void move(double xOffset, double yOffset, int bgColor, int ft, double blur)
        {
            // After this sign flip, both axes follow one rule below: a positive shift s copies
            // each pixel from s places before it.
            xOffset = -xOffset;
            // Kept column range num..num2 and row range num3..num4: the destination pixels that
            // still have a source inside the canvas after the shift.
            int num = (int) Math.Max((double) 0.0, Math.Ceiling(xOffset));
            int num2 = (int) Math.Min((double) (this.Width - 1), Math.Floor((double) ((this.Width - 1) + xOffset)));
            int num3 = (int) Math.Max((double) 0.0, Math.Ceiling(yOffset));
            int num4 = (int) Math.Min((double) (this.Height - 1), Math.Floor((double) ((this.Height - 1) + yOffset)));
            if (((xOffset == Math.Floor(xOffset)) && (yOffset == Math.Floor(yOffset))) && ((CreateShapeByKind(ft).GetRadius() * blur) <= 1.001))
            {
                int num5 = (int) Math.Floor(xOffset);
                int num6 = (int) Math.Floor(yOffset);
                // A zero whole-pixel shift leaves the canvas untouched.
                if ((num5 == 0) && (num6 == 0))
                {
                    return;
                }
                // Rows move to higher indices here, so copying runs bottom-up; top-down would
                // overwrite source rows before they are read.
                if (num6 > 0)
                {
                    int num7 = num4;
                    while (num7 >= num3)
                    {
                        Array.Copy(this.Pixels, (num7 - num6) * this.Width, this.Pixels, num7 * this.Width, this.Width);
                        num7--;
                    }
                }
                else if (num6 < 0)
                {
                    // Rows move to lower indices, so copying runs top-down for the same reason.
                    int num8 = num3;
                    while (num8 <= num4)
                    {
                        Array.Copy(this.Pixels, (num8 - num6) * this.Width, this.Pixels, num8 * this.Width, this.Width);
                        num8++;
                    }
                }
                int num9 = num3;
                while (num9 <= num4)
                {
                    int num11 = num9 * this.Width;
                    // Within each kept row the column shift mirrors the row case: right-to-left
                    // for a positive shift, left-to-right for a negative one.
                    if (num5 > 0)
                    {
                        int num12 = num2;
                        while (num12 >= num)
                        {
                            this.Pixels[num11 + num12] = this.Pixels[(num11 + num12) - num5];
                            num12--;
                        }
                    }
                    else if (num5 < 0)
                    {
                        int num13 = num;
                        while (num13 <= num2)
                        {
                            this.Pixels[num11 + num13] = this.Pixels[(num11 + num13) - num5];
                            num13++;
                        }
                    }
                    num9++;
                }
                // After the copy, FillOutsideRange receives the kept rectangle and bgColor.
                this.FillOutsideRange(num, num2, num3, num4, bgColor);
            }
            else
            {
                // Non-integer offsets or wider kernels use the general transform with an identity
                // matrix plus translation.
                this.rAffineTransform(1.0, 0.0, -xOffset, 0.0, 1.0, -yOffset, bgColor, ft, blur);
            }
        }

        public virtual void move(double xOffset, double yOffset, int bgColor, int ft)
        {
            this.move(xOffset, yOffset, bgColor, ft, 1.0);
        }

        public virtual void move(double xOffset, double yOffset, int bgColor)
        {
            this.move(xOffset, yOffset, bgColor, 1, 1.0);
        }

        public virtual void move(double xOffset, double yOffset)
        {
            // Defaults to bgColor 0xffffff, filter kind 1 and blur 1.0.
            this.move(xOffset, yOffset, 0xffffff, 1, 1.0);
        }

        /// <summary>
        /// Rotates the canvas by angle degrees about (cx, cy); -1 for either coordinate means the
        /// canvas centre on that axis. For 90, 180 and 270 degrees with a narrow kernel it uses
        /// exact pixel moves; otherwise it builds a rotation matrix for rAffineTransform.
        /// </summary>
        public virtual void rotate(double angle, int bgColor, double cx, double cy, int ft, double blur)
        {
            // The angle is normalised into [0, 360), so -90 and 450 take the 270 and 90 paths.
            double num = NumericUtil.PositiveModuloDouble(angle, (double) 360.0);
            angle = num;
            if (num == 0.0)
            {
                // A zero angle becomes move(0, 0). With a narrow kernel that does nothing; with a
                // wider kernel it still runs an identity transform.
                this.move(0.0, 0.0, bgColor, ft, blur);
            }
            else
            {
                // Exact paths are tried only when the kernel reaches no further than radius*blur
                // of 1.001.
                if ((CreateShapeByKind(ft).GetRadius() * blur) <= 1.001)
                {
                    double num3;
                    int num5;
                    int num6;
                    int num9;
                    int num10;
                    int num11;
                    if (angle == 180.0)
                    {
                        // With both centre coordinates defaulted, a half turn is exactly a
                        // horizontal plus a vertical flip of the whole canvas.
                        if ((cx == -1.0) && (cy == -1.0))
                        {
                            this.hFlip();
                            this.vFlip();
                            return;
                        }
                        if (cx == -1.0)
                        {
                            cx = (this.Width - 1) / ((double) 2.0);
                        }
                        if (cy == ((double) -1))
                        {
                            cy = (this.Height - 1) / ((double) 2.0);
                        }
                        // The mirror of a pixel about cx lies on a whole pixel only when 2*cx is
                        // an integer; otherwise control falls through to the general transform.
                        num3 = 2.0 * cx;
                        double num4 = 2.0 * cy;
                        if (!(Math.Floor(num3) != num3) && !(Math.Floor(num4) != num4))
                        {
                            // Half extents reach as far as the canvas allows on both sides of the
                            // centre. Example: Width 10, cx = 4 gives num8 = min(5, 4) = 4 and
                            // columns 0..8; column 9 would mirror to -1, so it falls outside the
                            // range.
                            num5 = (int) Math.Min(Math.Ceiling((double) (this.Height - 1 - cy)), Math.Ceiling(cy));
                            num6 = (int) Math.Max(Math.Floor(cy - num5), 0.0);
                            int num7 = (int) Math.Min((double) (this.Height - 1), Math.Floor(cy + num5));
                            int num8 = (int) Math.Min(Math.Ceiling((double) (this.Width - 1 - cx)), Math.Ceiling(cx));
                            num9 = (int) Math.Max(Math.Floor(cx - num8), 0.0);
                            num10 = (int) Math.Min((double) (this.Width - 1), Math.Floor(cx + num8));
                            // Pixels outside the symmetric rectangle have no source after the turn
                            // and are handed to FillOutsideRange with bgColor.
                            this.FillOutsideRange(num9, num10, num6, num7, bgColor);
                            // Reverses each row within the symmetric columns by swapping pairs
                            // from both ends.
                            for (int j = num6; j <= num7; j++)
                            {
                                int num20 = (j * this.Width) + num9;
                                num11 = (j * this.Width) + num10;
                                while (num11 > num20)
                                {
                                    int num21 = this.Pixels[num20];
                                    this.Pixels[num20] = this.Pixels[num11];
                                    this.Pixels[num11] = num21;
                                    num11--;
                                    num20++;
                                }
                            }
                            // Then swaps rows pairwise from the outside in, through one temporary
                            // row buffer; the two steps together make the half turn.
                            int[] numArray = new int[this.Width];
                            while (num6 < num7)
                            {
                                Array.Copy(this.Pixels, num6 * this.Width, numArray, 0, this.Width);
                                Array.Copy(this.Pixels, num7 * this.Width, this.Pixels, num6 * this.Width, this.Width);
                                Array.Copy(numArray, 0, this.Pixels, num7 * this.Width, this.Width);
                                num6++;
                                num7--;
                            }
                            return;
                        }
                    }
                    else if (angle == 90.0)
                    {
                        int[] numArray;
                        // When either coordinate was defaulted, the integer test below is skipped,
                        // and the truncated sums are used even if the centre is fractional.
                        bool flag = (cx == -1.0) || (cy == -1.0);
                        if (cx == -1.0)
                        {
                            cx = (this.Width - 1) / ((double) 2.0);
                        }
                        if (cy == ((double) -1))
                        {
                            cy = (this.Height - 1) / ((double) 2.0);
                        }
                        // The (int) casts truncate toward zero: with defaults on a 4 x 2 canvas,
                        // cx = 1.5 and cy = 0.5 give num13 = 2 and num14 = -1.
                        int num13 = (int) (cx + cy);
                        int num14 = (int) (cy - cx);
                        if (flag || ((num13 == (cx + cy)) && (num14 == (cy - cx))))
                        {
                            // The result is built in a new array pre-filled with bgColor as given,
                            // so uncovered pixels keep it; the clip rectangle is not consulted.
                            numArray = new int[this.Width * this.Height];
                            NumericUtil.FillInt(numArray, bgColor);
                            // Destination columns i are limited so that source row i+num14 stays
                            // in [0, Height-1]; rows j are limited so that source column num13-j
                            // stays in [0, Width-1].
                            int num15 = Math.Max(-num14, 0);
                            int max = Math.Min((this.Height - 1) - num14, this.Width - 1);
                            int num17 = Math.Max((num13 - this.Width) + 1, 0);
                            int num18 = Math.Min(num13, this.Height - 1);
                            for (int j = num17; j <= num18; j++)
                            {
                                int num19 = j * this.Width;
                                num11 = num15;
                                while (num11 <= max)
                                {
                                    // Destination (i, j) takes source column num13-j, row i+num14.
                                    // In the 4 x 2 example, destination (1, 0) reads source (2,
                                    // 0).
                                    numArray[num19 + num11] = this.Pixels[((num11 + num14) * this.Width) + (num13 - j)];
                                    num11++;
                                }
                            }
                            // The old pixel array is replaced rather than overwritten; the width
                            // and height stay the same.
                            this.Pixels = numArray;
                            return;
                        }
                    }
                    else if (angle == 270.0)
                    {
                        int[] numArray;
                        // The quarter turn the other way uses the same defaulting and integer test
                        // with the centre terms num24 = cx-cy and num25 = cx+cy.
                        bool flag2 = (cx == -1.0) || (cy == -1.0);
                        if (cx == -1.0)
                        {
                            cx = (this.Width - 1) / ((double) 2.0);
                        }
                        if (cy == ((double) -1))
                        {
                            cy = (this.Height - 1) / ((double) 2.0);
                        }
                        int num24 = (int) (cx - cy);
                        int num25 = (int) (cx + cy);
                        if (flag2 || ((num24 == (cx - cy)) && (num25 == (cx + cy))))
                        {
                            numArray = new int[this.Width * this.Height];
                            NumericUtil.FillInt(numArray, bgColor);
                            // Bounds keep source column num24+j inside [0, Width-1] and source row
                            // num25-i inside [0, Height-1].
                            int max = Math.Max((num25 - this.Height) + 1, 0);
                            int num27 = Math.Min(num25, this.Width - 1);
                            int num28 = Math.Max(-num24, 0);
                            int num29 = Math.Min((this.Width - 1) - num24, this.Height - 1);
                            for (int j = num28; j <= num29; j++)
                            {
                                int num30 = j * this.Width;
                                num11 = max;
                                while (num11 <= num27)
                                {
                                    // Destination (i, j) takes source column num24+j, row num25-i.
                                    numArray[num30 + num11] = this.Pixels[((num25 - num11) * this.Width) + (num24 + j)];
                                    num11++;
                                }
                            }
                            this.Pixels = numArray;
                            return;
                        }
                    }
                }
                // The general path defaults the centre the same way before building the matrix.
                if (cx == -1.0)
                {
                    cx = (this.Width - 1) / ((double) 2.0);
                }
                if (cy == ((double) -1))
                {
                    cy = (this.Height - 1) / ((double) 2.0);
                }
                double num31 = NumericUtil.DegreesToRadians(angle);
                double num32 = Math.Cos(num31);
                double num33 = Math.Sin(num31);
                double num34 = num32;
                double num35 = -num33;
                // Coefficients (a, b, c, d, e, f) describe rotation about (cx, cy). Check at 90
                // degrees: cos is about 0 and sin is 1, giving (0, -1, cx+cy, 1, 0, cy-cx), the
                // same offsets the exact quarter-turn path uses.
                double num36 = (-cx * num32) + (cy * num33) + cx;
                double num37 = num33;
                double num38 = num32;
                double num39 = (-cx * num33) - (cy * num32) + cy;
                this.rAffineTransform(num34, num35, num36, num37, num38, num39, bgColor, ft, blur);
            }
        }

        public virtual void rotate(double angle, int bgColor, double cx, double cy, int ft)
        {
            this.rotate(angle, bgColor, cx, cy, ft, 1.0);
        }

        public virtual void rotate(double angle, int bgColor, double cx, double cy)
        {
            this.rotate(angle, bgColor, cx, cy, 1, 1.0);
        }

        public virtual void rotate(double angle, int bgColor, double cx)
        {
            this.rotate(angle, bgColor, cx, -1.0, 1, 1.0);
        }

        public virtual void rotate(double angle, int bgColor)
        {
            this.rotate(angle, bgColor, -1.0, -1.0, 1, 1.0);
        }

        public virtual void rotate(double angle)
        {
            // Defaults to bgColor 0xffffff, the canvas centre, filter kind 1 and blur 1.0.
            this.rotate(angle, 0xffffff, -1.0, -1.0, 1, 1.0);
        }

        /// <summary>
        /// Mirrors every full row in place by swapping pixels from both ends inward, ignoring the
        /// clip rectangle.
        /// </summary>
        public virtual void hFlip()
        {
            int num = 0;
            while (num < this.Height)
            {
                int index = num * this.Width;
                int num3 = index + (this.Width - 1);
                while (num3 > index)
                {
                    int num4 = this.Pixels[index];
                    this.Pixels[index] = this.Pixels[num3];
                    this.Pixels[num3] = num4;
                    num3--;
                    index++;
                }
                num++;
            }
        }

        /// <summary>
        /// Mirrors the canvas top to bottom by swapping whole rows through one temporary row; for
        /// an odd height the middle row stays put.
        /// </summary>
        public virtual void vFlip()
        {
            int index = 0;
            int num2 = this.Height - 1;
            int[] numArray = new int[this.Width];
            while (index < num2)
            {
                Array.Copy(this.Pixels, index * this.Width, numArray, 0, this.Width);
                Array.Copy(this.Pixels, num2 * this.Width, this.Pixels, index * this.Width, this.Width);
                Array.Copy(numArray, 0, this.Pixels, num2 * this.Width, this.Width);
                index++;
                num2--;
            }
        }

        /// <summary>
        /// Draws this canvas, resampled to newWidth x newHeight (-1 means the current size), into
        /// d. The (x, y) anchor is shifted according to align, and d's recorder is told about the
        /// sub-canvas.
        /// </summary>
        public virtual void clone(DrawArea d, int x, int y, int align, int newWidth, int newHeight, int ft, double blur)
        {
            if (newWidth == -1)
            {
                newWidth = this.Width;
            }
            if (newHeight == -1)
            {
                newHeight = this.Height;
            }
            // ScaleByMode and ScaleByOtherMode give offsets that depend on align and the target
            // size; they turn (x, y) from an anchor into the top-left corner passed to
            // ResampleInto.
            x -= ScaleByMode(newWidth, align);
            y -= ScaleByOtherMode(newHeight, align);
            this.ResampleInto(d, x, y, newWidth, newHeight, ft, blur);
            if (d.recorder != null)
            {
                // this.recorder is passed as given and may be null.
                d.recorder.DrawSubCanvas(this.recorder, x, y, newWidth, newHeight, 0);
            }
        }

        public virtual void clone(DrawArea d, int x, int y, int align, int newWidth, int newHeight, int ft)
        {
            this.clone(d, x, y, align, newWidth, newHeight, ft, 1.0);
        }

        public virtual void clone(DrawArea d, int x, int y, int align, int newWidth, int newHeight)
        {
            this.clone(d, x, y, align, newWidth, newHeight, 1, 1.0);
        }

        public virtual void clone(DrawArea d, int x, int y, int align, int newWidth)
        {
            this.clone(d, x, y, align, newWidth, -1, 1, 1.0);
        }

        public virtual void clone(DrawArea d, int x, int y, int align)
        {
            this.clone(d, x, y, align, -1, -1, 1, 1.0);
        }

        /// <summary>
        /// Draws one pixel inside the inclusive clip rectangle. The colour -16777216 draws nothing.
        /// A pixel with its top nine bits set is handed to FreeBlock or TintBlock instead of being
        /// blended.
        /// </summary>
        public virtual void pixel(int x, int y, int c)
        {
            if (!((x < this.clipLeft) || ((x > this.clipRight) || ((y < this.clipTop) || (y > this.clipBottom)))))
            {
                int aRGBColor = this.getARGBColor(c);
                c = aRGBColor;
                if (aRGBColor != -16777216)
                {
                    int index = (y * this.Width) + x;
                    int num3 = this.Pixels[index];
                    // The mask -8388608 is 0xFF800000; a stored pixel matching it in full marks a
                    // block entry.
                    if ((num3 & -8388608) == -8388608)
                    {
                        // A colour with alpha byte 0 frees the block and overwrites the pixel; any
                        // other alpha tints the block instead.
                        if ((c & -16777216) == 0)
                        {
                            this.FreeBlock(num3);
                            this.Pixels[index] = c;
                        }
                        else
                        {
                            this.TintBlock(num3, c);
                        }
                    }
                    else
                    {
                        // Ordinary pixels are combined by BlendPixel2, which also receives the
                        // position.
                        this.Pixels[index] = this.BlendPixel2(num3, c, x, y);
                    }
                }
            }
        }

        /// <summary>
        /// Draws a pixel with fractional coverage alpha. Under antiAlias2 the coverage scales the
        /// colour's opacity in 1/16 steps; otherwise the pixel is drawn fully at alpha 0.5 or more
        /// and skipped below that.
        /// </summary>
        internal void DrawPixelWithCoverage(int x, int y, int c, double alpha)
        {
            if (!((x < this.clipLeft) || ((x > this.clipRight) || ((y < this.clipTop) || (y > this.clipBottom)))))
            {
                if (this.antiAlias2)
                {
                    c = this.getARGBColor(c, x, y);
                    // Opacity is 255 minus the alpha byte. Example: a colour with alpha byte 0 at
                    // coverage 0.5 gives round(8) = 8 sixteenths, 255*8/16 = 127 in integer math,
                    // and a new alpha byte of 128.
                    int num = 0xff - (((0xff - ((c >> 0x18) & 0xff)) * ((int) NumericUtil.RoundHalfUp(alpha * 16.0))) / 0x10);
                    // An alpha byte of 255 means zero opacity, so nothing is drawn.
                    if (num < 0xff)
                    {
                        this.pixel(x, y, (num << 0x18) | (c & 0xffffff));
                    }
                }
                else if (alpha >= 0.5)
                {
                    this.pixel(x, y, c);
                }
            }
        }

        /// <summary>
        /// Gets the pixel color of a pixel in the DrawArea.</summary>
        /// <remarks>
        /// <para>The pixel color is represented as a 32-bit ARGB value. The upper 8 bits are the
        /// alpha channel. The lower 24 bits represent the color, with the upper 8 bits
        /// being the red channel, the middle 8 bits being the green channel and the lower 8
        /// bits being the blue channel.</para>
        /// <para>The alpha value is set to the partial or complete transparent value (between
        /// 0 and 255) if an area in the Chart is partially or completely transparent.</para>
        /// <para>For example: if a point (10, 20) in a DrawArea is filled by opaque red color
        /// (meaning its RGB color value is 0xff0000), the call getPixel(10, 20) will return
        /// 0xff0000. On the other hand, if it is filled by semi-transparent blue color, the
        /// 32-bit ARGB value would be something like 0x800000ff.</para>
        /// </remarks>
        /// <param name="x">The x-pixel position of the pixel.</param>
        /// <param name="y">The y-pixel position of the pixel.</param>
        /// <returns>The pixel value, or -1 if the pixel position is outside the DrawArea.</returns>
        public virtual int getPixel(int x, int y)
        {
            // Bounds are checked against the full canvas, not the clip rectangle, and the raw
            // stored value is returned.
            if ((x >= 0) && ((x < this.Width) && ((y >= 0) && (y < this.Height))))
            {
                return this.Pixels[(y * this.Width) + x];
            }
            return -1;
        }

        /// <summary>
        /// Blends colour c into the pixel with integer weight alpha through BlendWeighted; an alpha
        /// of 0, a position outside the clip rectangle or the colour -16777216 draws nothing.
        /// </summary>
        internal void BlendPixel(int x, int y, int c, int alpha)
        {
            if (((x >= this.clipLeft) && ((x <= this.clipRight) && ((y >= this.clipTop) && ((y <= this.clipBottom) && (alpha != 0))))))
            {
                int aRGBColor = this.getARGBColor(c, x, y);
                c = aRGBColor;
                if (aRGBColor != -16777216)
                {
                    int index = (y * this.Width) + x;
                    int pixel = this.Pixels[index];
                    // A block-marked pixel goes through FreeBlock before the weighted blend writes
                    // the new value.
                    if ((pixel & -8388608) == -8388608)
                    {
                        this.FreeBlock(pixel);
                    }
                    this.Pixels[index] = this.BlendWeighted(pixel, c, alpha);
                }
            }
        }

        private static int ReadTextAntiAliasMode()
        {
            if (cachedAntiAliasMode == -1)
            {
                string clearType = GetLicenseValue("@TextAA");
                // Double-checked caching: the first test skips the lock once a value exists, and
                // the test inside the lock stops a second thread from repeating the parse.
                lock (typeof(DrawArea))
                {
                    if (cachedAntiAliasMode != -1)
                    {
                        return cachedAntiAliasMode;
                    }
                    // Default used when the setting is missing, empty or an unknown name.
                    cachedAntiAliasMode = Chart.ClearTypeColor();
                    if (clearType != null)
                    {
                        clearType = clearType.Trim();
                    }
                    double defaultGamma = 0.0;
                    if (!NumericUtil.IsNullOrEmptyString(clearType))
                    {
                        // Text after the first comma is parsed as the gamma; without a comma the
                        // gamma stays 0.0.
                        int num2 = clearType.IndexOf(",");
                        if (num2 >= 0)
                        {
                            defaultGamma = NumericUtil.ParseDouble(clearType.Substring(num2 + 1));
                            clearType = clearType.Substring(0, num2).Trim();
                        }
                    }
                    if (!NumericUtil.IsNullOrEmptyString(clearType))
                    {
                        string key = clearType.ToLower();
                        // Names are matched case-insensitively after trimming; "autoantialias" and
                        // "compatantialias" share one code.
                        switch (key)
                        {
                            case "noantialias":
                                cachedAntiAliasMode = 0;
                                break;

                            case "antialias":
                                cachedAntiAliasMode = 1;
                                break;

                            case "autoantialias":
                            case "compatantialias":
                                cachedAntiAliasMode = 2;
                                break;

                            case "cleartype":
                                cachedAntiAliasMode = 3;
                                break;

                            case "cleartypemono":
                                cachedAntiAliasMode = Chart.ClearTypeMono(defaultGamma);
                                break;

                            case "cleartypecolor":
                                cachedAntiAliasMode = Chart.ClearTypeColor(defaultGamma);
                                break;
                        }
                    }
                }
            }
            return cachedAntiAliasMode;
        }

        /// <summary>
        /// Maps antiAliasLevel to a renderer code: 6 becomes 2, 2 is replaced by the configured
        /// text mode, and any other level passes through before Chart.DecodeAntiAlias decodes it.
        /// </summary>
        private int ComputeChartRenderMode()
        {
            int textAA = this.antiAliasLevel;
            if (textAA == 6)
            {
                textAA = 2;
            }
            else if (textAA == 2)
            {
                textAA = ReadTextAntiAliasMode();
            }
            return Chart.DecodeAntiAlias(textAA);
        }

        /// <summary>
        /// Brightness counterpart of ComputeChartRenderMode: only level 2 is replaced by the
        /// configured mode, so level 6 reaches DecodeBrightnessLevel unchanged.
        /// </summary>
        private int ComputeChartClearType()
        {
            int aARenderer;
            if (this.antiAliasLevel == 2)
            {
                aARenderer = ReadTextAntiAliasMode();
            }
            else
            {
                aARenderer = this.antiAliasLevel;
            }
            return Chart.DecodeBrightnessLevel(aARenderer);
        }

        /// <summary>
        /// Returns the colour at the fractional point (cx, cy), filtered with the kernel selected
        /// by textureId. Its horizontal reach scales with textureScale and its vertical reach with
        /// blur. Samples outside the canvas count as -16777216.
        /// </summary>
        internal int SampleColor(double cx, double cy, int textureId, double textureScale, double blur)
        {
            FilterKernel windowFunction = CreateShapeByKind(textureId);
            double num = windowFunction.GetRadius() * textureScale;
            int num2 = (int) Math.Ceiling((double) (cx - num));
            // A window lying wholly beyond any edge returns -16777216 without sampling.
            if (num2 >= this.Width)
            {
                return -16777216;
            }
            int num3 = (int) Math.Floor((double) (cx + num));
            if (num3 < 0)
            {
                return -16777216;
            }
            double num4 = windowFunction.GetRadius() * blur;
            int num5 = (int) Math.Ceiling((double) (cy - num4));
            if (num5 >= this.Height)
            {
                return -16777216;
            }
            int num6 = (int) Math.Floor((double) (cy + num4));
            if (num6 < 0)
            {
                return -16777216;
            }
            // flag is true when the whole window lies on the canvas (the right edge tested against
            // Width-1); only then is the uniform shortcut tried and the per-tap bounds test
            // skipped.
            bool flag = ((num2 >= 0) && ((num3 < (this.Width - 1)) && (num5 >= 0))) && (num6 < this.Height);
            if (flag)
            {
                // If every pixel in the window is identical, that value is returned exactly.
                bool flag2 = true;
                int num7 = this.Pixels[(num5 * this.Width) + num2];
                for (int i = num5; flag2 && (i <= num6); i++)
                {
                    int index = i * this.Width;
                    for (int j = num2; j <= num3; j++)
                    {
                        if (this.Pixels[index + j] != num7)
                        {
                            flag2 = false;
                            break;
                        }
                    }
                }
                if (flag2)
                {
                    return num7;
                }
            }
            // Vertical weights depend only on the row, so they are computed once and multiplied by
            // each column weight.
            double[] numArray = new double[(num6 - num5) + 1];
            for (int k = num5; k <= num6; k++)
            {
                numArray[k - num5] = windowFunction.Evaluate((cy - k) / blur);
            }
            double num11 = 0.0;
            double num12 = 0.0;
            double num13 = 0.0;
            double num14 = 0.0;
            double num15 = 0.0;
            double num16 = 0.0;
            for (int l = num2; l <= num3; l++)
            {
                double num17 = windowFunction.Evaluate((cx - l) / textureScale);
                for (int m = num5; m <= num6; m++)
                {
                    double num18 = num17 * numArray[m - num5];
                    int pixel;
                    // Taps off the canvas read as -16777216 and are never indexed into Pixels.
                    if (!flag && (!NumericUtil.IsBetweenInt(0, m, this.Height - 1) || !NumericUtil.IsBetweenInt(0, l, this.Width - 1)))
                    {
                        pixel = -16777216;
                    }
                    else
                    {
                        pixel = this.Pixels[(m * this.Width) + l];
                    }
                    int num20 = pixel;
                    // Colour channels are weighted by opacity (255 minus alpha) as well as the
                    // kernel weight. Transparent taps, including off-canvas ones, add nothing to
                    // colour but pull the averaged alpha toward 255.
                    double num21 = (0xff - ((num20 >> 0x18) & 0xff)) * num18;
                    num11 += ((num20 >> 0x18) & 0xff) * num18;
                    num12 += ((num20 >> 0x10) & 0xff) * num21;
                    num13 += ((num20 >> 8) & 0xff) * num21;
                    num14 += (num20 & 0xff) * num21;
                    num15 += num18;
                    num16 += num21;
                }
            }
            // Example: if half the weight falls on opaque red and half off the canvas, the colour
            // stays pure red and the alpha byte averages to 127.5 before ClampToByte.
            num12 /= num16;
            num13 /= num16;
            num14 /= num16;
            // An averaged alpha of 254.5 or more is treated as fully transparent and returns
            // -16777216.
            if ((num11 /= num15) >= 254.5)
            {
                return -16777216;
            }
            return (((ClampToByte(num11) << 0x18) | (ClampToByte(num12) << 0x10)) | (ClampToByte(num13) << 8)) | ClampToByte(num14);
        }

        /// <param name="x1"> The x-pixel coordinate of the first end point. </param>
        /// <param name="x2"> The x-pixel coordinate of the second end point. </param>
        /// <param name="y"> The horizontal line's y-pixel coordinate. </param>
        /// <param name="c"> The fill color of the horizontal line. </param>
        public virtual void hline(int x1, int x2, int y, int c)
        {
            // Draws a horizontal span on row y between x1 and x2 inclusive, in either order,
            // clipped to the clip rectangle. The colour -16777216 draws nothing.
            c = this.getARGBColor(c);
            // Rejects the span when the row is outside the clip, the colour draws nothing, or both
            // ends lie past the same clip edge.
            if ((!(y < this.clipTop) && (!(y > this.clipBottom) && (c != -16777216))) && ((!(x1 > this.clipRight) || !(x2 > this.clipRight)) && (!(x1 < this.clipLeft) || !(x2 < this.clipLeft))))
            {
                if (x1 > x2)
                {
                    int num = x1;
                    x1 = x2;
                    x2 = num;
                }
                // Example: clip columns 0..39 with x1 = 50 and x2 = -10 swaps to -10..50 and
                // clamps to 0..39.
                x1 = (int) Math.Max(x1, this.clipLeft);
                x2 = (int) Math.Min(x2, this.clipRight);
                if (x1 <= x2)
                {
                    this.FillHorizontalSpan(x1, x2, y, c);
                }
            }
        }

        /// <param name="y1"> The y-pixel coordinate of the first end point. </param>
        /// <param name="y2"> The y-pixel coordinate of the second end point. </param>
        /// <param name="x"> The vertical line's x-pixel coordinate. </param>
        /// <param name="c"> The fill color of the vertical line. </param>
        public virtual void vline(int y1, int y2, int x, int c)
        {
            // Vertical counterpart of hline: column x from y1 to y2 inclusive, in either order,
            // clipped and passed to FillVerticalSpan.
            c = this.getARGBColor(c);
            if ((!(x < this.clipLeft) && (!(x > this.clipRight) && (c != -16777216))) && ((!(y1 > this.clipBottom) || !(y2 > this.clipBottom)) && (!(y1 < this.clipTop) || !(y2 < this.clipTop))))
            {
                if (y1 > y2)
                {
                    int num = y1;
                    y1 = y2;
                    y2 = num;
                }
                y1 = (int) Math.Max(y1, this.clipTop);
                y2 = (int) Math.Min(y2, this.clipBottom);
                if (y1 <= y2)
                {
                    this.FillVerticalSpan(y1, y2, x, c);
                }
            }
        }

        /// <summary>
        /// An end x of 1.7E+308 matches no real segment start, so the next DrawLineSegment draws no
        /// joint cap.
        /// </summary>
        internal void ResetLastPoint()
        {
            this.prevEndX = 1.7E+308;
        }

        /// <summary>
        /// Seeds the chaining state as if a segment from (x, y) to (x2, y2) had just been drawn.
        /// Coordinates are rounded when antiAlias2 is off, matching the rounding DrawLineSegment
        /// applies before it compares.
        /// </summary>
        internal void SaveLastPoint(double x, double y, double x2, double y2, int lineWidth)
        {
            if (!this.antiAlias2)
            {
                this.offsetX = (int) NumericUtil.RoundHalfUp(x);
                this.offsetY = (int) NumericUtil.RoundHalfUp(y);
                this.prevEndX = (int) NumericUtil.RoundHalfUp(x2);
                this.prevEndY = (int) NumericUtil.RoundHalfUp(y2);
            }
            else
            {
                this.offsetX = x;
                this.offsetY = y;
                this.prevEndX = x2;
                this.prevEndY = y2;
            }
            // clipDepth holds the previous segment's width here; a cap is drawn only when the next
            // width matches it.
            this.clipDepth = lineWidth;
        }

        /// <summary>
        /// Draws one segment of a chained polyline and records it. When the segment starts where
        /// the previous one ended with the same width above 1, DrawLineCap fills the outside corner
        /// of the joint; then this segment becomes the previous one.
        /// </summary>
        internal void DrawLineSegment(double x, double y, double x2, double y2, int c, int lineWidth)
        {
            c = this.getARGBColor(c);
            if (!((c == -16777216) || (lineWidth <= 0)))
            {
                this.DrawLine(x, y, x2, y2, c, lineWidth);
                if (this.recorder != null)
                {
                    this.recorder.AddPolylinePoint(x, y, x2, y2, c, lineWidth);
                }
                // Without antiAlias2, endpoints are rounded first so that joints meeting at the
                // same pixel compare equal.
                if (!this.antiAlias2)
                {
                    x = (int) NumericUtil.RoundHalfUp(x);
                    y = (int) NumericUtil.RoundHalfUp(y);
                    x2 = (int) NumericUtil.RoundHalfUp(x2);
                    y2 = (int) NumericUtil.RoundHalfUp(y2);
                }
                // DrawLineCap must run before the fields below are overwritten, because it reads
                // the previous segment's start and end from them.
                if ((((this.prevEndX == x) && (this.prevEndY == y)) && (lineWidth == this.clipDepth)) && (lineWidth > 1))
                {
                    this.DrawLineCap(x2, y2, c, lineWidth);
                }
                this.offsetX = x;
                this.offsetY = y;
                this.prevEndX = x2;
                this.prevEndY = y2;
                this.clipDepth = lineWidth;
            }
        }

        /// <summary>
        /// Fills the outer corner where the previous segment (offsetX/Y to prevEndX/Y) turns into a
        /// new one ending at (x, y). Directions are snapped to their dominant axis, and only a turn
        /// between a horizontal and a vertical direction draws anything.
        /// </summary>
        private void DrawLineCap(double x, double y, int lineColor, int lineWidth)
        {
            double num = this.prevEndX - this.offsetX;
            double num2 = this.prevEndY - this.offsetY;
            // A zero-length segment counts as pointing along +x.
            if ((num == 0.0) && (num2 == 0.0))
            {
                num = 1.0;
            }
            if (Math.Abs(num) >= Math.Abs(num2))
            {
                num2 = 0.0;
            }
            else
            {
                num = 0.0;
            }
            double num3 = x - this.prevEndX;
            double num4 = y - this.prevEndY;
            if ((num3 == 0.0) && (num4 == 0.0))
            {
                num3 = 1.0;
            }
            if (Math.Abs(num3) >= Math.Abs(num4))
            {
                num4 = 0.0;
            }
            else
            {
                num3 = 0.0;
            }
            // Both directions horizontal, or both vertical, means a straight joint, so no cap is
            // drawn.
            if (!((num2 == 0.0) && (num4 == 0.0)))
            {
                if (!((num == 0.0) && (num3 == 0.0)))
                {
                    double num7;
                    // The sign of the cross product of the snapped directions picks the corner
                    // size, using integer division. Example: width 4 gives 2 for one turn sense
                    // and 1 for the other; width 5 gives 2 for both.
                    if ((num * num4) > (num2 * num3))
                    {
                        num7 = lineWidth / 2;
                    }
                    else
                    {
                        num7 = (lineWidth - 1) / 2;
                    }
                    if (num7 != 0.0)
                    {
                        // Steps go along the incoming direction and against the outgoing one.
                        // Example: incoming (1, 0) and outgoing (0, 1) give steps +1 in x and -1
                        // in y.
                        int num12 = NumericUtil.Sign(num - num3);
                        int num13 = NumericUtil.Sign(num2 - num4);
                        // Cap colour for the first pixel of each run and all of row 0: the alpha
                        // byte a becomes (int)(16*sqrt(a)), so 0 stays 0 and 64 becomes 128.
                        int num14 = (((int) (16.0 * Math.Sqrt((double) ((lineColor >> 0x18) & 0xff)))) << 0x18) | (lineColor & 0xffffff);
                        int num5 = (int) NumericUtil.RoundHalfUp(this.prevEndX);
                        int num6 = (int) NumericUtil.RoundHalfUp(this.prevEndY);
                        // Offset of the unrounded joint from its pixel along both steps; it
                        // lengthens or shortens each run and is 0 when the coordinates are whole.
                        double num15 = ((this.prevEndX - num5) * num12) + ((this.prevEndY - num6) * num13);
                        // Row i of the corner holds a run of (num7 - i) + num15 pixels from the
                        // joint, which gives a triangular fill.
                        for (int i = 0; i <= num7; i++)
                        {
                            int num8 = num6 + (i * num13);
                            double num9 = (num7 - i) + num15;
                            if (num9 >= 0.0)
                            {
                                int num10 = num14;
                                // Row 0 uses the cap colour for all its pixels; later rows use it
                                // only for their first pixel and lineColor after that.
                                int num16 = (i != 0) ? lineColor : num14;
                                int num11 = (int) Math.Floor(num9);
                                for (int j = 0; j <= num11; j++)
                                {
                                    this.pixel(num5 + (j * num12), num8, num10);
                                    num10 = num16;
                                }
                                // The fractional end of each run is drawn with partial coverage.
                                this.DrawPixelWithCoverage(num5 + ((num11 + 1) * num12), num8, num10, num9 - num11);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Draw a straight line on the DrawArea.</summary>
        /// <param name="x1">The x-coordinate of the first end point.</param>
        /// <param name="y1">The y-coordinate of the first end point.</param>
        /// <param name="x2">The x-coordinate of the second end point.</param>
        /// <param name="y2">The y-coordinate of the second end point.</param>
        /// <param name="c">The border color of the line.</param>
        /// <param name="lineWidth">The width of the line in pixels.</param>
        public virtual void line(double x1, double y1, double x2, double y2, int c, int lineWidth)
        {
            // Draws a line of the given width. DrawLine receives c unconverted; the converted
            // colour is used only to decide whether to record.
            this.DrawLine(x1, y1, x2, y2, c, lineWidth);
            c = this.getARGBColor(c);
            // The line is recorded only if it has a drawable colour and positive width, is not
            // wholly beyond one edge of the canvas, and a recorder exists.
            if ((!(c == -16777216) && !(lineWidth <= 0)) && (((!((x1 < 0.0) && (x2 < 0.0)) && !((x1 > (this.Width - 1)) && (x2 > (this.Width - 1)))) && (!((y1 < 0.0) && (y2 < 0.0)) && !((y1 > (this.Height - 1)) && (y2 > (this.Height - 1))))) && (this.recorder != null)))
            {
                // The recorded width is capped at the larger canvas side; a width of 10000 on a
                // 400 x 300 canvas is recorded as 400.
                lineWidth = (int) Math.Min((double) lineWidth, (double) Math.Max(this.Width, this.Height));
                this.recorder.DrawLine(x1, y1, x2, y2, c, lineWidth);
            }
        }

        /// <param name="x1"> The x-pixel coordinate of the first end point. </param>
        /// <param name="y1"> The y-pixel coordinate of the first end point. </param>
        /// <param name="x2"> The x-pixel coordinate of the second end point. </param>
        /// <param name="y2"> The y-pixel coordinate of the second end point. </param>
        /// <param name="c"> The line color of the line. </param>
        public virtual void line(double x1, double y1, double x2, double y2, int c)
        {
            // Single-pixel width.
            this.line(x1, y1, x2, y2, c, 1);
        }
    }
}
