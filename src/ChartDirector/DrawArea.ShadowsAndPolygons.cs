/*
 * Draws drop shadows, polygons and opacity-weighted triangles into the DrawArea pixel array, where
 * each pixel is an ARGB int whose alpha byte counts transparency: 0 is opaque, and a colour equal
 * to -16777216 (alpha 255, zero RGB) draws nothing. RenderShadow copies the canvas alpha into a
 * padded byte mask and blurs it with BuildGaussianKernel, ConvolveAlpha and CopyRegion. It then
 * enlarges the canvas, and CompositeMask paints the shifted shadow behind the existing pixels. The
 * polygon overloads all end in the double version, which passes the edges to PolygonFiller.
 * Anti-aliased triangles build 4x4 sub-sample coverage masks, and BlendPixel can store a partly
 * covered pixel as a marked reference (0xFF800000 | slot) into the clipStack pool, so
 * ResolveDeferredPixels must run before the pixels are read as plain colours.
 */
using ChartDirector.Internal;
using System;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace ChartDirector
{
	public partial class DrawArea
	{
		/// <summary>
		/// Pastes a coverage mask of A_1 by A_2 ints, stored row by row, onto the canvas in colour
		/// A_3, which is resolved per pixel through getARGBColor. Mask 0 leaves the pixel alone,
		/// 128 or more replaces it, and values from 1 to 127 blend in 1/128 steps. The mask row and
		/// column are used directly as canvas coordinates, optionally mirrored.
		/// </summary>
		private void BlitMask(int[] A_0, int A_1, int A_2, int A_3, int A_4)
		{
			for (int i = 0; i < A_2; i++)
			{
				int num3;
				// A_4 of 1 or 3 mirrors vertically, and A_4 of 3 or 9 mirrors horizontally, so 3
				// flips both axes.
				switch (A_4)
				{
				case 1:
				case 3:
					num3 = this.Height - i - 1;
					break;
				default:
					num3 = i;
					break;
				}
				int num = num3;
				int num2 = i * A_1;
				int num4 = num * this.Width;
				for (int j = 0; j < A_1; j++)
				{
					int num5 = A_0[num2 + j];
					if (num5 != 0)
					{
						int num6;
						switch (A_4)
						{
						case 3:
						case 9:
							num6 = this.Width - j - 1;
							break;
						default:
							num6 = j;
							break;
						}
						int k = num6;
						int num7 = this.getARGBColor(A_3, k, num);
						if (num5 >= 128)
						{
							this.Pixels[num4 + k] = num7;
						}
						else
						{
							int num8 = this.Pixels[num4 + k];
							int num9 = num8 >> 24 & 255;
							int num10 = num8 >> 16 & 255;
							int num11 = num8 >> 8 & 255;
							int num12 = num8 & 255;
							int num13 = num7 >> 24 & 255;
							int num14 = num7 >> 16 & 255;
							int num15 = num7 >> 8 & 255;
							int num16 = num7 & 255;
							// The blend is fixed point with a weight of num5/128. For example,
							// mask 64, destination alpha 0 and source alpha 200 give (0*64 +
							// 200*64) >> 7 = 100.
							num9 = (num9 * (128 - num5) + num13 * num5) >> 7;
							// A fully transparent source (alpha 255) only moves the alpha byte and
							// keeps the destination RGB.
							if (num13 != 255)
							{
								num10 = (num10 * (128 - num5) + num14 * num5) >> 7;
								num11 = (num11 * (128 - num5) + num15 * num5) >> 7;
								num12 = (num12 * (128 - num5) + num16 * num5) >> 7;
							}
							this.Pixels[num4 + k] = (num9 << 24 | num10 << 16 | num11 << 8 | num12);
						}
					}
				}
			}
		}
		/// <summary>
		/// Adds a drop shadow in colour A_0, offset by (A_1, A_2), blurred with radius A_3 and laid
		/// over background A_4. The alpha mask is padded by A_3 on every side so the blur can
		/// spread past the canvas edge. After blurring, the canvas grows just enough to hold both
		/// the image and the shifted shadow.
		/// </summary>
		internal void RenderShadow(int A_0, int A_1, int A_2, int A_3, int A_4)
		{
			bool flag = this.recorder != null;
			if (flag)
			{
				this.recorder.SetShadow(A_0, A_1, A_2, A_3, A_4);
			}
			// num is the total padding, twice the radius, so the buffer is num2 by num3 with the
			// canvas alpha placed at (A_3, A_3).
			int num = A_3 * 2;
			int width = this.getWidth();
			int height = this.getHeight();
			int num2 = width + num;
			int num3 = height + num;
			byte[] array = new byte[num2 * num3];
			// Padding starts fully transparent (255), so the blur fades the shape into empty
			// space.
			NumericUtil.FillByte(array, 255);
			this.ExtractAlpha(array, num2, A_3, A_3);
			bool flag2 = A_3 > 0;
			if (flag2)
			{
				int[] array2 = this.BuildGaussianKernel(A_3);
				// This shortcut needs getARGBColor(-65536) to resolve to something other than
				// -16777216, and every pair of adjacent border sizes plus num must fit within the
				// width or height. It blurs only the corner squares, reuses mirrored corners where
				// the sizes match, and fills the straight edges with a one-dimensional ramp.
				bool flag3 = this.getARGBColor(-65536) != -16777216 && this.borderTop + this.borderRight + num <= width && this.borderRight + this.borderBottom + num <= height && this.borderBottom + this.borderLeft + num <= width && this.borderLeft + this.borderTop + num <= height;
				if (flag3)
				{
					// This blurs the top-left corner square. Its side is borderTop + num, and it
					// serves as the source for the mirrored copies below.
					this.ConvolveAlpha(array, num2, 0, 0, this.borderTop + num, this.borderTop + num, array2);
					bool flag4 = this.borderTop == this.borderRight;
					if (flag4)
					{
						// A step of -1 in x and +1 in y writes a horizontally mirrored copy into
						// the top-right corner.
						this.CopyRegion(array, num2, 0, 0, this.borderTop + num, this.borderTop + num, width + num - 1, 0, -1, 1);
					}
					else
					{
						this.ConvolveAlpha(array, num2, width - this.borderRight, 0, width + num, this.borderRight + num, array2);
					}
					bool flag5 = this.borderBottom == this.borderTop;
					if (flag5)
					{
						this.CopyRegion(array, num2, 0, 0, this.borderTop + num, this.borderTop + num, width + num - 1, height + num - 1, -1, -1);
					}
					else
					{
						bool flag6 = this.borderBottom == this.borderRight;
						if (flag6)
						{
							this.CopyRegion(array, num2, width - this.borderRight, 0, width + num, this.borderRight + num, width - this.borderRight, height + num - 1, 1, -1);
						}
						else
						{
							this.ConvolveAlpha(array, num2, width - this.borderBottom, height - this.borderBottom, width + num, height + num, array2);
						}
					}
					bool flag7 = this.borderLeft == this.borderTop;
					if (flag7)
					{
						this.CopyRegion(array, num2, 0, 0, this.borderTop + num, this.borderTop + num, 0, height + num - 1, 1, -1);
					}
					else
					{
						bool flag8 = this.borderLeft == this.borderRight;
						if (flag8)
						{
							this.CopyRegion(array, num2, width - this.borderRight, 0, width + num, this.borderRight + num, this.borderRight + num - 1, height + num - 1, -1, -1);
						}
						else
						{
							bool flag9 = this.borderLeft == this.borderBottom;
							if (flag9)
							{
								this.CopyRegion(array, num2, width - this.borderBottom, height - this.borderBottom, width + num, height + num, this.borderBottom + num - 1, height - this.borderBottom, -1, 1);
							}
							else
							{
								this.ConvolveAlpha(array, num2, 0, height - this.borderLeft, this.borderLeft + num, height + num, array2);
							}
						}
					}
					// A running sum turns the kernel into its cumulative integral, which is the
					// profile of a blurred straight edge, and it is then scaled to 0..255. For
					// radius 1 the kernel [1353, 10000, 1353] gives cumulative values 1353, 11353,
					// 12706, and the ramp becomes 27, 227, 255.
					for (int i = 1; i < array2.Length; i++)
					{
						array2[i] += array2[i - 1];
					}
					byte[] array3 = new byte[array2.Length];
					int num4 = array2[array2.Length - 1];
					for (int j = 0; j < array2.Length; j++)
					{
						array3[j] = (byte)(array2[j] * 255 / num4);
					}
					// The top band is written with its innermost row (num - 1) set to array3[0],
					// the most opaque value, and row 0 set to array3[num - 1]. The right, bottom
					// and left bands follow the same outward order.
					for (int k = this.borderTop + num; k < width - this.borderRight; k++)
					{
						for (int l = 0; l < num; l++)
						{
							array[(num - 1 - l) * num2 + k] = array3[l];
						}
					}
					for (int m = this.borderRight + num; m < height - this.borderBottom; m++)
					{
						int num5 = m * num2 + width;
						for (int n = 0; n < num; n++)
						{
							array[num5 + n] = array3[n];
						}
					}
					for (int num6 = this.borderLeft + num; num6 < width - this.borderBottom; num6++)
					{
						for (int num7 = 0; num7 < num; num7++)
						{
							array[(height + num7) * num2 + num6] = array3[num7];
						}
					}
					for (int num8 = this.borderTop + num; num8 < height - this.borderLeft; num8++)
					{
						int num9 = num8 * num2 + num - 1;
						for (int num10 = 0; num10 < num; num10++)
						{
							array[num9 - num10] = array3[num10];
						}
					}
				}
				else
				{
					// Without the shortcut, the whole padded buffer is blurred in both directions.
					this.ConvolveAlpha(array, num2, 0, 0, num2, num3, array2);
				}
			}
			// These are the left, top, right and bottom margins. For radius 4 and offset (6, 2)
			// they are 0, 2, 10 and 6.
			int num11 = Math.Max(0, A_3 - A_1);
			int num12 = Math.Max(0, A_3 - A_2);
			int num13 = Math.Max(0, A_3 + A_1);
			int num14 = Math.Max(0, A_3 + A_2);
			this.ResizeCanvas(width + num11 + num13, height + num12 + num14, -16777216);
			this.move((double)(-num11), (double)num12, -16777216);
			// The mask offset maps canvas x j to mask column j + A_3 - A_1 - num11. With the
			// example above that is j - 2, which holds the original pixel j - 6, so the shadow
			// lands 6 pixels right.
			this.CompositeMask(array, num2, A_3 - A_1 - num11, A_3 - A_2 - num12, A_0, A_4, -num11, -num12);
		}
		/// <summary>
		/// Runs a separable blur in place over the rectangle [A_2, A_4) x [A_3, A_5) of the byte
		/// buffer with stride A_1, first along rows and then along columns. It does nothing for
		/// kernels with fewer than 3 taps, a zero stride or an empty rectangle.
		/// </summary>
		private void ConvolveAlpha(byte[] A_0, int A_1, int A_2, int A_3, int A_4, int A_5, int[] A_6)
		{
			bool flag = NumericUtil.ArrayLength(A_6) >= 3 && A_1 != 0 && A_2 < A_4 && A_3 < A_5;
			if (flag)
			{
				int num = (A_6.Length - 1) / 2;
				int num2 = num * 2;
				// The scratch line holds one row or column plus num bytes of padding on each side.
				// Each line is copied here before any output is written back, so the in-place
				// update never reads its own results.
				byte[] array = new byte[Math.Max(A_4 - A_2, A_5 - A_3) + num2];
				for (int i = A_3; i < A_5; i++)
				{
					int num3 = i * A_1;
					int num4 = num;
					for (int j = A_2; j < A_4; j++)
					{
						int num5 = num4++;
						array[num5] = A_0[num3 + j];
					}
					// The padding repeats the first and last values of the line, so pixels beyond
					// the rectangle count as copies of its edge.
					NumericUtil.FillRangeByte(array, 0, num, array[num]);
					NumericUtil.FillRangeByte(array, num4, num4 + num, array[num4 - 1]);
					num4 = 0;
					for (int k = A_2; k < A_4; k++)
					{
						A_0[num3 + k] = this.ConvolvePixel(array, num4++, A_6);
					}
				}
				for (int l = A_2; l < A_4; l++)
				{
					int num6 = num;
					for (int m = A_3; m < A_5; m++)
					{
						int num7 = num6++;
						array[num7] = A_0[m * A_1 + l];
					}
					NumericUtil.FillRangeByte(array, 0, num, array[num]);
					NumericUtil.FillRangeByte(array, num6, num6 + num, array[num6 - 1]);
					num6 = 0;
					for (int n = A_3; n < A_5; n++)
					{
						A_0[n * A_1 + l] = this.ConvolvePixel(array, num6++, A_6);
					}
				}
			}
		}
		/// <summary>
		/// Returns the weighted mean of the A_2.Length bytes starting at A_1. In the padded scratch
		/// line this window is centred on original index A_1. The division truncates.
		/// </summary>
		private byte ConvolvePixel(byte[] A_0, int A_1, int[] A_2)
		{
			int num = 0;
			int num2 = 0;
			int num3 = A_2.Length - 1;
			while (num3 >= 0)
			{
				int num4 = A_2[num3];
				num += A_0[A_1 + num3] * num4;
				num2 += num4;
				num3--;
			}
			return (byte)(num / num2);
		}
		/// <summary>
		/// Builds 2*A_0 + 1 integer weights of 10000*exp(-i*i/(2*sigma*sigma)) with sigma = A_0/2.
		/// For A_0 = 2 this gives [1353, 6065, 10000, 6065, 1353]. For A_0 = 0 the result is the
		/// single weight [10000].
		/// </summary>
		private int[] BuildGaussianKernel(int A_0)
		{
			double num = (double)A_0 / 2.0;
			double num2;
			if (num != 0.0)
			{
				num2 = -1.0 / (2.0 * num * num);
			}
			else
			{
				num2 = -1.0;
			}
			double num3 = num2;
			int[] array = new int[A_0 * 2 + 1];
			for (int i = -A_0; i <= A_0; i++)
			{
				array[i + A_0] = (int)NumericUtil.RoundHalfUp(10000.0 * Math.Exp((double)(i * i) * num3));
			}
			return array;
		}
		/// <summary>
		/// Copies the rectangle [A_2, A_4) x [A_3, A_5) to the point (A_6, A_7). The destination
		/// moves by A_8 per column and A_9 per row, so steps of -1 produce mirrored or rotated
		/// copies.
		/// </summary>
		private void CopyRegion(byte[] A_0, int A_1, int A_2, int A_3, int A_4, int A_5, int A_6, int A_7, int A_8, int A_9)
		{
			for (int i = A_3; i < A_5; i++)
			{
				int num = i * A_1;
				int num2 = A_7 * A_1 + A_6;
				for (int j = A_2; j < A_4; j++)
				{
					A_0[num2] = A_0[num + j];
					num2 += A_8;
				}
				A_7 += A_9;
			}
		}
		/// <summary>
		/// Writes the alpha byte of every canvas pixel into the buffer, with canvas (0, 0) placed
		/// at (A_2, A_3) and using stride A_1.
		/// </summary>
		private void ExtractAlpha(byte[] A_0, int A_1, int A_2, int A_3)
		{
			for (int i = 0; i < this.Height; i++)
			{
				int num = i * this.Width;
				int num2 = A_3 * A_1 + A_2;
				for (int j = 0; j < this.Width; j++)
				{
					A_0[num2++] = (byte)(this.Pixels[num++] >> 24 & 255);
				}
				A_3++;
			}
		}
		/// <summary>
		/// Puts the blurred mask A_0 behind the canvas. For each pixel that is not fully opaque, it
		/// builds a backdrop from background A_5, adds shadow colour A_4 at the mask's
		/// transparency, and then blends the original pixel over that backdrop.
		/// </summary>
		private void CompositeMask(byte[] A_0, int A_1, int A_2, int A_3, int A_4, int A_5, int A_6, int A_7)
		{
			A_5 = this.getARGBColor(A_5);
			// hasAlpha is set when the background itself is transparent or partly transparent.
			this.hasAlpha = A_5 == -16777216 || NumericUtil.IsBetweenInt(1, A_5 >> 24 & 255, 254);
			for (int i = 0; i < this.Height; i++)
			{
				int num = i * this.Width;
				int num2 = (i + A_3) * A_1;
				// This row check is done once per row. Pixels whose mask row or column falls
				// outside the buffer get the plain background.
				bool flag = NumericUtil.IsBetweenInt(0, num2, A_0.Length - A_1);
				for (int j = 0; j < this.Width; j++)
				{
					int num3 = this.Pixels[num + j];
					int num4 = num3 >> 24 & 255;
					// Fully opaque pixels (alpha 0) are left as they are, because nothing behind
					// them can show.
					bool flag2 = num4 != 0;
					if (flag2)
					{
						int num5 = j + A_6;
						int num6 = i + A_7;
						int num7 = this.getARGBColor(A_5, num5, num6);
						bool flag3 = flag;
						if (flag3)
						{
							int num8 = j + A_2;
							bool flag4 = NumericUtil.IsBetweenInt(0, num8, A_1 - 1);
							if (flag4)
							{
								int num9 = (int)A_0[num2 + num8];
								bool flag5 = num9 != 255;
								if (flag5)
								{
									// A mask value of 0 means a fully solid shadow, so the shadow
									// colour is used unchanged. Other values first go through
									// ApplyAlpha.
									bool flag6 = num9 == 0;
									if (flag6)
									{
										num7 = this.BlendPixel2(num7, A_4, num5, num6);
									}
									else
									{
										num7 = this.BlendPixel2(num7, this.ApplyAlpha(num9, this.getARGBColor(A_4, A_6, A_7)), num5, num6);
									}
								}
							}
						}
						this.Pixels[num + j] = this.BlendPixel2(num7, num3, num5, num6);
					}
				}
			}
		}
		/// <summary>
		/// Combines mask transparency A_0 with colour A_1 by multiplying their opacities. For
		/// colour alpha 64 and mask 128: 255 - 191*127/255 = 160. A result of 255 collapses to
		/// -16777216, which does not carry the 0xFF800000 marker bits.
		/// </summary>
		private int ApplyAlpha(int A_0, int A_1)
		{
			int num = A_1 >> 24 & 255;
			int num2;
			if (num != 0)
			{
				num2 = 255 - (255 - num) * (255 - A_0) / 255;
			}
			else
			{
				num2 = A_0;
			}
			num = num2;
			return (((num == 255) ? -16777216 : (num << 24 | (A_1 & 16777215))));
		}
		/// <summary>
		/// Each element must be an int[] holding at least x and y. A null or empty array draws
		/// nothing.
		/// </summary>
		public virtual void polygon(object[] points, int edgeColor, int fillColor)
		{
			bool flag = points == null;
			if (!flag)
			{
				int num = points.Length;
				bool flag2 = num == 0;
				if (!flag2)
				{
					int[] array = new int[num];
					int[] array2 = new int[num];
					for (int i = 0; i < num; i++)
					{
						int[] array3 = (int[])points[i];
						array[i] = array3[0];
						array2[i] = array3[1];
					}
					this.polygon(array, array2, edgeColor, fillColor);
				}
			}
		}
		/// <summary>
		/// Widens both coordinate arrays to doubles. If the lengths differ, the double overload
		/// uses the shorter one.
		/// </summary>
		public virtual void polygon(int[] x, int[] y, int edgeColor, int fillColor)
		{
			bool flag = x == null || y == null;
			if (!flag)
			{
				double[] array = new double[x.Length];
				for (int i = 0; i < x.Length; i++)
				{
					array[i] = (double)x[i];
				}
				double[] array2 = new double[y.Length];
				for (int j = 0; j < y.Length; j++)
				{
					array2[j] = (double)y[j];
				}
				this.polygon(array, array2, edgeColor, fillColor);
			}
		}
		/// <summary>
		/// A_0 holds interleaved x, y pairs, and a trailing odd value is ignored. Each point is
		/// scaled by (A_4, A_5), rotated by A_3 degrees and placed at (A_1, A_2). The scaled y is
		/// subtracted, so positive shape y points up the screen: at angle 0, point (10, 5) around
		/// (100, 100) lands at (110, 95).
		/// </summary>
		internal void DrawRotatedPolygon(int[] A_0, double A_1, double A_2, double A_3, double A_4, double A_5, int A_6, int A_7)
		{
			bool flag = A_0 == null;
			if (!flag)
			{
				double[] array = new double[A_0.Length / 2];
				double[] array2 = new double[array.Length];
				A_3 = NumericUtil.DegreesToRadians(A_3);
				double num = Math.Cos(A_3);
				double num2 = Math.Sin(A_3);
				for (int i = 0; i < array.Length; i++)
				{
					double num3 = (double)A_0[i * 2] * A_4;
					double num4 = (double)A_0[i * 2 + 1] * A_5;
					array[i] = NumericUtil.SnapToNearestInteger(A_1 + num * num3 + num2 * num4, 0.1);
					array2[i] = NumericUtil.SnapToNearestInteger(A_2 + num2 * num3 - num * num4, 0.1);
				}
				this.polygon(array, array2, A_6, A_7);
			}
		}
		/// <summary>
		/// Needs at least 3 usable points and at least one colour that is not -16777216.
		/// </summary>
		public virtual void polygon(double[] x, double[] y, int edgeColor, int fillColor)
		{
			bool flag = x == null;
			if (!flag)
			{
				bool flag2 = y == null;
				if (!flag2)
				{
					edgeColor = this.getARGBColor(edgeColor);
					fillColor = this.getARGBColor(fillColor);
					int num = Math.Min(x.Length, y.Length);
					bool flag3 = num < 3 || (edgeColor == -16777216 && fillColor == -16777216);
					if (!flag3)
					{
						PolygonFiller filler = PolygonFiller.Create(this, num);
						// Starting from the last point adds the closing edge from the last vertex
						// back to the first.
						double num2 = x[num - 1];
						double num3 = y[num - 1];
						for (int i = 0; i < num; i++)
						{
							filler.AddLine(num2, num3, x[i], y[i], edgeColor, false);
							num2 = x[i];
							num3 = y[i];
						}
						filler.AddRun(fillColor, false, false);
					}
				}
			}
		}
		/// <summary>
		/// Fills the fan of triangles (0, i-1, i) at full weight 1.0. This covers the polygon's
		/// area when the outline is convex. A_1 must be at least as long as A_0.
		/// </summary>
		internal void DrawPolyline(double[] A_0, double[] A_1, int A_2)
		{
			A_2 = this.getARGBColor(A_2);
			bool flag = A_2 == -16777216;
			if (!flag)
			{
				bool flag2 = this.recorder != null;
				if (flag2)
				{
					this.recorder.DrawCurve(A_0, A_1, -16777216, A_2);
				}
				for (int i = 2; i < A_0.Length; i++)
				{
					this.FillTriangleAntiAlias(A_0[0], A_1[0], 1.0, A_0[i - 1], A_1[i - 1], 1.0, A_0[i], A_1[i], 1.0, A_2);
				}
			}
		}
		/// <summary>
		/// Scanline-fills a triangle without anti-aliasing. A_2, A_5 and A_8 are per-vertex weights
		/// that are interpolated linearly, scaled by 1024, clamped to the range of the vertex
		/// weights, and passed to ArgbColorSource.ApplyOpacity for each pixel.
		/// </summary>
		private void FillTriangle(double A_0, double A_1, double A_2, double A_3, double A_4, double A_5, double A_6, double A_7, double A_8, int A_9)
		{
			double num = A_3 - A_0;
			double num2 = A_4 - A_1;
			double num3 = A_6 - A_0;
			double num4 = A_7 - A_1;
			// num5 is the cross product divided by 1024. Near-zero area means a degenerate
			// triangle, and nothing is drawn.
			double num5 = (num * num4 - num3 * num2) / 1024.0;
			bool flag = Math.Abs(num5) < 1E-05;
			if (!flag)
			{
				int num6 = (int)(Math.Max(A_2, Math.Max(A_5, A_8)) * 1024.0 + 0.5);
				int num7 = (int)(Math.Min(A_2, Math.Min(A_5, A_8)) * 1024.0 + 0.5);
				A_5 -= A_2;
				A_8 -= A_2;
				// num8 and num9 are the weight gradients in x and y, times 1024, and num10 is the
				// plane's constant term. They are computed before the sort below, so reordering
				// the vertices does not disturb them.
				double num8 = (A_5 * num4 - A_8 * num2) / num5;
				double num9 = (A_8 * num - A_5 * num3) / num5;
				double num10 = A_2 * 1024.0 - num8 * A_0 - num9 * A_1;
				// Three compare-and-swap steps sort the vertices by y, then by x, so vertex 0 is
				// the top and vertex 2 the bottom.
				bool flag2 = A_1 > A_4 || (A_1 == A_4 && A_0 > A_3);
				if (flag2)
				{
					NumericUtil.SwapDoubles(ref A_3, ref A_0);
					NumericUtil.SwapDoubles(ref A_4, ref A_1);
				}
				bool flag3 = A_4 > A_7 || (A_4 == A_7 && A_3 > A_6);
				if (flag3)
				{
					NumericUtil.SwapDoubles(ref A_6, ref A_3);
					NumericUtil.SwapDoubles(ref A_7, ref A_4);
				}
				bool flag4 = A_1 > A_4 || (A_1 == A_4 && A_0 > A_3);
				if (flag4)
				{
					NumericUtil.SwapDoubles(ref A_3, ref A_0);
					NumericUtil.SwapDoubles(ref A_4, ref A_1);
				}
				// condition is true when the middle vertex lies left of, or on, the long edge
				// 0->2. In that case the short edges form the left side.
				bool condition = (A_4 - A_1) * (A_6 - A_0) >= (A_3 - A_0) * (A_7 - A_1);
				double num11;
				if (A_4 != A_1)
				{
					num11 = (A_3 - A_0) / (A_4 - A_1);
				}
				else
				{
					num11 = (A_3 - A_0) * 1000.0;
				}
				double num12 = num11;
				double num13;
				if (A_7 != A_1)
				{
					num13 = (A_6 - A_0) / (A_7 - A_1);
				}
				else
				{
					num13 = (A_6 - A_0) * 1000.0;
				}
				double num14 = num13;
				num12 = NumericUtil.ClampDouble(-10000000.0, num12, 1E+07);
				num14 = NumericUtil.ClampDouble(-10000000.0, num14, 1E+07);
				bool flag5 = !condition;
				if (flag5)
				{
					NumericUtil.SwapDoubles(ref num12, ref num14);
				}
				// Rows run from floor(top) to ceil(bottom), clipped. num16 is the row where the
				// short side switches from edge 0->1 to edge 1->2.
				int num15 = (int)NumericUtil.ClampDouble((double)this.clipTop, Math.Floor(A_1), 1.073741823E+09);
				int num16 = (int)NumericUtil.ClampDouble((double)this.clipTop, Math.Ceiling(A_4), 1.073741823E+09);
				int num17 = (int)NumericUtil.ClampDouble(-1.073741823E+09, Math.Ceiling(A_7), (double)this.clipBottom);
				// A bottom vertex exactly on an integer row is excluded, so triangles sharing that
				// edge do not paint the row twice.
				bool flag6 = num17 == A_7;
				if (flag6)
				{
					num17--;
				}
				double num18 = A_0 + 0.5 + ((double)num15 - A_1) * num12;
				double num19 = A_0 + 0.5 + ((double)num15 - A_1) * num14;
				ClampToInt(Math.Floor(Math.Min(A_0, condition ? A_3 : A_6)));
				ClampToInt(Math.Ceiling(Math.Max(A_0, condition ? A_6 : A_3)));
				for (int i = num15; i <= num17; i++)
				{
					bool flag7 = i == num16;
					if (flag7)
					{
						bool flag8 = condition;
						if (flag8)
						{
							double num20;
							if (A_7 != A_4)
							{
								num20 = (A_6 - A_3) / (A_7 - A_4);
							}
							else
							{
								num20 = (A_6 - A_3) * 1000.0;
							}
							num12 = num20;
							num12 = NumericUtil.ClampDouble(-10000000.0, num12, 1E+07);
							num18 = A_3 + 0.5 + ((double)i - A_4) * num12;
							ClampToInt(Math.Floor(Math.Min(A_3, A_6)));
						}
						else
						{
							double num21;
							if (A_7 != A_4)
							{
								num21 = (A_6 - A_3) / (A_7 - A_4);
							}
							else
							{
								num21 = (A_6 - A_3) * 1000.0;
							}
							num14 = num21;
							num14 = NumericUtil.ClampDouble(-10000000.0, num14, 1E+07);
							num19 = A_3 + 0.5 + ((double)i - A_4) * num14;
							ClampToInt(Math.Ceiling(Math.Max(A_3, A_6)));
						}
					}
					int num22 = ClampToInt(Math.Round(num18, 6));
					int num23 = ClampToInt(Math.Round(num19, 6));
					bool flag9 = num22 < num23 && i <= A_7;
					if (flag9)
					{
						int num24 = Math.Max(this.clipLeft, num22);
						num23 = Math.Min(this.clipRight + 1, num23);
						// num25 is the interpolated weight at the span start, and it advances by
						// num8 per pixel.
						double num25 = num8 * (double)num24 + num9 * (double)i + num10 + 0.5;
						for (int j = num24; j < num23; j++)
						{
							this.pixel(j, i, ArgbColorSource.ApplyOpacity(this.getARGBColor(A_9, j, i), NumericUtil.ClampInt(num7, (int)num25, num6)));
							num25 += num8;
						}
					}
					num18 += num12;
					num19 += num14;
				}
			}
		}
		/// <summary>
		/// Draws a weighted triangle, records it if a recorder is attached, and returns early for a
		/// fully transparent colour.
		/// </summary>
		internal void DrawTriangle(double A_0, double A_1, double A_2, double A_3, double A_4, double A_5, double A_6, double A_7, double A_8, int A_9)
		{
			A_9 = this.getARGBColor(A_9);
			bool flag = A_9 == -16777216;
			if (!flag)
			{
				bool flag2 = this.recorder != null;
				if (flag2)
				{
					this.recorder.DrawTriangleShade(A_0, A_1, A_2, A_3, A_4, A_5, A_6, A_7, A_8, A_9);
				}
				this.FillTriangleAntiAlias(A_0, A_1, A_2, A_3, A_4, A_5, A_6, A_7, A_8, A_9);
			}
		}
		/// <summary>
		/// This is the anti-aliased counterpart of FillTriangle and is used when antiAlias2 is set.
		/// Each pixel near an edge gets a 16-bit coverage mask from BuildCoverageMask, and pixels
		/// between the edge bands get full coverage.
		/// </summary>
		private void FillTriangleAntiAlias(double A_0, double A_1, double A_2, double A_3, double A_4, double A_5, double A_6, double A_7, double A_8, int A_9)
		{
			bool flag = !this.antiAlias2;
			if (flag)
			{
				this.FillTriangle(A_0, A_1, A_2, A_3, A_4, A_5, A_6, A_7, A_8, A_9);
			}
			else
			{
				double num = A_3 - A_0;
				double num2 = A_4 - A_1;
				double num3 = A_6 - A_0;
				double num4 = A_7 - A_1;
				double num5 = (num * num4 - num3 * num2) / 1024.0;
				bool flag2 = Math.Abs(num5) < 1E-10;
				if (!flag2)
				{
					int num6 = (int)(Math.Max(A_2, Math.Max(A_5, A_8)) * 1024.0 + 0.5);
					int num7 = (int)(Math.Min(A_2, Math.Min(A_5, A_8)) * 1024.0 + 0.5);
					A_5 -= A_2;
					A_8 -= A_2;
					double num8 = (A_5 * num4 - A_8 * num2) / num5;
					double num9 = (A_8 * num - A_5 * num3) / num5;
					double num10 = A_2 * 1024.0 - num8 * A_0 - num9 * A_1;
					bool flag3 = A_1 > A_4 || (A_1 == A_4 && A_0 > A_3);
					if (flag3)
					{
						NumericUtil.SwapDoubles(ref A_3, ref A_0);
						NumericUtil.SwapDoubles(ref A_4, ref A_1);
					}
					bool flag4 = A_4 > A_7 || (A_4 == A_7 && A_3 > A_6);
					if (flag4)
					{
						NumericUtil.SwapDoubles(ref A_6, ref A_3);
						NumericUtil.SwapDoubles(ref A_7, ref A_4);
					}
					bool flag5 = A_1 > A_4 || (A_1 == A_4 && A_0 > A_3);
					if (flag5)
					{
						NumericUtil.SwapDoubles(ref A_3, ref A_0);
						NumericUtil.SwapDoubles(ref A_4, ref A_1);
					}
					bool flag6 = (A_4 - A_1) * (A_6 - A_0) >= (A_3 - A_0) * (A_7 - A_1);
					// The slopes divide by at least 1e-6, so horizontal edges get a very large
					// slope instead of causing a division by zero. num13 is the slope of edge
					// 1->2.
					double num11 = (A_3 - A_0) / Math.Max(1E-06, A_4 - A_1);
					double num12 = (A_6 - A_0) / Math.Max(1E-06, A_7 - A_1);
					double num13 = (A_6 - A_3) / Math.Max(1E-06, A_7 - A_4);
					double num14 = flag6 ? num11 : num12;
					double num15 = flag6 ? num12 : num11;
					// Rows and the horizontal extent are rounded and clipped to the clip
					// rectangle. num17 is the row that contains the middle vertex.
					int num16 = (int)NumericUtil.ClampDouble((double)this.clipTop, NumericUtil.RoundHalfUp(A_1), 1.073741823E+09);
					int num17 = (int)NumericUtil.ClampDouble((double)this.clipTop, NumericUtil.RoundHalfUp(A_4), 1.073741823E+09);
					int num18 = (int)NumericUtil.ClampDouble(-1.073741823E+09, NumericUtil.RoundHalfUp(A_7), (double)this.clipBottom);
					double num19 = A_0 + ((double)num16 - A_1) * num14;
					double num20 = A_0 + ((double)num16 - A_1) * num15;
					double num21 = A_3 + ((double)num17 - A_4) * num13;
					int num22 = (int)NumericUtil.ClampDouble((double)this.clipLeft, NumericUtil.RoundHalfUp(Math.Min(A_0, Math.Min(A_3, A_6))), 1.073741823E+09);
					int num23 = (int)NumericUtil.ClampDouble(-2.147483647E+09, NumericUtil.RoundHalfUp(Math.Max(A_0, Math.Max(A_3, A_6))), (double)this.clipRight);
					// The weights are half-widths of the band around each edge where coverage must
					// be computed per pixel. Steeper slopes give wider bands.
					double num24 = this.CoverageWeight(num14);
					double num25 = this.CoverageWeight(num15);
					double num26 = this.CoverageWeight(num13);
					for (int i = num16; i <= num18; i++)
					{
						int num27 = (int)NumericUtil.ClampDouble((double)num22, NumericUtil.RoundHalfUp(num19 - num24), 1.073741823E+09);
						int num28 = (int)NumericUtil.ClampDouble(-1.073741823E+09, NumericUtil.RoundHalfUp(num19 + num24), 1.073741823E+09);
						int num29 = (int)NumericUtil.ClampDouble(-1.073741823E+09, NumericUtil.RoundHalfUp(num20 - num25), 1.073741823E+09);
						int num30 = (int)NumericUtil.ClampDouble(-1.073741823E+09, NumericUtil.RoundHalfUp(num20 + num25), (double)num23);
						double num31 = num8 * (double)num27 + num9 * (double)i + num10 + 0.5;
						int num32 = i * this.Width + num27;
						for (int j = num27; j <= num30; j++)
						{
							int num33 = ArgbColorSource.ApplyOpacity(this.getARGBColor(A_9, j, i), NumericUtil.ClampInt(num7, (int)num31, num6));
							int num34;
							// Columns past the left band are fully inside the left edge, so the
							// mask is 65535.
							if (j > num28)
							{
								num34 = 65535;
							}
							else
							{
								num34 = this.BuildCoverageMask((double)j - num19, num14);
							}
							int num35 = num34;
							// From the right band onward, sub-samples right of the right edge are
							// removed by the complemented mask.
							if (j >= num29)
							{
								num35 &= ~this.BuildCoverageMask((double)j - num20, num15);
							}
							// On the middle vertex's row, edge 1->2 also clips the pixel. It is
							// kept as a left edge or complemented as a right edge.
							if (i == num17)
							{
								num35 &= (flag6 ? this.BuildCoverageMask((double)j - num21, num13) : ~this.BuildCoverageMask((double)j - num21, num13));
							}
							this.BlendPixel(num32, num33, num35);
							num31 += num8;
							num32++;
						}
						// After that row, the short side continues along edge 1->2 from its
						// position num21.
						bool flag7 = i == num17;
						if (flag7)
						{
							if (flag6)
							{
								num14 = num13;
								num24 = num26;
								num19 = num21;
							}
							else
							{
								num15 = num13;
								num25 = num26;
								num20 = num21;
							}
						}
						num19 += num14;
						num20 += num15;
					}
				}
			}
		}
		/// <summary>
		/// Blends colour A_1 into pixel index A_0 with coverage mask A_2, where 0 means nothing and
		/// 65535 means full. A full opaque cover replaces the pixel outright. Partial cover records
		/// the old colour, the new colour and the mask in the pool and stores a marked reference in
		/// the pixel.
		/// </summary>
		private void BlendPixel(int A_0, int A_1, int A_2)
		{
			bool flag = A_2 == 0;
			if (!flag)
			{
				int num = this.Pixels[A_0];
				// A pixel with all of its top nine bits set is a pool reference, not a colour.
				bool flag2 = (num & -8388608) == -8388608;
				bool flag3 = A_2 == 65535;
				if (flag3)
				{
					bool flag4 = (A_1 & -16777216) == 0;
					if (flag4)
					{
						bool flag5 = flag2;
						if (flag5)
						{
							this.FreeBlock(num);
						}
						this.Pixels[A_0] = A_1;
					}
					else
					{
						bool flag6 = flag2;
						if (flag6)
						{
							num = this.AverageBlockColor(num);
						}
						this.Pixels[A_0] = this.AlphaBlend(A_1, num);
					}
				}
				else
				{
					bool flag7 = flag2;
					if (flag7)
					{
						this.Pixels[A_0] = this.MixCell(num, A_1, A_2);
					}
					else
					{
						this.Pixels[A_0] = this.AllocateNode(num, A_1, A_2);
					}
				}
			}
		}
		/// <summary>
		/// Blends A_0 over A_1 when alpha means transparency. num3 is the source weight and num4 is
		/// how much of the destination shows through. For source alpha 128 over an opaque
		/// destination, num3 = 32385 and num4 = 32640, which gives alpha 0 and nearly even RGB.
		/// </summary>
		private int AlphaBlend(int A_0, int A_1)
		{
			int num = A_1 >> 24 & 255;
			int num2 = A_0 >> 24 & 255;
			int num3 = 255 * (255 - num2);
			int num4 = num2 * (255 - num);
			int num5 = num3 + num4;
			int num6 = (65025 - num5) / 255;
			// The result alpha is 255 only when num5 is 0, and the ternary returns before
			// dividing, so the division never sees zero.
			return (num6 == 255) ? -16777216 : (num6 << 24 | ((A_1 >> 16 & 255) * num4 + (A_0 >> 16 & 255) * num3) / num5 << 16 | ((A_1 >> 8 & 255) * num4 + (A_0 >> 8 & 255) * num3) / num5 << 8 | ((A_1 & 255) * num4 + (A_0 & 255) * num3) / num5);
		}
		/// <summary>
		/// Averages A_0 and A_2 with weights A_1 and A_3, adding half the total to round. The
		/// weights must not sum to zero.
		/// </summary>
		private int InterpolateColor(int A_0, int A_1, int A_2, int A_3)
		{
			int num = A_1 + A_3;
			int num2 = num / 2;
			int num3 = ((A_0 >> 24 & 255) * A_1 + (A_2 >> 24 & 255) * A_3 + num2) / num;
			return (num3 >= 255) ? -16777216 : (num3 << 24 | ((A_0 & 16711680) * A_1 + (A_2 & 16711680) * A_3 + num2) / num & 16711680 | ((A_0 & 65280) * A_1 + (A_2 & 65280) * A_3 + num2) / num & 65280 | ((A_0 & 255) * A_1 + (A_2 & 255) * A_3 + num2) / num & 255);
		}
		/// <summary>
		/// Returns true when all four channels differ by at most 10.
		/// </summary>
		private bool IsSimilarColor(int A_0, int A_1)
		{
			int num = (A_1 & 255) - (A_0 & 255);
			bool flag;
			if (num <= 10 && num >= -10)
			{
				num = ((A_1 & 65280) - (A_0 & 65280) >> 8);
				bool flag2;
				if (num <= 10 && num >= -10)
				{
					num = ((A_1 & 16711680) - (A_0 & 16711680) >> 16);
					bool flag3;
					if (num <= 10 && num >= -10)
					{
						num = ((A_1 >> 24 & 255) - (A_0 >> 24 & 255));
						flag3 = (num <= 10 && num >= -10);
					}
					else
					{
						flag3 = false;
					}
					flag2 = flag3;
				}
				else
				{
					flag2 = false;
				}
				flag = flag2;
			}
			else
			{
				flag = false;
			}
			return flag;
		}
		/// <summary>
		/// Replaces every marked pixel with the averaged colour of its pool entry. It is skipped
		/// when the pool index and blockCount are both 0.
		/// </summary>
		internal void ResolveDeferredPixels()
		{
			bool flag = this.clipIndex == 0 && this.blockCount == 0;
			if (!flag)
			{
				int num = this.Pixels.Length;
				for (int i = 0; i < num; i++)
				{
					bool flag2 = (this.Pixels[i] & -8388608) == -8388608;
					if (flag2)
					{
						this.Pixels[i] = this.AverageBlockColor(this.Pixels[i]);
					}
				}
			}
		}
		/// <summary>
		/// For slope 0 this gives -0.124, for slope 1 it gives 0.252, and for slope 2 it gives
		/// 0.628.
		/// </summary>
		private double CoverageWeight(double A_0)
		{
			return 0.376 * Math.Abs(A_0) - 0.124;
		}
		/// <summary>
		/// A_0 is the pixel's x distance from the edge and A_1 is the edge slope. Each of four
		/// sub-rows, at y offsets -0.375 to 0.375, fills one nibble with the sub-columns right of
		/// the edge, counted from bit 0. For example, distance 0.2 with slope 0 gives 7 per row, so
		/// the mask is 0x7777 = 30583.
		/// </summary>
		private int BuildCoverageMask(double A_0, double A_1)
		{
			A_1 /= 4.0;
			A_0 += 1.5 * A_1;
			int num;
			if (A_0 > 0.375)
			{
				num = 15;
			}
			else
			{
				bool flag = A_0 < -0.375;
				if (flag)
				{
					num = 0;
				}
				else
				{
					bool flag2 = A_0 > 0.125;
					if (flag2)
					{
						num = 7;
					}
					else
					{
						bool flag3 = A_0 < -0.125;
						if (flag3)
						{
							num = 1;
						}
						else
						{
							num = 3;
						}
					}
				}
			}
			A_0 -= A_1;
			bool flag4 = A_0 > 0.375;
			if (flag4)
			{
				num |= 240;
			}
			else
			{
				bool flag5 = A_0 < -0.375;
				if (flag5)
				{
					num |= 0;
				}
				else
				{
					bool flag6 = A_0 > 0.125;
					if (flag6)
					{
						num |= 112;
					}
					else
					{
						bool flag7 = A_0 < -0.125;
						if (flag7)
						{
							num |= 16;
						}
						else
						{
							num |= 48;
						}
					}
				}
			}
			A_0 -= A_1;
			bool flag8 = A_0 > 0.375;
			if (flag8)
			{
				num |= 3840;
			}
			else
			{
				bool flag9 = A_0 < -0.375;
				if (flag9)
				{
					num |= 0;
				}
				else
				{
					bool flag10 = A_0 > 0.125;
					if (flag10)
					{
						num |= 1792;
					}
					else
					{
						bool flag11 = A_0 < -0.125;
						if (flag11)
						{
							num |= 256;
						}
						else
						{
							num |= 768;
						}
					}
				}
			}
			A_0 -= A_1;
			bool flag12 = A_0 > 0.375;
			int result;
			if (flag12)
			{
				result = num + 61440;
			}
			else
			{
				bool flag13 = A_0 < -0.375;
				if (flag13)
				{
					result = num + 0;
				}
				else
				{
					bool flag14 = A_0 > 0.125;
					if (flag14)
					{
						result = num + 28672;
					}
					else
					{
						bool flag15 = A_0 < -0.125;
						if (flag15)
						{
							result = num + 4096;
						}
						else
						{
							result = num + 12288;
						}
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Stores a three-int pool entry (old colour, new colour already blended over the old,
		/// mask) and returns its marked reference. clipStackB lists slot indices, and clipIndex
		/// counts the slots in use.
		/// </summary>
		private int AllocateNode(int A_0, int A_1, int A_2)
		{
			bool flag = this.clipStack == null;
			if (flag)
			{
				// The pool is created on first use with max(100, W*H/20) slots. A 400x300 canvas
				// gets 6000 slots and 18000 ints.
				int num = Math.Max(100, this.Width * this.Height / 20);
				this.clipStackB = new int[num];
				this.clipStack = new int[num * 3];
				for (int i = 0; i < num; i++)
				{
					this.clipStackB[i] = i;
				}
			}
			// When every slot is in use, both arrays double, and the new slots are added to the
			// index list in order.
			bool flag2 = this.clipIndex == this.clipStackB.Length;
			if (flag2)
			{
				int num2 = this.clipStackB.Length * 2;
				this.clipStack = NumericUtil.Resize(this.clipStack, num2 * 3);
				this.clipStackB = NumericUtil.Resize(this.clipStackB, num2);
				for (int j = this.clipIndex; j < num2; j++)
				{
					this.clipStackB[j] = j;
				}
			}
			bool flag3 = (A_1 & -16777216) != 0;
			if (flag3)
			{
				A_1 = this.AlphaBlend(A_1, A_0);
			}
			int num3 = this.clipIndex++;
			int num4 = this.clipStackB[num3];
			int num5 = num4 * 3;
			this.clipStack[num5] = A_0;
			int num6 = num5 + 1;
			this.clipStack[num6] = A_1;
			num5 = num6 + 1;
			this.clipStack[num5] = A_2;
			// The slot index sits in the low 23 bits under the 0xFF800000 marker.
			return -8388608 | num4;
		}
	}
}
