namespace ChartDirector
{
using System.Collections;

using ChartDirector.Internal;

///<summary>
/// <para>This class represents a PolarLineLayer that joins data points with a smooth
/// spline curve.</para>
///</summary>
[System.Runtime.InteropServices.ComVisible(true)]
public class PolarSplineLineLayer : PolarLineLayer {
    // "tension" parameter for generating the spline
    private double tension;

    ///<summary>
    /// <para>Sets the tension parameter for generating the spline.</para>
    ///</summary>
    ///<param name="tension">
    /// <para>The tension parameter for generating the spline. A value of 1 generate a
    /// straight line that joins the data points. A value of 0 generates a round curve that
    /// passes through all data points. The default value is 0.</para>
    ///</param>
    public virtual void setTension(double tension) {
        // The value is stored as given. Until it is set, it is 0.
        this.tension = tension;
    }

    internal override void onPaint() {
        //
        // At least 3 data points are need for a spline curve. If there are only two data points,
        // use straight lines.
        //
        if (PointCount < 3) {
            base.onPaint();
            return;
        }

        //
        // Obtain the spline points
        //
        ArrayList pts = new ArrayList();
        calcSplinePoints(pts);

        //
        // Connect the spline points with lines
        //
        Area.ResetLastPoint();
        for (int i = 0; i < (pts.Count - 1); ++i)
        {
            SplinePoint currPt = (SplinePoint)pts[i];
            SplinePoint nextPt = (SplinePoint)pts[i + 1];
            if (currPt.isGap)
            {
                Area.DrawLineSegment(currPt.x, currPt.y, nextPt.x, nextPt.y, GapColor, GapWidth);
            }
            else
            {
                Area.DrawLineSegment(currPt.x, currPt.y, nextPt.x, nextPt.y, Color, LineWidth);
            }
        }
    }

    private void calcSplinePoints(ArrayList pts) {
        // Tension 0 gives x = 0.5. Tension 1 gives x = 0, which reduces the multipliers to {0, 2,
        // -2, 0, 0, -3, 3, 0, 0, 0, 0, 0, 0, 1, 0, 0}.
        double x = (1 - tension) / 2;
        double[] multipliers = {
                -x, 2 - x, x - 2, x, 2 * x, x - 3, (3 - 2 * x),
                -x, -x, 0, x, 0, 0, 1, 0, 0
            };

        // The wrap-around section uses the last two and the first two points, so the curve meets
        // point 0 smoothly.
        if (CloseLoop)
        {
            // data points form a data ring if the data series are closed.
            getSplinePoints(pts, multipliers, multipliers, multipliers);
            getSplinePoints(pts, multipliers, XCoors[PointCount - 2], YCoors[PointCount - 2],
                XCoors[PointCount - 1], YCoors[PointCount - 1], XCoors[0], YCoors[0],
                XCoors[1], YCoors[1], (PointIndices
                    [PointCount - 1] != (Values.Length - 1)) || (PointIndices
                    [0] != 0));

            // the first point of the curve is added to close the ring
            pts.Add(new SplinePoint(XCoors[0], YCoors[0], true));
        }
        else
        {
            // no ring
            getSplinePoints(pts, multipliers, multipliers, multipliers);

            // the last data point ends the curve
            pts.Add(new SplinePoint(XCoors[PointCount - 1], YCoors[PointCount - 1], true));
        }
    }
}
}
