namespace ChartDirector.Internal
{
    /// <summary>
    /// Uses an oct tree to assign colors to a palette. Adding a color to the oct tree is cheap,
    /// so many colors can be added quickly in sequence. Building the palette or mapping a color
    /// to a palette index walks the tree, so BuildPalette() is normally called after all colors
    /// are added.
    /// </summary>
    internal class OctreeQuantizer : DrawArea.IPaletteSource
    {
        /// <summary>
        /// The number of leaf nodes in the oct tree</summary>
        private int leafCount;

        /// <summary>
        /// The maximum number of leaf nodes kept in the oct tree</summary>
        private int maxLeaves;

        /// <summary>
        /// The palette returned by BuildPalette()</summary>
        private int[] palette;

        /// <summary>
        /// The number of palette entries placed before the oct tree colors</summary>
        private int reservedColors;

        /// <summary>
        /// The leaf node of the last color added</summary>
        private ColorOctreeNode lastAddedNode;

        /// <summary>
        /// The palette index of the last color looked up</summary>
        private int lastFoundIndex;

        /// <summary>
        /// The square distance between the looked up color and the closest leaf so far</summary>
        private int closestDistance;

        /// <summary>
        /// The current depth of the oct tree</summary>
        private int maxDepth = 7;

        /// <summary>
        /// The inner nodes of the oct tree, one linked list per level</summary>
        private ColorOctreeNode[] levelHeads = new ColorOctreeNode[8];

        /// <summary>
        /// The last color added</summary>
        private int lastAddedColor = -1;

        /// <summary>
        /// The last color looked up</summary>
        private int lastFoundColor = -1;

        /// <summary>
        /// Creates the quantizer.</summary>
        /// <param name="maxLeafCount">the maximum number of leaf nodes, at most 256</param>
        /// <param name="reservedCount">the number of palette entries placed before the oct tree colors</param>
        internal OctreeQuantizer(int maxLeafCount, int reservedCount)
        {
            maxLeaves = System.Math.Min(maxLeafCount, 256);
            this.reservedColors = reservedCount;
            // The root is an inner node at level 0, so levelHeads[0] always holds the root. Both
            // AddColor and FindIndex start from it.
            this.CreateNode(0);
        }

        /// <summary>
        /// Creates an oct tree node</summary>
        /// <param name="level">the tree level</param>
        /// <returns>the new node</returns>
        private ColorOctreeNode CreateNode(int level)
        {
            // Nodes deeper than maxDepth are leaves. Once a reduction lowers maxDepth, later
            // colors get leaves at that shallower level.
            bool isLeaf = level > maxDepth;
            ColorOctreeNode node = new ColorOctreeNode(isLeaf);
            if (isLeaf)
            {
                leafCount = leafCount + 1;
            }
            else
            {
                // The parent field links the inner nodes of one level into a list, with the newest
                // node at the head. It does not point to the tree parent.
                node.parent = this.levelHeads[level];
                this.levelHeads[level] = node;
            }
            return node;
        }

        /// <summary>
        /// Adds a color into the oct tree</summary>
        /// <param name="color">the color to add, encoded as (red &lt;&lt; 16 | green &lt;&lt; 8 | blue)</param>
        internal void AddColor(int color)
        {
            // A run of the same color skips the tree walk and adds straight to the cached leaf's
            // sums and count.
            if (color == this.lastAddedColor && this.lastAddedNode != null)
            {
                ColorOctreeNode redNode = this.lastAddedNode;
                redNode.redSum = redNode.redSum + (color >> 16 & 255);
                ColorOctreeNode greenNode = this.lastAddedNode;
                greenNode.greenSum = greenNode.greenSum + (color >> 8 & 255);
                ColorOctreeNode blueNode = this.lastAddedNode;
                blueNode.blueSum = blueNode.blueSum + (color & 255);
                ColorOctreeNode countNode = this.lastAddedNode;
                countNode.pixelCount = countNode.pixelCount + 1;
                return;
            }
            int level = 0;
            ColorOctreeNode node = this.levelHeads[0];
            while (node.children != null)
            {
                ColorOctreeNode[] children = node.children;
                // Picks bit (7 - level) of each channel and packs it as red<<2 | green<<1 | blue.
                // The mask 65793 is 0x010101, one bit per channel. The shifts by 7 and 14 slide
                // the green and red bits down to bits 1 and 2. For example, at level 0, color
                // 0x80FF00 has the top red and green bits set, giving index 6.
                int index = (color >> (7 - level)) & 65793;
                index = index | index >> 7;
                index = index | index >> 14;
                index = index & 7;
                ColorOctreeNode child = children[index];
                if (child == null)
                {
                    child = this.CreateNode(level + 1);
                    children[index] = child;
                }
                node = child;
                level = level + 1;
            }
            node.redSum = node.redSum + (color >> 16 & 255);
            node.greenSum = node.greenSum + (color >> 8 & 255);
            node.blueSum = node.blueSum + (color & 255);
            node.pixelCount = node.pixelCount + 1;
            if (leafCount > maxLeaves)
            {
                while (leafCount > maxLeaves)
                {
                    // Skips levels whose lists have been used up, so merging always happens at the
                    // deepest level that still has inner nodes.
                    while (this.levelHeads[maxDepth] == null)
                    {
                        maxDepth = maxDepth - 1;
                    }
                    ColorOctreeNode reducible = this.levelHeads[maxDepth];
                    // MergeChildren turns the node into a leaf. Its return value is subtracted
                    // from the leaf count, so the loop ends once the count is at or below
                    // maxLeaves.
                    leafCount = leafCount - reducible.MergeChildren();
                    // Pops the merged node off its level list.
                    this.levelHeads[maxDepth] = reducible.parent;
                }
                // The cached leaf may have been merged away, so the next AddColor of the same
                // color walks the tree again.
                this.lastAddedNode = null;
                return;
            }
            this.lastAddedColor = color;
            this.lastAddedNode = node;
        }

        /// <summary>
        /// Matches a color against the oct tree.</summary>
        /// <param name="color">the color, encoded as (red &lt;&lt; 16 | green &lt;&lt; 8 | blue)</param>
        /// <returns>the index of the closest palette color in the oct tree</returns>
        public virtual int FindIndex(int color)
        {
            // Repeated lookups of the same color return the cached index without walking the tree.
            if (color == this.lastFoundColor)
            {
                return this.lastFoundIndex;
            }
            int level = 0;
            ColorOctreeNode node = this.levelHeads[0];
            while (node.children != null)
            {
                ColorOctreeNode[] children = node.children;
                // Uses the same child index as AddColor, so a lookup follows the path the color
                // took when it was added.
                int index = (color >> (7 - level)) & 65793;
                index = index | index >> 7;
                index = index | index >> 14;
                index = index & 7;
                ColorOctreeNode child = children[index];
                if (child == null)
                {
                    // Starts above the largest possible squared distance, 3 * 255 * 255 = 195075,
                    // so the first leaf examined always becomes the closest.
                    this.closestDistance = 262144;
                    // When the color's path leaves the tree, the nearest leaf by squared RGB
                    // distance under the last reached node is used instead.
                    node = this.FindClosestLeaf(node, color >> 16 & 255, color >> 8 & 255, color & 255, node);
                    break;
                }
                node = child;
                level = level + 1;
            }
            this.lastFoundColor = color;
            // The level field of a leaf holds its palette index, which CollectPalette writes.
            // Indices are only meaningful after BuildPalette has run.
            this.lastFoundIndex = node.level;
            return this.lastFoundIndex;
        }

        int DrawArea.IPaletteSource.IndexOf(int A_0)
        {
            return this.FindIndex(A_0);
        }

        /// <summary>
        /// Matches a color against the oct tree. This is a convenience overload that combines
        /// the components into a single int before calling FindIndex(int).</summary>
        /// <param name="red">the red component of the color, range 0 to 255</param>
        /// <param name="green">the green component of the color, range 0 to 255</param>
        /// <param name="blue">the blue component of the color, range 0 to 255</param>
        /// <returns>the index of the closest palette color in the oct tree</returns>
        public int IndexOf(int red, int green, int blue)
        {
            return this.FindIndex(red << 16 | green << 8 | blue);
        }

        /// <summary>
        /// Finds the leaf node closest to a color below an oct tree node</summary>
        /// <param name="node">an oct tree node</param>
        /// <param name="red">the red component of the color, range 0 to 255</param>
        /// <param name="green">the green component of the color, range 0 to 255</param>
        /// <param name="blue">the blue component of the color, range 0 to 255</param>
        /// <param name="closest">the closest leaf node so far</param>
        /// <returns>the closest leaf node</returns>
        private ColorOctreeNode FindClosestLeaf(ColorOctreeNode node, int red, int green, int blue, ColorOctreeNode closest)
        {
            int i = 0;
            for (; i < 8; i = i + 1)
            {
                ColorOctreeNode child = node.children[i];
                if (child != null)
                {
                    if (child.children != null)
                    {
                        closest = this.FindClosestLeaf(child, red, green, blue, closest);
                    }
                    else
                    {
                        int average = child.AverageColor();
                        int dr = red - (average >> 16);
                        int dg = green - (average >> 8 & 255);
                        int db = blue - (average & 255);
                        // Squared Euclidean distance in RGB space. Its largest value is 195075, so
                        // it never overflows an int.
                        int distance = dr * dr + dg * dg + db * db;
                        if (distance < this.closestDistance)
                        {
                            this.closestDistance = distance;
                            closest = child;
                        }
                    }
                }
            }
            return closest;
        }

        public virtual int[] BuildPalette()
        {
            // The palette is built once and then reused. Colors added afterwards are not reflected
            // in it.
            if (this.palette == null)
            {
                // Holds 256 entries, so reservedColors plus the leaf count must not exceed 256.
                // maxLeaves is capped at 256 for this reason.
                this.palette = new int[256];
                // The tree's colors start after the reserved entries, which remain zero in this
                // array.
                this.CollectPalette(this.levelHeads[0], this.reservedColors);
            }
            return this.palette;
        }

        int[] DrawArea.IPaletteSource.Colors()
        {
            return this.BuildPalette();
        }

        public virtual int ColorCount()
        {
            // Counts the reserved entries plus the current leaves. After BuildPalette this is one
            // more than the highest index that was filled.
            return this.reservedColors + leafCount;
        }

        int DrawArea.IPaletteSource.Count()
        {
            return this.ColorCount();
        }

        /// <summary>
        /// Collects the leaf nodes in the oct tree into the palette</summary>
        /// <param name="node">an oct tree node</param>
        /// <param name="index">the next palette index to fill</param>
        /// <returns>the next available location in the palette</returns>
        private int CollectPalette(ColorOctreeNode node, int index)
        {
            if (node.children == null)
            {
                // Each leaf contributes its average color and records its own palette index for
                // FindIndex.
                this.palette[index] = node.AverageColor();
                node.level = index;
                index = index + 1;
            }
            else
            {
                int i = 0;
                // Children are visited in index order, so palette order follows tree order rather
                // than pixel counts.
                for (; i < 8; i = i + 1)
                {
                    ColorOctreeNode child = node.children[i];
                    if (child != null)
                    {
                        index = this.CollectPalette(child, index);
                    }
                }
            }
            return index;
        }
    }
}
