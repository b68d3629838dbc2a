/*
 * Computes a chart's planetary positions, house cusps, intercepted signs and angle declinations
 * through Swiss Ephemeris native calls, and leaves every result in static arrays that other code
 * reads. GetHouseCuspsAndPlanets reads the birth data from astroFinance.InstanceOfAstroChartLoad
 * and turns local time and zone into a universal-time Julian day. It then fills geocentric,
 * heliocentric and equatorial positions for bodies 0 to 17, the house cusps and angles, the
 * intercepted signs, each body's house position and the angle declinations. Order matters: house
 * positions and declinations need the cusps and the obliquity first, and GetInterceptedSigns reads
 * Hcusps and writes into a freshly reset Intercept. The enums supply the library's body numbers
 * and flag bits and name the array indexes.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

using Microsoft.VisualBasic;

using Telerik.WinControls;

namespace GARRITIX.PelveVio
{
    [StandardModule()]
    internal sealed class astroChartCalcs
    {
        /// <summary>
        /// swe_houses writes the cusp of house n at index n for houses 1 to 12; GetInterceptedSigns
        /// reads indexes 1 to 12 and nothing here reads index 0.
        /// </summary>
        internal static readonly double[] Hcusps = new double[14];
        /// <summary>
        /// Angle values from swe_houses; in the library's layout element 2 is the ARMC, used for
        /// house positions below, and element 3 the vertex, converted to equatorial coordinates
        /// below.
        /// </summary>
        internal static readonly double[] AscMc = new double[11];
        /// <summary>
        /// Pairs of declination and right ascension: elements 0 and 3 for cusp 1, 1 and 4 for cusp
        /// 10, and 2 and 5 for AscMc[3].
        /// </summary>
        internal static readonly double[] AscmcDec = new double[6];
        /// <summary>
        /// Row n is house 1 to 12: column 0 holds the house number, columns 1 and 2 the intercepted
        /// sign numbers 1 to 12, or 0 when none; row 0 and columns 3 and 4 are not written here.
        /// The field is replaced by a new array on every chart, so a reference taken earlier keeps
        /// the old values.
        /// </summary>
        public static int[,] Intercept = new int[13, 5];
        /// <summary>
        /// The first index is the body number, and rows 0 to 17 are filled: [p,0,0,0] longitude,
        /// [p,1,0,0] latitude, [p,0,1,0] daily speed in longitude, [p,0,0,1] house position. The
        /// other slots are not written by this file's methods.
        /// </summary>
        internal static readonly double[,,,] PlanetsPositions = new double[22, 2, 2, 2];
        /// <summary>
        /// Same layout as PlanetsPositions, but with the heliocentric values and their house
        /// positions.
        /// </summary>
        internal static readonly double[,,,] PlanetsPositionsHelio = new double[22, 2, 2, 2];
        internal static readonly double[,,,] PlanetsPositionsProgressed = new double[22, 2, 2, 2];
        internal static readonly double[,,] PlanetsPositionsProgressedRect = new double[22, 2, 2];
        internal static readonly double[,,,] PlanetsPositionsProgressedEvent = new double[22, 2, 2, 2];
        /// <summary>
        /// [p,0,0] right ascension, [p,1,0] declination, [p,0,1] daily speed in right ascension,
        /// for rows 0 to 17.
        /// </summary>
        internal static readonly double[,,] PlanetsPositionsRect = new double[22, 2, 2];
        /// <summary>
        /// These arrays share the shapes of Hcusps, AscMc, AscmcDec, Intercept, PlanetsPositions
        /// and PlanetsPositionsRect.
        /// </summary>
        internal static readonly double[] HcuspsOnce = new double[14];
        internal static readonly double[] AscmcOnce = new double[11];
        internal static readonly double[] AscmcDecOnce = new double[6];
        internal static readonly double[] HcuspsOnceProgressed = new double[14];
        internal static readonly double[] AscmcOnceProgressed = new double[11];
        internal static readonly double[] AscmcDecOnceProgressed = new double[6];
        public static int[,] InterceptOnce = new int[13, 5];
        internal static readonly double[,,,] PlanetsPositionsOnce = new double[22, 2, 2, 2];
        internal static readonly double[,,] PlanetsPositionsOnceRect = new double[22, 2, 2];

        /// <summary>
        /// Members follow the order of planets from Sun = 0, so a member cast to int gives the same
        /// body number.
        /// </summary>
        internal enum CommonPlanets
        {
            Sun,
            SE_MOON_C,
            SE_MERCURY_C,
            SE_VENUS_C,
            SE_MARS_C,
            SE_JUPITER_C,
            SE_SATURN_C,
            SE_URANUS_C,
            SE_NEPTUNE_C,
            SE_PLUTO_C,
            SE_MEAN_NODE_C,
            SE_TRUE_NODE_C,
            SE_MEAN_APOG_C,
            SE_OSCU_APOG_C,
            SE_EARTH_C,
            SE_CHIRON_C,
            SE_PHOLUS_C,
            SE_CERES_C,
            SE_PALLAS_C,
            SE_JUNO_C,
            SE_VESTA_C
        }

        /// <summary>
        /// Used here only as array indexes: FD_OPEN 0, FD_HIGH 1 and FD_CLOSE 3. With swe_calc_ut,
        /// slots 0, 1 and 3 of the result are longitude, latitude and speed in longitude, or right
        /// ascension, declination and speed in right ascension when the equatorial flag is set.
        /// </summary>
        internal enum OhlcField
        {
            FD_OPEN,
            FD_HIGH,
            Low,
            FD_CLOSE,
            FD_HIGH_LOW,
            FD_ADJCLOSE
        }

        internal enum CoordSystem
        {
            Geocentric = 1,
            CCHelio = 2
        }

        /// <summary>
        /// The bit values are OR-ed into the calculation flags below. SEFLG_GEO equals SWIEPH plus
        /// SPEED (2 + 256 = 258). The last two members are calendar codes for swe_julday's final
        /// argument, not bits.
        /// </summary>
        internal enum flags
        {
            SEFLG_JPLEPH = 1,   /* use JPL ephemeris */
            SEFLG_SWIEPH = 2,  /* use SWISSEPH ephemeris, default */
            SEFLG_MOSEPH = 4,   /* use Moshier ephemeris */
            SEFLG_HELCTR = 8,      /* heliocentric position */
            SEFLG_TRUEPOS = 16,     /* true position */
            SEFLG_J2000 = 32,      /* no precession, i.e. give J2000 equinox */
            SEFLG_NONUT = 64,       /* no nutation, i.e. mean equinox of date */
            SEFLG_SPEED3 = 128,     /* high precision speed (analyt. comp.) */
            SEFLG_SPEED = 256,      /* high precision speed */
            SEFLG_GEO = 258,
            SEFLG_EQUATORIAL = 2048,        /* equatorial positions are wanted */
            SEFLG_SIDEREAL = 65536,	        /* sidereal position wanted */
            JulianCalendar = 0,
            SE_GREG_CAL = 1

        }

        /// <summary>
        /// Same numbering as planets, from Sun = 0 to SE_VESTA_I = 20.
        /// </summary>
        internal enum ingressPlanets
        {
            Sun,
            SE_MOON_I,
            SE_MERCURY_I,
            SE_VENUS_I,
            SE_MARS_I,
            SE_JUPITER_I,
            SE_SATURN_I,
            SE_URANUS_I,
            SE_NEPTUNE_I,
            SE_PLUTO_I,
            SE_MEAN_NODE_I,
            SE_TRUE_NODE_I,
            SE_MEAN_APOG_I,
            SE_OSCU_APOG_I,
            SE_EARTH_I,
            SE_CHIRON_I,
            SE_PHOLUS_I,
            SE_CERES_I,
            SE_PALLAS_I,
            SE_JUNO_I,
            SE_VESTA_I
        }

        /// <summary>
        /// Same numbering as planets, from Sun = 0 to SE_VESTA_N = 20.
        /// </summary>
        internal enum natalPlanets
        {
            Sun,
            SE_MOON_N,
            SE_MERCURY_N,
            SE_VENUS_N,
            SE_MARS_N,
            SE_JUPITER_N,
            SE_SATURN_N,
            SE_URANUS_N,
            SE_NEPTUNE_N,
            SE_PLUTO_N,
            SE_MEAN_NODE_N,
            SE_TRUE_NODE_N,
            SE_MEAN_APOG_N,
            SE_OSCU_APOG_N,
            SE_EARTH_N,
            SE_CHIRON_N,
            SE_PHOLUS_N,
            SE_CERES_N,
            SE_PALLAS_N,
            SE_JUNO_N,
            SE_VESTA_N
        }

        /// <summary>
        /// Values match the Swiss Ephemeris body numbers, and the loops below pass them straight to
        /// swe_calc_ut. The value -1 asks for the obliquity and nutation instead of a body.
        /// </summary>
        internal enum planets
        {
            SE_ECL_NUT = -1,
            Sun,
            SE_MOON,
            SE_MERCURY,
            SE_VENUS,
            SE_MARS,
            SE_JUPITER,
            SE_SATURN,
            SE_URANUS,
            SE_NEPTUNE,
            SE_PLUTO,
            SE_MEAN_NODE,
            SE_TRUE_NODE,
            SE_MEAN_APOG,
            SE_OSCU_APOG,
            SE_EARTH,
            SE_CHIRON,
            SE_PHOLUS,
            SE_CERES,
            SE_PALLAS,
            SE_JUNO,
            SE_VESTA
        }

        /// <summary>
        /// The first seven share their numbers with planets. Ascendant = 7 and Midheaven = 8
        /// coincide with SE_URANUS and SE_NEPTUNE, so passing them to the library would ask for
        /// those bodies.
        /// </summary>
        internal enum planetsAndPoints
        {
            Sun,
            SE_MOON,
            SE_MERCURY,
            SE_VENUS,
            SE_MARS,
            SE_JUPITER,
            SE_SATURN,
            Ascendant,
            Midheaven
        }

        /// <summary>
        /// Values repeat across members, so casting a number back to this enum cannot tell the
        /// members apart.
        /// </summary>
        internal enum symbols
        {
            Glyph215 = 1,
            Glyph216 = 2,
            Glyph217 = 3,
            Glyph218 = 3,
            Glyph219 = 1,
            Glyph220 = 2,
            Glyph221 = 3,
            Glyph222 = 3,
            Glyph223 = 1,
            Glyph224 = 2,
            Glyph225 = 3,
            Glyph226 = 4,
            Glyph227 = 1,
            Glyph228 = 2,
            Glyph229 = 1,
            Glyph230 = 2,
            Glyph231 = 1,
            Glyph232 = 2,
            Glyph233 = 3,
            Glyph234 = 4,
            Glyph235 = 1,
            Glyph236 = 2,
            Glyph237 = 1,
            Glyph238 = 2,
            Glyph239 = 1,
            Glyph240 = 2,
            Glyph241 = 3,
            Glyph242 = 4,
            Glyph243 = 3,
            Glyph244 = 3,
            Glyph245 = 1,
            Glyph246 = 2,
            Glyph247 = 1,
            Glyph248 = 2,
            Glyph249 = 3,
            Glyph250 = 3,
            Glyph251 = 3,
            Glyph252 = 3,
            Glyph253 = 3,
            Glyph254 = 3,
            Glyph94 = 3,
            Glyph95 = 3,
            Glyph96 = 3,
            Glyph97 = 3,
            Glyph98 = 3,
            Glyph99 = 3,
            Glyph100 = 3,
            Glyph101 = 3,
            Glyph102 = 3,
            Glyph103 = 3,
            Glyph104 = 3,
            Glyph105 = 3,
            Glyph128 = 3,
            Glyph129 = 3,
            Glyph130 = 3,
            Glyph131 = 3,
            Glyph132 = 3,
            Glyph133 = 3,
            Glyph134 = 3,
            Glyph135 = 3,
            Glyph136 = 3,
            Glyph137 = 3,
            Glyph138 = 3,
            Glyph139 = 3,
            Glyph140 = 3,
            Glyph141 = 3,
            Glyph142 = 3,
            Glyph143 = 3,
            Glyph144 = 3,
            Glyph145 = 3,
            Glyph146 = 3,
            Glyph147 = 3,
            Glyph148 = 3,
            Glyph149 = 3
        }

        /// <summary>
        /// Rounds a value to the given number of decimal places.
        /// </summary>
        internal static double RoundIt(double value, double places)
        {
            // places is truncated to int, so 2.9 acts as 2, and a count below 0 or above 15 makes
            // Math.Round throw. Midpoints round to even: RoundIt(2.5, 0) gives 2.
            return Math.Round(value, (int)places);
        }

        /// <summary>
        /// Fills every static result array for one chart in a fixed order. Each native step sits in
        /// its own try block, so a failure shows a message and later steps run on whatever values
        /// are already present.
        /// </summary>
        internal static void GetHouseCuspsAndPlanets(int duration, bool animate, int HelioGeo)
        {
            bool blnZonePM = false;
            int shoHours = 0, shoMinutes = 0, shoSeconds = 0, shoTZHours = 0, shoTZMinutes = 0, shoTZSeconds = 0;
            int shoLongDegs = 0, shoLongMins = 0, shoLatDegs = 0, shoLatMins = 0;
            int shoDay = 0, shoMonth = 0, shoYear = 0;

            string strWhichHemisphere = "";
            string strWhichBroadSide = "";
            string strCoordSystem = "";
            string strChartTitle = "";
            string dtm;
            string strAPM = "";
            string strHouseSystemDesc = "";

            //Variables for calling the Swisseph dll
            try
            {
                // The ephemeris directory is set before any calculation call so the library can
                // find its data files.
                NativeMethods.swe_set_ephe_path(ref astroGlobals.DirEphermeris);

                // Each entry overwrites the same locals, so the last entry's data is used. With no
                // entries the locals keep their zero or empty defaults.
                foreach (var aChartInfo in astroFinance.InstanceOfAstroChartLoad)
                {
                    blnZonePM = aChartInfo.ZonePlusMinus;
                    strChartTitle = aChartInfo.ChartName;
                    dtm = Conversions.ToString(aChartInfo.ChartDate);
                    shoHours = aChartInfo.TimeHours;
                    shoMinutes = aChartInfo.Timeminutes;
                    shoSeconds = aChartInfo.Timeseconds;
                    shoTZHours = aChartInfo.ZoneHours;
                    shoTZMinutes = aChartInfo.ZoneMinutes;
                    shoTZSeconds = aChartInfo.ZoneSeconds;
                    shoLongDegs = aChartInfo.LongDegrees;
                    shoLongMins = aChartInfo.LongMinutes;
                    strWhichBroadSide = aChartInfo.LongWestEast;
                    shoLatDegs = aChartInfo.LatDegrees;
                    shoLatMins = aChartInfo.LatMinutes;
                    strWhichHemisphere = aChartInfo.LatNorthSouth;
                    strCoordSystem = aChartInfo.CoordSystem;
                    // The date is converted to a string and parsed back into a date for each of
                    // its parts.
                    shoYear = Conversions.ToDate(dtm).Year;
                    shoMonth = Conversions.ToDate(dtm).Month;
                    shoDay = Conversions.ToDate(dtm).Day;
                    strAPM = aChartInfo.TimeAMPM;
                    strHouseSystemDesc = aChartInfo.HouseSystem;
                }
            }
            catch (Exception ex)
            {
                Telerik.WinControls.RadMessageBox.Show("Problem with Planetary long, lat routine #1 - cannot continue. Please report to support.", astroGlobals.AcPersonal, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                Telerik.WinControls.RadMessageBox.Show(ex.Message, astroGlobals.AcPersonal, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                Application.Exit();
            }

            int currentListPlanet = 0;
            //Array of Doubles that will be used to hold the planetary Values 
            var dblJulbersMatrix= new double[7];

            //Used for the planetary calcs
            var strS = new StringBuilder(256);

            //Fix Hour / AMPM
            if (Operators.CompareString(strAPM, "PM", false) == 0)
                shoHours += 12;

            //Fix Time per the TimeZone and PLus/Minus Zone
            if (blnZonePM == true)
            {
                // With ZonePlusMinus true the zone is added, otherwise subtracted, with no carry
                // between fields. For example, 8:30 PM with a subtracted 5-hour zone gives 20 - 5
                // = 15 hours and 30 minutes.
                shoHours += shoTZHours;
                shoMinutes += shoTZMinutes;
                shoSeconds += shoTZSeconds;
            }
            else
            {
                shoHours -= shoTZHours;
                shoMinutes -= shoTZMinutes;
                shoSeconds -= shoTZSeconds;
            }

            // 2 | 256 = 258: Swiss ephemeris with speeds. The heliocentric flag below adds 8, for
            // 266.
            const int iflag = (int)flags.SEFLG_SWIEPH | (int)flags.SEFLG_SPEED;

            //added to change to Helio
            const int iflagHelio = (int)flags.SEFLG_SWIEPH | (int)flags.SEFLG_HELCTR | (int)flags.SEFLG_SPEED;
            int dreturnCode;

            double dblJulianDayUT = 0;

            //First Get Julian UT
            try
            {
                // The fractional hour in the example above is 15 + 30/60 = 15.5, and the final
                // argument 1 selects the Gregorian calendar. The hour is not wrapped, so a value
                // below 0 or above 24 only shifts the day fraction passed to the library.
                dblJulianDayUT = NativeMethods.swe_julday(shoYear, shoMonth, shoDay, shoHours + shoMinutes / 60d + shoSeconds / 3600d, 1);

                //Now Get Planets
                currentListPlanet = 0;

                //Swiss is shown here for the Geocentric Data
                for (int i1 = (int)planets.Sun, loopTo = (int)planets.SE_CERES; i1 <= loopTo; i1++)
                {
                    // The native call fills consecutive values starting at element 0 of the shared
                    // buffer, which every later call overwrites. Row index equals body number
                    // because both counters start at 0.
                    dreturnCode = NativeMethods.swe_calc_ut(dblJulianDayUT, i1, iflag, ref dblJulbersMatrix[(int)OhlcField.FD_OPEN], strS);
                    PlanetsPositions[currentListPlanet, (int)OhlcField.FD_OPEN, (int)OhlcField.FD_OPEN, (int)OhlcField.FD_OPEN] = dblJulbersMatrix[(int)OhlcField.FD_OPEN];
                    PlanetsPositions[currentListPlanet, (int)OhlcField.FD_HIGH, (int)OhlcField.FD_OPEN, (int)OhlcField.FD_OPEN] = dblJulbersMatrix[(int)OhlcField.FD_HIGH];
                    PlanetsPositions[currentListPlanet, (int)OhlcField.FD_OPEN, (int)OhlcField.FD_HIGH, (int)OhlcField.FD_OPEN] = dblJulbersMatrix[(int)OhlcField.FD_CLOSE];
                    currentListPlanet += 1;
                }

                //Now Helio data
                currentListPlanet = 0;
                for (int i1 = (int)planets.Sun, loopTo1 = (int)planets.SE_CERES; i1 <= loopTo1; i1++)
                {
                    // Same loop with the heliocentric flag, stored in the same slots of
                    // PlanetsPositionsHelio.
                    dreturnCode = NativeMethods.swe_calc_ut(dblJulianDayUT, i1, iflagHelio, ref dblJulbersMatrix[(int)OhlcField.FD_OPEN], strS);
                    PlanetsPositionsHelio[currentListPlanet, (int)OhlcField.FD_OPEN, (int)OhlcField.FD_OPEN, (int)OhlcField.FD_OPEN] = dblJulbersMatrix[(int)OhlcField.FD_OPEN];
                    PlanetsPositionsHelio[currentListPlanet, (int)OhlcField.FD_HIGH, (int)OhlcField.FD_OPEN, (int)OhlcField.FD_OPEN] = dblJulbersMatrix[(int)OhlcField.FD_HIGH];
                    PlanetsPositionsHelio[currentListPlanet, (int)OhlcField.FD_OPEN, (int)OhlcField.FD_HIGH, (int)OhlcField.FD_OPEN] = dblJulbersMatrix[(int)OhlcField.FD_CLOSE];
                    currentListPlanet += 1;
                }
            }
            catch (Exception ex)
            {
                Telerik.WinControls.RadMessageBox.Show("Problem with Planetary long, lat routine", astroGlobals.AcPersonal, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
            }
            double intLongDegsDec;
            // East is positive and West negative; only degrees and minutes are used, so 74°30'
            // West gives -74.5. The match is exact and case-sensitive, so any other text counts as
            // East.
            if (Operators.CompareString(strWhichBroadSide, "West", false) == 0)
                intLongDegsDec = -shoLongDegs - shoLongMins / 60d;
            else
                intLongDegsDec = shoLongDegs + shoLongMins / 60d;

            double intLatDegsDec;
            // North is positive and anything else negative, so 40°45' North gives 40.75.
            if (Operators.CompareString(strWhichHemisphere, "North", false) == 0)
                intLatDegsDec = shoLatDegs + shoLatMins / 60d;
            else
                intLatDegsDec = -shoLatDegs - shoLatMins / 60d;

            try
            {
                currentListPlanet = 0;
                //NOW GET PLANETS with Rectascention
                for (int i1 = (int)planets.Sun, loopTo2 = (int)planets.SE_CERES; i1 <= loopTo2; i1++)
                {
                    // Flags 2048 | 2 | 256 | 258 give geocentric equatorial coordinates, so slots
                    // 0, 1 and 3 hold right ascension, declination and speed in right ascension.
                    dreturnCode = NativeMethods.swe_calc_ut(dblJulianDayUT, i1, (int)flags.SEFLG_EQUATORIAL | (int)flags.SEFLG_SWIEPH | (int)flags.SEFLG_SPEED | (int)flags.SEFLG_GEO, ref dblJulbersMatrix[(int)OhlcField.FD_OPEN], strS);
                    PlanetsPositionsRect[currentListPlanet, (int)OhlcField.FD_OPEN, (int)OhlcField.FD_OPEN] = dblJulbersMatrix[(int)OhlcField.FD_OPEN];
                    PlanetsPositionsRect[currentListPlanet, (int)OhlcField.FD_HIGH, (int)OhlcField.FD_OPEN] = dblJulbersMatrix[(int)OhlcField.FD_HIGH];
                    PlanetsPositionsRect[currentListPlanet, (int)OhlcField.FD_OPEN, (int)OhlcField.FD_HIGH] = dblJulbersMatrix[(int)OhlcField.FD_CLOSE];
                    currentListPlanet += 1;
                }
            }
            catch (Exception ex)
            {
                Telerik.WinControls.RadMessageBox.Show("Problem with the RA, Declination routine", astroGlobals.AcPersonal, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
            }

            // The description maps to the one-letter house system code the library expects. Any
            // unlisted or empty name falls back to Placidus ("P").
            if (Operators.CompareString(strHouseSystemDesc, "Placidus", false) == 0)
                strHouseSystemDesc = "P";
            else if (Operators.CompareString(strHouseSystemDesc, "Regiomontanus", false) == 0)
                strHouseSystemDesc = "R";
            else if (Operators.CompareString(strHouseSystemDesc, "Koch", false) == 0)
                strHouseSystemDesc = "K";
            else if (Operators.CompareString(strHouseSystemDesc, "Campanus", false) == 0)
                strHouseSystemDesc = "C";
            else if (Operators.CompareString(strHouseSystemDesc, "Equal", false) == 0)
                strHouseSystemDesc = "E";
            else if (Operators.CompareString(strHouseSystemDesc, "Morinus", false) == 0)
                strHouseSystemDesc = "M";
            else if (Operators.CompareString(strHouseSystemDesc, "Alcabitus", false) == 0)
                strHouseSystemDesc = "B";
            else if (Operators.CompareString(strHouseSystemDesc, "Porphyry", false) == 0)
                strHouseSystemDesc = "O";
            else if (Operators.CompareString(strHouseSystemDesc, "Topocentric", false) == 0)
                strHouseSystemDesc = "T";
            else if (Operators.CompareString(strHouseSystemDesc, "Whole Sign", false) == 0)
                strHouseSystemDesc = "W";
            else
                strHouseSystemDesc = "P";

            try
            {
                // The letter goes in as its character code. Hcusps and AscMc receive the cusps and
                // angles that every later step reads.
                NativeMethods.swe_houses(dblJulianDayUT, intLatDegsDec, intLongDegsDec, (char)Microsoft.VisualBasic.Strings.Asc(strHouseSystemDesc), ref Hcusps[0], ref AscMc[0]);
            }
            catch (Exception ex)
            {
                Telerik.WinControls.RadMessageBox.Show("Problem with the House routine", astroGlobals.AcPersonal, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
            }


            //Insert for Interepted Houses
            // Added to support adding the interceptedhouses
            Intercept = new int[13, 5];
            // Intercept was just replaced with a zeroed array. This loop writes the house number
            // into column 0 of rows 1 to 12, leaving row 0 zero.
            for (int i1 = 1, loopTo3 = 12; i1 <= loopTo3; i1++)
                Intercept[i1, 0] = i1;
            // Must follow swe_houses and the reset. GetInterceptedSigns writes only houses that
            // have intercepts, so the fresh array supplies the zeros for the rest.
            GetInterceptedSigns();


            //Get Houses
            var hsarray = new double[2];
            // For body -1 with no flags, the library returns the true obliquity of the ecliptic in
            // the first slot. Despite its name, dblDist holds that angle, which the house and
            // coordinate calls below need.
            NativeMethods.swe_calc_ut(dblJulianDayUT, -1, 0, ref dblJulbersMatrix[(int)OhlcField.FD_OPEN], strS);
            double dblDist = dblJulbersMatrix[(int)OhlcField.FD_OPEN];

            double dblHousePos;
            currentListPlanet = 0;
            //Loop through and assign Plants to House and position
            for (int i1 = (int)planets.Sun; i1 <= (int)planets.SE_CERES; i1++)
            {
                // The latitude is forced to 0, so the house position is taken for the point on the
                // ecliptic at the body's longitude.
                hsarray[(int)OhlcField.FD_OPEN] = PlanetsPositions[currentListPlanet, (int)OhlcField.FD_OPEN, (int)OhlcField.FD_OPEN, (int)OhlcField.FD_OPEN];
                hsarray[(int)OhlcField.FD_HIGH] = 0;

                //HC
                dblHousePos = NativeMethods.swe_house_pos(AscMc[2], intLatDegsDec, dblDist, (char)Microsoft.VisualBasic.Strings.Asc(strHouseSystemDesc), ref hsarray[0], strS);

                // swe_house_pos returns a value from 1 up to below 13, for example 3.4 for a point
                // partway into the third house. It is stored in the fourth index slot.
                PlanetsPositions[currentListPlanet, (int)OhlcField.FD_OPEN, (int)OhlcField.FD_OPEN, (int)OhlcField.FD_HIGH] = dblHousePos;
                currentListPlanet += 1;
            }

            currentListPlanet = 0;
            //Loop through and Helio Planets to House and position
            for (int i1 = (int)planets.Sun; i1 <= (int)planets.SE_CERES; i1++)
            {
                // Heliocentric longitudes are placed in the same geocentric houses, using the same
                // ARMC, latitude and obliquity.
                hsarray[(int)OhlcField.FD_OPEN] = PlanetsPositionsHelio[currentListPlanet, (int)OhlcField.FD_OPEN, (int)OhlcField.FD_OPEN, (int)OhlcField.FD_OPEN];
                hsarray[(int)OhlcField.FD_HIGH] = 0;

                //HC
                dblHousePos = NativeMethods.swe_house_pos(AscMc[2], intLatDegsDec, dblDist, (char)Microsoft.VisualBasic.Strings.Asc(strHouseSystemDesc), ref hsarray[0], strS);

                PlanetsPositionsHelio[currentListPlanet, (int)OhlcField.FD_OPEN, (int)OhlcField.FD_OPEN, (int)OhlcField.FD_HIGH] = dblHousePos;
                currentListPlanet += 1;
            }

            //Now Get Declinations
            var pos = new double[4];
            var xout = new double[4];
            // The ecliptic point is given as longitude, latitude 0 and distance 1. Only pos[0]
            // changes for the next two conversions.
            pos[0] = Hcusps[(int)OhlcField.FD_HIGH];
            pos[1] = 0;
            pos[2] = 1;
            // Rotating by the negative obliquity turns ecliptic coordinates into equatorial ones:
            // xout[0] is right ascension and xout[1] declination.
            NativeMethods.swe_cotrans(ref pos[0], ref xout[0], -dblDist);
            AscmcDec[(int)OhlcField.FD_OPEN] = xout[1];
            AscmcDec[3] = xout[0];

            // Cusp 10 goes through the same conversion.
            pos[0] = Hcusps[10];
            NativeMethods.swe_cotrans(ref pos[0], ref xout[0], -dblDist);
            AscmcDec[(int)OhlcField.FD_HIGH] = xout[1];
            AscmcDec[4] = xout[0];

            // AscMc[3], the vertex in the library's layout, is the third point converted.
            pos[0] = AscMc[3];
            NativeMethods.swe_cotrans(ref pos[0], ref xout[0], -dblDist);
            AscmcDec[2] = xout[1];
            AscmcDec[5] = xout[0];

        }

        /// <summary>
        ///  GetInterceptedSigns(
        /// 
        ///     Takes the House cusps and stores the signs contained between each cusp and the next in Intercept.
        ///     RE: House and Planet Functions
        /// 
        ///         Coding scheme is:   Arr[cuspnum, 1] = 1st intercepting sign
        ///                             Arr[cuspnum, 2] = 2nd intercepting sign
        /// 
        /// </summary> 
        private static void GetInterceptedSigns()
        {

            //Get the Intercepted Sign between cusps 
            for (int i = 1, loopTo = 12; i <= loopTo; i++)
            {
                // A one-element array is enough because GetInterceptedSign reads only element 0.
                double[] cusps = new double[1];

                cusps[0] = Hcusps[i];
                int mysign;
                int yoursign;

                //'Get the FIRST Sign
                mysign = GetInterceptedSign(cusps);

                //' if there is not a next cusp, then go to cusp 1 else go to next cusp
                // ' Get the NEXT sign
                if (i + 1 == 13)
                {
                    // House 12 wraps around to compare with cusp 1.
                    cusps = new double[1];
                    cusps[0] = Hcusps[1];
                    yoursign = GetInterceptedSign(cusps);
                }
                else
                {
                    cusps = new double[1];
                    cusps[0] = Hcusps[i + 1];
                    yoursign = GetInterceptedSign(cusps);
                }


                // Unless this cusp lies in signs 1 to 3, a next sign of 1, 2 or 3 is raised to 13,
                // 14 or 15, so the count runs on past sign 12. A cusp in sign 12 followed by one
                // in sign 2 becomes 12 and 14.
                if (mysign >= 1 & mysign < 4)
                {
                }
                else
                {
                    if (yoursign == 1)
                        yoursign = 13;
                    if (yoursign == 2)
                        yoursign = 14;
                    if (yoursign == 3)
                        yoursign = 15;
                }


                //  'YOURSIGN is the sign of the next cusp
                // ' MYSIGN is the sign of this cusp
                if (yoursign - mysign > 1)
                {
                    // A gap of exactly 3 stores two intercepted signs; any other gap above 1
                    // stores one. For example, cusp signs 11 and 14 give 12 and 13, and the
                    // folding below turns 13 into 1.
                    if (yoursign - mysign == 3)
                    {
                        Intercept[i, 1] = mysign + 1;
                        Intercept[i, 2] = mysign + 2;
                    }
                    else
                        Intercept[i, 1] = mysign + 1;
                }
            }

            //pad the 13,14,15 id's reduce to 1,2,3
            for (int i = 1, loopTo1 = 12; i <= loopTo1; i++)
            {
                // Sign numbers 13, 14 and 15 produced by the wraparound are folded back to 1, 2
                // and 3 in whichever column they appear.
                if (Intercept[i, 1] == 13)
                    Intercept[i, 1] = 1;


                if (Intercept[i, 2] == 14)
                    Intercept[i, 2] = 2;


                if (Intercept[i, 1] == 14)
                    Intercept[i, 1] = 2;


                if (Intercept[i, 2] == 15)
                    Intercept[i, 2] = 3;


                if (Intercept[i, 2] == 13)
                    Intercept[i, 2] = 1;

            }

        }

        /// <summary>
        /// Maps a longitude to its 30-degree sign number, 1 to 12: 45.5 gives 2. Any value below 0
        /// or from 360 upward, including exactly 360, gives 0. Only the first element of cusps is
        /// read.
        /// </summary>
        private static int GetInterceptedSign(params double[] cusps)
        {

            int m;

            if (cusps[0] >= 0 & cusps[0] < 30)
                m = 1;
            else if (cusps[0] >= 30 & cusps[0] < 60)
                m = 2;
            else if (cusps[0] >= 60 & cusps[0] < 90)
                m = 3;
            else if (cusps[0] >= 90 & cusps[0] < 120)
                m = 4;
            else if (cusps[0] >= 120 & cusps[0] < 150)
                m = 5;
            else if (cusps[0] >= 150 & cusps[0] < 180)
                m = 6;
            else if (cusps[0] >= 180 & cusps[0] < 210)
                m = 7;
            else if (cusps[0] >= 210 & cusps[0] < 240)
                m = 8;
            else if (cusps[0] >= 240 & cusps[0] < 270)
                m = 9;
            else if (cusps[0] >= 270 & cusps[0] < 300)
                m = 10;
            else if (cusps[0] >= 300 & cusps[0] < 330)
                m = 11;
            else if (cusps[0] >= 330 & cusps[0] < 360)
                m = 12;
            else
                m = 0;


            return m;
        }

        /// <summary>
        /// Same 30-degree mapping as GetInterceptedSign, applied to a single value: 330 gives 12,
        /// and 360 or a negative value gives 0.
        /// </summary>
        private static int GetGignDegrees(double dblposition)
        {

            int m;

            if (dblposition >= 0 & dblposition < 30)
                m = 1;
            else if (dblposition >= 30 & dblposition < 60)
                m = 2;
            else if (dblposition >= 60 & dblposition < 90)
                m = 3;
            else if (dblposition >= 90 & dblposition < 120)
                m = 4;
            else if (dblposition >= 120 & dblposition < 150)
                m = 5;
            else if (dblposition >= 150 & dblposition < 180)
                m = 6;
            else if (dblposition >= 180 & dblposition < 210)
                m = 7;
            else if (dblposition >= 210 & dblposition < 240)
                m = 8;
            else if (dblposition >= 240 & dblposition < 270)
                m = 9;
            else if (dblposition >= 270 & dblposition < 300)
                m = 10;
            else if (dblposition >= 300 & dblposition < 330)
                m = 11;
            else if (dblposition >= 330 & dblposition < 360)
                m = 12;
            else
                m = 0;


            return m;
        }
    }
}
