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
        [Fact]
        public void FilledAndStrokedPathKeepsItsWholeBorder()
        {
            // A square 20..80 filled red and stroked blue 10 wide, as the fill-and-stroke operator
            // draws it: fill first, so the border runs 15..25 across the left edge.
            var figure = new PathFigure { StartPoint = new PdfPoint(20, 20), IsClosed = true };
            figure.Points.AddRange(new[] { new PdfPoint(80, 20), new PdfPoint(80, 80), new PdfPoint(20, 80) });
            var data = new PathGeometry { IsNonZero = true };
            data.Figures.Add(figure);
            var content = new ContentCollection { new Path { Data = data, StrokeThickness = 10,
                Fill = new SolidColorBrush { Color = new PdfColor { A = 255, R = 255 } },
                Stroke = new SolidColorBrush { Color = new PdfColor { A = 255, B = 255 } } } };
            Type type = typeof(RadPdfViewerElement).Assembly.GetType("Telerik.WinControls.PdfViewer.FixedPageRenderer");
            using (var image = new Bitmap(100, 100))
            {
                using (Graphics g = Graphics.FromImage(image))
                    type.GetMethod("DrawPage").Invoke(Activator.CreateInstance(type, new RadPdfViewerElement()),
                        new object[] { content, g, Telerik.Windows.Pdf.Documents.Core.Data.Matrix.Identity });
                for (int x = 16; x <= 24; x++)
                    Assert.Equal(255, image.GetPixel(x, 50).B);
                Assert.Equal(255, image.GetPixel(30, 50).R);
            }
        }
    }
}
