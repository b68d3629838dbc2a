/*
 * Builds a Delaunay triangulation of scattered integer points that carry values, then rasterises
 * it onto a regular grid of doubles. The constructor sorts the points by X then Y, drops duplicate
 * positions and runs a recursive divide-and-conquer triangulation. That triangulation records
 * every edge in one hashtable and links each edge into a ring of edges around each of its two
 * endpoints. FillGrid can first estimate a gradient at each vertex from its ring of neighbours. It
 * then hands the edge set to TriangleGridFiller, which recovers each triangle once from its edges
 * and writes interpolated values into the grid cells the triangle covers.
 */
using System;
using System.Collections;

namespace ChartDirector.Internal
{
/// <summary>
/// Holds the sorted unique vertices and the edge set between construction and FillGrid; a mesh with
/// fewer than two distinct points keeps no vertices and triangulates nothing.
/// </summary>
class DelaunayMesh
{
    /// <summary>
    /// A mesh point has an integer position, the value to interpolate and a gradient estimate
    /// refined by EstimateGradients. It also keeps one incident edge, from which its ring of edges
    /// can be walked.
    /// </summary>
    private class Vertex : IComparable
    {
        internal readonly int X;
        internal readonly int Y;
        internal readonly double Z;
        /// <summary>
        /// Starts at zero and is changed only by EstimateGradients, so a later smooth fill starts
        /// from the previous estimate rather than from zero.
        /// </summary>
        internal double GradientX;
        internal double GradientY;
        /// <summary>
        /// Entry point into this vertex's circular edge ring; it is set when the first edge touches
        /// the vertex and moved by Splice if that edge is removed.
        /// </summary>
        internal QuadEdge FirstEdge;
        internal Vertex(int x, int y, double z)
        {
            X = x;
            Y = y;
            Z = z;
            GradientX = 0.0;
            GradientY = 0.0;
            FirstEdge = null;
        }
        /// <summary>
        /// Orders by X, then by Y, ignoring Z, so points at one position compare equal. Array.Sort
        /// therefore puts every vertex in the left half of an index range before every vertex in
        /// the right half. For example, (1,5) &lt; (2,0) &lt; (2,3).
        /// </summary>
        public int CompareTo(object obj)
        {
            Vertex other = (Vertex)obj;
            if (X > other.X)
            {
                return 1;
            }
            if (X < other.X)
            {
                return -1;
            }
            if (Y > other.Y)
            {
                return 1;
            }
            if (Y < other.Y)
            {
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Equality by position only; the constructor uses it to spot duplicate points after
        /// sorting.
        /// </summary>
        public override bool Equals(object obj)
        {
            Vertex other = (Vertex)obj;
            if (X == other.X)
            {
                return Y == other.Y;
            }
            return false;
        }
        /// <summary>
        /// Combines the same two fields Equals compares, so equal vertices share a hash code.
        /// </summary>
        public override int GetHashCode()
        {
            return (X << 16) ^ (Y);
        }
        public override string ToString()
        {
            return "(" + X + "," + Y + ")";
        }
    };
    /// <summary>
    /// An undirected edge, stored once, with separate next/prev links for the ring around each
    /// endpoint; which pair of links applies depends on the endpoint the caller passes.
    /// </summary>
    private class QuadEdge
    {
        internal readonly Vertex Origin;
        internal readonly Vertex Destination;
        internal QuadEdge OriginNext;
        internal QuadEdge DestinationNext;
        internal QuadEdge OriginPrev;
        internal QuadEdge DestinationPrev;
        /// <summary>
        /// Links the new edge into the origin's ring just after originPrev and into the
        /// destination's ring just before destinationNext. A null neighbour means that vertex has
        /// no edges yet, so the edge forms a one-element ring and becomes the vertex's FirstEdge.
        /// </summary>
        internal QuadEdge(Vertex origin, Vertex destination, QuadEdge originPrev, QuadEdge destinationNext)
        {
            Origin = origin;
            Destination = destination;
            if (originPrev == null)
            {
                Origin.FirstEdge = OriginNext = OriginPrev = this;
            }
            else
            {
                this.OriginPrev = originPrev;
                // The old successor is read before any rewiring, so the new edge slots in between
                // originPrev and it.
                OriginNext = originPrev.NextFor(origin);
                OriginNext.SetPrev(origin, this);
                this.OriginPrev.SetNext(origin, this);
            }
            if (destinationNext == null)
            {
                Destination.FirstEdge = DestinationPrev = DestinationNext = this;
            }
            else
            {
                this.DestinationNext = destinationNext;
                this.DestinationPrev = destinationNext.PrevFor(destination);
                this.DestinationNext.SetPrev(destination, this);
                this.DestinationPrev.SetNext(destination, this);
            }
        }
        /// <summary>
        /// Updates the link pair belonging to the given endpoint; any vertex other than Origin is
        /// treated as Destination.
        /// </summary>
        private void SetNext(Vertex vertex, QuadEdge edge)
        {
            if (vertex == Origin)
            {
                OriginNext = edge;
            }
            else
            {
                DestinationNext = edge;
            }
        }
        private void SetPrev(Vertex vertex, QuadEdge edge)
        {
            if (vertex == Origin)
            {
                OriginPrev = edge;
            }
            else
            {
                DestinationPrev = edge;
            }
        }
        /// <summary>
        /// Returns the neighbouring edge in the ring around the given endpoint. Callers must pass
        /// Origin or Destination, since any other vertex reads the destination links.
        /// </summary>
        internal QuadEdge NextFor(Vertex vertex)
        {
            if (vertex != Origin)
            {
                return DestinationNext;
            }
            return OriginNext;
        }
        internal QuadEdge PrevFor(Vertex vertex)
        {
            if (vertex != Origin)
            {
                return DestinationPrev;
            }
            return OriginPrev;
        }
        /// <summary>
        /// Follows the same rule: any vertex that is not Origin yields Origin.
        /// </summary>
        internal Vertex OtherEndpoint(Vertex vertex)
        {
            if (vertex != Origin)
            {
                return Origin;
            }
            return Destination;
        }
        /// <summary>
        /// Unlinks this edge from both endpoint rings. A FirstEdge that points here is first moved
        /// to the next edge so the vertex keeps a ring entry; the edge's own links are left as they
        /// were.
        /// </summary>
        internal void Splice()
        {
            if (Origin.FirstEdge == this)
            {
                Origin.FirstEdge = OriginNext;
            }
            if (Destination.FirstEdge == this)
            {
                Destination.FirstEdge = DestinationNext;
            }
            OriginNext.SetPrev(Origin, OriginPrev);
            OriginPrev.SetNext(Origin, OriginNext);
            DestinationNext.SetPrev(Destination, DestinationPrev);
            DestinationPrev.SetNext(Destination, DestinationNext);
        }
        public override string ToString()
        {
            return Origin.ToString() + "---" + Destination.ToString();
        }
    };
    /// <summary>
    /// Does all its work in its constructor: it walks every mesh edge, recovers the triangles on
    /// both sides and writes interpolated values into the grid. The vertexA/B/C fields and the
    /// per-triangle arrays are scratch state that ProcessEdge, FillTriangle, PrepareTriangle and
    /// Interpolate share for the current triangle.
    /// </summary>
    private class TriangleGridFiller
    {
        /// <summary>
        /// Keys of triangles already filled, so a triangle reached from each of its three edges is
        /// drawn only once.
        /// </summary>
        private Hashtable seenTriangles;
        private double[] grid;
        private int width;
        private int height;
        private int step;
        private bool linear;
        private Vertex vertexA;
        private Vertex vertexB;
        private Vertex vertexC;
        private double scaleX1;
        private double scaleX2;
        private double scaleY1;
        private double scaleY2;
        /// <summary>
        /// Index i holds the edge opposite vertex A, B or C in turn; PrepareTriangle fills these
        /// arrays and Interpolate reads them.
        /// </summary>
        private double[] edgeDx = new double[3];
        private double[] edgeDy = new double[3];
        private double[] edgeFactors = new double[3];
        internal TriangleGridFiller(Hashtable edges, double[] values, int gridWidth, int gridStep, bool smooth)
        {
            seenTriangles = new Hashtable(edges.Count);
            grid = values;
            width = gridWidth;
            // The grid is row-major with width columns; any remainder of Length/width is never
            // written.
            height = grid.Length / width;
            step = gridStep;
            linear = !smooth;
            // Enumerates the hashtable keys with disposal, as a foreach would; triangles are
            // visited in whatever order the hashtable yields.
            IEnumerator enumerator = edges.Keys.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    QuadEdge edge = (QuadEdge)enumerator.Current;
                    ProcessEdge(edge);
                }
            }
            finally
            {
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
        }
        /// <summary>
        /// For edge A→B, the ring successor of AB around A gives a third vertex C, which closes a
        /// triangle only if C's next edge leads back to B. A negative cross product is required on
        /// this side and a positive one on the predecessor side. This keeps only triangles whose
        /// orientation matches the ring order.
        /// </summary>
        private void ProcessEdge(QuadEdge edge)
        {
            vertexA = edge.Origin;
            vertexB = edge.Destination;
            QuadEdge next = edge.NextFor(vertexA);
            vertexC = next.OtherEndpoint(vertexA);
            // C equals A or B when A has a single edge, because the ring then wraps back to AB
            // itself.
            if (vertexC != vertexA && vertexC != vertexB)
            {
                if (next.NextFor(vertexC).OtherEndpoint(vertexC) == vertexB && Cross(vertexA, vertexB, vertexC) < 0)
                {
                    // The key adds up the three X and the three Y coordinates, so it is the same
                    // whichever edge found the triangle; for example, (0,0),(4,0),(0,3) gives
                    // (4<<16)+3.
                    long key = ((long)(vertexA.X + vertexB.X + vertexC.X) << 16) +
                        vertexA.Y + vertexB.Y + vertexC.Y;
                    if (!seenTriangles.ContainsKey(key))
                    {
                        seenTriangles.Add(key, null);
                        FillTriangle();
                    }
                }
            }
            // Runs the same search on the other side of the edge, using the predecessor links.
            next = edge.PrevFor(vertexA);
            vertexC = next.OtherEndpoint(vertexA);
            if (vertexC != vertexA && vertexC != vertexB)
            {
                if (next.PrevFor(vertexC).OtherEndpoint(vertexC) == vertexB && Cross(vertexA, vertexB, vertexC) > 0)
                {
                    long otherKey = ((long)(vertexA.X + vertexB.X + vertexC.X) << 16) +
                        vertexA.Y + vertexB.Y + vertexC.Y;
                    if (!seenTriangles.ContainsKey(otherKey))
                    {
                        seenTriangles.Add(otherKey, null);
                        FillTriangle();
                    }
                }
            }
        }
        /// <summary>
        /// Twice the signed area of triangle abc, computed in long so products of int coordinates
        /// cannot overflow.
        /// </summary>
        private static long Cross(Vertex a, Vertex b, Vertex c)
        {
            return ((long)b.X - a.X) * ((long)c.Y - a.Y) - ((long)b.Y - a.Y) * ((long)c.X - a.X);
        }
        /// <summary>
        /// Scans only grid points inside the triangle's bounding box. Column col sits at x =
        /// col*step, so the range runs from ceil(minX/step) to floor(maxX/step), clamped to the
        /// grid. For example, X spanning 5..30 with step 10 gives columns 1..3 (x = 10, 20, 30).
        /// </summary>
        private void FillTriangle()
        {
            // A zero-area triangle writes nothing.
            if (!PrepareTriangle())
            {
                return;
            }
            int maxCol = Math.Min(width - 1, Math.Max(Math.Max(vertexA.X, vertexB.X), vertexC.X)/
                step);
            int minCol = Math.Max(0, (Math.Min(Math.Min(vertexA.X, vertexB.X), vertexC.X) +
                step - 1) / step);
            int maxRow = Math.Min(height - 1, Math.Max(Math.Max(vertexA.Y, vertexB.Y), vertexC.Y)/
                step);
            int minRow = Math.Max(0, (Math.Min(Math.Min(vertexA.Y, vertexB.Y), vertexC.Y) +
                step - 1) / step);
            for (int row = minRow; row <= maxRow; ++row)
            {
                int rowOffset = row * width;
                int y = row * step;
                // A triangle is convex, so its grid points in one row form one contiguous run. The
                // loop skips outside points until the first inside one, fills forward until the
                // first outside one, then ends the row.
                for (int col = minCol; col <= maxCol; ++col)
                {
                    double value = Interpolate(col * step, y);
                    if (value != NoValue)
                    {
                        grid[rowOffset + col] = value;
                        for (int nextCol = col + 1; nextCol <= maxCol; ++nextCol)
                        {
                            double nextValue = Interpolate(nextCol * step, y);
                            if (nextValue == NoValue)
                            {
                                break;
                            }
                            grid[rowOffset + nextCol] = nextValue;
                        }
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Builds the edge vectors and the determinant that turn a point into barycentric weights,
        /// plus the per-edge factors for the smooth surface; returns false for collinear corners,
        /// whose determinant is zero.
        /// </summary>
        private bool PrepareTriangle()
        {
            edgeDx[0] = vertexC.X - vertexB.X;
            edgeDx[1] = vertexA.X - vertexC.X;
            edgeDx[2] = vertexB.X - vertexA.X;
            edgeDy[0] = vertexC.Y - vertexB.Y;
            edgeDy[1] = vertexA.Y - vertexC.Y;
            edgeDy[2] = vertexB.Y - vertexA.Y;
            // Cross product of edges BC and CA, which is twice the signed area. The scale factors
            // divide by it, so the weights come out right for either turn order of the corners.
            double det = edgeDx[0] * edgeDy[1] - edgeDx[1] * edgeDy[0];
            if (det == 0.0)
            {
                return false;
            }
            scaleX1 = edgeDx[1] / det;
            scaleX2 = edgeDx[2] / det;
            scaleY1 = edgeDy[1] / det;
            scaleY2 = edgeDy[2] / det;
            // Squared edge lengths; none is zero here because the zero-area check has already
            // passed.
            double lengthA = edgeDx[0] * edgeDx[0] + edgeDy[0] * edgeDy[0];
            double lengthB = edgeDx[1] * edgeDx[1] + edgeDy[1] * edgeDy[1];
            double lengthC = edgeDx[2] * edgeDx[2] + edgeDy[2] * edgeDy[2];
            edgeFactors[0] = 3.0 * (lengthB - lengthC) / lengthA;
            edgeFactors[1] = 3.0 * (lengthC - lengthA) / lengthB;
            edgeFactors[2] = 3.0 * (lengthA - lengthB) / lengthC;
            return true;
        }
        /// <summary>
        /// Rounds a value to a multiple of a very small fixed step, so weights that differ only by
        /// last-bit rounding compare alike in the inside tests.
        /// </summary>
        private double Quantize(double value)
        {
            return Math.Round(value * 1125899906842624.0) / 1125899906842624.0;
        }
        /// <summary>
        /// Returns the surface value at grid point (px,py), or NoValue when the point lies outside
        /// the current triangle. The weights of B, C and A are u, v and w, and each may dip to
        /// -1e-6. Points on an edge or corner therefore count as inside, and such points shared by
        /// two triangles are written by both.
        /// </summary>
        private double Interpolate(int px, int py)
        {
            double dx = px - vertexA.X;
            double dy = py - vertexA.Y;
            double u = Quantize(scaleX1 * dy - scaleY1 * dx);
            if (u < -0.000001)
            {
                return NoValue;
            }
            double v = Quantize(scaleX2 * dy - scaleY2 * dx);
            if (v < -0.000001)
            {
                return NoValue;
            }
            double w = 1.0 - u - v;
            if (w < -0.000001)
            {
                return NoValue;
            }
            // Linear mode is a plain barycentric blend; for example, at the centroid u = v = w =
            // 1/3, so the value is the mean of the three Z values.
            if (linear)
            {
                // When all three corner values are equal, that value is returned exactly, rather
                // than a weighted sum that rounding could shift.
                if (vertexA.Z == vertexB.Z && vertexB.Z == vertexC.Z)
                {
                    return vertexA.Z;
                }
                return w * vertexA.Z + u * vertexB.Z + v * vertexC.Z;
            }
            // Smooth mode builds a cubic in u, v and w from the corner values and the vertex
            // gradients. minBary, the smallest weight, picks one of three branches: that corner's
            // term gets the full expression and the other two get a smaller correction.
            double uv = u * v;
            double vw = v * w;
            double wu = w * u;
            double minBary = (w <= u ? (w <= v ? w : v) : (u <= v ?
                u : v));
            double halfSquare = minBary * minBary / 2;
            double third = minBary / 3;
            double cornerA, cornerB, cornerC;
            if (minBary == w)
            {
                cornerA = (uv + 5.0 * halfSquare / 3.0) * w - halfSquare;
                cornerB = halfSquare * (v - third);
                cornerC = halfSquare * (u - third);
            }
            else if (minBary == u)
            {
                cornerB = (vw + 5.0 * halfSquare / 3.0) * u - halfSquare;
                cornerC = halfSquare * (w - third);
                cornerA = halfSquare * (v - third);
            }
            else
            {
                cornerC = (wu + 5.0 * halfSquare / 3.0) * v - halfSquare;
                cornerA = halfSquare * (u - third);
                cornerB = halfSquare * (w - third);
            }
            // Each adjust term mixes an edge product (uv, vw or wu) with the per-edge factors from
            // PrepareTriangle. Together they shift the weights of the corner values and scale the
            // gradient contributions below.
            double adjustA = Quantize((u - v) * uv + edgeFactors[0] * cornerA - cornerB + cornerC);
            double adjustB = Quantize((v - w) * vw + edgeFactors[1] * cornerB - cornerC + cornerA);
            double adjustC = Quantize((w - u) * wu + edgeFactors[2] * cornerC - cornerA + cornerB);
            double sumA = adjustA + uv;
            double diffA = adjustA - uv;
            double sumB = adjustB + vw;
            double diffB = adjustB - vw;
            double sumC = adjustC + wu;
            double diffC = adjustC - wu;
            double weightA = w + adjustC - adjustB;
            double weightB = u + adjustA - adjustC;
            double weightC = v + adjustB - adjustA;
            // Each vertex's gradient weights combine the two edge vectors meeting at that vertex,
            // e.g. B-A and A-C for A, so the gradient term dots each vertex gradient with those
            // edges.
            double gradXA = edgeDx[2] * sumC + edgeDx[1] * diffB;
            double gradXB = edgeDx[0] * sumA + edgeDx[2] * diffC;
            double gradXC = edgeDx[1] * sumB + edgeDx[0] * diffA;
            double gradYA = edgeDy[2] * sumC + edgeDy[1] * diffB;
            double gradYB = edgeDy[0] * sumA + edgeDy[2] * diffC;
            double gradYC = edgeDy[1] * sumB + edgeDy[0] * diffA;
            double gradientTerm = (gradXA * vertexA.GradientX + gradXB * vertexB.GradientX + gradXC * vertexC.GradientX + gradYA * vertexA.GradientY + gradYB *
                vertexB.GradientY + gradYC * vertexC.GradientY) / 2;
            // A triangle with equal corner values and a zero gradient contribution returns the
            // exact corner value, as the linear branch does.
            if (0.0 == gradientTerm && vertexA.Z == vertexB.Z && vertexB.Z == vertexC.Z)
            {
                return vertexA.Z;
            }
            return weightA * vertexA.Z + weightB * vertexB.Z + weightC * vertexC.Z + gradientTerm;
        }
    };
    /// <summary>
    /// Sentinel that Interpolate returns for grid points outside the current triangle; FillTriangle
    /// compares against it exactly.
    /// </summary>
    internal const double NoValue = -1e+100;
    private Vertex[] vertices;
    /// <summary>
    /// Used as a set of edges keyed by reference; AddEdge and RemoveEdge keep it in step with the
    /// edges linked into the vertex rings.
    /// </summary>
    private Hashtable edges = new Hashtable();
    /// <summary>
    /// xs, ys and zs are read in parallel, so ys and zs need at least xs.Length entries. Fewer than
    /// two points leaves vertices null.
    /// </summary>
    internal DelaunayMesh(int[] xs, int[] ys, double[] zs)
    {
        if (xs.Length < 2)
        {
            return;
        }
        vertices = new Vertex[xs.Length];
        for (int i = 0; i < xs.Length; ++i)
        {
            vertices[i] = new Vertex(xs[i], ys[i], zs[i]);
        }
        // Sorting by X then Y brings points at the same position next to each other.
        Array.Sort(vertices);
        // On the first duplicate found, the rest of the array is compacted in place, keeping the
        // first of each equal run, and the outer loop stops. For example, (0,0),(1,1),(1,1),(2,0)
        // becomes (0,0),(1,1),(2,0). Which duplicate's Z survives depends on how Array.Sort orders
        // equal keys.
        for (int i = 1; i < vertices.Length; ++i)
        {
            if (vertices[i-1].Equals(vertices[i]))
            {
                int count = i;
                for (int j = i+1; j < vertices.Length; ++j)
                {
                    if (!vertices[j-1].Equals(vertices[j]))
                    {
                        vertices[count++] = vertices[j];
                    }
                }
                // Fewer than two remain only when every point shares one position.
                if (count < 2)
                {
                    vertices = null;
                    return;
                }
                Vertex[] unique = new Vertex[count];
                Array.Copy(vertices, 0, unique, 0, count);
                vertices = unique;
                break;
            }
        }
        // Triangulates the whole sorted unique range, so every edge ends up in the edges table.
        Triangulate(0, vertices.Length - 1);
    }
    /// <summary>
    /// Creates and links an edge, with neighbours as the QuadEdge constructor describes, and
    /// records it for TriangleGridFiller.
    /// </summary>
    private QuadEdge AddEdge(Vertex origin, Vertex destination, QuadEdge originPrev, QuadEdge destinationNext)
    {
        QuadEdge edge = new QuadEdge(origin, destination, originPrev, destinationNext);
        edges.Add(edge, null);
        return edge;
    }
    /// <summary>
    /// Drops the edge from the table and from both vertex rings; the merge step calls this for
    /// edges that fail the in-circle test.
    /// </summary>
    private void RemoveEdge(QuadEdge edge)
    {
        edges.Remove(edge);
        edge.Splice();
    }
    /// <summary>
    /// Sign of the in-circle determinant, expanded as pairwise cross terms times differences of
    /// squared norms. It tells whether d lies inside the circle through a, b and c; the sense
    /// reverses if a, b and c are given in the opposite turn order. Squared norms and cross terms
    /// use long, and the final sum uses double.
    /// </summary>
    private bool InCircle(Vertex a, Vertex b, Vertex c, Vertex d)
    {
        long ax = a.X;
        long ay = a.Y;
        long bx = b.X;
        long by = b.Y;
        long cx = c.X;
        long cy = c.Y;
        long dx = d.X;
        long dy = d.Y;
        long aSquared = ax * ax + ay * ay;
        long bSquared = bx * bx + by * by;
        long cSquared = cx * cx + cy * cy;
        long dSquared = dx * dx + dy * dy;
        double ab = ax * by - ay * bx;
        double ac = ax * cy - ay * cx;
        double ad = ax * dy - ay * dx;
        double bc = bx * cy - by * cx;
        double bd = bx * dy - by * dx;
        double cd = cx * dy - cy * dx;
        return ab * (cSquared - dSquared) + ac * (dSquared - bSquared) + ad * (bSquared - cSquared) +
            bc * (aSquared - dSquared) + bd * (cSquared - aSquared) + cd * (aSquared - bSquared) > 0;
    }
    /// <summary>
    /// Returns 1, -1 or 0 as a→b→c turns counterclockwise, clockwise or goes straight in a y-up
    /// frame, from twice the signed area in long. For example, (0,0),(1,0),(0,1) gives cross 1 and
    /// returns 1.
    /// </summary>
    private int Orientation(Vertex a, Vertex b, Vertex c)
    {
        long ay = a.Y;
        long by = b.Y;
        long cy = c.Y;
        long cross = a.X * (by - cy) + b.X * (cy - ay) + c.X *
            (ay - by);
        if (cross > 0)
        {
            return 1;
        }
        if (cross < 0)
        {
            return -1;
        }
        return 0;
    }
    /// <summary>
    /// Recursively triangulates the sorted range vertices[first..last], which must hold at least
    /// two points. Two points give one edge, and three give a triangle, or two edges if collinear.
    /// Larger ranges split at mid, triangulate both halves and merge them.
    /// </summary>
    private void Triangulate(int first, int last)
    {
        if (first == last - 1)
        {
            AddEdge(vertices[first], vertices[last], null, null);
            return;
        }
        if (first == last - 2)
        {
            Vertex p0 = vertices[first];
            Vertex p1 = vertices[first + 1];
            Vertex p2 = vertices[last];
            // Edge p1p2 is created first so that edge p0p1 can be linked beside it in p1's ring.
            QuadEdge edge12 = AddEdge(p1, p2, null, null);
            QuadEdge edge01 = AddEdge(p0, p1, null, edge12);
            // A collinear triple gets no closing edge, since p2p0 would pass through p1.
            if (Orientation(p0, p1, p2) != 0)
            {
                AddEdge(p2, p0, edge12, edge01);
            }
            return;
        }
        // After sorting, vertices[mid] is the largest left-half vertex by X then Y, and
        // vertices[rightStart] the smallest right-half one; both sides start from there.
        int mid = (first + last) / 2;
        int rightStart = mid + 1;
        Triangulate(first, mid);
        Triangulate(rightStart, last);
        Vertex leftVertex = vertices[mid];
        // Rotates around the left start vertex until the turn from leftEdge to its ring successor
        // is positive. A straight turn also ends the loop when leftEdge's far end is not lower
        // than the successor's. This picks the edge the tangent walk starts from.
        QuadEdge leftEdge = leftVertex.FirstEdge;
        QuadEdge leftNext;
        int leftTurn;
        while (true)
        {
            leftNext = leftEdge.NextFor(leftVertex);
            leftTurn = Orientation(leftNext.OtherEndpoint(leftVertex), leftVertex, leftEdge.OtherEndpoint(leftVertex));
            if (leftTurn > 0 || leftTurn == 0 && leftEdge.OtherEndpoint(leftVertex).Y >= leftNext.OtherEndpoint(leftVertex).Y)
            {
                break;
            }
            leftEdge = leftNext;
        }
        Vertex rightVertex = vertices[rightStart];
        QuadEdge rightEdge = rightVertex.FirstEdge;
        QuadEdge rightPrev;
        long rightTurn;
        while (true)
        {
            rightPrev = rightEdge.PrevFor(rightVertex);
            rightTurn = Orientation(rightEdge.OtherEndpoint(rightVertex), rightVertex, rightPrev.OtherEndpoint(rightVertex));
            if (rightTurn > 0 || rightTurn == 0 && rightEdge.OtherEndpoint(rightVertex).Y >= rightPrev.OtherEndpoint(rightVertex).Y)
            {
                break;
            }
            rightEdge = rightPrev;
        }
        // Walks both ends until neither moves: the left vertex advances while its next neighbour
        // turns negative with the right vertex, and the right vertex advances likewise. At the
        // end, no checked neighbour of either end lies on the negative side of the line between
        // them.
        bool moved = true;
        while (moved)
        {
            moved = false;
            while (Orientation(leftNext.OtherEndpoint(leftVertex), leftVertex, rightVertex) < 0)
            {
                moved = true;
                leftVertex = leftNext.OtherEndpoint(leftVertex);
                leftEdge = leftNext;
                leftNext = leftEdge.NextFor(leftVertex);
            }
            while (Orientation(leftVertex, rightVertex, rightPrev.OtherEndpoint(rightVertex)) < 0)
            {
                moved = true;
                rightVertex = rightPrev.OtherEndpoint(rightVertex);
                rightEdge = rightPrev;
                rightPrev = rightEdge.PrevFor(rightVertex);
            }
        }
        // That tangent becomes the first base edge; each loop round then adds one cross edge
        // between the halves.
        QuadEdge baseEdge = AddEdge(leftVertex, rightVertex, leftEdge, rightEdge);
        while (true)
        {
            // The left candidate is the far end of leftEdge, which is usable only if right, left,
            // candidate turns negatively, i.e. it lies on the allowed side of the base edge.
            Vertex leftCandidate = leftEdge.OtherEndpoint(leftVertex);
            Vertex nextLeftCandidate;
            QuadEdge leftPrevEdge;
            if (Orientation(rightVertex, leftVertex, leftCandidate) < 0)
            {
                // While the next neighbour around leftVertex lies inside the circle through the
                // base edge and the current candidate, the current edge is deleted and the walk
                // moves on. The walk stops at the base edge itself.
                while (true)
                {
                    leftPrevEdge = leftEdge.PrevFor(leftVertex);
                    if (leftPrevEdge == baseEdge)
                    {
                        break;
                    }
                    nextLeftCandidate = leftPrevEdge.OtherEndpoint(leftVertex);
                    if (!InCircle(leftVertex, rightVertex, leftCandidate, nextLeftCandidate))
                    {
                        break;
                    }
                    RemoveEdge(leftEdge);
                    leftEdge = leftPrevEdge;
                    leftCandidate = nextLeftCandidate;
                }
            }
            else
            {
                leftCandidate = null;
            }
            Vertex rightCandidate = rightEdge.OtherEndpoint(rightVertex);
            Vertex nextRightCandidate;
            // Mirror image for the right side, rotating with NextFor where the left side uses
            // PrevFor.
            if (Orientation(rightCandidate, rightVertex, leftVertex) < 0)
            {
                while (true)
                {
                    QuadEdge rightNextEdge = rightEdge.NextFor(rightVertex);
                    if (rightNextEdge == baseEdge)
                    {
                        break;
                    }
                    nextRightCandidate = rightNextEdge.OtherEndpoint(rightVertex);
                    if (!InCircle(leftVertex, rightVertex, rightCandidate, nextRightCandidate))
                    {
                        break;
                    }
                    RemoveEdge(rightEdge);
                    rightEdge = rightNextEdge;
                    rightCandidate = nextRightCandidate;
                }
            }
            else
            {
                rightCandidate = null;
            }
            // With no usable candidate on either side, no further cross edge is possible and the
            // merge ends.
            if (leftCandidate == null && rightCandidate == null)
            {
                return;
            }
            // Takes the right candidate when there is no left one, or when the right candidate
            // lies inside the circle through the base edge and the left candidate; otherwise takes
            // the left one.
            if (leftCandidate == null || rightCandidate != null && InCircle(rightVertex, leftCandidate, leftVertex, rightCandidate))
            {
                // The next base edge is linked beside this edge in the chosen candidate's ring.
                rightEdge = rightEdge.NextFor(rightCandidate);
                rightVertex = rightCandidate;
            }
            else
            {
                leftEdge = leftEdge.PrevFor(leftCandidate);
                leftVertex = leftCandidate;
            }
            baseEdge = AddEdge(leftVertex, rightVertex, leftEdge, rightEdge);
        }
    }
    /// <summary>
    /// Refines per-vertex gradients in repeated passes, each a weighted least-squares step over the
    /// vertex's neighbours with weights of 1/distance³, solved as a 2x2 system. Updated gradients
    /// are used at once by later vertices in the same pass. Stops when a pass's largest change is
    /// at most tolerance or after maxIterations passes, and returns that change.
    /// </summary>
    private double EstimateGradients(Vertex[] points, double tolerance, int maxIterations)
    {
        // Starts above tolerance so that at least one pass runs when maxIterations is positive.
        double maxChange = tolerance + 1.0;
        while (maxChange > tolerance && maxIterations-- > 0)
        {
            maxChange = 0.0;
            for (int i = 0; i < points.Length; ++i)
            {
                Vertex vertex = points[i];
                double x = vertex.X;
                double y = vertex.Y;
                double z = vertex.Z;
                double gradientX = vertex.GradientX;
                double gradientY = vertex.GradientY;
                double sumXX = 0;
                double sumXY = 0;
                double sumYY = 0;
                double sumXZ = 0;
                double sumYZ = 0;
                // Walks the whole ring once, starting and ending at FirstEdge, which requires the
                // vertex to have at least one edge.
                QuadEdge edge = vertex.FirstEdge;
                while (true)
                {
                    Vertex neighbor = edge.OtherEndpoint(vertex);
                    double dx = neighbor.X - x;
                    double dy = neighbor.Y - y;
                    double dxSquared = dx * dx;
                    double dySquared = dy * dy;
                    double distanceSquared = dxSquared + dySquared;
                    double distanceCubed = distanceSquared * Math.Sqrt(distanceSquared);
                    sumXX += dxSquared / distanceCubed;
                    sumXY += dx * dy / distanceCubed;
                    sumYY += dySquared / distanceCubed;
                    // The residual measures how far the neighbour's value departs from what the
                    // two gradients predict along the edge, scaled by 1.5 and divided by distance³
                    // like the other sums.
                    double residual = (1.5 * (neighbor.Z - z) - ((neighbor.GradientX / 2 + gradientX) *
                        dx + (neighbor.GradientY / 2 + gradientY) * dy)) / distanceCubed;
                    sumXZ += residual * dx;
                    sumYZ += residual * dy;
                    QuadEdge next = edge.NextFor(vertex);
                    edge = next;
                    if (next == vertex.FirstEdge)
                    {
                        break;
                    }
                }
                // Solves [[sumXX,sumXY],[sumXY,sumYY]]·(deltaX,deltaY) = (sumXZ,sumYZ), finding
                // deltaY by Cramer's rule and then back-substituting for deltaX.
                double deltaY = (sumXX * sumYZ - sumXY * sumXZ) / (sumXX * sumYY - sumXY * sumXY);
                double deltaX = (sumXZ - sumXY * deltaY) / sumXX;
                maxChange = Math.Max(maxChange, Math.Max(Math.Abs(deltaX), Math.Abs(deltaY)));
                vertex.GradientX = gradientX + deltaX;
                vertex.GradientY = gradientY + deltaY;
            }
        }
        return maxChange;
    }
    /// <summary>
    /// Writes mesh values into the row-major grid, where cell (col,row) samples point
    /// (col*step,row*step); cells outside every triangle keep their old contents. Smooth mode first
    /// runs up to four gradient passes. Gradients stay on the vertices, so each later smooth call
    /// refines them further.
    /// </summary>
    internal void FillGrid(double[] grid, int width, int step, bool smooth)
    {
        if (NumericUtil.ArrayLength(vertices) <= 0)
        {
            return;
        }
        if (smooth)
        {
            // With tolerance 0, the loop ends early only if a pass changes nothing at all.
            EstimateGradients(vertices, 0.0, 4);
        }
        // Construction alone fills the grid, and the object is not kept.
        new TriangleGridFiller(edges, grid, width, step, smooth);
    }
}
}
