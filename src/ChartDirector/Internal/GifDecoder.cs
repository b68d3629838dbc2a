/*
 * Decodes one chosen frame of a GIF stream into an array of RGB ints. DecodeFrames reads the
 * header and optional global palette, then walks blocks until the requested frame is done or the
 * trailer appears. Earlier frames are skipped by draining their data, because the pixel buffer
 * exists only for the target frame. Pixel data goes through an LZW decoder whose state lives in
 * the fields: NextByte buffers sub-blocks, ReadCode pulls codes from them, NextPixel expands codes
 * through the prefix/suffix tables, and DecodeImage places the results. Call DecodeFrames before
 * the getters.
 */
using System.IO;

namespace ChartDirector.Internal
{
	internal class GifDecoder
	{
		private const int InterlaceFlag = 64;

		private const int ColorTableFlag = 128;

		private const int MaxCodes = 4096;

		private Stream stream;

		private int[] pixels;

		private int imageWidth;

		private int imageHeight;

		private int blockPos;

		private int blockLength;

		private int bitBuffer;

		private int bitCount;

		private int minCodeSize;

		private int codeSize;

		private int codeLimit;

		private int clearCode;

		private int endCode;

		private int firstChar;

		private int previousCode;

		private int nextCode;

		private int stackTop;

		private byte[] block = new byte[256];

		private int[] suffix = new int[4096];

		private int[] prefix = new int[4096];

		private int[] stack = new int[4096];

		internal GifDecoder(Stream input)
		{
			stream = input;
		}

		/// <summary>
		/// frameCount is 1-based: 1 decodes the first image, while 2 skips one image and decodes
		/// the second.
		/// </summary>
		internal void DecodeFrames(int frameCount)
		{
			int[] globalPalette = new int[256];
			int[] localPalette = new int[256];
			ReadBytes(6);
			if (block[0] != 71 || block[1] != 73 || block[2] != 70)
			{
				throw new System.IO.IOException("Invalid GIF format - non GIF header");
			}
			if (block[3] != 56 || (block[4] != 55 && block[4] != 57) || block[5] != 97)
			{
				throw new System.IO.IOException("Unsupported GIF format - not 87a or 89a");
			}
			// Logical screen descriptor; bit 0x80 of its packed byte flags a global palette of 2
			// << (bits & 7) entries, so 7 gives 256.
			ReadBytes(7);
			if ((block[4] & 0x80) != 0)
			{
				ReadColorTable(globalPalette, 2 << (block[4] & 7));
			}
			int transparentIndex = -1;
			while (frameCount > 0)
			{
				int blockType = ReadByte();
				switch (blockType)
				{
				case 33:
				{
					int label = ReadByte();
					// Graphic control extension: bit 1 of its packed byte says block[3] holds the
					// transparent palette index, which stays in effect for later frames.
					if (label == 249)
					{
						ReadBlock();
						if ((block[0] & 1) != 0)
						{
							transparentIndex = block[3];
						}
					}
					while (ReadBlock() != 0)
					{
					}
					break;
				}
				case 44:
					// Image descriptor: width and height are little-endian at bytes 4-7, and byte
					// 8 holds the local palette and interlace flags.
					ReadBytes(9);
					imageWidth = (block[5] << 8) | block[4];
					imageHeight = (block[7] << 8) | block[6];
					frameCount--;
					if (frameCount == 0)
					{
						pixels = new int[imageWidth * imageHeight];
					}
					if ((block[8] & 0x80) != 0)
					{
						ReadColorTable(localPalette, 2 << (block[8] & 7));
						DecodeImage(localPalette, (block[8] & 0x40) != 0, transparentIndex);
					}
					else
					{
						DecodeImage(globalPalette, (block[8] & 0x40) != 0, transparentIndex);
					}
					break;
				// The trailer ends decoding; other block type bytes are consumed and ignored.
				case 59:
					return;
				}
			}
		}

		internal int[] GetPixels()
		{
			return pixels;
		}

		internal int GetImageWidth()
		{
			return imageWidth;
		}

		internal int GetImageHeight()
		{
			return imageHeight;
		}

		private int ReadByte()
		{
			int num = stream.ReadByte();
			if (num < 0)
			{
				throw new System.IO.IOException("Invalid GIF format - unexpected EOF");
			}
			return num;
		}

		private int ReadBytes(int count)
		{
			int num = stream.Read(block, 0, count);
			if (num < count)
			{
				throw new System.IO.IOException("Invalid GIF format - unexpected EOF");
			}
			return num;
		}

		private void ReadColorTable(int[] palette, int count)
		{
			for (int i = 0; i < count; i++)
			{
				palette[i] = (ReadByte() << 16) | (ReadByte() << 8) | ReadByte();
			}
		}

		private int ReadBlock()
		{
			int num = ReadByte();
			if (num > 0)
			{
				ReadBytes(num);
			}
			return num;
		}

		private void ResetBits()
		{
			blockPos = 0;
			blockLength = 0;
			bitCount = 0;
		}

		/// <summary>
		/// blockPos is incremented first, so right after ResetBits the empty buffer triggers
		/// loading a sub-block; a zero-length sub-block returns -1.
		/// </summary>
		private int NextByte()
		{
			++blockPos;
			if (blockPos >= blockLength)
			{
				blockLength = ReadBlock();
				if (blockLength == 0)
				{
					return -1;
				}
				blockPos = 0;
			}
			return block[blockPos];
		}

		/// <summary>
		/// Codes are packed least significant bit first. Leftover bits are used first, then at most
		/// one whole byte, then the low bits of another byte whose remaining bits are kept. For
		/// example, size 9 with 3 bits held takes 6 bits of the next byte and keeps 2.
		/// </summary>
		private int ReadCode(int size)
		{
			if (bitCount >= size)
			{
				int result = bitBuffer & ((1 << size) - 1);
				bitBuffer >>= size;
				bitCount -= size;
				return result;
			}
			int num = bitBuffer;
			size -= bitCount;
			if (size >= 8)
			{
				bitBuffer = NextByte();
				if (bitBuffer < 0)
				{
					return -1;
				}
				num |= bitBuffer << bitCount;
				bitCount += 8;
				size -= 8;
			}
			if (size > 0)
			{
				bitBuffer = NextByte();
				if (bitBuffer < 0)
				{
					return -1;
				}
				num |= (bitBuffer & ((1 << size) - 1)) << bitCount;
				bitBuffer >>= size;
				bitCount = 8 - size;
			}
			else
			{
				bitBuffer = 0;
				bitCount = 0;
			}
			return num;
		}

		/// <summary>
		/// A stackTop of -1 makes NextPixel treat the first code like one following a clear code.
		/// </summary>
		private void InitDecoder(int initialCodeSize)
		{
			ResetBits();
			minCodeSize = initialCodeSize;
			codeSize = initialCodeSize + 1;
			clearCode = 1 << initialCodeSize;
			endCode = clearCode + 1;
			stackTop = -1;
		}

		private int NextPixel()
		{
			// Strings are pushed last character first, so the rest of a decoded string is returned
			// one entry per call before another code is read.
			if (stackTop > 0)
			{
				stackTop--;
				return stack[stackTop];
			}
			int code = ReadCode(codeSize);
			if (code < 0)
			{
				return -1;
			}
			// A first code or a clear code resets the table and code width. The next code must be
			// a literal; anything above clearCode ends the image after draining its sub-blocks.
			if (stackTop < 0 || code == clearCode)
			{
				codeSize = minCodeSize + 1;
				codeLimit = 1 << codeSize;
				nextCode = clearCode + 2;
				stackTop = 0;
				while (code == clearCode)
				{
					code = ReadCode(codeSize);
				}
				if (code < 0)
				{
					return -1;
				}
				if (code > clearCode)
				{
					while (ReadBlock() != 0)
					{
					}
					return -1;
				}
				previousCode = code;
				firstChar = code;
				return code;
			}
			if (code == endCode)
			{
				while (ReadBlock() != 0)
				{
				}
				return -1;
			}
			int current = code;
			// A code not yet in the table stands for the previous string plus that string's first
			// character.
			if (current >= nextCode)
			{
				stack[stackTop++] = firstChar;
				current = previousCode;
			}
			while (current >= clearCode)
			{
				stack[stackTop++] = suffix[current];
				current = prefix[current];
			}
			stack[stackTop++] = current;
			// The new entry is the previous string plus the first character of this one. The code
			// width grows by one bit each time the table reaches its limit, up to 12 bits.
			if (nextCode < 4096 && previousCode < nextCode)
			{
				prefix[nextCode] = previousCode;
				suffix[nextCode] = current;
				nextCode++;
				if (nextCode >= codeLimit && codeLimit < 4096)
				{
					codeSize++;
					codeLimit = 1 << codeSize;
				}
			}
			previousCode = code;
			stackTop--;
			firstChar = stack[stackTop];
			return firstChar;
		}

		/// <summary>
		/// A null pixels buffer means this is not the target frame, so only its code-size byte and
		/// sub-blocks are consumed.
		/// </summary>
		private void DecodeImage(int[] palette, bool interlaced, int transparentIndex)
		{
			if (pixels == null)
			{
				ReadByte();
				while (ReadBlock() != 0)
				{
				}
				return;
			}
			int initialCodeSize = ReadByte();
			if (initialCodeSize > 8)
			{
				throw new System.IO.IOException("Invalid GIF format - invalid LZW code size");
			}
			InitDecoder(initialCodeSize);
			int row = 0;
			int pass = 0;
			int index = 0;
			int rowEnd = imageWidth;
			int pixel;
			while ((pixel = NextPixel()) >= 0)
			{
				if (pixel == transparentIndex)
				{
					pixels[index] = -16777216;
				}
				else
				{
					pixels[index] = palette[pixel];
				}
				index++;
				if (index == rowEnd)
				{
					// Interlaced rows arrive in four passes: every 8th row from 0, every 8th from
					// 4, every 4th from 2, and every 2nd from 1. 8 >> pass gives each pass's start
					// row and reaches 0 after the last pass, so height 10 fills rows 0, 8, 4, 2,
					// 6, 1, 3, 5, 7, 9.
					if (interlaced)
					{
						switch (pass)
						{
						case 0:
						case 1:
							row += 8;
							break;
						case 2:
							row += 4;
							break;
						case 3:
							row += 2;
							break;
						}
						if (row >= imageHeight)
						{
							pass++;
							row = 8 >> pass;
							if (row == 0)
							{
								break;
							}
						}
					}
					else
					{
						row++;
					}
					index = row * imageWidth;
					rowEnd = index + imageWidth;
				}
				if (row >= imageHeight)
				{
					break;
				}
			}
			// Stopping on a full image leaves the block terminator unread, so the remaining
			// sub-blocks are drained here; the -1 paths have already consumed it.
			if (pixel >= 0)
			{
				while (ReadBlock() != 0)
				{
				}
			}
		}
	}
}
