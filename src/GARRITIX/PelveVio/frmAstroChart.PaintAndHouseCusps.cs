/*
 * Computes and draws an astrological chart panel. The paint handler gathers the base chart's name,
 * date and time when a bi-wheel is shown, picks a line multiplier from the screen size, and hands
 * everything to DrawAstroChartOnce. GetHouseCuspsAndPlanetsOnce fills the shared astroChartCalcs
 * arrays through Swiss Ephemeris calls: planet longitude, latitude and speed, a second equatorial
 * pass, house cusps and angles, intercepted signs, each planet's house position and the
 * declinations of three angles. get_Intercepted_signs must run only after swe_houses has filled
 * HcuspsOnce and after column 0 of InterceptOnce is set, since it reads the cusps and writes into
 * that table.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using static Microsoft.VisualBasic.CompilerServices.Conversions;
using static Microsoft.VisualBasic.CompilerServices.Operators;
using static Microsoft.VisualBasic.CompilerServices.ProjectData;
using static Microsoft.VisualBasic.Constants;
using static Microsoft.VisualBasic.Interaction;
using static Microsoft.VisualBasic.Strings;
using static Microsoft.VisualBasic.VBMath;
using static System.DateTime;
using static System.Math;
using static System.String;

namespace GARRITIX.PelveVio
{
    internal partial class frmAstroChart
    {
        /// <summary>
        /// Redraws the chart on every paint of RadPanelAstro; all three draw calls differ only in
        /// the line multiplier, so any new argument must be added to each of them.
        /// </summary>
        private void RadPanelAstro_Paint(object sender, PaintEventArgs e)
        {
            string chartName = "";
            string numberStringBiWheel = "";
            DateTime newTime = default;
            DateTime chartTime = default;
            DateTime newDate = default;

            // With a bi-wheel, the first stored chart whose Record_ID matches
            // AstroChartRecordId[0] and whose Type is one of the four listed kinds supplies the
            // second wheel's data; without a match, or without a bi-wheel, chartName stays empty
            // and newDate and newTime keep their default values.
            if (_boolBiWheel)
                foreach (var currentAstroMain in astroFinance.InstanceOfAstroMain)
                {
                    if (currentAstroMain.Record_ID == astroGlobals.AstroChartRecordId[0] && (string.Equals(currentAstroMain.Type, "Natal") || string.Equals(currentAstroMain.Type, "Solar Return") || string.Equals(currentAstroMain.Type, "Event") || string.Equals(currentAstroMain.Type, "Horary")))
                    {
                        chartName = currentAstroMain.ChartName;
                        // Only the minutes are carried as text here, not the full time.
                        numberStringBiWheel = Conversions.ToString(currentAstroMain.Timeminutes);
                        newTime = new DateTime();
                        newTime = newTime.AddHours(currentAstroMain.TimeHours);
                        newTime = newTime.AddMinutes(currentAstroMain.Timeminutes);
                        // Adds 12 hours to a PM time, so 3:20 PM becomes 15:20 before
                        // ToShortTimeString formats it in the current culture.
                        if (string.Equals(currentAstroMain.TimeAMPM, "PM"))
                            newTime = newTime.AddHours(12d);
                        newDate = currentAstroMain.ChartDate;
                        // Stops at the first match, so later records with the same id are ignored.
                        break;
                    }
                }

            // The list of natal results is cleared before drawing so each paint starts from an
            // empty list.
            astroFinance.InstanceOflistOfNatalPositionResultsOnce.Clear();
            // chartTime keeps only the hour and minute of _chartTime on the default date; the
            // chart date travels separately as _chartDate.
            chartTime = chartTime.AddHours(_chartTime.Hour);
            chartTime = chartTime.AddMinutes(_chartTime.Minute);

            // A screen of at least 1920 by 1080 gets 1.5 when the DPI size option is on and 1.6
            // when it is off; smaller screens get 1.27.
            if (_intX >= 1920 & _intY >= 1080 & astroGlobals.boolIncreaseSizeDPIMonitor)
            {
                // squareSize is a seventh of the panel width, so a 700-pixel panel gives squares
                // of 100.
                DrawAstroChartOnce(
                    e.Graphics,
                    RadPanelAstro,
                    1.5d, // dblLineMult
                    16.0d, // fontSize
                    RadPanelAstro.Width / 7.0d, // squareSize
                    _astroChartBackcolor, // astroChartBackcolor
                    _chartName, // chartname
                    _chartDate, // Enquiry date
                    chartTime, // Enquiry time
                    _astroChartPlace, // Enquiry Place
                    _astroChartZoneNatal, // Enquiry Time Zone
                    _longWestEast, // East West
                    _latNorthSouth, // North South
                    _colourGlyphs, // buttons
                    false, // buildchart
                    _coordSys, // coordSys
                    _chartHouseSystem, // strHouseSystem
                    _strAmpm, // amPm
                    _boolBiWheel, // boolBiWheel
                    chartName, // chartname1
                    newDate, // oldDate1
                    newTime.ToShortTimeString(),
                    numberStringBiWheel,
                    _trSecSa, // rcSecSA option
                    _SAValue, // decSAValue
                    _strTimeZoneAbbreviation);
            }
            else if (_intX >= 1920 & _intY >= 1080)
                DrawAstroChartOnce(
                    e.Graphics,
                    RadPanelAstro,
                    1.6d, // dblLineMult
                    16.0d, // fontSize
                    RadPanelAstro.Width / 7.0d, // squareSize
                    _astroChartBackcolor, // astroChartBackcolor
                    _chartName, // chartname
                    _chartDate, // Enquiry date
                    chartTime, // Enquiry time
                    _astroChartPlace, // Enquiry Place
                    _astroChartZoneNatal, // Enquiry Time Zone
                    _longWestEast, // East West
                    _latNorthSouth, // North South
                    _colourGlyphs, // buttons
                    false, // buildchart
                    _coordSys, // coordSys
                    _chartHouseSystem, // strHouseSystem
                    _strAmpm, // amPm
                    _boolBiWheel, // boolBiWheel
                    chartName, // chartname1
                    newDate, // oldDate1
                    newTime.ToShortTimeString(),
                    numberStringBiWheel,
                    _trSecSa, // rcSecSA option
                    _SAValue, // decSAValue
                    _strTimeZoneAbbreviation);
            else
                DrawAstroChartOnce(
                    e.Graphics,
                    RadPanelAstro,
                    1.27d, // dblLineMult
                    16.0d, // fontSize
                    RadPanelAstro.Width / 7.0d, // squareSize
                    _astroChartBackcolor, // astroChartBackcolor
                    _chartName, // chartname
                    _chartDate, // Enquiry date
                    chartTime, // Enquiry time
                    _astroChartPlace, // Enquiry Place
                    _astroChartZoneNatal, // Enquiry Time Zone
                    _longWestEast, // East West
                    _latNorthSouth, // North South
                    _colourGlyphs, // buttons
                    false, // buildchart
                    _coordSys, // coordSys
                    _chartHouseSystem, // strHouseSystem
                    _strAmpm, // amPm
                    _boolBiWheel, // boolBiWheel
                    chartName, // chartname1
                    newDate, // oldDate1
                    newTime.ToShortTimeString(),
                    numberStringBiWheel,
                    _trSecSa, // rcSecSA option
                    _SAValue, // decSAValue
                    _strTimeZoneAbbreviation);
        }

        /// <summary>
        /// Fills the astroChartCalcs arrays for one chart moment and place. The local time is
        /// turned into a Julian day, the planet rows are computed twice with different flag values,
        /// and then the house cusps, intercepted signs, house positions and angle declinations
        /// follow, all sharing that Julian day and the obliquity found partway through.
        /// </summary>
        internal void GetHouseCuspsAndPlanetsOnce(int duration, bool animate, int durationType, string astroChartName, DateTime astroChartDate, int astroChartHour, int astroChartMinute, string astroChartPlace, bool zonePlusMinus, int intZoneHours, int intZoneminutes, string longWestEast, string latNorthSouth, bool colourGlyphs, bool astroValues, string CoordSys, string strHouseSystem, string strAMPM, double dblLongDeg, double dblLatDeg)
        {
            // The ephemeris path is set before any calculation so later calls read their data
            // files from DirEphermeris.
            NativeMethods.swe_set_ephe_path(ref astroGlobals.DirEphermeris);
            int astroChartHour1 = astroChartHour;
            int astroChartMinute1 = astroChartMinute;
            int astroChartYear = astroChartDate.Year;
            int astroChartMonth = astroChartDate.Month;
            int astroChartDate1 = astroChartDate.Day;
            int planetAndFlagResult = 0;
            var xx = new double[7];
            var serr = new System.Text.StringBuilder(256);
            int aFlag;
            // The flag value passed to the first planet pass depends on BoolHelioFlagOnce.
            if (!astroGlobals.BoolHelioFlagOnce)
                aFlag = 266;
            else
                aFlag = 258;
            // PM adds 12 only below hour 12, so 12 PM stays 12 and 3 PM becomes 15.
            if (Operators.CompareString(strAMPM, "PM", false) == 0 & astroChartHour1 < 12)
                astroChartHour1 = checked(astroChartHour1 + 12);
            // The zone offset is added or subtracted per zonePlusMinus. Hours and minutes may
            // leave their normal ranges: 10:30 PM with a 5:30 offset subtracted gives 17 and 0,
            // and with it added gives 27 and 60, a fractional hour of 28. swe_julday adds this
            // fractional hour as a fraction of a day, so such values roll into the next day.
            if (zonePlusMinus)
            {
                astroChartHour1 = checked(astroChartHour1 + intZoneHours);
                astroChartMinute1 = checked(astroChartMinute1 + intZoneminutes);
            }
            else
            {
                astroChartHour1 = checked(astroChartHour1 - intZoneHours);
                astroChartMinute1 = checked(astroChartMinute1 - intZoneminutes);
            }
            double julianDate = 0d;
            try
            {
                // When animating, the date is a fixed moment plus duration minutes, so each frame
                // moves the chart forward by duration/60 hours.
                if (animate)
                    julianDate = NativeMethods.swe_julday(1948, 8, 17, 4.0d + (duration / 60.0d), 1);
                else
                    julianDate = NativeMethods.swe_julday(astroChartYear, astroChartMonth, astroChartDate1, astroChartHour1 + (astroChartMinute1 / 60.0d) + (planetAndFlagResult / 3600.0d), 1);
                // Row index planetAndFlagResult counts from 0 alongside the enum, so each row
                // holds one planet from Sun through value 17.
                astroChartCalcs.planets planets = astroChartCalcs.planets.Sun;
                do
                {
                    NativeMethods.swe_calc_ut(julianDate, (int)planets, aFlag, ref xx[0], serr);
                    // Slots 0, 1 and 3 of xx hold ecliptic longitude, latitude and daily speed in
                    // longitude, stored in the three positions of the row.
                    astroChartCalcs.PlanetsPositionsOnce[planetAndFlagResult, 0, 0, 0] = xx[0];
                    astroChartCalcs.PlanetsPositionsOnce[planetAndFlagResult, 1, 0, 0] = xx[1];
                    astroChartCalcs.PlanetsPositionsOnce[planetAndFlagResult, 0, 1, 0] = xx[3];
                    planetAndFlagResult = checked(planetAndFlagResult + 1);
                    planets = (astroChartCalcs.planets)checked((int)planets + 1);
                }
                while ((int)planets <= 17);
            }
            catch (Exception ex)
            {
                // An error shows a message and execution continues; rows filled before the failure
                // keep their new values and later rows keep older ones.
                ProjectData.SetProjectError(ex);
                RadMessageBox.Show("Problem with Planetary long, lat routine", astroGlobals.AcPersonal, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                ProjectData.ClearProjectError();
            }

            planetAndFlagResult = 0;
            try
            {
                astroChartCalcs.planets planets = astroChartCalcs.planets.Sun;
                do
                {
                    // The second pass uses a fixed flag value and, as its error text says, gives
                    // right ascension and declination, stored in the same slots of
                    // PlanetsPositionsOnceRect.
                    NativeMethods.swe_calc_ut(julianDate, (int)planets, 2306, ref xx[0], serr);
                    astroChartCalcs.PlanetsPositionsOnceRect[planetAndFlagResult, 0, 0] = xx[0];
                    astroChartCalcs.PlanetsPositionsOnceRect[planetAndFlagResult, 1, 0] = xx[1];
                    astroChartCalcs.PlanetsPositionsOnceRect[planetAndFlagResult, 0, 1] = xx[3];
                    planetAndFlagResult = checked(planetAndFlagResult + 1);
                    planets = (astroChartCalcs.planets)checked((int)planets + 1);
                }
                while ((int)planets <= 17);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                RadMessageBox.Show("Problem with the RA, declination routine", astroGlobals.AcPersonal, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                ProjectData.ClearProjectError();
            }

            // The displayed house system name becomes the single letter Swiss Ephemeris expects;
            // any unlisted name falls back to Placidus, "P".
            if (Operators.CompareString(strHouseSystem, "Placidus", false) == 0)
                strHouseSystem = "P";
            else if (Operators.CompareString(strHouseSystem, "Regiomontanus", false) == 0)
                strHouseSystem = "R";
            else if (Operators.CompareString(strHouseSystem, "Koch", false) == 0)
                strHouseSystem = "K";
            else if (Operators.CompareString(strHouseSystem, "Campanus", false) == 0)
                strHouseSystem = "C";
            else if (Operators.CompareString(strHouseSystem, "Equal", false) == 0)
                strHouseSystem = "E";
            else if (Operators.CompareString(strHouseSystem, "Morinus", false) == 0)
                strHouseSystem = "M";
            else if (Operators.CompareString(strHouseSystem, "Alcabitus", false) == 0)
                strHouseSystem = "B";
            else if (Operators.CompareString(strHouseSystem, "Porphyry", false) == 0)
                strHouseSystem = "O";
            else if (Operators.CompareString(strHouseSystem, "Topocentric", false) == 0)
                strHouseSystem = "T";
            else if (Operators.CompareString(strHouseSystem, "Whole Sign", false) == 0)
                strHouseSystem = "W";
            else
                strHouseSystem = "P";

            // Strings.Asc passes the letter's character code. Cusps 1 to 12 land in HcuspsOnce by
            // the library's layout, and AscmcOnce receives the Ascendant, MC, ARMC and vertex in
            // slots 0 to 3.
            NativeMethods.swe_houses(julianDate, dblLatDeg, dblLongDeg, Strings.Asc(strHouseSystem), ref astroChartCalcs.HcuspsOnce[0], ref astroChartCalcs.AscmcOnce[0]);

            // A fresh 13 by 5 table is made on every call, so interceptions from a previous chart
            // never carry over; row 0 is not used.
            astroChartCalcs.InterceptOnce = new int[13, 5];
            // Whole Sign houses begin on sign boundaries, so the intercept table is left all zero
            // for them.
            if (!string.Equals(strHouseSystem, "W"))
            {
                planetAndFlagResult = 1;
                do
                {
                    astroChartCalcs.InterceptOnce[planetAndFlagResult, 0] = planetAndFlagResult;
                    planetAndFlagResult = checked(planetAndFlagResult + 1);
                }
                while (planetAndFlagResult <= 12);
                get_Intercepted_signs();
            }
            planetAndFlagResult = 0;
            var x = new double[2];
            // Body number -1 asks for obliquity and nutation; xx[0] then holds the true obliquity
            // used for the house positions and the coordinate transforms.
            NativeMethods.swe_calc_ut(julianDate, -1, 0, ref xx[0], serr);
            double eps = xx[0];
            // Calculate house position of planets
            planetAndFlagResult = 0;
            astroChartCalcs.planets housePlanets = astroChartCalcs.planets.Sun;
            do
            {
                // Latitude is set to 0, so each planet's house is found from its ecliptic
                // longitude alone.
                x[0] = astroChartCalcs.PlanetsPositionsOnce[planetAndFlagResult, 0, 0, 0];
                x[1] = 0d;
                double housePosition =
                    NativeMethods.swe_house_pos(astroChartCalcs.AscmcOnce[2], dblLatDeg, eps, Strings.Asc(strHouseSystem), ref x[0], serr);
                // swe_house_pos returns a house number with a fraction, for example 4.5 halfway
                // through the fourth house, kept in the row's last slot.
                astroChartCalcs.PlanetsPositionsOnce[planetAndFlagResult, 0, 0, 1] = housePosition;
                planetAndFlagResult = checked(planetAndFlagResult + 1);
                housePlanets = (astroChartCalcs.planets)checked((int)housePlanets + 1);
            }
            while ((int)housePlanets <= 17);

            // Declinations of the Ascendant, MC and ascmc[3]: the ecliptic longitudes
            // are transformed with swe_cotrans by the negative obliquity to their
            // equivalents in right ascension and declination.

            var xH = new double[4];
            var xEq = new double[4];
            // Cusp 1 is taken with latitude 0 and distance 1; xH[1] and xH[2] keep these values
            // for the two later transforms, which change only xH[0].
            xH[0] = astroChartCalcs.HcuspsOnce[1];
            xH[1] = 0d;
            xH[2] = 1d;
            // The negative obliquity turns ecliptic into equatorial coordinates, and xEq[1] is the
            // declination.
            NativeMethods.swe_cotrans(ref xH[0], ref xEq[0], -eps);
            astroChartCalcs.AscmcDecOnce[0] = xEq[1];
            xH[0] = astroChartCalcs.HcuspsOnce[10];
            NativeMethods.swe_cotrans(ref xH[0], ref xEq[0], -eps);
            astroChartCalcs.AscmcDecOnce[1] = xEq[1];
            xH[0] = astroChartCalcs.AscmcOnce[3];
            NativeMethods.swe_cotrans(ref xH[0], ref xEq[0], -eps);
            astroChartCalcs.AscmcDecOnce[2] = xEq[1];
        }

        /// <summary>
        /// For each house from 1 to 12, compares the signs of its cusp and of the next cusp and
        /// records in columns 1 and 2 of InterceptOnce the signs lying wholly inside the house.
        /// </summary>
        private void get_Intercepted_signs()
        {
            int x = 1;
            do
            {
                // Sign numbers come from get_Intercepted_sign, 1 to 12 by 30-degree band.
                var cusps = new double[] { astroChartCalcs.HcuspsOnce[x] };
                int sign1 = get_Intercepted_sign(cusps);
                int sign2;
                // House 12's next cusp is cusp 1, closing the circle.
                if (checked(x + 1) == 13)
                {
                    cusps = new double[] { astroChartCalcs.HcuspsOnce[1] };
                    sign2 = get_Intercepted_sign(cusps);
                }
                else
                {
                    cusps = new double[] { astroChartCalcs.HcuspsOnce[checked(x + 1)] };
                    sign2 = get_Intercepted_sign(cusps);
                }

                // Unless the cusp is in signs 1 to 3, a next cusp in signs 1 to 3 is moved past 12
                // so the difference stays positive: a house 12 cusp at 340 degrees gives sign 12,
                // and a house 1 cusp at 45 degrees gives sign 2, which becomes 14.
                if (sign1 >= 1 && sign1 < 4)
                {
                    // Cusp lies in one of the first three signs: no wrap needed
                }
                else /* Next cusp in one of the first three signs wraps past the twelfth sign */
                {
                    if (sign2 == 1)
                        sign2 = 13;
                    if (sign2 == 2)
                        sign2 = 14;
                    if (sign2 == 3)
                        sign2 = 15;
                }

                // A gap of 2 records one intercepted sign and a gap of 3 records two. Cusp 5 at
                // 125 degrees gives sign 5 and cusp 6 at 215 gives sign 8, a gap of 3, so signs 6
                // and 7 are stored. In the wrap case above, the gap of 2 stores sign 13.
                if (checked(sign2 - sign1) > 1)
                {
                    if (checked(sign2 - sign1) == 3)
                    {
                        astroChartCalcs.InterceptOnce[x, 1] = checked(sign1 + 1);
                        astroChartCalcs.InterceptOnce[x, 2] = checked(sign1 + 2);
                    }
                    else
                    {
                        astroChartCalcs.InterceptOnce[x, 1] = checked(sign1 + 1);
                    }
                }
                x = checked(x + 1);
            }
            while (x <= 12);
            // The second pass maps the wrapped values 13 and 14 back to signs 1 and 2, so stored
            // signs run from 1 to 12.
            x = 1;
            do
            {
                if (astroChartCalcs.InterceptOnce[x, 1] == 13)
                    astroChartCalcs.InterceptOnce[x, 1] = 1; // the sign is numeraic
                if (astroChartCalcs.InterceptOnce[x, 2] == 13)
                    astroChartCalcs.InterceptOnce[x, 2] = 1; // the sign is numeraic
                if (astroChartCalcs.InterceptOnce[x, 2] == 14)
                    astroChartCalcs.InterceptOnce[x, 2] = 2; // the sign is numeraic
                if (astroChartCalcs.InterceptOnce[x, 1] == 14)
                    astroChartCalcs.InterceptOnce[x, 1] = 2; // the sign is numeraic
                if (astroChartCalcs.InterceptOnce[x, 2] == 15)
                    astroChartCalcs.InterceptOnce[x, 2] = 3; // the sign is numeraic
                x = checked(x + 1);
            }
            while (x <= 12);
        }


        /// <summary>
        /// Maps a longitude in cusps[0] to its 30-degree sign, for example 125 to 5; any further
        /// values in the array are ignored.
        /// </summary>
        private int get_Intercepted_sign(params double[] cusps)
        {
            if (cusps[0] >= 0d & cusps[0] < 30d)
                return 1;

            if (cusps[0] >= 30d & cusps[0] < 60d)
                return 2;

            if (cusps[0] >= 60d & cusps[0] < 90d)
                return 3;

            if (cusps[0] >= 90d & cusps[0] < 120d)
                return 4;

            if (cusps[0] >= 120d & cusps[0] < 150d)
                return 5;

            if (cusps[0] >= 150d & cusps[0] < 180d)
                return 6;

            if (cusps[0] >= 180d & cusps[0] < 210d)
                return 7;

            if (cusps[0] >= 210d & cusps[0] < 240d)
                return 8;

            if (cusps[0] >= 240d & cusps[0] < 270d)
                return 9;

            if (cusps[0] >= 270d & cusps[0] < 300d)
                return 10;

            if (cusps[0] >= 300d & cusps[0] < 330d)
                return 11;

            if (cusps[0] >= 330d & cusps[0] < 360d)
                return 12;

            // Values below 0 or at or above 360 match no band and return 0.
            return 0;
        }
    }
}
