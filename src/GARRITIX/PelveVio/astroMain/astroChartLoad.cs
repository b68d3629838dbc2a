/*
 * Holds one chart record: chart settings, a calendar date, a clock time split into parts, place
 * text, a time-zone offset, and longitude and latitude split into degrees and minutes with
 * separate direction text, plus several flags. Every property only reads or writes its own private
 * field, so nothing normalises, combines or range-checks the parts, and code that needs a full
 * timestamp or coordinate must join them itself.
 */
using System;

namespace GARRITIX.PelveVio.astroMain
{
    class astroChartLoad
    {
        private int _Record_ID;
        private string _ChartName;
        private string _ChartType;
        private string _Zodiac;
        private string _CoordSystem;
        private string _HouseSystem;
        /// <summary>
        /// _ChartDate defaults to DateTime.MinValue, and the time of day is kept in the separate
        /// hour, minute and second fields below, so any time part inside this DateTime is not tied
        /// to them.
        /// </summary>
        private DateTime _ChartDate;
        private int _TimeHours;
        private int _Timeminutes;
        private int _Timeseconds;
        /// <summary>
        /// The AM/PM marker is free text and nothing ties it to _TimeHours, so an hour of 15 with a
        /// marker set is stored exactly as given.
        /// </summary>
        private string _TimeAMPM;
        private string _Type;
        private string _Place;
        private string _Location;
        /// <summary>
        /// The zone offset is split into hours, minutes and seconds as plain ints, with the
        /// direction held apart in _ZonePlusMinus, and nothing here forbids negative parts as well.
        /// </summary>
        private int _ZoneHours;
        private int _ZoneMinutes;
        private int _ZoneSeconds;
        /// <summary>
        /// Longitude is whole degrees and minutes, for example 73 and 59, with the hemisphere in
        /// _LongWestEast as text, and no range check stops minutes of 60 or more.
        /// </summary>
        private int _LongDegrees;
        private int _LongMinutes;
        private string _LongWestEast;
        private int _LatDegrees;
        private int _LatMinutes;
        private string _LatNorthSouth;
        private string _Category;
        private Boolean _Retained;
        private Boolean _AutoLoad;
        private Boolean _LMT;
        private Boolean _ZonePlusMinus;
        private string _Comments;
        private string _TimeZoneName;
        private string _sourceRating;
        private string _TimeZoneAbbreviation;
        /// <summary>
        /// Unlike the Boolean flags above, _AlwaysUseTZ is an int, so any value, not just 0 or 1,
        /// can be stored.
        /// </summary>
        private int _AlwaysUseTZ;

        public int Record_ID { get { return _Record_ID; } set { _Record_ID = value; } }
        public string ChartName { get { return _ChartName; } set { _ChartName = value; } }
        public string ChartType { get { return _ChartType; } set { _ChartType = value; } }
        public string Zodiac { get { return _Zodiac; } set { _Zodiac = value; } }
        public string CoordSystem { get { return _CoordSystem; } set { _CoordSystem = value; } }
        public string HouseSystem { get { return _HouseSystem; } set { _HouseSystem = value; } }
        public DateTime ChartDate { get { return _ChartDate; } set { _ChartDate = value; } }
        public int TimeHours { get { return _TimeHours; } set { _TimeHours = value; } }
        public int Timeminutes { get { return _Timeminutes; } set { _Timeminutes = value; } }
        public int Timeseconds { get { return _Timeseconds; } set { _Timeseconds = value; } }
        public string TimeAMPM { get { return _TimeAMPM; } set { _TimeAMPM = value; } }
        /// <summary>
        /// Inside this class the name Type resolves to this string property rather than
        /// System.Type.
        /// </summary>
        public string Type { get { return _Type; } set { _Type = value; } }
        public string Place { get { return _Place; } set { _Place = value; } }
        public string Location { get { return _Location; } set { _Location = value; } }
        public int ZoneHours { get { return _ZoneHours; } set { _ZoneHours = value; } }
        public int ZoneMinutes { get { return _ZoneMinutes; } set { _ZoneMinutes = value; } }
        public int ZoneSeconds { get { return _ZoneSeconds; } set { _ZoneSeconds = value; } }
        public int LongDegrees { get { return _LongDegrees; } set { _LongDegrees = value; } }
        public int LongMinutes { get { return _LongMinutes; } set { _LongMinutes = value; } }
        public string LongWestEast { get { return _LongWestEast; } set { _LongWestEast = value; } }
        public int LatDegrees { get { return _LatDegrees; } set { _LatDegrees = value; } }
        public int LatMinutes { get { return _LatMinutes; } set { _LatMinutes = value; } }
        public string LatNorthSouth { get { return _LatNorthSouth; } set { _LatNorthSouth = value; } }
        public string Category { get { return _Category; } set { _Category = value; } }
        public Boolean Retained { get { return _Retained; } set { _Retained = value; } }
        public Boolean AutoLoad { get { return _AutoLoad; } set { _AutoLoad = value; } }
        public Boolean LMT { get { return _LMT; } set { _LMT = value; } }
        public Boolean ZonePlusMinus { get { return _ZonePlusMinus; } set { _ZonePlusMinus = value; } }
        public string Comments { get { return _Comments; } set { _Comments = value; } }
        public string TimeZoneName { get { return _TimeZoneName; } set { _TimeZoneName = value; } }
        public string sourceRating { get { return _sourceRating; } set { _sourceRating = value; } }
        public string TimeZoneAbbreviation { get { return _TimeZoneAbbreviation; } set { _TimeZoneAbbreviation = value; } }
        public int AlwaysUseTZ { get { return _AlwaysUseTZ; } set { _AlwaysUseTZ = value; } }
    }
}
