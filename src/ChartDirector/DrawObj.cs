using System;
using System.Runtime.InteropServices;
namespace ChartDirector
{
	/// <summary>
	/// Base class for all drawable objects in a chart.
	/// </summary>
	[ComVisible(true)]
	public abstract class DrawObj : System.IComparable
	{
	//
	// Class fields
	//

		/// <summary>
		/// The z-order of the object that indicates whether it is painted on top
		/// of other objects.
		/// </summary>
		internal int ZOrder = 65535;

	//
	// Constructor
	//

		/// Prevents a default instance of the DrawObj class from being created
		protected DrawObj() { }

	//
	// APIs
	//

		/// <summary>
		/// Sets the drawing order of the object.
		/// </summary>
		/// <param name="z">The z-order of the object.</param>
		public virtual void setZOrder(int z)
		{
			// A lower value sorts earlier in CompareTo. The default is 65535.
			ZOrder = z;
		}


	//
	// Implements System.IComparable.CompareTo
	//

		/// <summary>
		/// Compares to another DrawObj. Used by inner machinery for sorting.
		/// </summary>
		public virtual int CompareTo(Object obj) {
			// The cast throws if obj is not a DrawObj, and a null obj also throws. Only DrawObj
			// instances may be sorted together.
			int objZ = ((DrawObj)obj).ZOrder;
			if (ZOrder < objZ) return -1;
			if (ZOrder > objZ) return 1;
			// Equal z-orders compare as 0, so the relative order of tied objects is left to the
			// sort and is not guaranteed.
			return 0;
		}

	//
	// Extracted methods
	//

		internal abstract void paint(DrawArea d);
	}
}
