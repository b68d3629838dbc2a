// Stand-in for the Visual Basic PowerPacks PrintForm component: it renders a form's client area into
// a bitmap and hands it to a PrintDocument. The printer itself is a device
// and is not rebuilt; printing goes through System.Drawing.Printing as configured.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Microsoft.VisualBasic.PowerPacks.Printing
{
    public class PrintForm : Component
    {
        public enum PrintOption { ClientAreaOnly = 2 }

        public PrintForm(IContainer container)
        {
            container?.Add(this);
        }

        public string DocumentName { get; set; } = "document";

        public Form Form { get; set; }

        public PrintAction PrintAction { get; set; } = PrintAction.PrintToPrinter;

        public PrinterSettings PrinterSettings { get; set; } = new PrinterSettings();

        public string PrintFileName { get; set; }

        public void Print(Form printForm, PrintOption printFormOption)
        {
            using (Bitmap image = Capture(printForm, printForm.ClientSize))
            using (var document = new PrintDocument())
            {
                document.DocumentName = DocumentName;
                document.PrinterSettings = PrinterSettings ?? new PrinterSettings();
                if (PrintAction == PrintAction.PrintToFile && !string.IsNullOrEmpty(PrintFileName))
                {
                    document.PrinterSettings.PrintToFile = true;
                    document.PrinterSettings.PrintFileName = PrintFileName;
                }
                document.PrintPage += (sender, e) =>
                {
                    // At the screen's 96 dots an inch (the page counts hundredths of an inch), made smaller
                    // where that is wider or taller than the margins.
                    var size = new SizeF(image.Width * 100f / 96, image.Height * 100f / 96);
                    float scale = Math.Min(1, Math.Min(e.MarginBounds.Width / size.Width, e.MarginBounds.Height / size.Height));
                    e.Graphics.DrawImage(image, e.MarginBounds.X, e.MarginBounds.Y, size.Width * scale, size.Height * scale);
                    e.HasMorePages = false;
                };
                if (PrintAction == PrintAction.PrintToPreview)
                {
                    using (var preview = new PrintPreviewDialog { Document = document })
                        preview.ShowDialog(printForm);
                }
                else
                {
                    document.Print();
                }
            }
        }

        // Under Mono, DrawToBitmap paints a control without its children (and a form without its frame,
        // which the window manager draws), so each visible child's picture is drawn over its parent's,
        // the topmost last, and every option prints the client area.
        private static Bitmap Capture(Control control, Size size)
        {
            var image = new Bitmap(size.Width, size.Height);
            control.DrawToBitmap(image, new Rectangle(Point.Empty, size));
            using (Graphics graphics = Graphics.FromImage(image))
                for (int i = control.Controls.Count - 1; i >= 0; i--)
                {
                    Control child = control.Controls[i];
                    if (child.Visible)
                        using (Bitmap picture = Capture(child, child.Size))
                            graphics.DrawImageUnscaled(picture, child.Location);
                }
            return image;
        }
    }
}
