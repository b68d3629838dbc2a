// Mend of the in-commit ChartDirector sources (not a stand-in for outside code): the part of
// RandomSource (Internal/XYMaps.cs) that its constructor and NextScaled call and that no file
// holds. The state set up by Initialize is an ISAAC generator with 16 words: results holds the
// memory, seed receives each block of output, accumulator, lastResult and counter are a, b and c.
namespace ChartDirector.Internal
{
	internal partial class RandomSource
	{
		/// <summary>
		/// Makes the next block of 16 output words in seed.
		/// </summary>
		private void Generate()
		{
			this.counter++;
			this.lastResult += this.counter;
			for (int i = 0; i < StateSize; i++)
			{
				uint x = this.results[i];
				switch (i & 3)
				{
					case 0:
						this.accumulator ^= this.accumulator << 13;
						break;
					case 1:
						this.accumulator ^= this.accumulator >> 6;
						break;
					case 2:
						this.accumulator ^= this.accumulator << 2;
						break;
					default:
						this.accumulator ^= this.accumulator >> 16;
						break;
				}
				this.accumulator += this.results[(i + StateSize / 2) & (StateSize - 1)];
				uint y = this.results[(x >> 2) & (StateSize - 1)] + this.accumulator + this.lastResult;
				this.results[i] = y;
				this.lastResult = this.results[(y >> 6) & (StateSize - 1)] + x;
				this.seed[i] = this.lastResult;
			}
		}

		/// <summary>
		/// The next 32-bit output word; a new block is made when the current one is used up.
		/// </summary>
		private uint NextUInt()
		{
			if (this.remaining == 0)
			{
				this.Generate();
				this.remaining = StateSize;
			}
			return this.seed[--this.remaining];
		}
	}
}
