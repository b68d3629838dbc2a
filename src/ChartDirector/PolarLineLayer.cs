namespace ChartDirector
{
    /// <summary>
    /// A line connecting the data points of a polar chart.
    /// </summary>
	[System.Runtime.InteropServices.ComVisible(true)]
    public class PolarLineLayer : PolarLayer
	{
        /// <summary>
        /// Sets whether the last data point is joined back to the first one.
        /// </summary>
		public virtual void setCloseLoop(bool b)
		{
            CloseLoop = b;
		}
		
		/// <summary>
		/// Set the line color and width used where there are missing data points.
		/// </summary>
		/// <param name="lineColor">The line color when there are missing data points.</param>
		/// <param name="lineWidth">The line width when there are missing data points.</param>
		public virtual void setGapColor(int lineColor, int lineWidth)
		{
            GapColor = lineColor;
            GapWidth = lineWidth;
		}

		/// <summary>
		/// Set the line color used where there are missing data points.
		/// </summary>
		/// <param name="lineColor">The line color when there are missing data points.</param>
		public virtual void setGapColor(int lineColor)
		{
			// Width -1 is the same value GapWidth starts with.
			setGapColor(lineColor, -1);
		}

        internal override void onPaint()
        {
            // Each segment is coloured by whether the two points are adjacent in the original
            // data; PointIndices holds those original indices.
            Area.ResetLastPoint();
            for (int x = 0; x < PointCount - 1; ++x)
            {
                // Non-consecutive indices mean points were skipped between them, so the segment
                // bridges a gap and takes the gap colour and width.
                if (PointIndices[x] + 1 != PointIndices[x + 1])
                    Area.DrawLineSegment(XCoors[x], YCoors[x], XCoors[x + 1], YCoors[x + 1], GapColor, GapWidth);
                else
                    Area.DrawLineSegment(XCoors[x], YCoors[x], XCoors[x + 1], YCoors[x + 1], Color, LineWidth);
            }

            // Needs at least two points; the closing segment counts as a gap unless both the first
            // and last data points are present.
            if ((PointCount > 1) && (CloseLoop))
            {
                //close the loop
                if ((PointIndices[0] != 0) || (PointIndices[PointCount - 1] != Values.Length - 1))
                    Area.DrawLineSegment(XCoors[PointCount - 1], YCoors[PointCount - 1], XCoors[0], YCoors[0],
                        GapColor, GapWidth);
                else
                    Area.DrawLineSegment(XCoors[PointCount - 1], YCoors[PointCount - 1], XCoors[0], YCoors[0],
                        Color, LineWidth);
            }
        }

        // the line loop flag.
		internal bool CloseLoop = true;

        // gap line width and color
        internal int GapColor = -16777216;
		internal int GapWidth = -1;
	}
}
