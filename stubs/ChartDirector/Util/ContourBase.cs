// Stand-in for an absent part of the chart renderer: the base of the contour tracers, which
// collects the line segments they emit. Written from its callers.
using System.Collections;

namespace ChartDirector.Internal
{
    internal abstract class ContourBase
    {
        // The segments traced so far, each a double[] { x1, y1, x2, y2 } in grid coordinates.
        internal ArrayList segments = new ArrayList();

        // Starts a new trace.
        internal void Reset()
        {
            segments.Clear();
        }

        // Adds one segment.
        internal void AddSegment(double x1, double y1, double x2, double y2)
        {
            segments.Add(new double[] { x1, y1, x2, y2 });
        }
    }
}
