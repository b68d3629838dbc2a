using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace GARRITIX.PelveVio
{
    /// <summary>
    /// Prints a picture of a control: GrabScreen takes the picture, PrintPreview shows it on a
    /// print preview, from which it can be printed.
    /// </summary>
    internal class printForm
    {
        internal enum PrintMode_ENUM
        {
            FitToPage
        }

        private Bitmap _image;

        internal void GrabScreen(Control control)
        {
            _image = new Bitmap(control.Width, control.Height);
            control.DrawToBitmap(_image, new Rectangle(0, 0, control.Width, control.Height));
        }

        /// <summary>
        /// Shows the grabbed picture scaled to fit the page, keeping its proportions.
        /// </summary>
        internal void PrintPreview(bool landscape, PrintMode_ENUM printMode, string documentName, PrinterSettings printerSettings)
        {
            using (var document = new PrintDocument())
            using (var preview = new PrintPreviewDialog())
            {
                if (printerSettings != null)
                    document.PrinterSettings = printerSettings;
                document.DocumentName = documentName;
                document.DefaultPageSettings.Landscape = landscape;
                document.PrintPage += (sender, e) =>
                {
                    Rectangle page = e.MarginBounds;
                    double scale = Math.Min((double)page.Width / _image.Width, (double)page.Height / _image.Height);
                    e.Graphics.DrawImage(_image, page.X, page.Y, (float)(_image.Width * scale), (float)(_image.Height * scale));
                };
                preview.Document = document;
                preview.ShowDialog();
            }
        }
    }
}
