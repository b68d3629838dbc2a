/*
 * Writes one paletted image as a complete GIF stream. Encode emits the header, screen descriptor,
 * color table, an optional transparency extension and the image descriptor. It can reorder rows
 * into interlaced order, then hands the pixel indices to an LZW compressor. Compress looks up
 * (prefix, pixel) strings in a hash table and emits variable-width codes through WriteBits, which
 * packs them least significant bit first into a block that goes out as length-prefixed sub-blocks.
 * The bit buffer, current code width, hash arrays and block are instance state shared by all these
 * steps, so one instance serves one stream and its calls must not overlap.
 */
using System;
using System.IO;
namespace ChartDirector.Internal
{
	internal class GifEncoder
	{
		private const int MaxBits = 12;
		private const int MaxCodes = 4096;
		private const int HashSize = 5003;
		private Stream output;
		private int codeBits;
		private int maxCode;
		private int bitBuffer;
		private int bitCount;
		private int blockLength;
		/// <summary>
		/// A slot holds the key pixel&lt;&lt;12 + prefix of a stored string, or -1 when empty; 5003
		/// slots leave room for fewer than 4096 codes.
		/// </summary>
		private int[] hashKeys = new int[5003];
		/// <summary>
		/// Holds the code assigned to the string whose key sits in the same slot of hashKeys.
		/// </summary>
		private int[] hashCodes = new int[5003];
		/// <summary>
		/// Holds pending compressed bytes; AddToBlock flushes at 254, so the array never fills.
		/// </summary>
		private byte[] block = new byte[256];
		internal GifEncoder(Stream _OutputStream)
		{
			this.output = _OutputStream;
		}
		private void WriteByte(int _Byte)
		{
			this.output.WriteByte((byte)_Byte);
		}
		private void WriteShort(int _ShortValue)
		{
			this.WriteByte(_ShortValue & 255);
			this.WriteByte(_ShortValue >> 8);
		}
		private void WriteBytes(byte[] _Data, int _Offset, int _Size)
		{
			this.output.Write(_Data, _Offset, _Size);
		}
		/// <summary>
		/// _Data must hold _Width*_Height palette indices, row by row; a negative _TransparentColor
		/// means no transparent index is written.
		/// </summary>
		internal void Encode(byte[] _Data, int _Width, int _Height, int[] _ColorTable, int _LocalTableSize, bool _Interlaced, int _BackgroundIndex, int _TransparentColor)
		{
			// Rounds the palette size up to a power of two of at least 2. For 5 colors the
			// decrement gives 4, the loop counts tableBits = 3, and 8 entries are written, so
			// _ColorTable must hold that many; 256 colors give 8 bits and 256 entries.
			_LocalTableSize--;
			int tableBits = 1;
			while ((_LocalTableSize >>= 1) > 0)
			{
				tableBits++;
			}
			_LocalTableSize = 1 << tableBits;
			this.WriteByte(71);
			this.WriteByte(73);
			this.WriteByte(70);
			this.WriteByte(56);
			// The fifth signature byte is chosen by whether the transparency extension below will
			// be written.
			int versionByte;
			if (_TransparentColor >= 0)
			{
				versionByte = 57;
			}
			else
			{
				versionByte = 55;
			}
			this.WriteByte(versionByte);
			this.WriteByte(97);
			this.WriteShort(_Width);
			this.WriteShort(_Height);
			// The top bit flags a color table that follows. Both three-bit fields get tableBits -
			// 1, and the table has 2^(field+1) entries, matching _LocalTableSize.
			int screenFlags = 128;
			screenFlags |= tableBits - 1 << 4;
			screenFlags |= tableBits - 1;
			this.WriteByte(screenFlags);
			this.WriteByte(_BackgroundIndex);
			this.WriteByte(0);
			// Each entry goes out as three bytes taken from bits 16-23, 8-15 and 0-7; the cast in
			// WriteByte drops the higher bits.
			for (int i = 0; i < _LocalTableSize; i++)
			{
				int color = _ColorTable[i];
				this.WriteByte(color >> 16);
				this.WriteByte(color >> 8);
				this.WriteByte(color);
			}
			if (_TransparentColor >= 0)
			{
				// Writes a four-byte extension block: flags byte 1 marks the index written next as
				// transparent, the delay bytes are zero, and a zero byte ends the block.
				this.WriteByte(33);
				this.WriteByte(249);
				this.WriteByte(4);
				this.WriteByte(1);
				this.WriteByte(0);
				this.WriteByte(0);
				this.WriteByte(_TransparentColor);
				this.WriteByte(0);
			}
			this.WriteByte(44);
			this.WriteShort(0);
			this.WriteShort(0);
			this.WriteShort(_Width);
			this.WriteShort(_Height);
			// Images of eight rows or fewer are always written non-interlaced.
			if (_Height <= 8)
			{
				_Interlaced = false;
			}
			int imageFlags;
			if (!_Interlaced)
			{
				imageFlags = 0;
			}
			else
			{
				imageFlags = 64;
			}
			this.WriteByte(imageFlags);
			int minCodeSize;
			// A one-bit palette still uses a minimum code size of 2, since smaller LZW code sizes
			// are not allowed. The compressor starts one bit wider, for example 9-bit codes for an
			// 8-bit palette.
			if (tableBits > 1)
			{
				minCodeSize = tableBits;
			}
			else
			{
				minCodeSize = 2;
			}
			int initBits = minCodeSize;
			this.WriteByte(initBits);
			if (_Interlaced)
			{
				// Copies rows in pass order: every 8th row from 0, every 8th from 4, every 4th
				// from 2, then every 2nd from 1. With height 10 the order is 0,8,4,2,6,1,3,5,7,9.
				byte[] array = new byte[_Width * _Height];
				int offset = 0;
				int pass = 0;
				int row = 0;
				while (pass < 4)
				{
					Array.Copy(_Data, row * _Width, array, offset, _Width);
					offset += _Width;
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
					if (row >= _Height)
					{
						pass++;
						// After a pass ends, 8 >> pass gives the next starting row: 4, then 2,
						// then 1. The loop stops once pass reaches 4.
						row = 8 >> pass;
					}
				}
				this.Compress(initBits + 1, array, _Width * _Height);
			}
			else
			{
				this.Compress(initBits + 1, _Data, _Width * _Height);
			}
			// A zero-length sub-block ends the image data, then the trailer byte ends the stream.
			this.WriteByte(0);
			this.WriteByte(59);
		}
		/// <summary>
		/// _ColorBits is the starting code width. The clear code is 2^(width-1), the end code is
		/// the next value, and new strings get codes from clear+2 up to 4095. At least one pixel is
		/// required, because the first one is read before the loop.
		/// </summary>
		private void Compress(int _ColorBits, byte[] _Pixels, int _PixelCount)
		{
			int clearCode = 1 << _ColorBits - 1;
			int endCode = clearCode + 1;
			int freeCode = clearCode + 2;
			// The loop settles on 4, because 5003 << 4 is the first shift to reach 65536. The
			// probe index pixel<<4 ^ prefix then stays below 4096, inside the table.
			int hashShift = 8;
			while (5003 << (8 - hashShift) < 65536)
			{
				hashShift--;
			}
			this.ClearHashTable();
			this.ResetBlock();
			this.WriteInitialCode(clearCode, _ColorBits);
			int position = 0;
			int prefix = (int)(_Pixels[position++] & 255);
			while (position < _PixelCount)
			{
				int pixel = (int)(_Pixels[position++] & 255);
				// prefix is below 4096, so each (pixel, prefix) pair gets its own key.
				int key = (pixel << 12) + prefix;
				int slot = this.FindSlot(pixel << hashShift ^ prefix, key);
				// A hit extends the current string. A miss emits the prefix code and starts a new
				// string at this pixel.
				if (this.hashKeys[slot] == key)
				{
					prefix = this.hashCodes[slot];
				}
				else
				{
					this.OutputCode(prefix, freeCode);
					prefix = pixel;
					// Once all 4096 codes are used, the table is emptied and a clear code tells
					// the decoder to restart at the initial width.
					if (freeCode < 4096)
					{
						this.hashKeys[slot] = key;
						this.hashCodes[slot] = freeCode++;
					}
					else
					{
						this.ClearHashTable();
						freeCode = clearCode + 2;
						this.OutputClearCode(clearCode, _ColorBits);
					}
				}
			}
			// Emits the last pending string and the end code, then flushes the partial byte and
			// the block.
			this.OutputCode(prefix, freeCode);
			this.OutputCode(endCode, freeCode);
			this.FlushBits();
		}
		/// <summary>
		/// Writes the first clear code at the starting width before codeBits is set, then fixes the
		/// width for the codes that follow.
		/// </summary>
		private void WriteInitialCode(int _Code, int _ColorBits)
		{
			this.WriteBits(_Code, _ColorBits);
			this.SetCodeWidth(_ColorBits);
		}
		private void SetCodeWidth(int _ColorBits)
		{
			this.codeBits = _ColorBits;
			// At 12 bits maxCode is 4096, which freeCode never exceeds, so the width stops growing
			// there.
			if (this.codeBits == 12)
			{
				this.maxCode = 4096;
				return;
			}
			this.maxCode = (1 << this.codeBits) - 1;
		}
		/// <summary>
		/// After writing a code, the width grows once _N passes the largest code of the current
		/// width. At 9 bits maxCode is 511, so the call with _N = 512 switches to 10 bits.
		/// </summary>
		private void OutputCode(int _Code, int _N)
		{
			this.WriteBits(_Code, this.codeBits);
			if (_N > this.maxCode)
			{
				this.SetCodeWidth(this.codeBits + 1);
			}
		}
		/// <summary>
		/// The clear code goes out at the current width, then the width returns to the starting
		/// value.
		/// </summary>
		private void OutputClearCode(int _Code, int _ColorBits)
		{
			this.WriteBits(_Code, this.codeBits);
			this.SetCodeWidth(_ColorBits);
		}
		/// <summary>
		/// Appends bits above those already buffered and moves whole low bytes out. Writing 256 in
		/// 9 bits to an empty buffer emits 0 and keeps 1 bit holding 1.
		/// </summary>
		private void WriteBits(int _Code, int _ColorBits)
		{
			this.bitBuffer |= _Code << this.bitCount;
			this.bitCount += _ColorBits;
			while (this.bitCount >= 8)
			{
				this.AddToBlock((byte)(this.bitBuffer & 255));
				this.bitBuffer >>= 8;
				this.bitCount -= 8;
			}
		}
		private void ClearHashTable()
		{
			NumericUtil.FillInt(this.hashKeys, -1);
		}
		/// <summary>
		/// Uses open addressing: probes step down by 5003 minus the start index (or 1 at index 0)
		/// and wrap below zero. It returns the slot holding _Value or the first empty one. 5003 is
		/// prime, so a step reaches every slot, and with fewer than 4096 stored keys an empty slot
		/// always exists.
		/// </summary>
		private int FindSlot(int _Index, int _Value)
		{
			int step;
			if (_Index != 0)
			{
				step = 5003 - _Index;
			}
			else
			{
				step = 1;
			}
			while (this.hashKeys[_Index] >= 0 && this.hashKeys[_Index] != _Value)
			{
				_Index -= step;
				if (_Index < 0)
				{
					_Index += 5003;
				}
			}
			return _Index;
		}
		private void ResetBlock()
		{
			this.blockLength = 0;
		}
		/// <summary>
		/// Writes a full sub-block of 254 data bytes as soon as it fills.
		/// </summary>
		private void AddToBlock(byte _Value)
		{
			this.block[this.blockLength++] = _Value;
			if (this.blockLength >= 254)
			{
				this.FlushBlock();
			}
		}
		private void FlushBlock()
		{
			if (this.blockLength > 0)
			{
				this.WriteByte(this.blockLength);
				this.WriteBytes(this.block, 0, this.blockLength);
				this.blockLength = 0;
			}
		}
		/// <summary>
		/// The leftover bits, fewer than 8, go out as one last byte before the final block flush.
		/// </summary>
		private void FlushBits()
		{
			if (this.bitCount > 0)
			{
				this.AddToBlock((byte)(this.bitBuffer & 255));
			}
			this.FlushBlock();
		}
	}
}
