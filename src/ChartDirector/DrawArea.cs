/*
 * Sets up and resizes the raster canvas, and finds, reads and checks license keys whose result is
 * cached in shared static state. Canvas calls flow from setSize to the optional vector recorder,
 * then to ResizeCanvas, which keeps old pixels and hands the new buffer to ApplyCanvas. License
 * checks go through CheckLicense under a lock on the type: TryLoadLicense builds the search path
 * once, LoadLicenseFromFile tries each path, ValidateLicenseKeys splits the text into keys, and
 * ParseLicenseText checks each key's checksum before ReadLicenseVersion or VerifyLicenseSignature
 * classifies it. The static fields licensePath, licenseValid, lastCheckTime, licenseSettings and
 * licenseLog are shared by all instances and threads.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Web;
using ChartDirector.Internal;

namespace ChartDirector
{
	[System.Runtime.InteropServices.ComVisible(true)]
	public partial class DrawArea
	{
		/// <summary>
		/// Each character stands for its index 0..31, so it carries 5 bits when DecodeBase32Block
		/// reads a key.
		/// </summary>
		private const string Base32Alphabet = "23456789ABCDEFGHJKLMNPQRSTUVWXYZ";
		private const long ModulusLarge = 686792328091L;
		private const long PublicExponent = 3L;
		private const long KeyFactorA = 296270158861L;
		private const long KeyFactorB = 35283875113L;
		private const long KeyFactorC = 171302839484L;
		private const long KeyFactorD = 882771195833L;
		/// <summary>
		/// These flag bits are ORed into a key's status code; the low byte of that code holds a
		/// count that ValidateLicenseKeys adds up.
		/// </summary>
		private const int TrialFlag = 256;
		private const int UpgradeFlag = 512;
		private const int SiteFlag = 1024;
		private const int ExtendedFlag = 2048;
		/// <summary>
		/// Every error code has bits set above the low 16, which is how callers tell an error from
		/// a flag result. ErrorKeyTooOld and ErrorKeyMismatch have a zero low byte, so a count or
		/// mismatch code can be added to them.
		/// </summary>
		private const int ErrorChecksumInvalid = 2013265921;
		private const int ErrorPlatformMismatch = 2013265922;
		private const int ErrorVersionUnknown = 2013265924;
		private const int ErrorKeyTooOld = 2013267200;
		private const int ErrorSignatureInvalid = 2013265926;
		private const int ErrorUpgradeOnly = 2013265927;
		private const int ErrorKeyMismatch = 2013267968;
		private const int ErrorSiteKey = 2013265929;
		private const int ErrorDuplicateKey = 2013265930;
		internal const int LineWidthMask = 4095;
		internal const int Bit12 = 4096;
		internal const int BufferSize8192 = 8192;
		internal const int BlockSize = 16;
		internal const int Bit20 = 1048576;
		internal const int Flag2M = 2097152;
		internal const int Flag4M = 4194304;
		internal const int Flag8M = 8388608;
		private const int DeferredFlag = -8388608;
		private const int Limit4M = 4194304;
		private const int IndexMask = 4194303;

		/// <summary>
		/// Stays null until enableVectorOutput runs; while set, setSize passes each size change to
		/// it.
		/// </summary>
		internal SvgCanvas recorder;

		private static readonly byte[] keyTableA;
		private static string licensePath;
		private static bool licenseValid;
		private static DateTime lastCheckTime;
		private static Hashtable licenseSettings;
		private static readonly byte[] keyHashA;
		private static readonly byte[] keyHashB;
		private static readonly byte[] keyHashC;
		private static readonly byte[] keyHashD;
		private static string licenseLog;
		private static int cachedAntiAliasMode;

		private static readonly int[] crcTableA;
		private static readonly int[] crcTableB;
		internal static readonly int[] PatternRamp;
		private double prevEndX;
		private double prevEndY;
		private double offsetX;
		private double offsetY;
		private int clipDepth;
		private int[] clipStack;
		private int[] clipStackB;
		private int clipIndex;
		private int[] blocks;
		private int[] blockIndexes;
		private int blockCount;
		private bool dashEnabled;
		private int fillMode;
		private int strokeMode;
		private int joinStyle;
		private int capStyle;
		private int[] colorStack;
		private ArrayList stateStack;
		private ArrayList layerStack;
		internal int Width;
		internal int Height;
		internal int[] Pixels;
		private int borderTop;
		private int borderRight;
		private int borderBottom;
		private int borderLeft;
		private int clipLeft;
		private int clipTop;
		private int clipRight;
		private int clipBottom;
		private bool antiAlias;
		private int backgroundColor;
		private bool hasAlpha;
		private int antiAliasLevel;
		private bool antiAlias2;
		private int fontIndex;
		private int fontStyle;

		private int clipX;
		private int clipY;

		private string fontFamily;
		private string[] fontNames;
		private int fontNameCount;
		private byte[] imageBytes;
		private byte[] imageBytesB;
		private DrawArea.Edge.FontEntry[] glyphsA;
		private DrawArea.Edge.FontEntry[] glyphsB;

		private int[] pixelBuffer = new int[128];
		private IZoneColorCallback[] layers = new IZoneColorCallback[128];
		private Hashtable resourceTable = new Hashtable();
		private int layerLimit = 140;

		/// <summary>
		/// Width and Height start at zero so the first ResizeCanvas takes the create path. The font
		/// table has 16 slots, and only the first four are filled.
		/// </summary>
		public DrawArea()
		{
			recorder = null;
			this.antiAlias = false;
			this.backgroundColor = -16777216;
			this.hasAlpha = false;
			this.antiAliasLevel = 2;
			this.antiAlias2 = true;
			this.fontStyle = 0;
			this.fontIndex = 0;
			this.fontNames = new string[16];
			this.fontNameCount = 4;
			this.fontNames[0] = "Arial";
			this.fontNames[1] = "Arial Bold";
			this.fontNames[2] = "Arial Italic";
			this.fontNames[3] = "Arial Bold Italic";
			this.Width = 0;
			this.Height = 0;
			this.Pixels = null;
			this.borderLeft = this.borderBottom = this.borderRight = this.borderTop = 0;
		}

		/// <summary>
		/// Repeated calls keep the first recorder.
		/// </summary>
		public virtual void enableVectorOutput()
		{
			if (recorder == null)
				recorder = new SvgCanvas(this);
		}

		/// <summary>
		/// Sizes below 1 become 1. The recorder is told first so the vector and raster sizes agree.
		/// </summary>
		public virtual void setSize(int newWidth, int newHeight, int bgColor)
		{
			if (newWidth <= 0) newWidth = 1;
			if (newHeight <= 0) newHeight = 1;

			if (recorder != null)
				recorder.SetCanvas(newWidth, newHeight, bgColor);

			ResizeCanvas(newWidth, newHeight, bgColor);
		}

		/// <summary>
		/// Rows are stored with a stride of width. For example, growing 100x50 to 120x60 copies 50
		/// rows of 100 pixels, fills columns 100..119 of rows 0..49, then fills all of rows 50..59.
		/// Shrinking just crops. New pixels get their color per position from getARGBColor.
		/// </summary>
		private void ResizeCanvas(int width, int height, int bgColor)
		{
			if (width <= 0)
				width = 1;

			if (height <= 0)
				height = 1;

			if (Width == 0 || Height == 0)
			{
				// Create new image
				ApplyCanvas(width, height, new int[width * height]);
				// Only a newly created buffer gets the background fill here; a later resize keeps
				// the old pixels.
				setBgColor(bgColor);
			}
			else
			{
				// create new image
				int[] newBuf = new int[width * height];

				// copy the previous image over
				for (int i = 0; i < Math.Min(Height, height); ++i)
					Array.Copy(Pixels, i * Width, newBuf, i * width, Math.Min(Width, width));

				// fill the new pixel regions (on the right of the previous image) with the background color
				if (width > Width)
				{
					for (int i = 0; i < Math.Min(height, Height); ++i)
					{
						int p = i * width;
						for (int j = Width; j < width; ++j)
							newBuf[p + j] = getARGBColor(bgColor, j, i);
					}
				}

				// fill the new pixel regions (on the bottom of the previous image) with the background color
				if (height > Height)
				{
					for (int i = Height; i < height; ++i)
					{
						int p = i * width;
						for (int j = 0; j < width; ++j)
							newBuf[p + j] = getARGBColor(bgColor, j, i);
					}
				}
				ApplyCanvas(width, height, newBuf);
			}
		}

		/// <summary>
		/// Resetting the clip to the full canvas drops any clip rectangle set before the resize.
		/// </summary>
		private void ApplyCanvas(int width, int height, int[] pixels)
		{
			Pixels = pixels;
			Width = width;
			Height = height;
			setClipRect(0, 0, width - 1, height - 1);
		}

		/// <summary>
		/// Uses 16777215 (0xFFFFFF) as the background.
		/// </summary>
		public virtual void setSize(int newWidth, int newHeight)
		{
			setSize(newWidth, newHeight, 16777215);
		}

		/// <summary>
		/// Turns a hex character into its value and reads the look-alikes 'l'/'I' as 1 and 'o'/'O'
		/// as 0. There is no range check: 'F' gives 15 but 'g' gives 16.
		/// </summary>
		private static int HexDigitValue(char c)
		{
			if (c >= 'a')
			{
				if (c == 'l')
					return 1;
				else if (c == 'o')
					return 0;
				else
					return c - 'a' + 10;
			}
			else if (c >= 'A')
			{
				if (c == 'I')
					return 1;
				else if (c == 'O')
					return 0;
				else
					return c - 'A' + 10;
			}
			else
				return c - '0';
		}

		/// <summary>
		/// Rounds, then clamps to 0..255; for example 255.6 rounds to 256 and is clamped to 255.
		/// </summary>
		private static int ClampToByte(double value)
		{
			return NumericUtil.ClampInt(0, (int)NumericUtil.RoundHalfUp(value), 255);
		}

		/// <summary>
		/// Clamps to ±1073741823 before the cast so the cast cannot overflow an int.
		/// </summary>
		private static int ClampToInt(double value)
		{
			return (int)NumericUtil.ClampDouble(-1.073741823E+09, value, 1.073741823E+09);
		}

		/// <summary>
		/// Modes 2, 5 and 8 give half the size, modes 3, 6 and 9 give size-1, and any other mode
		/// gives 0. For example, size 11 in mode 5 gives 5.
		/// </summary>
		internal static int ScaleByMode(int size, int mode)
		{
			switch (mode)
			{
				case 2:
				case 5:
				case 8:
					return size / 2;
				case 3:
				case 6:
				case 9:
					return size - 1;
			}
			return 0;
		}

		/// <summary>
		/// Modes 1..3 give size-1, modes 4..6 give half the size, and others give 0.
		/// </summary>
		internal static int ScaleByOtherMode(int size, int mode)
		{
			switch (mode)
			{
				case 1:
				case 2:
				case 3:
					return size - 1;
				case 4:
				case 5:
				case 6:
					return size / 2;
			}
			return 0;
		}

		/// <summary>
		/// Kinds outside 0..13 fall back to RectShape.
		/// </summary>
		private static FilterKernel CreateShapeByKind(int kind)
		{
			switch (kind)
			{
				case 0:		return new RectShape();
				case 1:		return new CircleShape();
				case 2:		return new LineShape5();
				case 3:		return new TextShape();
				case 4:		return new PolygonShape();
				case 5:		return new ImageShape();
				case 6:		return new PathShape();
				case 7:		return new GradientShape();
				case 8:		return new ArcShape();
				case 9:		return new DotShape();
				case 10:	return new SpiralShape();
				case 11:	return new WedgeShape();
				case 12:	return new CurveShape();
				case 13:	return new MarkerShape();
			}

			return new RectShape();
		}

		/// <summary>
		/// Does work only on the first call, while licensePath is null, and then returns true even
		/// if loading failed; the caller reads licenseValid for the outcome.
		/// </summary>
		private static bool TryLoadLicense()
		{
			if (licensePath != null)
				return false;

			string dir = AppDomain.CurrentDomain.BaseDirectory;
			try
			{
				// If path resolution throws, the plain base directory is kept.
				dir = ResolveLicensePath(dir);
			}
			catch
			{
			}

			licensePath = dir + "chartdir.lic";
			try
			{
				// Builds a ';'-separated list so LoadLicenseFromFile tries the application
				// directory first and the system directory second.
				licensePath = licensePath + ";" + Environment.SystemDirectory + "/chartdir.lic";
			}
			catch
			{
			}

			StringBuilder messages = new StringBuilder();
			LoadLicenseFromFile(licensePath, messages);
			AppendLicenseLog(messages.ToString());
			return true;
		}

		private static string ResolveLicensePath(string baseDir)
		{
			// Inside an ASP.NET request HttpContext.Current is non-null, and the file is looked
			// for under bin/.
			if (HttpContext.Current == null)
				return baseDir;
			return baseDir + "bin/";
		}

		/// <summary>
		/// Used for keys of exactly 20 characters. Characters 8..11 are read as four hex digits, so
		/// "1A2F" gives build 6703. An MD5 of characters 0..3, 5 and 5..7 picks the branch. The
		/// results are flag combinations built from the constants, such as 258 = TrialFlag|2 or
		/// 2051 = ExtendedFlag|3, and their low byte is the count.
		/// </summary>
		private static int ReadLicenseVersion(byte[] key, int length)
		{
			if (key[4] != (byte)'0' && key[4] != (byte)'1')
				return ErrorVersionUnknown;

			bool debugFlag = key[4] == (byte)'1';
			int buildNum = HexDigitValue((char)key[8]) << 12 | HexDigitValue((char)key[9]) << 8 | HexDigitValue((char)key[10]) << 4 | HexDigitValue((char)key[11]);

			NumericUtil.Md5Hasher ctx = new NumericUtil.Md5Hasher();
			ctx.Update(key, 0, 4);
			ctx.Update(key, 5, 1);
			ctx.Update(key, 5, 3);
			byte[] cs = ctx.ComputeHash();

			if (NumericUtil.ArraysEqualBytes(cs, keyHashB))
			{
				if (debugFlag)
				{
					if (!NumericUtil.IsBetweenInt(1013, buildNum, 1360) && !NumericUtil.IsBetweenInt(1100, buildNum, 1136) && !NumericUtil.IsBetweenInt(1700, buildNum, 1732))
						return 258;
					else
						return 259;
				}

				if (!NumericUtil.IsBetweenInt(3341, buildNum, BufferSize8192) && !NumericUtil.IsBetweenInt(2097, buildNum, 2336) && !NumericUtil.IsBetweenInt(3043, buildNum, 3136))
					return 2;
				else
					return 3;
			}
			else if (NumericUtil.ArraysEqualBytes(cs, keyHashC))
			{
				if (debugFlag)
				{
					if (!NumericUtil.IsBetweenInt(1002, buildNum, 1064) && !NumericUtil.IsBetweenInt(1100, buildNum, 1114) && !NumericUtil.IsBetweenInt(1200, buildNum, 1216))
						return 770;
					else
						return 771;
				}

				if (!NumericUtil.IsBetweenInt(1156, buildNum, 1680) && !NumericUtil.IsBetweenInt(2005, buildNum, 2064) && !NumericUtil.IsBetweenInt(3009, buildNum, 3040))
					return 514;
				else
					return 515;
			}
			else if (NumericUtil.ArraysEqualBytes(cs, keyHashD))
			{
				String lic_t = NumericUtil.BytesToString(key, length - 8, 8).ToLower();
				if (!debugFlag)
				{
					if (lic_t.Equals("82ec1ae9") || lic_t.Equals("7c6768b5"))
						return 2051;
				}
			}

			return ErrorVersionUnknown;
		}

		/// <summary>
		/// Reads four characters, the first one most significant, into a 20-bit value of 5 bits
		/// each.
		/// </summary>
		private static int DecodeBase32Block(byte[] data, int offset)
		{
			int i0 = Base32Alphabet.IndexOf((char)data[offset + 3]);
			int i1 = Base32Alphabet.IndexOf((char)data[offset + 2]);
			int i2 = Base32Alphabet.IndexOf((char)data[offset + 1]);
			int i3 = Base32Alphabet.IndexOf((char)data[offset + 0]);
			return i3 << 15 | i2 << 10 | i1 << 5 | i0;
		}

		/// <summary>
		/// Multiplies by doubling and adding modulo the modulus, so the sums stay below twice the
		/// modulus and never overflow 64 bits. For example, 5*3 mod 7: b=3 gives result 5 and a=3;
		/// b=1 gives result 1. A value of b at or below 0 gives 0.
		/// </summary>
		private static long MulMod(long a, long b, long modulus)
		{
			long result = 0;

			while (b > 0)
			{
				if ((b & 1) != 0)
				{
					result = (result + a) % modulus;
				}
				b = b >> 1;
				a = (a + a) % modulus;
			}

			return result;
		}

		/// <summary>
		/// Square-and-multiply on top of MulMod. For example, 2^5 mod 13: result 2, base 4; then
		/// base 3; then result 6, the same as 32 mod 13. An exponent of 0 gives 1.
		/// </summary>
		private static long PowMod(long baseValue, long exponent, long modulus)
		{
			long result = 1;

			while (exponent > 0)
			{
				if ((exponent & 1) != 0)
				{
					result = MulMod(result, baseValue, modulus);
				}
				exponent = exponent >> 1;
				baseValue = MulMod(baseValue, baseValue, modulus);
			}

			return result;
		}

		private static long ComputeLicenseCheck(long a, long b)
		{
			return MulMod(PowMod(a, KeyFactorD, ModulusLarge), PowMod(KeyFactorC, b, ModulusLarge), ModulusLarge);
		}

		/// <summary>
		/// Used for keys longer than 20 characters. The expected value is the first 5 bytes of an
		/// MD5 over keyHashA, characters 0..7 and keyHashA again, cut to 39 bits. It is compared
		/// with characters 8..15 passed through ComputeLicenseCheck together with characters 0..7.
		/// If they match, the first character picks the key type and count.
		/// </summary>
		private static int VerifyLicenseSignature(byte[] key, int length)
		{
			// hashed to byte array
			NumericUtil.Md5Hasher ctx = new NumericUtil.Md5Hasher();
			ctx.Update(keyHashA);
			ctx.Update(key, 0, 8);
			ctx.Update(keyHashA);
			byte[] hashed = ctx.ComputeHash();

			// expected signature
			long expected = 0;
			for (int i = 0; i < 5; ++i)
			{
				// The uint cast stops sign extension of the byte from spilling into the higher
				// bits.
				expected = expected << 8 | (uint)(hashed[i] & 0xFF);
			}
			expected &= 0x7FFFFFFFFFL;

			// real signature
			long real = (long)DecodeBase32Block(key, 8) << 20 | (uint)DecodeBase32Block(key, 12);
			real = ComputeLicenseCheck((long)DecodeBase32Block(key, 4) << 20 | (uint)DecodeBase32Block(key, 0), real);

			// check signature
			if (real != expected)
				return ErrorSignatureInvalid;

			// the license flags
			int flags = 0;
			// Tests the low bit of the character code at position 4.
			if ((key[4] & 1) != 0)
				flags |= TrialFlag;

			// the license type
			switch (key[0])
			{
				case (byte)'D':
					return flags | 4;

				case (byte)'R':
					return flags | 4 | UpgradeFlag;

				case (byte)'S':
					return flags | 4 | ExtendedFlag;

				case (byte)'U':
					flags |= SiteFlag;

					if (key[1] == (byte)'R')
						flags |= UpgradeFlag;

					// y is the low 15 bits of characters 4..7; its range decides whether the key
					// counts 2 or 1.
					int y = DecodeBase32Block(key, 4) & 0x7FFF;

					if ((flags & TrialFlag) != 0)
					{
						if ((flags & UpgradeFlag) == 0 && NumericUtil.IsBetweenInt(1004, y, 1008))
							return 2 | flags;
					}
					else if ((flags & UpgradeFlag) == 0)
					{
						if (NumericUtil.IsBetweenInt(1171, y, 1192))
							return 2 | flags;
					}
					else
					{
						if (NumericUtil.IsBetweenInt(1031, y, 1036))
							return 2 | flags;
					}

					return 1 | flags;
			}

			return ErrorVersionUnknown;
		}

		/// <summary>
		/// Splits the text into lines and strips tabs, spaces, CR, LF and '-' in place. Every
		/// non-'@' line except the last feeds the MD5, and the last non-'@' line is the key. The
		/// key's last 8 characters must be the hex of the first 4 hash bytes. The result packs
		/// those 4 bytes as a key id in the upper 32 bits and the status code in the lower 32.
		/// </summary>
		private static long ParseLicenseText(string text)
		{
			// hash the hardwired key to a byte array
			NumericUtil.Md5Hasher ctx = new NumericUtil.Md5Hasher();
			ctx.Update(keyTableA);
			byte[] clearKeyData = null;
			int clearKeyLen = 0;

			while (text != null && text.Length != 0)
			{
				int p = text.IndexOf('\n');

				// The line
				byte[] line;
				if (p == -1)
				{
					line = NumericUtil.ToByteArray(text);
					text = null;
				}
				else
				{
					line = NumericUtil.ToByteArray(text.Substring(0, p));
					text = text.Substring(p + 1);
				}

				// strip spaces
				int lineLen = 0;
				for (int i = 0; i < line.Length; ++i)
				{
					byte ch = line[i];
					switch (ch)
					{
						case (byte)'\t':
							continue;
						case (byte)' ':
							continue;
						case (byte)'\n':
							continue;
						case (byte)'\r':
							continue;
						case 0x2D:		//	('-')
							continue;
					}
					line[lineLen++] = ch;
				}

				// skip the line if it is blank
				if (lineLen == 0)
					continue;
				// Lines starting with '@' or '$' that contain '=' are stored as name/value
				// settings, and a repeated name overwrites the earlier value. '@' lines are then
				// skipped, while '$' lines still become key or hash input.
				if (line[0] == 0x40 || line[0] == 0x24)
				{
					string s = NumericUtil.BytesToString(line, 0, lineLen);
					p = s.IndexOf('=');
					if (-1 != p)
						licenseSettings[s.Substring(0, p)] = s.Substring(p + 1);
				}
				if (line[0] == 0x40)
					continue;

				// include the previous line in the hash
				if (clearKeyData != null)
					ctx.Update(clearKeyData, 0, clearKeyLen);

				clearKeyData = line;
				clearKeyLen = lineLen;
			}

			// check line length
			if (clearKeyLen < 8)
				return ErrorChecksumInvalid;

			// calc the checksum as a byte array
			ctx.Update(clearKeyData, 0, clearKeyLen - 8);
			ctx.Update(keyTableA);
			byte[] hashed = ctx.ComputeHash();

			// check whether the checksum is correct
			for (int i = 0; i < 4; ++i)
			{
				if ((hashed[i] & 0xff) != ((HexDigitValue((char)clearKeyData[(clearKeyLen - 8) + i * 2]) << 4) | HexDigitValue((char)clearKeyData[(clearKeyLen - 8) + i * 2 + 1]))) {
					return ErrorChecksumInvalid;
				}
			}

			// check the length of the license key is correct
			if (clearKeyLen < 20)
				return ErrorVersionUnknown;

			// This id lets ValidateLicenseKeys spot the same key given twice.
			int rootPp = (hashed[0] & 0xff) << 24 | (hashed[1] & 0xff) << 16 | (hashed[2] & 0xff) << 8 | hashed[3] & 0xff;

			// Exactly 20 characters goes to ReadLicenseVersion. Lengths 8..19 fail above as
			// unrecognized, and lengths under 8 fail as a bad checksum.
			if (clearKeyLen == 20)
				return (long)rootPp << 32 | ReadLicenseVersion(clearKeyData, clearKeyLen) & 0xffffffffL;

			return (long)rootPp << 32 | VerifyLicenseSignature(clearKeyData, clearKeyLen) & 0xffffffffL;
		}

		/// <summary>
		/// A new key starts at the next "UDEV" or "URDT" after position 0, searched only while 44
		/// or more characters remain. Key counts add up until keyCount+1 reaches the major version
		/// byte. For example, with version 7, a first key counting 4 gives 5, and an added key
		/// counting 2 gives 7, which is accepted.
		/// </summary>
		private static int ValidateLicenseKeys(string text)
		{
			int lastVersion = Chart.getVersion() >> 24 & 0xff;
			bool firstKey = true;
			int keyCount = 0;
			bool firstTrial = false;
			bool firstUpgrade = false;
			int[] keyIds = new int[4];
			int keyIdsLen = 0;

			// process all keys in the string
			while (!NumericUtil.IsNullOrEmptyString(text))
			{
				// The next key starts from the first "UDEV" or "URDT" after the start of the current key
				int p = -1;
				if (text.Length >= 44)
				{
					p = text.IndexOf("UDEV", 1);
					int q = text.IndexOf("URDT", 1);
					if ((-1 == p) || ((q != -1) && (q < p)))
						p = q;
				}

				string keyText;
				if (-1 != p)
				{
					keyText = text.Substring(0, p);
					text = text.Substring(p);
				}
				else
				{
					keyText = text;
					text = "";
				}

				// decrypt the license key
				long licInfo = ParseLicenseText(keyText);
				int rootPp = (int)(licInfo >> 32);
				int flags = (int)(licInfo & 0xFFFFFFFFL);
				// Any bit above the low 16 marks an error code, which is passed up unchanged.
				if ((flags & 0xffff0000) != 0)
					return flags;			// encountered bad key
				keyCount += (flags & 0xFF);

				bool trial = (flags & TrialFlag) != 0;
				bool upgrade = (flags & UpgradeFlag) != 0;

				if (firstKey)
				{
					// this is the first key
					firstKey = false;
					firstTrial = trial;
					firstUpgrade = upgrade;

					// upgrade key detected, however, non-upgrade key not found
					if ((flags & SiteFlag) != 0)
						return ErrorUpgradeOnly;

					// key version too old
					if ((flags & ExtendedFlag) != 0 && (keyCount + 1) < lastVersion)
						return ErrorSiteKey;
				}
				else
				{
					// this is an additional key, check for duplicated key
					for (int i = 0; i < keyIdsLen; ++i)
						if (rootPp == keyIds[i])
							return ErrorDuplicateKey;

					// Wraps the index so the four-slot id array never overflows.
					keyIdsLen = keyIdsLen % keyIds.Length;
					keyIds[keyIdsLen++] = rootPp;

					// Bit 3 is first-key upgrade, bit 2 first-key trial, bit 1 this-key upgrade
					// and bit 0 this-key trial; DescribeLicenseError splits these into two
					// indexes.
					int mismatch = (firstUpgrade ? 8 : 0) + (firstTrial ? 4 : 0) + (upgrade ? 2 : 0) + (trial ? 1 : 0);

					if (firstUpgrade)
					{
						if (firstTrial)
						{
							if (!(upgrade && trial))
								return ErrorKeyMismatch + mismatch;
						}
						else if (!upgrade)
							return ErrorKeyMismatch + mismatch;
					}
					else if (firstTrial && !trial && !upgrade)
						return ErrorKeyMismatch + mismatch;
				}

				// This is the only place shown that sets licenseValid; later checks then return at
				// once.
				if (keyCount + 1 >= lastVersion)
				{
					licenseValid = true;
					return 0;
				}
			}

			if (keyCount == 0)
				return ErrorVersionUnknown;

			// The count goes in the low byte so the message can report the highest version the
			// keys cover.
			return ErrorKeyTooOld + keyCount;
		}

		/// <summary>
		/// Once the license is valid this returns at once. Without a message buffer, as from
		/// EnsureLicense, a retry within 10 seconds of lastCheckTime returns false without touching
		/// the disk. Math.Abs makes a backward clock change throttle too. A caller with a buffer
		/// always re-reads.
		/// </summary>
		private static bool CheckLicense(StringBuilder messages)
		{
			lock (typeof(DrawArea))
			{
				if (licenseValid)
					return true;

				if (TryLoadLicense())
					return licenseValid;

				if (messages == null)
				{
					DateTime now = DateTime.Now;
					TimeSpan diff = now.Subtract(lastCheckTime);
					if (Math.Abs(diff.TotalSeconds) < 10)
						return false;
				}

				if (messages == null)
					messages = new StringBuilder();

				// The messages go into the shared log only when a file validated.
				if (LoadLicenseFromFile(null, messages))
				{
					AppendLicenseLog(messages.ToString());
				}

				return licenseValid;
			}
		}

		internal static bool EnsureLicense()
		{
			return CheckLicense(null);
		}

		/// <summary>
		/// EnsureLicense runs first so the settings lines of the file are parsed before the lookup;
		/// a null key gives null.
		/// </summary>
		internal static string GetLicenseValue(string key)
		{
			EnsureLicense();
			lock (typeof(DrawArea))
			{
				return (key == null) ? null : (string)licenseSettings[key];
			}
		}

		/// <summary>
		/// lastCheckTime is set before any reading, so failed attempts also start the throttle
		/// window. A null or empty path reuses licensePath, and a given path replaces it. Each ';'
		/// entry is tried in order and the first one that validates wins. A single Read takes at
		/// most 2048 bytes.
		/// </summary>
		private static bool LoadLicenseFromFile(string path, StringBuilder messages)
		{
			lock (typeof(DrawArea))
			{
				// Get current time for keeping track of when license was checked
				lastCheckTime = DateTime.Now;

				// Set the default license file locations
				if ((path == null) || (path.Length == 0))
				{
					if (licensePath == null || licensePath.Length == 0)
						path = licensePath = "chartdir.lic";
					else
						path = licensePath;
				}
				else
				{
					licensePath = path;
				}

				NumericUtil.Tokenizer tok = new NumericUtil.Tokenizer(path);
				byte[] buf = null;
				string lf = null;

				while ((lf = tok.NextToken(';')) != null)
				{
					try
					{
						// check the license file exists and accessible
						if (!File.Exists(lf))
						{
							if (messages != null)
							{
								if (messages.Length > 0)
									messages.Append('\n');
								messages.Append("Cannot load license file " + lf + " - file not found");
							}
							continue;
						}

						// Load the license file
						Stream reader = new FileStream(lf, FileMode.Open, FileAccess.Read);
						buf = new byte[2048];
						int len = reader.Read(buf, 0, buf.Length);
						reader.Close();

						int lastErr = 0;
						if (len > 0)
							lastErr = ValidateLicenseKeys(NumericUtil.BytesToString(buf, 0, len));

						if (messages != null)
						{
							if (messages.Length > 0)
								messages.Append('\n');
							if (len <= 0)
								messages.Append("License file " + lf + " is empty");
							else
								messages.Append("License file " + lf + ": " + DescribeLicenseError(lastErr));
						}

						if (lastErr == 0)
							return true;
					}
					catch (Exception ex)
					{
						if (messages != null)
						{
							if (messages.Length > 0)
								messages.Append('\n');
							messages.Append("Cannot load license file " + lf + " - " + NumericUtil.DescribeException(ex));
						}
					}
				}

				return false;
			}
		}

		internal static bool ActivateLicense(string licenseText, StringBuilder messages)
		{
			// The "TestLic:" prefix validates the rest, appends the raw numeric code, and always
			// reports false.
			if (licenseText != null && licenseText.StartsWith("TestLic:"))
			{
				messages.Append(ValidateLicenseKeys(licenseText.Substring(8)));
				return false;
			}

			lock (typeof(DrawArea))
			{
				int lastErr = ValidateLicenseKeys(licenseText);
				if (messages != null)
					messages.Append(DescribeLicenseError(lastErr));

				return 0 == lastErr;
			}
		}

		/// <summary>
		/// A code with no bits above the low 16 counts as success. For a too-old code the low byte
		/// is the key count, so ErrorKeyTooOld+5 reports version 6. For a mismatch, bits 2..3 index
		/// the current key type and bits 0..1 index the upgrade key type, so a code of 4 picks
		/// entries 1 and 0.
		/// </summary>
		internal static string DescribeLicenseError(int code)
		{
			if ((code & 0xffff0000) == 0)
				return "License key successfully activated";

			if ((code & ~0xff) == ErrorKeyTooOld)
			{
				// license key too old
				int tooOldVer = (code & 0xff);
				int currentVer = Chart.getVersion() >> 24 & 0xff;
				return "License key is too old - The current license key can only be used up to ChartDirector version " + (tooOldVer + 1)
					+ ", but this ChartDirector is of version " + currentVer + ". Please upgrade.";
			}
			else if ((code & ~0xff) == ErrorKeyMismatch)
			{
				// key mismatch
				int keyType = (code & 0xc) >> 2;
				int upgradeType = (code & 3);
				string[] keyTypes = new string[] { "ChartDirector Developer License for Windows/Linux/FreeBSD", "ChartDirector Developer License for All Platforms",
					"ChartDirector Redistribute License for Windows/Linux/FreeBSD", "ChartDirector Redistribute License for All Platforms" };
				return "Upgrade key mismatch - The current license key is for '" + keyTypes[keyType] + "', but the upgrade key is for '"
					+ keyTypes[upgradeType] + "'.";
			}

			switch (code)
			{
				case ErrorChecksumInvalid:
					return "License key checksum invalid";

				case ErrorPlatformMismatch:
					return "License key is for Windows/Linux/FreeBSD only, but current platform is " + System.Environment.OSVersion.ToString();

				case ErrorVersionUnknown:
					return "License key version not recognized";

				case ErrorSignatureInvalid:
					return "License key signature invalid";

				case ErrorUpgradeOnly:
					return "License key is for upgrade only, but old license key is not found";

				case ErrorSiteKey:
					return "License key is too old - You are using a special site license key. Please contact "
						+ "support@chartvendor.example for upgrade information.";

				case ErrorDuplicateKey:
					return "License key duplicated error - The same license key is used twice.";
			}

			return "Unexpected error processing license key [error code = " + code + "]";
		}

		/// <summary>
		/// Returns the stored log. If the check just failed and produced messages, those are added
		/// with a timestamp to the returned text only, not to the stored log.
		/// </summary>
		internal static string GetLicenseStatus()
		{
			lock (typeof(DrawArea))
			{
				StringBuilder license_s = new StringBuilder();
				bool lastChecked = CheckLicense(license_s);
				string ret = licenseLog;
				ValueFormatter formatter = new ValueFormatter();

				if (!lastChecked && license_s.Length > 0)
					ret = ret + "Updated license check at " + formatter.FormatValue("yyyy-mm-dd hh:nn:ss", Chart.CTime(DateTime.Now)) + "> " + license_s + "\n";

				return ret;
			}
		}

		internal static void AppendLicenseLog(string message)
		{
			lock (typeof(DrawArea))
			{
				// Add to license check log
				if ((message != null) && (message.Length > 0))
				{
					// Once the log plus the new message would pass 0x7e0 (2016) characters, new
					// messages are dropped.
					if ((licenseLog.Length + message.Length) <= 0x7e0)
					{
						ValueFormatter formatter = new ValueFormatter();
						licenseLog = licenseLog + formatter.FormatValue("yyyy-mm-dd hh:nn:ss", Chart.CTime(DateTime.Now)) + "> " + message + "\n";
					}
				}
			}
		}
	}
}
