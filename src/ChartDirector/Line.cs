/*
 * Stores a straight line's two end points, color and width, and when painted passes them unchanged
 * to the drawing area's line call.
 */
namespace ChartDirector
{
	/// <summary>
	/// A line in a chart.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(true)]
    public class Line : DrawObj
	{
		public override void setZOrder(int z)
		{
			base.setZOrder(z);
		}
		
		/// <summary>
		/// Only stores the coordinates; they take effect when paint next runs.
		/// </summary>
		public virtual void setPos(int x1, int y1, int x2, int y2)
		{
			startX = x1;
			startY = y1;
			endX = x2;
			endY = y2;
		}
		
		public virtual void setColor(int c)
		{
			this.lineColor = c;
		}
		
		public virtual void setWidth(int w)
		{
			this.lineWidth = w;
		}
		
		internal override void paint(DrawArea d)
		{
			d.line(startX, startY, endX, endY, lineColor, this.lineWidth);
		}

        // line width and color
        private int lineColor = -65535;
		private int lineWidth = 1;
		// line coordinates
		private int startX;
		private int startY;
		private int endX;
		private int endY;
	}
}
