/*
 * Searches a date range for aspects between moving points and natal points. Each public method
 * turns its dates into Swiss Ephemeris Julian days with Gregorian-calendar flag 1. It then walks
 * each configured combination one day at a time: for every day it asks a fresh calcSelectedAspects
 * to compute positions for the window from dj to dj + 1, then asks the same object to test that
 * day for the combination's aspect. All shared state lives in static members: the combination
 * lists and result lists on astroFinance, and the stop flag and progression dates on astroGlobals.
 * Callers must fill the combination lists before calling. The mode string decides whether the
 * range comes from the caller's dates or from a stored progression date.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Telerik.WinControls;

namespace GARRITIX.PelveVio.aspects
{
    /// <summary>
    /// Declares no fields. Each method builds its own calcSelectedAspects worker and reads and
    /// writes only static astroFinance and astroGlobals members, so whatever one call leaves there
    /// is seen by the next until a method clears its own result list.
    /// </summary>
    public class calcAspects
    {
        //' this one is used to do Displayed Aspects Data 
        internal void CalcStandardNatalAspectsOnceBiWheelEvents(DateTime startdate, DateTime enddate, bool boolBiWheel, bool helio, string TrSecSA, double SAValue)
        {
            // Empties the event result list and resets the stop flag, then branches on the mode.
            // If the mode is not "Transit", "Solar Arc" or "Secondary", both Julian days stay 0
            // and the method returns having only cleared the list. The "Transit" branch computes
            // the range but starts no search of its own.
            astroFinance.InstanceOfListOfNatalAspectsResultsOnceEvent.Clear();
            int intNbtCombos = astroFinance.InstanceOfAspectsTransitToNatalCombination
                .Count;
            var aspects = new GARRITIX.PelveVio.CalcSelectedAspects.calcSelectedAspects();
            astroGlobals.BoolStopCalulating = false;
            double startingJd = 0d;
            double endingJd = 0d;
            // Operators.CompareString with false does an exact, case-sensitive binary comparison,
            // so "transit" or "Transit " does not match this branch.
            if (Operators.CompareString(TrSecSA, "Transit", false) == 0)
            {
                // The time of day becomes a decimal hour, so 09:45 passes as 9 + 45/60 = 9.75.
                // Seconds are dropped, and the final 1 selects the Gregorian calendar in
                // swe_julday.
                startingJd = NativeMethods.swe_julday(DateAndTime.Year(startdate), DateAndTime.Month(startdate), startdate.Day,
                startdate.Hour + (startdate.Minute / 60.0d), 1);
                endingJd = NativeMethods.swe_julday(DateAndTime.Year(enddate), DateAndTime.Month(enddate), enddate.Day,
                enddate.Hour + (enddate.Minute / 60.0d), 1);
            }
            else
            {
                if (Operators.CompareString(TrSecSA, "Solar Arc", false) == 0)
                {
                    DateTime dtStartdate = startdate;
                    DateTime dtEnddate = enddate;
                    startingJd = NativeMethods.swe_julday(dtStartdate.Year, dtStartdate.Month, dtStartdate.Day,
                    dtStartdate.Hour + (dtStartdate.Minute / 60.0d), 1);
                    endingJd = NativeMethods.swe_julday(dtEnddate.Year, dtEnddate.Month, dtEnddate.Day,
                    dtEnddate.Hour + (dtEnddate.Minute / 60.0d), 1);
                    // Without the aspect combination list there is nothing to scan, so the method
                    // returns before DoSAForEvents and the event result list stays empty.
                    if (astroFinance.InstanceOfAspectsTransitToNatalCombinationForAspects is null)
                    {
                        return;
                    }

                    var outValue = astroChartCalcs.PlanetsPositions[0, 0, 0, 0];

                    // Years are turned into a day count and added to the start date. For example,
                    // start 2000-03-01 and end 2030-01-01 give 30, so the end moves to 2000-03-31.
                    // If enddate has an earlier year than startdate, the shifted end falls before
                    // the start and the day loop in DoSAForEvents runs no times.
                    int intDiffYears = checked(dtEnddate.Year - dtStartdate.Year);
                    dtEnddate = dtStartdate.AddDays(intDiffYears);
                    endingJd = NativeMethods.swe_julday(dtEnddate.Year, dtEnddate.Month, dtEnddate.Day,
                    dtEnddate.Hour + (dtEnddate.Minute / 60.0d), 1);
                    double[] COORDYear = new double[1];

                    COORDYear = null;
                    dtEnddate = new DateTime(2015, 8, 17);
                    int intCOORDnLoop = 0;
                    int loopTo = dtEnddate.Year;
                    for (int intCOORDYear = dtStartdate.Year; intCOORDYear <= loopTo; intCOORDYear = checked(intCOORDYear + 1))
                    {
                        COORDYear = (double[])Utils.CopyArray(COORDYear, new double[checked(intCOORDnLoop + 1)]);
                        COORDYear[intCOORDnLoop] = intCOORDYear;
                        intCOORDnLoop = checked(intCOORDnLoop + 1);
                    }

                    // Receives the Julian day of the original start and the shifted end, so the
                    // solar arc scan covers one day per year of the requested span.
                    DoSAForEvents(startingJd, endingJd, SAValue);
                    return;
                }
                else
                {
                    if (Operators.CompareString(TrSecSA, "Secondary", false) == 0)
                    {
                        // Both ends are read from astroGlobals.ProgressionChartDateEvent, so
                        // startingJd equals endingJd. The day loop below therefore runs exactly
                        // once, and startdate and enddate play no part in this mode.
                        int ProgressionChartDateYear = astroGlobals.ProgressionChartDateEvent.Year;
                        int ProgressionChartDateMonth = astroGlobals.ProgressionChartDateEvent.Month;
                        int ProgressionChartDateDay = astroGlobals.ProgressionChartDateEvent.Day;
                        double ProgressionChartDateHour = astroGlobals.ProgressionChartDateEvent.Hour;
                        double ProgressionChartDateMinute = astroGlobals.ProgressionChartDateEvent.Minute;
                        startingJd = NativeMethods.swe_julday(ProgressionChartDateYear, ProgressionChartDateMonth, ProgressionChartDateDay,
                        ProgressionChartDateHour + ProgressionChartDateMinute / 60.0d, 1);
                        ProgressionChartDateYear = astroGlobals.ProgressionChartDateEvent.Year;
                        ProgressionChartDateMonth = astroGlobals.ProgressionChartDateEvent.Month;
                        ProgressionChartDateDay = astroGlobals.ProgressionChartDateEvent.Day;
                        ProgressionChartDateHour = astroGlobals.ProgressionChartDateEvent.Hour;
                        ProgressionChartDateMinute = astroGlobals.ProgressionChartDateEvent.Minute;
                        endingJd = NativeMethods.swe_julday(ProgressionChartDateYear, ProgressionChartDateMonth, ProgressionChartDateDay,
                        ProgressionChartDateHour + ProgressionChartDateMinute / 60.0d, 1);
                        if (astroFinance.InstanceOfAspectsTransitToNatalCombinationForAspects is null)
                        {
                            return;
                        }

                        foreach (var paTran in astroFinance.InstanceOfAspectsTransitToNatalCombinationForAspects)
                        {
                            // Only combinations whose Type is 0 are scanned here. All others are
                            // skipped without any position call.
                            if (paTran.Type == 0)
                            {
                                aspects._withinOrb1 = "";
                                double dy;
                                double dx;
                                dx = startingJd;
                                dy = endingJd;
                                // Steps whole days from the start Julian day while dj stays at or
                                // below the end. For example, start 2451545.0 and end 2451547.5
                                // visit 2451545, 2451546 and 2451547, and the next value, 2451548,
                                // exceeds the end.
                                for (double dj = dx, dk = dy; dj <= dk; dj += 1d)
                                {
                                    // The natal point is stored as a double and is rounded to an
                                    // int with Math.Round's default to-even rule, so 4.5 becomes 4
                                    // and 5.5 becomes 6. The checked cast throws OverflowException
                                    // if the value is outside the int range.
                                    aspects.GetTransitPlanetPositionsNewOnceBiwheel(dj, dj + 1, checked((int)Math.Round(paTran.NatalPointValue)),
                                    paTran.TransitingPointValue, helio, boolBiWheel,
                                    0, 0, TrSecSA, SAValue);
                                    // Positions for day dj are requested before this test for the
                                    // same day. When the test returns true, _withinOrb1 is emptied
                                    // and the loop keeps going, so one combination can report on
                                    // several days of the range.
                                    if (aspects.DoNatalAspectsOnceBiWheel(paTran.AspectNameValue, boolBiWheel, paTran.TransitingPointValue,
                                    checked((int)Math.Round(paTran.NatalPointValue)), dj, 0, 0, helio, 0, 0d, null, TrSecSA, SAValue))
                                    {
                                        aspects._withinOrb1 = "";
                                    }
                                }

                                intNbtCombos = checked(intNbtCombos - 1);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Solar arc scan for the event path. It keeps only the combinations that pass the filter
        /// below and runs each across the whole Julian-day range. It always passes helio false,
        /// bi-wheel true and the literal mode "Solar Arc", and it uses the Events variant of the
        /// aspect test. If the combination list is null, it does nothing.
        /// </summary>
        private void DoSAForEvents(double startingJd, double endingJd, double SAValueEvent)
        {
            int intNbtCombos = astroFinance.InstanceOfAspectsTransitToNatalCombination
                .Count;
            var aspects = new GARRITIX.PelveVio.CalcSelectedAspects.calcSelectedAspects();
            astroGlobals.BoolStopCalulating = false;
            if (astroFinance.InstanceOfAspectsTransitToNatalCombinationForAspects != null)
            {
                var listStandardPlanets = new List<GARRITIX.PelveVio.TransitsToNatal.combinationTransitsToNatalForAspects>();
                // Keeps entries whose transiting point is 0, whose natal point is 4 or 5, and
                // whose aspect is 0, 60 or 120. The non-short-circuit & and | still combine as
                // ordinary boolean AND and OR here. Unlike the other scans, this one does not look
                // at Type.
                listStandardPlanets = astroFinance
                    .InstanceOfAspectsTransitToNatalCombinationForAspects.FindAll(p => (
                    (p.TransitingPointValue == 0) & ((p.NatalPointValue == 4d) |
                    (p.NatalPointValue == 5d)) & ((p.AspectNameValue == 0.0d) | (p.AspectNameValue == 60.0d) |
                    (p.AspectNameValue == 120.0d))));
                foreach (var paTran in listStandardPlanets)
                {
                    aspects._withinOrb1 = "";
                    double dy;
                    double dx;
                    dx = startingJd;
                    dy = endingJd;
                    for (double dj = dx, dk = dy; dj <= dk; dj += 1d)
                    {
                        // The helio and bi-wheel flags are fixed here rather than taken from the
                        // caller. The solar arc amount comes in as SAValueEvent and is passed
                        // unchanged to both calls.
                        aspects.GetTransitPlanetPositionsNewOnceBiwheel(dj, dj + 1,
                        checked((int)Math.Round(paTran.NatalPointValue)), paTran.TransitingPointValue, false,
                        true, 0, 0, "Solar Arc", SAValueEvent);
                        if (aspects.DoNatalAspectsOnceBiWheelEvents(paTran.AspectNameValue, true, paTran.TransitingPointValue,
                        checked((int)Math.Round(paTran.NatalPointValue)), dj, 0, 0, false, 0, 0d, null, "Solar Arc", SAValueEvent))
                        {
                            aspects._withinOrb1 = "";
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Empties the single-pass result list and resets the stop flag. The mode then decides the
        /// range. "Transit" and "Solar Return" use the caller's dates and return after one pass.
        /// "Solar Arc" and "Secondary" both use astroGlobals.ProgressionChartDate as start and end,
        /// so each combination is tested for a single day. Only "Solar Arc" goes on to the extra
        /// passes after the branches. "Secondary" and any unmatched mode return without them.
        /// </summary>
        internal void CalcStandardNatalAspectsOnceBiWheel(DateTime startdate, DateTime enddate, bool boolBiWheel, bool helio, string TrSecSA, double SAValue)
        {
            astroFinance.InstanceOfListOfNatalAspectsResultsOnce.Clear();
            int intNbtCombos = astroFinance.InstanceOfAspectsTransitToNatalCombination
                .Count;
            var aspects = new GARRITIX.PelveVio.CalcSelectedAspects.calcSelectedAspects();
            astroGlobals.BoolStopCalulating = false;
            double startingJd;
            double endingJd;
            if ((Operators.CompareString(TrSecSA, "Transit", false) == 0)
                | (Operators.CompareString(TrSecSA, "Solar Return", false) == 0))
            {
                startingJd = NativeMethods.swe_julday(DateAndTime.Year(startdate), DateAndTime.Month(startdate), startdate.Day,
                startdate.Hour + startdate.Minute / 60.0d, 1);
                endingJd = NativeMethods.swe_julday(DateAndTime.Year(enddate), DateAndTime.Month(enddate), enddate.Day,
                enddate.Hour + enddate.Minute / 60.0d, 1);
                // Combinations are visited in ascending transiting-point order. LINQ OrderBy is
                // stable, so entries with equal transiting points keep their list order.
                var OrderedCombo = astroFinance.InstanceOfAspectsTransitToNatalCombinationForAspects.OrderBy(p => p.TransitingPointValue);
                foreach (var paTran in OrderedCombo)
                {
                    aspects._withinOrb1 = "";
                    double dy;
                    double dx;
                    dx = startingJd;
                    dy = endingJd;
                    for (double dj = dx, dk = dy; dj <= dk; dj += 1d)
                    {
                        aspects.GetTransitPlanetPositionsNewOnceBiwheel(dj, dj + 1,
                        checked((int)Math.Round(paTran.NatalPointValue)), paTran.TransitingPointValue, helio,
                        boolBiWheel, 0, 0, TrSecSA, SAValue);
                        if (aspects.DoNatalAspectsOnceBiWheel(paTran.AspectNameValue, boolBiWheel, paTran.TransitingPointValue,
                        checked((int)Math.Round(paTran.NatalPointValue)), dj, 0, 0, helio, 0, 0d, null, TrSecSA, SAValue))
                        {
                            aspects._withinOrb1 = "";
                        }
                    }

                    intNbtCombos = checked(intNbtCombos - 1);
                }

                // Ends the transit and solar return run here, so the identifier 140 pass and the
                // eclipse pass below never run for these modes.
                return;
            }
            else
            {
                // Reads ProgressionChartDate, not the ProgressionChartDateEvent used by the event
                // method. No return follows this branch, so after its ordered scan control goes on
                // to the passes below, reusing the same single-day range.
                if (Operators.CompareString(TrSecSA, "Solar Arc", false) == 0)
                {
                    DateTime dt1 = astroGlobals.ProgressionChartDate;
                    int startYear = dt1.Year;
                    DateTime dt2 = astroGlobals.ProgressionChartDate;
                    int startMonth = dt2.Month;
                    DateTime dt3 = astroGlobals.ProgressionChartDate;
                    int startDay = dt3.Day;
                    DateTime dt4 = astroGlobals.ProgressionChartDate;
                    double startHour = dt4.Hour;
                    DateTime dt5 = astroGlobals.ProgressionChartDate;
                    startingJd = NativeMethods.swe_julday(startYear, startMonth, startDay,
                    startHour + dt5.Minute / 60.0d, 1);
                    dt2 = astroGlobals.ProgressionChartDate;
                    int endYear = dt2.Year;
                    dt5 = astroGlobals.ProgressionChartDate;
                    int endMonth = dt5.Month;
                    dt4 = astroGlobals.ProgressionChartDate;
                    int endDay = dt4.Day;
                    dt3 = astroGlobals.ProgressionChartDate;
                    double endHour = dt3.Hour;
                    dt1 = astroGlobals.ProgressionChartDate;
                    endingJd = NativeMethods.swe_julday(endYear, endMonth,
                    endDay, endHour + dt1.Minute / 60.0d, 1);
                    if (astroFinance.InstanceOfAspectsTransitToNatalCombinationForAspects != null)
                    {
                        var OrderedCombo = astroFinance.InstanceOfAspectsTransitToNatalCombinationForAspects.OrderBy(p => p.TransitingPointValue);
                        foreach (var paTran in OrderedCombo)
                        {
                            aspects._withinOrb1 = "";
                            double dy;
                            double dx;
                            dx = startingJd;
                            dy = endingJd;
                            for (double dj = dx, dk = dy; dj <= dk; dj += 1d)
                            {
                                aspects.GetTransitPlanetPositionsNewOnceBiwheel(dj, dj + 1, checked((int)Math.Round(paTran.NatalPointValue)),
                                paTran.TransitingPointValue, helio, boolBiWheel,
                                0, 0, TrSecSA, SAValue);
                                if (aspects.DoNatalAspectsOnceBiWheel(paTran.AspectNameValue, boolBiWheel, paTran.TransitingPointValue,
                                checked((int)Math.Round(paTran.NatalPointValue)), dj, 0, 0, helio, 0, 0d, null, TrSecSA, SAValue))
                                {
                                    aspects._withinOrb1 = "";
                                }
                            }

                            intNbtCombos = checked(intNbtCombos - 1);
                        }
                    }
                }
                else
                {
                    // Scans only Type 0 combinations, in transiting-point order, for the single
                    // progression day.
                    if (Operators.CompareString(TrSecSA, "Secondary", false) == 0)
                    {
                        DateTime dt2 = astroGlobals.ProgressionChartDate;
                        int startYear = dt2.Year;
                        DateTime dt3 = astroGlobals.ProgressionChartDate;
                        int startMonth = dt3.Month;
                        DateTime dt4 = astroGlobals.ProgressionChartDate;
                        int startDay = dt4.Day;
                        DateTime dt5 = astroGlobals.ProgressionChartDate;
                        double startHour = dt5.Hour;
                        DateTime dt1 = astroGlobals.ProgressionChartDate;
                        startingJd = NativeMethods.swe_julday(startYear, startMonth,
                        startDay, startHour + dt1.Minute / 60.0d, 1);
                        dt2 = astroGlobals.ProgressionChartDate;
                        int endYear = dt2.Year;
                        dt1 = astroGlobals.ProgressionChartDate;
                        int endMonth = dt1.Month;
                        dt5 = astroGlobals.ProgressionChartDate;
                        int endDay = dt5.Day;
                        dt4 = astroGlobals.ProgressionChartDate;
                        double endHour = dt4.Hour;
                        dt3 = astroGlobals.ProgressionChartDate;
                        endingJd = NativeMethods.swe_julday(endYear, endMonth,
                        endDay, endHour + dt3.Minute / 60.0d, 1);
                        if (astroFinance.InstanceOfAspectsTransitToNatalCombinationForAspects != null)
                        {
                            var OrderedCombo = astroFinance.InstanceOfAspectsTransitToNatalCombinationForAspects.OrderBy(p => p.TransitingPointValue);
                            foreach (var paTran in OrderedCombo)
                            {
                                if (paTran.Type == 0)
                                {
                                    aspects._withinOrb1 = "";
                                    double dy;
                                    double dx;
                                    dx = startingJd;
                                    dy = endingJd;
                                    for (double dj = dx, dk = dy; dj <= dk; dj += 1d)
                                    {
                                        aspects.GetTransitPlanetPositionsNewOnceBiwheel(dj, dj + 1,
                                        checked((int)Math.Round(paTran.NatalPointValue)),
                                        paTran.TransitingPointValue, helio, boolBiWheel, 0, 0, TrSecSA, SAValue);
                                        if (aspects.DoNatalAspectsOnceBiWheel(paTran.AspectNameValue, boolBiWheel,
                                        paTran.TransitingPointValue, checked((int)Math.Round(paTran.NatalPointValue)), dj, 0, 0, helio, 0, 0d, null, TrSecSA, SAValue))
                                        {
                                            aspects._withinOrb1 = "";
                                        }
                                    }

                                    intNbtCombos = checked(intNbtCombos - 1);
                                }
                            }
                        }
                    }

                    // Reached for "Secondary" and for any mode string that matched none of the
                    // four names. In the latter case the method ends having only cleared the
                    // result list.
                    return;
                }
            }

            // Only the "Solar Arc" path reaches this point. It rescans entries from the
            // transit-to-natal combination list, not the aspect list, and only those whose user
            // value identifier is 140, over the one-day progression range.
            foreach (var paTran in astroFinance.InstanceOfAspectsTransitToNatalCombination)
            {
                if (paTran.AspectPointUserValueIdentifier == 140)
                {
                    aspects._withinOrb1 = "";
                    double cw;
                    double cv;
                    cv = startingJd;
                    cw = endingJd;
                    for (double dj = cv, dk = cw; dj <= dk; dj += 1d)
                    {
                        aspects.GetTransitPlanetPositionsNewOnceBiwheel(dj, dj + 1, checked((int)Math.Round(paTran.NatalPointValue)),
                        paTran.TransitingPointValue, helio, boolBiWheel,
                        0, 0, TrSecSA, SAValue);
                        if (aspects.DoNatalAspectsOnceBiWheel(paTran.AspectNameValue, boolBiWheel, paTran.TransitingPointValue,
                        checked((int)Math.Round(paTran.NatalPointValue)), dj, 0, 0, helio, 0, 0d, null, TrSecSA, SAValue))
                        {
                            aspects._withinOrb1 = "";
                        }
                    }

                    intNbtCombos = checked(intNbtCombos - 1);
                }
            }

            var Natals = new List<GARRITIX.PelveVio.TransitsToNatal.combinationTransitsToNatal>();
            // Collects each distinct pair of natal point value and natal user name from entries
            // with identifier 130. foreach drains the parallel query on the calling thread, so the
            // Add calls below never run at the same time.
            foreach (var paNat in astroFinance.InstanceOfAspectsTransitToNatalCombination
            .AsParallel())
            {
                if (paNat.NatalPointValueIdentifier == 130)
                {
                    double pl1 = paNat.NatalPointValue;
                    string pl2 = paNat.NatalUserName;
                    // Two entries count as the same only when the numbers are equal and the names
                    // match exactly and case-sensitively. The first occurrence of each pair is
                    // added, and later duplicates are skipped.
                    var m = Natals.Where(pl => (pl.NatalPointValue == pl1) &
                    (Operators.CompareString(pl.NatalUserName, pl2, false) == 0));
                    if (!m.Any())
                    {
                        Natals.Add(new GARRITIX.PelveVio.TransitsToNatal.combinationTransitsToNatal() {
                            NatalPointValue = paNat.NatalPointValue,
                            NatalUserName = paNat.NatalUserName
                        });
                    }
                }
            }

            // now apply the Natal to the transits etc first for Sun double eclipse from above
            if (astroFinance.InstanceOfAspectsTransitToNatalCombination != null)
            {
                foreach (var paNat in astroFinance.InstanceOfAspectsTransitToNatalCombination)
                {
                    // For every entry flagged both T2N and SunEclipsePoint, all Type 0 aspect
                    // combinations are scanned again. The work grows with the number of flagged
                    // entries times the number of Type 0 combinations.
                    if (paNat.T2N & paNat.SunEclipsePoint)
                    {
                        foreach (var paTran in astroFinance.InstanceOfAspectsTransitToNatalCombinationForAspects)
                        {
                            if (paTran.Type == 0)
                            {
                                aspects._withinOrb1 = "";
                                double cz;
                                double cy;
                                cy = startingJd;
                                cz = endingJd;
                                for (double dj = cy, dk = cz; dj <= dk; dj += 1d)
                                {
                                    // Where the other scans pass 0, 0 and null, this pass passes
                                    // 110, the flagged entry's natal point value and its
                                    // NatalPoint. That lets both calls tie the check to that natal
                                    // point.
                                    aspects.GetTransitPlanetPositionsNewOnceBiwheel(dj, dj + 1, checked((int)Math.Round(paTran.NatalPointValue)),
                                    paTran.TransitingPointValue, helio, boolBiWheel,
                                    110, paNat.NatalPointValue, TrSecSA, SAValue);
                                    if (aspects.DoNatalAspectsOnceBiWheel(paTran.AspectNameValue, boolBiWheel, paTran.TransitingPointValue,
                                    checked((int)Math.Round(paTran.NatalPointValue)), dj, 0, 0, helio, 110, paNat.NatalPointValue,
                                    paNat.NatalPoint, TrSecSA, SAValue))
                                    {
                                        aspects._withinOrb1 = "";
                                    }
                                }

                                intNbtCombos = checked(intNbtCombos - 1);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Empties the single-pass result list and scans every aspect combination over the caller's
        /// dates. Positions come from GetTransitPlanetPositionsNew, and TypeofTransit is passed
        /// straight through. The literal true held in boolDebug is passed in the bi-wheel position
        /// of both calls. If the aspect combination list is null, only the list clear and flag
        /// reset happen.
        /// </summary>
        internal void CalcStandardNatalAspectsOnce(DateTime startdate, DateTime enddate, bool boolBiWheel, bool helio, int TypeofTransit)
        {
            astroFinance.InstanceOfListOfNatalAspectsResultsOnce.Clear();
            bool boolDebug = true;
            var aspects = new GARRITIX.PelveVio.CalcSelectedAspects.calcSelectedAspects();
            astroGlobals.BoolStopCalulating = false;
            double startingJd = NativeMethods.swe_julday(DateAndTime.Year(startdate), DateAndTime.Month(startdate), startdate.Day,
            startdate.Hour + startdate.Minute / 60.0d, 1);
            double endingJd = NativeMethods.swe_julday(DateAndTime.Year(enddate), DateAndTime.Month(enddate), enddate.Day,
            enddate.Hour + enddate.Minute / 60.0d, 1);
            int eclipseValue = 0;
            int radomdomNatal = 0;
            int intNbtCombos = astroFinance.InstanceOfAspectsTransitToNatalCombination
                .Count;
            if (astroFinance.InstanceOfAspectsTransitToNatalCombinationForAspects != null)
            {
                var OrderedCombo = astroFinance.InstanceOfAspectsTransitToNatalCombinationForAspects.OrderBy(p => p.TransitingPointValue);
                foreach (var paTran in OrderedCombo)
                {
                    // Combinations whose transiting point is 100, 101 or 102 are skipped entirely.
                    // Every other value is scanned in ascending transiting-point order.
                    if ((paTran.TransitingPointValue != 100) & (paTran.TransitingPointValue != 101) & (paTran.TransitingPointValue != 102))
                    {
                        aspects._withinOrb1 = "";
                        double dy;
                        double dx;
                        dx = startingJd;
                        dy = endingJd;
                        for (double dj = dx, dk = dy; dj <= dk; dj += 1d)
                        {
                            aspects.GetTransitPlanetPositionsNewOnce(dj, dj + 1, checked((int)Math.Round(paTran.NatalPointValue)),
                            paTran.TransitingPointValue, helio, boolDebug,
                            0, 0d, TypeofTransit);
                            if (aspects.DoNatalAspectsOnce(paTran.AspectNameValue, boolDebug, paTran.TransitingPointValue,
                            checked((int)Math.Round(paTran.NatalPointValue)), dj, radomdomNatal, eclipseValue, helio, 0, 0d, null))
                            {
                                aspects._withinOrb1 = "";
                                // Setting dj to the end makes the loop's next increment step past
                                // it. For example, with an end of 2451560.5 the next value is
                                // 2451561.5, so only the first day that returns true is reported
                                // for each combination in this method.
                                dj = endingJd;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Empties the main natal aspect result list and scans each Type 0 combination day by day
        /// over the caller's dates. It uses the New variants of the position and aspect calls,
        /// which also take the natal point's value identifier and the caller's coordinate system.
        /// Any exception thrown during the scan is handled by the catch below.
        /// </summary>
        internal void CalcStandardNatalAspects(DateTime startdate, DateTime enddate, int coordSystem)
        {
            astroFinance.InstanceOfListOfNatalAspectsResults.Clear();
            var aspects = new GARRITIX.PelveVio.CalcSelectedAspects.calcSelectedAspects();
            astroGlobals.BoolStopCalulating = false;
            try
            {
                double startingJd = NativeMethods.swe_julday(DateAndTime.Year(startdate), DateAndTime.Month(startdate), startdate.Day,
                startdate.Hour + startdate.Minute / 60.0d, 1);
                double endingJd = NativeMethods.swe_julday(DateAndTime.Year(enddate), DateAndTime.Month(enddate), enddate.Day,
                enddate.Hour + enddate.Minute / 60.0d, 1);
                int radomdomNatal = 0;
                int eclipseValue = 0;
                int intNbtCombos = astroFinance.InstanceOfAspectsTransitToNatalCombination
                     .Count;
                if (astroFinance.InstanceOfAspectsTransitToNatalCombinationForAspects != null)
                {
                    foreach (var paTran in astroFinance.InstanceOfAspectsTransitToNatalCombinationForAspects)
                    {
                        if (paTran.Type == 0)
                        {
                            aspects._withinOrb1 = "";
                            double dy;
                            double dx;
                            dx = startingJd;
                            dy = endingJd;
                            for (double dj = dx, dk = dy; dj <= dk; dj += 1d)
                            {
                                // Unlike the single-pass methods, this passes
                                // paTran.NatalPointValueIdentifier and coordSystem. It also passes
                                // the fixed values true, 0 and 1, and the aspect test below
                                // receives the same identifier and coordinate system.
                                aspects.GetTransitPlanetPositionsNew(dj, dj + 1, paTran.NatalPointValueIdentifier,
                                checked((int)Math.Round(paTran.NatalPointValue)), paTran.TransitingPointValue, coordSystem, true, 0d, 1);
                                if (aspects.DoNatalAspects(paTran.AspectNameValue, true, paTran.TransitingPointValue,
                                checked((int)Math.Round(paTran.NatalPointValue)), paTran.NatalPointValueIdentifier, dj, eclipseValue,
                                radomdomNatal, coordSystem, 0d))
                                {
                                    aspects._withinOrb1 = "";
                                }
                            }

                            intNbtCombos = checked(intNbtCombos - 1);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in the date conversion or the scan shows a fixed message and then
                // the exception text, each with the personal caption from astroGlobals.AcPersonal,
                // and then asks the application to close.
                ProjectData.SetProjectError(ex);
                Exception exc = ex;
                RadMessageBox.Show("Problem with CalcStandardNatalAspects procedure", astroGlobals.AcPersonal, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                RadMessageBox.Show(exc.Message, astroGlobals.AcPersonal, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                // Application.Exit only asks the Windows Forms message loops to end and then
                // returns. The line after it still runs, and control leaves this method normally.
                Application.Exit();
                ProjectData.ClearProjectError();
            }
        }
    }
}
