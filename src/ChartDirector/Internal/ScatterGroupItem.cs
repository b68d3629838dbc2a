namespace ChartDirector.Internal {
	//
	// A single item of a 3D scatter group, drawn by the group itself
	//
	internal class ScatterGroupItem : IIconSource {
		private ThreeDScatterGroup group;
		private int index;
		/// <summary>
		/// The sort key passed in at construction, returned by GetHeight and passed on to the
		/// group when drawing.
		/// </summary>
		private int sortKey;

		//
		// Constructor
		//
		internal ScatterGroupItem(ThreeDScatterGroup group, int index, int sortKey) {
			this.group = group;
			this.index = index;
			this.sortKey = sortKey;
		}

		internal override int GetWidth() {
			return index;
		}

		internal override int GetHeight() {
			return sortKey;
		}

		/// <summary>
		/// Drawing is done by the group, which is given this item's index and sort key.
		/// </summary>
		internal override void Draw(DrawArea d, int x, int y) {
			group.DrawSymbol(d, x, y, index, sortKey);
		}
	}
}
