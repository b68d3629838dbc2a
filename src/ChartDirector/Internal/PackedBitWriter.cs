/*
 * Writes a one-bit-per-pixel image: two zero header bytes, then the width and row count as
 * variable-length integers. Each row follows, packed eight pixels per byte, most significant bit
 * first, using only the low bit of each pixel.
 */
using System.IO;
namespace ChartDirector.Internal
{
	internal class PackedBitWriter
	{
		/// <summary>
		/// Big-endian base-128, with the top bit set on every byte but the last. Each mask tests
		/// the seven-bit group its matching shift extracts; for example, 300 gives 130 then 44.
		/// </summary>
		private static void WriteMultiByteInt(Stream output, int value)
		{
			int byteCount;
			if ((value & -268435456) != 0)
			{
				byteCount = 5;
			}
			else if ((value & 266338304) != 0)
			{
				byteCount = 4;
			}
			else if ((value & 2080768) != 0)
			{
				byteCount = 3;
			}
			else if ((value & 16256) != 0)
			{
				byteCount = 2;
			}
			else
			{
				byteCount = 1;
			}
			switch (byteCount)
			{
			case 2:
				output.WriteByte((byte)((value >> 7 & 127) | 128));
				break;
			case 3:
				output.WriteByte((byte)((value >> 14 & 127) | 128));
				output.WriteByte((byte)((value >> 7 & 127) | 128));
				break;
			case 4:
				output.WriteByte((byte)((value >> 21 & 127) | 128));
				output.WriteByte((byte)((value >> 14 & 127) | 128));
				output.WriteByte((byte)((value >> 7 & 127) | 128));
				break;
			case 5:
				output.WriteByte((byte)((value >> 28 & 15) | 128));
				output.WriteByte((byte)((value >> 21 & 127) | 128));
				output.WriteByte((byte)((value >> 14 & 127) | 128));
				output.WriteByte((byte)((value >> 7 & 127) | 128));
				break;
			}
			output.WriteByte((byte)(value & 127));
		}
		internal static void WritePackedBits(Stream output, byte[] pixels, int width)
		{
			output.WriteByte(0);
			output.WriteByte(0);
			PackedBitWriter.WriteMultiByteInt(output, width);
			int rows;
			// The row count is pixels.Length / width, so a trailing partial row is dropped; width
			// 0 writes no rows.
			if (width != 0)
			{
				rows = pixels.Length / width;
			}
			else
			{
				rows = 0;
			}
			PackedBitWriter.WriteMultiByteInt(output, rows);
			for (int i = 0; i < rows; i++)
			{
				int rowStart = i * width;
				int bits = 0;
				byte b = 0;
				for (int j = rowStart; j < rowStart + width; j++)
				{
					b = (byte)(b << 1);
					b |= (byte)(pixels[j] & 1);
					if (++bits >= 8)
					{
						output.WriteByte(b);
						b = 0;
						bits = 0;
					}
				}
				// A short final group is shifted to the high bits. With width 10, the second byte
				// of a row holds pixels 8 and 9 in its top two bits.
				if (bits > 0)
				{
					b = (byte)(b << 8 - bits);
					output.WriteByte(b);
				}
			}
		}
	}
}
