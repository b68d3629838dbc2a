// Stand-in for an absent part of the chart renderer: the date cursor over chart time (seconds
// since 0001-01-01 00:00:00, proleptic Gregorian calendar). Written from its callers; plain
// logic, done for real.
using System;

namespace ChartDirector.Internal
{
    internal class CalendarCursor
    {
        private long time;
        private int year, month, day, hour, minute, second;

        public CalendarCursor(long seconds)
        {
            Set(seconds);
        }

        public CalendarCursor(int y, int m, int d)
            : this(y, m, d, 0, 0, 0)
        {
        }

        public CalendarCursor(int y, int m, int d, int h, int n, int s)
        {
            Set(ToSeconds(y, m, d, h, n, s));
        }

        // year
        public int Year() { return year; }

        // month, 1 to 12
        public int Month() { return month; }

        // day of month, 1 to 31
        public int Day() { return day; }

        // hour
        public int Hour() { return hour; }

        // minute
        public int Minute() { return minute; }

        // second
        public int Second() { return second; }

        // the chart time
        public long ChartTime() { return time; }

        // day of week, 0 = Sunday to 6 = Saturday (0001-01-01 is a Monday)
        public int DayOfWeek()
        {
            return (int)PositiveMod(FloorDiv(time, 86400) + 1, 7);
        }

        // Moves forward by the given years, months and days.
        public void Add(int years, int months, int days)
        {
            Add(years, months, days, 0, 0, 0);
        }

        // Moves forward by calendar years and months (the day is kept, or cut to the month's last
        // day), then by the days, hours, minutes and seconds.
        public void Add(int years, int months, int days, int hours, int minutes, int seconds)
        {
            long totalMonths = (long)year * 12 + (month - 1) + (long)years * 12 + months;
            int y = (int)FloorDiv(totalMonths, 12);
            int m = (int)PositiveMod(totalMonths, 12) + 1;
            int dd = Math.Min(day, DaysInMonth(y, m));
            Set(ToSeconds(y, m, dd, hour, minute, second) + ((((long)days * 24 + hours) * 60 + minutes) * 60 + seconds));
        }

        public void Subtract(int years, int months, int days, int hours, int minutes, int seconds)
        {
            Add(-years, -months, -days, -hours, -minutes, -seconds);
        }

        private void Set(long seconds)
        {
            time = seconds;
            long days = FloorDiv(seconds, 86400);
            long rest = seconds - days * 86400;
            hour = (int)(rest / 3600);
            minute = (int)(rest / 60 % 60);
            second = (int)(rest % 60);
            FromDays(days, out year, out month, out day);
        }

        private static long ToSeconds(int y, int m, int d, int h, int n, int s)
        {
            // Months out of 1..12 carry into the year.
            long totalMonths = (long)y * 12 + (m - 1);
            y = (int)FloorDiv(totalMonths, 12);
            m = (int)PositiveMod(totalMonths, 12) + 1;
            return ((DaysFromCivil(y, m, 1) + d - 1) * 24 + h) * 3600L + (long)n * 60 + s;
        }

        private static bool IsLeap(long y)
        {
            return (y % 4 == 0 && y % 100 != 0) || y % 400 == 0;
        }

        private static int DaysInMonth(int y, int m)
        {
            return m == 2 ? (IsLeap(y) ? 29 : 28) : ((m == 4 || m == 6 || m == 9 || m == 11) ? 30 : 31);
        }

        // Days from 0001-01-01 to the given date.
        private static long DaysFromCivil(long y, int m, int d)
        {
            if (m <= 2)
                --y;
            long era = FloorDiv(y, 400);
            long yoe = y - era * 400;
            long doy = (153 * (m + (m > 2 ? -3 : 9)) + 2) / 5 + d - 1;
            long doe = yoe * 365 + yoe / 4 - yoe / 100 + doy;
            // The era count starts at 0000-03-01, 306 days before 0001-01-01.
            return era * 146097 + doe - 306;
        }

        private static void FromDays(long days, out int y, out int m, out int d)
        {
            long z = days + 306;
            long era = FloorDiv(z, 146097);
            long doe = z - era * 146097;
            long yoe = (doe - doe / 1460 + doe / 36524 - doe / 146096) / 365;
            long doy = doe - (365 * yoe + yoe / 4 - yoe / 100);
            long mp = (5 * doy + 2) / 153;
            d = (int)(doy - (153 * mp + 2) / 5 + 1);
            m = (int)(mp < 10 ? mp + 3 : mp - 9);
            y = (int)(yoe + era * 400 + (m <= 2 ? 1 : 0));
        }

        private static long FloorDiv(long a, long b)
        {
            long q = a / b;
            return (a % b != 0 && ((a < 0) != (b < 0))) ? q - 1 : q;
        }

        private static long PositiveMod(long a, long b)
        {
            long r = a % b;
            return r < 0 ? r + b : r;
        }
    }
}
