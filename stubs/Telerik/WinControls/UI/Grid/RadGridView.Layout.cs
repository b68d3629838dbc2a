// Stand-in for Telerik UI for WinForms: the grid's layout file (columns, sorting, grouping) and its printing.
// The layout's root element carries the grid's Text, so callers can check which grid a file is for.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using Telerik.WinControls.Data;

namespace Telerik.WinControls.UI
{
    public partial class RadGridView
    {
        /// <summary>
        /// Only the columns (name, header text, width, visibility, index), the sort descriptors and
        /// the group descriptors are written here. Telerik's own saved layout also stores filter
        /// descriptors and many other grid and column properties.
        /// </summary>
        public void SaveLayout(XmlWriter writer)
        {
            var root = new XElement("RadGridView", new XAttribute("Text", Text ?? ""),
                new XElement("Columns", template.Columns.Select(c => new XElement("Column",
                    new XAttribute("Name", c.Name), new XAttribute("HeaderText", c.HeaderText), new XAttribute("Width", c.Width),
                    new XAttribute("IsVisible", c.IsVisible), new XAttribute("Index", c.Index)))),
                new XElement("SortDescriptors", template.SortDescriptors.Select(SaveSort)),
                new XElement("GroupDescriptors", template.GroupDescriptors.Select(g => new XElement("GroupDescriptor", g.GroupNames.Select(SaveSort)))));
            root.WriteTo(writer);
            writer.Flush();
        }

        private static XElement SaveSort(SortDescriptor descriptor) =>
            new XElement("SortDescriptor", new XAttribute("PropertyName", descriptor.PropertyName ?? ""), new XAttribute("Direction", descriptor.Direction));

        public void LoadLayout(string fileName)
        {
            using (var reader = XmlReader.Create(fileName)) LoadLayout(reader);
        }

        /// <summary>Reads a layout; the reader may stand anywhere on the root element (also on its attributes).</summary>
        public void LoadLayout(XmlReader reader)
        {
            if (reader.NodeType == XmlNodeType.Attribute || reader.NodeType == XmlNodeType.Text && reader.Depth > 0) reader.MoveToElement();
            var root = XElement.Load(reader);
            BeginUpdate();
            try
            {
                var columns = root.Element("Columns")?.Elements("Column").ToList() ?? new List<XElement>();
                foreach (var element in columns.OrderBy(e => (int?)e.Attribute("Index") ?? 0))
                {
                    var column = template.Columns[(string)element.Attribute("Name")];
                    if (column == null) continue;
                    if (element.Attribute("HeaderText") != null) column.HeaderText = (string)element.Attribute("HeaderText");
                    if (element.Attribute("Width") != null) column.Width = (int)element.Attribute("Width");
                    if (element.Attribute("IsVisible") != null) column.IsVisible = (bool)element.Attribute("IsVisible");
                    var index = (int?)element.Attribute("Index") ?? column.Index;
                    if (index >= 0 && index < template.Columns.Count && index != column.Index) template.Columns.Move(column.Index, index);
                }
                var sorts = root.Element("SortDescriptors")?.Elements("SortDescriptor").Select(LoadSort).ToList();
                if (sorts != null)
                {
                    template.SortDescriptors.Clear();
                    template.SortDescriptors.AddRange(sorts.ToArray());
                }
                var groups = root.Element("GroupDescriptors")?.Elements("GroupDescriptor").ToList();
                if (groups != null)
                {
                    template.GroupDescriptors.Clear();
                    foreach (var element in groups)
                    {
                        var descriptor = new GroupDescriptor();
                        descriptor.GroupNames.AddRange(element.Elements("SortDescriptor").Select(LoadSort).ToArray());
                        template.GroupDescriptors.Add(descriptor);
                    }
                }
            }
            finally
            {
                EndUpdate();
            }
        }

        private static SortDescriptor LoadSort(XElement element) =>
            new SortDescriptor((string)element.Attribute("PropertyName"),
                (ListSortDirection)Enum.Parse(typeof(ListSortDirection), (string)element.Attribute("Direction") ?? "Ascending"));

        // ---- printing ----
        /// <summary>Shows the print preview of the grid's rows as they are displayed.</summary>
        public void PrintPreview() => PrintPreview(new RadPrintDocument());

        /// <summary>
        /// This stub shows the standard WinForms PrintPreviewDialog at a fixed 900 by 700 size,
        /// owned by the grid's form. Telerik opens its own RadPrintPreviewDialog instead.
        /// </summary>
        public void PrintPreview(RadPrintDocument document)
        {
            document.AssociatedObject = this;
            using (var dialog = new PrintPreviewDialog { Document = document, Width = 900, Height = 700 })
                dialog.ShowDialog(FindForm());
        }

        internal CellPrintElement FormatPrintCell(GridViewRowInfo row, GridViewColumn column, string text, Font font)
        {
            var cell = new CellPrintElement { Text = text, Font = font };
            if (column != null) cell.TextAlignment = row is GridViewTableHeaderRowInfo ? ContentAlignment.MiddleCenter : column.TextAlignment;
            PrintCellFormatting?.Invoke(this, new PrintCellFormattingEventArgs(row, column, cell));
            return cell;
        }

        internal List<GridViewRowInfo> PrintRows => display.Where(r => !(r is GridViewFilteringRowInfo)).ToList();
    }

    /// <summary>Prints the rows of its grid page by page, the columns fitted to the page width.</summary>
    public partial class RadPrintDocument : PrintDocument
    {
        private int nextRow;
        private int pageNumber;

        public object AssociatedObject { get; set; }
        public bool Landscape { get => DefaultPageSettings.Landscape; set => DefaultPageSettings.Landscape = value; }
        public int HeaderHeight { get; set; }
        /// <summary>
        /// The footer texts and FooterHeight are kept but never drawn by this stub. Telerik prints
        /// the left, middle and right footer on each page.
        /// </summary>
        public int FooterHeight { get; set; }
        public Font HeaderFont { get; set; }
        public string LeftHeader { get; set; }
        public string MiddleHeader { get; set; }
        public string RightHeader { get; set; }
        public string LeftFooter { get; set; }
        public string MiddleFooter { get; set; }
        public string RightFooter { get; set; }

        protected override void OnBeginPrint(PrintEventArgs e)
        {
            nextRow = 0;
            pageNumber = 0;
            base.OnBeginPrint(e);
        }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            base.OnPrintPage(e);
            pageNumber++;
            var bounds = e.MarginBounds;
            var graphics = e.Graphics;
            var y = bounds.Top;
            if (!string.IsNullOrEmpty(MiddleHeader) || !string.IsNullOrEmpty(LeftHeader) || !string.IsNullOrEmpty(RightHeader))
            {
                var font = HeaderFont ?? Control.DefaultFont;
                var height = Math.Max(HeaderHeight, (int)font.GetHeight(graphics) + 4);
                var area = new Rectangle(bounds.Left, y, bounds.Width, height);
                TextRenderer.DrawText(graphics, Expand(LeftHeader), font, area, Color.Black, TextFormatFlags.Left);
                TextRenderer.DrawText(graphics, Expand(MiddleHeader), font, area, Color.Black, TextFormatFlags.HorizontalCenter);
                TextRenderer.DrawText(graphics, Expand(RightHeader), font, area, Color.Black, TextFormatFlags.Right);
                y += height;
            }
            if (!(AssociatedObject is RadGridView grid))
            {
                e.HasMorePages = false;
                return;
            }
            var columns = grid.Columns.Where(c => c.IsVisible && (grid.ShowGroupedColumns || !c.IsGrouped)).ToList();
            var total = Math.Max(1, columns.Sum(c => c.Width));
            var scale = Math.Min(1f, bounds.Width / (float)total);
            var widths = columns.Select(c => (int)(c.Width * scale)).ToList();
            var rowHeight = (int)(grid.Font.GetHeight(graphics) * 1.6f);
            y = PrintRow(graphics, grid, grid.MasterView.TableHeaderRow, columns, widths, bounds.Left, y, rowHeight);
            var rows = grid.PrintRows;
            while (nextRow < rows.Count && y + rowHeight <= bounds.Bottom)
                y = PrintRow(graphics, grid, rows[nextRow++], columns, widths, bounds.Left, y, rowHeight);
            e.HasMorePages = nextRow < rows.Count;
        }

        /// <summary>
        /// Only the [Page #] and [Date Printed] placeholders are replaced here. Telerik also fills
        /// in [Total Pages], [Time Printed] and [User Name], which this stub leaves as literal
        /// text.
        /// </summary>
        private string Expand(string text) => (text ?? "").Replace("[Page #]", pageNumber.ToString(CultureInfo.CurrentCulture)).Replace("[Date Printed]", DateTime.Now.ToShortDateString());

        private static int PrintRow(Graphics graphics, RadGridView grid, GridViewRowInfo row, List<GridViewDataColumn> columns, List<int> widths, int x, int y, int height)
        {
            if (row is GridViewGroupRowInfo groupRow)
            {
                var width = widths.Sum();
                var cell = grid.FormatPrintCell(row, columns.FirstOrDefault(), groupRow.HeaderText, grid.Font);
                var area = new Rectangle(x, y, width, height);
                graphics.FillRectangle(Brushes.Gainsboro, area);
                var indent = (groupRow.Group?.Level ?? 0) * 12 + 4;
                var textArea = new Rectangle(x + indent, y, width - indent, height);
                if (cell.EnableHtmlTextRendering && HtmlText.IsHtml(cell.Text)) HtmlText.Draw(graphics, cell.Text, cell.Font ?? grid.Font, cell.ForeColor, textArea, true);
                else TextRenderer.DrawText(graphics, HtmlText.ToPlain(cell.Text), cell.Font ?? grid.Font, textArea, cell.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
                graphics.DrawRectangle(Pens.Gray, area);
                return y + height;
            }
            for (var i = 0; i < columns.Count; i++)
            {
                var column = columns[i];
                var value = row.GetValue(column);
                var text = row is GridViewTableHeaderRowInfo ? HtmlText.ToPlain(column.HeaderText) : row is GridViewDataRowInfo ? column.FormatValue(value) : Convert.ToString(value);
                var cell = grid.FormatPrintCell(row, column, text, row is GridViewTableHeaderRowInfo ? new Font(grid.Font, FontStyle.Bold) : grid.Font);
                var area = new Rectangle(x, y, widths[i], height);
                if (row is GridViewTableHeaderRowInfo || row is GridViewSummaryRowInfo) graphics.FillRectangle(Brushes.WhiteSmoke, area);
                if (cell.DrawFill && cell.BackColor.A > 0) using (var brush = new SolidBrush(cell.BackColor)) graphics.FillRectangle(brush, area);
                if (cell.DrawText)
                {
                    var textArea = Rectangle.Inflate(area, -2, 0);
                    if (cell.EnableHtmlTextRendering && HtmlText.IsHtml(cell.Text)) HtmlText.Draw(graphics, cell.Text, cell.Font ?? grid.Font, cell.ForeColor, textArea, true);
                    else TextRenderer.DrawText(graphics, HtmlText.ToPlain(cell.Text), cell.Font ?? grid.Font, textArea, cell.ForeColor,
                        Telerik.WinControls.Paint.TextFlags.FromAlignment(cell.TextAlignment) | TextFormatFlags.EndEllipsis);
                }
                if (cell.DrawBorder) using (var pen = new Pen(cell.BorderColor)) graphics.DrawRectangle(pen, area);
                x += widths[i];
            }
            return y + height;
        }
    }
}

namespace Telerik.WinControls.UI
{
    public partial class RadGridView
    {
        /// <summary>The look the formatting events give a cell: colours (empty when unset), font and alignment.</summary>
        internal CellPrintElement FormatForExport(GridViewRowInfo row, GridViewColumn column)
        {
            var rowElement = new GridDataRowElement();
            rowElement.Attach(row, Rectangle.Empty, row.IsCurrent, row.IsSelected);
            var args = new RowFormattingEventArgs(rowElement);
            RowFormatting?.Invoke(this, args);
            ViewRowFormatting?.Invoke(this, args);
            var cell = new GridDataCellElement(column, rowElement) { Value = row.GetValue(column) };
            cell.Text = column is GridViewDataColumn data ? data.FormatValue(cell.Value) : Convert.ToString(cell.Value);
            cell.TextAlignment = column.TextAlignment;
            var cellArgs = new CellFormattingEventArgs(cell);
            CellFormatting?.Invoke(this, cellArgs);
            ViewCellFormatting?.Invoke(this, cellArgs);
            var look = new CellPrintElement { Text = cell.Text, TextAlignment = cell.TextAlignment, ForeColor = Color.Empty };
            if (rowElement.DrawFill && rowElement.IsLocalValueSet(VisualElement.BackColorProperty)) look.BackColor = rowElement.BackColor;
            if (cell.DrawFill && cell.IsLocalValueSet(VisualElement.BackColorProperty)) look.BackColor = cell.BackColor;
            if (cell.IsLocalValueSet(VisualElement.ForeColorProperty)) look.ForeColor = cell.ForeColor;
            look.Font = cell.IsLocalValueSet(VisualElement.FontProperty) ? cell.Font : Font;
            return look;
        }
    }
}
