/*
 * Static shortcuts, each wrapping one PixelFormatEnum member in a PixelFormat. Every read of a
 * property constructs a new PixelFormat value instead of returning a cached one, so repeated reads
 * in a loop allocate each time. Callers that need one format many times can read it once and keep
 * the result.
 */
namespace Telerik.WinControls.UI.Legacy
{
    public static class PixelFormats
    {
        public static PixelFormat Bgr101010
        {
            get
            {
                return new PixelFormat(PixelFormatEnum.Bgr101010);
            }
        }

        public static PixelFormat Bgr24
        {
            get
            {
                return new PixelFormat(PixelFormatEnum.Bgr24);
            }
        }

        public static PixelFormat Bgr32
        {
            get
            {
                return new PixelFormat(PixelFormatEnum.Bgr32);
            }
        }

        public static PixelFormat Bgr555
        {
            get
            {
                return new PixelFormat(PixelFormatEnum.Bgr555);
            }
        }

        public static PixelFormat Bgr565
        {
            get
            {
                return new PixelFormat(PixelFormatEnum.Bgr565);
            }
        }

        public static PixelFormat Bgra32
        {
            get
            {
                return new PixelFormat(PixelFormatEnum.Bgra32);
            }
        }

        public static PixelFormat BlackWhite
        {
            get
            {
                return new PixelFormat(PixelFormatEnum.BlackWhite);
            }
        }

        public static PixelFormat Cmyk32
        {
            get
            {
                return new PixelFormat(PixelFormatEnum.Cmyk32);
            }
        }

        /// <summary>
        /// Wraps PixelFormatEnum.Default in the same way as the named formats. Anything special
        /// about it is decided by PixelFormat, not here.
        /// </summary>
        public static PixelFormat Default
        {
            get
            {
                return new PixelFormat(PixelFormatEnum.Default);
            }
        }

        public static PixelFormat Gray16
        {
            get
            {
                return new PixelFormat(PixelFormatEnum.Gray16);
            }
        }

        public static PixelFormat Gray2
        {
            get
            {
                return new PixelFormat(PixelFormatEnum.Gray2);
            }
        }

        public static PixelFormat Gray32Float
        {
            get
            {
                return new PixelFormat(PixelFormatEnum.Gray32Float);
            }
        }

        public static PixelFormat Gray4
        {
            get
            {
                return new PixelFormat(PixelFormatEnum.Gray4);
            }
        }

        public static PixelFormat Gray8
        {
            get
            {
                return new PixelFormat(PixelFormatEnum.Gray8);
            }
        }

        public static PixelFormat Indexed1
        {
            get
            {
                return new PixelFormat(PixelFormatEnum.Indexed1);
            }
        }

        public static PixelFormat Indexed2
        {
            get
            {
                return new PixelFormat(PixelFormatEnum.Indexed2);
            }
        }

        public static PixelFormat Indexed4
        {
            get
            {
                return new PixelFormat(PixelFormatEnum.Indexed4);
            }
        }

        public static PixelFormat Indexed8
        {
            get
            {
                return new PixelFormat(PixelFormatEnum.Indexed8);
            }
        }

        public static PixelFormat Pbgra32
        {
            get
            {
                return new PixelFormat(PixelFormatEnum.Pbgra32);
            }
        }

        public static PixelFormat Prgba128Float
        {
            get
            {
                return new PixelFormat(PixelFormatEnum.Prgba128Float);
            }
        }

        public static PixelFormat Prgba64
        {
            get
            {
                return new PixelFormat(PixelFormatEnum.Prgba64);
            }
        }

        public static PixelFormat Rgb128Float
        {
            get
            {
                return new PixelFormat(PixelFormatEnum.Rgb128Float);
            }
        }

        public static PixelFormat Rgb24
        {
            get
            {
                return new PixelFormat(PixelFormatEnum.Rgb24);
            }
        }

        public static PixelFormat Rgb48
        {
            get
            {
                return new PixelFormat(PixelFormatEnum.Rgb48);
            }
        }

        public static PixelFormat Rgba128Float
        {
            get
            {
                return new PixelFormat(PixelFormatEnum.Rgba128Float);
            }
        }

        public static PixelFormat Rgba64
        {
            get
            {
                return new PixelFormat(PixelFormatEnum.Rgba64);
            }
        }
    }
}
