/*
 * Draws the outer ring of a bi-wheel chart: for each chart point it draws a glyph, its whole
 * degree, its sign glyph and its minutes, plus a ">" marker when the point's speed is negative.
 * DrawBiWheelPlanetsOutsideTransiting first rebuilds astroFinance.InstanceOfListOfPlanetsOnce from
 * one of three position sources chosen by its SA argument ("Solar Arc", "Secondary" or any other
 * value). It then sorts that list by longitude and stores each entry, with the house it falls in
 * among the cusps of astroChartCalcs.Hcusps, in the form field _instancelistOfHousePositionOnce.
 * Each house is then given a fixed 30-degree slot on the drawn wheel, crowded glyphs are pushed
 * apart, and the text rings are drawn at set fractions of dblInsideradius. Each drawn point is
 * also stored in astroFinance.InstanceOflistOfNatalPositionResultsOnce as a pixel position on the
 * aspect circle; both astroFinance lists are cleared at the start, so they hold only this call's
 * results.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Drawing.Text;
using System.Linq;
using System.Management;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using GARRITIX.PelveVio;
using Application = System.Windows.Forms.Application;
using ContextMenu = System.Windows.Forms.ContextMenu;
using Control = System.Windows.Forms.Control;
using DataFormats = System.Windows.Forms.DataFormats;
using DataObject = System.Windows.Forms.DataObject;
using Font = System.Drawing.Font;
using HorizontalAlignment = System.Windows.Forms.HorizontalAlignment;
using MenuItem = System.Windows.Forms.MenuItem;
using MessageBox = Telerik.WinControls.RadMessageBox;
using MessageBoxButtons = System.Windows.Forms.MessageBoxButtons;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;
using MessageBoxOptions = System.Windows.Forms.MessageBoxOptions;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Point = System.Drawing.Point;
using Rectangle = System.Drawing.Rectangle;
using Screen = System.Windows.Forms.Screen;
using Size = System.Drawing.Size;
using Telerik.WinControls.UI;

namespace GARRITIX.PelveVio
{
    internal partial class frmAstroChart : RadForm
    {
        /// <summary>
        /// graphic is translated for each string and reset afterwards, so any transform the caller
        /// had set on it is gone when this returns. cx and cy are the wheel centre in pixels.
        /// dblInsideradius sets the text rings and insidedoubleAspectWh sets the radius of the
        /// recorded aspect points. SAValue is added in degrees in the "Solar Arc" branch; the
        /// "Secondary" branch adds it only to PlanetHousePosition.
        /// </summary>
        private void DrawBiWheelPlanetsOutsideTransiting(
            Graphics graphic,
            double dblInsideradius,
            Font minuteFont,
            Font degreeFont,
            double cx,
            double cy,
            bool colourGlyphs,
            Font astroFontPlanet,
            Font astroFontInside,
            double insidedoubleAspectWh,
            string SA,
            double SAValue)
        {
            // k, n and q hold the KeyCount for the cusp entries of the three branches: 100 for
            // cusp 1 and 101 for cusp 10. Each one is set before it is read, because the cusp loop
            // reaches index 1 before index 10.
            int i, k = 0, n = 0, q = 0;
            int numOfPlanet = 0;
            // Centring on both axes makes every string sit centred on its computed point rather
            // than hang down and to the right of it.
            StringFormat Aformat = new StringFormat();
            Aformat.Alignment = StringAlignment.Center;
            Aformat.LineAlignment = StringAlignment.Center;
            // Because both shared lists are cleared first, a call that adds nothing leaves them
            // empty instead of redrawing a previous call's points. An example is "Solar Arc" or
            // "Secondary" with BoolHelioFlagOnce false.
            astroFinance.InstanceOfListOfPlanetsOnce.Clear();
            astroFinance.InstanceOflistOfNatalPositionResultsOnce.Clear();
            // SA is compared as an exact string, so any other text, including a different
            // capitalisation, falls through to the last branch.
            if (SA == "Solar Arc")
            {
                // In the "Solar Arc" and "Secondary" branches, entries are added only when
                // BoolHelioFlagOnce is true. Otherwise the planet list stays empty for the rest of
                // the method and nothing is drawn.
                if (astroGlobals.BoolHelioFlagOnce)
                {

                    i = 0;
                    // A longitude of exactly 0.0 in row 0 is read as no data, and the whole planet
                    // loop is skipped.
                    if (astroChartCalcs.PlanetsPositions[i, 0, 0, 0] != 0.0d)
                    {
                        // i (the array row) and dPlanet (the enum key) advance together, so row i
                        // is tagged with the key Sun + i. The loop ends after the key whose
                        // integer value is 17.
                        astroChartCalcs.planets dPlanet = astroChartCalcs.planets.Sun;
                        do
                        {
                            double dbl;
                            // Longitudes at or below 180 get 360 added, so the ascending sort
                            // below starts just past 180 degrees. For example, 10 becomes 370 and
                            // sorts after 200, which stays 200. The drawing code removes the extra
                            // turn again with % 360.
                            if (astroChartCalcs.PlanetsPositions[i, 0, 0, 0] <= 180.0d)
                            {
                                dbl = astroChartCalcs.PlanetsPositions[i, 0, 0, 0] + 360.0d;
                            }
                            else
                            {
                                dbl = astroChartCalcs.PlanetsPositions[i, 0, 0, 0];
                            }

                            // The arc shift moves every point by SAValue. One +360 repairs a
                            // negative result: 200 plus an SAValue of -210 gives -10, which
                            // becomes 350. PlanetHousePosition gets the same shift without that
                            // repair.
                            dbl = dbl + SAValue;
                            if (dbl < 0)
                                dbl = 360.0d + dbl;
                            astroFinance.InstanceOfListOfPlanetsOnce.Add(
                                new TransitsToNatal.listOfPlanetsOnce {
                                    PlanetValue = dbl, KeyCount = (int)dPlanet,
                                    PlanetSpeed = astroChartCalcs.PlanetsPositions[i, 0, 1, 0],
                                    PlanetHousePosition = (double)astroChartCalcs.PlanetsPositions[i, 0, 0, 1] + SAValue
                                });
                            i = i + 1;
                            dPlanet= dPlanet + 1;
                        } while ((int)dPlanet <= 17);
                    }

                    // UBound returns the top index of the first dimension. The loop starts at 1,
                    // so index 0 of the cusp array is never read.
                    numOfPlanet = Information.UBound(astroChartCalcs.Hcusps, 1);
                    for (i = 1; i <= numOfPlanet; i++)
                    {
                        // Each cusp is passed through RoundIt with 4.0 and then gets the same +360
                        // and SAValue treatment as the planets, so cusps and planets sort on the
                        // same scale.
                        double dbl = astroChartCalcs.RoundIt(astroChartCalcs.Hcusps[i], 4.0d);

                        if (dbl <= 180.0d)
                        {
                            dbl = dbl + 360.0d;
                        }

                        dbl = dbl + SAValue;
                        if (dbl < 0)
                            dbl = 360.0d + dbl;
                        if (i == 1)
                        {
                            k = 100;
                        }

                        if (i == 10)
                        {
                            k = 101;
                        }

                        // Only cusps 1 and 10 become entries. They get keys 100 and 101 and a
                        // speed of 0, so they sort and draw beside the planets but never receive
                        // the ">" marker.
                        if (i == 1.0d | i == 10.0d)
                        {
                            astroFinance.InstanceOfListOfPlanetsOnce.Add(
                                new TransitsToNatal.listOfPlanetsOnce
                                {
                                    PlanetValue = dbl,
                                    KeyCount = k,
                                    PlanetSpeed = 0.0d,
                                    PlanetHousePosition = (double)dbl
                                });
                        }
                    }

                }

            }

            else if (SA == "Secondary")
            {
                if (astroGlobals.BoolHelioFlagOnce)
                {

                    i = 0;
                    // This presence test reads PlanetsPositions row 0, not the progressed array
                    // that supplies the longitudes below.
                    if (astroChartCalcs.PlanetsPositions[i, 0, 0, 0] != 0.0d)
                    {
                        astroChartCalcs.planets dPlanet = astroChartCalcs.planets.Sun;
                        do
                        {
                            double dbl;
                            // Longitudes come from PlanetsPositionsProgressed, while PlanetSpeed
                            // and PlanetHousePosition come from PlanetsPositions. SAValue is added
                            // only to PlanetHousePosition, not to PlanetValue.
                            if (astroChartCalcs.PlanetsPositionsProgressed[i, 0, 0, 0] <= 180.0d)
                            {
                                dbl = astroChartCalcs.PlanetsPositionsProgressed[i, 0, 0, 0] + 360.0d;
                            }
                            else
                            {
                                dbl = astroChartCalcs.PlanetsPositionsProgressed[i, 0, 0, 0];
                            }

                            astroFinance.InstanceOfListOfPlanetsOnce.Add(new TransitsToNatal.listOfPlanetsOnce
                            {
                                PlanetValue = dbl,
                                KeyCount = (int)dPlanet,
                                PlanetSpeed = astroChartCalcs.PlanetsPositions[i, 0, 1, 0],
                                PlanetHousePosition = (double)astroChartCalcs.PlanetsPositions[i, 0, 0, 1] + SAValue
                            });
                            i = i + 1;
                            dPlanet= dPlanet + 1;
                        } while ((int)dPlanet <= 17);
                    }

                    // Cusps 1 and 10 come from HcuspsOnceProgressed and are not shifted by
                    // SAValue. After the +360 step no value here can be negative unless the stored
                    // cusp is below -360.
                    numOfPlanet = Information.UBound(astroChartCalcs.HcuspsOnceProgressed, 1);
                    for (i = 1; i <= numOfPlanet; i++)
                    {
                        double dbl = astroChartCalcs.RoundIt(astroChartCalcs.HcuspsOnceProgressed[i], 4.0d);
                        if (dbl <= 180.0d)
                        {
                            dbl = dbl + 360.0d;
                        }

                        if (dbl < 0)
                            dbl = 360.0d + dbl;
                        if (i == 1)
                        {
                            n = 100;
                        }

                        if (i == 10)
                        {
                            n = 101;
                        }

                        if (i == 1.0d | i == 10.0d)
                        {
                            astroFinance.InstanceOfListOfPlanetsOnce.Add(
                                new TransitsToNatal.listOfPlanetsOnce
                                {
                                    PlanetValue = dbl,
                                    KeyCount = n,
                                    PlanetSpeed = 0.0d,
                                    PlanetHousePosition = (double)dbl
                                });
                        }
                    }

                }
            }
            else
            {
                // Any other SA value reads PlanetsPositionsOnce and HcuspsOnce without any shift.
                // With the helio flag set, the loop starts at the Sun row and cusps 1 and 10 are
                // added as in the other branches.
                if (astroGlobals.BoolHelioFlagOnce)
                {

                    i = 0;
                    if (astroChartCalcs.PlanetsPositionsOnce[i, 0, 0, 0] != 0.0d)
                    {
                        astroChartCalcs.planets dPlanet = astroChartCalcs.planets.Sun;
                        do
                        {
                            double dbl;
                            if (astroChartCalcs.PlanetsPositionsOnce[i, 0, 0, 0] <= 180.0d)
                            {
                                dbl = astroChartCalcs.PlanetsPositionsOnce[i, 0, 0, 0] + 360.0d;
                            }
                            else
                            {
                                dbl = astroChartCalcs.PlanetsPositionsOnce[i, 0, 0, 0];
                            }

                            astroFinance.InstanceOfListOfPlanetsOnce.Add(
                                new TransitsToNatal.listOfPlanetsOnce {
                                    PlanetValue = dbl,
                                    KeyCount = (int)dPlanet,
                                    PlanetSpeed = astroChartCalcs.PlanetsPositionsOnce[i, 0, 1, 0],
                                    PlanetHousePosition = (double)astroChartCalcs.PlanetsPositionsOnce[i, 0, 0, 1]
                                });
                            i = i + 1;
                            dPlanet= dPlanet + 1;
                        } while ((int)dPlanet <= 17);
                    }

                    // The same cusp handling as above, applied to HcuspsOnce. Only indexes 1 and
                    // 10 produce entries.
                    numOfPlanet = Information.UBound(astroChartCalcs.HcuspsOnce, 1);
                    for (i = 1; i <= numOfPlanet; i++)
                    {
                        double dbl = astroChartCalcs.RoundIt(astroChartCalcs.HcuspsOnce[i], 4.0d);
                        if (dbl <= 180.0d)
                        {
                            dbl = dbl + 360.0d;
                        }

                        if (dbl < 0)
                            dbl = 360.0d + dbl;
                        if (i == 1)
                        {
                            q = 100;
                        }

                        if (i == 10)
                        {
                            q = 101;
                        }

                        if (i == 1.0d | i == 10.0d)
                        {
                            astroFinance.InstanceOfListOfPlanetsOnce.Add(
                                new TransitsToNatal.listOfPlanetsOnce
                                {
                                    PlanetValue = dbl,
                                    KeyCount = q,
                                    PlanetSpeed = 0.0d,
                                    PlanetHousePosition = (double)dbl
                                });
                        }
                    }
                }

                // Without the helio flag, the loop starts at row 2 with key SE_MERCURY, so rows 0
                // and 1 are not read. The presence test looks at row 2, and no cusp entries are
                // added in this case.
                if (!astroGlobals.BoolHelioFlagOnce)
                {
                    i = 2;
                    if (astroChartCalcs.PlanetsPositionsOnce[i, 0, 0, 0] != 0.0d)
                    {
                        astroChartCalcs.planets dPlanet = astroChartCalcs.planets.SE_MERCURY;
                        do
                        {
                            double dbl;
                            if (astroChartCalcs.PlanetsPositionsOnce[i, 0, 0, 0] <= 180.0d)
                            {
                                dbl = astroChartCalcs.PlanetsPositionsOnce[i, 0, 0, 0] + 360.0d;
                            }
                            else
                            {
                                dbl = astroChartCalcs.PlanetsPositionsOnce[i, 0, 0, 0];
                            }

                            astroFinance.InstanceOfListOfPlanetsOnce.Add(new TransitsToNatal.listOfPlanetsOnce
                            {
                                PlanetValue = dbl,
                                KeyCount = (int)dPlanet,
                                PlanetSpeed = astroChartCalcs.PlanetsPositionsOnce[i, 0, 1, 0],
                                PlanetHousePosition = (double)astroChartCalcs.PlanetsPositionsOnce[i, 0, 0, 1]
                            });
                            i = i + 1;
                            dPlanet= dPlanet + 1;
                        } while ((int)dPlanet <= 17);
                    }
                }
            }

            // Sorting on the shifted PlanetValue decides the order in which entries reach the
            // house list. That order is also the order the crowding checks below see them in.
            IEnumerable<TransitsToNatal.listOfPlanetsOnce> query =
                from j in astroFinance.InstanceOfListOfPlanetsOnce
                    .Select(p => p)
                    .ToList()
                orderby j.PlanetValue
                select j;

            // The text rings run from the outside in: the glyph at 95% of dblInsideradius, whole
            // degrees at 88%, the sign at 82%, minutes at 76% and the ">" marker at 71%. With a
            // radius of 200, these are 190, 176, 164, 152 and 142 pixels.
            double Pradius = dblInsideradius * 0.95;
            double constDegMin2 = dblInsideradius * 0.88;

            double constDegMin3 = dblInsideradius * 0.82;
            double constDegMin4 = dblInsideradius * 0.76;
            double constSpeed = dblInsideradius * 0.71;
            // Only element 1 is used. It keeps the true longitude for the sign and minute text,
            // while dblSymbolFinalDegree6 holds the angle on the drawn wheel.
            double[] dblSymbolFinalDegree = new double[2];
            int numh = 0;
            // _instancelistOfHousePositionOnce is a form field. It is cleared here so it holds
            // only this call's entries, in sorted order.
            _instancelistOfHousePositionOnce.Clear();
            foreach (TransitsToNatal.listOfPlanetsOnce listOfPlanet in query)
            {
                // % 360 undoes the +360 shift: 370 becomes 10, and a solar-arc value such as 370 +
                // 160 = 530 becomes 170.
                double numPlanet = listOfPlanet.PlanetValue % 360.0d;
                numh = 1;
                do
                {
                    int k6;
                    // House 12 is checked against cusp 1 (12 + -11), which closes the circle.
                    // Houses 1 to 11 are checked against the next cusp.
                    if (numh == 12)
                    {
                        k6 = -11;
                    }

                    else
                    {
                        k6 = 1;
                    }

                    // The cusps of astroChartCalcs.Hcusps are used here for every SA value, even
                    // when the points came from progressed or Once arrays. The first house for
                    // which checkInHouse returns true wins. An entry that no house accepts is
                    // never added and so is never drawn.
                    if (checkInHouse(numPlanet, astroChartCalcs.Hcusps[numh], astroChartCalcs.Hcusps[numh + k6], numh))
                    {
                        _instancelistOfHousePositionOnce.Add(new listOfHousePositionOnce
                        {
                            HouseCusp = astroChartCalcs.Hcusps[numh],
                            PlanetSpeed = listOfPlanet.PlanetSpeed,
                            House = numh,
                            PlanetValue = numPlanet,
                            PlanetNum = listOfPlanet.KeyCount
                        });
                        break;
                    }

                    numh = numh + 1;
                } while (numh <= 12);
            }

            // Hcusp1 to Hcusp12 copy Hcusps[1] to Hcusps[12]. The factor checks below treat any
            // cusp still at 0.0 as unset.
            double Hcusp1 = 0.0d;
            double Hcusp2 = 0.0d;
            double Hcusp3 = 0.0d;
            double Hcusp4 = 0.0d;
            double Hcusp5 = 0.0d;
            double Hcusp6 = 0.0d;
            double Hcusp7 = 0.0d;
            double Hcusp8 = 0.0d;
            double Hcusp9 = 0.0d;
            double Hcusp10 = 0.0d;
            double Hcusp11 = 0.0d;
            double Hcusp12 = 0.0d;
            double ProgressionCusp1 = 0.0d;
            double ProgressionCusp2 = 0.0d;
            double ProgressionCusp3 = 0.0d;
            double ProgressionCusp4 = 0.0d;
            double ProgressionCusp5 = 0.0d;
            double ProgressionCusp6 = 0.0d;
            double ProgressionCusp7 = 0.0d;
            double ProgressionCusp8 = 0.0d;
            double ProgressionCusp9 = 0.0d;
            double ProgressionCusp10 = 0.0d;
            double ProgressionCusp11 = 0.0d;
            double ProgressionCusp12 = 0.0d;
            // numOfDegreesToAdd is an int. Dividing it by the double span gives a double factor,
            // not an integer quotient.
            int numOfDegreesToAdd = 6;
            numOfPlanet = Information.UBound(astroChartCalcs.Hcusps, 1);
            // Each pass fills one more Hcusp and recomputes every factor whose two cusps are
            // non-zero, so the factors used for drawing are those left after the last pass. A cusp
            // lying at exactly 0.0 degrees leaves both neighbouring factors at 0. Every point in
            // those two houses is then drawn at the start of its slot.
            for (i = 1; i <= numOfPlanet; i++)
            {
                if (i == 1)
                {
                    Hcusp1 = astroChartCalcs.Hcusps[i];
                }

                if (i == 2)
                {
                    Hcusp2 = astroChartCalcs.Hcusps[i];
                }

                if (i == 3)
                {
                    Hcusp3 = astroChartCalcs.Hcusps[i];
                }

                if (i == 4)
                {
                    Hcusp4 = astroChartCalcs.Hcusps[i];
                }

                if (i == 5)
                {
                    Hcusp5 = astroChartCalcs.Hcusps[i];
                }

                if (i == 6)
                {
                    Hcusp6 = astroChartCalcs.Hcusps[i];
                }

                if (i == 7)
                {
                    Hcusp7 = astroChartCalcs.Hcusps[i];
                }

                if (i == 8)
                {
                    Hcusp8 = astroChartCalcs.Hcusps[i];
                }

                if (i == 9)
                {
                    Hcusp9 = astroChartCalcs.Hcusps[i];
                }

                if (i == 10)
                {
                    Hcusp10 = astroChartCalcs.Hcusps[i];
                }

                if (i == 11)
                {
                    Hcusp11 = astroChartCalcs.Hcusps[i];
                }

                if (i == 12)
                {
                    Hcusp12 = astroChartCalcs.Hcusps[i];
                }

                // The span of house 1 is the forward distance from cusp 1 to cusp 2, with 360
                // added when the arc crosses 0; cusps at 350 and 20 give 380 - 350 = 30. A span
                // over 30 gives 6 / span (40 gives 0.15), and a span of 30 or less gives span / 30
                // (25 gives about 0.833). The factor later scales a point's distance past the cusp
                // into its drawn slot.
                if (!(Hcusp1 == 0.0d) & !(Hcusp2 == 0.0d))
                {
                    double H1toH2;
                    if (Hcusp1 > Hcusp2)
                        H1toH2 = Hcusp2 + 360;
                    else
                        H1toH2 = Hcusp2;

                    double sum = H1toH2 - Hcusp1;
                    if (sum > 30.0d)
                    {
                        ProgressionCusp1 = numOfDegreesToAdd / sum;
                    }

                    else
                    {
                        ProgressionCusp1 = sum / 30.0d;
                    }
                    // houses have different sizes
                }

                // Houses 2 to 11 repeat the same span-and-factor rule, each using the following
                // cusp as its end.
                if (!(Hcusp2 == 0.0d) & !(Hcusp3 == 0.0d))
                {
                    double H2toH3;
                    if (Hcusp2 > Hcusp3)
                        H2toH3 = Hcusp3 + 360;
                    else
                        H2toH3 = Hcusp3;
                    double sum = H2toH3 - Hcusp2;
                    if (sum > 30.0d)
                    {
                        ProgressionCusp2 = numOfDegreesToAdd / sum;
                    }

                    else
                    {
                        ProgressionCusp2 = sum / 30.0d;
                    }
                }

                if (!(Hcusp3 == 0.0d) & !(Hcusp4 == 0.0d))
                {
                    double H3toH4;
                    if (Hcusp3 > Hcusp4)
                        H3toH4 = Hcusp4 + 360;
                    else
                        H3toH4 = Hcusp4;
                    double sum = H3toH4 - Hcusp3;
                    if (sum > 30.0d)
                    {
                        ProgressionCusp3 = numOfDegreesToAdd / sum;
                    }

                    else
                    {
                        ProgressionCusp3 = sum / 30.0d;
                    }
                }

                if (!(Hcusp4 == 0.0d) & !(Hcusp5 == 0.0d))
                {
                    double H4toH5;
                    if (Hcusp4 > Hcusp5)
                        H4toH5 = Hcusp5 + 360;
                    else
                        H4toH5 = Hcusp5;
                    double sum2 = H4toH5 - Hcusp4;
                    if (sum2 > 30.0d)
                    {
                        ProgressionCusp4 = numOfDegreesToAdd / sum2;
                    }
                    else
                    {
                        ProgressionCusp4 = sum2 / 30.0d;
                    }
                }

                if (!(Hcusp5 == 0.0d) & !(Hcusp6 == 0.0d))
                {
                    double H5toH6;
                    if (Hcusp5 > Hcusp6)
                        H5toH6 = Hcusp6 + 360;
                    else
                        H5toH6 = Hcusp6;
                    double sum2 = H5toH6 - Hcusp5;
                    if (sum2 > 30.0d)
                    {
                        ProgressionCusp5 = numOfDegreesToAdd / sum2;
                    }

                    else
                    {
                        ProgressionCusp5 = sum2 / 30.0d;
                    }
                }

                if (!(Hcusp6 == 0.0d) & !(Hcusp7 == 0.0d))
                {
                    double H6toH7;

                    if (Hcusp6 > Hcusp7)
                        H6toH7 = Hcusp7 + 360;
                    else
                        H6toH7 = Hcusp7;
                    double sum = H6toH7 - Hcusp6;
                    if (sum > 30.0d)
                    {
                        ProgressionCusp6 = numOfDegreesToAdd / sum;
                    }

                    else
                    {
                        ProgressionCusp6 = sum / 30.0d;
                    }
                }

                if (!(Hcusp7 == 0.0d) & !(Hcusp8 == 0.0d))
                {
                    double H7toH8;

                    if (Hcusp7 > Hcusp8)
                        H7toH8 = Hcusp8 + 360;
                    else
                        H7toH8 = Hcusp8;
                    double sum = H7toH8 - Hcusp7;
                    if (sum > 30.0d)
                    {
                        ProgressionCusp7 = numOfDegreesToAdd / sum;
                    }

                    else
                    {
                        ProgressionCusp7 = sum / 30.0d;
                    }
                }

                if (!(Hcusp8 == 0.0d) & !(Hcusp9 == 0.0d))
                {
                    double H8toH9;

                    if (Hcusp8 > Hcusp9)
                        H8toH9 = Hcusp9 + 360;
                    else
                        H8toH9 = Hcusp9;
                    double sum = H8toH9 - Hcusp8;
                    if (sum > 30.0d)
                    {
                        ProgressionCusp8 = numOfDegreesToAdd / sum;
                    }

                    else
                    {
                        ProgressionCusp8 = sum / 30.0d;
                    }
                }

                if (!(Hcusp9 == 0.0d) & !(Hcusp10 == 0.0d))
                {
                    double H9toH10;

                    if (Hcusp9 > Hcusp10)
                        H9toH10 = Hcusp10 + 360;
                    else
                        H9toH10 = Hcusp10;
                    double sum = H9toH10 - Hcusp9;
                    if (sum > 30.0d)
                    {
                        ProgressionCusp9 = numOfDegreesToAdd / sum;
                    }

                    else
                    {
                        ProgressionCusp9 = sum / 30.0d;
                    }
                }

                if (!(Hcusp10 == 0.0d) & !(Hcusp11 == 0.0d))
                {
                    double H10toH11;

                    if (Hcusp10 > Hcusp11)
                        H10toH11 = Hcusp11 + 360;
                    else
                        H10toH11 = Hcusp11;
                    double sum = H10toH11 - Hcusp10;
                    if (sum > 30.0d)
                    {
                        ProgressionCusp10 = numOfDegreesToAdd / sum;
                    }

                    else
                    {
                        ProgressionCusp10 = sum / 30.0d;
                    }
                }

                if (!(Hcusp11 == 0.0d) & !(Hcusp12 == 0.0d))
                {
                    double H11toH12;
                    if (Hcusp11 > Hcusp12)
                        H11toH12 = Hcusp12 + 360;
                    else
                        H11toH12 = Hcusp12;

                    double sum = H11toH12 - Hcusp11;
                    if (sum > 30.0d)
                    {
                        ProgressionCusp11 = numOfDegreesToAdd / sum;
                    }

                    else
                    {
                        ProgressionCusp11 = sum / 30.0d;
                    }
                }

                // House 12 closes the circle by using cusp 1 as its end. For example, cusps at 340
                // and 10 give a span of 30 and a factor of 1.
                if (!(Hcusp12 == 0.0d) & !(Hcusp1 == 0.0d))
                {
                    double H12toH1;

                    if (Hcusp12 > Hcusp1)
                        H12toH1 = Hcusp1 + 360;
                    else
                        H12toH1 = Hcusp1;
                    double sum = H12toH1 - Hcusp12;
                    if (sum > 30.0d)
                    {
                        ProgressionCusp12 = numOfDegreesToAdd / sum;
                    }

                    else
                    {
                        ProgressionCusp12 = sum / 30.0d;
                    }
                }
            }

            // lastValue1 to lastValue12 hold the last drawn angle in each house, and lastValue13
            // holds the last angle drawn in any house. All start at 0, below every slot base, so
            // the first point in a house is never pushed.
            double lastValue1 = 0.0d;
            double lastValue2 = 0.0d;
            double lastValue3 = 0.0d;
            double lastValue4 = 0.0d;
            double lastValue5 = 0.0d;
            double lastValue6 = 0.0d;
            double lastValue7 = 0.0d;
            double lastValue8 = 0.0d;
            double lastValue9 = 0.0d;
            double lastValue10 = 0.0d;
            double lastValue11 = 0.0d;
            double lastValue12 = 0.0d;
            double lastValue13 = 0.0d;
            // Entries arrive in the sorted order they were added, so each per-house check compares
            // a point with the previous point drawn in the same house.
            foreach (listOfHousePositionOnce listOfPlanet in _instancelistOfHousePositionOnce)
            {
                double dPlanetValue = listOfPlanet.PlanetValue;
                // Keys 10, 12, 13 and 16 are always skipped. Key 11 is skipped only without the
                // helio flag, and key 14 only with it. The cusp keys 100 and 101 always pass.
                if (!astroGlobals.BoolHelioFlagOnce)
                {
                    if (listOfPlanet.PlanetNum == 10 | listOfPlanet.PlanetNum == 12 | listOfPlanet.PlanetNum == 13 | listOfPlanet.PlanetNum == 11 | listOfPlanet.PlanetNum == 16)
                    {
                        continue;
                    }

                }

                else if (listOfPlanet.PlanetNum == 10 | listOfPlanet.PlanetNum == 12 | listOfPlanet.PlanetNum == 13 | listOfPlanet.PlanetNum == 14 | listOfPlanet.PlanetNum == 16)
                {
                    continue;
                }

                dblSymbolFinalDegree[1] = listOfPlanet.PlanetValue;
                double dblSymbolFinalDegree6;
                // Each house owns a fixed 30-degree slot on the drawn wheel, whatever its real
                // size. House 5 starts at 30, house 6 at 60, and so on up to house 12 at 240; then
                // house 1 starts at 270, house 2 at 300, house 3 at 330 and house 4 at 360.
                // Because x uses Sin and y uses Cos, 0 points straight down from the centre, 180
                // points up and 270 points left.
                if (listOfPlanet.House == 5)
                {
                    // A longitude below its cusp can only belong to a house that crosses 0, so 360
                    // is added. With the cusp at 350 and the point at 5, the distance becomes 365
                    // - 350 = 15.
                    if (listOfPlanet.PlanetValue - astroChartCalcs.Hcusps[5] < 0.0d)
                    {
                        dPlanetValue = listOfPlanet.PlanetValue + 360.0d;
                    }

                    // The drawn angle is the slot base plus the distance past the cusp times the
                    // factor. In a 25-degree house 5 with a factor of 0.833, a point 12 degrees
                    // past the cusp is drawn at 30 + 10 = 40.
                    dblSymbolFinalDegree6 = 30.0d + (dPlanetValue - astroChartCalcs.Hcusps[5]) * ProgressionCusp5;
                    // A point landing less than 3 degrees after the previous one in this house
                    // moves on by 3; a point landing before it goes to 3 past it. With lastValue5
                    // at 40, a point at 41 becomes 44, and a following point at 42 becomes 47.
                    if (dblSymbolFinalDegree6 > lastValue5 & dblSymbolFinalDegree6 < lastValue5 + 3.0d)
                    {
                        dblSymbolFinalDegree6 = dblSymbolFinalDegree6 + 3.0d;
                    }

                    if (dblSymbolFinalDegree6 < lastValue5)
                    {
                        dblSymbolFinalDegree6 = lastValue5 + 3.0d;
                    }

                    lastValue5 = dblSymbolFinalDegree6;
                }

                else if (listOfPlanet.House == 6)
                {
                    if (listOfPlanet.PlanetValue - astroChartCalcs.Hcusps[6] < 0.0d)
                    {
                        dPlanetValue = listOfPlanet.PlanetValue + 360.0d;
                    }

                    dblSymbolFinalDegree6 = 60.0d + (dPlanetValue - astroChartCalcs.Hcusps[6]) *  ProgressionCusp6;
                    if (dblSymbolFinalDegree6 > lastValue6 & dblSymbolFinalDegree6 < lastValue6 + 3.0d)
                    {
                        dblSymbolFinalDegree6 = dblSymbolFinalDegree6 + 3.0d;
                    }

                    if (dblSymbolFinalDegree6 < lastValue6)
                    {
                        dblSymbolFinalDegree6 = lastValue6 + 3.0d;
                    }

                    lastValue6 = dblSymbolFinalDegree6;
                }

                else if (listOfPlanet.House == 7)
                {
                    if (listOfPlanet.PlanetValue - astroChartCalcs.Hcusps[7] < 0.0d)
                    {
                        dPlanetValue = listOfPlanet.PlanetValue + 360.0d;
                    }

                    // Houses 7 to 12 and 1 to 4 still test for a gap under 3 degrees but push by
                    // 4. With lastValue7 at 95, a point at 96 becomes 100, and a following point
                    // at 97 becomes 104.
                    dblSymbolFinalDegree6 = 90.0d + (dPlanetValue - astroChartCalcs.Hcusps[7]) *  ProgressionCusp7;
                    if (dblSymbolFinalDegree6 > lastValue7 & dblSymbolFinalDegree6 < lastValue7 + 3.0d)
                    {
                        dblSymbolFinalDegree6 = dblSymbolFinalDegree6 + 4.0d;
                    }

                    if (dblSymbolFinalDegree6 < lastValue7)
                    {
                        dblSymbolFinalDegree6 = lastValue7 + 4.0d;
                    }

                    lastValue7 = dblSymbolFinalDegree6;
                }

                else if (listOfPlanet.House == 8)
                {
                    if (listOfPlanet.PlanetValue - astroChartCalcs.Hcusps[8] < 0.0d)
                    {
                        dPlanetValue = listOfPlanet.PlanetValue + 360.0d;
                    }

                    dblSymbolFinalDegree6 = 120.0d + (dPlanetValue - astroChartCalcs.Hcusps[8]) *  ProgressionCusp8;
                    if (dblSymbolFinalDegree6 > lastValue8 & dblSymbolFinalDegree6 < lastValue8 + 3.0d)
                    {
                        dblSymbolFinalDegree6 = dblSymbolFinalDegree6 + 4.0d;
                    }

                    if (dblSymbolFinalDegree6 < lastValue8)
                    {
                        dblSymbolFinalDegree6 = lastValue8 + 4.0d;
                    }

                    lastValue8 = dblSymbolFinalDegree6;
                }

                else if (listOfPlanet.House == 9)
                {
                    if (listOfPlanet.PlanetValue - astroChartCalcs.Hcusps[9] < 0.0d)
                    {
                        dPlanetValue = listOfPlanet.PlanetValue + 360.0d;
                    }

                    dblSymbolFinalDegree6 = 150.0d + (dPlanetValue - astroChartCalcs.Hcusps[9]) *  ProgressionCusp9;
                    if (dblSymbolFinalDegree6 > lastValue9 & dblSymbolFinalDegree6 < lastValue9 + 3.0d)
                    {
                        dblSymbolFinalDegree6 = dblSymbolFinalDegree6 + 4.0d;
                    }

                    if (dblSymbolFinalDegree6 < lastValue9)
                    {
                        dblSymbolFinalDegree6 = lastValue9 + 4.0d;
                    }

                    lastValue9 = dblSymbolFinalDegree6;
                }

                else if (listOfPlanet.House == 10)
                {
                    if (listOfPlanet.PlanetValue - astroChartCalcs.Hcusps[10] < 0.0d)
                    {
                        dPlanetValue = listOfPlanet.PlanetValue + 360.0d;
                    }

                    // House 10's slot starts at 180, which is the top of the wheel, straight above
                    // the centre.
                    dblSymbolFinalDegree6 = 180.0d + (dPlanetValue - astroChartCalcs.Hcusps[10]) *  ProgressionCusp10;
                    if (dblSymbolFinalDegree6 > lastValue10 & dblSymbolFinalDegree6 < lastValue10 + 3.0d)
                    {
                        dblSymbolFinalDegree6 = dblSymbolFinalDegree6 + 4.0d;
                    }

                    if (dblSymbolFinalDegree6 < lastValue10)
                    {
                        dblSymbolFinalDegree6 = lastValue10 + 4.0d;
                    }

                    lastValue10 = dblSymbolFinalDegree6;
                }

                else if (listOfPlanet.House == 11)
                {
                    if (listOfPlanet.PlanetValue - astroChartCalcs.Hcusps[11] < 0.0d)
                    {
                        dPlanetValue = listOfPlanet.PlanetValue + 360.0d;
                    }

                    dblSymbolFinalDegree6 = 210.0d + (dPlanetValue - astroChartCalcs.Hcusps[11]) * ProgressionCusp11;
                    if (dblSymbolFinalDegree6 > lastValue11 & dblSymbolFinalDegree6 < lastValue11 + 3.0d)
                    {
                        dblSymbolFinalDegree6 = dblSymbolFinalDegree6 + 4.0d;
                    }

                    if (dblSymbolFinalDegree6 < lastValue11)
                    {
                        dblSymbolFinalDegree6 = lastValue11 + 4.0d;
                    }

                    lastValue11 = dblSymbolFinalDegree6;
                }

                else if (listOfPlanet.House == 12)
                {
                    if (listOfPlanet.PlanetValue - astroChartCalcs.Hcusps[12] < 0.0d)
                    {
                        dPlanetValue = listOfPlanet.PlanetValue + 360.0d;
                    }

                    dblSymbolFinalDegree6 = 240.0d + (dPlanetValue - astroChartCalcs.Hcusps[12]) * ProgressionCusp12;
                    if (dblSymbolFinalDegree6 > lastValue12 & dblSymbolFinalDegree6 < lastValue12 + 3.0d)
                    {
                        dblSymbolFinalDegree6 = dblSymbolFinalDegree6 + 4.0d;
                    }

                    if (dblSymbolFinalDegree6 < lastValue12)
                    {
                        dblSymbolFinalDegree6 = lastValue12 + 4.0d;
                    }

                    lastValue12 = dblSymbolFinalDegree6;
                }

                else if (listOfPlanet.House == 1)
                {
                    if (listOfPlanet.PlanetValue - astroChartCalcs.Hcusps[1] < 0.0d)
                    {
                        dPlanetValue = listOfPlanet.PlanetValue + 360.0d;
                    }

                    // With cusps 1 and 2 at 100 and 125, the factor is 0.833. A point at 112 is
                    // then drawn at 270 + 12 × 0.833 = 280, just below the leftmost point of the
                    // ring.
                    dblSymbolFinalDegree6 = 270.0d + (dPlanetValue - astroChartCalcs.Hcusps[1]) * ProgressionCusp1;
                    if (dblSymbolFinalDegree6 > lastValue1 & dblSymbolFinalDegree6 < lastValue1 + 3.0d)
                    {
                        dblSymbolFinalDegree6 = dblSymbolFinalDegree6 + 4.0d;
                    }

                    if (dblSymbolFinalDegree6 < lastValue1)
                    {
                        dblSymbolFinalDegree6 = lastValue1 + 4.0d;
                    }

                    lastValue1 = dblSymbolFinalDegree6;
                }

                else if (listOfPlanet.House == 2)
                {
                    if (listOfPlanet.PlanetValue - astroChartCalcs.Hcusps[2] < 0.0d)
                    {
                        dPlanetValue = listOfPlanet.PlanetValue + 360.0d;
                    }

                    dblSymbolFinalDegree6 = 300.0d + (dPlanetValue - astroChartCalcs.Hcusps[2]) * ProgressionCusp2;
                    if (dblSymbolFinalDegree6 > lastValue2 & dblSymbolFinalDegree6 < lastValue2 + 3.0d)
                    {
                        dblSymbolFinalDegree6 = dblSymbolFinalDegree6 + 4.0d;
                    }

                    if (dblSymbolFinalDegree6 < lastValue2)
                    {
                        dblSymbolFinalDegree6 = lastValue2 + 4.0d;
                    }

                    lastValue2 = dblSymbolFinalDegree6;
                }

                else if (listOfPlanet.House == 3)
                {
                    if (listOfPlanet.PlanetValue - astroChartCalcs.Hcusps[3] < 0.0d)
                    {
                        dPlanetValue = listOfPlanet.PlanetValue + 360.0d;
                    }

                    dblSymbolFinalDegree6 = 330.0d + (dPlanetValue - astroChartCalcs.Hcusps[3]) * ProgressionCusp3;
                    if (dblSymbolFinalDegree6 > lastValue3 & dblSymbolFinalDegree6 < lastValue3 + 3.0d)
                    {
                        dblSymbolFinalDegree6 = dblSymbolFinalDegree6 + 4.0d;
                    }

                    if (dblSymbolFinalDegree6 < lastValue3)
                    {
                        dblSymbolFinalDegree6 = lastValue3 + 4.0d;
                    }

                    lastValue3 = dblSymbolFinalDegree6;
                }

                else if (listOfPlanet.House == 4)
                {
                    if (listOfPlanet.PlanetValue - astroChartCalcs.Hcusps[4] < 0.0d)
                    {
                        dPlanetValue = listOfPlanet.PlanetValue + 360.0d;
                    }

                    // House 4's slot starts at 360, which Sin and Cos put at the same place as 0,
                    // the bottom of the wheel.
                    dblSymbolFinalDegree6 = 360.0d + (dPlanetValue - astroChartCalcs.Hcusps[4]) * ProgressionCusp4;
                    if (dblSymbolFinalDegree6 > lastValue4 & dblSymbolFinalDegree6 < lastValue4 + 3.0d)
                    {
                        dblSymbolFinalDegree6 = dblSymbolFinalDegree6 + 4.0d;
                    }

                    if (dblSymbolFinalDegree6 < lastValue4)
                    {
                        dblSymbolFinalDegree6 = lastValue4 + 4.0d;
                    }

                    lastValue4 = dblSymbolFinalDegree6;
                }

                else
                {
                    dblSymbolFinalDegree6 = listOfPlanet.PlanetValue + astroChartCalcs.Hcusps[1];
                }

                // This second check compares each point with the last point drawn in any house and
                // adds 4 when the gap is under 3 degrees. It catches crowding where one house's
                // slot meets the next.
                if (dblSymbolFinalDegree6 > lastValue13 & dblSymbolFinalDegree6 < lastValue13 + 3.0d)
                {
                    dblSymbolFinalDegree6 = dblSymbolFinalDegree6 + 4.0d;
                }

                lastValue13 = dblSymbolFinalDegree6;

                // The angle is multiplied by astroMath.Dtor and converted to pixels as x = cx +
                // r·sin and y = cy + r·cos. The value is rounded to 3 places and then to an
                // integer. With r = 190 and an angle of 270, x is cx - 190 and y is cy.
                int x = (int)Math.Round(Math.Round(Pradius * Math.Sin(dblSymbolFinalDegree6 * astroMath.Dtor) + cx, 3));
                int y = (int)Math.Round(Math.Round(Pradius * Math.Cos(dblSymbolFinalDegree6 * astroMath.Dtor) + cy, 3));

                // When RadCheckBoxSyncWithChart is checked, a point is drawn only if its
                // GetPlanetFont string matches some TransitingPointNameorGlyph in the aspect
                // results. A skipped point also gets no entry in
                // InstanceOflistOfNatalPositionResultsOnce.
                if (RadCheckBoxSyncWithChart.IsChecked)
                {
                    if (astroFinance.NewaddlistOfNatalAspectsResultsOnce == null) 
                        // avoids error - null - happens when you go to Settings from natal form then to Chart
                        continue;
                    if (!astroFinance.NewaddlistOfNatalAspectsResultsOnce.Any(listOfNatalAspectsResultsOnce => GetPlanetFont(listOfPlanet.PlanetNum) == listOfNatalAspectsResultsOnce.TransitingPointNameorGlyph))
                        continue;
                }

                // Each string is drawn at the origin after translating to its point.
                // ResetTransform then clears the translation, so the next TranslateTransform
                // starts from the identity instead of adding to this one.
                graphic.TranslateTransform(x, y);
                // The glyph string and its brush both come from the entry's key. colourGlyphs is
                // passed through to GetPlanetColourFromDict.
                graphic.DrawString(GetPlanetFont(listOfPlanet.PlanetNum), astroFontPlanet, GetPlanetColourFromDict(listOfPlanet.PlanetNum, colourGlyphs), 0.0f, 0.0f, Aformat);
                graphic.RotateTransform(36.0f);
                graphic.ResetTransform();

                // This takes the whole degrees within the sign from the true longitude. For 47.6,
                // 47.6 % 30 = 17.6 and Fix gives 17; 5.2 gives 5, which is padded to 05. The
                // character from Strings.Chr(186) is then appended.
                string str = Conversions.ToString(Conversion.Fix(listOfPlanet.PlanetValue % 30.0d));
                str = str.PadLeft(2, '0') + Conversions.ToString(Strings.Chr(186));
                x = (int)Math.Round(Math.Round(constDegMin2 * Math.Sin(dblSymbolFinalDegree6 * astroMath.Dtor) + cx, 3));
                y = (int)Math.Round(Math.Round(constDegMin2 * Math.Cos(dblSymbolFinalDegree6 * astroMath.Dtor) + cy, 3));
                graphic.TranslateTransform(x, y);
                if (_boolBiWheel)
                {
                    graphic.DrawString(str, degreeFont, Brushes.Black, 0.0f, 0.0f, Aformat);
                }
                else
                {
                    graphic.DrawString(str, degreeFont, Brushes.Black, 0.0f, 0.0f, Aformat);
                }

                graphic.RotateTransform(36.0f);
                graphic.ResetTransform();

                // The sign glyph and its colour come from the true longitude in
                // dblSymbolFinalDegree[1], not from the drawn angle, so a pushed glyph still shows
                // its real sign.
                x = (int)Math.Round(Math.Round(constDegMin3 * Math.Sin(dblSymbolFinalDegree6 * astroMath.Dtor) + cx, 3));
                y = (int)Math.Round(Math.Round(constDegMin3 * Math.Cos(dblSymbolFinalDegree6 * astroMath.Dtor) + cy, 3));
                graphic.TranslateTransform(x, y);
                graphic.DrawString(GetSignOfCusp(dblSymbolFinalDegree[1]), astroFontInside, GetColourOfZodSign(GetSignOfCusp(dblSymbolFinalDegree[1]), colourGlyphs), 0.0f, 0.0f, Aformat);
                graphic.RotateTransform(36.0f);
                graphic.ResetTransform();

                // The minutes text also comes from the true longitude and is drawn on the
                // innermost text ring at the same drawn angle.
                x = (int)Math.Round(Math.Round(constDegMin4 * Math.Sin(dblSymbolFinalDegree6 * astroMath.Dtor) + cx, 3));
                y = (int)Math.Round(Math.Round(constDegMin4 * Math.Cos(dblSymbolFinalDegree6 * astroMath.Dtor) + cy, 3));
                graphic.TranslateTransform(x, y);
                graphic.DrawString(GetMinutes(dblSymbolFinalDegree[1]), minuteFont, Brushes.Black, 0.0f, 0.0f, Aformat);
                graphic.RotateTransform(36.0f);
                graphic.ResetTransform();
                // The aspect-point radius is insidedoubleAspectWh / 2.15; for example, 430 gives
                // 200. The point uses the drawn angle, so it lines up with the glyph rather than
                // with the true longitude.
                double constPlanetsLayer4 = insidedoubleAspectWh / 2.15;
                int x31 = (int)Math.Round(Math.Round(constPlanetsLayer4 * Math.Sin(dblSymbolFinalDegree6 * astroMath.Dtor) + cx, 3));
                int y34 = (int)Math.Round(Math.Round(constPlanetsLayer4 * Math.Cos(dblSymbolFinalDegree6 * astroMath.Dtor) + cy, 3));
                astroFinance.InstanceOflistOfNatalPositionResultsOnce.Add(new TransitsToNatal.listOfNatalPositionResultsOnce()
                {
                    xPos = x31, yPos = y34, PlanetNum = listOfPlanet.PlanetNum
                });

                // The ">" marker is drawn only when the speed, rounded to 4 places, is below 0. A
                // speed such as -0.00004 rounds to 0 and draws nothing, and cusp entries, with
                // speed 0, never get the marker.
                if (Math.Round(listOfPlanet.PlanetSpeed, 4) < 0.0d)
                {
                    x = (int)Math.Round(Math.Round(constSpeed * Math.Sin(dblSymbolFinalDegree6 * astroMath.Dtor) + cx, 3));
                    y = (int)Math.Round(Math.Round(constSpeed * Math.Cos(dblSymbolFinalDegree6 * astroMath.Dtor) + cy, 3));
                    graphic.TranslateTransform(x, y);
                    graphic.DrawString(">", astroFontInside, Brushes.Black, 0.0f, 0.0f, Aformat);
                    graphic.RotateTransform(36.0f);
                    graphic.ResetTransform();
                }
            }
        }
    }
}
