using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Windows.Forms;
using System;
using System.Text;
using System.Linq;

namespace GARRITIX.PelveVio.CalcSelectedAspects
{

    /// <summary>
    /// One object holds the secant working values _y1 to _y4 and the _withinOrb1 flag; every other
    /// field is static and therefore common to all objects of the class. The text and glyph helpers
    /// further down are static and need no instance, and the Do methods call them while building
    /// their rows.
    /// </summary>
    internal class calcSelectedAspects
    {
    
    
        /// <summary>
        /// _y1 and _y3 hold the moving point's value at laterJd and earlierJd during a secant step,
        /// and _y2 and _y4 hold the target's value at the same two times. After a search the Do
        /// methods read _y1 and _y2 as the positions at the found time; a within-orb shortcut
        /// copies the later-time positions into them instead. Search branches that do not assign
        /// the target leave _y2 and _y4 as the previous search set them.
        /// </summary>
        private double _y1, _y2, _y3, _y4;
        /// <summary>
        /// Each within-orb shortcut in the Do methods runs only while this is the empty string,
        /// which the constructor sets. Any other text sends every day through the ratio test and
        /// the secant search.
        /// </summary>
        internal string _withinOrb1;
        /// <summary>
        /// Window positions shared by the fill methods and GetAspectSeparation. _p1 is the moving
        /// point and _p2 the target; the plain fields are longitudes at earlierJd and the Later
        /// ones are longitudes at laterJd. The Dl fields hold a declination or a heliocentric
        /// latitude, depending on which fill method ran, and the -100/-200 sign checks read them. A
        /// fill path that skips a field leaves the value from the previous fill in place.
        /// </summary>
        private static double _p1Pos, _p1PosLater, _p1PosLaterDl, _p1PosDl, _p2PosLaterDl;
        /// <summary>
        /// _p2Pos and _p2PosLater get the same value whenever the target comes from a chart table
        /// or a given longitude. In those cases only the moving point changes across the window.
        /// </summary>
        private static double _p2PosDl, _p2PosLater, _p2Pos;
        /// <summary>
        /// Signed distance from exactness at the later time, written by GetAspectSeparation or
        /// GetAspectSeparationForFixedStars. The Do methods compare its magnitude with 1 or 8 to
        /// decide whether the day is already within orb, so it must be refreshed for the current
        /// pair before that test.
        /// </summary>
        private static double _sepT1;
        /// <summary>
        /// Signed distance from exactness at the earlier time. DoNatalAspectsOnceBiWheel and
        /// DoNatalAspects also use it to report a pass that was within 8 at the start of the window
        /// and has left orb by its end.
        /// </summary>
        private static double _sepT0;
        /// <summary>
        /// Julian day left by the latest Secant* run, or 0 when that run gave up. Callers round it
        /// to three decimals and keep a hit only inside [jdStartEnd, jdStartEnd + 1), a range that
        /// 0 lies outside for any positive start.
        /// </summary>
        private static double _resultJd;
        /// <summary>
        /// Running count handed out by getIncNumber; because it is static, one reset affects every
        /// caller.
        /// </summary>
        private static int _incNumber;
        /// <summary>
        /// Work values of GetCalendarDay. After a call, _kw, _jtw and _ikw are the three numbers
        /// joined into _calendar in that order, with the last one cut to four characters.
        /// </summary>
        private static double _kw, _ikw, _jtw;
        /// <summary>
        /// Text result of GetCalendarDay; it stays empty until the first call.
        /// </summary>
        private static string _calendar = "";
        
        /// <summary>
        /// Resets only _withinOrb1 to empty, which enables the within-orb shortcuts. The static
        /// positions, separations and _resultJd keep whatever earlier objects left in them.
        /// </summary>
        public calcSelectedAspects()
        {
        
            _withinOrb1 = "";
        
        }
        

        /// <summary>
        /// Decides whether the aspect between the moving point and a target occurs in the day that
        /// starts at jdStartEnd. If it does, the method appends a dated row to
        /// astroFinance.InstanceOfListOfNatalAspectsResultsOnceEvent and returns true. TrSecSA
        /// selects the moving point: "Solar Arc" adds SAValue to the radix table value, "Secondary"
        /// reads the progressed table, and anything else reads PlanetsPositionsOnce. The _p* fields
        /// must already hold this window's positions. The within-orb shortcut here is 1 degree
        /// instead of 8.
        /// </summary>
        internal bool DoNatalAspectsOnceBiWheelEvents(double aspect, bool transitType, int transit, int natalPlanets, double jdStartEnd, int intBeforeOrb, int intAfterOrb, bool helio, int NatalPtidentifier, double natalPlanetValueForCommon, string midpointPlanetsName, string TrSecSA, double SAValue)
        {
            // The returned value is a ratio, not an angle: the fraction of the window, counted
            // back from the later time, at which the signed separation would reach zero on a
            // straight line. The call also refreshes _sepT1 and _sepT0, which the shortcut test
            // reads next, so it has to come first.
            double separation = GetAspectSeparation(aspect);
            double AspectSeparation;
            double dblDeclPlanet2 = default(double);
            bool withinOrbToday = false;

            // Shortcut: at the later time the separation is already within 1 degree of exact, so
            // no search runs.
            if (Math.Abs(_sepT1) <= 1d & _withinOrb1 == "")
            {
                // -100 needs the earlier-time declination fields of both points to share a sign,
                // and -200 needs opposite signs; otherwise the shortcut is skipped and the ratio
                // test decides. Math.Sign returns 0 for an exact zero, so a zero on one side never
                // matches a signed value on the other.
                if (Math.Sign(_p1PosDl) != Math.Sign(_p2PosDl) & aspect == -100d)
                {
                    ;
                }
                else if (Math.Sign(_p1PosDl) == Math.Sign(_p2PosDl) & aspect == -200d)
                {
                    ;
                }

                else
                {
                    withinOrbToday = true;

                    // The row is built from _y1 and _y2, so on this path it shows the positions at
                    // the end of the window rather than at an exact instant.
                    _y2 = _p2PosLater;

                    _y1 = _p1PosLater;

                    AspectSeparation = _p1PosLaterDl;
                    // dblDeclPlanet2 is the target declination for the -100/-200 orb test further
                    // down. It is assigned only here and otherwise stays 0.
                    dblDeclPlanet2 = _p2PosLaterDl;
                }

            }

            if (!withinOrbToday)
            {
                // Searches only when the straight-line crossing lies within about one window of
                // the later time. For example, _sepT0 = -3 and _sepT1 = 2 give 2 / 5 = 0.4 and the
                // search runs. _sepT0 = 1 and _sepT1 = 3, moving apart, give 3 / 2 = 1.5, and the
                // method returns false.
                if (!(Math.Abs(separation) < 1.001d))
                    return false;

                // Secant search across [jdStartEnd, jdStartEnd + 1] with a step tolerance of
                // 0.00007 day (about six seconds) and at most 100 steps. It leaves the time in
                // _resultJd and the positions at that time in _y1 and _y2; when it gives up,
                // _resultJd is 0.
                SecantNewOnceBiWheel(jdStartEnd, jdStartEnd + 1d, 0.00007d, 100, aspect, natalPlanets, transit, helio, transitType, 0, NatalPtidentifier, natalPlanetValueForCommon, TrSecSA, SAValue);
                // Formatting to three decimals and parsing back rounds the time. A result of
                // jdStartEnd - 0.0004 therefore counts as jdStartEnd and passes the window test,
                // while 0 from a failed search fails it.
                double dblYrTest = Conversion.Val(Strings.Format(_resultJd, "0.000"));
                if (!(dblYrTest >= jdStartEnd & dblYrTest < jdStartEnd + 1d))
                    return false;
            }

            double dblMovement2 = default(double);
            // dblMovement2 becomes the shortest arc between the moving point and the target,
            // folded into 0..180 by taking 360 minus any gap above 180. For example, 10 against
            // 350 is a raw gap of 340 and an arc of 20.
            if ((TrSecSA) == ("Solar Arc"))
            {
                // Identifiers 110, 120 and 130 mark a target given directly as a longitude in
                // natalPlanetValueForCommon rather than by body number. The same three-way test
                // recurs throughout the class wherever the target is read.
                if (NatalPtidentifier == 110 | NatalPtidentifier == 120 | NatalPtidentifier == 130)
                {
                    if (Math.Abs(astroChartCalcs.PlanetsPositions[transit, 0, 0, 0] + SAValue - natalPlanetValueForCommon) > 180)
                    {
                        dblMovement2 = 360 - Math.Abs(astroChartCalcs.PlanetsPositions[transit, 0, 0, 0] + SAValue - natalPlanetValueForCommon);
                    }
                    else
                    {
                        dblMovement2 = Math.Abs(astroChartCalcs.PlanetsPositions[transit, 0, 0, 0] + SAValue - natalPlanetValueForCommon);
                    }
                }
                else
                {
                    if (Math.Abs(astroChartCalcs.PlanetsPositions[transit, 0, 0, 0] + SAValue - _y2) > 180)
                    {
                        dblMovement2 = 360 - Math.Abs(astroChartCalcs.PlanetsPositions[transit, 0, 0, 0] + SAValue - _y2);
                    }
                    else
                    {
                        dblMovement2 = Math.Abs(astroChartCalcs.PlanetsPositions[transit, 0, 0, 0] + SAValue - _y2);
                    }
                }
            }
            else if ((TrSecSA) == ("Secondary"))
            {
                if (NatalPtidentifier == 110 | NatalPtidentifier == 120 | NatalPtidentifier == 130)
                {
                    if (Math.Abs(astroChartCalcs.PlanetsPositionsOnce[transit, 0, 0, 0] + SAValue - natalPlanetValueForCommon) > 180)
                    {
                        dblMovement2 = 360 - Math.Abs(astroChartCalcs.PlanetsPositionsOnce[transit, 0, 0, 0] + SAValue - natalPlanetValueForCommon);
                    }
                    else
                    {
                        dblMovement2 = Math.Abs(astroChartCalcs.PlanetsPositionsOnce[transit, 0, 0, 0] + SAValue - natalPlanetValueForCommon);
                    }
                }
                else
                {
                    if (Math.Abs(astroChartCalcs.PlanetsPositionsProgressed[transit, 0, 0, 0] - _y2) > 180)
                    {
                        dblMovement2 = 360 - Math.Abs(astroChartCalcs.PlanetsPositionsProgressed[transit, 0, 0, 0] - _y2);
                    }
                    else
                    {
                        dblMovement2 = Math.Abs(astroChartCalcs.PlanetsPositionsProgressed[transit, 0, 0, 0] - _y2);
                    }
                }
            }
            else
            {
                if (NatalPtidentifier == 110 | NatalPtidentifier == 120 | NatalPtidentifier == 130)
                {
                    if (Math.Abs(astroChartCalcs.PlanetsPositionsOnce[transit, 0, 0, 0] - natalPlanetValueForCommon) > 180)
                    {
                        dblMovement2 = 360 - Math.Abs(astroChartCalcs.PlanetsPositionsOnce[transit, 0, 0, 0] - natalPlanetValueForCommon);
                    }
                    else
                    {
                        dblMovement2 = Math.Abs(astroChartCalcs.PlanetsPositionsOnce[transit, 0, 0, 0] - natalPlanetValueForCommon);
                    }
                }
                else
                {
                    if (Math.Abs(astroChartCalcs.PlanetsPositionsOnce[transit, 0, 0, 0] - _y2) > 180)
                    {
                        dblMovement2 = 360 - Math.Abs(astroChartCalcs.PlanetsPositionsOnce[transit, 0, 0, 0] - _y2);
                    }
                    else
                    {
                        dblMovement2 = Math.Abs(astroChartCalcs.PlanetsPositionsOnce[transit, 0, 0, 0] - _y2);
                    }

                }
            }

            // For an angle code the arc becomes the distance from exactness: an arc of 93.5 with
            // aspect 90 gives 3.5. Negative codes keep the raw arc at this point.
            if (aspect >= 0)
                dblMovement2 = Math.Abs(aspect - dblMovement2);

            // Each angle belongs to one orb group whose limit comes from astroGlobals, and a
            // deviation above that limit discards the hit. Membership is by exact equality, so an
            // angle such as 90.5 falls through to the final rule.
            if (aspect == 150 | aspect == 30)
            {
                if (dblMovement2 > astroGlobals.Minor1Orb)
                    return false;
            }
            else if (aspect == 0 | aspect == 60 | aspect == 90 | aspect == 120 | aspect == 180)
            {
                if (dblMovement2 > astroGlobals.MajorAspectsOrb)
                    return false;
            }
            else if (aspect == 45 | aspect == 135)
            {
                if (dblMovement2 > astroGlobals.HardMinorOrb)
                    return false;
            }
            else if (aspect == 15 | aspect == 75 | aspect == 105 | aspect == 105 | aspect == 165)
            {
                if (dblMovement2 > astroGlobals.Minor2Orb)
                    return false;
            }
            else if (aspect == 18 | aspect == 36 | aspect == 72 | aspect == 144)
            {
                if (dblMovement2 > astroGlobals.Minor3Orb)
                    return false;
            }
            else
            {
                // Codes outside the groups: -100 and -200 are judged on declination. Everything
                // else, including -700 and -800, whose dblMovement2 is still the raw arc, passes
                // only at 2 or less.
                if (aspect == -100 | aspect == -200)
                {
                    // A fixed-longitude target never yields a row for the declination codes.
                    if (NatalPtidentifier == 110 | NatalPtidentifier == 120 | NatalPtidentifier == 130)
                    {
                        return false;
                    }
                    else
                    {
                        // The deviation is the difference of declination magnitudes: 12.5 against
                        // -11.9 gives 12.5 - 11.9 = 0.6, and its absolute value is compared with
                        // DeclinationOrb. Because magnitudes are compared, a point at 12 and one
                        // at -12 count as exact.
                        if (Math.Abs(astroChartCalcs.PlanetsPositionsOnceRect[transit, 1, 0] - dblDeclPlanet2) > 180)
                        {
                            dblMovement2 = 360 - Math.Abs(astroChartCalcs.PlanetsPositionsOnceRect[transit, 1, 0]) - Math.Abs(dblDeclPlanet2);
                        }
                        else
                        {
                            dblMovement2 = Math.Abs(astroChartCalcs.PlanetsPositionsOnceRect[transit, 1, 0]) - Math.Abs(dblDeclPlanet2);
                        }
                        if (Math.Abs((double)(dblMovement2)) > astroGlobals.DeclinationOrb)
                        {
                            return false;
                        }
                    }
                }
                else if (dblMovement2 > (double)2m)
                {
                    return false;
                }
            }

            // Builds the row. Both locals refer to the same new object, so setting the second one
            // to null before the Add leaves the filled object in place.
            TransitsToNatal.listOfNatalAspectsResultsOnceEvent _InstancelistOfNatalAspectsResultsOnceEvent;
            _InstancelistOfNatalAspectsResultsOnceEvent = new TransitsToNatal.listOfNatalAspectsResultsOnceEvent();
            TransitsToNatal.listOfNatalAspectsResultsOnceEvent _EventlistOfNatalAspectsResultsOnceEvent;
            _EventlistOfNatalAspectsResultsOnceEvent = _InstancelistOfNatalAspectsResultsOnceEvent;

            int I = 0, m = 0, d = 0, H = 0, MN = 0;
            double S = 0;
            // The row date comes from jdStartEnd, the start of the searched day, not from
            // _resultJd, so every hit in one day carries the same stamp. The 1 requests a
            // Gregorian date, and the fields come back in UTC.
            NativeMethods.swe_jdut1_to_utc(jdStartEnd, 1, ref I, ref m, ref d, ref H, ref MN, ref S);
            DateTime _dtnow;
            // Seconds are truncated before the cast, so 59.9 becomes 59 and Math.Round has nothing
            // left to round.
            _dtnow = new DateTime(I, m, d, H, MN, (int)Math.Round(Conversion.Fix(S)));

            _EventlistOfNatalAspectsResultsOnceEvent.EventDate = _dtnow;
            _EventlistOfNatalAspectsResultsOnceEvent.TransitingPointNameorGlyph = calcSelectedAspects.get_planet_font2(transit);


            // Whole degrees within the 30-degree band of _y1, padded to two characters: 247.8
            // gives 247 % 30 = 7, then "07". A negative value such as -12.3 gives "-12", which
            // PadLeft leaves alone because it is already three characters long.
            string strTransitingPointDegree = Conversions.ToString(Conversion.Fix(_y1) % 30);

            if (Conversions.ToDouble(strTransitingPointDegree) < 10)
            {
                strTransitingPointDegree = strTransitingPointDegree.PadLeft(2, '0');
            }


            // dblMovement1 is the magnitude of _y1; only the -700/-800 text reads it.
            double dblMovement1;
            if (_y1 < (double)0m)
                dblMovement1 = Math.Abs(_y1);
            else
                dblMovement1 = _y1;


            // % 360 keeps the sign, so a negative _y1 such as -12.3 is handed to RoundIt still
            // negative.
            _EventlistOfNatalAspectsResultsOnceEvent.TransitingPointDegreeDecimal = astroChartCalcs.RoundIt(_y1 % 360d, 2d);

            // A fixed-longitude target stores natalPlanetValueForCommon exactly as given; a body
            // target stores _y2 reduced by % 360.
            if (NatalPtidentifier == 110 | NatalPtidentifier == 120 | NatalPtidentifier == 130)
            {
                _EventlistOfNatalAspectsResultsOnceEvent.NatalPointDegreeDecimal = natalPlanetValueForCommon;
            }
            else
            {
                _EventlistOfNatalAspectsResultsOnceEvent.NatalPointDegreeDecimal = astroChartCalcs.RoundIt((double)(_y2 % 360), 2d);
            }


            // The displayed position is read again from the chart tables for the chosen method. It
            // can therefore differ from _y1, which on the search path holds the value at the found
            // time.
            double _movementDependingOnMethod;
            if ((TrSecSA) == "Secondary")
            {
                _movementDependingOnMethod = astroChartCalcs.PlanetsPositionsProgressed[transit, 0, 0, 0];
            }
            else if ((TrSecSA) == "Solar Arc")
            {
                // A solar-arc position can fall outside 0..360 after adding the arc, so it is brought back
                // by one turn. For example, -4 gives 356.
                double z = astroChartCalcs.PlanetsPositions[transit, 0, 0, 0] + SAValue;
                if (z < 0)
                {
                    z = 360 + z;
                }
                else if (z >= 360)
                {
                    z = z - 360;
                }
                _movementDependingOnMethod = z;
            }
            else
            {
                _movementDependingOnMethod = astroChartCalcs.PlanetsPositionsOnce[transit, 0, 0, 0];
            }

            // Text per code: -100/-200 show only the moving point. -700/-800 show the padded
            // degree of _y1 and its minutes with no band letter. Every other code shows both
            // points as degree, band letter and minutes.
            if (aspect == -100 | aspect == -200)
            {
                strTransitingPointDegree = Conversions.ToString(Conversion.Fix(_movementDependingOnMethod) % 30);
                _EventlistOfNatalAspectsResultsOnceEvent.TransitingPointText = strTransitingPointDegree + GetSignOfPlanet(_movementDependingOnMethod) + GetMinutes(_movementDependingOnMethod);

            }
            else if (aspect == -700 | aspect == -800)
            {
                _EventlistOfNatalAspectsResultsOnceEvent.TransitingPointText = strTransitingPointDegree + " " + GetMinutes(dblMovement1);
            }
            else
            {
                // The degree string is rebuilt here without padding, so a position of 7.5 reads
                // "7a30", while the -700/-800 branch keeps the padded "07".
                strTransitingPointDegree = Conversions.ToString(Conversion.Fix(_movementDependingOnMethod) % 30);
                _EventlistOfNatalAspectsResultsOnceEvent.TransitingPointText = strTransitingPointDegree + GetSignOfPlanet(_movementDependingOnMethod) + GetMinutes(_movementDependingOnMethod);
                if (NatalPtidentifier == 110 | NatalPtidentifier == 120 | NatalPtidentifier == 130)
                {
                    // A fixed-longitude target prints as its plain number, without a band letter
                    // or minutes.
                    _EventlistOfNatalAspectsResultsOnceEvent.NatalPointText = Conversions.ToString(natalPlanetValueForCommon);
                }
                else
                {
                    strTransitingPointDegree = Conversions.ToString(Conversion.Fix(_y2) % 30);
                    _EventlistOfNatalAspectsResultsOnceEvent.NatalPointText = strTransitingPointDegree + GetSignOfPlanet(_y2) + GetMinutes(_y2);
                }
            }


            // Separation is the deviation rounded to two decimals. SeparationDegMins keeps only
            // the minutes part from GetMinutes, so 1.25 and 0.25 both give 15.
            _EventlistOfNatalAspectsResultsOnceEvent.Separation = Math.Abs(Math.Round((double)dblMovement2, 2));
            _EventlistOfNatalAspectsResultsOnceEvent.SeparationDegMins = Math.Abs(Conversions.ToDouble(GetMinutes((double)dblMovement2)));
            _EventlistOfNatalAspectsResultsOnceEvent.AspectNameorGlyph = GetAspectFont(aspect, false);

            // Non-angle codes store 0 as AspectText; only AspectNameorGlyph tells them apart.
            if (aspect == -100 | aspect == -200 | aspect == -700 | aspect == -800)
            {
                _EventlistOfNatalAspectsResultsOnceEvent.AspectText = 0.0F;
            }
            else
            {
                _EventlistOfNatalAspectsResultsOnceEvent.AspectText = aspect;
            }


            // 110 and 130 show the target longitude as a number, 120 shows midpointPlanetsName,
            // and a body target shows its glyph from get_planet_font2.
            if (NatalPtidentifier == 110)
            {
                _EventlistOfNatalAspectsResultsOnceEvent.NatalPointNameorGyph = Conversions.ToString(natalPlanetValueForCommon);
            }
            else if (NatalPtidentifier == 120)
            {
                _EventlistOfNatalAspectsResultsOnceEvent.NatalPointNameorGyph = midpointPlanetsName;
            }
            else if (NatalPtidentifier == 130)
            {
                _EventlistOfNatalAspectsResultsOnceEvent.NatalPointNameorGyph = Conversions.ToString(natalPlanetValueForCommon);
            }
            else
            {
                _EventlistOfNatalAspectsResultsOnceEvent.NatalPointNameorGyph = get_planet_font2(natalPlanets);
            }


            _EventlistOfNatalAspectsResultsOnceEvent.Helio = helio;
            _EventlistOfNatalAspectsResultsOnceEvent = null;
            // Rows accumulate in a list on astroFinance. Nothing in this class clears it, so the
            // caller decides when a run starts afresh.
            astroFinance.InstanceOfListOfNatalAspectsResultsOnceEvent.Add(_InstancelistOfNatalAspectsResultsOnceEvent);
            return true;
        }
        /// <summary>
        /// Makes the same decision as DoNatalAspectsOnceBiWheelEvents, but writes to the undated
        /// list astroFinance.InstanceOfListOfNatalAspectsResultsOnce and uses an 8-degree shortcut.
        /// A second shortcut reports a pass leaving orb. Moving-point codes 100, 101 and 102 read
        /// Hcusps[1], Hcusps[10] and AscmcDec[2], or their progressed versions, instead of a body
        /// table.
        /// </summary>
        internal bool DoNatalAspectsOnceBiWheel(double aspect, bool transitType, int transit, int natalPlanets, double jdStartEnd, int intBeforeOrb, int intAfterOrb, bool helio, int natalPtidentifier, double natalPlanetValueForCommon, string midpointPlanetsName, string TrSecSA, double SAValue)
        {

            // Refreshes _sepT1 and _sepT0 for both shortcut tests below and returns the
            // straight-line ratio used to decide on a search.
            double aspectSeparation = GetAspectSeparation(aspect);
            double PointSeparation;
            double dblDeclPlanet2 = default(double);
            bool withinOrbToday = false;
            // First shortcut: |_sepT1| of 8 or less counts the day as within orb, under the same
            // -100/-200 sign rules as in the events variant.
            if (Math.Abs(_sepT1) <= 8d & _withinOrb1 == "")
            {
                if (Math.Sign(_p1PosDl) != Math.Sign(_p2PosDl) & aspect == -100d)
                {
                    ;
                }
                else if (Math.Sign(_p1PosDl) == Math.Sign(_p2PosDl) & aspect == -200d)
                {
                    ;
                }
                else
                {
                    withinOrbToday = true;

                    _y2 = _p2PosLater;

                    _y1 = _p1PosLater;

                    PointSeparation = _p1PosLaterDl;
                    dblDeclPlanet2 = _p2PosLaterDl;
                }

            }

            // Second shortcut: within 8 at the earlier time and at 8 or more at the later one, so
            // a pass leaving orb during the day is still reported; _sepT0 = 6 with _sepT1 = 9
            // qualifies. This branch copies only the longitudes.
            if (!withinOrbToday && Math.Abs(_sepT0) <= 8d & Math.Abs(_sepT1) >= 8d)
            {
                if (Math.Sign(_p1PosDl) != Math.Sign(_p2PosDl) & aspect == -100d)
                {
                    ;
                }
                else if (Math.Sign(_p1PosDl) == Math.Sign(_p2PosDl) & aspect == -200d)
                {
                    ;
                }
                else
                {
                    withinOrbToday = true;

                    _y2 = _p2PosLater;

                    _y1 = _p1PosLater;
                }
            }


            if (!withinOrbToday)
            {
                if (!(Math.Abs(aspectSeparation) < 1.001d))
                    return false;

                // Inside SecantNewOnceBiWheel, TrSecSA and SAValue pick the moving point the same
                // way as in the orb measurement below.
                SecantNewOnceBiWheel(jdStartEnd, jdStartEnd + 1d, 0.00007d, 100, aspect, natalPlanets, transit, helio, transitType, 0, natalPtidentifier, natalPlanetValueForCommon, TrSecSA, SAValue);

                double dblYrTest = Conversion.Val(Strings.Format(_resultJd, "0.000"));

                if (!(dblYrTest >= jdStartEnd & dblYrTest < jdStartEnd + 1d))
                    return false;
            }

            double dblMovement2 = default(double);
            // Solar arc uses the radix value plus SAValue. A raw sum past 360 is not reduced
            // before the fold: 355 + 10 against 5 is a gap of 360, which folds to 0.
            if ((TrSecSA) == ("Solar Arc"))
            {
                if (natalPtidentifier == 110 | natalPtidentifier == 120 | natalPtidentifier == 130)
                {
                    if (Math.Abs(astroChartCalcs.PlanetsPositionsOnce[transit, 0, 0, 0] + SAValue - natalPlanetValueForCommon) > 180)
                    {
                        dblMovement2 = 360 - Math.Abs(astroChartCalcs.PlanetsPositions[transit, 0, 0, 0] + SAValue - natalPlanetValueForCommon);
                    }
                    else
                    {
                        dblMovement2 = Math.Abs(astroChartCalcs.PlanetsPositions[transit, 0, 0, 0] + SAValue - natalPlanetValueForCommon);
                    }
                }
                else // other than the above planets
                {
                    // Codes 100 and 101 read Hcusps[1] and Hcusps[10], and code 102 reads
                    // AscmcDec[2]; any other number indexes PlanetsPositions.
                    if (transit == 100)
                    {

                        if (Math.Abs(astroChartCalcs.Hcusps[1] + SAValue - _y2) > 180)
                        {
                            dblMovement2 = 360 - Math.Abs(astroChartCalcs.Hcusps[1] + SAValue - _y2);
                        }
                        else
                        {
                            dblMovement2 = Math.Abs(astroChartCalcs.Hcusps[1] + SAValue - _y2);
                        }
                    }
                    else if (transit == 101)
                    {
                        if (Math.Abs(astroChartCalcs.Hcusps[10] + SAValue - _y2) > 180)
                        {
                            dblMovement2 = 360 - Math.Abs(astroChartCalcs.Hcusps[10] + SAValue - _y2);
                        }
                        else
                        {
                            dblMovement2 = Math.Abs(astroChartCalcs.Hcusps[10] + SAValue - _y2);
                        }
                    }
                    else if (transit == 102)
                    {
                        if (Math.Abs(astroChartCalcs.AscmcDec[2] + SAValue - _y2) > 180)
                        {
                            dblMovement2 = 360 - Math.Abs(astroChartCalcs.AscmcDec[2] + SAValue - _y2);
                        }
                        else
                        {
                            dblMovement2 = Math.Abs(astroChartCalcs.AscmcDec[2] + SAValue - _y2);
                        }
                    }
                    else
                    {
                        if (Math.Abs(astroChartCalcs.PlanetsPositions[transit, 0, 0, 0] + SAValue - _y2) > 180)
                        {
                            dblMovement2 = 360 - Math.Abs(astroChartCalcs.PlanetsPositions[transit, 0, 0, 0] + SAValue - _y2);
                        }
                        else
                        {
                            dblMovement2 = Math.Abs(astroChartCalcs.PlanetsPositions[transit, 0, 0, 0] + SAValue - _y2);
                        }
                    }
                }
            }
            else if ((TrSecSA) == ("Secondary"))
            {
                if (natalPtidentifier == 110 | natalPtidentifier == 120 | natalPtidentifier == 130)
                {
                    if (Math.Abs(astroChartCalcs.PlanetsPositionsOnce[transit, 0, 0, 0] + SAValue - natalPlanetValueForCommon) > 180)
                    {
                        dblMovement2 = 360 - Math.Abs(astroChartCalcs.PlanetsPositionsOnce[transit, 0, 0, 0] + SAValue - natalPlanetValueForCommon);
                    }
                    else
                    {
                        dblMovement2 = Math.Abs(astroChartCalcs.PlanetsPositionsOnce[transit, 0, 0, 0] + SAValue - natalPlanetValueForCommon);
                    }
                }
                else // other than the above planets
                {
                    // Secondary mode uses the progressed chart: HcuspsOnceProgressed[1] and [10],
                    // AscmcDecOnceProgressed[2], or PlanetsPositionsProgressed for bodies.
                    if (transit == 100)
                    {
                        if (Math.Abs(astroChartCalcs.HcuspsOnceProgressed[1] - _y2) > 180)
                        {
                            dblMovement2 = 360 - Math.Abs(astroChartCalcs.HcuspsOnceProgressed[1] - _y2);
                        }
                        else
                        {
                            dblMovement2 = Math.Abs(astroChartCalcs.HcuspsOnceProgressed[1] - _y2);
                        }
                    }
                    else if (transit == 101)
                    {
                        if (Math.Abs(astroChartCalcs.HcuspsOnceProgressed[10] - _y2) > 180)
                        {
                            dblMovement2 = 360 - Math.Abs(astroChartCalcs.HcuspsOnceProgressed[10] - _y2);
                        }
                        else
                        {
                            dblMovement2 = Math.Abs(astroChartCalcs.HcuspsOnceProgressed[10] - _y2);
                        }
                    }
                    else if (transit == 102)
                    {
                        if (Math.Abs(astroChartCalcs.AscmcDecOnceProgressed[2] - _y2) > 180)
                        {
                            dblMovement2 = 360 - Math.Abs(astroChartCalcs.AscmcDecOnceProgressed[2] - _y2);
                        }
                        else
                        {
                            dblMovement2 = Math.Abs(astroChartCalcs.AscmcDecOnceProgressed[2] - _y2);
                        }
                    }
                    else
                    {
                        if (Math.Abs(astroChartCalcs.PlanetsPositionsProgressed[transit, 0, 0, 0] - _y2) > 180)
                        {
                            dblMovement2 = 360 - Math.Abs(astroChartCalcs.PlanetsPositionsProgressed[transit, 0, 0, 0] - _y2);
                        }
                        else
                        {
                            dblMovement2 = Math.Abs(astroChartCalcs.PlanetsPositionsProgressed[transit, 0, 0, 0] - _y2);
                        }
                    }
                }
            }
            else
            {
                if (natalPtidentifier == 110 | natalPtidentifier == 120 | natalPtidentifier == 130)
                {
                    if (Math.Abs(astroChartCalcs.PlanetsPositionsOnce[transit, 0, 0, 0] - natalPlanetValueForCommon) > 180)
                    {
                        dblMovement2 = 360 - Math.Abs(astroChartCalcs.PlanetsPositionsOnce[transit, 0, 0, 0] - natalPlanetValueForCommon);
                    }
                    else
                    {
                        dblMovement2 = Math.Abs(astroChartCalcs.PlanetsPositionsOnce[transit, 0, 0, 0] - natalPlanetValueForCommon);
                    }
                }
                else
                {
                    // In plain transit mode codes 100 to 102 are skipped, so dblMovement2 stays 0
                    // going into the orb test.
                    if (transit == 100 | transit == 101 | transit == 102)
                    {
                        ;
                    }
                    else
                    {
                        if (Math.Abs(astroChartCalcs.PlanetsPositionsOnce[transit, 0, 0, 0] - _y2) > 180)
                        {
                            dblMovement2 = 360 - Math.Abs(astroChartCalcs.PlanetsPositionsOnce[transit, 0, 0, 0] - _y2);
                        }
                        else
                        {
                            dblMovement2 = Math.Abs(astroChartCalcs.PlanetsPositionsOnce[transit, 0, 0, 0] - _y2);
                        }
                    }
                }
            }

            // Here the subtraction also runs for negative codes; for -100 and -200 the declination
            // test below replaces the value.
            dblMovement2 = Math.Abs(aspect - dblMovement2);

            if (aspect == 150 | aspect == 30)
            {
                if (dblMovement2 > astroGlobals.Minor1Orb)
                    return false;
            }
            else if (aspect == 0 | aspect == 60 | aspect == 90 | aspect == 120 | aspect == 180)
            {
                if (dblMovement2 > astroGlobals.MajorAspectsOrb)
                    return false;
            }
            else if (aspect == 45 | aspect == 135)
            {
                if (dblMovement2 > astroGlobals.HardMinorOrb)
                    return false;
            }
            else if (aspect == 15 | aspect == 75 | aspect == 105 | aspect == 105 | aspect == 165)
            {
                if (dblMovement2 > astroGlobals.Minor2Orb)
                    return false;
            }
            else if (aspect == 18 | aspect == 36 | aspect == 72 | aspect == 144)
            {
                if (dblMovement2 > astroGlobals.Minor3Orb)
                    return false;
            }
            else
            {
                // For -100 and -200, fixed-longitude targets are rejected and the rest are
                // measured by declination according to TrSecSA.
                if (aspect == -100 | aspect == -200)
                {
                    if (natalPtidentifier == 110 | natalPtidentifier == 120 | natalPtidentifier == 130)
                    {
                        return false;
                    }
                    else
                    {

                        // Secondary mode takes the moving point's progressed declination:
                        // AscmcDecOnceProgressed[0], [1] or [2] for codes 100 to 102, and
                        // PlanetsPositionsProgressedRect otherwise.
                        if ((TrSecSA) == ("Secondary"))
                        {
                            if (transit == 100 | transit == 101 | transit == 102)
                            {
                                double x = default(double);
                                if (transit == 100)
                                {

                                    x = astroChartCalcs.AscmcDecOnceProgressed[0];
                                }
                                else if (transit == 101)
                                {
                                    x = astroChartCalcs.AscmcDecOnceProgressed[1];
                                }
                                else if (transit == 102)
                                {
                                    x = astroChartCalcs.AscmcDecOnceProgressed[2];
                                }

                                if (Math.Abs(x - dblDeclPlanet2) > 180)
                                {
                                    dblMovement2 = 360 - Math.Abs((double)(x)) - Math.Abs(dblDeclPlanet2);
                                }
                                else
                                {
                                    dblMovement2 = Math.Abs((double)(x)) - Math.Abs(dblDeclPlanet2);
                                }
                            }
                            else
                            {
                                if (Math.Abs(astroChartCalcs.PlanetsPositionsProgressedRect[transit, 1, 0] - dblDeclPlanet2) > 180)
                                {
                                    dblMovement2 = 360 - Math.Abs(astroChartCalcs.PlanetsPositionsProgressedRect[transit, 1, 0]) - Math.Abs(dblDeclPlanet2);
                                }
                                else
                                {
                                    dblMovement2 = Math.Abs(astroChartCalcs.PlanetsPositionsProgressedRect[transit, 1, 0]) - Math.Abs(dblDeclPlanet2);
                                }
                            }
                        }
                        else if ((TrSecSA) != ("Solar Arc"))
                        {
                            if (transit == 100 | transit == 101 | transit == 102)
                            {
                            }
                            else
                            {
                                if (Math.Abs(astroChartCalcs.PlanetsPositionsOnceRect[transit, 1, 0] - dblDeclPlanet2) > 180)
                                {
                                    dblMovement2 = 360 - Math.Abs(astroChartCalcs.PlanetsPositionsOnceRect[transit, 1, 0]) - Math.Abs(dblDeclPlanet2);
                                }
                                else
                                {
                                    dblMovement2 = Math.Abs(astroChartCalcs.PlanetsPositionsOnceRect[transit, 1, 0]) - Math.Abs(dblDeclPlanet2);
                                }
                            }

                            // The absolute difference of magnitudes must not exceed
                            // DeclinationOrb.
                            if (Math.Abs((double)(dblMovement2)) > astroGlobals.DeclinationOrb)
                            {
                                return false;
                            }
                        }
                    }
                }
                else if (dblMovement2 > (double)2m)
                {
                    return false;
                }
            }

            // Undated row: this variant sets no EventDate.
            TransitsToNatal.listOfNatalAspectsResultsOnce _InstancelistOfNatalAspectsResultsOnce;
            _InstancelistOfNatalAspectsResultsOnce = new TransitsToNatal.listOfNatalAspectsResultsOnce();
            TransitsToNatal.listOfNatalAspectsResultsOnce _EventlistOfNatalAspectsResultsOnce;
            _EventlistOfNatalAspectsResultsOnce = _InstancelistOfNatalAspectsResultsOnce;

            _EventlistOfNatalAspectsResultsOnce.TransitingPointNameorGlyph = calcSelectedAspects.get_planet_font2(transit);

            // Same padded degree text as in the events variant; only the -700/-800 branch below
            // keeps it.
            string strTransitingPointDegree = Conversions.ToString(Conversion.Fix(_y1) % 30);
            if (Conversions.ToDouble(strTransitingPointDegree) < 10)
            {
                strTransitingPointDegree = strTransitingPointDegree.PadLeft(2, '0');
            }

            double dblMovement1;
            if (_y1 < (double)0m)
                dblMovement1 = Math.Abs(_y1);
            else
                dblMovement1 = _y1;

            _EventlistOfNatalAspectsResultsOnce.TransitingPointDegreeDecimal = astroChartCalcs.RoundIt(_y1 % 360d, 2d);

            if (natalPtidentifier == 110 | natalPtidentifier == 120 | natalPtidentifier == 130)
            {
                _EventlistOfNatalAspectsResultsOnce.NatalPointDegreeDecimal = natalPlanetValueForCommon;        
            }
            else
            {
                _EventlistOfNatalAspectsResultsOnce.NatalPointDegreeDecimal = astroChartCalcs.RoundIt((double)(_y2 % 360), 2d);
            }


            // Calculate the point's actual previously calculated location, so as to display truthfully
            double _movementDependingOnMethod = default(double);
            if ((TrSecSA) == ("Secondary"))
            {
                if (transit == 100)
                {
                    _movementDependingOnMethod = astroChartCalcs.HcuspsOnceProgressed[1];
                }
                else if (transit == 101)
                {
                    _movementDependingOnMethod = astroChartCalcs.HcuspsOnceProgressed[10];
                }

                else if (transit == 102)
                {
                    _movementDependingOnMethod = astroChartCalcs.AscmcDecOnceProgressed[2];
                }
                else
                {
                    _movementDependingOnMethod = astroChartCalcs.PlanetsPositionsProgressed[transit, 0, 0, 0];
                }
            }
            else if ((TrSecSA) == ("Solar Arc"))
            {
                double z;

                // Solar-arc text position: the Hcusps or AscmcDec value for codes 100 to 102, the
                // radix table otherwise, plus SAValue, then wrapped once.
                if (transit == 100)
                {
                    z = astroChartCalcs.Hcusps[1] + SAValue;
                }
                else if (transit == 101)
                {
                    z = astroChartCalcs.Hcusps[10] + SAValue;
                }

                else if (transit == 102)
                {
                    z = astroChartCalcs.AscmcDec[2] + SAValue;
                }

                else
                {
                    z = astroChartCalcs.PlanetsPositions[transit, 0, 0, 0] + SAValue;
                }
                // Solar-arc longitudes outside 0..360 are brought back by one turn.
                if (z < 0)
                {
                    z = 360 + z;
                }
                else if (z >= 360)
                {
                    z = z - 360;
                }

                _movementDependingOnMethod = z;
            }
            else
            {
                // Plain transit codes 100 to 102 leave the position at 0, so their text reads
                // "0a00".
                if (transit == 100 | transit == 101 | transit == 102)
                {
                    ;
                }
                else
                {
                    _movementDependingOnMethod = astroChartCalcs.PlanetsPositionsOnce[transit, 0, 0, 0];
                }
            }

            if (aspect == -100 | aspect == -200)
            {
                strTransitingPointDegree = Conversions.ToString(Conversion.Fix(_movementDependingOnMethod) % 30);
                _EventlistOfNatalAspectsResultsOnce.TransitingPointText = strTransitingPointDegree + GetSignOfPlanet(_movementDependingOnMethod) + GetMinutes(_movementDependingOnMethod);
            }
            else if (aspect == -700 | aspect == -800)
            {
                _EventlistOfNatalAspectsResultsOnce.TransitingPointText = strTransitingPointDegree + " " + GetMinutes(dblMovement1);
            }
            else
            {
                strTransitingPointDegree = Conversions.ToString(Conversion.Fix(_movementDependingOnMethod) % 30);
                _EventlistOfNatalAspectsResultsOnce.TransitingPointText = strTransitingPointDegree + GetSignOfPlanet(_movementDependingOnMethod) + GetMinutes(_movementDependingOnMethod);
                if (natalPtidentifier == 110 | natalPtidentifier == 120 | natalPtidentifier == 130)
                {
                    _EventlistOfNatalAspectsResultsOnce.NatalPointText = Conversions.ToString(natalPlanetValueForCommon);
                }
                else
                {
                    strTransitingPointDegree = Conversions.ToString(Conversion.Fix(_y2) % 30);
                    _EventlistOfNatalAspectsResultsOnce.NatalPointText = strTransitingPointDegree + GetSignOfPlanet(_y2) + GetMinutes(_y2);
                }
            }

            // Same separation fields as in the events variant: the deviation rounded to two
            // decimals, and its minutes alone.
            _EventlistOfNatalAspectsResultsOnce.Separation = Math.Abs(Math.Round((double)dblMovement2, 2));
            _EventlistOfNatalAspectsResultsOnce.SeparationDegMins = Math.Abs(Conversions.ToDouble(GetMinutes((double)dblMovement2)));
            _EventlistOfNatalAspectsResultsOnce.AspectNameorGlyph = GetAspectFont(aspect, false);
            if (aspect == -100 | aspect == -200 | aspect == -700 | aspect == -800)
            {
                _EventlistOfNatalAspectsResultsOnce.AspectText = 0.0F;
            }
            else
            {
                _EventlistOfNatalAspectsResultsOnce.AspectText = aspect;
            }

            // 110 and 130 show the target longitude as a number, 120 the midpoint name, and any
            // other identifier the body glyph.
            if (natalPtidentifier == 110)
            {
                _EventlistOfNatalAspectsResultsOnce.NatalPointNameorGyph = Conversions.ToString(natalPlanetValueForCommon);
            }
            else if (natalPtidentifier == 120)
            {
                _EventlistOfNatalAspectsResultsOnce.NatalPointNameorGyph = midpointPlanetsName;
            }
            else if (natalPtidentifier == 130)
            {
                _EventlistOfNatalAspectsResultsOnce.NatalPointNameorGyph = Conversions.ToString(natalPlanetValueForCommon);
            }
            else
            {
                _EventlistOfNatalAspectsResultsOnce.NatalPointNameorGyph = get_planet_font2(natalPlanets);
            }

            _EventlistOfNatalAspectsResultsOnce.Helio = helio;
            _EventlistOfNatalAspectsResultsOnce = null;

            // The filled row joins the shared list; a later run adds to the same list.
            astroFinance.InstanceOfListOfNatalAspectsResultsOnce.Add(_InstancelistOfNatalAspectsResultsOnce);
            return false;
        }
        /// <summary>
        /// Plain transit version against the Once tables, with no solar-arc or progressed mode.
        /// Rows go to astroFinance.InstanceOfListOfNatalAspectsResultsOnce, and the method returns
        /// true when one is added. Moving-point codes 100, 101 and 102 never produce a row.
        /// </summary>
        internal bool DoNatalAspectsOnce(double aspect, bool transitType, int transit, int natalPlanets, double jdStartEnd, int intBeforeOrb, int intAfterOrb, bool helio, int natalPtidentifier, double natalPlanetValueForCommon, string midpointPlanetsName)
        {

            // Sets _sepT1 and _sepT0 for the shortcut test and returns the ratio that gates the
            // search.
            double separation = GetAspectSeparation(aspect);
            double AspectSeparation;
            double dblDeclPlanet2 = default(double);
            bool withinOrbToday = false;

            // 8-degree shortcut with the -100/-200 sign rules. Unlike the bi-wheel variant, there
            // is no second shortcut for a pass leaving orb.
            if (Math.Abs(_sepT1) <= 8d & _withinOrb1 == "")
            {
                if (Math.Sign(_p1PosDl) != Math.Sign(_p2PosDl) & aspect == -100d)
                {
                    ;
                }
                else if (Math.Sign(_p1PosDl) == Math.Sign(_p2PosDl) & aspect == -200d)
                {
                    ;
                }

                else
                {
                    withinOrbToday = true;

                    _y2 = _p2PosLater;

                    _y1 = _p1PosLater;

                    AspectSeparation = _p1PosLaterDl;
                    dblDeclPlanet2 = _p2PosLaterDl;
                }

            }

            if (!withinOrbToday)
            {
                if (!(Math.Abs(separation) < 1.001d))
                    return false;

                // SecantNewOnce reads chart targets from the Once tables, matching the positions
                // measured below.
                SecantNewOnce(jdStartEnd, jdStartEnd + 1d, 0.00007d, 100, aspect, natalPlanets, transit, helio, transitType, 0, natalPtidentifier, natalPlanetValueForCommon);

                double dblYrTest = Conversion.Val(Strings.Format(_resultJd, "0.000"));

                if (!(dblYrTest >= jdStartEnd & dblYrTest < jdStartEnd + 1d))
                    return false;
            }

            double dblMovement2 = default(double);
            // Fixed-longitude targets are measured from PlanetsPositionsOnce directly.
            if (natalPtidentifier == 110 | natalPtidentifier == 120 | natalPtidentifier == 130)
            {
                if (Math.Abs(astroChartCalcs.PlanetsPositionsOnce[transit, 0, 0, 0] - natalPlanetValueForCommon) > 180)
                {
                    dblMovement2 = 360 - Math.Abs(astroChartCalcs.PlanetsPositionsOnce[transit, 0, 0, 0] - natalPlanetValueForCommon);
                }
                else
                {
                    dblMovement2 = Math.Abs(astroChartCalcs.PlanetsPositionsOnce[transit, 0, 0, 0] - natalPlanetValueForCommon);
                }
            }
            else // other than the above planets
            {
                // For body targets only moving-point numbers below 100 go on; anything from 100 up
                // returns false.
                if (transit < 100)
                {
                    if (Math.Abs(astroChartCalcs.PlanetsPositionsOnce[transit, 0, 0, 0] - _y2) > 180)
                    {
                        dblMovement2 = 360 - Math.Abs(astroChartCalcs.PlanetsPositionsOnce[transit, 0, 0, 0] - _y2);
                    }
                    else
                    {
                        dblMovement2 = Math.Abs(astroChartCalcs.PlanetsPositionsOnce[transit, 0, 0, 0] - _y2);
                    }
                }
                else
                {
                    return false;
                }
            }

            // Deviation from the angle. The subtraction runs for every code, and the declination
            // branch below replaces it for -100 and -200.
            dblMovement2 = Math.Abs(aspect - dblMovement2);

            if (aspect == 150 | aspect == 30)
            {
                if (dblMovement2 > astroGlobals.Minor1Orb)
                    return false;
            }
            else if (aspect == 0 | aspect == 60 | aspect == 90 | aspect == 120 | aspect == 180)
            {
                if (dblMovement2 > astroGlobals.MajorAspectsOrb)
                    return false;
            }
            else if (aspect == 45 | aspect == 135)
            {
                if (dblMovement2 > astroGlobals.HardMinorOrb)
                    return false;
            }
            else if (aspect == 15 | aspect == 75 | aspect == 105 | aspect == 105 | aspect == 165)
            {
                if (dblMovement2 > astroGlobals.Minor2Orb)
                    return false;
            }
            else if (aspect == 18 | aspect == 36 | aspect == 72 | aspect == 144)
            {
                if (dblMovement2 > astroGlobals.Minor3Orb)
                    return false;
            }
            else
            {
                if (aspect == -100 | aspect == -200)
                {
                    if (natalPtidentifier == 110 | natalPtidentifier == 120 | natalPtidentifier == 130)
                    {
                        return false;
                    }
                    else
                    {
                        // Codes 100 to 102 are refused for declination; otherwise
                        // PlanetsPositionsOnceRect is compared by magnitude with the target
                        // declination.
                        if (transit == 100 | transit == 101 | transit == 102)
                        {
                            return false;
                        }
                        else
                        {
                            if (Math.Abs(astroChartCalcs.PlanetsPositionsOnceRect[transit, 1, 0] - dblDeclPlanet2) > 180)
                            {
                                dblMovement2 = 360 - Math.Abs(astroChartCalcs.PlanetsPositionsOnceRect[transit, 1, 0]) - Math.Abs(dblDeclPlanet2);
                            }
                            else
                            {
                                dblMovement2 = Math.Abs(astroChartCalcs.PlanetsPositionsOnceRect[transit, 1, 0]) - Math.Abs(dblDeclPlanet2);
                            }
                            if (Math.Abs((double)(dblMovement2)) > astroGlobals.DeclinationOrb)
                            {
                                return false;
                            }
                        }
                    }
                }
                else if (dblMovement2 > (double)2m)
                {
                    return false;
                }
            }

            GARRITIX.PelveVio.TransitsToNatal.listOfNatalAspectsResultsOnce _InstancelistOfNatalAspectsResultsOnce;
            _InstancelistOfNatalAspectsResultsOnce = new TransitsToNatal.listOfNatalAspectsResultsOnce();
            TransitsToNatal.listOfNatalAspectsResultsOnce _EventlistOfNatalAspectsResultsOnce;


            _EventlistOfNatalAspectsResultsOnce = _InstancelistOfNatalAspectsResultsOnce;

            _EventlistOfNatalAspectsResultsOnce.TransitingPointNameorGlyph = calcSelectedAspects.get_planet_font2(transit);

            // if double point 1/2 in case below 10
            string strTransitingPointDegree = Conversions.ToString(Conversion.Fix(_y1) % 30);
            if (Conversions.ToDouble(strTransitingPointDegree) < 10)
            {
                strTransitingPointDegree = strTransitingPointDegree.PadLeft(2, '0');
            }

            double dblMovement1;
            if (_y1 < (double)0m)
                dblMovement1 = Math.Abs(_y1);
            else
                dblMovement1 = _y1;

            // Math.Round here, where the other variants call RoundIt; by default it sends an exact
            // midpoint to the even neighbour.
            _EventlistOfNatalAspectsResultsOnce.TransitingPointDegreeDecimal = Math.Round(_y1 % (double)360m, 2);

            if (natalPtidentifier == 110 | natalPtidentifier == 120 | natalPtidentifier == 130)
            {
                _EventlistOfNatalAspectsResultsOnce.NatalPointDegreeDecimal = natalPlanetValueForCommon;
            }
            else
            {
                _EventlistOfNatalAspectsResultsOnce.NatalPointDegreeDecimal = Math.Round((double)(_y2 % (double)360m), 2);
            }


            // Codes 100 to 102 are turned away here, after the orb tests and after the row has
            // been partly filled; that row is never added.
            if (transit == 100 | transit == 101 | transit == 102)
            {
                return false;
            }

            else
            {
                // The text uses the table longitude dblMovement3, not _y1.
                double dblMovement3 = astroChartCalcs.PlanetsPositionsOnce[transit, 0, 0, 0];
                if (aspect == -100 | aspect == -200)
                {
                    strTransitingPointDegree = Conversions.ToString(Conversion.Fix(dblMovement3) % 30);
                    _EventlistOfNatalAspectsResultsOnce.TransitingPointText = strTransitingPointDegree + GetSignOfPlanet(dblMovement3) + GetMinutes(dblMovement3);

                }
                else if (aspect == -700 | aspect == -800)
                {
                    _EventlistOfNatalAspectsResultsOnce.TransitingPointText = strTransitingPointDegree + " " + GetMinutes(dblMovement1);
                }
                else
                {
                    strTransitingPointDegree = Conversions.ToString(Conversion.Fix(dblMovement3) % 30);
                    _EventlistOfNatalAspectsResultsOnce.TransitingPointText = strTransitingPointDegree + GetSignOfPlanet(dblMovement3) + GetMinutes(dblMovement3);
                    if (natalPtidentifier == 110 | natalPtidentifier == 120 | natalPtidentifier == 130)
                    {
                        _EventlistOfNatalAspectsResultsOnce.NatalPointText = Conversions.ToString(natalPlanetValueForCommon);
                    }
                    else
                    {
                        strTransitingPointDegree = Conversions.ToString(Conversion.Fix(_y2) % 30);
                        _EventlistOfNatalAspectsResultsOnce.NatalPointText = strTransitingPointDegree + GetSignOfPlanet(_y2) + GetMinutes(_y2);
                    }
                }

            }

            // Separation fields as before: the deviation rounded to two decimals and its minutes
            // part.
            _EventlistOfNatalAspectsResultsOnce.Separation = Math.Abs(Math.Round((double)dblMovement2, 2));
            _EventlistOfNatalAspectsResultsOnce.SeparationDegMins = Math.Abs(Conversions.ToDouble(GetMinutes((double)dblMovement2)));
            _EventlistOfNatalAspectsResultsOnce.AspectNameorGlyph = GetAspectFont(aspect, false);
            if (aspect == -100 | aspect == -200 | aspect == -700 | aspect == -800)
            {
                _EventlistOfNatalAspectsResultsOnce.AspectText = 0;
            }
            else
            {
                _EventlistOfNatalAspectsResultsOnce.AspectText = aspect;
            }

            // 120 gives midpointPlanetsName, 110 and 130 give the longitude as a number, and
            // bodies give their glyph.
            if (natalPtidentifier == 120)
            {
                _EventlistOfNatalAspectsResultsOnce.NatalPointNameorGyph = midpointPlanetsName;
            }
            else if (natalPtidentifier == 130)
            {
                _EventlistOfNatalAspectsResultsOnce.NatalPointNameorGyph = Conversions.ToString(natalPlanetValueForCommon);
            }
            else if (natalPtidentifier == 110)
            {
                _EventlistOfNatalAspectsResultsOnce.NatalPointNameorGyph = Conversions.ToString(natalPlanetValueForCommon);
            }
            else
            {
                _EventlistOfNatalAspectsResultsOnce.NatalPointNameorGyph = get_planet_font2(natalPlanets);
            }

            _EventlistOfNatalAspectsResultsOnce.Helio = helio;
            _EventlistOfNatalAspectsResultsOnce = null;

            // Returns true only after the Add has run.
            astroFinance.InstanceOfListOfNatalAspectsResultsOnce.Add(_InstancelistOfNatalAspectsResultsOnce);
            return true;
        }
        /// <summary>
        /// Variant keyed by CoordSystem: 1 measures against the geocentric radix table
        /// PlanetsPositions, and any other value against PlanetsPositionsHelio. It searches with
        /// SecantNew, passing plIdentifier as that method's PlanetIdentifier. Rows go to
        /// astroFinance.InstanceOfListOfNatalAspectsResults with Helio false, and the target is
        /// shown by glyph only.
        /// </summary>
        internal bool DoNatalAspects(double aspect, bool transitType, int transit, int natalPlanets, int plIdentifier, double jdStartEnd, int intBeforeOrb, int intAfterOrb, int CoordSystem, double natalPlanetValueForCommon)
        {

            double separation = GetAspectSeparation(aspect);
            double AspectSeparation;
            double dblDeclPlanet2 = default(double);
            bool withinOrbToday = false;

            // 8-degree shortcut under the same -100/-200 sign rules as the other Do methods.
            if (Math.Abs(_sepT1) <= 8d & _withinOrb1 == "")
            {
                if (Math.Sign(_p1PosDl) != Math.Sign(_p2PosDl) & aspect == -100d)
                {
                    ;
                }
                else if (Math.Sign(_p1PosDl) == Math.Sign(_p2PosDl) & aspect == -200d)
                {
                    ;
                }

                else
                {
                    withinOrbToday = true;

                    _y2 = _p2PosLater;

                    _y1 = _p1PosLater;

                    AspectSeparation = _p1PosLaterDl;
                    dblDeclPlanet2 = _p2PosLaterDl;
                }

            }

            // Second shortcut for a pass that was within 8 at the earlier time and has reached 8
            // or more at the later one.
            if (!withinOrbToday && Math.Abs(_sepT0) <= 8d & Math.Abs(_sepT1) >= 8d)
            {
                if (Math.Sign(_p1PosDl) != Math.Sign(_p2PosDl) & aspect == -100)
                {
                    ;
                }
                else if (Math.Sign(_p1PosDl) == Math.Sign(_p2PosDl) & aspect == -200)
                {
                    ;
                }
                else
                {
                    withinOrbToday = true;

                    _y2 = _p2PosLater;

                    _y1 = _p1PosLater;
                }
            }


            if (!withinOrbToday)
            {
                if (!(Math.Abs(separation) < 1.001d))
                    return false;

                // SecantNew gets CoordSystem as its mode switch and plIdentifier for the
                // fixed-longitude test of the target.
                SecantNew(jdStartEnd, jdStartEnd + 1d, 0.00007d, 100, aspect, plIdentifier, natalPlanets, transit, CoordSystem, transitType, 0, natalPlanetValueForCommon);

                double dblYrTest = Conversion.Val(Strings.Format(_resultJd, "0.000"));

                if (!(dblYrTest >= jdStartEnd & dblYrTest < jdStartEnd + 1d))
                    return false;
            }

            double dblMovement2 = default(double);
            // Arc from the moving body's radix table value to _y2, folded into 0..180.
            if (CoordSystem == 1)
            {
                bool helio = false;
                if (Math.Abs(astroChartCalcs.PlanetsPositions[transit, 0, 0, 0] - _y2) > 180)
                {
                    dblMovement2 = 360 - Math.Abs(astroChartCalcs.PlanetsPositions[transit, 0, 0, 0] - _y2);
                }
                else
                {
                    dblMovement2 = Math.Abs(astroChartCalcs.PlanetsPositions[transit, 0, 0, 0] - _y2);
                }
            }
            else
            {
                if (Math.Abs(astroChartCalcs.PlanetsPositionsHelio[transit, 0, 0, 0] - _y2) > 180)
                {
                    dblMovement2 = 360 - Math.Abs(astroChartCalcs.PlanetsPositionsHelio[transit, 0, 0, 0] - _y2);
                }
                else
                {
                    dblMovement2 = Math.Abs(astroChartCalcs.PlanetsPositionsHelio[transit, 0, 0, 0] - _y2);
                }
            }

            // Deviation from the aspect angle; -100 and -200 are replaced by their declination
            // value below.
            dblMovement2 = Math.Abs(aspect - dblMovement2);

            if (aspect == 150 | aspect == 30)
            {
                if (dblMovement2 > astroGlobals.Minor1Orb)
                    return false;
            }
            else if (aspect == 0 | aspect == 60 | aspect == 90 | aspect == 120 | aspect == 180)
            {
                if (dblMovement2 > astroGlobals.MajorAspectsOrb)
                    return false;
            }
            else if (aspect == 45 | aspect == 135)
            {
                if (dblMovement2 > astroGlobals.HardMinorOrb)
                    return false;
            }
            else if (aspect == 15 | aspect == 75 | aspect == 105 | aspect == 105 | aspect == 165)
            {
                if (dblMovement2 > astroGlobals.Minor2Orb)
                    return false;
            }
            else if (aspect == 18 | aspect == 36 | aspect == 72 | aspect == 144)
            {
                if (dblMovement2 > astroGlobals.Minor3Orb)
                    return false;
            }
            else
            {
                // Declinations from PlanetsPositionsRect, compared by magnitude; this variant has
                // no fixed-longitude exception.
                if (aspect == -100 | aspect == -200)
                {
                    if (Math.Abs(astroChartCalcs.PlanetsPositionsRect[transit, 1, 0] - dblDeclPlanet2) > 180)
                    {
                        dblMovement2 = 360 - Math.Abs(astroChartCalcs.PlanetsPositionsRect[transit, 1, 0]) - Math.Abs(dblDeclPlanet2);
                    }
                    else
                    {
                        dblMovement2 = Math.Abs(astroChartCalcs.PlanetsPositionsRect[transit, 1, 0]) - Math.Abs(dblDeclPlanet2);
                    }
                    if (Math.Abs((double)(dblMovement2)) > astroGlobals.DeclinationOrb)
                    {
                        return false;
                    }
                }
                else if (dblMovement2 > (double)2m)
                {
                    return false;
                }
            }

            GARRITIX.PelveVio.TransitsToNatal.listOfNatalAspectsResults _InstancelistOfNatalAspectsResults;
            _InstancelistOfNatalAspectsResults = new TransitsToNatal.listOfNatalAspectsResults();
            TransitsToNatal.listOfNatalAspectsResults _EventlistOfNatalAspectsResults;

            _EventlistOfNatalAspectsResults = _InstancelistOfNatalAspectsResults;

            _EventlistOfNatalAspectsResults.TransitingPointNameorGlyph = calcSelectedAspects.get_planet_font2(transit);

            // if double point 1/2 in case below 10
            string strTransitingPointDegree = Conversions.ToString(Conversion.Fix(_y1) % 30);
            if (Conversions.ToDouble(strTransitingPointDegree) < 10)
            {
                strTransitingPointDegree = strTransitingPointDegree.PadLeft(2, '0');
            }

            double dblMovement1;
            if (_y1 < (double)0m)
                dblMovement1 = Math.Abs(_y1);
            else
                dblMovement1 = _y1;

            // Both stored decimals come from _y1 and _y2 themselves, reduced by % 360.
            _EventlistOfNatalAspectsResults.TransitingPointDegreeDecimal = astroChartCalcs.RoundIt(_y1 % 360d, 2d);
            _EventlistOfNatalAspectsResults.NatalPointDegreeDecimal = astroChartCalcs.RoundIt((double)(_y2 % 360), 2d);

            // -100 and -200 show _y1 as a padded degree and minutes with no band letter, the same
            // as -700 and -800.
            if (aspect == -100 | aspect == -200)
            {
                _EventlistOfNatalAspectsResults.TransitingPointText = strTransitingPointDegree + " " + GetMinutes(dblMovement1);

            }
            else if (aspect == -700 | aspect == -800)
            {
                _EventlistOfNatalAspectsResults.TransitingPointText = strTransitingPointDegree + " " + GetMinutes(dblMovement1);
            }
            else
            {
                // Both texts come from _y1 and _y2. With _y1 = 247.5 the moving point reads
                // "07i30", keeping the padded degree, while the target's degree is rebuilt
                // unpadded.
                _EventlistOfNatalAspectsResults.TransitingPointText = strTransitingPointDegree + GetSignOfPlanet(_y1) + GetMinutes(_y1);
                strTransitingPointDegree = Conversions.ToString(Conversion.Fix(_y2) % 30);
                _EventlistOfNatalAspectsResults.NatalPointText = strTransitingPointDegree + GetSignOfPlanet(_y2) + GetMinutes(_y2);

            }

            _EventlistOfNatalAspectsResults.Separation = Math.Abs(Math.Round((double)dblMovement2, 2));
            _EventlistOfNatalAspectsResults.SeparationDegMins = Math.Abs(Conversions.ToDouble(GetMinutes((double)dblMovement2)));
            _EventlistOfNatalAspectsResults.AspectNameorGlyph = GetAspectFont(aspect, false);
            if (aspect == -100 | aspect == -200 | aspect == -700 | aspect == -800)
            {
                _EventlistOfNatalAspectsResults.AspectText = 0d;
            }
            else
            {
                _EventlistOfNatalAspectsResults.AspectText = aspect;
            }

            // The target is always shown by glyph, so a number with no glyph gives an empty name.
            _EventlistOfNatalAspectsResults.NatalPointNameorGyph = get_planet_font2(natalPlanets);

            _EventlistOfNatalAspectsResults.Helio = false;
            _EventlistOfNatalAspectsResults = null;

            astroFinance.InstanceOfListOfNatalAspectsResults.Add(_InstancelistOfNatalAspectsResults);
            return false;
        }

        // = = = = = = = = =
        // Functions and subroutines
        public static string GetMinutes(double dbPlanet)
        {

            // Whole minutes of the fractional part: 12.99 has 0.99 * 60 = 59.4, giving 59.
            double varRetVal = Conversion.Int((dbPlanet - Conversion.Fix(dbPlanet)) * (double)60);


            // Leftover seconds divided by 100 are added before rounding and can raise the minute.
            // 12.9999 gives 59 + 0.5964, which rounds to 60, so the result can be "60". For 12.99
            // the 24 seconds add only 0.24.
            double varRetVal1 = (dbPlanet - Conversion.Fix(dbPlanet)) * 60d;
            varRetVal1 = (varRetVal1 - Conversion.Fix(varRetVal1)) * 60d / (double)100m;


            // Math.Round sends a midpoint to even: 29 minutes 50 seconds gives 29.5 and then 30,
            // and 30 minutes 50 seconds gives 30.5 and also 30.
            int minutesValue = (int)(Math.Round(varRetVal + varRetVal1));

            string result = minutesValue.ToString();
            result = result.Replace(".", "");

            // Values under 10 are padded, so 5 becomes "05". A negative input keeps its sign:
            // -12.5 gives "-30", which PadLeft leaves as it is.
            if (Conversions.ToDouble(result) < 10)
            {
                result = result.PadLeft(2, '0');
            }
            var minutes = result;
            return minutes;
        }
        /// <summary>
        /// Formats |decimalDegrees| as whole degrees, then the band letter of joThirty, then whole
        /// minutes, each number padded to two digits; 5.75 with joThirty 40 gives "05b45". Minutes
        /// are truncated, not rounded, and the letter depends only on joThirty, so a caller must
        /// pass the position whose band it wants shown.
        /// </summary>
        public static string ReturnDegreesMinutesSecondsFromDecimalDegrees(double decimalDegrees, double joThirty)
        {


            // Get the Absolute Value so there is no negativity
            var vd = Math.Abs(decimalDegrees);

            string Deg = Conversions.ToString(Math.Truncate(vd));

            var MinDec = (vd - Math.Truncate(vd)) * 60;
            string Seconds = Conversions.ToString(Math.Truncate(MinDec));

            if (Conversions.ToDouble(Deg) < 10)
                Deg = Deg.PadLeft(2, '0');
            if (Conversions.ToDouble(Seconds) < 10)
                Seconds = Seconds.PadLeft(2, '0');

            string converted = Deg + GetSignOfPlanet(joThirty) + Seconds;

            return converted;


        }
        /// <summary>
        /// Maps a longitude to one letter per 30-degree band, from "a" for [0, 30) to "l" for [330,
        /// 360). Anything outside [0, 360), such as a negative declination or an unreduced 365,
        /// returns the empty string and adds nothing to the text.
        /// </summary>
        public static string GetSignOfPlanet(double dblPoint)
        {
            if (dblPoint >= (double)0m & dblPoint < (double)30m)
            {
                return "a";
            }
            else if (dblPoint >= (double)30m & dblPoint < (double)60m)
            {
                return "b";
            }
            else if (dblPoint >= (double)60m & dblPoint < (double)90m)
            {
                return "c";
            }
            else if (dblPoint >= (double)90m & dblPoint < (double)120m)
            {
                return "d";
            }
            else if (dblPoint >= (double)120m & dblPoint < (double)150m)
            {
                return "e";
            }
            else if (dblPoint >= (double)150m & dblPoint < (double)180m)
            {
                return "f";
            }
            else if (dblPoint >= (double)180m & dblPoint < (double)210m)
            {
                return "g";
            }
            else if (dblPoint >= (double)210m & dblPoint < (double)240m)
            {
                return "h";
            }
            else if (dblPoint >= (double)240m & dblPoint < (double)270m)
            {
                return "i";
            }
            else if (dblPoint >= (double)270m & dblPoint < (double)300m)
            {
                return "j";
            }
            else if (dblPoint >= (double)300m & dblPoint < (double)330m)
            {
                return "k";
            }
            else if (dblPoint >= (double)330m & dblPoint < (double)360m)
            {
                return "l";
            }

            return "";
        }
        /// <summary>
        /// Reverse of GetAspectFont for the glyphs it accepts. Each glyph string gives its angle,
        /// "z" and "{" give the codes -100 and -200, and the texts "15" and "18" stand for
        /// themselves. Unknown strings return 0.1, which belongs to no orb group, so the Do methods
        /// hold it to their 2-degree fallback.
        /// </summary>
        public static double GetAspectValue(string aspect)
        {

            if ((aspect) == ("q"))
            {
                return 0;
            }
            else if ((aspect) == ("v"))
            {
                return 30;
            }
            else if ((aspect) == ("t"))
            {
                return 60;
            }
            else if ((aspect) == ("r"))
            {
                return 90;
            }
            else if ((aspect) == ("s"))
            {
                return 120;
            }
            else if ((aspect) == ("è"))
            {
                return 105;
            }
            else if ((aspect) == ("y"))
            {
                return 150;
            }
            else if ((aspect) == ("æ"))
            {
                return 165;
            }
            else if ((aspect) == ("w"))
            {
                return 180;
            }
            else if ((aspect) == ("u"))
            {
                return 135;
            }

            else if ((aspect) == ("15"))
            {
                return 15;
            }
            else if ((aspect) == ("x"))
            {
                return 45;
            }
            else if ((aspect) == ("|"))
            {
                return 72;
            }
            else if ((aspect) == ("ç"))
            {
                return 75;
            }
            else if ((aspect) == ("}"))
            {
                return 144;
            }
            else if ((aspect) == ("18"))
            {
                return 18;
            }
            else if ((aspect) == ("L"))
            {
                return 36;
            }
            else if ((aspect) == ("z"))
            {
                return -100;
            }
            else if ((aspect) == ("{"))
            {
                return -200;
            }
            return 0.1;
        }
        /// <summary>
        /// Glyph for an aspect value, compared exactly, so 90.0001 matches nothing. Codes -700,
        /// -800, -500 and -600 have glyphs here but no entry in GetAspectValue. An unmatched value
        /// returns "/" when synodic is true, and otherwise its number as text.
        /// </summary>
        public static string GetAspectFont(double aspect, bool synodic)
        {
            if (aspect == 0d)
            {
                return "q";
            }
            else if (aspect == 30d)
            {
                return "v";
            }
            else if (aspect == 60d)
            {
                return "t";
            }
            else if (aspect == 90d)
            {
                return "r";
            }
            else if (aspect == 105d)
            {
                return "è";
            }
            else if (aspect == 120d)
            {
                return "s";
            }
            else if (aspect == 150d)
            {
                return "y";
            }
            else if (aspect == 165d)
            {
                return "æ";
            }
            else if (aspect == 180d)
            {
                return "w";
            }
            else if (aspect == 135d)
            {
                return "u";
            }
            else if (aspect == 15d)
            {
                return "15";
            }
            else if (aspect == 45d)
            {
                return "x";
            }
            else if (aspect == 72d)
            {
                return "|";
            }
            else if (aspect == 75d)
            {
                return "ç";
            }
            else if (aspect == 144d)
            {
                return "}";
            }
            else if (aspect == 18d)
            {
                return "18";
            }
            else if (aspect == 36d)
            {
                return "L";
            }
            else if (aspect == (double)-100m)
            {
                return "z";
            }
            else if (aspect == (double)-200m)
            {
                return "{";
            }
            else if (aspect == (double)-700m)
            {
                return "›";
            }
            else if (aspect == (double)-800m)
            {
                return "œ";
            }
            else if (aspect == (double)-500m)
            {
                return "p";
            }
            else if (aspect == (double)-600m)
            {
                return "ª";
            }

            if (synodic == true)
            {
                return "/";
            }

            return Conversions.ToString(aspect);
        }
        public static void AstroTechMarkersTextCitonCitDate(DateTime userDate, string highCitText)
        {

        }
        public static double GetPrice(DateTime userDate, int ohlcChoice)
        {

            double bardate = default(double);

            return bardate;
        }
        /// <summary>
        /// Types 1 and 2 give the same glyphs that GetAspectFont uses for -500 and -600; any other
        /// number gives the empty string.
        /// </summary>
        public static string GetEclipsefont(int eclipseType)
        {
            switch (eclipseType)
            {
                case 1:
                    {
                        return "p";
                    }

                case 2:
                    {
                        return "ª";
                    }
            }

            return "";
        }
        /// <summary>
        /// Glyph for a body or point number; the switch compares doubles exactly. 0 to 9, 11, 14,
        /// 15, 17 and the codes 100 to 102 have glyphs. Every other number, including 10, 12, 13
        /// and 16, returns the empty string, which shows as a blank name in a result row.
        /// </summary>
        public static string get_planet_font2(double planet)
        {
            {
                double planetValue = planet;
                switch (planetValue)
                {
                    case 0d:
                        {
                            return "A";
                        }

                    case 1d:
                        {
                            return "B";
                        }

                    case 2d:
                        {
                            return "C";
                        }

                    case 3d:
                        {
                            return "D";
                        }

                    case 4d:
                        {
                            return "E";
                        }

                    case 5d:
                        {
                            return "F";
                        }

                    case 6d:
                        {
                            return "G";
                        }

                    case 7d:
                        {
                            return "H";
                        }

                    case 8d:
                        {
                            return "I";
                        }

                    case 9d:
                        {
                            return "J";
                        }

                    case 11d:
                        {
                            return "M";
                        }

                    case 14d:
                        {
                            return "‰";
                        }

                    case 17d:
                        {
                            return "~";
                        }

                    case 15d:
                        {
                            return "K";
                        }

                    case 100d:
                        {
                            return "ž";
                        }

                    case 101d:
                        {
                            return "X";
                        }

                    case 102d:
                        {
                            return "‘";
                        }
                }
            }

            return "";
        }
        
        /// <summary>
        /// Finds the planets enum member whose value equals planetNum, searching from Sun up to
        /// value 20. It returns the name without its "SE_" prefix. An unmatched number gives "-".
        /// </summary>
        public static string GetPlanetName(int planetNum)
        {
            string retName = "";
            string planetName_retName = "";
            astroChartCalcs.planets countit = astroChartCalcs.planets.Sun;

            // Steps through the integer values from Sun upward rather than through declared names.
            // If a number in that range has no named member, ToString yields its digits and those
            // come back as the name. A planetNum below Sun or above 20 never matches and leads to
            // "-".
            do
            {
                if (planetNum == (int)countit)
                {
                    retName = countit.ToString();
                    return retName.StartsWith("SE_") ? retName.Remove(0, 3) : retName;
                }
                countit = countit + 1;
            }
            while ((int)countit <= 20);

            if ((retName) == "")
            {
                planetName_retName = "-";
            }

            return planetName_retName;
        }
        /// <summary>
        /// Secant search for the time when the moving body's geocentric or heliocentric longitude
        /// stands aspect degrees from the target; the result goes to _resultJd, or 0 if the search
        /// gives up. Only transitType 3 sets the target, to the constant natalPlanet; other types
        /// leave _y2 and _y4 as earlier calls left them. The signed separation always uses the
        /// angle formula, whatever aspect holds.
        /// </summary>
        private void SecantIngressNew(double earlierJd, double laterJd, double e, int m, double aspect, int natalPlanet, int transit, bool helio, int transitType)
        {
           

            // Each pass evaluates both ends, curCycle at laterJd and prevCycle at earlierJd. The
            // step (laterJd - earlierJd) / (curCycle - prevCycle) * curCycle moves laterJd back,
            // and earlierJd takes the old laterJd. Example: earlier 0 with -2 and later 1 with 2
            // give a step of 1 / 4 * 2 = 0.5 and a new laterJd of 0.5, where the straight line
            // crosses zero.
            for (var i = 1d; i <= m; i++)
            {
                if (helio == false)
                {
                    _y1 = GetPlanetGeo(laterJd, transit);
                    _y3 = GetPlanetGeo(earlierJd, transit);
                }
                else
                {
                    _y1 = GetPlanetHelio(laterJd, transit);
                    _y3 = GetPlanetHelio(earlierJd, transit);
                }

                if (transitType == 3)
                {
                    _y2 = natalPlanet;
                    _y4 = natalPlanet;
                }

                // Signed separation: the arc is folded into 0..180, aspect is subtracted, and the
                // sign flips when y2 - y1 lies in [0, 180) or is -180 or less. With aspect 90 and
                // _y2 = 100, _y1 = 15 gives 85 - 90 = -5, flipped to 5, while _y1 = 5 gives 95 -
                // 90 = 5, flipped to -5, so the value changes sign as the exact point passes.
                double aDiff = (double)(_y2 - _y1);
                double adblMovement = Math.Abs(_y2 - _y1);

                if (Conversion.Val(adblMovement) > 180)
                {
                    adblMovement = 360 - (double)(adblMovement);
                }

                double curCycle = adblMovement - aspect;
                if ((Conversion.Val(aDiff) <= -(double)180m) | (Conversion.Val(aDiff) >= 0d) & (Conversion.Val(aDiff) < 180d))
                {
                    curCycle = -curCycle;
                }

                // Same rule at the earlier time with _y3 and _y4.
                double dblNextPost = (double)(_y4 - _y3);
                double dblTmpMovement = Math.Abs(_y4 - _y3);


                if (Conversion.Val(dblTmpMovement) > 180)
                {
                    dblTmpMovement = 360 - dblTmpMovement;
                }


                double prevCycle = dblTmpMovement - aspect;

                if ((Conversion.Val(dblNextPost) <= -180) | (Conversion.Val(dblNextPost) >= 0d) & (Conversion.Val(dblNextPost) < 180d))
                {
                    prevCycle = -prevCycle;
                }


                double dblHOld;
                // Equal values at both ends would divide by zero. Instead laterJd moves to the
                // midpoint and the step becomes 0, which passes the tolerance test at once, so the
                // search stops at that midpoint.
                if (curCycle - prevCycle == 0d)
                {
                    laterJd = 0.5d * (laterJd + earlierJd);
                    dblHOld = 0;
                }
                else
                {
                    dblHOld = (laterJd - earlierJd) / (curCycle - prevCycle) * curCycle;
                }

                // From the second pass on, a jump of more than 20 between the two ends ends the
                // search with 0. With aspect 90, y2 - y1 going from 0.1 to -0.1 moves the value
                // from 89.9 to -89.9, a jump of this kind.
                if (Math.Abs(curCycle - prevCycle) > 20 & i >= 2)
                {
                    laterJd = 0;
                    break;
                }
                else if (Math.Abs((double)(dblHOld)) < e)
                {
                    if (transitType != 1)
                    {
                        break;
                    }

                    if (aspect == -100.0)
                    {
                        _y2 = GetPlanetDecl(laterJd, natalPlanet);
                    }
                    break;
                }
                else
                {
                    // earlierJd takes the old laterJd before laterJd moves. A step of 1.001 days
                    // or more would shift laterJd by more than the whole day window, so the search
                    // ends with 0 instead.
                    earlierJd = laterJd;
                    if (Math.Abs(dblHOld) >= 1.001)
                    {
                        laterJd = 0;
                        break;
                    }
                    else 
                        laterJd -= dblHOld;
                }
            }

            // _resultJd receives laterJd however the loop ended: a converged time, a midpoint, 0
            // after giving up, or the last estimate once all m passes have run.
            _resultJd = laterJd;
        }
        /// <summary>
        /// Eclipse search: the moving body's longitude, or its geocentric declination for codes
        /// -100 and -200, is chased toward the target. transitType 1 and 3 keep the target as set
        /// before; other types make it the constant natalPlanets. -100 drives the declination
        /// difference to zero, while -200 drives the difference of magnitudes to zero and then
        /// drops hits whose two declinations share a sign.
        /// </summary>
        private void SecantNewEclipse(double earlierJd, double laterJd, double e, int m, double aspect, double natalPlanets, int transit, bool helio, int transitType, int aspectcount)
        {
            double curCycle = default(double),
            prevCycle = default(double);


            for (var i = 1d; i <= m; i++)
            {
                if (helio == false)
                {
                    // Geocentric mode reads declinations for -100 and -200; heliocentric mode
                    // reads longitude for every code.
                    if (aspect == -100.0)
                    {
                        _y1 = GetPlanetDecl(laterJd, transit);
                        _y3 = GetPlanetDecl(earlierJd, transit);
                    }
                    else if (aspect == -200.0)
                    {
                        _y1 = GetPlanetDecl(laterJd, transit);
                        _y3 = GetPlanetDecl(earlierJd, transit);
                    }
                    else
                    {
                        _y1 = GetPlanetGeo(laterJd, transit);
                        _y3 = GetPlanetGeo(earlierJd, transit);
                    }
                }
                else
                {
                    _y1 = GetPlanetHelio(laterJd, transit);
                    _y3 = GetPlanetHelio(earlierJd, transit);
                }

                // transitType 1 and 3 leave _y2 and _y4 unchanged; any other type pins both to
                // natalPlanets.
                if (transitType != 3)
                {
                    if (transitType == 1)
                    {
                    }
                    else
                    {
                        _y2 = natalPlanets;
                        _y4 = _y2;
                    }
                }

                // Angle codes use the folded signed separation described in SecantIngressNew.
                if (aspect >= 0)
                {
                    double aDiff = (double)(_y2 - _y1);
                    double adblMovement = Math.Abs(_y2 - _y1);
                    if (Conversion.Val(adblMovement) > 180)
                    {
                        adblMovement = 360 - adblMovement;
                    }

                    if (((aspect) == -100d) | ((aspect) == -200d))
                    {
                        curCycle = adblMovement - (double)(0.0d);
                    }
                    else
                    {
                        curCycle = adblMovement - (double)(aspect);
                    }

                    if ((Conversion.Val(aDiff) <= -(double)180m) | (Conversion.Val(aDiff) >= 0d) & (Conversion.Val(aDiff) < (double)180m))
                    {
                        curCycle = -curCycle;
                    }

                    double dblNextPost = _y4 - _y3;
                    double dblTmpMovement = Math.Abs((_y4 - _y3));


                    if (Conversion.Val(dblTmpMovement) > 180)
                    {
                        dblTmpMovement = 360 - dblTmpMovement;
                    }

                    if (((aspect) == -100d) | ((aspect) == -200d))
                    {
                        prevCycle = dblTmpMovement - (double)(0.0d);
                    }
                    else
                    {
                        prevCycle = dblTmpMovement - (double)(aspect);
                    }

                    if ((Conversion.Val(dblNextPost) <= -180) | (Conversion.Val(dblNextPost) >= 0d) & (Conversion.Val(dblNextPost) < 180d))
                    {
                        prevCycle = -prevCycle;
                    }
                }

                else if (aspect == -100d)
                {
                    // -100 drives the plain declination difference to zero: target 10 and body 9.5
                    // give 0.5 and the step pulls toward equality.
                    curCycle = _y2 - _y1;
                    prevCycle = _y4 - _y3;
                }
                else if (aspect == -200d)
                {
                    // -200 drives the difference of magnitudes to zero, so -10 and 10 count as a
                    // meeting; the sign test after convergence then keeps only opposite signs.
                    curCycle = Math.Abs(_y2) - Math.Abs(_y1);
                    prevCycle = Math.Abs(_y4) - Math.Abs(_y3);
                }


                double dblHOld;
                if (curCycle - prevCycle == 0d)
                {
                    laterJd = 0.5d * (laterJd + earlierJd);
                    dblHOld = 0;
                }
                else
                {
                    dblHOld = (laterJd - earlierJd) / (curCycle - prevCycle) * curCycle;
                }



                if (Math.Abs(curCycle - prevCycle) > 20 & i >= 2)
                {
                    laterJd = 0;
                    break;
                }
                else if (Math.Abs((double)(dblHOld)) < e)
                {
                    // transitType 1 re-reads _y1 as the declination at laterJd, so the sign test
                    // below sees the body at the found time.
                    if (transitType == 1)
                    {
                        if ((aspect == -100d) | (aspect == -200d))
                            _y1 = GetPlanetDecl(laterJd, transit);
                    }
                    // -200 keeps only opposite signs: declinations 10 and -10 pass, while 10 and
                    // 10 set laterJd to 0 and the hit is lost.
                    if (aspect == (double)-200m)
                    {
                        if (((Conversion.Val(_y1) >= 0d) & (_y2 >= 0d)) | ((Conversion.Val(_y1) < 0d) & (Conversion.Val(_y2) < 0d)))
                        {
                            laterJd = 0;
                            break;
                        }
                    }
                    break;
                }
                else
                {
                    earlierJd = laterJd;
                    if (Math.Abs(dblHOld) >= 1.001)
                    {
                        laterJd = (double)0m;
                        break;
                    }
                    else laterJd -= dblHOld;

                }
            }

            _resultJd = laterJd;
        }
        /// <summary>
        /// Same search as SecantNewEclipse, but the target becomes the constant natalPlanets in
        /// every case except transitType 3 and geocentric -100/-200 with transitType 1, which keep
        /// the previous _y2 and _y4.
        /// </summary>
        private void SecantNewMovement1(double earlierJd, double laterJd, double e, int m, double aspect, double natalPlanets, int transit, bool helio, int transitType, int aspectcount)
        {

            double curCycle = default(double), prevCycle = default(double);

            for (var i = 1d; i <= m; i++)
            {
                if (helio == false)
                {
                    if (aspect == (double)-100m)
                    {
                        _y1 = GetPlanetDecl(laterJd, transit);
                        _y3 = GetPlanetDecl(earlierJd, transit);
                    }
                    else if (aspect == (double)-200m)
                    {
                        _y1 = GetPlanetDecl(laterJd, transit);
                        _y3 = GetPlanetDecl(earlierJd, transit);
                    }
                    else
                    {
                        _y1 = GetPlanetGeo(laterJd, transit);
                        _y3 = GetPlanetGeo(earlierJd, transit);
                    }
                }
                else
                {
                    _y1 = GetPlanetHelio(laterJd, transit);
                    _y3 = GetPlanetHelio(earlierJd, transit);
                }

                // Target rules: transitType 1 pins the target except in the geocentric declination
                // codes, other types always pin it, and transitType 3 leaves it as it was.
                if (transitType != 3)
                {
                    if (transitType == 1)
                    {
                        if (helio == false)
                        {
                            if (aspect == (double)-100m)
                            {
                            }
                            else if (aspect == (double)-200m)
                            {
                            }
                            else
                            {
                                _y2 = natalPlanets;
                                _y4 = natalPlanets;
                            }
                        }
                        else
                        {
                            _y2 = natalPlanets;
                            _y4 = natalPlanets;
                        }
                    }
                    else
                    {
                        _y2 = natalPlanets;
                        _y4 = _y2;
                    }
                }

                // Angle codes: folded signed separation at both ends, as in SecantIngressNew.
                if (aspect >= 0)
                {
                    double aDiff = (double)(_y2 - _y1);
                    double adblMovement = Math.Abs(_y2 - _y1);
                    if (Conversion.Val(adblMovement) > 180d)
                    {
                        adblMovement = (double)360m - adblMovement;
                    }

                    if (((aspect) == -100d) | ((aspect) == -200d))
                    {
                        curCycle = adblMovement - (double)(0.0d);
                    }
                    else
                    {
                        curCycle = adblMovement - (double)(aspect);
                    }

                    if ((Conversion.Val(aDiff) <= -180) | (Conversion.Val(aDiff) >= 0d) & (Conversion.Val(aDiff) < 180d))
                    {
                        curCycle = -curCycle;
                    }

                    double dblNextPost = (_y4 - _y3);
                    double dblTmpMovement = Math.Abs((_y4 - _y3));
                    if (Conversion.Val(dblTmpMovement) > 180d)
                    {
                        dblTmpMovement = (double)360m - dblTmpMovement;
                    }

                    if (((aspect) == -100d) | ((aspect) == -200d))
                    {
                        prevCycle = dblTmpMovement - (double)(0.0d);
                    }
                    else
                    {
                        prevCycle = dblTmpMovement - (double)(aspect);
                    }

                    if ((Conversion.Val(dblNextPost) <= -180) | (Conversion.Val(dblNextPost) >= 0d) & (Conversion.Val(dblNextPost) < 180d))
                    {
                        prevCycle = -prevCycle;
                    }
                }

                else if (aspect == (double)-100m)
                {
                    // -100 uses the plain difference of declinations, -200 below uses the
                    // difference of magnitudes.
                    curCycle = _y2 - _y1;
                    prevCycle = _y4 - _y3;
                }
                else if (aspect == (double)-200m)
                {
                    curCycle = Math.Abs(_y2) - Math.Abs(_y1);
                    prevCycle = Math.Abs(_y4) - Math.Abs(_y3);
                }


                double dblHOld;
                if (curCycle - prevCycle == 0d)
                {
                    laterJd = 0.5d * (laterJd + earlierJd);
                    dblHOld = 0;
                }
                else
                {
                  dblHOld = (laterJd - earlierJd) / (curCycle - prevCycle) * curCycle;
                }



                // Gives up on a jump of more than 20 after the first pass, or on a step of 1.001
                // days or more below; both leave laterJd at 0.
                if (Math.Abs(curCycle - prevCycle) > 20 & i >= 2)
                {
                    laterJd = 0;
                    break;
                }
                else if (Math.Abs((double)(dblHOld)) < e)
                {
                    if (transitType == 1)
                    {
                        if ((aspect == -100d) | (aspect == -200d))
                        {
                            _y1 = GetPlanetDecl(laterJd, transit);
                        }
                    }

                    // -200 hits where both declinations share a sign are dropped by setting
                    // laterJd to 0.
                    if (aspect == -200)
                    {
                        if (((Conversion.Val(_y1) >= 0d) & (_y2 >= 0)) | ((Conversion.Val(_y1) < 0d) & (Conversion.Val(_y2) < (double)0m)))
                        {
                            laterJd = 0;
                            break;
                        }
                    }
                    break;
                }
                else
                {
                    earlierJd = laterJd;
                    if (Math.Abs((double)(dblHOld)) >= 1.001)
                    {
                        laterJd = 0;
                        break;
                    }
                    else
                        laterJd -= dblHOld;
                    
                }
            }

            _resultJd = laterJd;
        }
        /// <summary>
        /// Chases a combined longitude of two bodies. With plusMinus1 equal to "+", compared
        /// without regard to case, the value is the sum modulo 360; any other text gives transit1
        /// minus transit2 modulo 360. Declination codes use transit1 alone. The target rules match
        /// SecantNewMovement1.
        /// </summary>
        private void SecantNewMovement2(double earlierJd, double laterJd, double e, int m, double aspect, double natalPlanets, int transit1, int transit2, bool helio, int transitType, int aspectcount, string plusMinus1)
        {
            double curCycle = default(double), prevCycle = default(double);


            for (var i = 1d; i <= m; i++)
            {
                if (helio == false)
                {
                    if (aspect == (double)-100m)
                    {
                        _y1 = GetPlanetDecl(laterJd, transit1);
                        _y3 = GetPlanetDecl(earlierJd, transit1);
                    }
                    else if (aspect == (double)-200m)
                    {
                        _y1 = GetPlanetDecl(laterJd, transit1);
                        _y3 = GetPlanetDecl(earlierJd, transit1);
                    }
                    else if (Strings.StrComp(plusMinus1, "+", Constants.vbTextCompare) == 0)
                    {
                        // Sum modulo 360: 350 and 20 give 370 % 360 = 10.
                        _y1 = (GetPlanetGeo(laterJd, transit1) + (double)GetPlanetGeo(laterJd, transit2)) % (double)360m;
                        _y3 = (GetPlanetGeo(earlierJd, transit1) + (double)GetPlanetGeo(earlierJd, transit2)) % (double)360m;
                    }
                    else
                    {
                        // Difference kept positive by adding 360 first: 350 and 20 give 690 % 360
                        // = 330.
                        _y1 = (GetPlanetGeo(laterJd, transit1) + (double)360m - GetPlanetGeo(laterJd, transit2)) % (double)360m;
                        _y3 = (GetPlanetGeo(earlierJd, transit1) + (double)360m - GetPlanetGeo(earlierJd, transit2)) % (double)360m;
                    }
                }
                else if (Strings.StrComp(plusMinus1, "+", Constants.vbTextCompare) == 0)
                {
                    // Heliocentric mode combines the two bodies the same way for every code, with
                    // no declination branch.
                    _y1 = (GetPlanetHelio(laterJd, transit1) + (double)GetPlanetHelio(laterJd, transit2)) % (double)360m;
                    _y3 = (GetPlanetHelio(earlierJd, transit1) + (double)GetPlanetHelio(earlierJd, transit2)) % (double)360m;
                }
                else
                {
                    _y1 = (GetPlanetHelio(laterJd, transit1) + (double)360m - GetPlanetHelio(laterJd, transit2)) % (double)360m;
                    _y3 = (GetPlanetHelio(earlierJd, transit1) + (double)360m - GetPlanetHelio(earlierJd, transit2)) % (double)360m;
                }

                if (transitType != 3)
                {
                    if (transitType == 1)
                    {
                        if (helio == false)
                        {
                            if (aspect == (double)-100m)
                            {
                            }
                            else if (aspect == (double)-200m)
                            {
                            }
                            else
                            {
                                _y2 = natalPlanets;
                                _y4 = natalPlanets;
                            }
                        }
                        else
                        {
                            _y2 = natalPlanets;
                            _y4 = natalPlanets;
                        }
                    }
                    else
                    {
                        _y2 = natalPlanets;
                        _y4 = _y2;
                    }
                }

                if (aspect >= (double)0m)
                {
                    double aDiff;
                    double adblMovement;

                    // astroGlobals.boolSwitch reverses the difference to _y1 - _y2, which flips
                    // the sign of curCycle but leaves the folded arc the same. When both cycle
                    // values flip, the secant step is unchanged, since the signs cancel in
                    // (laterJd - earlierJd) / (curCycle - prevCycle) * curCycle.
                    if (astroGlobals.boolSwitch == true)
                    {
                        aDiff = _y1 - _y2;
                        adblMovement = Math.Abs(_y1 - _y2);
                    }
                    else
                    {
                        aDiff = _y2 - _y1;
                        adblMovement = Math.Abs(_y2 - _y1);
                    }

                    if (Conversion.Val(adblMovement) > 180)
                    {
                        adblMovement = 360 - adblMovement;
                    }

                    if (((aspect) == -100d) | ((aspect) == -200d))
                    {
                        curCycle = adblMovement - (double)(0.0d);
                    }
                    else
                    {
                        curCycle = adblMovement - (double)(aspect);
                    }

                    if ((Conversion.Val(aDiff) <= -180) | (Conversion.Val(aDiff) >= 0d) & (Conversion.Val(aDiff) < 180d))
                    {
                        curCycle = -curCycle;
                    }

                    double dblNextPost;
                    double dblTmpMovement;

                    // The same reversal applies at the earlier time, so both ends use one
                    // convention.
                    if (astroGlobals.boolSwitch == true)
                    {
                        dblNextPost = _y3 - _y4;
                        dblTmpMovement = Math.Abs(_y3 - _y4);
                    }
                    else
                    {
                        dblNextPost = _y4 - _y3;
                        dblTmpMovement = Math.Abs(_y4 - _y3);
                    }

                    if (Conversion.Val(dblTmpMovement) > (double)180m)
                    {
                        dblTmpMovement = (double)360m - dblTmpMovement;
                    }

                    if (((aspect) == -100d) | ((aspect) == -200d))
                    {
                        prevCycle = dblTmpMovement - (double)(0.0d);
                    }
                    else
                    {
                        prevCycle = dblTmpMovement - (double)(aspect);
                    }

                    if ((Conversion.Val(dblNextPost) <= -180d) | (Conversion.Val(dblNextPost) >= (double)0m) & (Conversion.Val(dblNextPost) < (double)180m))
                    {
                        prevCycle = -prevCycle;
                    }
                }

                else if (aspect == (double)-100m)
                {
                    curCycle = _y2 - _y1;
                    prevCycle = _y4 - _y3;
                }
                else if (aspect == (double)-200m)
                {
                    curCycle = Math.Abs(_y2) - Math.Abs(_y1);
                    prevCycle = Math.Abs(_y4) - Math.Abs(_y3);
                }


                double dblHOld;
                if (curCycle - prevCycle == (double)0m)
                {
                    laterJd = 0.5d * (laterJd + earlierJd);
                    dblHOld = (double)0m;
                }
                else
                {
                    // Secant step from the two signed values; see SecantIngressNew for a worked
                    // step.
                    dblHOld = (laterJd - earlierJd) / (curCycle - prevCycle) * curCycle;
                }



                if (Math.Abs((double)(curCycle - prevCycle)) > (double)20 & i >= 2)
                {
                    laterJd = (double)0m;
                    break;
                }
                else if (Math.Abs((double)(dblHOld)) < e)
                {
                    if (transitType == 1)
                    {
                        if ((aspect == -100d) | (aspect == -200d))
                        {
                            _y1 = GetPlanetDecl(laterJd, transit1);
                        }
                    }

                    if (aspect == (double)-200m)
                    {
                        // -200 keeps only opposite-sign declinations; a same-sign result sets
                        // laterJd to 0.
                        if (((Conversion.Val(_y1) >= (double)0m) & (_y2 >= (double)0m)) | ((Conversion.Val(_y1) < (double)0m) & (Conversion.Val(_y2) < (double)0m)))
                        {
                            laterJd = (double)0m;
                            break;
                        }
                    }
                    break;
                }
                else
                {
                    earlierJd = laterJd;
                    if (Math.Abs(dblHOld) >= 1.001)
                    {
                        laterJd = (double)0m;
                        break;
                    }
                    else laterJd = laterJd - dblHOld;
                }
            }

            _resultJd = laterJd;
        }
        /// <summary>
        /// Three-body variant. With helio true it combines transit1 and transit2 according to
        /// plusMinus1, then adds or subtracts transit3 according to plusMinus2, all modulo 360.
        /// With helio false only transit1 is read, as longitude or declination, and the other
        /// bodies do not enter.
        /// </summary>
        private void SecantNewMovement3(double earlierJd, double laterJd, double e, int m, double aspect, double natalPlanets, int transit1, int transit2, int transit3, bool helio, int transitType, int aspectcount, string plusMinus1, string plusMinus2)
        {

            double curCycle = default(double), prevCycle = default(double);

            for (var i = (double)1m; i <= m; i++)
            {
                if (helio == false)
                {
                    if (aspect == -100d)
                    {
                        _y1 = GetPlanetDecl(laterJd, transit1);
                        _y3 = GetPlanetDecl(earlierJd, transit1);
                    }
                    else if (aspect == -200d)
                    {
                        _y1 = GetPlanetDecl(laterJd, transit1);
                        _y3 = GetPlanetDecl(earlierJd, transit1);
                    }
                    else
                    {
                        _y1 = GetPlanetGeo(laterJd, transit1);
                        _y3 = GetPlanetGeo(earlierJd, transit1);
                    }
                }
                else
                {
                    if (Strings.StrComp(plusMinus1, "+", Constants.vbTextCompare) == 0)
                    {
                        _y1 = (GetPlanetHelio(laterJd, transit1) + (double)GetPlanetHelio(laterJd, transit2)) % (double)360m;
                        _y3 = (GetPlanetHelio(earlierJd, transit1) + (double)GetPlanetHelio(earlierJd, transit2)) % (double)360m;
                    }
                    else
                    {
                        _y1 = (GetPlanetHelio(laterJd, transit1) + (double)360m - GetPlanetHelio(laterJd, transit2)) % (double)360m;
                        _y3 = (GetPlanetHelio(earlierJd, transit1) + (double)360m - GetPlanetHelio(earlierJd, transit2)) % (double)360m;
                    }

                    if (Strings.StrComp(plusMinus2, "+", Constants.vbTextCompare) == 0)
                    {
                        // Third body on top of the pair: a pair value of 10 with transit3 at 30
                        // gives 40 for "+" and (10 + 360 - 30) % 360 = 340 otherwise.
                        _y1 = (_y1 + (double)GetPlanetHelio(laterJd, transit3)) % (double)360m;
                        _y3 = (_y3 + (double)GetPlanetHelio(earlierJd, transit3)) % (double)360m;
                    }
                    else
                    {
                        _y1 = (_y1 + (double)360m - GetPlanetHelio(laterJd, transit3)) % (double)360m;
                        _y3 = (_y3 + (double)360m - GetPlanetHelio(earlierJd, transit3)) % (double)360m;
                    }
                }

                // Target rules match SecantNewMovement1: transitType 3 keeps the previous target,
                // and the geocentric declination codes under transitType 1 keep it too.
                if (transitType != 3)
                {
                    if (transitType == 1)
                    {
                        if (helio == false)
                        {
                            if (aspect == (double)-100m)
                            {
                            }
                            else if (aspect == (double)-200m)
                            {
                            }
                            else
                            {
                                _y2 = natalPlanets;
                                _y4 = natalPlanets;
                            }
                        }
                        else
                        {
                            _y2 = natalPlanets;
                            _y4 = natalPlanets;
                        }
                    }
                    else
                    {
                        _y2 = natalPlanets;
                        _y4 = _y2;
                    }
                }

                // Angle codes use the folded signed separation of SecantIngressNew.
                if (aspect >= (double)0m)
                {
                    double aDiff = (double)(_y2 - _y1);
                    double adblMovement = Math.Abs(_y2 - _y1);

                    if (Conversion.Val(adblMovement) > 180)
                    {
                        adblMovement = 360 - adblMovement;
                    }

                    if (((aspect) == -100d) | ((aspect) == -200d))
                    {
                        curCycle = adblMovement - (double)(0.0d);
                    }
                    else
                    {
                        curCycle = adblMovement - (double)(aspect);
                    }

                    if ((Conversion.Val(aDiff) <= -180) | (Conversion.Val(aDiff) >= 0d) & (Conversion.Val(aDiff) < 180d))
                    {
                        curCycle = -curCycle;
                    }

                    double dblNextPost = _y4 - _y3;
                    double dblTmpMovement = Math.Abs(_y4 - _y3);

                    if (Conversion.Val(dblTmpMovement) > (double)180m)
                    {
                        dblTmpMovement = (double)360m - dblTmpMovement;
                    }

                    if (((aspect) == -100d) | ((aspect) == -200d))
                    {
                        prevCycle = dblTmpMovement - (double)(0.0d);
                    }
                    else
                    {
                        prevCycle = dblTmpMovement - (double)(aspect);
                    }

                    if ((Conversion.Val(dblNextPost) <= -180) | (Conversion.Val(dblNextPost) >= 0d) & (Conversion.Val(dblNextPost) < 180d))
                    {
                        prevCycle = -prevCycle;
                    }
                }

                else if (aspect == -100d)
                {
                    curCycle = _y2 - _y1;
                    prevCycle = _y4 - _y3;
                }
                else if (aspect == -200d)
                {
                    curCycle = Math.Abs(_y2) - Math.Abs(_y1);
                    prevCycle = Math.Abs(_y4) - Math.Abs(_y3);
                }


                double dblHOld;
                if (curCycle - prevCycle == 0d)
                {
                    laterJd = 0.5d * (laterJd + earlierJd);
                    dblHOld = 0;
                }
                else
                {
                    // Secant step; a value pair of equal size was handled just above by bisecting.
                    dblHOld = (laterJd - earlierJd) / (curCycle - prevCycle) * curCycle;
                }



                if (Math.Abs(curCycle - prevCycle) > 20 & i >= 2)
                {
                    laterJd = 0;
                    break;
                }
                else if (Math.Abs((double)(dblHOld)) < e)
                {
                    if (transitType == 1)
                    {
                        if ((aspect == -100d) | (aspect == -200d))
                        {
                            _y1 = GetPlanetDecl(laterJd, transit1);
                        }
                    }

                    if (aspect == (double)-200m)
                    {
                        if (((Conversion.Val(_y1) >= (double)0m) & (_y2 >= (double)0m)) | ((Conversion.Val(_y1) < (double)0m) & (Conversion.Val(_y2) < (double)0m)))
                        {
                            laterJd = (double)0m;
                            break;
                        }
                    }
                    break;
                }
                else
                {
                    earlierJd = laterJd;
                    if (Math.Abs(dblHOld) >= 1.001)
                    {
                        laterJd = (double)0m;
                        break;
                    }
                    else laterJd = laterJd - dblHOld;


                }
            }

            _resultJd = laterJd;
        }
        /// <summary>
        /// Search used by the bi-wheel Do methods. The moving side depends on TrSecSA: solar arc
        /// adds SAValue to the ephemeris longitude, or to a chart value for codes 100 to 102;
        /// secondary reads progressed tables that are equal at both ends; anything else uses plain
        /// ephemeris longitudes. transitType false computes the target from the ephemeris at both
        /// ends, and true reads radix chart tables, checking codes 100 to 102 and identifiers
        /// 110/120/130 first.
        /// </summary>
        private void SecantNewOnceBiWheel(double earlierJd, double laterJd, double e, int m, double aspect, int natalPlanets, int transit, bool helio, bool transitType, int aspectcount, int NatalPtidentifier, double natalPlanetValueForCommon, string TrSecSA, double SAValue)
        {
            double curCycle = default(double), prevCycle = default(double);

            for (var i = (double)1m; i <= m; i++)
            {
                if (helio == false)
                {
                    if (aspect == (double)-100m)
                    {
                        _y1 = GetPlanetDecl(laterJd, transit);
                        _y3 = GetPlanetDecl(earlierJd, transit);
                    }
                    else if (aspect == (double)-200m)
                    {
                        _y1 = GetPlanetDecl(laterJd, transit);
                        _y3 = GetPlanetDecl(earlierJd, transit);
                    }
                    else if ((TrSecSA) == ("Solar Arc"))
                    {
                        // Codes 100 to 102 give a constant: _y3 equals _y1, so only the target can
                        // move across the window.
                        if (transit == 100)
                        {
                            _y1 = astroChartCalcs.Hcusps[1] + SAValue;
                            _y3 = _y1;
                        }
                        else if (transit == 101)
                        {
                            _y1 = astroChartCalcs.Hcusps[10] + SAValue;
                            _y3 = _y1;
                        }

                        else if (transit == 102)
                        {
                            _y1 = astroChartCalcs.AscmcDec[2] + SAValue;
                            _y3 = _y1;
                        }

                        else
                        {
                            _y1 = GetPlanetGeo(laterJd, transit) + SAValue;
                            _y3 = GetPlanetGeo(earlierJd, transit) + SAValue;
                        }
                    }
                    else if ((TrSecSA) == ("Secondary"))
                    {
                        // Secondary values are equal at both ends. If the target is constant too,
                        // curCycle equals prevCycle, and the search ends at the midpoint
                        // jdStartEnd + 0.5, which the caller's day test accepts.
                        if (transit == 100)
                        {
                            _y1 = astroChartCalcs.HcuspsOnceProgressed[1];
                            _y3 = _y1;
                        }
                        else if (transit == 101)
                        {
                            _y1 = astroChartCalcs.HcuspsOnceProgressed[10];
                            _y3 = _y1;
                        }

                        else if (transit == 102)
                        {
                            _y1 = astroChartCalcs.AscmcDecOnceProgressed[2];
                            _y3 = _y1;
                        }

                        else
                        {
                            _y1 = astroChartCalcs.PlanetsPositionsProgressed[transit, 0, 0, 0];
                            _y3 = astroChartCalcs.PlanetsPositionsProgressed[transit, 0, 0, 0];
                        }
                    }

                    else
                    {
                        _y1 = GetPlanetGeo(laterJd, transit);
                        _y3 = GetPlanetGeo(earlierJd, transit);
                    }
                }
                else
                {
                    // Heliocentric mode: -700 and -800 read heliocentric latitude, every other
                    // code reads heliocentric longitude.
                    if (aspect == (double)-700m)
                    {
                        _y1 = GetPlanetLatitude(laterJd, transit);
                        _y3 = GetPlanetLatitude(earlierJd, transit);
                    }
                    else if (aspect == (double)-800m)
                    {
                        _y1 = GetPlanetLatitude(laterJd, transit);
                        _y3 = GetPlanetLatitude(earlierJd, transit);
                    }
                    else
                    {
                        _y1 = GetPlanetHelio(laterJd, transit);
                        _y3 = GetPlanetHelio(earlierJd, transit);
                    }
                }

                // transitType false: the target is recomputed from the ephemeris at both ends, as
                // declination, latitude, a given longitude or longitude, depending on the code and
                // helio.
                if (transitType == false)
                {
                    if (helio == false)
                    {
                        if (aspect == (double)-100m)
                        {
                            _y2 = GetPlanetDecl(laterJd, natalPlanets);
                            _y4 = GetPlanetDecl(earlierJd, natalPlanets);
                        }
                        else if (aspect == (double)-200m)
                        {
                            _y2 = GetPlanetDecl(laterJd, natalPlanets);
                            _y4 = GetPlanetDecl(earlierJd, natalPlanets);
                        }
                        else if (NatalPtidentifier == 110 | NatalPtidentifier == 120 | NatalPtidentifier == 130)
                        {
                            _y2 = natalPlanetValueForCommon;
                            _y4 = natalPlanetValueForCommon;
                        }
                        else
                        {
                            _y2 = GetPlanetGeo(laterJd, natalPlanets);
                            _y4 = GetPlanetGeo(earlierJd, natalPlanets);
                        }
                    }
                    else
                    {
                        if (aspect == (double)-700m)
                        {
                            _y2 = GetPlanetLatitude(laterJd, transit);
                            _y4 = GetPlanetLatitude(earlierJd, transit);
                        }
                        else if (aspect == (double)-800m)
                        {
                            _y2 = GetPlanetLatitude(laterJd, transit);
                            _y4 = GetPlanetLatitude(earlierJd, transit);
                        }
                        else if (NatalPtidentifier == 110 | NatalPtidentifier == 120 | NatalPtidentifier == 130)
                        {
                            _y2 = natalPlanetValueForCommon;
                            _y4 = natalPlanetValueForCommon;
                        }
                        else
                        {
                            _y2 = GetPlanetHelio(laterJd, natalPlanets);
                            _y4 = GetPlanetHelio(earlierJd, natalPlanets);
                        }
                    }
                }
                else if (helio == false)
                {
                    // transitType true, geocentric: the declination codes read AscmcDec[0..2] for
                    // codes 100 to 102 or PlanetsPositionsRect for bodies; the longitude codes
                    // read Hcusps[1], Hcusps[10], AscMc[3], the given longitude, or
                    // PlanetsPositions.
                    if (aspect == (double)-100m)
                    {
                        if (natalPlanets == 100)
                        {
                            _y2 = astroChartCalcs.AscmcDec[0];
                            _y4 = astroChartCalcs.AscmcDec[0];
                        }
                        else if (natalPlanets == 101)
                        {
                            _y2 = astroChartCalcs.AscmcDec[1];
                            _y4 = astroChartCalcs.AscmcDec[1];
                        }

                        else if (natalPlanets == 102)
                        {
                            _y2 = astroChartCalcs.AscmcDec[2];
                            _y4 = astroChartCalcs.AscmcDec[2];
                        }
                        else
                        {
                            _y2 = astroChartCalcs.PlanetsPositionsRect[natalPlanets, 1, 0];
                            _y4 = _y2;
                        }
                    }
                    else if (aspect == (double)-200m)
                    {
                        if (natalPlanets == 100)
                        {
                            _y2 = astroChartCalcs.AscmcDec[0];
                            _y4 = astroChartCalcs.AscmcDec[0];
                        }
                        else if (natalPlanets == 101)
                        {
                            _y2 = astroChartCalcs.AscmcDec[1];
                            _y4 = astroChartCalcs.AscmcDec[1];
                        }

                        else if (natalPlanets == 102)
                        {
                            _y2 = astroChartCalcs.AscmcDec[2];
                            _y4 = astroChartCalcs.AscmcDec[2];
                        }
                        else
                        {
                            _y2 = astroChartCalcs.PlanetsPositionsRect[natalPlanets, 1, 0];
                            _y4 = _y2;
                        }
                    }
                    else if (natalPlanets == 100)
                    {
                        _y2 = astroChartCalcs.Hcusps[1];
                        _y4 = astroChartCalcs.Hcusps[1];

                    }
                    else if (natalPlanets == 101)
                    {
                        _y2 = astroChartCalcs.Hcusps[10];
                        _y4 = astroChartCalcs.Hcusps[10];
                    }

                    else if (natalPlanets == 102)
                    {
                        _y2 = astroChartCalcs.AscMc[3];
                        _y4 = astroChartCalcs.AscMc[3];
                    }
                    else if (NatalPtidentifier == 110 | NatalPtidentifier == 120 | NatalPtidentifier == 130)
                    {
                        _y2 = natalPlanetValueForCommon;
                        _y4 = natalPlanetValueForCommon;
                    }
                    else
                    {
                        _y2 = astroChartCalcs.PlanetsPositions[natalPlanets, 0, 0, 0];
                        _y4 = _y2;
                    }
                }
                else if (natalPlanets == 100)
                {
                    // Heliocentric with transitType true: codes 100 to 102 still come from Hcusps
                    // and AscMc, and bodies from PlanetsPositionsHelio.
                    _y2 = astroChartCalcs.Hcusps[1];
                    _y4 = astroChartCalcs.Hcusps[1];
                }
                else if (natalPlanets == 101)
                {
                    _y2 = astroChartCalcs.Hcusps[10];
                    _y4 = astroChartCalcs.Hcusps[10];
                }

                else if (natalPlanets == 102)
                {
                    _y2 = astroChartCalcs.AscMc[3];
                    _y4 = astroChartCalcs.AscMc[3];
                }
                else if (NatalPtidentifier == 110 | NatalPtidentifier == 120 | NatalPtidentifier == 130)
                {
                    _y2 = natalPlanetValueForCommon;
                    _y4 = natalPlanetValueForCommon;
                }
                else
                {
                    _y2 = astroChartCalcs.PlanetsPositionsHelio[natalPlanets, 0, 0, 0];
                    _y4 = _y2;
                }

                // Angle codes use the folded signed separation of SecantIngressNew at both ends.
                if (aspect >= (double)0m)
                {
                    double  aDiff = (double)(_y2 - _y1);
                    double adblMovement = Math.Abs(_y2 - _y1);
                    if (Conversion.Val(adblMovement) > 180d)
                    {
                        adblMovement = (double)360m - adblMovement;
                    }

                    if (((aspect) == -100d) | ((aspect) == -200d))
                    {
                        curCycle = adblMovement - (double)(0.0d);
                    }
                    else
                    {
                        curCycle = adblMovement - (double)(aspect);
                    }

                    if ((Conversion.Val(aDiff) <= -180d) | (Conversion.Val(aDiff) >= (double)0m) & (Conversion.Val(aDiff) < 180d))
                    {
                        curCycle = -curCycle;
                    }

                    double dblNextPost = _y4 - _y3;
                    double dblTmpMovement = Math.Abs(_y4 - _y3);
                    if (Conversion.Val(dblTmpMovement) > (double)180m)
                    {
                        dblTmpMovement = (double)360m - dblTmpMovement;
                    }

                    if (((aspect) == -100d) | ((aspect) == -200d))
                    {
                        prevCycle = dblTmpMovement - (double)(0.0d);
                    }
                    else
                    {
                        prevCycle = dblTmpMovement - (double)(aspect);
                    }

                    if ((Conversion.Val(dblNextPost) <= -180d) | (Conversion.Val(dblNextPost) >= (double)0m) & (Conversion.Val(dblNextPost) < 180d))
                    {
                        prevCycle = -prevCycle;
                    }
                }

                else if (((aspect) == -100d) | ((aspect) == -700d))
                {
                    // -100 and -700 drive the plain difference to zero; -200 and -800 below drive
                    // the difference of magnitudes to zero.
                    curCycle = _y2 - _y1;
                    prevCycle = _y4 - _y3;
                }

                else if (((aspect) == -200d) | ((aspect) == -800d))
                {
                    curCycle = Math.Abs(_y2) - Math.Abs(_y1);
                    prevCycle = Math.Abs(_y4) - Math.Abs(_y3);
                }


                double dblHOld;
                if (curCycle - prevCycle == 0d)
                {
                    laterJd = 0.5d * (laterJd + earlierJd);
                    dblHOld = 0;
                }
                else
                {
                    dblHOld = (laterJd - earlierJd) / (curCycle - prevCycle) * curCycle;
                }



                if (Math.Abs(curCycle - prevCycle) > 20 & i >= 2)
                {
                    laterJd = 0;
                    break;
                }
                else if (Math.Abs((double)(dblHOld)) < e)
                {
                    // With transitType false the moving value is re-read at the found time, as
                    // declination for -100/-200 and as latitude for -700/-800.
                    if (transitType == false)
                    {
                        if ((aspect == -100d) | (aspect == -200d))
                        {
                            _y1 = GetPlanetDecl(laterJd, transit);
                        }
                        else if ((aspect == -700d) | (aspect == -800d))
                        {
                            _y1 = GetPlanetLatitude(laterJd, transit);
                        }
                    }

                    // -200 and -800 accept only opposite signs at the found time; a same-sign
                    // result sets laterJd to 0.
                    if (aspect == (double)-200m)
                    {
                        if (((Conversion.Val(_y1) >= (double)0m) & (_y2 >= (double)0m)) | ((Conversion.Val(_y1) < (double)0m) & (Conversion.Val(_y2) < (double)0m)))
                        {
                            laterJd = 0;
                            break;
                        }
                    }

                    if (aspect == (double)-800m)
                    {
                        if (((Conversion.Val(_y1) >= (double)0m) & (_y2 >= (double)0m)) | ((Conversion.Val(_y1) < (double)0m) & (Conversion.Val(_y2) < (double)0m)))
                        {
                            laterJd = 0;
                            break;
                        }
                    }
                    break;
                }
                else
                {
                    // A step of 1.001 days or more abandons the search with 0; otherwise laterJd
                    // moves back by the step.
                    earlierJd = laterJd;
                    if (Math.Abs(dblHOld) >= 1.001)
                    {
                        laterJd = (double)0m;
                        break;
                    }
                    else laterJd = laterJd - dblHOld;
                }
            }

            _resultJd = laterJd;
        }
        /// <summary>
        /// Same search as SecantNewOnceBiWheel without the solar-arc and secondary modes. Chart
        /// targets come from the Once tables (HcuspsOnce, AscmcOnce, AscmcDecOnce,
        /// PlanetsPositionsOnce and PlanetsPositionsOnceRect) rather than the radix ones, which
        /// keeps it consistent with the positions DoNatalAspectsOnce measures.
        /// </summary>
        private void SecantNewOnce(double earlierJd, double laterJd, double e, int m, double aspect, int natalPlanets, int transit, bool helio, bool transitType, int aspectcount, int NatalPtidentifier, double natalPlanetValueForCommon)
        {

            double curCycle = default(double), prevCycle = default(double);

            for (var i = (double)1m; i <= m; i++)
            {
                if (helio == false)
                {
                    if (aspect == (double)-100m)
                    {
                        _y1 = GetPlanetDecl(laterJd, transit);
                        _y3 = GetPlanetDecl(earlierJd, transit);
                    }
                    else if (aspect == (double)-200m)
                    {
                        _y1 = GetPlanetDecl(laterJd, transit);
                        _y3 = GetPlanetDecl(earlierJd, transit);
                    }
                    else
                    {
                        _y1 = GetPlanetGeo(laterJd, transit);
                        _y3 = GetPlanetGeo(earlierJd, transit);
                    }
                }
                else
                {
                    if (aspect == (double)-700m)
                    {
                        _y1 = GetPlanetLatitude(laterJd, transit);
                        _y3 = GetPlanetLatitude(earlierJd, transit);
                    }
                    else if (aspect == (double)-800m)
                    {
                        _y1 = GetPlanetLatitude(laterJd, transit);
                        _y3 = GetPlanetLatitude(earlierJd, transit);
                    }
                    else
                    {
                        _y1 = GetPlanetHelio(laterJd, transit);
                        _y3 = GetPlanetHelio(earlierJd, transit);
                    }
                }

                // transitType false recomputes the target from the ephemeris at both times; true
                // reads the Once tables below.
                if (transitType == false)
                {
                    if (helio == false)
                    {
                        if (aspect == (double)-100m)
                        {
                            _y2 = GetPlanetDecl(laterJd, natalPlanets);
                            _y4 = GetPlanetDecl(earlierJd, natalPlanets);
                        }
                        else if (aspect == (double)-200m)
                        {
                            _y2 = GetPlanetDecl(laterJd, natalPlanets);
                            _y4 = GetPlanetDecl(earlierJd, natalPlanets);
                        }
                        else
                        {
                            _y2 = GetPlanetGeo(laterJd, natalPlanets);
                            _y4 = GetPlanetGeo(earlierJd, natalPlanets);
                        }
                    }
                    else
                    {
                        if (aspect == (double)-700m)
                        {
                            _y2 = GetPlanetLatitude(laterJd, transit);
                            _y4 = GetPlanetLatitude(earlierJd, transit);
                        }
                        else if (aspect == (double)-800m)
                        {
                            _y2 = GetPlanetLatitude(laterJd, transit);
                            _y4 = GetPlanetLatitude(earlierJd, transit);
                        }
                        else
                        {
                            _y2 = GetPlanetHelio(laterJd, natalPlanets);
                            _y4 = GetPlanetHelio(earlierJd, natalPlanets);
                        }
                    }
                }
                else if (helio == false)
                {
                    // Declination codes take AscmcDecOnce for codes 100 to 102 and
                    // PlanetsPositionsOnceRect for bodies.
                    if (aspect == (double)-100m)
                    {
                        if (natalPlanets == 100)
                        {
                            _y2 = astroChartCalcs.AscmcDecOnce[0];
                            _y4 = astroChartCalcs.AscmcDecOnce[0];
                        }
                        else if (natalPlanets == 101)
                        {
                            _y2 = astroChartCalcs.AscmcDecOnce[1];
                            _y4 = astroChartCalcs.AscmcDecOnce[1];
                        }

                        else if (natalPlanets == 102)
                        {
                            _y2 = astroChartCalcs.AscmcDecOnce[2];
                            _y4 = astroChartCalcs.AscmcDecOnce[2];
                        }


                        else
                        {
                            _y2 = astroChartCalcs.PlanetsPositionsOnceRect[natalPlanets, 1, 0];
                            _y4 = _y2;
                        }
                    }
                    else if (aspect == (double)-200m)
                    {
                        if (natalPlanets == 100)
                        {
                            _y2 = astroChartCalcs.AscmcDecOnce[0];
                            _y4 = astroChartCalcs.AscmcDecOnce[0];
                        }
                        else if (natalPlanets == 101)
                        {
                            _y2 = astroChartCalcs.AscmcDecOnce[1];
                            _y4 = astroChartCalcs.AscmcDecOnce[1];
                        }
                        else if (natalPlanets == 102)
                        {
                            _y2 = astroChartCalcs.AscmcDecOnce[2];
                            _y4 = astroChartCalcs.AscmcDecOnce[2];
                        }
                        else
                        {
                            _y2 = astroChartCalcs.PlanetsPositionsOnceRect[natalPlanets, 1, 0];
                            _y4 = _y2;
                        }
                    }
                    else if (natalPlanets == 100)
                    {
                        _y2 = astroChartCalcs.HcuspsOnce[1];
                        _y4 = astroChartCalcs.HcuspsOnce[1];

                    }
                    else if (natalPlanets == 101)
                    {
                        _y2 = astroChartCalcs.HcuspsOnce[10];
                        _y4 = astroChartCalcs.HcuspsOnce[10];
                    }

                    else if (natalPlanets == 102)
                    {
                        _y2 = astroChartCalcs.AscmcOnce[3];
                        _y4 = astroChartCalcs.AscmcOnce[3];
                    }
                    else if (NatalPtidentifier == 110 | NatalPtidentifier == 120 | NatalPtidentifier == 130)
                    {
                        _y2 = natalPlanetValueForCommon;
                        _y4 = natalPlanetValueForCommon;
                    }
                    else
                    {
                        _y2 = astroChartCalcs.PlanetsPositionsOnce[natalPlanets, 0, 0, 0];
                        _y4 = _y2;
                    }
                }
                else if (natalPlanets == 100)
                {
                    // Heliocentric targets for codes 100 to 102 still come from HcuspsOnce and
                    // AscmcOnce; bodies come from PlanetsPositionsHelio.
                    _y2 = astroChartCalcs.HcuspsOnce[1];
                    _y4 = astroChartCalcs.HcuspsOnce[1];
                }
                else if (natalPlanets == 101)
                {
                    _y2 = astroChartCalcs.HcuspsOnce[10];
                    _y4 = astroChartCalcs.HcuspsOnce[10];
                }

                else if (natalPlanets == 102)
                {
                    _y2 = astroChartCalcs.AscmcOnce[3];
                    _y4 = astroChartCalcs.AscmcOnce[3];
                }
                else if (NatalPtidentifier == 110 | NatalPtidentifier == 120 | NatalPtidentifier == 130)
                {
                    _y2 = natalPlanetValueForCommon;
                    _y4 = natalPlanetValueForCommon;
                }
                else
                {
                    _y2 = astroChartCalcs.PlanetsPositionsHelio[natalPlanets, 0, 0, 0];
                    _y4 = _y2;
                }

                // Angle codes use the folded signed separation of SecantIngressNew.
                if (aspect >= (double)0m)
                {
                    double  aDiff = (double)(_y2 - _y1);
                    double adblMovement = Math.Abs(_y2 - _y1);
                    if (Conversion.Val(adblMovement) > (double)180m)
                    {
                        adblMovement = (double)360m - adblMovement;
                    }

                    if (((aspect) == -100d) | ((aspect) == -200d))
                    {
                        curCycle = adblMovement - (double)(0.0d);
                    }
                    else
                    {
                        curCycle = adblMovement - (double)(aspect);
                    }

                    if ((Conversion.Val(aDiff) <= -180d) | (Conversion.Val(aDiff) >= (double)0m) & (Conversion.Val(aDiff) < (double)180m))
                    {
                        curCycle = -curCycle;
                    }

                    double dblNextPost = _y4 - _y3;
                    double dblTmpMovement = Math.Abs(_y4 - _y3);
                    if (Conversion.Val(dblTmpMovement) > (double)180m)
                    {
                        dblTmpMovement = (double)360m - dblTmpMovement;
                    }

                    if (((aspect) == -100d) | ((aspect) == -200d))
                    {
                        prevCycle = dblTmpMovement - (double)(0.0d);
                    }
                    else
                    {
                        prevCycle = dblTmpMovement - (double)(aspect);
                    }

                    if ((Conversion.Val(dblNextPost) <= -180d) | (Conversion.Val(dblNextPost) >= (double)0m) & (Conversion.Val(dblNextPost) < (double)180m))
                    {
                        prevCycle = -prevCycle;
                    }
                }

                else if (((aspect) == -100d) | ((aspect) == -700d))
                {
                    // -100/-700 use the plain difference; -200/-800 use magnitudes, and their sign
                    // test after convergence keeps only opposite signs.
                    curCycle = _y2 - _y1;
                    prevCycle = _y4 - _y3;
                }

                else if (((aspect) == -200d) | ((aspect) == -800d))
                {
                    curCycle = Math.Abs(_y2) - Math.Abs(_y1);
                    prevCycle = Math.Abs(_y4) - Math.Abs(_y3);
                }


                double dblHOld;
                if (curCycle - prevCycle == 0d)
                {
                    laterJd = 0.5d * (laterJd + earlierJd);
                    dblHOld = 0;
                }
                else
                {
                    dblHOld = (laterJd - earlierJd) / (curCycle - prevCycle) * curCycle;
                }



                if (Math.Abs(curCycle - prevCycle) > 20 & i >= 2)
                {
                    laterJd = 0;
                    break;
                }
                else if (Math.Abs((double)(dblHOld)) < e)
                {
                    // With transitType false the moving value is re-read at laterJd before the
                    // sign tests.
                    if (transitType == false)
                    {
                        if ((aspect == -100d) | (aspect == -200d))
                        {
                            _y1 = GetPlanetDecl(laterJd, transit);
                        }
                        else if ((aspect == -700d) | (aspect == -800d))
                        {
                            _y1 = GetPlanetLatitude(laterJd, transit);
                        }
                    }

                    if (aspect == (double)-200m)
                    {
                        if (((Conversion.Val(_y1) >= (double)0m) & (_y2 >= (double)0m)) | ((Conversion.Val(_y1) < (double)0m) & (Conversion.Val(_y2) < (double)0m)))
                        {
                            laterJd = 0;
                            break;
                        }
                    }

                    if (aspect == (double)-800m)
                    {
                        if (((Conversion.Val(_y1) >= (double)0m) & (_y2 >= (double)0m)) | ((Conversion.Val(_y1) < (double)0m) & (Conversion.Val(_y2) < (double)0m)))
                        {
                            laterJd = 0;
                            break;
                        }
                    }
                    break;
                }
                else
                {
                    earlierJd = laterJd;
                    if (Math.Abs(dblHOld) >= 1.001)
                    {
                        laterJd = (double)0m;
                        break;
                    }
                    else laterJd = laterJd - dblHOld;
                }
            }

            _resultJd = laterJd;
        }
        /// <summary>
        /// Search for a fixed star reaching the aspect to a target. The star is read only when
        /// CoordSystem is 1 and the code is not -100 or -200; in every other case _y1 and _y3 keep
        /// the values from before the call. The target side follows SecantNew, with solar-arc and
        /// secondary options for body targets. An exception shows a message box and leaves
        /// _resultJd at the laterJd reached so far.
        /// </summary>
        private void SecantFixedStars(double earlierJd, double laterJd, double e, int m, double aspect, int PlanetIdentifier, int natalPlanets, string starName, int CoordSystem, bool transitType, int aspectcount, double natalPlanetValueForCommon, string TrSecSA, double SAValue)
        {
            double   curCycle = default(double), prevCycle = default(double);
            try
            {
                for (var i = 1d; i <= m; i++)
                {
                    if (CoordSystem == 1)
                    {
                        if (aspect == (double)-100m)
                        {
                        }
                        else if (aspect == (double)-200m)
                        {
                        }
                        else
                        {
                            // Each call also rewrites astroGlobals.StarNameReturned, so after the
                            // search it reflects the last lookup.
                            _y1 = GetFixedStarsGeo(laterJd, starName);
                            _y3 = GetFixedStarsGeo(earlierJd, starName);
                        }
                    }
                    else if (aspect == (double)-700m)
                    {
                    }

                    else if (aspect == (double)-800m)
                    {
                    }

                    // transitType false recomputes the target from the ephemeris at both times;
                    // helio -700/-800 leave it untouched.
                    if (transitType == false)
                    {
                        if (CoordSystem == 1)
                        {
                            if (aspect == (double)-100m)
                            {
                                _y2 = GetPlanetDecl(laterJd, natalPlanets);
                                _y4 = GetPlanetDecl(earlierJd, natalPlanets);
                            }
                            else if (aspect == (double)-200m)
                            {
                                _y2 = GetPlanetDecl(laterJd, natalPlanets);
                                _y4 = GetPlanetDecl(earlierJd, natalPlanets);
                            }
                            else
                            {
                                _y2 = GetPlanetGeo(laterJd, natalPlanets);
                                _y4 = GetPlanetGeo(earlierJd, natalPlanets);
                            }
                        }
                        else
                        {
                            if (aspect == (double)-700m)
                            {
                            }
                            else if (aspect == (double)-800m)
                            {
                            }
                            else
                            {
                                _y2 = GetPlanetHelio(laterJd, natalPlanets);
                                _y4 = GetPlanetHelio(earlierJd, natalPlanets);
                            }
                        }
                    }
                    else if (CoordSystem == 1)
                    {
                        // transitType true, geocentric: declination codes read AscmcDec or
                        // PlanetsPositionsRect; longitude codes read the radix chart.
                        if (aspect == (double)-100m)
                        {
                            if (natalPlanets == 100)
                            {
                                _y2 = astroChartCalcs.AscmcDec[0];
                                _y4 = astroChartCalcs.AscmcDec[0];
                            }
                            else if (natalPlanets == 101)
                            {
                                _y2 = astroChartCalcs.AscmcDec[1];
                                _y4 = astroChartCalcs.AscmcDec[1];
                            }

                            else if (natalPlanets == 102)
                            {
                                _y2 = astroChartCalcs.AscmcDec[2];
                                _y4 = astroChartCalcs.AscmcDec[2];
                            }
                            else if (PlanetIdentifier == 110 | PlanetIdentifier == 120 | PlanetIdentifier == 130)
                            {
                                _y2 = natalPlanetValueForCommon;
                                _y4 = natalPlanetValueForCommon;
                            }
                            else
                            {
                                _y2 = astroChartCalcs.PlanetsPositionsRect[natalPlanets, 1, 0];
                                _y4 = _y2;
                            }
                        }
                        else if (aspect == (double)-200m)
                        {
                            if (natalPlanets == 100)
                            {
                                _y2 = astroChartCalcs.AscmcDec[0];
                                _y4 = astroChartCalcs.AscmcDec[0];
                            }
                            else if (natalPlanets == 101)
                            {
                                _y2 = astroChartCalcs.AscmcDec[1];
                                _y4 = astroChartCalcs.AscmcDec[1];
                            }

                            else if (natalPlanets == 102)
                            {
                                _y2 = astroChartCalcs.AscmcDec[2];
                                _y4 = astroChartCalcs.AscmcDec[2];
                            }
                            else if (PlanetIdentifier == 110 | PlanetIdentifier == 120 | PlanetIdentifier == 130)
                            {
                                _y2 = natalPlanetValueForCommon;
                                _y4 = natalPlanetValueForCommon;
                            }
                            else
                            {
                                _y2 = astroChartCalcs.PlanetsPositionsRect[natalPlanets, 1, 0];
                                _y4 = _y2;
                            }
                        }
                        else if (natalPlanets == 100)
                        {
                            _y2 = astroChartCalcs.Hcusps[1];
                            _y4 = astroChartCalcs.Hcusps[1];

                        }
                        else if (natalPlanets == 101)
                        {
                            _y2 = astroChartCalcs.Hcusps[10];
                            _y4 = astroChartCalcs.Hcusps[10];
                        }

                        else if (natalPlanets == 102)
                        {
                            _y2 = astroChartCalcs.AscMc[3];
                            _y4 = astroChartCalcs.AscMc[3];
                        }
                        else if (PlanetIdentifier == 110 | PlanetIdentifier == 120 | PlanetIdentifier == 130)
                        {
                            _y2 = natalPlanetValueForCommon;
                            _y4 = natalPlanetValueForCommon;
                        }
                        // planet and progressed hence SA  
                        else if ((TrSecSA) == ("Solar Arc"))
                        {
                            // Solar-arc target: the ephemeris longitude at laterJd plus SAValue,
                            // with the same value used for both ends.
                            _y2 = GetPlanetGeo(laterJd, natalPlanets) + SAValue;
                            _y4 = _y2;
                        }
                        else if ((TrSecSA) == ("Secondary"))
                        {
                            // Secondary target: the progressed table value, constant over the
                            // window.
                            _y2 = astroChartCalcs.PlanetsPositionsProgressed[natalPlanets, 0, 0, 0];
                            _y4 = _y2;
                        }

                        else
                        {
                            _y2 = astroChartCalcs.PlanetsPositions[natalPlanets, 0, 0, 0];
                            _y4 = _y2;
                        }
                    }
                    else if (natalPlanets == 100)
                    {
                        _y2 = astroChartCalcs.Hcusps[1];
                        _y4 = astroChartCalcs.Hcusps[1];
                    }

                    else if (natalPlanets == 101)
                    {
                        _y2 = astroChartCalcs.Hcusps[10];
                        _y4 = astroChartCalcs.Hcusps[10];
                    }
                    else if (natalPlanets == 102)
                    {
                        _y2 = astroChartCalcs.AscMc[3];
                        _y4 = astroChartCalcs.AscMc[3];
                    }
                    else if (PlanetIdentifier == 110 | PlanetIdentifier == 120 | PlanetIdentifier == 130)
                    {
                        _y2 = natalPlanetValueForCommon;
                        _y4 = natalPlanetValueForCommon;
                    }
                    else
                    {
                        _y2 = astroChartCalcs.PlanetsPositionsHelio[natalPlanets, 0, 0, 0];
                        _y4 = _y2;
                    }

                    // Angle codes use the folded signed separation of SecantIngressNew.
                    if (aspect >= 0d)
                    {
                        double aDiff = (double)(_y2 - _y1);
                        double adblMovement = Math.Abs(_y2 - _y1);
                        if (Conversion.Val(adblMovement) > 180)
                        {
                            adblMovement = 360 - adblMovement;
                        }

                        if (((aspect) == -100d) | ((aspect) == -200d))
                        {
                            curCycle = adblMovement - (double)0.0d;
                        }
                        else
                        {
                            curCycle = adblMovement - (double)(aspect);
                        }

                        if ((Conversion.Val(aDiff) <= -180d) | (Conversion.Val(aDiff) >= 0d) & (Conversion.Val(aDiff) < 180d))
                        {
                            curCycle = -curCycle;
                        }

                        double dblNextPost = _y4 - _y3;
                        double dblTmpMovement = Math.Abs((_y4 - _y3));
                        if (Conversion.Val(dblTmpMovement) > 180)
                        {
                            dblTmpMovement = 360 - dblTmpMovement;
                        }

                        if (((aspect) == -100d) | ((aspect) == -200d))
                        {
                            prevCycle = dblTmpMovement - 0.0d;
                        }
                        else
                        {
                            prevCycle = dblTmpMovement - aspect;
                        }

                        if ((Conversion.Val(dblNextPost) <= -180d) | (Conversion.Val(dblNextPost) >= 0d) & (Conversion.Val(dblNextPost) < 180d))
                        {
                            prevCycle = -prevCycle;
                        }
                    }
                    else if (((aspect) == -100d) | ((aspect) == -700d))
                    {
                        curCycle = _y2 - _y1;
                        prevCycle = _y4 - _y3;
                    }

                    else if (((aspect) == -200d) | ((aspect) == -800d))
                    {
                        curCycle = Math.Abs((double)(_y2)) - Math.Abs((double)(_y1));
                        prevCycle = Math.Abs((double)(_y4)) - Math.Abs((double)(_y3));
                    }


                    double dblHOld;
                    if (curCycle - prevCycle == 0d)
                    {
                        laterJd = 0.5d * (laterJd + earlierJd);
                        dblHOld = 0;
                    }
                    else
                    {
                        dblHOld = (laterJd - earlierJd) / (curCycle - prevCycle) * curCycle;
                    }



                    // Gives up after the first pass when the ends jump by more than 20, or below
                    // when a step reaches 1.001 days.
                    if (Conversion.Val(Math.Abs((double)(curCycle - prevCycle))) > 20 & i >= 2)
                    {
                        laterJd = 0;
                        break;
                    }
                    else if (Conversion.Val(Math.Abs((double)(dblHOld))) < e)
                    {
                        if (transitType == false)
                        {
                        }

                        // -200 and -800 keep only opposite signs at convergence.
                        if (aspect == (double)-200m)
                        {
                            if (((Conversion.Val(_y1) >= 0d) & (_y2 >= (double)0m)) | ((Conversion.Val(_y1) < 0d) & (Conversion.Val(_y2) < (double)0m)))
                            {
                                laterJd = 0;
                                break;
                            }
                        }

                        if (aspect == (double)-800m)
                        {
                            if (((Conversion.Val(_y1) >= 0d) & (_y2 >= (double)0m)) | ((Conversion.Val(_y1) < 0d) & (Conversion.Val(_y2) < (double)0m)))
                            {
                                laterJd = 0;
                                break;
                            }
                        }
                        break;
                    }
                    else
                    {
                        earlierJd = laterJd;
                        if (Conversion.Val(Math.Abs((double)(dblHOld))) >= 1.001)
                        {
                            laterJd = 0;
                            break;
                        }
                        else
                        {
                            laterJd -= dblHOld;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are reported rather than rethrown. The message box uses
                // astroGlobals.AcPersonal as its caption, and ProjectData keeps the Visual Basic
                // Err state in step.
                Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
                Exception exc = ex;
                Telerik.WinControls.RadMessageBox.Show(exc.Message, astroGlobals.AcPersonal, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Exclamation);
                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
            }

            _resultJd = laterJd;
        }
        // calculates a specific aspect
        private void SecantNew(double earlierJd, double laterJd, double e, int m, double aspect, int PlanetIdentifier, int natalPlanets, int transit, int CoordSystem, bool transitType, int aspectcount, double natalPlanetValueForCommon)
        {
            double curCycle = default(double), prevCycle = default(double);
            try
            {
                for (var i = (double)1m; i <= m; i++)
                {
                    // Main search behind DoNatalAspects and DoSrAspects. CoordSystem 1 means
                    // geocentric longitude, or declination for -100/-200; any other value means
                    // heliocentric longitude, or heliocentric latitude for -700/-800. transitType
                    // false recomputes the target at both ends, and true reads radix chart values,
                    // checking codes 100 to 102 before PlanetIdentifier 110/120/130.
                    if (CoordSystem == 1)
                    {
                        if (aspect == (double)-100m)
                        {
                            _y1 = GetPlanetDecl(laterJd, transit);
                            _y3 = GetPlanetDecl(earlierJd, transit);
                        }
                        else if (aspect == (double)-200m)
                        {
                            _y1 = GetPlanetDecl(laterJd, transit);
                            _y3 = GetPlanetDecl(earlierJd, transit);
                        }
                        else
                        {
                            _y1 = GetPlanetGeo(laterJd, transit);
                            _y3 = GetPlanetGeo(earlierJd, transit);
                        }
                    }
                    else if (aspect == (double)-700m)
                    {
                        // Heliocentric latitude for -700 and -800, heliocentric longitude for
                        // everything else.
                        _y1 = GetPlanetLatitude(laterJd, transit);
                        _y3 = GetPlanetLatitude(earlierJd, transit);
                    }
                    else if (aspect == (double)-800m)
                    {
                        _y1 = GetPlanetLatitude(laterJd, transit);
                        _y3 = GetPlanetLatitude(earlierJd, transit);
                    }
                    else
                    {
                        _y1 = GetPlanetHelio(laterJd, transit);
                        _y3 = GetPlanetHelio(earlierJd, transit);
                    }

                    // Target from the ephemeris at both times when transitType is false.
                    if (transitType == false)
                    {
                        if (CoordSystem == 1)
                        {
                            if (aspect == (double)-100m)
                            {
                                _y2 = GetPlanetDecl(laterJd, natalPlanets);
                                _y4 = GetPlanetDecl(earlierJd, natalPlanets);
                            }
                            else if (aspect == (double)-200m)
                            {
                                _y2 = GetPlanetDecl(laterJd, natalPlanets);
                                _y4 = GetPlanetDecl(earlierJd, natalPlanets);
                            }
                            else
                            {
                                _y2 = GetPlanetGeo(laterJd, natalPlanets);
                                _y4 = GetPlanetGeo(earlierJd, natalPlanets);
                            }
                        }
                        else if (aspect == (double)-700m)
                        {
                            _y2 = GetPlanetLatitude(laterJd, transit);
                            _y4 = GetPlanetLatitude(earlierJd, transit);
                        }
                        else if (aspect == (double)-800m)
                        {
                            _y2 = GetPlanetLatitude(laterJd, transit);
                            _y4 = GetPlanetLatitude(earlierJd, transit);
                        }
                        else
                        {
                            _y2 = GetPlanetHelio(laterJd, natalPlanets);
                            _y4 = GetPlanetHelio(earlierJd, natalPlanets);
                        }
                    }
                    else if (CoordSystem == 1)
                    {
                        // Radix declinations for -100/-200: AscmcDec for codes 100 to 102, the
                        // given value for 110/120/130, otherwise PlanetsPositionsRect.
                        if (aspect == (double)-100m)
                        {
                            if (natalPlanets == 100)
                            {
                                _y2 = astroChartCalcs.AscmcDec[0];
                                _y4 = astroChartCalcs.AscmcDec[0];
                            }
                            else if (natalPlanets == 101)
                            {
                                _y2 = astroChartCalcs.AscmcDec[1];
                                _y4 = astroChartCalcs.AscmcDec[1];
                            }

                            else if (natalPlanets == 102)
                            {
                                _y2 = astroChartCalcs.AscmcDec[2];
                                _y4 = astroChartCalcs.AscmcDec[2];
                            }
                            else if (PlanetIdentifier == 110 | PlanetIdentifier == 120 | PlanetIdentifier == 130)
                            {
                                _y2 = natalPlanetValueForCommon;
                                _y4 = natalPlanetValueForCommon;
                            }
                            else
                            {
                                _y2 = astroChartCalcs.PlanetsPositionsRect[natalPlanets, 1, 0];
                                _y4 = _y2;
                            }
                        }
                        else if (aspect == (double)-200m)
                        {
                            if (natalPlanets == 100)
                            {
                                _y2 = astroChartCalcs.AscmcDec[0];
                                _y4 = astroChartCalcs.AscmcDec[0];
                            }
                            else if (natalPlanets == 101)
                            {
                                _y2 = astroChartCalcs.AscmcDec[1];
                                _y4 = astroChartCalcs.AscmcDec[1];
                            }

                            else if (natalPlanets == 102)
                            {
                                _y2 = astroChartCalcs.AscmcDec[2];
                                _y4 = astroChartCalcs.AscmcDec[2];
                            }
                            else if (PlanetIdentifier == 110 | PlanetIdentifier == 120 | PlanetIdentifier == 130)
                            {
                                _y2 = natalPlanetValueForCommon;
                                _y4 = natalPlanetValueForCommon;
                            }
                            else
                            {
                                _y2 = astroChartCalcs.PlanetsPositionsRect[natalPlanets, 1, 0];
                                _y4 = _y2;
                            }
                        }
                        else if (natalPlanets == 100)
                        {
                            _y2 = astroChartCalcs.Hcusps[1];
                            _y4 = astroChartCalcs.Hcusps[1];

                        }
                        else if (natalPlanets == 101)
                        {
                            _y2 = astroChartCalcs.Hcusps[10];
                            _y4 = astroChartCalcs.Hcusps[10];
                        }

                        else if (natalPlanets == 102)
                        {
                            _y2 = astroChartCalcs.AscMc[3];
                            _y4 = astroChartCalcs.AscMc[3];
                        }
                        else if (PlanetIdentifier == 110 | PlanetIdentifier == 120 | PlanetIdentifier == 130)
                        {
                            _y2 = natalPlanetValueForCommon;
                            _y4 = natalPlanetValueForCommon;
                        }
                        else
                        {
                            _y2 = astroChartCalcs.PlanetsPositions[natalPlanets, 0, 0, 0];
                            _y4 = _y2;
                        }
                    }
                    else if (natalPlanets == 100)
                    {
                        // Heliocentric chart targets: codes 100 to 102 from Hcusps and AscMc,
                        // bodies from PlanetsPositionsHelio.
                        _y2 = astroChartCalcs.Hcusps[1];
                        _y4 = astroChartCalcs.Hcusps[1];

                    }
                    else if (natalPlanets == 101)
                    {
                        _y2 = astroChartCalcs.Hcusps[10];
                        _y4 = astroChartCalcs.Hcusps[10];
                    }

                    else if (natalPlanets == 102)
                    {
                        _y2 = astroChartCalcs.AscMc[3];
                        _y4 = astroChartCalcs.AscMc[3];
                    }
                    else if (PlanetIdentifier == 110 | PlanetIdentifier == 120 | PlanetIdentifier == 130)
                    {
                        _y2 = natalPlanetValueForCommon;
                        _y4 = natalPlanetValueForCommon;
                    }
                    else
                    {
                        _y2 = astroChartCalcs.PlanetsPositionsHelio[natalPlanets, 0, 0, 0];
                        _y4 = _y2;
                    }

                    // Angle codes use the folded signed separation of SecantIngressNew.
                    if (aspect >= 0d)
                    {
                        double aDiff = (double)(_y2 - _y1);
                        double adblMovement = Math.Abs(_y2 - _y1);
                        if (Conversion.Val(adblMovement) > 180)
                        {
                            adblMovement = 360 - adblMovement;
                        }

                        if (((aspect) == -100d) | ((aspect) == -200d))
                        {
                            curCycle = adblMovement - (double)(0.0d);
                        }
                        else
                        {
                            curCycle = adblMovement - (double)(aspect);
                        }

                        if ((Conversion.Val(aDiff) <= -180d) | (Conversion.Val(aDiff) >= 0d) & (Conversion.Val(aDiff) < 180d))
                        {
                            curCycle = -curCycle;
                        }

                        double dblNextPost = _y4 - _y3;
                        double dblTmpMovement = Math.Abs(_y4 - _y3);
                        if (Conversion.Val(dblTmpMovement) > 180)
                        {
                            dblTmpMovement = 360 - dblTmpMovement;
                        }

                        if (((aspect) == -100d) | ((aspect) == -200d))
                        {
                            prevCycle = dblTmpMovement - (double)(0.0d);
                        }
                        else
                        {
                            prevCycle = dblTmpMovement - (double)(aspect);
                        }

                        if ((Conversion.Val(dblNextPost) <= -180d) | (Conversion.Val(dblNextPost) >= 0d) & (Conversion.Val(dblNextPost) < 180d))
                        {
                            prevCycle = -prevCycle;
                        }
                    }
                    else if (((aspect) == -100d) | ((aspect) == -700d))
                    {
                        // -100/-700 use the plain difference; -200/-800 use magnitudes, and their
                        // sign test after convergence keeps only opposite signs.
                        curCycle = _y2 - _y1;
                        prevCycle = _y4 - _y3;
                    }

                    else if (((aspect) == -200d) | ((aspect) == -800d))
                    {
                        curCycle = Math.Abs(_y2) - Math.Abs(_y1);
                        prevCycle = Math.Abs(_y4) - Math.Abs(_y3);
                    }


                    double dblHOld;
                    if (curCycle - prevCycle == 0d)
                    {
                        laterJd = 0.5d * (laterJd + earlierJd);
                        dblHOld = 0;
                    }
                    else
                    {
                        dblHOld = (laterJd - earlierJd) / (curCycle - prevCycle) * curCycle;
                    }



                    // Gives up with 0 on a jump of more than 20 after the first pass.
                    if (Math.Abs(curCycle - prevCycle) > 20 & i >= 2)
                    {
                        laterJd = 0;
                        break;
                    }
                    else if (Conversion.Val(Math.Abs((double)(dblHOld))) < e)
                    {
                        // With transitType false the moving value is re-read at the found time
                        // before the sign tests.
                        if (transitType == false)
                        {
                            if ((aspect == -100d) | (aspect == -200d))
                            {
                                _y1 = GetPlanetDecl(laterJd, transit);
                            }
                            else if ((aspect == -700d) | (aspect == -800d))
                            {
                                _y1 = GetPlanetLatitude(laterJd, transit);
                            }
                        }

                        if (aspect == (double)-200m)
                        {
                            if (((Conversion.Val(_y1) >= 0d) & (_y2 >= 0d)) | ((Conversion.Val(_y1) < 0d) & (Conversion.Val(_y2) < 0d)))
                            {
                                laterJd = 0;
                                break;
                            }
                        }

                        if (aspect == (double)-800m)
                        {
                            if (((Conversion.Val(_y1) >= 0d) & (_y2 >= 0d)) | ((Conversion.Val(_y1) < 0d) & (Conversion.Val(_y2) < 0d)))
                            {
                                laterJd = 0;
                                break;
                            }
                        }
                        break;
                    }
                    else
                    {
                        earlierJd = laterJd;
                        if (Conversion.Val(Math.Abs((double)(dblHOld))) >= 1.001)
                        {
                            laterJd = 0;
                            break;
                        }
                        else
                            laterJd = laterJd - dblHOld;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is shown to the user and the method still writes _resultJd from
                // the laterJd reached.
                Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
                Exception exc = ex;
                Telerik.WinControls.RadMessageBox.Show(exc.Message, astroGlobals.AcPersonal, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Exclamation);
                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
            }

            _resultJd = laterJd;
        }
        /// <summary>
        /// Heliocentric ecliptic longitude in degrees for a Universal Time Julian day, from the
        /// Swiss Ephemeris. The native call fills six values through a reference to the array's
        /// first element, so the array must hold at least six doubles.
        /// </summary>
        internal static double GetPlanetHelio(double givenJd, int pnum)
        {
            // instantiate matrix to fill
            double[] xp = new double[7];


            double givenJd1 = givenJd;
            double tjdUt = givenJd1;
            StringBuilder serr = new System.Text.StringBuilder(256);
            // The flag constants are single bits, so adding them combines them the same way |
            // would.
            int iflag = swephLib.SEFLG_HELCTR + swephLib.SEFLG_SPEED + swephLib.SEFLG_SWIEPH;
            NativeMethods.swe_calc_ut(tjdUt, pnum, iflag, ref xp[0], serr);


            return xp[0];
        }
        /// <summary>
        /// Same heliocentric call as GetPlanetHelio, but returns xp[1], the ecliptic latitude.
        /// </summary>
        private double GetPlanetLatitude(double givenJd, int pnum)
        {
            // instantiate matrix to fill

            double[] xp = new double[7];

            StringBuilder serr = new System.Text.StringBuilder(256);
            double givenJd1 = givenJd;
            double tjdUt = givenJd1;
            NativeMethods.swe_calc_ut(tjdUt, pnum, swephLib.SEFLG_HELCTR + swephLib.SEFLG_SPEED + swephLib.SEFLG_SWIEPH, ref xp[0], serr);
            return xp[1];
        }
        /// <summary>
        /// SEFLG_EQUATORIAL switches the output to right ascension and declination, so xp[1] is the
        /// geocentric declination in degrees.
        /// </summary>
        internal static double GetPlanetDecl(double givenJd, int pnum)
        {
            // instantiate matrix to fill
            double[] xp = new double[7];
            StringBuilder serr = new System.Text.StringBuilder(256);
            double givenJd1 = givenJd;
            double tjdUt = givenJd1;
            int iflag = swephLib.SEFLG_EQUATORIAL + swephLib.SEFLG_SPEED + swephLib.SEFLG_SWIEPH;
            NativeMethods.swe_calc_ut(tjdUt, pnum, iflag, ref xp[0], serr);
            return xp[1];
        }
        /// <summary>
        /// Same computation as GetAspectSeparation, used by DoFixedStarAspects: the star sits in
        /// _p1 and the target in _p2. It returns the straight-line ratio and sets _sepT1 and
        /// _sepT0, with 1000 for equal separations.
        /// </summary>
        private double GetAspectSeparationForFixedStars(double aspect)
        {
            if (aspect >= 0d)
            {
                double  dblConjunctDiff = _p2PosLater - _p1PosLater;
                double dblMovement = Math.Abs(_p2PosLater - _p1PosLater);

                if (Conversion.Val(dblMovement) > 180)
                {
                    dblMovement = 360 - dblMovement;
                }

                if (aspect == -100d)
                {
                    _sepT1 = dblMovement - (double)(0.0d);
                }
                else
                {
                    _sepT1 = dblMovement - (double)(aspect);
                }

                if ((Conversion.Val(dblConjunctDiff) <= -180) | (Conversion.Val(dblConjunctDiff) >= 0d) & (Conversion.Val(dblConjunctDiff) < 180d))
                {
                    _sepT1 = -_sepT1;
                }

                dblConjunctDiff = _p2Pos - _p1Pos;
                dblMovement = Math.Abs(_p2Pos - _p1Pos);
                if (Conversion.Val(dblMovement) > 180)
                {
                    dblMovement = 360 - dblMovement;
                }

                if (aspect == -100d)
                {
                    _sepT0 = dblMovement - (double)(0.0d);
                }
                else
                {
                    _sepT0 = dblMovement - (double)(aspect);
                }

                if ((Conversion.Val(dblConjunctDiff) <= -180) | (Conversion.Val(dblConjunctDiff) >= 0d) & (Conversion.Val(dblConjunctDiff) < 180d))
                {
                    _sepT0 = -_sepT0;
                }

                // When the later separation is negative, the earlier one is raised by 360 before
                // the ratio, as in GetAspectSeparation.
                if (_sepT1 < 0d)
                {
                    _sepT0 += 360d;
                }
            }

            else if (((aspect) == -100d) | ((aspect) == -700d))
            {
                // -100/-700 compare the raw Dl values, and -200/-800 their magnitudes.
                _sepT1 = _p2PosLaterDl - _p1PosLaterDl;
                _sepT0 = _p2PosDl - _p1PosDl;
            }

            else if (((aspect) == -200d) | ((aspect) == -800d))
            {
                _sepT1 = Math.Abs(_p2PosLaterDl) - Math.Abs(_p1PosLaterDl);
                _sepT0 = Math.Abs(_p2PosDl) - Math.Abs(_p1PosDl);
            }


            double dblHOld;
            if (_sepT1 - _sepT0 == 0d)
            {
                dblHOld = 1000;
            }
            else
            {
                dblHOld = _sepT1 / (_sepT1 - _sepT0);
            }

            return dblHOld;
        }
        /// <summary>
        /// Sets _sepT1 and _sepT0 from the four static positions and returns _sepT1 / (_sepT1 -
        /// _sepT0), the fraction of the window, counted back from the later time, where a straight
        /// line through the two separations crosses zero. Example: _sepT0 = -2 and _sepT1 = 1 give
        /// 1/3, a crossing two thirds into the window.
        /// </summary>
        private double GetAspectSeparation(double aspect)
        {
            double  dblConjunctDiff;
            if (aspect >= 0d)
            {
                // Same folded signed separation as the secant methods: _p1PosLater 15, _p2PosLater
                // 100 and aspect 90 give 85 - 90 = -5, flipped to _sepT1 = 5.
                dblConjunctDiff = _p2PosLater - _p1PosLater;
                double dblMovement = Math.Abs(_p2PosLater - _p1PosLater);

                if (Conversion.Val(dblMovement) > 180)
                {
                    dblMovement = 360 - dblMovement;
                }

                if (aspect == -100d)
                {
                    _sepT1 = dblMovement - 0.0d;
                }
                else
                {
                    _sepT1 = dblMovement - aspect;
                }

                if ((Conversion.Val(dblConjunctDiff) <= (double)-180m) | (Conversion.Val(dblConjunctDiff) >= 0d) & (Conversion.Val(dblConjunctDiff) < (double)180m))
                {
                    _sepT1 = -_sepT1;
                }

                dblConjunctDiff = _p2Pos - _p1Pos;
                dblMovement = Math.Abs(_p2Pos - _p1Pos);
                if (Conversion.Val(dblMovement) > 180)
                {
                    dblMovement = 360 - dblMovement;
                }

                if (aspect == (double)-100m)
                {
                    _sepT0 = dblMovement - 0.0d;
                }
                else
                {
                    _sepT0 = dblMovement - aspect;
                }

                if ((Conversion.Val(dblConjunctDiff) <= -180) | (Conversion.Val(dblConjunctDiff) >= 0d) & (Conversion.Val(dblConjunctDiff) < 180d))
                {
                    _sepT0 = -_sepT0;
                }

                // When the later separation is negative, 360 is added to the earlier one: _sepT1 =
                // -1 with _sepT0 = 2 becomes 362, and the ratio is -1 / -363, about 0.003.
                if (_sepT1 < 0d)
                {
                    _sepT0 += 360d;
                }
            }

            else if (aspect == (double)-100m || aspect == (double)-700m)
            {
                // -100 and -700 compare the raw Dl values without folding; any negative code not
                // listed here leaves _sepT1 and _sepT0 from the previous call.
                _sepT1 = _p2PosLaterDl - _p1PosLaterDl;
                _sepT0 = _p2PosDl - _p1PosDl;
            }

            else if (aspect == (double)-200m || aspect == (double)-800m)
            {
                // -200 and -800 compare magnitudes, so 10 against -10 gives 0.
                _sepT1 = Math.Abs(_p2PosLaterDl) - Math.Abs(_p1PosLaterDl);
                _sepT0 = Math.Abs(_p2PosDl) - Math.Abs(_p1PosDl);
            }


            double dblHOld;
            // Equal separations would divide by zero; 1000 lies far outside the callers' limit of
            // 1.001, so such a window is never searched.
            if (_sepT1 - _sepT0 == 0d)
            {
                dblHOld = 1000;
            }
            else
            {
                dblHOld = _sepT1 / (_sepT1 - _sepT0);
            }

            return dblHOld;
        }
        /// <summary>
        /// Shared counter: true resets it and returns 0, false adds one and returns the new value,
        /// so a reset followed by two false calls yields 0, 1, 2.
        /// </summary>
        internal int getIncNumber(bool starting)
        {
            if (starting == true)
                _incNumber = 0;
            else
                _incNumber += 1;
           return _incNumber;
        }
        /// <summary>
        /// Fills the window positions for an anchored search and then shifts them all by aspectSize
        /// * 180. The moving point comes from the ephemeris, geocentric or heliocentric.
        /// transitType 3 leaves the target fields untouched, transitType 1 computes the target, and
        /// any other type pins it to natalPlanet.
        /// </summary>
        internal void GetTransitPlanetPositionsAnchor(double earlierJd, double laterJd, int natalPlanet, int transit, bool helio, int transitType, double aspectSize, int intHowManyPls)
        {

            if (helio == false)
            {
                _p1PosLater = GetPlanetGeo(laterJd, transit);
                _p1Pos = GetPlanetGeo(earlierJd, transit);
            }
            else
            {
                _p1PosLater = GetPlanetHelio(laterJd, transit);
                _p1Pos = GetPlanetHelio(earlierJd, transit);
            }


            if (transitType != 3)
            {
                if (transitType == 1)
                {
                    if (helio == false)
                    {
                        // intHowManyPls 1 sets the target to 0 at both times instead of reading a
                        // body.
                        if (intHowManyPls == 1)
                        {
                            _p2PosLater = 0;
                            _p2Pos = 0;
                        }
                        else
                        {

                            // The geocentric target also gets its declinations, which the
                            // -100/-200 sign checks read; the heliocentric branch below leaves
                            // them unchanged.
                            _p2PosLater = GetPlanetGeo(laterJd, natalPlanet);
                            _p2Pos = GetPlanetGeo(earlierJd, natalPlanet);
                            _p2PosLaterDl = GetPlanetDecl(laterJd, natalPlanet);
                            _p2PosDl = GetPlanetDecl(earlierJd, natalPlanet);
                        }
                    }
                    else
                    {
                        _p2PosLater = GetPlanetHelio(laterJd, natalPlanet);
                        _p2Pos = GetPlanetHelio(earlierJd, natalPlanet);
                    }
                }
                else
                {
                    // natalPlanet is taken as a longitude here, not a body number.
                    _p2PosLater = natalPlanet;
                    _p2Pos = natalPlanet;


                }

            }


            // Both points move by the same amount, so their differences, and hence
            // GetAspectSeparation, are unchanged, while the stored longitudes can exceed 360: with
            // aspectSize 1, a target at 300 becomes 480. The Dl fields are not shifted.
            _p1PosLater += ((double)aspectSize * 180);
            _p2PosLater += ((double)aspectSize * 180);
            _p1Pos += ((double)aspectSize * 180);
            _p2Pos += ((double)aspectSize * 180);

        }
        /// <summary>
        /// Packs minutes after the decimal point: 12.5 gives 12 + 30 / 100 = 12.30. Int rounds
        /// down, so -12.5 gives -13 + 0.30 = -12.70.
        /// </summary>
        private static double ConvertDecToDm(double x)
        {
            return Conversion.Int((double)(x)) + (x - Conversion.Int((double)(x))) * (double)60m / (double)100m;
        }
        /// <summary>
        /// Turns a Julian day into calendar text in _calendar using integer steps only, leaving the
        /// parts in _kw, _jtw and _ikw.
        /// </summary>
        private static void GetCalendarDay(double jd)
        {
            double Y, M;

            double ab;

            // Adding 0.5 makes the calendar day change at each x.5 Julian day.
            Y = Conversion.Int(jd + 0.5d) + 68569d;
            M = Conversion.Int(4.0 * Y / 146097d);
            Y -= Conversion.Int((146097d * M + 3d) / 4d);


            ab = Conversion.Int(4000d * (Y + 1d) / 1461001d);
            Y -= Conversion.Int(1461d * ab / 4d) - 31d;
            _jtw = Conversion.Int(80d * Y / 2447d);


            _kw = Y - Conversion.Int(2447d * _jtw / 80d);

            // Int(_jtw / 11) is 1 when _jtw is 11 or more; it takes 12 from _jtw and adds one to
            // _ikw.
            Y = Conversion.Int(_jtw / 11d);
            _jtw = _jtw + 2d - 12d * Y;
            _ikw = 100d * (M - 49d) + ab + Y;
            // Conversion.Str puts a space before a non-negative number, hence the LTrim calls;
            // values under 10 get a leading '0', so 5 becomes "05".
            string TMP = Conversion.Str(_jtw);

            if (_jtw < 10d)
            {
                TMP = "0" + Strings.LTrim(TMP);
            }

            string M2 = Conversion.Str(_kw);
            if (_kw < 10d)
            {
                M2 = "0" + Strings.LTrim(M2);
            }

            TMP = Strings.LTrim(TMP);
            M2 = Strings.LTrim(M2);

            // The year keeps only the last four characters of its Str form, so a year below 1000
            // keeps its leading space inside the text.
            _calendar = Strings.LTrim(M2 + "/" + TMP + "/" + Strings.Right(Conversion.Str(_ikw), 4));
        }

        /// <summary>
        /// Ingress fill: the moving body from the ephemeris at both times. Only transitType 3 sets
        /// the target, to natalPlanet taken as a longitude; other types leave the _p2 fields from
        /// the previous fill.
        /// </summary>
        internal void GetTransitPlanetPositionsIngress(double earlierJd, double laterJd, int natalPlanet, int transit, bool helio, int transitType)
        {

            if (helio == false)
            {
                _p1PosLater = GetPlanetGeo(laterJd, transit);
                _p1Pos = GetPlanetGeo(earlierJd, transit);
            }
            else
            {
                _p1PosLater = GetPlanetHelio(laterJd, transit);
                _p1Pos = GetPlanetHelio(earlierJd, transit);
            }

            if (transitType == 3)
            {
                _p2PosLater = natalPlanet;
                _p2Pos = natalPlanet;

            }
        }
        /// <summary>
        /// Fill for fixed-star searches: the star's geocentric longitude at both times, read only
        /// when CoordSystem is 1. The target follows the usual rules: ephemeris values when
        /// transitType is false, otherwise the Once chart tables, a given longitude, or solar-arc
        /// and secondary positions for bodies.
        /// </summary>
        internal void GetFixedStarPositions(double earlierJd, double laterJd, int NatalPtidentifier, int natalPlanet, string StarName, int CoordSystem, bool transitType, double natalPlanetValueForCommon, string TrSecSA, double SAValue)
        {
            if (CoordSystem == 1)
            {
                _p1PosLater = GetFixedStarsGeo(laterJd, StarName);
                _p1Pos = GetFixedStarsGeo(earlierJd, StarName);
            }

            // transitType false: geocentric longitude and declination, a given longitude, or
            // heliocentric longitude and latitude.
            if (transitType == false)
            {
                if (CoordSystem == 1)
                {
                    _p2PosLater = GetPlanetGeo(laterJd, natalPlanet);
                    _p2Pos = GetPlanetGeo(earlierJd, natalPlanet);
                    _p2PosLaterDl = GetPlanetDecl(laterJd, natalPlanet);
                    _p2PosDl = GetPlanetDecl(earlierJd, natalPlanet);
                }
                else if (NatalPtidentifier == 110 | NatalPtidentifier == 120 | NatalPtidentifier == 130)
                {
                    _p2PosLater = natalPlanetValueForCommon;
                    _p2Pos = natalPlanetValueForCommon;
                }
                else
                {
                    _p2PosLater = GetPlanetHelio(laterJd, natalPlanet);
                    _p2Pos = GetPlanetHelio(earlierJd, natalPlanet);
                    _p2PosLaterDl = GetPlanetLatitude(laterJd, natalPlanet);
                    _p2PosDl = GetPlanetLatitude(earlierJd, natalPlanet);
                }
            }
            else if (natalPlanet == (double)-500m)
            {
                _p2PosLater = astroChartCalcs.PlanetsPositionsOnce[natalPlanet, 0, 0, 0];
                _p2Pos = astroChartCalcs.PlanetsPositionsOnce[natalPlanet, 0, 0, 0];
            }
            else if (natalPlanet == (double)-600m)
            {
            }
            else if (natalPlanet == 100)
            {
                // Codes 100 to 102 read HcuspsOnce and AscmcOnce, with the Dl fields taken from
                // AscmcOnce as well.
                _p2PosLater = astroChartCalcs.HcuspsOnce[1];
                _p2Pos = astroChartCalcs.HcuspsOnce[1];
                _p2PosLaterDl = astroChartCalcs.AscmcOnce[0];
                _p2PosDl = astroChartCalcs.AscmcOnce[0];
            }

            else if (natalPlanet == 101)
            {
                _p2PosLater = astroChartCalcs.HcuspsOnce[10];
                _p2Pos = astroChartCalcs.HcuspsOnce[10];
                _p2PosLaterDl = astroChartCalcs.AscmcOnce[1];
                _p2PosDl = astroChartCalcs.AscmcOnce[1];
            }
            else if (natalPlanet == 102)
            {
                _p2PosLater = astroChartCalcs.AscmcOnce[3];
                _p2Pos = astroChartCalcs.AscmcOnce[3];
                _p2PosLaterDl = astroChartCalcs.AscmcOnce[2];
                _p2PosDl = astroChartCalcs.AscmcOnce[2];
            }

            else if (NatalPtidentifier == 110 | NatalPtidentifier == 120 | NatalPtidentifier == 130)
            {
                _p2PosLater = natalPlanetValueForCommon;
                _p2Pos = natalPlanetValueForCommon;
            }
            else if (CoordSystem == 1)
            {
                // Body targets with CoordSystem 1: solar arc recomputes the ephemeris longitude
                // plus SAValue, secondary reads the progressed table, and otherwise
                // PlanetsPositionsOnce is used.
                if ((TrSecSA) == ("Solar Arc"))
                {
                    _p2PosLater = GetPlanetGeo(laterJd, natalPlanet) + SAValue;
                    _p2Pos = GetPlanetGeo(earlierJd, natalPlanet) + SAValue;
                }
                else if ((TrSecSA) == ("Secondary"))
                {
                    _p2PosLater = astroChartCalcs.PlanetsPositionsProgressed[natalPlanet, 0, 0, 0];
                    _p2Pos = astroChartCalcs.PlanetsPositionsProgressed[natalPlanet, 0, 0, 0];
                }
                else if (CoordSystem == 1)
                {
                    _p2PosLater = astroChartCalcs.PlanetsPositionsOnce[natalPlanet, 0, 0, 0];
                    _p2Pos = astroChartCalcs.PlanetsPositionsOnce[natalPlanet, 0, 0, 0];
                }

                else
                {
                    _p2PosLater = astroChartCalcs.PlanetsPositionsHelio[natalPlanet, 0, 0, 0];
                    _p2Pos = astroChartCalcs.PlanetsPositionsHelio[natalPlanet, 0, 0, 0];
                }
            }
        }

        // calculates movement between 2 times
        internal void GetTransitPlanetPositionsNew(double earlierJd, double laterJd, int NatalPtidentifier, int natalPlanet, int transit, int CoordSystem, bool transitType, double natalPlanetValueForCommon, int typeofTransit)
        {


            // typeofTransit 1 copies the moving body's radix table values into both ends, so it
            // does not move within the window; typeofTransit 2 computes it from the ephemeris at
            // both ends. Any other value with CoordSystem 1 leaves the _p1 fields unchanged. With
            // CoordSystem other than 1 the ephemeris heliocentric longitude and latitude are used.
            if (CoordSystem == 1)
            {
                if (typeofTransit == 1)
                {
                    _p1PosLater = astroChartCalcs.PlanetsPositions[transit, 0, 0, 0];
                    _p1Pos = astroChartCalcs.PlanetsPositions[transit, 0, 0, 0];
                    _p1PosLaterDl = astroChartCalcs.PlanetsPositionsRect[transit, 1, 0];
                    _p1PosDl = astroChartCalcs.PlanetsPositionsRect[transit, 1, 0];
                }
                else if (typeofTransit == 2)
                {
                    _p1PosLater = GetPlanetGeo(laterJd, transit);
                    _p1Pos = GetPlanetGeo(earlierJd, transit);
                    _p1PosLaterDl = GetPlanetDecl(laterJd, transit);
                    _p1PosDl = GetPlanetDecl(earlierJd, transit);
                }
            }
            else
            {
                _p1PosLater = GetPlanetHelio(laterJd, transit);
                _p1Pos = GetPlanetHelio(earlierJd, transit);
                _p1PosLaterDl = GetPlanetLatitude(laterJd, transit);
                _p1PosDl = GetPlanetLatitude(earlierJd, transit);
            }

            // transitType false reads the target from the ephemeris at both times. transitType
            // true reads the radix chart: Hcusps, AscMc[3] and AscmcDec for codes 100 to 102, the
            // given longitude for 110/120/130, and PlanetsPositions or PlanetsPositionsHelio for
            // bodies.
            if (transitType is false)
            {
                if (CoordSystem == 1)
                {
                    _p2PosLater = GetPlanetGeo(laterJd, natalPlanet);
                    _p2Pos = GetPlanetGeo(earlierJd, natalPlanet);
                    _p2PosLaterDl = GetPlanetDecl(laterJd, natalPlanet);
                    _p2PosDl = GetPlanetDecl(earlierJd, natalPlanet);
                }
                else if (NatalPtidentifier == 110 | NatalPtidentifier == 120 | NatalPtidentifier == 130)
                {
                    _p2PosLater = natalPlanetValueForCommon;
                    _p2Pos = natalPlanetValueForCommon;
                }
                else
                {
                    _p2PosLater = GetPlanetHelio(laterJd, natalPlanet);
                    _p2Pos = GetPlanetHelio(earlierJd, natalPlanet);
                    _p2PosLaterDl = GetPlanetLatitude(laterJd, natalPlanet);
                    _p2PosDl = GetPlanetLatitude(earlierJd, natalPlanet);
                }
            }
            else if (natalPlanet == (double)-500m)
            {
                _p2PosLater = astroChartCalcs.PlanetsPositions[natalPlanet, 0, 0, 0];
                _p2Pos = astroChartCalcs.PlanetsPositions[natalPlanet, 0, 0, 0];
            }
            else if (natalPlanet == (double)-600m)
            {
            }
            else if (natalPlanet == 100)
            {
                _p2PosLater = astroChartCalcs.Hcusps[1];
                _p2Pos = astroChartCalcs.Hcusps[1];
                _p2PosLaterDl = astroChartCalcs.AscmcDec[0];
                _p2PosDl = astroChartCalcs.AscmcDec[0];
            }

            else if (natalPlanet == 101)
            {
                _p2PosLater = astroChartCalcs.Hcusps[10];
                _p2Pos = astroChartCalcs.Hcusps[10];
                _p2PosLaterDl = astroChartCalcs.AscmcDec[1];
                _p2PosDl = astroChartCalcs.AscmcDec[1];
            }

            else if (natalPlanet == 102)
            {
                _p2PosLater = astroChartCalcs.AscMc[3];
                _p2Pos = astroChartCalcs.AscMc[3];
                _p2PosLaterDl = astroChartCalcs.AscmcDec[2];
                _p2PosDl = astroChartCalcs.AscmcDec[2];
            }
            else if (NatalPtidentifier == 110 | NatalPtidentifier == 120 | NatalPtidentifier == 130)
            {
                _p2PosLater = natalPlanetValueForCommon;
                _p2Pos = natalPlanetValueForCommon;
            }
            else if (CoordSystem == 1)
            {
                _p2PosLater = astroChartCalcs.PlanetsPositions[natalPlanet, 0, 0, 0];
                _p2Pos = astroChartCalcs.PlanetsPositions[natalPlanet, 0, 0, 0];
                _p2PosLaterDl = astroChartCalcs.PlanetsPositionsRect[natalPlanet, 1, 0];
                _p2PosDl = astroChartCalcs.PlanetsPositionsRect[natalPlanet, 1, 0];
            }
            else
            {
                _p2PosLater = astroChartCalcs.PlanetsPositionsHelio[natalPlanet, 0, 0, 0];
                _p2Pos = astroChartCalcs.PlanetsPositionsHelio[natalPlanet, 0, 0, 0];
            }
        }

        // calculates movement between 2 times given biwheel
        internal void GetTransitPlanetPositionsNewOnceBiwheel(double earlierJd, double laterJd, int natalPlanet, int transit, bool helio, bool transitType, int natalPtidentifier, double natalPlanetValueForCommon, string TrSecSA, double SAValue)
        {

            // Solar arc adds SAValue to radix values and sets no Dl fields; secondary reads
            // progressed tables including the Dl fields; anything else uses the ephemeris at both
            // times. In the first two modes the moving point has the same value at both ends.
            if (helio == false)
            {
                if ((TrSecSA) == ("Solar Arc"))
                {
                    if (transit == 100)
                    {
                        _p1PosLater = astroChartCalcs.Hcusps[1] + SAValue;
                        _p1Pos = astroChartCalcs.Hcusps[1] + SAValue;
                    }
                    else if (transit == 101)
                    {
                        _p1PosLater = astroChartCalcs.Hcusps[10] + SAValue;
                        _p1Pos = astroChartCalcs.Hcusps[10] + SAValue;
                    }

                    else if (transit == 102)
                    {
                        _p1PosLater = astroChartCalcs.AscMc[3] + SAValue;
                        _p1Pos = astroChartCalcs.AscMc[3] + SAValue;
                    }
                    else
                    {
                        _p1PosLater = astroChartCalcs.PlanetsPositions[transit, 0, 0, 0] + SAValue;
                        _p1Pos = _p1PosLater;
                    }
                }
                else if ((TrSecSA) == ("Secondary"))
                {
                    if (transit == 100)
                    {
                        _p1PosLater = astroChartCalcs.HcuspsOnceProgressed[1];
                        _p1Pos = astroChartCalcs.HcuspsOnceProgressed[1];
                        _p1PosLaterDl = astroChartCalcs.AscmcDecOnceProgressed[0];
                        _p1PosDl = astroChartCalcs.AscmcDecOnceProgressed[0];
                    }
                    else if (transit == 101)
                    {
                        _p1PosLater = astroChartCalcs.HcuspsOnceProgressed[10];
                        _p1Pos = astroChartCalcs.HcuspsOnceProgressed[10];
                        _p1PosLaterDl = astroChartCalcs.AscmcDecOnceProgressed[1];
                        _p1PosDl = astroChartCalcs.AscmcDecOnceProgressed[1];
                    }

                    else if (transit == 102)
                    {
                        _p1PosLater = astroChartCalcs.AscmcDecOnceProgressed[2];
                        _p1Pos = astroChartCalcs.AscmcDecOnceProgressed[2];
                        _p1PosLaterDl = astroChartCalcs.AscmcDecOnceProgressed[2];
                        _p1PosDl = astroChartCalcs.AscmcDecOnceProgressed[2];
                    }
                    else
                    {
                        _p1PosLater = astroChartCalcs.PlanetsPositionsProgressed[transit, 0, 0, 0];
                        _p1Pos = astroChartCalcs.PlanetsPositionsProgressed[transit, 0, 0, 0];
                        _p1PosLaterDl = astroChartCalcs.PlanetsPositionsProgressedRect[transit, 1, 0];
                        _p1PosDl = astroChartCalcs.PlanetsPositionsProgressedRect[transit, 1, 0];
                    }
                }

                else
                {
                    _p1PosLater = GetPlanetGeo(laterJd, transit);
                    _p1Pos = GetPlanetGeo(earlierJd, transit);
                    _p1PosLaterDl = GetPlanetDecl(laterJd, transit);
                    _p1PosDl = GetPlanetDecl(earlierJd, transit);
                }
            }
            else
            {
                _p1PosLater = GetPlanetHelio(laterJd, transit);
                _p1Pos = GetPlanetHelio(earlierJd, transit);
                _p1PosLaterDl = GetPlanetLatitude(laterJd, transit);
                _p1PosDl = GetPlanetLatitude(earlierJd, transit);
            }

            // Target rules as in GetTransitPlanetPositionsNew, reading the radix chart tables when
            // transitType is true.
            if (transitType == false)
            {
                if (helio == false)
                {
                    _p2PosLater = GetPlanetGeo(laterJd, natalPlanet);
                    _p2Pos = GetPlanetGeo(earlierJd, natalPlanet);
                    _p2PosLaterDl = GetPlanetDecl(laterJd, natalPlanet);
                    _p2PosDl = GetPlanetDecl(earlierJd, natalPlanet);
                }
                else if (natalPtidentifier == 110 | natalPtidentifier == 120 | natalPtidentifier == 130)
                {
                    _p2PosLater = natalPlanetValueForCommon;
                    _p2Pos = natalPlanetValueForCommon;
                }
                else
                {
                    _p2PosLater = GetPlanetHelio(laterJd, natalPlanet);
                    _p2Pos = GetPlanetHelio(earlierJd, natalPlanet);
                    _p2PosLaterDl = GetPlanetLatitude(laterJd, natalPlanet);
                    _p2PosDl = GetPlanetLatitude(earlierJd, natalPlanet);
                }
            }
            else if (natalPlanet == (double)-500m)
            {
                _p2PosLater = astroChartCalcs.PlanetsPositions[natalPlanet, 0, 0, 0];
                _p2Pos = astroChartCalcs.PlanetsPositions[natalPlanet, 0, 0, 0];
            }
            else if (natalPlanet == (double)-600m)
            {
            }
            else if (natalPlanet == 100)
            {
                _p2PosLater = astroChartCalcs.Hcusps[1];
                _p2Pos = astroChartCalcs.Hcusps[1];
                _p2PosLaterDl = astroChartCalcs.AscmcDec[0];
                _p2PosDl = astroChartCalcs.AscmcDec[0];
            }

            else if (natalPlanet == 101)
            {
                _p2PosLater = astroChartCalcs.Hcusps[10];
                _p2Pos = astroChartCalcs.Hcusps[10];
                _p2PosLaterDl = astroChartCalcs.AscmcDec[1];
                _p2PosDl = astroChartCalcs.AscmcDec[1];
            }

            else if (natalPlanet == 102)
            {
                _p2PosLater = astroChartCalcs.AscMc[3];
                _p2Pos = astroChartCalcs.AscMc[3];
                _p2PosLaterDl = astroChartCalcs.AscmcDec[2];
                _p2PosDl = astroChartCalcs.AscmcDec[2];
            }
            else if (natalPtidentifier == 110 | natalPtidentifier == 120 | natalPtidentifier == 130)
            {
                _p2PosLater = natalPlanetValueForCommon;
                _p2Pos = natalPlanetValueForCommon;
            }
            else if (!helio)
            {
                _p2PosLater = astroChartCalcs.PlanetsPositions[natalPlanet, 0, 0, 0];
                _p2Pos = astroChartCalcs.PlanetsPositions[natalPlanet, 0, 0, 0];
                _p2PosLaterDl = astroChartCalcs.PlanetsPositionsRect[natalPlanet, 1, 0];
                _p2PosDl = astroChartCalcs.PlanetsPositionsRect[natalPlanet, 1, 0];
            }
            else
            {
                _p2PosLater = astroChartCalcs.PlanetsPositionsHelio[natalPlanet, 0, 0, 0];
                _p2Pos = astroChartCalcs.PlanetsPositionsHelio[natalPlanet, 0, 0, 0];
            }
        }

        // calculates movement between 2 times given once ie the match day
        internal void GetTransitPlanetPositionsNewOnce(double earlierJd, double laterJd, int natalPlanet, int transit, bool helio, bool transitType, int NatalPtidentifier, double natalPlanetValueForCommon, int typeOfTransit)
        {

            // typeOfTransit 1 copies the moving body's Once table values into both ends; other
            // types use the ephemeris. Codes 100 to 102 leave the _p1 fields unchanged in
            // geocentric mode, and heliocentric mode always uses the ephemeris.
            if (helio == false)
            {
                if (typeOfTransit == 1)
                {
                    if (transit == 100 | transit == 101 | transit == 102)
                    {
                        ;
                    }
                    else
                    {
                        _p1PosLater = astroChartCalcs.PlanetsPositionsOnce[transit, 0, 0, 0];
                        _p1Pos = astroChartCalcs.PlanetsPositionsOnce[transit, 0, 0, 0];
                        _p1PosLaterDl = astroChartCalcs.PlanetsPositionsOnceRect[transit, 1, 0];
                        _p1PosDl = astroChartCalcs.PlanetsPositionsOnceRect[transit, 1, 0];
                    }
                }
                else if (transit == 100 | transit == 101 | transit == 102)
                {
                    ;
                }
                else
                {
                    _p1PosLater = GetPlanetGeo(laterJd, transit);
                    _p1Pos = GetPlanetGeo(earlierJd, transit);
                    _p1PosLaterDl = GetPlanetDecl(laterJd, transit);
                    _p1PosDl = GetPlanetDecl(earlierJd, transit);
                }
            }
            else
            {
                _p1PosLater = GetPlanetHelio(laterJd, transit);
                _p1Pos = GetPlanetHelio(earlierJd, transit);
                _p1PosLaterDl = GetPlanetLatitude(laterJd, transit);
                _p1PosDl = GetPlanetLatitude(earlierJd, transit);
            }

            // Target rules as in GetTransitPlanetPositionsNew, but chart values come from the Once
            // tables: HcuspsOnce, AscmcOnce, AscmcDecOnce, PlanetsPositionsOnce and
            // PlanetsPositionsOnceRect.
            if (transitType == false)
            {
                if (helio == false)
                {
                    _p2PosLater = GetPlanetGeo(laterJd, natalPlanet);
                    _p2Pos = GetPlanetGeo(earlierJd, natalPlanet);
                    _p2PosLaterDl = GetPlanetDecl(laterJd, natalPlanet);
                    _p2PosDl = GetPlanetDecl(earlierJd, natalPlanet);
                }
                else if (NatalPtidentifier == 110 | NatalPtidentifier == 120 | NatalPtidentifier == 130)
                {
                    _p2PosLater = natalPlanetValueForCommon;
                    _p2Pos = natalPlanetValueForCommon;
                }
                else
                {
                    _p2PosLater = GetPlanetHelio(laterJd, natalPlanet);
                    _p2Pos = GetPlanetHelio(earlierJd, natalPlanet);
                    _p2PosLaterDl = GetPlanetLatitude(laterJd, natalPlanet);
                    _p2PosDl = GetPlanetLatitude(earlierJd, natalPlanet);
                }
            }
            else if (natalPlanet == (double)-500m)
            {
                _p2PosLater = astroChartCalcs.PlanetsPositionsOnce[natalPlanet, 0, 0, 0];
                _p2Pos = astroChartCalcs.PlanetsPositionsOnce[natalPlanet, 0, 0, 0];
            }
            else if (natalPlanet == (double)-600m)
            {
            }

            else if (natalPlanet == 100)
            {
                _p2PosLater = astroChartCalcs.HcuspsOnce[1];
                _p2Pos = astroChartCalcs.HcuspsOnce[1];
                _p2PosLaterDl = astroChartCalcs.AscmcDecOnce[0];
                _p2PosDl = astroChartCalcs.AscmcDecOnce[0];
            }

            else if (natalPlanet == 101)
            {
                _p2PosLater = astroChartCalcs.HcuspsOnce[10];
                _p2Pos = astroChartCalcs.HcuspsOnce[10];
                _p2PosLaterDl = astroChartCalcs.AscmcDecOnce[1];
                _p2PosDl = astroChartCalcs.AscmcDecOnce[1];
            }
            else if (natalPlanet == 102)
            {
                _p2PosLater = astroChartCalcs.AscmcOnce[3];
                _p2Pos = astroChartCalcs.AscmcOnce[3];
                _p2PosLaterDl = astroChartCalcs.AscmcDecOnce[2];
                _p2PosDl = astroChartCalcs.AscmcDecOnce[2];
            }

            else if (NatalPtidentifier == 110 | NatalPtidentifier == 120 | NatalPtidentifier == 130)
            {
                _p2PosLater = natalPlanetValueForCommon;
                _p2Pos = natalPlanetValueForCommon;
            }

            else if (!helio)
            {
                _p2PosLater = astroChartCalcs.PlanetsPositionsOnce[natalPlanet, 0, 0, 0];
                _p2Pos = astroChartCalcs.PlanetsPositionsOnce[natalPlanet, 0, 0, 0];
                _p2PosLaterDl = astroChartCalcs.PlanetsPositionsOnceRect[natalPlanet, 1, 0];
                _p2PosDl = astroChartCalcs.PlanetsPositionsOnceRect[natalPlanet, 1, 0];
            }
            else
            {
                _p2PosLater = astroChartCalcs.PlanetsPositionsHelio[natalPlanet, 0, 0, 0];
                _p2Pos = astroChartCalcs.PlanetsPositionsHelio[natalPlanet, 0, 0, 0];
            }
        }

        // calculates movement between 2 times eclipses
        internal void GetTransitPlanetPositionsEclipse(double earlierJd, double laterJd, double natalPlanets, int transit, bool helio, int transitType)
        {
            // Eclipse fill: the moving body's ephemeris longitude at both times, with declinations
            // in geocentric mode only. transitType 3 and 1 leave the target as it was, and any
            // other type pins it to natalPlanets taken as a longitude.
            if (helio == false)
            {
                _p1PosLater = GetPlanetGeo(laterJd, transit);
                _p1Pos = GetPlanetGeo(earlierJd, transit);
                _p1PosLaterDl = GetPlanetDecl(laterJd, transit);
                _p1PosDl = GetPlanetDecl(earlierJd, transit);
            }
            else
            {
                _p1PosLater = GetPlanetHelio(laterJd, transit);
                _p1Pos = GetPlanetHelio(earlierJd, transit);
            }

            switch (transitType)
            {
                case 3:
                    {
                        break;
                    }
                case 1:
                    {
                        break;
                    }
                default:
                    {
                        _p2PosLater = natalPlanets;
                        _p2Pos = natalPlanets;
                        break;
                    }
            }
        }
        /// <summary>
        /// Looks up the named star through swe_fixstar_ut, which may rewrite the name in the
        /// buffer. StarNameReturned is cleared first and set to the buffer text only when the
        /// returned flag is positive, in which case xp[0], the longitude, is returned; otherwise
        /// the method returns -1 and the name stays empty.
        /// </summary>
        internal double GetFixedStarsGeo(double givenJd, string starNName)
        {
            // instantiate matrix to fill
            double[] xp = new double[7];
            StringBuilder serr = new System.Text.StringBuilder(256);

            double givenJd1 = givenJd;
            double tjdUt = givenJd1;
            StringBuilder star = new System.Text.StringBuilder(41);
            star.Append(starNName);
            int iflag = swephLib.SEFLG_SPEED | swephLib.SEFLG_SWIEPH;
            astroGlobals.StarNameReturned = "";
            int returnFlag = NativeMethods.swe_fixstar_ut(star, tjdUt, iflag, ref xp[0], serr);


            if (returnFlag > 0)
            {
                astroGlobals.StarNameReturned = star.ToString();
                return xp[0];
            }
            else
                return -1;
        }
        /// <summary>
        /// Geocentric ecliptic longitude in degrees for a Universal Time Julian day, from the Swiss
        /// Ephemeris with its own ephemeris files and speeds requested.
        /// </summary>
        internal static double GetPlanetGeo(double givenJd, int pNum)
        {
            // instantiate matrix to fill
            double[] xp = new double[7];
            StringBuilder serr = new System.Text.StringBuilder(256);
            double givenJd1 = givenJd;
            double tjdUt = givenJd1;
            int iflag = swephLib.SEFLG_SPEED + swephLib.SEFLG_SWIEPH;
            NativeMethods.swe_calc_ut(tjdUt, pNum, iflag, ref xp[0], serr);
            return xp[0];

        }

        // Solar Return aspects
        internal bool DoSrAspects(double aspect, bool transitType, int transit, int natalPlanets, int NatalPtidentifier, double jdStartEnd, int intBeforeOrb, int intAfterOrb, int CoordSystem)
        {

            // Solar-return search: there is no within-orb shortcut, only the ratio test and
            // SecantNew decide. On a hit inside the day it publishes the exact time through
            // astroGlobals.SRdate, SRHour and SRMin and returns true. Call it after filling the
            // _p* fields for the same window.
            bool helio1;
            if (CoordSystem == 1)
                helio1 = false;
            else
                helio1 = true;

            bool yearly = false;
            double separation = GetAspectSeparation(aspect);
            if (Math.Abs(separation) < 1.001d)
            {
                // NatalPtidentifier goes in as PlanetIdentifier, with 0 as the given longitude, so
                // a target identifier of 110, 120 or 130 is measured against longitude 0.
                SecantNew(jdStartEnd, jdStartEnd + 1d, 0.00007d, 100, aspect, NatalPtidentifier, natalPlanets, transit, CoordSystem, transitType, 0, 0d);

                double dblYrTest = Conversion.Val(Strings.Format(_resultJd, "0.000"));

                if (dblYrTest >= jdStartEnd & dblYrTest < jdStartEnd + 1d)
                {
                    GARRITIX.PelveVio.astroMain.exactAspect _InstanceexactAspect;
                    // The exactAspect entry is added with no fields set; the time itself is
                    // published only through the astroGlobals fields.
                    _InstanceexactAspect = new GARRITIX.PelveVio.astroMain.exactAspect();
                    GARRITIX.PelveVio.astroMain.exactAspect _EexactAspect;


                    _EexactAspect = _InstanceexactAspect;

                    int I1 = 0, m1 = 0, d1 = 0, H1 = 0, MN1 = 0;
                    double S1 = 0;
                    // Unlike the event rows, this converts the exact _resultJd, so SRHour and
                    // SRMin give the found hour and minute in UTC.
                    NativeMethods.swe_jdut1_to_utc(_resultJd, 1, ref I1, ref m1, ref d1, ref H1, ref MN1, ref S1);
                    DateTime _dt1;
                    _dt1 = new DateTime(I1, m1, d1, H1, MN1, (int)Math.Round(Conversion.Fix(S1)));
                    astroGlobals.SRdate = _dt1;
                    astroGlobals.SRHour = H1;
                    astroGlobals.SRMin = MN1;

                    astroFinance.InstanceOfexactAspect.Add(_InstanceexactAspect);
                    _EexactAspect = null;
                    return true;
                }

                else
                {
                    return false;
                }
            }
            return false;
        }
        /// <summary>
        /// Reports a star meeting a target on the day that starts at jdStartEnd and returns true
        /// once a row is added. It expects GetFixedStarPositions to have filled the _p* fields for
        /// the same window. The row always carries the glyph for 0, whatever aspect is searched.
        /// </summary>
        internal bool DoFixedStarAspects(double aspect, bool transitType, string starName, int natalPlanets, int NatalPtidentifier, double jdStartEnd, int intBeforeOrb, int intAfterOrb, int CoordSystem, bool boolProm, DateTime dateReq, string TrSecSA, double SAValue, DateTime secondaryDate)
        {
            bool helio1;
            if (CoordSystem == 1)
                helio1 = false;
            else
                helio1 = true;

            bool fixedStarAspectFound = false;

            try
            {
                // Separation between natal planet(_p2) and transiting Planet(_p1) for
                // 0 (Constant)passage of day
                // 1 (Constant)passage of day
                double separationFixedStars = GetAspectSeparationForFixedStars(aspect);

                // Is this an exact aspect on day of analysis ?   
                if (Math.Abs(_sepT1) <= 1d & _withinOrb1 == "")
                {
                    // Within 1 degree at the later time: the later positions serve as the result
                    // and no search runs; this method has no -100/-200 sign rules.
                    _y2 = _p2PosLater;
                    _y1 = _p1PosLater;
                }

                else if (Math.Abs(separationFixedStars) < 1.001d)
                {
                    // SecantFixedStars receives NatalPtidentifier as its PlanetIdentifier and 0 as
                    // the given longitude.
                    SecantFixedStars(jdStartEnd, jdStartEnd + 1d, 0.00007d, 100, aspect, NatalPtidentifier, natalPlanets, starName, CoordSystem, transitType, 0, 0d, TrSecSA, SAValue);

                    double dblYrTest = Conversion.Val(Strings.Format(_resultJd, "0.000"));

                    if (dblYrTest >= jdStartEnd & dblYrTest < jdStartEnd + 1d)
                    {
                      
                    }
                    else
                    {
                        return fixedStarAspectFound;
                    }
                }

                else
                {
                    return fixedStarAspectFound;
                }

                double dblMovement2;
                // Both CoordSystem branches fold the gap the same way: 350 against 5 gives 15.
                // Once the time lies in the day, the arc is only measured for display; no orb
                // limit is applied.
                if (CoordSystem == 1)
                {
                    helio1 = false;

                    if (Math.Abs(_y1 - _y2) > 180)
                    {
                        dblMovement2 = 360 - Math.Abs(_y1 - _y2);
                    }

                    else
                    {
                        dblMovement2 = Math.Abs(_y1 - _y2);
                    }
                }

                else if (Math.Abs(_y1 - _y2) > 180)
                {
                    dblMovement2 = 360 - Math.Abs(_y1 - _y2);
                }

                else
                {
                    dblMovement2 = Math.Abs(_y1 - _y2);
                }


                GARRITIX.PelveVio.astroMain.fixedStars _InstancefixedStars;
                _InstancefixedStars = new GARRITIX.PelveVio.astroMain.fixedStars();
                GARRITIX.PelveVio.astroMain.fixedStars _EfixedStars;
                _EfixedStars = _InstancefixedStars;
                _EfixedStars.StarName = starName;
                _EfixedStars.PlanetGlyph = calcSelectedAspects.get_planet_font2(natalPlanets);
                _EfixedStars.AspectGlyph = calcSelectedAspects.GetAspectFont(0d, false);
                // The orb text holds only the minutes of the arc. Below 10 degrees it gains a "'"
                // suffix, so 0.5 gives "30'", while 12.5 gives plain "30".
                string dblTester = GetMinutes(dblMovement2);
                if (Conversion.Val(dblMovement2) < 10)
                {
                    dblTester = dblTester.PadLeft(2, '0') + "'";
                }

                _EfixedStars.Orb = dblTester;
                _EfixedStars.Prominent = boolProm;
                // Secondary rows are dated by secondaryDate, and all others by dateReq.
                if ((TrSecSA) == ("Secondary"))
                {
                    _EfixedStars.DateRequested = secondaryDate;
                }
                else
                {
                    _EfixedStars.DateRequested = dateReq;
                }

                _EfixedStars = null;
                astroFinance.InstanceOfFixedStars.Add(_InstancefixedStars);
                fixedStarAspectFound = true; // returns true if aspect found, ensures no need to carry on with inner loop

            }
            catch (Exception ex)
            {
                // An exception is shown to the user; fixedStarAspectFound is set only after the
                // Add, so it stays false if anything before that throws.
                Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
                Exception exc = ex;
                Telerik.WinControls.RadMessageBox.Show(exc.Message, astroGlobals.AcPersonal, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Exclamation);
                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
            }

            return fixedStarAspectFound;
        }
    }
}
