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
            // data; j holds those original indices.
            anz.ResetLastPoint();
            for (int x = 0; x < k - 1; ++x)
            {
                // Non-consecutive indices mean points were skipped between them, so the segment
                // bridges a gap and takes the gap colour and width.
                if (j[x] + 1 != j[x + 1])
                    anz.DrawLineSegment(h[x], i[x], h[x + 1], i[x + 1], GapColor, GapWidth);
                else
                    anz.DrawLineSegment(h[x], i[x], h[x + 1], i[x + 1], l, n);
            }

            // Needs at least two points; the closing segment counts as a gap unless both the first
            // and last data points are present.
            if ((k > 1) && (CloseLoop))
            {
                //close the loop
                if ((j[0] != 0) || (j[k - 1] != f.Length - 1))
                    anz.DrawLineSegment(h[k - 1], i[k - 1], h[0], i[0],
                        GapColor, GapWidth);
                else
                    anz.DrawLineSegment(h[k - 1], i[k - 1], h[0], i[0],
                        l, n);
            }
        }

        // the line loop flag.
		internal bool CloseLoop = true;

        // gap line width and color
        internal int GapColor = -16777216;
		internal int GapWidth = -1;
	}
}
