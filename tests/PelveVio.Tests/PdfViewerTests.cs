using System;
using System.Drawing;
using Telerik.Windows.Pdf.Documents.Core.Shapes;
using Telerik.Windows.Pdf.Documents.Fixed.Model.Internal;
using Telerik.WinControls.UI;
using Xunit;
using PdfColor = Telerik.Windows.Pdf.Documents.Core.Imaging.Color;
using PdfPoint = Telerik.Fixed.Legacy.Point;

namespace PelveVio.Tests
{
    /// <summary>The PDF viewer's page renderer, which the stand-in's blank pages never reach.</summary>
    public class PdfViewerTests
    {
        private static PathGeometry Square(double from, double to)
        {
            var figure = new PathFigure { StartPoint = new PdfPoint(from, from), IsClosed = true };
            figure.Points.AddRange(new[] { new PdfPoint(to, from), new PdfPoint(to, to), new PdfPoint(from, to) });
            var data = new PathGeometry { IsNonZero = true };
            data.Figures.Add(figure);
            return data;
        }

        [Fact]
        public void FilledAndStrokedPathAndGlyphKeepTheirWholeBorder()
        {
            // A square 20..80 filled red and stroked blue 10 wide, as the fill-and-stroke operator
            // (and text drawn in fill-and-stroke mode) draws it: fill first, so the border runs
            // 15..25 across the left edge. A glyph's outline is in hundredths of the page's units.
            var red = new SolidColorBrush { Color = new PdfColor { A = 255, R = 255 } };
            var blue = new SolidColorBrush { Color = new PdfColor { A = 255, B = 255 } };
            var elements = new ContentElement[]
            {
                new Path { Data = Square(20, 80), StrokeThickness = 10, Fill = red, Stroke = blue },
                new Glyph { Outline = Square(2000, 8000), StrokeThickness = 1000, IsFilled = true, IsStroked = true, Fill = red, Stroke = blue },
            };
            Type type = typeof(RadPdfViewerElement).Assembly.GetType("Telerik.WinControls.PdfViewer.FixedPageRenderer");
            foreach (var element in elements)
                using (var image = new Bitmap(100, 100))
                {
                    using (Graphics g = Graphics.FromImage(image))
                        type.GetMethod("DrawPage").Invoke(Activator.CreateInstance(type, new RadPdfViewerElement()),
                            new object[] { new ContentCollection { element }, g, Telerik.Windows.Pdf.Documents.Core.Data.Matrix.Identity });
                    for (int x = 16; x <= 24; x++)
                        Assert.Equal(255, image.GetPixel(x, 50).B);
                    Assert.Equal(255, image.GetPixel(30, 50).R);
                }
        }
    }
}
