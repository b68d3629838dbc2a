/*
 * Wraps DeflateOutputStream in a gzip-style container. The constructor writes a 10-byte header
 * straight to the base stream, and every Write feeds a CRC over the uncompressed bytes. Finish
 * appends that CRC and the deflater's input count after the compressed data.
 */
using System;
using System.IO;
namespace ChartDirector.Internal
{
	internal class ZlibOutputStream : DeflateOutputStream
	{
		protected Crc32 checksum = new Crc32();
		public ZlibOutputStream(Stream stream) : this(stream, 4096)
		{
		}
		public ZlibOutputStream(Stream stream, int bufferSize) : base(stream, new Deflater(Deflater.DefaultLevel, true), bufferSize)
		{
			this.WriteHeader();
		}
		private void WriteHeader()
		{
			DateTime now = DateTime.Now;
			// Ticks / 10000 counts milliseconds, and the cast keeps the low 32 bits, stored
			// little-endian in bytes 4 to 7; bytes 3 and 8 stay 0.
			int time = (int)(now.Ticks / 10000L);
			byte[] header = new byte[10];
			header[0] = (byte)(ZlibHeader.GzipMagic >> 8);
			header[1] = (byte)ZlibHeader.GzipMagic;
			header[2] = (byte)Deflater.DeflateMethod;
			header[4] = (byte)time;
			header[5] = (byte)(time >> 8);
			header[6] = (byte)(time >> 16);
			header[7] = (byte)(time >> 24);
			header[9] = 255;
			this.baseStream.Write(header, 0, header.Length);
		}
		public override void Write(byte[] buffer, int offset, int count)
		{
			// The checksum is taken on the uncompressed input, before it is compressed.
			this.checksum.Update(buffer, offset, count);
			base.Write(buffer, offset, count);
		}
		public override void Close()
		{
			this.Finish();
			this.baseStream.Close();
		}
		public void SetCompressionLevel(int level)
		{
			// Only the lower bound is checked here; higher values are left to the deflater.
			if (level < Deflater.LowestLevel)
			{
				throw new ArgumentOutOfRangeException("level");
			}
			this.deflater.SetLevel(level);
		}
		public int GetBytesRead()
		{
			return this.deflater.BytesRead();
		}
		public override void Finish()
		{
			// base.Finish runs first so all compressed data lies before the trailer. Both trailer
			// fields are little-endian, and the CRC is masked to 32 bits.
			base.Finish();
			int totalIn = this.deflater.TotalIn();
			int crc = (int)(this.checksum.Value() & 4294967295L);
			byte[] trailer = new byte[8];
			trailer[0] = (byte)crc;
			trailer[1] = (byte)(crc >> 8);
			trailer[2] = (byte)(crc >> 16);
			trailer[3] = (byte)(crc >> 24);
			trailer[4] = (byte)totalIn;
			trailer[5] = (byte)(totalIn >> 8);
			trailer[6] = (byte)(totalIn >> 16);
			trailer[7] = (byte)(totalIn >> 24);
			this.baseStream.Write(trailer, 0, trailer.Length);
		}
	}
}
