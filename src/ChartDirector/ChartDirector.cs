/*
 * Draws step-line series and pie sectors for a chart. StepLineLayer gives its alignment to each
 * StepLineObject before base layout runs. When the base sets offsets, the object rounds its points
 * and rebuilds them as steps, and makeImageMap widens each point's hotspot to match the step.
 * Sector holds one slice's style and geometry. SetGeometry must run before CollectShapes,
 * AddBodyShapes and LayoutLabel, since it fixes the center, radii, angles and explode shift;
 * LayoutLabel must run before PaintLabel, which reads the box position, alignment and join end
 * that LayoutLabel stores. Shapes go into a caller's list, each tagged with an angular distance
 * from frontAngle.
 */
using System;
using System.Collections;
using System.Data.Odbc;
using System.Data.OleDb;
using System.Runtime.InteropServices;
namespace ChartDirector
{
[ComVisible(true)]
public class StepLineLayer: LineLayer
{
    public virtual void setAlignment(int a) { this.alignment = a; }
    /// <summary>
    /// Makes the layer create step objects in place of plain line objects, so the step rebuilding
    /// in SetOffset applies to every series of this layer.
    /// </summary>
    internal override LineLayer.LineObject createLineObj()
        { return new StepLineObject(); }
    internal override void layoutLineObj(int xOffset, int yOffset,
	LineLayer.LineObject line)
    {
        ((StepLineObject)line).SetStepMode(alignment);
        base.layoutLineObj(xOffset, yOffset, line);
    }
    internal override int[] makeImageMap(int leftX, int leftY, int midX,
	int midY, int rightX, int rightY)
    {
        // With a reversed x axis the neighbour on the left is passed as right, so the two ends are
        // swapped back before the alignment math uses them.
        if (chart.xAxis().IsReversed())
        {
            ChartDirector.Internal.NumericUtil.SwapInts(ref leftX, ref rightX);
            ChartDirector.Internal.NumericUtil.SwapInts(ref leftY, ref rightY);
        }
        // Moves the hotspot so it covers the horizontal run the point draws. For left modes with
        // leftX=10, midX=20, rightX=30 the span becomes 20..40; for right modes it becomes 0..20;
        // center modes keep 10..30.
        switch (alignment)
        {
        case StepLineObject.BottomLeft:
        case StepLineObject.CenterLeft:
        case StepLineObject.TopLeft:
            leftX = midX;
            rightX = (int)(midX + (rightX - midX) * 2);
            break;
        case StepLineObject.BottomCenter:
        case StepLineObject.Center:
        case StepLineObject.TopCenter:
            //do nothing
            break;
        case StepLineObject.BottomRight:
        case StepLineObject.CenterRight:
        case StepLineObject.TopRight:
            leftX = (int)(midX + (leftX - midX) * 2);
            rightX = midX;
            break;
        }
        // A zero-width span (for example a lone point) is widened to 2 pixels so the area still
        // has size.
        if (leftX == rightX)
        {
            leftX--;
            rightX++;
        }
        // With depth the hotspot comes from build3DSegmentArea along midY; otherwise it is a rectangle of
        // ±ImageMapHalfWidth around midY.
        if ((depthX != 0) || (depthY != 0))
            return build3DSegmentArea(leftX, midY, rightX, midY);
        else
            return ClipRect(leftX, midY - ImageMapHalfWidth, rightX, midY + ImageMapHalfWidth);
    }
    /// <summary>
    /// Holds one of the nine StepLineObject constants; any unknown value gives right-style hotspots
    /// in makeImageMap and vertical-first steps in SetOffset's default branch.
    /// </summary>
    private int alignment = StepLineObject.CenterLeft;
    private class StepLineObject: LineLayer.LineObject
    {
	/// <summary>
	/// The three left modes select horizontal-first steps, the three center modes select midpoint
	/// steps, and all other values select vertical-first steps.
	/// </summary>
	public const int BottomLeft = 1, BottomCenter = 2, BottomRight = 3,
	    CenterLeft = 4, Center = 5, CenterRight = 6,
	    TopLeft = 7, TopCenter = 8, TopRight = 9;
        private int stepMode = CenterLeft;
	internal virtual void SetStepMode(int mode) { stepMode = mode; }
        /// <summary>
        /// Rebuilds the point list after base offset layout. The points are copied out, rounded,
        /// cleared from the list and re-added with corner points in between, so a list with n
        /// points grows to about 3n−2 points. An empty list is left as it is.
        /// </summary>
        internal override void SetOffset(int offsetX, int offsetY, int width, int height)
        {
            base.SetOffset(offsetX, offsetY, width, height);
            if (points.Count > 0)
            {
                object[] original = points.ToArray();
                points.Clear();
                for (int index = 0; index < original.Length; ++index)
                {
                    LineLayer.LinePoint point = (LineLayer.LinePoint)original[index];
		    point.X = ChartDirector.Internal.NumericUtil.RoundHalfUp(point.X);
		    point.Y = ChartDirector.Internal.NumericUtil.RoundHalfUp(point.Y);
                }
                switch (stepMode)
                {
                case BottomLeft:
                case CenterLeft:
                case TopLeft:
                    BuildHorizontalFirst(original, offsetX, offsetY, width, height);
                    break;
                case BottomCenter:
                case Center:
                case TopCenter:
                    BuildMidpointSteps(original, offsetX, offsetY, width, height);
                    break;
                default:
                    BuildVerticalFirst(original, offsetX, offsetY, width, height);
                    break;
                }
            }
        }
        /// <summary>
        /// For each pair the jump happens at the truncated midpoint x. For example (0,10) then
        /// (5,20) gives midX 2 and adds (2,10), (2,20) and (5,20). When the prior two points and
        /// the current one share a y value and gap flag, and the last point lies between the point
        /// before it and midX, the last point is slid to midX instead of adding a collinear corner.
        /// </summary>
        private void BuildMidpointSteps(object[] original, int offsetX, int offsetY, int width, int height)
        {
            points.Add(original[0]);
            for (int index = 0; index < original.Length - 1; ++index)
            {
                LineLayer.LinePoint current = (LineLayer.LinePoint)original[index];
                LineLayer.LinePoint next = (LineLayer.LinePoint)original[index + 1];
                LineLayer.LinePoint last = (LineLayer.LinePoint)points[points.Count - 1];
                int midX = (int)((current.X + next.X) / 2.0);
                bool merge = false;
                if (points.Count > 1)
                {
                    // The last point takes the current segment's gap flag before the merge test,
                    // so that the test compares matching flags.
                    last.IsGap = current.IsGap;
                    LineLayer.LinePoint beforeLast = (LineLayer.LinePoint)points[points.Count - 2];
                    if ((beforeLast.Y == current.Y) && (beforeLast.Y == last.Y) && (beforeLast.IsGap == current.IsGap) &&
                        ((((beforeLast.X >= last.X) && (last.X >= midX)) ||
                        ((beforeLast.X <= last.X) && (last.X <= midX)))))
                        merge = true;
                }
                if (merge)
                    last.X = midX;
                else
                    points.Add(new LineLayer.LinePoint(midX, current.Y, current.IsGap));
                // The vertical riser and the next point take the current point's gap flag, so a
                // gap before a point also blanks its riser.
                points.Add(new LineLayer.LinePoint(midX, next.Y, current.IsGap));
                points.Add(next);
            }
        }
        /// <summary>
        /// The corner keeps the earlier y and moves to the new x, so the line runs flat and then
        /// rises. For example (0,10) then (5,20) becomes (0,10), (5,10), (5,20). The corner takes
        /// the earlier point's gap flag.
        /// </summary>
        private void BuildHorizontalFirst(object[] original, int offsetX, int offsetY, int width, int height)
        {
            points.Add(original[0]);
            for (int index = 1; index < original.Length; ++index)
            {
                LineLayer.LinePoint last = (LineLayer.LinePoint)points[points.Count - 1];
                LineLayer.LinePoint next = (LineLayer.LinePoint)original[index];
                points.Add(new LineLayer.LinePoint(next.X, last.Y, last.IsGap));
                points.Add(next);
            }
        }
        /// <summary>
        /// The corner keeps the earlier x and takes the new y, so the line rises first and then
        /// runs flat. For example (0,10) then (5,20) becomes (0,10), (0,20), (5,20).
        /// </summary>
        private void BuildVerticalFirst(object[] original, int offsetX, int offsetY, int width, int height)
        {
            points.Add(original[0]);
            for (int index = 1; index < original.Length; ++index)
            {
                LineLayer.LinePoint last = (LineLayer.LinePoint)points[points.Count - 1];
                LineLayer.LinePoint next = (LineLayer.LinePoint)original[index];
                points.Add(new LineLayer.LinePoint(last.X, next.Y, last.IsGap));
                points.Add(next);
            }
        }
    }
}
[ComVisible(true)]
public class Sector
{
    /// <summary>
    /// When this equals 1.7E+308 the slice is skipped: the coordinate getters return null and no
    /// shapes or labels are produced.
    /// </summary>
    internal double emptyMarker;
    internal double spareValue;
    internal string spareLabel;
    internal double startAngle;
    internal double endAngle;
    internal int centerX;
    internal int centerY;
    private int radiusX;
    private int radiusY;
    private int innerRadiusX;
    private int innerRadiusY;
    private int depthX;
    private int depthY;
    /// <summary>
    /// Angle, in radians, that faces the viewer. Shape distances and the front/back tests for
    /// sides, walls and labels are measured from it; the default is π.
    /// </summary>
    private double frontAngle = 3.1415926535897931;
    /// <summary>
    /// When set, a top surface that spans both the front and back angles is split in two, and
    /// FrontDistance(from,to) can return the back distance.
    /// </summary>
    private bool splitBody;
    /// <summary>
    /// The value −1, set by setExplode(), makes SetGeometry use rx/4 as the shift.
    /// </summary>
    private int explodeDistance;
    /// <summary>
    /// The base value is offset by the colour index in the constructor, so index 2 gives −65526.
    /// </summary>
    internal int fillColor = -65528;
    internal int edgeColor = -1;
    internal int edgeWidth = -1;
    internal int shadingMethod = -1;
    internal TextBoxImpl labelBox = new TextBoxImpl();
    /// <summary>
    /// A negative labelPos puts the label inside the slice with no join line. Otherwise,
    /// labelLayout decides whether the distance is labelPos as given or labelPos/10.
    /// </summary>
    internal int labelPos = -1;
    internal int labelLayout = -1;
    internal int joinLineColor = -1;
    internal int joinLineWidth = -1;
    internal int joinEndX = -1;
    internal int joinEndY = -1;
    internal double midAngle;
    internal int spareIndex;
    internal Sector(int colorIndex)
    {
        // Each slice gets a distinct default colour by adding its index to the base value.
        fillColor += colorIndex;
        labelBox.fontSize = -1;
    }
    public virtual void setExplode(int distance) { explodeDistance = distance; }
    public virtual void setExplode() { setExplode(-1); }
    public virtual void setLabelFormat(string formatString)
        { labelBox.labelFormat = formatString; }
    public virtual TextBox setLabelStyle(string font, double fontSize,
        int fontColor)
    {
        labelBox.fontName = font;
        labelBox.fontSize = fontSize;
        labelBox.fontColor = fontColor;
        return labelBox;
    }
    public virtual TextBox setLabelStyle(string font, double fontSize)
        { return setLabelStyle(font, fontSize, -0xfffe); }
    public virtual TextBox setLabelStyle(string font)
        { return setLabelStyle(font, 8, -0xfffe); }
    public virtual TextBox setLabelStyle() { return setLabelStyle(null, 8,
        -0xfffe); }
    /// <summary>
    /// Values above 0x7FFF carry a flag: only the low 15 bits are kept as the position and the
    /// layout is forced to 0. For example 0x8000|30 leaves labelPos 30. A join colour of −1 leaves
    /// the current join colour unchanged.
    /// </summary>
    public virtual void setLabelPos(int pos, int joinLineColor)
    {
        labelPos = pos;
        if (labelPos > 0x7fff)
        {
            labelPos &= 0x7fff;
            labelLayout = 0;
        }
        if (joinLineColor != -1)
            this.joinLineColor = joinLineColor;
    }
    public virtual void setLabelPos(int pos) { setLabelPos(pos, -1); }
    public virtual void setLabelLayout(int layoutMethod, int pos)
    {
        labelLayout = layoutMethod;
        labelPos = pos;
    }
    public virtual void setLabelLayout(int layoutMethod) {
	setLabelLayout(layoutMethod, -1); }
    public virtual void setJoinLine(int joinLineColor, int joinLineWidth)
    {
        this.joinLineColor = joinLineColor;
        this.joinLineWidth = joinLineWidth;
    }
    public virtual void setJoinLine(int joinLineColor)
        { setJoinLine(joinLineColor, 1); }
    /// <summary>
    /// In this setter and in setStyle, an argument of −1 means "leave unchanged", so the shorter
    /// overloads only change the first setting.
    /// </summary>
    public virtual void setColor(int color, int edgeColor, int joinLineColor)
    {
        if (color != -1)
            fillColor = color;
        if (edgeColor != -1)
            this.edgeColor = edgeColor;
        if (joinLineColor != -1)
            this.joinLineColor = joinLineColor;
    }
    public virtual void setColor(int color, int edgeColor) {
	setColor(color, edgeColor, -1); }
    public virtual void setColor(int color) { setColor(color, -1,
	-1); }
    public virtual void setStyle(int shadingMethod, int edgeColor,
        int edgeWidth)
    {
        if (shadingMethod != -1)
            this.shadingMethod = shadingMethod;
        if (edgeColor != -1)
            this.edgeColor = edgeColor;
        if (edgeWidth != -1)
            this.edgeWidth = edgeWidth;
    }
    public virtual void setStyle(int shadingMethod, int edgeColor) {
	setStyle(shadingMethod, edgeColor, -1); }
    public virtual void setStyle(int shadingMethod) {
	setStyle(shadingMethod, -1, -1); }
    /// <summary>
    /// The hotspot follows only the outer radius between startAngle and endAngle, moved by the
    /// slice's (possibly exploded) center plus the given offset.
    /// </summary>
    public virtual string getImageCoor(int offsetX, int offsetY)
    {
        if (1.7E+308 == emptyMarker)
            return null;
        return ChartDirector.Internal.AngleMath.BuildAreaCoords(ChartDirector.Internal.AngleMath.ComputeArcCoords(radiusX, radiusY,
	    0, 0, startAngle, endAngle), centerX + offsetX, centerY + offsetY);
    }
    public virtual string getImageCoor() { return getImageCoor(0, 0); }
    /// <summary>
    /// Returns null when the slice is empty or when the label cannot be drawn: an empty format, a
    /// single-space format, or a font colour of −0x1000000. LayoutLabel and PaintLabel use the same
    /// test.
    /// </summary>
    public virtual string getLabelCoor(int offsetX, int offsetY)
    {
        if (1.7E+308 == emptyMarker)
            return null;
        if ((labelBox.labelFormat.Length == 0) || (labelBox.fontColor == -0x1000000) || (labelBox.labelFormat.Equals(" ")))
            return null;
        return labelBox.getImageCoor(offsetX, offsetY);
    }
    public virtual string getLabelCoor() { return getLabelCoor(0, 0); }
    /// <summary>
    /// The explode shift is applied here, to the stored center, so callers must set the explode
    /// distance before calling this method. The geometry angles grow clockwise from the top: x
    /// follows sin and y follows −cos.
    /// </summary>
    internal void SetGeometry(int cx, int cy, int rx, int ry, int innerRx, int innerRy,
        double start, double end, int dx, int dy, double front, bool split)
    {
        centerX = cx; centerY = cy; radiusX = rx; radiusY = ry; innerRadiusX = innerRx; innerRadiusY = innerRy; depthX = dx; depthY =
        dy; frontAngle = front; startAngle = start; endAngle = end;
        midAngle = ChartDirector.Internal.AngleMath.MidAngle(start, end);
        splitBody = split;
        // For example rx 100, ry 60, midAngle 0 and the default explode give distance 25, so the
        // center moves 15 pixels up (25·60/100) and not sideways. An explicit distance of 0 or
        // less gives no shift.
        int distance = ((explodeDistance != -1) ? explodeDistance : (rx / 4));
        if (distance > 0)
        {
            centerX += (int)ChartDirector.Internal.NumericUtil.RoundHalfUp(distance * Math.Sin(midAngle));
            centerY -= (int)ChartDirector.Internal.NumericUtil.RoundHalfUp(distance * Math.Cos(midAngle) * ry / rx);
        }
    }
    /// <summary>
    /// Adds the top face, and adds side faces and walls only when the slice has depth. The start
    /// face is tested against frontAngle and the end face against the opposite angle, so only the
    /// side that turns toward the viewer counts as front.
    /// </summary>
    internal void CollectShapes(DrawArea area, ArrayList shapes)
    {
        if (1.7E+308 == emptyMarker)
            return;
        bool transparent = area.IsTransparent(fillColor);
        AddTopSurface(shapes);
        if ((depthX != 0) || (depthY != 0))
        {
            AddSideEdge(shapes, frontAngle, startAngle, transparent);
            AddSideEdge(shapes, frontAngle + 3.1415926535897931, endAngle, transparent);
            AddCylinderWall(area, shapes, frontAngle, radiusX, radiusY, transparent);
            if ((innerRadiusX > 0) || (innerRadiusY > 0))
                AddCylinderWall(area, shapes, ChartDirector.Internal.AngleMath.WrapAngleTwoPi(frontAngle + 3.1415926535897931),
		    innerRadiusX, innerRadiusY, transparent);
        }
    }
    /// <summary>
    /// Emits a full 0..2π ring and complete cylinders, independent of startAngle and endAngle. The
    /// outer cylinder is split into a front half (frontAngle±π/2) and a back half, and the back
    /// half is emitted only for opaque fills. The inner cylinder uses the halves in the opposite
    /// order.
    /// </summary>
    internal void AddBodyShapes(DrawArea area, ArrayList shapes)
    {
        // An edge width under 1 passes the fixed value −65529 instead of edgeColor. The same
        // choice is repeated in AddTopSurface, AddSideEdge and AddCylinderWall.
        int edge = ((edgeWidth >= 1) ? edgeColor : -65529);
        bool transparent = area.IsTransparent(fillColor);
        shapes.Add(new ChartDirector.Internal.ShadedShapeElement(centerX, centerY, radiusX, radiusY, innerRadiusX, innerRadiusY, 0, 6.2831853071795862, fillColor,
            edge, edgeWidth, shadingMethod, 0, 0));
        if ((depthX != 0) || (depthY != 0))
        {
            double leftAngle = ChartDirector.Internal.AngleMath.WrapAngleTwoPi(frontAngle - 1.5707963267948966);
            double rightAngle = ChartDirector.Internal.AngleMath.WrapAngleTwoPi(frontAngle + 1.5707963267948966);
            shapes.Add(new ChartDirector.Internal.CylinderElement(centerX, centerY, radiusX, radiusY, leftAngle, rightAngle, depthX, depthY, fillColor, edge,
                shadingMethod, FrontDistance(leftAngle, rightAngle)));
            if (!transparent)
                shapes.Add(new ChartDirector.Internal.CylinderElement(centerX, centerY, radiusX, radiusY, rightAngle, leftAngle, depthX, depthY, fillColor, edge,
                    shadingMethod, BackDistance()));
            if ((innerRadiusX > 0) || (innerRadiusY > 0))
	    {
                shapes.Add(new ChartDirector.Internal.CylinderElement(centerX, centerY, innerRadiusX, innerRadiusY, rightAngle, leftAngle, depthX, depthY, fillColor, edge,
                    shadingMethod, FrontDistance(leftAngle, rightAngle)));
                if (!transparent)
                    shapes.Add(new ChartDirector.Internal.CylinderElement(centerX, centerY, innerRadiusX, innerRadiusY, leftAngle, rightAngle, depthX, depthY, fillColor,
                        edge, shadingMethod, BackDistance()));
	    }
        }
    }
    private void AddTopSurface(ArrayList shapes)
    {
        int edgeOrNone = ((edgeWidth >= 1) ? edgeColor : -65529);
        int edge = edgeOrNone;
        double backAngle = ChartDirector.Internal.AngleMath.WrapAngleTwoPi(Math.PI + frontAngle);
        double first;
        double second;
        double swap;
        double splitChoice;
        double splitAngle;
        // The split path runs only when splitBody is set and IsCloserAngle accepts both backAngle
        // and frontAngle between startAngle and endAngle. Then first and second order those two
        // angles by which one IsCloserAngle accepts from startAngle. The cut is made at π/2 if
        // that angle lies between them, else at 3π/2, and the two halves are tagged 2 and 1.
        // Otherwise one piece tagged 0 is added.
        if (splitBody && ChartDirector.Internal.AngleMath.IsCloserAngle(startAngle, backAngle, endAngle) && ChartDirector.Internal.AngleMath.IsCloserAngle(
            startAngle, frontAngle, endAngle))
        {
            first = frontAngle;
            second = backAngle;
            if (!ChartDirector.Internal.AngleMath.IsCloserAngle(startAngle, first, second))
            {
                swap = first;
                first = second;
                second = swap;
            }
            splitChoice = (!ChartDirector.Internal.AngleMath.IsCloserAngle(first, 1.5707963267948966,
                second) ? 4.7123889803846897 : 1.5707963267948966);
            splitAngle = splitChoice;
            shapes.Add(new ChartDirector.Internal.ShadedShapeElement(centerX, centerY, radiusX, radiusY, innerRadiusX, innerRadiusY, startAngle, splitAngle, fillColor, edge,
                edgeWidth, shadingMethod, FrontDistance(startAngle, splitAngle), 2));
            shapes.Add(new ChartDirector.Internal.ShadedShapeElement(centerX, centerY, radiusX, radiusY, innerRadiusX, innerRadiusY, splitAngle, endAngle, fillColor, edge,
                edgeWidth, shadingMethod, FrontDistance(splitAngle, endAngle), 1));
        }
        else
            shapes.Add(new ChartDirector.Internal.ShadedShapeElement(centerX, centerY, radiusX, radiusY, innerRadiusX, innerRadiusY, startAngle, endAngle, fillColor, edge,
                edgeWidth, shadingMethod, FrontDistance(startAngle, endAngle), 0));
    }
    /// <summary>
    /// The radial face runs from the inner-radius point to the outer-radius point at the given
    /// angle and is extruded by the depth. When the angle is less than π clockwise past the facing
    /// angle, the face is front and uses its own distance. Otherwise it is added only for opaque
    /// fills, at the back distance.
    /// </summary>
    private void AddSideEdge(ArrayList shapes, double facing, double angle, bool transparent)
    {
        int edgeOrNone = ((edgeWidth >= 1) ? edgeColor : -65529);
        int edge = edgeOrNone;
        if (ChartDirector.Internal.AngleMath.WrapAngleTwoPi(angle - facing) < 3.1415926535897931) {
            double sinA = Math.Sin(angle);
            double cosA = Math.Cos(angle);
            shapes.Add(new ChartDirector.Internal.SurfaceElement(centerX + innerRadiusX * sinA, centerY - innerRadiusY * cosA, centerX + radiusX * sinA,
                centerY - radiusY * cosA, depthX, depthY, fillColor, edge, FrontDistance(angle)));
        }
        else if (!transparent) {
            double sinA = Math.Sin(angle);
            double cosA = Math.Cos(angle);
            shapes.Add(new ChartDirector.Internal.SurfaceElement(centerX + innerRadiusX * sinA, centerY - innerRadiusY * cosA, centerX + radiusX * sinA,
                centerY - radiusY * cosA, depthX, depthY, fillColor, edge, BackDistance()));
        }
    }
    /// <summary>
    /// Splits the arc into front and back pieces at facing±π/2. When the slice's mid angle is in
    /// the half-turn clockwise from facing−π/2, the main piece is front, and any ends that pass the
    /// boundaries become back pieces (added only if opaque). Otherwise the main piece is back
    /// (added only if opaque), and any ends that reach the front become front pieces.
    /// </summary>
    private void AddCylinderWall(DrawArea area, ArrayList shapes, double facing, int rx, int ry,
	bool transparent)
    {
        int edgeOrNone = ((edgeWidth >= 1) ? edgeColor : -65529);
        int edge = edgeOrNone;
        double from;
        double to;
        if (ChartDirector.Internal.AngleMath.WrapAngleTwoPi(ChartDirector.Internal.AngleMath.MidAngle(startAngle, endAngle) -
	    ChartDirector.Internal.AngleMath.WrapAngleTwoPi(facing - 1.5707963267948966)) < 3.1415926535897931)
        {
            from = startAngle;
            to = endAngle;
            if (ChartDirector.Internal.AngleMath.WrapAngleTwoPi(ChartDirector.Internal.AngleMath.WrapAngleTwoPi(
		facing + 1.5707963267948966) - startAngle) > 3.1415926535897931)
            {
                from = ChartDirector.Internal.AngleMath.WrapAngleTwoPi(facing - 1.5707963267948966);
                if (!transparent)
                    shapes.Add(new ChartDirector.Internal.CylinderElement(centerX, centerY, rx, ry, startAngle, from,
                        depthX, depthY, fillColor, edge, shadingMethod, BackDistance()));
            }
            if (ChartDirector.Internal.AngleMath.WrapAngleTwoPi(endAngle - ChartDirector.Internal.AngleMath.WrapAngleTwoPi(
		facing - 1.5707963267948966)) > 3.1415926535897931)
            {
                to = ChartDirector.Internal.AngleMath.WrapAngleTwoPi(facing + 1.5707963267948966);
                if (!transparent)
                    shapes.Add(new ChartDirector.Internal.CylinderElement(centerX, centerY, rx, ry, to, endAngle,
                        depthX, depthY, fillColor, edge, shadingMethod, BackDistance()));
            }
            shapes.Add(new ChartDirector.Internal.CylinderElement(centerX, centerY, rx, ry, from, to, depthX, depthY, fillColor,
                edge, shadingMethod, FrontDistance(from, to)));
        }
        else
        {
            double backFrom = startAngle;
            double backTo = endAngle;
            if (ChartDirector.Internal.AngleMath.WrapAngleTwoPi(ChartDirector.Internal.AngleMath.WrapAngleTwoPi(
		facing + 1.5707963267948966) - startAngle) < 3.1415926535897931)
            {
                backFrom = facing + 1.5707963267948966;
                shapes.Add(new ChartDirector.Internal.CylinderElement(centerX, centerY, rx, ry, startAngle, backFrom, depthX, depthY,
                    fillColor, edge, shadingMethod, FrontDistance(startAngle, backFrom)));
            }
            if (ChartDirector.Internal.AngleMath.WrapAngleTwoPi(endAngle - ChartDirector.Internal.AngleMath.WrapAngleTwoPi(
		facing - 1.5707963267948966)) < 3.1415926535897931)
            {
                backTo = facing - 1.5707963267948966;
                shapes.Add(new ChartDirector.Internal.CylinderElement(centerX, centerY, rx, ry, backTo, endAngle, depthX, depthY,
                    fillColor, edge, shadingMethod, FrontDistance(backTo, endAngle)));
            }
            if (!transparent)
                shapes.Add(new ChartDirector.Internal.CylinderElement(centerX, centerY, rx, ry, backFrom, backTo, depthX, depthY,
                    fillColor, edge, shadingMethod, BackDistance()));
        }
    }
    /// <summary>
    /// Positions the label box along the mid angle, outside the rim by the label distance. A
    /// negative labelPos centres the box on that point. A positive one records the rim point as the
    /// join line's end and picks the anchor from the angle.
    /// </summary>
    internal void LayoutLabel(DrawArea area)
    {
        if (1.7E+308 == emptyMarker)
            return;
        if ((labelBox.labelFormat.Length == 0) || (labelBox.fontColor == -0x1000000) || (labelBox.labelFormat.Equals(" ")))
            return;
        double sinA = Math.Sin(midAngle);
        double cosA = Math.Cos(midAngle);
        int baseX = centerX;
        int baseY = centerY;
        // Labels on the half that faces the viewer are based on the lower, depth-shifted center,
        // so their join lines leave from the slice's front face.
        if ((ChartDirector.Internal.AngleMath.WrapAngleTwoPi(midAngle - ChartDirector.Internal.AngleMath.WrapAngleTwoPi(frontAngle -
	    1.5707963267948966)) < 3.1415926535897931) && (labelPos >= 0)) {
            baseX += depthX;
            baseY -= depthY;
        }
        // With layout 0 the stored position is in tenths: labelPos 30 gives a gap of 3. Any other
        // layout uses labelPos as the gap directly.
        int gap = ((labelLayout != 0) ? labelPos : (labelPos / 10));
        int distance = gap;
        labelBox.posX = baseX + (int)ChartDirector.Internal.NumericUtil.RoundHalfUp((radiusX + distance) * sinA);
        // distance*radiusY/radiusX is integer division, so radiusX must not be zero. For example a
        // gap of 3 with ry 60 and rx 100 adds 1 to the vertical radius.
        labelBox.posY = baseY - (int)ChartDirector.Internal.NumericUtil.RoundHalfUp((radiusY + distance * radiusY / radiusX) * cosA);
        if (labelPos < 0)
            labelBox.alignment = 5;
        else {
            joinEndX = baseX + (int)ChartDirector.Internal.NumericUtil.RoundHalfUp(radiusX * sinA);
            joinEndY = baseY - (int)ChartDirector.Internal.NumericUtil.RoundHalfUp(radiusY * cosA);
            // Layout 0 anchors on the left side (4) for right-half labels and on the right side
            // (6) for left-half ones. Other layouts choose one of six anchors by the angle band,
            // with bands at π/4, 3π/4, π, 5π/4 and 7π/4.
            if (labelLayout == 0)
                labelBox.alignment = ((!(midAngle > 3.1415926535897931)) ? 4 : 6);
            else if (midAngle < 0.78539816339744828) {
                labelBox.alignment = 1;
            }
            else if (midAngle >= 0.78539816339744828 && midAngle <= 2.3561944901923448) {
                labelBox.alignment = 4;
            }
            else if (midAngle > 2.3561944901923448 && midAngle <= 3.1415926535897931) {
                labelBox.alignment = 7;
            }
            else if (midAngle > 3.1415926535897931 && midAngle <
                3.9269908169872414) {
                labelBox.alignment = 9;
            }
            else if (midAngle >= 3.9269908169872414 && midAngle <=
                5.497787143782138) {
                labelBox.alignment = 6;
            }
            else {
                labelBox.alignment = 3;
            }
        }
        labelBox.layout(area);
    }
    /// <summary>
    /// Draws the join line, and then the label box on top of it. The join line is skipped for
    /// inside labels and when the join colour is −0x1000000.
    /// </summary>
    internal void PaintLabel(DrawArea area)
    {
        if (1.7E+308 == emptyMarker)
            return;
        if ((labelBox.labelFormat.Length == 0) || (labelBox.fontColor == -0x1000000) || (labelBox.labelFormat.Equals(" ")))
            return;
        area.SetPaletteEntry(fillColor, -65529);
        if ((labelPos >= 0) && (joinLineColor != -0x1000000))
        {
            // Turns the box position and alignment into the point on the box edge where the join
            // line meets it.
            int labelX = labelBox.posX + DrawArea.ScaleByMode(labelBox.boxWidth, labelBox.alignment);
            int labelY = labelBox.posY + DrawArea.ScaleByOtherMode(labelBox.boxHeight, labelBox.alignment);
            if (labelLayout == 1)
                area.line(labelX, labelY, joinEndX, joinEndY, joinLineColor, joinLineWidth);
            else {
                double sinA = Math.Sin(midAngle);
                double cosA = Math.Cos(midAngle);
                int baseX = centerX;
                int baseY = centerY;
                if (ChartDirector.Internal.AngleMath.WrapAngleTwoPi(midAngle - ChartDirector.Internal.AngleMath.WrapAngleTwoPi(frontAngle -
		    1.5707963267948966)) < 3.1415926535897931) {
                    baseX += depthX;
                    baseY -= depthY;
                }
                // Layout 1 draws one straight line from the rim. Other layouts draw up to four
                // segments: rim to elbow (just outside the rim), a flat run, a 45° diagonal, and a
                // short flat lead into the label.
                int offset = labelPos / 10;
                int elbowX = baseX + (int)ChartDirector.Internal.NumericUtil.RoundHalfUp((radiusX + offset) * sinA);
                int elbowY = baseY - (int)ChartDirector.Internal.NumericUtil.RoundHalfUp((radiusY + offset * radiusY /
		    radiusX) * cosA);
                // The lead-in end sits offset pixels from the label toward the pie, but it is
                // clamped so that it never passes the elbow.
                int endX = labelX + ((midAngle > 3.1415926535897931) ? offset : -offset);
                int endY = labelY;
                if ((midAngle > 3.1415926535897931) && (endX > elbowX))
                    endX = Math.Max(labelX, elbowX);
                else if ((midAngle <= 3.1415926535897931) && (endX < elbowX))
                    endX = Math.Min(labelX, elbowX);
                // When the label is within a quarter of the box height above or below the elbow,
                // both are snapped to the elbow's y, so the line becomes straight and flat.
                int slope = Math.Abs(endY - elbowY);
                if (slope <= labelBox.boxHeight / 4)
                {
                    endY = elbowY;
                    labelY = elbowY;
                    slope = 0;
                }
                int bendX = elbowX;
                int bendY = elbowY;
                // The diagonal covers as many pixels across as it drops. For example, on the left
                // half with elbowX 200, endX 150 and slope 20, bendX becomes 170: the line runs
                // flat from 200 to 170, then diagonally to (150, endY).
                if ((midAngle > 3.1415926535897931) && ((elbowX - endX) > slope))
                    bendX = endX + slope;
                else if ((midAngle <= 3.1415926535897931) && ((endX - elbowX) > slope))
                    bendX = endX - slope;
                area.line(joinEndX, joinEndY, elbowX, elbowY, joinLineColor, joinLineWidth);
                // Segments of zero length are not drawn.
                if (bendX != elbowX)
                    area.line(elbowX, elbowY, bendX, bendY, joinLineColor, joinLineWidth);
                if (bendX != endX)
                    area.line(bendX, bendY, endX, endY, joinLineColor, joinLineWidth);
                if (endX != labelX)
                    area.line(endX, endY, labelX, labelY, joinLineColor, joinLineWidth);
            }
        }
        labelBox.paint(area);
    }
    /// <summary>
    /// Returns the unsigned angular gap to frontAngle, folded into 0..π. For example, frontAngle π
    /// and angle π/2 give π/2.
    /// </summary>
    private double FrontDistance(double angle)
    {
        double distance = ChartDirector.Internal.AngleMath.WrapAngleTwoPi(frontAngle - angle);
        if (distance > 3.1415926535897931)
            distance = 6.2831853071795862 - distance;
        return distance;
    }
    /// <summary>
    /// Gives a piece the distance of the point on it that is nearest the front. With splitBody set,
    /// a piece that strictly contains backAngle (more than 0.0001 from either end) gets the back
    /// distance. Otherwise, a piece containing frontAngle gets frontAngle's own distance, and any
    /// other piece gets the nearer of its two ends.
    /// </summary>
    private double FrontDistance(double from, double to)
    {
        double backAngle = ChartDirector.Internal.AngleMath.WrapAngleTwoPi(frontAngle + 3.1415926535897931);
        if (splitBody && ChartDirector.Internal.AngleMath.IsCloserAngle(from, backAngle, to) &&
	    Math.Abs(from - backAngle) > 0.0001 &&
	    Math.Abs(backAngle - to) > 0.0001)
            return FrontDistance(backAngle);
        if (ChartDirector.Internal.AngleMath.IsCloserAngle(from, frontAngle, to))
            return FrontDistance(frontAngle);
        return Math.Min(FrontDistance(from), FrontDistance(to));
    }
    /// <summary>
    /// The distance of the angle opposite frontAngle, which is the far end of FrontDistance's 0..π
    /// range.
    /// </summary>
    private double BackDistance() { return FrontDistance(frontAngle + 3.1415926535897931); }
}
}
