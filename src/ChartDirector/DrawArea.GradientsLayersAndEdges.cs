using ChartDirector.Internal;
using System;
using System.Collections;

namespace ChartDirector
{
	public partial class DrawArea
	{
        /// <summary>
        /// Green sits 8 bits up in a packed 32-bit color. BlockSize serves as the shift of the
        /// channel mixed alongside green and blue.
        /// </summary>
        const int GREEN_SHIFT = 8;

        #region Public Members

        /// <summary>
        /// <para>Creates a linear gradient color.</para>
        /// </summary>
        /// <param name="startX">The x-coordinate of the starting point of the gradient.</param>
        /// <param name="startY">The y-coordinate of the starting point of the gradient.</param>
        /// <param name="endX">The x-coordinate of the ending point of the gradient.</param>
        /// <param name="endY">The y-coordinate of the ending point of the gradient.</param>
        /// <param name="c">An array of positions and colors specifying the gradient.</param>
        /// <returns>The ARGB color for the linear gradient.</returns>
        public virtual int linearGradientColor(int startX, int startY, int endX, int endY, int[] c)
        {
            return linearGradientColor(startX, startY, endX, endY, c, false);
        }

        /// <summary>
        /// <para>Obselete. Use <seealso>linearGradientColor</seealso> instead.</para>
        /// </summary>
        /// <param name="startX">The x-coordinate of the starting point of the gradient.</param>
        /// <param name="startY">The y-coordinate of the starting point of the gradient.</param>
        /// <param name="endX">The x-coordinate of the ending point of the gradient.</param>
        /// <param name="endY">The y-coordinate of the ending point of the gradient.</param>
        /// <param name="c">An array of positions and colors specifying the gradient.</param>
        /// <param name="periodic">Determines if the gradient pattern repeats.</param>
        /// <returns>The ARGB color for the linear gradient.</returns>
        public virtual int linearGradientColor2(int startX, int startY, int endX, int endY, int[] c, bool periodic)
        {
            return linearGradientColor(startX, startY, endX, endY, c, periodic);
        }

        /// <summary>
        /// <para>Obselete. Use <seealso>linearGradientColor</seealso> instead.</para>
        /// </summary>
        /// <param name="startX">The x-coordinate of the starting point of the gradient.</param>
        /// <param name="startY">The y-coordinate of the starting point of the gradient.</param>
        /// <param name="endX">The x-coordinate of the ending point of the gradient.</param>
        /// <param name="endY">The y-coordinate of the ending point of the gradient.</param>
        /// <param name="c">An array of positions and colors specifying the gradient.</param>
        /// <returns>The ARGB color for the linear gradient.</returns>
        public virtual int linearGradientColor2(int startX, int startY, int endX, int endY, int[] c)
        {
            return linearGradientColor(startX, startY, endX, endY, c);
        }

        /// <summary>
        /// <para>Creates a radialgradient going from a center point to an arbitrary distance in any direction.</para>
        /// </summary>
        /// <param name="cx">Specifies the center x-coordinate of the circle.</param>
        /// <param name="cy">Specifies the center y-coordinate of the center of the circle.</param>
        /// <param name="rx">Specifies the radius of the circle in the x direction.</param>
        /// <param name="ry">Specifies the radius of the circle in the y direction. If this value is 0, it is assumed to
        /// be the same as rx, which produces a circular gradient.</param>
        /// <param name="startColor">Specifies the starting color of the gradient.</param>
        /// <param name="endColor">Specifies the ending color of the gradient.</param>
        /// <param name="periodic">Determines if the radial gradient pattern repeats. This means the start color
        /// paints the center of the ellipse, and the end color paints the area outside the ellipse.</param>
        /// <returns>The ARGB color for the radial gradient.</returns>
        public virtual int radialGradientColor(int cx, int cy, int rx, int ry,
			int startColor, int endColor, bool periodic)
		{
            int col;
            if (rx <= 0)
			{   // Invalid parameters
				// 0xff000000, the fully transparent no-color value, is returned rather than
				// throwing.
				return unchecked((int)0xff000000);
			}

            // An ry of 0 or below becomes rx, giving a circle.
            if (ry > 0)
            {
                col = ry;
            }
            else {
                col = rx;
            }
            ry = col;
            // Both colors are resolved before the request is built, so the recorder receives the
            // same resolved values.
            startColor = getARGBColor(startColor);
            endColor = getARGBColor(endColor);
            // dynamicColor returns a handle color for the request, and the recorder entry is keyed
            // by that same handle.
            int res = dynamicColor(new ChartDirector.Internal.RadialGradientRequest(cx, cy, rx, ry, startColor, endColor, periodic));
			if (recorder != null)
			{
				recorder.AddIndexedFill(res, cx, cy, rx, ry, startColor, endColor, periodic);
			}
			return res;
		}

		/// <summary>
		/// <para>Creates a radialgradient going from a center point to an arbitrary distance in any direction.</para>
		/// </summary>
		/// <param name="cx">Specifies the center x-coordinate of the circle.</param>
		/// <param name="cy">Specifies the center y-coordinate of the center of the circle.</param>
		/// <param name="rx">Specifies the radius of the circle in the x direction.</param>
		/// <param name="ry">Specifies the radius of the circle in the y direction. If this value is 0, it is assumed to
		/// be the same as rx, which produces a circular gradient.</param>
		/// <param name="startColor">Specifies the starting color of the gradient.</param>
		/// <param name="endColor">Specifies the ending color of the gradient.</param>
		/// <returns>The ARGB color for the radial gradient.</returns>
		public virtual int radialGradientColor(int cx, int cy, int rx, int ry,
			int startColor, int endColor)
		{
			return radialGradientColor(cx, cy, rx, ry, startColor, endColor, false);
		}

		/// <summary>
		/// <para>Creates a radialgradient going from a center point to an arbitrary distance in any direction.</para>
		/// </summary>
		/// <param name="cx">Specifies the center x-coordinate of the circle.</param>
		/// <param name="cy">Specifies the center y-coordinate of the center of the circle.</param>
		/// <param name="rx">Specifies the radius of the circle in the x direction.</param>
		/// <param name="ry">Specifies the radius of the circle in the y direction. If this value is 0, it is assumed to
		/// be the same as rx, which produces a circular gradient.</param>
		/// <param name="c">A non-empty array of colors and distances specifying the radial gradient. The array boundaries
		/// are integers indicating the color. The array can also include the boundaries in floating point numbers. The
		/// boundaries must be increasing values.</param>
		/// <param name="periodic">Determines if the radial gradient pattern repeats. This means the start color
		/// paints the center of the ellipse, and the end color paints the area outside the ellipse.</param>
		/// <returns>The ARGB color for the radial gradient.</returns>
		public virtual int radialGradientColor(int cx, int cy, int rx, int ry,
			int[] c, bool periodic)
		{
            int col;
            // c alternates position and color, so fewer than 4 entries means fewer than two stops.
            if ((c == null) || (c.Length < 4)|| (rx <= 0))
			{   // Invalid parameters
				return unchecked((int)0xff000000);
			}

            if (ry > 0)
            {
                col = ry;
            }
            else
            {
                col = rx;
            }
            ry = col;
            // The converted array is used for both the request and the recorder so they match.
            c = ConvertColors(c);
            int res = dynamicColor(new ChartDirector.Internal.RadialGradientRequest(c, cx, cy, rx, ry, periodic));
			if (recorder != null)
			{
				recorder.AddRingFill(res, cx, cy, rx, ry, c, periodic);
			}
			return res;
		}

		/// <summary>
		/// <para>Creates a radialgradient going from a center point to an arbitrary distance in any direction.</para>
		/// </summary>
		/// <param name="cx">Specifies the center x-coordinate of the circle.</param>
		/// <param name="cy">Specifies the center y-coordinate of the center of the circle.</param>
		/// <param name="rx">Specifies the radius of the circle in the x direction.</param>
		/// <param name="ry">Specifies the radius of the circle in the y direction. If this value is 0, it is assumed to
		/// be the same as rx, which produces a circular gradient.</param>
		/// <param name="c">A non-empty array of colors and distances specifying the radial gradient. The array boundaries
		/// are integers indicating the color. The array can also include the boundaries in floating point numbers. The
		/// boundaries must be increasing values.</param>
		/// <returns>The ARGB color for the radial gradient.</returns>
		public virtual int radialGradientColor(int cx, int cy, int rx, int ry,
			int[] c)
		{
			return radialGradientColor(cx, cy, rx, ry, c, false);
		}

		/// <summary>
		/// <para>Obselete. Use <seealso>radialGradientColor</seealso> instead.</para>
		/// <para>Creates a radialgradient going from a center point to an arbitrary distance in any direction.</para>
		/// </summary>
		/// <param name="cx">Specifies the center x-coordinate of the circle.</param>
		/// <param name="cy">Specifies the center y-coordinate of the center of the circle.</param>
		/// <param name="rx">Specifies the radius of the circle in the x direction.</param>
		/// <param name="ry">Specifies the radius of the circle in the y direction. If this value is 0, it is assumed to
		/// be the same as rx, which produces a circular gradient.</param>
		/// <param name="c">A non-empty array of colors and distances specifying the radial gradient. The array boundaries
		/// are integers indicating the color. The array can also include the boundaries in floating point numbers. The
		/// boundaries must be increasing values.</param>
		/// <param name="periodic">Determines if the radial gradient pattern repeats. This means the start color
		/// paints the center of the ellipse, and the end color paints the area outside the ellipse.</param>
		/// <returns>The ARGB color for the radial gradient.</returns>
		public virtual int radialGradientColor2(int cx, int cy, int rx, int ry,
			int[] c, bool periodic)
		{
			return radialGradientColor(cx, cy, rx, ry, c, periodic);
		}

		/// <summary>
		/// <para>Obselete. Use <seealso>radialGradientColor</seealso> instead.</para>
		/// <para>Creates a radialgradient going from a center point to an arbitrary distance in any direction.</para>
		/// </summary>
		/// <param name="cx">Specifies the center x-coordinate of the circle.</param>
		/// <param name="cy">Specifies the center y-coordinate of the center of the circle.</param>
		/// <param name="rx">Specifies the radius of the circle in the x direction.</param>
		/// <param name="ry">Specifies the radius of the circle in the y direction. If this value is 0, it is assumed to
		/// be the same as rx, which produces a circular gradient.</param>
		/// <param name="c">A non-empty array of colors and distances specifying the radial gradient. The array boundaries
		/// are integers indicating the color. The array can also include the boundaries in floating point numbers. The
		/// boundaries must be increasing values.</param>
		/// <returns>The ARGB color for the radial gradient.</returns>
		public virtual int radialGradientColor2(int cx, int cy, int rx, int ry,
			int[] c)
		{
			return radialGradientColor(cx, cy, rx, ry, c);
		}

		/// <summary>
		/// <para>Creates an angular gradient color based on a base color.</para>
		/// </summary>
		/// <param name="colors">An array of positions and colors specifying the gradient.</param>
		/// <param name="opacities">Optional array of blending values matching the colors.</param>
		/// <param name="color">The base color.</param>
		/// <param name="angle">The gradient angle.</param>
		/// <param name="period">The gradient period. Values not above 0 are taken as 1.</param>
		/// <param name="offsetX">The x offset, or -2147483647 if offsetY holds a ratio scaled by 1024.</param>
		/// <param name="offsetY">The y offset, or the ratio scaled by 1024.</param>
		/// <returns>The resulting color.</returns>
		internal int AngularGradientColor(int[] colors, int[] opacities, int color, double angle, double period,
			int offsetX, int offsetY)
		{
			color = getARGBColor(color);
			// The no-color base, or a palette with fewer than two stops, returns the base color
			// unchanged.
			if ((color == unchecked((int)0xff000000)) || (colors == null) || (colors.Length < 4))
			{
				return color;
			}

			// Top 16 bits of 0xfffe mark a dynamic color. Its gradient is produced by a registered
			// job rather than by mixing colors now.
			if ((color & unchecked((int)0xffff0000)) == unchecked((int)0xfffe0000))
			{   // The base color is itself dynamic
				// period is set to 1 only on this path; the static path passes it on as given.
				if (period <= 0)
				{
					period = 1;
				}
				// -2147483647 in offsetX means offsetY carries a ratio scaled by 1024, for example
				// 512 for 0.5.
				if (offsetX == -2147483647)
				{
					double ratio = offsetY / 1024.0;
					int res = dynamicColor(new ChartDirector.Internal.AngularFillJob(this, colors, opacities, color, angle, period, ratio));
					if (recorder != null)
					{
						recorder.AddPaletteFill(res, colors, color, angle, period, ratio);
					}
					return res;
				}
				int linearRes = dynamicColor(new ChartDirector.Internal.LinearFillJob(this, colors, opacities, color, angle, period, offsetX, offsetY));
				if (recorder != null)
				{
					recorder.AddArcFill(linearRes, colors, color, angle, period, offsetX, offsetY, false);
				}
				return linearRes;
			}

			// With a static base, the palette is mixed once and the angle is negated before the
			// tile or color is built.
			int[] mixed = InterpolatePalette(colors, opacities, color);
			if (offsetX == -2147483647)
			{
				return CreateGradientTile(mixed, -angle, period, offsetY / 1024.0);
			}
			return CreateGradientColor(mixed, -angle, period, offsetX, offsetY, false);
		}

		/// <summary>
		/// <para>Creates an angular gradient color based on a base color, using a ratio instead of an offset.</para>
		/// </summary>
		/// <param name="colors">An array of positions and colors specifying the gradient.</param>
		/// <param name="opacities">Optional array of blending values matching the colors.</param>
		/// <param name="color">The base color.</param>
		/// <param name="angle">The gradient angle.</param>
		/// <param name="period">The gradient period.</param>
		/// <param name="ratio">The ratio.</param>
		/// <returns>The resulting color.</returns>
		internal int AngularGradientColor(int[] colors, int[] opacities, int color, double angle, double period, double ratio)
		{
			// The ratio keeps 1/1024 steps, truncated toward zero: 0.3 becomes 307 and reads back
			// as about 0.2998.
			return AngularGradientColor(colors, opacities, color, angle, period, -2147483647, (int)(ratio * 1024.0));
		}

		/// <summary>
		/// <para>Creates a linear gradient color based on a base color.</para>
		/// </summary>
		/// <param name="colors">An array of positions and colors specifying the gradient.</param>
		/// <param name="opacities">Optional array of blending values matching the colors.</param>
		/// <param name="color">The base color.</param>
		/// <param name="startX">The x-coordinate of the starting point.</param>
		/// <param name="startY">The y-coordinate of the starting point.</param>
		/// <param name="endX">The x-coordinate of the ending point.</param>
		/// <param name="endY">The y-coordinate of the ending point.</param>
		/// <returns>The resulting color.</returns>
		internal int LinearGradientFill(int[] colors, int[] opacities, int color, int startX, int startY, int endX, int endY)
		{
			color = getARGBColor(color);
			if ((color == unchecked((int)0xff000000)) || (colors == null) || (colors.Length < 4))
			{
				return color;
			}

			if ((color & unchecked((int)0xffff0000)) == unchecked((int)0xfffe0000))
			{   // The base color is itself dynamic
				int res = dynamicColor(new ChartDirector.Internal.LinearFillJob(this, colors, opacities, color, startX, startY, endX, endY, false));
				if (recorder != null)
				{
					recorder.AddAreaFill(res, colors, color, startX, startY, endX, endY, false);
				}
				return res;
			}
			// With a static base, positions stay as given and only the colors are mixed with the
			// base.
			return linearGradientColor(startX, startY, endX, endY, InterpolatePalette(colors, opacities, color));
		}

		/// <summary>
		/// <para>Creates a radial gradient color based on a base color.</para>
		/// </summary>
		/// <param name="colors">An array of positions and colors specifying the gradient.</param>
		/// <param name="opacities">Optional array of blending values matching the colors.</param>
		/// <param name="color">The base color.</param>
		/// <param name="cx">The center x-coordinate.</param>
		/// <param name="cy">The center y-coordinate.</param>
		/// <param name="rx">The radius in the x direction.</param>
		/// <param name="ry">The radius in the y direction.</param>
		/// <returns>The resulting color.</returns>
		internal int RadialGradientFill(int[] colors, int[] opacities, int color, int cx, int cy, int rx, int ry)
		{
			color = getARGBColor(color);
			if ((color == unchecked((int)0xff000000)) || (colors == null) || (colors.Length < 4))
			{
				return color;
			}

			if ((color & unchecked((int)0xffff0000)) == unchecked((int)0xfffe0000))
			{   // The base color is itself dynamic
				int res = dynamicColor(new ChartDirector.Internal.RadialFillJob(this, colors, opacities, color, cx, cy, rx, ry));
				if (recorder != null)
				{
					recorder.AddIndexFill(res, colors, color, cx, cy, rx, ry);
				}
				return res;
			}
			return radialGradientColor(cx, cy, rx, ry, InterpolatePalette(colors, opacities, color));
		}

		/// <summary>
		/// <para>Combines the colors of a gradient array with a base color.</para>
		/// </summary>
		/// <param name="colors">An array of positions and colors.</param>
		/// <param name="opacities">Optional array of blending values matching the colors.</param>
		/// <param name="color">The base color.</param>
		/// <returns>A copy of the array with the colors combined.</returns>
		private int[] InterpolatePalette(int[] colors, int[] opacities, int color)
		{
			// This works on a copy, so the caller's array is left intact and even indexes
			// (positions) pass through unchanged.
			int[] result = ChartDirector.Internal.NumericUtil.CopyArray(colors);
			for (int i = 1; i < result.Length; i += 2)
			{
				// opacities is indexed in step with colors. Where no opacity exists for index i,
				// ApplyOpacity is used instead of BlendColor.
				if ((opacities == null) || (opacities.Length <= i))
				{
					result[i] = ChartDirector.Internal.ArgbColorSource.ApplyOpacity(color, colors[i]);
				}
				else
				{
					result[i] = ChartDirector.Internal.ArgbColorSource.BlendColor(color, colors[i], opacities[i]);
				}
			}
			return result;
		}

		/// <summary>
		/// <para>Creates a dynamic color that applies a step to a color.</para>
		/// </summary>
		/// <param name="color">The color.</param>
		/// <param name="step">The step. If not above 0, the color is returned unchanged.</param>
		/// <returns>The resulting color.</returns>
		internal int ApplyColorStep(int color, int step)
		{
			// A step of 0 or below returns the color itself, with no job and no recorder entry.
			if (step <= 0)
			{
				return color;
			}
			int res = dynamicColor(new ChartDirector.Internal.ColorStepJob(this, color, step));
			if (recorder != null)
			{
				recorder.AddFlatFill(res, color, step);
			}
			return res;
		}

		/// <summary>
		/// <para>Reduces the number of colors in the image. This process is also known as color quatization.</para>
		/// </summary>
		/// <param name="colorCount">Specifies the number of color to reduce to. The default is 256. This can
		/// be set to a smaller value such as 64 to posterize the image.</param>
		/// <param name="blackAndWhite">Set to True to convert the image to grayscale first.</param>
		/// <returns>The actual number of colors after reduction.</returns>
		public virtual int reduceColors(int colorCount, bool blackAndWhite)
		{
            // The count is bounded to 2..0x100 because the palette has 256 slots and image indexes
            // are single bytes.
            colorCount = ChartDirector.Internal.NumericUtil.ClampInt(2, colorCount, 0x100);
			int x;
			if (blackAndWhite)
			{
				// First, convert to grayscale
				for (x = 0; x < Width * Height; ++x)
				{
                    int i = Pixels[x];
					// Gray is the plain three-channel average, truncated: (30, 60, 90) gives 60
					// and (10, 10, 11) gives 10. The original alpha byte is not carried over.
					i = ((i >> BlockSize & 0xff) + (i >> GREEN_SHIFT & 0xff) + (i & 0xff)) / 3;
					Pixels[x] = i << BlockSize | i << GREEN_SHIFT | i;
				}
			}
            // Every pixel is added before quantizing, so the palette reflects the whole image.
            ChartDirector.Internal.OctreeQuantizer quantizer = new ChartDirector.Internal.OctreeQuantizer(colorCount, 0);
			for (x = 0; x < Width * Height; ++x)
			{
                quantizer.AddColor(Pixels[x]);
			}
            int[] __palette = new int[256];
            byte[] __image = new byte[Width * Height];
            int result = QuantizeWithPalette(quantizer, __palette, __image, -1);
			// Use the palanized image as input image
			for (x = 0; x < Width * Height; ++x)
			{
				// Each pixel becomes its palette entry. The count returned is the one
				// QuantizeWithPalette reports.
				Pixels[x] = __palette[__image[x] & 0xff];
			}
			return result;
		}

		/// <summary>
		/// <para>Reduces the number of colors in the image.</para>
		/// </summary>
		/// <param name="colorCount">The maximum number of color to reduce to. The default is 256. This can
		/// be set to a smaller value such as 64 to posterize the image.</param>
		/// <returns>The actual number of colors after reduction.
		/// </returns>
		public virtual int reduceColors(int colorCount)
		{
			return reduceColors(colorCount, false);
		}

		/// <summary>
		/// <para>Sets the default font files. The four files for normal, bold, italic, and bold+italic can be specified together.</para>
		/// </summary>
		/// <param name="normal">The file for the normal (sans serif) font. If this parameter is empty or NULL, the file is unchanged.</param>
		/// <param name="bold">The file for the bold font. If this parameter is empty or NULL, the file is unchanged.</param>
		/// <param name="italic">The file for the italic font. If this parameter is empty or NULL, the file is unchanged.</param>
		/// <param name="boldItalic">The file for the bold italic font. If this parameter is empty or NULL, the file is unchanged.</param>
		public virtual void setDefaultFonts(string normal, string bold, string italic, string boldItalic)
		{
			// Null or empty leaves a slot unchanged. Slots 0..3 hold normal, bold, italic and
			// boldItalic, which ResolveFontName reads back.
			if ((normal != null) && (normal.Length != 0))
			{
				fontNames[0] = normal;
			}

			if ((bold != null) && (bold.Length != 0))
			{
				fontNames[1] = bold;
			}

			if ((italic != null) && (italic.Length != 0))
			{
				fontNames[2] = italic;
			}

			if ((boldItalic != null) && (boldItalic.Length != 0))
			{
				fontNames[3] = boldItalic;
			}
		}

		/// <summary>
		/// <para>Sets the default font files. The four files for normal, bold, italic, and bold+italic can be specified together.</para>
		/// </summary>
		/// <param name="normal">The file for the normal (sans serif) font. If this parameter is empty or NULL, the file is unchanged.</param>
		/// <param name="bold">The file for the bold font. If this parameter is empty or NULL, the file is unchanged.</param>
		/// <param name="italic">The file for the italic font. If this parameter is empty or NULL, the file is unchanged.</param>
		public virtual void setDefaultFonts(string normal, string bold, string italic)
		{
			setDefaultFonts(normal, bold, italic, null);
		}
		
		/// <summary>
		/// <para>Sets the default font files. The four files for normal, bold, italic, and bold+italic can be specified together.</para>
		/// </summary>
		/// <param name="normal">The file for the normal (sans serif) font. If this parameter is empty or NULL, the file is unchanged.</param>
		/// <param name="bold">The file for the bold font. If this parameter is empty or NULL, the file is unchanged.</param>
		public virtual void setDefaultFonts(string normal, string bold)
		{
			setDefaultFonts(normal, bold, null, null);
		}

		/// <summary>
		/// <para>Sets the default font files. The four files for normal, bold, italic, and bold+italic can be specified together.</para>
		/// </summary>
		/// <param name="normal">The file for the normal (sans serif) font. If this parameter is empty or NULL, the file is unchanged.</param>
		public virtual void setDefaultFonts(string normal)
		{
			setDefaultFonts(normal, null, null, null);
		}

		/// <summary>
		/// <para>Assigns a font file to a font table index.</para>
		/// </summary>
		/// <param name="index">The font index between 0 to 255.</param>
		/// <param name="font">The font file name.</param>
		public virtual void setFontTable(int index, string font)
		{
			// Indexes 256 and up are ignored.
			if (index < 256)
			{
				if (fontNames.Length <= index)
				{
					// Growth leaves 10 spare slots, so index 12 on an 8-slot table gives 22 slots.
					// Only the first fontNameCount entries are copied; the rest start null.
					string[] table = new string[index + 10];
                    ChartDirector.Internal.NumericUtil.FillString(table, null);
					Array.Copy((Array)fontNames, 0, (Array)table, 0, fontNameCount);
					fontNames = table;
				}
				fontNames[index] = font;
				// fontNameCount is one past the highest index set, and GetFontName treats anything
				// beyond it as slot 0.
				fontNameCount = Math.Max(fontNameCount, index + 1);
			}
		}
        #endregion Public Members

        #region Internal Members
        /// <summary>
        /// <para>Returns a new DrawArea object that shares the same image buffer as its parent.</para>
        /// <para>Any changes to the shared DrawArea will also affect its parent.</para>
        /// </summary>
        /// <param name="x">The x-offset to the parent image buffer to use as the origin.</param>
        /// <param name="y">The y-offset to the parent image buffer to use as the origin.</param>
        /// <returns>A dervied image object</returns>
        internal DrawArea CreateSubArea(int x, int y)
		{
			// The sub area draws into this area's buffer at offset (x, y).
			return new ChartDirector.Internal.SubDrawArea(this, x, y);
		}        
		/// <summary>
		/// <para>Start the dynamic layer.</para>
		/// </summary>
		public virtual void initDynamicLayer()
		{
			// First call: snapshot the image and the state the layer may change. colorStack's
			// buffer is reused when its length matches Pixels.
			if (!dashEnabled)
			{
				if (Pixels == null)
				{
					colorStack = null;
				}
				else if ((colorStack == null) || (Pixels.Length != colorStack.Length))
				{
					colorStack = (int[])Pixels.Clone();
				}
				else
				{
					Pixels.CopyTo(colorStack, 0);
				}

				// joinStyle, capStyle, fillMode and strokeMode hold the saved width, height, clipY
				// and resourceTable count, and CloseDynamicLayer reads them back.
				joinStyle = Width;
				capStyle = Height;
				fillMode = clipY;
				strokeMode = (resourceTable == null) ? 0 : resourceTable.Count;

				setClipRect(0, 0, Width - 1, Height - 1);
			}
			else
			{	// Reset dynamic layer
				// Called again while active, this resets the image to the snapshot and drops
				// layer-only dynamic colors. The snapshot and saved values stay as they were.
				CloseDynamicLayer(true);
			}
			dashEnabled = true;
		}

        /// <summary>
        /// <para>Remove the dynamic layer.</para>
        /// </summary>
		public virtual void removeDynamicLayer()
		{
			CloseDynamicLayer(false);
		}
		private void CloseDynamicLayer(bool restore)
		{
			if (dashEnabled)
			{
				dashEnabled = false;
				// clipY goes back to the value saved in fillMode when the layer started, so every
				// dynamic index handed out during the layer lies above it.
				clipY = Math.Min(clipY, fillMode);

				// The scan runs only if entries were added since initDynamicLayer stored the count
				// in strokeMode.
				if ((resourceTable != null) && (resourceTable.Count > strokeMode))
				{
					// Keys are collected first because removing from resourceTable while
					// enumerating its Keys would invalidate the enumerator.
					ArrayList expired = new ArrayList();
					foreach (Object key in resourceTable.Keys)
					{
						int value = (int)resourceTable[key];
						// The masks are long, so the int value is sign-extended first; keeping
						// bits 16..31 still gives 0xfffe0000 for a dynamic-color tag. Tagged
						// entries whose low 16 bits exceed clipY were created inside the layer and
						// are dropped with it.
						if (((value & 0xffff0000L) == 0xfffe0000L) && ((value & 0xffff) > clipY))
						{
							expired.Add(key);
						}
					}
					foreach (Object key in expired)
					{
						resourceTable.Remove(key);
					}
				}

				if (restore)
				{
					// Restoring copies the saved base into Pixels but keeps colorStack as the
					// base, so the layer can be reset again.
					if (colorStack == null)
					{
						Pixels = null;
					}
					else if ((Pixels == null) || (Pixels.Length != colorStack.Length))
					{
						Pixels = (int[])colorStack.Clone();
					}
					else
					{
						colorStack.CopyTo(Pixels, 0);
					}
					Width = joinStyle;
					Height = capStyle;
				}
				else
				{
                    // Removing swaps rather than copies. Pixels and the size go back to the saved
                    // base, while colorStack, joinStyle and capStyle now hold the layer's image
                    // and size.
                    ChartDirector.Internal.NumericUtil.SwapInts(ref Width, ref joinStyle);
                    ChartDirector.Internal.NumericUtil.SwapInts(ref Height, ref capStyle);
					int[] swap = Pixels;
					Pixels = colorStack;
					colorStack = swap;
				}

				// Either way the clip is reset to the full area of the current, possibly swapped,
				// size.
				setClipRect(0, 0, Width - 1, Height - 1);
			}
		}

		/// <summary>
		/// <para>Get a preivesly registerd drawarea transformed.</para>
		/// </summary>
		/// <param name="name">The name used when the drawarea was registered.</param>
		/// <returns>The transformed drawarea, or a NULL if the name is not found.</returns>
		internal DrawArea FindNamedArea(String name)
		{
			// The earliest matching registration wins. Names compare by reference or Equals, and a
			// null name matches only a null entry.
			for (int x = 0; ((stateStack != null) && (x < stateStack.Count)); ++x)
			{
				DrawArea.NamedArea entry = (DrawArea.NamedArea)stateStack[x];
				if ((entry.Text == name) || ((name != null) && (entry.Text != null) && name.Equals(entry.Text)))
				{
					return entry.Owner;
				}
			}
			return null;
		}

		/// <summary>
		/// <para>Register a transformed drawarea for future use under a name.</para>
		/// </summary>
		/// <param name="name">The name of the drawarea.</param>
		/// <param name="area">The transformed drawarea.</param>
		internal void RegisterNamedArea(String name, DrawArea area)
		{
			if (stateStack == null)
			{
				stateStack = new ArrayList();
			}
			// At most 10 entries are kept. The oldest is dropped first, and the rest shift down
			// one position.
			if (stateStack.Count >= 10)
			{	// Most 10 snap shots are revisioned at any time.
				stateStack.RemoveAt(0);
			}
			stateStack.Add(new DrawArea.NamedArea(name, area));
		}

		/// <summary>
		/// <para>Get a preivesly registerd shape.</para>
		/// </summary>
		/// <param name="key">The registered key returned by a previous call.</param>
		/// <returns>The shape, or a NULL if the key is invalid.</returns>
		internal virtual ChartDirector.Internal.IIconSource getRegisteredShape(int key)
		{
			// Keys are list positions from RegisterShape, so they stay valid only while nothing is
			// removed from layerStack. Out-of-range keys give null.
			if ((layerStack == null) || (key < 0) || (key >= layerStack.Count))
			{
				return null;
			}
			return (ChartDirector.Internal.IIconSource)layerStack[key];
		}

		/// <summary>
		/// <para>Register a shape, and return its key.</para>
		/// </summary>
		/// <param name="shape">The shape.</param>
		internal int RegisterShape(ChartDirector.Internal.IIconSource shape)
		{
            if (layerStack == null)
            {
                layerStack = new ArrayList();
            }
            layerStack.Add(shape);
            return layerStack.Count - 1;
        }

		/// <summary>
		/// <para>Sets the coortdinate transformation for further drawing of this drawarea onto the parent graphics object.</para>
		/// </summary>
		/// <param name="x">The x-offset of transformation.</param>
		/// <param name="y">The y-offset of transformation.</param>
		/// <param name="angle">The rotation angle in degrees.</param>
		internal virtual void mergeParent(int x, int y, double angle)
		{
		}

		/// <summary>
		/// <para>Test the license status of ChartDirector. Enter evaluation mode if in non-licensed mode.</para>
		/// </summary>
		/// <returns>Returns a true if the license is successfully validated. Returns false if in evaluation mode.</returns>
		private bool DrawWatermark()
		{
			// When EnsureLicense succeeds this returns at once and leaves the image untouched.
			if (EnsureLicense())
			{
				return true;
			}

			// This is in evaluation mode. Draw a warning label.
			rect(0, Height - 9, Width - 1, Height - 1, 0xffff00, 0xffff00);
			// A 9-pixel strip has been painted along the bottom. The label gets shorter as Width
			// drops, and below 60 only the strip remains.
			if (Width >= 234)
			{
				text("ChartDirector (unregistered) from www.advsofteng.com", null, 0, 6.5, 6.5, 0, false,
					Width / 2, Height - 1, 0, 2);
			}
			else if (Width >= 120)
			{
				text("ChartDirector (unregistered)", null, 0, 6.5, 6.5, 0, false, Width / 2, Height - 1, 0, 2);
			}
			else if (Width >= 60)
			{
				text("ChartDirector", null, 0, 6.5, 6.5, 0, false, Width / 2, Height - 1, 0, 2);
			}
			return false;
		}

		/// <summary>
		/// <para>Mix 2 colors with transparency.</para>
		/// </summary>
		/// <param name="dst">The existing color.</param>
		/// <param name="color">The color to draw.</param>
		/// <param name="x">The x-coordinate of the pixel.</param>
		/// <param name="y">The y-coordinate of the pixel.</param>
		/// <returns>The mixed color.</returns>
		private int BlendPixel2(int dst, int color, int x, int y)
		{
			// The color is resolved at (x, y) before its alpha is read, so a dynamic color
			// contributes its value at this pixel.
			color = getARGBColor(color, x, y);
			int dstAlpha = dst >> 24 & 0xff;
			int srcAlpha = color >> 24 & 0xff;
			// The alpha byte counts transparency: 0 is opaque and 0xff is fully transparent. A
			// fully transparent destination or an opaque source yields the source, and a fully
			// transparent source leaves the destination.
			if ((dstAlpha == 0xff) || (srcAlpha == 0))
			{
				return color;
			}
			else if (srcAlpha == 0xff)
			{
				return dst;
			}

			// The source weight is its opacity times 255, and the destination weight is its
			// opacity times the source transparency. They add up to total = 65025 - srcAlpha *
			// dstAlpha, which the early returns keep above zero. Example: srcAlpha 128 over an
			// opaque dst gives weights 32385 and 32640 out of 65025, about an even mix.
			int srcWeight = 255 * (255 - srcAlpha);
			int dstWeight = (255 - dstAlpha) * srcAlpha;
			int product = srcAlpha * dstAlpha;
			int total = 65025 - product;
			// Result transparency is the product of both transparencies divided by 255. Channel
			// sums peak near 255 * 65025, well inside int.
			return (product / 255) << 24 |
				(((dst >> BlockSize & 0xff) * dstWeight + (color >> BlockSize & 0xff) * srcWeight) / total << BlockSize) |
				(((dst >> GREEN_SHIFT & 0xff) * dstWeight + (color >> GREEN_SHIFT & 0xff) * srcWeight) / total << GREEN_SHIFT)|
				(((dst & 0xff) * dstWeight + (color & 0xff) * srcWeight) / total);
		}

		/// <summary>
		/// <para>Mix 2 colors with transparency and lighting attenuation.</para>
		/// </summary>
		/// <param name="pen">The color of the coluring pen or brush.</param>
		/// <param name="color">The color to be lit, whose alpha is the attenuation.</param>
		/// <param name="light">The lighting color.</param>
		/// <returns>The mixed color.</returns>
		private int BlendWeighted(int pen, int color, int light)
		{
			int a = 255 - (color >> 24 & 0xff);
			int b = light >> BlockSize & 0xff;
			int c = light >> GREEN_SHIFT & 0xff;
			int d = light & 0xff;

			// a is the opacity of color, and the light channels are scaled by it. e, computed
			// next, is 255 minus the light's brightness (b + 2c + d) / 4, rounded. White light at
			// full opacity gives (1020 + 2) / 4 = 255, so e = 0.
			if (a != 255)
			{   // apply attenuation
				b = (a * b) / 255;
				c = (a * c) / 255;
				d = (a * d) / 255;
			}

			// Calculate the lighting as (b + c * 2 + d) / 4
			int e = 255 - (b + c * 2 + d + 2) / 4; // Lighting range = 0 - 255

			// f is the pen's opacity. With no pen, or with e at 0, the result keeps color's RGB
			// and takes e as its alpha byte.
			int f = 255 - (pen >> 24 & 0xff);
			if ((f == 0) || (e == 0))
			{
				return (e << 24) | (color & 0xffffff);
			}

			//
			// Opaque coloring pen
			//
			if (f == 0xff)
			{
				// With an opaque pen, each channel mixes pen and color with weights 255 - light
				// and light, so a bright light channel shows more of the color. The result has
				// alpha byte 0.
				b = InterpolateGamma(pen >> BlockSize & 0xff, color >> BlockSize & 0xff, 255 - b, b);
				c = InterpolateGamma(pen >> GREEN_SHIFT & 0xff, color >> GREEN_SHIFT & 0xff, 255 - c, c);
				d = InterpolateGamma(pen & 0xff, color & 0xff, 255 - d, d);
				return b << BlockSize | c << GREEN_SHIFT | d;
			}

			//
			// Translucent coloring pen
			//
			int g = (255 - f) * e / 255;
			if (g == 255)
			{
				return unchecked((int)0xff000000);
			}

			// With a translucent pen, the pen weight is scaled by f and the light weight by 255,
			// keeping both on a 0..65025 scale. The divisor stays above zero because f is at least
			// 1 here. The result alpha g is pen transparency times e / 255.
			b = InterpolateGamma(pen >> BlockSize & 0xff, color >> BlockSize & 0xff, f * (255 - b), 255 * b);
			c = InterpolateGamma(pen >> GREEN_SHIFT & 0xff, color >> GREEN_SHIFT & 0xff, f * (255 - c), 255 * c);
            d = InterpolateGamma(pen & 0xff, color & 0xff, f * (255 - d), 255 * d);
			return g << 24 | b << BlockSize | c << GREEN_SHIFT | d;
		}

		/// <summary>
		/// <para>Mix 2 color components with ratio in gamma corrected space.</para>
		/// </summary>
		/// <param name="first">The first component.</param>
		/// <param name="second">The second component.</param>
		/// <param name="firstWeight">The weight of the first component.</param>
		/// <param name="secondWeight">The weight of the second component.</param>
		/// <returns>The mixed component.</returns>
		private int InterpolateGamma(int first, int second, int firstWeight, int secondWeight)
		{
			RefreshGammaTable();
			byte[] toLinear = imageBytes, fromLinear = imageBytesB;
			// Both components go into linear space with imageBytes, are averaged by weight and are
			// mapped back with imageBytesB. The average stays within 0..255, so it always indexes
			// the 256-entry table. The sum of the weights must be nonzero.
			return fromLinear[(toLinear[first] * firstWeight + toLinear[second] * secondWeight) / (firstWeight + secondWeight)];
		}

		/// <summary>
		/// <para>Update the gamma table based on the gamma value.</para>
		/// </summary>
		private void RefreshGammaTable()
		{
			// The tables are rebuilt only when the value from ComputeChartClearType changes, and
			// imageBytes == null covers the first call. layerLimit stores that value in
			// hundredths.
			int gamma = ComputeChartClearType();
			if (imageBytes == null || layerLimit != gamma)
			{
				layerLimit = gamma;
				// These are the forward and inverse exponents: 220 gives 2.2 and 1/2.2, so 128
				// maps to 56 and 56 maps back to 128. Both tables are replaced together so they
				// always match.
				imageBytes = BuildGammaTable(layerLimit / 100.0);
				imageBytesB = BuildGammaTable(100.0 / layerLimit);
			}
		}

		/// <summary>
		/// <para>Calculates a gamma table.</para>
		/// </summary>
		/// <param name="gamma">The gamma value.</param>
		/// <returns>A 256-entry table for doing the gamma transformation via table lookup.</returns>
		private byte[] BuildGammaTable(double gamma)
		{
			byte[] table = new byte[256];
			for (int i = 0; i < 256; ++i)
			{
				// Entries 0 and 255 map to themselves for any positive exponent.
				table[i] = (byte)Math.Round(Math.Pow(i / 255.0, gamma) * 255.0);
			}
			return table;
		}

		/// <summary>
		/// <para>Draw a horizontal line, with lighting attenuation</para>
		/// </summary>
		/// <param name="startX">X-coordinate of the left end point.</param>
		/// <param name="endX">X-coordinate of the right end point.</param>
		/// <param name="y">Y-coordinate of the line.</param>
		/// <param name="color">Line color.</param>
		private void FillHorizontalSpan(int startX, int endX, int y, int color)
		{
			// The long mask keeps only the top byte after sign extension, so only colors whose
			// alpha byte is 0 take this branch, and this class treats those as opaque. Dynamic
			// colors carry 0xfffe in the top bits, so they always go through BlendPixel2, which
			// resolves them per pixel.
			if ((color & 0xff000000L) == 0L)
			{   // Opaque, no need for lighting
				// There is no clipping here. startX..endX and y must already lie inside the area,
				// since the index is y * Width + x.
				y = y * Width;
				startX += y;
				endX += y;
				while (startX <= endX)
				{
					Pixels[startX++] = color;
				}
			}
			else
			{   // Semi-transparent - use lighting
				int index = y * Width + startX;
				while (startX <= endX)
				{
					Pixels[index] = BlendPixel2(Pixels[index], color, startX, y);
					++startX;
					++index;
				}
			}
		}

		/// <summary>
		/// <para>Draw a vertical line, with lighting attenuation</para>
		/// </summary>
		/// <param name="startY">Y-coordinate of the top end point.</param>
		/// <param name="endY">Y-coordinate of the bottom end point.</param>
		/// <param name="x">X-coordinate of the line.</param>
		/// <param name="color">Line color.</param>
		private void FillVerticalSpan(int startY, int endY, int x, int color)
		{
			// Every pixel is blended, opaque or not, and x and startY..endY must already lie
			// inside the area.
			int index = startY * Width + x;	// avoid multiply in the loop
			while (startY <= endY)
			{
				Pixels[index] = BlendPixel2(Pixels[index], color, x, startY);
				++startY;
				index += Width;
			}
		}

		/// <summary>
		/// <para>Get a font table entry.</para>
		/// </summary>
		/// <param name="index">The font table index.</param>
		/// <returns>The font file name for the corresponding index.</returns>
		private string GetFontName(int index)
		{
			// Any index outside 0..fontNameCount - 1 falls back to slot 0.
			return ((index < 0) || (index >= fontNameCount)) ? fontNames[0] : fontNames[index];
		}

		/// <summary>
		/// <para>Translate a logical font name to its real (physical) font file name. Symbolic names are
		/// translated using the font table.</para>
		/// </summary>
		/// <param name="font">The font file name.</param>
		/// <returns>The real (physical) font file.</returns>
		internal string ResolveFontName(string font)
		{
			if ((font == null) || (font.Length == 0))
			{	// No font specified - load default font
				return GetFontName(0);
			}
			// A dot marks a physical file name, checked before the symbolic names, so "bold.ttf"
			// is returned as is.
			if (font.IndexOf('.') != -1)
			{	// A font name with suffix. It is a physical font name
				return font;
			}

			// Check for symbolic names: normal/bold/italic/boldItalic
			if (font.Equals("normal"))
			{
				return GetFontName(0);
			}
			if (font.Equals("bold"))
			{
				// The symbolic names do not return here. The looked-up name continues through the
				// later checks and may be resolved again.
				font = GetFontName(1);
			}
			if (font.Equals("italic"))
			{
				font = GetFontName(2);
			}
			if (font.Equals("boldItalic"))
			{
				font = GetFontName(3);
			}

			// A name that ParseSuffixNumber reads with the "font" prefix selects that table slot,
			// and a negative result keeps the name.
			int r = ChartDirector.Internal.AngleMath.ParseSuffixNumber(font, "font");
			return (r < 0) ? font : GetFontName(r);
		}

		/// <summary>
		/// <para>This method scan-converts a polygon that may be a regular polygon, a curve, or a mix of both.</para>
		/// </summary>
		/// <param name="segs">The region <c>segs[0] .. segs[cnt - 1]</c> stores the polygon segments.</param>
		/// <param name="cnt">Number of polygon segments in the polygon <c>segs[0] .. segs[cnt - 1]</c>.</param>
		/// <param name="color">The polygon fill color.</param>
		private void FillEdgeList(DrawArea.Edge[] segs, int cnt, int color)
		{
			this.FillEdgeList(segs, cnt, color, false, false);
		}

		/// <summary>
		/// <para>This method scan-converts a polygon that may be a regular polygon, a curve, or a mix of both.</para>
		/// </summary>
		/// <param name="segs">The region <c>segs[0] .. segs[cnt - 1]</c> stores the polygon segments.</param>
		/// <param name="cnt">Number of polygon segments in the polygon <c>segs[0] .. segs[cnt - 1]</c>.</param>
		/// <param name="color">The polygon fill color.</param>
		/// <param name="windingMode">True excludes the first row of the vertical extent.</param>
		private void FillEdgeList(DrawArea.Edge[] segs, int cnt, int color, bool windingMode)
		{
			this.FillEdgeList(segs, cnt, color, windingMode, false);
		}

		/// <summary>
		/// <para>This method scan-converts a polygon that may be a regular polygon, a curve, or a mix of both.</para>
		/// </summary>
		/// <param name="segs">The region <c>segs[0] .. segs[cnt - 1]</c> stores the polygon segments.</param>
		/// <param name="cnt">Number of polygon segments in the polygon <c>segs[0] .. segs[cnt - 1]</c>.</param>
		/// <param name="color">The polygon fill color.</param>
		/// <param name="windingMode">True excludes the first row of the vertical extent.</param>
		/// <param name="skipDrawSeg">Skip drawing segments (for building segment without drawing).</param>
		private void FillEdgeList(DrawArea.Edge[] segs, int cnt, int color, bool windingMode, bool skipDrawSeg)
		{
			// 0xff000000 is the no-fill value: the interior is skipped but the edges are still
			// rendered. cnt must be at least 1, because segs[0] seeds the extent.
			if (color != unchecked((int)0xff000000))
			{
				// Get the vertical extends of the segments
				int minY = segs[0].MinY();
				int topY = segs[0].MaxY();
				for (int mn = 1; mn < cnt; ++mn)
				{
					minY = Math.Min(minY, segs[mn].MinY());
					topY = Math.Max(topY, segs[mn].MaxY());
				}

				// Find with the intersection of the vertical extends of the drawing with the drawarea's
				// vertical extends.
				int startY = Math.Max(clipTop, minY + (windingMode ? 1 : 0));
				// Rows are limited to clipTop..clipBottom, and windingMode leaves out the row at
				// minY. Horizontal clipping is left to hline.
				topY = Math.Min(clipBottom, topY);
				// One buffer holds the crossings of every row in turn, and no row can use more
				// than cnt entries.
				DrawArea.Edge.FontEntry[] xs = new DrawArea.Edge.FontEntry[cnt];
				for (int y = startY; y <= topY; ++y)
				{
					int goLeftRight = 0;
					for (int mn = 0; mn < cnt; ++mn)
					{
						if (segs[mn].Covers(y))
						{
							xs[goLeftRight++] = segs[mn].SpanAt(y);
						}
					}

					// Sorting uses FontEntry's own ordering. Crossings are then paired left to
					// right, so each row must cross an even number of edges.
					Array.Sort(xs, 0, goLeftRight);

					for (int mn = 0; mn < goLeftRight; mn += 2)
					{
						// The fill lies strictly between two crossings' pixel ranges, and those
						// pixels are drawn by Render below. Spans 3..5 and 12..12 fill 6..11,
						// while touching spans fill nothing.
						int startX = xs[mn].End + 1;
						int endX = xs[mn + 1].Start - 1;
						if (startX <= endX)
						{
							hline(startX, endX, y, color); //flat fill
						}
					}
				}
			}

			//
			// Draw the segments
			//
			if (!skipDrawSeg)
			{
				// Edges are drawn after the fill, so they sit on top of it. skipDrawSeg leaves
				// only the fill.
				for (int x = 0; x < cnt; ++x)
				{
					segs[x].Render(this);
				}
			}
		}

		/// <summary>
		/// <para>Returns the boundary table of an ellipse quadrant, reusing the cached table if the
		/// radii are unchanged.</para>
		/// </summary>
		/// <param name="rx">Ellipse radius in x direction.</param>
		/// <param name="ry">Ellipse radius in y direction.</param>
		/// <returns>The ellipse boundary array.</returns>
		private DrawArea.Edge.FontEntry[] GetOuterEdges(int rx, int ry)
		{
			// The cache key is the length ry + 1 plus row 0, which BuildEdgeTable always sets to
			// Start = End = rx. The cached array itself is returned, so callers must not modify
			// it.
			if ((glyphsA != null) && (glyphsA.Length == ry + 1) && (glyphsA[0].End == rx))
			{   // Cache find
				return glyphsA;
			}
			else
			{   // Cache miss - regenerate ellipse boundary array
				glyphsA = BuildEdgeTable(rx, ry);
				return glyphsA;
			}
		}

		/// <summary>
		/// <para>Returns the boundary table of an ellipse quadrant from a second cache.</para>
		/// </summary>
		/// <param name="rx">Ellipse radius in x direction.</param>
		/// <param name="ry">Ellipse radius in y direction.</param>
		/// <returns>The ellipse boundary array.</returns>
		private DrawArea.Edge.FontEntry[] GetInnerEdges(int rx, int ry)
		{
			// A second slot lets two different radii be used alternately without each evicting the
			// other.
			if ((glyphsB != null) && (glyphsB.Length == ry + 1) && (glyphsB[0].End == rx))
			{   // Cache find
				return glyphsB;
			}
			else
			{   // Cache miss - regenerate ellipse boundary array
				glyphsB = BuildEdgeTable(rx, ry);
				return glyphsB;
			}
		}

		/// <summary>
		/// <para>Builds the boundary table of an ellipse quadrant with the midpoint algorithm. Entry y holds
		/// the range of x covered by the boundary in row y.</para>
		/// </summary>
		/// <param name="rx">Ellipse radius in x direction.</param>
		/// <param name="ry">Ellipse radius in y direction.</param>
		/// <returns>The ellipse boundary array.</returns>
		private DrawArea.Edge.FontEntry[] BuildEdgeTable(int rx, int ry)
		{
			DrawArea.Edge.FontEntry[] bounds = new DrawArea.Edge.FontEntry[ry + 1];
			for (int i = 0; i < bounds.Length; ++i)
			{
				bounds[i] = new DrawArea.Edge.FontEntry(0, 0);
			}

			// The squares are long because terms like rxSqr * ry grow as the cube of the radius;
			// 1300^3 is already about 2.2e9, past int.
			long rxSqr = (long)rx * rx;
			long rySqr = (long)ry * ry;

			//
			// The region where |slope| < 1 ends at x = rx * rx / sqrt(rx * rx + ry * ry)
			//
			int switchX = (int)Math.Sqrt((double)rxSqr * rxSqr / (rxSqr + rySqr));
			// switchX, just above, is where the slope magnitude reaches 1: rx^2 / sqrt(rx^2 +
			// ry^2). For rx = ry = 10 that is 100 / 14.14, truncated to 7. err starts as the
			// midpoint decision value for the first step from (0, ry).
			long err = rySqr - rxSqr * ry + rxSqr / 4;

			//
			// Starting from (0, ry), move along +x and record the horizontal strip of each row
			//
			int thisY = ry;
			// In the first region x steps, and each row records the x range the boundary covers.
			// When the row drops, the new row starts at x + 1.
			bounds[thisY].Start = 0;
			for (int x = 0; (x <= switchX) && (thisY > 0); ++x)
			{
				bounds[thisY].End = x;
				if (err < 0)
				{
					err += rySqr * (x * 2 + 3);
				}
				else
				{
					err += rySqr * (x * 2 + 3) + rxSqr * (2 - 2 * thisY);
					--thisY;
					bounds[thisY].Start = x + 1;
				}
			}
			// lastY is the row where the first region stopped. Rows 0..lastY, including that one,
			// are overwritten by the second region.
			int lastY = thisY;

			//
			// Starting from (rx, 0), move along +y and record one pixel for each remaining row
			//
			err = rxSqr - rySqr * rx + rySqr / 4;
			// The second region steps y from row 0 with x = rx, writing one pixel per row. x
			// shrinks whenever err is non-negative. With ry = 0 the first loop never runs, and the
			// table is the single row [rx, rx].
			int thisX = rx;
			for (int y = 0; y <= lastY; ++y)
			{
				bounds[y].Start = bounds[y].End = thisX;
				if (err < 0)
				{
					err += rxSqr * (y * 2 + 3);
				}
				else
				{
					err += rxSqr * (y * 2 + 3) + rySqr * (2 - 2 * thisX);
					--thisX;
				}
			}
			return bounds;
		}


		/// <summary>
		/// <para>Adds the edges of an arc segment, splitting it where it wraps.</para>
		/// </summary>
		/// <param name="segs">The region <c>segs[0] .. segs[cnt - 1]</c> stores the polygon segments.</param>
		/// <param name="cnt">Number of polygon segments in the region <c>segs[0] .. segs[cnt - 1]</c>.</param>
		/// <param name="bounds">The ellipse boundary table.</param>
		/// <param name="cx">The center x-coordinate.</param>
		/// <param name="cy">The center y-coordinate.</param>
		/// <param name="rx">The horizontal radius.</param>
		/// <param name="ry">The vertical radius.</param>
		/// <param name="spanStart">The starting angle of the arc.</param>
		/// <param name="spanEnd">The ending angle of the arc.</param>
		/// <param name="startX">The x-coordinate of the arc start.</param>
		/// <param name="startY">The y-coordinate of the arc start.</param>
		/// <param name="endX">The x-coordinate of the arc end.</param>
		/// <param name="endY">The y-coordinate of the arc end.</param>
		/// <param name="color">The segment color.</param>
		/// <param name="flip">Passed on to each edge.</param>
		/// <return>The new count of segments in the region <c>segs[0] .. segs[cnt - 1]</c>.</return>
		private int AddArcEdges(DrawArea.Edge[] segs, int cnt, DrawArea.Edge.FontEntry[] bounds, int cx, int cy, 
			int rx, int ry, double spanStart, double spanEnd, int startX, int startY, int endX, int endY, 
			int color, bool flip)
		{
			// Pieces are split at (0, -ry), angle 180, and at (0, ry), angle 0 or 360. Each
			// ArcEdge therefore stays in one half: x >= 0 for 0..180 and x <= 0 for 180..360. segs
			// needs room for up to three new entries.
			if (spanStart <= spanEnd)
				if ((spanEnd <= 180) || (spanStart >= 180))
				{		// Simple case 1 - Normal span, no wraps
					segs[cnt++] = new DrawArea.ArcEdge(
						cx, cy, bounds, startX, startY, endX, endY, color, flip);
				}
				else
				{		// Normal span, with (y = 0) wrap
					segs[cnt++] = new DrawArea.ArcEdge(
						cx, cy, bounds, startX, startY, 0, -ry, color, flip);
					segs[cnt++] = new DrawArea.ArcEdge(
						cx, cy, bounds, 0, -ry, endX, endY, color, flip);
				}
			else
				if (spanStart < 180)
				{		// Bulging, with (x = 0) wrap
					// spanStart > spanEnd means the arc passes 360. Starting below 180, it crosses
					// both 180 and 360 and needs three pieces, the middle one being the whole
					// negative-x half.
					segs[cnt++] = new DrawArea.ArcEdge(
						cx, cy, bounds, startX, startY, 0, -ry, color, flip);
					segs[cnt++] = new DrawArea.ArcEdge(
						cx, cy, bounds, 0, -ry, 0, ry, color, flip);
					segs[cnt++] = new DrawArea.ArcEdge(
						cx, cy, bounds, 0, ry, endX, endY, color, flip);
				}
				else
					if (spanEnd > 180)
					{		// Bulging, with both wraps
						// Starting at or past 180 and ending past 180, the arc runs through 360
						// and all of 0..180, then on past 180.
						segs[cnt++] = new DrawArea.ArcEdge(
							cx, cy, bounds, startX, startY, 0, ry, color, flip);
						segs[cnt++] = new DrawArea.ArcEdge(
							cx, cy, bounds, 0, ry, 0, -ry, color, flip);
						segs[cnt++] = new DrawArea.ArcEdge(
							cx, cy, bounds, 0, -ry, endX, endY, color, flip);
					}
					else
					{		// Bulging, with (y = 0) wrap
						// Ending at or before 180, only the 360 crossing splits the arc.
						segs[cnt++] = new DrawArea.ArcEdge(
							cx, cy, bounds, startX, startY, 0, ry, color, flip);
						segs[cnt++] = new DrawArea.ArcEdge(
							cx, cy, bounds, 0, ry, endX, endY, color, flip);
					}
			return cnt;
		}

		/// <summary>
		/// <para>Given an ellipse-like boundary quadrant and an angle, computes the the point
		/// exactly on (or if this point is not on the arc, computes the nearest point to the point) the 
		/// ellipse-like boundary corresponding to the angle.</para>
		/// </summary>
		/// <param name="bounds">The ellipse-like boundaries.</param>
		/// <param name="rx">The horizontol radius.</param>
		/// <param name="ry">The vertical radius.</param>
		/// <param name="angle">The angle in degrees to be computed.</param>
		/// <returns>An integer point corresponding to the angle.</returns>
		private DrawArea.ArcPoint FindArcPoint(DrawArea.Edge.FontEntry[] bounds, int rx, int ry, double angle)
		{
			DrawArea.ArcPoint result = new DrawArea.ArcPoint();
			result.High = (int)ChartDirector.Internal.NumericUtil.RoundHalfUp(ry * Math.Cos(ChartDirector.Internal.NumericUtil.DegreesToRadians(angle)));
			result.Low = (int)ChartDirector.Internal.NumericUtil.RoundHalfUp(rx * Math.Sin(ChartDirector.Internal.NumericUtil.DegreesToRadians(angle)));
			// High is the y offset (ry * cos) and Low the x offset (rx * sin), so angle 0 is (0,
			// ry) and 180 is (0, -ry). After rounding |High| never exceeds ry, so the row index
			// stays within the table.
			DrawArea.Edge.FontEntry bound = bounds[Math.Abs(result.High)];
			int ys = Math.Abs(result.Low);
			if ((ys >= bound.Start) && (ys <= bound.End))
			{
				return result;
			}

			// A point off the rasterized boundary moves to the nearer end of its row's x range.
			// The ranges are stored as magnitudes.
			if (ys < bound.Start)
			{
				result.Low = bound.Start;
			}
			else
			{
				result.Low = bound.End;
			}
			// The sign is restored from the angle alone, taking angles above 180 as the negative-x
			// half, which holds for angles within 0..360.
			if (angle > 180)
			{
				result.Low = -result.Low;
			}
			return result;
		}

		/// <summary>
		/// <para>Adds the shapes of an elliptical arc segment, splitting it where it wraps.</para>
		/// </summary>
		/// <param name="segs">The region <c>segs[0] .. segs[cnt - 1]</c> stores the polygon segments.</param>
		/// <param name="cnt">Number of polygon segments in the region <c>segs[0] .. segs[cnt - 1]</c>.</param>
		/// <param name="cx">The center x-coordinate.</param>
		/// <param name="cy">The center y-coordinate.</param>
		/// <param name="rx">The horizontal radius.</param>
		/// <param name="ry">The vertical radius.</param>
		/// <param name="spanStart">The starting angle of the arc.</param>
		/// <param name="spanEnd">The ending angle of the arc.</param>
		/// <param name="startX">The x-coordinate of the arc start.</param>
		/// <param name="startY">The y-coordinate of the arc start.</param>
		/// <param name="endX">The x-coordinate of the arc end.</param>
		/// <param name="endY">The y-coordinate of the arc end.</param>
		/// <param name="color">The segment color.</param>
		/// <param name="flip">Passed on to each shape.</param>
		/// <return>The new count of segments in the region <c>segs[0] .. segs[cnt - 1]</c>.</return>
		private int AddShapeArcEdges(DrawArea.Geometry[] segs, int cnt, int cx, int cy, int rx, int ry,
			double spanStart, double spanEnd, double startX, double startY, double endX, double endY, int color, bool flip)
		{
			// This is the same split as AddArcEdges, with fractional end points and
			// EllipseScanline pieces. Up to three entries are added.
			if (spanStart <= spanEnd)
				if ((spanEnd <= 180) || (spanStart >= 180))
				{		// Simple case 1 - Normal span, no wraps
					segs[cnt++] = new DrawArea.EllipseScanline(
						cx, cy, rx, ry, startX, startY, endX, endY, color, flip);
				}
				else
				{		// Normal span, with (y = 0) wrap
					segs[cnt++] = new DrawArea.EllipseScanline(
						cx, cy, rx, ry, startX, startY, 0, -ry, color, flip);
					segs[cnt++] = new DrawArea.EllipseScanline(
						cx, cy, rx, ry, 0, -ry, endX, endY, color, flip);
				}
			else
				if (spanStart < 180)
				{		// Bulging, with (x = 0) wrap
					segs[cnt++] = new DrawArea.EllipseScanline(
						cx, cy, rx, ry, startX, startY, 0, -ry, color, flip);
					segs[cnt++] = new DrawArea.EllipseScanline(
						cx, cy, rx, ry, 0, -ry, 0, ry, color, flip);
					segs[cnt++] = new DrawArea.EllipseScanline(
						cx, cy, rx, ry, 0, ry, endX, endY, color, flip);
				}
				else
					if (spanEnd > 180)
					{		// Bulging, with both wraps
						segs[cnt++] = new DrawArea.EllipseScanline(
							cx, cy, rx, ry, startX, startY, 0, ry, color, flip);
						segs[cnt++] = new DrawArea.EllipseScanline(
							cx, cy, rx, ry, 0, ry, 0, -ry, color, flip);
						segs[cnt++] = new DrawArea.EllipseScanline(
							cx, cy, rx, ry, 0, -ry, endX, endY, color, flip);
					}
					else
						if (spanEnd > 0)
						{		// Bulging, with (y = 0) wrap
							segs[cnt++] = new DrawArea.EllipseScanline(
								cx, cy, rx, ry, startX, startY, 0, ry, color, flip);
							segs[cnt++] = new DrawArea.EllipseScanline(
								cx, cy, rx, ry, 0, ry, endX, endY, color, flip);
						}
						else
						{
							// A spanEnd of 0 ends at (0, ry), where the first piece already stops,
							// so no second piece is added. Any spanEnd not above 0 takes this
							// single piece.
							segs[cnt++] = new DrawArea.EllipseScanline(
								cx, cy, rx, ry, startX, startY, 0, ry, color, flip);
						}
			return cnt;
		}

		/// <summary>
		/// <para>This method scan-converts a polygon that may be a regular polygon, a curve, or a mix of both.</para>
		/// </summary>
		/// <param name="segs">The region <c>segs[0] .. segs[cnt - 1]</c> stores the polygon segments.</param>
		/// <param name="cnt">Number of polygon segments in the region <c>segs[0] .. segs[cnt - 1]</c>.</param>
		/// <param name="color">The polygon fill color.</param>
		private void FillShapeEdgeList(DrawArea.Geometry[] segs, int cnt, int color)
		{
			this.FillShapeEdgeList(segs, cnt, color, false);
		}

		/// <summary>
		/// <para>This method scan-converts a polygon that may be a regular polygon, a curve, or a mix of both.</para>
		/// </summary>
		/// <param name="segs">The region <c>segs[0] .. segs[cnt - 1]</c> stores the polygon segments.</param>
		/// <param name="cnt">Number of polygon segments in the region <c>segs[0] .. segs[cnt - 1]</c>.</param>
		/// <param name="color">The polygon fill color.</param>
		/// <param name="windingMode">True excludes the first row of the vertical extent.</param>
		private void FillShapeEdgeList(DrawArea.Geometry[] segs, int cnt, int color, bool windingMode)
		{
			this.FillShapeEdgeList(segs, cnt, color, windingMode, false);
		}

		/// <summary>
		/// <para>This method scan-converts a polygon that may be a regular polygon, a curve, or a mix of both.</para>
		/// </summary>
		/// <param name="segs">The region <c>segs[0] .. segs[cnt - 1]</c> stores the polygon segments.</param>
		/// <param name="cnt">Number of polygon segments in the region <c>segs[0] .. segs[cnt - 1]</c>.</param>
		/// <param name="color">The polygon fill color.</param>
		/// <param name="windingMode">True excludes the first row of the vertical extent.</param>
		/// <param name="skipDrawSeg">Skip drawing segments (for building segment without drawing).</param>
		private void FillShapeEdgeList(DrawArea.Geometry[] segs, int cnt, int color, bool windingMode, bool skipDrawSeg)
		{
			if (color != unchecked((int)0xff000000))
			{
				// Get the vertical extends of the segments
				int minY = (int)segs[0].MinY();
				// Extents come from fractional MinY and MaxY, and Ceiling and Floor keep only
				// whole rows inside them.
				int topY = (int)segs[0].MaxY();
				for (int mn = 1; mn < cnt; ++mn)
				{
					minY = Math.Min(minY, (int)Math.Ceiling(segs[mn].MinY()));
					topY = Math.Max(topY, (int)Math.Floor(segs[mn].MaxY()));
				}

				// Find with the intersection of the vertical extends of the drawing with the drawarea's
				// vertical extends.
				int startY = Math.Max(clipTop, minY + (windingMode ? 1 : 0));
				topY = Math.Min(clipBottom, topY);
				DrawArea.Geometry.EdgeSample[] xs = new DrawArea.Geometry.EdgeSample[cnt];
				for (int y = startY; y <= topY; ++y)
				{
					int goLeftRight = 0;
					for (int mn = 0; mn < cnt; ++mn)
					{
						if (segs[mn].Covers(y))
						{
							xs[goLeftRight++] = segs[mn].SpanAt(y);
						}
					}

					// Pairing follows the same rule: each row needs an even count of crossings.
					Array.Sort(xs, 0, goLeftRight);

					for (int mn = 0; mn < goLeftRight; mn += 2)
					{
						// The fractional samples of each pair are passed on as they are, together
						// with windingMode.
						DrawEdgeSpans(y, xs[mn], xs[mn + 1], color, windingMode, false);
					}
				}
			}

			//
			// Draw the segments
			//
			if (!skipDrawSeg)
			{
				for (int x = 0; x < cnt; ++x)
				{
					segs[x].Render(this);
				}
			}
		}
        #endregion Internal Members
    }
}
