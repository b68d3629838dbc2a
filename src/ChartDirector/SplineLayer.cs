/*
 * Draws data lines as smooth curves and builds image-map hotspots that follow those curves. A
 * SplineLine collects a line's points with their data indices, then on SetOffset replaces them
 * with a densely sampled cubic curve through the same points and records where each data index
 * landed in an index map. Before the base layout runs, the layer passes its tension and a
 * monotonic mode to each line; mode 4 means the direction is detected from the points. getImageMap
 * uses the index map and arc-length positions to cut out the stretch of curve around one data
 * item. That stretch becomes a flat band polygon, or a depth-extruded outline when the chart has
 * 3D depth.
 */
using System;
using System.Collections;
using ChartDirector.Internal;
namespace ChartDirector
{

    [System.Runtime.InteropServices.ComVisible(true)]
    public class SplineLayer : LineLayer
    {
        /// <summary>
        /// Holds one line's points; BuildSpline swaps the plain polyline for curve samples and maps
        /// data indices to sample positions.
        /// </summary>
        private class SplineLine : LineObject
        {
            private const int MarginPixels = 20;

            private const int MaxSubdivisionDepth = 10;

            private Layer layer;

            private double tension;

            /// <summary>
            /// 1 keeps X monotonic, 2 keeps Y monotonic, 3 keeps both; IsMonotonicX and
            /// IsMonotonicY treat any other value as neither.
            /// </summary>
            private int monotonicMode;

            /// <summary>
            /// Parallel to points: entry i is the data index of points[i], until BuildSpline clears
            /// points.
            /// </summary>
            private ArrayList dataIndices = new ArrayList();

            /// <summary>
            /// Maps a data index to its position in the rebuilt points, with -1 for data indices
            /// that have no point; stays null when BuildSpline returns early.
            /// </summary>
            internal int[] indexMap;

            /// <summary>
            /// Right culling bound used by SubdivideBezier: plot width plus a 20-pixel margin,
            /// swapped with maxY under swapXY.
            /// </summary>
            private double maxX;

            private double maxY;

            /// <summary>
            /// Gap flag copied into every point SubdivideBezier emits for the segment being built;
            /// AddCurveSegment sets it from the segment start.
            /// </summary>
            private bool segmentFlag;

            internal SplineLine(Layer layer)
            {
                this.layer = layer;
            }

            internal void SetTension(double tension)
            {
                this.tension = tension;
            }

            internal void SetMonotonicMode(int monotonicMode)
            {
                this.monotonicMode = monotonicMode;
            }

            private bool IsMonotonicX()
            {
                if (monotonicMode != 1)
                {
                    return monotonicMode == 3;
                }
                return true;
            }

            private bool IsMonotonicY()
            {
                if (monotonicMode != 2)
                {
                    return monotonicMode == 3;
                }
                return true;
            }

            internal override void AddPoint(double x, double y, int dataIndex)
            {
                base.AddPoint(x, y, dataIndex);
                // dataIndices is padded so it stays aligned one-to-one with points even when the base
                // call adds more than one point.
                while (dataIndices.Count < points.Count)
                {
                    dataIndices.Add(dataIndex);
                }
            }

            /// <summary>
            /// BuildSpline runs after the base call, so it reads points as the base call leaves
            /// them.
            /// </summary>
            internal override void SetOffset(int first, int second, int third, int fourth)
            {
                base.SetOffset(first, second, third, fourth);
                BuildSpline();
            }

            /// <summary>
            /// Returns a fractional points position halfway along the polyline arc between two
            /// indices, measured by length. For example, between 0 and 2 with segment lengths 1 and
            /// 3, the result is 1 + 1/3. Zero-length paths return startIndex.
            /// </summary>
            internal double GetArcPosition(int startIndex, int endIndex)
            {
                if (startIndex > endIndex)
                {
                    NumericUtil.SwapInts(ref startIndex, ref endIndex);
                }
                if (startIndex == endIndex)
                {
                    return startIndex;
                }
                // A single segment's arc midpoint is always its index midpoint, so no lengths are
                // measured.
                if (startIndex + 1 == endIndex)
                {
                    return (double)(startIndex + endIndex) / 2.0;
                }
                double num = 0.0;
                int num2 = startIndex;
                LinePoint segmentStart;
                LinePoint segmentEnd;
                double num4;
                double num5;
                while (num2 < endIndex)
                {
                    segmentStart = (LinePoint)points[num2];
                    segmentEnd = (LinePoint)points[num2 + 1];
                    num4 = segmentEnd.X - segmentStart.X;
                    num5 = segmentEnd.Y - segmentStart.Y;
                    num += Math.Sqrt(num4 * num4 + num5 * num5);
                    num2++;
                }
                // All points coincide, so there is no arc to halve.
                if (num == 0.0)
                {
                    return startIndex;
                }
                // Remaining arc distance to walk; each full segment passed is subtracted from it.
                double num6 = num / 2.0;
                int num7 = startIndex;
                while (num7 < endIndex)
                {
                    LinePoint p0 = (LinePoint)points[num7];
                    LinePoint p1 = (LinePoint)points[num7 + 1];
                    double num8 = p1.X - p0.X;
                    double num9 = p1.Y - p0.Y;
                    double num10 = Math.Sqrt(num8 * num8 + num9 * num9);
                    if (num10 >= num6)
                    {
                        // Equals num7 + num6 / num10, the fraction of this segment needed to reach
                        // the half-length point.
                        return ((double)num7 * (num10 - num6) + (double)(num7 + 1) * num6) / num10;
                    }
                    num6 -= num10;
                    num7++;
                }
                // Reached only if floating-point rounding leaves the target slightly past the last
                // segment.
                return endIndex;
            }

            /// <summary>
            /// Rebuilds points as a curve: the first original point, then for each consecutive pair
            /// the samples from AddCurveSegment, each pair ending on its second original point.
            /// </summary>
            private void BuildSpline()
            {
                // With fewer than 3 points the straight line stays, indexMap stays null and
                // getImageMap falls back to the base layer.
                if (points.Count < 3)
                {
                    return;
                }
                maxX = layer.plotWidth + 20;
                maxY = layer.plotHeight + 20;
                if (layer.swapXY)
                {
                    double num = maxX;
                    maxX = maxY;
                    maxY = num;
                }
                LinePoint[] array = new LinePoint[points.Count];
                for (int i = 0; i < array.Length; i++)
                {
                    array[i] = (LinePoint)points[i];
                }
                // The original points are copied out first because points is rebuilt in place with
                // the subdivided curve.
                points.Clear();
                // The map is sized from the larger of the first and last data index.
                indexMap = new int[Math.Max((int)dataIndices[0], (int)dataIndices[dataIndices.Count - 1]) + 1];
                NumericUtil.FillInt(indexMap, -1);
                points.Add(array[0]);
                // Each data index maps to the position of its point in the rebuilt points, which is
                // the last point emitted for its segment.
                indexMap[(int)dataIndices[0]] = points.Count - 1;
                // The first segment has no previous neighbour and the last has no next; with 3
                // points only these two calls run and the loop is skipped.
                AddCurveSegment(null, array[0], array[1], array[2]);
                indexMap[(int)dataIndices[1]] = points.Count - 1;
                for (int i = 1; i < array.Length - 2; i++)
                {
                    AddCurveSegment(array[i - 1], array[i], array[i + 1], array[i + 2]);
                    indexMap[(int)dataIndices[i + 1]] = points.Count - 1;
                }
                AddCurveSegment(array[array.Length - 3], array[array.Length - 2], array[array.Length - 1], null);
                indexMap[(int)dataIndices[array.Length - 1]] = points.Count - 1;
            }

            /// <summary>
            /// Appends samples of one cubic Hermite segment from start to end. Its tangents come
            /// from the neighbouring chords, scaled by 1 - tension. An end without a neighbour
            /// instead uses a zero-second-derivative condition.
            /// </summary>
            private void AddCurveSegment(LinePoint previous, LinePoint start, LinePoint end, LinePoint next)
            {
                // A zero step along a monotonic axis is drawn straight, so the curve cannot
                // overshoot there; this also keeps the weight denominators below from being zero.
                if (IsMonotonicX() && start.X == end.X)
                {
                    points.Add(end);
                    return;
                }
                if (IsMonotonicY() && start.Y == end.Y)
                {
                    points.Add(end);
                    return;
                }
                // 1.7E+308 marks a missing neighbour; 0.5 averages the incoming and outgoing
                // chords equally.
                double num = ((previous == null) ? 1.7E+308 : 0.5);
                double num2 = ((next == null) ? 1.7E+308 : 0.5);
                double num3 = ((previous == null) ? 1.7E+308 : 0.5);
                double num4 = ((next == null) ? 1.7E+308 : 0.5);
                // Monotonic X weights the chords by their X spans. For previous.X 0, start.X 1 and
                // end.X 4, num = 1/(3+1) = 0.25, so the start tangent is 0.25*3 + 0.75*1 = 1.5
                // times (1 - tension).
                if (IsMonotonicX())
                {
                    if (previous != null)
                    {
                        num = Math.Abs(start.X - previous.X) / (Math.Abs(end.X - start.X) + Math.Abs(start.X - previous.X));
                        num3 = num;
                    }
                    if (next != null)
                    {
                        num2 = Math.Abs(end.X - start.X) / (Math.Abs(next.X - end.X) + Math.Abs(end.X - start.X));
                        num4 = num2;
                    }
                }
                // Y weights follow the Y spans. With only Y monotonic, X reuses the Y weights so
                // both coordinates share one parameterisation.
                if (IsMonotonicY())
                {
                    if (previous != null)
                    {
                        num3 = Math.Abs(start.Y - previous.Y) / (Math.Abs(end.Y - start.Y) + Math.Abs(start.Y - previous.Y));
                    }
                    if (next != null)
                    {
                        num4 = Math.Abs(end.Y - start.Y) / (Math.Abs(next.Y - end.Y) + Math.Abs(end.Y - start.Y));
                    }
                    if (!IsMonotonicX())
                    {
                        num = num3;
                        num2 = num4;
                    }
                }
                // Tension 0 keeps the full tangent, 0.5 halves it, and 1 zeroes every tangent that
                // has a neighbour.
                double num5 = 1.0 - tension;
                double num6 = ((num == 1.7E+308) ? 1.7E+308 : ((num * (end.X - start.X) + (1.0 - num) * (start.X - previous.X)) * num5));
                double num7 = ((num2 == 1.7E+308) ? 1.7E+308 : ((num2 * (next.X - end.X) + (1.0 - num2) * (end.X - start.X)) * num5));
                // With no previous point, m0 = 1.5*chord - 0.5*m1 makes the second derivative zero
                // at the start. For chord 10 and m1 4, m0 = 13.
                if (num6 == 1.7E+308)
                {
                    num6 = -0.5 * num7 + 1.5 * end.X - 1.5 * start.X;
                }
                if (num7 == 1.7E+308)
                {
                    num7 = -0.5 * num6 + 1.5 * end.X - 1.5 * start.X;
                }
                double num8 = ((num3 == 1.7E+308) ? 1.7E+308 : ((num3 * (end.Y - start.Y) + (1.0 - num3) * (start.Y - previous.Y)) * num5));
                double num9 = ((num4 == 1.7E+308) ? 1.7E+308 : ((num4 * (next.Y - end.Y) + (1.0 - num4) * (end.Y - start.Y)) * num5));
                if (num8 == 1.7E+308)
                {
                    num8 = -0.5 * num9 + 1.5 * end.Y - 1.5 * start.Y;
                }
                if (num9 == 1.7E+308)
                {
                    num9 = -0.5 * num8 + 1.5 * end.Y - 1.5 * start.Y;
                }
                // Samples inside the segment take the start point's gap flag, and the final sample
                // takes the end point's flag.
                segmentFlag = start.IsGap;
                SubdivideBezier(start.X, end.X, num6, num7, start.Y, end.Y, num8, num9, 10);
                if (points.Count > 0)
                {
                    ((LinePoint)points[points.Count - 1]).IsGap = end.IsGap;
                }
            }

            /// <summary>
            /// Recursively splits a cubic Hermite segment at t = 0.5 and appends only segment end
            /// points, so each call adds between 1 and 2^depth points. AddCurveSegment passes depth
            /// 10, allowing at most 1024 points per segment.
            /// </summary>
            private void SubdivideBezier(double x0, double x1, double dx0, double dx1, double y0, double y1, double dy0, double dy1, int depth)
            {
                double num = x1 - x0;
                double num2 = num - dx0;
                double num3 = num - dx1;
                double num4 = y1 - y0;
                double num5 = num4 - dy0;
                double num6 = num4 - dy1;
                // Recursion stops when depth runs out, or when both tangents differ from the chord
                // by a squared total of at most 4 so the piece is nearly straight. It also stops
                // when both ends and both Bezier control points (x0 + dx0/3, x1 - dx1/3) lie
                // beyond the same edge of the margin-extended plot; the convex hull then keeps the
                // whole piece outside.
                if (depth <= 0 || Math.Max(num2 * num2, num3 * num3) + Math.Max(num5 * num5, num6 * num6) <= 4.0 || (x0 < -20.0 && x1 < -20.0 && x0 + dx0 / 3.0 < -20.0 && x1 - dx1 / 3.0 < -20.0) || (y0 < -20.0 && y1 < -20.0 && y0 + dy0 / 3.0 < -20.0 && y1 - dy1 / 3.0 < -20.0) || (x0 > maxX && x1 > maxX && x0 + dx0 / 3.0 > maxX && x1 - dx1 / 3.0 > maxX) || (y0 > maxY && y1 > maxY && y0 + dy0 / 3.0 > maxY && y1 - dy1 / 3.0 > maxY))
                {
                    points.Add(new LinePoint(x1, y1, segmentFlag));
                }
                else
                {
                    // Hermite midpoint is (x0+x1)/2 + (dx0-dx1)/8 and its derivative is (6*(x1-x0)
                    // - dx0 - dx1)/4. Each half maps onto t in [0,1] again, so all tangents passed
                    // down are halved.
                    double num7 = (0.0 - dx0 - dx1 + 6.0 * (x1 - x0)) / 4.0;
                    double num8 = (0.0 - dy0 - dy1 + 6.0 * (y1 - y0)) / 4.0;
                    SubdivideBezier(x0, (dx0 - dx1 + 4.0 * (x1 + x0)) / 8.0, dx0 / 2.0, num7 / 2.0, y0, (dy0 - dy1 + 4.0 * (y1 + y0)) / 8.0, dy0 / 2.0, num8 / 2.0, depth - 1);
                    SubdivideBezier((dx0 - dx1 + 4.0 * (x1 + x0)) / 8.0, x1, num7 / 2.0, dx1 / 2.0, (dy0 - dy1 + 4.0 * (y1 + y0)) / 8.0, y1, num8 / 2.0, dy1 / 2.0, depth - 1);
                }
            }
        }

        /// <summary>
        /// Copied to each line in layoutLineObj; the default 0 uses unscaled tangents.
        /// </summary>
        private double tension;

        /// <summary>
        /// 4 asks layoutLineObj to detect monotonic directions from the points; any other value is
        /// passed to the lines unchanged.
        /// </summary>
        private int monotonicMode = 4;

        internal SplineLayer()
        {
            setGapColor(-65529, -1);
            UseNeighborPoints = true;
        }

        public virtual void setTension(double tension)
        {
            this.tension = tension;
        }

        public virtual void setMonotonicity(int monotonicMode)
        {
            this.monotonicMode = monotonicMode;
        }

        internal override LineObject createLineObj()
        {
            return new SplineLine(this);
        }

        /// <summary>
        /// Hands tension and monotonic mode to the line before the base layout. In mode 4, an axis
        /// counts as monotonic if every nonzero step along it has one sign.
        /// </summary>
        internal override void layoutLineObj(int xOffset, int yOffset, LineObject line)
        {
            SplineLine splineLine = (SplineLine)line;
            splineLine.SetTension(tension);
            int num = monotonicMode;
            if (num == 4)
            {
                ArrayList cnn = line.points;
                // Two or fewer points get no monotonic handling.
                if (cnn == null || cnn.Count <= 2)
                {
                    num = 0;
                }
                else
                {
                    bool flag = true;
                    bool flag2 = true;
                    int num2 = 0;
                    int num3 = 0;
                    // Zero steps are ignored. X values 0, 1, 1, 3 give signs +, 0, + and stay
                    // monotonic, while Y values 5, 3, 4 give -, + and do not. The loop ends early
                    // once both axes fail.
                    for (int i = 1; i < cnn.Count && (flag || flag2); i++)
                    {
                        LinePoint prev = (LinePoint)cnn[i - 1];
                        LinePoint cur = (LinePoint)cnn[i];
                        if (flag)
                        {
                            int num4 = NumericUtil.Sign(cur.X - prev.X);
                            if (num4 != 0)
                            {
                                if (num2 == 0)
                                {
                                    num2 = num4;
                                }
                                else if (num2 != num4)
                                {
                                    flag = false;
                                }
                            }
                        }
                        if (flag2)
                        {
                            int num5 = NumericUtil.Sign(cur.Y - prev.Y);
                            if (num5 != 0)
                            {
                                if (num3 == 0)
                                {
                                    num3 = num5;
                                }
                                else if (num3 != num5)
                                {
                                    flag2 = false;
                                }
                            }
                        }
                    }
                    // X and Y gives 3, X alone 1, Y alone 2, neither 0.
                    if (flag)
                    {
                        num = (flag2 ? 3 : 1);
                    }
                    else if (flag2)
                    {
                        num = 2;
                    }
                    else
                    {
                        num = 0;
                    }
                }
            }
            splineLine.SetMonotonicMode(num);
            base.layoutLineObj(xOffset, yOffset, line);
        }

        /// <summary>
        /// Builds a hotspot for one data item from the curve, running halfway by arc length to each
        /// neighbouring mapped point. It returns null when the item has no point.
        /// </summary>
        internal override int[] getImageMap(int dataSet, int dataItem)
        {
            SplineLine splineLine = (SplineLine)getLine(dataSet);
            if (splineLine == null)
            {
                return base.getImageMap(dataSet, dataItem);
            }
            // Null when BuildSpline returned early for fewer than 3 points.
            int[] array = splineLine.indexMap;
            if (array == null)
            {
                return base.getImageMap(dataSet, dataItem);
            }
            if (!NumericUtil.IsValidArrayIndex(array, dataItem))
            {
                return null;
            }
            int num = array[dataItem];
            if (num < 0)
            {
                return null;
            }
            // Searches for the nearest mapped neighbour on each side. The search stops at the
            // first unmapped slot when gapColor equals -16777216, so hotspots do not span gaps. Without
            // a neighbour, the point's own position is used.
            int num2 = -1;
            for (int num3 = dataItem - 1; num3 >= 0; num3--)
            {
                num2 = array[num3];
                if (num2 >= 0 || gapColor == -16777216)
                {
                    break;
                }
            }
            if (num2 == -1)
            {
                num2 = num;
            }
            int num4 = -1;
            for (int i = dataItem + 1; i < array.Length; i++)
            {
                num4 = array[i];
                if (num4 >= 0 || gapColor == -16777216)
                {
                    break;
                }
            }
            if (num4 == -1)
            {
                num4 = num;
            }
            // The hotspot covers the curve from halfway toward the previous point to halfway
            // toward the next, by arc length. The two fractional ends are interpolated between the
            // surrounding points.
            double num5 = splineLine.GetArcPosition(num, num2);
            double num6 = splineLine.GetArcPosition(num, num4);
            // Whole point positions inside the span. For example, with arc positions 7.3 and 12.6,
            // points 8 to 12 are copied, giving 12 - 8 + 3 = 7 entries.
            int num7 = (int)Math.Ceiling(num5);
            int num8 = (int)Math.Floor(num6);
            // Array size is the whole points strictly inside the span plus the two
            // interpolated ends.
            int num9 = num8 - num7 + 3;
            double[] array2 = new double[num9];
            double[] array3 = new double[num9];
            // The start lies 8 - 7.3 = 0.7 of the way from point 8 back to point 7; at a whole
            // position the interpolated end repeats that point.
            LinePoint before = (LinePoint)splineLine.points[(int)Math.Floor(num5)];
            LinePoint first = (LinePoint)splineLine.points[num7];
            array2[0] = first.X + (before.X - first.X) * ((double)num7 - num5);
            array3[0] = first.Y + (before.Y - first.Y) * ((double)num7 - num5);
            int num10 = 1;
            for (int num11 = num7; num11 <= num8; num11++)
            {
                LinePoint point = (LinePoint)splineLine.points[num11];
                array2[num10] = point.X;
                array3[num10] = point.Y;
                num10++;
            }
            LinePoint last = (LinePoint)splineLine.points[num8];
            LinePoint after = (LinePoint)splineLine.points[(int)Math.Ceiling(num6)];
            array2[num10] = last.X + (after.X - last.X) * (num6 - (double)num8);
            array3[num10] = last.Y + (after.Y - last.Y) * (num6 - (double)num8);
            // Without depth the span becomes a flat band; with depth it is extruded.
            if (depthX == 0 && depthY == 0)
            {
                return GetPolylineImageMap(array2, array3);
            }
            return GetDepthImageMap(array2, array3);
        }

        /// <summary>
        /// Turns a polyline into a closed band ImageMapHalfWidth wide on each side, or into a
        /// square when the path is very short.
        /// </summary>
        private int[] GetPolylineImageMap(double[] xCoords, double[] yCoords)
        {
            // Fewer vertices mean a smaller polygon; the tolerance is at least 2 pixels.
            AngleMath.SimplifyPolyline(xCoords, yCoords, 0, xCoords.Length - 1, Math.Max(2.0, ImageMapHalfWidth * 0.5));
            int num = AngleMath.CompactValidPoints(xCoords, yCoords, 0, xCoords.Length - 1);
            if (num == 2)
            {
                // For example, ends (10,10) and (13,12) with half-width 5 give midpoint (11,11),
                // all offsets under 5, and a square from (6,6) to (16,16).
                int num2 = (int)NumericUtil.RoundHalfUp(xCoords[0]);
                int num3 = (int)NumericUtil.RoundHalfUp(yCoords[0]);
                int num4 = (int)NumericUtil.RoundHalfUp(xCoords[1]);
                int num5 = (int)NumericUtil.RoundHalfUp(yCoords[1]);
                int num6 = (num2 + num4) / 2;
                int num7 = (num3 + num5) / 2;
                // A 2-point path whose ends lie within ImageMapHalfWidth of their midpoint becomes a square of
                // half-size ImageMapHalfWidth.
                if (Math.Abs(num2 - num6) < (double)ImageMapHalfWidth && Math.Abs(num4 - num6) < (double)ImageMapHalfWidth && Math.Abs(num3 - num7) < (double)ImageMapHalfWidth && Math.Abs(num5 - num7) < (double)ImageMapHalfWidth)
                {
                    return ClipRect(num6 - ImageMapHalfWidth, num7 - ImageMapHalfWidth, num6 + ImageMapHalfWidth, num7 + ImageMapHalfWidth);
                }
            }
            // Each point gives two band vertices: one side fills the array forward from the start
            // and the other fills it backward from the end, so the array traces one closed
            // outline.
            double[] array = new double[num * 4];
            int num8 = 0;
            double num9 = 0.0;
            double num10 = 0.0;
            for (int i = 0; i < num; i++)
            {
                // Reverse of the previous unit direction; it is zero at the first point because
                // num9 and num10 start at 0.
                double num11 = 0.0 - num9;
                double num12 = 0.0 - num10;
                if (i + 1 < num)
                {
                    num9 = xCoords[i + 1] - xCoords[i];
                    num10 = yCoords[i + 1] - yCoords[i];
                    double num13 = Math.Sqrt(num9 * num9 + num10 * num10);
                    num9 /= num13;
                    num10 /= num13;
                }
                else
                {
                    num9 = 0.0;
                    num10 = 0.0;
                }
                // Unit normal to the sum of the incoming and outgoing directions, so inner points
                // are offset along the corner bisector's normal and end points along their one
                // segment's normal.
                double num14 = num12 - num10;
                double num15 = num9 - num11;
                double num16 = Math.Sqrt(num14 * num14 + num15 * num15);
                num14 /= num16;
                num15 /= num16;
                double[] array2 = array;
                int num17 = num8;
                num8 = num17 + 1;
                array2[num17] = xCoords[i] + num14 * (double)ImageMapHalfWidth;
                double[] array3 = array;
                int num18 = num8;
                num8 = num18 + 1;
                array3[num18] = yCoords[i] + num15 * (double)ImageMapHalfWidth;
                // After num8 was advanced twice, array.Length - num8 is the mirrored slot for the
                // opposite side.
                array[array.Length - num8] = xCoords[i] - num14 * (double)ImageMapHalfWidth;
                array[array.Length - num8 + 1] = yCoords[i] - num15 * (double)ImageMapHalfWidth;
            }
            return ClipPolyline(array);
        }

        /// <summary>
        /// Builds an outline for a line extruded by the per-dataset depth. It splits the path into
        /// runs whose segments face one way relative to the depth direction and passes each run's
        /// strip to IntersectConvexPolygons with the outline built so far.
        /// </summary>
        private int[] GetDepthImageMap(double[] xCoords, double[] yCoords)
        {
            // Depth is shared among data sets, with at least 1 pixel; under swapXY the two offsets
            // swap and change sign.
            int num = Math.Max(1, depthX / dataSets.Count);
            int num2 = Math.Max(1, depthY / dataSets.Count);
            if (swapXY)
            {
                int num3 = num;
                num = 0 - num2;
                num2 = 0 - num3;
            }
            // Coordinates are rounded to 1/256 pixel and consecutive duplicates are removed in
            // place; num4 counts the points kept.
            int num4 = 0;
            for (int i = 0; i < xCoords.Length; i++)
            {
                xCoords[num4] = Math.Round(xCoords[i] * 256.0) / 256.0;
                yCoords[num4] = Math.Round(yCoords[i] * 256.0) / 256.0;
                if (num4 == 0 || xCoords[num4] != xCoords[num4 - 1] || yCoords[num4] != yCoords[num4 - 1])
                {
                    num4++;
                }
            }
            if (num4 == 0)
            {
                return null;
            }
            // If several points collapsed into one, a second point one unit away is added so there
            // is still a segment to extrude.
            if (num4 == 1 && xCoords.Length >= 2)
            {
                xCoords[1] = xCoords[0] + (double)NumericUtil.Sign(num2);
                yCoords[1] = yCoords[0] + (double)NumericUtil.Sign(num);
                num4++;
            }
            double[] array = null;
            int num5 = 0;
            int num6 = 0;
            double num7 = 0.0;
            for (int num8 = 1; num8 < num4; num8++)
            {
                ref double reference = ref yCoords[num8];
                reference = (double)reference + num7;
                // Sign of the segment against the depth offset (num, num2), showing which side the
                // extrusion falls on. For prev - cur = (-10, 0) and num2 = 3 the sign is -1.
                int num9 = NumericUtil.Sign((yCoords[num8 - 1] - yCoords[num8]) * (double)num + (xCoords[num8 - 1] - xCoords[num8]) * (double)num2);
                // Until a side is known, segments face neither way. Once it is known, the earlier
                // points and later zero-sign points are shifted by growing multiples of 1/256 in
                // Y, so they are no longer parallel to the depth.
                if (num6 == 0)
                {
                    num6 = num9;
                    if (num6 != 0)
                    {
                        double num10 = -0.00390625 * (double)num6 * (double)NumericUtil.Sign(num);
                        for (int num11 = 1; num11 < num8; num11++)
                        {
                            num7 += num10;
                            ref double reference2 = ref yCoords[num11];
                            reference2 = (double)reference2 + num7;
                        }
                        ref double reference3 = ref yCoords[num8];
                        reference3 = (double)reference3 + num7;
                    }
                }
                else if (num9 == 0)
                {
                    double num12 = -0.00390625 * (double)num6 * (double)NumericUtil.Sign(num);
                    ref double reference4 = ref yCoords[num8];
                    reference4 = (double)reference4 + num12;
                    num7 += num12;
                }
                // The run continues while the sign holds, except at the last point, where it must
                // close.
                if (num6 * num9 >= 0 && num8 != num4 - 1)
                {
                    continue;
                }
                if (num6 * num9 >= 0)
                {
                    num8++;
                }
                else
                {
                    num7 = 0.0;
                    ref double reference5 = ref yCoords[num8];
                    reference5 = (double)reference5 - num7;
                }
                // Strip for the run: front points forward, then the same points shifted by (num,
                // -num2) in reverse order.
                int num13 = (num8 - num5) * 4;
                double[] array2 = new double[num13];
                for (int num14 = num5; num14 < num8; num14++)
                {
                    int num15 = (num14 - num5) * 2;
                    array2[num15] = xCoords[num14];
                    array2[num15 + 1] = yCoords[num14];
                    array2[num13 - num15 - 2] = xCoords[num14] + (double)num;
                    array2[num13 - num15 - 1] = yCoords[num14] - (double)num2;
                }
                // The next run starts on this run's last point, so neighbouring strips share a
                // vertex.
                num5 = num8 - 1;
                num6 = num9;
                array = IntersectConvexPolygons(array, array2);
                // When the side flips at the last point, the final segment was not in the strip,
                // so it gets its own extruded quadrilateral.
                if (num8 == num4 - 1)
                {
                    double[] array3 = new double[8];
                    array3[0] = xCoords[num8 - 1];
                    array3[1] = yCoords[num8 - 1];
                    array3[2] = xCoords[num8];
                    array3[3] = yCoords[num8];
                    array3[4] = xCoords[num8] + (double)num;
                    array3[5] = yCoords[num8] - (double)num2;
                    array3[6] = xCoords[num8 - 1] + (double)num;
                    array3[7] = yCoords[num8 - 1] - (double)num2;
                    double[] array4 = array3;
                    array = IntersectConvexPolygons(array, array4);
                }
            }
            return ClipPolyline(array);
        }
    }
}
