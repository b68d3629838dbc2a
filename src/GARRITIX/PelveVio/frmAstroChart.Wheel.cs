using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GARRITIX.PelveVio.TransitsToNatal;
using Telerik.WinControls.UI;

namespace GARRITIX.PelveVio
{
    internal partial class frmAstroChart : RadForm
    {
        /// <summary>
        /// The chart window's wheel, drawn through astroChartDraw. A single wheel shows the
        /// window's own chart (HcuspsOnce, PlanetsPositionsOnce). A bi-wheel shows the natal chart
        /// inside (Hcusps, DrawBiOutideCusps and DrawBiWheelPlanetsInsideNatal) and the transiting,
        /// solar arc or secondary positions outside (DrawBiWheelPlanetsOutsideTransiting, chosen
        /// by trSecSa), with the aspect lines running from the outer planet to the natal one.
        /// chartTime carries the 24-hour time; amPm, buildChart and numberStringBiWheel are not
        /// needed for the drawing.
        /// </summary>
        private void DrawAstroChartOnce(Graphics graphic, Control panel, double dblLineMult, double fontSize, double squareSize, Color astroChartBackcolor, string chartName, DateTime chartDate, DateTime chartTime, string place, string zone, string longWestEast, string latNorthSouth, bool colourGlyphs, bool buildChart, string coordSys, string houseSystem, string amPm, bool boolBiWheel, string chartName1, DateTime oldDate1, string oldTime1, string numberStringBiWheel, string trSecSa, double saValue, string tzAbbreviation)
        {
            var title = new[] { chartName, chartDate.ToString("dd MMM yyyy") + "  " + chartTime.ToString("HH:mm") + " " + tzAbbreviation, place, zone + "  " + longWestEast + "  " + latNorthSouth, coordSys + ", " + houseSystem };
            // A relocated Solar Return shows the date, time, place and zone it was worked out for.
            if (astroGlobals.FromSRRelocation)
                title = new[] { chartName, RadDateTimePickerChartDate.Value.ToString("dd MMM yyyy") + "  " + astroGlobals.strChartTimeSR + " " + astroGlobals.SRTimeZoneAbbreviation, astroGlobals.SRTextPlace, astroGlobals.AstroChartZoneTransitSR + "  " + astroGlobals.strLongWestEastSR + "  " + astroGlobals.strLatNorthSouthSR, title[4] };
            if (!boolBiWheel)
            {
                astroChartDraw.DrawOnceWheel(graphic, panel, dblLineMult, fontSize, squareSize, astroChartBackcolor, title, colourGlyphs, !string.Equals(coordSys, "Heliocentric"), RadCheckBoxAspectLines.IsChecked, RadCheckBoxSyncWithChart.IsChecked);
                return;
            }

            var titleRight = new[] { "Inner wheel: " + chartName1, oldDate1.ToString("dd MMM yyyy") + "  " + oldTime1 };
            using (var layout = astroChartDraw.DrawWheel(graphic, panel, dblLineMult, fontSize, squareSize, astroChartBackcolor, title, titleRight, colourGlyphs, astroChartCalcs.Hcusps, true))
            {
                double aspectWh = layout.Aspect * 2d;
                DrawBiOutideCusps(graphic, layout.CuspLabels, layout.MinuteFont, layout.DegreeFont, layout.Cx, layout.Cy, colourGlyphs, layout.GlyphFont, layout.SmallSignFont, aspectWh, layout.DegreeFont, layout.SignFont);
                DrawBiWheelPlanetsInsideNatal(graphic, layout.InnerPlanets, layout.MinuteFont, layout.DegreeFont, layout.Cx, layout.Cy, colourGlyphs, layout.GlyphFont, layout.SmallSignFont, aspectWh);
                // Each ring piece empties the shared position list before filling it, so the
                // natal anchors are copied before the outer ring is drawn.
                var natalPositions = new List<listOfNatalPositionResultsOnce>(astroFinance.InstanceOflistOfNatalPositionResultsOnce);
                DrawBiWheelPlanetsOutsideTransiting(graphic, layout.OuterPlanets, layout.MinuteFont, layout.DegreeFont, layout.Cx, layout.Cy, colourGlyphs, layout.GlyphFont, layout.SmallSignFont, aspectWh, trSecSa, saValue);
                if (RadCheckBoxAspectLines.IsChecked)
                    astroChartDraw.DrawAspectLines(graphic, layout, astroFinance.NewaddlistOfNatalAspectsResultsOnce.Select(a => Tuple.Create(a.TransitingPointNameorGlyph, a.NatalPointNameorGyph, a.AspectNameorGlyph)), astroFinance.InstanceOflistOfNatalPositionResultsOnce, natalPositions);
            }
        }
    }
}
