// Stand-in for an absent part of the chart renderer: the zlib classes that the PNG, SVGZ and
// gzip writers and the PNG reader call. The deflate work is handed on to
// System.IO.Compression.DeflateStream; the zlib header and Adler-32 trailer are written around it
// where a zlib stream is expected.
using System;
using System.IO;
using System.IO.Compression;

namespace ChartDirector.Internal
{
    // The deflate strategies: a = default, b = filtered, c = Huffman only. DeflateStream has one
    // strategy, so the choice is recorded only.
    internal enum DeflateStrategy
    {
        a,
        b
    }

    // The gzip file header.
    internal static class ZlibHeader
    {
        // The gzip magic number, 1F 8B.
        public static readonly int GzipMagic = 0x1F8B;
    }

    // The Adam7 interlace passes of PNG: start column, start row, column step and row step.
    internal static class InterlacePasses
    {
        public static readonly int[] StartX = { 0, 4, 0, 2, 0, 1, 0 };
        public static readonly int[] StartY = { 0, 0, 4, 0, 2, 0, 1 };
        public static readonly int[] StepX = { 8, 8, 4, 4, 2, 2, 1 };
        public static readonly int[] StepY = { 8, 8, 8, 4, 4, 2, 2 };
    }

    // CRC-32 as used by PNG and gzip.
    internal class Crc32
    {
        private static readonly uint[] table = MakeTable();
        private uint crc = 0xFFFFFFFF;

        private static uint[] MakeTable()
        {
            uint[] t = new uint[256];
            for (uint n = 0; n < 256; ++n)
            {
                uint c = n;
                for (int k = 0; k < 8; ++k)
                    c = (c & 1) != 0 ? 0xEDB88320 ^ (c >> 1) : c >> 1;
                t[n] = c;
            }
            return t;
        }

        // reset
        public void Reset()
        {
            crc = 0xFFFFFFFF;
        }

        // update with one byte
        public void Update(int value)
        {
            crc = table[(crc ^ (uint)value) & 0xFF] ^ (crc >> 8);
        }

        // update with bytes
        public void Update(byte[] data, int offset, int count)
        {
            for (int i = offset; i < offset + count; ++i)
                crc = table[(crc ^ data[i]) & 0xFF] ^ (crc >> 8);
        }

        // the value
        public long Value()
        {
            return (long)(crc ^ 0xFFFFFFFF);
        }
    }

    // A compressor fed with input and drained of output, one call at a time. It writes a zlib
    // stream, or raw deflate data when made with noHeader.
    internal class Deflater
    {
        // the lowest accepted level, which stands for the default level
        public const int LowestLevel = -1;
        // the default level
        public const int DefaultLevel = -1;
        // the deflate compression method number
        public const int DeflateMethod = 8;

        private readonly bool noHeader;
        private int level;
        private DeflateStrategy strategy;
        private MemoryStream pending = new MemoryStream();
        private long readPosition;
        private DeflateStream stream;
        private bool finished;
        private int totalIn;
        private uint adler1 = 1, adler2 = 0;

        public Deflater() : this(DefaultLevel, false)
        {
        }

        public Deflater(int level, bool noHeader)
        {
            this.level = level;
            this.noHeader = noHeader;
        }

        // set level
        public void SetLevel(int level)
        {
            this.level = level;
        }

        // set strategy
        public void SetStrategy(DeflateStrategy strategy)
        {
            this.strategy = strategy;
        }

        // set input: it is taken in whole
        public void SetInput(byte[] input)
        {
            SetInput(input, 0, input.Length);
        }

        public void SetInput(byte[] input, int offset, int count)
        {
            Start();
            stream.Write(input, offset, count);
            totalIn += count;
            for (int i = offset; i < offset + count; ++i)
            {
                adler1 = (adler1 + input[i]) % 65521;
                adler2 = (adler2 + adler1) % 65521;
            }
        }

        // total bytes taken in
        public int TotalIn()
        {
            return totalIn;
        }

        public int BytesRead()
        {
            return totalIn;
        }

        // needs input: all output made so far has been drained
        public bool NeedsInput()
        {
            return readPosition >= pending.Length;
        }

        // finish: no more input
        public void Finish()
        {
            if (finished)
                return;
            Start();
            stream.Close();
            if (!noHeader)
            {
                uint adler = (adler2 << 16) | adler1;
                pending.Position = pending.Length;
                pending.WriteByte((byte)(adler >> 24));
                pending.WriteByte((byte)(adler >> 16));
                pending.WriteByte((byte)(adler >> 8));
                pending.WriteByte((byte)adler);
            }
            finished = true;
        }

        // finished: finish was called and all output has been drained
        public bool IsFinished()
        {
            return finished && readPosition >= pending.Length;
        }

        // drain output into the buffer; returns the byte count
        public int Deflate(byte[] output, int offset, int count)
        {
            pending.Position = readPosition;
            int n = pending.Read(output, offset, count);
            readPosition += n;
            if (readPosition == pending.Length)
            {
                pending.SetLength(0);
                readPosition = 0;
            }
            return n;
        }

        private void Start()
        {
            if (stream != null)
                return;
            if (!noHeader)
            {
                // CMF 0x78: deflate with a 32K window; FLG 0x9C makes the pair a multiple of 31.
                pending.WriteByte(0x78);
                pending.WriteByte(0x9C);
            }
            CompressionLevel cl = level == 0 ? CompressionLevel.NoCompression
                : (level > 0 && level < 5 ? CompressionLevel.Fastest : CompressionLevel.Optimal);
            stream = new DeflateStream(new PendingSink(this), cl, true);
        }

        // Appends compressed bytes to the pending output.
        private class PendingSink : Stream
        {
            private Deflater owner;

            public PendingSink(Deflater owner)
            {
                this.owner = owner;
            }

            public override void Write(byte[] buffer, int offset, int count)
            {
                owner.pending.Position = owner.pending.Length;
                owner.pending.Write(buffer, offset, count);
            }

            public override bool CanRead { get { return false; } }
            public override bool CanSeek { get { return false; } }
            public override bool CanWrite { get { return true; } }
            public override long Length { get { throw new NotSupportedException(); } }
            public override long Position { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
            public override void Flush() { }
            public override int Read(byte[] buffer, int offset, int count) { throw new NotSupportedException(); }
            public override long Seek(long offset, SeekOrigin origin) { throw new NotSupportedException(); }
            public override void SetLength(long value) { throw new NotSupportedException(); }
        }
    }

    // The zlib decompressor: fed with input, drained of output. It reads a zlib stream.
    internal class Inflater
    {
        private InputQueue input = new InputQueue();
        private DeflateStream stream;
        private int headerBytes = 2;

        public Inflater()
        {
            stream = new DeflateStream(input, CompressionMode.Decompress, true);
        }

        // inflate into the buffer; 0 means more input is needed
        public int Inflate(byte[] output, int offset, int count)
        {
            if (headerBytes > 0 || count == 0)
                return 0;
            return stream.Read(output, offset, count);
        }

        // set input
        public void SetInput(byte[] data, int offset, int count)
        {
            // The two-byte zlib header is skipped; DeflateStream reads raw deflate data and stops
            // at its last block, before the Adler-32 trailer.
            int skip = Math.Min(headerBytes, count);
            headerBytes -= skip;
            input.Add(data, offset + skip, count - skip);
        }

        // Compressed bytes waiting to be read; a read with none waiting gives 0.
        private class InputQueue : Stream
        {
            private MemoryStream data = new MemoryStream();
            private long readPosition;

            public void Add(byte[] buffer, int offset, int count)
            {
                if (readPosition == data.Length)
                {
                    data.SetLength(0);
                    readPosition = 0;
                }
                data.Position = data.Length;
                data.Write(buffer, offset, count);
            }

            public override int Read(byte[] buffer, int offset, int count)
            {
                data.Position = readPosition;
                int n = data.Read(buffer, offset, count);
                readPosition += n;
                return n;
            }

            public override bool CanRead { get { return true; } }
            public override bool CanSeek { get { return false; } }
            public override bool CanWrite { get { return false; } }
            public override long Length { get { throw new NotSupportedException(); } }
            public override long Position { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
            public override void Flush() { }
            public override long Seek(long offset, SeekOrigin origin) { throw new NotSupportedException(); }
            public override void SetLength(long value) { throw new NotSupportedException(); }
            public override void Write(byte[] buffer, int offset, int count) { throw new NotSupportedException(); }
        }
    }

    // A stream that deflates what is written to it onto another stream: a zlib stream unless it
    // is given a raw deflater.
    internal class DeflateOutputStream : Stream
    {
        // the stream written to
        protected Stream baseStream;
        // the deflater
        protected Deflater deflater;
        private byte[] buffer;

        public DeflateOutputStream(Stream stream) : this(stream, new Deflater(), 4096)
        {
        }

        public DeflateOutputStream(Stream stream, Deflater deflater, int bufferSize)
        {
            this.baseStream = stream;
            this.deflater = deflater;
            this.buffer = new byte[bufferSize];
        }

        public override void Write(byte[] data, int offset, int count)
        {
            deflater.SetInput(data, offset, count);
            while (!deflater.NeedsInput())
                Drain();
        }

        public virtual void Finish()
        {
            deflater.Finish();
            while (!deflater.IsFinished())
                Drain();
            baseStream.Flush();
        }

        public override void Close()
        {
            Finish();
            baseStream.Close();
        }

        private void Drain()
        {
            int n = deflater.Deflate(buffer, 0, buffer.Length);
            if (n > 0)
                baseStream.Write(buffer, 0, n);
        }

        public override bool CanRead { get { return false; } }
        public override bool CanSeek { get { return false; } }
        public override bool CanWrite { get { return baseStream.CanWrite; } }
        public override long Length { get { throw new NotSupportedException(); } }
        public override long Position { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public override void Flush() { baseStream.Flush(); }
        public override int Read(byte[] data, int offset, int count) { throw new NotSupportedException(); }
        public override long Seek(long offset, SeekOrigin origin) { throw new NotSupportedException(); }
        public override void SetLength(long value) { throw new NotSupportedException(); }
    }

    // The gzip stream of the web viewer's compressed output: the gzip writer under the name the
    // viewer calls it by.
    internal class GzipOutputStream : ZlibOutputStream
    {
        public GzipOutputStream(Stream stream) : base(stream)
        {
        }

        public void SetLevel(int level)
        {
            SetCompressionLevel(level);
        }
    }
}
