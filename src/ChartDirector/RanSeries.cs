namespace ChartDirector
{
	using System;

	//! <summary>
	//! Note: This class is not needed for charting purpose. It is mainly for testing purpose. It
	//! includes a function to generate data series from random walk. The random walk algorithm
	//! includes Brownian motion and fractal noise variations.
	//! </summary>
	[System.Runtime.InteropServices.ComVisible(true)]
	public class RanSeries
	{
		//! <summary>
		//! Constructs a RanSeries object using the specified random number seed.
		//! </summary>
		//! <param name="seed">The random number seed. Two RanSeries objects using the same
		//! random number seed will generate the same series of random numbers.</param>
		public RanSeries(int seed)
		{
			this.impl = new ChartDirector.Internal.RandomSource(seed);
		}
		//! <summary>
		//! Generates a series of random numbers using the uniform distribution.
		//! </summary>
		//! <param name="len">The number of random numbers to generate.</param>
		//! <param name="minValue">The random numbers will be from <i>minValue</i> (inclusive) to
		//! <i>maxValue</i> (exclusive).</param>
		//! <param name="maxValue">The random numbers will be from <i>minValue</i> (inclusive) to
		//! <i>maxValue</i> (exclusive).</param>
		//! <returns>The generated series of random numbers.</returns>
		public virtual double[] getSeries(int len, double minValue, double maxValue)
		{
			// len must be non-negative, since a negative size makes the array allocation throw;
			// zero gives an empty series.
			double[] ret = new double[len];
			int i;
			for (i = 0; i < len; ++i)
				ret[i] = impl.NextScaled(maxValue - minValue) + minValue;
			return ret;
		}

		//! <summary>
		//! Generates a series of random numbers using the Brownian motion random walk
		//! algorithm.
		//! </summary>
		//! <param name="len">The number of random numbers to generate.</param>
		//! <param name="startValue">The starting value for the random walk.</param>
		//! <param name="minDelta">The possible change from any number to the next number is
		//! from <i>minDelta</i> (inclusive) to <i>maxDelta</i> (exclusive).</param>
		//! <param name="maxDelta">The possible change from any number to the next number is
		//! from <i>minDelta</i> (inclusive) to <i>maxDelta</i> (exclusive).</param>
		//! <param name="lowerLimit">The lowest possible value for a random number.</param>
		//! <param name="upperLimit">The highest possible value for a random number.</param>
		//! <returns>The generated series of random numbers.</returns>
		public virtual double[] getSeries2(int len, double startValue, double minDelta, double
			 maxDelta, double lowerLimit, double upperLimit)
		{
			double[] ret = new double[len];
			int i;
			for (i = 0; i < len; ++i)
			{
				// The start value is stored before the first step, so element 0 always equals
				// startValue and the series holds len values with len - 1 steps between them.
				ret[i] = startValue;
				startValue = transform(startValue, minDelta, maxDelta, lowerLimit, upperLimit);
			}
			return ret;
		}
		//! <summary>
		//! Generates a series of random numbers using the Brownian motion random walk
		//! algorithm.
		//! </summary>
		//! <param name="len">The number of random numbers to generate.</param>
		//! <param name="startValue">The starting value for the random walk.</param>
		//! <param name="minDelta">The possible change from any number to the next number is
		//! from <i>minDelta</i> (inclusive) to <i>maxDelta</i> (exclusive).</param>
		//! <param name="maxDelta">The possible change from any number to the next number is
		//! from <i>minDelta</i> (inclusive) to <i>maxDelta</i> (exclusive).</param>
		//! <param name="lowerLimit">The lowest possible value for a random number.</param>
		//! <returns>The generated series of random numbers.</returns>
		public virtual double[] getSeries2(int len, double startValue, double minDelta, double
			 maxDelta, double lowerLimit)
		{
			// With no upper limit given, 1e+308 stands in for an unbounded top, close to the
			// largest finite double.
			return getSeries2(len, startValue, minDelta, maxDelta, lowerLimit, 1e+308
				);
		}
		//! <summary>
		//! Generates a series of random numbers using the Brownian motion random walk
		//! algorithm.
		//! </summary>
		//! <param name="len">The number of random numbers to generate.</param>
		//! <param name="startValue">The starting value for the random walk.</param>
		//! <param name="minDelta">The possible change from any number to the next number is
		//! from <i>minDelta</i> (inclusive) to <i>maxDelta</i> (exclusive).</param>
		//! <param name="maxDelta">The possible change from any number to the next number is
		//! from <i>minDelta</i> (inclusive) to <i>maxDelta</i> (exclusive).</param>
		//! <returns>The generated series of random numbers.</returns>
		public virtual double[] getSeries2(int len, double startValue, double minDelta, double
			 maxDelta)
		{
			// With no limits given, the range from -1e+308 to 1e+308 effectively leaves the walk
			// unclipped.
			return getSeries2(len, startValue, minDelta, maxDelta, -1e+308, 1e+308
				);
		}
		//! <summary>
		//! Same as getSeries2.
		//! </summary>
		public virtual double[] getSeries(int len, double startValue, double minDelta, double
			 maxDelta, double lowerLimit, double upperLimit)
		{
			return getSeries2(len, startValue, minDelta, maxDelta, lowerLimit, upperLimit);
		}
		//! <summary>
		//! Same as getSeries2.
		//! </summary>
		public virtual double[] getSeries(int len, double startValue, double minDelta, double
			 maxDelta, double lowerLimit)
		{
			return getSeries2(len, startValue, minDelta, maxDelta, lowerLimit);
		}
		//! <summary>
		//! Same as getSeries2.
		//! </summary>
		public virtual double[] getSeries(int len, double startValue, double minDelta, double
			 maxDelta)
		{
			return getSeries2(len, startValue, minDelta, maxDelta);
		}

		//! <summary>
		//! Generates a data series with date/time values.
		//! </summary>
		//! <param name="len">The number of date/time values to generate.</param>
		//! <param name="startTime">
		//! <para>The start date/time value of the data series.</para>
		//! </param>
		//! <param name="tickInc">The increment between each date/time value (seconds).</param>
		//! <param name="weekDayOnly">Zero or <i>false</i> if seven days per week data are
		//! included. Non-zero or <i>true</i> if only weekday data are included. (ie. Monday
		//! to Friday).</param>
		//! <returns>The generated series of date/time values.</returns>
		public virtual double[] getDateSeries(int len, double startTime, double tickInc, bool
			 weekDayOnly)
		{
			double[] ret = new double[len];
			// A fixed step in seconds is only used for steps under 30 days with all seven days
			// included; anything else needs calendar arithmetic.
			if ((tickInc < 30 * 24 * 3600) && !weekDayOnly)
			{
				// Can use a simple incremental approach for the dates if the tick inc is less
				// than 30 days and all seven days of the week are included.
				int i;
				for (i = 0; i < len; ++i)
				{
					ret[i] = startTime;
					startTime += tickInc;
				}
				return ret;
			}
			// For months and years, we need to do true calendar additions instead of
			// increment by the period number of seconds.
			long[] ymdhns = new long[6];
			// The step is rounded to whole seconds and its sign is kept apart, so the split below
			// works on a positive magnitude.
			long aInc = (long)ChartDirector.Internal.NumericUtil.RoundHalfUp(tickInc);
			bool isPositive = (aInc >= 0);
			if (!isPositive)
				aInc = -aInc;
			// Get the secs, mins, hours, days, months ...
			ymdhns[5] = aInc % (long)60;
			aInc /= (long)60;
			ymdhns[4] = aInc % (long)60;
			aInc /= (long)60;
			ymdhns[3] = aInc % (long)24;
			aInc /= (long)24;
			ymdhns[2] = aInc % (long)30;
			aInc /= (long)30;
			ymdhns[1] = aInc % (long)12;
			ymdhns[0] = aInc / (long)12;
			// Need to do true calendar addition
			ChartDirector.Internal.CalendarCursor dt = new ChartDirector.Internal.CalendarCursor((long)ChartDirector.Internal.NumericUtil.RoundHalfUp(startTime));
			int j;
			for (j = 0; j < len; ++j)
			{
				// The value is recorded before stepping, so the first element is the rounded start
				// time even when it falls on a weekend.
				ret[j] = dt.ChartTime();
				do
				{
					if (isPositive)
						dt.Add((int)ymdhns[0], (int)ymdhns[1], (int)ymdhns[2], (int)ymdhns[3], (int)ymdhns[4], (int)ymdhns[
							5]);
					else
						dt.Subtract((int)ymdhns[0], (int)ymdhns[1], (int)ymdhns[2], (int)ymdhns[3], (int)ymdhns[4], (int)ymdhns[
							5]);
				}
				while (weekDayOnly && (dt.DayOfWeek() == 0 || dt.DayOfWeek() == 6));
			}
			return ret;
		}
		//! <summary>
		//! Generates a data series with date/time values.
		//! </summary>
		//! <param name="len">The number of date/time values to generate.</param>
		//! <param name="startTime">
		//! <para>The start date/time value of the data series.</para>
		//! </param>
		//! <param name="tickInc">The increment between each date/time value (seconds).</param>
		//! <returns>The generated series of date/time values.</returns>
		public virtual double[] getDateSeries(int len, double startTime, double tickInc)
		{
			return getDateSeries(len, startTime, tickInc, false);
		}

		public virtual DateTime[] getDateSeries(int len, DateTime startTime, double tickInc
			, bool weekDayOnly)
		{
			// The DateTime overload converts to chart time, generates the series, and converts
			// each value back.
			return Chart.NTime(getDateSeries(len, Chart.CTime(startTime), tickInc, weekDayOnly
				));
		}

		public virtual DateTime[] getDateSeries(int len, DateTime startTime, double tickInc
			)
		{
			return getDateSeries(len, startTime, tickInc, false);
		}

		//
		// Transform a value using Brownian Motion with the specified distribution. If no
		// value within the limits is found after 10 tries, the value is clipped to the
		// limits.
		//
		private double transform(double val, double minDelta, double maxDelta, double minLimit
			, double maxLimit)
		{
			// If every one of the 10 tries misses, the last try is the one clipped to the limits
			// below.
			double newVal = 0;
			int i;
			for (i = 0; i < 10; ++i)
			{
				// we calculate 10 times. We are happy if the new value is within the minLimit and
				// maxLimit, but if it can't find one after 10 times, we clip the value to the
				// limits.
				newVal = val + impl.NextScaled(maxDelta - minDelta) + minDelta;
				// Both limits are inclusive, so a value exactly on a limit is accepted at once.
				if ((newVal >= minLimit) && (newVal <= maxLimit))
					break;
			}
			// Clipping means repeated misses pile the walk up at a limit instead of leaving it
			// unbounded.
			if (newVal < minLimit)
				return minLimit;
			if (newVal > maxLimit)
				return maxLimit;
			return newVal;
		}

		private ChartDirector.Internal.RandomSource impl;
	}
}
