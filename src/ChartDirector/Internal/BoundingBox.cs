/*
 * Holds a rectangle's four edges as doubles; no ordering between them is enforced.
 */
namespace ChartDirector.Internal
{
	internal class BoundingBox
	{
		internal double Left;

		internal double Top;

		internal double Right;

		internal double Bottom;
	}
}
