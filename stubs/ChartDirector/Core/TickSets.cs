// Stand-in for an absent part of the ChartDirector renderer: the tick generators that
// Internal/AxisScaler.cs calls (TickSet and its linear, time and log kinds, and AxisStepper, the
// calendar step of a time axis). Plain logic, written from AxisScaler's calls.
using System;
using System.Collections;

namespace ChartDirector.Internal
{
	/// <summary>
	/// The major and minor ticks of a scale from min to max, made by Generate(min, max, start,
	/// step, minorStep).
	/// </summary>
	internal abstract class TickSet
	{
		private double[] major = new double[0];
		private double[] minor = new double[0];

		internal double[] MajorTicks()
		{
			return major;
		}

		internal double[] MinorTicks()
		{
			return minor;
		}

		/// <summary>
		/// The next tick after t, for a step (which may be a coded step).
		/// </summary>
		internal abstract double Next(double t, double step);

		/// <summary>
		/// Rounds off the float noise of a tick made by repeated steps.
		/// </summary>
		internal virtual double Clean(double t, double start, double step)
		{
			return t;
		}

		internal void Generate(double min, double max, double start, double step, double minorStep)
		{
			double span = Math.Abs(max - min);
			double tolerance = (span > 0) ? span * 1e-9 : 1e-12;
			ArrayList majors = new ArrayList();
			ArrayList minors = new ArrayList();
			if (step > 0 && !double.IsInfinity(start) && !double.IsNaN(start))
			{
				// Majors from the first step point at or after min.
				double t = start;
				for (int guard = 0; t <= max + tolerance && guard < 100000; ++guard)
				{
					if (t >= min - tolerance)
						majors.Add(Clean(t, start, step));
					double next = Next(t, step);
					if (!(next > t))
						break;
					t = next;
				}
				// Minors between the majors, from the step point before start up to max.
				if (minorStep > 0 && minorStep != step)
				{
					double m = start;
					for (int guard = 0; m <= max + tolerance && guard < 100000; ++guard)
					{
						double next = Next(m, minorStep);
						if (!(next > m))
							break;
						m = next;
						if (m < min - tolerance || m > max + tolerance)
							continue;
						double c = Clean(m, start, minorStep);
						bool isMajor = false;
						foreach (double x in majors)
						{
							if (Math.Abs(x - c) <= tolerance)
							{
								isMajor = true;
								break;
							}
						}
						if (!isMajor)
							minors.Add(c);
					}
				}
			}
			major = (double[])majors.ToArray(typeof(double));
			minor = (double[])minors.ToArray(typeof(double));
		}
	}

	internal class LinearTickSet : TickSet
	{
		internal override double Next(double t, double step)
		{
			return t + step;
		}

		internal override double Clean(double t, double start, double step)
		{
			// Snaps the tick to the nearest whole number of steps from the start, and a tick
			// within float noise of zero to zero.
			double n = Math.Round((t - start) / step);
			double v = start + n * step;
			if (Math.Abs(v) < Math.Abs(step) * 1e-9)
				return 0;
			return double.Parse(v.ToString("G14", System.Globalization.CultureInfo.InvariantCulture),
				System.Globalization.CultureInfo.InvariantCulture);
		}
	}

	/// <summary>
	/// Ticks on chart times, stepped by AxisStepper (months and years by the calendar).
	/// </summary>
	internal class TimeTickSet : TickSet
	{
		internal override double Next(double t, double step)
		{
			return AxisStepper.Step(t, step);
		}
	}

	/// <summary>
	/// Ticks in log10 space. Besides plain steps, two coded steps: 1.5E+308 puts a tick on
	/// every leading digit (1, 2, ... 9 times a power of ten), 1.6E+308 on the nice values 1, 2
	/// and 5 times a power of ten.
	/// </summary>
	internal class LogTickSet : TickSet
	{
		/// <summary>log10(5), the upper nice value in a decade.</summary>
		internal static readonly double Log5 = Math.Log10(5);

		/// <summary>log10(2), the lower nice value in a decade.</summary>
		internal static readonly double Log2 = Math.Log10(2);

		internal override double Next(double t, double step)
		{
			if (step == 1.5E+308 || step == 1.6E+308)
			{
				double decade = Math.Floor(t + 1e-9);
				double digit = Math.Round(Math.Pow(10, t - decade), 6);
				if (step == 1.5E+308)
				{
					double d = Math.Floor(digit + 1e-6) + 1;
					return (d >= 10) ? decade + 1 : decade + Math.Log10(d);
				}
				if (digit < 2 - 1e-6)
					return decade + Log2;
				if (digit < 5 - 1e-6)
					return decade + Log5;
				return decade + 1;
			}
			return t + step;
		}
	}

	/// <summary>
	/// Steps a chart time: a step that is a whole number of 30-day months (2592000 seconds,
	/// and so also of 360-day years) moves by calendar months; any other step by seconds.
	/// </summary>
	internal class AxisStepper
	{
		internal static double Step(double chartTime, double step)
		{
			double months = step / 2592000.0;
			if (step != 0 && Math.Abs(months - Math.Round(months)) < 1e-9)
			{
				int m = (int)Math.Round(months);
				CalendarCursor c = new CalendarCursor((long)Math.Floor(chartTime));
				double rest = chartTime - c.ChartTime() + (c.Hour() * 3600.0 + c.Minute() * 60.0 + c.Second());
				int total = c.Year() * 12 + (c.Month() - 1) + m;
				int year = (int)Math.Floor(total / 12.0);
				int month = total - year * 12 + 1;
				int day = Math.Min(c.Day(), DateTime.DaysInMonth(Math.Max(1, Math.Min(9999, year)), month));
				return new CalendarCursor(year, month, day).ChartTime() + rest;
			}
			return chartTime + step;
		}
	}
}
