/*
 * Declares P/Invoke bindings to the Swiss Ephemeris library swedll32.dll for Julian-day
 * conversion, planet and fixed-star positions, house cusps, and eclipse and occultation searches,
 * plus flag constants for them. Each binding names the decorated stdcall export exactly, so no
 * name probing happens. Array results arrive through a ref to the first double of a caller-owned
 * array, and error text through a caller-sized StringBuilder, so buffer sizing rests with callers.
 */
using System.Text;
using System.Runtime.InteropServices;
namespace GARRITIX.PelveVio
{
public class NativeMethods
{
/// <summary>
/// Value for the gregflg or gregflag argument of swe_julday, swe_revjul and swe_jdut1_to_utc that
/// selects the Gregorian calendar.
/// </summary>
internal const int SE_GREG_CAL = 1;

/// <summary>
/// The native side writes into star and serr, so both builders need enough capacity, and x must be
/// the first element of an array able to take the six result doubles.
/// </summary>
[DllImport("swedll32.dll", EntryPoint = "_swe_fixstar_ut@24", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
internal static extern int swe_fixstar_ut([MarshalAs(UnmanagedType.LPStr)] StringBuilder star, double tjd_ut, int iflag, ref double x, [MarshalAs(UnmanagedType.LPStr)] StringBuilder serr);

[DllImport("swedll32.dll", EntryPoint = "_swe_julday@24", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
internal static extern double swe_julday(int year, int month, int day, double hour, int gregflg);

[DllImport("swedll32.dll", EntryPoint = "_swe_deltat@8", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
internal static extern double swe_deltat(double jd);

[DllImport("swedll32.dll", EntryPoint = "_swe_houses@36", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
internal static extern int swe_houses(double tjdUt, double geolat, double geolon, int ihsy, ref double hcusps, ref double ascmc);

[DllImport("swedll32.dll", EntryPoint = "_swe_lun_eclipse_how@24", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
internal static extern int swe_lun_eclipse_how(double tjdUt, int ifl, ref double geopos, ref double attr, [MarshalAs(UnmanagedType.LPStr)] StringBuilder serr);

[DllImport("swedll32.dll", EntryPoint = "_swe_lun_eclipse_when@28", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
internal static extern int swe_lun_eclipse_when(double tjdStart, int ifl, int ifltype, ref double tret, int backward, [MarshalAs(UnmanagedType.LPStr)] StringBuilder serr);

/// <summary>
/// VBByRefStr passes star as a writable ANSI buffer and copies it back after the call, so the
/// string length set before the call bounds what can return.
/// </summary>
[DllImport("swedll32.dll", EntryPoint = "_swe_lun_occult_when_glob@36", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
internal static extern int swe_lun_occult_when_glob(double tjdStart, int ipl, [MarshalAs(UnmanagedType.VBByRefStr)] ref string star, int ifl, int ifltype, ref double tret, int backward, [MarshalAs(UnmanagedType.LPStr)] StringBuilder serr);

[DllImport("swedll32.dll", EntryPoint = "_swe_lun_occult_where@32", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
internal static extern int swe_lun_occult_where(double tjdUt, int ipl, [MarshalAs(UnmanagedType.VBByRefStr)] ref string star, int ifl, ref double geopos, ref double attr, [MarshalAs(UnmanagedType.LPStr)] StringBuilder serr);

[DllImport("swedll32.dll", EntryPoint = "_swe_date_conversion@28", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
internal static extern int swe_date_conversion(int Year, int Month, int Day, double utime, byte cal, ref double tjd);

/// <summary>
/// The date and time come back through the ref ints and the seconds double; the function returns
/// nothing.
/// </summary>
[DllImport("swedll32.dll", EntryPoint = "_swe_jdut1_to_utc@36", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
internal static extern void swe_jdut1_to_utc(double tjd_ut, int gregflag, ref int iyear, ref int imonth, ref int iday, ref int ihour, ref int imin, ref double dsec);

[DllImport("swedll32.dll", EntryPoint = "_swe_sol_eclipse_when_glob@28", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
internal static extern int swe_sol_eclipse_when_glob(double tjdstart, int ifl, int ifltype, ref double tret, int backward, [MarshalAs(UnmanagedType.LPStr)] StringBuilder serr);

[DllImport("swedll32.dll", EntryPoint = "_swe_sol_eclipse_where@24", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
internal static extern int swe_sol_eclipse_where(double tjdut, int ifl, ref double geopos, ref double attr, [MarshalAs(UnmanagedType.LPStr)] StringBuilder serr);

[DllImport("swedll32.dll", EntryPoint = "_swe_sol_eclipse_when_loc@32", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
internal static extern int swe_sol_eclipse_when_loc(double tjdstart, int ifl, ref double geopos, ref double tret, ref double attr, int backward, [MarshalAs(UnmanagedType.LPStr)] StringBuilder serr);

[DllImport("swedll32.dll", EntryPoint = "_swe_lun_occult_when_loc@40", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
internal static extern int swe_lun_occult_when_loc(double tjd_start, int ipl, [MarshalAs(UnmanagedType.VBByRefStr)] ref string star, int ifl, ref double geopos, ref double tret, ref double attr, int backward, [MarshalAs(UnmanagedType.LPStr)] StringBuilder serr);

[DllImport("swedll32.dll", EntryPoint = "_swe_house_pos@36", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
internal static extern double swe_house_pos(double armc, double geolat, double eps, int ihsy, ref double xpin, [MarshalAs(UnmanagedType.LPStr)] StringBuilder serr);

/// <summary>
/// x receives longitude, latitude, distance and their three speeds, so it needs six doubles from
/// x[0] on. The return value is the flag set actually used, or negative on error with text in serr.
/// </summary>
[DllImport("swedll32.dll", EntryPoint = "_swe_calc_ut@24", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
internal static extern int swe_calc_ut(double tjdUt, int ipl, int iflag, ref double x, [MarshalAs(UnmanagedType.LPStr)] StringBuilder serr);

/// <summary>
/// Must run before position calls so the library can find its ephemeris files.
/// </summary>
[DllImport("swedll32.dll", EntryPoint = "_swe_set_ephe_path@4", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
internal static extern void swe_set_ephe_path([MarshalAs(UnmanagedType.VBByRefStr)] ref string path);

/// <summary>
/// pname is overwritten with the planet name, so it must be pre-sized for the longest name.
/// </summary>
[DllImport("swedll32.dll", EntryPoint = "_swe_get_planet_name@8", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
internal static extern void swe_get_planet_name(int ipl, [MarshalAs(UnmanagedType.VBByRefStr)] ref string pname);

/// <summary>
/// xpo and xpn are three-double coordinate triples. eps is the obliquity in degrees, and its sign
/// sets the direction of the conversion.
/// </summary>
[DllImport("swedll32.dll", EntryPoint = "_swe_cotrans@16", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
internal static extern void swe_cotrans(ref double xpo, ref double xpn, double eps);

/// <summary>
/// Inverse of swe_julday: it splits a Julian day into year, month, day and decimal hour.
/// </summary>
[DllImport("swedll32.dll", EntryPoint = "_swe_revjul@28", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
internal static extern void swe_revjul(double tjd, int gregflg, ref int Year, ref int Month, ref int Day, ref double hour);
}

/// <summary>
/// Calculation flags of the Swiss Ephemeris (swephexp.h), added together into iflag.
/// </summary>
internal static class swephLib
{
/// <summary>
/// The values are distinct bits, so adding them equals OR-ing them. For example, SWIEPH plus SPEED
/// plus EQUATORIAL is 2 + 256 + 2048 = 2306.
/// </summary>
internal const int SEFLG_SWIEPH = 2;
/// <summary>
/// Asks for positions centred on the Sun instead of the Earth.
/// </summary>
internal const int SEFLG_HELCTR = 8;
/// <summary>
/// Without this flag the speed slots of the result array come back as zero.
/// </summary>
internal const int SEFLG_SPEED = 256;
/// <summary>
/// Returns right ascension and declination instead of ecliptic longitude and latitude.
/// </summary>
internal const int SEFLG_EQUATORIAL = 2048;
}
}
