/*
 * Computes per-pixel colors for a DrawArea and provides static ARGB helpers that scale, blend
 * toward white or change lightness. Every helper splits off the top byte and puts it back
 * unchanged. If that byte is 0xFF, the value GifDecoder writes for transparent pixels, the input
 * is returned untouched. colorAt passes the area's color lookup through ApplyOpacity, while
 * AdjustLightness goes through RgbToHsl and back through HslToRgb.
 */
using System;

namespace ChartDirector.Internal
{
	internal class ArgbColorSource : IZoneColorCallback
	{
		private DrawArea drawArea;

		private int color;

		private int opacity;

		internal ArgbColorSource(DrawArea area, int colorValue, int opacityValue)
		{
			drawArea = area;
			color = colorValue;
			opacity = opacityValue;
		}

		/// <summary>
		/// Resolves the stored color at this pixel through the draw area, then scales it by the
		/// stored factor.
		/// </summary>
		internal override int colorAt(int x, int y)
		{
			int argbColor = drawArea.getARGBColor(color, x, y);
			return ApplyOpacity(argbColor, opacity);
		}

		/// <summary>
		/// factor is in 1/1024 units. Up to 1024, each channel is multiplied by factor/1024, so 512
		/// turns red 200 into 100. Above 1024, the distance to 255 is divided by factor/1024, so
		/// 2048 turns 100 into 255 - 77 = 178. Zero or below leaves only the top byte.
		/// </summary>
		internal static int ApplyOpacity(int argb, int factor)
		{
			int num = argb & unchecked((int)0xFF000000);
			if (num == -16777216)
			{
				return argb;
			}
			if (factor <= 0)
			{
				return num;
			}
			int num2 = (argb >> 16) & 0xFF;
			int num3 = (argb >> 8) & 0xFF;
			int num4 = argb & 0xFF;
			if (factor <= 1024)
			{
				return (num2 * factor >> 10 << 16) | (num3 * factor >> 10 << 8) | (num4 * factor >> 10) | num;
			}
			return ((255 - (255 - num2 << 10) / factor) << 16) | ((255 - (255 - num3 << 10) / factor) << 8) | (255 - (255 - num4 << 10) / factor) | num;
		}

		/// <summary>
		/// Each channel becomes (scale*c*(1024-blend) + 255*1024*blend) &gt;&gt; 20, clamped to
		/// 0..255. That is, it is scaled by scale/1024 and mixed toward 255 by blend/1024; with
		/// scale 1024 and blend 512, a channel of 0 becomes 127.
		/// </summary>
		internal static int BlendColor(int argb, int scale, int blend)
		{
			int num = argb & unchecked((int)0xFF000000);
			if (num == -16777216)
			{
				return argb;
			}
			int num2 = (argb >> 16) & 0xFF;
			int num3 = (argb >> 8) & 0xFF;
			int num4 = argb & 0xFF;
			int num5 = 261120 * blend;
			num2 = NumericUtil.ClampInt(0, (scale * num2 * (1024 - blend) + num5) >> 20, 255);
			num3 = NumericUtil.ClampInt(0, (scale * num3 * (1024 - blend) + num5) >> 20, 255);
			num4 = NumericUtil.ClampInt(0, (scale * num4 * (1024 - blend) + num5) >> 20, 255);
			return num | (num2 << 16) | (num3 << 8) | num4;
		}

		/// <summary>
		/// Factors up to 1 multiply the HSL lightness. Above 1, the gap to full lightness shrinks
		/// by e^(4*(factor-1)), so 1.5 divides it by about 7.4 and the result never passes 1.
		/// </summary>
		internal static int AdjustLightness(int argb, double factor)
		{
			int num = argb & unchecked((int)0xFF000000);
			if (num == -16777216)
			{
				return argb;
			}
			double[] array = RgbToHsl(argb);
			if (factor > 1.0)
			{
				array[2] = 1.0 - (1.0 - array[2]) / System.Math.Exp(factor * 4.0 - 4.0);
			}
			else
			{
				array[2] *= factor;
			}
			int num2 = HslToRgb(array[0], array[1], array[2]);
			return num | num2;
		}

		/// <summary>
		/// Hue is in degrees, saturation and lightness in 0..1; the result has a zero top byte so
		/// the caller can OR its own back in.
		/// </summary>
		private static int HslToRgb(double hue, double saturation, double lightness)
		{
			double num = ((lightness >= 0.5) ? (lightness + saturation - lightness * saturation) : (lightness * (1.0 + saturation)));
			double num2 = 2.0 * lightness - num;
			double num3 = hue / 360.0;
			double[] array = new double[3]
			{
				num3 + 0.33333333333333331,
				num3,
				num3 - 0.33333333333333331
			};
			double[] array2 = new double[3];
			for (int i = 0; i < 3; i++)
			{
				double num4 = array[i];
				if (num4 < 0.0)
				{
					num4 += 1.0;
				}
				if (num4 > 1.0)
				{
					num4 -= 1.0;
				}
				double d = ((!(num4 < 0.16666666666666666)) ? ((!(num4 < 0.5)) ? ((!(num4 < 0.66666666666666663)) ? num2 : (num2 + (num - num2) * (2.0 / 3.0 - num4) * 6.0)) : num) : (num2 + (num - num2) * 6.0 * num4));
				array2[i] = d;
			}
			// Multiplying by just under 256 before flooring maps 1.0 to 255 rather than 256.
			int num5 = (int)System.Math.Floor(array2[0] * 255.9999999999);
			int num6 = (int)System.Math.Floor(array2[1] * 255.9999999999);
			int num7 = (int)System.Math.Floor(array2[2] * 255.9999999999);
			return (num5 << 16) | (num6 << 8) | num7;
		}

		/// <summary>
		/// Returns {hue in degrees 0..360, saturation, lightness}; gray input, where max equals
		/// min, gives hue 0 and saturation 0.
		/// </summary>
		private static double[] RgbToHsl(int argb)
		{
			double num = (double)((argb >> 16) & 0xFF) / 255.0;
			double num2 = (double)((argb >> 8) & 0xFF) / 255.0;
			double num3 = (double)(argb & 0xFF) / 255.0;
			double num4 = System.Math.Max(num, System.Math.Max(num2, num3));
			double num5 = System.Math.Min(num, System.Math.Min(num2, num3));
			double num6 = 0.0;
			double num7 = 0.0;
			double num8 = 0.0;
			if (num4 != num5)
			{
				if (num4 == num)
				{
					num6 = ((!(num2 >= num3)) ? (60.0 * (num2 - num3) / (num4 - num5) + 360.0) : (60.0 * (num2 - num3) / (num4 - num5)));
				}
				else if (num4 == num2)
				{
					num6 = 60.0 * (num3 - num) / (num4 - num5) + 120.0;
				}
				else
				{
					num6 = 60.0 * (num - num2) / (num4 - num5) + 240.0;
				}
			}
			num7 = (num4 + num5) / 2.0;
			num8 = ((!(num4 == num5)) ? ((!(num7 <= 0.5)) ? ((num4 - num5) / (2.0 - (num4 + num5))) : ((num4 - num5) / (num4 + num5))) : 0.0);
			double[] array = new double[3];
			array[0] = num6;
			array[1] = num8;
			array[2] = num7;
			return array;
		}
	}
}
