/*
 * Works out an axis's displayed range and its major and minor tick positions from a data minimum
 * and maximum. ComputeRange is the entry point. It first normalises the input by clamping,
 * mirroring all-negative log ranges and swapping reversed bounds. It then takes a time,
 * logarithmic or linear path by scale mode; each path pads the range with margins, then picks a
 * step, a start and any extension before handing off to a tick set. The setters for scale mode,
 * margins, extension flags and minimum step must run before ComputeRange, because those paths read
 * the fields they fill. Results land in the shared majorTicks and minorTicks fields, which
 * GetMajorTicks and GetMinorTicks return and the next ComputeRange overwrites.
 */
namespace ChartDirector.Internal
{
    using System;

    internal class AxisScaler
    {
        /// <summary>
        /// Scale modes set through SetScaleMode. ComputeRange sends mode 2 down the time path and
        /// mode 3 down the log path; every other value, including 0 and 1, goes down the linear
        /// path.
        /// </summary>
        internal const int Auto = 0;
        internal const int Linear = 1;
        internal const int Positive = 2;
        internal const int Logarithmic = 3;
        /// <summary>
        /// Starts at 0, so an unconfigured scaler uses the linear path.
        /// </summary>
        private int scaleMode = 0;
        /// <summary>
        /// 1.7E+308 marks a margin or affinity as not set. The linear and log paths then fall back
        /// to the defaults below, while the time path treats an unset margin as zero.
        /// </summary>
        private double upperMargin = 1.7E+308;
        private double lowerMargin = 1.7E+308;
        private double zeroAffinity = 1.7E+308;
        /// <summary>
        /// Fallbacks installed by SetDefaultMargins. defaultZeroAffinity starts at zero, which
        /// never pulls a range to zero, because ApplyLinearMargins would then need Max * 0 &gt;=
        /// Min with Min positive.
        /// </summary>
        private double defaultUpperMargin = 0.1;
        private double defaultLowerMargin = 0.1;
        private double defaultZeroAffinity;
        /// <summary>
        /// Tri-state extension flags: -1 unset, 0 off, 1 on. The linear and log paths extend unless
        /// the flag is 0. The time path extends an unset side only when that side's margin was
        /// explicitly set to a nonzero value.
        /// </summary>
        private int extendUpper = -1;
        private int extendLower = -1;
        /// <summary>
        /// Lower bound on the step, zero by default. The log path ignores it unless it is positive.
        /// </summary>
        private double minimumStep;
        /// <summary>
        /// Output of the last ComputeRange call, replaced rather than merged on each run.
        /// </summary>
        private double[] majorTicks;
        private double[] minorTicks;
        /// <summary>
        /// ChooseTimeStep scans these rows in order. The first entry is the largest span the row
        /// handles and also becomes the major step. The remaining entries are candidate minor steps
        /// in ascending order, where 0 means no candidate.
        /// </summary>
        private static readonly int[][] timeSteps = new int[][]
        {
            new int[] { 15, 1, 5, 0 },
            new int[] { 20, 1, 5, 10 },
            new int[] { 30, 5, 10, 15 },
            new int[] { 60, 10, 15, 30 },
            new int[] { 120, 20, 30, 60 },
            new int[] { 300, 60, 150, 0 },
            new int[] { 600, 60, 120, 300 },
            new int[] { 1200, 120, 300, 600 },
            new int[] { 1800, 300, 600, 900 },
            new int[] { 3600, 300, 900, 1800 },
            new int[] { 7200, 900, 1800, 3600 },
            new int[] { 10800, 900, 1800, 3600 },
            new int[] { 21600, 3600, 7200, 10800 },
            new int[] { 43200, 7200, 10800, 21600 },
            new int[] { 86400, 10800, 21600, 43200 },
            new int[] { 172800, 21600, 43200, 86400 },
            new int[] { 259200, 21600, 43200, 86400 },
            new int[] { 345600, 43200, 86400, 172800 },
            new int[] { 432000, 21600, 43200, 86400 },
            new int[] { 864000, 86400, 172800, 432000 },
            new int[] { 1296000, 86400, 259200, 432000 },
            new int[] { 2592000, 432000, 864000, 1296000 },
            new int[] { 5184000, 864000, 1296000, 2592000 },
            new int[] { 7776000, 864000, 1296000, 2592000 },
            new int[] { 15552000, 2592000, 5184000, 7776000 },
            new int[] { 31104000, 5184000, 7776000, 15552000 },
            new int[] { 62208000, 15552000, 31104000, 0 },
            new int[] { 93312000, 31104000, 0, 0 },
            new int[] { 124416000, 31104000, 62208000, 0 },
            new int[] { 155520000, 31104000, 0, 0 },
            new int[] { 311040000, 31104000, 62208000, 155520000 }
        };

        /// <summary>
        /// Stored for the tick computations: the linear and time paths raise steps that fall below
        /// it, and the log path raises the first tick instead.
        /// </summary>
        internal void SetMinimumStep(double step)
        {
            this.minimumStep = step;
        }

        /// <summary>
        /// Rounds a base-10 log up to the log of the next whole leading digit, e.g. log10(340) ≈
        /// 2.531 gives 2 + log10(4). Subtracting the tolerance before Ceiling keeps a value already
        /// on a digit, such as log10(300), from moving to the next one.
        /// </summary>
        private double CeilLogDigit(double logValue, double tolerance)
        {
            double num = Math.Floor(logValue);
            return (num + Math.Log10(Math.Ceiling(Math.Pow(10.0, (logValue - num) - tolerance))));
        }

        /// <summary>
        /// Pads a time range in place. Only explicitly set margins count here; the defaults are
        /// ignored, so an unconfigured time axis gets no padding.
        /// </summary>
        private void ApplyTimeMargins(AxisScaler.ValueRange range)
        {
            // A zero-width range is widened by 60 on each side. If that would go below zero, it
            // becomes 0 to 120 instead, keeping the same width.
            if (range.Min == range.Max)
            {
                range.Max += 60.0;
                range.Min -= 60.0;
                if (range.Min < 0.0)
                {
                    range.Min = 0.0;
                    range.Max = 120.0;
                }
            }
            double upper = (this.upperMargin != 1.7E+308) ? this.upperMargin : 0.0;
            double lower = (this.lowerMargin != 1.7E+308) ? this.lowerMargin : 0.0;
            if ((upper != 0.0) || (lower != 0.0))
            {
                // A margin pair totalling 1 or more would make the divisor zero or negative, so
                // padding is skipped.
                if ((upper + lower) < 1.0)
                {
                    // Padding is sized so the data fills the fraction 1 - upper - lower of the
                    // result. Span 80 with margins 0.1 and 0.1 adds 80 * 0.1 / 0.8 = 10 per side,
                    // for 100 in total.
                    double span = range.Max - range.Min;
                    range.Max += (span * upper) / (1.0 - upper - lower);
                    range.Min -= (span * lower) / (1.0 - upper - lower);
                    // Time values may not go below zero after padding.
                    range.Min = Math.Max((double) 0.0, range.Min);
                }
            }
        }

        /// <summary>
        /// Picks a major and minor step for a time span per tick. Spans below the smallest table
        /// threshold use plain NiceStep. Spans above the largest are divided by 360 and 86400,
        /// rounded by NiceStep and multiplied back by 31104000 (360 × 86400). All other spans use
        /// the first row whose threshold covers the span.
        /// </summary>
        private AxisScaler.StepPair ChooseTimeStep(double span, int divisions)
        {
            if (span < timeSteps[0][0])
            {
                return this.NiceStep(span, divisions);
            }
            if (span > timeSteps[timeSteps.Length - 1][0])
            {
                double years = span / 360.0 / 86400.0;
                AxisScaler.StepPair yearStep = this.NiceStep(years, divisions);
                yearStep.Step *= 31104000.0;
                yearStep.MinorStep *= 31104000.0;
                return yearStep;
            }
            for (int row = 0; row < timeSteps.Length; row++)
            {
                int[] steps = timeSteps[row];
                if (span <= steps[0])
                {
                    double minor = steps[0];
                    // target reduces to span / divisions. For span 100 and 5 divisions, the row
                    // starting 120 gives target 20; 20 is not below 20, so 30 is taken and the
                    // result is step 120, minor 30. If no candidate exceeds target, the minor step
                    // stays equal to the row's major step.
                    double target = ((minor / divisions) * span) / steps[0];
                    for (int col = 1; col < steps.Length; col++)
                    {
                        if ((steps[col] != 0) && (target < steps[col]))
                        {
                            minor = steps[col];
                            break;
                        }
                    }
                    return new AxisScaler.StepPair((double) steps[0], minor);
                }
            }
            return new AxisScaler.StepPair(span, span);
        }

        /// <summary>
        /// Moves a start time back to a calendar boundary matched to the step. It returns that
        /// boundary in Step and the unit it is aligned to in MinorStep; ComputeTimeTicks then steps
        /// forward from the boundary and may step back by that unit.
        /// </summary>
        private AxisScaler.TimeStepPair AlignTimeStart(double start, double step, double span)
        {
            // The start is rounded to a whole number before being broken into calendar fields.
            CalendarCursor cursor = new CalendarCursor((long) NumericUtil.RoundHalfUp(start));
            int year = cursor.Year();
            int month = cursor.Month();
            int day = cursor.Day();
            int hour = cursor.Hour();
            int minute = cursor.Minute();
            // Steps of 31104000 or more align to January 1 of the start's year.
            if (step >= 31104000.0)
            {
                CalendarCursor yearStart = new CalendarCursor(year, 1, 1);
                return new AxisScaler.TimeStepPair(yearStart.ChartTime(), 31104000.0);
            }
            if (step >= 2592000.0)
            {
                // For steps from 2592000 up to 31104000, a span of at least three steps and at
                // least 31104000 aligns to the year start and keeps the step as the unit.
                // Otherwise the start of the month is used with unit 2592000.
                if ((span >= (3.0 * step)) && (span >= 31104000.0))
                {
                    CalendarCursor yearStart = new CalendarCursor(year, 1, 1);
                    return new AxisScaler.TimeStepPair(yearStart.ChartTime(), step);
                }
                CalendarCursor monthStart = new CalendarCursor(year, month, 1);
                return new AxisScaler.TimeStepPair(monthStart.ChartTime(), 2592000.0);
            }
            if (step >= 86400.0)
            {
                CalendarCursor dayStart = new CalendarCursor(year, month, day);
                return new AxisScaler.TimeStepPair(dayStart.ChartTime(), 86400.0);
            }
            if (step >= 3600.0)
            {
                // Same rule one level down: steps of 3600 and up align to the day start when the
                // span is long enough, else to the hour with unit 3600.
                if ((span >= (3.0 * step)) && (span >= 86400.0))
                {
                    CalendarCursor dayStart = new CalendarCursor(year, month, day);
                    return new AxisScaler.TimeStepPair(dayStart.ChartTime(), step);
                }
                CalendarCursor hourStart = new CalendarCursor(year, month, day, hour, 0, 0);
                return new AxisScaler.TimeStepPair(hourStart.ChartTime(), 3600.0);
            }
            if (step >= 60.0)
            {
                // Same rule for steps of 60 and up: hour start for long spans, else minute start
                // with unit 60.
                if ((span >= (3.0 * step)) && (span >= 3600.0))
                {
                    CalendarCursor hourStart = new CalendarCursor(year, month, day, hour, 0, 0);
                    return new AxisScaler.TimeStepPair(hourStart.ChartTime(), step);
                }
                CalendarCursor minuteStart = new CalendarCursor(year, month, day, hour, minute, 0);
                return new AxisScaler.TimeStepPair(minuteStart.ChartTime(), 60.0);
            }
            // Steps under 60 align to the start of the minute, with seconds cleared, and keep the
            // step as the unit.
            CalendarCursor secondStart = new CalendarCursor(year, month, day, hour, minute, 0);
            return new AxisScaler.TimeStepPair(secondStart.ChartTime(), step);
        }

        /// <summary>
        /// Runs the given tick set over min to max and stores its output in the shared tick fields.
        /// </summary>
        private void GenerateTicks(TickSet ticks, double min, double max, double start, double step, double minorStep)
        {
            ticks.Generate(min, max, start, step, minorStep);
            // If the set yields fewer than two major ticks and no minor ticks, the two range ends
            // become the major ticks. With any minor ticks, the set's own majors are kept even
            // when there are fewer than two.
            if ((ticks.MajorTicks().Length >= 2) || (ticks.MinorTicks().Length > 0))
            {
                this.majorTicks = ticks.MajorTicks();
            }
            else
            {
                double[] endPoints = new double[] { min, max };
                this.majorTicks = endPoints;
            }
            this.minorTicks = ticks.MinorTicks();
        }

        /// <summary>
        /// Mirror of CeilLogDigit that rounds down, e.g. log10(340) gives 2 + log10(3). Adding the
        /// tolerance lets a value a hair under a digit, such as log10(299.9999999), count as that
        /// digit.
        /// </summary>
        private double FloorLogDigit(double logValue, double tolerance)
        {
            double num = Math.Floor(logValue);
            return (num + Math.Log10(Math.Floor(Math.Pow(10.0, (logValue - num) + tolerance))));
        }

        /// <summary>
        /// Returns the explicit extension choice for one side, or defaultValue while that side is
        /// still unset.
        /// </summary>
        internal bool GetExtendFlag(bool lower, bool defaultValue)
        {
            int num = lower ? this.extendLower : this.extendUpper;
            if (num != -1)
            {
                return (num == 1);
            }
            return defaultValue;
        }

        /// <summary>
        /// Rounds span up to the nearest 1, 2, 5 or 10 times a power of ten, and derives a minor
        /// step for the given number of divisions.
        /// </summary>
        private AxisScaler.StepPair NiceStep(double span, int divisions)
        {
            double minor;
            double value = Math.Log10(span);
            int exponent = (int) Math.Floor(value);
            value = Math.Pow(10.0, value - exponent);
            // The bounds just above 1, 2 and 5 absorb floating-point error, so a mantissa meant to
            // be exactly 1, 2 or 5 is not bumped up. Example: span 37 has exponent 1 and mantissa
            // 3.7, which becomes 5, so the step is 50.
            if (value <= 1.0000001)
            {
                value = 1.0;
            }
            else if (value <= 2.0000001)
            {
                value = 2.0;
            }
            else if (value <= 5.0000001)
            {
                value = 5.0;
            }
            else
            {
                value = 10.0;
            }
            double step = value * Math.Pow(10.0, (double) exponent);
            // The minor step is the step itself for one division or fewer. A 5-based step with
            // under 5 divisions gets half the step. Otherwise it is step / divisions rounded by a
            // recursive call with 0 divisions, whose minor equals its own rounded step. For step
            // 50 and 5 divisions that is NiceStep(10, 0), giving 10.
            if (1 >= divisions)
            {
                minor = step;
            }
            else if ((value == 5.0) && (divisions < 5))
            {
                minor = step / 2.0;
            }
            else
            {
                minor = this.NiceStep(step / divisions, 0).MinorStep;
            }
            return new AxisScaler.StepPair(step, minor);
        }

        /// <summary>
        /// Chooses a step from the span per division. When the range crosses zero and at least one
        /// side may extend, the divisions are split between the positive and negative parts, so one
        /// step fits a whole count on each side. Ticks start on a multiple of the step, so zero
        /// then lands on a tick.
        /// </summary>
        private AxisScaler.StepPair ChooseStepAroundZero(double max, double min, int divisions, int minorDivisions)
        {
            if ((min >= 0.0) || (max <= 0.0) || ((this.extendUpper == 0) && (this.extendLower == 0)))
            {
                return this.NiceStep((max - min) / divisions, minorDivisions);
            }
            // At least two divisions are needed so each side can get one.
            if (divisions < 2)
            {
                divisions = 2;
            }
            // Example: max 30, min -10 and 4 divisions give round(0.75 * 4) = 3 positive and 1
            // negative division, and the step is NiceStep of max(30 / 3, 10 / 1) = 10. The
            // adjustments below keep at least one division on each side, which also keeps both
            // divisors nonzero.
            int positiveDivisions = (int) NumericUtil.RoundHalfUp((max / (max - min)) * divisions);
            if (positiveDivisions == 0)
            {
                positiveDivisions = 1;
            }
            else if (positiveDivisions == divisions)
            {
                positiveDivisions -= 1;
            }
            return this.NiceStep(Math.Max(max / positiveDivisions, -min / (divisions - positiveDivisions)), minorDivisions);
        }

        private void ApplyLogMargins(AxisScaler.ValueRange range)
        {
            // A zero-width range is widened by half its value on each side. A range of only zero
            // becomes 0 to 100, and its zero bottom is then replaced just below.
            if (range.Min == range.Max)
            {
                range.Max += Math.Abs(range.Min / 2.0);
                range.Min -= Math.Abs(range.Min / 2.0);
                if (range.Min == 0.0)
                {
                    range.Max = 100.0;
                }
            }
            // A log axis cannot reach zero, so a nonpositive bottom is set four decades below the
            // top; max 100 gives min 0.01.
            if (range.Min <= 0.0)
            {
                range.Min = range.Max / 10000.0;
            }
            double upper = (this.upperMargin != 1.7E+308) ? this.upperMargin : this.defaultUpperMargin;
            double lower = (this.lowerMargin != 1.7E+308) ? this.lowerMargin : this.defaultLowerMargin;
            if ((upper != 0.0) || (lower != 0.0))
            {
                if ((upper + lower) < 1.0)
                {
                    // Padding is done on natural logs so it is proportional. For 1 to 100 with
                    // margins 0.1 and 0.1, the ln span of 4.605 gets 0.576 added per side, making
                    // the range about 0.562 to 177.8.
                    double logMax = Math.Log(range.Max);
                    double logMin = Math.Log(range.Min);
                    double upperExtra = ((logMax - logMin) * upper) / (1.0 - upper - lower);
                    double lowerExtra = ((logMax - logMin) * lower) / (1.0 - upper - lower);
                    logMax += upperExtra;
                    logMin -= lowerExtra;
                    range.Max = Math.Exp(logMax);
                    range.Min = Math.Exp(logMin);
                }
            }
        }

        /// <summary>
        /// Snaps a base-10 log down to the decade, or to the Log2 or Log5 cut within it, or up to
        /// the next decade. The tolerance lets a fraction just short of a cut count as reaching it.
        /// </summary>
        private double FloorLogNiceValue(double logValue, double tolerance)
        {
            double num = Math.Floor(logValue);
            double fraction = logValue - num;
            if (fraction > (1.0 - tolerance))
            {
                return (num + 1.0);
            }
            if (fraction > (LogTickSet.Log5 - tolerance))
            {
                return (num + LogTickSet.Log5);
            }
            if (fraction > (LogTickSet.Log2 - tolerance))
            {
                return (num + LogTickSet.Log2);
            }
            return num;
        }

        /// <summary>
        /// Mirror of FloorLogNiceValue that snaps up. A fraction at most tolerance past a cut stays
        /// at that cut instead of moving to the next one.
        /// </summary>
        private double CeilLogNiceValue(double logValue, double tolerance)
        {
            double num = Math.Floor(logValue);
            double fraction = logValue - num;
            if (fraction > (LogTickSet.Log5 + tolerance))
            {
                return (num + 1.0);
            }
            if (fraction > (LogTickSet.Log2 + tolerance))
            {
                return (num + LogTickSet.Log5);
            }
            if (fraction > tolerance)
            {
                return (num + LogTickSet.Log2);
            }
            return num;
        }

        private void ApplyLinearMargins(AxisScaler.ValueRange range)
        {
            // A zero-width range is widened by half its magnitude on each side, so 10 to 10
            // becomes 5 to 15 and 0 to 0 becomes 0 to 100.
            if (range.Min == range.Max)
            {
                range.Max += Math.Abs(range.Min / 2.0);
                range.Min -= Math.Abs(range.Min / 2.0);
                if (range.Min == 0.0)
                {
                    range.Max = 100.0;
                }
            }
            double upper = (this.upperMargin != 1.7E+308) ? this.upperMargin : this.defaultUpperMargin;
            double lower = (this.lowerMargin != 1.7E+308) ? this.lowerMargin : this.defaultLowerMargin;
            double affinity = (this.zeroAffinity != 1.7E+308) ? this.zeroAffinity : this.defaultZeroAffinity;
            // Zero affinity pulls a one-sided range to zero when it already sits close enough.
            // With affinity 0.5, data from 40 to 100 becomes 0 to 100 because 50 >= 40, while 60
            // to 100 is left alone.
            if ((range.Min > 0.0) && ((range.Max * affinity) >= range.Min))
            {
                range.Min = 0.0;
            }
            else if ((range.Max < 0.0) && ((range.Min * affinity) <= range.Max))
            {
                range.Max = 0.0;
            }
            // No padding is added on a side that ends at zero, so zero stays the axis end.
            if (range.Min == 0.0)
            {
                lower = 0.0;
            }
            if (range.Max == 0.0)
            {
                upper = 0.0;
            }
            if ((upper != 0.0) || (lower != 0.0))
            {
                if ((upper + lower) < 1.0)
                {
                    double upperExtra = ((range.Max - range.Min) * upper) / (1.0 - upper - lower);
                    double lowerExtra = ((range.Max - range.Min) * lower) / (1.0 - upper - lower);
                    // Padding may not carry an all-positive range below zero or an all-negative
                    // one above zero. A range that crosses zero is padded freely.
                    if (range.Min >= 0.0)
                    {
                        range.Max += upperExtra;
                        range.Min = Math.Max((double) 0.0, (double) (range.Min - lowerExtra));
                    }
                    else if (range.Max <= 0.0)
                    {
                        range.Max = Math.Min((double) 0.0, (double) (range.Max + upperExtra));
                        range.Min -= lowerExtra;
                    }
                    else
                    {
                        range.Max += upperExtra;
                        range.Min -= lowerExtra;
                    }
                }
            }
        }

        private void ComputeLinearTicks(AxisScaler.ValueRange range, int tickCount, int divisions)
        {
            double minorStep;
            double start;
            double step;
            // With at most one tick, the grid is built from the minor step and the whole range is
            // one major step. Min 3, max 47 and 5 divisions give a minor step of NiceStep(8.8) =
            // 10, start 0 and a single major step of 50.
            if (tickCount <= 1)
            {
                minorStep = this.ChooseStepAroundZero(range.Max, range.Min, divisions, 1).MinorStep;
                if (minorStep < this.minimumStep)
                {
                    minorStep = this.NiceStep(this.minimumStep, 1).Step;
                }
                start = Math.Floor(range.Min / minorStep) * minorStep;
                step = (Math.Ceiling(range.Max / minorStep) * minorStep) - start;
                // With one division, no minor ticks sit inside the single step.
                if (divisions == 1)
                {
                    minorStep = step;
                }
            }
            else
            {
                // Otherwise tickCount sets the major step and divisions sets the minor step.
                AxisScaler.StepPair pair = this.ChooseStepAroundZero(range.Max, range.Min, tickCount, divisions);
                step = pair.Step;
                minorStep = pair.MinorStep;
                // A step below minimumStep is replaced by the minimum rounded up by NiceStep, with
                // no separate minor ticks.
                if (step < this.minimumStep)
                {
                    step = this.NiceStep(this.minimumStep, 1).Step;
                    minorStep = step;
                }
                else if (minorStep < this.minimumStep)
                {
                    // If only the minor step is too small, minimumStep itself is used when
                    // IsIntegerWithin accepts it against step. Otherwise its rounded-up value is
                    // tried, and if that also fails the check, the minor step becomes the major
                    // step.
                    if (NumericUtil.IsIntegerWithin(step, this.minimumStep, 0.0001))
                    {
                        minorStep = this.minimumStep;
                    }
                    else
                    {
                        minorStep = this.NiceStep(this.minimumStep, 1).Step;
                        if (!NumericUtil.IsIntegerWithin(step, minorStep, 0.0001))
                        {
                            minorStep = step;
                        }
                    }
                }
                // Start is the largest multiple of step not above min, so ticks fall on multiples
                // of the step.
                start = Math.Floor(range.Min / step) * step;
            }
            // Extension applies unless the side was explicitly turned off.
            if (this.extendLower != 0)
            {
                range.Min = start;
            }
            if (this.extendUpper != 0)
            {
                // The top rounds up to a whole number of steps from start, and the 1E-10 keeps a
                // max already on a step from gaining one more. With start 0 and step 10, max 47
                // gives 50 and max 50 stays 50.
                range.Max = start + (Math.Ceiling(((range.Max - start) / step) - 1E-10) * step);
            }
            this.GenerateTicks(new LinearTickSet(), range.Min, range.Max, start, step, minorStep);
        }

        internal int GetScaleMode()
        {
            return this.scaleMode;
        }

        internal double[] GetMinorTicks()
        {
            return this.minorTicks;
        }

        /// <summary>
        /// Returns the final axis range and leaves the ticks in the shared fields. Counts below 1
        /// are raised to 1.
        /// </summary>
        internal AxisScaler.ValueRange ComputeRange(double min, double max, int tickCount, int divisions)
        {
            if (tickCount < 1)
            {
                tickCount = 1;
            }
            if (divisions < 1)
            {
                divisions = 1;
            }
            AxisScaler.ValueRange range = new AxisScaler.ValueRange(min, max);
            // On a log axis, a range that touches or crosses zero has its smaller-magnitude end
            // replaced by the larger end divided by 10000, so both ends share one sign: -5 to 200
            // becomes 0.02 to 200.
            if (this.scaleMode == 3)
            {
                if (((range.Min < 0.0) && (range.Max >= 0.0)) || ((range.Max < 0.0) && (range.Min >= 0.0)))
                {
                    if (Math.Abs(range.Min) > Math.Abs(range.Max))
                    {
                        range.Max = range.Min / 10000.0;
                    }
                    else
                    {
                        range.Min = range.Max / 10000.0;
                    }
                }
            }
            // Mode 2 clears negatives at both ends before the time path runs.
            if (this.scaleMode == 2)
            {
                range.Min = Math.Max((double) 0.0, range.Min);
                range.Max = Math.Max((double) 0.0, range.Max);
            }
            // An all-negative log range is mirrored to positive so the log path only sees positive
            // values. It is mirrored back, together with its ticks, at the end.
            bool negated = (this.scaleMode == 3) && ((range.Min < 0.0) && (range.Max < 0.0));
            if (negated)
            {
                range.Min = -range.Min;
                range.Max = -range.Max;
            }
            // Reversed bounds are processed in ascending order and swapped back afterwards, so the
            // returned range keeps the caller's direction.
            bool swapped = range.Max < range.Min;
            if (swapped)
            {
                double num = range.Max;
                range.Max = range.Min;
                range.Min = num;
            }
            switch (this.scaleMode)
            {
                case 2:
                    this.ApplyTimeMargins(range);
                    this.ComputeTimeTicks(range, tickCount, divisions);
                    break;

                case 3:
                    this.ApplyLogMargins(range);
                    this.ComputeLogTicks(range, tickCount, divisions);
                    break;

                default:
                    this.ApplyLinearMargins(range);
                    this.ComputeLinearTicks(range, tickCount, divisions);
                    break;
            }
            if (swapped)
            {
                double num2 = range.Max;
                range.Max = range.Min;
                range.Min = num2;
            }
            if (negated)
            {
                range.Min = -range.Min;
                range.Max = -range.Max;
                for (int i = 0; i < (((this.majorTicks == null) ? 0 : this.majorTicks.Length)); i++)
                {
                    this.majorTicks[i] = -this.majorTicks[i];
                }
                for (int j = 0; j < (((this.minorTicks == null) ? 0 : this.minorTicks.Length)); j++)
                {
                    this.minorTicks[j] = -this.minorTicks[j];
                }
            }
            return range;
        }

        internal double[] GetMajorTicks()
        {
            return this.majorTicks;
        }

        /// <summary>
        /// Passing 1.7E+308 leaves a value as it is, and negative margins become 0. If the new pair
        /// would total 1 or more, counting an unset side as 0, both margins revert to their
        /// previous values, so a pair leaving no room for the data is refused.
        /// </summary>
        internal void SetMargins(double upper, double lower, double affinity)
        {
            double num = this.upperMargin;
            double num2 = this.lowerMargin;
            if (upper != 1.7E+308)
            {
                this.upperMargin = Math.Max(upper, 0.0);
            }
            if (lower != 1.7E+308)
            {
                this.lowerMargin = Math.Max(lower, 0.0);
            }
            double num3 = (this.upperMargin != 1.7E+308) ? this.upperMargin : 0.0;
            double num4 = (this.lowerMargin != 1.7E+308) ? this.lowerMargin : 0.0;
            if ((num3 + num4) >= 1.0)
            {
                this.upperMargin = num;
                this.lowerMargin = num2;
            }
            // Affinity is passed through ClampDouble with bounds 0 and 1.
            if (affinity != 1.7E+308)
            {
                this.zeroAffinity = NumericUtil.ClampDouble(0.0, affinity, 1.0);
            }
        }

        /// <summary>
        /// Makes both sides explicit; no setter here returns a side to the unset state, and that
        /// changes how the time path decides on extension.
        /// </summary>
        internal void SetExtendFlags(bool extendLower, bool extendUpper)
        {
            this.extendLower = extendLower ? 1 : 0;
            this.extendUpper = extendUpper ? 1 : 0;
        }

        /// <summary>
        /// Used by the linear and log margin steps when no explicit value was set; the time path
        /// does not read them.
        /// </summary>
        internal void SetDefaultMargins(double upper, double lower, double affinity)
        {
            this.defaultUpperMargin = upper;
            this.defaultLowerMargin = lower;
            this.defaultZeroAffinity = affinity;
        }

        /// <summary>
        /// Takes effect on the next ComputeRange; the mode constants describe the routing.
        /// </summary>
        internal void SetScaleMode(int mode)
        {
            this.scaleMode = mode;
        }

        private void ComputeTimeTicks(AxisScaler.ValueRange range, int tickCount, int divisions)
        {
            double span = range.Max - range.Min;
            // The step is chosen from the span per tick.
            AxisScaler.StepPair pair = this.ChooseTimeStep(span / tickCount, divisions);
            double step = pair.Step;
            double minorStep = pair.MinorStep;
            // Some table steps are promoted to a larger step when the whole span is long, and a
            // nonpositive step falls back to the full span.
            if ((step == 15552000.0) && (span >= 93312000.0))
            {
                step = 31104000.0;
            }
            else if (((step == 864000.0) && (span >= 7776000.0)) || ((step == 1296000.0) && (span >= 7776000.0)))
            {
                step = 2592000.0;
            }
            else if ((step == 43200.0) && (span >= 172800.0))
            {
                step = 86400.0;
            }
            else if (step <= 0.0)
            {
                step = range.Max - range.Min;
            }
            // minimumStep is enforced as on the linear path, but rounded through ChooseTimeStep
            // instead of NiceStep.
            if (step < this.minimumStep)
            {
                minorStep = step = this.ChooseTimeStep(this.minimumStep, 1).Step;
            }
            else if (minorStep < this.minimumStep)
            {
                minorStep = NumericUtil.IsIntegerWithin(step, this.minimumStep, 0.0001) ? this.minimumStep : this.ChooseTimeStep(this.minimumStep, 1).Step;
                if (!NumericUtil.IsIntegerWithin(step, minorStep, 0.0001))
                {
                    minorStep = step;
                }
            }
            // aligned carries the boundary start in Step and the alignment unit in MinorStep.
            AxisScaler.TimeStepPair aligned = this.AlignTimeStart(range.Min, step, span);
            double start = aligned.Step;
            double alignStep = aligned.MinorStep;
            // Walks start forward in whole steps through AxisStepper.Step while the next point is
            // still at or before min, leaving the last such point.
            while (AxisStepper.Step(start, step) <= range.Min)
            {
                start = AxisStepper.Step(start, step);
            }
            // Lower extension snaps min to that start when explicitly on, or when unset but a
            // nonzero lower margin was set.
            if ((this.extendLower == 1) || (((this.extendLower == -1) && (this.lowerMargin != 0.0)) && (this.lowerMargin != 1.7E+308)))
            {
                range.Min = start;
            }
            // When start is still before min and the step is coarser than the alignment unit,
            // start moves back unit by unit as long as one step from it still reaches min. This
            // puts the first major tick after start as near to min as the unit allows without
            // going below it.
            if ((start != range.Min) && (step > alignStep))
            {
                double previous = AxisStepper.Step(start, -alignStep);
                while (AxisStepper.Step(previous, step) >= range.Min)
                {
                    start = previous;
                    previous = AxisStepper.Step(previous, -alignStep);
                }
            }
            // Upper extension steps forward from start until it reaches or passes max.
            if ((this.extendUpper == 1) || (((this.extendUpper == -1) && (this.upperMargin != 0.0)) && (this.upperMargin != 1.7E+308)))
            {
                double end = start;
                while (end < range.Max)
                {
                    end = AxisStepper.Step(end, step);
                }
                range.Max = end;
            }
            this.GenerateTicks(new TimeTickSet(), range.Min, range.Max, start, step, minorStep);
        }

        private void ComputeLogTicks(AxisScaler.ValueRange range, int tickCount, int divisions)
        {
            double start;
            double step;
            double minorStep;
            // This path works in base-10 logs of the range ends.
            double logMax = Math.Log10(range.Max);
            double logMin = Math.Log10(range.Min);
            // Under 0.8 decades the linear ticks are used instead. The log path continues only if
            // that left min at zero, which a log axis cannot show.
            if ((logMax - logMin) < 0.8)
            {
                this.ComputeLinearTicks(range, tickCount, divisions);
                if (range.Min != 0.0)
                {
                    return;
                }
            }
            // rawStep is decades per tick, and it picks one of three tick styles.
            double rawStep = (logMax - logMin) / tickCount;
            // Below 0.05 decades per tick, each leading digit gets a major tick; the 1.5E+308 step
            // marks this style, as the upper extension below shows. The start is floored to a
            // digit, then raised to the digit at or above minimumStep if it falls below it.
            if (rawStep < 0.05)
            {
                start = this.FloorLogDigit(logMin, 1E-06);
                if (this.minimumStep > 0.0)
                {
                    double logMinimum = Math.Log10(this.minimumStep);
                    if (start < logMinimum)
                    {
                        start = this.CeilLogDigit(logMinimum, 1E-06);
                    }
                }
                step = 1.5E+308;
                minorStep = 0.0;
            }
            else if (rawStep < 0.3)
            {
                // From 0.05 to 0.3, major ticks sit on the 1-2-5 values marked by 1.6E+308. Minor
                // ticks use the digit style only when divisions * 0.3 / rawStep is at least 6;
                // otherwise the minor step is 0.
                start = this.FloorLogNiceValue(logMin, 1E-06);
                if (this.minimumStep > 0.0)
                {
                    double logMinimum = Math.Log10(this.minimumStep);
                    if (start < logMinimum)
                    {
                        start = this.CeilLogNiceValue(logMinimum, 1E-06);
                    }
                }
                step = 1.6E+308;
                minorStep = ((divisions * 0.3) / rawStep) >= 6.0 ? 1.5E+308 : 0.0;
            }
            else
            {
                // From 0.3 up, major ticks are whole decades: the step is rawStep rounded up, and
                // start is the decade at or below min, raised to the first decade at or above
                // minimumStep. The 1E-06 lets a minimum just above a decade count as that decade.
                start = Math.Floor(logMin);
                if (this.minimumStep > 0.0)
                {
                    double logMinimum = Math.Log10(this.minimumStep) - 1E-06;
                    start = Math.Max(start, Math.Ceiling(logMinimum));
                }
                step = Math.Ceiling(rawStep);
                minorStep = step;
                // For multi-decade steps, the minor step is step / i for the first i under step /
                // 2 that passes IsIntegerWithin and gives step / i under divisions. If no i
                // qualifies, the minor step stays equal to step.
                if (step > 1.0)
                {
                    for (int i = 1; ((double) i) < (step / 2.0); i++)
                    {
                        if (NumericUtil.IsIntegerWithin(step, (double) i, 1E-05) && ((step / i) < divisions))
                        {
                            minorStep = (long) NumericUtil.RoundHalfUp(step / i);
                            break;
                        }
                    }
                }
                else
                {
                    // For one-decade steps, a high ratio of divisions per decade adds minor ticks:
                    // digit-style ones at 20 or more, or 1-2-5 ones at 3 or more when there is
                    // more than one division.
                    double ratio = divisions / rawStep;
                    if (ratio >= 20.0)
                    {
                        minorStep = 1.5E+308;
                    }
                    else if ((ratio >= 3.0) && (divisions > 1))
                    {
                        minorStep = 1.6E+308;
                    }
                }
            }
            // Extension is done in log space. The bottom moves to start, and the top rounds up in
            // the same style as the majors; start 0, step 1 and logMax 3.3 give a top of 10000.
            if (this.extendLower != 0)
            {
                logMin = start;
                range.Min = Math.Pow(10.0, logMin);
            }
            if (this.extendUpper != 0)
            {
                if (step == 1.6E+308)
                {
                    logMax = this.CeilLogNiceValue(logMax, 1E-06);
                }
                else if (step == 1.5E+308)
                {
                    logMax = this.CeilLogDigit(logMax, 1E-06);
                }
                else
                {
                    logMax = start + (Math.Ceiling((logMax - start) / step) * step);
                }
                range.Max = Math.Pow(10.0, logMax);
            }
            // Ticks are generated on logs, then each is turned back into a value by raising 10 to
            // it.
            this.GenerateTicks(new LogTickSet(), logMin, logMax, start, step, minorStep);
            for (int j = 0; j < this.majorTicks.Length; j++)
            {
                this.majorTicks[j] = Math.Pow(10.0, this.majorTicks[j]);
            }
            for (int k = 0; k < this.minorTicks.Length; k++)
            {
                this.minorTicks[k] = Math.Pow(10.0, this.minorTicks[k]);
            }
        }

        /// <summary>
        /// Major and minor step sizes.
        /// </summary>
        private class StepPair
        {
            internal double Step;
            internal double MinorStep;

            internal StepPair(double step, double minorStep)
            {
                this.Step = step;
                this.MinorStep = minorStep;
            }
        }

        /// <summary>
        /// Same shape as StepPair, but AlignTimeStart stores a start time in Step and its alignment
        /// unit in MinorStep.
        /// </summary>
        private class TimeStepPair
        {
            internal double Step;
            internal double MinorStep;

            internal TimeStepPair(double step, double minorStep)
            {
                this.Step = step;
                this.MinorStep = minorStep;
            }
        }

        /// <summary>
        /// Mutable range shared by reference through the margin and tick methods, which update it
        /// in place.
        /// </summary>
        internal class ValueRange
        {
            internal double Min;
            internal double Max;

            internal ValueRange(double min, double max)
            {
                this.Min = min;
                this.Max = max;
            }
        }
    }
}
