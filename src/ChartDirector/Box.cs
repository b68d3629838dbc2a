using System;
using System.Runtime.InteropServices;
namespace ChartDirector
{
	/// <summary>
	/// The base class for all box objects.
	/// </summary>
	[ComVisible(true)]
	public abstract class
	Box : DrawObj
	{
	//
	// Internal
	//

		// The chart where it belongs to.
		private BaseChart ownerChart = null;

		// The round corner radii
		private int radius1 = -1;   // the radius of the corner at the left top corner
		/// <summary>
		/// Negative means unset: the chart may fill it in if the box lies on the chart edges,
		/// otherwise the corner is drawn square.
		/// </summary>
		private int radius2 = -1;   // the radius of the corner at the right top corner
		private int radius3 = -1;   // the radius of the corner at the right bottom corner
		private int radius4 = -1;   // the radius of the corner at the left bottom corner

	//
	// Constructor
	//

		/// Prevents a default instance of the Box class from being created
		protected Box() { }

	//
	// APIs
	//

		/// <summary>
		/// Sets the position of a box.
		/// </summary>
		/// <param name="x">The x coordinate of the left edge of the box.</param>
		/// <param name="y">The y coordinate of the top edge of the box.</param>
		public abstract void setPos(int x, int y);


		/// <summary>
		/// Sets the size of the box.
		/// </summary>
		/// <param name="w">The width of the box in pixels.</param>
		/// <param name="h">The height of the box in pixels.</param>
		public abstract void setSize(int w, int h);


		/// <summary>
		/// Sets the background color and edge color of the box.
		/// </summary>
		/// <param name="color">The background color.</param>
		/// <param name="edgeColor">The edge color. -1 means no edge.</param>
		/// <param name="raisedEffect">The 3D raised effect.</param>
		public abstract void setBackground(int color, int edgeColor, int
			raisedEffect);


		/// <summary>
		/// Returns the x coordinate of the left edge of the box.
		/// </summary>
		public abstract int getLeftX();


		/// <summary>
		/// Returns the y coordinate of the top edge of the box.
		/// </summary>
		public abstract int getTopY();


		/// <summary>
		/// Returns the width of the box in pixels.
		/// </summary>
		public abstract int getWidth();


		/// <summary>
		/// Returns the height of the box in pixels.
		/// </summary>
		public abstract int getHeight();


		/// <summary>
		/// Sets the drawing order of the box.
		/// </summary>
		/// <param name="z">The z-order of the box.</param>
		public override void setZOrder(int z)
		{
			// Only forwards to DrawObj, so a box sorts by the same ZOrder field as every other
			// drawable object.
			base.setZOrder(z);
		}


		/// <summary>
		/// Sets the background color and edge color of the box.
		/// </summary>
		/// <param name="color">The background color.</param>
		/// <param name="edgeColor">The edge color (-1 means no edge).</param>
		public virtual void
		setBackground(int color, int edgeColor)
		{
			// Raised effect 0 is passed, so this overload gives no 3D effect.
			setBackground(color, edgeColor, 0);
		}


		/// <summary>
		/// Sets the background color and edge color of the box.
		/// </summary>
		/// <param name="color">The background color.</param>
		public virtual void
		setBackground(int color)
		{
			// Edge color -1 means no edge is drawn.
			setBackground(color, -1, 0);
		}


		/// <summary>
		/// Returns the coordinates of the box for use in image map.
		/// </summary>
		/// <param name="offsetX">The x offset of the box with respect to the
		/// left side of the image map (default is 0). Users should only set
		/// this value if the box is not located at x = 0 with respect to the
		/// left side of the image map.</param>
		/// <param name="offsetY">The y offset of the box with respect to the
		/// top side of the image map (default is 0). Users should only set
		/// this value if the box is not located at y = 0 with respect to the
		/// top side of the image map.</param>
		/// <returns>The coordinates of the box, which is a comma-delimited
		/// numeric string with 4 numbers - left, top, right and bottom
		/// coordinates.</returns>
		public abstract string getImageCoor(int offsetX, int offsetY);


		/// <summary>
		/// Returns the coordinates of the box for use in image map.
		/// </summary>
		/// <returns>The coordinates of the box, which is a comma-delimited
		/// numeric string with 4 numbers - left, top, right and bottom
		/// coordinates.</returns>
		public virtual string getImageCoor()
		{
			// Use this only for a box located at the image map origin; otherwise pass the offsets.
			return getImageCoor(0, 0);
		}


		//
		// Extracted methods
		//


		internal void
		SetOwnerChart(BaseChart c)
		{
			// Until this is called the owner is null, and DrawRoundedBox then leaves every unset
			// radius square.
			ownerChart = c;
		}


		/// <summary>
		/// Sets the round corners of the box. Modifications that may have been
		/// done previously using setRoundedCorners will be overwritten. Each
		/// corner will have its own distinct radious.
		/// </summary>
		/// <param name="r1">The radius of the corner at the top-left corner.</param>
		/// <param name="r2">The radius of the corner at the top-right corner is the
		/// same as r1 if the value is -1.</param>
		/// <param name="r3">The radius of the corner at the bottom-right corner is
		/// the same as r1 if the value is -1.</param>
		/// <param name="r4">The radius of the corner at the bottom-left corner is
		/// the same as r1 if the value is -1.</param>
		public virtual void setRoundedCorners(int r1, int r2, int r3, int r4)
		{
			// Only -1 copies r1. Other negative values are stored as given and are still treated
			// as unset when drawing.
			if (r2 == -1) r2 = r1;
			if (r3 == -1) r3 = r1;
			if (r4 == -1) r4 = r1;
			// All four fields are overwritten on every call, so earlier per-corner settings never
			// survive.
			radius1 = r1;
			radius2 = r2;
			radius3 = r3;
			radius4 = r4;
		}


		/// <summary>
		/// Sets the round corners of the box. Modifications that may have been
		/// done previously using setRoundedCorners will be overwritten. All
		/// corners will have the same radius.
		/// </summary>
		/// <param name="radius">The radius of the rounded corners. 
		/// </param>
		public virtual void setRoundedCorners(int radius)
		{
			// Passing -1 leaves all four corners unset, which lets the chart supply them for a box
			// on its edges.
			setRoundedCorners(radius, radius, radius, radius);
		}


		/// <summary>
		/// Sets the round corners of the box. Modifications that may have been
		/// done previously using setRoundedCorners will be overwritten. The 
		/// radius of the rounded corners will be 10 pixels.
		/// </summary>
		public virtual void setRoundedCorners()
		{
			setRoundedCorners(10, 10, 10, 10);
		}


		/// <summary>
		/// Uses the radii stored on this box and its owner chart, so call SetOwnerChart first if
		/// edge radii should be inherited.
		/// </summary>
		internal void
		DrawBox(DrawArea d, int left, int top, int right, int bottom, int edgeColor,
		int topLeftColor, int bottomRightColor)
		{
			// The stored radii are passed by value. Filling them from the chart never changes this
			// box's fields, so the lookup runs again on every paint.
			DrawRoundedBox(d, ownerChart, left, top, right, bottom, radius1, radius2,
				radius3, radius4, edgeColor, topLeftColor, bottomRightColor);
		}


		/// <summary>
		/// Paints a box with round corners.
		/// </summary>
		internal static void 
		DrawRoundedBox(DrawArea d, BaseChart chart, int left, int top, int right, int bottom,
		int radius1, int radius2, int radius3, int radius4, int edgeColor, int
		topLeftColor, int bottomRightColor)
		{
			// Take unset radii from the chart where the box lies on the chart edges
			if (chart != null)
			{
				// Edge tests compare against the last pixel (size - 1). A box that stops one pixel
				// short of an edge therefore inherits nothing from that edge.
				if (left == 0 && right == d.getWidth() - 1)
				{
					// The top edge is checked only when the box also spans the full width.
					if (top == 0)
					{
						// The box spans the top edge
						if (radius1 < 0) radius1 = (int)chart.getProperty(263);
						// Only negative radii are replaced, so a radius set explicitly on the box,
						// including 0, always wins over the chart's value.
						if (radius2 < 0) radius2 = (int)chart.getProperty(265);
					}
				}

				// A box can match several edge blocks. A corner filled by an earlier block is no
				// longer negative, so later blocks leave it alone. Example: a box from (0,0) to
				// (399,299) on a 400x300 area spans all four edges and gets all four radii from
				// the chart.
				if (left == 0 && top == 0 && bottom == d.getHeight() - 1)
				{
					// The box spans the left edge
					if (radius1 < 0) radius1 = (int)chart.getProperty(263);
					if (radius4 < 0) radius4 = (int)chart.getProperty(257);
				}

				// Spanning the right edge requires the full height, from top 0 to the last row.
				if (right == d.getWidth() - 1 && top == 0 && bottom == d.getHeight()
					- 1)
				{
					// The box spans the right edge
					if (radius2 < 0) radius2 = (int)chart.getProperty(265);
					if (radius3 < 0) radius3 = (int)chart.getProperty(259);
				}

				// Spanning the bottom edge requires the full width and the last row, but not top
				// == 0.
				if (left == 0 && right == d.getWidth() - 1 && bottom == d.getHeight()
					- 1)
				{
					// The box spans the bottom edge
					if (radius3 < 0) radius3 = (int)chart.getProperty(259);
					// Any radius still negative here is drawn square by the Math.Max clamp below.
					if (radius4 < 0) radius4 = (int)chart.getProperty(257);
				}
			}

			// Draw the Box
			d.DrawRect(left, top, right, bottom, System.Math.Max(radius1, 0), System.Math.Max(radius2, 0),
				System.Math.Max(radius3, 0), System.Math.Max(radius4, 0), edgeColor, topLeftColor, bottomRightColor);
		}
	}
}
