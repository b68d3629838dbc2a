// Stand-in for an absent part of the chart renderer: the result record of
// CoordinateTransform.Transform. Written from its callers.
namespace ChartDirector.Internal
{
    internal class SourcePoint
    {
        // the source x and y of a destination pixel
        internal double X;
        internal double Y;

        // the source pixels that one destination pixel spans, in x and in y
        internal double SpanX;
        internal double SpanY;
    }
}
