/*
 * Draws lines, arcs, rectangles and bevel corners onto the DrawArea's pixel buffer. DrawLine
 * rejects lines that lie wholly off the canvas, then picks between an integer Bresenham walker and
 * an anti-aliased double-precision walker. Both walkers clip to the canvas and hand each column or
 * row to a stepper that paints the line's width. Rectangles go from rect through DrawRect, which
 * clamps corner radii and decodes the effect bits into a gradient fill, a highlight band and bevel
 * rings. These all end in DrawBorderedBox, which draws square boxes with hline/vline and rounded
 * ones through a PolygonFiller.
 */
using System;
using Val = ChartDirector.Internal.NumericUtil;
namespace ChartDirector
{
	public partial class DrawArea
	{
		//Line drawing
		private void DrawLine(double x1, double y1, double x2, double y2, int color, int width)
		{
			color = this.getARGBColor(color);
			// The color value -16777216 is treated as nothing to draw here and throughout this
			// file.
			if (color == -16777216 || width <= 0)
			{
				return;
			}
			// Caps the width at the larger canvas dimension, so a huge width cannot make the
			// per-pixel span loops run away.
			width = Math.Min(width, Math.Max(this.Width, this.Height));
			// These four tests reject a line only when both endpoints lie beyond the same edge. A
			// line that crosses the canvas diagonally is kept and clipped later.
			if (x1 < 0 && x2 < 0)
			{
				return;
			}
			if (x1 > this.Width - 1 && x2 > this.Width - 1)
			{
				return;
			}
			if (y1 < 0 && y2 < 0)
			{
				return;
			}
			if (y1 > this.Height - 1 && y2 > this.Height - 1)
			{
				return;
			}
			// A line at exactly 45 degrees with whole-number x1, x2 and y1 gains nothing from
			// anti-aliasing, so it takes the cheaper integer path as well.
			if (!this.antiAlias2 || (Math.Abs(x1 - x2) == Math.Abs(y1 - y2) && x1 == Math.Floor(x1) && x2 == Math.Floor(x2) && y1 == Math.Floor(y1)))
			{
				this.DrawAliasedLine(ClampToInt(Val.RoundHalfUp(x1)), ClampToInt(Val.RoundHalfUp(y1)), ClampToInt(Val.RoundHalfUp(x2)), ClampToInt(Val.RoundHalfUp(y2)), color, width);
			}
			else
			{
				this.DrawWideLine(x1, y1, x2, y2, color, width);
			}
		}
		private void DrawThinLine(double x1, double y1, double x2, double y2, int color)
		{
			this.DrawLine(x1, y1, x2, y2, color, 1);
		}
		private void DrawAliasedLine(int x1, int y1, int x2, int y2, int color, int width)
		{
			// i7 and i5 are the run along x and y. When the line is steep (i6), all coordinates
			// are swapped so the loop always steps along the major axis.
			int i7 = Math.Abs(x2 - x1), i5 = Math.Abs(y2 - y1);
			bool i6 = i5 > i7;
			int i3;
			if (i6)
			{
				i3 = x1;
				x1 = y1;
				y1 = i3;
				i3 = x2;
				x2 = y2;
				y2 = i3;
				i3 = i7;
				i7 = i5;
				i5 = i3;
			}
			// Endpoints are swapped so that x1 <= x2. i4 records the swap so drawing can still
			// start from the caller's first point.
			bool i4 = x1 > x2;
			if (i4)
			{
				i3 = x1;
				x1 = x2;
				x2 = i3;
				i3 = y1;
				y1 = y2;
				y2 = i3;
			}
			// i0 and i1 keep the unclipped start point so the Bresenham error can be rebuilt after
			// clipping moves the endpoints. i9 and i10 are the last valid index along the major
			// and minor axes in swapped space.
			int i8 = (y2 > y1) ? 1 : -1, i0 = x1, i1 = y1,
				i9 = (i6 ? this.Height - 1 : this.Width - 1), i10 = (i6 ? this.Width - 1 : this.Height - 1),
				i11, i12;
			// Each of the six tests moves an endpoint onto the edge it crosses, but only when the
			// intercept falls inside the canvas. Any endpoint still outside afterwards rejects the
			// whole line below.
			if (y2 < 0 && Val.IsBetweenInt(0, (i11 = x1 + (int)Val.RoundHalfUp((y1 * i7) / (double)i5)), i9))
			{
				x2 = i11;
				y2 = 0;
			}
			if (y2 > i10 && Val.IsBetweenInt(0, (i12 = x1 + (int)Val.RoundHalfUp(((i10 - y1) * i7) / (double)i5)), i9))
			{
				x2 = i12;
				y2 = i10;
			}
			if (x2 > i9 && Val.IsBetweenInt(0, (i11 = y1 + (int)Val.RoundHalfUp(((i9 - x1) * i5 * i8) / (double)i7)), i10))
			{
				x2 = i9;
				y2 = i11;
			}
			if (y1 < 0 && Val.IsBetweenInt(0, (i12 = x1 - (int)Val.RoundHalfUp((y1 * i7 * i8) / (double)i5)), i9))
			{
				x1 = i12;
				y1 = 0;
			}
			if (y1 > i10 && Val.IsBetweenInt(0, (i12 = x1 + (int)Val.RoundHalfUp(((y1 - i10) * i7) / (double)i5)), i9))
			{
				x1 = i12;
				y1 = i10;
			}
			if (x1 < 0 && Val.IsBetweenInt(0, (i11 = y1 - (int)Val.RoundHalfUp((x1 * i5 * i8) / (double)i7)), i10))
			{
				x1 = 0;
				y1 = i11;
			}
			if (!Val.IsBetweenInt(0, x1, i9) || !Val.IsBetweenInt(0, x2, i9) || !Val.IsBetweenInt(0, y1, i10) || !Val.IsBetweenInt(0, y2, i10))
			{
				return;
			}
			// Splits the extra width into two sides: width 4 gives i13 = 1 and i2 = 2. They are
			// swapped when exactly one of the axis swap and the endpoint swap happened, so the
			// wider side stays on the same visual side of the line.
			int i13 = (width - 1) / 2, i2 = (width - 1) - i13, i14;
			if (i6 ^ i4)
			{
				i14 = i13;
				i13 = i2;
				i2 = i14;
			}
			IntLineStepper i15 = new IntLineStepper(i2, i13, i6);
			// Standard Bresenham terms. For example, dx = 4 and dy = 2 from (0,0) give i16 = 0,
			// i17 = 4 and i18 = -4, which plots (0,0), (1,1), (2,1), (3,2) and (4,2).
			int i17 = 2 * i5, i18 = 2 * (i5 - i7), i16;
			if (!i4)
			{
				// Adding the offset of the clipped start from (i0, i1) to the usual 2dy - dx start
				// value keeps the clipped line on the same pixels as the unclipped one.
				i16 = 2 * ((x1 - i0) * i5 + i8 * (i1 - y1) * i7 + i5) - i7;
				i15.DrawSpan(this, x1, y1, color);
				while (x1 < x2)
				{
					x1 += 1;
					if (i16 < 0)
					{
						i16 += i17;
					}
					else
					{
						y1 += i8;
						i16 += i18;
					}
					i15.DrawSpan(this, x1, y1, color);
				}
			}
			else
			{
				// The swapped case computes the error at x2 and walks backwards, undoing the
				// forward update one step at a time so painting begins at the caller's first
				// point.
				int i19 = 2 * ((x2 - i0) * i5 + i8 * (i1 - y2) * i7 + i5) - i7;
				i15.DrawSpan(this, x2, y2, color);
				while (x1 < x2)
				{
					x2 -= 1;
					if (i19 - i18 < i17)
					{
						i19 -= i18;
						y2 -= i8;
					}
					else
					{
						i19 -= i17;
					}
					i15.DrawSpan(this, x2, y2, color);
				}
			}
		}
		/// <summary>
		/// Mirrors DrawAliasedLine in doubles, with the same axis swap, endpoint swap and six-step
		/// clipping. Each pixel also gets a signed distance value that AntiAliasLineStepper uses
		/// for coverage.
		/// </summary>
		private void DrawWideLine(double x1, double y1, double x2, double y2, int color, int width)
		{
			double d8 = Math.Abs(x2 - x1), d6 = Math.Abs(y2 - y1);
			bool d7 = d6 > d8;
			double d4;
			if (d7)
			{
				d4 = x1;
				x1 = y1;
				y1 = d4;
				d4 = x2;
				x2 = y2;
				y2 = d4;
				d4 = d8;
				d8 = d6;
				d6 = d4;
			}
			bool d5 = x1 > x2;
			if (d5)
			{
				d4 = x1;
				x1 = x2;
				x2 = d4;
				d4 = y1;
				y1 = y2;
				y2 = d4;
			}
			int d9 = (y2 > y1) ? 1 : -1;
			double d0 = ((d7) ? (this.Height - 1) : (this.Width - 1)), d1 = ((d7) ? (this.Width - 1) : (this.Height - 1)),
				d10, d11;
			if (y2 < 0 && Val.IsBetweenDouble(0, (d10 = x1 + y1 * d8 / d6), d0))
			{
				x2 = d10;
				y2 = 0;
			}
			if (y2 > d1 && Val.IsBetweenDouble(0, (d11 = x1 + (d1 - y1) * d8 / d6), d0))
			{
				x2 = d11;
				y2 = d1;
			}
			if (x2 > d0 && Val.IsBetweenDouble(0, (d10 = y1 + (d0 - x1) * d6 * d9 / d8), d1))
			{
				x2 = d0;
				y2 = d10;
			}
			if (y1 < 0 && Val.IsBetweenDouble(0, (d11 = x1 - y1 * d8 * d9 / d6), d0))
			{
				x1 = d11;
				y1 = 0;
			}
			if (y1 > d1 && Val.IsBetweenDouble(0, (d11 = x1 + (y1 - d1) * d8 / d6), d0))
			{
				x1 = d11;
				y1 = d1;
			}
			if (x1 < 0 && Val.IsBetweenDouble(0, (d10 = y1 - x1 * d6 * d9 / d8), d1))
			{
				x1 = 0;
				y1 = d10;
			}
			if (!Val.IsBetweenDouble(0, x1, d0) || !Val.IsBetweenDouble(0, x2, d0) || !Val.IsBetweenDouble(0, y1, d1) || !Val.IsBetweenDouble(0, y2, d1))
			{
				return;
			}
			// A zero-length line would make d21 divide by zero. Setting the run to 1 gives d21 =
			// 0.5 instead.
			if (0 == d8 && 0 == d6)
			{
				d8 = 1;
			}
			// d21 is 1 / (2 * length), which turns the error term into a distance. d22 shifts the
			// error so that value is measured from the line's centre.
			double d19 = 2 * d6, d20 = 2 * (d6 - d8), d21 = 1 / (2 * Math.Sqrt(d8 * d8 + d6 * d6)), d22 = d8 - (2 * d6);
			int d12 = (width - 1) / 2, d2 = (width - 1) - d12, d13;
			if (d7 ^ d5)
			{
				d13 = d12;
				d12 = d2;
				d2 = d13;
			}
			AntiAliasLineStepper d14 = new AntiAliasLineStepper(d2, d12, d7, d9 * 2 * d8 * d21);
			int d15 = (int)Val.RoundHalfUp(x1), d16 = (int)Val.RoundHalfUp(y1), d17 = (int)Val.RoundHalfUp(x2), d18 = (int)Val.RoundHalfUp(y2);
			if (!d5)
			{
				double d23 = 2 * ((d15 - x1) * d6 + d9 * (y1 - d16) * d8 + d6) - d8;
				// The last argument is true for the first and the final pixel only, the two ends
				// of the line.
				d14.DrawLine(this, d15, d16, color, (d23 + d22) * d21, true);
				while (d15 < d17)
				{
					d15 += 1;
					if (d23 < 0)
					{
						d23 += d19;
					}
					else
					{
						d16 += d9;
						d23 += d20;
					}
					d14.DrawLine(this, d15, d16, color, (d23 + d22) * d21, d15 == d17);
				}
			}
			else
			{
				double d24 = 2 * ((d17 - x1) * d6 + d9 * (y1 - d18) * d8 + d6) - d8;
				d14.DrawLine(this, d17, d18, color, (d24 + d22) * d21, true);
				while (d15 < d17)
				{
					d17 -= 1;
					if (d24 - d20 < d19)
					{
						d24 -= d20;
						d18 -= d9;
					}
					else
					{
						d24 -= d19;
					}
					d14.DrawLine(this, d17, d18, color, (d24 + d22) * d21, d15 == d17);
				}
			}
		}
		//'/ Arc drawing


		public virtual void arc(int cx, int cy, int rx, int ry, double a1, double a2, int c)
		{
			// Also returns early when the ellipse's bounding box lies wholly off the canvas.
			if ((c = this.getARGBColor(c)) == -16777216 || rx <= 0 || ry <= 0 || cx + rx < 0 || cy + ry < 0 || cx - rx >= Width || cy - ry >= Height)
			{
				return;
			}
			//Normalize angles so that 0 <= a1, a2 < 360.
			a1 = Val.PositiveModuloDouble(a1, 360);
			a2 = Val.PositiveModuloDouble(a2, 360);
			double d0 = Val.DegreesToRadians(a1), d1 = Val.DegreesToRadians(a2), d2, d3, d4, d5;
			// The endpoint offsets rx*sin and ry*cos are snapped to 0 under 0.01, so angles such
			// as 90 or 180 land exactly on an axis.
			if (Math.Abs(d2 = rx * Math.Sin(d0)) < 0.01)
			{
				d2 = 0;
			}
			if (Math.Abs(d3 = ry * Math.Cos(d0)) < 0.01)
			{
				d3 = 0;
			}
			if (Math.Abs(d4 = rx * Math.Sin(d1)) < 0.01)
			{
				d4 = 0;
			}
			if (Math.Abs(d5 = ry * Math.Cos(d1)) < 0.01)
			{
				d5 = 0;
			}
			PolygonFiller filler = PolygonFiller.Create(this, 0x3);
			filler.AddCurve(cx, cy, rx, ry, a1, a2, d2, d3, d4, d5, c, false);
			// The run uses -16777216 as its fill, so only the arc's outline is painted.
			filler.AddRun(-16777216, false, false);
		}
		public virtual void rect(int x1, int y1, int x2, int y2, int edgeColor, int fillColor, int raisedEffect)
		{
			this.DrawRect(x1, y1, x2, y2, 0, 0, 0, 0, edgeColor, fillColor, raisedEffect);
		}
		public virtual void rect(int x1, int y1, int x2, int y2, int edgeColor, int fillColor)
		{
			rect(x1, y1, x2, y2, edgeColor, fillColor, 0);
		}


		internal void DrawRect(int x1, int y1, int x2, int y2, int topLeft, int topRight, int bottomRight, int bottomLeft, int edgeColor, int fillColor, int effect)
		{
			// Corners are normalized so x1 <= x2 and y1 <= y2. A box entirely outside the clip
			// rectangle is then skipped.
			if (x1 > x2)
			{
				int t = x1;
				x1 = x2;
				x2 = t;
			}
			if (y1 > y2)
			{
				int t1 = y1;
				y1 = y2;
				y2 = t1;
			}
			if (x1 > this.clipRight || x2 < this.clipLeft || y1 > this.clipBottom || y2 < this.clipTop)
			{
				return;
			}
			int t2 = x2 - x1, t3 = y2 - y1;
			// Each radius is capped by the box's height and width. A dimension is halved when the
			// neighbouring corner along that side is also rounded. Example: a 100x40 box with
			// topLeft 30 and bottomLeft 10 caps topLeft at min(20, 100) = 20. Each line uses the
			// already-clamped values from the lines above it.
			topLeft = Val.ClampInt(0, topLeft, Math.Min((0 < bottomLeft) ? t3 / 2 : t3, (0 < topRight) ? t2 / 2 : t2));
			topRight = Val.ClampInt(0, topRight, Math.Min((0 < bottomRight) ? t3 / 2 : t3, (0 < topLeft) ? t2 / 2 : t2));
			bottomRight = Val.ClampInt(0, bottomRight, Math.Min((0 < topRight) ? t3 / 2 : t3, (0 < bottomLeft) ? t2 / 2 : t2));
			bottomLeft = Val.ClampInt(0, bottomLeft, Math.Min((0 < topLeft) ? t3 / 2 : t3, (0 < bottomRight) ? t2 / 2 : t2));
			edgeColor = this.getARGBColor(edgeColor);
			fillColor = this.getARGBColor(fillColor);
			if (Chart.HasShadingKind(effect))
			{
				this.DrawShadedRect(x1, y1, x2, y2, topLeft, topRight, bottomRight, bottomLeft, edgeColor, fillColor, effect);
				return;
			}
			// A negative effect swaps the light and dark bevel colors below. The absolute value's
			// bits 16-17 give the style (t6) and bits 18-19 give the side (t7).
			bool t4 = effect < 0;
			effect = Math.Abs(effect);
			int t5 = effect >> 16, t6 = t5 & 0x3, t7 = ((t5 >> 2) & 0x3);
			if (edgeColor != -16777216 || fillColor != -16777216)
			{
				int t8 = fillColor;
				if (t8 != -16777216 && t6 != 0)
				{
					// Side 1 shades from the right, 2 from the top, 3 from the left, and anything
					// else from the bottom. The ramp is stretched over the box's width or height.
					switch (t7)
					{
						case 1:
							t8 = this.AngularGradientColor(DrawArea.PatternRamp, null, fillColor, 270, (x2 - x1 + 1) / 256d, x2, 0);
							break;
						case 2:
							t8 = this.AngularGradientColor(DrawArea.PatternRamp, null, fillColor, 0, (y2 - y1 + 1) / 256d, 0, y1);
							break;
						case 3:
							t8 = this.AngularGradientColor(DrawArea.PatternRamp, null, fillColor, 90, (x2 - x1 + 1) / 256d, x1, 0);
							break;
						default:
							t8 = this.AngularGradientColor(DrawArea.PatternRamp, null, fillColor, 180, (y2 - y1 + 1) / 256d, 0, y2);
							break;
					}
				}
				this.DrawUniformBorder(x1, y1, x2, y2, topLeft, topRight, bottomRight, bottomLeft, edgeColor, t8);
			}
			if (effect != 0)
			{
				int t9, t10, t11, t12, t13;
				switch (t6)
				{
					case 0:
					case 1:
						break;
					default:
						// The highlight band's alpha is 96, lowered to 64 or 32 for bright fills.
						// Brightness is weighted 5:9:2 over 16, so white gives 255 and alpha 32.
						// This check is skipped when the fill's upper 16 bits equal -131072.
						t9 = 96;
						if ((fillColor & -65536) != -131072)
						{
							t10 = (((((fillColor >> 16) & 0xff) * 5) + (((fillColor >> 8) & 0xff) * 9) + ((fillColor & 0xff) * 2)) >> 4);
							if (t10 >= 204)
							{
								t9 = 32;
							}
							else if (t10 >= 187)
							{
								t9 = 64;
							}
						}
						// Maps the side code to DrawGradientBand's side: 1 is left (4), 2 is
						// bottom (2), 3 is right (6) and any other value is top (8). It also
						// passes the two corner radii on that side.
						switch (t7)
						{
							case 1:
								t11 = 4;
								t12 = bottomLeft;
								t13 = topLeft;
								break;
							case 2:
								t11 = 2;
								t12 = bottomRight;
								t13 = bottomLeft;
								break;
							case 3:
								t11 = 6;
								t12 = topRight;
								t13 = bottomRight;
								break;
							default:
								t11 = 8;
								t12 = topLeft;
								t13 = topRight;
								break;
						}
						this.DrawGradientBand(x1, y1, x2, y2, t12, t13, (edgeColor != -16777216), t9, (t6 == 2) ? 35 : 48, t11);
						break;
				}
				// The low 12 bits are the bevel depth. With bit 0x1000 set, values up to 50 are a
				// percentage of the shorter side, so 10 on a 200x80 box gives (80*10+50)/100 = 8.
				// Larger values have 50 removed and are used as pixels.
				int t15 = effect & 0xfff;
				if ((effect & 0x1000) != 0)
				{
					if (t15 <= 50)
					{
						t15 = Math.Max(0, (Math.Min(x2 - x1, y2 - y1) * t15 + 50) / 100);
					}
					else
					{
						t15 -= 50;
					}
				}
				// By default the top and left edges are light and the bottom and right dark, and a
				// negative effect swaps these. Bits 0x800000, 0x400000 and 0x200000 flip the left,
				// bottom and right edges. Bit 0x100000 leaves the top edge undrawn.
				int t16 = (!t4) ? 0xffffff : 0,
					t17 = (!t4) ? 0 : 0xffffff,
					t18 = ((effect & 0x100000) != 0) ? -16777216 : t16,
					t19 = ((effect & 0x800000) != 0) ? t17 : t16,
					t20 = ((effect & 0x400000) == 0) ? t17 : t16,
					t21 = ((effect & 0x200000) == 0) ? t17 : t16;
				int[] ramp = ((effect & 0x2000) == 0) ? DrawArea.crcTableB : DrawArea.crcTableA;
				// Each ring shrinks the box and every radius by one pixel and stops once the box
				// collapses. Its alpha is interpolated along the ramp: with 5 entries and depth 9,
				// ring 3 maps to 1.5 and averages entries 1 and 2.
				for (int t22 = 0; t22 < t15; t22++)
				{
					x1 += 1;
					y1 += 1;
					x2 -= 1;
					y2 -= 1;
					topLeft -= 1;
					topRight -= 1;
					bottomRight -= 1;
					bottomLeft -= 1;
					if (x1 >= x2)
					{
						break;
					}
					if (y1 >= y2)
					{
						return;
					}
					int t23 = ramp[0], t24;
					if (1 < t15 && 1 < ramp.Length)
					{
						double t25 = (double)t22 * (ramp.Length - 1) / (t15 - 1);
						if ((t24 = (int)t25) >= ramp.Length - 1)
						{
							t23 = ramp[ramp.Length - 1];
						}
						else
						{
							t23 = (int)Math.Round(ramp[t24] * (1 + t24 - t25) + ramp[t24 + 1] * (t25 - t24));
						}
					}
					this.DrawBorderedBox(x1, y1, x2, y2, topLeft, topRight, bottomRight, bottomLeft, t19 | t23 << 24, t18 | t23 << 24, t21 | t23 << 24, t20 | t23 << 24, -16777216);
				}
			}
		}
		private void DrawShadedRect(int x1, int y1, int x2, int y2, int topLeft, int topRight, int bottomRight, int bottomLeft, int edgeColor, int fillColor, int shading)
		{
			if (edgeColor == -16777216 && fillColor == -16777216)
			{
				return;
			}
			if (fillColor != -16777216)
			{
				// Shading kinds other than 8 and 4 are replaced by 8 for boxes narrower than they
				// are tall, and by 4 otherwise. Kind 4 runs the gradient top to bottom and kind 8
				// left to right, with a table sized to half that extent plus one.
				int t1 = Chart.GetShadingKind(shading);
				if (8 != t1 && 4 != t1)
				{
					t1 = ((x2 - x1 < y2 - y1) ? 8 : 4);
				}
				if (4 == t1)
				{
					int[] t0 = Chart.BuildSphereShadingTable(shading, (y2 - y1) / 2 + 1, 0);
					fillColor = this.LinearGradientFill(t0, null, fillColor, 0, y1, 0, y2);
				}
				else
				{
					int[] t2 = Chart.BuildSphereShadingTable(shading, (x2 - x1) / 2 + 1, 0);
					fillColor = this.LinearGradientFill(t2, null, fillColor, x1, 0, x2, 0);
				}
			}
			this.DrawUniformBorder(x1, y1, x2, y2, topLeft, topRight, bottomRight, bottomLeft, edgeColor, fillColor);
		}
		private void DrawGradientBand(int x1, int y1, int x2, int y2,
			int radius1, int radius2, bool hasEdge, int alpha, int percent, int side)
		{
			// t1 is the box's extent across the band and t0 its extent along it. They are swapped
			// for the left and right sides.
			int t1 = y2 - y1, t0 = x2 - x1, t2;
			if (4 == side || 6 == side)
			{
				t2 = t1;
				t1 = t0;
				t0 = t2;
			}
			// t4 is the band's inset from the box edge: at least 1 with an edge and 2 without, and
			// at most the smaller radius / 5 + 2. t5 is the band's thickness. Example: a top band
			// on a 200x60 square-cornered box with an edge gives t4 = 2 and t5 = max(2, 60*35/100
			// - 2) = 19.
			int t3 = Math.Min(t1, t0),
				gt = hasEdge ? 1 : 2, n1 = (t3 > 40) ? ((t3 / 20) + 2) : ((t3 + 5) / 10),
				t4 = Val.ClampInt(gt, n1, Math.Min(radius1, radius2) / 5 + 2),
				t5 = Math.Max(2, ((t1 * percent) / 100) - t4), t6, t17, t7 = this.ComputeBandSizes(t4, t5, t0, radius1, out t6, out t17), t8, t9,
				t10 = this.ComputeBandSizes(t4, t5, t0, radius2, out t8, out t9);
			// A two-stop white gradient whose alpha rises from alpha to at least 128 across the
			// band's thickness.
			int[] t11 = { 0, alpha << 24 | 0xffffff, 0x100, Math.Max(128, alpha + 64) << 24 | 0xffffff },
				 t12 = t11;
			int t13, t14, t15;
			switch (side)
			{
				case 2:
					t14 = this.gradientColor(t12, 180, t5 / 255d, 0, y2 - t4);
					this.DrawUniformBorder(x1 + t10, y2 - t4 - t5, x2 - t7, y2 - t4,
						t9, t17, t6, t8, t14, t14);
					break;
				case 4:
					t13 = this.gradientColor(t12, 270, t5 / 255d, x1 + t4, 0);
					this.DrawUniformBorder(x1 + t4, y1 + t10, x1 + t4 + t5, y2 - t7, t8, t9, t17, t6, t13, t13);
					break;
				case 6:
					t15 = this.gradientColor(t12, 90, t5 / 255d, x2 - t4, 0);
					this.DrawUniformBorder(x2 - t4 - t5, y1 + t7, x2 - t4, y2 - t10, t17, t6, t8, t9, t15, t15);
					break;
				default:
					int t16 = this.gradientColor(t12, 0, t5 / 255d, 0, y1 + t4);
					this.DrawUniformBorder(x1 + t7, y1 + t4, x2 - t10, y1 + t4 + t5, t6, t8, t17, t9, t16, t16);
					break;
			}
		}
		private int ComputeBandSizes(int inset, int band, int length, int radius, out int cornerRadius, out int cornerInset)
		{
			// Returns how far the band starts in from the end of its side, with one extra pixel
			// when the corner radius is at least 4. It also outputs the band's own corner radius
			// and corner inset.
			int t9 = inset, t0 = t9 + ((radius < 4) ? 0 : 1);
			int t1 = Math.Max(0, Math.Min((length - t0 * 2) / 2, band)),
				t2 = Math.Min(3, radius),
				t3 = Math.Min(t1, Math.Max(t2, radius - inset)),
				t4 = Math.Min(Math.Max(0, band - t3), Math.Max(t2, t3 / 2)), t5 = t0 - inset + 1;
			// While the corner inset is under 3 and the radius over 3, one pixel moves from radius
			// to inset. Once the radius falls below 5 or t5 runs out, the band start is pushed in
			// by one pixel as well.
			while (t4 < 3 && t3 > 3)
			{
				t4 = t4 + 1;
				int t6 = t3 - 1;
				t3 = t6;
				if (t6 >= 5)
				{
					int t7 = t5 - 1;
					t5 = t7;
					if (t7 >= 0)
					{
						continue;
					}
				}
				t0 = t0 + 1;
			}
			cornerRadius = t3;
			cornerInset = t4;
			return t0;
		}


		private void DrawUniformBorder(int x1, int y1, int x2, int y2, int topLeft, int topRight, int bottomRight, int bottomLeft, int edgeColor, int fillColor)
		{
			this.DrawBorderedBox(x1, y1, x2, y2, topLeft, topRight, bottomRight, bottomLeft, edgeColor, edgeColor, edgeColor, edgeColor, fillColor);
		}
		private void DrawBorderedBox(int x1, int y1, int x2, int y2, int topLeft, int topRight, int bottomRight, int bottomLeft, int leftColor, int topColor, int rightColor, int bottomColor, int fillColor)
		{
			// Negative radii count as square corners. The recorder sees the box with these clamped
			// values before any pixels are drawn.
			topLeft = Math.Max(topLeft, 0);
			topRight = Math.Max(topRight, 0);
			bottomRight = Math.Max(bottomRight, 0);
			bottomLeft = Math.Max(bottomLeft, 0);
			if (this.recorder != null)
			{
				this.recorder.DrawRect(x1, y1, x2, y2, topLeft, topRight, bottomRight, bottomLeft, leftColor, topColor, rightColor, bottomColor, fillColor);
			}
			if (topLeft == 0 && topRight == 0 && bottomRight == 0 && bottomLeft == 0)
			{
				// Side lines are drawn only when a row lies between top and bottom, so a box one
				// or two pixels tall is just its two horizontal lines.
				if (y1 + 1 < y2) 
					vline(y2 - 1, y1 + 1, x1, leftColor);
				hline(x1, x2, y1, topColor);
				if (y1 + 1 < y2) 
					vline(y1 + 1, y2 - 1, x2, rightColor);
				hline(x2, x1, y2, bottomColor);
				if (fillColor != -16777216)
				{
					// Fill rows are clamped to the canvas height so the loop never visits rows
					// outside the buffer.
					int t0 = x1 + 1, t1 = x2 - 1, t2 = Math.Max(y1 + 1, 0), t3 = Math.Min(y2 - 1, this.Height - 1);
					if (t0 <= t1)
					{
						for (int t4 = t2; t4 <= t3; t4 = t4 + 1)
						{
							this.hline(t0, t1, t4, fillColor);
						}
					}
				}
				return;
			}
			// Traces the outline clockwise from the left edge, adding a quarter-ellipse at each
			// rounded corner. The fill runs once after all edges are added.
			PolygonFiller filler = PolygonFiller.Create(this, 8);
			filler.AddLine(x1, y2 - bottomLeft, x1, y1 + topLeft, leftColor, true);
			if (topLeft > 0)
			{
				PolygonFiller filler0 = filler;
				int t5 = x1 + topLeft, t6 = y1 + topLeft, t7 = topLeft, t8 = topLeft;
				double t9 = -topLeft, t10 = 0, t11 = 0, t12 = topLeft;
				// When two edges meeting at a corner differ in color, the arc uses a vertical
				// gradient between them.
				int t13 = (topColor != leftColor) ? this.gradientColor(0, y1, 0, y1 + topLeft, topColor, leftColor) : leftColor;
				filler0.AddEllipse(t5, t6, t7, t8, t9, t10, t11, t12, t13);
			}
			filler.AddLine(x1 + topLeft, y1, x2 - topRight, y1, topColor, true);
			if (topRight > 0)
			{
				PolygonFiller filler1 = filler;
				int t14 = x2 - topRight, t15 = y1 + topRight, t16 = topRight, t17 = topRight;
				double t18 = 0, t19 = topRight, t20 = topRight, t21 = 0;
				int t22 = (topColor != rightColor) ? this.gradientColor(0, y1, 0, y1 + topRight, topColor, rightColor) : topColor;
				filler1.AddEllipse(t14, t15, t16, t17, t18, t19, t20, t21, t22);
			}
			filler.AddLine(x2, y1 + topRight, x2, y2 - bottomRight, rightColor, true);
			if (bottomRight > 0)
			{
				PolygonFiller filler2 = filler;
				int t23 = x2 - bottomRight, t24 = y2 - bottomRight, t25 = bottomRight, t26 = bottomRight;
				double t27 = bottomRight, t28 = 0, t29 = 0, t30 = -bottomRight;
				int t31 = (rightColor != bottomColor) ? this.gradientColor(0, y2, 0, y2 - bottomRight, bottomColor, rightColor) : rightColor;
				filler2.AddEllipse(t23, t24, t25, t26, t27, t28, t29, t30, t31);
			}
			filler.AddLine(x2 - bottomRight, y2, x1 + bottomLeft, y2, bottomColor, true);
			if (bottomLeft > 0)
			{
				PolygonFiller filler3 = filler;
				int t32 = x1 + bottomLeft, t33 = y2 - bottomLeft, t34 = bottomLeft, t35 = bottomLeft;
				double t36 = 0, t37 = -bottomLeft, t38 = -bottomLeft, t39 = 0;
				int t40 = (leftColor != bottomColor) ? this.gradientColor(0, y2, 0, y2 - bottomLeft, bottomColor, leftColor) : leftColor;
				filler3.AddEllipse(t32, t33, t34, t35, t36, t37, t38, t39, t40);
			}
			filler.AddRun(fillColor, true, false);
		}
		internal void DrawBevelBox(int top, int right, int bottom, int left, int color)
		{
			color = this.getARGBColor(color);
			// hasAlpha is only ever set, never cleared. It becomes true for the no-draw color or
			// any alpha from 1 to 254.
			this.hasAlpha = this.hasAlpha || color == -16777216 || Val.IsBetweenInt(1, (color >> 24) & 0xff, 254);
			this.borderTop = top;
			this.borderRight = right;
			this.borderBottom = bottom;
			this.borderLeft = left;
			if (this.recorder != null)
			{
				this.recorder.SetClipRect(top, right, bottom, left, color);
			}
			// Border sizes are listed in the order top, right, bottom, left. t1 holds the matching
			// placement codes passed to BlitMask.
			int[] t0 = { top, right, bottom, left }, t1 = { 7, 9, 3, 1 };
			DrawArea[] t2 = new DrawArea[4];
			for (int t3 = 0; t3 < 4; t3 = t3 + 1)
			{
				int t4 = t0[t3];
				if (t4 <= 0)
				{
					continue;
				}
				DrawArea t5 = null;
				// Reuses the mask of an earlier side with the same size, so each distinct size is
				// rendered once.
				for (int t6 = 0; t6 < t3; t6 = t6 + 1)
				{
					if (t0[t6] == t4)
					{
						t5 = t2[t6];
						break;
					}
				}
				if (t5 == null)
				{
					t5 = new DrawArea();
					t5.setSize(t4, t4, 128);
					t5.setAntiAlias(this.antiAlias2, this.antiAliasLevel);
					// Fills a size-by-size quarter-disc mask: a quarter-ellipse closed by two
					// straight lines, with the current anti-aliasing settings.
					PolygonFiller filler0 = PolygonFiller.Create(t5, 0x3);
					filler0.AddEllipse(t4, t4, t4, t4, t4 * -1, 0, 0, t4, 0);
					filler0.AddLine(t4, 0, t4, t4, 0, true);
					filler0.AddLine(t4, t4, 0, t4, 0, true);
					filler0.AddRun(0, false, false);
				}
				this.BlitMask(t5.Pixels, t5.Width, t5.Height, color, t1[t3]);
				t2[t3] = t5;
			}
		}
	}
}
