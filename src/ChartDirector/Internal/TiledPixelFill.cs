/*
 * Fills a zone with a repeating tile of pixels. colorAt shifts a point by the tile origin, wraps
 * it into the tile with a modulo and reads the matching pixel from the stored array. An invalid
 * tile size leaves no pixels, and every point then gets one fixed color.
 */
namespace ChartDirector.Internal
{
    ///////////////////////////////////////////////////////////////////////////////////////////
    //
    // Image
    //
    ///////////////////////////////////////////////////////////////////////////////////////////

    internal class TiledPixelFill : IZoneColorCallback
    {
        private int[] pixels;
        private int height;
        private int width;
        private int offsetX;
        private int offsetY;

        internal TiledPixelFill(int[] data, int tileWidth, int tileHeight, int originX, int originY)
        {
            this.offsetX = originX;
            this.offsetY = originY;
            // A width or height outside 1 to 65535 leaves pixels null, which colorAt checks first.
            if ((tileWidth <= 0) || (tileWidth >= 65536) || (tileHeight <= 0) || (tileHeight >= 65536))
            {
                this.width = 0;
                this.height = 0;
                pixels = null;
            }
            else
            {
                this.width = tileWidth;
                this.height = tileHeight;
                pixels = NumericUtil.CopyArray(data);
            }
        }

        internal override int colorAt(int x, int y)
        {
            // With no pixels the width is zero, so the modulo below would divide by zero; this
            // check must stay first.
            if (pixels == null) return unchecked((int)0xff000000);
            // For example, with width 4 and offsetX 10, x 7 gives -3, and the wrap below gives
            // column 1.
            x = x - this.offsetX;
            y = y - this.offsetY;
            // C# % keeps the dividend's sign, so points left of or above the origin give a
            // negative remainder; adding one tile size brings each into range.
            x %= this.width; if (x < 0) x += this.width;
            y %= this.height; if (y < 0) y += this.height;
            // Pixels are stored row by row, each row holding width entries.
            int ea = y * this.width + x;
            return pixels[ea];
        }
    }
}
