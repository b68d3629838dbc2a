/*
 * Decodes PNG and WBMP streams into arrays of packed 0xTTRRGGBB ints, and defines coordinate
 * transforms that map each destination pixel back to a source point. PngDecoder.ReadAllChunks
 * checks the signature, then reads chunks in order until the end chunk. The header sizes the pixel
 * array, palette and transparency chunks set shared fields, and each image-data chunk is inflated
 * through IdatStream, then unfiltered and expanded into pixels row by row in DecodePass. One read
 * buffer and one running CRC are shared by every read, so chunk bytes must be consumed strictly in
 * stream order, and a pixel of 0xFF000000 marks full transparency. Each CoordinateTransform
 * subclass fills and returns its one shared Result object, so a caller must read it before the
 * next Transform call.
 */
using System;
using System.IO;
using System.Diagnostics;

namespace ChartDirector.Internal
{
    /**
     *	A builtin PNG image decoder.
     */
    internal class PngDecoder
    {

        /// <summary>
        /// Color type codes from the header; DecodePass uses them to size rows and to choose how
        /// bytes become pixels.
        /// </summary>
        private const int ColorTypeGray = 0;
        private const int ColorTypeRgb = 2;
        private const int ColorTypePalette = 3;
        private const int ColorTypeGrayAlpha = 4;
        private const int ColorTypeRgbAlpha = 6;
        /// <summary>
        /// CheckSignature compares the first eight input bytes, read as two big-endian ints,
        /// against these two values.
        /// </summary>
        private const int SignatureHigh = -1991225785;
        private const int SignatureLow = 218765834;
        /// <summary>
        /// Chunk types as ReadInt returns them, with the four type bytes packed big-endian;
        /// ReadChunk switches on these.
        /// </summary>
        private const int ChunkTrns = 1951551059;
        private const int ChunkIhdr = 1229472850;
        private const int ChunkIdat = 1229209940;
        private const int ChunkIend = 1229278788;
        private const int ChunkPlte = 1347179589;

        //
        // PNG data
        //
        private Stream stream;
        /// <summary>
        /// Image description filled by ReadHeader; every later chunk handler reads these, so the
        /// header chunk must come first.
        /// </summary>
        private int width;
        private int height;
        private int bitDepth;
        private int colorType;
        private bool interlaced;
        /// <summary>
        /// Row-major output, one int per pixel at index y * width + x; it stays null until
        /// ReadHeader, which lets ReadChunk reject chunks that appear before the header.
        /// </summary>
        private int[] pixels;

        //
        // Scrap variables
        //
        private byte[] buffer = new byte[32768];
        /// <summary>
        /// Running checksum over chunk type and data; ResetCrcAndReadInt clears it and only
        /// ReadBytes feeds it, so the length and stored CRC fields stay out of the sum.
        /// </summary>
        private Crc32 crc = new Crc32();
        /// <summary>
        /// Key color for transparency; this negative default can never equal a decoded sample, so
        /// no pixel is keyed out until ReadTransparency stores a value. For 8-bit RGB images it
        /// holds a packed RGB value instead of a gray level.
        /// </summary>
        private int transparentGray = unchecked((int)0xFF000000);
        /// <summary>
        /// -1 never equals a 16-bit sample, so 16-bit RGB keying stays off until all three are
        /// read.
        /// </summary>
        private int transparentRed = -1;
        private int transparentGreen = -1;
        private int transparentBlue = -1;
        /// <summary>
        /// Allocated with 256 entries, so any 8-bit index stays in range.
        /// </summary>
        private int[] palette;

        /**
         * Read from a stream.
         */
        internal PngDecoder(Stream stream)
        {
            this.stream = stream;
        }

        /**
         * Check the file signature.
         */
        private void CheckSignature()
        {
            // ReadRawInt keeps these bytes out of the checksum; the second read happens only when
            // the first value matches.
            if (ReadRawInt() != SignatureHigh || ReadRawInt() != SignatureLow)
            {
                throw new IOException("Invalid PNG format - incorrect signature");
            }
        }

        /**
         * Process the header chunk.
         */
        private int ReadHeader(int length)
        {
            // The header body is 13 bytes, two 4-byte sizes and five 1-byte fields; any extra
            // bytes are skipped by FinishChunk because 13 is returned.
            if (length < 13)
            {
                throw new IOException("Invalid PNG format - header too short");
            }
            width = ReadInt();
            height = ReadInt();
            bitDepth = ReadByte();
            colorType = ReadByte();
            // The compression and filter method bytes are read only to keep the position and CRC
            // in step; their values are not checked.
            ReadByte(); // compression
            ReadByte(); // filter method
            interlaced = (ReadByte() != 0); // interlace
            // ReadInt can return negative values, and the product is checked in long so an
            // overflowing size is refused; for example 70000 x 70000 is 4.9 billion and fails
            // here.
            if (width < 0 || height < 0 || (long)width * height > int.MaxValue)
            {
                throw new IOException("Invalid PNG format - invalid image size");
            }
            // Allocating this array is what marks the header as seen for ReadChunk.
            pixels = new int[width * height];
            return 13;
        }

        private int ReadPalette(int length)
        {
            // A palette chunk in a non-palette image is ignored; returning 0 makes FinishChunk
            // skip its whole body.
            if (colorType != 3)
            {
                return 0;
            }
            ReadBytes(length);
            // Each entry is three bytes; a 10-byte body gives 3 entries, and the leftover byte
            // still counts as consumed because length is returned.
            int entries = Math.Min(256, length / 3);
            // Entries beyond those given stay 0, so an index past them reads opaque black instead
            // of failing.
            palette = new int[256];
            for (int i = 0; i < entries; ++i)
            {
                int j = i * 3;
                // Packs red, green and blue as 0x00RRGGBB; a top byte of 0 means opaque.
                palette[i] = ((buffer[j] & 255) << 16) | ((buffer[j + 1] & 255) << 8) | (buffer[j + 2] & 255);
            }
            return length;
        }

        private int ReadTransparency(int length)
        {
            // A body of unexpected size returns 0, so FinishChunk skips it whole and no key is
            // set.
            switch (colorType)
            {
                case 0:
                    if (length != 2)
                    {
                        return 0;
                    }
                    // Stored as the raw sample; DecodePass compares it before any bit expansion,
                    // at every gray depth.
                    transparentGray = ReadShort();
                    return 2;

                case 2:
                    if (length != 6)
                    {
                        return 0;
                    }
                    // For 8-bit RGB the low byte of each 16-bit sample is packed into one
                    // 0x00RRGGBB value in transparentGray, which the 8-bit RGB path compares with
                    // its packed pixel; samples 0x00FF, 0x0080, 0x0000 give 0xFF8000.
                    if (bitDepth == 8)
                    {
                        transparentGray = (((ReadShort() << 16) & 0xFF0000) | ((ReadShort() << 8) & 0xFF00) | (ReadShort() & 0xFF));
                    }
                    else
                    {
                        // Other depths keep each full 16-bit sample for a per-channel match.
                        transparentRed = ReadShort();
                        transparentGreen = ReadShort();
                        transparentBlue = ReadShort();
                    }
                    return 6;

                case 3:
                    // A transparency chunk that arrives before the palette is skipped entirely.
                    if (palette == null)
                    {
                        return 0;
                    }
                    ReadBytes(length);
                    int maxTrans = Math.Min(length, palette.Length);
                    for (int i = 0; i < maxTrans; ++i)
                    {
                        // Inverts alpha into a transparency level: alpha 255 gives 0 and leaves
                        // the entry opaque, alpha 0 gives 255. Palette top bytes start at 0, so
                        // OR-ing is enough.
                        int trans = (buffer[i] ^ 255);
                        if (trans == 255)
                        {
                            // Fully transparent entries lose their color and become the shared
                            // transparent value.
                            palette[i] = unchecked((int)0xFF000000);
                        }
                        else
                        {
                            palette[i] |= (trans << 24);
                        }
                    }
                    return length;
            }
            // Other color types take no transparency data here; returning 0 skips the chunk.
            return 0;
        }

        /**
         * Read the PNG from the input stream.
         */
        internal void ReadAllChunks()
        {
            CheckSignature();
            // Loops until the end chunk has been read and its CRC checked; input ending first
            // raises IOException from ReadFully.
            while (ReadChunk() != ChunkIend)
            {
            }
        }

        /**
         * Read 4 bytes from input.
         */
        private int ReadRawInt()
        {
            ReadFully(4);
            // Big-endian, the byte order of PNG integers, read without touching the CRC.
            return (((buffer[0] & 255) << 24) | ((buffer[1] & 255) << 16) | ((buffer[2] & 255) << 8) | (buffer[3] & 255));
        }

        /**
         * Reset the CRC and read 4 bytes from input.
         */
        private int ResetCrcAndReadInt()
        {
            // Called at the start of each chunk, before its length field, so the next checksum
            // covers only the type and data that follow.
            crc.Reset();
            return ReadRawInt();
        }

        /**
         * Read from input. Check that enough data is available.
         */
        private void ReadBytes(int bytes)
        {
            // Grows the shared buffer for large palette or transparency bodies; it never shrinks,
            // and callers index it from 0 after each read.
            if (buffer.Length < bytes)
            {
                buffer = new byte[bytes];
            }
            ReadFully(bytes);
            // Every byte read through here counts toward the current chunk's CRC.
            crc.Update(buffer, 0, bytes);
        }

        /**
         * Read into the start of buffer until the request is filled.
         */
        private void ReadFully(int bytes)
        {
            // A stream may return fewer bytes than asked before its end. Running out of input is
            // treated as truncated input.
            for (int got = 0; got < bytes; )
            {
                // Fills buffer from index 0, overwriting whatever the previous read left there.
                int n = stream.Read(buffer, got, bytes - got);
                if (n <= 0)
                {
                    throw new IOException("Unexpected EOF");
                }
                got += n;
            }
        }

        /**
         * Read 1 bytes from input.
         */
        private int ReadByte()
        {
            ReadBytes(1);
            return (buffer[0] & 255);
        }

        /**
         * Read 2 bytes from input.
         */
        private int ReadShort()
        {
            ReadBytes(2);
            // Big-endian 16-bit value, 0 to 65535.
            return (((buffer[0] & 255) << 8) | (buffer[1] & 255));
        }

        /**
         * Read 4 bytes from input.
         */
        private int ReadInt()
        {
            // Same layout as ReadRawInt but counted in the CRC, for fields inside the checksum
            // such as the chunk type.
            ReadBytes(4);
            return (((buffer[0] & 255) << 24) | ((buffer[1] & 255) << 16) | ((buffer[2] & 255) << 8) | (buffer[3] & 255));
        }

        /**
         * Skip on the input.
         */
        private void SkipBytes(int count)
        {
            // Skips in buffer-sized pieces through ReadBytes so the skipped bytes still enter the
            // CRC; 70000 bytes with a 32768-byte buffer read 32768, 32768 and 4464. A count of
            // zero or less reads nothing.
            for (; count > 0; count -= buffer.Length)
            {
                ReadBytes(Math.Min(count, buffer.Length));
            }
        }

        /**
         * Read a chunk from the input, check its CRC.
         */
        private void FinishChunk(int length)
        {
            // Consumes whatever the chunk handler left unread, then compares against the stored
            // CRC, which is read raw so it stays out of the sum.
            SkipBytes(length);
            if ((int)crc.Value() != ReadRawInt())
            {
                throw new IOException("Invalid PNG format - CRC error");
            }
        }

        /**
         * Read a chunk.
         */
        private int ReadChunk()
        {
            // The length is read raw right after the CRC reset, while the type goes through
            // ReadInt so it enters the checksum.
            int length = ResetCrcAndReadInt();
            int type = ReadInt();
            // Since only ReadHeader allocates pixels, any chunk ahead of the header is rejected.
            if (pixels == null && type != ChunkIhdr)
            {
                throw new IOException("Invalid PNG format - no header");
            }

            int chunkLength;
            switch (type)
            {
                case ChunkIhdr:
                    chunkLength = ReadHeader(length);
                    break;

                case ChunkIdat:
                    // Palette images need their palette before pixel data, because DecodePass
                    // indexes it directly.
                    if (colorType == 3 && palette == null)
                    {
                        throw new IOException("Invalid PNG format - no palatte");
                    }
                    chunkLength = ReadImageData(length);
                    break;

                case ChunkTrns:
                    chunkLength = ReadTransparency(length);
                    break;

                case ChunkPlte:
                    chunkLength = ReadPalette(length);
                    break;

                default:
                    // Unknown chunks are not interpreted; their whole body is skipped and still
                    // CRC-checked.
                    chunkLength = 0;
                    break;
            }

            // Each handler returns how many body bytes it consumed, and the rest is skipped here
            // before the CRC check.
            FinishChunk(length - chunkLength);
            return type;
        }

        /*
         * The prediction filters.
         */
        private static void FilterSub(byte[] current, int tpp)
        {
            // Adds the byte one pixel to the left; the first tpp bytes have no left neighbor and
            // keep their value. Byte addition wraps modulo 256.
            for (int x = tpp; x < current.Length; ++x)
            {
                current[x] += current[x - tpp];
            }
        }

        private static void FilterUp(byte[] current, byte[] prior)
        {
            // Adds the byte straight above from the prior row; on the first row of a pass that row
            // is all zeros.
            for (int x = 0; x < current.Length; ++x)
            {
                current[x] += prior[x];
            }
        }

        private static void FilterAverage(byte[] current, byte[] prior, int tpp)
        {
            // Bytes with no left neighbor average the upper byte with 0, which adds half of it.
            for (int x = 0; x < tpp; ++x)
            {
                current[x] = (byte)(current[x] + prior[x] / 2);
            }
            for (int x = tpp; x < current.Length; ++x)
            {
                // Averages the unsigned left and upper bytes with integer division before adding;
                // left 200 and up 101 add 150.
                current[x] = (byte)(current[x] + ((int)(prior[x] & 255) + (current[x - tpp] & 255)) / 2);
            }
        }

        private static int Abs(int x)
        {
            return (x >= 0) ? x : -x;
        }

        private static int PaethPredictor(int a, int b, int c)
        {
            // Returns whichever of left (a), up (b) or upper-left (c) is closest to a + b - c,
            // preferring a, then b, on ties. With a=10, b=20, c=15, p is 15 and the distances are
            // 5, 5 and 0, so c is returned.
            int p = a + b - c;
            int pa = Abs(p - a);
            int pb = Abs(p - b);
            int pc = Abs(p - c);
            if (pa <= pb && pa <= pc)
            {
                return a;
            }
            else if (pb <= pc)
            {
                return b;
            }
            else
            {
                return c;
            }
        }

        private static void FilterPaeth(byte[] current, byte[] prior, int tpp)
        {
            // With no left or upper-left neighbor the predictor reduces to the upper byte.
            for (int x = 0; x < tpp; ++x)
            {
                current[x] += prior[x];
            }
            for (int x = tpp; x < current.Length; ++x)
            {
                // Byte operands widen to unsigned values 0 to 255, so the predictor works on
                // unsigned samples.
                current[x] += (byte)PaethPredictor(current[x - tpp], prior[x], prior[x - tpp]);
            }
        }

        /**
         * Read image data from the input.
         */
        private int ReadImageData(int dataLength)
        {
            // The stream starts with this chunk's byte count and pulls later image-data chunks
            // itself when this one runs out.
            IdatStream pixelData = new IdatStream(this, dataLength);
            if (interlaced)
            {
                // adam7 interlacing
                for (int passId = 0; passId < 7; ++passId)
                {
                    // Seven passes, each with its own start and step over the grid, all reading
                    // one continuous decompressed stream.
                    DecodePass(pixelData, InterlacePasses.StartX[passId], InterlacePasses.StartY[passId], InterlacePasses.StepX[passId],
                        InterlacePasses.StepY[passId]);
                }
            }
            else
            {
                // no interlace
                DecodePass(pixelData, 0, 0, 1, 1);
            }
            // The return leaves ReadChunk a skip of exactly the bytes still unread in the chunk
            // the stream last opened, so FinishChunk checks that chunk's CRC.
            return dataLength - pixelData.GetRemaining();
        }

        /**
         * Decode pixels.
         */
        private void DecodePass(IdatStream pixelData, int startCol, int startRow, int colSpacing, int rowSpacing)
        {
            // adjust for very narrow image
            if (startCol >= width || startRow >= height)
            {
                // When the pass's first column or row lies outside the image, the pass has no
                // pixels and reads no data.
                return;
            }

            // number of columns for each row
            int colCount = (width - startCol + colSpacing - 1) / colSpacing;

            // number of bytes per row
            int rowBytes = colCount;

            // Sub-byte depths pack several samples per byte, rounded up: 10 pixels at 2 bits is 4
            // per byte, so 3 bytes.
            if (bitDepth < 8)
            {
                // pixels with multiple pixels per byte
                int pixelPerByte = 8 / bitDepth;
                rowBytes = (colCount + pixelPerByte - 1) / pixelPerByte;
            }
            else
            {
                // pixels occupying 1, 2, 3 or 4 bytes
                rowBytes *= bitDepth / 8;

                // Multiplies by the channel count, while gray and palette stay at one sample; 5
                // RGBA pixels at 16 bits take 5 * 2 * 4 = 40 bytes.
                switch (colorType)
                {
                    case ColorTypeRgb:
                        rowBytes *= 3;
                        break;

                    case ColorTypeRgbAlpha:
                        rowBytes *= 4;
                        break;

                    case ColorTypeGrayAlpha:
                        rowBytes *= 2;
                        break;
                }
            }

            // The two row buffers swap each row so the previous unfiltered row stays available as
            // priRow.
            byte[] currRow = new byte[rowBytes];
            byte[] priRow = new byte[rowBytes];

            // the prior row is initially all zeros
            for (int x = 0; x < rowBytes; ++x)
            {
                // New arrays are already zero; after the first swap this array becomes priRow,
                // giving the zero prior row the filters expect.
                currRow[x] = unchecked(0);
            }

            // bytes distance between adjacent pixels (for filter)
            int tpp = Math.Max(1, rowBytes / colCount);

            // tpp, set above, is the byte distance to the same channel of the left pixel: 3 for
            // 8-bit RGB, 8 for 16-bit RGBA, and 1 for sub-byte depths where rowBytes is below
            // colCount.
            for (int y = startRow; y < height; y += rowSpacing)
            {
                byte[] temp = currRow;
                currRow = priRow;
                priRow = temp;

                // Each row opens with one filter-type byte; it is read into currRow[0], saved, and
                // then overwritten by the rowBytes of row data read next.
                pixelData.ReadDecompressed(currRow, 0, 1);
                int filter = currRow[0];
                pixelData.ReadDecompressed(currRow, 0, currRow.Length);

                // Type 0, and any other unlisted value, leaves the bytes as read.
                switch (filter)
                {
                    case 1:
                        FilterSub(currRow, tpp);
                        break;

                    case 2:
                        FilterUp(currRow, priRow);
                        break;

                    case 3:
                        FilterAverage(currRow, priRow, tpp);
                        break;

                    case 4:
                        FilterPaeth(currRow, priRow, tpp);
                        break;
                }

                // Output indices for this row run from the pass's first column to the row end in
                // steps of colSpacing, while cb walks currRow.
                int x1 = y * width + startCol;
                int xend = y * width + width;
                int cb = 0;

                switch (colorType)
                {
                    case ColorTypeGray:
                        switch (bitDepth)
                        {
                            case 8:
                                for (int x = x1; x < xend; x += colSpacing)
                                {
                                    // An exact match with the key makes the pixel fully
                                    // transparent; otherwise the gray level is copied to red,
                                    // green and blue.
                                    int clr = (currRow[cb++] & 255);
                                    if (clr == transparentGray)
                                    {
                                        pixels[x] = unchecked((int)0xFF000000);
                                    }
                                    else
                                    {
                                        pixels[x] = (clr << 16) | (clr << 8) | clr;
                                    }
                                }
                                break;

                            case 16:
                                for (int x = x1; x < xend; x += colSpacing)
                                {
                                    // The two bytes join big-endian so the full 16-bit value can
                                    // be compared with the key.
                                    int clr = (((currRow[cb++] & 255) << 8)
                                        | (currRow[cb++] & 255));
                                    if (clr == transparentGray)
                                    {
                                        pixels[x] = unchecked((int)0xFF000000);
                                    }
                                    else
                                    {
                                        // Keeps only the high byte of the 16-bit gray in each
                                        // channel; 0x1234 gives 0x121212.
                                        pixels[x] = ((clr << 8) & unchecked((int)0x00FF0000))
                                            | (clr & unchecked((int)0x0000FF00))
                                            | ((clr >> 8) & unchecked((int)0x000000FF));
                                    }
                                }
                                break;

                            default:
                                {
                                    int mask = (1 << bitDepth) - 1;
                                    int shift = 0;
                                    int bf = 0;
                                    for (int x = x1; x < xend; x += colSpacing)
                                    {
                                        // Samples come from the most significant bits first; at
                                        // 2-bit depth the shifts run 6, 4, 2, 0, and the next
                                        // pixel loads a new byte.
                                        if (shift <= 0)
                                        {
                                            bf = currRow[cb++];
                                            shift = 8 - bitDepth;
                                        }
                                        else
                                        {
                                            shift -= bitDepth;
                                        }
                                        int clr = (bf >> shift) & mask;
                                        if (clr == transparentGray)
                                        {
                                            pixels[x] = unchecked((int)0xFF000000);
                                        }
                                        else
                                        {
                                            // Repeats the sample's bits until 8 are filled: a
                                            // 2-bit value 2 grows 2, 10, 42, 170, and a 1-bit
                                            // value 1 becomes 255.
                                            for (int rb = bitDepth; rb < 8; rb += bitDepth)
                                            {
                                                // duplicate higher bits to make 8 bit
                                                clr = clr | (clr << bitDepth);
                                            }
                                            pixels[x] = (clr << 16) | (clr << 8) | clr;
                                        }
                                    }
                                    break;
                                }
                        }
                        break;

                    case ColorTypeRgb:
                        switch (bitDepth)
                        {
                            case 8:
                                for (int x = x1; x < xend; x += colSpacing)
                                {
                                    // Packs the three 8-bit channels as 0x00RRGGBB, the form
                                    // ReadTransparency stores for this depth.
                                    int clr = ((currRow[cb++] & 255) << 16);
                                    clr |= ((currRow[cb++] & 255) << 8);
                                    clr |= (currRow[cb++] & 255);
                                    if (clr == transparentGray)
                                    {
                                        pixels[x] = unchecked((int)0xFF000000);
                                    }
                                    else
                                    {
                                        pixels[x] = clr;
                                    }
                                }
                                break;

                            default:
                                for (int x = x1; x < xend; x += colSpacing)
                                {
                                    // 16-bit big-endian channels; only the high byte of each
                                    // reaches the output.
                                    int r = ((currRow[cb++] & 255) << 8) | (currRow[cb++] & 255);
                                    int g = ((currRow[cb++] & 255) << 8) | (currRow[cb++] & 255);
                                    int b = ((currRow[cb++] & 255) << 8) | (currRow[cb++] & 255);
                                    if ((r == transparentRed) && (g == transparentGreen) && (b == transparentBlue))
                                    {
                                        pixels[x] = unchecked((int)0xFF000000);
                                    }
                                    else
                                    {
                                        pixels[x] = ((r << 8) & unchecked((int)0x00FF0000))
                                            | (g & unchecked((int)0x0000FF00)) | (b >> 8);
                                    }
                                }
                                break;
                        }
                        break;

                    case ColorTypePalette:
                        if (bitDepth == 8)
                        {
                            for (int x = x1; x < xend; x += colSpacing)
                            {
                                // Palette entries already carry their transparency byte from
                                // ReadTransparency.
                                pixels[x] = palette[currRow[cb++] & 255];
                            }
                        }
                        else
                        {
                            int mask = (1 << bitDepth) - 1;
                            int shift = 0;
                            byte sh = 0;
                            for (int x = x1; x < xend; x += colSpacing)
                            {
                                if (shift <= 0)
                                {
                                    sh = currRow[cb++];
                                    shift = 8 - bitDepth;
                                }
                                else
                                {
                                    shift -= bitDepth;
                                }
                                // Same most-significant-first unpacking as sub-byte gray; the
                                // 256-entry palette covers every index the mask allows.
                                pixels[x] = palette[(sh >> shift) & mask];
                            }
                        }
                        break;

                    case ColorTypeGrayAlpha:
                        if (bitDepth == 8)
                        {
                            for (int x = x1; x < xend; x += colSpacing)
                            {
                                // The alpha byte follows the gray byte; alpha 0 makes the pixel
                                // transparent and skips the pair.
                                if (currRow[cb + 1] == 0)
                                {
                                    pixels[x] = unchecked((int)0xFF000000);
                                    cb += 2;
                                }
                                else
                                {
                                    int bg = (currRow[cb++] & 255);
                                    bg |= ((bg << 16) | (bg << 8));
                                    // The top byte is inverted alpha: alpha 255 gives 0 (opaque),
                                    // alpha 128 gives 127.
                                    bg |= (currRow[cb++] ^ 255) << 24;
                                    pixels[x] = bg;
                                }
                            }
                        }
                        else
                        {
                            for (int x = x1; x < xend; x += colSpacing)
                            {
                                // At 16 bits each pixel is gray high, gray low, alpha high, alpha
                                // low; only high bytes are used, so this tests the alpha high
                                // byte.
                                if (currRow[cb + 2] == 0)
                                {
                                    pixels[x] = unchecked((int)0xFF000000);
                                    cb += 4;
                                }
                                else
                                {
                                    int bg = (currRow[cb++] & 255);
                                    ++cb;
                                    bg |= ((bg << 16) | (bg << 8));
                                    bg |= (currRow[cb++] ^ 255) << 24;
                                    ++cb;
                                    pixels[x] = bg;
                                }
                            }
                        }
                        break;

                    case ColorTypeRgbAlpha:
                        if (bitDepth == 8)
                        {
                            for (int x = x1; x < xend; x += colSpacing)
                            {
                                // Alpha is the fourth byte of each 8-bit RGBA pixel.
                                if (currRow[cb + 3] == 0)
                                {
                                    pixels[x] = unchecked((int)0xFF000000);
                                    cb += 4;
                                }
                                else
                                {
                                    int clr = ((currRow[cb++] & 255) << 16);
                                    clr |= ((currRow[cb++] & 255) << 8);
                                    clr |= (currRow[cb++] & 255);
                                    clr |= (currRow[cb++] ^ 255) << 24;
                                    pixels[x] = clr;
                                }
                            }
                        }
                        else
                        {
                            for (int x = x1; x < xend; x += colSpacing)
                            {
                                // At 16 bits each pixel is eight bytes with alpha's high byte at
                                // offset 6; the skipped bytes are the low halves.
                                if (currRow[cb + 6] == 0)
                                {
                                    pixels[x] = unchecked((int)0xFF000000);
                                    cb += 8;
                                }
                                else
                                {
                                    int clr = ((currRow[cb++] & 255) << 16);
                                    ++cb;
                                    clr |= ((currRow[cb++] & 255) << 8);
                                    ++cb;
                                    clr |= (currRow[cb++] & 255);
                                    ++cb;
                                    clr |= (currRow[cb++] ^ 255) << 24;
                                    ++cb;
                                    pixels[x] = clr;
                                }
                            }
                        }
                        break;

                }
            }
        }

        /// <summary>
        /// Meaningful after ReadAllChunks; before a header is read these give 0, 0 and null.
        /// </summary>
        internal int GetWidth() { return width; }

        internal int GetHeight() { return height; }

        internal int[] GetPixels() { return pixels; }

        /**
         * Helper class that decompress pixels.
         */
        class IdatStream
        {
            /// <summary>
            /// The owning decoder, whose stream, buffer and checksum this class reads through.
            /// </summary>
            internal PngDecoder Decoder;

            /// <summary>
            /// Bytes of the current image-data chunk not yet passed to the inflater.
            /// </summary>
            private int remaining;
            private Inflater inflater;		// zlib decompressor

            internal IdatStream(PngDecoder decoder, int length)
            {
                this.Decoder = decoder;
                inflater = new Inflater();
                remaining = length;
            }

            /// <summary>
            /// Fills buffer from startPos through startPos + length with decompressed bytes,
            /// reading more chunk data only when the inflater produces nothing.
            /// </summary>
            internal void ReadDecompressed(byte[] buffer, int startPos, int length)
            {
                try
                {
                    while (length > 0)
                    {
                        int decompressed = inflater.Inflate(buffer, startPos, length);
                        // The loop treats zero or less as a need for more compressed input.
                        if (decompressed <= 0)
                        {
                            // need more data
                            while (remaining == 0)
                            {
                                // The current chunk has been fully read, so its CRC is checked
                                // before the next one is opened; the while loop also passes over
                                // chunks with an empty body.
                                Decoder.FinishChunk(0);

                                // get next IDAT chunk
                                remaining = Decoder.ResetCrcAndReadInt();
                                // Any chunk other than image data at this point ends decoding with
                                // an IOException.
                                if (Decoder.ReadInt() != ChunkIdat)
                                {
                                    // the next chunk must be IDAT as idat chunks should be adjacent
                                    throw new IOException("Invalid PNG format - pixel stream too short");
                                }
                            }

                            // need to read next chunk of data
                            int byteToRead = Math.Min(remaining, Decoder.buffer.Length);
                            // Reads at most one buffer's worth, so the shared buffer is never
                            // reallocated here, and passes it to the inflater; these bytes also
                            // count toward the CRC.
                            Decoder.ReadBytes(byteToRead);
                            remaining -= byteToRead;
                            inflater.SetInput(Decoder.buffer, 0, byteToRead);
                        }
                        else
                        {
                            // decompressed some pixel
                            startPos += decompressed;
                            length -= decompressed;
                        }
                    }
                }
                catch (ChartProcessingException)
                {
                    // Decompression failures raised as ChartProcessingException are rethrown as
                    // IOException, like the other format errors.
                    throw new IOException("Invalid PNG format - image compression error");
                }
            }

            /// <summary>
            /// ReadImageData subtracts this from the length of the chunk it started in.
            /// </summary>
            internal int GetRemaining()
            {
                return remaining;
            }
        }
    }


    /**
     *	A builtin WBMP image decoder.
     */
    internal class WmpDecoder
    {

        /// <summary>
        /// Set by Decode and read back through GetWidth and GetHeight.
        /// </summary>
        private int width;
        private int height;

        /// <summary>
        /// Reads a variable-length integer: 7 value bits per byte, most significant group first,
        /// with the top bit meaning another byte follows. Bytes 0x81 then 0x05 give (1 &lt;&lt; 7)
        /// | 5 = 133.
        /// </summary>
        private static int ReadMultiByteInt(Stream stream)
        {
            int value = 0;
            int trans;
            do
            {
                trans = stream.ReadByte();
                if (trans < 0)
                {
                    throw new IOException("Invalid WBMP format - unexpected EOF");
                }
                value = (value << 7) | (trans & 127);
            }
            while ((trans & 128) != 0);
            return value;
        }

        internal int[] Decode(Stream stream)
        {
            // filetype should always be 0
            int type = stream.ReadByte();
            // A missing first byte makes ReadByte return -1, which also fails here.
            if (type != 0)
            {
                throw new IOException("Invalid WBMP format - WBMP type is " + type + "???");
            }
            // This header field is read only to advance past it.
            ReadMultiByteInt(stream);
            // Negative results clamp to 0, and the long product check below keeps width * height
            // within int.
            width = Math.Max(0, ReadMultiByteInt(stream));
            height = Math.Max(0, ReadMultiByteInt(stream));
            if ((long)width * height > int.MaxValue)
            {
                throw new IOException("Invalid WBMP format - invalid image size");
            }
            int[] pixels = new int[width * height];
            // An empty image returns an empty array without reading any pixel data.
            if ((width == 0) || (height == 0))
            {
                return pixels;
            }

            // Each row is padded to whole bytes: width 10 takes 2 bytes, with the last 6 bits
            // unused.
            int rowBytes = (width + 7) / 8;
            byte[] rawBytes = new byte[rowBytes * height];
            // One Read call must return every byte; a shorter read is treated as truncated input.
            if (stream.Read(rawBytes, 0, rawBytes.Length) != rawBytes.Length)
            {
                throw new IOException("Invalid WBMP format - unexpected EOF");
            }

            int offset = 0;

            for (int r = 0; r < height; ++r)
            {
                int rowStart = r * rowBytes;
                for (int b = 0; b < rowBytes; ++b)
                {
                    int curr = rawBytes[rowStart + b];
                    // The last byte of a row may hold fewer than 8 pixels; width 10 gives 8, then
                    // 2.
                    int w = Math.Min(8, width - b * 8);
                    for (int x = 0; x < w; ++x)
                    {
                        // Bits are taken most significant first; a 0 bit becomes black 0x000000
                        // and a 1 bit white 0xFFFFFF, both opaque.
                        pixels[offset++] = ((curr >> (8 - 1 - x) & 1) == 0) ? 0 : 0xFFFFFF;
                    }
                }
            }

            return pixels;
        }

        internal int GetWidth()
        {
            return width;
        }

        internal int GetHeight()
        {
            return height;
        }
    }


    /**
     * The basic 6 parameter affine transformation.
     */
    class AffineTransform : CoordinateTransform
    {
        /// <summary>
        /// Coefficients of source x = m1*tx + m2*ty + m3 and source y = m4*tx + m5*ty + m6.
        /// </summary>
        private double m1;
        private double m2;
        private double m3;
        private double m4;
        private double m5;
        private double m6;

        internal AffineTransform(double m1, double m2, double m3, double m4, double m5, double m6)
        {
            this.m1 = m1;
            this.m2 = m2;
            this.m3 = m3;
            this.m4 = m4;
            this.m5 = m5;
            this.m6 = m6;
            // Each span is the length of the gradient of one source coordinate over destination
            // coordinates, sqrt(m1^2 + m2^2) for x; m1=3, m2=4 gives 5. An affine map changes at
            // the same rate everywhere, so these are set once.
            Result.SpanX = Math.Sqrt(m1 * m1 + m2 * m2);
            Result.SpanY = Math.Sqrt(m4 * m4 + m5 * m5);
        }

        internal override SourcePoint Transform(int tx, int ty)
        {
            // Overwrites the shared Result on each call.
            Result.X = m1 * tx + m2 * ty + m3;
            Result.Y = m4 * tx + m5 * ty + m6;
            return Result;
        }
    }

    /**
     * Abstraction for transformation in 2D plane.
     */
    internal abstract class CoordinateTransform
    {
        /**
         * Map destination coordinates to the corresponding source point.
         */
        internal abstract SourcePoint Transform(int tx, int ty);

        //
        // scrap variable
        //
        internal SourcePoint Result = new SourcePoint();
    }


    //
    // Implementation of various 2D transformations
    //


    /**
     *   Elliptical Perspective Transform.
     */
    internal class EllipticalTransform : CoordinateTransform
    {

        /// <summary>
        /// Half sizes of the source and destination; the mapping is symmetric about the destination
        /// center.
        /// </summary>
        private double halfSrcWidth;
        private double halfSrcHeight;
        private double halfDstWidth;
        private double halfDstHeight;
        private double yScale;
        private double xScale;

        /// <summary>
        /// Per-row cache: the row values are recomputed only when ty changes, so calls in row order
        /// cost one row Asin per row plus one per pixel.
        /// </summary>
        private int lastRow;
        private double rowHalfWidth;
        private double rowSourceY;

        internal EllipticalTransform(double wi, double hi, int wf, int hf)
        {
            this.halfSrcWidth = wi / 2;
            this.halfSrcHeight = hi / 2;
            this.halfDstWidth = wf / 2.0;
            this.halfDstHeight = hf / 2.0;

            // Chooses yScale so source y reaches 0 at the curve's end. With the larger source
            // half, row 0 has a = halfDst/halfSrc and yScale * Asin(a) equals halfDst; otherwise a
            // reaches 1 inside the image and 2 * halfDst / PI makes Asin(1) = PI/2 give halfDst.
            // Equal halves of 50 give 100/PI.
            if (halfSrcHeight > halfDstHeight)
            {
                this.yScale = halfDstHeight / Math.Asin(halfDstHeight / halfSrcHeight);
            }
            else
            {
                this.yScale = 2 * halfDstHeight / Math.PI;
            }
            // Same choice along the x axis.
            if (halfSrcWidth > halfDstWidth)
            {
                this.xScale = halfDstWidth / Math.Asin(halfDstWidth / halfSrcWidth);
            }
            else
            {
                this.xScale = 2 * halfDstWidth / Math.PI;
            }

            // -1 is not a valid row, so the first call always fills the row cache.
            this.lastRow = -1;
            // Spans stay at 1 for every point.
            Result.SpanX = 1.0;
            Result.SpanY = 1.0;
        }

        internal override SourcePoint Transform(int tx, int ty)
        {
            if (ty != lastRow)
            {
                this.lastRow = ty;
                // The row's height above the center in source half-heights; a value outside -1 to
                // 1 means the row misses the ellipse.
                double a = (halfDstHeight - ty) / halfSrcHeight;
                if (a < -1 || a > 1)
                {
                    // A negative source y marks the whole row as outside, and Transform returns at
                    // once.
                    this.rowSourceY = -1;
                }
                else
                {
                    double b = Math.Asin(a);
                    // b is the row's angle; its cosine gives the ellipse's half width at this row,
                    // reused for every pixel in it.
                    rowSourceY = halfDstHeight - (yScale * b);
                    rowHalfWidth = halfSrcWidth * Math.Cos(b);
                }
            }

            Result.Y = rowSourceY;
            if (rowSourceY < 0)
            {
                return Result;
            }
            // Preset to outside, so the early return below reports a miss.
            Result.X = -1;

            // Same arc-sine mapping along x, relative to this row's half width; the center column
            // gives r = 0 and X = halfDstWidth.
            double r = (halfDstWidth - tx) / rowHalfWidth;
            if (r < -1 || r > 1)
            {
                return Result;
            }
            Result.X = halfDstWidth - (xScale * Math.Asin(r));

            return Result;
        }
    }


    /**
     *   Cylindrical Perspective Transform.
     */
    class CircularTransform : CoordinateTransform
    {
        /// <summary>
        /// Like EllipticalTransform but curved only vertically, with half the source width as the
        /// curve's radius.
        /// </summary>
        private double halfSrcWidth;
        private double halfDstHeight;
        private double scale;
        private int lastRow;
        private double rowSourceY;

        internal CircularTransform(double wi, int hf)
        {
            halfSrcWidth = wi / 2;
            halfDstHeight = hf / 2.0;

            // Same scale choice as EllipticalTransform: source y reaches 0 at row 0 when the
            // radius exceeds the destination half height, otherwise where a reaches 1.
            if (halfSrcWidth > halfDstHeight)
            {
                this.scale = halfDstHeight / Math.Asin(halfDstHeight / halfSrcWidth);
            }
            else
            {
                this.scale = 2 * halfDstHeight / Math.PI;
            }

            this.lastRow = -1;
            Result.SpanX = 1.0;
            Result.SpanY = 1.0;
        }

        internal override SourcePoint Transform(int tx, int ty)
        {
            // Row cache as in EllipticalTransform; x passes through unchanged.
            if (ty != lastRow)
            {
                this.lastRow = ty;
                double a = (halfDstHeight - ty) / halfSrcWidth;
                if (a < -1 || a > 1)
                {
                    // Rows beyond the radius get -1, marking them outside.
                    this.rowSourceY = -1;
                }
                else
                {
                    this.rowSourceY = halfDstHeight - (scale * Math.Asin(a));
                }
            }

            Result.Y = rowSourceY;
            if (rowSourceY < 0)
            {
                return Result;
            }
            Result.X = tx;

            return Result;
        }
    }


    /**
     *   Cylindrical transform using a precomputed lookup table.
     */
    class TableTransform : CoordinateTransform
    {
        /// <summary>
        /// One precomputed source coordinate per index from 0 to hf - 1, with -1 where the index
        /// lies beyond the radius.
        /// </summary>
        private double[] table;

        internal TableTransform(double wi, int hf)
        {
            // Same quantities as CircularTransform: half width as radius, half height, and the
            // arc-sine scale.
            double ddb = wi / 2;
            double ddc = hf / 2.0;
            double ddd;
            if (ddb > ddc)
            {
                ddd = ddc / Math.Asin(ddc / ddb);
            }
            else
            {
                ddd = 2 * ddc / Math.PI;
            }

            // Transform indexes this by tx, so tx must lie in the range 0 to hf - 1.
            table = new double[hf];
            for (int ty = 0; ty < hf; ++ty)
            {
                double a = (ddc - ty) / ddb;
                if (a < -1 || a > 1)
                {
                    table[ty] = -1;
                }
                else
                {
                    table[ty] = ddc - (ddd * Math.Asin(a));
                }
            }
            Result.SpanX = 1.0;
            Result.SpanY = 1.0;
        }

        internal override SourcePoint Transform(int tx, int ty)
        {
            // The table value becomes source x and y passes through; a negative entry returns at
            // once, marking the point outside.
            Result.X = table[tx];
            if (Result.X < 0)
            {
                return Result;
            }
            Result.Y = ty;
            return Result;
        }
    }


    /**
     *   Planar x-scaling transform.
     */
    class VerticalBarTransform : CoordinateTransform
    {

        /// <summary>
        /// Signed length of the taper in rows; its sign picks which end of the image stays full
        /// width.
        /// </summary>
        private double ratio;
        private int width;
        private int height;

        /// <summary>
        /// The second argument is stored as width and the third as height.
        /// </summary>
        internal VerticalBarTransform(double ratio, int h, int hi)
        {
            this.ratio = ratio;
            height = hi;
            width = h;
        }

        internal override SourcePoint Transform(int tx, int ty)
        {
            double a;
            // Row scale a: for positive ratio it is 1 at ty = height and falls to 0 at ty = height
            // - ratio; for negative ratio it is 1 at ty = 0 and falls to 0 at ty = -ratio. Ratio
            // 100, height 100 and ty 50 give a = 0.5.
            if (ratio > 0)
            {
                a = (ratio - height + ty) / ratio;
            }
            else
            {
                a = (ratio + ty) / ratio;
            }

            if (a < 0)
            {
                // Rows past the taper's apex lie outside the source.
                Result.X = -1;
            }
            else if (a == 0)
            {
                // At the apex the whole row maps to the center column, with a span of the full
                // width.
                Result.X = width / 2;
                Result.SpanX = width;
            }
            else
            {
                // The row is squeezed to a * width around the center: width 100 and a = 0.5 put
                // destination 25 to 75 on source 0 to 100, each step covering 2 source pixels.
                Result.SpanX = 1 / a;
                Result.X = (tx - (width * (1 - a) / 2)) * Result.SpanX;
            }
            Result.Y = ty;
            Result.SpanY = 1.0;
            return Result;
        }
    }


    /**
     *   Planar y-scaling transform.
     */
    class HorizontalBarTransform : CoordinateTransform
    {
        /// <summary>
        /// Counterpart of VerticalBarTransform, with the scale varying across columns and squeezing
        /// y.
        /// </summary>
        private double ratio;
        private int width;
        private int height;

        /// <summary>
        /// The second argument is stored as width and the third as height.
        /// </summary>
        internal HorizontalBarTransform(double ratio, int wi, int w)
        {
            this.ratio = ratio;
            height = w;
            width = wi;
        }

        internal override SourcePoint Transform(int tx, int ty)
        {
            double a;
            // Column scale a: for positive ratio it runs from 1 at tx = 0 down to 0 at tx = ratio;
            // for negative ratio from 1 at tx = width down to 0 at tx = width + ratio.
            if (ratio > 0)
            {
                a = (ratio - tx) / ratio;
            }
            else
            {
                a = (ratio + width - tx) / ratio;
            }

            if (a < 0)
            {
                Result.Y = -1;
            }
            else if (a == 0)
            {
                // At the apex the column maps to the center row, with a span of the full height.
                Result.Y = height / 2;
                Result.SpanY = height;
            }
            else
            {
                Result.SpanY = 1 / a;
                // The column is squeezed to a * height around the center, as in
                // VerticalBarTransform.
                Result.Y = (ty - (height * (1 - a) / 2)) * Result.SpanY;
            }
            Result.X = tx;
            Result.SpanX = 1.0;

            return Result;
        }
    }


    /**
     *   Perspective Transform that wraps the source around (i.e. similar
     * to a periodic function)
     */
    class OffsetTransform : CoordinateTransform
    {
        /// <summary>
        /// Offset tables reused cyclically by index modulo their length; both must be non-empty and
        /// coordinates non-negative for the modulo to give a valid index.
        /// </summary>
        private double[] xOffset;
        private double[] yOffset;
        private bool isRow;

        internal OffsetTransform(double[] xOffset, double[] yOffset, bool isRow)
        {
            this.xOffset = xOffset;
            this.yOffset = yOffset;
            this.isRow = isRow;
            Result.SpanX = 1.0;
            Result.SpanY = 1.0;
        }

        internal override SourcePoint Transform(int tx, int ty)
        {
            // With isRow set, each axis is shifted by an offset chosen by its own coordinate;
            // otherwise the x shift is chosen by the row and the y shift by the column. With isRow
            // false and xOffset {0, 3}, point (10, 1) gets x = 7.
            if (isRow)
            {
                Result.X = (tx - xOffset[tx % xOffset.Length]);
                Result.Y = ty - yOffset[ty % yOffset.Length];
            }
            else
            {
                Result.X = (tx - xOffset[ty %  xOffset.Length]);
                Result.Y = ty - yOffset[tx % yOffset.Length];
            }
            return Result;
        }
    }
}
