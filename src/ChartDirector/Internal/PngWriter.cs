/*
 * Builds a PNG stream chunk by chunk. WriteImageHeader writes two fixed leading words and the
 * header chunk, and stores width, height, bit depth, color type and interlacing for the pixel
 * writers, so it has to be called first. Each chunk is framed by BeginChunk and EndChunk: the
 * length is written raw, and the type and body pass through WriteByte or WriteBytes, so the
 * running CRC covers exactly those bytes. Pixel rows go through the nested IdatCompressor, which
 * deflates them and cuts the output into data chunks of at most 32768 bytes. The other writers
 * each emit one chunk, and WriteEnd closes the stream with an empty chunk.
 */
using System;
using System.IO;
namespace ChartDirector.Internal
{
	internal class PngWriter
	{
		/// <summary>
		/// Streams filtered rows into one Deflater and turns its output into data chunks; one
		/// instance serves one image.
		/// </summary>
		private class IdatCompressor
		{
			internal PngWriter owner;
			private Deflater deflater;
			private byte[] buffer;
			private int length;
			private byte[] single = new byte[1];
			internal IdatCompressor(PngWriter writer, int bufferSize)
			{
				this.owner = writer;
				this.deflater = new Deflater();
				// Level 5 is fixed. Palette images and depths under 8 also get strategy
				// DeflateStrategy.b.
				this.deflater.SetLevel(5);
				this.buffer = new byte[bufferSize];
				this.length = 0;
				if (writer.colorType == 3 || writer.bitDepth < 8)
				{
					this.deflater.SetStrategy(DeflateStrategy.b);
				}
			}
			/// <summary>
			/// Hands the input to the deflater and drains output until it asks for more, so the
			/// whole array is consumed before returning; null is ignored.
			/// </summary>
			internal void WriteBytes(byte[] data)
			{
				if (data == null)
				{
					return;
				}
				this.deflater.SetInput(data);
				while (!this.deflater.NeedsInput())
				{
					this.Drain();
				}
			}
			/// <summary>
			/// Reuses a one-element array for the per-row filter byte.
			/// </summary>
			internal void WriteByte(int value)
			{
				this.single[0] = (byte)value;
				this.WriteBytes(this.single);
			}
			/// <summary>
			/// After finishing, drains until the deflater reports done, then writes any partial
			/// buffer as a final, shorter chunk.
			/// </summary>
			internal void Finish()
			{
				this.deflater.Finish();
				while (!this.deflater.IsFinished())
				{
					this.Drain();
				}
				if (this.length > 0)
				{
					this.owner.WriteChunk(1229209940, this.buffer, 0, this.length);
				}
			}
			/// <summary>
			/// Deflated bytes fill the buffer from length onward. A full buffer is written as one
			/// chunk of exactly bufferSize bytes, and filling restarts at offset 0.
			/// </summary>
			private void Drain()
			{
				this.length += this.deflater.Deflate(this.buffer, this.length, this.buffer.Length - this.length);
				if (this.length >= this.buffer.Length)
				{
					this.owner.WriteChunk(1229209940, this.buffer);
					this.length = 0;
				}
			}
		}
		private Stream output;
		private int width;
		private int height;
		private int bitDepth;
		private int colorType;
		private bool interlaced;
		/// <summary>
		/// Running checksum of the current chunk; reset in BeginChunk and written in EndChunk.
		/// </summary>
		private Crc32 crc = new Crc32();
		internal PngWriter(Stream stream)
		{
			this.output = stream;
		}
		internal void WriteImageHeader(int imageWidth, int imageHeight, int depth, int type, bool interlace)
		{
			// These two words precede all chunks and are written raw, outside any CRC.
			this.WriteRawInt(-1991225785);
			this.WriteRawInt(218765834);
			this.width = imageWidth;
			this.height = imageHeight;
			this.bitDepth = depth;
			this.colorType = type;
			this.interlaced = interlace;
			int interlaceMethod;
			if (!interlace)
			{
				interlaceMethod = 0;
			}
			else
			{
				interlaceMethod = 1;
			}
			// Compression and filter methods are always 0; the interlace method is 1 when
			// requested.
			this.WriteHeaderChunk(imageWidth, imageHeight, depth, type, interlaceMethod, 0, 0);
		}
		private void WriteHeaderChunk(int imageWidth, int imageHeight, int depth, int type, int interlaceMethod, int compressionMethod, int filterMethod)
		{
			this.BeginChunk(1229472850, 13);
			this.WriteInt(imageWidth);
			this.WriteInt(imageHeight);
			this.WriteByte(depth);
			this.WriteByte(type);
			this.WriteByte(compressionMethod);
			this.WriteByte(filterMethod);
			this.WriteByte(interlaceMethod);
			this.EndChunk();
		}
		/// <summary>
		/// Writes count palette entries of three bytes each, taken from bits 16-23, 8-15 and 0-7 of
		/// each color.
		/// </summary>
		internal void WritePalette(int[] colors, int count)
		{
			byte[] array = new byte[count * 3];
			int num = 0;
			for (int i = 0; i < count; i++)
			{
				int color = colors[i];
				array[num++] = (byte)(color >> 16);
				array[num++] = (byte)(color >> 8);
				array[num++] = (byte)color;
			}
			this.WriteChunk(1347179589, array);
		}
		/// <summary>
		/// Each int is one pixel, laid out row by row with width pixels per row. Interlaced images
		/// are written as 7 passes whose start and step values come from InterlacePasses.
		/// </summary>
		internal void WriteImageData(int[] pixels)
		{
			PngWriter.IdatCompressor compressor = new PngWriter.IdatCompressor(this, 32768);
			if (this.interlaced)
			{
				for (int pass = 0; pass < 7; pass++)
				{
					this.WritePass(compressor, pixels, InterlacePasses.StartX[pass], InterlacePasses.StartY[pass], InterlacePasses.StepX[pass], InterlacePasses.StepY[pass]);
				}
			}
			else
			{
				this.WritePass(compressor, pixels, 0, 0, 1, 1);
			}
			compressor.Finish();
		}
		/// <summary>
		/// Does the same as WriteImageData for byte pixels, which WritePass handles only for depths
		/// up to 8.
		/// </summary>
		internal void WriteImageBytes(byte[] pixels)
		{
			PngWriter.IdatCompressor compressor = new PngWriter.IdatCompressor(this, 32768);
			if (this.interlaced)
			{
				for (int pass = 0; pass < 7; pass++)
				{
					this.WritePass(compressor, pixels, InterlacePasses.StartX[pass], InterlacePasses.StartY[pass], InterlacePasses.StepX[pass], InterlacePasses.StepY[pass]);
				}
			}
			else
			{
				this.WritePass(compressor, pixels, 0, 0, 1, 1);
			}
			compressor.Finish();
		}
		private void WritePass(PngWriter.IdatCompressor compressor, int[] pixels, int startX, int startY, int stepX, int stepY)
		{
			// Skips a pass whose first column or row lies outside a small image.
			if (startX >= this.width || startY >= this.height)
			{
				return;
			}
			// A pass has ceil((width - startX) / stepX) columns. Width 10, startX 4 and stepX 8
			// give 13 / 8 = 1 column, at x = 4.
			int columns = (this.width - startX + stepX - 1) / stepX;
			int rowBytes = columns;
			// Below 8 bits, several samples share a byte: depth 2 packs 4 per byte, so 10 columns
			// need 3 bytes.
			if (this.bitDepth < 8)
			{
				int pixelsPerByte = 8 / this.bitDepth;
				rowBytes = (columns + pixelsPerByte - 1) / pixelsPerByte;
			}
			else
			{
				// At 8 bits or more, each pixel takes depth/8 bytes per channel, times 3 for type
				// 2, 2 for type 4 and 4 for type 6. The switch on type - 2 maps cases 0 to 3 onto
				// types 2 to 5.
				rowBytes *= this.bitDepth / 8;
				int type = this.colorType;
				switch (type - 2)
				{
				case 0:
					rowBytes *= 3;
					break;
				case 1:
					break;
				case 2:
				{
					rowBytes *= 2;
					break;
				}
				case 3:
					break;
				default:
					if (type == 6)
					{
						rowBytes *= 4;
					}
					break;
				}
			}
			// One row buffer is reused for every row of the pass.
			byte[] array = new byte[rowBytes];
			for (int y = startY; y < this.height; y += stepY)
			{
				// Reads pixels from y*width + startX, then every stepX-th index up to the row's
				// end.
				int rowStart = y * this.width + startX;
				int rowEnd = y * this.width + this.width;
				int pos = 0;
				int type = this.colorType;
				switch (type)
				{
				case 0:
				case 3:
				{
					int depth = this.bitDepth;
					if (depth != 8)
					{
						if (depth != 16)
						{
							// Masks sub-byte samples to depth bits and packs them from the high
							// bits down; a partial last byte is left-justified. For depth 4 with
							// three pixels a, b, c this gives a<<4|b, then c<<4.
							int mask = (1 << this.bitDepth) - 1;
							int bits = 0;
							byte b = 0;
							for (int j = rowStart; j < rowEnd; j += stepX)
							{
								b = (byte)(b << this.bitDepth);
								b |= (byte)(pixels[j] & mask);
								bits += this.bitDepth;
								if (bits >= 8)
								{
									array[pos++] = b;
									b = 0;
									bits = 0;
								}
							}
							if (bits > 0)
							{
								b = (byte)(b << 8 - bits);
								array[pos++] = b;
							}
						}
						else
						{
							for (int j = rowStart; j < rowEnd; j += stepX)
							{
								// Writes 16-bit samples high byte first from the low 16 bits of
								// the int.
								int value = pixels[j];
								array[pos++] = (byte)(value >> 8);
								array[pos++] = (byte)value;
							}
						}
					}
					else
					{
						for (int j = rowStart; j < rowEnd; j += stepX)
						{
							array[pos++] = (byte)pixels[j];
						}
					}
					break;
				}
				case 1:
					break;
				case 2:
					for (int j = rowStart; j < rowEnd; j += stepX)
					{
						// Takes red, green and blue from bits 16-23, 8-15 and 0-7.
						int value = pixels[j];
						array[pos++] = (byte)(value >> 16);
						array[pos++] = (byte)(value >> 8);
						array[pos++] = (byte)value;
					}
					break;
				case 4:
				{
					if (this.bitDepth == 8)
					{
						// At 8 bits, gray is the low byte and the next byte is inverted into
						// alpha, so 0 there becomes 255, fully opaque.
						for (int j = rowStart; j < rowEnd; j += stepX)
						{
							int value = pixels[j];
							array[pos++] = (byte)value;
							array[pos++] = (byte)(value >> 8 ^ 255);
						}
					}
					else
					{
						for (int j = rowStart; j < rowEnd; j += stepX)
						{
							// At 16 bits, gray is the low 16 bits and alpha is 65535 minus the
							// upper 16 bits.
							int value = pixels[j];
							array[pos++] = (byte)(value >> 8);
							array[pos++] = (byte)value;
							int alpha = 65535 - (value >> 16 & 65535);
							array[pos++] = (byte)(alpha >> 8);
							array[pos++] = (byte)alpha;
						}
					}
					break;
				}
				case 5:
					break;
				case 6:
					for (int j = rowStart; j < rowEnd; j += stepX)
					{
						// Inverts the top byte into alpha: 0x00FF0000 gives red 255 and alpha 255,
						// while a top byte of 255 gives alpha 0.
						int value = pixels[j];
						array[pos++] = (byte)(value >> 16);
						array[pos++] = (byte)(value >> 8);
						array[pos++] = (byte)value;
						array[pos++] = (byte)(value >> 24 ^ 255);
					}
					break;
				}
				// Each row starts with filter type 0, meaning the row is unfiltered.
				compressor.WriteByte(0);
				compressor.WriteBytes(array);
			}
		}
		private void WritePass(PngWriter.IdatCompressor compressor, byte[] pixels, int startX, int startY, int stepX, int stepY)
		{
			if (startX >= this.width || startY >= this.height)
			{
				return;
			}
			int columns = (this.width - startX + stepX - 1) / stepX;
			int rowBytes = columns;
			// Depth must be at most 8, because at 16 pixelsPerByte would be 0. At 8 it is 1, so
			// rowBytes equals columns.
			int pixelsPerByte = 8 / this.bitDepth;
			rowBytes = (columns + pixelsPerByte - 1) / pixelsPerByte;
			byte[] array = new byte[rowBytes];
			for (int y = startY; y < this.height; y += stepY)
			{
				int rowStart = y * this.width + startX;
				int rowEnd = y * this.width + this.width;
				int pos = 0;
				if (this.bitDepth == 8)
				{
					for (int j = rowStart; j < rowEnd; j += stepX)
					{
						array[pos++] = pixels[j];
					}
				}
				else
				{
					int mask = (1 << this.bitDepth) - 1;
					int bits = 0;
					byte b = 0;
					for (int j = rowStart; j < rowEnd; j += stepX)
					{
						b = (byte)(b << this.bitDepth);
						b |= (byte)(pixels[j] & mask);
						bits += this.bitDepth;
						if (bits >= 8)
						{
							array[pos++] = b;
							b = 0;
							bits = 0;
						}
					}
					if (bits > 0)
					{
						b = (byte)(b << 8 - bits);
						array[pos++] = b;
					}
				}
				compressor.WriteByte(0);
				compressor.WriteBytes(array);
			}
		}
		internal void WriteEnd()
		{
			// An end chunk has no body; WriteChunk treats null data as length 0.
			this.WriteChunk(1229278788, null);
		}
		internal void WriteSrgb(int intent)
		{
			this.BeginChunk(1934772034, 1);
			this.WriteByte(intent);
			this.EndChunk();
		}
		/// <summary>
		/// Stores the value as an integer in units of 1/100000, rounded: 0.45455 becomes 45455.
		/// </summary>
		internal void WriteGamma(double gamma)
		{
			this.BeginChunk(1732332865, 4);
			this.WriteInt((int)(gamma * 100000.0 + 0.5));
			this.EndChunk();
		}
		/// <summary>
		/// Scales all eight values by 100000 and rounds them like the gamma value; for example,
		/// 0.3127 becomes 31270.
		/// </summary>
		internal void WriteChromaticities(double whiteX, double whiteY, double redX, double redY, double greenX, double greenY, double blueX, double blueY)
		{
			this.BeginChunk(1665684045, 32);
			this.WriteInt((int)(whiteX * 100000.0 + 0.5));
			this.WriteInt((int)(whiteY * 100000.0 + 0.5));
			this.WriteInt((int)(redX * 100000.0 + 0.5));
			this.WriteInt((int)(redY * 100000.0 + 0.5));
			this.WriteInt((int)(greenX * 100000.0 + 0.5));
			this.WriteInt((int)(greenY * 100000.0 + 0.5));
			this.WriteInt((int)(blueX * 100000.0 + 0.5));
			this.WriteInt((int)(blueY * 100000.0 + 0.5));
			this.EndChunk();
		}
		/// <summary>
		/// Writes three chunks in a row, with fixed values apart from the given intent.
		/// </summary>
		internal void WriteColorProfile(int intent)
		{
			this.WriteSrgb(intent);
			this.WriteGamma(0.45455);
			this.WriteChromaticities(0.3127, 0.329, 0.64, 0.33, 0.3, 0.6, 0.15, 0.06);
		}
		/// <summary>
		/// data must not be null, because its compressed length is read. The body is name, zero
		/// terminator, a zero byte, then the deflated data, hence the length name + data + 2.
		/// </summary>
		internal void WriteTextChunk(string name, byte[] data)
		{
			data = this.Compress(data);
			int nameLength;
			if (name != null)
			{
				nameLength = name.Length;
			}
			else
			{
				nameLength = 0;
			}
			this.BeginChunk(1766015824, nameLength + data.Length + 2);
			this.WriteLatin1Terminated(name);
			this.WriteByte(0);
			this.WriteBytes(data);
			this.EndChunk();
		}
		internal void WriteSignificantBitsGray(int gray)
		{
			this.BeginChunk(1933723988, 1);
			this.WriteByte(gray);
			this.EndChunk();
		}
		internal void WriteSignificantBitsGrayAlpha(int gray, int alpha)
		{
			this.BeginChunk(1933723988, 2);
			this.WriteByte(gray);
			this.WriteByte(alpha);
			this.EndChunk();
		}
		internal void WriteSignificantBitsRgb(int red, int green, int blue)
		{
			this.BeginChunk(1933723988, 3);
			this.WriteByte(red);
			this.WriteByte(green);
			this.WriteByte(blue);
			this.EndChunk();
		}
		internal void WriteSignificantBitsRgba(int red, int green, int blue, int alpha)
		{
			this.BeginChunk(1933723988, 4);
			this.WriteByte(red);
			this.WriteByte(green);
			this.WriteByte(blue);
			this.WriteByte(alpha);
			this.EndChunk();
		}
		internal void WriteTransparency(byte[] alphas)
		{
			this.BeginChunk(1951551059, alphas.Length);
			this.WriteBytes(alphas);
			this.EndChunk();
		}
		/// <summary>
		/// Writes each channel as a 16-bit value whose high byte is zero, 6 bytes in all.
		/// </summary>
		internal void WriteTransparentColor(int color)
		{
			this.BeginChunk(1951551059, 6);
			this.WriteShort(color >> 16 & 255);
			this.WriteShort(color >> 8 & 255);
			this.WriteShort(color & 255);
			this.EndChunk();
		}
		internal void WriteTransparentGray(int gray)
		{
			this.BeginChunk(1951551059, 2);
			this.WriteShort(gray);
			this.EndChunk();
		}
		/// <summary>
		/// Writes two bytes per frequency, high byte first; values above 65535 lose their upper
		/// bits.
		/// </summary>
		internal void WriteHistogram(int[] frequencies)
		{
			this.BeginChunk(1749635924, frequencies.Length * 2);
			for (int i = 0; i < frequencies.Length; i++)
			{
				this.WriteShort(frequencies[i]);
			}
			this.EndChunk();
		}
		/// <summary>
		/// Takes the fields from time as given, with no time zone conversion: the year in two
		/// bytes, then month, day, hour, minute and second.
		/// </summary>
		internal void WriteTimestamp(DateTime time)
		{
			this.BeginChunk(1950960965, 7);
			this.WriteShort(time.Year);
			this.WriteByte(time.Month);
			this.WriteByte(time.Day);
			this.WriteByte(time.Hour);
			this.WriteByte(time.Minute);
			this.WriteByte(time.Second);
			this.EndChunk();
		}
		internal void WriteBackground(int gray)
		{
			this.BeginChunk(1649100612, 2);
			this.WriteShort(gray);
			this.EndChunk();
		}
		internal void WriteBackgroundRgb(int red, int green, int blue)
		{
			this.BeginChunk(1649100612, 6);
			this.WriteShort(red);
			this.WriteShort(green);
			this.WriteShort(blue);
			this.EndChunk();
		}
		internal void WriteBackgroundIndex(int index)
		{
			this.BeginChunk(1649100612, 1);
			this.WriteByte(index);
			this.EndChunk();
		}
		/// <summary>
		/// Writes the keyword, a zero terminator, then the text with no terminator. A null keyword
		/// or text adds no bytes, but the terminator is still written.
		/// </summary>
		internal void WriteText(string keyword, string text)
		{
			int keywordLength;
			if (keyword != null)
			{
				keywordLength = keyword.Length;
			}
			else
			{
				keywordLength = 0;
			}
			int textLength;
			if (text != null)
			{
				textLength = text.Length;
			}
			else
			{
				textLength = 0;
			}
			this.BeginChunk(1950701684, keywordLength + textLength + 1);
			this.WriteLatin1Terminated(keyword);
			this.WriteLatin1(text);
			this.EndChunk();
		}
		/// <summary>
		/// Deflates the low byte of each char of text. The body is keyword, terminator, a zero
		/// method byte and the compressed data, which is empty for null text.
		/// </summary>
		internal void WriteCompressedText(string keyword, string text)
		{
			byte[] array = this.CompressLatin1(text);
			int keywordLength;
			if (keyword != null)
			{
				keywordLength = keyword.Length;
			}
			else
			{
				keywordLength = 0;
			}
			int dataLength;
			if (array != null)
			{
				dataLength = array.Length;
			}
			else
			{
				dataLength = 0;
			}
			this.BeginChunk(2052348020, keywordLength + dataLength + 2);
			this.WriteLatin1Terminated(keyword);
			this.WriteByte(0);
			this.WriteBytes(array);
			this.EndChunk();
		}
		/// <summary>
		/// The body is keyword and terminator, a compression flag of 0 or 1, a zero method byte,
		/// language and terminator, the UTF-8 translated keyword and terminator, then the UTF-8
		/// text, deflated when compressed is set. The length sums keyword + 3, language + 1,
		/// translated + 1 and text, matching these bytes.
		/// </summary>
		internal void WriteIccProfile(string keyword, string language, string translatedKeyword, string text, bool compressed)
		{
			byte[] array = this.ToUtf8(text);
			if (compressed)
			{
				array = this.Compress(array);
			}
			byte[] array2 = this.ToUtf8(translatedKeyword);
			int keywordLength;
			if (keyword != null)
			{
				keywordLength = keyword.Length;
			}
			else
			{
				keywordLength = 0;
			}
			int num = keywordLength + 3;
			int languageLength;
			if (language != null)
			{
				languageLength = language.Length;
			}
			else
			{
				languageLength = 0;
			}
			num += languageLength + 1;
			int translatedLength;
			if (array2 != null)
			{
				translatedLength = array2.Length;
			}
			else
			{
				translatedLength = 0;
			}
			num += translatedLength + 1;
			int textLength;
			if (array != null)
			{
				textLength = array.Length;
			}
			else
			{
				textLength = 0;
			}
			num += textLength;
			this.BeginChunk(1767135348, num);
			this.WriteLatin1Terminated(keyword);
			int compressionFlag;
			if (!compressed)
			{
				compressionFlag = 0;
			}
			else
			{
				compressionFlag = 1;
			}
			this.WriteByte(compressionFlag);
			this.WriteByte(0);
			this.WriteLatin1Terminated(language);
			this.WriteBytes(array2);
			this.WriteByte(0);
			this.WriteBytes(array);
			this.EndChunk();
		}
		/// <summary>
		/// frequencies needs at least colors.Length entries. After the name and the depth byte 8,
		/// each color takes 6 bytes: red, green, blue, the inverted top byte as alpha, and a
		/// two-byte frequency.
		/// </summary>
		internal void WriteSuggestedPalette(string name, int[] colors, int[] frequencies)
		{
			int nameLength;
			if (name != null)
			{
				nameLength = name.Length;
			}
			else
			{
				nameLength = 0;
			}
			this.BeginChunk(1934642260, nameLength + 2 + colors.Length * 6);
			this.WriteLatin1Terminated(name);
			this.WriteByte(8);
			for (int i = 0; i < colors.Length; i++)
			{
				int color = colors[i];
				this.WriteByte(color >> 16);
				this.WriteByte(color >> 8);
				this.WriteByte(color);
				this.WriteByte(color >> 24 ^ 255);
				this.WriteShort(frequencies[i]);
			}
			this.EndChunk();
		}
		/// <summary>
		/// Writes 9 bytes: two four-byte counts and the unit byte.
		/// </summary>
		internal void WritePhysicalDimensions(int pixelsPerUnitX, int pixelsPerUnitY, int unit)
		{
			this.BeginChunk(1883789683, 9);
			this.WriteInt(pixelsPerUnitX);
			this.WriteInt(pixelsPerUnitY);
			this.WriteByte(unit);
			this.EndChunk();
		}
		/// <summary>
		/// Frames any byte range as one chunk. Null data is accepted only with count 0, since
		/// WriteBytes returns before touching it.
		/// </summary>
		private void WriteChunk(int type, byte[] data, int offset, int count)
		{
			this.BeginChunk(type, count);
			this.WriteBytes(data, offset, count);
			this.EndChunk();
		}
		private void WriteChunk(int type, byte[] data)
		{
			int count;
			if (data != null)
			{
				count = data.Length;
			}
			else
			{
				count = 0;
			}
			this.WriteChunk(type, data, 0, count);
		}
		private byte[] Compress(byte[] data)
		{
			if (data == null)
			{
				return null;
			}
			// Close must run before ToArray so the deflater's last output reaches the memory
			// stream.
			MemoryStream memoryStream = new MemoryStream();
			DeflateOutputStream deflateStream = new DeflateOutputStream(memoryStream);
			deflateStream.Write(data, 0, data.Length);
			deflateStream.Close();
			return memoryStream.ToArray();
		}
		private byte[] CompressLatin1(string text)
		{
			if (text == null)
			{
				return null;
			}
			// Keeps only the low byte of each char before deflating.
			byte[] array = new byte[text.Length];
			for (int i = 0; i < text.Length; i++)
			{
				array[i] = (byte)text[i];
			}
			return this.Compress(array);
		}
		/// <summary>
		/// Works in two passes: the first counts output bytes so the array is sized exactly, the
		/// second fills it. Each char is encoded on its own: 1 to 127 take one byte, values above
		/// 2047 take three, and the rest, including char 0, take two. For example, 233 becomes 195,
		/// 169.
		/// </summary>
		private byte[] ToUtf8(string text)
		{
			if (text == null)
			{
				return null;
			}
			int num = 0;
			for (int i = 0; i < text.Length; i++)
			{
				char c = text[i];
				if (c >= 1 && c <= 127)
				{
					num++;
				}
				else if (c > 2047)
				{
					num += 3;
				}
				else
				{
					num += 2;
				}
			}
			byte[] array = new byte[num];
			int num2 = 0;
			for (int i = 0; i < text.Length; i++)
			{
				char c = text[i];
				if (c >= 1 && c <= 127)
				{
					array[num2++] = (byte)c;
				}
				else if (c > 2047)
				{
					array[num2++] = (byte)(224 | (c >> 12 & 15));
					array[num2++] = (byte)(128 | (c >> 6 & 63));
					array[num2++] = (byte)(128 | (c & 63));
				}
				else
				{
					array[num2++] = (byte)(192 | (c >> 6 & 31));
					array[num2++] = (byte)(128 | (c & 63));
				}
			}
			return array;
		}
		/// <summary>
		/// The length is written raw so it stays outside the CRC. The reset comes after it and
		/// before the type, so the CRC covers the type plus the body.
		/// </summary>
		private void BeginChunk(int type, int length)
		{
			this.WriteRawInt(length);
			this.crc.Reset();
			this.WriteInt(type);
		}
		private void EndChunk()
		{
			// The CRC is written raw so it does not feed into itself.
			this.WriteRawInt((int)this.crc.Value());
		}
		private void WriteInt(int value)
		{
			this.WriteByte(value >> 24);
			this.WriteByte(value >> 16);
			this.WriteByte(value >> 8);
			this.WriteByte(value);
		}
		private void WriteShort(int value)
		{
			this.WriteByte(value >> 8);
			this.WriteByte(value);
		}
		/// <summary>
		/// Every chunk byte after the length passes through here or WriteBytes, keeping the CRC in
		/// step with the output; the int is cut to its low byte.
		/// </summary>
		private void WriteByte(int value)
		{
			this.crc.Update(value);
			this.WriteRawByte(value);
		}
		private void WriteBytes(byte[] data, int offset, int count)
		{
			// Returns before reading data when count is 0, so a null array with zero length is
			// accepted.
			if (count == 0)
			{
				return;
			}
			this.crc.Update(data, offset, count);
			this.WriteRawBytes(data, offset, count);
		}
		private void WriteBytes(byte[] data)
		{
			if (data == null)
			{
				return;
			}
			this.WriteBytes(data, 0, data.Length);
		}
		/// <summary>
		/// Writes each char as its low byte, which is why chunk lengths elsewhere use
		/// string.Length.
		/// </summary>
		private void WriteLatin1(string text)
		{
			if (text == null)
			{
				return;
			}
			for (int i = 0; i < text.Length; i++)
			{
				this.WriteByte((int)text[i]);
			}
		}
		private void WriteLatin1Terminated(string text)
		{
			this.WriteLatin1(text);
			this.WriteByte(0);
		}
		/// <summary>
		/// The raw writers bypass the CRC; they serve the leading words and the length and CRC
		/// fields.
		/// </summary>
		private void WriteRawShort(int value)
		{
			this.WriteRawByte(value >> 8);
			this.WriteRawByte(value);
		}
		private void WriteRawInt(int value)
		{
			this.WriteRawByte(value >> 24);
			this.WriteRawByte(value >> 16);
			this.WriteRawByte(value >> 8);
			this.WriteRawByte(value);
		}
		private void WriteRawByte(int value)
		{
			this.output.WriteByte((byte)value);
		}
		private void WriteRawBytes(byte[] data, int offset, int count)
		{
			this.output.Write(data, offset, count);
		}
	}
}
