// Stand-in for Telerik UI for WinForms: the grid exporters to CSV, HTML and PDF. Each writes the grid's visible
// columns and its rows in display order (group rows as their header text); with ExportVisualSettings the
// colours and fonts set by the grid's formatting events go into the HTML and PDF files.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace Telerik.WinControls.UI.Export
{
    /// <summary>What the exporters share: the grid, and its columns and rows as shown.</summary>
    public abstract partial class GridExporterBase
    {
        protected GridExporterBase(RadGridView gridToExport)
        {
            Grid = gridToExport ?? throw new ArgumentNullException(nameof(gridToExport));
        }

        protected RadGridView Grid { get; }
        public bool ExportVisualSettings { get; set; }
        public Encoding Encoding { get; set; } = new UTF8Encoding(false);

        /// <summary>
        /// Columns that are not visible are always left out here, and grouped columns are left out
        /// unless ShowGroupedColumns is set. In the Telerik exporters, a HiddenColumnOption
        /// property decides whether hidden columns are exported, and this stub has no such
        /// property.
        /// </summary>
        internal List<GridViewDataColumn> ExportColumns =>
            Grid.Columns.Where(c => c.IsVisible && (Grid.ShowGroupedColumns || !c.IsGrouped)).ToList();

        /// <summary>
        /// The rows written are always the grid's display rows minus the filtering row. The Telerik
        /// exporters also take HiddenRowOption and SummariesExportOption settings, which this stub
        /// lacks.
        /// </summary>
        internal IEnumerable<GridViewRowInfo> ExportRows =>
            Grid.MasterTemplate.DisplayRows.Where(r => !(r is GridViewFilteringRowInfo));

        internal static string CellText(GridViewRowInfo row, GridViewDataColumn column)
        {
            var value = row.GetValue(column);
            return row is GridViewDataRowInfo ? column.FormatValue(value) : HtmlText.ToPlain(Convert.ToString(value));
        }

        internal static string WithExtension(string fileName, string extension) =>
            string.Equals(Path.GetExtension(fileName), "." + extension, StringComparison.OrdinalIgnoreCase) ? fileName : fileName + "." + extension;
    }

    public partial class ExportToCSV : GridExporterBase
    {
        public ExportToCSV(RadGridView gridToExport) : base(gridToExport)
        {
        }

        public string FileExtension { get; set; } = "csv";
        public string ColumnDelimiter { get; set; } = ",";
        public string RowDelimiter { get; set; } = "\r\n";

        /// <summary>Writes the header line and one line per row; fields holding the delimiter, quotes or line breaks are quoted.</summary>
        public void RunExport(string fileName)
        {
            var columns = ExportColumns;
            var builder = new StringBuilder();
            builder.Append(string.Join(ColumnDelimiter, columns.Select(c => Quote(HtmlText.ToPlain(c.HeaderText))))).Append(RowDelimiter);
            foreach (var row in ExportRows)
            {
                if (row is GridViewGroupRowInfo group) builder.Append(Quote(HtmlText.ToPlain(group.HeaderText)));
                else builder.Append(string.Join(ColumnDelimiter, columns.Select(c => Quote(CellText(row, c)))));
                builder.Append(RowDelimiter);
            }
            File.WriteAllText(WithExtension(fileName, FileExtension), builder.ToString(), Encoding);
        }

        private string Quote(string text)
        {
            text = text ?? "";
            if (text.Contains(ColumnDelimiter) || text.Contains("\"") || text.Contains("\n") || text.Contains("\r"))
                return "\"" + text.Replace("\"", "\"\"") + "\"";
            return text;
        }
    }

    public partial class ExportToHTML : GridExporterBase
    {
        public ExportToHTML(RadGridView gridToExport) : base(gridToExport)
        {
        }

        public string TableCaption { get; set; }
        public string FileExtension { get; set; } = "htm";

        /// <summary>Escapes the cell's text for HTML; a subclass may leave it as it is.</summary>
        protected virtual void EscapeSpecialChars(HTML.CellElement htmlCellElement)
        {
            htmlCellElement.Value = WebUtility.HtmlEncode(htmlCellElement.Value ?? "");
        }

        public void RunExport(string fileName)
        {
            var columns = ExportColumns;
            var builder = new StringBuilder();
            builder.AppendLine("<html><head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\"><title>" + WebUtility.HtmlEncode(TableCaption ?? "") + "</title></head><body>");
            builder.AppendLine("<table border=\"1\" cellspacing=\"0\" cellpadding=\"2\" style=\"border-collapse:collapse;font-family:" + Grid.Font.FontFamily.Name + ";font-size:" + Grid.Font.SizeInPoints + "pt\">");
            if (!string.IsNullOrEmpty(TableCaption)) builder.AppendLine("<caption>" + WebUtility.HtmlEncode(TableCaption) + "</caption>");
            builder.Append("<tr>");
            foreach (var column in columns)
            {
                var cell = new HTML.CellElement(HtmlText.ToPlain(column.HeaderText), true) { Style = "background-color:#E0E0E0;" };
                EscapeSpecialChars(cell);
                builder.Append(cell.Render());
            }
            builder.AppendLine("</tr>");
            foreach (var row in ExportRows)
            {
                builder.Append("<tr>");
                if (row is GridViewGroupRowInfo group)
                {
                    var cell = new HTML.CellElement(HtmlText.ToPlain(group.HeaderText), false) { ColumnSpan = columns.Count, Style = "background-color:#F0F0F0;font-weight:bold;" };
                    EscapeSpecialChars(cell);
                    builder.Append(cell.Render());
                }
                else
                    foreach (var column in columns)
                    {
                        var cell = new HTML.CellElement(CellText(row, column), false);
                        if (ExportVisualSettings) cell.Style = VisualStyle(row, column);
                        EscapeSpecialChars(cell);
                        builder.Append(cell.Render());
                    }
                builder.AppendLine("</tr>");
            }
            builder.AppendLine("</table></body></html>");
            File.WriteAllText(WithExtension(fileName, FileExtension), builder.ToString(), Encoding);
        }

        private string VisualStyle(GridViewRowInfo row, GridViewDataColumn column)
        {
            var look = Grid.FormatForExport(row, column);
            var style = new StringBuilder();
            if (!look.BackColor.IsEmpty) style.Append("background-color:" + ColorTranslator.ToHtml(look.BackColor) + ";");
            if (!look.ForeColor.IsEmpty) style.Append("color:" + ColorTranslator.ToHtml(look.ForeColor) + ";");
            if (look.Font != null)
            {
                style.Append("font-family:" + look.Font.FontFamily.Name + ";");
                if (look.Font.Bold) style.Append("font-weight:bold;");
                if (look.Font.Italic) style.Append("font-style:italic;");
            }
            var alignment = look.TextAlignment.ToString();
            style.Append("text-align:" + (alignment.EndsWith("Center") ? "center" : alignment.EndsWith("Right") ? "right" : "left") + ";");
            return style.ToString();
        }
    }

    public partial class PdfExportSettings
    {
        public string Title { get; set; }
        public string Author { get; set; }
        public string Subject { get; set; }

        /// <summary>Page width in millimetres.</summary>
        public float PageWidth { get; set; } = 210;

        /// <summary>Page height in millimetres.</summary>
        public float PageHeight { get; set; } = 297;
    }

    /// <summary>Writes the grid as a table in a PDF file (through PDFsharp), over as many pages as it takes.</summary>
    public partial class ExportToPDF : GridExporterBase
    {
        public ExportToPDF(RadGridView gridToExport) : base(gridToExport)
        {
        }

        public PdfExportSettings PdfExportSettings { get; } = new PdfExportSettings();
        public string PageTitle { get; set; }
        public bool FitToPageWidth { get; set; }
        public string FileExtension { get; set; } = "pdf";
        public float Scale { get; set; } = 1f;

        public void RunExport(string fileName)
        {
            if (GlobalFontSettings.FontResolver == null) GlobalFontSettings.FontResolver = new SystemFontResolver();
            var columns = ExportColumns;
            var rows = ExportRows.ToList();
            using (var document = new PdfDocument())
            {
                // Written uncompressed: the compressed streams came out unterminated under Mono, which viewers warn about.
                document.Options.NoCompression = true;
                document.Options.CompressContentStreams = false;
                document.Info.Title = PdfExportSettings.Title ?? "";
                document.Info.Author = PdfExportSettings.Author ?? "";
                document.Info.Subject = PdfExportSettings.Subject ?? "";
                var pageWidth = XUnit.FromMillimeter(PdfExportSettings.PageWidth).Point;
                var pageHeight = XUnit.FromMillimeter(PdfExportSettings.PageHeight).Point;
                const double margin = 36;
                var usable = pageWidth - 2 * margin;
                var total = Math.Max(1, columns.Sum(c => c.Width)) * 0.75;
                var scale = FitToPageWidth || total > usable ? usable / total : Scale;
                var widths = columns.Select(c => c.Width * 0.75 * scale).ToList();
                var fontSize = Math.Max(5, Math.Min(10, Grid.Font.SizeInPoints * scale));
                var font = new XFont(SystemFontResolver.Family, fontSize);
                var bold = new XFont(SystemFontResolver.Family, fontSize, XFontStyleEx.Bold);
                var rowHeight = fontSize * 1.8;
                var index = 0;
                do
                {
                    var page = document.AddPage();
                    page.Width = XUnit.FromPoint(pageWidth);
                    page.Height = XUnit.FromPoint(pageHeight);
                    using (var graphics = XGraphics.FromPdfPage(page))
                    {
                        var y = margin;
                        if (!string.IsNullOrEmpty(PageTitle))
                        {
                            graphics.DrawString(HtmlText.ToPlain(PageTitle), new XFont(SystemFontResolver.Family, fontSize + 4, XFontStyleEx.Bold), XBrushes.Black, new XRect(margin, y, usable, rowHeight * 1.5), XStringFormats.CenterLeft);
                            y += rowHeight * 1.5;
                        }
                        y = DrawRow(graphics, columns.Select(c => HtmlText.ToPlain(c.HeaderText)).ToList(), widths, margin, y, rowHeight, bold, XColors.Gainsboro, XColors.Black);
                        while (index < rows.Count && y + rowHeight <= pageHeight - margin)
                        {
                            var row = rows[index++];
                            if (row is GridViewGroupRowInfo group)
                            {
                                var area = new XRect(margin, y, widths.Sum(), rowHeight);
                                graphics.DrawRectangle(XPens.Gray, XBrushes.WhiteSmoke, area);
                                graphics.DrawString(HtmlText.ToPlain(group.HeaderText), bold, XBrushes.Black, new XRect(area.X + 3 + (group.Group?.Level ?? 0) * 8, area.Y, area.Width, area.Height), XStringFormats.CenterLeft);
                                y += rowHeight;
                                continue;
                            }
                            var back = XColors.White;
                            var fore = XColors.Black;
                            // With ExportVisualSettings, this stub gives every cell of a data row
                            // the back and fore colours of the row's first column, and ignores
                            // fonts and alignment. The Telerik PDF exporter carries the visual
                            // settings of each cell on its own.
                            if (ExportVisualSettings && row is GridViewDataRowInfo && columns.Count > 0)
                            {
                                var look = Grid.FormatForExport(row, columns[0]);
                                if (!look.BackColor.IsEmpty) back = XColor.FromArgb(look.BackColor.ToArgb());
                                if (!look.ForeColor.IsEmpty) fore = XColor.FromArgb(look.ForeColor.ToArgb());
                            }
                            y = DrawRow(graphics, columns.Select(c => CellText(row, c)).ToList(), widths, margin, y, rowHeight, font, back, fore);
                        }
                    }
                } while (index < rows.Count);
                document.Save(WithExtension(fileName, FileExtension));
            }
        }

        private static double DrawRow(XGraphics graphics, List<string> texts, List<double> widths, double x, double y, double height, XFont font, XColor back, XColor fore)
        {
            var brush = new XSolidBrush(back);
            var textBrush = new XSolidBrush(fore);
            for (var i = 0; i < texts.Count; i++)
            {
                var area = new XRect(x, y, widths[i], height);
                graphics.DrawRectangle(XPens.Gray, brush, area);
                var text = texts[i] ?? "";
                while (text.Length > 1 && graphics.MeasureString(text, font).Width > widths[i] - 4) text = text.Substring(0, text.Length - 1);
                graphics.DrawString(text, font, textBrush, new XRect(area.X + 2, area.Y, area.Width - 4, area.Height), XStringFormats.CenterLeft);
                x += widths[i];
            }
            return y + height;
        }
    }

    /// <summary>Finds TrueType fonts in the system's font folders for PDFsharp; any family falls back to a sans-serif face.</summary>
    internal sealed class SystemFontResolver : IFontResolver
    {
        public const string Family = "Sans";
        private static readonly string[] Preferred = { "arial", "dejavusans", "liberationsans", "freesans", "verdana" };
        private readonly List<string> files;

        public SystemFontResolver()
        {
            var folders = new[] { Environment.GetFolderPath(Environment.SpecialFolder.Fonts), "/usr/share/fonts", "/usr/local/share/fonts",
                Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".fonts") };
            files = folders.Where(f => !string.IsNullOrEmpty(f) && Directory.Exists(f))
                .SelectMany(f => Directory.EnumerateFiles(f, "*.ttf", SearchOption.AllDirectories)).ToList();
        }

        private static string Key(string path) => Path.GetFileNameWithoutExtension(path).Replace("-", "").Replace("_", "").Replace(" ", "").ToLowerInvariant();

        public FontResolverInfo ResolveTypeface(string familyName, bool bold, bool italic)
        {
            var wanted = (familyName ?? "").Replace(" ", "").ToLowerInvariant();
            var names = (wanted == Family.ToLowerInvariant() ? Preferred : new[] { wanted }.Concat(Preferred)).ToList();
            foreach (var name in names)
            {
                var candidates = files.Where(f => Key(f).StartsWith(name)).ToList();
                if (candidates.Count == 0) continue;
                var suffix = bold && italic ? "bolditalic|boldoblique|bi|z" : bold ? "bold|bd|b" : italic ? "italic|oblique|i" : "";
                var match = candidates.FirstOrDefault(f => suffix.Length == 0 ? Key(f) == name || Key(f) == name + "regular" : suffix.Split('|').Any(s => Key(f) == name + s))
                    ?? candidates.OrderBy(f => f.Length).First();
                return new FontResolverInfo(match);
            }
            if (files.Count == 0) throw new FileNotFoundException("No TrueType font was found for the PDF export.");
            return new FontResolverInfo(files[0]);
        }

        public byte[] GetFont(string faceName) => File.ReadAllBytes(faceName);
    }
}

namespace Telerik.WinControls.UI.Export.HTML
{
    public abstract partial class ElementBase
    {
        public string Style { get; set; }
        public abstract string Render();
    }

    /// <summary>A cell of the exported HTML table.</summary>
    public partial class CellElement : ElementBase
    {
        public CellElement(string value, bool isHeader)
        {
            Value = value;
            IsHeader = isHeader;
        }

        public string Value { get; set; }
        public bool IsHeader { get; }
        public int ColumnSpan { get; set; } = 1;

        public override string Render()
        {
            var tag = IsHeader ? "th" : "td";
            var span = ColumnSpan > 1 ? " colspan=\"" + ColumnSpan + "\"" : "";
            var style = string.IsNullOrEmpty(Style) ? "" : " style=\"" + Style + "\"";
            return "<" + tag + span + style + ">" + (Value ?? "") + "</" + tag + ">";
        }
    }
}
