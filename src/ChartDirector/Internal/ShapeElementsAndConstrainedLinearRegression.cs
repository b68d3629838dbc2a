/*
 * Holds three chart drawing elements and a line-fitting helper. Each element's constructor stores
 * its geometry and colours, and Draw(area) later registers the fill colour with SetPaletteEntry,
 * derives the fill and line colours (halved, angular, radial or linear gradients), then makes one
 * or more calls to a DrawArea primitive. ShadedShapeElement picks one of several gradient recipes
 * from its shading code, and each recipe ends in the shared DrawSector helper.
 * ConstrainedLinearRegression keeps running sums of points shifted by an origin and fits a line
 * forced through that origin. SetOrigin must come before AddPoint, because each point is shifted
 * by the origin in force at the moment it is added.
 */
namespace ChartDirector.Internal
{
    class SurfaceElement : DrawObject
    {
        private double x1;

        private double y1;

        private double x2;

        private double y2;

        private int depthX;

        private int depthY;

        private int color;

        private int edgeColor;

        /// <summary>
        /// Stores the corners, the depth offsets and both colours unchanged, and passes type code 0
        /// and the z-order to DrawObject.
        /// </summary>
        internal SurfaceElement(double x1, double y1, double x2, double y2, int depthX, int depthY, int color, int edgeColor, double zOrder) : base(0, zOrder)
        {
            this.x1 = x1;
            this.y1 = y1;
            this.x2 = x2;
            this.y2 = y2;
            this.depthX = depthX;
            this.depthY = depthY;
            this.color = color;
            this.edgeColor = edgeColor;
        }

        internal override void Draw(DrawArea area)
        {
            // Registers the base colour before halfColor derives the fill from it.
            area.SetPaletteEntry(this.color, -65529);
            int fillColor = area.halfColor(this.color);
            int shade;
            // An edgeColor of -65529 makes the line the fill colour itself. Any other value
            // has halfColor applied to it, like the fill.
            if (this.edgeColor != -65529)
            {
                shade = area.halfColor(this.edgeColor);
            }
            else
            {
                shade = fillColor;
            }
            int lineColor = shade;
            area.surface(this.x1, this.y1, this.x2, this.y2, this.depthX, this.depthY, lineColor, fillColor);
        }
    }

    class CylinderElement : DrawObject
    {
        private int centerX;

        private int centerY;

        private int radiusX;

        private int radiusY;

        private double startAngle;

        private double endAngle;

        private int depth;

        private int height;

        private int color;

        private int edgeColor;

        private int shading;

        internal CylinderElement(int centerX, int centerY, int radiusX, int radiusY, double startAngle, double endAngle, int depth, int height, int color, int edgeColor, int shading, double zOrder) : base(1, zOrder)
        {
            this.centerX = centerX;
            this.centerY = centerY;
            this.radiusX = radiusX;
            this.radiusY = radiusY;
            this.startAngle = startAngle;
            this.endAngle = endAngle;
            this.depth = depth;
            this.height = height;
            this.color = color;
            this.edgeColor = edgeColor;
            this.shading = shading;
        }

        internal override void Draw(DrawArea area)
        {
            area.SetPaletteEntry(this.color, -65529);
            int fillColor;
            int lineColor;
            // Shading codes 1, 5, 6 and 8, or any non-zero depth, get flat halved colours. Only a
            // zero-depth cylinder with another shading code gets the side-dependent angular
            // gradient.
            if (this.shading == 1 || this.shading == 6 || this.shading == 5 || this.shading == 8 || this.depth != 0)
            {
                fillColor = area.halfColor(this.color);
                int halfEdge;
                if (this.edgeColor != -65529)
                {
                    halfEdge = area.halfColor(this.edgeColor);
                }
                else
                {
                    halfEdge = fillColor;
                }
                lineColor = halfEdge;
            }
            else
            {
                // Converts the start angle to degrees and folds it into [0, 360). For example,
                // -π/4 becomes -45 and then 315.
                double angle = NumericUtil.PositiveModuloDouble(NumericUtil.RadiansToDegrees(this.startAngle), 360d);
                bool facing;
                // fromRight is true when the start angle lies in [0, 90) or [270, 360). With the
                // 315 example, 315 >= 270 gives true.
                if (!(angle < 90d))
                {
                    facing = angle >= 270d;
                }
                else
                {
                    facing = true;
                }
                bool fromRight = facing;
                fillColor = this.ShadeColor(area, this.color, fromRight);
                int shadedEdge;
                if (this.edgeColor != -65529)
                {
                    shadedEdge = this.ShadeColor(area, this.edgeColor, fromRight);
                }
                else
                {
                    shadedEdge = fillColor;
                }
                lineColor = shadedEdge;
            }
            // Angles go to the primitive in degrees, and the height is negated before it is
            // passed.
            area.cylinder(this.centerX, this.centerY, this.radiusX, this.radiusY, NumericUtil.RadiansToDegrees(this.startAngle), NumericUtil.RadiansToDegrees(this.endAngle), this.depth, -this.height, lineColor, fillColor);
        }

        /// <summary>
        /// Anchors an angular gradient one pixel outside the right edge (direction 270) or the left
        /// edge (direction 90), at the centre's height. The scale (radiusX+2)/128 equals
        /// (2*radiusX+4)/256, so ShadingProfile's last position, 256, lands one pixel past the far
        /// edge. For radiusX 62 that is 128/128 = 1.
        /// </summary>
        private int ShadeColor(DrawArea area, int baseColor, bool fromRight)
        {
            if (fromRight)
            {
                return area.AngularGradientColor(ShadingProfile, null, baseColor, 270d, (this.radiusX + 2) / 128d, this.centerX + this.radiusX + 1, this.centerY);
            }
            return area.AngularGradientColor(ShadingProfile, null, baseColor, 90d, (this.radiusX + 2) / 128d, this.centerX - this.radiusX - 1, this.centerY);
        }

        /// <summary>
        /// Entries alternate between a position and a value. Positions run from 0 to 256 in steps
        /// of 4, and the values are symmetric around position 128.
        /// </summary>
        private static readonly int[] ShadingProfile = new int[]
        {
            0,
            205,
            4,
            306,
            8,
            347,
            12,
            378,
            16,
            403,
            20,
            425,
            24,
            444,
            28,
            461,
            32,
            476,
            36,
            490,
            40,
            503,
            44,
            516,
            48,
            528,
            52,
            541,
            56,
            553,
            60,
            566,
            64,
            580,
            68,
            595,
            72,
            611,
            76,
            627,
            80,
            645,
            84,
            664,
            88,
            684,
            92,
            704,
            96,
            724,
            100,
            743,
            104,
            761,
            108,
            777,
            112,
            792,
            116,
            803,
            120,
            812,
            124,
            817,
            128,
            819,
            132,
            817,
            136,
            812,
            140,
            803,
            144,
            792,
            148,
            777,
            152,
            761,
            156,
            743,
            160,
            724,
            164,
            704,
            168,
            684,
            172,
            664,
            176,
            645,
            180,
            627,
            184,
            611,
            188,
            595,
            192,
            580,
            196,
            566,
            200,
            553,
            204,
            541,
            208,
            528,
            212,
            516,
            216,
            503,
            220,
            490,
            224,
            476,
            228,
            461,
            232,
            444,
            236,
            425,
            240,
            403,
            244,
            378,
            248,
            347,
            252,
            306,
            256,
            205
        };
    }

    class ShadedShapeElement : DrawObject
    {
        /// <summary>
        /// Named shading modes. Draw switches on the raw shading value, so values 0 and 1 both fall
        /// to its default branch.
        /// </summary>
        internal const int ModeFlat = 0;

        internal const int ModeRound = 1;

        internal const int ModeCone = 2;

        private int centerX;

        private int centerY;

        private int radiusX;

        private int radiusY;

        private int innerRadiusX;

        private int innerRadiusY;

        private double startAngle;

        private double endAngle;

        private int fillColor;

        private int edgeColor;

        private int edgeWidth;

        private int shading;

        /// <summary>
        /// Compared against 1 and 2 in DrawSector. A match replaces that side's edge colour for
        /// partial arcs.
        /// </summary>
        private int openSide;

        internal ShadedShapeElement(int centerX, int centerY, int radiusX, int radiusY, int innerRadiusX, int innerRadiusY, double startAngle, double endAngle, int fillColor, int edgeColor, int edgeWidth, int shading, double zOrder, int openSide) : base(2, zOrder)
        {
            this.centerX = centerX;
            this.centerY = centerY;
            this.radiusX = radiusX;
            this.radiusY = radiusY;
            this.innerRadiusX = innerRadiusX;
            this.innerRadiusY = innerRadiusY;
            this.startAngle = startAngle;
            this.endAngle = endAngle;
            this.fillColor = fillColor;
            this.edgeColor = edgeColor;
            this.edgeWidth = edgeWidth;
            this.shading = shading;
            this.openSide = openSide;
        }

        internal override void Draw(DrawArea area)
        {
            area.SetPaletteEntry(this.fillColor, -65529);
            int mode = this.shading;
            // Subtracts 2 before the switch, so shading 2 goes to the arc gradient, 3 to vertical,
            // 4 to rimmed, 5 and 6 to radial, 7 to ring and 8 to donut. Any other value, including
            // 0, 1, negatives and anything above 8, draws plainly.
            switch (mode - 2)
            {
                case 0:
                    this.DrawArcGradient(area);
                    return;
                case 1:
                    this.DrawVerticalGradient(area);
                    return;
                case 2:
                    this.DrawRimmed(area);
                    return;
                case 3:
                case 4:
                    this.DrawRadialGradient(area);
                    return;
                case 5:
                    this.DrawRingGradient(area);
                    return;
                case 6:
                    this.DrawDonutGradient(area);
                    return;
                default:
                    this.DrawPlain(area);
                    return;
            }
        }

        /// <summary>
        /// Any of the four edge colours equal to -65529 is replaced by the fill colour, so those
        /// edges blend into the fill.
        /// </summary>
        private void DrawSector(DrawArea area, int outerX, int outerY, int innerX, int innerY, int side1Color, int side2Color, int outerEdgeColor, int innerEdgeColor, int lineWidth, int color)
        {
            if (side1Color == -65529)
            {
                side1Color = color;
            }
            if (side2Color == -65529)
            {
                side2Color = color;
            }
            if (outerEdgeColor == -65529)
            {
                outerEdgeColor = color;
            }
            if (innerEdgeColor == -65529)
            {
                innerEdgeColor = color;
            }
            // A full circle has no straight sides, so only the outer and inner edge colours reach
            // DrawEllipseEdged.
            if (this.IsFullCircle())
            {
                area.DrawEllipseEdged(this.centerX, this.centerY, outerX, outerY, innerX, innerY, outerEdgeColor, innerEdgeColor, lineWidth, color, false);
                return;
            }
            // For a partial arc, an openSide of 1 or 2 swaps that side's colour for -16777216, and
            // the other side keeps its colour.
            int first;
            if (this.openSide != 1)
            {
                first = side1Color;
            }
            else
            {
                first = -16777216;
            }
            side1Color = first;
            int second;
            if (this.openSide != 2)
            {
                second = side2Color;
            }
            else
            {
                second = -16777216;
            }
            side2Color = second;
            // The start and end angles are stored in radians but passed in degrees.
            area.DrawArcSectorLayers(this.centerX, this.centerY, outerX, outerY, innerX, innerY, NumericUtil.RadiansToDegrees(this.startAngle), NumericUtil.RadiansToDegrees(this.endAngle), side1Color, side2Color, outerEdgeColor, innerEdgeColor, lineWidth, color);
        }

        /// <summary>
        /// Uses one line colour for both sides and both curved edges.
        /// </summary>
        private void DrawSector(DrawArea area, int outerX, int outerY, int innerX, int innerY, int lineColor, int lineWidth, int color)
        {
            this.DrawSector(area, outerX, outerY, innerX, innerY, lineColor, lineColor, lineColor, lineColor, lineWidth, color);
        }

        /// <summary>
        /// Exact comparison, so only the arc from exactly 0 to exactly 2π counts. An arc from 0.1
        /// to 0.1+2π is drawn as a sector.
        /// </summary>
        private bool IsFullCircle()
        {
            if (this.startAngle == 0.0)
            {
                return this.endAngle == 6.283185307179586;
            }
            return false;
        }

        private void DrawPlain(DrawArea area)
        {
            this.DrawSector(area, this.radiusX, this.radiusY, this.innerRadiusX, this.innerRadiusY, this.edgeColor, this.edgeWidth, this.fillColor);
        }

        private void DrawVerticalGradient(DrawArea area)
        {
            int[] stops = new int[]
            {
                0,
                512,
                64,
                768,
                192,
                1440,
                256,
                2560
            };
            // Starts the gradient one pixel above the ellipse top, at angle 0, stepping
            // (2*radiusY+2)/256 per position. Position 256 therefore falls one pixel below the
            // ellipse bottom, whatever part of the arc is drawn.
            int gradient = area.AngularGradientColor(stops, null, this.fillColor, 0.0, (this.radiusY + this.radiusY + 2) / 256.0, 0, this.centerY - this.radiusY - 1);
            this.DrawSector(area, this.radiusX, this.radiusY, this.innerRadiusX, this.innerRadiusY, this.edgeColor, this.edgeWidth, gradient);
        }

        private void DrawArcGradient(DrawArea area)
        {
            int[] stops = new int[]
            {
                0,
                512,
                64,
                768,
                192,
                1440,
                256,
                2560
            };
            // Computes each endpoint's vertical offset as radiusY*cos(angle), which puts angle 0
            // at the top. The higher endpoint sets top, clamped so it never falls below the
            // centre.
            int top = this.centerY - (int)System.Math.Max((double)this.radiusY * System.Math.Cos(this.startAngle), (double)this.radiusY * System.Math.Cos(this.endAngle));
            if (top > this.centerY)
            {
                top = this.centerY;
            }
            // Mirrors the top calculation for the lower endpoint, clamped so bottom never rises
            // above the centre.
            int bottom = this.centerY + (int)System.Math.Max(-(double)this.radiusY * System.Math.Cos(this.startAngle), -(double)this.radiusY * System.Math.Cos(this.endAngle));
            if (bottom < this.centerY)
            {
                bottom = this.centerY;
            }
            // A start angle above the end angle means the arc wraps through 0, the top point, so
            // the span must reach the ellipse top.
            if (this.startAngle > this.endAngle || this.IsFullCircle())
            {
                top = this.centerY - this.radiusY;
            }
            // Shifting both angles by π and comparing them modulo 2π detects an arc through π, the
            // bottom point. For example, start π/2 and end 3π/2 shift to 3π/2 and π/2, so bottom
            // becomes centerY+radiusY while top stays at centerY.
            if ((this.startAngle + 3.141592653589793) % 6.283185307179586 > (this.endAngle + 3.141592653589793) % 6.283185307179586 || this.IsFullCircle())
            {
                bottom = this.centerY + this.radiusY;
            }
            // Begins one pixel above top and spans bottom-top+3 pixels over 256 positions, so the
            // gradient covers only the visible part of the arc.
            int gradient = area.AngularGradientColor(stops, null, this.fillColor, 0.0, (bottom - top + 3) / 256.0, 0, top - 1);
            this.DrawSector(area, this.radiusX, this.radiusY, this.innerRadiusX, this.innerRadiusY, this.edgeColor, this.edgeWidth, gradient);
        }

        private void DrawRimmed(DrawArea area)
        {
            int[] stops = new int[]
            {
                0,
                820,
                128,
                1024,
                256,
                4096
            };
            // The rim starts at 90% of each radius, using integer division. For radiusX 50, rimX
            // is 45.
            int rimX = this.radiusX * 9 / 10;
            int rimY = this.radiusY * 9 / 10;
            // A hole that reaches the rim leaves no inner face to shade, so the shape is drawn
            // plain.
            if (this.innerRadiusX >= rimX)
            {
                this.DrawPlain(area);
                return;
            }
            // Starts the gradient at the rim's top, with 256 positions covering 2*rimY pixels.
            int gradient = area.AngularGradientColor(stops, null, this.fillColor, 0.0, (double)rimY / 128.0, 0, this.centerY - rimY);
            // With no distinct edge, or an edge at most 1 pixel wide, two passes are enough. The
            // gradient face gets its outer edge in the gradient colour, then the rim ring is
            // filled with the base colour.
            if (this.edgeColor == -65529 || this.edgeWidth <= 1)
            {
                this.DrawSector(area, rimX, rimY, this.innerRadiusX, this.innerRadiusY, this.edgeColor, this.edgeColor, gradient, this.edgeColor, 1, gradient);
                this.DrawSector(area, this.radiusX, this.radiusY, rimX, rimY, this.edgeColor, this.edgeColor, this.edgeColor, this.fillColor, 1, this.fillColor);
                return;
            }
            // For wider edges, the face and the ring are filled with -16777216 used for their
            // edges. The third call then outlines the whole shape with the real edge colour and
            // width, using -16777216 as the fill.
            this.DrawSector(area, rimX, rimY, System.Math.Min(rimX, this.innerRadiusX + 1), System.Math.Min(this.innerRadiusY, this.innerRadiusY + 1), -16777216, 1, gradient);
            this.DrawSector(area, System.Math.Max(this.radiusX - 1, rimX), System.Math.Max(this.radiusY - 1, rimY), rimX, rimY, -16777216, -16777216, -16777216, this.fillColor, 1, this.fillColor);
            this.DrawSector(area, this.radiusX, this.radiusY, this.innerRadiusX, this.innerRadiusY, this.edgeColor, this.edgeWidth, -16777216);
        }

        private void DrawRadialGradient(DrawArea area)
        {
            int[] stops = new int[]
            {
                0,
                1024,
                216,
                1024,
                236,
                1536,
                256,
                512
            };
            // The radial gradient is centred on the shape and scaled to its outer radii.
            int gradient = area.RadialGradientFill(stops, null, this.fillColor, this.centerX, this.centerY, this.radiusX, this.radiusY);
            this.DrawSector(area, this.radiusX, this.radiusY, this.innerRadiusX, this.innerRadiusY, this.edgeColor, this.edgeWidth, gradient);
            // Shading 6 adds a gloss highlight over the gradient. Shading 5 stops here.
            if (this.shading == 6)
            {
                // Computes the gap between the outer radius and the radius at stop position 236,
                // rounding to nearest. For radiusY 100, (23600+128)/256 = 92, so glossY is 8.
                int glossY = this.radiusY - (236 * this.radiusY + 128) / 256;
                int glossX = this.radiusX - (236 * this.radiusX + 128) / 256;
                // The highlight is only drawn if its radius, radiusY-glossY, still exceeds the
                // hole in both axes. Otherwise it would have no area.
                if (this.radiusX - glossX > this.innerRadiusX && this.radiusY - glossY > this.innerRadiusY)
                {
                    // The highlight's linear gradient runs from the top of the gloss ellipse down
                    // to the centre.
                    int gloss = area.linearGradientColor(0, this.centerY - this.radiusY + glossY, 0, this.centerY, -2130706433, -16777216);
                    this.DrawSector(area, this.radiusX - glossX, this.radiusY - glossY, this.innerRadiusX, this.innerRadiusY, -16777216, 1, gloss);
                }
            }
        }

        private void DrawRingGradient(DrawArea area)
        {
            int[] template = new int[]
            {
                0,
                1536,
                0,
                1536,
                256,
                720
            };
            // Moves the second stop to the hole's edge as a fraction of 256. For inner 30 and
            // outer 60, it becomes 128, so the first colour band fills the hole.
            template[2] = this.innerRadiusX * 256 / this.radiusX;
            int[] stops = template;
            int gradient = area.RadialGradientFill(stops, null, this.fillColor, this.centerX, this.centerY, this.radiusX, this.radiusY);
            this.DrawSector(area, this.radiusX, this.radiusY, this.innerRadiusX, this.innerRadiusY, this.edgeColor, this.edgeWidth, gradient);
        }

        private void DrawDonutGradient(DrawArea area)
        {
            // Places the hole's edge on the 0 to 256 scale. For inner 30 and outer 60, innerStop
            // is 128.
            int innerStop = this.innerRadiusX * 256 / this.radiusX;
            int[] template = new int[]
            {
                0,
                512,
                0,
                512,
                0,
                1280,
                256,
                512
            };
            template[2] = innerStop;
            // Puts the middle stop halfway between the hole and the rim. With innerStop 128, that
            // is (128+256)/2 = 192.
            template[4] = (innerStop + 256) / 2;
            int[] stops = template;
            int gradient = area.RadialGradientFill(stops, null, this.fillColor, this.centerX, this.centerY, this.radiusX, this.radiusY);
            this.DrawSector(area, this.radiusX, this.radiusY, this.innerRadiusX, this.innerRadiusY, this.edgeColor, this.edgeWidth, gradient);
        }
    }

    /// <summary>
    /// Fits y = originY + slope*(x - originX), a line forced through the origin point. It stores
    /// only running sums of the shifted points, never the points themselves.
    /// </summary>
    class ConstrainedLinearRegression : IRegression
    {
        private double sumX;

        private double sumY;

        private double sumXX;

        private double sumYY;

        private double sumXY;

        private int count;

        private double originX;

        private double originY;

        /// <summary>
        /// Only affects points added afterwards. Sums already gathered keep the shift that was in
        /// force when each point was added.
        /// </summary>
        public virtual void SetOrigin(double x, double y)
        {
            this.originX = x;
            this.originY = y;
        }

        /// <summary>
        /// The explicit interface members below only forward to the public virtual methods, so
        /// overriding the public ones also changes interface calls.
        /// </summary>
        void IRegression.SetOrigin(double x, double y)
        {
            this.SetOrigin(x, y);
        }

        /// <summary>
        /// Shifts each point by the origin before adding it to the sums. For origin (1, 2), the
        /// points (2, 4) and (3, 6) are stored as (1, 2) and (2, 4), giving sumXX 5, sumXY 10 and
        /// sumYY 20.
        /// </summary>
        public virtual void AddPoint(double x, double y)
        {
            x -= this.originX;
            y -= this.originY;
            this.sumX += x;
            this.sumY += y;
            this.sumXX += x * x;
            this.sumYY += y * y;
            this.sumXY += x * y;
            this.count++;
        }

        void IRegression.AddPoint(double x, double y)
        {
            this.AddPoint(x, y);
        }

        /// <summary>
        /// The slope is sumXY/sumXX from the shifted sums. In the example the slope is 10/5 = 2, so
        /// Predict(4) shifts x to 3 and returns 3*2+2 = 8.
        /// </summary>
        public virtual double Predict(double x)
        {
            x -= this.originX;
            // With no points, or every point at x = originX, there is no slope. Only x at the
            // origin then gets originY, and any other x returns 1.7e+308.
            if (this.sumXX == 0.0)
            {
                if (x != 0.0)
                {
                    return 1.7e+308;
                }
                return this.originY;
            }
            else
            {
                return x * this.sumXY / this.sumXX + this.originY;
            }
        }

        double IRegression.Predict(double x)
        {
            return this.Predict(x);
        }

        /// <summary>
        /// Count minus one, matching the single slope that is fitted. Zero or one point gives a
        /// value of zero or below.
        /// </summary>
        public virtual int DegreesOfFreedom()
        {
            return this.count - 1;
        }

        int IRegression.DegreesOfFreedom()
        {
            return this.DegreesOfFreedom();
        }

        /// <summary>
        /// Index 0 is the intercept, originY - slope*originX, which is 2 - 2*1 = 0 in the example.
        /// Index 1 is the slope. Any other index returns 1.7e+308.
        /// </summary>
        public double GetCoefficient(int index)
        {
            if (index == 0)
            {
                if (this.sumXX != 0.0)
                {
                    return this.originY - this.sumXY / this.sumXX * this.originX;
                }
                return this.originX;
            }
            else
            {
                if (index == 1)
                {
                    if (this.sumXX != 0.0)
                    {
                        return this.sumXY / this.sumXX;
                    }
                    return 1.7e+308;
                }
                return 1.7e+308;
            }
        }

        /// <summary>
        /// Equals (sumYY - sumXY²/sumXX)/(count-1), the squared residuals about the fitted line
        /// divided by the degrees of freedom. The example gives (5*20-100)/(5*1) = 0. Returns
        /// 1.7e+308 when sumXX or the degrees of freedom are zero.
        /// </summary>
        private double ResidualVariance()
        {
            double denominator = this.sumXX * (double)this.DegreesOfFreedom();
            if (denominator == 0.0)
            {
                return 1.7e+308;
            }
            return (this.sumXX * this.sumYY - this.sumXY * this.sumXY) / denominator;
        }

        /// <summary>
        /// Uses the sums of y about the shifted origin. The example gives
        /// (2*100-5*36)/(5*(2*20-36)) = 20/20, whose square root is 1. A zero denominator also
        /// yields 1.
        /// </summary>
        public virtual double Correlation()
        {
            double denominator = this.sumXX * ((double)this.count * this.sumYY - this.sumY * this.sumY);
            if (denominator == 0.0)
            {
                return 1.0;
            }
            return NumericUtil.SafeSqrt(((double)this.count * this.sumXY * this.sumXY - this.sumXX * this.sumY * this.sumY) / denominator);
        }

        double IRegression.Correlation()
        {
            return this.Correlation();
        }

        /// <summary>
        /// The square root of the residual variance. The 1.7e+308 result from ResidualVariance is
        /// passed through unchanged.
        /// </summary>
        public double StandardError()
        {
            double variance = this.ResidualVariance();
            if (variance != 1.7e+308)
            {
                return NumericUtil.SafeSqrt(variance);
            }
            return 1.7e+308;
        }

        /// <summary>
        /// Residual variance over sumXX gives the slope's variance, and its root is scaled by the
        /// distance from originX. The interval is therefore zero at the origin, because the line is
        /// fixed there.
        /// </summary>
        public double ConfidenceInterval(double x)
        {
            x -= this.originX;
            double variance = this.ResidualVariance();
            if (variance != 1.7e+308)
            {
                return NumericUtil.SafeSqrt(variance / this.sumXX) * System.Math.Abs(x);
            }
            return 1.7e+308;
        }

        /// <summary>
        /// Adds the residual variance to the line's own variance at x, so the result never falls
        /// below the standard error.
        /// </summary>
        public virtual double PredictionError(double x)
        {
            x -= this.originX;
            double variance = this.ResidualVariance();
            if (variance != 1.7e+308)
            {
                return NumericUtil.SafeSqrt(variance * (1.0 + x * x / this.sumXX));
            }
            return 1.7e+308;
        }

        /// <summary>
        /// Answers the interface's PredictionInterval with PredictionError.
        /// </summary>
        double IRegression.PredictionInterval(double x)
        {
            return this.PredictionError(x);
        }
    }
}
