/*
 * Holds a chart layer's data sets, their grouping into data groups, optional x data and label
 * styles. From these it derives axis ranges, pixel coordinates, label and query text, legend keys,
 * HTML image map areas and JSON output. Subclasses supply getImageMap and paint. init supplies the
 * chart, draw area and formatter that nearly every other method reads. setSize fixes the plot
 * rectangle and resolves automatic 3D depths. A missing value is carried as 1.7E308 throughout,
 * and several derived results are computed on first use and then cached: the aligned layer's x
 * offset, the grand total, item pixel positions and their sorted order.
 */
using System;
using System.Collections;
using System.Text;
using ChartDirector.Internal;
#pragma warning disable 1591
namespace ChartDirector
{
	/// <summary>
	/// Abstract base layer. Plot geometry is stored in the layer's own unswapped frame, and the
	/// nested Painter swaps x and y when swapXY is set.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(true)]
	public abstract class Layer {
		/// <summary>
		/// Index of this layer in the chart. It feeds getLegendZ and the {layerId} attribute.
		/// </summary>
		internal int layerId;
		internal XYChart chart;
		internal DrawArea drawArea;
		internal ValueFormatter valueFormatter;
		/// <summary>
		/// Plot rectangle in the layer frame. setSize swaps x/y and width/height first when the
		/// chart is swapped.
		/// </summary>
		internal int plotLeft;
		internal int plotTop;
		internal int plotWidth;
		internal int plotHeight;
		/// <summary>
		/// 3D depth in pixels. A value of -1 asks setSize to compute it from the plot size.
		/// </summary>
		internal int depthX;
		internal int depthY;
		internal bool swapXY;
		internal int lineWidth;
		internal int borderColor;
		internal int borderLightingEffect;
		/// <summary>
		/// 0 orders legend keys by data set index and any other value reverses them; 2 also
		/// suppresses legend keys in layoutLegend.
		/// </summary>
		private int legendDataSetOrder;
		/// <summary>
		/// Explicit legend z base, or -1 to derive it from layerId.
		/// </summary>
		private int legendLayerOrder;
		/// <summary>
		/// Depth plus gap as stored by set3D. A value of -1 is resolved to the depth by setSize.
		/// </summary>
		private int depthGapX;
		private int depthGapY;
		/// <summary>
		/// Layer whose getDataOffset shifts this layer's x coordinates, together with the data set
		/// index passed to it.
		/// </summary>
		private Layer alignedLayer;
		private int alignedDataSet;
		/// <summary>
		/// Only the values 1 and 4 get special handling here. With 1, group sums widen the y range.
		/// With 4, absolute values are summed and percentages become the default label.
		/// </summary>
		internal int dataCombineMethod;
		/// <summary>
		/// Evenly spaced x range used when no explicit xData is set. Both ends must be set, meaning
		/// neither is 1.7E308, for it to apply.
		/// </summary>
		internal double xRangeMin;
		internal double xRangeMax;
		/// <summary>
		/// Length of the longest data set added so far.
		/// </summary>
		internal int dataItemCount;
		internal double[] xData;
		/// <summary>
		/// Sum of all values across data sets for {gpercent}. It is 1.7E308 until first computed
		/// and then reused.
		/// </summary>
		private double grandTotal;
		/// <summary>
		/// Per-item pixel x positions and their index order sorted by pixel. Both are built lazily
		/// for nearest-item searches.
		/// </summary>
		private double[] xPixelCache;
		private int[] sortedXIndices;
		private TextBoxImpl aggregateLabelStyle =
			new TextBoxImpl();
		private TextBoxImpl defaultDataLabelStyle =
			new TextBoxImpl();
		/// <summary>
		/// Custom labels keyed by (dataSet &lt;&lt; 20) | dataItem. Data set 2, item 5 gives key
		/// 2097157. The aggregate label uses data set -1, and group labels use -group-2.
		/// </summary>
		private System.Collections.Hashtable customDataLabels =
			new System.Collections.Hashtable();
		private Axis useYAxis;
		private double baseLineValue;
		/// <summary>
		/// X offset taken from alignedLayer. 1.7E308 means it has not been fetched yet.
		/// </summary>
		private double alignOffset =
			1.7E308;
		private string imageMapUrl;
		private string imageMapQueryString;
		private string imageMapExtraAttr;
		/// <summary>
		/// Group names. A group's id is its index in this list.
		/// </summary>
		internal System.Collections.ArrayList dataGroups =
			new ArrayList();
		/// <summary>
		/// Extra per-item fields that formatAttr consults before falling back to the chart's custom
		/// attributes.
		/// </summary>
		internal ExtraFieldStore extraFieldStore =
			new ExtraFieldStore();
		internal System.Collections.ArrayList dataSets =
			new ArrayList();
		/// <summary>
		/// Returns the area coordinates for one item as x,y pairs; data set -1 means the item's
		/// aggregate.
		/// </summary>
		internal abstract int[] getImageMap(int dataSet,
			int dataItem);
		internal abstract void paint();
		/// <summary>
		/// Sets defaults. Both label styles start with font color -16777216, and getDataLabelStyle
		/// returns null for that color, so no labels are drawn until a format or style is set.
		/// </summary>
		internal Layer() {
			layerId = 0;
			drawArea = null;
			chart = null;
			valueFormatter = null;
			plotLeft = 0;
			plotTop = 0;
			plotWidth = 384;
			plotHeight = 252;
			depthX = 0;
			depthY = 0;
			lineWidth = 1;
			depthGapX = 0;
			depthGapY = 0;
			alignedLayer = null;
			alignedDataSet = 0;
			dataCombineMethod = 1;
			useYAxis = null;
			baseLineValue = 0;
			aggregateLabelStyle.fontSize = 8;
			aggregateLabelStyle.fontColor = -16777216;
			aggregateLabelStyle.alignment = -1;
			defaultDataLabelStyle.fontSize = 8;
			defaultDataLabelStyle.fontColor = -16777216;
			defaultDataLabelStyle.alignment = -1;
			borderColor = -65535;
			borderLightingEffect = 0;
			xRangeMin = 1.7E308;
			xRangeMax = 1.7E308;
			dataItemCount = 0;
			swapXY = false;
			legendDataSetOrder = 0;
			legendLayerOrder = -1;
			grandTotal = 1.7E308;
		}
		/// <summary>
		/// Creates a Painter with no 3D depth offset.
		/// </summary>
		internal virtual Layer.Painter getPainter() {
			return getPainter(0, 0);
		}
		internal virtual Layer.Painter getPainter(int depthX, int depthY) {
			return new Layer.Painter(drawArea, swapXY, depthX, depthY);
		}
		/// <summary>
		/// Must run before any method that uses chart, drawArea or valueFormatter.
		/// </summary>
		internal virtual void init(int layerId, XYChart c, DrawArea d, ValueFormatter f) {
			this.layerId = layerId;
			chart = c;
			drawArea = d;
			valueFormatter = f;
		}
		/// <summary>
		/// Finds the style in this order: an exact custom label for the data set and item, then
		/// (for negative data sets) the custom aggregate label keyed with data set -1 or the shared
		/// aggregate style, then the data set's own style. A data set whose style still has color
		/// -16777216, or an index past the last set, falls back to the layer default. A data set
		/// style with no format borrows the default format, and this is written into that data
		/// set's style.
		/// </summary>
		internal TextBoxImpl resolveLabelStyle(int dataSet, int dataItem) {
			TextBoxImpl custom =
				(TextBoxImpl)customDataLabels[(dataSet << 20) | dataItem];
			if (custom != null)
				return custom;
			// A group key with no custom entry also lands here and may pick up the custom
			// aggregate label for the same item.
			if (dataSet < 0) {
				custom = (TextBoxImpl)customDataLabels[(-1048576) | dataItem];
				if (custom != null)
					return custom;
				return aggregateLabelStyle;
			}
			else if (dataSet >= dataSets.Count)
				return defaultDataLabelStyle;
			TextBoxImpl style =
				getDataSet(dataSet).dataLabelStyle;
			if (style.fontColor == -16777216)
				return defaultDataLabelStyle;
			if (NumericUtil.IsNullOrEmptyString(style.labelFormat))
				style.labelFormat = defaultDataLabelStyle.labelFormat;
			return style;
		}
		/// <summary>
		/// The start value is the reducer's identity. For min, combine(-1.7E308, 1.7E308) is
		/// -1.7E308 and its negation is 1.7E308, so any real value wins over it. If nothing
		/// applies, this identity is returned unchanged.
		/// </summary>
		internal virtual double getReducedX(Layer.ValueReducer f) {
			double result =
				-f.combine(-1.7E308, 1.7E308);
			// The x source order matches getXValue: explicit xData, then the min/max range, then
			// item indices 0 to count-1.
			if (!NumericUtil.IsEmptyArray(xData))
				return f.combineAll(xData, result);
			if (xRangeMin != 1.7E308 && xRangeMax != 1.7E308)
				return f.combine(xRangeMin, xRangeMax);
			if (dataItemCount > 0)
				return f.combine(0, dataItemCount - 1);
			return result;
		}
		/// <summary>
		/// Reduces the y values drawn on axis a. With combine method 1, each group's positive and
		/// negative sums are folded in as well, so stacked totals widen the range. For example,
		/// values 3 and 4 give max 4, then the positive sum 7.
		/// </summary>
		internal virtual double getReducedY(Axis a, Layer.ValueReducer f) {
			a = resolveAxis(a);
			double result =
				-f.combine(-1.7E308, 1.7E308);
			// For each item, the groups are walked in order. This relies on data sets of the same
			// group being contiguous with ascending group ids, which addDataSet maintains.
			if (dataCombineMethod == 1) {
				int item = 0;
				for(; item < dataItemCount; item = item + 1) {
					int groupStart = 0;
					int groupEnd = 0;
					int group = 0;
					while (group < dataGroups.Count) {
						while (groupEnd < dataSets.Count && getDataSet(groupEnd).groupId == group)
							groupEnd = groupEnd + 1;
						if (groupStart < groupEnd) {
							// A whole group is tested against the axis using only its first data
							// set's axis.
							if (resolveAxis(getDataSet(groupStart).yAxis) == a) {
								double positiveSum = 0;
								double negativeSum = 0;
								int dataSetIndex = groupStart;
								for(; dataSetIndex < groupEnd; dataSetIndex = dataSetIndex + 1) {
									double value =
										getDataValue(dataSetIndex, item);
									if (value != 1.7E308) {
										result = f.combine(result, value);
										if (value >= 0)
											positiveSum = positiveSum + value;
										else
											negativeSum = negativeSum + value;
									}
								}
								// Sums are folded in only once some real value has moved result
								// away from the identity. The sign of the running result chooses
								// the positive or the negative sum.
								if (result != -f.combine(-1.7E308, 1.7E308)) {
									if (result > 0)
										result = f.combine(result, positiveSum);
									if (result < 0)
										result = f.combine(result, negativeSum);
								}
							}
							groupStart = groupEnd;
						}
						group = group + 1;
					}
				}
			}
			else if (isStackedOnAxis(a))
				result = f.combine(0, 100);
			else {
				int index = 0;
				for(; index < dataSets.Count; index = index + 1) {
					DataSet ds =
						getDataSet(index);
					if (resolveAxis(ds.yAxis) == a)
						result = f.combineAll(ds.values, result);
				}
			}
			return result;
		}
		/// <summary>
		/// Returns 1.7E308 for any out-of-range data set or item, or for a data set with no values.
		/// Callers treat that as missing.
		/// </summary>
		internal virtual double getDataValue(int dataSet, int dataItem) {
			if (dataSet < 0 || dataSet >= dataSets.Count)
				return 1.7E308;
			DataSet ds =
				getDataSet(dataSet);
			if (dataItem < 0 || ds.values == null || dataItem >= ds.values.Length)
				return 1.7E308;
			return ds.values[dataItem];
		}
		/// <summary>
		/// The base is legendLayerOrder when it is set, otherwise (layerId+1)*10000. With layerId 0
		/// and data set 2, normal order gives 10000+30=10030. Reversed order with 3 data sets gives
		/// 10000+(3-2)*10=10010.
		/// </summary>
		internal virtual int getLegendZ(int dataSetId) {
			int ans;
			if (legendLayerOrder != -1) {
				ans = legendLayerOrder;
			}
			else
				ans = ((layerId + 1) * 10000);
			int baseZ =
				ans;
			if (legendDataSetOrder == 0)
				return (baseZ + ((dataSetId + 1) * 10));
			return (baseZ + ((dataSets.Count - dataSetId) * 10));
		}
		/// <summary>
		/// Named data sets get real legend keys. Unnamed ones with label text go to addDummyKey,
		/// which does nothing here.
		/// </summary>
		internal virtual void addLegendKeys() {
			int index =
				0;
			for(; index < dataSets.Count; index = index + 1) {
				DataSet ds =
					getDataSet(index);
				if (!NumericUtil.IsNullOrEmptyString(ds.dataName))
					addLegendKey(index);
				else if (!NumericUtil.IsNullOrEmptyString(ds.labelText))
					addDummyKey(index);
			}
		}
		internal virtual void addLegendKey(int dataSetId) {
			chart.getLegend().addKey(getLegendZ(dataSetId), new LegendKeyCallback(
				this, dataSetId)
				, getDataSet(dataSetId).dataColor);
		}
		internal virtual void addDummyKey(int dataSetId) {
		}
		/// <summary>
		/// On first call for a data set without label text, this registers an icon shape and stores
		/// an image markup referencing its id in labelText. Later calls return that stored text.
		/// </summary>
		public virtual string getLegendIcon(int dataSetNo) {
			DataSet ds =
				getDataSet(dataSetNo);
			if (ds == null)
				return null;
			if (NumericUtil.IsNullOrEmptyString(ds.labelText)) {
				int iconId =
					onGetIcon(dataSetNo);
				ds.labelText = ("<*img=@@" + iconId + "*>");
			}
			return ds.labelText;
		}
		internal virtual int onGetIcon(int dataSetNo) {
			return chart.drawArea.RegisterShape(new LegendIconBase(getDataSet(
				dataSetNo)));
		}
		/// <summary>
		/// Resolves the style and turns alignment -1 into 4 when swapped and 2 otherwise, writing
		/// it into the shared style object. A null result tells drawTextLabel to draw nothing.
		/// </summary>
		internal virtual TextBoxImpl getDataLabelStyle(int dataSetNo, int dataItem) {
			TextBoxImpl style =
				resolveLabelStyle(dataSetNo, dataItem);
			if (style.alignment == -1)
				style.alignment = (swapXY ? 4 : 2);
			if (style.fontColor != -16777216)
				return style;
			return null;
		}
		/// <summary>
		/// Pixel y of the baseline value on the axis, clamped into the plot's vertical span.
		/// </summary>
		internal double getBaselineY(Axis axis) {
			return NumericUtil.ClampDouble(plotTop,
				getExactYCoor(baseLineValue, axis), plotTop + plotHeight);
		}
		/// <summary>
		/// If the baseline is clamped to the top edge, fills go downward; at the bottom edge they
		/// go upward. Otherwise the start direction comes from swapXY xor the axis being reversed.
		/// Any value above the baseline returns that direction at once. If every real value is at
		/// or below the baseline and at least one is below, the direction flips.
		/// </summary>
		internal bool isFillDownward(Axis axis) {
			double baseY =
				getBaselineY(axis);
			if (baseY <= plotTop)
				return true;
			if (baseY >= plotTop + plotHeight)
				return false;
			bool downward =
				swapXY ^ axis.IsReversed();
			bool hasBelow = false;
			int index = 0;
			for(; index < dataSets.Count; index = index + 1) {
				DataSet ds =
					getDataSet(index);
				if (resolveAxis(ds.yAxis) == axis) {
					double[] values =
						ds.values;
					if (values != null) {
						int item = 0;
						for(; item < values.Length ; item = item + 1) {
							double value =
								values[item];
							if (value != 1.7E308 && value != baseLineValue) {
								if (value > baseLineValue)
									return downward;
								hasBelow = true;
							}
						}
					}
				}
			}
			return downward ^ hasBelow;
		}
		/// <summary>
		/// With no data sets this is the chart's primary y axis. With method 1 it is the first data
		/// set's axis. With any other method, the primary axis wins if any data set uses it.
		/// </summary>
		private Axis getMainYAxis() {
			Axis primary =
				chart.yAxis();
			if (0 >= dataSets.Count)
				return primary;
			Axis first =
				resolveAxis(getDataSet(0).yAxis);
			if (dataCombineMethod != 1) {
				int index = 0;
				for (; index < dataSets.Count; index = index + 1)
					if (resolveAxis(getDataSet(index).yAxis) == primary)
						return primary;
			}
			return first;
		}
		internal double getBaselineCoor() {
			return getBaselineY(getMainYAxis());
		}
		internal bool isDefaultFillDownward() {
			return isFillDownward(getMainYAxis());
		}
		/// <summary>
		/// A null axis means the layer's chosen axis, or the chart's primary y axis when none was
		/// chosen.
		/// </summary>
		internal Axis resolveAxis(Axis axis) {
			if (axis == null) {
				if (useYAxis != null)
					return useYAxis;
				return chart.yAxis();
			}
			return axis;
		}
		/// <summary>
		/// The aligned layer's offset is fetched once and cached in alignOffset. When swapped, x is
		/// measured back from the right edge of the stored plot width.
		/// </summary>
		internal virtual double getExactXCoor(double v) {
			double offset;
			if (alignedLayer != null) {
				offset = alignOffset;
			}
			else
				offset = 0;
			if (1.7E308 == offset) {
				alignOffset = alignedLayer.getDataOffset(alignedDataSet);
				offset = alignOffset;
			}
			if (!swapXY)
				return plotLeft + chart.xAxis().ValueToOffset(v) + offset;
			return plotLeft + plotWidth - chart.xAxis().ValueToOffset(v) + offset;
		}
		/// <summary>
		/// Converts an item to a chart pixel x through its x value. Negative items and missing x
		/// values give 1.7E308.
		/// </summary>
		internal double getXPixelOfItem(int item) {
			if (item < 0)
				return 1.7E308;
			double x =
				getXValue(item);
			if (x == 1.7E308)
				return 1.7E308;
			return chart.XValueToCoor(x);
		}
		/// <summary>
		/// When not swapped, y grows upward from the plot bottom. When swapped, the axis offset is
		/// added to plotTop.
		/// </summary>
		internal virtual double getExactYCoor(double v, Axis a) {
			a = resolveAxis(a);
			if (!swapXY)
				return plotTop + plotHeight - a.ValueToOffset(v);
			return plotTop + a.ValueToOffset(v);
		}
		/// <summary>
		/// Method 4 adds a {percent} field to the default image map query.
		/// </summary>
		internal virtual string getDefaultQueryString() {
			if (dataCombineMethod != 4)
				return "x={x}&xLabel={xLabel}&dataSet={dataSet}" +
					"&dataSetName={dataSetName}&value={value}";
			return "x={x}&xLabel={xLabel}&dataSet={dataSet}&dataSetN" +
				"ame={dataSetName}&value={value}&percent={percent}";
		}
		internal virtual string getDefaultDataLabel() {
			if (dataCombineMethod == 4)
				return "{percent}%";
			return "{value}";
		}
		/// <summary>
		/// Returning true makes getHTMLImageMap emit one area per data set rather than one per
		/// item.
		/// </summary>
		internal virtual bool isDependOnDataSet(string str) {
			return true;
		}
		internal virtual void postPaint() {
		}
		/// <summary>
		/// Linear search for a group's first data set. Group -1 stands for all data sets, and an
		/// unknown group gives Count, so the range from getDataGroupEnd is empty.
		/// </summary>
		internal virtual int getDataGroupBegin(int group) {
			if (group == -1)
				return 0;
			int index = 0;
			for(; index < dataSets.Count; index = index + 1)
				if (getDataSet(index).groupId == group)
					return index;
			return dataSets.Count;
		}
		/// <summary>
		/// Scans from the end and returns one past the group's last data set.
		/// </summary>
		internal virtual int getDataGroupEnd(int group) {
			if (group == -1)
				return dataSets.Count;
			for (int index = dataSets.Count; index > 0; index = index - 1)
				if (getDataSet(index - 1).groupId == group)
					return index;
			return dataSets.Count;
		}
		/// <summary>
		/// Resolves one {attr} field into the sink. Value fields are checked first. After that,
		/// fields that need a valid data set, fields that need an item, group fields, and
		/// layer-wide fields are checked in turn. Anything unmatched goes to the extra fields and
		/// then to the chart.
		/// </summary>
		internal virtual void formatAttr(AttributeSink p, string attr, int dataSet, int dataItem, double v) {
			int valueIndex =
				AngleMath.ParseSuffixNumber(attr, "value");
			// A parse result of -1 or more means a value field. When it is 0 or more, the value
			// comes from that data set at this item instead of v. There is no return here, so
			// later checks still run for the same attr.
			if (valueIndex >= -1) {
				if (valueIndex >= 0)
					v = getDataValue(valueIndex, dataItem);
				p.SetReplacement(valueFormatter.FormatValue(p.GetValue(), v));
			}
			// Negative data set ids encode groups: -2 is group 0 and -3 is group 1, matching
			// addCustomGroupLabel. -1 becomes group -1, which the group range methods read as
			// every data set.
			int group =
				-dataSet - 2;
			if (dataSet >= 0 && dataSet < dataSets.Count) {
				group = (getDataSet(dataSet)).groupId;
				if (attr.Equals("dataSet")) {
					p.SetReplacement(valueFormatter.FormatValue(p.GetValue(), dataSet));
					return;
				}
				else if (attr.Equals("dataSetName")) {
					p.SetReplacement(getDataSet(dataSet).dataName);
					return;
				}
				else if (dataItem >= 0 && attr.Equals("accValue")) {
					p.SetReplacement(valueFormatter.FormatValue(p.GetValue(), getAccValue(getDataGroupBegin
						(group), dataSet + 1, dataItem)));
					return;
				}
				else if (dataItem >= 0 && attr.Equals("accPercent")) {
					int groupBegin =
						getDataGroupBegin(group);
					int groupEnd =
						getDataGroupEnd(group);
					double percent =
						getAccValue(groupBegin, groupEnd, dataItem);
					int zeroCount;
					if (percent != 0) {
						percent = getAccValue(groupBegin, dataSet + 1, dataItem) / percent *
							100;
					}
					else {
						zeroCount = countAllZero(groupBegin, groupEnd, dataItem);
						if (zeroCount < 0) {
							p.SetReplacement("[undef]");
							return;
						}
						if (zeroCount == 0)
							percent = 100;
						else
							percent = (100.0 * countAllZero(groupBegin, dataSet + 1, dataItem
								) / zeroCount);
					}
					string format =
						p.GetValue();
					// An empty format falls back to "2".
					if (NumericUtil.IsNullOrEmptyString(format))
						format = "2";
					p.SetReplacement(valueFormatter.FormatValue(format, percent));
					return;
				}
			}
			if (dataItem >= 0) {
				if (attr.Equals("x")) {
					p.SetReplacement(valueFormatter.FormatValue(p.GetValue(), getXValue(dataItem)));
					return;
				}
				else if (attr.Equals("dataItem")) {
					p.SetReplacement(valueFormatter.FormatValue(p.GetValue(), dataItem));
					return;
				}
				else if (attr.Equals("xLabel") || attr.Equals("x2Label"
					)) {
					Axis labelAxis;
					// Index 1 is 'L' in "xLabel" and '2' in "x2Label", which picks the axis.
					if (attr[1] == 'L')
						labelAxis = chart.xAxis();
					else
						labelAxis = chart.xAxis2();
					p.SetReplacement(labelAxis.FormatLabel(p.GetValue(), getXValue(dataItem)));
					return;
				}
				else if (attr.Equals("totalValue")) {
					p.SetReplacement(valueFormatter.FormatValue(p.GetValue(), getAccValue(getDataGroupBegin
						(group), getDataGroupEnd(group), dataItem)));
					return;
				}
				else if (attr.Equals("percent")) {
					int groupBegin =
						getDataGroupBegin(group);
					int groupEnd =
						getDataGroupEnd(group);
					double percent =
						getAccValue(groupBegin, groupEnd, dataItem);
					int zeroCount;
					if (percent != 0) {
						if (v == 1.7E308)
							percent = 1.7E308;
						else if (dataCombineMethod == 4)
							percent = System.Math.Abs(v) / percent * 100;
						else
							percent = v / percent * 100;
					}
					else {
						zeroCount = countAllZero(groupBegin, groupEnd, dataItem);
						if (v != 0 || zeroCount < 0) {
							p.SetReplacement("[undef]");
							return;
						}
						if (zeroCount == 0 || dataSet < 0)
							percent = 100;
						else
							percent = (100.0 / zeroCount);
					}
					string format =
						p.GetValue();
					if (NumericUtil.IsNullOrEmptyString(format))
						format = "2";
					p.SetReplacement(valueFormatter.FormatValue(format, percent));
					return;
				}
				else if (attr.Equals("gpercent")) {
					int index;
					double[] values;
					int item;
					if (grandTotal == 1.7E308) {
						grandTotal = 0;
						index = 0;
						for(; index < dataSets.Count; index = index + 1) {
							values = getDataSet(index).values;
							item = 0;
							for(; values != null && item < values.Length; item = item + 1)
								if (values[item] != 1.7E308)
									if (dataCombineMethod == 4)
										grandTotal = grandTotal + System.Math.Abs(values
											[item]);
									else
										grandTotal = grandTotal + values[item];
						}
					}
					// A zero grand total cannot divide, so the field shows [undef].
					if (grandTotal == 0) {
						p.SetReplacement("[undef]");
						return;
					}
					double percent;
					if (v == 1.7E308)
						percent = 1.7E308;
					else if (dataCombineMethod == 4)
						percent = System.Math.Abs(v) / grandTotal * 100;
					else
						percent = v / grandTotal * 100;
					string format =
						p.GetValue();
					if (format == null || format.Length == 0)
						format = "2";
					p.SetReplacement(valueFormatter.FormatValue(format, percent));
					return;
				}
			}
			if (group >= 0 && group < dataGroups.Count) {
				if (attr.Equals("dataGroup")) {
					p.SetReplacement(valueFormatter.FormatValue(p.GetValue(), group));
					return;
				}
				else if (attr.Equals("dataGroupName")) {
					p.SetReplacement((string)dataGroups[group]);
					return;
				}
			}
			if (attr.Equals("layerId")) {
				p.SetReplacement(valueFormatter.FormatValue(p.GetValue(), layerId));
				return;
			}
			else if (attr.Equals("dataSetName")) {
				int index = 0;
				for(; index < dataSets.Count; index = index + 1) {
					string name =
						getDataSet(index).dataName;
					if (!NumericUtil.IsNullOrEmptyString(name)) {
						p.SetReplacement(name);
						return;
					}
				}
				p.SetReplacement("");
				return;
			}
			else if (!extraFieldStore.ReplaceField(p, valueFormatter, dataSet, dataItem, attr))
				chart.formatCustomAttr(p, valueFormatter, dataSet, dataItem, attr);
		}
		/// <summary>
		/// With xData, the position indexes it directly. With a range, positions are evenly spaced:
		/// min 0, max 10, 6 items, position 2 gives 10*2/5=4. A single item sits at the midpoint.
		/// Otherwise the position itself is the x value.
		/// </summary>
		internal virtual double getXValue(int pos) {
			if (xData != null && xData.Length != 0) {
				if (0 <= pos && pos < xData.Length)
					return xData[pos];
				return 1.7E308;
			}
			if (xRangeMin != 1.7E308 && xRangeMax != 1.7E308) {
				if (dataItemCount == 1) {
					if (pos == 0)
						return (xRangeMin + xRangeMax) / 2;
					return 1.7E308;
				}
				return (xRangeMax - xRangeMin) * pos / (dataItemCount - 1) + xRangeMin;
			}
			return pos;
		}
		public virtual double getXPosition(int i) {
			return getXValue(i);
		}
		/// <summary>
		/// Repeatedly pulls the next attribute from the sink, resolves it through the per-attribute
		/// overload, and renders the result.
		/// </summary>
		internal virtual string formatAttr(string queryFormat, int dataSet, int dataItem, double v, int parserFlags) {
			AttributeSink sink =
				new AttributeSink(queryFormat, parserFlags);
			string attr;
			while ((attr = sink.ProcessDirectives()) != null) {
				formatAttr(sink, attr, dataSet, dataItem, v);
			}
			return sink.Render(valueFormatter);
		}
		/// <summary>
		/// Works on a clone so the shared style is untouched. The text is formatted with parser
		/// flags 4 and offset to the given position. It is painted only if its laid-out box fits
		/// the limits, with margins added to each limit. A negative limit disables that check.
		/// </summary>
		internal virtual void drawTextLabel(int dataSet, int dataItem, double v, TextBoxImpl labelFormat, int xCoor, int yCoor, int align, int maxHeight, int maxWidth) {
			if (labelFormat == null)
				return;
			TextBoxImpl label =
				(TextBoxImpl)labelFormat.Clone();
			string format;
			if (NumericUtil.IsNullOrEmptyString(label.labelFormat))
				format = getDefaultDataLabel();
			else
				format = label.labelFormat;
			label.labelFormat = formatAttr(format, dataSet, dataItem, v, 4);
			label.posX = label.posX + xCoor;
			label.posY = label.posY + yCoor;
			label.alignment = align;
			label.layout(drawArea);
			// Height may equal the limit, but width must be strictly smaller.
			if ((maxHeight < 0 || label.boxHeight <= (maxHeight + label.topMargin + label.bottomMargin)) && (maxWidth < 0 || label.boxWidth < (maxWidth + label.leftMargin + label.rightMargin)))
				label.paint(drawArea);
		}
		internal virtual void drawTextLabel(int dataSet, int dataItem, double v, TextBoxImpl labelFormat, int xCoor, int yCoor, int align) {
			drawTextLabel(dataSet, dataItem, v, labelFormat, xCoor, yCoor, align, -1, -1);
		}
		/// <summary>
		/// Sums values at the item over data sets in [startDS, endDS), skipping missing ones.
		/// Values 3 and -2 give 1, or 5 under method 4.
		/// </summary>
		internal virtual double getAccValue(int startDS, int endDS, int dataItem) {
			double total =
				0;
			int index =
				startDS;
			for(; index < endDS; index = index + 1) {
				DataSet ds =
					getDataSet(index);
				if (ds.values != null && ds.values.Length > dataItem) {
					if (ds.values[dataItem] != 1.7E308)
						if (dataCombineMethod == 4)
							total = total + System.Math.Abs(ds.values[dataItem]);
						else
							total = total + ds.values[dataItem];
				}
			}
			return total;
		}
		/// <summary>
		/// Counts zero values in the range and returns -1 as soon as any real nonzero value
		/// appears. Missing values are ignored.
		/// </summary>
		internal virtual int countAllZero(int startDS, int endDS, int dataItem) {
			int count = 0;
			int index = startDS;
			for(; index < endDS; index = index + 1) {
				DataSet ds =
					getDataSet(index);
				if (ds.values != null && ds.values.Length > dataItem)
					if (ds.values[dataItem] != 1.7E308) {
						if (ds.values[dataItem] != 0)
							return -1;
						count = count + 1;
					}
			}
			return count;
		}
		/// <summary>
		/// Swaps coordinates into the layer frame when swapped, then resolves automatic depth. The
		/// depth is the smaller side divided by 40, retried with 30 and then 20 while below 4. A
		/// 100 by 100 plot gives 2, then 3, then 5.
		/// </summary>
		internal virtual void setSize(int x, int y, int w, int h, bool swapXY) {
			if (swapXY) {
				int temp =
					x;
				x = y;
				y = temp;
				temp = w;
				w = h;
				h = temp;
			}
			plotLeft = x;
			plotTop = y;
			plotWidth = w;
			plotHeight = h;
			this.swapXY = swapXY;
			if (depthX == -1) {
				depthX = System.Math.Max(System.Math.Min(
					plotWidth, plotHeight) / 40, 1);
				if (depthX < 4)
					depthX = System.Math.Max(System.Math.Min(
						plotWidth, plotHeight) / 30, 1);
				if (depthX < 4)
					depthX = System.Math.Max(System.Math.Min(
						plotWidth, plotHeight) / 20, 1);
			}
			// Automatic depthY and gaps copy the resolved depth.
			if (depthY == -1)
				depthY = depthX;
			if (depthGapX == -1)
				depthGapX = depthX;
			if (depthGapY == -1)
				depthGapY = depthY;
		}
		internal virtual void setSize(int x, int y, int w, int h) {
			setSize(x, y, w, h, false);
		}
		/// <summary>
		/// Gaps are stored as depth plus gap. set3D() passes depth -1 with gap 0, which leaves both
		/// depthX and depthGapX at -1 for setSize to resolve.
		/// </summary>
		internal virtual void set3D(int xDepth, int yDepth, int xGap, int yGap) {
			if (swapXY) {
				int temp =
					xDepth;
				xDepth = yDepth;
				yDepth = temp;
				temp = xGap;
				xGap = yGap;
				yGap = temp;
			}
			depthX = xDepth;
			depthY = yDepth;
			depthGapX = (xDepth + xGap);
			depthGapY = (yDepth + yGap);
		}
		public virtual void set3D(int d, int zGap) {
			set3D(d, d, zGap, zGap);
		}
		public virtual void set3D(int d) {
			set3D(d, 0);
		}
		public virtual void set3D() {
			set3D(-1, 0);
		}
		/// <summary>
		/// A null layer leaves placement to the plot area's MoveLayerBefore.
		/// </summary>
		public virtual void moveFront(Layer layer) {
			chart.getPlotArea().MoveLayerBefore(this, layer);
		}
		public virtual void moveFront() {
			moveFront(null);
		}
		public virtual void moveBack(Layer layer) {
			chart.getPlotArea().MoveLayerAfter(this, layer);
		}
		public virtual void moveBack() {
			moveBack(null);
		}
		public virtual void setLineWidth(int w) {
			lineWidth = w;
		}
		public virtual void setBorderColor(int color, int lightingEffect) {
			borderColor = color;
			borderLightingEffect = lightingEffect;
		}
		public virtual void setBorderColor(int color) {
			setBorderColor(color, 0);
		}
		/// <summary>
		/// Same as setLegendOrder with the mode as the data set order.
		/// </summary>
		public virtual void setLegend(int legendMode) {
			setLegendOrder(legendMode);
		}
		public virtual void setLegendOrder(int dataSetOrder) {
			setLegendOrder(dataSetOrder, -1);
		}
		public virtual void setLegendOrder(int dataSetOrder, int layerOrder) {
			legendDataSetOrder = dataSetOrder;
			legendLayerOrder = layerOrder;
		}
		public virtual void setDataCombineMethod(int m) {
			dataCombineMethod = m;
		}
		/// <summary>
		/// Creates a default group if none exists. Each new data set joins the most recently added
		/// group, which keeps groups contiguous. The item count grows to the longest data set.
		/// </summary>
		public virtual DataSet addDataSet(double[] data, int color, string name) {
			if (dataGroups.Count <= 0)
				addDataGroup("");
			DataSet ds =
				new DataSet(this, dataSets.Count, dataGroups.Count - 1);
			dataSets.Add(ds);
			ds.setData(data);
			ds.setDataColor(color);
			ds.setDataName(name);
			int length;
			if (ds.values != null)
				length = ds.values.Length;
			else
				length = 0;
			dataItemCount = (System.Math.Max(dataItemCount, length));
			return ds;
		}
		public virtual DataSet addDataSet(double[] data, int color) {
			return addDataSet(data, color, null);
		}
		public virtual DataSet addDataSet(double[] data) {
			return addDataSet(data, -1, null);
		}
		public virtual void addDataGroup(string name) {
			dataGroups.Add(name);
		}
		public virtual void addDataGroup() {
			addDataGroup(null);
		}
		public virtual void addExtraField(string[] texts) {
			extraFieldStore.AddField(texts);
		}
		public virtual void addExtraField(double[] numbers) {
			extraFieldStore.AddField(numbers);
		}
		public virtual void addExtraField(DateTime[] dates) {
			addExtraField(Chart.CTime(dates));
		}
		public virtual void addExtraField2(double[] numbers) {
			addExtraField(numbers);
		}
		public virtual void addExtraField2(DateTime[] dates) {
			addExtraField(dates);
		}
		public virtual DataSet getDataSet(int i) {
			if (i < 0 || i >= dataSets.Count)
				return null;
			return (DataSet)dataSets[i];
		}
		public virtual DataSet getDataSetByZ(int i) {
			return getDataSet(dataSets.Count - i - 1);
		}
		public virtual int getDataSetCount() {
			return dataSets.Count;
		}
		public virtual void setUseYAxis2(bool b) {
			Axis axis;
			if (!b)
				axis = chart.yAxis();
			else
				axis = chart.yAxis2();
			setUseYAxis(axis);
		}
		public virtual void setUseYAxis2() {
			setUseYAxis2(true);
		}
		public virtual void setUseYAxis(Axis a) {
			useYAxis = a;
		}
		/// <summary>
		/// An explicit array and a min/max range exclude each other, so setting one clears the
		/// other.
		/// </summary>
		public virtual void setXData(double[] xData) {
			xRangeMin = 1.7E308;
			xRangeMax = 1.7E308;
			this.xData = normalizeXData(xData);
		}
		public virtual void setXData(DateTime[] xData) {
			setXData(Chart.CTime(xData));
		}
		public virtual void setXData(double minValue, double maxValue) {
			xRangeMin = minValue;
			xRangeMax = maxValue;
			xData = null;
		}
		public virtual void setXData2(double minValue, double maxValue) {
			setXData(minValue, maxValue);
		}
		public virtual void setXData(DateTime minValue, DateTime maxValue) {
			setXData(Chart.CTime(minValue), Chart.CTime(maxValue));
		}
		public virtual void setXData2(DateTime minValue, DateTime maxValue) {
			setXData(minValue, maxValue);
		}
		public virtual void alignLayer(Layer layer, int dataSet) {
			alignedLayer = layer;
			alignedDataSet = dataSet;
		}
		public virtual void setBaseLine(double baseLine) {
			baseLineValue = baseLine;
		}
		internal virtual int getDataOffset(int dataSet) {
			return 0;
		}
		/// <summary>
		/// The reducers below return a sentinel when no value qualifies. Min positive reports
		/// 1.7E308 when the reduction is not positive; max negative reports -1.7E308 when it is not
		/// negative.
		/// </summary>
		internal double getMinXValue() {
			return getReducedX(new MinReducer());
		}
		internal double getMaxXValue() {
			return getReducedX(new MaxReducer());
		}
		internal double getMinPositiveXValue() {
			double value =
				getReducedX(new PositiveMinReducer());
			if (!(value <= 0))
				return value;
			return 1.7E308;
		}
		internal double getMaxNegativeXValue() {
			double value =
				getReducedX(new NegativeMaxReducer());
			if (!(value >= 0))
				return value;
			return -1.7E308;
		}
		/// <summary>
		/// True when neither an x array nor a complete x range has been set, so x values are item
		/// indices.
		/// </summary>
		internal bool hasNoXRange() {
			return (xData == null || xData.Length <= 0) && xRangeMin == 1.7E308 && xRangeMax == 1.7E308;
		}
		internal double getMaxYValue(Axis axis) {
			return getReducedY(axis, new MaxReducer());
		}
		internal double getMinYValue(Axis axis) {
			return getReducedY(axis, new MinReducer());
		}
		internal double getMinPositiveYValue(Axis axis) {
			double value = getReducedY(axis, new PositiveMinReducer());
			if (!(value <= 0))
				return value;
			return 1.7E308;
		}
		internal double getMaxNegativeYValue(Axis axis) {
			double value = getReducedY(axis,
				new NegativeMaxReducer());
			if (!(value >= 0))
				return value;
			return -1.7E308;
		}
		/// <summary>
		/// True only under method 4 when some group's first data set draws on this axis.
		/// </summary>
		internal bool isStackedOnAxis(Axis axis) {
			if (dataCombineMethod == 4 && 0 < dataSets.Count) {
				axis = resolveAxis(axis);
				int groupStart = 0;
				int groupEnd = 0;
				int group = 0;
				while (group < dataGroups.Count) {
					while (groupEnd < dataSets.Count && getDataSet(groupEnd).groupId ==
						group)
						groupEnd = groupEnd + 1;
					if (groupStart < groupEnd) {
						if (resolveAxis(getDataSet(groupStart).yAxis) == axis)
							return true;
						groupStart = groupEnd;
					}
					group = group + 1;
				}
			}
			return false;
		}
		/// <summary>
		/// Gaps come back in chart orientation, swapped back when swapXY is set.
		/// </summary>
		internal int getGapX() {
			if (!swapXY)
				return depthGapX;
			return depthGapY;
		}
		internal int getGapY() {
			if (!swapXY)
				return depthGapY;
			return depthGapX;
		}
		/// <summary>
		/// Clamps to ±1073741823 before rounding so the int cast cannot overflow for far off-plot
		/// values.
		/// </summary>
		public virtual int getXCoor(double v) {
			return (int)NumericUtil.RoundHalfUp(NumericUtil.ClampDouble(-1073741823, getExactXCoor(v), 1073741823));
		}
		public virtual int getYCoor(double v, Axis yAxis) {
			return (int)NumericUtil.RoundHalfUp(NumericUtil.ClampDouble(-1073741823, getExactYCoor(v,
				yAxis), 1073741823));
		}
		/// <summary>
		/// true selects the primary y axis and false selects yAxis2.
		/// </summary>
		public virtual int getYCoor(double v, bool yAxis) {
			Axis axis;
			if (!yAxis)
				axis = chart.yAxis2();
			else
				axis = chart.yAxis();
			return getYCoor(v, axis);
		}
		public virtual int getYCoor(double v) {
			return getYCoor(v, null);
		}
		public virtual int xZoneColor(double threshold, int belowColor, int aboveColor) {
			return chart.ComputeZoneColor(this, chart.xAxis(), threshold, belowColor, aboveColor);
		}
		public virtual int yZoneColor(double threshold, int belowColor, int aboveColor, bool mainAxis) {
			Axis axis;
			if (!mainAxis)
				axis = chart.yAxis2();
			else
				axis = chart.yAxis();
			return yZoneColor(threshold, belowColor, aboveColor, axis);
		}
		public virtual int yZoneColor(double threshold, int belowColor, int aboveColor, Axis yAxis) {
			return chart.ComputeZoneColor(this, resolveAxis(yAxis), threshold, belowColor, aboveColor);
		}
		public virtual int yZoneColor(double threshold, int belowColor, int aboveColor) {
			return yZoneColor(threshold, belowColor, aboveColor, null);
		}
		/// <summary>
		/// Validates the item, then takes the subclass area. Fewer than three numbers means no
		/// area. A polygon (more than 4 numbers) gets its bounding box measured. It returns null if
		/// that box ends at 0,0. It becomes a plain rectangle if the box is 2 pixels or less in
		/// either direction. Otherwise the original polygon is returned.
		/// </summary>
		private int[] getImageMapBounds(int dataSet, int dataItem) {
			// For aggregates (negative data set) the item must be within dataItemCount; for a data
			// set it must be within that set's values.
			if (dataSet < 0) {
				if (dataItem < 0 || dataItem >= dataItemCount)
					return null;
			}
			if (dataSet >= 0) {
				if (dataSet >= dataSets.Count || dataItem < 0 || getDataSet(dataSet).values == null
					|| dataItem >= getDataSet(dataSet).values.Length)
					return null;
			}
			int[] coords = getImageMap(dataSet, dataItem);
			if (coords == null || 2 >= coords.Length)
				return null;
			if (coords.Length > 4) {
				int minX = coords[0];
				int maxX = minX;
				int minY = coords[1];
				int maxY = minY;
				// Starts at the last full x,y pair. Pair 0 already seeded the min and max, so the
				// loop stops before index 0.
				int index = (coords.Length & 2147483646) - 2;
				for(; index > 0; index = index - 2) {
					int px = coords[index];
					int py = coords[index + 1];
					if (px < minX)
						minX = px;
					if (py < minY)
						minY = py;
					if (px > maxX)
						maxX = px;
					if (py > maxY)
						maxY = py;
				}
				if (maxX == 0 && maxY == 0)
					return null;
				// Negative minimums are clipped to 0 before the thinness test.
				if (minX < 0)
					minX = 0;
				if (minY < 0)
					minY = 0;
				if (maxX - minX <= 2 || maxY - minY <= 2) {
					int[] box =
						new int[4];
					box[0] = minX;
					box[1] = minY;
					box[2] = maxX;
					box[3] = maxY;
					return box;
				}
			}
			return coords;
		}
		internal virtual bool reverseImageMapOrder() {
			return false;
		}
		/// <summary>
		/// Returns null when there is no area for the item or AppendAreaShape declines it.
		/// </summary>
		public virtual string getImageCoor(int dataSet, int dataItem, int offsetX, int offsetY) {
			StringBuilder sb =
				new System.Text.StringBuilder();
			if (!AngleMath.AppendAreaShape(sb, getImageMapBounds(dataSet, dataItem), offsetX, offsetY))
				return null;
			return sb.ToString();
		}
		public virtual string getImageCoor(int dataSet, int dataItem) {
			return getImageCoor(dataSet, dataItem, 0, 0);
		}
		public virtual string getImageCoor(int dataSet) {
			return getImageCoor(dataSet, -2147483647, 0, 0);
		}
		/// <summary>
		/// Data set -1 selects the aggregate area for the item.
		/// </summary>
		public virtual string getImageCoor2(int dataItem, int offsetX, int offsetY) {
			return getImageCoor(-1, dataItem, offsetX, offsetY);
		}
		public virtual string getImageCoor2(int dataItem) {
			return getImageCoor2(dataItem, 0, 0);
		}
		public virtual void setHTMLImageMap(string url, string queryString, string extraAttr) {
			imageMapUrl = url;
			imageMapQueryString = queryString;
			imageMapExtraAttr = extraAttr;
		}
		public virtual void setHTMLImageMap(string url, string queryString) {
			setHTMLImageMap(url, queryString, null);
		}
		public virtual void setHTMLImageMap(string url) {
			setHTMLImageMap(url, null, null);
		}
		/// <summary>
		/// Stored settings take part in placeholder replacement with the arguments, and the query
		/// falls back to the layer default. A URL of {disable} produces no map, and {none} blanks a
		/// part. Items are walked from last to first unless the x axis is reversed. Within each
		/// item, data sets are walked in order, or in reverse when reverseImageMapOrder is true.
		/// Without per data set areas, a single aggregate pass uses data set -1.
		/// </summary>
		public virtual string getHTMLImageMap(string url, string queryFormat, string extraAttr, int offsetX, int offsetY) {
			url = AngleMath.ReplaceDefaultPlaceholder(imageMapUrl, url);
			if (url != null && url.Equals("{disable}"))
				return null;
			queryFormat = AngleMath.ReplaceDefaultPlaceholder(imageMapQueryString, queryFormat);
			queryFormat = AngleMath.ReplaceDefaultPlaceholder(queryFormat,
				getDefaultQueryString());
			extraAttr = AngleMath.ReplaceDefaultPlaceholder(imageMapExtraAttr, extraAttr);
			url = AngleMath.ReplaceText(url, "{none}", "");
			queryFormat = AngleMath.ReplaceText(queryFormat, "{none}",
				"");
			extraAttr = AngleMath.ReplaceText(extraAttr, "{none}", "");
			url = AngleMath.AppendQueryParam(url, queryFormat);
			bool perDataSet =
				isDependOnDataSet(url) || isDependOnDataSet(extraAttr);
			StringBuilder sb =
				new System.Text.StringBuilder();
			int maxItems = 0;
			int index = 0;
			for(; index < dataSets.Count; index = index + 1) {
				int length;
				if (getDataSet(index).values != null)
					length = getDataSet(index).values.Length;
				else
					length = 0;
				maxItems = System.Math.Max(maxItems, length);
			}
			// Last rectangle emitted per data set. A new rectangle inside it is skipped so stacked
			// duplicates give no extra areas. The aggregate pass shares slot 0.
			int[][] lastBoxes =
				new int[dataSets.Count][];
			int boxIndex = 0;
			for(; boxIndex < lastBoxes.Length; boxIndex = boxIndex + 1)
				lastBoxes[boxIndex] = null;
			int step = 0;
			for(; step < maxItems; step = step + 1) {
				int item;
				if (!chart.xAxis().IsReversed())
					item = maxItems - step - 1;
				else
					item = step;
				int first;
				if (!perDataSet)
					first = -1;
				else
					first = 0;
				int last;
				if (!perDataSet)
					last = 0;
				else
					last = dataSets.Count;
				int position =
					first;
				for(; position < last; position = position + 1) {
					int dataSetIndex;
					if (!reverseImageMapOrder())
						dataSetIndex = position;
					else
						dataSetIndex = first + last - 1 - position;
					double value =
						getDataValue(dataSetIndex, item);
					int[] coords =
						getImageMapBounds(dataSetIndex, item);
					if (coords != null) {
						if (coords.Length == 4) {
							if (isAinB(coords, lastBoxes[System.Math.Max(0, dataSetIndex)]))
								continue;
							lastBoxes[System.Math.Max(0, dataSetIndex)] = coords;
						}
						// URL fields use parser flags 2 and extra attribute fields use flag 1.
						AngleMath.AppendAreaElement(sb, coords, offsetX, offsetY, formatAttr
							(url, dataSetIndex, item, value, 2), formatAttr(extraAttr
							, dataSetIndex, item, value, 1));
					}
				}
			}
			return sb.ToString();
		}
		public virtual string getHTMLImageMap(string url, string queryFormat, string extraAttr) {
			return getHTMLImageMap(url, queryFormat, extraAttr, 0, 0);
		}
		public virtual string getHTMLImageMap(string url, string queryFormat) {
			return getHTMLImageMap(url, queryFormat, null, 0, 0);
		}
		public virtual string getHTMLImageMap(string url) {
			return getHTMLImageMap(url, null, null, 0, 0);
		}
		/// <summary>
		/// True when rectangle a lies within b, with corners normalized by min/max. A null b never
		/// contains anything.
		/// </summary>
		internal virtual bool isAinB(int[] a, int[] b) {
			if (b != null && System.Math.Min(b[0], b[2]) <=
				System.Math.Min(a[0], a[2]) && System.Math.Min(b
					[1], b[3]) <= System.Math.Min(a[1], a[3])
					&& System.Math.Max(b[0], b[2]) >= System.Math.Max
					(a[0], a[2]) && System.Math.Max(b[1], b[3]) >=
				System.Math.Max(a[1], a[3]))
				return true;
			return false;
		}
		/// <summary>
		/// Items that are missing or outside the x axis range get 1.7E308, so the nearest-item
		/// search can tell them apart.
		/// </summary>
		private double[] getXPixels() {
			if (xPixelCache == null) {
				Axis xAxis =
					chart.xAxis();
				double minX =
					System.Math.Min(xAxis.getMinValue(), xAxis.getMaxValue());
				double maxX =
					System.Math.Max(xAxis.getMinValue(), xAxis.getMaxValue());
				xPixelCache = new double[dataItemCount];
				int item = 0;
				for(; item < dataItemCount; item = item + 1) {
					double x = getXValue(item);
					if (x == 1.7E308 || x > maxX || x < minX)
						xPixelCache[item] = 1.7E308;
					else
						xPixelCache[item] = chart.XValueToCoor(x);
				}
			}
			return xPixelCache;
		}
		/// <summary>
		/// The argument is compared with pixel positions, so it is a pixel x, not a data value.
		/// </summary>
		public virtual double getNearestXValue(double target) {
			int index = findNearestXIndex(target);
			if (index < 0)
				return 1.7E308;
			return getXValue(index);
		}
		/// <summary>
		/// Maps the value to a pixel, finds the nearest item, and accepts it only if its x value
		/// lies within tolerance in data units. A tolerance of 0 demands an exact match.
		/// </summary>
		public virtual int getXIndexOf(double xValue, double tolerance) {
			int index =
				findNearestXIndex(chart.getXCoor(xValue));
			if (index >= 0 && !(System.Math.Abs(getXValue(index
				) - xValue) > tolerance))
				return index;
			return -1;
		}
		public virtual int getXIndexOf(double xValue) {
			return getXIndexOf(xValue, 0);
		}
		/// <summary>
		/// Binary search over item indices sorted by pixel. Past either end, it returns the extreme
		/// item. Between two items, the closer one wins, and a tie goes to the left one. With
		/// pixels 10 and 20, a target of 16 picks 20 and a target of 15 picks 10. A missing left
		/// neighbour always yields the right one.
		/// </summary>
		private int findNearestXIndex(double target) {
			double[] pixels =
				getXPixels();
			if (target == 1.7E308 || NumericUtil.IsEmptyArray(pixels))
				return -1;
			if (sortedXIndices == null) {
				sortedXIndices = NumericUtil.SortedIndices(pixels);
			}
			int pos =
				System.Array.BinarySearch(sortedXIndices, target, new ValueSearchComparer
				(pixels));
			if (pos >= 0)
				return sortedXIndices[pos];
			pos = ~pos;
			if (pos >= sortedXIndices.Length)
				return sortedXIndices[sortedXIndices.Length - 1];
			if (pos == 0)
				return sortedXIndices[0];
			int before =
				sortedXIndices[pos - 1];
			int after =
				sortedXIndices[pos];
			if (pixels[before] == 1.7E308 || target - pixels[before] > pixels[after]
				- target)
				return after;
			return before;
		}
		/// <summary>
		/// Writes the layer id, x values, each data set and the combine method as "garritix". When
		/// items outnumber plot pixels by more than 1.5 to 1, only a subset of item indices is
		/// kept. For a 100 pixel plot, 200 items are thinned but 150 are not.
		/// </summary>
		internal void writeLayerData(JsonWriter writer) {
			writer.BeginObject().WriteIntProperty("id", layerId);
			int[] selected =
				null;
			int itemCount;
			if (!NumericUtil.IsEmptyArray(xData))
				itemCount = xData.Length;
			else
				itemCount = dataItemCount;
			int plotAreaWidth =
				chart.getPlotArea().getWidth();
			if (plotAreaWidth > 0 && itemCount * 2 > plotAreaWidth * 3) {
				int leftX =
					chart.getPlotArea().getLeftX();
				int rightX =
					leftX + plotAreaWidth;
				// Per pixel column of the plot: the item nearest the column centre, plus one item
				// on each side. -1 marks an empty slot, and -2 marks a slot not to fill because
				// the next column has its own item.
				int[] leftNeighbor =
					new int[plotAreaWidth + 1];
				int[] nearest =
					new int[plotAreaWidth + 1];
				int[] rightNeighbor =
					new int[plotAreaWidth + 1];
				NumericUtil.FillInt(leftNeighbor, -1);
				NumericUtil.FillInt(nearest, -1);
				NumericUtil.FillInt(rightNeighbor, -1);
				int item = 0;
				for(; item < itemCount; item = item + 1) {
					double exactX =
						getXPixelOfItem(item);
					if (1.7E308 != exactX) {
						int pixelX = (int)NumericUtil.RoundHalfUp(exactX);
						if (pixelX >= leftX && pixelX <= rightX) {
							int column =
								pixelX - leftX;
							int current =
								nearest[column];
							// The first item in a column blocks the facing neighbour slots of the
							// columns on either side.
							if (current < 0) {
								nearest[column] = item;
								if (column > 0)
									rightNeighbor[column - 1] = -2;
								if (column + 1 < rightNeighbor.Length)
									leftNeighbor[column + 1] = -2;
							}
							else {
								double distance =
									exactX - pixelX;
								double currentDistance =
									getXPixelOfItem(current) - pixelX;
								// An item at the same distance as the current one is dropped.
								if (distance != currentDistance)
									if (System.Math.Abs(distance) < System.Math.Abs
										(currentDistance)) {
										nearest[column] = item;
										// A displaced nearest item becomes the side neighbour for
										// the side it lay on, if that slot is still empty.
										if (currentDistance > 0) {
											if (rightNeighbor[column] == -1)
												rightNeighbor[column] = current;
										}
										else if (leftNeighbor[column] == -1)
											leftNeighbor[column] = current;
									}
									else if (distance > 0) {
										int right = rightNeighbor[column];
										// Keeps the right neighbour farthest from the centre,
										// replacing an existing one that lies nearer. The left
										// side mirrors this.
										if (right != -2 && (right < 0 || getXPixelOfItem(right
											) - pixelX < distance))
											rightNeighbor[column] = item;
									}
									else {
										int left = leftNeighbor[column];
										if (left != -2 && (left < 0 || getXPixelOfItem(left) -
											pixelX > distance))
											leftNeighbor[column] = item;
									}
							}
						}
					}
				}
				// Two passes: count the kept indices, then fill and sort them so data sets can
				// write matching entries.
				int count = 0;
				int col = 0;
				for(; col < nearest.Length; col = col + 1) {
					if (leftNeighbor[col] >= 0)
						count = count + 1;
					if (nearest[col] >= 0)
						count = count + 1;
					if (rightNeighbor[col] >= 0)
						count = count + 1;
				}
				selected = new int[count];
				count = 0;
				col = 0;
				for(; col < nearest.Length; col = col + 1) {
					if (leftNeighbor[col] >= 0)
						selected[count++] = leftNeighbor[col];
					if (nearest[col] >= 0)
						selected[count++] = nearest[col];
					if (rightNeighbor[col] >= 0)
						selected[count++] = rightNeighbor[col];
				}
				System.Array.Sort(selected);
			}
			if (selected != null) {
				double[] xValues =
					new double[selected.Length];
				int index = 0;
				for(; index < selected.Length; index = index + 1)
					xValues[index] = getXValue(selected[index]);
				writer.WriteNumberArrayProperty("xValues", xValues);
			}
			else if (!NumericUtil.IsEmptyArray(xData))
				writer.WriteNumberArrayProperty("xValues", xData);
			else if (xRangeMin != 1.7E308 && xRangeMax != 1.7E308)
				writer.WriteNumberProperty("minX", xRangeMin).WriteNumberProperty("maxX", xRangeMax).WriteIntProperty("dss",
					dataItemCount);
			writer.WriteKey("dataSets").BeginArray();
			int dataSetIndex = 0;
			DataSet ds;
			while ((ds = getDataSet(dataSetIndex))
				!= null) {
				// A null selection writes every item.
				ds.writeJson(writer, selected);
				dataSetIndex = dataSetIndex + 1;
			}
			writer.EndArray();
			writer.WriteIntProperty("garritix", dataCombineMethod);
			writer.EndObject();
		}
		/// <summary>
		/// Moving the color off -16777216 makes getDataLabelStyle return a style, so setting a
		/// format alone turns labels on.
		/// </summary>
		public virtual void setDataLabelFormat(string formatString) {
			defaultDataLabelStyle.labelFormat = formatString;
			if (defaultDataLabelStyle.fontColor == -16777216)
				defaultDataLabelStyle.fontColor = -65534;
		}
		/// <summary>
		/// Sets the shared default style for data labels and returns it for further changes. The
		/// shorter overloads use size 8 and color -65534.
		/// </summary>
		public virtual TextBox setDataLabelStyle(string font, double fontSize, int fontColor, double fontAngle) {
			defaultDataLabelStyle.fontName = font;
			defaultDataLabelStyle.fontSize = fontSize;
			defaultDataLabelStyle.fontWidth = 0;
			defaultDataLabelStyle.fontColor = fontColor;
			defaultDataLabelStyle.fontAngle = fontAngle;
			return defaultDataLabelStyle;
		}
		public virtual TextBox setDataLabelStyle(string font, double fontSize, int fontColor) {
			return setDataLabelStyle(font, fontSize, fontColor, 0);
		}
		public virtual TextBox setDataLabelStyle(string font, double fontSize) {
			return setDataLabelStyle(font, fontSize, -65534, 0);
		}
		public virtual TextBox setDataLabelStyle(string font) {
			return setDataLabelStyle(font, 8, -65534, 0);
		}
		public virtual TextBox setDataLabelStyle() {
			return setDataLabelStyle(null, 8, -65534, 0);
		}
		/// <summary>
		/// Same turn-on rule as setDataLabelFormat, for the aggregate label.
		/// </summary>
		public virtual void setAggregateLabelFormat(string formatString) {
			aggregateLabelStyle.labelFormat = formatString;
			if (aggregateLabelStyle.fontColor == -16777216)
				aggregateLabelStyle.fontColor = -65534;
		}
		public virtual TextBox setAggregateLabelStyle(string font, double fontSize, int fontColor, double fontAngle) {
			aggregateLabelStyle.fontName = font;
			aggregateLabelStyle.fontSize = fontSize;
			aggregateLabelStyle.fontWidth = 0;
			aggregateLabelStyle.fontColor = fontColor;
			aggregateLabelStyle.fontAngle = fontAngle;
			return aggregateLabelStyle;
		}
		public virtual TextBox setAggregateLabelStyle(string font, double fontSize, int fontColor) {
			return setAggregateLabelStyle(font, fontSize, fontColor, 0);
		}
		public virtual TextBox setAggregateLabelStyle(string font, double fontSize) {
			return setAggregateLabelStyle(font, fontSize, -65534, 0);
		}
		public virtual TextBox setAggregateLabelStyle(string font) {
			return setAggregateLabelStyle(font, 8, -65534, 0);
		}
		public virtual TextBox setAggregateLabelStyle() {
			return setAggregateLabelStyle(null, 8, -65534, 0);
		}
		/// <summary>
		/// Replaces any earlier custom label for the same key. Alignment -1 is resolved later by
		/// getDataLabelStyle from swapXY.
		/// </summary>
		public virtual TextBox addCustomDataLabel(int dataSet, int dataItem, string label, string font, double fontSize, int fontColor, double fontAngle) {
			TextBoxImpl box =
				new TextBoxImpl();
			customDataLabels[((dataSet << 20) | dataItem)] = box;
			box.setText(label);
			box.setFontStyle(font);
			box.setFontSize(fontSize);
			box.setFontColor(fontColor);
			box.setFontAngle(fontAngle);
			box.setAlignment(-1);
			return box;
		}
		public virtual TextBox addCustomDataLabel(int dataSet, int dataItem, string label, string font, double fontSize, int fontColor) {
			return addCustomDataLabel(dataSet, dataItem, label, font, fontSize,
				fontColor, 0);
		}
		public virtual TextBox addCustomDataLabel(int dataSet, int dataItem, string label, string font, double fontSize) {
			return addCustomDataLabel(dataSet, dataItem, label, font, fontSize,
				-65534, 0);
		}
		public virtual TextBox addCustomDataLabel(int dataSet, int dataItem, string label, string font) {
			return addCustomDataLabel(dataSet, dataItem, label, font, 8, -65534,
				0);
		}
		public virtual TextBox addCustomDataLabel(int dataSet, int dataItem, string label) {
			return addCustomDataLabel(dataSet, dataItem, label, null, 8, -65534
				, 0);
		}
		/// <summary>
		/// Groups are stored under data set id -group-2, the encoding formatAttr and
		/// resolveLabelStyle read back.
		/// </summary>
		public virtual TextBox addCustomGroupLabel(int dataGroup, int dataItem, string label, string font, double fontSize, int fontColor, double fontAngle) {
			return addCustomDataLabel(-dataGroup - 2, dataItem, label, font, fontSize
				, fontColor, fontAngle);
		}
		public virtual TextBox addCustomGroupLabel(int dataGroup, int dataItem, string label, string font, double fontSize, int fontColor) {
			return addCustomGroupLabel(dataGroup, dataItem, label, font,
				fontSize, fontColor, 0);
		}
		public virtual TextBox addCustomGroupLabel(int dataGroup, int dataItem, string label, string font, double fontSize) {
			return addCustomGroupLabel(dataGroup, dataItem, label, font,
				fontSize, -65534, 0);
		}
		public virtual TextBox addCustomGroupLabel(int dataGroup, int dataItem, string label, string font) {
			return addCustomGroupLabel(dataGroup, dataItem, label, font, 8, -65534
				, 0);
		}
		public virtual TextBox addCustomGroupLabel(int dataGroup, int dataItem, string label) {
			return addCustomGroupLabel(dataGroup, dataItem, label, null, 8,
				-65534, 0);
		}
		/// <summary>
		/// Data set -1 is the aggregate key that resolveLabelStyle checks for negative data sets.
		/// </summary>
		public virtual TextBox addCustomAggregateLabel(int dataItem, string label, string font, double fontSize, int fontColor, double fontAngle) {
			return addCustomDataLabel(-1, dataItem, label, font, fontSize, fontColor
				, fontAngle);
		}
		public virtual TextBox addCustomAggregateLabel(int dataItem, string label, string font, double fontSize, int fontColor) {
			return addCustomAggregateLabel(dataItem, label, font, fontSize,
				fontColor, 0);
		}
		public virtual TextBox addCustomAggregateLabel(int dataItem, string label, string font, double fontSize) {
			return addCustomAggregateLabel(dataItem, label, font, fontSize,
				-65534, 0);
		}
		public virtual TextBox addCustomAggregateLabel(int dataItem, string label, string font) {
			return addCustomAggregateLabel(dataItem, label, font, 8, -65534, 0);
		}
		public virtual TextBox addCustomAggregateLabel(int dataItem, string label) {
			return addCustomAggregateLabel(dataItem, label, null, 8, -65534, 0);
		}
		/// <summary>
		/// Fills each data set's -1 colors and widths from layer or chart defaults. The shadow
		/// colors use chart.halfColor of the data and edge colors. layoutChart later reads the
		/// colors filled in here. Legend keys are added only when a legend exists and the legend
		/// order is not 2.
		/// </summary>
		internal virtual void layoutLegend() {
			int index = 0;
			for(; index < dataSets.Count; index = index + 1) {
				DataSet ds =
					getDataSet(index);
				if (ds.dataColor == -1)
					ds.dataColor = chart.autoColor();
				chart.setColor(-65529, ds.dataColor);
				if (ds.edgeColor == -1)
					ds.edgeColor = borderColor;
				if (ds.shadowColor == -1)
					ds.shadowColor = chart.halfColor(ds.dataColor);
				if (ds.shadowEdgeColor == -1)
					ds.shadowEdgeColor = chart.halfColor(ds.edgeColor);
				if (ds.lineWidth == -1)
					ds.lineWidth = lineWidth;
				ds.symbolStyle.Prepare(drawArea);
			}
			if (legendDataSetOrder != 2 && chart.getLegend() != null)
				addLegendKeys();
		}
		internal virtual void layoutChart() {
			int index = 0;
			for(; index < dataSets.Count; index = index + 1) {
				DataSet ds =
					getDataSet(index);
				chart.setColor(-65529, ds.dataColor);
				ds.symbolStyle.ResolveColors(drawArea, ds.dataColor, ds.edgeColor);
			}
		}
		/// <summary>
		/// Filters the data through the chart and replaces NaN entries with the 1.7E308 marker.
		/// CopyArray is called when filterData hands back the argument array itself.
		/// </summary>
		internal double[] normalizeXData(double[] data) {
			double[] filtered =
				chart.filterData(data);
			if (filtered != null && filtered == data)
				filtered = NumericUtil.CopyArray(data);
			return NumericUtil.ReplaceNaN(filtered, 1.7E308);
		}
		/// <summary>
		/// Formats legend text with item -1 and value 0, so item-only fields fall through to
		/// layer-wide handling.
		/// </summary>
		private string formatDataSetText(AttributeSink sink, int dataSet) {
			string attr;
			while ((attr = sink.ProcessDirectives()) != null) {
				formatAttr(sink, attr, dataSet, -1, 0);
			}
			return sink.Render(valueFormatter);
		}
		/// <summary>
		/// Binary combine step used by the range methods. combineAll folds an array into a running
		/// value and skips missing entries.
		/// </summary>
		internal abstract class ValueReducer {
			internal abstract double combine(double a, double b);
			internal double combineAll(double[] values, double initial) {
				if (!NumericUtil.IsEmptyArray(values)) {
					int index = 0;
					for(; index < values.Length ; index = index + 1) {
						if (values[index] != 1.7E308)
							initial = combine(initial, values[index]);
					}
				}
				return initial;
			}
		}
		private class MinReducer : Layer.ValueReducer {
			internal override double combine(double a, double b) {
				return System.Math.Min(a, b);
			}
		}
		private class MaxReducer : Layer.ValueReducer {
			internal override double combine(double a, double b) {
				return System.Math.Max(a, b);
			}
		}
		/// <summary>
		/// Minimum over positive values only. combine(-3, 5) is 5 and combine(2, 5) is 2, and two
		/// non-positive inputs give 1.7E308.
		/// </summary>
		private class PositiveMinReducer : Layer.ValueReducer {
			internal override double combine(double a, double b) {
				if (a <= 0) {
					if (!(b <= 0))
						return b;
					return 1.7E308;
				}
				else if (b <= 0)
					return a;
				return System.Math.Min(a, b);
			}
		}
		/// <summary>
		/// Mirror of PositiveMinReducer: maximum over negative values, with -1.7E308 when neither
		/// input is negative.
		/// </summary>
		private class NegativeMaxReducer : Layer.ValueReducer {
			internal override double combine(double a, double b) {
				if (a >= 0) {
					if (!(b >= 0))
						return b;
					return -1.7E308;
				}
				else if (b >= 0)
					return a;
				return System.Math.Max(a, b);
			}
		}
		/// <summary>
		/// Legend icon drawn by the chart's legend box in the data set's color.
		/// </summary>
		internal class LegendIconBase : IIconSource {
			internal DataSet dataSet;
			internal LegendIconBase(DataSet dataSet) {
				this.dataSet = dataSet;
			}
			internal LegendBox getLegend() {
				return dataSet.layer.chart.getLegend();
			}
			internal override int GetWidth() {
				return getLegend().IconWidth();
			}
			internal override int GetHeight() {
				return getLegend().IconHeight();
			}
			internal override void Draw(DrawArea area, int x, int y) {
				getLegend().DrawIcon(area, x, y, dataSet.dataColor, 0, null, null, -16777216);
			}
		}
		/// <summary>
		/// Lets the legend format a key's text through the owning layer for a fixed data set.
		/// </summary>
		internal class LegendKeyCallback : ILegendCallback {
			private Layer layer;
			private int dataSetIndex;
			internal LegendKeyCallback(Layer layer, int dataSetIndex) {
				this.layer = layer;
				this.dataSetIndex = dataSetIndex;
			}
			internal override string formatLegendText(string text, int flags) {
				return layer.formatDataSetText(new AttributeSink(text, flags), dataSetIndex);
			}
		}
		/// <summary>
		/// Drawing helper that takes layer-frame coordinates and swaps x and y when swapXY is set,
		/// so subclasses can draw as if unswapped.
		/// </summary>
		internal class Painter {
			private DrawArea drawArea;
			private bool swapXY;
			private int depthX;
			private int depthY;
			internal Painter(DrawArea drawArea, bool swapXY, int depthX, int depthY) {
				this.drawArea = drawArea;
				this.swapXY = swapXY;
				this.depthX = depthX;
				this.depthY = depthY;
			}
			/// <summary>
			/// Intersects the current clip with the rectangle, swapping axes if needed. Returns the
			/// old clip for restoreClip.
			/// </summary>
			internal virtual int[] clipTo(int x, int y, int width, int height) {
				int[] oldClip =
					drawArea.GetClipRect();
				if (swapXY)
					drawArea.setClipRect(System.Math.Max(oldClip[0], y), System.Math.Max
						(oldClip[1], x), System.Math.Min(oldClip[2], y + height
						- 1), System.Math.Min(oldClip[3], x + width - 1));
				else
					drawArea.setClipRect(System.Math.Max(oldClip[0], x), System.Math.Max
						(oldClip[1], y), System.Math.Min(oldClip[2], x + width
						- 1), System.Math.Min(oldClip[3], y + height - 1
						));
				return oldClip;
			}
			internal virtual void restoreClip(int[] clip) {
				drawArea.setClipRect(clip[0], clip[1], clip[2], clip[3]);
			}
			internal virtual void drawPixel(int x, int y, int color) {
				if (swapXY) {
					int temp = x;
					x = y;
					y = temp;
				}
				drawArea.pixel(x, y, color);
			}
			internal virtual void drawPixelWeighted(int x, int y, int color, double weight) {
				if (swapXY) {
					int temp = x;
					x = y;
					y = temp;
				}
				drawArea.DrawPixelWithCoverage(x, y, color, weight);
			}
			/// <summary>
			/// In the layer frame the line is vertical at x = position. When swapped it becomes a
			/// horizontal line at that y.
			/// </summary>
			internal virtual void drawStraightLine(int start, int end, int position, int color) {
				if (swapXY)
					drawArea.hline(start, end, position, color);
				else
					drawArea.vline(start, end, position, color);
			}
			internal virtual void drawLine(double x0, double y0, double x1, double y1, int color, int width) {
				if (swapXY) {
					double temp = x0;
					x0 = y0;
					y0 = temp;
					temp = x1;
					x1 = y1;
					y1 = temp;
				}
				drawArea.line(x0, y0, x1, y1, color, width);
			}
			internal virtual void flush() {
				drawArea.ResetLastPoint();
			}
			internal virtual void drawCurve(double x0, double y0, double x1, double y1, int color, int width) {
				if (swapXY) {
					double temp = x0;
					x0 = y0;
					y0 = temp;
					temp = x1;
					x1 = y1;
					y1 = temp;
				}
				drawArea.DrawLineSegment(x0, y0, x1, y1, color, width);
			}
			internal virtual void drawLineWidth(double x0, double y0, double x1, double y1, int color) {
				drawLine(x0, y0, x1, y1, color, 1);
			}
			internal virtual void fillPolygon(double[] xCoords, double[] yCoords, int edgeColor, int fillColor) {
				if (swapXY)
					drawArea.polygon(yCoords, xCoords, edgeColor, fillColor);
				else
					drawArea.polygon(xCoords, yCoords, edgeColor, fillColor);
			}
			internal void drawLineObj(LineObj line1, LineObj line2, int arg2, int arg3, int arg4, int arg5, int arg6, int arg7, int arg8, int arg9) {
				drawArea.DrawLineSegments(swapXY, line1, line2, arg2, arg3, arg4, arg5, arg6, arg7,
					arg8, arg9);
			}
			internal virtual void drawRect(int x0, int y0, int x1, int y1, int edgeColor, int fillColor, int raisedEffect) {
				if (swapXY) {
					int temp = x0;
					x0 = y0;
					y0 = temp;
					temp = x1;
					x1 = y1;
					y1 = temp;
				}
				drawArea.rect(x0, y0, x1, y1, edgeColor, fillColor, raisedEffect);
			}
			/// <summary>
			/// Depth offsets are swapped along with the corners when swapXY is set.
			/// </summary>
			internal virtual void drawSurface(int x0, int y0, int x1, int y1, int color, int edgeColor) {
				if (swapXY) {
					int temp = x0;
					x0 = y0;
					y0 = temp;
					temp = x1;
					x1 = y1;
					y1 = temp;
				}
				int offsetX;
				if(!swapXY)
					offsetX=depthX;
				else
					offsetX=depthY;
				int offsetY;
				if(!swapXY)
					offsetY=depthY;
				else
					offsetY=depthX;
				drawArea.surface(x0, y0, x1, y1, offsetX, offsetY, color, edgeColor);
			}
			/// <summary>
			/// Builds the quadrilateral between the two points and their depth-shifted copies.
			/// Equal z values draw one polyline in a brightness-adjusted color. When that color is
			/// new and passes the mask test, it is freed afterwards. Unequal z values draw two
			/// triangles that interpolate z across the face.
			/// </summary>
			internal void drawBar3D(double x0, double y0, double z0, double x1, double y1, double z1, int color) {
				double temp;
				if (swapXY) {
					temp = x0;
					x0 = y0;
					y0 = temp;
					temp = x1;
					x1 = y1;
					y1 = temp;
				}
				int offsetX;
				if(!swapXY)
					offsetX=depthX;
				else
					offsetX=depthY;
				int offsetY;
				if(!swapXY)
					offsetY=depthY;
				else
					offsetY=depthX;
				double[] xs =
					new double[4];
				double[] ys =
					new double[4];
				xs[0] = x0;
				ys[0] = y0;
				xs[1] = x0 + offsetX;
				ys[1] = y0 - offsetY;
				xs[2] = x1 + offsetX;
				ys[2] = y1 - offsetY;
				xs[3] = x1;
				ys[3] = y1;
				if (z0 == z1) {
					int shaded =
						drawArea.adjustBrightness(drawArea.getARGBColor(
							color), z0);
					drawArea.DrawPolyline(xs, ys, shaded);
					if (color != shaded && ((shaded & 4294901760L) == 4294836224L
						))
						drawArea.freeColor(shaded);
				}
				else {
					drawArea.DrawTriangle(xs[0], ys[0], z0, xs[1], ys[1], z0,
						xs[2], ys[2], z1, color);
					drawArea.DrawTriangle(xs[0], ys[0], z0, xs[2], ys[2], z1,
						xs[3], ys[3], z1, color);
				}
			}
		}
		/// <summary>
		/// Orders item indices by value with missing entries first. Two missing entries compare
		/// equal.
		/// </summary>
		private class IndexValueComparer : System.Collections.IComparer {
			private double[] values;
			internal IndexValueComparer(double[] values) {
				this.values = values;
			}
			public int Compare(object x, object y) {
				double left = values[(int)x];
				double right = values[(int)y];
				if (left == 1.7E308) {
					if (right != 1.7E308)
						return -1;
					return 0;
				}
				else if (right != 1.7E308)
					return System.Math.Sign(left - right);
				return 1;
			}
		}
		/// <summary>
		/// Compares a stored index's value with the raw search target for Array.BinarySearch,
		/// ordering missing values the same way as IndexValueComparer.
		/// </summary>
		private class ValueSearchComparer : System.Collections.IComparer {
			private double[] values;
			internal ValueSearchComparer(double[] values) {
				this.values = values;
			}
			public int Compare(object x, object y) {
				double left = values[(int)x];
				double right = (double)y;
				if (left == 1.7E308) {
					if (right != 1.7E308)
						return -1;
					return 0;
				}
				else if (right != 1.7E308)
					return System.Math.Sign(left - right);
				return 1;
			}
		}
	}
}
