/*
 * Pairs an integer index with a double value; nothing links the two.
 */
using System;

namespace ChartDirector.Internal
{
	internal class IndexedValue
	{
		internal int Index;

		internal double Value;
	}
}
