/*
 * Two helpers. ArrowIcon keeps a head polygon and an optional stem polygon as flat x,y integer
 * arrays, caches their extents, and draws them rotated about a pivot through DrawArea, or wraps
 * that drawing in a NeedleElement sized from those extents. ExpressionParser evaluates arithmetic
 * in a slice of a string by recursive descent. Move is its tokenizer: it fills the shared str
 * (number text) and CurrentChar (operator), and YExpr, YExprX, Item3 and Item4 consume them in
 * turn, so each level relies on the token its callee left behind.
 */
namespace ChartDirector.Internal
{
	/// <summary>
	/// Draws an arrow made of a stem and a head shape.
	/// </summary>
	internal class ArrowIcon
	{
		/// <summary>
		/// Head polygon as x,y pairs; UseShape falls back to HeadShape when this is null or has
		/// fewer than six entries.
		/// </summary>
		int[] shape;
		/// <summary>
		/// Custom stem polygon; when null, DrawArrow draws StemShape or a plain line instead.
		/// </summary>
		int[] bbox;
		int scaleY;
		int scaleX;
		/// <summary>
		/// Extents of the head polygon, recomputed by UpdateBBox whenever the shape or size
		/// changes.
		/// </summary>
		int maxX;
		int minX;
		int maxY;
		int minY;
		/// <summary>
		/// Extents of the stem polygon; with no stem they default to x 0..0 and y 0..100, matching
		/// StemShape's length range.
		/// </summary>
		int altMaxX;
		int altMinX;
		int altMaxY;
		int altMinY;
		int size = 8;
		int rotation = 8;

		/// <summary>
		/// Fills both sets of extents from the defaults so CreateElement and GetCorners work before
		/// any setter is called.
		/// </summary>
		internal ArrowIcon()
		{
			UpdateBBox();
			UpdateLimits();
		}

		/// <summary>
		/// A rejected array restores the default head at size 8, while a custom head gets size 1.
		/// </summary>
		internal virtual void SetPoints(int[] shape)
		{
			if ((shape == null) || (shape.Length < 5))
			{
				this.shape = null;
				Configure(8, 0);
				return;
			}

			this.shape = NumericUtil.CopyArray(shape);
			Configure(1, 0);
		}

		internal virtual void Configure(int size, int rotation)
		{
			this.size = size;
			// A rotation of zero or less copies size, so Configure(8, 0) gives 8 and 8.
			this.rotation = ((rotation > 0) ? rotation : this.size);
			UpdateBBox();
		}

		internal virtual void SetAltPoints(int[] exposure)
		{
			if ((exposure == null) || (exposure.Length < 5))
			{
				this.bbox = null;
			}
			else
			{
				this.bbox = NumericUtil.CopyArray(exposure);
			}

			UpdateLimits();
		}

		void UpdateLimits()
		{
			if (this.bbox == null)
			{
				this.altMaxX = 0;
				this.altMinX = 0;
				this.altMinY = 0;
				this.altMaxY = 100;
				return;
			}

			this.altMaxX = this.bbox[0];
			this.altMinX = this.altMaxX;
			this.altMaxY = this.bbox[1];
			this.altMinY = this.altMaxY;

			// Walks the remaining pairs; a trailing odd entry is ignored. StemShape would give x
			// -5..5 and y 0..100.
			for (int i = 2; i < (bbox.Length - 1); i += 2)
			{
				this.altMinX = System.Math.Min(this.altMinX, bbox[i]);
				this.altMaxX = System.Math.Max(this.altMaxX, bbox[i]);
				this.altMinY = System.Math.Min(this.altMinY, bbox[i + 1]);
				this.altMaxY = System.Math.Max(this.altMaxY, bbox[i + 1]);
			}
		}

		void UpdateBBox()
		{
			int[] shape = this.UseShape();
			this.maxX = shape[0];
			this.minX = this.maxX;
			this.maxY = shape[1];
			this.minY = this.maxY;
			// For HeadShape this gives x -5..5 and y -5..5.
			for (int i = 2; i < (shape.Length - 1); i += 2)
			{
				this.minX = System.Math.Min(this.minX, shape[i]);
				this.maxX = System.Math.Max(this.maxX, shape[i]);
				this.minY = System.Math.Min(this.minY, shape[i + 1]);
				this.maxY = System.Math.Max(this.maxY, shape[i + 1]);
			}
		}

		internal virtual void SetScale(int x_scale, int y_scale)
		{
			this.scaleX = x_scale;
			this.scaleY = y_scale;
		}

		/// <summary>
		/// Create an element that draws the arrow, for use in creating an image map
		/// </summary>
		internal virtual IIconSource CreateElement(int kind, int style, int thickness, int lineColor, int fillColor)
		{
			// With the defaults (size 8, rotation 8, no scales): d=8, a=8, scale=10*8/4=20,
			// b=20-4=16, c=-4, e=4, l=min(0, -4+16)=0, so the element is 21 wide and 9 high with
			// the pivot 4 pixels down.
			int d = (scaleX > 0) ? scaleX : size;
			int a = d * this.rotation / size;
			int scale = (scaleY > 0) ? scaleY : ((maxY - minY) * a / 4);
			int b = System.Math.Max(0, scale - maxY * a / 10);
			int c = System.Math.Min(minX * d, this.altMinX) / 10;
			int e = System.Math.Max(maxX * d, this.altMaxX) / 10;
			int l = System.Math.Min(altMinY * b / 100, minY * a / 10 + b);

			return new NeedleElement(this, -l, -c, e - c, scale, d, a, kind, style, thickness, lineColor, fillColor);
		}

		void DrawArrow(DrawArea d, int x, int y, double angle, double scale, int size, int rotation
			, int visibleArea, int headLineColor, int headFillColor, int lineColor, int fillColor)
		{
			// Stem length is the requested length minus the part covered by the head, clamped at
			// 0; pi3,r0 is the stem's far end where the head is centred. Angle 0 points up, since
			// y decreases by cos.
			double area = System.Math.Max(0, scale - maxY * rotation / 10.0);
			double r = NumericUtil.DegreesToRadians(angle);
			double pi3 = (int)NumericUtil.RoundHalfUp(x + area * System.Math.Sin(r));
			double r0 = (int)NumericUtil.RoundHalfUp(y - area * System.Math.Cos(r));

			// The stem
			if (area > 0)
			{
				if (this.bbox == null)
				{
					// A visibleArea of 1 draws a single line; other values widen StemShape by
					// visibleArea/10 across, while the y factor maps the stem's 0..100 range onto
					// its length.
					if (visibleArea == 1)
					{
						d.line((double)x, (double)y, pi3, r0, lineColor);
					}
					else
					{
						d.DrawRotatedPolygon(StemShape, (double)x, (double)y, angle, visibleArea * .1, .01 * area, fillColor, lineColor);
					}
				}
				else
				{
					d.DrawRotatedPolygon(bbox, (double)x, (double)y, angle, .1, .01 * area, fillColor, lineColor);
				}
			}

			// The head
			if ((size > 0) && (rotation > 0))
			{
				d.DrawRotatedPolygon(UseShape(), pi3, r0, angle
					, .1 * size, .1 * rotation, headFillColor, headLineColor);
			}
		}

		/// <summary>
		/// Uses the instance's own size and rotation; NeedleElement passes its computed values
		/// instead.
		/// </summary>
		internal virtual void Draw(DrawArea d, int x, int y, double angle, double scale
			, int visibleArea, int headLineColor, int headFillColor, int lineColor, int fillColor)
		{
			this.DrawArrow(d, x, y, angle, scale, size, rotation, visibleArea, headLineColor, headFillColor, lineColor, fillColor);
		}

		internal virtual int[] GetCorners(int x, int y, double scale, double angle)
		{
			// dx and dy are the left and right extents across the axis, r5 and r6 the near and far
			// extents along it, covering both stem and head.
			double r4 = scale - maxY * rotation / 10.0;
			double dx = System.Math.Min(minX * size, altMinX) / 10.0;
			double dy = System.Math.Max(maxX * size, altMaxX) / 10.0;
			double r5 = System.Math.Min(altMinY * r4 / 100.0, minY * rotation / 10.0 + r4);
			double r6 = System.Math.Max(altMaxY * r4 / 100.0, maxY * rotation / 10.0 + r4);
			double angleRad = NumericUtil.DegreesToRadians(angle);
			double cos = System.Math.Cos(angleRad);
			double sin = System.Math.Sin(angleRad);

			int[] ret = new int[8];
			// Each corner is the pivot plus the across offset along (cos, sin) and the along
			// offset along (sin, -cos), listed as (dx,r5), (dx,r6), (dy,r6), (dy,r5).
			ret[0] = (int)NumericUtil.RoundHalfUp(x + cos * dx + sin * r5);
			ret[1] = (int)NumericUtil.RoundHalfUp(y + sin * dx - cos * r5);
			ret[2] = (int)NumericUtil.RoundHalfUp(x + cos * dx + sin * r6);
			ret[3] = (int)NumericUtil.RoundHalfUp(y + sin * dx - cos * r6);
			ret[4] = (int)NumericUtil.RoundHalfUp(x + cos * dy + sin * r6);
			ret[5] = (int)NumericUtil.RoundHalfUp(y + sin * dy - cos * r6);
			ret[6] = (int)NumericUtil.RoundHalfUp(x + cos * dy + sin * r5);
			ret[7] = (int)NumericUtil.RoundHalfUp(y + sin * dy - cos * r5);

			return ret;
		}

		int[] UseShape()
		{
			return (shape != null) && (shape.Length >= 6) ? shape : HeadShape;
		}

		/// <summary>
		/// Element for drawing the arrow.
		/// </summary>
		private class NeedleElement : IIconSource
		{
			internal ArrowIcon Owner;
			internal int OffsetX;
			internal int OffsetY;
			internal int Span;
			internal int Length;
			internal int Scale;
			internal int Step;
			internal int Kind;
			internal int Style;
			internal int Thickness;
			internal int LineColor;
			internal int FillColor;

			internal NeedleElement(ArrowIcon cx, int df, int dg, int dh, int di
				, int dj, int dk, int dl, int dm, int dn, int @do, int dp)
			{
				this.Owner = cx;
				this.OffsetX = df;
				this.OffsetY = dg;
				this.Span = dh;
				this.Length = di;
				this.Scale = dj;
				this.Step = dk;
				this.Kind = dl;
				this.Style = dm;
				this.Thickness = dn;
				this.LineColor = @do;
				this.FillColor = dp;
			}

			internal override int GetWidth()
			{
				return Length + 1;
			}

			internal override int GetHeight()
			{
				return Span + 1;
			}

			internal override void Draw(DrawArea rdr, int dq, int dr)
			{
				// Angle 90 lays the arrow along +x from the pivot. Kind, Style and Thickness fill
				// DrawArrow's visibleArea, head line colour and head fill colour parameters.
				Owner.DrawArrow(rdr, dq + OffsetX, dr + OffsetY, 90, (double)Length, Scale, Step, Kind, Style, Thickness, LineColor, FillColor);
			}
		}

		/// <summary>
		/// Default stem shape.
		/// </summary>
		private static readonly int[] StemShape = {-5, 0, -5, 100, 5, 100, 5, 0};
		/// <summary>
		/// Default head shape (diamond).
		/// </summary>
		private static readonly int[] HeadShape = {-5, -5, 0, 0, 5, -5, 0, 5};
	}

	/////////////////////////////////////////////////////////////////////////
	// Evaluates arithmetic expressions
	// The grammar is :
	// 		Expr = Expr + Expr | Expr * Expr | Expr / Expr | Expr ^ Expr 
	//			| -Expr | Expr % Expr | ( Expr ) | Number
	// Grammar:
	//    Expr = itemA $ Expr'
	//    Expr' = + itemA $ Expr' | - itemA $ Expr' | Empty
	//    itemA = itemB ~ itemA'
	//    itemA' = * itemB ~ itemA' | / itemB ~ itemA'
	//           | % itemB ~ itemA' | ^ itemB ~ itemA' | Empty
	//    itemB = - itemC | + itemC | itemC
	//    itemC = ( Expr ) | Number
	/////////////////////////////////////////////////////////////////////////
	internal class ExpressionParser
	{
		/// <summary>
		/// The parsed window is text from pos up to end, exclusive; a pos of -1 counts as end of
		/// input.
		/// </summary>
		string text;
		int pos;
		int end;
		/// <summary>
		/// Trimmed text of the latest number token; empty when the token is a bare operator or
		/// input has ended.
		/// </summary>
		string str;

		/// <summary>
		/// The operator after the number in str, or the operator itself when str is empty; '\0' at
		/// end.
		/// </summary>
		internal char CurrentChar;

		internal ExpressionParser(string s, int i, int l)
		{
			text = s;
			pos = i;
			end = l;
		}

		internal double Evaluate()
		{
			return YExpr();
		}

		double YExpr()
		{
			double result = YExprX();

			// Each YExprX begins by reading a new token, which moves past the operator held here;
			// evaluation is left to right, so "8-3-2" gives 3.
			while ((CurrentChar == '+') || ('-' == CurrentChar))
			{
				if ('+' == CurrentChar)
				{
					result = result + YExprX();
				}
				else
				{
					result = result - YExprX();
				}
			}

			return result;
		}

		double YExprX()
		{
			double result = Item3();

			// All four operators share one precedence and run left to right: "2*3^2" gives 36 and
			// "2^3*2" gives 16.
			while ((CurrentChar != 0) && ("*/^%".IndexOf(CurrentChar) != -1))
			{
				char op = CurrentChar;
				switch (op)
				{
					case '%':
						result = result % Item3();
						break;
					case '*':
						result = result * Item3();
						break;
					case '^':
						result = System.Math.Pow(result, Item3());
						break;
					default:
					{
						double divisor = Item3();
						// Division by zero gives 1 for 0/0, otherwise ±1.79e+308 by the sign of
						// the dividend.
						if (divisor == 0)
						{
							if (result == 0)
							{
								result = 1;
							}
							else if (result > 0)
							{
								result = 1.79e+308;
							}
							else
							{
								result = -1.79e+308;
							}
						}
						else
						{
							result = result / divisor;
						}
					}
					break;
				}
			}

			return result;
		}

		double Item3()
		{
			Move();

			bool neg = false;
			// A sign is unary only when no number text comes before it: for "-3" the first Move
			// yields str "" with '-', the second yields "3".
			if ((str.Length == 0) && (('-' == CurrentChar) || ('+' == CurrentChar)))
			{
				neg = ('-' == CurrentChar);
				Move();
			}

			double result = Item4();

			if (neg)
			{
				return -result;
			}
			else
			{
				return result;
			}
		}

		double Item4()
		{
			if (str.Length == 0)
			{
				// Empty str without '(' yields 0, as for empty input.
				if ('(' != CurrentChar)
				{
					return 0;
				}

				double result = YExpr();

				// YExpr stops with ')' in CurrentChar; this Move reads the token after it, so in
				// "(2+3)*4" the '*' is ready for YExprX, giving 20.
				Move();
				return result;
			}
			else
			{
				return NumericUtil.ParseDouble(str);
			}
		}

		void Move()
		{
			str = "";
			CurrentChar = '\0';

			if (pos != -1)
			{
				pos = NumericUtil.SkipWhitespaceForward(text, pos);
			}

			if ((pos == -1) || (pos >= end))
			{
				return;
			}

			// An operator at pos becomes a token by itself; otherwise the text up to the next
			// operator is the number, and that operator is consumed with it.
			int nextPos = NumericUtil.IndexOfAnyFrom(text, pos, "+-*/%^()");

			if (nextPos == pos)
			{
				// Pick up opcode
				CurrentChar = text[pos++];
				return ;
			}
			else if ((nextPos > 0) && (nextPos + 1 < end) && ((text[nextPos] == '+') || (text[nextPos] == '-')) && (text[pos] >= '0'
				) && (text[pos] <= '9') && ((text[nextPos - 1] == 'E') || (text[nextPos - 1] == 'e')))
			{
				nextPos = NumericUtil.IndexOfAnyFrom(text, nextPos + 1, "+-*/%^()");
			}

			// With no further operator the number runs to end, CurrentChar becomes '\0' and pos
			// stays at end.
			if ((nextPos == -1) || (nextPos >= end))
			{
				nextPos = end;
			}

			// Pick up number
			str = text.Substring(pos, nextPos - pos).Trim();

			CurrentChar = (nextPos >= end) ? '\0' : text[nextPos];
			pos = nextPos + ((nextPos >= end) ? 0 : 1);
		}
	}
}
