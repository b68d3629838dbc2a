// Stand-in for an absent part of the chart renderer: the static helper class that the
// library's files call as NumericUtil. Written from its callers; plain logic, done for real.
using System;
using System.Globalization;
using System.IO;
using System.Text;

namespace ChartDirector.Internal
{
    internal static class NumericUtil
    {
        public static void SwapInts(ref int a, ref int b)
        {
            int t = a;
            a = b;
            b = t;
        }

        public static void SwapDoubles(ref double a, ref double b)
        {
            double t = a;
            a = b;
            b = t;
        }

        // True when low <= value <= high.
        public static bool IsBetweenInt(int low, int value, int high)
        {
            return value >= low && value <= high;
        }

        // True when value lies between the two ends, whichever order they come in.
        public static bool IsBetweenDouble(double end1, double value, double end2)
        {
            return value >= Math.Min(end1, end2) && value <= Math.Max(end1, end2);
        }

        // Like IsBetweenDouble, with the range widened by margin times its length at each end.
        public static bool IsBetweenWithMargin(double end1, double value, double end2, double margin)
        {
            double slack = Math.Abs(end2 - end1) * margin;
            return value >= Math.Min(end1, end2) - slack && value <= Math.Max(end1, end2) + slack;
        }

        public static bool IsIntegerWithin(double value, double divisor, double tolerance)
        {
            if (divisor == 0)
                return false;
            double q = value / divisor;
            return Math.Abs(q - Math.Floor(q + 0.5)) <= tolerance;
        }

        public static bool IsValidIndex(int count, int index)
        {
            return index >= 0 && index < count;
        }

        public static bool IsValidArrayIndex(Array array, int index)
        {
            return array != null && index >= 0 && index < array.Length;
        }

        // Rounds to the nearest integer, halves going up: 2.5 gives 3 and -2.5 gives -2. The
        // result stays a double, as callers cast it to int or to long (chart times exceed int).
        public static double RoundHalfUp(double value)
        {
            return Math.Floor(value + 0.5);
        }

        public static double SnapToNearestInteger(double value, double tolerance)
        {
            double r = Math.Floor(value + 0.5);
            return Math.Abs(value - r) <= tolerance ? r : value;
        }

        public static int ClampInt(int low, int value, int high)
        {
            return value < low ? low : (value > high ? high : value);
        }

        public static double ClampDouble(double low, double value, double high)
        {
            return value < low ? low : (value > high ? high : value);
        }

        public static int PositiveModuloInt(int value, int modulus)
        {
            int r = value % modulus;
            return r < 0 ? r + modulus : r;
        }

        public static double PositiveModuloDouble(double value, double modulus)
        {
            double r = value % modulus;
            return r < 0 ? r + modulus : r;
        }

        public static int Sign(double value)
        {
            return value > 0 ? 1 : (value < 0 ? -1 : 0);
        }

        public static double SafeSqrt(double value)
        {
            return value > 0 ? Math.Sqrt(value) : 0;
        }

        public static double DegreesToRadians(double degrees)
        {
            return degrees * Math.PI / 180;
        }

        public static double RadiansToDegrees(double radians)
        {
            return radians * 180 / Math.PI;
        }

        // The angle of (x, y) in degrees, clockwise from the y direction: (0, 1) gives 0, (1, 0) gives 90.
        public static double Atan2Degrees(double x, double y)
        {
            return RadiansToDegrees(Math.Atan2(x, y));
        }

        public static double NanToDefault(double value, double defaultValue)
        {
            return double.IsNaN(value) ? defaultValue : value;
        }

        // Replaces the NaN entries in place and returns the same array.
        public static double[] ReplaceNaN(double[] data, double value)
        {
            if (data != null)
                for (int i = 0; i < data.Length; ++i)
                    if (double.IsNaN(data[i]))
                        data[i] = value;
            return data;
        }

        public static double GetOrDefault(double[] data, int index, double defaultValue)
        {
            return (data != null && index >= 0 && index < data.Length) ? data[index] : defaultValue;
        }

        public static void FillInt(int[] a, int value)
        {
            FillRangeInt(a, 0, a.Length, value);
        }

        public static void FillDouble(double[] a, double value)
        {
            FillRangeDouble(a, 0, a.Length, value);
        }

        public static void FillByte(byte[] a, byte value)
        {
            FillRangeByte(a, 0, a.Length, value);
        }

        public static void FillString(string[] a, string value)
        {
            for (int i = 0; i < a.Length; ++i)
                a[i] = value;
        }

        // Fills a[from] up to, not including, a[to].
        public static void FillRangeInt(int[] a, int from, int to, int value)
        {
            for (int i = from; i < to; ++i)
                a[i] = value;
        }

        public static void FillRangeDouble(double[] a, int from, int to, double value)
        {
            for (int i = from; i < to; ++i)
                a[i] = value;
        }

        public static void FillRangeByte(byte[] a, int from, int to, byte value)
        {
            for (int i = from; i < to; ++i)
                a[i] = value;
        }

        public static T[] CopyArray<T>(T[] a)
        {
            return a == null ? null : (T[])a.Clone();
        }

        // A copy of the array with the new length, padded with default values.
        public static T[] Resize<T>(T[] a, int length)
        {
            T[] ret = new T[length];
            if (a != null)
                Array.Copy(a, ret, Math.Min(a.Length, length));
            return ret;
        }

        public static int ArrayLength(Array a)
        {
            return a == null ? 0 : a.Length;
        }

        public static bool IsEmptyArray(Array a)
        {
            return a == null || a.Length == 0;
        }

        public static bool ArraysEqualBytes(byte[] a, byte[] b)
        {
            if (a == null || b == null)
                return a == b;
            if (a.Length != b.Length)
                return false;
            for (int i = 0; i < a.Length; ++i)
                if (a[i] != b[i])
                    return false;
            return true;
        }

        // The indices of the values in ascending order, with the 1.7E308 (no value) entries first.
        public static int[] SortedIndices(double[] values)
        {
            int[] ret = new int[values.Length];
            for (int i = 0; i < ret.Length; ++i)
                ret[i] = i;
            Array.Sort(ret, (x, y) =>
            {
                double a = values[x], b = values[y];
                if (a != b)
                {
                    if (a == 1.7E308)
                        return -1;
                    if (b == 1.7E308)
                        return 1;
                    return a < b ? -1 : 1;
                }
                return x.CompareTo(y);
            });
            return ret;
        }

        public static bool IsNullOrEmptyString(string s)
        {
            return s == null || s.Length == 0;
        }

        public static string BytesToString(byte[] data, int offset, int length)
        {
            StringBuilder b = new StringBuilder(length);
            for (int i = 0; i < length; ++i)
                b.Append((char)data[offset + i]);
            return b.ToString();
        }

        public static byte[] ToByteArray(string s)
        {
            byte[] ret = new byte[s.Length];
            for (int i = 0; i < s.Length; ++i)
                ret[i] = (byte)s[i];
            return ret;
        }

        public static string DescribeException(Exception e)
        {
            return e == null ? "" : e.GetType().Name + ": " + e.Message;
        }

        public static int IndexOfCharFrom(string s, char c, int start)
        {
            if (s == null || start < 0 || start >= s.Length)
                return -1;
            return s.IndexOf(c, start);
        }

        public static int IndexOfAnyFrom(string s, int start, string chars)
        {
            if (s == null || start < 0 || start >= s.Length)
                return -1;
            return s.IndexOfAny(chars.ToCharArray(), start);
        }

        public static int IndexOfStringFrom(string s, string value, int start)
        {
            if (s == null || start < 0 || start > s.Length)
                return -1;
            return s.IndexOf(value, start, StringComparison.Ordinal);
        }

        // The first non-whitespace position at or after start, or -1 if there is none.
        public static int SkipWhitespaceForward(string s, int start)
        {
            for (int i = Math.Max(0, start); i < s.Length; ++i)
                if (!char.IsWhiteSpace(s[i]))
                    return i;
            return -1;
        }

        // Reads a leading integer in the given base (0 = decimal, or hex after "0x"), ignoring what
        // follows it. Text with no digits gives 0.
        public static int ParseIntWithBase(string s, int radix)
        {
            if (s == null)
                return 0;
            int pos = 0;
            while (pos < s.Length && char.IsWhiteSpace(s[pos]))
                ++pos;
            bool negative = false;
            if (pos < s.Length && (s[pos] == '-' || s[pos] == '+'))
                negative = s[pos++] == '-';
            if ((radix == 0 || radix == 16) && pos + 1 < s.Length && s[pos] == '0' && (s[pos + 1] == 'x' || s[pos + 1] == 'X'))
            {
                radix = 16;
                pos += 2;
            }
            else if (pos < s.Length && s[pos] == '#' && (radix == 0 || radix == 16))
            {
                radix = 16;
                ++pos;
            }
            if (radix == 0)
                radix = 10;
            long value = 0;
            for (; pos < s.Length; ++pos)
            {
                int digit = Uri.IsHexDigit(s[pos]) ? Uri.FromHex(s[pos]) : 99;
                if (digit >= radix)
                    break;
                value = unchecked(value * radix + digit);
            }
            return unchecked((int)(negative ? -value : value));
        }

        // Reads the leading number of the text, ignoring what follows it. Text with no number gives 0.
        public static double ParseDouble(string s)
        {
            if (s == null)
                return 0;
            s = s.Trim();
            double ret;
            if (double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out ret))
                return ret;
            int end = 0;
            if (end < s.Length && (s[end] == '+' || s[end] == '-'))
                ++end;
            while (end < s.Length && (char.IsDigit(s[end]) || s[end] == '.'))
                ++end;
            if (end < s.Length && (s[end] == 'e' || s[end] == 'E'))
            {
                int e = end + 1;
                if (e < s.Length && (s[e] == '+' || s[e] == '-'))
                    ++e;
                if (e < s.Length && char.IsDigit(s[e]))
                {
                    while (e < s.Length && char.IsDigit(s[e]))
                        ++e;
                    end = e;
                }
            }
            for (; end > 0; --end)
                if (double.TryParse(s.Substring(0, end), NumberStyles.Float, CultureInfo.InvariantCulture, out ret))
                    return ret;
            return 0;
        }

        public static double ParseDoubleText(string s)
        {
            return ParseDouble(s);
        }

        public static string FormatLong(long value)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }

        // The value with leading zeros up to the given number of digits: (5, 2) gives "05".
        public static string FormatLongPadded(long value, int digits)
        {
            string s = Math.Abs(value).ToString(CultureInfo.InvariantCulture).PadLeft(digits, '0');
            return value < 0 ? "-" + s : s;
        }

        // Plain decimal notation that reads back to the same value.
        public static string FormatFixedDefault(double value)
        {
            string s = value.ToString("R", CultureInfo.InvariantCulture);
            if (s.IndexOfAny(new char[] { 'E', 'e' }) >= 0 && Math.Abs(value) < 1E15)
                s = ((decimal)value).ToString(CultureInfo.InvariantCulture);
            return s;
        }

        public static string FormatGeneralDefault(double value)
        {
            return value.ToString("R", CultureInfo.InvariantCulture);
        }

        // The two-sided Student t quantile: the value t with P(T <= t) = p for the given degrees of
        // freedom, which scales the standard errors of a regression to a confidence band.
        public static double ChiSquareQuantile(double p, int degreesOfFreedom)
        {
            if (degreesOfFreedom <= 0 || !(p > 0 && p < 1))
                return 0;
            double low = -1E6, high = 1E6;
            for (int i = 0; i < 200 && high - low > 1E-12 * Math.Max(1, Math.Abs(high)); ++i)
            {
                double mid = (low + high) / 2;
                if (StudentTCdf(mid, degreesOfFreedom) < p)
                    low = mid;
                else
                    high = mid;
            }
            return (low + high) / 2;
        }

        private static double StudentTCdf(double t, double df)
        {
            double tail = 0.5 * IncompleteBeta(df / 2, 0.5, df / (df + t * t));
            return t >= 0 ? 1 - tail : tail;
        }

        // The regularized incomplete beta function I_x(a, b).
        private static double IncompleteBeta(double a, double b, double x)
        {
            if (x <= 0)
                return 0;
            if (x >= 1)
                return 1;
            double front = Math.Exp(LogGamma(a + b) - LogGamma(a) - LogGamma(b) + a * Math.Log(x) + b * Math.Log(1 - x));
            if (x > (a + 1) / (a + b + 2))
                return 1 - front * BetaFraction(b, a, 1 - x) / b;
            return front * BetaFraction(a, b, x) / a;
        }

        private static double BetaFraction(double a, double b, double x)
        {
            const double tiny = 1E-300;
            double c = 1, d = 1 - (a + b) * x / (a + 1);
            if (Math.Abs(d) < tiny)
                d = tiny;
            d = 1 / d;
            double h = d;
            for (int m = 1; m <= 300; ++m)
            {
                for (int k = 0; k < 2; ++k)
                {
                    double num = (k == 0) ? m * (b - m) * x / ((a + 2 * m - 1) * (a + 2 * m))
                        : -(a + m) * (a + b + m) * x / ((a + 2 * m) * (a + 2 * m + 1));
                    d = 1 + num * d;
                    if (Math.Abs(d) < tiny)
                        d = tiny;
                    c = 1 + num / c;
                    if (Math.Abs(c) < tiny)
                        c = tiny;
                    d = 1 / d;
                    h *= d * c;
                    if (k == 1 && Math.Abs(d * c - 1) < 1E-15)
                        return h;
                }
            }
            return h;
        }

        private static double LogGamma(double x)
        {
            double[] coef = { 76.18009172947146, -86.50532032941677, 24.01409824083091, -1.231739572450155, 0.1208650973866179E-2, -0.5395239384953E-5 };
            double y = x, tmp = x + 5.5;
            tmp -= (x + 0.5) * Math.Log(tmp);
            double ser = 1.000000000190015;
            for (int j = 0; j < coef.Length; ++j)
                ser += coef[j] / ++y;
            return -tmp + Math.Log(2.5066282746310005 * ser / x);
        }

        // Collects bytes and gives their MD5 digest.
        internal class Md5Hasher
        {
            private MemoryStream data = new MemoryStream();

            public void Update(byte[] bytes)
            {
                data.Write(bytes, 0, bytes.Length);
            }

            public void Update(byte[] bytes, int offset, int length)
            {
                data.Write(bytes, offset, length);
            }

            public byte[] ComputeHash()
            {
                using (System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create())
                    return md5.ComputeHash(data.ToArray());
            }
        }

        // Splits a text at a separator, one piece a call; empty pieces are skipped.
        internal class Tokenizer
        {
            private string text;
            private int position;

            public Tokenizer(string text)
            {
                this.text = text;
            }

            public string NextToken(char separator)
            {
                while (text != null && position <= text.Length)
                {
                    int end = text.IndexOf(separator, position);
                    if (end < 0)
                        end = text.Length;
                    string token = text.Substring(position, end - position).Trim();
                    position = end + 1;
                    if (token.Length > 0)
                        return token;
                }
                return null;
            }
        }
    }
}
