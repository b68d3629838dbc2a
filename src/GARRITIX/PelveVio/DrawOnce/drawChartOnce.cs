using System.Drawing;
using System.Windows.Forms;

namespace GARRITIX.PelveVio.DrawOnce
{
    /// <summary>
    /// The layout window's wheel: the chart window's current chart, drawn through
    /// astroChartDraw as a single wheel, in the colours of the preferences.
    /// </summary>
    internal sealed class drawChartOnce
    {
        internal void DrawChartOnce(Graphics graphic, Control panel, bool aspectLines, bool syncWithChart)
        {
            var preferences = new AstroLoad.userPreferencesLoad();
            string[] title = null;
            foreach (var chart in astroFinance.InstanceOfAstroMain)
            {
                if (chart.Record_ID == astroGlobals.AstroChartRecordId[0])
                {
                    title = new[] { chart.ChartName, chart.ChartDate.ToString("dd MMM yyyy"), chart.Place };
                    break;
                }
            }
            // The chart window's "Colour Astro Glyphs" preference; the wheel takes its inverse.
            bool colourGlyphs = !preferences.LoadBooleanPreferences(60);
            astroChartDraw.DrawOnceWheel(graphic, panel, 1.27d, 16d, panel.Width / 7d, preferences.LoadColourFromPreferences(1), title, colourGlyphs, astroGlobals.BoolHelioFlagOnce, aspectLines, syncWithChart);
        }
    }
}
