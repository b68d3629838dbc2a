namespace ChartDirector
{
	using System;
	using System.Collections;

	//! <summary>
	//! The FinanceSimulator is used for Demo/Example only. For real financial data charting,
	//! the ChartDirector financial chart engine can be used with real data obtained from
	//! a real real-time, delayed, historical or end-of-day financial data feed.
	//! 
	//! The FinanceSimulator can generate synthetic financial data for a specified period. It can
	//! be used to create examples for HiLoOpenClose and Candlestick charts. The data is
	//! created using random walk algorithms, and there is no guarantee on the integrity of
	//! the data, or that it is suitable for any specific purpose. Since they are randomly
	//! generated, they are certainly not very useful for technical analysis.
	//! </summary>
	[System.Runtime.InteropServices.ComVisible(true)]
	public class FinanceSimulator
	{
		//! <summary>
		//! Determines the random seed from a ticker. Internal use only.
		//! </summary>
		private static int toSeed(string ticker)
		{
			// A null ticker maps to seed 0, so every null ticker yields the same data.
			if (ticker == null)
				return 0;
			// Starting from the length means tickers with the same characters but different
			// lengths still tend to get different seeds.
			long seed = ticker.Length;
			int i;
			for (i = 0; i < ticker.Length; ++i)
				seed = (seed << 5) ^ (seed >> 27) ^ ((uint)ticker[i]);
			// The conversion keeps only the low 32 bits of the long.
			return (int)seed;
		}

		//! <summary>
		//! Constructs a FinanceSimulator.
		//! </summary>
		//! <param name="ticker">The ticker symbol.</param>
		//! <param name="startTime">The start date/time of the data series.</param>
		//! <param name="endTime">The end date/time of the data series.</param>
		//! <param name="resolution">The resolution of the data series in terms of number of
		//! seconds between each data point.</param>
		public FinanceSimulator(string ticker, DateTime startTime, DateTime endTime, int resolution
			) : this(toSeed(ticker), startTime, endTime, resolution)
		{
		}
		//! <summary>
		//! returns the constructed time stamps.
		//! </summary>
		//! <returns>The timeStamps.</returns>
		public virtual DateTime[] getTimeStamps()
		{
			return timeStamps;
		}
		//! <summary>
		//! Returns the generated high data.
		//! </summary>
		//! <returns>The high value data.</returns>
		public virtual double[] getHighData()
		{
			return rantable.getCol(0);
		}
		//! <summary>
		//! Returns the generated low data.
		//! </summary>
		//! <returns>The low value data.</returns>
		public virtual double[] getLowData()
		{
			return rantable.getCol(1);
		}
		//! <summary>
		//! Returns the generated open data.
		//! </summary>
		//! <returns>The open value data.</returns>
		public virtual double[] getOpenData()
		{
			return rantable.getCol(2);
		}
		//! <summary>
		//! Returns the generated close data.
		//! </summary>
		//! <returns>The close value data.</returns>
		public virtual double[] getCloseData()
		{
			return rantable.getCol(3);
		}
		//! <summary>
		//! Returns the generated volume data.
		//! </summary>
		//! <returns>The volume data.</returns>
		public virtual double[] getVolData()
		{
			return rantable.getCol(4);
		}

		//
		// Move a time into trading hours (9:30 to 16:00) on a weekday. Times before 9:30
		// move to 9:30 of the same day, times after 16:00 move to 9:30 of the next day.
		//
		private long toAccountingTime(long t)
		{
			// t2 is the time of day in seconds, assuming the day starts at a multiple of 86400.
			long t2 = t % 86400;
			if (t2 < (9 * 3600 + 30 * 60))
				t += (long)((9 * 3600 + 30 * 60) - t2);
			else if (t2 > (16 * 3600))
				t += (long)(34200 - t2 + 86400);
			// The weekday is checked after the time-of-day shift, because moving past 16:00 can
			// carry the time into a weekend.
			int wday = Chart.getChartWeekDay(t);
			if (wday == 0)
				t += 86400;
			else if (wday == 6)
				t += 2 * (long)86400;
			return t;
		}
		//! <summary>
		//! Constructs a FinanceSimulator.
		//! </summary>
		//! <param name="seed">The random seed used by the pseudo random number generator.
		//! This allows the same data series to be generated every time.</param>
		//! <param name="startTime">The start date/time of the data series.</param>
		//! <param name="endTime">The end date/time of the data series.</param>
		//! <param name="resolution">The resolution of the data series in terms of number of
		//! seconds between each data point.</param>
		public FinanceSimulator(int seed, DateTime startTime, DateTime endTime, int resolution
			)
		{
			// *** Construct canonical timeStamps ***
			long startTime2 = (long)Chart.CTime(startTime);
			long endTime2 = (long)Chart.CTime(endTime);
			ArrayList tsArray = new ArrayList();
			long ts;
			// 30 Day period - set timestamps to first day in each month
			if (resolution >= (30 * 24 * 60 * 60))
			{
				ChartDirector.Internal.CalendarCursor dt = new ChartDirector.Internal.CalendarCursor(startTime2 - startTime2 % 86400);
				// A start that is not on the first of the month moves to the first of the next
				// month, so no stamp falls before startTime.
				if (dt.Day() != 1)
				{
					dt = new ChartDirector.Internal.CalendarCursor(dt.Year(), dt.Month(), 1);
					dt.Add(0, 1, 0);
				}
				// Monthly resolution is counted in whole 30-day units, so 60 days gives a 2-month
				// step.
				int monthPeriod = resolution / (30 * 24 * 60 * 60);
				for (ts = dt.ChartTime(); ts <= endTime2; ts = dt.ChartTime())
				{
					tsArray.Add(ts);
					dt.Add(0, monthPeriod, 0);
				}
			}
			else if (resolution >= (7 * 24 * 60 * 60))
			{
				// Weekly - set timestamps to monday (weekday 1)
				resolution = resolution - resolution % (7 * 24 * 60 * 60);
				startTime2 = (startTime2 - (startTime2 % 86400));
				// Weekly stamps start on the first Monday on or after the start day.
				while (Chart.getChartWeekDay(startTime2) != 1)
					startTime2 = startTime2 + 1 * (long)86400;
				for (ts = startTime2; ts <= endTime2; ts += resolution)
					tsArray.Add(ts);
			}
			else
			{
				// Daily or shorter - truncate daily resolutions to whole days and move to trading hours.
				if (resolution >= 86400)
				{
					// Daily or longer steps are cut down to whole days, starting at midnight
					// before the move into trading hours.
					resolution = resolution - resolution % 86400;
					startTime2 = (startTime2 - (startTime2 % 86400));
				}
				startTime2 = toAccountingTime(startTime2);
				// Each step is moved back into trading hours, so intraday steps skip nights and
				// weekends.
				for (ts = startTime2; ts <= endTime2; ts = toAccountingTime(ts + resolution))
					tsArray.Add(ts);
			}
			// Store the time stamps
			timeStamps = new DateTime[tsArray.Count];
			int i;
			for (i = 0; i < (int)timeStamps.Length; ++i)
				timeStamps[i] = Chart.NTime((double)(long)tsArray[i]);
			// Store the financial data
			rantable = new RanTable(seed, 5, tsArray.Count);
			// Price columns start near 1000 and change by between -20 and 20 per step.
			rantable.setHLOCCols(0, 1000, -20, 20);
			// Volume is drawn between 500000 and 2500000.
			rantable.setCol(4, 500000, 2500000);
		}
		private DateTime[] timeStamps;
		//
		// The random value table
		//
		private RanTable rantable;
	}
}
