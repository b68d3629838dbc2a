using System;
using System.Drawing;

namespace ChartDirector.Internal
{
	internal class TextBitmap : TextBlockBase
	{
		internal TextBitmap(System.Drawing.Font font, String text, int leftOffset, int extraSpace, int quality)
		{
			this.font = font;
			// Quality 1 maps to anti-aliasing, 4 and 5 map to ClearType, and anything else maps to
			// one bit per pixel.
			System.Drawing.Text.TextRenderingHint renderMethod = translateRenderMethod(quality);

			RectangleF extent = TextMeasurer.MeasureText(font, text, renderMethod);

			width = extent.Width;
			vDrawOffset = 0;

			xOffset = -leftOffset;
			yOffset = extraSpace + (int)NumericUtil.RoundHalfUp(extent.Y);

			//
			// Create a mini bitmap to draw the text on, and measure the actual extents in order
			// to get the text size.
			//
			float gapAllowance = System.Math.Max(extent.X, (float)(extraSpace / 2));
			// This adds a right margin of at least the left gap or half of extraSpace, halved as
			// an integer so 5 gives 2.
			dx = (int)NumericUtil.RoundHalfUp(extent.X + extent.Width + gapAllowance);
			// The top gap is repeated below the box. For example, Y 3 and Height 14 give 20.
			dy = (int)NumericUtil.RoundHalfUp(extent.Y + extent.Height + extent.Y);

			bitmap = null;
			this.renderMethod = quality;

			if ((dx > 0) && (dy > 0))
			{
				//
				// Create the mini bitmap to draw the text on
				//
				Bitmap tempBitmap = new Bitmap(dx, dy);
				tempBitmap.SetResolution(96, 96);
				Graphics tempGraphics = Graphics.FromImage(tempBitmap);

				tempGraphics.TextRenderingHint = renderMethod;
				if (renderMethod == System.Drawing.Text.TextRenderingHint.ClearTypeGridFit)
				{
					// ClearType text is drawn white on black, and coverage is then read from R, G
					// and B instead of alpha.
					tempGraphics.Clear(Color.Black);
					tempGraphics.TextContrast = 0;
				}

				SolidBrush whiteBrush = new SolidBrush(Color.White);

				//
				// Draw the text on the mini bitmap
				//
				tempGraphics.DrawString(text, font, whiteBrush, 0, 0, TextMeasurer.FitBlackBoxFormat);

				//
				// Collect the coverage of each pixel: one byte per pixel, or three bytes per
				// pixel when the separate R, G and B values are kept.
				//
                int bitsPerPixel;
                // Three bytes per pixel are kept only for quality 5.
                if (this.renderMethod != 5)
                    bitsPerPixel = 1;
                else
                    bitsPerPixel = 3;

				byte[] alphaChannel = new byte[tempBitmap.Height * tempBitmap.Width * bitsPerPixel];

				//
				// Get the alpha channel
				//
				for (int y = 0; y < tempBitmap.Height; ++y)
				{
					// Each row starts one pixel early because the index is advanced before each
					// write.
					int alphaChannelIndex = (y * tempBitmap.Width - 1) * bitsPerPixel;
					for (int x = 0; x < tempBitmap.Width; ++x)
					{
						alphaChannelIndex += bitsPerPixel;

						switch (tempGraphics.TextRenderingHint)
						{
							case System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit:
							{
								alphaChannel[alphaChannelIndex] = tempBitmap.GetPixel(x, y).A;
								break;
							}
							case System.Drawing.Text.TextRenderingHint.ClearTypeGridFit:
							{
								// Green counts twice and the +2 rounds. For example, R 100, G 200
								// and B 60 give 140.
								Color color = tempBitmap.GetPixel(x, y);
								if (this.renderMethod == 5)
								{
									//
									// Keep the separate R, G and B values.
									//
									alphaChannel[alphaChannelIndex] = color.R;
									alphaChannel[alphaChannelIndex + 1] = color.G;
									alphaChannel[alphaChannelIndex + 2] = color.B;
								}
								else
								{
									//
									// Otherwise use a weighted average of R, G and B as the
									// alpha channel.
									//
									alphaChannel[alphaChannelIndex] = (byte)((color.B + color.R +
										color.G * 2 + 2) / 4);
								}
								break;
							}
							default:
							{
								Color color = tempBitmap.GetPixel(x, y);

								//
								// Boost the stronger alpha values.
								//
								int alpha = color.A;
								// Values from 170 up move halfway to 256, so 170 becomes 213 and
								// 255 stays 255. Rounding up to steps of 17 then turns 213 into
								// 221, keeps 0 and 255, and never exceeds a byte.
								if (alpha >= 170)
									alpha = (256 + alpha) / 2;

								//
								// Round the result up to a multiple of 17
								//
								alphaChannel[alphaChannelIndex] = (byte)((alpha + 16) / 17 * 17);
								break;
							}
						}
					}
				}

				//
				// Crop the bitmap so there are no wasted zero pixels
				//
				renderToBitmap(alphaChannel, bitsPerPixel);

				whiteBrush.Dispose();
				tempGraphics.Dispose();
				tempBitmap.Dispose();
			}

			// There is no bitmap when the size is not positive or every coverage byte is zero.
			if (bitmap == null)
				xOffset = yOffset = dx = dy = 0;
		}

		private System.Drawing.Text.TextRenderingHint translateRenderMethod(int quality)
		{
			switch (quality)
			{
				case 1:
					return System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;

				case 4:
				case 5:
					return System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;

				default:
					return System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
			}
		}

		//
		// Crop the bitmap to get rid of unused pixels around the drawn text.
		//
		private void renderToBitmap(byte[] alphaChannel, int bitsPerPixel)
		{
			// Columns are counted in bytes, so with 3 bytes per pixel one pixel spans three
			// columns.
			int rowLen = dx * bitsPerPixel;

			//
			// Find the last non-zero byte of the bitmap
			//
			int lastNonZero = alphaChannel.Length;
			while (lastNonZero > 0)
			{
				if (alphaChannel[--lastNonZero] != 0)
					break;
			}

			//
			// If there is nothing to draw, there is no need to create a bitmap.
			//
			if (lastNonZero == 0)
				return;

			//
			// Find the amount to crop at the top of the bitmap
			//
			int index = -1;
			while (alphaChannel[++index] == 0) ;
			// The top crop is the row of the first non-zero byte. Rows below the last non-zero
			// byte are dropped through newdy.
			int numTopCropRow = index / rowLen;

			//
			// Number of rows up to and including the last non-empty row
			//
			int newdy = lastNonZero / rowLen + 1;

			//
			// Find the leftmost non-zero column of the alpha channel
			//
			int slice;
			// Each byte column is scanned from the bottom row up in steps of rowLen. A column is
			// always found because some byte is non-zero.
			for (slice = 0; slice < rowLen; ++slice)
			{
				int leftMostBitRow = slice + alphaChannel.Length - rowLen;
				while (leftMostBitRow >= 0)
				{
					if (alphaChannel[leftMostBitRow] != 0)
						break;
					leftMostBitRow -= rowLen;
				}
				if (leftMostBitRow >= 0)
					break;
			}

			//
			// Crop the remaining bitmap to the left
			//
			int numLeftCropPixel = slice / bitsPerPixel;

			//
			// Find the rightmost non-zero column of the alpha channel.
			//
			int rightMostShift;
			for (rightMostShift = rowLen - 1; rightMostShift >= 0; --rightMostShift)
			{
				int rightMostBitRow = rightMostShift + alphaChannel.Length - rowLen;
				while (rightMostBitRow >= 0)
				{
					if (alphaChannel[rightMostBitRow] != 0)
						break;
					rightMostBitRow -= rowLen;
				}
				if (rightMostBitRow >= 0)
					break;
			}

			//
			// Crop to the right
			//
			int numRightCropPixel = rightMostShift / bitsPerPixel;
			// The +1 makes the right bound exclusive. For example, with rowLen 30 and outer
			// non-zero columns 3 and 22, left is 1, right is 8 and the width is 7 pixels.
			numRightCropPixel = numRightCropPixel + 1;

			//
			// Crop the boundaries
			//
			yOffset -= numTopCropRow;
			dy = newdy - numTopCropRow;
			xOffset += numLeftCropPixel;
			// Source rows are still laid out at the uncropped width.
			int orgdx = dx;
			dx = numRightCropPixel - numLeftCropPixel;
			rowLen = dx * bitsPerPixel;

			bitmap = new byte[rowLen * dy];

			//
			// Copy the cropped bitmap to the result
			//
			for (int y = 0; y < dy; ++y)
			{
				int sourceOffset = ((y + numTopCropRow) * orgdx + numLeftCropPixel)
					* bitsPerPixel;
				int destOffset = y * rowLen;
				for (int x = 0; x < rowLen; ++x)
					bitmap[destOffset++] = alphaChannel[sourceOffset++];
			}
		}
	}
}
