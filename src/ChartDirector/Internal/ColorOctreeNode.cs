 //  ============================ 
 //  ChartDirector Class 
 //  ============================ 
 using ChartDirector.Internal;

namespace ChartDirector.Internal
{
    //
    // ColorOctreeNode is an octree node used for colour clustering.
    //
internal class ColorOctreeNode
{
//
// Construct either a branch node or a leaf node.
//
internal ColorOctreeNode(bool isLeaf) {
  if (!isLeaf) {
    //create node array;
    this.children = new ColorOctreeNode[8];
  }
}

//
// Compute the average colour in the cluster
//
internal int AverageColor() {
  // Adding half the count rounds to the nearest value instead of truncating; e.g. redSum 5 over 2
  // pixels gives (5+1)/2 = 3.
  int red = this.redSum + this.pixelCount / 2;
  int green = this.greenSum + this.pixelCount / 2;
  int blue = this.blueSum + this.pixelCount / 2;
  // Packed as 0xRRGGBB. A pixelCount of zero throws DivideByZeroException.
  return (red / this.pixelCount & 0xFF) << 0x10 | (green / this.pixelCount & 0xFF) << 8 | blue / this.pixelCount & 0xFF;
}

//
// Merge branch child nodes into parent nodes if possible.
//
internal int MergeChildren() {
  int merged = 0;
  int i = 0;
  while (i < 8) {
    ColorOctreeNode child = this.children[i];
    if (child != null) {
      ++merged;
      this.redSum += child.redSum;
      this.greenSum += child.greenSum;
      this.blueSum += child.blueSum;
      this.pixelCount += child.pixelCount;
    }
    i++;
  }
  // Dropping the child array turns this node into a leaf that holds the children's combined sums.
  this.children = null;
  // The number of colours saved: n children collapse into one, so the count is n - 1, or -1 when
  // there were no children.
  return merged - 1;
}

//
// Sum of the red components
//
internal int redSum;

//
// Sum of the green components
//
internal int greenSum;

//
// Sum of the blue components
//
internal int blueSum;

//
// The number of pixels in this node.
//
internal int pixelCount;

//
// Child nodes if this is a branch node.
//
internal ColorOctreeNode[] children;

internal ColorOctreeNode parent;

internal int level;

}
}
