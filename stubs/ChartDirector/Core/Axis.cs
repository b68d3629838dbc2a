// Stand-in for an absent part of the ChartDirector renderer: Axis, the scale of a chart axis
// (range, ticks, labels, pixel mapping) that hands its painting to Internal/AxisRenderer.cs and
// its auto-scaling to Internal/AxisScaler.cs. Written from its callers: PlotArea.cs, XYChart.cs,
// Layer.cs, Internal/AxisRenderer.cs, PolarChart.cs, ThreeDChart.cs, the viewers and the GARRITIX
// timeline.
using System;
using System.Collections;
using ChartDirector.Internal;

namespace ChartDirector
{
	[System.Runtime.InteropServices.ComVisible(true)]
	public class Axis
	{
		// Scale kinds (GetScaleType()): auto, auto with set margins, text labels, fixed linear, fixed log,
		// fixed date, and synced to another axis.
		internal const int AutoScale = 0;
		internal const int AutoScaleSet = 1;
		internal const int LabelScale = 2;
		internal const int LinearScale = 3;
		internal const int LogScale = 4;
		internal const int DateScale = 5;
		internal const int SyncScale = 6;

		/// <summary>The chart the axis belongs to.</summary>
		internal BaseChart chart;
		private DrawArea area;
		private ValueFormatter formatter;
		private AxisRenderer renderer;
		private AxisScaler scaler = new AxisScaler();

		private int scaleType = AutoScale;
		private bool logScale;
		private bool dateScale;
		private double fixedMin = Chart.NoValue;
		private double fixedMax = Chart.NoValue;
		private double fixedStep;
		private double fixedMinorStep;
		private string[] labels;
		private Axis syncTarget;
		private double syncSlope = 1;
		private double syncIntercept;
		private double dataMin = Chart.NoValue;
		private double dataMax = Chart.NoValue;

		private double minValue = 0;
		private double maxValue = 1;
		private double[] majorTicks = new double[0];
		private double[] minorTicks = new double[0];
		private double[] allTicks = new double[0];
		private Hashtable labelFormats;

		private int length = 100;
		private int marginHigh;
		private int marginLow;
		private int indent = -1;
		private bool active;
		private int majorSpacing = -1;
		private int minorSpacing = -1;
		private bool configured;

		// Label formats: groups of (condition, formats); the formats of a group are either one
		// label format or a list of (filter, format) pairs.
		private ArrayList formatGroups = new ArrayList();

		internal Axis(BaseChart c, DrawArea d, ValueFormatter formatter)
		{
			chart = c;
			area = d;
			this.formatter = formatter;
			renderer = new AxisRenderer(d);
			scaler.SetDefaultMargins(0.1, 0.1, 0.8);
		}

		//
		// Scales
		//

		public virtual void setLinearScale(double lowerLimit, double upperLimit, double majorTickInc, double minorTickInc)
		{
			scaleType = LinearScale;
			logScale = false;
			dateScale = false;
			fixedMin = lowerLimit;
			fixedMax = upperLimit;
			// A NoValue step means a scale with no ticks (as PlotArea syncs the secondary axes).
			fixedStep = majorTickInc;
			fixedMinorStep = (minorTickInc == Chart.NoValue) ? 0 : minorTickInc;
			labels = null;
			Invalidate();
		}

		public virtual void setLinearScale(double lowerLimit, double upperLimit, double majorTickInc)
		{
			setLinearScale(lowerLimit, upperLimit, majorTickInc, 0);
		}

		public virtual void setLinearScale(double lowerLimit, double upperLimit)
		{
			setLinearScale(lowerLimit, upperLimit, 0, 0);
		}

		public virtual void setLogScale(double lowerLimit, double upperLimit, double majorTickInc, double minorTickInc)
		{
			setLinearScale(lowerLimit, upperLimit, majorTickInc, minorTickInc);
			scaleType = LogScale;
			logScale = true;
		}

		public virtual void setLogScale(double lowerLimit, double upperLimit)
		{
			setLogScale(lowerLimit, upperLimit, 0, 0);
		}

		public virtual void setDateScale(double lowerLimit, double upperLimit, double majorTickInc, double minorTickInc)
		{
			setLinearScale(lowerLimit, upperLimit, majorTickInc, minorTickInc);
			scaleType = DateScale;
			dateScale = true;
		}

		public virtual void setDateScale(double lowerLimit, double upperLimit)
		{
			setDateScale(lowerLimit, upperLimit, 0, 0);
		}

		/// <summary>
		/// An automatic scale with the given margins (fractions of the axis) at the top and
		/// bottom, and the zero affinity.
		/// </summary>
		public virtual void setAutoScale(double topExtension, double bottomExtension, double zeroAffinity)
		{
			scaleType = AutoScaleSet;
			scaler.SetMargins(topExtension, bottomExtension, zeroAffinity);
			Invalidate();
		}

		/// <summary>
		/// Whether the automatic scale may extend its ends to the next tick.
		/// </summary>
		public virtual void setRounding(bool roundMin, bool roundMax)
		{
			scaler.SetExtendFlags(roundMin, roundMax);
			Invalidate();
		}

		public virtual void setTickDensity(int majorTickSpacing, int minorTickSpacing)
		{
			majorSpacing = majorTickSpacing;
			minorSpacing = minorTickSpacing;
		}

		public virtual void setTickDensity(int majorTickSpacing)
		{
			setTickDensity(majorTickSpacing, -1);
		}

		public virtual void setLabels(string[] labels)
		{
			configured = true;
			scaleType = LabelScale;
			logScale = false;
			this.labels = labels;
			if (indent == -1)
				indent = 1;
			Invalidate();
		}

		public virtual void syncAxis(Axis axis, double slope, double intercept)
		{
			scaleType = SyncScale;
			syncTarget = axis;
			syncSlope = slope;
			syncIntercept = intercept;
			Invalidate();
		}

		public virtual void syncAxis(Axis axis)
		{
			syncAxis(axis, 1, 0);
		}

		public virtual void setIndent(bool indent)
		{
			this.indent = indent ? 1 : 0;
		}

		/// <summary>
		/// Pixels kept free of the scale at the high (top or right) and low end of the axis.
		/// </summary>
		public virtual void setMargin(int topMargin, int bottomMargin)
		{
			marginHigh = Math.Max(0, topMargin);
			marginLow = Math.Max(0, bottomMargin);
		}

		//
		// Appearance
		//

		public virtual void setColors(int axisColor, int labelColor, int titleColor, int tickColor)
		{
			configured = true;
			renderer.SetColors(axisColor, labelColor, titleColor, tickColor);
		}

		public virtual void setColors(int axisColor)
		{
			setColors(axisColor, Chart.TextColor, -1, -1);
		}

		public virtual TextBox setTitle(string text, string font, double fontSize, int fontColor)
		{
			configured = true;
			return renderer.ConfigureTitle(text, font, fontSize, fontColor);
		}

		public virtual TextBox setTitle(string text, string font, double fontSize)
		{
			return setTitle(text, font, fontSize, Chart.TextColor);
		}

		public virtual TextBox setLabelStyle()
		{
			return renderer.GetLabelBox();
		}

		public virtual void setLabelGap(int d)
		{
			renderer.SetLabelGap(d);
		}

		public virtual void setTickLength(int majorTickLen, int minorTickLen)
		{
			renderer.SetTickLengths(majorTickLen, minorTickLen);
		}

		public virtual void setLength(int length)
		{
			this.length = length;
		}

		public virtual void setOffset(int x, int y)
		{
			renderer.SetOffset(x, y);
		}

		//
		// Label formats
		//

		/// <summary>
		/// The label formats given after this call apply when the condition holds for the major
		/// tick step: "align" (the step is a multiple of the operand), "=", "!=", "<", "<=", ">",
		/// ">=" (the step against the operand) or "else" (always).
		/// </summary>
		public virtual void setFormatCondition(string condition, double operand)
		{
			formatGroups.Add(new FormatGroup(condition, operand));
			Invalidate();
		}

		public virtual void setFormatCondition(string condition)
		{
			setFormatCondition(condition, 0);
		}

		public virtual void setLabelFormat(string formatString)
		{
			FormatGroup g = CurrentGroup();
			g.labelFormat = formatString;
			g.filters.Clear();
			Invalidate();
		}

		public virtual void setMultiFormat(int filter1, string format1, int filter2, string format2)
		{
			FormatGroup g = CurrentGroup();
			g.labelFormat = null;
			g.filters.Clear();
			g.filters.Add(new FilterFormat(filter1, format1));
			g.filters.Add(new FilterFormat(filter2, format2));
			Invalidate();
		}

		public virtual void setMultiFormat2(int filterId, string formatString)
		{
			FormatGroup g = CurrentGroup();
			g.labelFormat = null;
			g.filters.Add(new FilterFormat(filterId, formatString));
			Invalidate();
		}

		private FormatGroup CurrentGroup()
		{
			if (formatGroups.Count == 0)
				formatGroups.Add(new FormatGroup("else", 0));
			return (FormatGroup)formatGroups[formatGroups.Count - 1];
		}

		/// <summary>
		/// The value formatted with a label template ("{value|...}" fields) or, when it has no
		/// field, with the value format itself.
		/// </summary>
		internal string FormatLabel(string format, double value)
		{
			if (format == null)
				return DefaultLabel(value);
			return BaseChart.FormatTemplate(formatter, format, value);
		}

		private string DefaultLabel(double value)
		{
			if (dateScale)
			{
				double step = NominalStep();
				string fmt;
				if (step >= 31104000 && step % 31104000 == 0)
					fmt = "yyyy";
				else if (step >= 2592000 && step % 2592000 == 0)
					fmt = "mmm yyyy";
				else if (step >= 86400)
					fmt = "mmm dd";
				else
					fmt = "hh:nn";
				return formatter.FormatValue(fmt, value);
			}
			return formatter.FormatValue(null, value);
		}

		/// <summary>
		/// The step between the major ticks; on a date scale a whole number of 360-day years or
		/// 30-day months when the ticks stand on year or month starts.
		/// </summary>
		private double NominalStep()
		{
			if (majorTicks.Length < 2)
				return (majorTicks.Length == 1) ? 0 : maxValue - minValue;
			if (dateScale)
			{
				bool years = true, months = true;
				foreach (double t in majorTicks)
				{
					CalendarCursor c = new CalendarCursor((long)t);
					bool midnight = c.Hour() == 0 && c.Minute() == 0 && c.Second() == 0;
					if (!(midnight && c.Day() == 1))
						months = false;
					if (!(midnight && c.Day() == 1 && c.Month() == 1))
						years = false;
				}
				CalendarCursor c0 = new CalendarCursor((long)majorTicks[0]);
				CalendarCursor c1 = new CalendarCursor((long)majorTicks[1]);
				int monthDiff = (c1.Year() - c0.Year()) * 12 + (c1.Month() - c0.Month());
				if (years && monthDiff % 12 == 0)
					return monthDiff / 12 * 31104000.0;
				if (months && monthDiff > 0)
					return monthDiff * 2592000.0;
			}
			return majorTicks[1] - majorTicks[0];
		}

		private bool Holds(FormatGroup g, double step)
		{
			double x = g.operand;
			switch (g.condition)
			{
				case "align":
					return x != 0 && step >= x && Math.Abs(step / x - Math.Round(step / x)) < 1e-9;
				case "=":
				case "==":
					return step == x;
				case "!=":
				case "<>":
					return step != x;
				case "<":
					return step < x;
				case "<=":
					return step <= x;
				case ">":
					return step > x;
				case ">=":
					return step >= x;
				default:
					return true;
			}
		}

		/// <summary>
		/// Makes the label of every tick, once the ticks are known.
		/// </summary>
		private void MakeLabels()
		{
			labelFormats = new Hashtable();
			double[] majors = majorTicks;
			FormatGroup group = null;
			if (formatGroups.Count > 0)
			{
				double step = NominalStep();
				foreach (FormatGroup g in formatGroups)
				{
					if (Holds(g, step))
					{
						group = g;
						break;
					}
				}
			}
			string[] texts = new string[majors.Length];
			int[] priority = new int[majors.Length];
			if (labels != null)
			{
				for (int i = 0; i < majors.Length; ++i)
				{
					int index = (int)Math.Round(majors[i]);
					texts[i] = (index >= 0 && index < labels.Length) ? labels[index] : null;
				}
			}
			else if (group != null && group.filters.Count > 0)
			{
				bool[] done = new bool[majors.Length];
				for (int k = 0; k < group.filters.Count; ++k)
				{
					FilterFormat ff = (FilterFormat)group.filters[k];
					double[] pass = Chart.ApplyTimeFilter(ff.filter, (double[])majors.Clone());
					for (int i = 0; i < majors.Length; ++i)
					{
						if (done[i] || pass == null || i >= pass.Length || pass[i] == Chart.NoValue)
							continue;
						done[i] = true;
						texts[i] = FormatLabel(ff.format, majors[i]);
						priority[i] = group.filters.Count - k;
					}
				}
			}
			else
			{
				string fmt = (group != null) ? group.labelFormat : null;
				for (int i = 0; i < majors.Length; ++i)
					texts[i] = FormatLabel(fmt, majors[i]);
			}
			for (int i = 0; i < majors.Length; ++i)
			{
				LabelFormat lf = new LabelFormat(majors[i], 0);
				lf.ParseLabel(texts[i]);
				if (priority[i] > 0)
				{
					lf.AddFlags(8);
					lf.SetIndex(priority[i]);
				}
				labelFormats[majors[i]] = lf;
			}
			foreach (double t in minorTicks)
			{
				if (!labelFormats.ContainsKey(t))
					labelFormats[t] = new LabelFormat(t, 1);
			}
		}

		//
		// Scale computation
		//

		private void Invalidate()
		{
			labelFormats = null;
		}

		/// <summary>
		/// The number of major ticks that fit on the axis and the minor divisions per major.
		/// </summary>
		private void TickCounts(out int tickCount, out int divisions)
		{
			int spacing = (majorSpacing > 0) ? majorSpacing : renderer.GetLabelSpacing();
			int usable = Math.Max(1, length - marginLow - marginHigh);
			tickCount = Math.Max(1, usable / Math.Max(1, spacing));
			int minor = (minorSpacing > 0) ? minorSpacing : spacing;
			divisions = Math.Max(1, spacing / Math.Max(1, minor));
		}

		/// <summary>
		/// Sets the scale from the data range (min, max), unless the scale is fixed, synced or
		/// made of labels; then the ticks.
		/// </summary>
		internal void SetDataRange(double min, double max)
		{
			dataMin = min;
			dataMax = max;
			ComputeScale();
		}

		private void ComputeScale()
		{
			int tickCount, divisions;
			TickCounts(out tickCount, out divisions);
			double min = dataMin, max = dataMax;
			switch (scaleType)
			{
				case SyncScale:
					if (syncTarget != null)
					{
						double a0 = syncTarget.getMinValue() * syncSlope + syncIntercept;
						double a1 = syncTarget.getMaxValue() * syncSlope + syncIntercept;
						ScaleFixed(a0, a1, 0, 0, syncTarget.logScale, syncTarget.dateScale, tickCount, divisions);
						return;
					}
					break;
				case LabelScale:
				{
					int n = (labels == null) ? 0 : labels.Length;
					double lo = 0, hi = Math.Max(0, n - 1);
					if (min <= max && min != Chart.NoValue && max != Chart.NoValue && min > -1.69e308)
					{
						lo = Math.Min(lo, Math.Floor(min));
						hi = Math.Max(hi, Math.Ceiling(max));
					}
					double pad = (indent != 0) ? 0.5 : 0;
					minValue = lo - pad;
					maxValue = hi + pad;
					ArrayList t = new ArrayList();
					for (int i = (int)lo; i <= (int)hi; ++i)
						t.Add((double)i);
					SetTicks((double[])t.ToArray(typeof(double)), new double[0]);
					return;
				}
				case LinearScale:
				case LogScale:
				case DateScale:
					ScaleFixed(fixedMin, fixedMax, fixedStep, fixedMinorStep, logScale, dateScale, tickCount, divisions);
					return;
			}

			// Automatic scale.
			if (!(min <= max) || min < -1.69e308 || max > 1.69e308)
			{
				min = 0;
				max = logScale ? 100 : 0;
			}
			scaler.SetScaleMode(logScale ? AxisScaler.Logarithmic : (dateScale ? 2 : AxisScaler.Auto));
			AxisScaler.ValueRange range = scaler.ComputeRange(min, max, tickCount, divisions);
			minValue = range.Min;
			maxValue = range.Max;
			if (indent == 1)
			{
				double step = (scaler.GetMajorTicks() != null && scaler.GetMajorTicks().Length > 1) ?
					scaler.GetMajorTicks()[1] - scaler.GetMajorTicks()[0] : 1;
				if (min == max || step <= 0)
					step = 1;
				minValue = Math.Min(minValue, min - 0.5);
				maxValue = Math.Max(maxValue, max + 0.5);
			}
			SetTicks(scaler.GetMajorTicks(), scaler.GetMinorTicks());
		}

		/// <summary>
		/// A scale from lower to upper; ticks at the given steps, or chosen by the scaler (with
		/// no margins and no extension) when the step is 0.
		/// </summary>
		private void ScaleFixed(double lower, double upper, double step, double minorStep, bool log, bool date,
			int tickCount, int divisions)
		{
			if (lower == Chart.NoValue || upper == Chart.NoValue)
			{
				double lo = (lower == Chart.NoValue) ? dataMin : lower;
				double hi = (upper == Chart.NoValue) ? dataMax : upper;
				if (!(lo <= hi) || lo < -1.69e308 || hi > 1.69e308)
				{
					lo = 0;
					hi = 1;
				}
				lower = lo;
				upper = hi;
			}
			minValue = lower;
			maxValue = upper;
			double lo2 = Math.Min(lower, upper), hi2 = Math.Max(lower, upper);
			if (step == Chart.NoValue)
			{
				SetTicks(new double[0], new double[0]);
				return;
			}
			TickSet ticks;
			if (step > 0)
			{
				if (log)
				{
					ticks = new LogTickSet();
					double l0 = Math.Log10(Math.Max(lo2, 1e-300)), l1 = Math.Log10(Math.Max(hi2, 1e-300));
					double s = Math.Log10(step);
					ticks.Generate(l0, l1, Math.Ceiling(l0 / s - 1e-9) * s, s, (minorStep > 0) ? Math.Log10(minorStep) : 0);
					double[] ma = ticks.MajorTicks(), mi = ticks.MinorTicks();
					for (int i = 0; i < ma.Length; ++i) ma[i] = Math.Pow(10, ma[i]);
					for (int i = 0; i < mi.Length; ++i) mi[i] = Math.Pow(10, mi[i]);
					SetTicks(ma, mi);
					return;
				}
				ticks = date ? (TickSet)new TimeTickSet() : new LinearTickSet();
				double start = date ? lo2 : Math.Ceiling(lo2 / step - 1e-9) * step;
				ticks.Generate(lo2, hi2, start, step, minorStep);
				SetTicks(ticks.MajorTicks(), ticks.MinorTicks());
				return;
			}
			AxisScaler s2 = new AxisScaler();
			s2.SetMargins(0, 0, 0);
			s2.SetExtendFlags(false, false);
			s2.SetScaleMode(log ? AxisScaler.Logarithmic : (date ? 2 : AxisScaler.Linear));
			s2.ComputeRange(lo2, hi2, tickCount, divisions);
			SetTicks(s2.GetMajorTicks(), s2.GetMinorTicks());
		}

		private void SetTicks(double[] majors, double[] minors)
		{
			majorTicks = majors ?? new double[0];
			minorTicks = minors ?? new double[0];
			ArrayList all = new ArrayList(majorTicks);
			all.AddRange(minorTicks);
			all.Sort();
			allTicks = (double[])all.ToArray(typeof(double));
			Invalidate();
		}

		/// <summary>
		/// Default margins of the automatic scale: upper and lower (fractions of the axis) and the
		/// zero affinity.
		/// </summary>
		internal void SetDefaultMargins(double upperMargin, double lowerMargin, double zeroAffinity)
		{
			scaler.SetDefaultMargins(upperMargin, lowerMargin, zeroAffinity);
		}

		/// <summary>
		/// The data range of an axis whose values are item indexes (x data by index, or text
		/// labels): its ticks step by whole items.
		/// </summary>
		internal void SetIndexRange(double min, double max)
		{
			if (min <= max)
			{
				dataMin = min;
				dataMax = max;
				scaler.SetMinimumStep(1);
			}
		}

		/// <summary>
		/// Commits the scale: the labels of the ticks are made from the final scale.
		/// </summary>
		internal void CommitScale()
		{
			if (scaleType == SyncScale || scaleType == LinearScale || scaleType == LogScale || scaleType == DateScale)
				ComputeScale();
			MakeLabels();
		}

		//
		// Queries
		//

		public virtual double getMinValue()
		{
			return minValue;
		}

		public virtual double getMaxValue()
		{
			return maxValue;
		}

		public virtual double[] getTicks()
		{
			return allTicks;
		}

		public virtual bool isVertical()
		{
			return IsVerticalAxis();
		}

		public virtual bool isUsingLogScale()
		{
			return logScale;
		}

		public virtual int getY()
		{
			return renderer.GetY();
		}

		public virtual int getCoor(double v)
		{
			return ValueToIntOffset(v);
		}

		public virtual string getLabel(double i)
		{
			LabelFormat lf = GetTickLabel(i);
			return lf.GetLabelText();
		}

		public virtual string getFormattedLabel(double v, string formatString)
		{
			return FormatLabel(formatString, v);
		}

		public virtual int getThickness()
		{
			if (!IsShown())
				return 0;
			LayoutBounds bounds = renderer.LayoutAxis(this, null);
			if (bounds == null || bounds.IsEmpty())
				return 0;
			if (IsVerticalAxis())
				return Math.Max(0, Math.Max(-bounds.MinX, bounds.MaxX));
			return Math.Max(0, Math.Max(-bounds.MinY, bounds.MaxY));
		}

		public virtual CDMLTable getLabelTable()
		{
			// No call makes a label table for an axis.
			return null;
		}

		public virtual Mark addMark(double value, int lineColor, string text, string font, double fontSize)
		{
			return renderer.AddMark(area, this, value, lineColor, text, font, fontSize);
		}

		//
		// Pixel mapping
		//

		private double Map(double v)
		{
			return logScale ? Math.Log10(Math.Max(v, 1e-300)) : v;
		}

		/// <summary>
		/// The pixel offset of the value from the axis origin (0 to the length).
		/// </summary>
		internal double ValueToOffset(double v)
		{
			double lo = Map(minValue), hi = Map(maxValue);
			int usable = length - marginLow - marginHigh;
			double pos = (hi == lo) ? marginLow : marginLow + (Map(v) - lo) / (hi - lo) * usable;
			return pos;
		}

		internal int ValueToIntOffset(double v)
		{
			return (int)NumericUtil.RoundHalfUp(NumericUtil.ClampDouble(-1073741823, ValueToOffset(v), 1073741823));
		}

		/// <summary>
		/// The value at a pixel offset from the origin.
		/// </summary>
		internal double OffsetToValue(double pos)
		{
			double lo = Map(minValue), hi = Map(maxValue);
			int usable = length - marginLow - marginHigh;
			double v = (usable == 0) ? lo : lo + (pos - marginLow) / usable * (hi - lo);
			return logScale ? Math.Pow(10, v) : v;
		}

		/// <summary>
		/// Whether a value lies on the scale.
		/// </summary>
		internal bool IsOnScale(double v)
		{
			double lo = Math.Min(minValue, maxValue), hi = Math.Max(minValue, maxValue);
			double tolerance = (hi - lo) * 1e-9;
			return v >= lo - tolerance && v <= hi + tolerance;
		}

		/// <summary>The label of the tick at a value (a blank one off the ticks).</summary>
		internal LabelFormat GetTickLabel(double tick)
		{
			if (labelFormats == null)
				MakeLabels();
			LabelFormat lf = (LabelFormat)labelFormats[tick];
			if (lf == null)
			{
				lf = new LabelFormat(tick, 2);
				labelFormats[tick] = lf;
			}
			return lf;
		}

		/// <summary>Label and tick shifts (0: labels and ticks on the values).</summary>
		internal double GetLabelShift()
		{
			return 0;
		}

		internal double GetTickShift()
		{
			return (scaleType == LabelScale && indent != 0) ? 0.5 : 0;
		}

		/// <summary>The first tick.</summary>
		internal double GetFirstTick()
		{
			return (allTicks.Length > 0) ? allTicks[0] : Chart.NoValue;
		}

		/// <summary>Whether the axis runs reversed (no call reverses an Axis).</summary>
		internal bool IsReversed()
		{
			return false;
		}

		/// <summary>Whether the axis runs vertically.</summary>
		internal bool IsVerticalAxis()
		{
			return renderer.IsVerticalAxis();
		}

		/// <summary>Whether the axis is in use (has data or a scale of its own).</summary>
		internal bool IsActive()
		{
			return active;
		}

		internal void SetActive(bool active)
		{
			this.active = active;
		}

		internal string GetLabelFormat()
		{
			FormatGroup g = (formatGroups.Count > 0) ? (FormatGroup)formatGroups[formatGroups.Count - 1] : null;
			return (g == null) ? null : g.labelFormat;
		}

		/// <summary>The scale kind for the viewers: 3 linear, 4 log, 5 date.</summary>
		internal int GetViewerScaleType()
		{
			return logScale ? 4 : (dateScale ? 5 : 3);
		}

		/// <summary>The indent setting: -1 unset, 0 off, 1 on.</summary>
		internal int GetIndent()
		{
			return indent;
		}

		/// <summary>The ticks and whether each is minor, for the 3-D grid.</summary>
		internal object[] GetGridTicks()
		{
			bool[] minor = new bool[allTicks.Length];
			for (int k = 0; k < allTicks.Length; ++k)
				minor[k] = Array.IndexOf(minorTicks, allTicks[k]) >= 0;
			return new object[] { allTicks, minor };
		}

		/// <summary>The axis length in pixels.</summary>
		internal int GetLength()
		{
			return length;
		}

		internal int GetLineWidth()
		{
			return renderer.GetLineWidth();
		}

		internal int GetScaleType()
		{
			return scaleType;
		}

		internal int GetDirection()
		{
			return renderer.GetDirection();
		}

		internal bool IsLogScale()
		{
			return logScale;
		}

		/// <summary>The side (2 bottom, 4 left, 6 right, 8 top, 5 angular) or 3-D direction.</summary>
		internal void SetDirection(int direction)
		{
			renderer.SetDirection(direction);
		}

		/// <summary>The origin of the axis (the low end of the scale).</summary>
		internal void SetOrigin(int x, int y)
		{
			renderer.SetOrigin(x, y, 0);
		}

		internal void SetOrigin(int x, int y, int z)
		{
			renderer.SetOrigin(x, y, z);
		}

		/// <summary>
		/// The pixel offsets of the ticks, for grid lines (with the minor ones, flagged by the
		/// sign bit) or for bands (major only).
		/// </summary>
		internal int[] GetTickOffsets(bool withMinor)
		{
			ArrayList ret = new ArrayList();
			foreach (double t in withMinor ? allTicks : majorTicks)
			{
				if (!IsOnScale(t))
					continue;
				int pos = ValueToIntOffset(t);
				if (withMinor && Array.IndexOf(minorTicks, t) >= 0)
					pos |= int.MinValue;
				ret.Add(pos);
			}
			return (int[])ret.ToArray(typeof(int));
		}

		/// <summary>
		/// An image map url or tool tip template with {value} and {label} of a tick filled in.
		/// </summary>
		internal string ExpandTickTemplate(string template, double value, int flags)
		{
			if (template == null)
				return null;
			AttributeSink sink = new AttributeSink(template, flags);
			string name;
			while ((name = sink.ProcessDirectives()) != null)
			{
				if (name.Equals("value"))
					sink.SetReplacement(formatter.FormatValue(sink.GetValue(), value));
				else if (name.Equals("label"))
					sink.SetReplacement(GetTickLabel(value).GetLabelText());
			}
			return sink.Render(formatter);
		}

		/// <summary>
		/// The span between the other axes that an axis moved to the origin would cover
		/// (int.MaxValue for none); the axis line is drawn over its whole length all the same.
		/// </summary>
		internal void SetOriginSpan(int pos0, int pos1)
		{
		}

		/// <summary>Draws the axis: line, ticks, labels, title and the marks' labels.</summary>
		internal void Paint()
		{
			if (IsShown())
				renderer.LayoutAxis(this, area);
		}

		/// <summary>
		/// The bottom, left and angular axes are always drawn; an axis on the top or right side
		/// (a secondary one) only when it is in use (SetActive(true)), has marks, or was styled by
		/// the program (colors, title, labels, width).
		/// </summary>
		private bool IsShown()
		{
			int side = renderer.GetDirection();
			if (side == 2 || side == 4 || side == 5)
				return true;
			return active || configured || renderer.GetMark(0) != null;
		}

		internal void SetStartAngle(double startAngle)
		{
			renderer.SetAngle(startAngle);
		}

		/// <summary>The zones and marks of a vertical axis behind the layers.</summary>
		internal void DrawBandsAndMarksHorizontal(int x, int y, int width, int depthX, int depthY)
		{
			renderer.DrawBands(area, this, x, y, width, depthX, depthY);
			renderer.DrawMarkLeadersHorizontal(area, this, x, y, width, depthX, depthY, false, false);
		}

		/// <summary>The zones and marks of a horizontal axis behind the layers.</summary>
		internal void DrawBandsAndMarksVertical(int x, int y, int height, int depthX, int depthY)
		{
			renderer.DrawBandsVertical(area, this, x, y, height, depthX, depthY);
			renderer.DrawMarkLeadersVertical(area, this, x, y, height, depthX, depthY, false, false);
		}

		/// <summary>The mark lines of a vertical axis across the plot area.</summary>
		internal void DrawMarkLinesHorizontal(int x, int y, int width, int depthX, int depthY, bool front, bool bendAtEnd)
		{
			if (front)
				renderer.DrawMarkLeadersHorizontal(area, this, x, y, width, depthX, depthY, true, bendAtEnd);
		}

		/// <summary>The mark lines of a horizontal axis across the plot area.</summary>
		internal void DrawMarkLinesVertical(int x, int y, int height, int depthX, int depthY, bool front, bool bendAtEnd)
		{
			if (front)
				renderer.DrawMarkLeadersVertical(area, this, x, y, height, depthX, depthY, true, bendAtEnd);
		}

		/// <summary>The zones of a radial axis.</summary>
		internal void DrawRadialBands(int centerX, int centerY, double[] angles)
		{
			renderer.DrawRadialBands(area, this, centerX, centerY, angles);
		}

		/// <summary>The marks of a radial axis, behind or on top.</summary>
		internal void DrawRadialMarks(int centerX, int centerY, double[] angles, bool onTop)
		{
			renderer.DrawRadialMarks(area, this, centerX, centerY, angles, onTop);
		}

		internal void LayoutTransformedLabels(Projection projection, int wallThickness)
		{
			renderer.LayoutTransformedLabels(this, area, projection, wallThickness);
		}

		internal void DrawTransformed(Projection projection)
		{
			renderer.DrawTransformedAxis(this, area, projection);
		}

		internal Mark GetMark(int index)
		{
			return renderer.GetMark(index);
		}

		internal void WriteJson(JsonWriter writer)
		{
			writer.BeginObject();
			writer.WriteNumberProperty("min", minValue);
			writer.WriteNumberProperty("max", maxValue);
			writer.WriteNumberArrayProperty("ticks", majorTicks);
			writer.EndObject();
		}

		private class FormatGroup
		{
			internal string condition;
			internal double operand;
			internal string labelFormat;
			internal ArrayList filters = new ArrayList();

			internal FormatGroup(string condition, double operand)
			{
				this.condition = (condition ?? "else").Trim().ToLowerInvariant();
				this.operand = operand;
			}
		}

		private class FilterFormat
		{
			internal int filter;
			internal string format;

			internal FilterFormat(int filter, string format)
			{
				this.filter = filter;
				this.format = format;
			}
		}
	}
}
