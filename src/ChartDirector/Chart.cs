using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Drawing;
using ChartDirector.Internal;

namespace ChartDirector
{
    [ComVisible(true)]
    public class Chart
    {
        /**************************************************************************/
        //
        //                       ChartDirector Constants
        //

        // tick control
        public const double LogTick = 1.6e+308;
        public const double LinearTick = 1.5e+308;
        public const double MinorTickOnly = -1.7e+308;
        public const double MicroTickOnly = -1.6e+308;
        public const double TickInc = 1e+200;

        // grid control
        public const int AutoGrid = -2;

        public const double TouchBar = -1.7e-100;

        public const double DataBound = -1.7e-100;

        // no value;
        public const double NoValue = 1.7e+308;

        //
        // Time filter types
        //
        internal const int SlotIndex0 = 0;
        internal const int SlotIndex1 = 1;
        internal const int SlotIndex2 = 2;
        internal const int SlotIndex3 = 3;
        internal const int SlotIndex4 = 4;
        internal const int SlotIndex5 = 5;
        internal const int SlotIndex6 = 6;
        internal const int SlotIndex7 = 7;

        //
        // Alignment constants
        //
        public const int BottomLeft = 1;
        public const int BottomCenter = 2;
        public const int BottomRight = 3;
        public const int Left = 4;
        public const int Center = 5;
        public const int Right = 6;
        public const int TopLeft = 7;
        public const int TopCenter = 8;
        public const int TopRight = 9;

        /// <summary>
        /// Top and Bottom are aliases of the centre alignments, so a switch cannot list both Top
        /// and TopCenter as separate cases.
        /// </summary>
        public const int Top = Chart.TopCenter;
        public const int Bottom = Chart.BottomCenter;
        public const int TopLeft2 = 10;
        public const int TopRight2 = 11;
        public const int BottomLeft2 = 12;
        public const int BottomRight2 = 13;

        //
        // Anti-alias constants
        //
        public const int NoAntiAlias = 0;
        public const int AntiAlias = 1;
        public const int AutoAntiAlias = 2;
        public const int ClearType = 3;

        internal const int ClearTypeMonoMode = 4;

        internal const int ClearTypeColorMode = 5;

        private const int DefaultClearTypeGamma = 140;				// default gamma of ClearType

        public const int CompatAntiAlias = 6;

        // Utility to convert from ClearType gamma to the integer value required for AntiAlias
        private static int GammaBits(double gamma)
        {
            // Gamma is stored in hundredths, clamped to 0..1023, and placed above the low 6 mode
            // bits. For example, gamma 1.4 gives 140, which is 140 << 6 = 8960.
            return (int)NumericUtil.ClampDouble(0, NumericUtil.RoundHalfUp(gamma * 100), 1023) << 6;
        }

        public static int ClearTypeMono(double gamma)
        {
            // The gamma bits are ORed with the mode in the low 6 bits. DecodeAntiAlias and
            // DecodeBrightnessLevel split the value again at bit 6.
            return GammaBits(gamma) | ClearTypeMonoMode;
        }

        public static int ClearTypeMono()
        {
            // Gamma 0 stores a zero gamma field, so DecodeBrightnessLevel substitutes
            // DefaultClearTypeGamma.
            return Chart.ClearTypeMono(0);
        }

        public static int ClearTypeColor(double gamma)
        {
            return GammaBits(gamma) | ClearTypeColorMode;
        }

        public static int ClearTypeColor()
        {
            return Chart.ClearTypeColor(0);
        }

        internal static int DecodeAntiAlias(int n)
        {
            // Only the low 6 bits carry the mode. The gamma packed above them is ignored here.
            int mode = n & 0x3f;
            // Plain ClearType is mapped to the mono ClearType mode. Every other mode passes
            // through unchanged.
            if (mode != ClearType)
            {
                return mode;
            }
            return ClearTypeMonoMode;
        }

        internal static int DecodeBrightnessLevel(int n)
        {
            // This reads bits 6..15, the hundredths of gamma written by GammaBits. A zero field
            // means no gamma was given.
            int gamma = n >> 6 & 0x3ff;
            return (gamma != 0) ? gamma : DefaultClearTypeGamma;
        }

        //
        // Palette mode constants
        //
        public const int TryPalette = 0;
        public const int ForcePalette = 1;
        public const int NoPalette = 2;

        //
        // Color reduction constants
        //
        public const int Quantize = 0;
        public const int OrderedDither = 1;
        public const int ErrorDiffusion = 2;

        //
        // Resampling filter constants
        //
        public const int BoxFilter = 0;
        public const int LinearFilter = 1;
        public const int QuadraticFilter = 2;
        public const int BSplineFilter = 3;
        public const int HermiteFilter = 4;
        public const int CatromFilter = 5;
        public const int MitchellFilter = 6;
        public const int SincFilter = 7;
        public const int LanczosFilter = 8;
        public const int GaussianFilter = 9;
        public const int HanningFilter = 10;
        public const int HammingFilter = 11;
        public const int BlackmanFilter = 12;
        public const int BesselFilter = 13;

        //
        // Palettes
        //
        public static readonly int[] defaultPalette = new int[] {
            0xffffff, 0x000000, 0x000000, 0x808080, 0x808080, 0x808080, 0x808080, 0x808080,
            0xff3333, 0x33ff33, 0x6666ff, 0xffff00, 0xff66ff, 0x99ffff, 0xffcc33, 0xcccccc,
            0xcc9999, 0x339966, 0x999900, 0xcc3300, 0x669999, 0x993333, 0x006600, 0x990099,
            0xff9966, 0x99ff99, 0x9999ff, 0xcc6600, 0x33cc33, 0xcc99ff, 0xff6666, 0x99cc66,
            0x009999, 0xcc3333, 0x9933ff, 0xff0000, 0x0000ff, 0x00ff00, 0xffcc99, 0x999999,
        };

        public static readonly int[] whiteOnBlackPalette = new int[] {
            0x000000, 0xffffff, 0xffffff, 0x808080, 0x808080, 0x808080, 0x808080, 0x808080,
            0xff0000, 0x00ff00, 0x0000ff, 0xffff00, 0xff00ff, 0x66ffff, 0xffcc33, 0xcccccc,
            0x9966ff, 0x339966, 0x999900, 0xcc3300, 0x99cccc, 0x006600, 0x660066, 0xcc9999,
            0xff9966, 0x99ff99, 0x9999ff, 0xcc6600, 0x33cc33, 0xcc99ff, 0xff6666, 0x99cc66,
            0x009999, 0xcc3333, 0x9933ff, 0xff0000, 0x0000ff, 0x00ff00, 0xffcc99, 0x999999,
        };

        public static readonly int[] transparentPalette = new int[] {
            // This palette is the same as the whiteOnBlackPalette colors but with transparency
            0xffffff, 0x000000, 0x000000, 0x808080, 0x808080, 0x808080, 0x808080, 0x808080,
            unchecked((int)0x80ff0000), unchecked((int)0x8000ff00), unchecked((int)0x800000ff), unchecked((int)0x80ffff00),
            unchecked((int)0x80ff00ff), unchecked((int)0x8066ffff), unchecked((int)0x80ffcc33), unchecked((int)0x80cccccc),
            unchecked((int)0x809966ff), unchecked((int)0x80339966), unchecked((int)0x80999900), unchecked((int)0x80cc3300),
            unchecked((int)0x8099cccc), unchecked((int)0x80006600), unchecked((int)0x80660066), unchecked((int)0x80cc9999),
            unchecked((int)0x80ff9966), unchecked((int)0x8099ff99), unchecked((int)0x809999ff), unchecked((int)0x80cc6600),
            unchecked((int)0x8033cc33), unchecked((int)0x80cc99ff), unchecked((int)0x80ff6666), unchecked((int)0x8099cc66),
            unchecked((int)0x80009999), unchecked((int)0x80cc3333), unchecked((int)0x809933ff), unchecked((int)0x80ff0000),
            unchecked((int)0x800000ff), unchecked((int)0x8000ff00), unchecked((int)0x80ffcc99), unchecked((int)0x80999999),
        };

        /// <summary>
        /// Gradient arrays are (position, colour) pairs on a 0..256 scale. The last colour repeats
        /// the first, so the band is symmetric at both ends.
        /// </summary>
        public static readonly int[] goldGradient = new int[] {
            0, 0xFFE743, 96, 0xFFFFE0, 176, 0xFFF0B0, 256, 0xFFE743
        };

        public static readonly int[] silverGradient = new int[] {
            0, 0xC8C8C8, 96, 0xF8F8F8, 176, 0xE0E0E0, 256, 0xC8C8C8
        };

        public static readonly int[] redMetalGradient = new int[] {
            0, 0xE09898, 96, 0xFFF0F0, 176, 0xF0D8D8, 256, 0xE09898
        };

        public static readonly int[] blueMetalGradient = new int[] {
            0, 0x9898E0, 96, 0xF0F0FF, 176, 0xD8D8F0, 256, 0x9898E0
        };

        public static readonly int[] greenMetalGradient = new int[] {
            0, 0x98E098, 96, 0xF0FFF0, 176, 0xD8F0D8, 256, 0x98E098
        };

        // Lighting table used for metallic colors
        private static readonly int[] MetalShadingTable = new int[] {
            0, 1024, 48, 2048, 128, 4096, 208, 2048, 256, 1024
        };

        // Shape outlines in 1000 x 1000 scale
        private static readonly int[] LinePoints = new int[] { 0, 0, 0, 1000 };
        private static readonly int[] HorizontalLinePoints = new int[] { -500, 500, 500, 500 };
        private static readonly int[] TrianglePoints = new int[] { -500, 0, 500, 0, 0, 1000 };
        private static readonly int[] RightTrianglePoints = new int[] { -500, 0, 500, 500, -500, 1000 };
        private static readonly int[] LeftTrianglePoints = new int[] { -500, 500, 500, 0, 500, 1000 };
        private static readonly int[] InvertedTrianglePoints = new int[] { 0, 0, 500, 1000, -500, 1000 };
        private static readonly int[] SquarePoints = new int[] { -500, 0, 500, 0, 500, 1000, -500, 1000 };
        private static readonly int[] DiamondPoints = new int[] { 0, 0, 500, 500, 0, 1000, -500, 500 };
        private static readonly int[] Star3Points = new int[] {
            0, 1000, 125, 440, 500, 0, 0, 200, -500, 0, -125, 440
        };
        private static readonly int[] Star4Points = new int[] {
            0, 1000, 125, 625, 500, 500, 125, 375, 0, 0, -125, 375, -500, 500, -125, 625
        };
        private static readonly int[] Star5Points = new int[] {
            0, 1000, 118, 637, 500, 637, 191, 412, 309, 50, 0, 274, -309, 50, -191, 412, -500, 637, -118, 637
        };
        private static readonly int[] Star6Points = new int[] {
            0, 1000, 133, 750, 500, 750, 367, 500, 500, 250, 133, 250, 0, 0, -133, 250, -500, 250, -367, 500,
            -500, 750, -133, 750
        };
        private static readonly int[] Star8Points = new int[] {
            0, 1000, 104, 750, 354, 854, 250, 604, 500, 500, 250, 396, 354, 146, 104, 250, 0, 0, -104, 250,
            -354, 146, -250, 396, -500, 500, -250, 604, -354, 854, -104, 750
        };

        //
        // Color constants
        //
        public const int Transparent = unchecked((int)0xff000000);
        public const int Palette = unchecked((int)0xffff0000);
        /// <summary>
        /// This has the same value as Palette, so the two cannot be told apart in a switch.
        /// </summary>
        public const int BackgroundColor = unchecked((int)0xffff0000);
        public const int LineColor = unchecked((int)0xffff0001);
        public const int TextColor = unchecked((int)0xffff0002);
        public const int DataColor = unchecked((int)0xffff0008);
        public const int SameAsMainColor = unchecked((int)0xffff0007);

        //
        // Output format constants
        //
        public const int PNG = 0;
        public const int GIF = 1;
        public const int JPG = 2;
        public const int WMP = 3;
        public const int BMP = 4;
        public const int SVG = 5;
        public const int SVGZ = 6;

        //
        // Layer combination constants
        //
        public const int Overlay = 0;
        public const int Stack = 1;
        public const int Depth = 2;
        public const int Side = 3;

        public const int Percentage = 4;

        //
        // Dash line constants
        //
        public const int DashLine = 0x0505;
        public const int DotLine = 0x0202;
        public const int DotDashLine = 0x05050205;
        public const int AltDashLine = 0x0A050505;

        private const int SilverBaseColor = 0xdddddd;
        private const int GoldBaseColor = 0xffee44;

        //
        // Glare constants
        //
        public const int NormalGlare = 3;
        public const int ReducedGlare = 2;
        public const int NoGlare = 1;

        //
        // Constants used for lighting effects
        //
        private const int ParamMask = unchecked((int)0xf0000000);	// parameter bit mask

        private const int BarLightingFlag = 0x10000000;	// parameter for barLighting
        private const int ShadingFlagMask = unchecked((int)0xe0000000);	// parameter for cylinderEffect
        private const int HorizontalLightFlag = 0x20000000;
        private const int VerticalLightFlag = 0x40000000;

        //
        // Shading constants
        //
        public const int DefaultShading = 0;
        public const int FlatShading = 1;
        public const int LocalGradientShading = 2;
        public const int GlobalGradientShading = 3;
        public const int ConcaveShading = 4;
        public const int RoundedEdgeNoGlareShading = 5;
        public const int RoundedEdgeShading = 6;
        public const int RadialShading = 7;
        public const int RingShading = 8;

        public const int SmoothShading = 0;
        public const int TriangularShading = 1;
        public const int RectangularShading = 2;
        public const int TriangularFrame = 3;
        public const int RectangularFrame = 4;

        //
        // Symbol constants
        //
        public const int NoSymbol = 0;
        public const int SquareSymbol = 1;
        public const int DiamondSymbol = 2;
        public const int TriangleSymbol = 3;
        public const int RightTriangleSymbol = 4;
        public const int LeftTriangleSymbol = 5;
        public const int InvertedTriangleSymbol = 6;
        public const int CircleSymbol = 7;
        public const int CrossSymbol = 8;
        public const int Cross2Symbol = 9;
        private const int PolygonShapeId = 11;
        private const int Polygon2ShapeId = 12;
        private const int StarShapeId = 13;
        internal const int Star2ShapeId = 14;

        //
        // Shape constants
        //
        public const int NoShape = 0;
        public const int SquareShape = 1;
        public const int DiamondShape = 2;
        public const int TriangleShape = 3;
        public const int RightTriangleShape = 4;
        public const int LeftTriangleShape = 5;
        public const int InvertedTriangleShape = 6;
        public const int CircleShape = 7;
        public const int CircleShapeNoShading = 10;
        public const int GlassSphereShape = 15;
        public const int GlassSphere2Shape = 16;
        public const int SolidSphereShape = 17;

        //
        // Legend constants
        //
        public const int NormalLegend = 0;
        public const int ReverseLegend = 1;

        public const int NoLegend = 2;

        public const int SideLayout = 0;
        public const int CircleLayout = 1;

        //
        // Scale constants
        //
        public const int PixelScale = 0;
        public const int XAxisScale = 1;
        public const int YAxisScale = 2;
        public const int AngularAxisScale = 1;
        public const int RadialAxisScale = 2;
        public const int EndPoints = 3;

        //
        // HLOC constants
        //
        public const int HLOCDefault = 0;
        public const int HLOCOpenClose = 1;
        public const int HLOCUpDown = 2;

        //
        // Pointer constants
        //
        public const int DiamondPointer = 0;
        public const int TriangularPointer = 1;
        public const int ArrowPointer = 2;
        public const int ArrowPointer2 = 3;
        public const int LinePointer = 4;
        public const int PencilPointer = 5;

        //
        // Z order constants
        //
        public const int ChartBackZ = 0x100;
        public const int ChartFrontZ = 0xffff;
        public const int PlotAreaZ = 0x1000;
        public const int GridLinesZ = 0x2000;

        //
        // Axis symmetry constants
        //
        public const int XAxisSymmetric = 0x0001;
        public const int XAxisSymmetricIfNeeded = 0x0002;
        public const int YAxisSymmetric = 0x0004;
        public const int YAxisSymmetricIfNeeded = 0x0008;
        public const int XYAxisSymmetric = 0x0010;
        public const int XYAxisSymmetricIfNeeded = 0x0020;
        public const int XAxisAtOrigin = 0x0001;
        public const int YAxisAtOrigin = 0x0002;
        public const int XYAxisAtOrigin = 0x0003;

        //
        // Monotonic options
        //
        public const int MonotonicNone = 0x0000;
        public const int MonotonicX = 0x0001;
        public const int MonotonicY = 0x0002;
        public const int MonotonicXY = 0x0003;
        public const int MonotonicAuto = 0x0004;

        //
        // Regression constants
        //
        public const int ConstrainedLinearRegression = 0;
        public const int LinearRegression = 1;
        public const int ExponentialRegression = -1;
        public const int LogarithmicRegression = -2;

        //
        // Aggregate constants
        //
        public const int AggregateSum = 0;
        public const int AggregateAvg = 1;
        public const int AggregateStdDev = 2;
        public const int AggregateMin = 3;
        public const int AggregateMed = 4;
        public const int AggregateMax = 5;
        public const int AggregatePercentile = 6;
        public const int AggregateFirst = 7;
        public const int AggregateLast = 8;
        public const int AggregateCount = 9;

        internal const int PlotZBase = 0x100;
        internal const int PlotZOverlay = 0x200;

        /**************************************************************************/
        //
        // Global utilities
        //

        // Utility method to create metallic colors.
        public static int metalColor(int c, int angle)
        {
            // Reduce the angle to one of the 45 degree steps
            angle = (NumericUtil.PositiveModuloInt(angle, 180) + 22) / 45;

            // The high 16 bits pick out special colour codes, which are handled before the normal
            // ARGB packing.
            switch (c & unchecked((int)0xffff0000))
            {
                case unchecked((int)0xfffe0000):
                    {
                        // A 0xfffe prefix keeps its low 11 bits and is tagged with 0xf000.
                        // MetalBaseColor sees the 0xf alpha nibble and bit 11 clear, and rebuilds
                        // it as 0xfffe0000 | low bits.
                        return unchecked((int)0xff800000) |
                            (angle << 16) | 0xf000 | (c & 0x7ff);
                    }

                // 0xffff prefixes cover the Palette, LineColor, TextColor and similar codes.
                case unchecked((int)0xffff0000):
                    {
                        // transparent
                        c &= 0xffff;
                        if (c == 0xffff)
                        {
                            return Chart.Transparent;
                        }

                        // gray scale
                        if ((c & 0x8000) == 0)
                        {
                            // The 0xf800 tag sets bit 11, so MetalBaseColor resolves it through
                            // d.getARGBColor with a 0xffff prefix.
                            return unchecked((int)0xff800000) |
                                (angle << 16) | 0xf800 | (c & 0x7ff);
                        }

                        // Palette codes with bit 15 set fall through to the ARGB packing below.
                        // The top byte is already cleared, so the colour is treated as opaque.
                        c &= 0xffff;
                        break;
                    }
            }

            // Reduce the #AARRGGBB color to 4 bits per channel
            int r = (((c >> 24) & 0xff) + 8) / 17;
            if (r == 0xf)
            {
                // transparent
                return Chart.Transparent;
            }
            int g = (((c >> 16) & 0xff) + 8) / 17;
            int b = (((c >> 8) & 0xff) + 8) / 17;
            int a = ((c & 0xff) + 8) / 17;

            // Layout: bit 31 and bit 23 set, the angle step in bits 16..18, then four 4-bit
            // channels. Brushed texture uses bits 18..19, which overlap the angle step when the
            // step is 4.
            return unchecked((int)0xff800000) | (angle << 16) | (r << 12) | (g << 8) |
                (b << 4) | a;
        }

        // Utility method to create metallic colors.
        public static int metalColor(Color c, int angle)
        {
            return Chart.metalColor(Chart.CColor(c), angle);
        }

        // Utility method to create metallic colors.
        public static int metalColor(int c)
        {
            // 0x5A is 90 degrees, the same default used by goldColor and silverColor.
            return Chart.metalColor(c, 0x5A);
        }

        // Utility method to create metallic colors.
        public static int metalColor(Color c)
        {
            return Chart.metalColor(Chart.CColor(c));
        }

        // Utility method to create a gold color
        public static int goldColor(int angle)
        {
            return Chart.metalColor(GoldBaseColor, angle);
        }

        // Utility method to create a gold color
        public static int goldColor()
        {
            return Chart.goldColor(90);
        }

        // Utility method to create a silver color
        public static int silverColor(int angle)
        {
            return Chart.metalColor(SilverBaseColor, angle);
        }

        // Utility method to create a silver color
        public static int silverColor()
        {
            return Chart.silverColor(90);
        }

        // Utility method to create brushed metallic colors
        public static int brushedMetalColor(int c, int texture, int angle)
        {
            // Texture is limited to 0..3 and ORed into bits 18..19. DrawMetalGradient reads it
            // back from there.
            return Chart.metalColor(c, angle) | ((texture & 0x3) << 18);
        }

        // Utility method to create brushed metallic colors
        public static int brushedMetalColor(Color c, int texture, int angle)
        {
            return Chart.brushedMetalColor(Chart.CColor(c), texture, angle);
        }

        // Utility method to create brushed metallic colors
        public static int brushedMetalColor(int c, int texture)
        {
            return Chart.brushedMetalColor(c, texture, 0x5A);
        }

        // Utility method to create brushed metallic colors
        public static int brushedMetalColor(Color c, int texture)
        {
            return Chart.brushedMetalColor(Chart.CColor(c), texture);
        }

        // Utility method to create brushed metallic colors
        public static int brushedMetalColor(int c)
        {
            return Chart.brushedMetalColor(c, 2, 0x5A);
        }

        // Utility method to create brushed metallic colors
        public static int brushedMetalColor(Color c)
        {
            return Chart.brushedMetalColor(Chart.CColor(c));
        }

        // Utility method to create a brushed gold color
        public static int brushedGoldColor(int texture, int angle)
        {
            return Chart.brushedMetalColor(GoldBaseColor, texture, angle);
        }

        // Utility method to create a brushed gold color
        public static int brushedGoldColor(int texture)
        {
            return Chart.brushedGoldColor(texture, 90);
        }

        // Utility method to create a brushed gold color
        public static int brushedGoldColor()
        {
            return Chart.brushedGoldColor(2, 90);
        }

        // Utility method to create a brushed silver color
        public static int brushedSilverColor(int texture, int angle)
        {
            return Chart.brushedMetalColor(SilverBaseColor, texture, angle);
        }

        // Utility method to create a brushed silver color
        public static int brushedSilverColor(int texture)
        {
            return Chart.brushedSilverColor(texture, 90);
        }

        // Utility method to create a brushed silver color
        public static int brushedSilverColor()
        {
            return Chart.brushedSilverColor(2, 90);
        }

        /// <summary>
        /// This decodes a metalColor/brushedMetalColor code into a shading table built on the metal
        /// base colour.
        /// </summary>
        internal static int DrawMetalGradient(DrawArea d, int c)
        {
            int texture = c >> 18 & 0x3;

            // Get the texture level to use
            switch (texture)
            {
                case 1:
                    texture = 24;
                    break;
                case 2:
                    texture = 36;
                    break;
                case 3:
                    texture = 48;
                    break;
            }

            // Create the metal color table
            return d.ApplyColorStep(d.AngularGradientColor(Chart.MetalShadingTable, null, MetalBaseColor(d, c & 0xffff), 45 * (c >> 16 & 0x3), 1,
                0), texture);
        }

        /// <summary>
        /// This reverses the 4-bit packing of metalColor by repeating each nibble, so 0xe becomes
        /// 0xee. The nibble at bits 12..15 goes to the top byte.
        /// </summary>
        private static int MetalBaseColor(DrawArea d, int c)
        {
            int alpha = (c & 0xf000) >> 12;
            // A 0xf top nibble marks one of the special codes from metalColor rather than an ARGB
            // colour.
            if (alpha == 0xf)
            {
                return ((c & 0x800) == 0) ? -131072 | (c & 0x7ff) : d.getARGBColor(-65536 | (c & 0x7ff));
            }

            int g = (c & 0xf00) >> 8;
            int b = (c & 0xf0) >> 4;
            int a = c & 0xf;

            return ((alpha << 4) | alpha) << 24 |
                ((g << 4) | g) << 16 |
                ((b << 4) | b) << 8 |
                ((a << 4) | a);
        }

        // Utility method to create a glass lighting effect
        public static int glassEffect(int glareSize, int glareDirection, int raisedEffect)
        {
            // Any direction that is not Left, Bottom or Right, including the default 8, means top.
            int glareDirection_n = 0;

            // Map the glareDirection to 0 (top), 1 (left), 2 (bottom) or 3 (right)
            if (glareDirection == Chart.Left)
            {
                glareDirection_n = 1;
            }
            else if (glareDirection == Chart.Bottom)
            {
                glareDirection_n = 2;
            }
            else if (glareDirection == Chart.Right)
            {
                glareDirection_n = 3;
            }

            // A non-positive raisedEffect is stored as its magnitude in 0..50. A positive one is
            // stored as 50 + value, capped at 4095, so the two ranges do not overlap.
            if (raisedEffect <= 0)
            {
                raisedEffect = NumericUtil.ClampInt(0, -raisedEffect, 50);
            }
            else
            {
                raisedEffect = NumericUtil.ClampInt(50, 50 + raisedEffect, 4095);
            }

            // Use the above to compute the lighting effect parameter
            return ((NumericUtil.ClampInt(0, glareSize, 3) + (glareDirection_n << 2)) << 16) | Chart.GridLinesZ |
                Chart.PlotAreaZ | 0x00100000 | 0x00800000 | raisedEffect;
        }

        // Utility method to create a glass lighting effect using default raisedEffect
        public static int glassEffect(int glareSize, int glareDirection)
        {
            return Chart.glassEffect(glareSize, glareDirection, 5);
        }

        public static int glassEffect(int glareSize)
        {
            return Chart.glassEffect(glareSize, 8, 5);
        }

        // Utility method to create a default glass lighting effect
        public static int glassEffect()
        {
            return Chart.glassEffect(3, 8, 5);
        }

        // Utility method to create a soft lighting effect
        public static int softLighting(int direction, int raisedEffect)
        {
            // Soft lighting is glassEffect at glare size 1 with the direction reversed. Light from
            // the left puts the glare on the right.
            if (direction == Chart.Left)
            {
                direction = Chart.Right;
            }
            else if (direction == Chart.Bottom)
            {
                direction = Chart.Top;
            }
            else if (direction == Chart.Right)
            {
                direction = Chart.Left;
            }
            else
            {
                // Any value other than Left, Bottom or Right, including Top and the default 8,
                // becomes Bottom.
                direction = Chart.Bottom;
            }
            return Chart.glassEffect(1, direction, raisedEffect);
        }

        public static int softLighting(int direction)
        {
            return Chart.softLighting(direction, 4);
        }

        // Utility method to create a default soft lighting effect
        public static int softLighting()
        {
            return Chart.softLighting(8, 4);
        }

        // Utility method to convert a brightness value to [0, 228) format
        private static int EncodeBrightness(double brightness)
        {
            // 0..1 maps to 0..100. Values above 1 are compressed as 100 + 128 - 128/b, so 2 gives
            // 164 and large values approach 228. Negative input clamps to 0.
            return (int)((brightness <= 1) ? Math.Round(Math.Max(0, brightness) * 100) :
                100 + Math.Round(128 - (128 / brightness)));
        }

        // Utility method to convert a [0, 228) brightness value back to a brightness value
        private static double DecodeBrightness(int brightness)
        {
            // This is the inverse of EncodeBrightness. For example, 164 gives 128 / 64 = 2. The
            // 0.1 floor keeps the result finite for codes of 228 and above.
            return (brightness <= 100) ? (brightness / 100.0) :
                (128 / Math.Max(0.1, (228 - brightness)));
        }

        // Utility method to make the bar lighting effect
        public static int barLighting(double startBrightness, double endBrightness)
        {
            // The start brightness goes in bits 0..7, the end brightness in bits 8..15, and the
            // flag in the top nibble.
            return BarLightingFlag | (EncodeBrightness(endBrightness) << 8) |
                EncodeBrightness(startBrightness);
        }

        // Utility method to make the default bar lighting effect
        public static int barLighting()
        {
            return Chart.barLighting(0.75, 1.5);
        }

        //
        // Utility method to determine if a lighting effect is a barLighting effect
        //
        internal static bool IsBarLighting(int c)
        {
            // The whole top nibble is compared, so cylinder-effect flags in bits 29..30 never
            // match this test.
            return (c & ParamMask) == BarLightingFlag;
        }

        //
        // Utility method to convert a barLighting effect to light intensity
        //
        internal static int[] BuildBarLightingTable(int c, double s)
        {
            // s is scaled to the 1024 unit-intensity fixed point. A negative s reverses the
            // lighting and damps the range.
            s = s * 1024;

            double startBrightness = DecodeBrightness(c & 0xff);
            double endBrightness = DecodeBrightness((c >> 8) & 0xff);

            if (s < 0)
            {
                // Reverses direction
                s = -s;
                // The second line uses the already-updated start value, so the end brightness is
                // the average of the new start and the old end.
                startBrightness = (startBrightness * 2 + endBrightness) / 3;
                endBrightness = (startBrightness + endBrightness) / 2;
            }
            // Index 0 is left at 0. Slots 1..3 hold the end intensity, a fixed 256 and the start
            // intensity.
            int[] result = new int[4];
            result[(1)] = (int)Math.Round(endBrightness * s);

            result[(2)] = 1024 / 4;
            result[(3)] = (int)Math.Round(startBrightness * s);

            return result;
        }

        // Utility method to create a cylindrical shading effect
        public static int cylinderEffect(int orientation, double ambientIntensity,
            double diffuseIntensity, double specularIntensity, int shininess)
        {
            // Format: orientation + ambientIntensity + diffuseIntensity + specularIntensity + shininess
            int c;
            // Top/Bottom sets only the vertical flag and Left/Right only the horizontal flag.
            // Anything else sets both, which means full Phong lighting.
            switch (orientation)
            {
                case Chart.Bottom:
                case Chart.Top:
                    c = VerticalLightFlag;
                    break;
                case Chart.Left:
                case Chart.Right:
                    c = HorizontalLightFlag;
                    break;
                default:
                    c = HorizontalLightFlag | VerticalLightFlag;
                    break;
            }

            // Shininess is stored minus 1 in five bits, so 1..32 round-trips. Values outside that
            // range are clamped.
            return c | EncodeBrightness(ambientIntensity) | (EncodeBrightness(diffuseIntensity) << 8) |
                (EncodeBrightness(specularIntensity) << 16) | (NumericUtil.ClampInt(0, shininess - 1, 31) << 24);
        }

        // Utility method to create a cylindrical shading effect - default parameters
        public static int cylinderEffect(int orientation)
        {
            return Chart.cylinderEffect(orientation, 0.5, 0.5, 0.75, 8);
        }

        // Utility method to create a cylindrical shading effect - default parameters
        public static int cylinderEffect()
        {
            return Chart.cylinderEffect(Chart.Center, 0.5, 0.5, 0.75, 8);
        }

        //
        // Utility method to check if a lighting effect is a cylinder effect
        //
        internal static bool HasShadingKind(int c)
        {
            // Negative codes are excluded because bit 31 is inside ShadingFlagMask. Colour-like
            // codes with the top bit set would otherwise match.
            return (c > 0) ? ((c & ShadingFlagMask) != 0) : (false);
        }

        //
        // Utility method to convert a cylinderEffect to light orientation
        //
        internal static int GetShadingKind(int c)
        {
            // A code with both flags, or with bit 31 only, reports Center.
            switch (c & ShadingFlagMask)
            {
                case HorizontalLightFlag:
                    return Chart.Left;
                case VerticalLightFlag:
                    return Chart.Top;
                default:
                    return Chart.Center;
            }
        }

        //
        // Utility method to convert a cylinderEffect to a light intensity table
        //
        internal static int[] BuildSphereShadingTable(int effect, int xRadius, int yRadius)
        {
            // A zero radius yields no table, and callers receive null.
            int lengthSquared = xRadius * xRadius + yRadius * yRadius;
            if (lengthSquared == 0)
            {
                return null;
            }

            double radius = Math.Sqrt(lengthSquared);
            // There is at least 16 samples and about two per pixel of radius. sampleStep keeps the
            // count near 128 or below. For example, a radius of 500 gives 1000 samples, a step of
            // 8, and 125 samples.
            int maxPoints = Math.Max(16, 2 * ((int)Math.Ceiling(radius)));
            int sampleStep = (maxPoints / 128) + 1;
            maxPoints /= sampleStep;

            double projectV = yRadius / radius;
            double projectU = xRadius / radius;
            double normalizeFactor = 2.0 / maxPoints;

            double diffuse = DecodeBrightness(effect & 0xff);
            double specular = DecodeBrightness((effect >> 8) & 0xff);
            double reflect = DecodeBrightness((effect >> 16) & 0xff);
            // This decodes the shininess stored by cylinderEffect as value − 1, so 7 gives an
            // exponent of 8.
            int level = ((int)((uint)(effect) >> 24) & 0x1f) + 1;

            int[] ret = new int[(maxPoints + 1) * 2];

            int i = 0;
            while (i <= maxPoints)
            {
                double u = 1.0 - normalizeFactor * i;
                // u sweeps 1 down to -1 across the surface. v is the cosine between the surface
                // normal and a light tilted by the radii ratio.
                double v = (projectV * u) + (projectU * NumericUtil.SafeSqrt(1 - (u * u)));
                double scale = diffuse;
                if (v > 0)
                {
                    scale += specular * v;
                    // The specular term is added only within about 45 degrees of the light, where
                    // 2v² − 1 is positive.
                    if (v > 0.707)
                    {
                        scale += reflect * Math.Pow((2 * v * v) - 1.0, (double)level);
                    }
                }
                // Pairs are (position on 0..256, intensity ×1024), matching the other lighting
                // tables.
                ret[i * 2 + 0] = i * 256 / maxPoints;
                ret[i * 2 + 1] = (int)Math.Round(1024 * scale);
                ++i;
            }

            return ret;
        }

        // Utility method to create phong lighting effects
        public static int phongLighting(double ambientIntensity, double diffuseIntensity,
            double specularIntensity, int shininess)
        {
            return Chart.cylinderEffect(Chart.Center, ambientIntensity, diffuseIntensity, specularIntensity, shininess);
        }

        // Utility method to create a default phong lighting effects
        public static int phongLighting()
        {
            return Chart.phongLighting(0.50, 0.50, 0.75, 8);
        }

        //
        // Utility method to convert a cylinderEffect to light parameters
        //
        internal static double[] DecodeLightingParams(int c)
        {
            double[] result = new double[4];
            result[0] = DecodeBrightness(c & 0xff);
            result[1] = DecodeBrightness((c >> 8) & 0xff);
            result[2] = DecodeBrightness((c >> 16) & 0xff);
            result[3] = ((int)((uint)(c) >> 24) & 0x1f) + 1;
            return result;
        }

        // Utility method to create cross shapes
        public static int CrossShape(double width)
        {
            // The width is clamped to 0..1 and stored in 12 bits above the symbol index.
            // GetPatternPoints reads it back as the modifier.
            double w = (width < 0) ? 0 : ((width > 1) ? 1 : width);
            return CrossSymbol | ((int)(w * 4095 + 0.5) << 12);
        }

        // Utility method to create cross shapes
        public static int CrossShape()
        {
            return Chart.CrossShape(0.5);
        }

        // Utility method to create diagonal cross shapes
        public static int Cross2Shape(double width)
        {
            double w = (width < 0) ? 0 : ((width > 1) ? 1 : width);
            return Cross2Symbol | ((int)(w * 4095 + 0.5) << 12);
        }

        // Utility method to create diagonal cross shapes
        public static int Cross2Shape()
        {
            return Chart.Cross2Shape(0.5);
        }

        // Utility methods to create regular polygon shapes
        public static int PolygonShape(int side)
        {
            // The side count is clamped to 0..100. Counts below 3 fall back to LinePoints in
            // MakeRegularPolygon.
            return PolygonShapeId | (((side < 0) ? 0 : ((side > 100) ? 100 : side)) << 12);
        }

        public static int Polygon2Shape(int side)
        {
            return Polygon2ShapeId | (((side < 0) ? 0 : ((side > 100) ? 100 : side)) << 12);
        }

        // Utility method to create star shapes
        public static int StarShape(int side)
        {
            return StarShapeId | (((side < 0) ? 0 : ((side > 100) ? 100 : side)) << 12);
        }

        // Utility method to create a regular polygon
        private static int[] MakeRegularPolygon(int n, double orientation, double radius)
        {
            // Returns default shape if less than 3 edges
            if (n < 3)
            {
                return Chart.LinePoints;
            }

            // The radius is 0.5 in 1000 x 1000 scale
            radius = radius * 500;
            int[] shape = new int[n * 2];
            int i = 0;
            while (i < shape.Length)
            {
                // i steps by 2 over a flat x, y array, so π·i/n advances 2π/n per vertex. Angle 0
                // points to y = 1000.
                double angle = Math.PI * i / n + orientation;
                shape[i + 0] = (int)NumericUtil.RoundHalfUp(radius * Math.Sin(angle));
                shape[i + 1] = 500 + (int)NumericUtil.RoundHalfUp(radius * Math.Cos(angle));
                i += 2;
            }

            return shape;
        }

        // Utility method to create a regular polygon with a vertex on top
        private static int[] RegularPolygon(int sides)
        {
            switch (sides)
            {
                case 3:
                    return Chart.TrianglePoints;
                case 4:
                    return Chart.DiamondPoints;
                default:
                    return Chart.MakeRegularPolygon(sides, 0, 1);
            }
        }

        // Utility method to create a regular polygon with an edge on top
        private static int[] OffsetRegularPolygon(int sides)
        {
            switch (sides)
            {
                case 3:
                    return Chart.InvertedTrianglePoints;
                case 4:
                    return Chart.SquarePoints;
                default:
                    // A half-step rotation puts an edge on top instead of a vertex.
                    double orientation = Math.PI / sides;
                    return Chart.MakeRegularPolygon(sides, orientation, 1);
            }
        }

        // Utility method to create a regular star polygon
        private static int[] MakeStarPolygon(int n, double innerRadius)
        {
            // Returns default shape if less than 3 edges
            if (n < 3)
            {
                return Chart.LinePoints;
            }

            // The outer radius is 0.5 in 1000 x 1000 scale
            innerRadius = innerRadius * 500;
            // Each star point has two vertices, an outer one and an inner one half a step later,
            // so there are 4 ints per point.
            int[] shape = new int[n * 4];
            int i = 0;
            while (i < shape.Length)
            {
                // i advances by 4, so this gives 2π/n per star point.
                double angle = Math.PI * i / n / 2;
                shape[i + 0] = (int)NumericUtil.RoundHalfUp(500 * Math.Sin(angle));
                shape[i + 1] = 500 + (int)NumericUtil.RoundHalfUp(500 * Math.Cos(angle));
                angle += Math.PI / n;
                shape[i + 2] = (int)NumericUtil.RoundHalfUp((innerRadius) * Math.Sin(angle));
                shape[i + 3] = 500 + (int)NumericUtil.RoundHalfUp((innerRadius) * Math.Cos(angle));
                i += 4;
            }

            return shape;
        }

        // Utility method to create star shapes
        private static int[] StarPolygon(int points)
        {
            switch (points)
            {
                case 3:
                    return Chart.Star3Points;

                case 4:
                    return Chart.Star4Points;

                case 5:
                    return Chart.Star5Points;

                case 6:
                    return Chart.Star6Points;

                case 8:
                    return Chart.Star8Points;

                default:
                    // The hand-tuned tables cover 3, 4, 5, 6 and 8 points. Other counts use an
                    // inner radius of 0.75, and counts below 3 give LinePoints.
                    return Chart.MakeStarPolygon(points, 0.75);
            }
        }

        //
        // Utility method to create cross shapes
        //
        private static int[] CrossPoints(int width)
        {
            // width is a value between 0 and 4095
            int line = (width * 500 / 4095);
            int pline = 500 - line;
            int nline = 500 + line;

            // 12 vertices trace a plus sign clockwise from the top arm.
            int[] cross = new int[] {
                -line, 0,	line, 0,	line, pline,	500, pline,	500, nline,	line, nline,
                line, 1000,	-line, 1000,	-line, nline,	-500, nline,	-500, pline,	-line, pline,
            };

            return cross;
        }

        //
        // Utility method to create diagonal cross shapes
        //
        private static int[] Cross2Points(int width)
        {
            // width is a value between 0 and 4095
            int line = (width * 500 / 4095);
            int pline = 500 - line;
            // The zeros are placeholders. The assignments below fill in the coordinates that
            // depend on the width.
            int[] shape = new int[] {
                0, 0,		0, 0,		0, 0,		500, 0,		0, 500,		500, 0,
                0, 1000,	0, 0,		0, 1000,	-500, 0,	0, 500,		-500, 0,
            };

            shape[0] = -pline;
            shape[3] = pline;
            shape[4] = pline;
            shape[7] = line;
            shape[8] = line;
            shape[11] = 500 + pline;
            shape[12] = pline;
            shape[15] = 1000 - pline;
            shape[16] = -pline;
            shape[19] = 500 + pline;
            shape[20] = -line;
            shape[23] = line;
            return shape;
        }

        //
        // Utility method to get symbol shapes - lower 7 bits are the index, next 12 bits the modifier
        //
        internal static int[] GetPatternPoints(int shapeNo)
        {
            // The shape index is in the low 7 bits and the 12-bit modifier at bit 12, as packed by
            // CrossShape, PolygonShape and StarShape.
            int index = shapeNo & 0x7f;
            int modifier = (shapeNo >> 12) & 0xfff;

            switch (index)
            {
                case SquareSymbol:
                    return Chart.SquarePoints;

                case DiamondSymbol:
                    return Chart.DiamondPoints;

                case TriangleSymbol:
                    return Chart.TrianglePoints;

                case RightTriangleSymbol:
                    return Chart.RightTrianglePoints;

                case LeftTriangleSymbol:
                    return Chart.LeftTrianglePoints;

                case InvertedTriangleSymbol:
                    return Chart.InvertedTrianglePoints;

                case CircleSymbol:
                    return Chart.LinePoints;

                case CrossSymbol:
                    return Chart.CrossPoints(modifier);

                case Cross2Symbol:
                    return Chart.Cross2Points(modifier);

                case 10:
                    return Chart.HorizontalLinePoints;

                case PolygonShapeId:
                    return Chart.RegularPolygon(modifier);

                case Polygon2ShapeId:
                    return Chart.OffsetRegularPolygon(modifier);

                case StarShapeId:
                    return Chart.StarPolygon(modifier);

                // Unknown indexes return null, and callers must handle it.
                default:
                    return null;
            }
        }

        // Internal utility method to create filters
        private static int MakeFilter(int type, int param, double pos)
        {
            // The position is clamped to 0..1 and scaled into 12 bits at bit 16. The type takes
            // the top 4 bits and the parameter the low 16.
            int limit = (int)NumericUtil.RoundHalfUp(NumericUtil.ClampDouble(0, pos, 1) * 4095);
            return (type << 28) | (limit << 16) | (param & 0xffff);
        }

        // Filter by start of hour. labelStep is the minimum interval between two labels.
        public static int StartOfHourFilter(int labelStep, double initialMargin)
        {
            return Chart.MakeFilter(Chart.SlotIndex1, labelStep, initialMargin);
        }

        public static int StartOfHourFilter(int labelStep)
        {
            return Chart.StartOfHourFilter(labelStep, 0.05);
        }

        public static int StartOfHourFilter()
        {
            return Chart.StartOfHourFilter(1, 0.05);
        }

        // Filter by start of day. labelStep is the minimum interval between two labels.
        public static int StartOfDayFilter(int labelStep, double initialMargin)
        {
            return Chart.MakeFilter(Chart.SlotIndex2, labelStep, initialMargin);
        }

        public static int StartOfDayFilter(int labelStep)
        {
            return Chart.StartOfDayFilter(labelStep, 0.05);
        }

        public static int StartOfDayFilter()
        {
            return Chart.StartOfDayFilter(1, 0.05);
        }

        // Filter by start of week. labelStep is the minimum interval between two labels.
        public static int StartOfWeekFilter(int labelStep, double initialMargin)
        {
            return Chart.MakeFilter(Chart.SlotIndex3, labelStep, initialMargin);
        }

        public static int StartOfWeekFilter(int labelStep)
        {
            return Chart.StartOfWeekFilter(labelStep, 0.05);
        }

        public static int StartOfWeekFilter()
        {
            return Chart.StartOfWeekFilter(1, 0.05);
        }

        // Filter by start of month. labelStep is the minimum interval between two labels.
        public static int StartOfMonthFilter(int labelStep, double initialMargin)
        {
            return Chart.MakeFilter(Chart.SlotIndex4, labelStep, initialMargin);
        }

        public static int StartOfMonthFilter(int labelStep)
        {
            return Chart.StartOfMonthFilter(labelStep, 0.05);
        }

        public static int StartOfMonthFilter()
        {
            return Chart.StartOfMonthFilter(1, 0.05);
        }

        // Filter by start of year. labelStep is the minimum interval between two labels.
        public static int StartOfYearFilter(int labelStep, double initialMargin)
        {
            return Chart.MakeFilter(Chart.SlotIndex5, labelStep, initialMargin);
        }

        public static int StartOfYearFilter(int labelStep)
        {
            return Chart.StartOfYearFilter(labelStep, 0.05);
        }

        public static int StartOfYearFilter()
        {
            return Chart.StartOfYearFilter(1, 0.05);
        }

        // Filter at regular interval
        public static int RegularSpacingFilter(int labelStep, double initialMargin)
        {
            // The margin here is an index count, not a fraction. Dividing by 4095 lets the 12-bit
            // field carry item offsets 0..4095, and ApplyTimeFilter multiplies by 4095 again.
            return Chart.MakeFilter(Chart.SlotIndex6, labelStep, initialMargin / 4095);
        }

        public static int RegularSpacingFilter(int labelStep)
        {
            return Chart.RegularSpacingFilter(labelStep, 0);
        }

        public static int RegularSpacingFilter()
        {
            return Chart.RegularSpacingFilter(1, 0);
        }

        // No filter - select all items
        public static int AllPassFilter()
        {
            return Chart.MakeFilter(Chart.SlotIndex7, 0, 0);
        }

        // Filter off all items
        public static int NonePassFilter()
        {
            // Types 8 and 9 reuse the 4-bit type field beyond the SlotIndex range.
            return Chart.MakeFilter(8, 0, 0);
        }

        // Select index item only
        public static int SelectItemFilter(int item)
        {
            return Chart.MakeFilter(9, item, 0);
        }

        // Internal utility method to apply a filter
        internal static double[] ApplyTimeFilter(int filter, double[] timeStamps)
        {
            // filter type, filter position and filter parameter
            int filterType = (int)((uint)(filter) >> 28) & 0xf;
            double pos = ((int)((uint)(filter) >> 16) & 0xfff) / (double)0xfff;
            int param = filter & 0xffff;

            switch (filterType)
            {
                case SlotIndex1:            //start of hour
                    // The margin fraction is scaled by the period length in seconds: 3600 for an
                    // hour, 86400 for a day, a 7-day week, a 31-day month and a 366-day year.
                    double[] result = new ArrayMath(timeStamps).selectStartOfHour(1,
                        (int)NumericUtil.RoundHalfUp(pos * 3600)).replace(MinorTickOnly, NoValue).result();
                    // A step above 1 keeps only hours divisible by the step.
                    if (param > 1)
                    {
                        for (int i = 0; i < result.Length; ++i)
                        {
                            if (result[i] != NoValue)
                            {
                                if (new CalendarCursor((long)result[i]).Hour() % param != 0)
                                {
                                    result[i] = NoValue;
                                }
                            }
                        }
                    }

                    return result;

                case SlotIndex2:            //start of day
                    return new ArrayMath(timeStamps).selectStartOfDay(param, (int)NumericUtil.RoundHalfUp(pos * 86400)).
                        replace(MinorTickOnly, NoValue).result();

                case SlotIndex3:            //start of week
                    return new ArrayMath(timeStamps).selectStartOfWeek(param, (int)NumericUtil.RoundHalfUp(pos * 7 * 86400)).
                        replace(MinorTickOnly, NoValue).result();

                case SlotIndex4:            //start of month
                    double[] month = new ArrayMath(timeStamps).selectStartOfMonth(1,
                        (int)NumericUtil.RoundHalfUp(pos * 31 * 86400)).replace(MinorTickOnly, NoValue).result();
                    if (param > 1)
                    {
                        for (int i = 0; i < month.Length; ++i)
                        {
                            if (month[i] != NoValue)
                            {
                                // Months are 1-based, so subtracting 1 keeps January plus every
                                // step-th month after it.
                                if ((new CalendarCursor((long)month[i]).Month() - 1) % param != 0)
                                {
                                    month[i] = NoValue;
                                }
                            }
                        }
                    }
                    return month;

                case SlotIndex5:            //start of year
                    return new ArrayMath(timeStamps).selectStartOfYear(param, (int)NumericUtil.RoundHalfUp(pos * 366 * 86400)).
                        replace(MinorTickOnly, NoValue).result();

                case SlotIndex6:    // regular spacing
                    {
                        double[] ret = new double[timeStamps.Length];
                        NumericUtil.FillDouble(ret, NoValue);
                        // A step of 0 is treated as 1, and a negative margin start is
                        // impossible because pos is non-negative.
                        for (int i = (int)NumericUtil.RoundHalfUp(pos * 4095); i < timeStamps.Length; i += Math.Max(1, param))
                        {
                            ret[i] = timeStamps[i];
                        }
                        return ret;
                    }

                case SlotIndex7:  // select all
                    // The input array is returned itself, not a copy.
                    return timeStamps;

                case 8:  // select none
                    {
                        double[] r = new double[timeStamps.Length];
                        NumericUtil.FillDouble(r, NoValue);
                        return r;
                    }

                case 9:  // select item
                    {
                        double[] ret2 = new double[timeStamps.Length];
                        NumericUtil.FillDouble(ret2, NoValue);
                        // An out-of-range index leaves every entry as NoValue.
                        if (NumericUtil.IsBetweenInt(0, param, ret2.Length - 1))
                        {
                            ret2[param] = timeStamps[param];
                        }
                        return ret2;
                    }

                default:
                    return null;
            }
        }

        public static int PolynomialRegression(int n)
        {
            return n;
        }

        /***************************************************************************/
        //
        //                       ChartDirector Utilities
        //
        // Utility method for getting the version
        public static int getVersion()
        {
            Version v = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
            // Major goes in bits 24 and up, minor in bits 16..23, and build in the low 16 bits.
            return ((v.Major) << 24) | ((v.Minor) << 16) | (v.Build);
        }

        private const string CopyrightText = "Copyright (c) 2012 Northwind Graphics Co.";

        private const string DescriptionText = "ChartDirector";

        // Utility method for getting the description
        public static string getDescription()
        {
            return Chart.DescriptionText;
        }

        // Utility method for getting the copyright notice
        public static string getCopyright()
        {
            return Chart.CopyrightText;
        }

        // Internal utility method for checking a font
        public static string testFont(String font, int fontIndex, double fontHeight, double fontWidth, double angle)
        {
            return TTFText.FormatNumber(font, fontIndex, fontHeight, fontWidth, angle);
        }

        public static string testFont(String font, int fontIndex, double fontHeight, double fontWidth)
        {
            return Chart.testFont(font, fontIndex, fontHeight, fontWidth, 0);
        }

        public static string testFont(String font, int fontIndex, double fontHeight)
        {
            return Chart.testFont(font, fontIndex, fontHeight, 8, 0);
        }

        public static string testFont(String font, int fontIndex)
        {
            return Chart.testFont(font, fontIndex, 8, 8, 0);
        }

        public static string testFont(String font)
        {
            return Chart.testFont(font, 0, 8, 8, 0);
        }

        public static string testFont()
        {
            return Chart.testFont(null, 0, 8, 8, 0);
        }

        // Deprecated
        public static string libgTTFTest(String font, int fontIndex, double fontHeight, double fontWidth, double angle)
        {
            return Chart.testFont(font, fontIndex, fontHeight, fontWidth, angle);
        }

        public static string libgTTFTest(String font, int fontIndex, double fontHeight, double fontWidth)
        {
            return Chart.testFont(font, fontIndex, fontHeight, fontWidth);
        }

        public static string libgTTFTest(String font, int fontIndex, double fontHeight)
        {
            return Chart.testFont(font, fontIndex, fontHeight);
        }

        public static string libgTTFTest(String font, int fontIndex)
        {
            return Chart.testFont(font, fontIndex);
        }

        public static string libgTTFTest(String font)
        {
            return Chart.testFont(font);
        }


        public static string libgTTFTest()
        {
            return Chart.testFont();
        }

        /// <summary>
        /// Sets the license code.
        /// </summary>
        /// <param name="licCode">The license code.</param>
        /// <returns>The license activation messages.</returns>
        public static string setLicenseCode(string licCode)
        {
            // The native call writes its messages into this buffer, which holds up to 1024
            // characters.
            StringBuilder version = new StringBuilder(1024);

            DrawArea.ActivateLicense(licCode, version);

            return version.ToString();
        }

        // Utility method to check if the library is licensed.
        public static bool getLicensed()
        {
            return DrawArea.EnsureLicense();
        }

        /// <summary>
        /// Gets the boot log.
        /// </summary>
        /// <returns>The boot log.</returns>
        public static string getBootLog()
        {
            return DrawArea.GetLicenseStatus();
        }

        // Utility method to convert (year, month, day, hour, minute, second) to a chart time.
        public static double chartTime(int y, int m, int d, int h, int n, int s)
        {
            CalendarCursor time = new CalendarCursor(y, m, d, h, n, s);
            return time.ChartTime();
        }

        public static double chartTime(int y, int m, int d)
        {
            return Chart.chartTime(y, m, d, 0, 0, 0);
        }

        // Utility method to convert a time_t time to a chart time
        public static double chartTime2(int t)
        {
            // Epoch time starts from 1970-01-01 00:00:00 UTC, and t is in seconds.
            DateTime origin = new DateTime(1970, 1, 1);
            DateTime dt = origin.AddSeconds(t);
            return Chart.CTime(dt.ToLocalTime());
        }

        public static double chartTime(int t)
        {
            return Chart.chartTime2(t);
        }

        // Utility method for getting the week day from a chart time.
        public static int getChartWeekDay(double t)
        {
            // Day 0 of chart time maps to weekday 1, so 0 = Sunday under this offset. Negative
            // times truncate toward zero.
            return (int)(((long)((t / 86400) + 1)) % 7);
        }

        // Utility method to convert a chart time to YYYYMMDD format.
        public static int getChartYMD(double t)
        {
            CalendarCursor d = new CalendarCursor((long)t);
            // The result is encoded as YYYYMMDD, for example 20240315.
            return d.Year() * 10000 + d.Month() * 100 + d.Day();
        }

        /// <summary>
        /// Converts date/time from a .NET DateTime object to chart time.
        /// </summary>
        /// <param name="dt">The .NET DateTime object presenting the time.</param>
        /// <returns>The chart time.</returns>
        public static double CTime(DateTime dt)
        {
            // DateTime.MinValue is treated as no value.
            if (dt == DateTime.MinValue)
            {
                return NoValue;
            }

            // Milliseconds are added as a fraction of a second. chartTime itself works in whole
            // seconds.
            return Chart.chartTime(dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, dt.Second) +
                (dt.Millisecond / 1000.0);
        }

        /// <summary>
        /// Converts date/time array from .NET DateTime objects to chart time.
        /// </summary>
        /// <param name="dt">The array of .NET DateTime objects presenting the date/times.</param>
        /// <returns>The array of chart times.</returns>
        public static double[] CTime(DateTime[] dt)
        {
            if (dt == null)
            {
                return null;
            }

            double[] result = new Double[dt.Length];
            for (int i = 0; i < dt.Length; ++i)
            {
                result[i] = Chart.CTime(dt[i]);
            }

            return result;
        }

        public static double[] CTime2(DateTime[] dt)
        {
            return Chart.CTime(dt);
        }

        /// <summary>
        /// Converts date/time from chart time to .NET DateTime object.
        /// </summary>
        /// <param name="time">The chart time.</param>
        /// <returns>The .NET DateTime object presenting the time.</returns>
        public static DateTime NTime(double time)
        {
            CalendarCursor d = new CalendarCursor((long)time);
            // The fractional seconds are dropped by the cast to long.
            return new DateTime(d.Year(), d.Month(), d.Day(), d.Hour(), d.Minute(), d.Second());
        }

        /// <summary>
        /// Converts date/time array from chart time to .NET DateTime objects.
        /// </summary>
        /// <param name="dt">The array of chart times.</param>
        /// <returns>The array of .NET DateTime objects presenting the time.</returns>
        public static DateTime[] NTime(double[] dt)
        {
            if (dt == null)
            {
                return null;
            }

            DateTime[] result = new DateTime[dt.Length];
            for (int i = 0; i < dt.Length; ++i)
            {
                result[i] = Chart.NTime(dt[i]);
            }

            return result;
        }

        public static DateTime[] NTime2(double[] dt)
        {
            return Chart.NTime(dt);
        }

        /// <summary>
        /// Converts color from .NET Color class to chart color code.
        /// </summary>
        /// <param name="c">The .NET Color class.</param>
        /// <returns>The chart color code.</returns>
        public static int CColor(Color c)
        {
            // The alpha byte is XORed, so an opaque .NET colour has alpha 0 here and alpha 0xff
            // means fully transparent. The conversion is its own inverse, which NColor relies on.
            return (c.ToArgb()) ^ Chart.Transparent;
        }

        /// <summary>
        /// Converts color array from .NET Color class to chart color codes.
        /// </summary>
        /// <param name="c">The array of .NET Color class.</param>
        /// <returns>The array of chart color codes.</returns>
        public static int[] CColor(Color[] c)
        {
            if (c == null)
            {
                return null;
            }
            int[] result = new int[c.Length];
            for (int i = 0; i < result.Length; ++i)
            {
                result[i] = Chart.CColor(c[i]);
            }
            return result;
        }

        public static int[] CColor2(Color[] c)
        {
            return Chart.CColor(c);
        }

        /// <summary>
        /// Converts color from chart color code to .NET Color class.
        /// </summary>
        /// <param name="c">The chart color code.</param>
        /// <returns>The .NET Color class.</returns>
        public static Color NColor(int c)
        {
            return Color.FromArgb((c) ^ Chart.Transparent);
        }

        /// <summary>
        /// Converts color from chart color codes to .NET Color classes.
        /// </summary>
        /// <param name="c">The chart color codes.</param>
        /// <returns>The array of .NET Color classes.</returns>
        public static Color[] NColor(int[] c)
        {
            if (c == null)
            {
                return null;
            }
            Color[] result = new Color[c.Length];
            for (int i = 0; i < result.Length; ++i)
            {
                result[i] = Chart.NColor(c[i]);
            }
            return result;
        }

        public static Color[] NColor2(int[] c)
        {
            return Chart.NColor(c);
        }

        // Internal utility method for doing binary search.
        public static double bSearch(Array a, Object v)
        {
            if ((a == null) || (a.Length == 0))
            {
                return -1;
            }

            if (!((v is string) || (v is DateTime)))
            {
                // The value is converted to the element type because Array.BinarySearch compares
                // with the element type's comparer. Strings and DateTimes are left as is.
                v = Convert.ChangeType(v, a.GetType().GetElementType());
            }

            int index = Array.BinarySearch(a, v);
            if (index >= 0)
            {
                return index;
            }

            // A miss gives the complement of the first larger element's index. Values before the
            // start clamp to 0 and values past the end clamp to the last index.
            index = ~index;
            if (index >= a.Length)
            {
                return a.Length - 1;
            }

            if (index == 0)
            {
                return index;
            }

            if (v is DateTime)
            {
                // This returns a fractional position by linear interpolation between the
                // neighbours. For example, a value of 15 between 10 and 20 at indexes 1 and 2
                // gives 1.5.
                return index -
                    (((double)(((DateTime)(a.GetValue(index)))).Ticks - ((DateTime)v).Ticks) /
                    (((DateTime)(a.GetValue(index))).Ticks - ((DateTime)(a.GetValue(index - 1))).Ticks));
            }

            if (v is string)
            {
                // Strings cannot be interpolated, so the midpoint between the neighbours is used.
                return index - 0.5;
            }

            return index - ((Convert.ToDouble(a.GetValue(index)) - Convert.ToDouble(v)) /
                (Convert.ToDouble(a.GetValue(index)) - Convert.ToDouble(a.GetValue(index - 1))));
        }

        // Internal utility method to slice an array
        public static Array arraySlice(Array a, int startIndex, int len)
        {
            startIndex = Math.Max(0, startIndex);
            // The length is clamped to what is left after startIndex, so an out-of-range slice
            // returns an empty array instead of throwing.
            len = Math.Max(0, Math.Min(len, a.Length - startIndex));
            Array ret = Array.CreateInstance(a.GetType().GetElementType(), len);
            if (len > 0)
            {
                Array.Copy(a, startIndex, ret, 0, len);
            }
            return ret;
        }
    }
}
