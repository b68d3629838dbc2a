/*
 * Turns a grid of numbers into contour line segments, maps pixel positions to one of two colors on
 * either side of an axis value, seeds a pseudo-random source, and supplies two kinds of icons. The
 * contour tracer records the minimum and maximum of each 16×16 block of the grid once. Each trace
 * then scans only the blocks whose range contains the level, passing every cell to AddSegment in
 * the base class. The zone callback turns its data value into a pixel coordinate on its first
 * colorAt call. The two icon sources either draw a polygon or ellipse, or copy an existing
 * DrawArea.
 */
using ChartDirector;
using ChartDirector.Internal;
using System;
namespace ChartDirector.Internal
{
	/// <summary>
	/// The values array is row-major, with cell (row, column) at row*columns+column. The row count
	/// is Length/columns, so a trailing partial row is ignored.
	/// </summary>
	internal class ContourLineTracer : ContourBase
	{
		/// <summary>
		/// Blocks span 16 cells each way. The code below uses the literal 16, which has the same
		/// value.
		/// </summary>
		private const int BlockSize = 16;

		private double[] data;

		private int columns;

		/// <summary>
		/// Largest non-hole value in each block, indexed blockRow*blockColumns+blockColumn. It is
		/// filled once by the constructor and read by TraceContour on every trace.
		/// </summary>
		private double[] blockMax;

		private double[] blockMin;

		internal ContourLineTracer(double[] values, int columnCount)
		{
			this.data = values;
			this.columns = columnCount;
			int rows = values.Length / columnCount;
			// Ceiling division, so a partial block at the edge still gets an entry: 40 columns
			// gives (40+15)/16 = 3 block columns.
			int blockColumns = (columnCount + 16 - 1) / 16;
			int blockRows = (rows + 16 - 1) / 16;
			this.blockMax = new double[blockColumns * blockRows];
			this.blockMin = new double[blockColumns * blockRows];
			for (int blockRow = 0; blockRow < blockRows; blockRow++)
			{
				int blockOffset = blockRow * blockColumns;
				int rowStart = blockRow * 16;
				// Each block reaches one row past its 16 so that it shares its boundary row with
				// the next block. Cells that straddle two blocks are then covered. With 40 rows,
				// the blocks cover rows 0–16, 16–32 and 32–39.
				int rowEnd = System.Math.Min(rows, rowStart + 16 + 1);
				for (int blockColumn = 0; blockColumn < blockColumns; blockColumn++)
				{
					int columnStart = blockColumn * 16;
					int columnEnd = System.Math.Min(columnCount, columnStart + 16 + 1);
					// These start values survive only if every cell in the block is a hole. The
					// block then keeps min above max, and TraceContour's range test can never pass
					// for it.
					double min = 1.7E+300;
					double max = -1.7E+300;
					for (int row = rowStart; row < rowEnd; row++)
					{
						int rowOffset = row * columnCount;
						int start = rowOffset + columnStart;
						int end = rowOffset + columnEnd;
						for (int index = start; index < end; index++)
						{
							double value = values[index];
							// Cells equal to 1.7E+308 are treated as holes, and they are left out
							// of the block range.
							if (value != 1.7E+308)
							{
								if (value < min)
								{
									min = value;
								}
								if (value > max)
								{
									max = value;
								}
							}
						}
					}
					this.blockMin[blockOffset + blockColumn] = min;
					this.blockMax[blockOffset + blockColumn] = max;
				}
			}
		}

		/// <summary>
		/// Walks the same block layout the constructor built and traces only the blocks whose
		/// stored range contains the level. The direction argument is passed down and decides which
		/// edges get drawn when a cell edge lies exactly on the level.
		/// </summary>
		internal void TraceContour(double level, double unusedLevel, int direction)
		{
			this.Reset();
			int rows = this.data.Length / this.columns;
			int blockColumns = (this.columns + 16 - 1) / 16;
			int blockRows = (rows + 16 - 1) / 16;
			for (int blockRow = 0; blockRow < blockRows; blockRow++)
			{
				int blockOffset = blockRow * blockColumns;
				int rowStart = blockRow * 16;
				int rowEnd = System.Math.Min(rows, rowStart + 16 + 1);
				for (int blockColumn = 0; blockColumn < blockColumns; blockColumn++)
				{
					// The test is inclusive, so a level equal to a block's min or max is still
					// traced, which the on-level edge cases need.
					if (this.blockMin[blockOffset + blockColumn] <= level && this.blockMax[blockOffset + blockColumn] >= level)
					{
						int columnStart = blockColumn * 16;
						int columnEnd = System.Math.Min(this.columns, columnStart + 16 + 1);
						this.TraceBlock(columnStart, rowStart, columnEnd, rowEnd, level, direction);
					}
				}
			}
		}

		/// <summary>
		/// Treats each pair of neighbouring rows and columns as a cell with corners
		/// topLeft/topRight (row-1) and bottomLeft/bottomRight (row). Segment endpoints are in grid
		/// units: x is a column index and y is a row index. The right-hand corner values are
		/// carried over as the next cell's left-hand ones, so each row reads each value once per
		/// row pair.
		/// </summary>
		private void TraceBlock(int startColumn, int startRow, int endColumn, int endRow, double level, int direction)
		{
			int previousRowOffset = startRow * this.columns;
			for (int row = startRow + 1; row < endRow; row++)
			{
				int rowOffset = row * this.columns;
				double topLeft = this.data[previousRowOffset + startColumn];
				double bottomLeft = this.data[rowOffset + startColumn];
				for (int column = startColumn + 1; column < endColumn; column++)
				{
					double topRight = this.data[previousRowOffset + column];
					double bottomRight = this.data[rowOffset + column];
					// A cell with any hole corner emits nothing. Its right corners still become
					// the next cell's left corners before it moves on.
					if (topLeft == 1.7E+308 || bottomLeft == 1.7E+308 || topRight == 1.7E+308 || bottomRight == 1.7E+308)
					{
						topLeft = topRight;
						bottomLeft = bottomRight;
					}
					else
					{
						// Counts how many corners sit exactly on the level and how many lie above
						// it. Together these two counts select one of the case branches below.
						int equalCount = 0;
						if (topRight == level)
						{
							equalCount++;
						}
						if (bottomRight == level)
						{
							equalCount++;
						}
						if (topLeft == level)
						{
							equalCount++;
						}
						if (bottomLeft == level)
						{
							equalCount++;
						}
						int aboveCount = 0;
						if (topRight > level)
						{
							aboveCount++;
						}
						if (bottomRight > level)
						{
							aboveCount++;
						}
						if (topLeft > level)
						{
							aboveCount++;
						}
						if (bottomLeft > level)
						{
							aboveCount++;
						}
						if (equalCount == 0)
						{
							// Zero or four corners above with none on the level means the whole
							// cell is on one side, so no segment passes through it.
							if (aboveCount != 0 && aboveCount != 4)
							{
								if (NumericUtil.IsBetweenDouble(topLeft, level, topRight))
								{
									if (NumericUtil.IsBetweenDouble(topRight, level, bottomRight))
									{
										// When the top, right and bottom edges all test as
										// crossed, the cell is a saddle. It gets two segments: one
										// from bottom to top and one from left to right.
										if (NumericUtil.IsBetweenDouble(bottomRight, level, bottomLeft))
										{
											// Crossing points are measured back from the right or
											// bottom corner. With bottomRight 4, bottomLeft 0 and
											// level 1, Interpolate gives (1-4)/(0-4) = 0.75, so
											// the point is at x = column-0.75.
											base.AddSegment((double)column - this.Interpolate(bottomRight, level, bottomLeft), (double)row, (double)column - this.Interpolate(topRight, level, topLeft), (double)(row - 1));
											base.AddSegment((double)(column - 1), (double)row - this.Interpolate(bottomLeft, level, topLeft), (double)column, (double)row - this.Interpolate(bottomRight, level, topRight));
										}
										else
										{
											base.AddSegment((double)column, (double)row - this.Interpolate(bottomRight, level, topRight), (double)column - this.Interpolate(topRight, level, topLeft), (double)(row - 1));
										}
									}
									else if (NumericUtil.IsBetweenDouble(bottomRight, level, bottomLeft))
									{
										base.AddSegment((double)column - this.Interpolate(bottomRight, level, bottomLeft), (double)row, (double)column - this.Interpolate(topRight, level, topLeft), (double)(row - 1));
									}
									else
									{
										base.AddSegment((double)(column - 1), (double)row - this.Interpolate(bottomLeft, level, topLeft), (double)column - this.Interpolate(topRight, level, topLeft), (double)(row - 1));
									}
								}
								else if (NumericUtil.IsBetweenDouble(topRight, level, bottomRight))
								{
									if (NumericUtil.IsBetweenDouble(bottomRight, level, bottomLeft))
									{
										base.AddSegment((double)column, (double)row - this.Interpolate(bottomRight, level, topRight), (double)column - this.Interpolate(bottomRight, level, bottomLeft), (double)row);
									}
									else
									{
										base.AddSegment((double)(column - 1), (double)row - this.Interpolate(bottomLeft, level, topLeft), (double)column, (double)row - this.Interpolate(bottomRight, level, topRight));
									}
								}
								else if (NumericUtil.IsBetweenDouble(bottomRight, level, bottomLeft))
								{
									base.AddSegment((double)(column - 1), (double)row - this.Interpolate(bottomLeft, level, topLeft), (double)column - this.Interpolate(bottomRight, level, bottomLeft), (double)row);
								}
							}
						}
						else if (equalCount == 1)
						{
							// With one corner on the level, aboveCount 0 or 3 means the other
							// three corners lie on one side. The contour only touches that corner,
							// so nothing is drawn.
							if (aboveCount != 0 && aboveCount != 3)
							{
								int signTopLeft = NumericUtil.Sign(topLeft - level);
								int signBottomLeft = NumericUtil.Sign(bottomLeft - level);
								int signTopRight = NumericUtil.Sign(topRight - level);
								int signBottomRight = NumericUtil.Sign(bottomRight - level);
								// The sign comparisons find a pair of corners on the same side.
								// The segment then runs across the cell between the other two
								// edges, or from the on-level corner to the opposite crossing.
								if (signTopLeft == signTopRight || signBottomLeft == signBottomRight)
								{
									base.AddSegment((double)(column - 1), (double)row - this.Interpolate(bottomLeft, level, topLeft), (double)column, (double)row - this.Interpolate(bottomRight, level, topRight));
								}
								else if (signTopLeft == signBottomLeft || signTopRight == signBottomRight)
								{
									base.AddSegment((double)column - this.Interpolate(bottomRight, level, bottomLeft), (double)row, (double)column - this.Interpolate(topRight, level, topLeft), (double)(row - 1));
								}
								else if (topLeft == level)
								{
									base.AddSegment((double)column, (double)row - this.Interpolate(bottomRight, level, topRight), (double)column - this.Interpolate(bottomRight, level, bottomLeft), (double)row);
								}
								else if (topRight == level)
								{
									base.AddSegment((double)(column - 1), (double)row - this.Interpolate(bottomLeft, level, topLeft), (double)column - this.Interpolate(bottomRight, level, bottomLeft), (double)row);
								}
								else if (bottomLeft == level)
								{
									base.AddSegment((double)column, (double)row - this.Interpolate(bottomRight, level, topRight), (double)column - this.Interpolate(topRight, level, topLeft), (double)(row - 1));
								}
								else
								{
									base.AddSegment((double)(column - 1), (double)row - this.Interpolate(bottomLeft, level, topLeft), (double)column - this.Interpolate(topRight, level, topLeft), (double)(row - 1));
								}
							}
						}
						else if (equalCount == 2)
						{
							if (topLeft == level)
							{
								bool flag;
								// For direction 1 the flag is false only when both other corners
								// are above the level. For direction -1 it is false only when none
								// are above. In every other case it is true, and the on-level edge
								// is drawn without asking the neighbouring cell.
								if (direction != -1 || aboveCount != 0)
								{
									if (direction == 1)
									{
										flag = (aboveCount != 2);
									}
									else
									{
										flag = true;
									}
								}
								else
								{
									flag = false;
								}
								bool drawEdges = flag;
								if (topRight == level)
								{
									// When the flag is false, the on-level top edge is still drawn
									// if IsTopEdge says the cell above does not lie flat on it.
									if (drawEdges || this.IsTopEdge(level, previousRowOffset, column, direction))
									{
										base.AddSegment((double)(column - 1), (double)(row - 1), (double)column, (double)(row - 1));
									}
								}
								else if (bottomLeft == level && (drawEdges || this.IsLeftEdge(level, previousRowOffset, column, direction)))
								{
									base.AddSegment((double)(column - 1), (double)(row - 1), (double)(column - 1), (double)row);
								}
							}
							if (aboveCount == 1)
							{
								if (topLeft == level)
								{
									if (topRight == level)
									{
										base.AddSegment((double)column - this.Interpolate(bottomRight, level, bottomLeft), (double)row, (double)column - 0.5, (double)(row - 1));
									}
									else if (bottomLeft == level)
									{
										base.AddSegment((double)(column - 1), (double)row - 0.5, (double)column, (double)row - this.Interpolate(bottomRight, level, topRight));
									}
									else
									{
										base.AddSegment((double)(column - 1), (double)(row - 1), (double)column, (double)row);
									}
								}
								else if (topRight == level)
								{
									if (bottomRight == level)
									{
										base.AddSegment((double)(column - 1), (double)row - this.Interpolate(bottomLeft, level, topLeft), (double)column, (double)row - 0.5);
									}
									else
									{
										base.AddSegment((double)(column - 1), (double)row, (double)column, (double)(row - 1));
									}
								}
								else
								{
									base.AddSegment((double)column - 0.5, (double)row, (double)column - this.Interpolate(topRight, level, topLeft), (double)(row - 1));
								}
							}
						}
						else if (equalCount == 3)
						{
							// Same rule as the two-equal case, except that for direction 1 the
							// edges are drawn only when the single off-level corner is not above
							// the level.
							bool flag3;
							if (direction != -1 || aboveCount != 0)
							{
								if (direction == 1)
								{
									flag3 = (aboveCount == 0);
								}
								else
								{
									flag3 = true;
								}
							}
							else
							{
								flag3 = false;
							}
							bool drawAllEdges = flag3;
							// With three corners on the level, two equal corners on one edge must
							// both be the level, so that whole edge lies on the contour.
							if (topLeft == topRight && (drawAllEdges || this.IsTopEdge(level, previousRowOffset, column, direction)))
							{
								base.AddSegment((double)(column - 1), (double)(row - 1), (double)column, (double)(row - 1));
							}
							if (bottomLeft == topLeft && (drawAllEdges || this.IsLeftEdge(level, previousRowOffset, column, direction)))
							{
								base.AddSegment((double)(column - 1), (double)(row - 1), (double)(column - 1), (double)row);
							}
						}
						else
						{
							// A flat cell draws its top and left edges only where the neighbour
							// across that edge is not also flat on the level.
							if (this.IsTopEdge(level, previousRowOffset, column, direction))
							{
								base.AddSegment((double)(column - 1), (double)(row - 1), (double)column, (double)(row - 1));
							}
							if (this.IsLeftEdge(level, previousRowOffset, column, direction))
							{
								base.AddSegment((double)(column - 1), (double)(row - 1), (double)(column - 1), (double)row);
							}
						}
						// Bottom and right edges are normally drawn as the next cell's top or left
						// edge. Here they are drawn directly only at the grid's last row or
						// column, or when the cell beyond has a hole corner, because no later cell
						// will draw them.
						if (equalCount >= 2)
						{
							int nextRowOffset = rowOffset + this.columns;
							if (bottomLeft == level && bottomRight == level && (nextRowOffset >= this.data.Length || this.data[nextRowOffset + column - 1] == 1.7E+308 || this.data[nextRowOffset + column] == 1.7E+308))
							{
								base.AddSegment((double)(column - 1), (double)row, (double)column, (double)row);
							}
							if (topRight == level && bottomRight == level && (column >= this.columns - 1 || this.data[previousRowOffset + column + 1] == 1.7E+308 || this.data[rowOffset + column + 1] == 1.7E+308))
							{
								base.AddSegment((double)column, (double)(row - 1), (double)column, (double)row);
							}
						}
						topLeft = topRight;
						bottomLeft = bottomRight;
					}
				}
				previousRowOffset = rowOffset;
			}
		}

		/// <summary>
		/// Fraction of the way from 'from' to 'to' at which the level is reached: 0 at from and 1
		/// at to.
		/// </summary>
		private double Interpolate(double from, double level, double to)
		{
			return (level - from) / (to - from);
		}

		/// <summary>
		/// Reads the top corners of the cell above the current one. An index of 0 or less means the
		/// current cell is in the grid's first row, so there is no neighbour and the edge counts as
		/// a boundary.
		/// </summary>
		private bool IsTopEdge(double level, int previousRowOffset, int column, int direction)
		{
			int index = previousRowOffset - this.columns + column;
			if (index <= 0)
			{
				return true;
			}
			return this.IsBoundary(level, this.data[index - 1], this.data[index], direction);
		}

		/// <summary>
		/// Reads the left corners of the cell to the left. Column 1 is the first cell column, so
		/// there the edge always counts as a boundary.
		/// </summary>
		private bool IsLeftEdge(double level, int previousRowOffset, int column, int direction)
		{
			if (column <= 1)
			{
				return true;
			}
			int index = previousRowOffset + column - 2;
			return this.IsBoundary(level, this.data[index], this.data[index + this.columns], direction);
		}

		/// <summary>
		/// Direction 0 treats the edge as a boundary unless the neighbour's far corners both equal
		/// the level. Direction 1 needs both neighbour corners at or below the level with at least
		/// one strictly below. Direction -1 is the mirror image, with both at or above and one
		/// strictly above. Holes always count as a boundary.
		/// </summary>
		private bool IsBoundary(double level, double first, double second, int direction)
		{
			if (direction == 0)
			{
				return first != level || second != level;
			}
			if (direction > 0)
			{
				if (first == 1.7E+308 || second == 1.7E+308)
				{
					return true;
				}
				return (first < level && second <= level) || (first <= level && second < level);
			}
			if (first == 1.7E+308 || second == 1.7E+308)
			{
				return true;
			}
			return (first > level && second >= level) || (first >= level && second > level);
		}
	}
	/// <summary>
	/// Splits the plot into two colors at the pixel position of a data value on one axis.
	/// </summary>
	internal class ZoneColorCallback : IZoneColorCallback
	{
		private XYChart chart;

		private Layer layer;

		private Axis axis;

		private double value;

		private int firstValue;

		private int secondValue;

		private bool initialized;

		private bool axisFlag;

		private int coordinate;

		internal ZoneColorCallback(XYChart chart, Layer layer, Axis axis, double value, int firstValue, int secondValue)
		{
			this.chart = chart;
			this.layer = layer;
			this.axis = axis;
			this.value = value;
			this.firstValue = firstValue;
			this.secondValue = secondValue;
			this.initialized = false;
		}

		/// <summary>
		/// The first call computes the split coordinate and orientation. After that, pixels at or
		/// before the coordinate, along x for a horizontal axis or y for a vertical one, get
		/// firstValue.
		/// </summary>
		internal override int colorAt(int x, int y)
		{
			if (!this.initialized)
			{
				this.initialized = true;
				this.UpdateState();
			}
			int threshold = this.coordinate;
			int position;
			if (!this.axisFlag)
			{
				position = x;
			}
			else
			{
				position = y;
			}
			if (threshold >= position)
			{
				return this.firstValue;
			}
			return this.secondValue;
		}

		/// <summary>
		/// Converts the value with the x mapping when the axis orientation differs from the chart's
		/// y axis, otherwise with the y mapping for that axis. If a layer is set, the layer's exact
		/// coordinate functions are used instead of the chart's.
		/// </summary>
		internal virtual void UpdateState()
		{
			this.axisFlag = this.axis.IsVerticalAxis();
			double a2;
			if (this.axisFlag ^ this.chart.yAxis().IsVerticalAxis())
			{
				double num;
				if (this.layer != null)
				{
					num = this.layer.getExactXCoor(this.value);
				}
				else
				{
					num = this.chart.XValueToCoor(this.value);
				}
				a2 = num;
			}
			else
			{
				double num2;
				if (this.layer != null)
				{
					num2 = this.layer.getExactYCoor(this.value, this.axis);
				}
				else
				{
					num2 = this.chart.YValueToCoor(this.value, this.axis);
				}
				a2 = num2;
			}
			// Floored, so a value at pixel 120.7 splits at 120, and pixel 120 itself still gets
			// the first color.
			this.coordinate = (int)System.Math.Floor(a2);
			// Swaps the two colors when exactly one of "reversed" and "vertical" holds. For
			// example, on a vertical axis that is not reversed with firstValue A and secondValue
			// B, a split at 120 gives y=100 → B and y=130 → A.
			if (this.axis.IsReversed() ^ this.axisFlag)
			{
				int num3 = this.firstValue;
				this.firstValue = this.secondValue;
				this.secondValue = num3;
			}
		}
	}
	internal partial class RandomSource
	{
		private const int MixRounds = 4;

		private const int StateSize = 16;

		private const int Limit = 60;

		private uint remaining;

		private uint[] seed;

		private uint[] results;

		private uint accumulator;

		private uint lastResult;

		private uint counter;

		/// <summary>
		/// All 16 seed words get the same value, so the whole sequence depends on that one integer.
		/// </summary>
		internal RandomSource(int seedValue)
		{
			this.results = new uint[16];
			this.seed = new uint[16];
			for (int i = 0; i < this.seed.Length; i++)
			{
				this.seed[i] = (uint)seedValue;
			}
			this.Initialize(true);
		}

		/// <summary>
		/// Eight words start from one constant and are scrambled four times. The seed is then added
		/// eight words at a time and mixed again, with each mixed group stored into results. When
		/// useSeed is set, a second pass feeds results back in the same way. Generate runs last,
		/// and remaining is set to the state size, 16.
		/// </summary>
		private void Initialize(bool useSeed)
		{
			uint golden = 2654435769u;
			uint x7 = golden;
			uint x6 = golden;
			uint x5 = golden;
			uint x4 = golden;
			uint x3 = golden;
			uint x2 = golden;
			uint x1 = golden;
			uint x0 = golden;
			for (int i = 0; i < 4; i++)
			{
				x0 ^= x1 << 11;
				x3 += x0;
				x1 += x2;
				x1 ^= x2 >> 2;
				x4 += x1;
				x2 += x3;
				x2 ^= x3 << 8;
				x5 += x2;
				x3 += x4;
				x3 ^= x4 >> 16;
				x6 += x3;
				x4 += x5;
				x4 ^= x5 << 10;
				x7 += x4;
				x5 += x6;
				x5 ^= x6 >> 4;
				x0 += x5;
				x6 += x7;
				x6 ^= x7 << 8;
				x1 += x6;
				x7 += x0;
				x7 ^= x0 >> 9;
				x2 += x7;
				x0 += x1;
			}
			for (int j = 0; j < 16; j += 8)
			{
				if (useSeed)
				{
					x0 += this.seed[j];
					x1 += this.seed[j + 1];
					x2 += this.seed[j + 2];
					x3 += this.seed[j + 3];
					x4 += this.seed[j + 4];
					x5 += this.seed[j + 5];
					x6 += this.seed[j + 6];
					x7 += this.seed[j + 7];
				}
				x0 ^= x1 << 11;
				x3 += x0;
				x1 += x2;
				x1 ^= x2 >> 2;
				x4 += x1;
				x2 += x3;
				x2 ^= x3 << 8;
				x5 += x2;
				x3 += x4;
				x3 ^= x4 >> 16;
				x6 += x3;
				x4 += x5;
				x4 ^= x5 << 10;
				x7 += x4;
				x5 += x6;
				x5 ^= x6 >> 4;
				x0 += x5;
				x6 += x7;
				x6 ^= x7 << 8;
				x1 += x6;
				x7 += x0;
				x7 ^= x0 >> 9;
				x2 += x7;
				x0 += x1;
				this.results[j] = x0;
				this.results[j + 1] = x1;
				this.results[j + 2] = x2;
				this.results[j + 3] = x3;
				this.results[j + 4] = x4;
				this.results[j + 5] = x5;
				this.results[j + 6] = x6;
				this.results[j + 7] = x7;
			}
			if (useSeed)
			{
				for (int k = 0; k < 16; k += 8)
				{
					x0 += this.results[k];
					x1 += this.results[k + 1];
					x2 += this.results[k + 2];
					x3 += this.results[k + 3];
					x4 += this.results[k + 4];
					x5 += this.results[k + 5];
					x6 += this.results[k + 6];
					x7 += this.results[k + 7];
					x0 ^= x1 << 11;
					x3 += x0;
					x1 += x2;
					x1 ^= x2 >> 2;
					x4 += x1;
					x2 += x3;
					x2 ^= x3 << 8;
					x5 += x2;
					x3 += x4;
					x3 ^= x4 >> 16;
					x6 += x3;
					x4 += x5;
					x4 ^= x5 << 10;
					x7 += x4;
					x5 += x6;
					x5 ^= x6 >> 4;
					x0 += x5;
					x6 += x7;
					x6 ^= x7 << 8;
					x1 += x6;
					x7 += x0;
					x7 ^= x0 >> 9;
					x2 += x7;
					x0 += x1;
					this.results[k] = x0;
					this.results[k + 1] = x1;
					this.results[k + 2] = x2;
					this.results[k + 3] = x3;
					this.results[k + 4] = x4;
					this.results[k + 5] = x5;
					this.results[k + 6] = x6;
					this.results[k + 7] = x7;
				}
			}
			this.Generate();
			this.remaining = 16u;
		}

		/// <summary>
		/// The result is masked to 32 bits and divided by 4294967295, so it lies in [0, scale] with
		/// both ends reachable: 0 maps to 0, and 4294967295 maps to exactly scale.
		/// </summary>
		internal double NextScaled(double scale)
		{
			double num = (long)(this.NextUInt() & 4294967295ul);
			return num / 4.294967295E+09 * scale;
		}
	}
	internal class ShapeSymbol : IIconSource
	{
		private int[] shape;

		private int width;

		private int height;

		private int fillColor;

		private int edgeColor;

		internal ShapeSymbol(int[] shape, int width, int height, int fillColor, int edgeColor)
		{
			this.shape = shape;
			this.width = width;
			this.height = height;
			this.fillColor = fillColor;
			this.edgeColor = edgeColor;
		}

		internal override int GetWidth()
		{
			return this.width;
		}

		internal override int GetHeight()
		{
			return this.height;
		}

		/// <summary>
		/// A shape array that is null or has fewer than 6 entries gives an ellipse centred in the
		/// box. Integer halves are used: width 11 gives a centre at x+5 and a radius of 5.
		/// </summary>
		internal override void Draw(DrawArea target, int x, int y)
		{
			if (this.shape == null || this.shape.Length < 6)
			{
				target.circle(x + (this.width - 1) / 2, y + (this.height - 1) / 2, (this.width - 1) / 2, (this.height - 1) / 2, this.edgeColor, this.fillColor);
				return;
			}
			// The polygon is anchored at the box's horizontal centre and bottom pixel row. The
			// scale (width-1)/1000 maps 1000 shape units onto width-1 pixels, and height is scaled
			// the same way.
			target.DrawRotatedPolygon(this.shape, x + (this.width - 1) * 0.5, (double)(y + this.height - 1), 0.0, (this.width - 1) / 1000.0, (this.height - 1) / 1000.0, this.edgeColor, this.fillColor);
		}
	}
	internal class AreaSymbol : IIconSource
	{
		private DrawArea area;

		internal AreaSymbol(DrawArea area)
		{
			this.area = area;
		}

		internal override int GetWidth()
		{
			return this.area.getWidth();
		}

		internal override int GetHeight()
		{
			return this.area.getHeight();
		}

		/// <summary>
		/// Size comes from the wrapped area. Drawing copies that area into the target with its
		/// top-left corner at (x, y).
		/// </summary>
		internal override void Draw(DrawArea target, int x, int y)
		{
			this.area.clone(target, x, y, 7);
		}
	}
}
