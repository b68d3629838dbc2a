/*
 * Lays out and draws one chart axis: its line, major and minor ticks, tick labels, marks, bands
 * and title. It handles straight horizontal or vertical axes, axes at a free angle, and axes
 * projected through a 3D Projection. Positions are computed relative to the axis origin
 * (GetX/GetY, the origin plus offset), and the layout methods return a LayoutBounds of the space
 * used in that relative frame. Most layout paths run in two modes: with a null DrawArea they only
 * place boxes and measure, and with an area they also paint. Each tick label is a clone of the
 * shared labelBox and is dropped when it collides with a mark label; on horizontal axes,
 * ResolveOverlaps also thins labels by priority. Painted labels are recorded as owners of their
 * LabelFormat, and FormatTickLabels later turns those owners' rectangles into area tags, so it
 * must run after a painting layout pass.
 */
using System;
using System.Collections;
using System.Text;

namespace ChartDirector.Internal
{
	internal class AxisRenderer
	{
		/// <summary>
		/// Query template passed to AngleMath.ReplaceDefaultPlaceholder by FormatTickLabels and
		/// FormatSegmentLabels before it is appended to the link URL.
		/// </summary>
		private const string DefaultQueryFormat = "value={value}&label={label}";
		/// <summary>
		/// When true, layout skips the axis line, drawn ticks are pulled back one pixel at their
		/// far end, and marks with non-default alignment are also placed and drawn beside the axis.
		/// </summary>
		internal bool Reversed;
		/// <summary>
		/// Origin and offset are summed by GetX/GetY (and GetOrigin3D for z); every drawing call
		/// adds those sums to the axis-relative coordinates.
		/// </summary>
		private int originX;
		private int originY;
		private int originZ;
		private int offsetX;
		private int offsetY;
		private int offsetZ;
		/// <summary>
		/// Direction code: 4 and 6 make a vertical axis, 5 an angled axis, and any other value a
		/// horizontal one. Ticks and labels extend toward negative coordinates for 4 and 8. The
		/// projected paths use Math.Abs(direction) values 1 to 4 together with the sign.
		/// </summary>
		private int direction;
		/// <summary>
		/// Angle in degrees, kept in [0, 360) by SetAngle. The angled axis runs along (sin, -cos),
		/// so 0 points up the screen and 90 points right.
		/// </summary>
		private double angle;
		/// <summary>
		/// Pixel positions of threshold lines. Int32.MaxValue means none. Labels within one pixel
		/// of a threshold are nudged or hidden, and a set threshold switches automatic title
		/// placement to IsTitleAtFarEnd.
		/// </summary>
		private int threshold1;
		private int threshold2;
		/// <summary>
		/// Forces NeedsLabelLayout to report true even when there are no marks and no title.
		/// </summary>
		private bool alwaysLayout;
		private int lineColor;
		private int lineWidth;
		/// <summary>
		/// Space between the tick end and the labels. Its sign selects the side through the flip
		/// flag and GetDefaultLabelAlignment; a value of 0 centres angled-axis labels.
		/// </summary>
		private int labelGap;
		/// <summary>
		/// Major tick length. A negative length draws the tick on the opposite side; DrawTick turns
		/// its step around for that case.
		/// </summary>
		private int tickLength;
		private int minorTickLength;
		private int tickColor;
		/// <summary>
		/// -1 means minor ticks use tickColor; DrawTick and DrawProjectedTick apply this fallback.
		/// </summary>
		private int minorTickColor;
		private int tickWidth;
		/// <summary>
		/// -1 means minor ticks use tickWidth, with the same fallback as minorTickColor.
		/// </summary>
		private int minorTickWidth;
		/// <summary>
		/// Template for tick labels. It is cloned for each label so that each placed box can be
		/// kept, painted and recorded as a label owner.
		/// </summary>
		private TextBoxImpl2 labelBox;
		private AngledTextBox titleBox;
		private int titleGap;
		/// <summary>
		/// Mark objects in the order AddMark added them. They are placed before tick labels so that
		/// tick labels colliding with them can be dropped.
		/// </summary>
		private ArrayList marks;
		/// <summary>
		/// Band objects filled across the plot by DrawBands, DrawBandsVertical and DrawRadialBands.
		/// </summary>
		private ArrayList bands;

		/// <summary>
		/// Sets defaults: an angled direction (5), no thresholds, a one-pixel label gap, ticks of 4
		/// and 3 pixels, and alignment -1 on both label and title boxes, which asks the layout code
		/// to choose alignment automatically.
		/// </summary>
		internal AxisRenderer(DrawArea area)
		{
			Reversed = false;
			originX = 0;
			originY = 0;
			originZ = 0;
			offsetX = 0;
			offsetY = 0;
			offsetZ = 0;
			direction = 5;
			angle = 0;
			this.alwaysLayout = false;
			this.lineColor = -65535;
			this.lineWidth = 1;
			this.threshold1 = Int32.MaxValue;
			this.threshold2 = Int32.MaxValue;
			this.labelGap = 1;
			this.labelBox = new WidthLimitedTextBox(area);
			this.labelBox.setAlignment(-1);
			this.tickLength = 4;
			this.minorTickLength = 3;
			this.tickColor = -65535;
			this.minorTickColor = -1;
			this.tickWidth = 1;
			this.minorTickWidth = -1;
			this.titleBox = new AngledTextBox(area);
			this.titleBox.setFontStyle("bold");
			this.titleBox.setFontSize(8);
			this.titleBox.setAlignment(-1);
			this.titleBox.setFontAngle(0.000135792468);
			this.titleGap = 3;
			this.marks = new ArrayList();
			this.bands = new ArrayList();
		}

		/// <summary>
		/// Picks major or minor length, then falls back to the major color and width where the
		/// minor value is -1.
		/// </summary>
		private void DrawTick(DrawArea area, int pos, bool minor)
		{
			int length = minor ? this.minorTickLength : this.tickLength;
			int color = (minor && this.minorTickColor != -1) ? this.minorTickColor : this.tickColor;
			int width = (minor && this.minorTickWidth != -1) ? this.minorTickWidth : this.tickWidth;
			this.DrawTick(area, pos, length, color, width);
		}

		/// <summary>
		/// Draws a tick perpendicular to the axis line at pos pixels along it. Nothing is drawn for
		/// the color value -16777216 or for a zero length or width. The tick starts one pixel off
		/// the line, or with Reversed it ends one pixel short. Example: direction 4, GetX 100,
		/// length 4 gives sign -1 and step -1, so x runs from 96 to 99.
		/// </summary>
		private void DrawTick(DrawArea area, int pos, int length, int color, int width)
		{
			if (color == -16777216 || length == 0 || width == 0)
				return;
			int sign = (this.direction != 4 && this.direction != 8) ? 1 : -1;
			int step = (length <= 0) ? -sign : sign;
			// Vertical positions grow upward, so the tick's y is GetY minus pos; horizontal ticks
			// use GetX plus pos.
			if (this.IsVerticalAxis())
			{
				int startX = this.GetX();
				if (!this.Reversed)
					startX += step;
				int endX = this.GetX() + length * sign;
				if (this.Reversed)
					endX -= step;
				area.line(Math.Min(startX, endX), this.GetY() - pos, Math.Max(startX, endX), this.GetY() - pos, color, width);
				return;
			}
			int startY = this.GetY();
			if (!this.Reversed)
				startY += step;
			int endY = this.GetY() + length * sign;
			if (this.Reversed)
				endY -= step;
			area.line(this.GetX() + pos, Math.Max(startY, endY), this.GetX() + pos, Math.Min(startY, endY), color, width);
		}

		/// <summary>
		/// Unlike the other tick helpers, passes the minor color and width through without the -1
		/// fallback.
		/// </summary>
		private void DrawAngledTick(DrawArea area, double pos, double sin, double cos, bool minor)
		{
			int length = minor ? this.minorTickLength : this.tickLength;
			int color = minor ? this.minorTickColor : this.tickColor;
			int width = minor ? this.minorTickWidth : this.tickWidth;
			this.DrawAngledTick(area, pos, sin, cos, length, color, width);
		}

		/// <summary>
		/// The tick runs from the point pos along the axis direction (sin, -cos) along (cos, sin),
		/// which is that direction turned a quarter clockwise.
		/// </summary>
		private void DrawAngledTick(DrawArea area, double pos, double sin, double cos, int length, int color, int width)
		{
			if (color == -16777216 || length == 0 || width == 0)
				return;
			double x = this.GetX() + pos * sin;
			double y = this.GetY() - pos * cos;
			area.line(x, y, x + length * cos, y + length * sin, color, width);
		}

		/// <summary>
		/// Adds the extra length in full to major ticks and half of it to minor ticks, using
		/// integer division. Example: extra 3 adds 3 and 1.
		/// </summary>
		private void DrawProjectedTick(Projection projection, DrawArea area, double pos, bool minor, int extra)
		{
			int majorLength = this.tickLength + extra;
			int minorLength = this.minorTickLength + extra / 2;
			int length = minor ? minorLength : majorLength;
			int color = (minor && this.minorTickColor != -1) ? this.minorTickColor : this.tickColor;
			int width = (minor && this.minorTickWidth != -1) ? this.minorTickWidth : this.tickWidth;
			this.DrawProjectedTick(projection, area, pos, length, color, width);
		}

		/// <summary>
		/// Builds the tick in axis-local 3D space, from pos along the axis vector to that point
		/// plus length times the tick vector. DrawProjectedLine then adds the origin and projects
		/// both ends.
		/// </summary>
		private void DrawProjectedTick(Projection projection, DrawArea area, double pos, int length, int color, int width)
		{
			if (color == -16777216 || length == 0 || width == 0)
				return;
			Point3D start = this.GetAxisVector().Scale(pos);
			Point3D end = this.GetTickVector(projection).Scale((double)length).AddScaled(start, 1d);
			this.DrawProjectedLine(projection, area, start, end, color, width);
		}

		/// <summary>
		/// Unit vector of the axis in local 3D space: direction 1 gives x, 2 or 3 gives y, 4 gives
		/// -z. Any other code yields the zero vector, which collapses projected ticks and labels
		/// onto the origin.
		/// </summary>
		private Point3D GetAxisVector()
		{
			switch (Math.Abs(this.direction))
			{
				case 1:
					return new Point3D(1, 0, 0);
				case 2:
				case 3:
					return new Point3D(0, 1, 0);
				case 4:
					return new Point3D(0, 0, -1);
				default:
					return new Point3D(0, 0, 0);
			}
		}

		/// <summary>
		/// Unit vector along which ticks and labels extend. For directions 1 and 4 it is +y when
		/// originY is nonzero and -y otherwise; for 2 and 3 it points against the direction's sign
		/// along x or z.
		/// </summary>
		private Point3D GetTickVector(Projection projection)
		{
			switch (Math.Abs(this.direction))
			{
				case 1:
				case 4:
					return new Point3D(0, (this.originY != 0) ? 1 : -1, 0);
				case 2:
					return new Point3D(-NumericUtil.Sign((double)this.direction), 0, 0);
				case 3:
					return new Point3D(0, 0, -NumericUtil.Sign((double)this.direction));
				default:
					return new Point3D(0, 0, 0);
			}
		}

		/// <summary>
		/// Draws a major-length tick in each mark's own color and width for marks with default
		/// alignment, or for every mark when Reversed. Visible mark text is painted with the label
		/// alignment rule.
		/// </summary>
		private void DrawMarkTicks(DrawArea area, Axis axis, bool flip, bool horizontal)
		{
			for (int i = 0; i < this.marks.Count; ++i)
			{
				Mark mark = (Mark)(this.marks[i]);
				if ((mark.isDefaultAlignment || this.Reversed) && mark.IsInRange())
				{
					this.DrawTick(area, axis.ValueToIntOffset(mark.value), this.tickLength, mark.tickColor, mark.lineWidth);
					if (mark.HasVisibleText())
						mark.PaintAligned(area, this.GetLabelAlignment((TextBoxImpl2)mark, flip, horizontal));
				}
			}
		}

		/// <summary>
		/// Unlike DrawMarkTicks, this handles every in-range mark regardless of its alignment
		/// setting.
		/// </summary>
		private void DrawAngledMarkTicks(DrawArea area, Axis axis, double sin, double cos, int gap)
		{
			for (int i = 0; i < this.marks.Count; ++i)
			{
				Mark mark = (Mark)(this.marks[i]);
				if (mark.IsInRange())
				{
					this.DrawAngledTick(area, axis.ValueToOffset(mark.value), sin, cos, this.tickLength, mark.tickColor, mark.lineWidth);
					if (mark.HasVisibleText())
						mark.PaintAligned(area, this.GetAngledLabelAlignment((TextBoxImpl2)mark, gap));
				}
			}
		}

		/// <summary>
		/// Only marks with visible text get a projected tick here; their boxes were already placed
		/// by PlaceProjectedLabel.
		/// </summary>
		private void DrawProjectedMarks(Projection projection, DrawArea area, Axis axis)
		{
			for (int i = 0; i < this.marks.Count; ++i)
			{
				Mark mark = (Mark)(this.marks[i]);
				if (mark.IsInRange() && mark.HasVisibleText())
				{
					this.DrawProjectedTick(projection, area, (double)axis.ValueToIntOffset(mark.value), this.tickLength, mark.tickColor, mark.lineWidth);
					mark.paint(area);
				}
			}
		}

		/// <summary>
		/// Converts axis-relative coordinates to absolute ones before anchoring the box.
		/// </summary>
		private void PlaceBox(TextBoxImpl2 box, int x, int y, int alignment)
		{
			box.PlaceAt(this.GetX() + x, this.GetY() + y, alignment);
		}

		/// <summary>
		/// Folds the text angle into [0, 180). Strictly between 15 and 75 gives rising, strictly
		/// between 105 and 165 gives falling, and anything else (including exactly 15, 75 or 90)
		/// gives normal. Example: -45 becomes 135, so falling.
		/// </summary>
		private int ChooseAlignmentByAngle(double textAngle, int normal, int rising, int falling)
		{
			textAngle = NumericUtil.PositiveModuloDouble(textAngle, 180);
			if (textAngle > 15 && textAngle < 75)
				return rising;
			if (textAngle > 105 && textAngle < 165)
				return falling;
			return normal;
		}

		/// <summary>
		/// True within 1.001 pixels of either threshold, so integer offsets of -1, 0 and 1 match.
		/// Doing the arithmetic in double prevents overflow when a threshold is Int32.MaxValue.
		/// </summary>
		private bool IsAtThreshold(int pos)
		{
			return (Math.Abs((double)pos - (double)this.threshold1) <= 1.001)
				|| (Math.Abs((double)pos - (double)this.threshold2) <= 1.001);
		}

		/// <summary>
		/// Places a label beside a vertical axis at (x, y), with y negative upward. Corner
		/// alignments 1/3 move down and 7/9 move up by half the font height, rounded up. Example:
		/// font height 11 gives a 6-pixel shift.
		/// </summary>
		private void PlaceVerticalAxisLabel(Axis axis, TextBoxImpl2 box, int x, int y, bool flip)
		{
			int alignment = this.GetDefaultLabelAlignment(box, flip, false);
			int dy = 0;
			int halfHeight = ((int)box.getFontHeight() + 1) / 2;
			switch (alignment)
			{
				case 1:
				case 3:
					dy += halfHeight;
					break;
				case 7:
				case 9:
					dy -= halfHeight;
					break;
			}
			// Beside a threshold line, a centred side label moves up by half its height, or down
			// when it sits at the top end (y equals minus the length). This keeps the box inside
			// the axis span next to the line.
			if (this.IsAtThreshold(y + this.GetY()))
			{
				if (alignment == 4 || alignment == 6)
					dy += ((y != -axis.GetLength()) ? -box.getHeight() : box.getHeight()) / 2;
			}
			this.PlaceBox(box, x, y + dy, alignment);
		}

		/// <summary>
		/// Horizontal counterpart: corner alignments 1/7 move left and 3/9 move right by half the
		/// font height.
		/// </summary>
		private void PlaceHorizontalAxisLabel(Axis axis, TextBoxImpl2 box, int x, int y, bool flip)
		{
			int alignment = this.GetDefaultLabelAlignment(box, flip, true);
			int dx = 0;
			int halfHeight = ((int)box.getFontHeight() + 1) / 2;
			switch (alignment)
			{
				case 1:
				case 7:
					dx -= halfHeight;
					break;
				case 3:
				case 9:
					dx += halfHeight;
					break;
			}
			// At a threshold, a label centred under or over the tick moves right by half its
			// width, or left when it sits at the far end of the axis.
			if (this.IsAtThreshold(x + this.GetX()))
			{
				if (alignment == 8 || alignment == 2)
					dx += ((x != axis.GetLength()) ? box.getWidth() : -box.getWidth()) / 2;
			}
			this.PlaceBox(box, x + dx, y, alignment);
		}

		/// <summary>
		/// Gap 0 centres the label on its point. Angles within 45 degrees of straight up or down
		/// reuse the vertical rule; others reuse the horizontal rule. The flip is the gap's sign
		/// XOR whether the axis points downward (135–225) or leftward (225–315). Example: angle
		/// 180, gap 3 gives flip false.
		/// </summary>
		private void PlaceAngledAxisLabel(Axis axis, TextBoxImpl2 box, int x, int y, int gap)
		{
			if (gap == 0)
			{
				this.PlaceBox(box, x, y, 5);
				return;
			}
			bool nearUp = this.angle >= 315 || this.angle <= 45;
			bool nearDown = this.angle >= 135 && this.angle <= 225;
			if (nearUp || nearDown)
			{
				this.PlaceVerticalAxisLabel(axis, box, x, y, (gap > 0) ^ nearDown);
				return;
			}
			this.PlaceHorizontalAxisLabel(axis, box, x, y, (gap > 0) ^ (this.angle > 225 && this.angle < 315));
		}

		/// <summary>
		/// Anchors the label at the tip of a tick of length tickLength + extra. The axis case is
		/// chosen by the absolute direction code, and the offset argument is not read.
		/// </summary>
		private void PlaceProjectedLabel(Projection projection, Axis axis, TextBoxImpl2 box, double pos, double offset, int extra)
		{
			int length = this.tickLength + extra;
			Point3D anchor = this.ProjectPoint(projection, this.GetTickVector(projection).Scale((double)length).AddScaled(this.GetAxisVector(), pos));
			switch (Math.Abs(this.direction))
			{
				case 1:
				case 4:
				{
					// Measures how horizontal the projected axis is: cosine is the absolute x part
					// of its projected unit vector, and sine the matching other part.
					Point3D axisDirection = projection.ProjectVector(this.GetAxisVector());
					double cosine = Math.Abs(axisDirection.X);
					double sine = Math.Sqrt(1 - cosine * cosine);
					double limit = Math.Sin(NumericUtil.DegreesToRadians(80));
					bool upward = projection.ProjectVector(this.GetTickVector(projection)).Y > 0;
					// An axis within 10 degrees of horizontal on screen gets the label centred
					// past the tick tip, moved by labelGap and anchored at 2 or 8 depending on the
					// sign of the projected tick's Y.
					if (cosine >= limit)
					{
						int x = (int)NumericUtil.RoundHalfUp(projection.ScreenX(anchor.X));
						int y = (int)NumericUtil.RoundHalfUp(projection.ScreenY(anchor.Y) + this.labelGap * (upward ? -1 : 1));
						box.PlaceAt(x, y, upward ? 2 : 8);
						return;
					}
					// An axis within 10 degrees of vertical gets a side anchor chosen by the
					// direction's sign, flipped vertically when the projected tick has positive Y,
					// and moved sideways by labelGap.
					if (sine >= limit)
					{
						int sideAlignment = (this.direction < 0) ? 3 : 1;
						if (upward)
							sideAlignment = AngleMath.FlipKeypadVertical(sideAlignment);
						box.PlaceAt((int)NumericUtil.RoundHalfUp(projection.ScreenX(anchor.X) + NumericUtil.Sign((double)this.direction) * this.labelGap),
							(int)NumericUtil.RoundHalfUp(projection.ScreenY(anchor.Y)), sideAlignment);
						return;
					}
					// In between, the label is moved by a blend of both parts. Example: cosine
					// 0.6, sine 0.8, font height 10 and gap 3 give dy = round(5.4 - 1.8) = 4 and
					// dx = round(2.88 + 2.4) = 5.
					int dy = (int)NumericUtil.RoundHalfUp((1 - cosine) * 1.35 * box.getFontHeight() - this.labelGap * cosine) * (upward ? -1 : 1);
					int dx = (int)NumericUtil.RoundHalfUp(6 * cosine * sine + this.labelGap * sine);
					int cornerAlignment = (this.direction < 0) ? 9 : 7;
					if (upward)
						cornerAlignment = AngleMath.FlipKeypadVertical(cornerAlignment);
					box.PlaceAt((int)NumericUtil.RoundHalfUp(projection.ScreenX(anchor.X) + NumericUtil.Sign((double)this.direction) * dx),
						(int)NumericUtil.RoundHalfUp(projection.ScreenY(anchor.Y) - dy), cornerAlignment);
					return;
				}
				case 2:
				case 3:
				{
					// For directions 2 and 3, the anchor is moved a further labelGap along the
					// tick, and the side (4 or 6) follows the sign of the projected tick's X.
					Point3D tickDirection = projection.ProjectVector(this.GetTickVector(projection));
					int alignment = (tickDirection.X >= 0) ? 4 : 6;
					anchor = this.ProjectPoint(projection, this.GetTickVector(projection).Scale((double)(length + this.labelGap)).AddScaled(this.GetAxisVector(), pos));
					box.PlaceAt((int)NumericUtil.RoundHalfUp(projection.ScreenX(anchor.X)), (int)NumericUtil.RoundHalfUp(projection.ScreenY(anchor.Y)), alignment);
					return;
				}
				default:
					return;
			}
		}

		/// <summary>
		/// Vertical pixel span a label claims for overlap tests. For corner alignments 1/3 only the
		/// bottom font-height slice counts, for 7/9 only the top slice, and otherwise the whole
		/// box. End is clamped so it never falls below start.
		/// </summary>
		private Extent GetVerticalExtent(TextBoxImpl2 box, bool flip)
		{
			int alignment = this.GetDefaultLabelAlignment(box, flip, false);
			int start;
			int end;
			switch (alignment)
			{
				case 1:
				case 3:
					end = box.getTopY() + box.getHeight() - 1;
					start = end - (int)box.getFontHeight();
					break;
				case 7:
				case 9:
					start = box.getTopY();
					end = start + (int)box.getFontHeight();
					break;
				default:
					start = box.getTopY();
					end = start + box.getHeight() - 1;
					break;
			}
			if (end < start)
				end = start;
			return new Extent(start, end);
		}

		/// <summary>
		/// Horizontal counterpart: for 1/7 only a font-width slice from the left edge counts, and
		/// for 3/9 only a slice ending at the right edge.
		/// </summary>
		private Extent GetHorizontalExtent(TextBoxImpl2 box, bool flip)
		{
			int alignment = this.GetDefaultLabelAlignment(box, flip, true);
			int start;
			int end;
			switch (alignment)
			{
				case 1:
				case 7:
					start = box.getLeftX();
					end = start + (int)box.getFontWidth();
					break;
				case 3:
				case 9:
					end = box.getLeftX() + box.getWidth() - 1;
					start = end - (int)box.getFontWidth();
					break;
				default:
					start = box.getLeftX();
					end = start + box.getWidth() - 1;
					break;
			}
			if (end < start)
				end = start;
			return new Extent(start, end);
		}

		/// <summary>
		/// Chooses between the vertical and horizontal extent rules by angle, using the same
		/// sectors and flip as PlaceAngledAxisLabel, so the measured extent matches how the label
		/// was placed.
		/// </summary>
		private Extent GetAngledExtent(TextBoxImpl2 box, int gap)
		{
			bool nearUp = this.angle >= 315 || this.angle <= 45;
			bool nearDown = this.angle >= 135 && this.angle <= 225;
			if (nearUp || nearDown)
				return this.GetVerticalExtent(box, (gap > 0) ^ nearDown);
			return this.GetHorizontalExtent(box, (gap > 0) ^ (this.angle > 225 && this.angle < 315));
		}

		/// <summary>
		/// On an axis that crosses zero, the title goes to the far end when zero sits in the last
		/// fifth of the axis or within 20 (if axis.IsVerticalAxis()) or 50 pixels of its end.
		/// Otherwise it goes to whichever end has the larger magnitude. For 0 to 100 that is the
		/// near end.
		/// </summary>
		private bool IsTitleAtFarEnd(Axis axis)
		{
			double minValue = axis.getMinValue();
			double maxValue = axis.getMaxValue();
			// The product is negative only when the range strictly straddles zero; a range with 0
			// as an endpoint falls through to the magnitude comparison.
			if (minValue * maxValue < 0)
			{
				int zeroPos = axis.ValueToIntOffset(0);
				int length = axis.GetLength();
				// Math.Max takes the later of the two cut-offs. Example: a vertical axis of length
				// 400 gives max(320, 380) = 380, so zero at offset 390 sends the title to the far
				// end.
				return zeroPos >= Math.Max(length * 4 / 5, length - (axis.IsVerticalAxis() ? 20 : 50));
			}
			return Math.Abs(minValue) >= Math.Abs(maxValue);
		}

		/// <summary>
		/// Positions the title of a vertical axis relative to bounds, which must already hold the
		/// ticks and labels, since side titles sit past bounds.MinX or bounds.MaxX.
		/// </summary>
		private void LayoutVerticalTitle(DrawArea area, Axis axis, LayoutBounds bounds)
		{
			int alignment = this.titleBox.getTextAlignment();
			// Automatic alignment. Without thresholds the title follows the axis side (direction 4
			// or 6), mirrored when Reversed. With thresholds it goes to 2 (below the axis start)
			// when IsTitleAtFarEnd is true, and to 8 (above the top) otherwise.
			if (alignment == -1)
			{
				if (this.threshold1 == Int32.MaxValue && this.threshold2 == Int32.MaxValue)
					alignment = !this.Reversed ? this.direction : AngleMath.FlipKeypadHorizontal(this.direction);
				else
					alignment = !this.IsTitleAtFarEnd(axis) ? 8 : 2;
			}
			// Titles above or below the axis (2, 8 and 10–13) are horizontal text; side titles are
			// turned 90 degrees.
			switch (alignment)
			{
				case 2:
				case 8:
				case 10:
				case 11:
				case 12:
				case 13:
					this.titleBox.SetAngle(0);
					break;
				default:
					this.titleBox.SetAngle(90);
					break;
			}
			int y = 0;
			// Vertical position: 1/3 at the axis start, 4–6 at the middle, and 7/9 at the top. The
			// above/below codes add titleGap plus three quarters of the label font height beyond
			// the ends.
			switch (alignment)
			{
				case 1:
				case 3:
					y = 0;
					break;
				case 2:
				case 12:
				case 13:
					y = this.titleGap + (int)(this.labelBox.getFontHeight() * 3 / 4);
					break;
				case 4:
				case 5:
				case 6:
					y = -axis.GetLength() / 2;
					break;
				case 7:
				case 9:
					y = -axis.GetLength();
					break;
				case 8:
				case 10:
				case 11:
					y = -axis.GetLength() - this.titleGap - (int)(this.labelBox.getFontHeight() * 3 / 4);
					break;
			}
			int x = 0;
			// Side codes 1/4/7 sit left of the laid-out labels and 3/6/9 right of them, each
			// titleGap away. The rest are centred on the axis line.
			switch (alignment)
			{
				case 1:
				case 4:
				case 7:
					x = bounds.MinX - this.titleGap;
					break;
				case 2:
				case 5:
				case 8:
				case 10:
				case 11:
				case 12:
				case 13:
					x = 0;
					break;
				case 3:
				case 6:
				case 9:
					x = bounds.MaxX + this.titleGap;
					break;
			}
			// Maps the requested position to the anchor passed to PlaceBox and PaintAligned: 4 and
			// 6 swap, 1/3, 7/9 and 2/8 swap, 5 stays, and 10–13 map onto corner anchors.
			switch (alignment)
			{
				case 1:
				case 10:
					alignment = 3;
					break;
				case 2:
					alignment = 8;
					break;
				case 3:
				case 11:
					alignment = 1;
					break;
				case 4:
					alignment = 6;
					break;
				case 5:
					alignment = 5;
					break;
				case 6:
					alignment = 4;
					break;
				case 7:
				case 12:
					alignment = 9;
					break;
				case 8:
					alignment = 2;
					break;
				case 9:
				case 13:
					alignment = 7;
					break;
			}
			this.PlaceBox((TextBoxImpl2)this.titleBox, x, y, alignment);
			// With a null area the title is only placed, so the caller can still add its box to
			// the bounds.
			if (area != null)
				this.titleBox.PaintAligned(area, alignment);
		}

		/// <summary>
		/// Horizontal counterpart: title text is never rotated. Positions 1–3 go below bounds.MaxY
		/// and 7–9 above bounds.MinY; 4–6 and 10–13 stay on the axis line, beyond either end by
		/// titleGap.
		/// </summary>
		private void LayoutHorizontalTitle(DrawArea area, Axis axis, LayoutBounds bounds)
		{
			int alignment = this.titleBox.getTextAlignment();
			if (alignment == -1)
			{
				// Without thresholds the title follows direction 2 or 8, mirrored top to bottom
				// when Reversed. With thresholds it goes to the start (1) when IsTitleAtFarEnd is
				// true and to the end (3) otherwise.
				if (this.threshold1 == Int32.MaxValue && this.threshold2 == Int32.MaxValue)
					alignment = !this.Reversed ? this.direction : AngleMath.FlipKeypadVertical(this.direction);
				else
					alignment = !this.IsTitleAtFarEnd(axis) ? 3 : 1;
			}
			this.titleBox.SetAngle(0);
			int y = 0;
			switch (alignment)
			{
				case 1:
				case 2:
				case 3:
					y = bounds.MaxY + this.titleGap;
					break;
				case 4:
				case 5:
				case 6:
				case 10:
				case 11:
				case 12:
				case 13:
					y = 0;
					break;
				case 7:
				case 8:
				case 9:
					y = bounds.MinY - this.titleGap;
					break;
			}
			int x = 0;
			switch (alignment)
			{
				case 1:
				case 7:
					x = 0;
					break;
				case 2:
				case 5:
				case 8:
					x = axis.GetLength() / 2;
					break;
				case 3:
				case 9:
					x = axis.GetLength();
					break;
				case 4:
				case 10:
				case 12:
					x = -this.titleGap;
					break;
				case 6:
				case 11:
				case 13:
					x = axis.GetLength() + this.titleGap;
					break;
			}
			switch (alignment)
			{
				case 1:
				case 13:
					alignment = 7;
					break;
				case 2:
					alignment = 8;
					break;
				case 3:
				case 12:
					alignment = 9;
					break;
				case 4:
					alignment = 6;
					break;
				case 5:
					alignment = 5;
					break;
				case 6:
					alignment = 4;
					break;
				case 7:
				case 11:
					alignment = 1;
					break;
				case 8:
					alignment = 2;
					break;
				case 9:
				case 10:
					alignment = 3;
					break;
			}
			this.PlaceBox((TextBoxImpl2)this.titleBox, x, y, alignment);
			if (area != null)
				this.titleBox.PaintAligned(area, alignment);
		}

		/// <summary>
		/// Places, and paints when given an area, the title of a projected axis. offset is the
		/// farthest perpendicular reach of the labels (bounds.MaxX from IncludeProjectedBox), so
		/// adding titleGap clears them.
		/// </summary>
		private void LayoutProjectedTitle(Projection projection, DrawArea area, Axis axis, int offset, double dirY, double dirX)
		{
			offset += this.titleGap;
			int alignment = this.titleBox.getTextAlignment();
			int x = 0;
			int y = 0;
			switch (Math.Abs(this.direction))
			{
				case 1:
				case 4:
				{
					// Picks the sign of the offset so the title lands on the label side. For a
					// screen-horizontal axis (dirY near 0), the sign comes from the axis direction
					// and the sign of the projected tick's Y.
					if (Math.Abs(dirY) > 0.0001)
						offset *= NumericUtil.Sign((double)this.direction) * ((dirY > 0) ? -1 : 1);
					else
						offset *= NumericUtil.Sign(dirX) * ((projection.ProjectVector(this.GetTickVector(projection)).Y >= 0) ? -1 : 1);
					// Rotating the unit direction (dirX, dirY) by a quarter turn gives the
					// perpendicular move (-dirY, dirX) times offset.
					double moveX = -offset * dirY;
					double moveY = offset * dirX;
					// A nearly horizontal axis (|dirY| at most cos 80°) gets a centred title. A
					// steep one (|dirX| at most 0.5) gets a side anchor with a purely horizontal
					// move of |offset|. Anything else gets a corner anchor.
					if (Math.Abs(dirY) <= Math.Cos(NumericUtil.DegreesToRadians(80)))
					{
						alignment = 8;
					}
					else if (Math.Abs(dirX) <= Math.Sin(NumericUtil.DegreesToRadians(30)))
					{
						alignment = (this.direction < 0) ? 6 : 4;
						moveX = NumericUtil.Sign(moveX) * Math.Abs(offset);
					}
					else
					{
						alignment = (this.direction < 0) ? 9 : 7;
					}
					// A negative moveY mirrors the anchor top to bottom, so the box grows away
					// from the axis.
					if (moveY < 0)
						alignment = AngleMath.FlipKeypadVertical(alignment);
					// The title is anchored at the screen midpoint of the projected axis, then
					// moved.
					Point3D start = this.ProjectPoint(projection, new Point3D(0, 0, 0));
					Point3D end = this.ProjectPoint(projection, this.GetAxisVector().Scale((double)axis.GetLength()));
					x = (int)NumericUtil.RoundHalfUp(projection.ScreenX((start.X + end.X) / 2) + moveX);
					y = (int)NumericUtil.RoundHalfUp(projection.ScreenY((start.Y + end.Y) / 2) + moveY);
					break;
				}
				case 2:
				case 3:
				{
					// Requested side alignments turn the title 90 degrees and place it beside the
					// axis start's screen x, at the axis's mid height, on the side the ticks point
					// to.
					if (alignment == 4 || alignment == 6)
					{
						this.titleBox.SetAngle(90);
						alignment = (projection.ProjectVector(this.GetTickVector(projection)).X >= 0) ? 4 : 6;
						Point3D start = this.ProjectPoint(projection, new Point3D(0, 0, 0));
						Point3D end = this.ProjectPoint(projection, this.GetAxisVector().Scale((double)axis.GetLength()));
						x = (int)NumericUtil.RoundHalfUp(projection.ScreenX(start.X) + ((alignment != 4) ? -1 : 1) * offset);
						y = (int)NumericUtil.RoundHalfUp(projection.ScreenY((start.Y + end.Y) / 2));
					}
					else
					{
						this.titleBox.SetAngle(0);
						Point3D axisDirection = projection.ProjectVector(this.GetAxisVector());
						// Otherwise the title is horizontal and sits at whichever axis end
						// projects with non-negative Z (the far end when Z is positive, else the
						// start). It moves two label-font heights up or down.
						bool below = (axisDirection.Y <= 0) ^ (axisDirection.Z < 0);
						alignment = (projection.ProjectVector(this.GetTickVector(projection)).X >= 0) ? 1 : 3;
						if (below)
							alignment = AngleMath.FlipKeypadVertical(alignment);
						Point3D end = this.ProjectPoint(projection, this.GetAxisVector().Scale((double)((axisDirection.Z >= 0) ? axis.GetLength() : 0)));
						x = (int)projection.ScreenX(end.X);
						y = (int)projection.ScreenY(end.Y);
						int height = (int)NumericUtil.RoundHalfUp(this.labelBox.getFontHeight() * 2);
						y += height * (below ? 1 : -1);
					}
					break;
				}
			}
			this.titleBox.PlaceAt(x, y, alignment);
			if (area != null)
				this.titleBox.paint(area);
		}

		/// <summary>
		/// A vertical axis line is drawn upward from the origin, because y decreases toward the
		/// top.
		/// </summary>
		private void DrawAxisLine(DrawArea area, Axis axis, bool horizontal)
		{
			int x = this.GetX();
			int y = this.GetY();
			int length = axis.GetLength();
			if (horizontal)
			{
				area.line(x, y, x + length, y, this.lineColor, this.lineWidth);
				return;
			}
			area.line(x, y, x, y - length, this.lineColor, this.lineWidth);
		}

		private void LayoutTitle(DrawArea area, Axis axis, LayoutBounds bounds, bool horizontal)
		{
			if (horizontal)
			{
				this.LayoutHorizontalTitle(area, axis, bounds);
				return;
			}
			this.LayoutVerticalTitle(area, axis, bounds);
		}

		/// <summary>
		/// Vertical axes use the offset as x and negate the position into y, so callers can pass
		/// both orientations in one form.
		/// </summary>
		private void PlaceAxisLabel(Axis axis, TextBoxImpl2 box, int pos, int offset, bool flip, bool horizontal)
		{
			if (horizontal)
			{
				this.PlaceHorizontalAxisLabel(axis, box, pos, offset, flip);
				return;
			}
			this.PlaceVerticalAxisLabel(axis, box, offset, -pos, flip);
		}

		/// <summary>
		/// Adds both corners of the placed box, converted back to axis-relative coordinates.
		/// </summary>
		private void IncludeBox(LayoutBounds bounds, TextBoxImpl2 box)
		{
			bounds.Include(box.getLeftX() - this.GetX(), box.getTopY() - this.GetY());
			bounds.Include(box.getLeftX() + box.getWidth() - this.GetX(), box.getTopY() + box.getHeight() - this.GetY());
		}

		/// <summary>
		/// Records in bounds.X how far the box reaches away from the projected axis line. It uses
		/// the cross product of each box corner (relative to the axis start) with the unit screen
		/// direction. Directions 2 and 3 force a vertical direction, which measures plain
		/// horizontal distance. Example: a horizontal axis (dirX 1, dirY 0) with the box top 12 px
		/// above the start gives 12.
		/// </summary>
		private void IncludeProjectedBox(LayoutBounds bounds, TextBoxImpl2 box, double startX, double startY, double dirY, double dirX)
		{
			if (Math.Abs(this.direction) == 3 || Math.Abs(this.direction) == 2)
			{
				dirY = 1;
				dirX = 0;
			}
			double left = box.getLeftX() - startX;
			double top = box.getTopY() - startY;
			double right = left + box.getWidth();
			double bottom = top + box.getHeight();
			double extent = Math.Abs(left * dirY - top * dirX);
			extent = Math.Max(extent, Math.Abs(left * dirY - bottom * dirX));
			extent = Math.Max(extent, Math.Abs(right * dirY - top * dirX));
			extent = Math.Max(extent, Math.Abs(right * dirY - bottom * dirX));
			bounds.Include((int)Math.Ceiling(extent), 0);
		}

		private Extent GetExtent(TextBoxImpl2 box, bool flip, bool horizontal)
		{
			if (!horizontal)
				return this.GetVerticalExtent(box, flip);
			return this.GetHorizontalExtent(box, flip);
		}

		/// <summary>
		/// A box alignment of -1 means automatic; an explicit alignment always wins.
		/// </summary>
		private int GetLabelAlignment(TextBoxImpl2 box, bool flip, bool horizontal)
		{
			if (box.getTextAlignment() == -1)
				return this.GetDefaultLabelAlignment(box, flip, horizontal);
			return box.getTextAlignment();
		}

		/// <summary>
		/// Horizontal axes use 2 or 8 for upright text and corner anchors for slanted text.
		/// Vertical axes use 6 or 4 for upright text and corners for slanted text. The flip mirrors
		/// the choice to the other side.
		/// </summary>
		private int GetDefaultLabelAlignment(TextBoxImpl2 box, bool flip, bool horizontal)
		{
			if (horizontal)
				return this.ChooseAlignmentByAngle(box.getTextAngle(), flip ? 8 : 2, flip ? 9 : 1, flip ? 7 : 3);
			return this.ChooseAlignmentByAngle(box.getTextAngle(), flip ? 4 : 6, flip ? 1 : 9, flip ? 7 : 3);
		}

		/// <summary>
		/// Uses the same sector and flip rules as PlaceAngledAxisLabel, so the painted alignment
		/// matches the placement.
		/// </summary>
		private int GetAngledLabelAlignment(TextBoxImpl2 box, int gap)
		{
			if (box.getTextAlignment() != -1)
				return box.getTextAlignment();
			if (gap == 0)
				return 5;
			bool nearUp = this.angle >= 315 || this.angle <= 45;
			bool nearDown = this.angle >= 135 && this.angle <= 225;
			if (nearUp || nearDown)
				return this.GetLabelAlignment(box, (gap > 0) ^ nearDown, false);
			return this.GetLabelAlignment(box, (gap > 0) ^ (this.angle > 225 && this.angle < 315), true);
		}

		/// <summary>
		/// Lays out, and paints when area is non-null, a straight axis in this order: line, marks,
		/// ticks and labels, overlap removal, mark ticks, line width and title. A label table
		/// diverts to LayoutTableAxis.
		/// </summary>
		private LayoutBounds LayoutLinearAxis(Axis axis, DrawArea area, bool horizontal)
		{
			if (axis.getLabelTable() != null)
				return this.LayoutTableAxis(axis, area, horizontal);
			// Bounds start with the bare axis span; everything drawn afterwards grows it.
			LayoutBounds bounds = new LayoutBounds();
			bounds.Include(0, 0);
			if (horizontal)
				bounds.Include(axis.GetLength(), 0);
			else
				bounds.Include(0, -axis.GetLength());
			double[] ticks = axis.getTicks();
			// Returns only the span when there are no ticks and no marks, no title and no
			// alwaysLayout.
			if (!this.NeedsLabelLayout() && (ticks == null || ticks.Length == 0))
				return bounds;
			// Clears label owners from any earlier pass, so FormatTickLabels sees only labels kept
			// in this pass.
			for (int i = 0; i < ticks.Length; ++i)
				axis.GetTickLabel(ticks[i]).SetOwner((TextBoxImpl2)null);
			if (area != null && !this.Reversed)
				this.DrawAxisLine(area, axis, horizontal);

			int sign = (this.direction != 4 && this.direction != 8) ? 1 : -1;
			// flip is true when the gap's side matches the direction's sign. Example: direction 2
			// with gap 3 gives 7 > 0, so true; direction 8 with gap 3 gives -7, so false; gap 0
			// counts as non-negative.
			bool flip = this.labelGap * sign * 2 + sign > 0;
			int labelOffset = this.labelGap;
			// Tick length is added only when gap and tick point the same way, so labels clear the
			// ticks. Example: gap 1, tick 4 and direction 4 give (1 + 4) * -1 = -5.
			if ((this.labelGap >= 0 && this.tickLength >= 0) || (this.labelGap < 0 && this.tickLength < 0))
				labelOffset += this.tickLength;
			labelOffset *= sign;
			double labelShift = axis.GetLabelShift();
			double tickShift = axis.GetTickShift();
			// When labels are shifted differently from ticks (for example, placed between them),
			// labels keep only the bare gap, except when Reversed.
			int tickLabelOffset = (tickShift == labelShift || this.Reversed) ? labelOffset : this.labelGap * sign;
			// Both major and minor ticks are included, so bounds cover whichever reaches farther
			// on either side.
			int minTick = Math.Min(sign * this.tickLength, sign * this.minorTickLength);
			int maxTick = Math.Max(sign * this.tickLength, sign * this.minorTickLength);
			bounds.Include(horizontal ? 0 : minTick, horizontal ? minTick : 0);
			bounds.Include(horizontal ? 0 : maxTick, horizontal ? maxTick : 0);

			for (int i = 0; i < this.marks.Count; ++i)
			{
				Mark mark = (Mark)(this.marks[i]);
				// Marks are handled before tick labels so that tick labels overlapping them can be
				// dropped.
				if ((mark.isDefaultAlignment || this.Reversed) && mark.IsInRange() && mark.HasVisibleText())
				{
					if (mark.isDefaultAlignment)
					{
						this.PlaceAxisLabel(axis, (TextBoxImpl2)mark, axis.ValueToIntOffset(mark.value), labelOffset, flip, horizontal);
					}
					else
					{
						// A mark with its own alignment is placed just past the axis line or the
						// labels. For a vertical axis that is the larger of 0, line width and
						// label offset, or the smaller for left-side codes, or the line's centre
						// for middle codes. The anchor is the alignment turned 180 degrees.
						int lineOffset = this.lineWidth * sign;
						int alignment = mark.getTextAlignment();
						if (!horizontal)
						{
							int x = Math.Max(Math.Max(0, lineOffset), labelOffset);
							int y = -axis.ValueToIntOffset(mark.value);
							switch (alignment)
							{
								case 1:
								case 4:
								case 7:
									x = Math.Min(Math.Min(0, lineOffset), labelOffset);
									break;
								case 2:
								case 5:
								case 8:
									x = lineOffset / 2;
									break;
							}
							this.PlaceBox((TextBoxImpl2)mark, x, y, AngleMath.RotateKeypad180(alignment));
						}
						else
						{
							int x = axis.ValueToIntOffset(mark.value);
							int y = Math.Max(Math.Max(0, lineOffset), labelOffset);
							switch (alignment)
							{
								case 4:
								case 5:
								case 6:
									y = lineOffset / 2;
									break;
								case 7:
								case 8:
								case 9:
									y = Math.Min(Math.Min(0, lineOffset), labelOffset);
									break;
							}
							this.PlaceBox((TextBoxImpl2)mark, x, y, AngleMath.RotateKeypad180(alignment));
						}
					}
					this.IncludeBox(bounds, (TextBoxImpl2)mark);
				}
			}

			// The first tick also draws a major tick at firstTick minus tickShift, besides the
			// shifted tick at tick plus tickShift; with zero shift both land on the same pixel.
			double firstTick = axis.GetFirstTick();
			// Labels are skipped entirely when the label color is -16777216.
			if (this.labelBox.getFontColor() != -16777216)
			{
				int labelAlignment = this.GetLabelAlignment(this.labelBox, flip, horizontal);
				// These arrays run parallel to ticks; a priority of -1 means the tick has no kept
				// label.
				TextBoxImpl2[] labels = new TextBoxImpl2[ticks.Length];
				Extent[] extents = new Extent[ticks.Length];
				int[] priorities = new int[ticks.Length];
				NumericUtil.FillInt(priorities, -1);
				for (int i = 0; i < ticks.Length; ++i)
				{
					double tick = ticks[i];
					LabelFormat label = axis.GetTickLabel(tick);
					// Label flag 2 suppresses the tick, flag 1 makes it minor, and flag 4
					// suppresses the label.
					if (area != null && !label.HasFlag(2))
					{
						if (tick == firstTick)
							this.DrawTick(area, axis.ValueToIntOffset(tick - tickShift), false);
						if (axis.IsOnScale(tick + tickShift))
							this.DrawTick(area, axis.ValueToIntOffset(tick + tickShift), label.HasFlag(1));
					}
					if (!label.HasFlag(4) && !NumericUtil.IsNullOrEmptyString(label.GetLabelText()) && axis.IsOnScale(tick + labelShift))
					{
						int pos = axis.ValueToIntOffset(tick + labelShift);
						// A label is hidden only when it sits at a threshold, its value is 0, it
						// carries flag 8, and, on horizontal axes, it also lies at either end of
						// the axis.
						if (!this.IsAtThreshold(horizontal ? this.GetX() + pos : this.GetY() - pos) || tick != 0 || !label.HasFlag(8)
							|| (horizontal && pos != 0 && pos != axis.GetLength()))
						{
							TextBoxImpl2 box = this.labelBox.Clone();
							box.setAlignment(labelAlignment);
							box.setText(label.GetLabelText());
							this.PlaceAxisLabel(axis, box, pos, tickLabelOffset, flip, horizontal);
							Extent extent = this.GetExtent(box, flip, horizontal);
							// Overlap ignores a one-pixel touch. Example: a label spanning 10–30
							// and a mark spanning 29–40 give 29 < 29 false, so both stay.
							bool overlaps = false;
							for (int j = 0; j < this.marks.Count; ++j)
							{
								Mark mark = (Mark)(this.marks[j]);
								if (mark.isDefaultAlignment && mark.IsInRange() && mark.HasVisibleText())
								{
									Extent markExtent = this.GetExtent((TextBoxImpl2)mark, flip, horizontal);
									if (markExtent.Start < extent.End - 1 && markExtent.End > extent.Start + 1)
									{
										overlaps = true;
										break;
									}
								}
							}
							if (!overlaps)
							{
								// Labels with flag 8 are ranked by their index. All others get
								// Int32.MaxValue, which ResolveOverlaps treats as unranked and
								// strongest.
								priorities[i] = label.HasFlag(8) ? label.GetIndex() : Int32.MaxValue;
								extents[i] = extent;
								labels[i] = box;
							}
						}
					}
				}
				// Priority thinning runs only for horizontal axes; vertical labels are kept
				// regardless of mutual overlap.
				if (horizontal)
					this.ResolveOverlaps(priorities, extents);
				for (int i = 0; i < priorities.Length; ++i)
				{
					if (priorities[i] >= 0)
					{
						TextBoxImpl2 box = labels[i];
						this.IncludeBox(bounds, box);
						// Owners are set only when painting, since only painted labels should
						// produce area tags.
						if (area != null)
						{
							box.paint(area);
							axis.GetTickLabel(ticks[i]).SetOwner(box);
						}
					}
				}
			}
			if (area != null)
				this.DrawMarkTicks(area, axis, flip, horizontal);
			// Splits the line width around the line. Example: width 4 gives 1 pixel before and 2
			// after.
			if (!this.Reversed)
			{
				int before = (this.lineWidth - 1) / 2;
				int after = this.lineWidth - 1 - before;
				if (horizontal)
				{
					bounds.Include(0, before);
					bounds.Include(axis.GetLength(), after);
				}
				else
				{
					bounds.Include(before, 0);
					bounds.Include(after, -axis.GetLength());
				}
			}
			// The title is laid out last because side titles are placed against the bounds
			// gathered so far.
			if (!this.titleBox.isEmpty())
			{
				this.LayoutTitle(area, axis, bounds, horizontal);
				this.IncludeBox(bounds, (TextBoxImpl2)this.titleBox);
			}
			return bounds;
		}

		/// <summary>
		/// Resolves unranked labels first, then ranked ones from the highest number down to the
		/// lowest. If no ranked label exists, highest stays -1 below the sentinel lowest and the
		/// loop is skipped.
		/// </summary>
		private void ResolveOverlaps(int[] priorities, Extent[] extents)
		{
			if (NumericUtil.IsEmptyArray(priorities))
				return;
			int lowest = 99999999;
			int highest = -1;
			bool hasUnranked = false;
			for (int i = 0; i < priorities.Length; ++i)
			{
				int priority = priorities[i];
				if (priority == Int32.MaxValue)
				{
					hasUnranked = true;
				}
				else if (priority != -1)
				{
					if (priority < lowest)
						lowest = priority;
					if (priority > highest)
						highest = priority;
				}
			}
			if (hasUnranked)
				this.ResolveOverlapsAtPriority(priorities, extents, Int32.MaxValue);
			while (highest >= lowest)
				this.ResolveOverlapsAtPriority(priorities, extents, highest--);
		}

		/// <summary>
		/// For each label at this priority, scans right across overlapping survivors until the
		/// first clear one. If any of them has a higher number, this label is dropped; otherwise
		/// everything it overlapped is dropped. It then scans left, dropping overlapping labels of
		/// lower priority. Two unranked labels never remove each other.
		/// </summary>
		private void ResolveOverlapsAtPriority(int[] priorities, Extent[] extents, int priority)
		{
			for (int i = 0; i < priorities.Length; ++i)
			{
				if (priorities[i] != priority)
					continue;
				Extent current = extents[i];
				int j = i + 1;
				for (; j < priorities.Length; ++j)
				{
					if (0 <= priorities[j])
					{
						// Example: extents 0–20, 15–35 and 40–60 with priorities 1, 2 and 1. At
						// priority 2 the right scan stops at 40–60, and the left scan removes
						// 0–20, leaving the second and third labels.
						if (extents[j].Start >= current.End - 1 || extents[j].End <= current.Start + 1
							|| (priority == Int32.MaxValue && priorities[j] == Int32.MaxValue))
							break;
						if (priority < priorities[j])
						{
							priorities[i] = -1;
							break;
						}
					}
				}
				if (priorities[i] == -1)
					continue;
				// This also rewrites entries that are already -1; only indices strictly between i
				// and the stopping point change.
				while (--j > i)
					priorities[j] = -1;
				j = i - 1;
				for (; j >= 0; --j)
				{
					if (0 <= priorities[j] && (priority <= priorities[j] || extents[j].Start >= current.End - 1 || extents[j].End <= current.Start + 1))
						break;
				}
				while (++j < i)
					priorities[j] = -1;
			}
		}

		/// <summary>
		/// Lays out a label table whose header styles carry value keys (see IsValueKey). Each value
		/// column or row is sized to the pixels its value covers along the axis, then the table is
		/// moved so its first value cell starts at the axis start.
		/// </summary>
		private LayoutBounds LayoutTableAxis(Axis axis, DrawArea area, bool horizontal)
		{
			// In the measuring pass, the chart's legend is laid out first.
			if (area == null)
				axis.chart.layoutLegend();
			LayoutBounds bounds = new LayoutBounds();
			bounds.Include(0, 0);
			if (horizontal)
				bounds.Include(axis.GetLength(), 0);
			else
				bounds.Include(0, -axis.GetLength());
			if (area != null && !this.Reversed)
				this.DrawAxisLine(area, axis, horizontal);
			CDMLTable table = axis.getLabelTable();
			axis.GetLabelShift();
			double shift = axis.GetTickShift();
			if (horizontal)
			{
				int colCount = table.getColCount();
				int firstCol = 0;
				// Leading non-value columns are skipped here and later pushed to the left of the
				// axis start.
				while (firstCol < colCount && !this.IsValueKey(((TextBoxImpl2)table.getColStyle(firstCol)).getText()))
					++firstCol;
				int lastPos = 0;
				for (int col = firstCol; col < colCount; ++col)
				{
					string key = ((TextBoxImpl2)table.getColStyle(col)).getText();
					if (!this.IsValueKey(key))
						break;
					int pos;
					// When the shift points against the axis direction (as reported by
					// axis.IsReversed()), a cell runs up to the next value rather than starting at
					// its own. The last cell runs to the axis end.
					if (shift == 0 || (axis.IsReversed() ^ (shift > 0)))
					{
						// Both branches give cells centred on their values. Example: values 0, 10
						// and 20 at 10 px per unit with shift -5 take the next value plus shift,
						// giving boundaries 50, 150 and the axis end. Shift +5 takes the own value
						// plus shift, giving the same boundaries.
						pos = axis.ValueToIntOffset(NumericUtil.ParseDouble(key.Substring(2)) + shift);
					}
					else
					{
						key = (col >= colCount - 1) ? null : ((TextBoxImpl2)table.getColStyle(col + 1)).getText();
						if (!this.IsValueKey(key))
							pos = axis.GetLength();
						else
							pos = axis.ValueToIntOffset(NumericUtil.ParseDouble(key.Substring(2)) + shift);
					}
					// Width is the distance from the previous boundary; Math.Abs keeps it positive
					// on reversed scales.
					table.getColStyle(col).setWidth(Math.Abs(pos - lastPos));
					lastPos = pos;
				}
				table.layout();
				int leading = 0;
				for (int col = 0; col < firstCol; ++col)
					leading += table.getColWidth(col);
				// Direction 2 puts the table below the axis line, just past half its width;
				// otherwise the table is raised by its own height above the line.
				if (this.direction == 2)
					table.SetOffset(this.GetX() - leading, this.GetY() + (axis.GetLineWidth() - 1) / 2);
				else
					table.SetOffset(this.GetX() - leading, this.GetY() - axis.GetLineWidth() / 2 - table.getHeight());
			}
			else
			{
				int rowCount = table.getRowCount();
				int firstRow = 0;
				while (firstRow < rowCount && !this.IsValueKey(((TextBoxImpl2)table.getRowStyle(firstRow)).getText()))
					++firstRow;
				// Rows run from the top of the axis downward, so the first boundary is the axis
				// end and the last row runs to offset 0.
				int lastPos = axis.GetLength();
				for (int row = firstRow; row < rowCount; ++row)
				{
					string key = ((TextBoxImpl2)table.getRowStyle(row)).getText();
					if (!this.IsValueKey(key))
						break;
					int pos;
					if (shift == 0 || (axis.IsReversed() ^ (shift < 0)))
					{
						pos = axis.ValueToIntOffset(NumericUtil.ParseDouble(key.Substring(2)) + shift);
					}
					else
					{
						key = (row >= rowCount - 1) ? null : ((TextBoxImpl2)table.getRowStyle(row + 1)).getText();
						if (!this.IsValueKey(key))
							pos = 0;
						else
							pos = axis.ValueToIntOffset(NumericUtil.ParseDouble(key.Substring(2)) + shift);
					}
					table.getRowStyle(row).setHeight(Math.Abs(pos - lastPos));
					lastPos = pos;
				}
				table.layout();
				int leading = 0;
				for (int row = 0; row < firstRow; ++row)
					leading += table.getRowHeight(row);
				// Direction 6 puts the table right of the line; otherwise the table sits to its
				// left, moved by its own width. Leading non-value rows sit above the axis top.
				if (this.direction == 6)
					table.SetOffset(this.GetX() + (axis.GetLineWidth() - 1) / 2, this.GetY() - axis.GetLength() - leading);
				else
					table.SetOffset(this.GetX() - axis.GetLineWidth() / 2 - table.getWidth(), this.GetY() - axis.GetLength() - leading);
			}
			if (area != null)
				table.paint(area);
			// Bounds grow on the table's side, chosen by the axis object's own direction code.
			switch (axis.GetDirection())
			{
				case 2:
					bounds.Include(0, table.getHeight());
					break;
				case 4:
					bounds.Include(-table.getWidth(), 0);
					break;
				case 6:
					bounds.Include(table.getWidth(), 0);
					break;
				case 8:
					bounds.Include(0, -table.getHeight());
					break;
			}
			if (!this.titleBox.isEmpty())
			{
				this.LayoutTitle(area, axis, bounds, horizontal);
				this.IncludeBox(bounds, (TextBoxImpl2)this.titleBox);
			}
			return bounds;
		}

		/// <summary>
		/// A value key is at least three characters starting with "*!"; the rest is parsed as the
		/// axis value.
		/// </summary>
		private bool IsValueKey(string key)
		{
			return key != null && key.Length > 2 && key[0] == '*' && key[1] == '!';
		}

		/// <summary>
		/// Paints an angled axis straight away and always returns null, so it contributes no
		/// bounds. The measuring pass (null area) does nothing.
		/// </summary>
		private LayoutBounds LayoutAngularAxis(Axis axis, DrawArea area)
		{
			if (area == null)
				return null;
			double[] ticks = axis.getTicks();
			if ((ticks == null || ticks.Length == 0) && this.marks.Count == 0)
				return null;
			for (int i = 0; i < ticks.Length; ++i)
				axis.GetTickLabel(ticks[i]).SetOwner((TextBoxImpl2)null);
			double radians = NumericUtil.DegreesToRadians(this.angle);
			double cos = Math.Cos(radians);
			double sin = Math.Sin(radians);
			double dx = axis.GetLength() * sin;
			double dy = -axis.GetLength() * cos;
			area.line(this.GetX(), this.GetY(), this.GetX() + dx, this.GetY() + dy, this.lineColor, this.lineWidth);
			// The tick length is added only for a positive gap with a non-negative tick, or when
			// both are negative, so a zero gap keeps labels centred on the axis.
			int offset = this.labelGap;
			if ((this.labelGap > 0 && this.tickLength >= 0) || (this.labelGap < 0 && this.tickLength < 0))
				offset += this.tickLength;
			// Moves labels along the tick direction (cos, sin) by the combined offset.
			double offsetX = offset * cos;
			double offsetY = offset * sin;
			for (int i = 0; i < this.marks.Count; ++i)
			{
				Mark mark = (Mark)(this.marks[i]);
				if (mark.isDefaultAlignment && mark.IsInRange() && mark.HasVisibleText())
				{
					double pos = axis.ValueToOffset(mark.value);
					this.PlaceAngledAxisLabel(axis, (TextBoxImpl2)mark, (int)(pos * sin + offsetX), (int)(-pos * cos + offsetY), this.labelGap);
				}
			}
			if (this.labelBox.getFontColor() != -16777216)
			{
				// Ticks are drawn only inside this label-color check, each followed by its label,
				// which is kept only when it avoids every default-aligned mark label.
				for (int i = 0; i < ticks.Length; ++i)
				{
					LabelFormat label = axis.GetTickLabel(ticks[i]);
					double pos = axis.ValueToOffset(ticks[i]);
					if (!label.HasFlag(2))
						this.DrawAngledTick(area, pos, sin, cos, label.HasFlag(1));
					if (!label.HasFlag(4) && !NumericUtil.IsNullOrEmptyString(label.GetLabelText()))
					{
						TextBoxImpl2 box = this.labelBox.Clone();
						box.setText(label.GetLabelText());
						this.PlaceAngledAxisLabel(axis, box, (int)(pos * sin + offsetX), (int)(-pos * cos + offsetY), this.labelGap);
						Extent extent = this.GetAngledExtent(box, this.labelGap);
						bool overlaps = false;
						for (int j = 0; j < this.marks.Count; ++j)
						{
							Mark mark = (Mark)(this.marks[j]);
							if (mark.isDefaultAlignment && mark.IsInRange() && mark.HasVisibleText())
							{
								Extent markExtent = this.GetAngledExtent((TextBoxImpl2)mark, this.labelGap);
								if (markExtent.Start < extent.End && markExtent.End > extent.Start)
								{
									overlaps = true;
									break;
								}
							}
						}
						if (!overlaps)
						{
							box.setAlignment(this.GetAngledLabelAlignment(box, this.labelGap));
							box.paint(area);
							label.SetOwner(box);
						}
					}
				}
			}
			this.DrawAngledMarkTicks(area, axis, sin, cos, this.labelGap);
			return null;
		}

		/// <summary>
		/// Places the ticks and labels of a projected axis and returns bounds whose X holds the
		/// farthest perpendicular reach. The title is only placed here, so DrawTransformedAxis must
		/// be called afterwards to paint it.
		/// </summary>
		internal LayoutBounds LayoutTransformedLabels(Axis axis, DrawArea area, Projection projection, int extra)
		{
			LayoutBounds bounds = new LayoutBounds();
			double[] ticks = axis.getTicks();
			if (!this.NeedsLabelLayout() && (ticks == null || ticks.Length == 0))
				return bounds;
			for (int i = 0; i < ticks.Length; ++i)
				axis.GetTickLabel(ticks[i]).SetOwner((TextBoxImpl2)null);
			Point3D start = this.ProjectPoint(projection, new Point3D(0, 0, 0));
			Point3D end = this.ProjectPoint(projection, this.GetAxisVector().Scale((double)axis.GetLength()));
			double startX = projection.ScreenX(start.X);
			double startY = projection.ScreenY(start.Y);
			bounds.Include(0, 0);
			double dx = projection.ScreenX(end.X) - startX;
			double dy = projection.ScreenY(end.Y) - startY;
			// Unit vector of the projected axis on screen; IncludeProjectedBox and
			// LayoutProjectedTitle use it to measure and move perpendicular to the axis.
			double length = Math.Sqrt(dx * dx + dy * dy);
			double dirY = dy / length;
			double dirX = dx / length;
			int projectedTickLength = this.tickLength + extra;
			int sign = (this.direction != 4 && this.direction != 8) ? 1 : -1;
			bool flip = this.labelGap * sign * 2 + sign > 0;
			int labelOffset = this.labelGap;
			if ((this.labelGap >= 0 && projectedTickLength >= 0) || (this.labelGap < 0 && projectedTickLength < 0))
				labelOffset += projectedTickLength;
			labelOffset *= sign;
			double labelShift = axis.GetLabelShift();
			double tickShift = axis.GetTickShift();
			int tickLabelOffset = (tickShift == labelShift || this.Reversed) ? labelOffset : this.labelGap * sign;
			for (int i = 0; i < this.marks.Count; ++i)
			{
				Mark mark = (Mark)(this.marks[i]);
				if (mark.IsInRange() && mark.HasVisibleText())
				{
					this.PlaceProjectedLabel(projection, axis, (TextBoxImpl2)mark, (double)axis.ValueToIntOffset(mark.value), (double)tickLabelOffset, extra);
					this.IncludeProjectedBox(bounds, (TextBoxImpl2)mark, startX, startY, dirY, dirX);
				}
			}
			double firstTick = axis.GetFirstTick();
			if (this.labelBox.getFontColor() != -16777216)
			{
				TextBoxImpl2 box = null;
				int labelAlignment = this.GetLabelAlignment(this.labelBox, flip, true);
				for (int i = 0; i < ticks.Length; ++i)
				{
					double tick = ticks[i];
					LabelFormat label = axis.GetTickLabel(tick);
					if (area != null && !label.HasFlag(2))
					{
						if (tick == firstTick)
							this.DrawProjectedTick(projection, area, axis.ValueToOffset(tick - tickShift), false, extra);
						if (axis.IsOnScale(tick + tickShift))
							this.DrawProjectedTick(projection, area, axis.ValueToOffset(tick + tickShift), label.HasFlag(1), extra);
					}
					if (!label.HasFlag(4) && !NumericUtil.IsNullOrEmptyString(label.GetLabelText()) && axis.IsOnScale(tick + labelShift))
					{
						double pos = axis.ValueToOffset(tick + labelShift);
						// One box is reused until a painted label claims it through SetOwner. In a
						// measuring pass nothing claims it, so one clone serves every label.
						if (box == null)
							box = this.labelBox.Clone();
						box.setAlignment(labelAlignment);
						box.setText(label.GetLabelText());
						this.PlaceProjectedLabel(projection, axis, box, pos, (double)tickLabelOffset, extra);
						int left = box.getLeftX();
						int right = left + box.getWidth() - 1;
						int top = box.getTopY();
						int bottom = top + box.getHeight() - 1;
						bool overlaps = false;
						for (int j = 0; j < this.marks.Count; ++j)
						{
							Mark mark = (Mark)(this.marks[j]);
							if (mark.IsInRange() && mark.HasVisibleText())
							{
								int markLeft = mark.getLeftX();
								int markRight = markLeft + mark.getWidth() - 1;
								int markTop = mark.getTopY();
								int markBottom = markTop + mark.getHeight() - 1;
								// Overlap is checked in both screen axes with one pixel of slack,
								// because projected labels can collide with marks in any
								// direction.
								if (markLeft < right - 1 && markRight > left + 1 && markTop < bottom - 1 && markBottom > top + 1)
								{
									overlaps = true;
									break;
								}
							}
						}
						if (!overlaps)
						{
							if (area != null)
								box.paint(area);
							this.IncludeProjectedBox(bounds, box, startX, startY, dirY, dirX);
							if (area != null)
							{
								label.SetOwner(box);
								box = null;
							}
						}
					}
				}
			}
			if (area != null)
				this.DrawProjectedMarks(projection, area, axis);
			if (!this.titleBox.isEmpty())
				this.LayoutProjectedTitle(projection, (DrawArea)null, axis, bounds.MaxX, dirY, dirX);
			return bounds;
		}

		/// <summary>
		/// Paints the projected line and the title that LayoutTransformedLabels already placed.
		/// </summary>
		internal void DrawTransformedAxis(Axis axis, DrawArea area, Projection projection)
		{
			this.DrawProjectedLine(projection, area, new Point3D(0, 0, 0), this.GetAxisVector().Scale((double)axis.GetLength()), this.lineColor, this.lineWidth);
			if (!this.titleBox.isEmpty())
				this.titleBox.paint(area);
		}

		/// <summary>
		/// Points are axis-local; the origin is added before projection.
		/// </summary>
		private Point3D ProjectPoint(Projection projection, Point3D point)
		{
			return projection.Project(this.GetOrigin3D().Add(point));
		}

		private void DrawProjectedLine(Projection projection, DrawArea area, Point3D from, Point3D to, int color, int width)
		{
			projection.DrawLine(area, this.ProjectPoint(projection, from), this.ProjectPoint(projection, to), color, width);
		}

		internal void SetReversed(bool reversed)
		{
			this.Reversed = reversed;
		}

		internal void SetAlwaysLayout(bool alwaysLayout)
		{
			this.alwaysLayout = alwaysLayout;
		}

		/// <summary>
		/// True when marks, a title or alwaysLayout require layout even without ticks.
		/// </summary>
		internal bool NeedsLabelLayout()
		{
			return ((this.alwaysLayout) || (this.marks.Count > 0) || !this.titleBox.isEmpty());
		}

		internal void SetOrigin(int x, int y, int z)
		{
			this.originX = x;
			this.originY = y;
			this.originZ = z;
		}

		/// <summary>
		/// Changes only x and y; offsetZ keeps its constructed value of 0.
		/// </summary>
		internal void SetOffset(int x, int y)
		{
			this.offsetX = x;
			this.offsetY = y;
		}

		internal int GetX()
		{
			return this.originX + this.offsetX;
		}

		internal int GetY()
		{
			return this.originY + this.offsetY;
		}

		private Point3D GetOrigin3D()
		{
			return new Point3D(this.GetX(), this.GetY(), this.originZ + this.offsetZ);
		}

		internal void SetDirection(int direction)
		{
			this.direction = direction;
		}

		internal int GetDirection()
		{
			return this.direction;
		}

		internal bool IsVerticalAxis()
		{
			return ((this.direction == 4) || (this.direction == 6));
		}

		/// <summary>
		/// Any direction other than 4, 5 or 6 counts as horizontal, including the projected codes.
		/// </summary>
		private bool IsHorizontalAxis()
		{
			return ((!this.IsVerticalAxis()) && (!this.IsAngularAxis()));
		}

		private bool IsAngularAxis()
		{
			return (this.direction == 5);
		}

		internal void SetThresholds(int threshold1, int threshold2)
		{
			this.threshold1 = threshold1;
			this.threshold2 = threshold2;
		}

		/// <summary>
		/// Example: -30 is stored as 330.
		/// </summary>
		internal void SetAngle(double angle)
		{
			this.angle = NumericUtil.PositiveModuloDouble(angle, 360);
		}

		/// <summary>
		/// A title color of -1 falls back to the label color, and a tick color of -1 falls back to
		/// the axis color.
		/// </summary>
		internal void SetColors(int axisColor, int labelColor, int titleColor, int tickColor)
		{
			if (titleColor == -1)
				titleColor = labelColor;
			if (tickColor == -1)
				tickColor = axisColor;
			this.lineColor = axisColor;
			this.labelBox.setFontColor(labelColor);
			this.titleBox.setFontColor(titleColor);
			this.tickColor = tickColor;
		}

		internal void SetLineWidth(int width)
		{
			this.lineWidth = width;
		}

		internal int GetLineWidth()
		{
			return this.lineWidth;
		}

		/// <summary>
		/// Minor ticks get half the length, rounded away from zero for odd values. Examples: 5
		/// gives 3, -5 gives -3, and 4 gives 2.
		/// </summary>
		internal void SetTickLength(int length)
		{
			this.tickLength = length;
			if (length >= 0)
				this.minorTickLength = (length + 1) / 2;
			else
				this.minorTickLength = (length - 1) / 2;
		}

		internal void SetTickLengths(int majorLength, int minorLength)
		{
			this.tickLength = majorLength;
			this.minorTickLength = minorLength;
		}

		internal void SetTickWidths(int majorWidth, int minorWidth)
		{
			this.tickWidth = majorWidth;
			this.minorTickWidth = minorWidth;
		}

		internal void SetTickColors(int majorColor, int minorColor)
		{
			this.tickColor = majorColor;
			this.minorTickColor = minorColor;
		}

		internal void SetLabelGap(int gap)
		{
			this.labelGap = gap;
		}

		internal TextBox ConfigureLabelFont(string fontStyle, double fontSize, int fontColor, double fontAngle)
		{
			this.labelBox.setFontStyle(fontStyle);
			this.labelBox.setFontSize(fontSize);
			this.labelBox.setFontColor(fontColor);
			this.labelBox.setFontAngle(fontAngle);
			return this.labelBox;
		}

		internal TextBox GetLabelBox()
		{
			return this.labelBox;
		}

		/// <summary>
		/// Returns 50 or 20 from the text angle folded into [0, 180) and the axis orientation.
		/// Angled axes within 60 degrees of vertical count as vertical. Example: on a horizontal
		/// axis, text at 0 degrees gives 50 and text at 90 gives 20.
		/// </summary>
		internal int GetLabelSpacing()
		{
			double textAngle = Math.Abs(this.labelBox.getTextAngle()) % 180;
			if (this.IsVerticalAxis() || (this.IsAngularAxis() && (this.angle >= 300 || this.angle <= 60 || (this.angle >= 120 && this.angle <= 240))))
			{
				if (NumericUtil.IsBetweenDouble(75.1, textAngle, 104.9))
					return 50;
				else
					return 20;
			}
			else
			{
				if (NumericUtil.IsBetweenDouble(15, textAngle, 165))
					return 20;
				else
					return 50;
			}
		}

		internal TextBox ConfigureTitle(string text, string fontStyle, double fontSize, int fontColor)
		{
			this.titleBox.setText(text);
			// An empty or null style falls back to bold, the same as the constructor's default.
			this.titleBox.setFontStyle(!NumericUtil.IsNullOrEmptyString(fontStyle) ? fontStyle : "bold");
			this.titleBox.setFontSize(fontSize);
			this.titleBox.setFontColor(fontColor);
			return this.titleBox;
		}

		internal void SetTitleAlignment(int alignment, int gap)
		{
			this.titleBox.setAlignment(alignment);
			this.titleGap = gap;
		}

		internal Mark AddMark(DrawArea area, Axis axis, double value, int color, string text, string fontStyle, double fontSize)
		{
			Mark mark = new Mark(area, axis);
			mark.value = value;
			mark.setMarkColor(color);
			mark.setText(text);
			mark.setFontStyle(fontStyle);
			mark.setFontSize(fontSize);
			this.marks.Add(mark);
			return mark;
		}

		/// <summary>
		/// Returns null for an out-of-range index instead of throwing.
		/// </summary>
		internal Mark GetMark(int index)
		{
			if (((index < 0)) || ((index >= this.marks.Count)))
			{
				return null;
			}
			return (Mark)(this.marks[index]);
		}

		internal void AddBand(double start, double end, int color)
		{
			this.bands.Add(new Band(start, end, color));
		}

		internal LayoutBounds LayoutAxis(Axis axis, DrawArea area)
		{
			if (this.IsAngularAxis())
			{
				return this.LayoutAngularAxis(axis, area);
			}
			return this.LayoutLinearAxis(axis, area, this.IsHorizontalAxis());
		}

		/// <summary>
		/// Draws mark lines across a plot of the given width, filtered by onTop so callers can draw
		/// marks behind and in front in separate passes. Back-pass lines sit on the rear plane
		/// moved by the depth, with a connector from the front edge when there is depth.
		/// </summary>
		internal void DrawMarkLeadersHorizontal(DrawArea area, Axis axis, int x, int y, int width, int depthX, int depthY, bool onTop, bool bendAtEnd)
		{
			for (int i = 0; i < this.marks.Count; ++i)
			{
				Mark mark = (Mark)(this.marks[i]);
				if (mark.drawOnTop == onTop && mark.IsInRange())
				{
					int markY = y - axis.ValueToIntOffset(mark.value);
					if (mark.HasVisibleLine())
					{
						if (!onTop)
						{
							area.line(x + depthX, markY - depthY, x + depthX + width, markY - depthY, mark.lineColor, mark.lineWidth);
							if (depthX > 0 || depthY > 0)
								area.line(x, markY, x + depthX, markY - depthY, mark.lineColor, mark.lineWidth);
						}
						else if (!bendAtEnd)
						{
							area.line(x, markY, x + width + depthX, markY, mark.lineColor, mark.lineWidth);
						}
						else
						{
							area.line(x, markY, x + width, markY, mark.lineColor, mark.lineWidth);
							if (depthX > 0 || depthY > 0)
								area.line(x + width, markY, x + width + depthX, markY - depthY, mark.lineColor, mark.lineWidth);
						}
					}
					// Labels are drawn here only for marks with their own alignment, or for all
					// marks when the axis uses a label table; other mark labels are handled by the
					// axis layout.
					if (!mark.isDefaultAlignment || axis.getLabelTable() != null)
					{
						int align = mark.getTextAlignment();
						if (mark.isDefaultAlignment)
						{
							// Default-aligned marks on a table axis anchor by the axis side: 9 for
							// direction 6, else 7.
							if (axis.GetDirection() == 6)
								align = 9;
							else
								align = 7;
						}
						int labelX = x + 1 + DrawArea.ScaleByMode(width - 1, align);
						int labelY = markY - mark.lineWidth / 2 + DrawArea.ScaleByOtherMode(mark.lineWidth, align);
						if (!onTop)
						{
							labelX += depthX;
							labelY -= depthY;
						}
						align = AngleMath.FlipKeypadVertical(align);
						mark.PlaceAt(labelX, labelY, align);
						mark.PaintAligned(area, align);
					}
				}
			}
		}

		/// <summary>
		/// Vertical counterpart: lines run upward over the given height at the mark's x.
		/// Default-aligned labels anchor at 7 for direction 8, else 1, and are mirrored left to
		/// right.
		/// </summary>
		internal void DrawMarkLeadersVertical(DrawArea area, Axis axis, int x, int y, int height, int depthX, int depthY, bool onTop, bool bendAtEnd)
		{
			for (int i = 0; i < this.marks.Count; ++i)
			{
				Mark mark = (Mark)(this.marks[i]);
				if (mark.drawOnTop == onTop && mark.IsInRange())
				{
					int markX = x + axis.ValueToIntOffset(mark.value);
					if (mark.HasVisibleLine())
					{
						if (!onTop)
						{
							area.line(markX + depthX, y - depthY, markX + depthX, y - depthY - height, mark.lineColor, mark.lineWidth);
							if (depthX > 0 || depthY > 0)
								area.line(markX, y, markX + depthX, y - depthY, mark.lineColor, mark.lineWidth);
						}
						else if (!bendAtEnd)
						{
							area.line(markX, y, markX, y - depthY - height, mark.lineColor, mark.lineWidth);
						}
						else
						{
							area.line(markX, y, markX, y - height, mark.lineColor, mark.lineWidth);
							if (depthX > 0 || depthY > 0)
								area.line(markX, y - height, markX + depthX, y - height - depthY, mark.lineColor, mark.lineWidth);
						}
					}
					if (!mark.isDefaultAlignment || axis.getLabelTable() != null)
					{
						int align = mark.getTextAlignment();
						if (mark.isDefaultAlignment)
						{
							if (axis.GetDirection() == 8)
								align = 7;
							else
								align = 1;
						}
						int labelX = markX - mark.lineWidth / 2 + DrawArea.ScaleByMode(mark.lineWidth, align);
						int labelY = y - height + 1 + DrawArea.ScaleByOtherMode(height - 1, align);
						if (!onTop)
						{
							labelX += depthX;
							labelY -= depthY;
						}
						align = AngleMath.FlipKeypadHorizontal(align);
						mark.PlaceAt(labelX, labelY, align);
						mark.PaintAligned(area, align);
					}
				}
			}
		}

		/// <summary>
		/// Draws an outline at the mark's radius for in-range marks of the requested pass.
		/// </summary>
		internal void DrawRadialMarks(DrawArea area, Axis axis, int centerX, int centerY, double[] angles, bool onTop)
		{
			for (int i = 0; i < this.marks.Count; ++i)
			{
				Mark mark = (Mark)(this.marks[i]);
				if (mark.drawOnTop == onTop && mark.IsInRange())
				{
					RadialAxis.DrawRadialOutline(area, centerX, centerY, axis.ValueToIntOffset(mark.value), angles, mark.lineColor, mark.lineWidth);
				}
			}
		}

		/// <summary>
		/// Band values are clamped to [0, length], so bands beyond the scale are cut at the plot
		/// edges. Example: length 300 and offsets -50 to 120 fill 0 to 120. When there is depth, a
		/// slanted surface joins the front edge to the rear rectangle.
		/// </summary>
		internal void DrawBands(DrawArea area, Axis axis, int x, int y, int width, int depthX, int depthY)
		{
			for (int i = 0; i < this.bands.Count; ++i)
			{
				Band band = (Band)(this.bands[i]);
				int start = NumericUtil.ClampInt(0, axis.ValueToIntOffset(band.Start), axis.GetLength());
				int end = NumericUtil.ClampInt(0, axis.ValueToIntOffset(band.End), axis.GetLength());
				area.rect(x + depthX, y - end - depthY, x + depthX + width, y - depthY - start, band.Color, band.Color);
				if (depthX > 0 || depthY > 0)
					area.surface(x, y - start, x, y - end, depthX, depthY, band.Color, band.Color);
			}
		}

		internal void DrawBandsVertical(DrawArea area, Axis axis, int x, int y, int height, int depthX, int depthY)
		{
			for (int i = 0; i < this.bands.Count; ++i)
			{
				Band band = (Band)(this.bands[i]);
				int start = NumericUtil.ClampInt(0, axis.ValueToIntOffset(band.Start), axis.GetLength());
				int end = NumericUtil.ClampInt(0, axis.ValueToIntOffset(band.End), axis.GetLength());
				area.rect(x + depthX + start, y - depthY, x + depthX + end, y - depthY - height, band.Color, band.Color);
				if (depthX > 0 || depthY > 0)
					area.surface(x + start, y, x + end, y, depthX, depthY, band.Color, band.Color);
			}
		}

		internal void DrawRadialBands(DrawArea area, Axis axis, int centerX, int centerY, double[] angles)
		{
			for (int i = 0; i < this.bands.Count; ++i)
			{
				Band band = (Band)(this.bands[i]);
				int start = NumericUtil.ClampInt(0, axis.ValueToIntOffset(band.Start), axis.GetLength());
				int end = NumericUtil.ClampInt(0, axis.ValueToIntOffset(band.End), axis.GetLength());
				RadialAxis.FillRadialArea(area, centerX, centerY, start, end, angles, band.Color);
			}
		}

		/// <summary>
		/// Returns null when the URL is "{disable}". Otherwise it emits one area tag per tick label
		/// that has an owner, so only labels painted by the last layout pass appear.
		/// </summary>
		internal string FormatTickLabels(Axis axis, string url, string queryFormat, string toolTip, int offsetX, int offsetY)
		{
			if (((url != null)) && (url.Equals("{disable}")))
			{
				return null;
			}
			queryFormat = AngleMath.ReplaceDefaultPlaceholder(queryFormat, DefaultQueryFormat);
			url = AngleMath.AppendQueryParam(url, queryFormat);
			if (axis.getLabelTable() != null)
			{
				return this.FormatTableLabels(axis, url, toolTip, offsetX, offsetY);
			}
			StringBuilder stringBuilder = new StringBuilder();
			double[] ticks = axis.getTicks();
			for (int i = 0; i < ticks.Length; ++i)
			{
				TextBoxImpl2 textBoxImpl = axis.GetTickLabel(ticks[i]).GetOwner();
				if (textBoxImpl != null)
				{
					AngleMath.AppendAreaTag(stringBuilder, AngleMath.BuildAreaCoords(textBoxImpl.getRect(), offsetX, offsetY), axis.ExpandTickTemplate(url, ticks[i], 2), axis.ExpandTickTemplate(toolTip, ticks[i], 1));
				}
			}
			return stringBuilder.ToString();
		}

		/// <summary>
		/// On a horizontal axis, takes the first row whose style is a value key and emits a tag for
		/// each value-key column's cell in that row. Vertical axes do the same with columns and
		/// rows swapped.
		/// </summary>
		private string FormatTableLabels(Axis axis, string url, string toolTip, int offsetX, int offsetY)
		{
			StringBuilder stringBuilder = new StringBuilder();
			CDMLTable labelTable = axis.getLabelTable();
			int rowCount = labelTable.getRowCount();
			int colCount = labelTable.getColCount();
			if (!this.IsVerticalAxis())
			{
				int row;
				for (row = 0; row < rowCount; ++row)
				{
					if (this.IsValueKey(((TextBoxImpl2)labelTable.getRowStyle(row)).getText()))
						break;
				}
				if (row < rowCount)
				{
					for (int i = 0; i < colCount; i++)
					{
						String s = ((TextBoxImpl2)labelTable.getColStyle(i)).getText();
						if (this.IsValueKey(s))
						{
							double value = NumericUtil.ParseDouble(s.Substring(2));
							TextBoxImpl2 textBoxImpl = (TextBoxImpl2)labelTable.getCell(i, row);
							AngleMath.AppendAreaTag(stringBuilder, AngleMath.BuildAreaCoords(textBoxImpl.getRect(), offsetX, offsetY), axis.ExpandTickTemplate(url, value, 2), axis.ExpandTickTemplate(toolTip, value, 1));
						}
					}
				}
			}
			else
			{
				int col;
				for (col = 0; col < colCount; ++col)
				{
					if (this.IsValueKey(((TextBoxImpl2)labelTable.getColStyle(col)).getText()))
						break;
				}
				if (col < colCount)
				{
					for (int i = 0; i < rowCount; i++)
					{
						String s = ((TextBoxImpl2)labelTable.getRowStyle(i)).getText();
						if (this.IsValueKey(s))
						{
							double value = NumericUtil.ParseDouble(s.Substring(2));
							TextBoxImpl2 textBoxImpl = (TextBoxImpl2)labelTable.getCell(col, i);
							AngleMath.AppendAreaTag(stringBuilder, AngleMath.BuildAreaCoords(textBoxImpl.getRect(), offsetX, offsetY), axis.ExpandTickTemplate(url, value, 2), axis.ExpandTickTemplate(toolTip, value, 1));
						}
					}
				}
			}
			return stringBuilder.ToString();
		}

		/// <summary>
		/// Splits the axis into equal pixel segments, at least one, and emits a tag per segment,
		/// valued at the segment's midpoint. GetX/GetY are added to the offsets because segment
		/// coordinates are axis-relative.
		/// </summary>
		internal string FormatSegmentLabels(Axis axis, int segments, int size, string url, string queryFormat, string toolTip, int offsetX, int offsetY)
		{
			segments = Math.Max(1, segments);
			offsetX += this.GetX();
			offsetY += this.GetY();
			if (((url != null)) && (url.Equals("{disable}")))
			{
				return null;
			}
			queryFormat = AngleMath.ReplaceDefaultPlaceholder(queryFormat, DefaultQueryFormat);
			url = AngleMath.AppendQueryParam(url, queryFormat);
			double length = axis.GetLength();
			double tolerance;
			// Only scale type 2 snaps the midpoint value, with a tolerance of a hundredth of a
			// segment's value span. Example: range 0 to 50 with 5 segments gives 0.1.
			if (axis.GetScaleType() != 2)
				tolerance = 0;
			else
				tolerance = Math.Abs(axis.getMaxValue() - axis.getMinValue()) / (segments * 100);
			StringBuilder stringBuilder = new StringBuilder();
			for (int i = 0; i < segments; ++i)
			{
				double start = length * i / segments;
				double end = length * (i + 1.0) / segments;
				double value = NumericUtil.SnapToNearestInteger(axis.OffsetToValue((start + end) / 2), tolerance);
				AngleMath.AppendAreaTag(stringBuilder, AngleMath.BuildAreaCoords(this.GetSegmentCoordinates(start, end, size), offsetX, offsetY), axis.ExpandTickTemplate(url, value, 2), axis.ExpandTickTemplate(toolTip, value, 1));
			}
			return stringBuilder.ToString();
		}

		/// <summary>
		/// Axes that are not angled, and angles that are multiples of 90, use axis-aligned rounded
		/// coordinates: upward for vertical or 0, rightward for horizontal or 90, downward for 180,
		/// and leftward otherwise. Other angles follow the same (sin, -cos) direction as the drawn
		/// angled line.
		/// </summary>
		private int[] GetSegmentCoordinates(double start, double end, int size)
		{
			double normalized = NumericUtil.PositiveModuloDouble(this.angle, 360);
			int startPos;
			int endPos;
			if (!this.IsAngularAxis() || ((normalized % 90) == 0))
			{
				startPos = (int)NumericUtil.RoundHalfUp(start);
				endPos = (int)NumericUtil.RoundHalfUp(end);
				if (this.IsVerticalAxis() || ((this.IsAngularAxis() && normalized == 0)))
				{
					return AngleMath.ComputeThickLineCoords(0, -startPos, 0, -endPos, size);
				}
				if (this.IsHorizontalAxis() || ((this.IsAngularAxis() && normalized == 90)))
				{
					return AngleMath.ComputeThickLineCoords(startPos, 0, endPos, 0, size);
				}
				if (normalized == 180)
				{
					return AngleMath.ComputeThickLineCoords(0, startPos, 0, endPos, size);
				}
				return AngleMath.ComputeThickLineCoords(-startPos, 0, -endPos, 0, size);
			}
			normalized = NumericUtil.DegreesToRadians(normalized);
			double sin = Math.Sin(normalized);
			double cos = Math.Cos(normalized);
			int startX = (int)NumericUtil.RoundHalfUp(start * sin);
			int startY = (int)NumericUtil.RoundHalfUp(-start * cos);
			int endX = (int)NumericUtil.RoundHalfUp(end * sin);
			int endY = (int)NumericUtil.RoundHalfUp(-end * cos);
			return AngleMath.ComputeThickLineCoords(startX, startY, endX, endY, size);
		}

		private class Band
		{
			internal double Start;
			internal double End;
			internal int Color;

			internal Band(double start, double end, int color)
			{
				this.Start = start;
				this.End = end;
				this.Color = color;
			}
		}

		/// <summary>
		/// Inclusive pixel range along one screen axis, used for label overlap tests; the
		/// Get*Extent builders keep End at or above Start.
		/// </summary>
		private class Extent
		{
			internal int Start;
			internal int End;

			internal Extent(int start, int end)
			{
				this.Start = start;
				this.End = end;
			}
		}
	}
}
