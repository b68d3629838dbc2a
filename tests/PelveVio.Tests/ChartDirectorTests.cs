/*
 * Checks ChartDirector behaviour: a line chart rendered to PNG and inspected pixel by pixel,
 * chart-time arithmetic, date-axis labels chosen by alignment conditions, a zero-step label
 * filter, a half-turn DrawArea rotation and SVG output. Each test builds its own XYChart, so no
 * test depends on another's state. The two file tests write to the temp folder and read the file
 * back.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using ChartDirector;
using Xunit;

namespace PelveVio.Tests
{
    public class ChartDirectorTests
    {
        /// <summary>
        /// Antialiased ink is not pure black, so any pixel with every channel under 110 counts as
        /// dark.
        /// </summary>
        private static bool IsDark(Color p) => p.R < 110 && p.G < 110 && p.B < 110;

        [Fact]
        public void ReadmeExampleWritesTheThreePointLineChartToPng()
        {
            // The program's placeholder code is refused, so the image keeps the unregistered strip.
            Assert.DoesNotContain("success", Chart.setLicenseCode("YOUR-CHARTDIRECTOR-LICENSE-CODE"));
            // The .png extension picks a raster file that Bitmap can read back below; the SVG test
            // gets vectors from the same makeChart call by naming a .svg file.
            string file = Path.Combine(Path.GetTempPath(), "chart.png");
            XYChart c = new XYChart(300, 200);
            // The plot area starts at (40,30) and is 240 by 140, so the y axis lies on x = 40 and
            // the x axis on y = 170, the coordinates the axis checks below test.
            c.setPlotArea(40, 30, 240, 140);
            c.addTitle("Three points", "Arial", 12, 0x000000);
            c.addLineLayer(new double[] { 30, 28, 40 });
            c.xAxis().setLabels(new string[] { "Mon", "Tue", "Wed" });
            Assert.True(c.makeChart(file));

            // The data maximum of 40 gives an automatic scale of 0 to 50, ticked every 10.
            Assert.Equal(new[] { 0.0, 10, 20, 30, 40, 50 }, c.yAxis().getTicks());
            using (var image = new Bitmap(file))
            {
                Assert.Equal(new Size(300, 200), image.Size);
                // The line passes through its three points, in the first data colour (red).
                for (int i = 0; i < 3; i++)
                {
                    // getXCoor and getYCoor give the pixel where the line meets each point. That
                    // pixel and the ones just above and below are searched because antialiasing
                    // may blur the line, and R over 200 with G under 180 still accepts reddish
                    // blends.
                    int x = c.getXCoor(i), y = c.getYCoor(new[] { 30.0, 28, 40 }[i]);
                    Assert.Contains(Enumerable.Range(y - 1, 3), yy => image.GetPixel(x, yy).R > 200 && image.GetPixel(x, yy).G < 180);
                }
                // The y axis runs along the plot area's left edge, the x axis along its bottom.
                Assert.All(Enumerable.Range(35, 130), y => Assert.True(IsDark(image.GetPixel(40, y))));
                Assert.All(Enumerable.Range(45, 230), x => Assert.True(IsDark(image.GetPixel(x, 170))));
                // Title above the plot area, labels below the x axis and left of the y axis.
                Assert.Contains(Enumerable.Range(100, 100), x => Enumerable.Range(0, 25).Any(y => IsDark(image.GetPixel(x, y))));
                for (int i = 0; i < 3; i++)
                    Assert.Contains(Enumerable.Range(c.getXCoor(i) - 10, 20), x => Enumerable.Range(173, 12).Any(y => IsDark(image.GetPixel(x, y))));
                // The top label, 50, is sought in columns 15–36, left of the axis at x = 40.
                Assert.Contains(Enumerable.Range(15, 22), x => Enumerable.Range(c.getYCoor(50) - 6, 12).Any(y => IsDark(image.GetPixel(x, y))));
                // The strip along the bottom.
                Assert.Equal(Color.FromArgb(255, 255, 0), image.GetPixel(5, 197));
            }
        }

        [Fact]
        public void ChartTimeCountsSecondsFromYearOne()
        {
            // Taking off the one second leaves 0, so the count starts at midnight on 1 January of
            // year 1; 2000-01-01 is then 730,119 days × 86,400 s.
            Assert.Equal(0, Chart.CTime(new DateTime(1, 1, 1, 0, 0, 1)) - 1);
            Assert.Equal(63082281600, Chart.CTime(new DateTime(2000, 1, 1)));
            Assert.Equal(new DateTime(1990, 3, 21, 6, 30, 15), Chart.NTime(Chart.CTime(new DateTime(1990, 3, 21, 6, 30, 15))));
            // 2024 is a leap year, so its 1 March lies two days after 28 February, against one day
            // in 2023.
            Assert.Equal(Chart.chartTime(2024, 3, 1), Chart.chartTime(2024, 2, 28) + 2 * 86400);
            Assert.Equal(Chart.chartTime(2023, 3, 1), Chart.chartTime(2023, 2, 28) + 86400);
            Assert.Equal(20240229, Chart.getChartYMD(Chart.chartTime(2024, 2, 29, 23, 59, 59)));
            // 15 March 2024 is a Friday and gives 5, so Sunday counts as 0.
            Assert.Equal(5, Chart.getChartWeekDay(Chart.chartTime(2024, 3, 15)));
            // selectStartOfYear cuts the dates where a year begins, giving {1990-12-31} and
            // {1991-01-01, 1991-01-02}. AggregateFirst keeps each group's first time, so element 1
            // is 1 January 1991.
            Assert.Equal(new DateTime(1991, 1, 1), Chart.NTime(new ArrayMath(Chart.CTime(new[] { new DateTime(1990, 12, 31), new DateTime(1991, 1, 1), new DateTime(1991, 1, 2) })).selectStartOfYear().aggregate(new[] { 0.0, 1, 2 }.Select(i => Chart.CTime(new DateTime(1990, 12, 31).AddDays(i))).ToArray(), Chart.AggregateFirst)[1]));
        }

        /// <summary>The date axis rules of the time line: years, months with the year's first in bold, days with the month's first in bold.</summary>
        [Fact]
        public void DateAxisLabelsFollowTheTickAlignment()
        {
            string[] Labels(DateTime from, DateTime to)
            {
                var c = new XYChart(600, 300);
                c.setPlotArea(50, 20, 500, 200);
                c.addLineLayer(new double[] { 1, 2 }).setXData(new[] { from, to });
                c.xAxis().setDateScale(Chart.CTime(from), Chart.CTime(to));
                // Each setFormatCondition("align", seconds) makes the formats set after it apply
                // only when the tick step is a multiple of that span: 360 days for yearly labels,
                // 30 days for monthly labels and one day for daily labels.
                c.xAxis().setFormatCondition("align", 360 * 86400);
                c.xAxis().setLabelFormat("{value|yyyy}");
                c.xAxis().setFormatCondition("align", 30 * 86400);
                c.xAxis().setMultiFormat(Chart.StartOfYearFilter(), "<*font=bold*>{value|mmm yyyy}", Chart.AllPassFilter(), "{value|mmm}");
                c.xAxis().setFormatCondition("align", 86400);
                c.xAxis().setMultiFormat(Chart.StartOfYearFilter(), "{value|mmm dd yyyy}", Chart.StartOfMonthFilter(), "<*font=bold*>{value|mmm dd}");
                c.xAxis().setMultiFormat2(Chart.AllPassFilter(), "{value|dd}");
                c.layoutAxes();
                return c.xAxis().getTicks().Select(t => c.xAxis().getLabel(t)).Where(l => l != "").ToArray();
            }

            // Ticks fall every five years from 1 January 1991, the first year start after 21 March
            // 1990, so no 1990 label appears.
            Assert.Equal(new[] { "1991", "1996", "2001", "2006", "2011", "2016", "2021", "2026", "2031", "2036" }, Labels(new DateTime(1990, 3, 21), new DateTime(2036, 1, 1)));
            Assert.Equal(new[] { "Nov", "<*font=bold*>Jan 2020", "Mar", "May", "Jul", "Sep", "Nov", "<*font=bold*>Jan 2021", "Mar" }, Labels(new DateTime(2019, 11, 1), new DateTime(2021, 3, 1)));
            // Five-day ticks from 20 January reach 4 February, then 29 February (2020 is a leap
            // year), then 5 March. The month filter bolds the first tick in each month, even when
            // that tick is not the 1st.
            Assert.Equal(new[] { "20", "25", "30", "<*font=bold*>Feb 04", "09", "14", "19", "24", "29", "<*font=bold*>Mar 05", "10" }, Labels(new DateTime(2020, 1, 20), new DateTime(2020, 3, 10)));
            Assert.Equal("Mar 21, 1990 14:05", new XYChart(100, 100).formatValue(Chart.CTime(new DateTime(1990, 3, 21, 14, 5, 0)), "{value|mmm dd, yyyy} {value|hh:nn}"));
        }

        [Fact]
        public void RegularSpacingLabelsWithAStepOfZeroAndAHalfTurnAboutOneCentreFinish()
        {
            var c = new XYChart(300, 200);
            c.setPlotArea(40, 20, 240, 140);
            c.addLineLayer(new double[] { 1, 2, 3, 4 });
            c.xAxis().setLinearScale(0, 3, 1);
            c.xAxis().setMultiFormat(Chart.RegularSpacingFilter(0), "{value}", Chart.AllPassFilter(), "-");
            // makeChart runs on a pool thread, and the Wait fails the test after ten seconds, so a
            // zero step must finish instead of looping.
            Assert.True(System.Threading.Tasks.Task.Run(() => c.makeChart()).Wait(10000), "makeChart did not return");

            var d = new DrawArea();
            d.setSize(4, 3, 0xffffff);
            d.pixel(0, 0, 0xff0000);
            // The centre's y is left at its default, the middle row.
            d.rotate(180, 0x00ff00, 1.5);
            // Turning 180° about (1.5, 1) sends (x, y) to (3 − x, 2 − y). The pixel set at (0,0)
            // therefore lands on (3,2), and the old (3,2), still background, comes to (0,0).
            Assert.Equal(0xff0000, d.getPixel(3, 2));
            Assert.Equal(0xffffff, d.getPixel(0, 0));
        }

        [Fact]
        public void SvgOutputRecordsTheChartAsVectors()
        {
            string file = Path.Combine(Path.GetTempPath(), "chart.svg");
            XYChart c = new XYChart(300, 200);
            c.setPlotArea(40, 30, 240, 140);
            c.addLineLayer(new double[] { 30, 28, 40 });
            Assert.True(c.makeChart(file));
            string svg = File.ReadAllText(file);
            // The line layer is expected as a polyline and the axes as line elements; the absence
            // of <image> means nothing was embedded as a bitmap.
            Assert.Contains("<polyline", svg);
            Assert.Contains("<line", svg);
            Assert.DoesNotContain("<image", svg);
        }
    }
}
