/*
 * Draws box-and-whisker items, plots 3D scatter groups, and fills tables of random test data.
 * BoxWhiskerLayer reads up to five per-item values from its data sets: top, bottom, max, min and
 * any extra marks. It has two colour modes, and layoutLegend must run before drawing because it
 * fills and resizes the colour state that drawItem and the legend read. ThreeDScatterChart first
 * fits its axes to the union of all groups' data in onLayoutContents, then projects and
 * depth-sorts every visible point in onPaintContents. It draws drop lines interleaved with the
 * points, and the image map reuses the sorted point array. RanTable holds column-major arrays
 * filled by seeded random walks, random ranges or date sequences.
 */
using System;
using System.Collections;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Text;
using System.Runtime.InteropServices;

namespace ChartDirector
{
/// <summary>
/// Box-and-whisker layer whose items use data set 0 as box top, 1 as box bottom, 2 as whisker max,
/// 3 as whisker min, and 2 onward as horizontal marks.
/// </summary>
[ComVisible(true)]
    public class BoxWhiskerLayer : BaseBoxLayer
    {
        /// <summary>
        /// True only after setBoxColors. It switches colours, legend keys and legend icons from
        /// per-data-set to per-item mode.
        /// </summary>
        private bool m_perItemBoxColor;
        /// <summary>
        /// Per-item box colours indexed by data item. -1 in a slot means the item falls back to
        /// data set 0's colour.
        /// </summary>
        private int[] m_boxColors;
        /// <summary>
        /// Per-item legend names. Items with a null or empty name get no legend key.
        /// </summary>
        private string[] m_boxColorNames;
        /// <summary>
        /// Lazily filled cache of legend icon markup, indexed by data item, so each item's icon
        /// shape is registered only once.
        /// </summary>
        private string[] m_keyIcons;

        //
        // Box Appearance
        //
        public virtual void setBoxColors(int[] colors, string[] names)
        {
            // Turns on per-item mode. Names may be null, in which case addLegendKeys adds no keys
            // at all.
            m_perItemBoxColor = true;
            m_boxColors = ChartDirector.Internal.NumericUtil.CopyArray(colors);
            m_boxColorNames = ChartDirector.Internal.NumericUtil.CopyArray(names);
        }

        /// <summary>
        /// Per-item colours without names. Boxes are coloured per item but the legend shows no
        /// per-item keys.
        /// </summary>
        public virtual void setBoxColors(int[] colors)
        {
            setBoxColors(colors, null);
        }

        /// <summary>
        /// Leaves per-item mode off, so only the box fill changes. Edge and whisker colours still
        /// come from data set 1 unless setBoxColors has also been called.
        /// </summary>
        public virtual void setBoxColor(int item, int boxColor)
        {
            // Items at or past dataItemCount are ignored; dataItemCount also sets the length the colour array grows to.
            if (item >= dataItemCount)
                return;

            // Grows the array to dataItemCount entries, with -1 meaning "use the default box colour".
            m_boxColors = extendIntArray(m_boxColors, dataItemCount, -1);
            m_boxColors[item] = boxColor;
        }

        /// <summary>
        /// Brightness factor applied to each item's box colour to get its whisker and edge colour,
        /// used only in per-item mode. It defaults to 0.5.
        /// </summary>
        public virtual void setWhiskerBrightness(double whiskerBrightness)
        {
            m_whiskerBrightness = whiskerBrightness;
        }

        //
        // Internal
        //

        private double m_whiskerBrightness = 0.5;

        /// <summary>
        /// Returns an array of at least size entries that keeps a's values and fills new slots with
        /// init. For example, a = [5, 7], size 4, init -1 gives [5, 7, -1, -1]. A null a gives size
        /// copies of init.
        /// </summary>
        private int[] extendIntArray(int[] a, int size, int init)
        {
            if (a == null)
            {
                a = new int[size];
                ChartDirector.Internal.NumericUtil.FillInt(a, init);
                return a;
            }

            // An array already longer than size is returned as is, so existing entries are never
            // truncated.
            if (a.Length > size)
                return a;

            int[] b = new int[size];
            ChartDirector.Internal.NumericUtil.FillRangeInt(b, a.Length, b.Length, init);
            Array.Copy(a, 0, b, 0, a.Length);

            return b;
        }

        /// <summary>
        /// Falls back to data set 0's colour when there is no colour array, the array is too short
        /// for item, or the slot holds -1. This lets setBoxColor set only some items.
        /// </summary>
        internal int GetBoxColor(int item)
        {
            if (m_boxColors == null || m_boxColors.Length <= item || m_boxColors[item] == -1)
                return getDataSet(0).dataColor;
            else
                return m_boxColors[item];
        }

        /// <summary>
        /// In per-item mode this indexes m_boxColors directly. It depends on layoutLegend having
        /// extended the array to dataItemCount first.
        /// </summary>
        private int getBoxEdgeColor(int item)
        {
            if (!m_perItemBoxColor)
                return getDataSet(1).dataColor;
            else
                return drawArea.adjustBrightness(m_boxColors[item], m_whiskerBrightness);
        }

        /// <summary>
        /// A data set colour of -2 is the marker layoutLegend writes in per-item mode. It makes
        /// that data set's mark line take the item's whisker colour instead of one shared colour.
        /// </summary>
        private int getAdjacentEdgeColor(int dataSetNum, int item)
        {
            int c = getDataSet(dataSetNum).dataColor;
            return c == -2 ? getBoxEdgeColor(item) : c;
        }

        /// <summary>
        /// Resolves every -1 colour to a concrete value before the base legend layout runs. Drawing
        /// and legend code afterwards assume no -1 remains in the slots they read.
        /// </summary>
        internal override void layoutLegend()
        {
            if (m_perItemBoxColor)
            {
                // Sizes the colour array to dataItemCount and gives each unset item its own
                // automatic colour. Every item then has a definite colour for getBoxEdgeColor.
                m_boxColors = extendIntArray(m_boxColors, dataItemCount, -1);
                for (int i = 0; i < m_boxColors.Length; ++i)
                    if (m_boxColors[i] == -1)
                        m_boxColors[i] = chart.autoColor();

                // Data set 0's colour, if unset, follows the first item's box colour. With no
                // items it gets a fixed constant instead.
                DataSet ds = getDataSet(0);
                if (ds != null && ds.dataColor == -1)
                    ds.dataColor = (dataItemCount > 0) ? m_boxColors[0] : unchecked((int)0xff000000);

                // Mark data sets with no colour of their own are set to -2, so
                // getAdjacentEdgeColor draws them in each item's whisker colour.
                for (int j = 1; j < dataSets.Count; ++j)
                {
                    ds = (DataSet)dataSets[j];
                    if (ds.dataColor == -1)
                        ds.dataColor = -2;
                }
            }
            else if (dataSets.Count > 1)
            {
                // In shared-colour mode, data set 0 is the box fill and is given an automatic
                // colour if unset.
                if (getDataSet(0).dataColor == -1)
                    getDataSet(0).dataColor = chart.autoColor();

                // Data set 1's colour is the whisker and edge colour. It defaults to halfColor of
                // the box colour, and setDefaultColor then makes it the default for other lines.
                if (getDataSet(1).dataColor == -1)
                    getDataSet(1).dataColor = drawArea.halfColor(getDataSet(0).dataColor);

                setDefaultColor(getDataSet(1).dataColor);
            }

            // Runs after the colours above are resolved, so the base layout sees final colours.
            base.layoutLegend();
        }

        /// <summary>
        /// In per-item mode the legend gets one key per named item instead of per data set. The key
        /// text is resolved later through LegendTextProvider.
        /// </summary>
        internal override void addLegendKeys()
        {
            if (m_perItemBoxColor)
            {
                LegendBox legend = chart.getLegend();
                // Loops over the colour array, which layoutLegend has already sized to
                // dataItemCount.
                for (int i = 0; i < m_boxColors.Length; ++i)
                    if (m_boxColorNames != null && i < m_boxColorNames.Length && 
                        m_boxColorNames[i] != null && m_boxColorNames[i].Length > 0)
                        legend.addKey(getLegendZ(i), new BoxWhiskerLayer.LegendTextProvider(this, i), GetBoxColor(i));
            }
            else
                base.addLegendKeys();
        }

        /// <summary>
        /// In per-item mode, dataSetNo is treated as a data item index. Values outside 0 to
        /// dataItemCount - 1 get no icon.
        /// </summary>
        public override string getLegendIcon(int dataSetNo)
        {
            if (m_perItemBoxColor)
            {
                // Rejects out-of-range item indexes before the cache is touched.
                if (dataSetNo < 0 || dataSetNo >= dataItemCount)
                    return null;

                if (m_keyIcons != null && dataSetNo < m_keyIcons.Length && m_keyIcons[dataSetNo] != null)
                    return m_keyIcons[dataSetNo];
                else
                {
                    // The icon cache is filled lazily and grows to dataItemCount entries, so each item's icon
                    // is registered only once.
                    if (m_keyIcons == null)
                        m_keyIcons = new string[dataItemCount];
                    else if (m_keyIcons.Length <= dataSetNo)
                    {
                        string[] a = new string[dataItemCount];
                        Array.Copy(m_keyIcons, 0, a, 0, m_keyIcons.Length);
                        m_keyIcons = a;
                    }

                    // Registers a drawer for this item and returns markup that embeds the shape by
                    // its registration number. The markup is cached so later calls reuse the same
                    // shape.
                    int n = chart.drawArea.RegisterShape(new BoxWhiskerLayer.LegendIconDrawer(getDataSet(0), dataSetNo));
                    return m_keyIcons[dataSetNo] = "<*img=@@" + n + "*>";
                }
            }
            else
                return base.getLegendIcon(dataSetNo);
        }

        /// <summary>
        /// Replaces each directive in a legend text for one box item. label and dataSetName become
        /// the item's name, or an empty string when there is none. Every other directive is
        /// formatted against data set 0 at this item.
        /// </summary>
        private string substituteItem(ChartDirector.Internal.AttributeSink p, int dataItem)
        {
            string a;
            while ((a = p.ProcessDirectives()) != null)
            {
                // Both names map to the item name because in per-item mode each legend key stands
                // for an item, not a data set.
                if (a.Equals("label") || a.Equals("dataSetName"))
                    p.SetReplacement((m_boxColorNames == null || m_boxColorNames.Length <= dataItem) ? "" : m_boxColorNames[dataItem]);
                else
                    formatAttr(p, a, 0, dataItem, getDataValue(0, dataItem));
            }

            return p.Render(valueFormatter);
        }

        //
        // Draw a box item
        //
        internal override void drawItem(BaseBoxLayer.BoxDrawer helper, int itemNo, int xCoor)
        {
            // A missing value (Chart.NoValue) in any of these skips only the part it feeds. A
            // missing max or min drops the whisker; a missing top or bottom drops the box.
            double top = getDataValue(0, itemNo);
            double bottom = getDataValue(1, itemNo);
            double maxValue = getDataValue(2, itemNo);
            double minValue = getDataValue(3, itemNo);
            DataSet d = getDataSet(0);

            // Writes this item's box colour into a palette slot. DrawRect below is given the same
            // value as its fill, so each box is filled with its own item's colour.
            drawArea.SetPaletteEntry(GetBoxColor(itemNo), -65529);

            //validate input
            int topCoor, bottomCoor;
            // The whisker is drawn before the box, so the box rectangle covers the part of the
            // line inside it.
            if (maxValue != Chart.NoValue && minValue != Chart.NoValue)
            {
                topCoor = getYCoor(maxValue, d.yAxis);
                bottomCoor = getYCoor(minValue, d.yAxis);
                // The XOR with swapXY handles an inverted axis, so the whisker always runs from topCoor
                // to bottomCoor in a fixed screen order.
                if (topCoor < bottomCoor ^ swapXY) //swap the coordinates if max value is smaller than min value for non-inverted y axis
                {
                    int tempCoor = topCoor;
                    topCoor = bottomCoor;
                    bottomCoor = tempCoor;
                }

                //whisker
                helper.DrawLine(xCoor, topCoor, xCoor, bottomCoor, getBoxEdgeColor(itemNo), lineWidth);
            }

            //draw the box
            if (top != Chart.NoValue && bottom != Chart.NoValue)
                helper.DrawRect(xCoor - LeftOffset, getYCoor(top, d.yAxis),
                    xCoor + RightOffset, getYCoor(bottom, d.yAxis), d.edgeColor, -65529,
                    borderLightingEffect);

            //draw the horizontal marks for the max, min and median values
            for (int i = 2; i < dataSets.Count; ++i)
            {
                // Each mark spans the box width at its data value. These marks include the max and
                // min ends of the whisker as well as any median data set.
                double v = getDataValue(i, itemNo);
                if (v != Chart.NoValue)
                {
                    int y = getYCoor(v, d.yAxis);
                    int x1 = xCoor - LeftOffset;
                    int x2 = xCoor + RightOffset;
                    // Orders the two ends with the same XOR on swapXY as the whisker, so each line
                    // is drawn in a consistent direction on both normal and swapped charts.
                    if (x1 > x2 ^ swapXY)
                    {
                        int t = x1;
                        x1 = x2;
                        x2 = t;
                    }

                    helper.DrawLine(x1, y, x2, y, getAdjacentEdgeColor(i, itemNo),
                        lineWidth);
                }
            }
        }

        /// <summary>
        /// The names in this query template match the extra attributes that formatAttr resolves.
        /// </summary>
        internal override string getDefaultQueryString()
        {
            return "x={x}&xLabel={xLabel}&top={top}&bottom={bottom}&max={max}&min={min}&med={med}";
        }

        internal override string getDefaultDataLabel()
        {
            return "{value}";
        }

        /// <summary>
        /// Tries the box-specific names first. Anything formatExtraAttrs does not handle goes to
        /// the base layer's formatting.
        /// </summary>
        internal override void formatAttr(ChartDirector.Internal.AttributeSink p, string attr, int dataSet, int dataItem, double v)
        {
            string[] args = { "top", "bottom", "max", "min", "med" };
            if (!formatExtraAttrs(p, args, attr, dataItem))
                base.formatAttr(p, attr, dataSet, dataItem, v);
        }
        
        
    /// <summary>
    /// Provides the legend text of a box item
    /// </summary>
    internal class LegendTextProvider : ChartDirector.Internal.ILegendCallback
    {
        /// <summary>
        /// Holds the layer and item index, so text is formatted only when the legend asks for it,
        /// after colours and names are final.
        /// </summary>
        private BoxWhiskerLayer layer;
        private int itemNo;

        internal LegendTextProvider(BoxWhiskerLayer layer, int itemNo)
        {
            this.layer = layer;
            this.itemNo = itemNo;
        }

        /// <summary>
        /// Wraps the legend template in a new sink each call, so every key is formatted
        /// independently.
        /// </summary>
        internal override string formatLegendText(string text, int mode)
        {
            return layer.substituteItem(new ChartDirector.Internal.AttributeSink(text, mode), itemNo);
        }
    }
   
    /// <summary>
    /// Draws the legend icon of a box item
    /// </summary>
    private class LegendIconDrawer : Layer.LegendIconBase
    {
        /// <summary>
        /// The item whose box colour this icon shows.
        /// </summary>
        private int itemNo;

        internal LegendIconDrawer(DataSet dataSet, int itemNo) : base(dataSet)
        {
            this.itemNo = itemNo;
        }

        /// <summary>
        /// Reads the colour at draw time through the data set's layer. The icon therefore shows the
        /// colour that layoutLegend resolved.
        /// </summary>
        internal override void Draw(DrawArea d, int x, int y)
        {
            BoxWhiskerLayer layer = (BoxWhiskerLayer)dataSet.layer;
            getLegend().DrawIcon(d, x, y, layer.GetBoxColor(itemNo), 0, (ChartDirector.Internal.IIconSource)null, (TTFText)null, -16777216);
        }
    }
    
    }
/// <summary>
/// 3D scatter chart that keeps a list of scatter groups and paints them as depth-sorted points with
/// optional drop lines.
/// </summary>
[ComVisible(true)]
    public class ThreeDScatterChart : ThreeDChart
    {
        /// <summary>
        /// Full constructor. The shorter overloads below fill in default colours and a zero raised
        /// effect.
        /// </summary>
        public ThreeDScatterChart(int width, int height, int bgColor, int edgeColor, int raisedEffect)
            : base(width, height, bgColor, edgeColor, raisedEffect)
        {
        }

        public ThreeDScatterChart(int width, int height, int bgColor, int edgeColor)
            : this(width, height, bgColor, edgeColor, 0)
        {
        }

        public ThreeDScatterChart(int width, int height, int bgColor)
            : this(width, height, bgColor, -16777216, 0)
        {
        }

        public ThreeDScatterChart(int width, int height)
            : this(width, height, -65536, -16777216, 0)
        {
        }

        /// <summary>
        /// A group's index is its position in m_scatterGroups. ScatterPoint.groupIndex later uses
        /// that index to find the group's symbol, name and drop-line style.
        /// </summary>
        public virtual ThreeDScatterGroup addScatterGroup(double[] xData, double[] yData, double[] zData, string name,
            int symbol, int symbolSize, int fillColor, int edgeColor)
        {
            // The index is taken before Add, so it equals the group's final list position.
            ThreeDScatterGroup g = new ThreeDScatterGroup(this, m_scatterGroups.Count, name);
            g.setDataSymbol(symbol, symbolSize, fillColor, edgeColor);
            g.SetData(xData, yData, zData);
            m_scatterGroups.Add(g);
            return g;
        }

        public virtual ThreeDScatterGroup addScatterGroup(double[] xData, double[] yData, double[] zData, string name,
            int symbol, int symbolSize, int fillColor)
        {
            // Each shorter overload passes -1 for omitted colours, 5 for the symbol size and 7 for
            // the symbol.
            return addScatterGroup(xData, yData, zData, name, symbol, symbolSize, fillColor, -1);
        }

        public virtual ThreeDScatterGroup addScatterGroup(double[] xData, double[] yData, double[] zData, string name,
            int symbol, int symbolSize)
        {
            return addScatterGroup(xData, yData, zData, name, symbol, symbolSize, -1, -1);
        }

        public virtual ThreeDScatterGroup addScatterGroup(double[] xData, double[] yData, double[] zData, string name,
            int symbol)
        {
            return addScatterGroup(xData, yData, zData, name, symbol, 5, -1, -1);
        }

        public virtual ThreeDScatterGroup addScatterGroup(double[] xData, double[] yData, double[] zData, string name)
        {
            return addScatterGroup(xData, yData, zData, name, 7, 5, -1, -1);
        }

        public virtual ThreeDScatterGroup addScatterGroup(double[] xData, double[] yData, double[] zData)
        {
            return addScatterGroup(xData, yData, zData, null, 7, 5, -1, -1);
        }

        /// <summary>
        /// Each group lays out its own legend entry, in the order the groups were added.
        /// </summary>
        override internal void onLayoutLegend()
        {
            for (int i = 0; i < m_scatterGroups.Count; ++i)
                ((ThreeDScatterGroup)m_scatterGroups[i]).LayoutLegend();
        }

        /// <summary>
        /// Fits all axes to the union of every group's data, then commits the scales. PrepareSymbol
        /// runs only after that, so it sees final axis scales.
        /// </summary>
        override internal void onLayoutContents()
        {
            //calculate data range
            double xMin = 1.7e+308;
            // Start as an inverted range, so the first group's data replaces both ends of it.
            double xMax = -1.7e+308;
            double yMin = 1.7e+308;
            double yMax = -1.7e+308;
            double zMin = 1.7e+308;
            double zMax = -1.7e+308;
            for (int i = 0; i < m_scatterGroups.Count; ++i)
            {
                ThreeDScatterGroup g = (ThreeDScatterGroup)m_scatterGroups[i];

                // Lengths are held as doubles, so the grid-size division below is floating point.
                double hasXData = ChartDirector.Internal.NumericUtil.ArrayLength(g.xData);
                double hasYData = ChartDirector.Internal.NumericUtil.ArrayLength(g.yData);
                double hasZData = ChartDirector.Internal.NumericUtil.ArrayLength(g.zData);
                // When x data is missing but the z values form a grid, the x range spans the
                // column indexes. For example, 3 y values and 12 z values give columns 0 to 3.
                if (hasXData > 0)
                {
                    xMin = Math.Min(xMin, ArrayMath.MinOfArray(g.xData));
                    xMax = Math.Max(xMax, ArrayMath.MaxOfArray(g.xData));
                }
                else if (hasYData > 0 && hasZData >= hasYData) //no x values, use the grid column indexes
                {
                    xMin = Math.Min(xMin, 0);
                    xMax = Math.Max(xMax, hasZData / hasYData - 1);
                }

                // Missing y data is handled the same way, with rows inferred from the z count
                // divided by the x count.
                if (hasYData > 0)
                {
                    yMin = Math.Min(yMin, ArrayMath.MinOfArray(g.yData));
                    yMax = Math.Max(yMax, ArrayMath.MaxOfArray(g.yData));
                }
                else if (hasXData > 0 && hasZData >= hasXData) //no y values, use the grid row indexes
                {
                    yMin = Math.Min(yMin, 0);
                    yMax = Math.Max(yMax, hasZData / hasXData - 1);
                }

                // z data is always included in the range, since every point and grid cell needs a
                // z value.
                zMin = Math.Min(zMin, ArrayMath.MinOfArray(g.zData));
                zMax = Math.Max(zMax, ArrayMath.MaxOfArray(g.zData));
            }

            //configure axes to fit data range
            xAxis().SetDataRange(xMin, xMax);
            // The colour axis shares the z range, so symbol colour follows the same values as
            // height.
            yAxis().SetDataRange(yMin, yMax);
            zAxis().SetDataRange(zMin, zMax);
            colorAxis().SetDataRange(zMin, zMax);
            // Scales are committed before PrepareSymbol and before painting, which read axis
            // offsets through ValueToOffset.
            xAxis().CommitScale();
            yAxis().CommitScale();
            zAxis().CommitScale();

            // calculate plot coordinates
            for (int i = 0; i < m_scatterGroups.Count; ++i)
                ((ThreeDScatterGroup)m_scatterGroups[i]).PrepareSymbol();
        }

        /// <summary>
        /// Turns one group's data into projected ScatterPoints. Data is read either as a point
        /// list, where x[i], y[i] and z[i] go together, or as a grid of z values laid out row by
        /// row.
        /// </summary>
        private void addScatterPoints(int dataSetNumber, double[] xData,
            double[] yData, double[] zData, int lineOrigin)
        {
            // Lengths are read through ArrayLength before any indexing, so missing arrays show up
            // as counts here.
            int yCount = ChartDirector.Internal.NumericUtil.ArrayLength(yData);
            int noOfPoints = ChartDirector.Internal.NumericUtil.ArrayLength(zData);
            int xCount = ChartDirector.Internal.NumericUtil.ArrayLength(xData);

            //if there are too few z values for a grid, the data are a list of points
            bool isPointList = (long)xCount * yCount > noOfPoints;
            // The data is a grid when the z count covers x count times y count. For example, 4 x
            // values, 3 y values and 12 z values form 3 rows of 4. Five of each is a point list,
            // because 25 exceeds 5.
            if (!isPointList)
            {
                //the z values form a grid - a missing axis is derived from the number of z values
                if (xCount == 0 && yCount != 0)
                    xCount = noOfPoints / yCount;
                if (yCount == 0 && xCount != 0)
                    yCount = noOfPoints / xCount;
                // A missing axis is inferred from the other. For example, no x data, 3 y values
                // and 12 z values give xCount 4. Any z values past a whole row are ignored.
                noOfPoints = xCount * yCount;
            }
            else
                noOfPoints = Math.Min(noOfPoints, Math.Min(xCount, yCount));

            // Nothing is added when a needed count is zero, for example a point list with an empty
            // x array.
            if (noOfPoints <= 0)
                return;

            // Points outside the committed axis ranges, beyond a 0.0001 margin, are skipped rather
            // than clipped.
            double xMin = xAxis().getMinValue();
            double xMax = xAxis().getMaxValue();
            double yMin = yAxis().getMinValue();
            double yMax = yAxis().getMaxValue();
            double zMin = zAxis().getMinValue();
            double zMax = zAxis().getMaxValue();

            // The point list uses the shortest array's length, so every index is valid in all
            // three arrays.
            if (isPointList)
            {
                for (int i = 0; i < noOfPoints; ++i)
                {
                    double x = xData[i];
                    if (x == Chart.NoValue || !ChartDirector.Internal.NumericUtil.IsBetweenWithMargin(xMin, x, xMax, 0.0001))
                        continue;

                    double y = yData[i];
                    if (y == Chart.NoValue || !ChartDirector.Internal.NumericUtil.IsBetweenWithMargin(yMin, y, yMax, 0.0001))
                        continue;

                    double z = zData[i];
                    if (z == Chart.NoValue || !ChartDirector.Internal.NumericUtil.IsBetweenWithMargin(zMin, z, zMax, 0.0001))
                        continue;

                    addScatterPoint(dataSetNumber, i, x, y, z, lineOrigin);
                }
                return;
            }

            // In grid mode, z for cell (row, col) is at row * xCount + col. That flat position is
            // recorded as the point's data item index.
            for (int row = 0; row < yCount; ++row)
            {
                int rowStart = row * xCount;
                // GetOrDefault is given the row index as the fallback y. This matches the
                // row-index range that onLayoutContents uses when y data is missing.
                double y = ChartDirector.Internal.NumericUtil.GetOrDefault(yData, row, row);
                if (y == Chart.NoValue || !ChartDirector.Internal.NumericUtil.IsBetweenWithMargin(yMin, y, yMax, 0.0001))
                    continue;

                for (int col = 0; col < xCount; ++col)
                {
                    // The column index is likewise the fallback x, matching the 0-based column
                    // range set during layout.
                    double x = ChartDirector.Internal.NumericUtil.GetOrDefault(xData, col, col);
                    if (x == Chart.NoValue || !ChartDirector.Internal.NumericUtil.IsBetweenWithMargin(xMin, x, xMax, 0.0001))
                        continue;

                    double z = zData[rowStart + col];
                    if (z == Chart.NoValue || !ChartDirector.Internal.NumericUtil.IsBetweenWithMargin(zMin, z, zMax, 0.0001))
                        continue;

                    addScatterPoint(dataSetNumber, rowStart + col, x, y, z, lineOrigin);
                }
            }
        }

        /// <summary>
        /// Maps data values to plot space: x to width, z to height, and y to depth. The y offset is
        /// subtracted from plotDepth, so larger y values sit nearer the front.
        /// </summary>
        private void addScatterPoint(int dataSetNumber, int dataItem, double x, double y, double z, int lineOrigin)
        {
            double xCoor = xAxis().ValueToOffset(x);
            double depthCoor = plotDepth - yAxis().ValueToOffset(y);
            double zCoor = zAxis().ValueToOffset(z);

            // With a drop-line origin, the line end is the point moved vertically to height 0 or
            // plotHeight, chosen by whether the origin is even or odd. A negative origin means no
            // line end is recorded.
            ChartDirector.Internal.Point3D lineEnd = (lineOrigin < 0) ? null :
                projector.Project(new ChartDirector.Internal.Point3D(xCoor, lineOrigin % 2 * plotHeight, depthCoor));

            // Stores the projected point. The array was sized in onPaintContents to the total z
            // count, which covers the most points any group can add.
            m_scatterPoints[m_noOfScatterPoints++] = (ScatterPoint)projector.Project(
                new ScatterPoint(dataSetNumber, dataItem, x, y, z, xCoor, zCoor, depthCoor, lineEnd));
        }

        /// <summary>
        /// Paints in two orders. Points are sorted by projected depth, and drop lines are sorted by
        /// the depth of their line ends. Before each point is drawn, every drop line that sorts at
        /// or before that point's own line is drawn, so each line is painted once and before its
        /// point.
        /// </summary>
        override internal void onPaintContents(int origin)
        {
            //initialization
            int noOfScatterPoints = 0;
            bool hasLine = false;
            // If any group has drop lines, every group's points record a line end. That keeps the
            // line ordering uniform across groups.
            for (int i = 0; i < m_scatterGroups.Count; ++i)
            {
                ThreeDScatterGroup g = (ThreeDScatterGroup)m_scatterGroups[i];
                if (!hasLine)
                    hasLine = g.HasDropLines();
                noOfScatterPoints += ChartDirector.Internal.NumericUtil.ArrayLength(g.zData);
            }

            // The total z count is an upper bound, because no group adds more points than it has z
            // values. m_noOfScatterPoints counts the slots actually used.
            m_scatterPoints = new ScatterPoint[noOfScatterPoints];
            m_noOfScatterPoints = 0;
            for (int i = 0; i < m_scatterGroups.Count; ++i)
            {
                ThreeDScatterGroup g = (ThreeDScatterGroup)m_scatterGroups[i];
                addScatterPoints(i, g.xData, g.yData, g.zData, hasLine ? origin : -1);
            }

            //sort the points so they are in ascending z order
            Array.Sort(m_scatterPoints, 0, m_noOfScatterPoints);

            //order the points by the depth of their line end points
            int[] highestDepthSeq = null;
            ScatterPointComparer comparator = null;
            if (hasLine)
            {
                // highestDepthSeq is a permutation of point indexes sorted by line-end depth. The
                // points themselves stay in point-depth order.
                highestDepthSeq = new int[m_noOfScatterPoints];
                for (int i = 0; i < m_noOfScatterPoints; ++i)
                    highestDepthSeq[i] = i;

                // The comparer ends with a tie-break on index, so it defines a total order and
                // BinarySearch below finds exactly the entry for index i.
                comparator = new ScatterPointComparer(m_scatterPoints);
                Array.Sort(highestDepthSeq, comparator);
            }

            //draw the points in z order, and before each point draw the lines that lie behind it
            int currentLineSegment = 0;
            // Points are visited in ascending projected depth, which is the painting order.
            for (int i = 0; i < m_noOfScatterPoints; ++i)
            {
                if (highestDepthSeq != null)
                {
                    // idx is where point i's own line sits in the line order. Every line up to and
                    // including it is drawn now.
                    int idx = Array.BinarySearch(highestDepthSeq, i, comparator);

                    // currentLineSegment carries over between points, so a line drawn earlier is
                    // never drawn again.
                    for (int j = currentLineSegment; j <= idx; ++j)
                    {
                        ScatterPoint p0 = m_scatterPoints[highestDepthSeq[j]];
                        ThreeDScatterGroup g = (ThreeDScatterGroup)m_scatterGroups[p0.groupIndex];
                        if (g.HasDropLines())
                        {
                            double xp1 = projector.ScreenX(p0.projectedPoint.X);
                            double yp1 = projector.ScreenY(p0.projectedPoint.Y);
                            double xp0 = projector.ScreenX(p0.X);
                            double yp0 = projector.ScreenY(p0.Y);
                            g.DrawDropLine(xp0, yp0, xp1, yp1, p0.zValue);
                        }
                    }

                    // Max keeps the cursor from moving back when a later point's line sorts before
                    // lines already drawn.
                    currentLineSegment = Math.Max(currentLineSegment, idx + 1);
                }

                // The point is drawn after its drop line, so the symbol sits on top of the line.
                ScatterPoint p = m_scatterPoints[i];
                double xp = projector.ScreenX(p.X);
                double yp = projector.ScreenY(p.Y);
                ((ThreeDScatterGroup)m_scatterGroups[p.groupIndex]).DrawPoint(xp, yp, p.zValue);
            }
        }

        /// <summary>
        /// The default query template inserted where the caller's template asks for the default.
        /// </summary>
        private string getDefaultQueryFormat()
        {
            return "x={x}&y={y}&z={z}&dataSet={dataSet}&dataSetName={name}";
        }

        /// <summary>
        /// Builds one area element per visible point. The url value {disable} turns the map off,
        /// and {none} in any template becomes empty text.
        /// </summary>
        internal override string onGetHTMLImageMap(string url, string queryFormat, string extraAttr, int offsetX, int offsetY)
        {
            if (url != null && url.Equals("{disable}"))
                return null;

            queryFormat = ChartDirector.Internal.AngleMath.ReplaceDefaultPlaceholder(queryFormat, getDefaultQueryFormat());
            url = ChartDirector.Internal.AngleMath.ReplaceText(url, "{none}", "");
            queryFormat = ChartDirector.Internal.AngleMath.ReplaceText(queryFormat, "{none}", "");
            extraAttr = ChartDirector.Internal.AngleMath.ReplaceText(extraAttr, "{none}", "");
            // The query template is appended to the url, so each area's link carries the point's
            // fields.
            url = ChartDirector.Internal.AngleMath.AppendQueryParam(url, queryFormat);

            StringBuilder result = new StringBuilder();
            // One sink is reused for every point and template. formatTemplate resets it before
            // each use.
            ChartDirector.Internal.AttributeSink sink = new ChartDirector.Internal.AttributeSink(null, 0);
            // Walks the points from front to back, the reverse of painting order. In HTML, the
            // first of overlapping areas takes the click, so the frontmost point wins.
            for (int i = m_noOfScatterPoints - 1; i >= 0; --i)
            {
                ScatterPoint p = m_scatterPoints[i];
                ThreeDScatterGroup g = (ThreeDScatterGroup)m_scatterGroups[p.groupIndex];
                // A group may return no rectangle for its symbol, and that point then gets no area
                // element.
                int[] coor = g.GetImageMapRect(projector.ScreenX(p.X), projector.ScreenY(p.Y));
                if (coor != null)
                    ChartDirector.Internal.AngleMath.AppendAreaElement(result, coor, offsetX, offsetY,
                        formatTemplate(sink, url, p, 2), formatTemplate(sink, extraAttr, p, 1));
            }

            return result.ToString();
        }

        /// <summary>
        /// Resets the shared sink with the template and mode, then resolves it for one point. The
        /// url uses mode 2 and the extra attributes use mode 1.
        /// </summary>
        private string formatTemplate(ChartDirector.Internal.AttributeSink sink, string template, ScatterPoint p, int mode)
        {
            sink.Reset(template, mode);
            return formatPoint(sink, p);
        }

        /// <summary>
        /// Formats text for a whole group rather than one point. The point has zero values, so only
        /// the group's name and index are meaningful in it.
        /// </summary>
        internal string FormatDataItem(ChartDirector.Internal.AttributeSink sink, int dataSetNo)
        {
            return formatPoint(sink, new ScatterPoint(dataSetNo, 0, 0, 0, 0, 0, 0, 0, null));
        }

        /// <summary>
        /// Consumes every directive in the sink's template and then renders the result.
        /// </summary>
        private string formatPoint(ChartDirector.Internal.AttributeSink sink, ScatterPoint p)
        {
            string attr;
            while ((attr = sink.ProcessDirectives()) != null)
                substituteAttr(sink, p, attr);

            return sink.Render(valueFormatter);
        }

        /// <summary>
        /// Resolves one directive name. The value, axis-label, name and index names are tried
        /// first; unmatched names go to formatCustomAttr with the point's group and item.
        /// </summary>
        private void substituteAttr(ChartDirector.Internal.AttributeSink sink, ScatterPoint p, string attr)
        {
            if (attr == null)
                return;

            if (p != null)
            {
                // z is tried first, then x and y. Each helper returns false unless the name
                // matches exactly.
                if (formatValue(sink, attr, "z", p.zValue))
                    return;
                if (formatValue(sink, attr, "x", p.xValue))
                    return;
                if (formatValue(sink, attr, "y", p.yValue))
                    return;
                if (formatAxisLabel(sink, attr, "xLabel", xAxis(), p.xValue))
                    return;
                if (formatAxisLabel(sink, attr, "yLabel", yAxis(), p.yValue))
                    return;
                if (formatAxisLabel(sink, attr, "zLabel", zAxis(), p.zValue))
                    return;
                // name and dataSetName both resolve to the group's name.
                if (attr.Equals("dataSetName") || attr.Equals("name"))
                {
                    sink.SetReplacement(((ThreeDScatterGroup)m_scatterGroups[p.groupIndex]).name);
                    return;
                }
                if (formatValue(sink, attr, "dataItem", p.dataItemIndex))
                    return;
                if (formatValue(sink, attr, "dataSetNo", p.groupIndex))
                    return;
            }

            formatCustomAttr(sink, valueFormatter, p.groupIndex, p.dataItemIndex, attr);
        }

        /// <summary>
        /// Formats a raw data value using the format string attached to the directive in the sink.
        /// </summary>
        private bool formatValue(ChartDirector.Internal.AttributeSink sink, string attr, string name, double value)
        {
            if (!attr.Equals(name))
                return false;

            sink.SetReplacement(valueFormatter.FormatValue(sink.GetValue(), value));
            return true;
        }

        /// <summary>
        /// Formats through the axis's own label formatting, so the text matches that axis's tick
        /// labels.
        /// </summary>
        private bool formatAxisLabel(ChartDirector.Internal.AttributeSink sink, string attr, string name, Axis axis, double value)
        {
            if (!attr.Equals(name))
                return false;

            sink.SetReplacement(axis.FormatLabel(sink.GetValue(), value));
            return true;
        }

        /// <summary>
        /// Points of the last paint, sorted by projected depth. The image map reads this array, so
        /// it must come after painting.
        /// </summary>
        private ScatterPoint[] m_scatterPoints;
        /// <summary>
        /// Number of slots in m_scatterPoints actually filled.
        /// </summary>
        private int m_noOfScatterPoints;
        /// <summary>
        /// Scatter groups in the order they were added. A group's position here is its groupIndex.
        /// </summary>
        private ArrayList m_scatterGroups = new ArrayList();

        /// <summary>
        /// A projected point, with inherited X, Y and Z in projected space, that also keeps its
        /// source values, group, item index and projected drop-line end.
        /// </summary>
        private class ScatterPoint : ChartDirector.Internal.Point3D, IComparable
        {
            internal int groupIndex;
            internal int dataItemIndex;
            internal double xValue;
            internal double yValue;
            internal double zValue;
            /// <summary>
            /// The projected drop-line end, or null when the chart has no drop lines.
            /// </summary>
            internal ChartDirector.Internal.Point3D projectedPoint;

            internal ScatterPoint(int groupIndex, int dataItemIndex, double xValue, double yValue, double zValue,
                double x, double y, double z, ChartDirector.Internal.Point3D projectedPoint)
                : base(x, y, z)
            {
                this.groupIndex = groupIndex;
                this.dataItemIndex = dataItemIndex;
                this.xValue = xValue;
                this.yValue = yValue;
                this.zValue = zValue;
                this.projectedPoint = projectedPoint;
            }

            public int CompareTo(object obj)
            {
                ScatterPoint other = (ScatterPoint)obj;
                // Orders points by their projected Z coordinate and breaks ties by data item,
                // giving a stable drawing order.
                if (Z < other.Z)
                    return -1;
                if (Z > other.Z)
                    return 1;

                if (dataItemIndex < other.dataItemIndex)
                    return -1;
                if (dataItemIndex > other.dataItemIndex)
                    return 1;

                return 0;
            }
        }

        /// <summary>
        /// Sorts point indexes by the depth of each point's projected line end. Ties are broken by
        /// data item and then by index.
        /// </summary>
        private class ScatterPointComparer : IComparer
        {
            private ScatterPoint[] points;

            internal ScatterPointComparer(ScatterPoint[] points)
            {
                this.points = points;
            }

            /// <summary>
            /// The arguments are boxed int indexes into points, not ScatterPoint objects.
            /// </summary>
            public int Compare(object a, object b)
            {
                int indexA = (int)a;
                int indexB = (int)b;

                double depthA = points[indexA].projectedPoint.Z;
                double depthB = points[indexB].projectedPoint.Z;
                if (depthA < depthB)
                    return -1;
                if (depthA > depthB)
                    return 1;

                int itemA = points[indexA].dataItemIndex;
                int itemB = points[indexB].dataItemIndex;
                if (itemA < itemB)
                    return -1;
                if (itemA > itemB)
                    return 1;

                // The final index tie-break gives each index a unique position. onPaintContents
                // relies on this for BinarySearch.
                if (indexA < indexB)
                    return -1;
                if (indexA > indexB)
                    return 1;

                return 0;
            }
        }
    }
    /// <summary>
    /// A table of random test data with a fixed number of columns and rows. The same seed gives the
    /// same numbers for the same sequence of calls.
    /// </summary>
    [ComVisible(true)]
    public class RanTable
    {
        /// <summary>
        /// Shared random source. Every fill method draws from it in call order, so the order of
        /// calls changes the data.
        /// </summary>
        private ChartDirector.Internal.RandomSource m_random;
        /// <summary>
        /// Column-major storage: m_table[col][row]. All columns share one row count, which
        /// selectDate can shrink.
        /// </summary>
        private double[][] m_table;

        //
        // Constructor
        //
        public RanTable(int seed, int noOfCols, int noOfRows)
        {
            //Initialize the random table
            noOfCols = Math.Max(0, noOfCols);
            noOfRows = Math.Max(0, noOfRows);
            m_random = new ChartDirector.Internal.RandomSource(seed);
            // Negative column or row counts were clamped to zero above, so the arrays always have
            // valid sizes.
            m_table = new double[noOfCols][];
            for (int i = 0; i < noOfCols; ++i)
                m_table[i] = new double[noOfRows];
        }

        //
        // Select a contiguous sub-sequence from the table based on the given column, so that it has
        // the specified range in that column.
        //
        public virtual int selectDate(int colNo, double minDate, double maxDate)
        {
            //find the data index range for data within date range
            int xStartIndex = Array.BinarySearch(m_table[colNo], minDate);
            // BinarySearch needs the column sorted in ascending order. A missed search returns the
            // complement of the insertion point, which becomes the first row at or after minDate.
            if (xStartIndex < 0)
                xStartIndex = ~xStartIndex;

            int xEndIndex = Array.BinarySearch(m_table[colNo], maxDate);
            // For maxDate the insertion point minus 1 is the last row at or before it. For
            // example, column [10, 20, 30, 40] with range 15 to 35 gives rows 1 to 2, so new
            // length 2 holding [20, 30].
            if (xEndIndex < 0)
                xEndIndex = Math.Max(0, ~xEndIndex - 1);

            //copy the date range data subarray to a new array within this object
            int newLength = xEndIndex - xStartIndex + 1;
            // Every column is cut to the same rows, so rows stay aligned across columns.
            for (int j = 0; j < m_table.Length; ++j)
            {
                double[] col = new double[newLength];
                Array.Copy(m_table[j], xStartIndex, col, 0, newLength);
                m_table[j] = col;
            }

            //return the new array length 
            return newLength;
        }

        /// <summary>
        /// Converts the dates with Chart.CTime, so the column must hold values in that same time
        /// scale.
        /// </summary>
        public virtual int selectDate(int colNo, DateTime minDate, DateTime maxDate)
        {
            return selectDate(colNo, Chart.CTime(minDate), Chart.CTime(maxDate));
        }

        //
        // Helper methods for generating columns of random numbers
        //

        //set a column to random values between a min and max value
        public virtual void setCol(int colNo, double minValue, double maxValue)
        {
            // An out-of-range column index is ignored rather than raising an error.
            if (colNo < 0 || colNo >= m_table.Length)
                return;

            if (minValue > maxValue)
            {
                //swap minValue, maxValue
                double t = minValue;
                minValue = maxValue;
                maxValue = t;
            }

            double[] col = m_table[colNo];
            // Each cell is minValue plus a random amount scaled to the span. A reversed range is
            // swapped first.
            for (int i = 0; i < col.Length; ++i)
                col[i] = m_random.NextScaled(maxValue - minValue) + minValue;
        }

        //set a column to a random walk based on minDelta to maxDelta range. minDelta and maxDelta can be 
        //negative.
        public virtual void setCol(int colNo, double startValue, double minDelta, double maxDelta, double lowerLimit, double upperLimit)
        {
            // Like setCol, an invalid column index is ignored.
            if (colNo < 0 || colNo >= m_table.Length)
                return;

            if (minDelta > maxDelta)
            {
                //swap minDelta, maxDelta
                double t = minDelta;
                minDelta = maxDelta;
                maxDelta = t;
            }

            // The first cell is startValue itself. Each later cell is one nextRand step from the
            // one before, kept within the limits.
            double[] col = m_table[colNo];
            for (int i = 0; i < col.Length; ++i)
            {
                col[i] = startValue;
                startValue = nextRand(startValue, minDelta, maxDelta, lowerLimit, upperLimit);
            }
        }

        /// <summary>
        /// The omitted upper limit is 1e+308, which in practice does not bound the walk.
        /// </summary>
        public virtual void setCol(int colNo, double startValue, double minDelta, double maxDelta, double lowerLimit)
        {
            setCol(colNo, startValue, minDelta, maxDelta, lowerLimit, 1e+308);
        }

        /// <summary>
        /// Both limits are set to ±1e+308, so the walk is in practice unbounded.
        /// </summary>
        public virtual void setCol(int colNo, double startValue, double minDelta, double maxDelta)
        {
            setCol(colNo, startValue, minDelta, maxDelta, -1e+308, 1e+308);
        }

        /// <summary>
        /// Same as setCol with the same arguments.
        /// </summary>
        public virtual void setCol2(int colNo, double startValue, double minDelta, double maxDelta, double lowerLimit, double upperLimit)
        {
            setCol(colNo, startValue, minDelta, maxDelta, lowerLimit, upperLimit);
        }

        public virtual void setCol2(int colNo, double startValue, double minDelta, double maxDelta, double lowerLimit)
        {
            setCol(colNo, startValue, minDelta, maxDelta, lowerLimit);
        }

        public virtual void setCol2(int colNo, double startValue, double minDelta, double maxDelta)
        {
            setCol(colNo, startValue, minDelta, maxDelta);
        }

        //set a column to a series of dates
        public virtual void setDateCol(int i, double startTime, double tickInc, bool weekDayOnly)
        {
            // The target column is given as i here. An out-of-range index is ignored.
            if (i < 0 || i >= m_table.Length)
                return;

            //This is a common case and is easier to only handle it this way.
            double[] col = m_table[i];
            // Increments under 30 days with no weekday filter are plain arithmetic. For example,
            // start 0 with step 3600 gives 0, 3600, 7200, and so on.
            if (tickInc < (30 * 86400) && (!weekDayOnly))
            {
                //simple linear steps
                for (int j = 0; j < col.Length; ++j)
                {
                    col[j] = startTime;
                    startTime += tickInc;
                }
                return;
            }

            //negative increments are handled as going back in time from the startTime.
            bool forward = true;
            // Rounds the step to whole seconds. The sign only sets the direction, and the size is
            // split into calendar units.
            long seconds = (long)ChartDirector.Internal.NumericUtil.RoundHalfUp(tickInc);
            if (seconds < 0)
            {
                seconds = -seconds;
                forward = false;
            }

            //get the increment in each of the time unit
            int unitIncSeconds = (int)(seconds % 60);
            seconds /= 60;
            int unitIncMinutes = (int)(seconds % 60);
            seconds /= 60;
            int unitIncHours = (int)(seconds % 24);
            seconds /= 24;
            int unitIncDays = (int)(seconds % 30);
            seconds /= 30;
            int unitIncMonths = (int)(seconds % 12);
            int unitIncYears = (int)(seconds / 12);

            // The cursor moves by calendar units, so month steps follow real month lengths instead
            // of fixed seconds.
            ChartDirector.Internal.CalendarCursor dt = new ChartDirector.Internal.CalendarCursor((long)ChartDirector.Internal.NumericUtil.RoundHalfUp(startTime));
            for (int k = 0; k < col.Length; ++k)
            {
                // The first entry is the start time itself, even when weekDayOnly is set and its
                // day of week is 0 or 6.
                col[k] = dt.ChartTime();
                // Repeats the whole step until the cursor's day of week is neither 0 nor 6. This
                // only happens when weekDayOnly is true.
                do
                {
                    if (forward)
                        dt.Add(unitIncYears, unitIncMonths, unitIncDays, unitIncHours, unitIncMinutes, unitIncSeconds);
                    else
                        dt.Subtract(unitIncYears, unitIncMonths, unitIncDays, unitIncHours, unitIncMinutes, unitIncSeconds);
                }
                while ((weekDayOnly) && ((dt.DayOfWeek() == 0) || (dt.DayOfWeek() == 6)));
            }
        }

        /// <summary>
        /// Date column without the weekday filter.
        /// </summary>
        public virtual void setDateCol(int i, double startTime, double tickInc)
        {
            setDateCol(i, startTime, tickInc, false);
        }

        /// <summary>
        /// Converts the DateTime with Chart.CTime before filling the column.
        /// </summary>
        public virtual void setDateCol(int i, DateTime startTime, double tickInc, bool weekDayOnly)
        {
            setDateCol(i, Chart.CTime(startTime), tickInc, weekDayOnly);
        }

        public virtual void setDateCol(int i, DateTime startTime, double tickInc)
        {
            setDateCol(i, startTime, tickInc, false);
        }

        /// <summary>
        /// Set 4 columns (at i to i + 3) to high, low, open and close values of a random walk based on minDelta
        /// to maxDelta range. minDelta and maxDelta can be negative.
        /// </summary>
        public virtual void setHLOCCols(int i, double startValue, double minDelta, double maxDelta, 
            double lowerLimit, double upperLimit)
        {
            // Needs four columns from i to i + 3. Otherwise nothing is written.
            if (i < 0 || i > m_table.Length - 4)
                return;

            if (minDelta > maxDelta)
            {
                //swap minDelta, maxDelta
                double t = minDelta;
                minDelta = maxDelta;
                maxDelta = t;
            }

            // Walks the open and close columns (i + 2, i + 3) as one chain: open, then close, then
            // the next row's open. High and low are then derived from each row's open and close.
            for (int j = 0; j < m_table[i].Length; ++j) 
            {
                // Open is the walk's current value, and close is one rounded step on from it.
                m_table[i + 2][j] = startValue;
                startValue = roundForStock(nextRand(startValue, minDelta, maxDelta, lowerLimit, upperLimit));
                m_table[i + 3][j] = startValue;
                startValue = roundForStock(nextRand(startValue, minDelta, maxDelta, lowerLimit, upperLimit));

                // High is built up from the larger of open and close with a non-negative step (0
                // to maxDelta). Low is built down from the smaller with a step of minDelta to 0.
                m_table[i][j] = roundForStock(nextRand(Math.Max(m_table[i + 2][j], m_table[i + 3][j]), 0, maxDelta, lowerLimit, upperLimit));
                m_table[i + 1][j] = roundForStock(nextRand(Math.Min(m_table[i + 2][j], m_table[i + 3][j]), minDelta, 0, lowerLimit, upperLimit));
            }
        }

        /**
         * Rounds a value like a stock price
         */
        private double roundForStock(double v) {
            // Rounds by size band: 250.37 becomes 250, 25.37 becomes 25.4, 2.537 becomes 2.54.
            // Values below 2 are left unchanged.
            if (v >= 200)
                return Math.Round(v);
            if (v >= 20)
                return Math.Round(v, 1);
            if (v >= 2)
                return Math.Round(v, 2);
            else
                return v;
        }
                
        /// <summary>
        /// Like setCol, omitted limits become ±1e+308.
        /// </summary>
        public virtual void setHLOCCols(int i, double startValue, double minDelta, double maxDelta, 
            double lowerLimit)
        {
            setHLOCCols(i, startValue, minDelta, maxDelta, lowerLimit, 1e+308); 
        }

        public virtual void setHLOCCols(int i, double startValue, double minDelta, double maxDelta)
        {
            setHLOCCols(i, startValue, minDelta, maxDelta, -1e+308, 1e+308); 
        }

        /// <summary>
        /// Returns the stored column array itself, so changes made to it go into the table. An
        /// invalid index returns a new empty array.
        /// </summary>
        public virtual double[] getCol(int i)
        {
            return (i < 0 || i >= m_table.Length) ? new double[0] : m_table[i];
        }
        
        /// <summary>
        /// Helper to generate next random value for random walk.
        /// </summary>
        private double nextRand(double v, double minDelta, double maxDelta, double lowerLimit, double upperLimit)
        {
            // Tries up to 10 random steps of minDelta to maxDelta from v and keeps the first one
            // within the limits.
            double r = 0;
            for (int i = 0; i < 10; ++i) 
            {
                r = v + m_random.NextScaled(maxDelta - minDelta) + minDelta;
                if ((r >= lowerLimit) && (r <= upperLimit))
                    break;
            }

            // If all 10 tries miss, the last try is clamped. For example, v = 100, step -5 to 5,
            // upper limit 102: a last try of 104 returns 102.
            return (r < lowerLimit) ? lowerLimit : ((r > upperLimit) ? upperLimit : r); 
        }
    }
}
