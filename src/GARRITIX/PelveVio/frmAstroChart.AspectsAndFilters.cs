/*
 * Reads the chart window's filter boxes into the arrays that choose points and aspects, writes a
 * separation label onto each aspect record, and keeps the filter boxes in step with each other and
 * with the geocentric or heliocentric mode. GetPoint2Planets fills _ptsSelected and its parallel
 * arrays, and GetAspects fills _aspectSelected. Each reads only boxes that are both ticked and
 * enabled, then appends user entries from astroFinance.InstanceOfAspectsTransitToNatalCombination.
 * GetApplyingSeparatingForAspectRecordGrid copies astroFinance.ExtraNewList into
 * _extraNewListAspectsSorted, puts the two ends of each record in a set order and sets its
 * SeparationString. The toggle handlers and CheckAll methods only change which boxes are ticked or
 * enabled, and that is all the two array builders read, so a box disabled here drops out of the
 * selection even while it stays ticked.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace GARRITIX.PelveVio
{
    internal partial class frmAstroChart : RadForm
    {
        /// <summary>
        /// Makes two passes over _extraNewListAspectsSorted, each walking the point numbers from
        /// SE_MOON up to 102 in ascending order. The first pass may turn a record round so its two
        /// ends are in a set order. The second builds each record's SeparationString from its
        /// separation and from the speeds of its two points, read from the charts that _trSecSa
        /// chooses.
        /// </summary>
        private void GetApplyingSeparatingForAspectRecordGrid()
        {
            // The list is refilled from astroFinance.ExtraNewList on every call. The swaps below
            // assign to record fields inside a foreach, which the language allows only for
            // reference types, so the swaps also show through astroFinance.ExtraNewList.
            _extraNewListAspectsSorted.Clear();
            _extraNewListAspectsSorted.AddRange(astroFinance.ExtraNewList);

            // The counter is cast back and forth, so every integer from SE_MOON's value to 102 is
            // tried, whether or not the enum names it.
            for (planetAspectsSpeed i = planetAspectsSpeed.SE_MOON; (int)i <= 102;
                i = (planetAspectsSpeed)((int)i + 1))
            {
                var nibiru = getPlanetFontTraditional((int) i);
                foreach (var dataRow1 in _extraNewListAspectsSorted)
                {
                    // A record is turned round when its natal end carries point i's glyph,
                    // GetPlanetValueAspect gives its transiting end a number above i, and its two
                    // ends are not the same glyph. For example, with i = 3 and a transiting end
                    // numbered 7, the point 3 glyph becomes the transiting end. The & evaluates
                    // both comparisons; with the middle test already true, the last clause only
                    // rules out a transiting end equal to nibiru.
                    if ((int) i < GetPlanetValueAspect(dataRow1.TransitingPointNameorGlyph) &&
                        Operators.CompareString(nibiru, dataRow1.NatalPointNameorGyph, false) == 0 &&
                        !(Operators.CompareString(nibiru, dataRow1.TransitingPointNameorGlyph, false) ==
                          0 &
                          Operators.CompareString(nibiru, dataRow1.NatalPointNameorGyph, false) == 0))
                    {
                        // Names, degrees and texts are swapped together, so each end keeps its own
                        // degree and text. AspectNameorGlyph, AspectText and Separation are left
                        // as they are.
                        var pNameTemp = dataRow1.TransitingPointNameorGlyph;
                        var pGlyphTemp = dataRow1.NatalPointNameorGyph;
                        var pDegreeTemp = dataRow1.TransitingPointDegreeDecimal;
                        var pDegTemp = dataRow1.NatalPointDegreeDecimal;
                        dataRow1.TransitingPointNameorGlyph = pGlyphTemp;
                        dataRow1.NatalPointNameorGyph = pNameTemp;
                        dataRow1.TransitingPointDegreeDecimal = pDegTemp;
                        dataRow1.NatalPointDegreeDecimal = pDegreeTemp;
                        var pTextTemp = dataRow1.TransitingPointText;
                        dataRow1.TransitingPointText = dataRow1.NatalPointText;
                        dataRow1.NatalPointText = pTextTemp;
                    }
                }
            }

            // These are declared outside both loops. A record whose _trSecSa matches none of the
            // four modes therefore reuses the speeds left by the previous record, or 0.0 for the
            // first record.
            double secondaryBase = 0.0;
            double secondaryTarget = 0.0;
            for (planetAspectsSpeed i = planetAspectsSpeed.SE_MOON; (int)i <= 102;
                i = (planetAspectsSpeed)((int)i + 1))
            {
                string pointFontName = getPlanetFontTraditional((int) i);
                // A record is handled under each i whose glyph its transiting end carries, so
                // records are labelled in the order of their transiting point's number.
                foreach (TransitsToNatal.listOfNatalAspectsResultsOnce t in _extraNewListAspectsSorted)
                {
                    if (Operators.CompareString(pointFontName, t.TransitingPointNameorGlyph, false) == 0)
                    {
                        string nibiru = t.NatalPointNameorGyph;
                        string nibiru2 = t.AspectNameorGlyph;
                        double nibiru3 = t.AspectText;
                        double pDegree = t.TransitingPointDegreeDecimal;
                        double natalDegree = t.NatalPointDegreeDecimal;
                        // The numbers that GetPlanetValue gives for the two glyphs index the first
                        // dimension of the position arrays below.
                        int transitValue = GetPlanetValue(pointFontName);
                        int natalValue = GetPlanetValue(nibiru);
                        // In these arrays [n, 0, 1, 0] is a point's speed, as in
                        // astroChartDraw.GetPoints. The natal end always reads PlanetsPositions.
                        // The other end reads PlanetsPositions for "Natal", PlanetsPositionsOnce
                        // for "Transit" and "Solar Return", and PlanetsPositionsProgressed for
                        // "Secondary".
                        if (Operators.CompareString(_trSecSa, "Natal", false) == 0)
                        {
                            secondaryBase = astroChartCalcs.PlanetsPositions[natalValue, 0, 1, 0];
                            secondaryTarget = astroChartCalcs.PlanetsPositions[transitValue, 0, 1, 0];
                        }
                        else if (Operators.CompareString(_trSecSa, "Transit", false) == 0 |
                                 Operators.CompareString(_trSecSa, "Solar Return", false) == 0)
                        {
                            secondaryBase = astroChartCalcs.PlanetsPositions[natalValue, 0, 1, 0];
                            secondaryTarget = astroChartCalcs.PlanetsPositionsOnce[transitValue, 0, 1, 0];
                        }
                        else if (Operators.CompareString(_trSecSa, "Secondary", false) == 0)
                        {
                            secondaryBase = astroChartCalcs.PlanetsPositions[natalValue, 0, 1, 0];
                            secondaryTarget = astroChartCalcs.PlanetsPositionsProgressed[transitValue, 0, 1, 0];
                        }
                        else if (Operators.CompareString(_trSecSa, "Solar Arc", false) == 0)
                        {
                            secondaryBase = astroChartCalcs.PlanetsPositions[natalValue, 0, 1, 0];
                            // For "Solar Arc" the same _SAValue is added to the natal speed of
                            // every transiting point.
                            secondaryTarget = astroChartCalcs.PlanetsPositions[transitValue, 0, 1, 0] +
                                              _SAValue;
                        }

                        // Records whose aspect glyph is "z" or "{" keep whatever SeparationString
                        // they already had.
                        if (!(Operators.CompareString(nibiru2, "z", false) == 0 |
                              Operators.CompareString(nibiru2, "{", false) == 0))
                        {
                            // Conversion.Fix truncates toward zero, so a separation of 2.75 gives
                            // "2" and -2.75 gives "-2". The minutes text comes from GetMinutes.
                            var nibiru5 = Conversions.ToString(Conversion.Fix(t.Separation));
                            var nibiru6 = CalcSelectedAspects.calcSelectedAspects.GetMinutes(t.Separation);
                            // Both degrees are reduced to their place within a 30° sign, and
                            // AspectText is added to the transiting place before it is wrapped
                            // again. For example, a transiting 45.5 with AspectText 60 gives (15.5
                            // + 60) % 30 = 15.5, and a natal 100 gives 10. C# % keeps the sign of
                            // the left operand, so a negative degree stays negative.
                            var nibiru9 = pDegree % 30.0;
                            var nibiru10 = natalDegree % 30.0;
                            nibiru9 = (nibiru9 + nibiru3) % 30.0;

                            // When the transiting place is below the natal place, the marker is
                            // ":" if the absolute transiting speed exceeds the natal speed, else
                            // "]". Otherwise it is "]" if the signed transiting speed exceeds the
                            // natal speed, else ":". In the example above, 15.5 is not below 10,
                            // so speeds of 1.0 and 0.5 give "]".
                            var nibiru12 = nibiru9 < nibiru10
                                ? Math.Abs(secondaryTarget) > secondaryBase ? ":" : "]"
                                : secondaryTarget > secondaryBase
                                    ? "]"
                                    : ":";
                            // The label reads whole degrees, then the marker, then the minutes.
                            var tm = nibiru5 + nibiru12 + nibiru6;
                            t.SeparationString = tm;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds _ptsSelected, the point numbers to aspect against, first from the ticked and
        /// enabled boxes in RadGroupBoxFilterAspectsPoint2 and then from the user combinations.
        /// Each append grows the arrays by one with Utils.CopyArray, which keeps the earlier
        /// elements. So _natalPtsSelectedValue, grown to the same length at the same index, lines
        /// up with _ptsSelected and holds 0.0 at the indices of the planets from the boxes. It
        /// stays null when no combination is appended.
        /// </summary>
        private void GetPoint2Planets()
        {
            int location = 0;
            // Reset to null so the array is rebuilt from nothing; Utils.CopyArray with a null
            // source hands back the new, default-filled array.
            _ptsSelected = null;
            foreach (object ctl in RadGroupBoxFilterAspectsPoint2.Controls)
                if (ctl is RadCheckBox)
                    if (((RadCheckBox) ctl).Checked && ((RadCheckBox) ctl).Enabled)
                    {
                        // For a ticked box, each planets member from Sun to 20 is compared by name
                        // with the box's Name, and a match appends that member's number.
                        // Enum.Parse of the member's own name returns the same value. A box whose
                        // Name matches no member adds nothing in this loop.
                        for (var i = astroChartCalcs.planets.Sun; (int) i <= 20; i =
                            (astroChartCalcs.planets) checked((int) i + 1))
                        {
                            if (Operators.CompareString(((RadCheckBox) ctl).Name.ToString(), i.ToString(), false) ==
                                0)
                            {
                                _ptsSelected = (int[]) Utils.CopyArray((Array) _ptsSelected, new int[location + 1]);
                                _ptsSelected[location] =
                                    Conversions.ToInteger(Enum.Parse(typeof(astroChartCalcs.planets), i.ToString()));
                                location = checked(location + 1);
                            }
                        }


                        // The three angle boxes are added under fixed numbers: SE_ASC_N 100,
                        // SE_MC_N 101 and SE_VERTEX_N 102, the top of the range
                        // GetApplyingSeparatingForAspectRecordGrid walks.
                        if (Operators.CompareString(((RadCheckBox) ctl).Name.ToString(), "SE_ASC_N", false) == 0)
                        {
                            _ptsSelected = (int[]) Utils.CopyArray((Array) _ptsSelected, new int[location + 1]);
                            _ptsSelected[location] = 100;
                            location = checked(location + 1);
                        }
                        else if (Operators.CompareString(((RadCheckBox) ctl).Name.ToString(), "SE_MC_N", false) ==
                                 0)
                        {
                            _ptsSelected = (int[]) Utils.CopyArray((Array) _ptsSelected, new int[location + 1]);
                            _ptsSelected[location] = 101;
                            location = checked(location + 1);
                        }
                        else if (Operators.CompareString(((RadCheckBox) ctl).Name.ToString(), "SE_VERTEX_N", false) ==
                                 0)
                        {
                            _ptsSelected = (int[]) Utils.CopyArray((Array) _ptsSelected, new int[location + 1]);
                            _ptsSelected[location] = 102;
                            location = checked(location + 1);
                        }
                    }

            // Only these two are reset here. _natalPtsMidPointglyph starts from whatever array the
            // previous call left.
            _natalPtsSelectedValue = null;
            _natalPtsNatalName = null;
            // Identifier 110 and 120 entries and Sun eclipse points are added only for a bi-wheel.
            // Moon eclipse points and identifier 130 entries are added in every case.
            if (_boolBiWheel)
            {
                // Each pass over the combinations appends in list order, so all 110 entries come
                // before all 120 entries, whatever their order in the list.
                if (astroFinance.InstanceOfAspectsTransitToNatalCombination != null)
                    foreach (TransitsToNatal.combinationTransitsToNatal ttw in astroFinance
                        .InstanceOfAspectsTransitToNatalCombination)
                        if (ttw.NatalPointValueIdentifier == 110)
                        {
                            _ptsSelected = (int[]) Utils.CopyArray((Array) _ptsSelected, new int[location + 1]);
                            _natalPtsSelectedValue =
                                (double[]) Utils.CopyArray((Array) _natalPtsSelectedValue, new double[location + 1]);
                            _natalPtsSelectedValue[location] = ttw.NatalPointValue;
                            _ptsSelected[location] = 110;
                            location = checked(location + 1);
                        }

                if (astroFinance.InstanceOfAspectsTransitToNatalCombination != null)
                    foreach (TransitsToNatal.combinationTransitsToNatal ttw in astroFinance
                        .InstanceOfAspectsTransitToNatalCombination)
                        if (ttw.NatalPointValueIdentifier == 120)
                        {
                            _ptsSelected = (int[]) Utils.CopyArray((Array) _ptsSelected, new int[location + 1]);
                            _natalPtsSelectedValue =
                                (double[]) Utils.CopyArray((Array) _natalPtsSelectedValue, new double[location + 1]);
                            _natalPtsSelectedValue[location] = ttw.NatalPointValue;
                            _ptsSelected[location] = 120;
                            location = checked(location + 1);
                        }

                if (astroFinance.InstanceOfAspectsTransitToNatalCombination != null)
                {
                    foreach (TransitsToNatal.combinationTransitsToNatal ttw in astroFinance
                        .InstanceOfAspectsTransitToNatalCombination)
                    {
                        // A Sun eclipse point is stored under the same number 110 as the
                        // identifier 110 entries. It is told apart by "SUN" in
                        // _natalPtsMidPointglyph, and its value is rounded to two decimals.
                        if (ttw.T2N & ttw.SunEclipsePoint)
                        {
                            _ptsSelected = (int[]) Utils.CopyArray((Array) _ptsSelected, new int[location + 1]);
                            _natalPtsSelectedValue =
                                (double[]) Utils.CopyArray((Array) _natalPtsSelectedValue, new double[location + 1]);
                            _natalPtsMidPointglyph =
                                (string[]) Utils.CopyArray((Array) _natalPtsMidPointglyph, new string[location + 1]);
                            _natalPtsSelectedValue[location] = Math.Round(ttw.NatalPointValue, 2);
                            _ptsSelected[location] = 110;
                            _natalPtsMidPointglyph[location] = "SUN";
                            location = checked(location + 1);
                        }
                    }
                }
            }

            // Moon eclipse points follow the same pattern, with "MOON" as the glyph.
            if (astroFinance.InstanceOfAspectsTransitToNatalCombination != null)
                foreach (TransitsToNatal.combinationTransitsToNatal ttw in astroFinance
                    .InstanceOfAspectsTransitToNatalCombination)
                    if (ttw.T2N & ttw.MoonEclipsePoint)
                    {
                        _ptsSelected = (int[]) Utils.CopyArray((Array) _ptsSelected, new int[location + 1]);
                        _natalPtsSelectedValue =
                            (double[]) Utils.CopyArray((Array) _natalPtsSelectedValue, new double[location + 1]);
                        _natalPtsMidPointglyph =
                            (string[]) Utils.CopyArray((Array) _natalPtsMidPointglyph, new string[location + 1]);
                        _natalPtsSelectedValue[location] = Math.Round(ttw.NatalPointValue, 2);
                        _ptsSelected[location] = 110;
                        _natalPtsMidPointglyph[location] = "MOON";
                        location = checked(location + 1);
                    }

            var twInstanceList = new List<TransitsToNatal.combinationTransitsToNatal>();
                twInstanceList = astroFinance.InstanceOfAspectsTransitToNatalCombination.FindAll(
                    tw => tw.NatalPointValueIdentifier == 130);
                // Identifier 130 entries also put the user's name into _natalPtsNatalName, at the
                // same index as their value.
                foreach (var combination in twInstanceList)
                {
                    _ptsSelected = (int[]) Utils.CopyArray((Array) _ptsSelected, new int[location + 1]);
                    _natalPtsSelectedValue =
                        (double[]) Utils.CopyArray((Array) _natalPtsSelectedValue, new double[location + 1]);
                    _natalPtsNatalName =
                        (string[]) Utils.CopyArray((Array) _natalPtsNatalName, new string[location + 1]);
                    _natalPtsSelectedValue[location] = combination.NatalPointValue;
                    _ptsSelected[location] = 130;
                    _natalPtsNatalName[location] = combination.NatalUserName;
                    location = checked(location + 1);
                }
        }

        /// <summary>
        /// Builds _aspectSelected, the aspect angles to search for, from the ticked and enabled
        /// boxes in RadGroupBoxStandardAspects. It then appends the AspectNameValue of each
        /// combination whose AspectPointUserValueIdentifier is 140. Parallels are coded as negative
        /// numbers: -100 parallel, -200 contraparallel, -700 and -800 for the latitude pair.
        /// </summary>
        private void GetAspects()
        {

            _aspectSelected = null;
            var location = 0;
            // Without the 15° option each aspect box adds its own angle; with it, the 13 multiples
            // of 15 come first and the boxes add the rest.
            if (!RadCheckBoxAll15DegreeAspects.IsChecked)
            {
                foreach (object ctl in RadGroupBoxStandardAspects.Controls)
                    if (ctl is RadCheckBox)
                    {
                        var cbCtl = (RadCheckBox) ctl;
                        if (cbCtl.Checked && cbCtl.Enabled)
                        {
                            string nibiru = cbCtl.Name.ToString();
                            switch (nibiru)
                            {
                                case "RadCheckBoxParallel":
                                    _aspectSelected = (double[]) Utils.CopyArray((Array) _aspectSelected,
                                        new double[location + 1]);
                                    _aspectSelected[location] = -100.0;
                                    location = checked(location + 1);
                                    break;
                                case "RadCheckBoxContraParallel":
                                    _aspectSelected = (double[]) Utils.CopyArray((Array) _aspectSelected,
                                        new double[location + 1]);
                                    _aspectSelected[location] = -200.0;
                                    location = checked(location + 1);
                                    break;
                                case "RadCheckBoxParallelLat":
                                    _aspectSelected = (double[]) Utils.CopyArray((Array) _aspectSelected,
                                        new double[location + 1]);
                                    _aspectSelected[location] = -700.0;
                                    location = checked(location + 1);
                                    break;
                                case "RadCheckBoxParallelContraLat":
                                    _aspectSelected = (double[]) Utils.CopyArray((Array) _aspectSelected,
                                        new double[location + 1]);
                                    _aspectSelected[location] = -800.0;
                                    location = checked(location + 1);
                                    break;
                                default:
                                    {
                                        // A continue inside the switch moves on to the next
                                        // control, so the AllAbove and Separation boxes add no
                                        // angle.
                                        if (Operators.CompareString(nibiru, "RadCheckBoxAllAbove", false) == 0)
                                            continue;
                                        if (Operators.CompareString(nibiru, "RadCheckBoxSeparation", false) == 0)
                                            continue;
                                        _aspectSelected = (double[]) Utils.CopyArray((Array) _aspectSelected,
                                            new double[location + 1]);
                                        _aspectSelected[location] =
                                            Conversions.ToDouble(nibiru.Remove(0, "RadCheckBox".Length));
                                        location = checked(location + 1);
                                        break;
                                    }
                            }
                        }
                    }
            }

            if (RadCheckBoxAll15DegreeAspects.IsChecked)
            {
                // location must equal the 13 angles just placed, so later appends land after
                // 180.0.
                location = 13;
                _aspectSelected = new[]
                {
                    0.0,
                    15.0,
                    30.0,
                    45.0,
                    60.0,
                    75.0,
                    90.0,
                    105.0,
                    120.0,
                    135.0,
                    150.0,
                    165.0,
                    180.0
                };
                // In this mode RadCheckBoxAll15DegreeAspects_ToggleStateChanged disables the boxes
                // for 0, 30, 45, 60, 90, 120, 135, 150 and 180. The Enabled test therefore keeps
                // those angles from being added twice, while ticked boxes such as 18, 36, 72 and
                // 144 are still appended.
                foreach (object ctl in RadGroupBoxStandardAspects.Controls)
                    if (ctl is RadCheckBox)
                    {
                        var cbCtl = (RadCheckBox) ctl;
                        if (cbCtl.Checked && cbCtl.Enabled)
                            switch (cbCtl.Name)
                            {
                                // The 15° box itself adds nothing, because its angles are already
                                // in the array.
                                case "RadCheckBoxAll15DegreeAspects":
                                    break;
                                case "RadCheckBoxParallel":
                                    _aspectSelected = (double[]) Utils.CopyArray((Array) _aspectSelected,
                                        new double[location + 1]);
                                    _aspectSelected[location] = -100.0;
                                    location = checked(location + 1);
                                    break;
                                case "RadCheckBoxContraParallel":
                                    _aspectSelected = (double[]) Utils.CopyArray((Array) _aspectSelected,
                                        new double[location + 1]);
                                    _aspectSelected[location] = -200.0;
                                    location = checked(location + 1);
                                    break;
                                case "RadCheckBoxParallelLat":
                                    _aspectSelected = (double[]) Utils.CopyArray((Array) _aspectSelected,
                                        new double[location + 1]);
                                    _aspectSelected[location] = -700.0;
                                    location = checked(location + 1);
                                    break;
                                case "RadCheckBoxParallelContraLat":
                                    _aspectSelected = (double[]) Utils.CopyArray((Array) _aspectSelected,
                                        new double[location + 1]);
                                    _aspectSelected[location] = -800.0;
                                    location = checked(location + 1);
                                    break;
                                default:
                                {
                                    string nibiru = cbCtl.Name.ToString();
                                    if (Operators.CompareString(nibiru, "RadCheckBoxAllAbove", false) == 0)
                                        continue;
                                    if (Operators.CompareString(nibiru, "RadCheckBoxSeparation", false) == 0)
                                        continue;
                                    _aspectSelected = (double[]) Utils.CopyArray((Array) _aspectSelected,
                                        new double[location + 1]);
                                    _aspectSelected[location] =
                                        Conversions.ToDouble(nibiru.Remove(0, "RadCheckBox".Length));
                                    location = checked(location + 1);
                                    break;
                                }
                            }
                    }
            }

            var twInstanceList = new List<TransitsToNatal.combinationTransitsToNatal>();
            // User aspects are appended in both modes, after the box angles.
            twInstanceList = astroFinance.InstanceOfAspectsTransitToNatalCombination.FindAll(
                tz => tz.AspectPointUserValueIdentifier == 140);
    foreach (var tw in twInstanceList)
    {
        _aspectSelected = (double[]) Utils.CopyArray((Array) _aspectSelected,
            new double[location + 1]);
        _aspectSelected[location] = tw.AspectNameValue;
        location = checked(location + 1);
    }
}

        /// <summary>
        /// Ticks every check box in RadGroupBoxStandardAspects that is not already ticked; the
        /// foreach casts each child of the group to RadControl.
        /// </summary>
        private void CheckAllAspectFilters()
        {
            foreach (RadControl ctl in RadGroupBoxStandardAspects.Controls)
            {
                if ((ctl is RadCheckBox) && !((RadCheckBox)ctl).IsChecked)
                {
                    ((RadCheckBox)ctl).IsChecked = true;
                }
            }
        }

        /// <summary>
        /// Sets the thirteen listed aspect boxes to match the AllAbove box, so unticking it also
        /// clears boxes that were ticked one by one.
        /// </summary>
        private void RadCheckBoxAllAbove_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            if (RadCheckBoxAllAbove.IsChecked)
            {
                RadCheckBox0.IsChecked = true;
                RadCheckBox30.IsChecked = true;
                RadCheckBox45.IsChecked = true;
                RadCheckBox60.IsChecked = true;
                RadCheckBox90.IsChecked = true;
                RadCheckBox120.IsChecked = true;
                RadCheckBox180.IsChecked = true;
                RadCheckBox150.IsChecked = true;
                RadCheckBox135.IsChecked = true;
                RadCheckBox18.IsChecked = true;
                RadCheckBox36.IsChecked = true;
                RadCheckBox72.IsChecked = true;
                RadCheckBox144.IsChecked = true;
            }
            else
            {
                RadCheckBox0.IsChecked = false;
                RadCheckBox30.IsChecked = false;
                RadCheckBox45.IsChecked = false;
                RadCheckBox60.IsChecked = false;
                RadCheckBox90.IsChecked = false;
                RadCheckBox120.IsChecked = false;
                RadCheckBox180.IsChecked = false;
                RadCheckBox150.IsChecked = false;
                RadCheckBox135.IsChecked = false;
                RadCheckBox18.IsChecked = false;
                RadCheckBox36.IsChecked = false;
                RadCheckBox72.IsChecked = false;
                RadCheckBox144.IsChecked = false;
            }
        }

        /// <summary>
        /// Disabling leaves the nine boxes' ticks as they were, so they come back in their old
        /// state when the option is turned off; GetAspects skips them while they are disabled.
        /// ResetValue with ValueResetFlags.Local drops the locally set yellow so the theme's colour
        /// shows again.
        /// </summary>
        private void RadCheckBoxAll15DegreeAspects_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            if (!RadCheckBoxAll15DegreeAspects.IsChecked)
            {
                RadCheckBoxAll15DegreeAspects.RootElement.ResetValue(VisualElement.BackColorProperty, ValueResetFlags.Local);
                RadLabelAll15.RootElement.ResetValue(VisualElement.BackColorProperty, ValueResetFlags.Local);
                RadCheckBox0.Enabled = true;
                RadCheckBox30.Enabled = true;
                RadCheckBox45.Enabled = true;
                RadCheckBox60.Enabled = true;
                RadCheckBox90.Enabled = true;
                RadCheckBox120.Enabled = true;
                RadCheckBox135.Enabled = true;
                RadCheckBox150.Enabled = true;
                RadCheckBox180.Enabled = true;
            }
            else
            {
                RadCheckBox0.Enabled = false;
                RadCheckBox30.Enabled = false;
                RadCheckBox45.Enabled = false;
                RadCheckBox60.Enabled = false;
                RadCheckBox90.Enabled = false;
                RadCheckBox120.Enabled = false;
                RadCheckBox135.Enabled = false;
                RadCheckBox150.Enabled = false;
                RadCheckBox180.Enabled = false;
                RadCheckBoxAll15DegreeAspects.RootElement.BackColor = System.Drawing.Color.Yellow;
                RadLabelAll15.RootElement.BackColor = System.Drawing.Color.Yellow;
            }
        }

        /// <summary>
        /// The lower and higher limit editors can be used only while the Separation box is ticked.
        /// </summary>
        private void RadCheckBoxSeparation_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            if (RadCheckBoxSeparation.IsChecked)
            {
                RadSpinEditorLowerLimit.Enabled = true;
                RadSpinEditorHigherLimit.Enabled = true;
            }
            else
            {
                RadSpinEditorLowerLimit.Enabled = false;
                RadSpinEditorHigherLimit.Enabled = false;
            }
        }

        /// <summary>
        /// With dontCheck true, every box in RadGroupBoxFilterAspectsPoint1 is ticked first, and
        /// the mode settings below then override that for the boxes they touch. In geocentric mode
        /// Earth is unticked and disabled, while the Moon, Sun, true node and both parallels are
        /// ticked and enabled. In heliocentric mode those are unticked and disabled, and Earth is
        /// only enabled, keeping its tick. Disabled parallels drop out of GetAspects.
        /// </summary>
        private void CheckAllAspectPlanetFilters(bool dontCheck)
        {
            // SuspendLayout and ResumeLayout bracket all the changes so the form is laid out once
            // at the end.
            SuspendLayout();
            if (dontCheck)
            {
                foreach (RadControl ctl in RadGroupBoxFilterAspectsPoint1.Controls)
                {
                    if ((ctl is RadCheckBox) && !((RadCheckBox)ctl).IsChecked)
                    {
                        ((RadCheckBox)ctl).IsChecked = true;
                    }
                }
            }
            if (!_helio)
            {
                SE_EARTH_N.IsChecked = false;
                SE_EARTH_N.Enabled = false;

                SE_MOON_N.IsChecked = true;
                SE_MOON_N.Enabled = true;

                SE_SUN_N.IsChecked = true;
                SE_SUN_N.Enabled = true;

                SE_TRUE_NODE_N.Enabled = true;
                SE_TRUE_NODE_N.IsChecked = true;

                RadCheckBoxParallel.Enabled = true;
                RadCheckBoxParallel.IsChecked = true;

                RadCheckBoxContraParallel.Enabled = true;
                RadCheckBoxContraParallel.IsChecked = true;
            }
            else
            {
                SE_EARTH_N.Enabled = true;

                SE_MOON_N.IsChecked = false;
                SE_MOON_N.Enabled = false;

                SE_SUN_N.IsChecked = false;
                SE_SUN_N.Enabled = false;

                SE_TRUE_NODE_N.Enabled = false;
                SE_TRUE_NODE_N.IsChecked = false;

                RadCheckBoxParallel.Enabled = false;
                RadCheckBoxParallel.IsChecked = false;

                RadCheckBoxContraParallel.Enabled = false;
                RadCheckBoxContraParallel.IsChecked = false;
            }

            ResumeLayout();
        }

        /// <summary>
        /// Follows the same pattern for RadGroupBoxFilterAspectsPoint2, the group that
        /// GetPoint2Planets reads; this group has no parallel boxes to set.
        /// </summary>
        private void CheckAllAspectPlanet2Filters(bool dontCheck)
        {
            SuspendLayout();
            if (dontCheck)
            {
                foreach (RadControl ctl in RadGroupBoxFilterAspectsPoint2.Controls)
                {
                    if ((ctl is RadCheckBox) && !((RadCheckBox)ctl).IsChecked)
                    {
                        ((RadCheckBox)ctl).IsChecked = true;
                    }
                }
            }
            if (!_helio)
            {
                SE_EARTH.IsChecked = false;
                SE_EARTH.Enabled = false;

                SE_MOON.IsChecked = true;
                SE_MOON.Enabled = true;

                SunCheckBox.IsChecked = true;
                SunCheckBox.Enabled = true;

                SE_TRUE_NODE.Enabled = true;
                SE_TRUE_NODE.IsChecked = true;
            }
            else
            {
                // Unlike the point 1 group, heliocentric mode here ticks Earth as well as enabling
                // it.
                SE_EARTH.IsChecked = true;
                SE_EARTH.Enabled = true;

                SE_MOON.IsChecked = false;
                SE_MOON.Enabled = false;

                SunCheckBox.IsChecked = false;
                SunCheckBox.Enabled = false;

                SE_TRUE_NODE.Enabled = false;
                SE_TRUE_NODE.IsChecked = false;
            }

            ResumeLayout();
        }
    }
}
