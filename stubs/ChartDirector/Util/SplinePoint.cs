// Stand-in for an absent part of the chart renderer: one point of a sampled spline curve, with
// whether the segment from it to the next point is a gap. Written from its callers.
namespace ChartDirector.Internal
{
    internal class SplinePoint
    {
        internal double x;
        internal double y;
        internal bool isGap;

        internal SplinePoint(double x, double y, bool isGap)
        {
            this.x = x;
            this.y = y;
            this.isGap = isGap;
        }
    }
}
