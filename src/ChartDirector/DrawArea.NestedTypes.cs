using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;

namespace ChartDirector
{
	/// <summary>
	/// This class represents a image canvas for drawing graphics (lines, text, etc).
	/// </summary>
	public partial class DrawArea
	{
        /// <summary>
        /// Returns a new array of the same length with each colour passed through getARGBColor; the
        /// input is left unchanged.
        /// </summary>
        private int[] ConvertColors(int[] A_0)
        {
            int[] ca = new int[A_0.Length];
            int cb = 0;
            for (; cb < A_0.Length; cb = cb + 1)
            {
                ca[cb] = getARGBColor(A_0[cb]);
            }
            return ca;
        }

        static DrawArea()
        {
            keyTableA = new byte[19];
            licensePath = null;
            licenseValid = false;
            lastCheckTime = System.DateTime.MinValue;
            licenseSettings = new Hashtable();
            keyHashA = new byte[12];
            keyHashB = new byte[16];
            keyHashC = new byte[16];
            keyHashD = new byte[16];
            licenseLog = "";
            cachedAntiAliasMode = -1;
            crcTableA = new int[] { 184, 216, 240, 250 };
            crcTableB = new int[] { 96 };
            PatternRamp = new int[] { 0, 2048, 128, 1024, 256, 768 };
        }

        private class NamedArea
        {
            internal string Text;

            internal DrawArea Owner;

            internal NamedArea(string A_0, DrawArea A_1)
            {
                Text = A_0;
                Owner = A_1;
            }
        }

        /// <summary>
        /// Represents how a polygon should be filled. (Implements the edge table and scorlling
        /// edge buffer data structures.)
        /// </summary>
        private abstract class Edge
        {
            /// <summary>
            /// Represents a node in an edge table.
            /// </summary>
            internal class FontEntry : System.IComparable
            {
                /// <summary>
                /// The initial x-coordinate of the edge.
                /// </summary>
                internal int Start;

                /// <summary>
                /// The final x-coordinate of the edge.
                /// </summary>
                internal int End;

                /// <summary>
                /// Constructs the scorlling edge buffer node.
                /// </summary>
                /// <param name="A_0">The initial x-coordinate of the scorlling edge buffer edge.</param>
                /// <param name="A_1">The final x-coordinate of the scorlling edge buffer edge.</param>
                internal FontEntry(int A_0, int A_1)
                {
                    Start = A_0;
                    End = A_1;
                }

                /// <summary>
                /// True when Start is lower, or when Starts are equal and End is lower. Otherwise CompareTo
                /// reports the two as equal.
                /// </summary>
                private bool IsBefore(DrawArea.Edge.FontEntry A_0)
                {
                    if (Start >= A_0.Start)
                    {
                        return Start == A_0.Start && End < A_0.End;
                    }
                    return true;
                }


                public virtual int CompareTo(object A_0)
                {
                    DrawArea.Edge.FontEntry ca = (DrawArea.Edge.FontEntry)A_0;
                    bool cb = IsBefore(ca);
                    if (cb)
                    {
                        return -1;
                    }
                    if (ca.IsBefore(this))
                    {
                        return 1;
                    }
                    return 0;
                }
            }

            /// <summary>
            /// Returns the minimum scan line of the edge table.
            /// </summary>
            /// <return>The minimum scan line of the edge table.</return>
            internal abstract int MinY();

            /// <summary>
            /// Returns the maximum scan line of the edge table.
            /// </summary>
            /// <return>The maximum scan line of the edge table.</return>
            internal abstract int MaxY();

            /// <summary>
            /// Returns true if the specified scan line is in the range of the scan lines.
            /// </summary>
            /// <param name="A_0">The scan line to check.</param>
            /// <return>True if the scan line is in the range of the scan lines.</return>
            internal abstract bool Covers(int A_0);

            /// <summary>
            /// Returns the edge table for the specified scan line.
            /// </summary>
            /// <param name="A_0">The scan line.</param>
            /// <return>The edge table for the specified scan line.</return>
            internal abstract DrawArea.Edge.FontEntry SpanAt(int A_0);

            /// <summary>
            /// Draw the object.
            /// </summary>
            /// <param name="A_0">The target drawing surface.</param>
            internal abstract void Render(DrawArea A_0);

            protected Edge()
            {
            }
        }

        private class LineScanline : Edge
        {
            private int Color;

            private int LastRow;

            private int FirstRow;

            private int ExcludeX;

            private int ExcludeY;

            private Edge.FontEntry[] Spans;

            /// <summary>
            /// This is a Bresenham walk that stores one span per row from FirstRow to LastRow
            /// inclusive. For example, (0,0)-(4,2) yields row 0 [0,0], row 1 [1,2] and row 2 [3,4].
            /// </summary>
            internal LineScanline(int A_0, int A_1, int A_2, int A_3, int A_4)
            {
                Color = A_4;
                // The end point is taken before any swap below, so Render always leaves out the
                // caller's original end pixel.
                ExcludeX = A_2;
                ExcludeY = A_3;
                LastRow = System.Math.Max(A_1, A_3);
                FirstRow = System.Math.Min(A_1, A_3);
                Spans = new DrawArea.Edge.FontEntry[LastRow - FirstRow + 1];
                int ca = 0;
                for (; ca < Spans.Length; ca = ca + 1)
                {
                    Spans[ca] = new DrawArea.Edge.FontEntry(0, 0);
                }
                int cb = System.Math.Abs(A_2 - A_0);
                int cc = System.Math.Abs(A_3 - A_1);
                int cd, ce, cf, cg, ch;
                Edge.FontEntry ci;
                // This branch handles lines where |dy| <= |dx| and x drives the walk. The swap
                // makes x increase; the row index is taken relative to FirstRow, so either
                // direction of y works.
                if (cc <= cb)
                {
                    if (A_0 > A_2)
                    {
                        cd = A_0;
                        A_0 = A_2;
                        A_2 = cd;
                        cd = A_1;
                        A_1 = A_3;
                        A_3 = cd;
                    }
                    ce = 2 * cc - cb;
                    cf = 2 * cc;
                    cg = 2 * (cc - cb);
                    int cq;
                    if (A_3 <= A_1)
                    {
                        cq = -1;
                    }
                    else
                    {
                        cq = 1;
                    }
                    ch = cq;
                    ci = Spans[A_1 - FirstRow];
                    ci.Start = A_0;
                    ci.End = A_0;
                    while (A_0 < A_2)
                    {
                        A_0 = A_0 + 1;
                        // While the decision term is negative the walk stays on the same row and
                        // widens the current span. Otherwise it steps to the next row and starts a
                        // new one-pixel span.
                        if (ce < 0)
                        {
                            ce = ce + cf;
                            ci.End = A_0;
                        }
                        else
                        {
                            A_1 = A_1 + ch;
                            ce = ce + cg;
                            ci = Spans[A_1 - FirstRow];
                            ci.Start = A_0;
                            ci.End = A_0;
                        }
                    }
                    return;
                }
                int cj;
                // In the y-major case the swap makes A_1 equal FirstRow, so the running index co
                // starting at 0 matches row A_1 - FirstRow. Every row gets exactly one pixel.
                if (A_1 > A_3)
                {
                    cj = A_0;
                    A_0 = A_2;
                    A_2 = cj;
                    cj = A_1;
                    A_1 = A_3;
                    A_3 = cj;
                }
                int ck = 2 * cb - cc;
                int cl = 2 * cb;
                int cm = 2 * (cb - cc);
                int cr;
                if (A_2 <= A_0)
                {
                    cr = -1;
                }
                else
                {
                    cr = 1;
                }
                int cn = cr;
                int co = 0;
                Edge.FontEntry cp = Spans[co];
                cp.Start = A_0;
                cp.End = A_0;
                while (A_1 < A_3)
                {
                    A_1 = A_1 + 1;
                    if (ck < 0)
                    {
                        ck = ck + cl;
                    }
                    else
                    {
                        A_0 = A_0 + cn;
                        ck = ck + cm;
                    }
                    Edge.FontEntry[] cs = Spans;
                    int ct = co + 1;
                    co = ct;
                    cp = cs[ct];
                    cp.Start = A_0;
                    cp.End = A_0;
                }
            }


            internal override int MinY()
            {
                return FirstRow;
            }


            internal override int MaxY()
            {
                return LastRow;
            }


            /// <summary>
            /// The range is half-open, [FirstRow, LastRow). The last row is not reported as
            /// covered, although Spans holds an entry for it and Render draws it.
            /// </summary>
            internal override bool Covers(int A_0)
            {
                if (FirstRow <= A_0)
                {
                    return LastRow > A_0;
                }
                return false;
            }


            internal override DrawArea.Edge.FontEntry SpanAt(int A_0)
            {
                return Spans[A_0 - FirstRow];
            }


            internal override void Render(DrawArea A_0)
            {
                // The colour -16777216 (0xFF000000, alpha byte 255) draws nothing, so no spans are
                // visited.
                if (Color == -16777216)
                {
                    return;
                }
                int ca = 0;
                for (; ca < Spans.Length; ca = ca + 1)
                {
                    Edge.FontEntry cb = Spans[ca];
                    // On the row of the original end point, that single pixel is left out.
                    if (ca + FirstRow != ExcludeY)
                    {
                        int cc = cb.Start;
                        for (; cc <= cb.End; cc = cc + 1)
                        {
                            A_0.pixel(cc, ca + FirstRow, Color);
                        }
                    }
                    else
                    {
                        int cd = cb.Start;
                        for (; cd <= cb.End; cd = cd + 1)
                        {
                            if (cd != ExcludeX)
                            {
                                A_0.pixel(cd, ca + FirstRow, Color);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Represents how a sector of an ellipse should be filled. (Implements the edge table and
        /// scorlling edge buffer data structures.)
        /// </summary>
        private class ArcEdge : Edge
        {
            private int Color;

            private int CenterX;

            private int CenterY;

            private int DeltaX;

            private int StartY;

            private int DeltaY;

            private int EndY;

            private Edge.FontEntry[] Spans;

            private bool Mirrored;

            private int TopRow;

            private int BottomRow;

            private bool Outline;

            internal ArcEdge()
            {
            }

            /// <summary>
            /// Constructs the edge table for filling an ellipse sector. The sector is created from
            /// the four-quadrant ellipse based on the range specified.
            /// </summary>
            /// <param name="A_0">The x-coordinate of the center of rotation.</param>
            /// <param name="A_1">The y-coordinate of the center of rotation.</param>
            /// <param name="A_2">The ellipse edge table, indexed by the row offset from the center.</param>
            /// <param name="A_3">The x-offset of the starting point.</param>
            /// <param name="A_4">The y-offset of the starting point.</param>
            /// <param name="A_5">The x-offset of the ending point.</param>
            /// <param name="A_6">The y-offset of the ending point.</param>
            /// <param name="A_7">The color for filling the ellipse.</param>
            /// <param name="A_8">True to draw the sector as an outline.</param>
            internal ArcEdge(int A_0, int A_1, Edge.FontEntry[] A_2, int A_3, int A_4, int A_5, int A_6, int A_7, bool A_8)
            {
                Configure(A_0, A_1, A_2, A_3, A_4, A_5, A_6, A_7, A_8);
            }

            /// <summary>
            /// Constructs the edge table for filling an ellipse sector. The sector is created from
            /// the four-quadrant ellipse based on the range specified.
            /// </summary>
            /// <param name="A_0">The x-coordinate of the center of rotation.</param>
            /// <param name="A_1">The y-coordinate of the center of rotation.</param>
            /// <param name="A_2">The ellipse edge table, indexed by the row offset from the center.</param>
            /// <param name="A_3">The x-offset of the starting point.</param>
            /// <param name="A_4">The y-offset of the starting point.</param>
            /// <param name="A_5">The x-offset of the ending point.</param>
            /// <param name="A_6">The y-offset of the ending point.</param>
            /// <param name="A_7">The color for filling the ellipse.</param>
            /// <param name="A_8">True to draw the sector as an outline.</param>
            /// <returns>Returns the newly constructed object.</returns>
            internal DrawArea.Edge Configure(int A_0, int A_1, Edge.FontEntry[] A_2, int A_3, int A_4, int A_5, int A_6, int A_7, bool A_8)
            {
                Color = A_7;
                CenterX = A_0;
                CenterY = A_1;
                DeltaX = System.Math.Abs(A_3);
                StartY = A_4;
                DeltaY = System.Math.Abs(A_5);
                EndY = A_6;
                Spans = A_2;
                Outline = A_8;
                ArcEdge ca = this;
                bool cb;
                // The sector lies on the left of the center when either x-offset is negative. When
                // both x-offsets are zero, it lies on the left when the end is above the start.
                if (A_3 >= 0 && A_5 >= 0)
                {
                    if (A_3 == 0 && A_5 == 0)
                    {
                        cb = A_6 > A_4;
                    }
                    else
                    {
                        cb = false;
                    }
                }
                else
                {
                    cb = true;
                }
                ca.Mirrored = cb;
                // Offsets count upward while rows count downward, so the larger y-offset gives the
                // top row. With CenterY 100 and offsets 10 and -5, TopRow is 90 and BottomRow is
                // 105.
                BottomRow = A_1 - System.Math.Min(A_4, A_6);
                TopRow = A_1 - System.Math.Max(A_4, A_6);
                return this;
            }


            internal override int MinY()
            {
                return TopRow;
            }


            internal override int MaxY()
            {
                return BottomRow;
            }


            /// <summary>
            /// The range is half-open: BottomRow itself is not covered.
            /// </summary>
            internal override bool Covers(int A_0)
            {
                if (TopRow <= A_0)
                {
                    return BottomRow > A_0;
                }
                return false;
            }


            internal override DrawArea.Edge.FontEntry SpanAt(int A_0)
            {
                // The quadrant table is indexed by the absolute row offset, so the rows above and
                // below the center share entries.
                Edge.FontEntry ca = Spans[System.Math.Abs(CenterY - A_0)];
                if (Mirrored)
                {
                    // Mirroring swaps Start and End so Start stays the smaller x. With CenterX 50,
                    // span [3,7] becomes [43,47].
                    return new DrawArea.Edge.FontEntry(CenterX - ca.End, CenterX - ca.Start);
                }
                return new DrawArea.Edge.FontEntry(CenterX + ca.Start, CenterX + ca.End);
            }


            internal override void Render(DrawArea A_0)
            {
                if (Outline)
                {
                    RenderOutline(A_0);
                    return;
                }
                RenderFill(A_0);
            }

            private void RenderFill(DrawArea A_0)
            {
                if (Color == -16777216)
                {
                    return;
                }
                // Fill and outline treat the end columns oppositely. Fill keeps the start column
                // DeltaX and drops the end column DeltaY; the outline drops DeltaX and keeps
                // DeltaY.
                if (StartY == EndY)
                {
                    if (DeltaX == DeltaY)
                    {
                        return;
                    }
                    if (DeltaX < DeltaY)
                    {
                        DrawRun(A_0, DeltaX, DeltaY - 1, StartY, Color);
                        return;
                    }
                    DrawRun(A_0, DeltaX, DeltaY + 1, StartY, Color);
                    return;
                }
                Edge.FontEntry ca = Spans[System.Math.Abs(StartY)];
                // On the start row, the partial span runs from DeltaX to whichever table edge lies
                // on the sector's side. Which edge that is depends on Mirrored and on which side
                // of the center the row lies.
                if (Mirrored && StartY > 0 || !Mirrored && StartY < 0)
                {
                    DrawRun(A_0, ca.Start, DeltaX, StartY, Color);
                }
                else
                {
                    DrawRun(A_0, DeltaX, ca.End, StartY, Color);
                }
                // Only rows strictly between the two end rows are drawn whole. With adjacent end
                // rows this loop does nothing.
                int cb = System.Math.Min(StartY, EndY) + 1;
                int cc = System.Math.Max(StartY, EndY) - 1;
                int cd = cb;
                for (; cd <= cc; cd = cd + 1)
                {
                    DrawRun(A_0, Spans[System.Math.Abs(cd)].Start, Spans[System.Math.Abs(cd)].End, cd, Color);
                }
                Edge.FontEntry ce = Spans[System.Math.Abs(EndY)];
                if (Mirrored && EndY > 0 || !Mirrored && EndY < 0)
                {
                    // When the end column is the table edge itself, nothing remains to fill on
                    // that row.
                    if (DeltaY == ce.End)
                    {
                        return;
                    }
                    DrawRun(A_0, DeltaY + 1, ce.End, EndY, Color);
                    return;
                }
                if (DeltaY != ce.Start)
                {
                    DrawRun(A_0, ce.Start, DeltaY - 1, EndY, Color);
                }
            }

            private void RenderOutline(DrawArea A_0)
            {
                if (Color == -16777216)
                {
                    return;
                }
                if (StartY == EndY)
                {
                    if (DeltaX == DeltaY)
                    {
                        return;
                    }
                    if (DeltaX < DeltaY)
                    {
                        DrawRun(A_0, DeltaX + 1, DeltaY, StartY, Color);
                        return;
                    }
                    DrawRun(A_0, DeltaX - 1, DeltaY, StartY, Color);
                    return;
                }
                Edge.FontEntry ca = Spans[System.Math.Abs(StartY)];
                if (Mirrored && StartY > 0 || !Mirrored && StartY < 0)
                {
                    if (DeltaX != ca.Start)
                    {
                        DrawRun(A_0, ca.Start, DeltaX - 1, StartY, Color);
                    }
                }
                else if (DeltaX != ca.End)
                {
                    DrawRun(A_0, DeltaX + 1, ca.End, StartY, Color);
                }
                int cb = System.Math.Min(StartY, EndY) + 1;
                int cc = System.Math.Max(StartY, EndY) - 1;
                int cd = cb;
                for (; cd <= cc; cd = cd + 1)
                {
                    DrawRun(A_0, Spans[System.Math.Abs(cd)].Start, Spans[System.Math.Abs(cd)].End, cd, Color);
                }
                Edge.FontEntry ce = Spans[System.Math.Abs(EndY)];
                if (Mirrored && EndY > 0 || !Mirrored && EndY < 0)
                {
                    DrawRun(A_0, DeltaY, ce.End, EndY, Color);
                    return;
                }
                DrawRun(A_0, ce.Start, DeltaY, EndY, Color);
            }

            /// <summary>
            /// The swap makes A_1 &lt;= A_2, and the run is inclusive. A_3 is the row offset above
            /// the center, so it is plotted at row CenterY - A_3.
            /// </summary>
            internal void DrawRun(DrawArea A_0, int A_1, int A_2, int A_3, int A_4)
            {
                int ca;
                if (A_1 > A_2)
                {
                    ca = A_1;
                    A_1 = A_2;
                    A_2 = ca;
                }
                int cb = A_1;
                for (; cb <= A_2; cb = cb + 1)
                {
                    if (Mirrored)
                    {
                        A_0.pixel(CenterX - cb, CenterY - A_3, A_4);
                    }
                    else
                    {
                        A_0.pixel(CenterX + cb, CenterY - A_3, A_4);
                    }
                }
            }
        }

        private class ArcPoint
        {
            internal int Low;

            internal int High;
        }

        /// <summary>
        /// Represents how a polygon should be filled. (Implements the edge table and scorlling
        /// edge buffer data structures.)
        /// </summary>
        private abstract class Geometry
        {
            /// <summary>
            /// Represents a node in an edge table.
            /// </summary>
            internal class EdgeSample : System.IComparable
            {
                /// <summary>
                /// The x-coordinate of the polygon edge on the scan line.
                /// </summary>
                internal double Position;

                internal double Weight;

                internal double Left;

                internal double Right;

                /// <summary>
                /// Constructs an edge table node.
                /// </summary>
                /// <param name="A_0">The x-coordinate of the polygon edge on the scan line.</param>
                /// <param name="A_1">The weight of the edge.</param>
                /// <param name="A_2">The minimum x-coordinate of the edge.</param>
                /// <param name="A_3">The maximum x-coordinate of the edge.</param>
                internal EdgeSample(double A_0, double A_1, double A_2, double A_3)
                {
                    Position = A_0;
                    Weight = A_1;
                    Left = A_2;
                    Right = A_3;
                }

                /// <summary>
                /// Compares this object with the specified object for order. Returns true if this
                /// object is less than the specified object.
                /// </summary>
                /// <param name="A_0">The object to be compared.</param>
                /// <return>True if this object is less than the specified object.</return>
                internal virtual bool IsBefore(DrawArea.Geometry.EdgeSample A_0)
                {
                    return Position < A_0.Position;
                }


                /// <summary>
                /// Compares this object with the specified object for order. Returns a negative
                /// integer, zero, or a positive integer as this object is less than, equal to, or
                /// greater than the specified object.
                /// </summary>
                /// <param name="A_0">The object to be compared.</param>
                /// <return>Returns a negative integer, zero, or a positive integer as this object is
                /// less than, equal to, or greater than the specified object</return>
                public virtual int CompareTo(object A_0)
                {
                    DrawArea.Geometry.EdgeSample ca = (DrawArea.Geometry.EdgeSample)A_0;
                    bool cb = IsBefore(ca);
                    if (cb)
                    {
                        return -1;
                    }
                    if (ca.IsBefore(this))
                    {
                        return 1;
                    }
                    return 0;
                }
            }

            /// <summary>
            /// Returns the minimum scan line of the edge table.
            /// </summary>
            /// <return>The minimum scan line of the edge table.</return>
            internal abstract double MinY();

            /// <summary>
            /// Returns the maximum scan line of the edge table.
            /// </summary>
            /// <return>The maximum scan line of the edge table.</return>
            internal abstract double MaxY();

            /// <summary>
            /// Returns true if the specified scan line is in the range of the scan lines.
            /// </summary>
            /// <param name="A_0">The scan line to check.</param>
            /// <return>True if the scan line is in the range of the scan lines.</return>
            internal abstract bool Covers(int A_0);

            /// <summary>
            /// Returns the edge table for the specified scan line.
            /// </summary>
            /// <param name="A_0">The scan line.</param>
            /// <return>The edge table for the specified scan line.</return>
            internal abstract DrawArea.Geometry.EdgeSample SpanAt(int A_0);

            /// <summary>
            /// Draws the outline of the edge.
            /// </summary>
            /// <param name="A_0">The DrawArea to draw the polygon on.</param>
            internal abstract void Render(DrawArea A_0);

            protected Geometry()
            {
            }


        }

        private class SlantedLine : Geometry
        {
            private int Color;

            private double StartX;

            private double StartY;

            private double EndX;

            private double EndY;

            private double LeftBound;

            private double RightBound;

            private double TopBound;

            private double BottomBound;

            private double Cosine;

            private double Slope;

            private double Intercept;

            internal SlantedLine(double A_0, double A_1, double A_2, double A_3, int A_4, bool A_5)
            {
                Color = A_4;
                StartX = A_0;
                EndX = A_2;
                StartY = A_1;
                EndY = A_3;
                // Unless A_5 is set, coordinates within 0.001 of an integer snap to it, and
                // near-equal end coordinates collapse so the line becomes exactly horizontal or
                // vertical. Render still uses the unsnapped points.
                if (!A_5)
                {
                    A_0 = ChartDirector.Internal.NumericUtil.SnapToNearestInteger(A_0, 0.001);
                    A_1 = ChartDirector.Internal.NumericUtil.SnapToNearestInteger(A_1, 0.001);
                    A_2 = ChartDirector.Internal.NumericUtil.SnapToNearestInteger(A_2, 0.001);
                    A_3 = ChartDirector.Internal.NumericUtil.SnapToNearestInteger(A_3, 0.001);
                    if (System.Math.Abs(A_3 - A_1) <= 0.001)
                    {
                        A_3 = A_1;
                    }
                    if (System.Math.Abs(A_2 - A_0) <= 0.001)
                    {
                        A_2 = A_0;
                    }
                }
                LeftBound = System.Math.Min(A_0, A_2);
                RightBound = System.Math.Max(A_0, A_2);
                TopBound = System.Math.Min(A_1, A_3);
                BottomBound = System.Math.Max(A_1, A_3);
                // For a horizontal line, Cosine 0 acts as the marker, and SpanAt returns the
                // line's y in Position.
                if (A_1 == A_3)
                {
                    Intercept = A_1;
                    Cosine = 0d;
                    return;
                }
                // Slope is x per unit of y, giving x = Slope * y + Intercept. For (0,0)-(3,6),
                // Slope is 0.5, x at y = 4 is 2, and Cosine = 1 / sqrt(1.25), about 0.894.
                Slope = (A_0 - A_2) / (A_1 - A_3);
                Intercept = A_0 - Slope * A_1;
                Cosine = 1d / System.Math.Sqrt(1d + Slope * Slope);
            }


            internal override double MinY()
            {
                return TopBound;
            }


            internal override double MaxY()
            {
                return BottomBound;
            }


            internal override bool Covers(int A_0)
            {
                if (TopBound <= A_0)
                {
                    return BottomBound > A_0;
                }
                return false;
            }


            internal override DrawArea.Geometry.EdgeSample SpanAt(int A_0)
            {
                // Cosine is never negative, so this branch means only the horizontal case.
                if (Cosine <= 0d)
                {
                    return new DrawArea.Geometry.EdgeSample(Intercept, Cosine, LeftBound, RightBound);
                }
                return new DrawArea.Geometry.EdgeSample(ChartDirector.Internal.NumericUtil.SnapToNearestInteger(Slope * A_0 + Intercept, 0.001), Cosine, LeftBound, RightBound);
            }


            internal override void Render(DrawArea A_0)
            {
                A_0.DrawThinLine(StartX, StartY, EndX, EndY, Color);
            }
        }

        private class EllipseScanline : Geometry
        {
            private int Color;

            private int CenterX;

            private int CenterY;

            private int Radius;

            private int LineWidth;

            private bool Flipped;

            private double LowerY;

            private double UpperY;

            private double LeftX;

            private double RightX;

            private bool Reversed;

            private int RadiusSq;

            private double Ratio;

            private double RatioSq;

            private void DrawSplit(DrawArea A_0, double A_1, double A_2, double A_3, double A_4, int A_5, double A_6)
            {
                // The bend point sits at the mid x, with its y weighted by A_6 toward the first
                // point. From (0,10) to (4,9) with 0.667, it lies at (2, 9.667).
                double ca = (A_1 + A_3) * 0.5;
                double cb = A_2 * A_6 + A_4 * (1d - A_6);
                A_0.DrawThinLine(A_1, A_2, ca, cb, A_5);
                A_0.DrawThinLine(ca, cb, A_3, A_4, A_5);
            }

            internal EllipseScanline()
            {
            }

            internal EllipseScanline(int A_0, int A_1, int A_2, int A_3, double A_4, double A_5, double A_6, double A_7, int A_8, bool A_9)
            {
                Configure(A_0, A_1, A_2, A_3, A_4, A_5, A_6, A_7, A_8, A_9);
            }

            internal DrawArea.Geometry Configure(int A_0, int A_1, int A_2, int A_3, double A_4, double A_5, double A_6, double A_7, int A_8, bool A_9)
            {
                Color = A_8;
                CenterX = A_0;
                CenterY = A_1;
                Radius = A_2;
                LineWidth = A_3;
                RadiusSq = A_2 * A_2;
                // Ratio is rx² / ry² with A_2 as rx and A_3 as ry, so a row offset dy gives x =
                // sqrt(rx² - dy² * Ratio). A zero A_3 gives 1e+100 instead of a division by zero.
                if (A_3 != 0)
                {
                    this.Ratio = (double)RadiusSq / (double)(A_3 * A_3);
                }
                else
                {
                    this.Ratio = 1e+100;
                }
                this.RatioSq = this.Ratio * this.Ratio;
                DrawArea.EllipseScanline cb = this;
                bool cc;
                // The side rule is the same as in ArcEdge.Configure. It is true when an x-offset
                // is negative, or when both are zero and the end lies above the start.
                if (!(A_4 < 0d) && !(A_6 < 0d))
                {
                    if (A_4 == 0d && A_6 == 0d)
                    {
                        cc = A_7 > A_5;
                    }
                    else
                    {
                        cc = false;
                    }
                }
                else
                {
                    cc = true;
                }
                cb.Flipped = cc;
                UpperY = A_1 - A_5;
                RightX = A_0 + A_4;
                LowerY = A_1 - A_7;
                LeftX = A_0 + A_6;
                // After the swap LowerY <= UpperY always holds, with each x still paired with its
                // own y. Reversed records whether the walk runs from UpperY down to LowerY, and
                // A_9 inverts it.
                Reversed = UpperY >= LowerY;
                if (!Reversed)
                {
                    double ca = LowerY;
                    LowerY = UpperY;
                    UpperY = ca;
                    ca = RightX;
                    RightX = LeftX;
                    LeftX = ca;
                }
                if (A_9)
                {
                    Reversed = !Reversed;
                }
                return this;
            }

            internal override double MinY()
            {
                return LowerY;
            }

            internal override double MaxY()
            {
                return UpperY;
            }

            internal override bool Covers(int A_0)
            {
                if (LowerY <= A_0)
                {
                    return UpperY > A_0;
                }
                return false;
            }

            internal override DrawArea.Geometry.EdgeSample SpanAt(int A_0)
            {
                // At or above the first row, the exact end x is returned with weight 1 and the
                // full diameter as bounds.
                if (A_0 <= MinY())
                {
                    return new DrawArea.Geometry.EdgeSample(LeftX, 1d, CenterX - Radius, CenterX + Radius);
                }
                int ca = (A_0 - CenterY) * (A_0 - CenterY);
                double cb = RadiusSq - ca * this.Ratio;
                double cc = System.Math.Sqrt(cb);
                // The weight is the same quantity as SlantedLine's Cosine, using the slope dx/dy =
                // -dy * Ratio / x. With rx 10, ry 5 and dy 3: x = 8 and the weight is sqrt(64 /
                // 208), about 0.555.
                double cd = System.Math.Sqrt(cb / (cb + ca * this.RatioSq));
                if (Flipped)
                {
                    return new DrawArea.Geometry.EdgeSample(CenterX - cc, cd, CenterX - Radius, CenterX);
                }
                return new DrawArea.Geometry.EdgeSample(CenterX + cc, cd, CenterX, CenterX + Radius);
            }

            internal override void Render(DrawArea A_0)
            {
                if (Color == -16777216)
                {
                    return;
                }
                double ca, cb;
                int cc;
                double cd;
                if (Reversed)
                {
                    ca = UpperY;
                    cb = RightX;
                    // The walk covers the whole rows strictly between the end rows. With LowerY
                    // 2.5 and UpperY 5 these are rows 4 and 3 downward, and rows 3 and 4 in the
                    // other direction.
                    cc = (int)System.Math.Ceiling(UpperY - 1d);
                    for (; cc > LowerY; cc = cc - 1)
                    {
                        cd = System.Math.Sqrt(RadiusSq - (cc - CenterY) * (cc - CenterY) * this.Ratio);
                        if (Flipped)
                        {
                            cd = CenterX - cd;
                        }
                        else
                        {
                            cd = CenterX + cd;
                        }
                        // A segment that leaves the ellipse's top or bottom extreme row is split,
                        // because the curve is nearly horizontal there.
                        if (ca == CenterY + LineWidth)
                        {
                            DrawSplit(A_0, cb, ca, cd, (double)cc, Color, 0.667);
                        }
                        else
                        {
                            A_0.DrawThinLine(cb, ca, cd, (double)cc, Color);
                        }
                        ca = cc;
                        cb = cd;
                    }
                    if (LowerY == CenterY - LineWidth)
                    {
                        DrawSplit(A_0, cb, ca, LeftX, LowerY, Color, 0.333);
                        return;
                    }
                    A_0.DrawThinLine(cb, ca, LeftX, LowerY, Color);
                    return;
                }
                double ce = LowerY;
                double cf = LeftX;
                int cg = (int)System.Math.Floor(LowerY + 1d);
                for (; cg < UpperY; cg = cg + 1)
                {
                    double ch = System.Math.Sqrt(RadiusSq - (cg - CenterY) * (cg - CenterY) * this.Ratio);
                    if (Flipped)
                    {
                        ch = CenterX - ch;
                    }
                    else
                    {
                        ch = CenterX + ch;
                    }
                    if (ce == CenterY - LineWidth)
                    {
                        DrawSplit(A_0, cf, ce, ch, (double)cg, Color, 0.667);
                    }
                    else
                    {
                        A_0.DrawThinLine(cf, ce, ch, (double)cg, Color);
                    }
                    ce = cg;
                    cf = ch;
                }
                if (UpperY == CenterY + LineWidth)
                {
                    DrawSplit(A_0, cf, ce, RightX, UpperY, Color, 0.333);
                    return;
                }
                A_0.DrawThinLine(cf, ce, RightX, UpperY, Color);
            }
        }

        private abstract class PolygonFiller
        {
            internal abstract void AddLine(double A_0, double A_1, double A_2, double A_3, int A_4, bool A_5);

            internal abstract void AddEllipse(int A_0, int A_1, int A_2, int A_3, double A_4, double A_5, double A_6, double A_7, int A_8);

            internal abstract void AddCurve(int A_0, int A_1, int A_2, int A_3, double A_4, double A_5, double A_6, double A_7, double A_8, double A_9, int A_10, bool A_11);

            internal abstract void AddRun(int A_0, bool A_1, bool A_2);


            internal static DrawArea.PolygonFiller CreateMasked(DrawArea A_0, int A_1)
            {
                // The masked form makes the builder silent, so no outline goes to the vector
                // recorder.
                return Create(A_0, A_1, A_0.antiAlias2, true);
            }


            internal static DrawArea.PolygonFiller Create(DrawArea A_0, int A_1)
            {
                return Create(A_0, A_1, A_0.antiAlias2, false);
            }

            /// <summary>
            /// Anti-aliasing picks the double-precision builder; otherwise coordinates are rounded
            /// half-up to integer scanline edges.
            /// </summary>
            internal static DrawArea.PolygonFiller Create(DrawArea A_0, int A_1, bool A_2, bool A_3)
            {
                if (A_2)
                {
                    return new DrawArea.RealShapeBuilder(A_0, A_1, A_3);
                }
                return new DrawArea.ScanlineShapeBuilder(A_0, A_1);
            }

            protected PolygonFiller()
            {
            }
        }

        private class RealShapeBuilder : PolygonFiller
        {
            private DrawArea Owner;

            private DrawArea.Geometry[] Shapes;

            private int Count;

            private bool Silent;

            internal RealShapeBuilder(DrawArea A_0, int A_1, bool A_2)
            {
                Owner = A_0;
                // The capacity is fixed: adding more shapes than A_1 throws
                // IndexOutOfRangeException. A curve can add several entries, since
                // AddShapeArcEdges returns the new count.
                Shapes = new DrawArea.Geometry[A_1];
                Count = 0;
                Silent = A_2;
                // The recorder path is opened here, once per builder, before any shape is
                // forwarded to it.
                if (!A_2 && Owner.recorder != null)
                {
                    Owner.recorder.Path.Begin();
                }
            }


            internal override void AddLine(double A_0, double A_1, double A_2, double A_3, int A_4, bool A_5)
            {
                DrawArea.Geometry[] cb = Shapes;
                DrawArea.RealShapeBuilder cc = this;
                int cd = Count;
                int ca = cd;
                cc.Count = cd + 1;
                cb[ca] = new DrawArea.SlantedLine(A_0, A_1, A_2, A_3, A_4, A_5);
                if (!Silent && Owner.recorder != null)
                {
                    Owner.recorder.Path.AddLine(A_0, A_1, A_2, A_3, A_4, A_5);
                }
            }


            internal override void AddEllipse(int A_0, int A_1, int A_2, int A_3, double A_4, double A_5, double A_6, double A_7, int A_8)
            {
                DrawArea.Geometry[] cb = Shapes;
                DrawArea.RealShapeBuilder cc = this;
                int cd = Count;
                int ca = cd;
                cc.Count = cd + 1;
                cb[ca] = new DrawArea.EllipseScanline(A_0, A_1, A_2, A_3, A_4, A_5, A_6, A_7, A_8, false);
                if (!Silent && Owner.recorder != null)
                {
                    Owner.recorder.Path.AddArc((double)A_0, (double)A_1, A_2, A_3, A_4, A_5, A_6, A_7, A_8);
                }
            }


            internal override void AddCurve(int A_0, int A_1, int A_2, int A_3, double A_4, double A_5, double A_6, double A_7, double A_8, double A_9, int A_10, bool A_11)
            {
                Count = Owner.AddShapeArcEdges(Shapes, Count, A_0, A_1, A_2, A_3, A_4, A_5, A_6, A_7, A_8, A_9, A_10, A_11);
                if (!Silent && Owner.recorder != null)
                {
                    Owner.recorder.Path.AddArcSpan((double)A_0, (double)A_1, A_2, A_3, A_4, A_5, A_6, A_7, A_8, A_9, A_10, A_11);
                }
            }


            internal override void AddRun(int A_0, bool A_1, bool A_2)
            {
                // The raster fill runs before the run is forwarded to the recorder.
                Owner.FillShapeEdgeList(Shapes, Count, A_0, A_1, A_2);
                if (!Silent && Owner.recorder != null)
                {
                    Owner.recorder.Path.Fill(Owner.recorder, A_0, A_1, A_2);
                }
            }
        }

        private class ScanlineShapeBuilder : PolygonFiller
        {
            private DrawArea Owner;

            private DrawArea.Edge[] Spans;

            private int Count;

            internal ScanlineShapeBuilder(DrawArea A_0, int A_1)
            {
                Owner = A_0;
                // The capacity is fixed, as in RealShapeBuilder.
                Spans = new DrawArea.Edge[A_1];
                Count = 0;
            }


            internal override void AddLine(double A_0, double A_1, double A_2, double A_3, int A_4, bool A_5)
            {
                DrawArea.Edge[] cb = Spans;
                DrawArea.ScanlineShapeBuilder cc = this;
                int cd = Count;
                int ca = cd;
                cc.Count = cd + 1;
                cb[ca] = new DrawArea.LineScanline((int)ChartDirector.Internal.NumericUtil.RoundHalfUp(A_0), (int)ChartDirector.Internal.NumericUtil.RoundHalfUp(A_1), (int)ChartDirector.Internal.NumericUtil.RoundHalfUp(A_2), (int)ChartDirector.Internal.NumericUtil.RoundHalfUp(A_3), A_4);
            }


            internal override void AddEllipse(int A_0, int A_1, int A_2, int A_3, double A_4, double A_5, double A_6, double A_7, int A_8)
            {
                DrawArea.Edge[] cb = Spans;
                DrawArea.ScanlineShapeBuilder cc = this;
                int cd = Count;
                int ca = cd;
                cc.Count = cd + 1;
                cb[ca] = new DrawArea.ArcEdge(A_0, A_1, Owner.GetOuterEdges(A_2, A_3), (int)ChartDirector.Internal.NumericUtil.RoundHalfUp(A_4), (int)ChartDirector.Internal.NumericUtil.RoundHalfUp(A_5), (int)ChartDirector.Internal.NumericUtil.RoundHalfUp(A_6), (int)ChartDirector.Internal.NumericUtil.RoundHalfUp(A_7), A_8, false);
            }


            internal override void AddCurve(int A_0, int A_1, int A_2, int A_3, double A_4, double A_5, double A_6, double A_7, double A_8, double A_9, int A_10, bool A_11)
            {
                Count = Owner.AddArcEdges(Spans, Count, Owner.GetOuterEdges(A_2, A_3), A_0, A_1, A_2, A_3, A_4, A_5, (int)ChartDirector.Internal.NumericUtil.RoundHalfUp(A_6), (int)ChartDirector.Internal.NumericUtil.RoundHalfUp(A_7), (int)ChartDirector.Internal.NumericUtil.RoundHalfUp(A_8), (int)ChartDirector.Internal.NumericUtil.RoundHalfUp(A_9), A_10, A_11);
            }


            internal override void AddRun(int A_0, bool A_1, bool A_2)
            {
                Owner.FillEdgeList(Spans, Count, A_0, A_1, A_2);
            }
        }

        private class PixelBuffer
        {
            internal int[] Palette;

            internal int PaletteCount;

            internal byte[] Pixels;

            internal int Stride;
        }

        /// <summary>
        /// Represents the default WWW-safe RGB palette. Each RGB component has 6 levels of brightness,
        /// resulting in 216 WWW-safe colors.
        /// </summary>
        private class DefaultPalette : IPaletteSource
        {
            private int[] Levels = new int[256];

            private int[] ColorTable = new int[256];

            internal DefaultPalette()
            {
                int ca = 0;
                for (; ca < 256; ca = ca + 1)
                {
                    // Each byte rounds to the nearest of six levels 0..5: 25 maps to 0, 26 to 1
                    // and 255 to 5.
                    Levels[ca] = (ca + 25) / 51;
                }
                int cb = 0;
                int cc = 0;
                // The 216 entries run with red outermost, matching IndexOf's r * 36 + g * 6 + b.
                // Entries 216 to 255 stay 0.
                for (; cc < 256; cc = cc + 51)
                {
                    int cd = 0;
                    for (; cd < 256; cd = cd + 51)
                    {
                        int ce = 0;
                        for (; ce < 256; ce = ce + 51)
                        {
                            int[] cf = ColorTable;
                            int cg = cb;
                            cb = cg + 1;
                            cf[cg] = cc << BlockSize | cd << 8 | ce;
                        }
                    }
                }
            }

            /// <summary>
            /// The public names are crossed with the interface ones: Count() returns the table and
            /// Colors() the size 216. The explicit interface members map them back.
            /// </summary>
            public virtual int[] Count()
            {
                return ColorTable;
            }

            int[] DrawArea.IPaletteSource.Colors()
            {
                return this.Count();
            }


            public virtual int Colors()
            {
                return 216;
            }

            int DrawArea.IPaletteSource.Count()
            {
                return this.Colors();
            }

            public int IndexOf(int A_0, int A_1, int A_2)
            {
                // For example, (51, 102, 255) gives 1 * 36 + 2 * 6 + 5 = 53.
                return Levels[A_0] * 36 + Levels[A_1] * 6 + Levels[A_2];
            }

            public int IndexOf(int A_0)
            {
                return IndexOf(A_0 >> BlockSize & 255, A_0 >> 8 & 255, A_0 & 255);
            }
        }

        private class ColorMapper
        {
            /// <summary>
            /// The caller's array is written in place and must hold at least 256 entries.
            /// </summary>
            private int[] Palette;

            private int Count;

            private int[] Buckets = new int[4352];

            private int ZeroIndex = -1;

            internal ColorMapper(int[] A_0)
            {
                Palette = A_0;
            }

            internal int GetCount()
            {
                return Count;
            }

            /// <summary>
            /// Only the low 24 RGB bits take part, so colors differing only in alpha share one
            /// palette entry. Once 256 entries are in use, a new color returns 256, which is one
            /// past the last valid index.
            /// </summary>
            internal int Map(int A_0)
            {
                int cf = A_0 & 16777215;
                A_0 = cf;
                int ca;
                // Black is kept apart from the hash table because a bucket value of 0 marks an
                // empty slot. Black stored at index 0 would encode as 0 and be lost.
                if (cf == 0)
                {
                    if (ZeroIndex < 0)
                    {
                        if (Count >= 256)
                        {
                            return Count;
                        }
                        DrawArea.ColorMapper cg = this;
                        DrawArea.ColorMapper ch = this;
                        int ci = Count;
                        ca = ci;
                        ch.Count = ci + 1;
                        cg.ZeroIndex = ca;
                        Palette[ZeroIndex] = 0;
                    }
                    return ZeroIndex;
                }
                // Addition binds tighter than the mask, so the slot is ((rgb >> 12) + rgb) &
                // LineWidthMask. Collisions probe linearly to the next slot.
                int cb = (A_0 >> 12) + A_0 & LineWidthMask;
                int cc;
                while ((cc = Buckets[cb]) != 0)
                {
                    if ((cc & 16777215) == A_0)
                    {
                        return cc >> 24 & 255;
                    }
                    cb = cb + 1;
                }
                if (Count >= 256)
                {
                    return Count;
                }
                int cd = Count;
                // The bucket packs the palette index into the top byte and the RGB into the low 24
                // bits. The stored value is never 0, because black never reaches this point.
                Buckets[cb] = cd << 24 | A_0;
                int[] ck = Palette;
                DrawArea.ColorMapper cl = this;
                int cm = Count;
                int ce = cm;
                cl.Count = cm + 1;
                ck[ce] = A_0;
                return cd;
            }
        }

        /// <summary>
        /// Paints a span of pixels across the width of a line.
        /// </summary>
        private class IntLineStepper
        {
            private int Left;

            private int Right;

            private bool Vertical;

            internal IntLineStepper(int A_0, int A_1, bool A_2)
            {
                Left = A_0;
                Right = A_1;
                Vertical = A_2;
            }

            /// <summary>
            /// Paints the specified color across the line width on the DrawArea canvas.
            /// </summary>
            /// <param name="A_0">The drawing surface.</param>
            /// <param name="A_1">The coordinate along the line.</param>
            /// <param name="A_2">The coordinate across the line.</param>
            /// <param name="A_3">The RGB color to paint.</param>
            internal void DrawSpan(DrawArea A_0, int A_1, int A_2, int A_3)
            {
                if (Vertical)
                {
                    A_3 = A_0.getARGBColor(A_3, A_2, A_1);
                }
                else
                {
                    A_3 = A_0.getARGBColor(A_3, A_1, A_2);
                }
                // Paints offsets -Left through +Right inclusive, so Left = 1 and Right = 2 paint 4
                // pixels.
                int ca = -Left;
                for (; ca <= Right; ca = ca + 1)
                {
                    if (Vertical)
                    {
                        A_0.pixel(A_2 + ca, A_1, A_3);
                    }
                    else
                    {
                        A_0.pixel(A_1, A_2 + ca, A_3);
                    }
                }
            }
        }

        /// <summary>
        /// Paints a span of pixels across the width of a line with antialiasing.
        /// </summary>
        private class AntiAliasLineStepper
        {
            /// <summary>
            /// The table of greyscales to use for antialiasing horizontal and vertical lines.
            /// </summary>
            private static readonly double[] Coverage = new double[]
			{
                1,
                0.9375,
                0.875,
                0.8125,
                0.75,
                0.6875,
                0.625,
                0.5625,
                0.5,
                0.4375,
                0.375,
                0.3125,
                0.25,
                0.1875,
                0.125,
                0.0625
            };

            private int Offset;

            private int Width;

            private bool Vertical;

            private double Slope;

            /// <summary>
            /// Paints the specified color at a pixel on the DrawArea canvas.
            /// </summary>
            /// <param name="A_0">The drawing surface.</param>
            /// <param name="A_1">The coordinate along the line.</param>
            /// <param name="A_2">The coordinate across the line.</param>
            /// <param name="A_3">The ARGB color to paint.</param>
            /// <param name="A_4">True to apply a square-root correction to the alpha channel.</param>
            private void PlotPixel(DrawArea A_0, int A_1, int A_2, int A_3, bool A_4)
            {
                if (A_4)
                {
                    // The square-root correction maps alpha a to 16 * sqrt(a): 64 becomes 128, 0
                    // stays 0 and 255 stays 255, so the result stays within one byte.
                    A_3 = (int)(16d * System.Math.Sqrt((double)(A_3 >> 24 & 255))) << 24 | A_3 & 16777215;
                }
                if (Vertical)
                {
                    A_0.pixel(A_2, A_1, A_3);
                    return;
                }
                A_0.pixel(A_1, A_2, A_3);
            }

            /// <summary>
            /// Paints the specified color at a pixel on the DrawArea canvas with antialiasing.
            /// </summary>
            /// <param name="A_0">The drawing surface.</param>
            /// <param name="A_1">The coordinate along the line.</param>
            /// <param name="A_2">The coordinate across the line.</param>
            /// <param name="A_3">The fractional distance of the pixel from the line.</param>
            /// <param name="A_4">The RGB color to paint.</param>
            /// <param name="A_5">
            /// <para>
            /// Zero to use the coverage of the pixel alone.
            /// </para>
            /// <para>
            /// Positive to add the adjacent coverage.
            /// </para>
            /// <para>
            /// Negative to use the complement of the adjacent coverage.
            /// </para>
            /// </param>
            /// <param name="A_6">True to apply a square-root correction to the alpha channel.</param>
            private void PlotFraction(DrawArea A_0, int A_1, int A_2, double A_3, int A_4, int A_5, bool A_6)
            {
                // Converts the distance to sixteenths: 0.3 rounds to 5 (0.6875 coverage). A
                // distance of 1 or more, or a NaN result, indexes outside 0..15 and plots nothing.
                int ca = (int)ChartDirector.Internal.NumericUtil.RoundHalfUp(System.Math.Abs(A_3) * 16d);
                if (ca < 0 || ca >= Coverage.Length)
                {
                    return;
                }
                double cb = Coverage[ca];
                double cc;
                if (A_5 != 0)
                {
                    // Offsetting the index by BlockSize reads the neighbouring pixel's coverage.
                    // An index past the table end counts as 0 coverage.
                    ca = ca + BlockSize;
                    double ce;
                    if (ca < Coverage.Length)
                    {
                        ce = Coverage[ca];
                    }
                    else
                    {
                        ce = 0d;
                    }
                    cc = ce;
                    if (A_5 > 0)
                    {
                        cb = cb + cc;
                    }
                    else
                    {
                        cb = 1d - cc;
                    }
                }
                // The alpha byte runs inverted here, with 255 meaning nothing is drawn. A colour
                // with alpha 0 at coverage 0.75 gives 255 - 255 * 0.75 = 63.75, which truncates to
                // 63.
                int cd = (int)(255d - (255 - (A_4 >> 24 & 255)) * cb);
                // A result of 255 contributes nothing, so the pixel call is skipped.
                if (cd < 255)
                {
                    PlotPixel(A_0, A_1, A_2, cd << 24 | A_4 & 16777215, A_6);
                }
            }

            internal AntiAliasLineStepper(int A_0, int A_1, bool A_2, double A_3)
            {
                Offset = A_0;
                Width = A_1;
                Vertical = A_2;
                Slope = A_3;
            }

            /// <summary>
            /// Paints the specified color across the line width on the DrawArea canvas with antialiasing.
            /// </summary>
            /// <param name="A_0">The drawing surface.</param>
            /// <param name="A_1">The coordinate along the line.</param>
            /// <param name="A_2">The coordinate across the line.</param>
            /// <param name="A_3">The RGB color to paint.</param>
            /// <param name="A_4">The fractional offset of the line.</param>
            internal void DrawLine(DrawArea A_0, int A_1, int A_2, int A_3, double A_4)
            {
                DrawLine(A_0, A_1, A_2, A_3, A_4, false);
            }

            /// <summary>
            /// Paints the specified color across the line width on the DrawArea canvas with antialiasing.
            /// </summary>
            /// <param name="A_0">The drawing surface.</param>
            /// <param name="A_1">The coordinate along the line.</param>
            /// <param name="A_2">The coordinate across the line.</param>
            /// <param name="A_3">The RGB color to paint.</param>
            /// <param name="A_4">The fractional offset of the line.</param>
            /// <param name="A_5">True to apply a square-root correction to the alpha channel.</param>
            internal void DrawLine(DrawArea A_0, int A_1, int A_2, int A_3, double A_4, bool A_5)
            {
                // The colour is resolved once per step, with the coordinates swapped back to (x,
                // y) order for vertical lines.
                if (Vertical)
                {
                    A_3 = A_0.getARGBColor(A_3, A_2, A_1);
                }
                else
                {
                    A_3 = A_0.getARGBColor(A_3, A_1, A_2);
                }
                // The solid body of the line runs from A_2 - Offset to A_2 + Width inclusive. When
                // both ends coincide, the line is one pixel thick and gets a single fractional
                // plot.
                int ca = A_2 - Offset;
                int cb = A_2 + Width;
                if (ca == cb)
                {
                    PlotFraction(A_0, A_1, ca, A_4, A_3, 0, A_5);
                }
                else
                {
                    int ce;
                    // Writing the test as !(x >= 0) also sends a NaN product to -1. The two edge
                    // pixels take opposite signs, so one adds its neighbour's coverage and the
                    // other uses the complement.
                    if (!(Slope * A_4 >= 0d))
                    {
                        ce = -1;
                    }
                    else
                    {
                        ce = 1;
                    }
                    int cc = ce;
                    PlotFraction(A_0, A_1, ca, A_4, A_3, cc, A_5);
                    PlotFraction(A_0, A_1, cb, A_4, A_3, -cc, A_5);
                    int cd = ca + 1;
                    for (; cd < cb; cd = cd + 1)
                    {
                        PlotPixel(A_0, A_1, cd, A_3, A_5);
                    }
                }
                // The pixels just outside both edges get partial coverage from the slope, shifted
                // by the fractional offset in opposite directions on the two sides.
                PlotFraction(A_0, A_1, ca - 1, Slope + A_4, A_3, 0, A_5);
                PlotFraction(A_0, A_1, cb + 1, Slope - A_4, A_3, 0, A_5);
            }
        }

        /// <summary>
        /// Represents an externally defined color table.
        /// </summary>
        internal interface IPaletteSource
        {
            /// <summary>
            /// Gets the palette colors.
            /// </summary>
            /// <return>The palette colors.</return>
            int[] Colors();

            /// <summary>
            /// Gets the size (maximum number of colors) of the generic external palette.
            /// </summary>
            int Count();

            /// <summary>
            /// Finds the index of the nearest color in the palette for the specified RGB components.
            /// </summary>
            /// <param name="A_0">The red component to match.</param>
            /// <param name="A_1">The green component to match.</param>
            /// <param name="A_2">The blue component to match.</param>
            /// <return>The index of the nearest color in the palette.</return>
            int IndexOf(int A_0, int A_1, int A_2);

            /// <summary>
            /// Finds the index of the nearest color in the palette for the specified color.
            /// </summary>
            /// <param name="A_0">The value of the color to match.</param>
            /// <return>The index of the nearest color in the palette.</return>
            int IndexOf(int A_0);
        }
	}
}
