/*
 * Turns a double into text: as a date when the format starts with a letter other than e, E, g, G,
 * p or P, and as a number otherwise. FormatValue picks the path. FormatNumber parses a short
 * format code and builds the digits, sign, separators and exponent, while FormatDate expands date
 * tokens from a CalendarCursor. Separators, name lists and the '@' precision fall back along a
 * parent chain: a field holding the sentinel 'ÿ' or null defers to the parent, then to built-in
 * defaults.
 */
using System;
using System.Text;

namespace ChartDirector.Internal
{
	internal class ValueFormatter
	{
		internal const char PrefixFlag = '\u0001';

		private const char DefaultThousandsSeparator = '\0';

		private const char DefaultDecimalSeparator = '.';

		private const char DefaultNegativeSign = '-';

		private const string NumberFormatCodes = "eEgGpP";

		private static readonly string[] DefaultAmPmNames;

		private static readonly string[] DefaultWeekdayNames;

		private static readonly string[] DefaultMonthNames;

		private char thousandsSeparator;

		private char decimalSeparator;

		private char negativeSign;

		private string[] amPmNames;

		private string[] weekdayNames;

		private string[] monthNames;

		/// <summary>
		/// Formatter consulted for any separator or name list left unset here.
		/// </summary>
		private ValueFormatter parent;

		/// <summary>
		/// Precision that replaces '@' in a number format; it is -1 until ExchangePrecision sets
		/// it.
		/// </summary>
		private int defaultPrecision;

		/// <summary>
		/// Always returns exactly count entries: missing or null names become empty strings, and
		/// names beyond count are dropped.
		/// </summary>
		private string[] CopyNames(string[] names, int count)
		{
			string[] array = new string[count];
			for (int i = 0; i < array.Length; i++)
			{
				array[i] = "";
			}
			if (names == null)
			{
				return array;
			}
			int num = System.Math.Min(array.Length, names.Length) - 1;
			for (int j = 0; j <= num; j++)
			{
				string text;
				if (names[j] != null)
				{
					text = names[j];
				}
				else
				{
					text = "";
				}
				array[j] = text;
			}
			return array;
		}

		/// <summary>
		/// Skips backslash-escaped characters and quoted text, so only a bare 'a' switches
		/// FormatDate to a 12-hour clock.
		/// </summary>
		private bool HasAmPmMarker(string format)
		{
			char quote = '\0';
			int i = 0;
			while (i < format.Length)
			{
				char c = format[i++];
				if (c == '\\')
				{
					i++;
				}
				else if (quote != '\0')
				{
					if (c == quote)
					{
						quote = '\0';
					}
				}
				else if (c == '\'' || c == '"')
				{
					quote = c;
				}
				else if (c == 'a')
				{
					return true;
				}
			}
			return false;
		}

		private int SkipRepeated(string format, char c, int start, int limit)
		{
			if (limit > format.Length)
			{
				limit = format.Length;
			}
			while (start < limit && format[start] == c)
			{
				start++;
			}
			return start;
		}

		/// <summary>
		/// A doubled letter such as "dd" pads to two digits and consumes the second letter; a
		/// single letter prints unpadded.
		/// </summary>
		private int AppendField(StringBuilder builder, int value, string format, int pos, char c)
		{
			if (pos < format.Length && format[pos] == c)
			{
				builder.Append(NumericUtil.FormatLongPadded((long)value, 2));
				return pos + 1;
			}
			builder.Append(NumericUtil.FormatLong((long)value));
			return pos;
		}

		private string FormatDate(string format, double value)
		{
			// An empty format or the value 1.7E+308 yields null.
			if (NumericUtil.IsNullOrEmptyString(format) || value == 1.7E+308)
			{
				return null;
			}
			StringBuilder stringBuilder = new StringBuilder();
			long num = (long)value;
			CalendarCursor calendar = new CalendarCursor(num);
			// The fractional part of value is kept as a count of 1/100000 units, clamped to
			// 0..99999, for the 'f' tokens.
			long fraction = NumericUtil.ClampInt(0, (int)System.Math.Round((value - num) * 100000.0), 99999);
			int hour;
			if (HasAmPmMarker(format))
			{
				// Maps 0..23 to 1..12: hour 0 becomes 12, 13 becomes 1, and 12 stays 12.
				hour = (calendar.Hour() + 11) % 12 + 1;
			}
			else
			{
				hour = calendar.Hour();
			}
			int pos = 0;
			char quote = '\0';
			while (pos < format.Length)
			{
				char c = format[pos++];
				if (c == '\\')
				{
					if (pos < format.Length)
					{
						stringBuilder.Append(format[pos++]);
					}
				}
				else if (quote != '\0')
				{
					if (c != quote)
					{
						stringBuilder.Append(c);
					}
					else
					{
						quote = '\0';
					}
				}
				else if (c == '\'' || c == '"')
				{
					quote = c;
				}
				else
				{
					switch (c)
					{
					case 'd':
						pos = AppendField(stringBuilder, calendar.Day(), format, pos, 'd');
						break;
					case 'h':
						pos = AppendField(stringBuilder, hour, format, pos, 'h');
						break;
					case 'f':
					{
						// One to three f's print that many digits of the fraction, truncated; with
						// 12345 stored, "ff" gives 12345*100/100000 = 12.
						int extra = SkipRepeated(format, 'f', pos, pos + 2) - pos;
						long digits = fraction * (long)System.Math.Round(System.Math.Pow(10.0, extra + 1)) / 100000L;
						stringBuilder.Append(NumericUtil.FormatLongPadded(digits, extra + 1));
						pos += extra;
						break;
					}
					// "m" prints the month number, "mm" pads it to two digits, and "mmm" prints
					// the month name.
					case 'm':
					{
						int extra = SkipRepeated(format, 'm', pos, pos + 2) - pos;
						if (extra == 0)
						{
							stringBuilder.Append(NumericUtil.FormatLong((long)calendar.Month()));
						}
						else if (extra == 1)
						{
							stringBuilder.Append(NumericUtil.FormatLongPadded((long)calendar.Month(), 2));
						}
						else if (extra == 2)
						{
							stringBuilder.Append(GetMonthNames()[calendar.Month() - 1]);
						}
						pos += extra;
						break;
					}
					// One to three M's print that many leading letters of the month name in upper
					// case.
					case 'M':
					{
						int extra = SkipRepeated(format, 'M', pos, pos + 2) - pos;
						string text = GetMonthNames()[calendar.Month() - 1].ToUpper();
						stringBuilder.Append(text.Substring(0, System.Math.Min(text.Length, extra + 1)));
						pos += extra;
						break;
					}
					case 'n':
						pos = AppendField(stringBuilder, calendar.Minute(), format, pos, 'n');
						break;
					case 's':
						pos = AppendField(stringBuilder, calendar.Second(), format, pos, 's');
						break;
					// "y" prints the full year; two to four y's print the year modulo 10^count,
					// padded, so "yy" prints the last two digits.
					case 'y':
					{
						int extra = SkipRepeated(format, 'y', pos, pos + 3) - pos;
						if (extra == 0)
						{
							stringBuilder.Append(NumericUtil.FormatLong((long)calendar.Year()));
						}
						else
						{
							int modulus = (int)NumericUtil.RoundHalfUp(System.Math.Pow(10.0, extra + 1));
							stringBuilder.Append(NumericUtil.FormatLongPadded((long)(calendar.Year() % modulus), extra + 1));
						}
						pos += extra;
						break;
					}
					case 'a':
						// Uses the 24-hour value, so hours 0-11 pick the first name.
						stringBuilder.Append(GetAmPmNames()[(calendar.Hour() < 12) ? 0 : 1]);
						break;
					case 'w':
						stringBuilder.Append(GetWeekdayNames()[calendar.DayOfWeek()]);
						break;
					default:
						stringBuilder.Append(c);
						break;
					}
				}
			}
			return stringBuilder.ToString();
		}

		/// <summary>
		/// Format grammar: an optional code letter (e, E, g, G, p, P), then '@' for the default
		/// precision or a decimal precision. Up to four single characters follow for thousands
		/// separator, decimal separator, negative sign and prefix; '?' keeps the inherited
		/// character and '~' means none. With "2,." the value 1234.567 becomes "1,234.57".
		/// </summary>
		private string FormatNumber(string format, double value, bool plain)
		{
			if (value == 1.7E+308)
			{
				return null;
			}
			int pos = 0;
			int precision = -1;
			bool trimZeros = false;
			int exponent = 0;
			char formatCode = '\0';
			// Plain mode ignores the configured separators, though the format can still set them.
			char thousandsSep = plain ? '\0' : GetThousandsSeparator();
			char decimalSep = plain ? '.' : GetDecimalSeparator();
			char negSign = GetNegativeSign();
			char prefix = '\0';
			if (!NumericUtil.IsNullOrEmptyString(format))
			{
				char c = format[pos];
				if ("eEgGpP".IndexOf(c) != -1)
				{
					formatCode = c;
					pos++;
					if (pos < format.Length)
					{
						c = format[pos];
					}
				}
				if (c == '@')
				{
					precision = defaultPrecision;
					pos++;
				}
				else if (c >= '0' && c <= '9')
				{
					precision = 0;
					while (c >= '0' && c <= '9')
					{
						precision = precision * 10 + c - '0';
						pos++;
						if (pos >= format.Length)
						{
							break;
						}
						c = format[pos];
					}
				}
				if (pos < format.Length)
				{
					char sep = format[pos++];
					if (sep != '?')
					{
						thousandsSep = sep;
					}
					if (pos < format.Length)
					{
						sep = format[pos++];
						if (sep != '?')
						{
							decimalSep = sep;
						}
						if (pos < format.Length)
						{
							sep = format[pos++];
							if (sep != '?')
							{
								negSign = sep;
							}
							if (pos < format.Length)
							{
								sep = format[pos++];
								if (sep != '?')
								{
									prefix = sep;
								}
							}
						}
					}
				}
			}
			if ('~' == thousandsSep)
			{
				thousandsSep = '\0';
			}
			if ('~' == decimalSep)
			{
				decimalSep = '\0';
			}
			if ('~' == negSign)
			{
				negSign = '\0';
			}
			if ('~' == prefix)
			{
				prefix = '\0';
			}
			bool negative = value < 0.0;
			if (negative)
			{
				value = 0.0 - value;
			}
			// In plain mode with no code or precision, non-integers and values above 1e25 switch
			// to E with 18 decimals.
			if (plain && formatCode == '\0' && precision < 0 && (value != System.Math.Floor(value) || value > 1E+25))
			{
				formatCode = 'E';
				precision = 18;
			}
			if (formatCode != '\0')
			{
				// exponent is floor(log10(value)), or 0 for zero.
				exponent = (value > 0.0) ? (int)System.Math.Floor(System.Math.Log(value) / System.Math.Log(10.0)) : 0;
				// g/G treats precision as significant digits, default 4. Exponents from -3 to
				// significant-1 stay fixed with significant-1-exponent decimals (at least 4 when
				// the exponent is negative); others switch to e/E. For example, 1234.5 has
				// exponent 3 and gets 0 decimals, printing "1235".
				if (formatCode == 'g' || formatCode == 'G')
				{
					trimZeros = true;
					int significant = ((precision >= 0) ? precision : 4);
					if (exponent >= significant || exponent < -3)
					{
						formatCode = ((formatCode == 'g') ? 'e' : 'E');
						precision--;
					}
					else
					{
						precision = ((exponent < 0) ? System.Math.Max(4, precision) : (significant - 1 - exponent));
					}
				}
				if (formatCode == 'e' || formatCode == 'E')
				{
					// The mantissa is scaled into 1..10 and shown with 3 decimals unless a
					// precision is given.
					value /= System.Math.Pow(10.0, exponent);
					if (precision < 0)
					{
						precision = 3;
					}
				}
				if (formatCode == 'p' || formatCode == 'P')
				{
					trimZeros = true;
					if (precision < 0)
					{
						precision = 3;
					}
					// P keeps precision significant digits, so the fraction digits are precision -
					// 1 - exponent, clamped to 0..precision. For example, P3 with 12.3 keeps 1
					// decimal.
					precision = NumericUtil.ClampInt(0, precision - 1 - exponent, precision);
				}
			}
			double integerPart = System.Math.Floor(value);
			double fractionPart = value - integerPart;
			// A fraction within 1e-12 of 1 carries into the integer part, and one below 1e-12 is
			// dropped.
			if (fractionPart > 0.999999999999)
			{
				fractionPart = 0.0;
				integerPart += 1.0;
			}
			else if (fractionPart < 1E-12)
			{
				fractionPart = 0.0;
			}
			else
			{
				// Without a precision, a fraction below a 1e8th of the integer part is not shown,
				// and the value rounds to an integer.
				if (precision < 0 && integerPart >= 100000000.0 * fractionPart)
				{
					precision = 0;
				}
				if (precision >= 0)
				{
					// Adding half of the last shown digit detects whether rounding carries into
					// the integer part; the fraction itself is rounded again when printed.
					value += System.Math.Pow(10.0, -precision) * 0.5;
				}
				else
				{
					value += 5E-07;
				}
				if (integerPart != System.Math.Floor(value))
				{
					integerPart = System.Math.Floor(value);
					fractionPart = 0.0;
				}
			}
			// Rounding can lift an e/E mantissa to 10, which is then renormalized, so 9.9996 at 3
			// decimals prints as 1.000E+1.
			if (integerPart == 10.0 && (formatCode == 'e' || formatCode == 'E'))
			{
				exponent++;
				integerPart = 1.0;
				fractionPart /= 10.0;
			}
			// An exact zero never gets a negative sign.
			if (integerPart == 0.0 && fractionPart == 0.0)
			{
				negative = false;
			}
			StringBuilder stringBuilder = new StringBuilder();
			if (prefix != '\0')
			{
				stringBuilder.Append(prefix);
			}
			stringBuilder.Append(integerPart.ToString("F0"));
			if (thousandsSep != '\0')
			{
				// Separators go in every three digits from the right, stopping before the first
				// digit and never directly after the prefix.
				int insertPos = stringBuilder.Length - 3;
				while (insertPos > ((prefix != '\0') ? 1 : 0))
				{
					stringBuilder.Insert(insertPos, thousandsSep);
					insertPos -= 3;
				}
			}
			// Decimals are printed when a positive precision is set, but under g/G/p/P only if a
			// fraction remains. Without a precision, up to 6 digits are printed with trailing
			// zeros removed.
			if ((precision > 0 && (!trimZeros || fractionPart > 0.0)) || (precision < 0 && fractionPart > 0.0))
			{
				int digits = ((precision <= 0) ? 6 : precision);
				long scale = (long)NumericUtil.RoundHalfUp(System.Math.Pow(10.0, digits));
				string text = NumericUtil.FormatLongPadded((long)NumericUtil.RoundHalfUp(fractionPart * scale) % scale, digits);
				if (precision < 0 || trimZeros)
				{
					int last = text.Length - 1;
					while (last >= 0 && text[last] == '0')
					{
						last--;
					}
					text = text.Substring(0, last + 1);
				}
				if (text.Length > 0)
				{
					// A decimal separator set to none still prints as '.'.
					stringBuilder.Append((decimalSep != '\0') ? decimalSep : '.');
					stringBuilder.Append(text);
				}
			}
			if (negative && negSign != '\0')
			{
				// The sign goes in front of everything, prefix included, and only if some digit
				// 1-9 was printed, so -0.0001 at two decimals prints as 0.00.
				for (int i = 0; i < stringBuilder.Length; i++)
				{
					char digit = stringBuilder[i];
					if (digit >= '1' && digit <= '9')
					{
						stringBuilder.Insert(0, negSign);
						break;
					}
				}
			}
			if (formatCode == 'e' || formatCode == 'E')
			{
				stringBuilder.Append(formatCode);
				// A '+' precedes non-negative exponents only for e/E formats, not for ones reached
				// through g/G.
				if (exponent >= 0 && !trimZeros)
				{
					stringBuilder.Append('+');
				}
				stringBuilder.Append(exponent);
			}
			return stringBuilder.ToString();
		}

		/// <summary>
		/// 'ÿ' marks a separator as unset so the getters defer to the parent.
		/// </summary>
		internal ValueFormatter()
		{
			thousandsSeparator = 'ÿ';
			decimalSeparator = 'ÿ';
			negativeSign = 'ÿ';
			amPmNames = null;
			weekdayNames = null;
			monthNames = null;
			defaultPrecision = -1;
			parent = null;
		}

		internal string FormatValue(string format, double value)
		{
			// A leading PrefixFlag selects plain mode and is stripped before the format is
			// examined.
			bool plain = !NumericUtil.IsNullOrEmptyString(format) && format[0] == PrefixFlag;
			if (plain)
			{
				format = format.Substring(1);
			}
			char c = NumericUtil.IsNullOrEmptyString(format) ? '\0' : format[0];
			if ("eEgGpP".IndexOf(c) == -1 && ((c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z')))
			{
				return FormatDate(format, value);
			}
			return FormatNumber(format, value, plain);
		}

		internal void SetSeparators(char thousands, char decimalPoint, char negative)
		{
			thousandsSeparator = thousands;
			decimalSeparator = decimalPoint;
			negativeSign = negative;
		}

		internal void SetMonthNames(string[] names)
		{
			monthNames = CopyNames(names, 12);
		}

		internal void SetWeekdayNames(string[] names)
		{
			weekdayNames = CopyNames(names, 7);
		}

		internal void SetAmPmNames(string am, string pm)
		{
			amPmNames = CopyNames(new string[2]
			{
				am,
				pm
			}, 2);
		}

		internal void SetParent(ValueFormatter formatter)
		{
			parent = formatter;
		}

		/// <summary>
		/// Returns the previous default precision so the caller can restore it.
		/// </summary>
		internal int ExchangePrecision(int precision)
		{
			int num = defaultPrecision;
			defaultPrecision = precision;
			return num;
		}

		/// <summary>
		/// Unset values climb the parent chain; without a parent, the defaults are no thousands
		/// separator, '.' and '-'.
		/// </summary>
		private char GetThousandsSeparator()
		{
			if (thousandsSeparator != 'ÿ')
			{
				return thousandsSeparator;
			}
			if (parent != null)
			{
				return parent.GetThousandsSeparator();
			}
			return '\0';
		}

		private char GetDecimalSeparator()
		{
			if (decimalSeparator != 'ÿ')
			{
				return decimalSeparator;
			}
			if (parent != null)
			{
				return parent.GetDecimalSeparator();
			}
			return '.';
		}

		private char GetNegativeSign()
		{
			if (negativeSign != 'ÿ')
			{
				return negativeSign;
			}
			if (parent != null)
			{
				return parent.GetNegativeSign();
			}
			return '-';
		}

		private string[] GetMonthNames()
		{
			if (monthNames != null)
			{
				return monthNames;
			}
			if (parent != null)
			{
				return parent.GetMonthNames();
			}
			return DefaultMonthNames;
		}

		private string[] GetWeekdayNames()
		{
			if (weekdayNames != null)
			{
				return weekdayNames;
			}
			if (parent != null)
			{
				return parent.GetWeekdayNames();
			}
			return DefaultWeekdayNames;
		}

		private string[] GetAmPmNames()
		{
			if (amPmNames != null)
			{
				return amPmNames;
			}
			if (parent != null)
			{
				return parent.GetAmPmNames();
			}
			return DefaultAmPmNames;
		}

		/// <summary>
		/// Month names are indexed by Month() - 1, weekday names by DayOfWeek(), and am/pm by
		/// whether the hour is below 12.
		/// </summary>
		static ValueFormatter()
		{
			string[] array = new string[2]
			{
				"am",
				"pm"
			};
			DefaultAmPmNames = array;
			string[] array2 = new string[7]
			{
				"Sun",
				"Mon",
				"Tue",
				"Wed",
				"Thu",
				"Fri",
				"Sat"
			};
			DefaultWeekdayNames = array2;
			string[] array3 = new string[12]
			{
				"Jan",
				"Feb",
				"Mar",
				"Apr",
				"May",
				"Jun",
				"Jul",
				"Aug",
				"Sep",
				"Oct",
				"Nov",
				"Dec"
			};
			DefaultMonthNames = array3;
		}
	}
}
