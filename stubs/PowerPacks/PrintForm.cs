// Stand-in for the Visual Basic PowerPacks PrintForm component: it renders a form's client area (or
// the whole window) into a bitmap and hands it to a PrintDocument. The printer itself is a device
// and is not rebuilt; printing goes through System.Drawing.Printing as configured.
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Microsoft.VisualBasic.PowerPacks.Printing
{
    public class PrintForm : Component
    {
        public enum PrintOption { FullWindow = 1, ClientAreaOnly = 2, Scrollable = 3 }

        public PrintForm() { }

        public PrintForm(IContainer container) : this()
        {
            container?.Add(this);
        }

        public string DocumentName { get; set; } = "document";

        public Form Form { get; set; }

        public PrintAction PrintAction { get; set; } = PrintAction.PrintToPrinter;

        public PrinterSettings PrinterSettings { get; set; } = new PrinterSettings();

        public string PrintFileName { get; set; }

        public void Print()
        {
            Print(Form, PrintOption.ClientAreaOnly);
        }

        public void Print(Form printForm, PrintOption printFormOption)
        {
            using (Bitmap image = Capture(printForm, printFormOption))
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
                    e.Graphics.DrawImage(image, e.MarginBounds.Location);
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

        private static Bitmap Capture(Form form, PrintOption option)
        {
            var window = new Bitmap(form.Width, form.Height);
            form.DrawToBitmap(window, new Rectangle(Point.Empty, form.Size));
            if (option == PrintOption.FullWindow) return window;

            Point client = form.PointToScreen(Point.Empty);
            var area = new Rectangle(client.X - form.Left, client.Y - form.Top, form.ClientSize.Width, form.ClientSize.Height);
            area.Intersect(new Rectangle(Point.Empty, window.Size));
            Bitmap clientArea = window.Clone(area, window.PixelFormat);
            window.Dispose();
            return clientArea;
        }
    }
}
