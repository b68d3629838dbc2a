// Stand-in for the Telerik ExcelML element model that the in-commit ExportToExcelML
// (src/Telerik/WinControls/UI/Export) writes through: each element renders itself as
// SpreadsheetML 2003 XML. Written from that file's calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Text;

namespace Telerik.WinControls.UI.Export.ExcelML
{
    public enum DataType
    {
        String,
        Number,
        DateTime,
        Boolean,
        Null,
        Other
    }

    public enum HorizontalAlignmentType
    {
        Automatic,
        Left,
        Center,
        Right
    }

    public enum VerticalAlignmentType
    {
        Automatic,
        Top,
        Center,
        Bottom
    }

    public enum InteriorPatternType
    {
        None,
        Solid
    }

    /// <summary>The attributes of an element, rendered in the order they were added.</summary>
    public class AttributesCollection
    {
        private readonly List<KeyValuePair<string, string>> items = new List<KeyValuePair<string, string>>();

        public void Add(string name, string value)
        {
            this.Remove(name);
            this.items.Add(new KeyValuePair<string, string>(name, value));
        }

        public void Remove(string name)
        {
            this.items.RemoveAll(item => item.Key == name);
        }

        public bool Contains(string name)
        {
            return this.items.Exists(item => item.Key == name);
        }

        internal void Render(StringBuilder sb)
        {
            foreach (KeyValuePair<string, string> item in this.items)
            {
                ElementBase.AppendAttribute(sb, item.Key, item.Value);
            }
        }
    }

    public abstract class ElementBase
    {
        private readonly AttributesCollection attributes = new AttributesCollection();

        public AttributesCollection Attributes
        {
            get { return this.attributes; }
        }

        protected abstract string TagName { get; }

        public virtual void Render(StringBuilder sb)
        {
            sb.Append('<').Append(this.TagName);
            this.RenderAttributes(sb);
            int start = sb.Length;
            sb.Append('>');
            this.RenderContent(sb);
            if (sb.Length == start + 1)
            {
                sb.Length = start;
                sb.Append("/>");
                return;
            }
            sb.Append("</").Append(this.TagName).Append('>');
        }

        protected virtual void RenderAttributes(StringBuilder sb)
        {
            this.attributes.Render(sb);
        }

        protected virtual void RenderContent(StringBuilder sb)
        {
        }

        internal static void AppendAttribute(StringBuilder sb, string name, string value)
        {
            sb.Append(' ').Append(name).Append("=\"").Append(Escape(value)).Append('"');
        }

        internal static string Escape(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return string.Empty;
            }

            StringBuilder sb = new StringBuilder(value.Length);
            foreach (char c in value)
            {
                switch (c)
                {
                    case '<': sb.Append("&lt;"); break;
                    case '>': sb.Append("&gt;"); break;
                    case '&': sb.Append("&amp;"); break;
                    case '"': sb.Append("&quot;"); break;
                    case '\r': break;
                    case '\n': sb.Append("&#10;"); break;
                    case '\t': sb.Append("&#9;"); break;
                    default:
                        if (c >= ' ')
                        {
                            sb.Append(c);
                        }
                        break;
                }
            }
            return sb.ToString();
        }

        internal static string ToExcelColor(Color color)
        {
            return string.Format("#{0:X2}{1:X2}{2:X2}", color.R, color.G, color.B);
        }
    }

    public class WorkBookElement : ElementBase
    {
        private readonly List<SingleStyleElement> styles = new List<SingleStyleElement>();
        private readonly List<WorksheetElement> worksheets = new List<WorksheetElement>();

        public List<SingleStyleElement> Styles
        {
            get { return this.styles; }
        }

        public List<WorksheetElement> Worksheets
        {
            get { return this.worksheets; }
        }

        protected override string TagName
        {
            get { return "Workbook"; }
        }

        protected override void RenderContent(StringBuilder sb)
        {
            sb.Append("<Styles>");
            foreach (SingleStyleElement style in this.styles)
            {
                style.Render(sb);
            }
            sb.Append("</Styles>");
            foreach (WorksheetElement worksheet in this.worksheets)
            {
                worksheet.Render(sb);
            }
        }
    }

    /// <summary>
    /// A worksheet. Its rendering always ends with the table's and its own end tags
    /// ("&lt;/Table&gt;&lt;/Worksheet&gt;"), which the exporter cuts off to stream the rows in between.
    /// </summary>
    public class WorksheetElement : ElementBase
    {
        public WorksheetElement(string name)
        {
            this.Name = name;
        }

        public string Name { get; set; }

        public TableElement Table { get; set; }

        protected override string TagName
        {
            get { return "Worksheet"; }
        }

        public override void Render(StringBuilder sb)
        {
            sb.Append("<Worksheet");
            AppendAttribute(sb, "ss:Name", this.Name);
            this.RenderAttributes(sb);
            sb.Append('>');
            if (this.Table != null)
            {
                this.Table.Render(sb);
            }
            else
            {
                sb.Append("<Table></Table>");
            }
            sb.Append("</Worksheet>");
        }
    }

    public class TableElement : ElementBase
    {
        private readonly List<ColumnElement> columns = new List<ColumnElement>();
        private readonly List<RowElement> rows = new List<RowElement>();

        public TableElement(WorkBookElement workbook)
        {
            this.Workbook = workbook;
        }

        public WorkBookElement Workbook { get; private set; }

        public List<ColumnElement> Columns
        {
            get { return this.columns; }
        }

        public List<RowElement> Rows
        {
            get { return this.rows; }
        }

        protected override string TagName
        {
            get { return "Table"; }
        }

        public override void Render(StringBuilder sb)
        {
            sb.Append("<Table");
            this.RenderAttributes(sb);
            sb.Append('>');
            foreach (ColumnElement column in this.columns)
            {
                column.Render(sb);
            }
            foreach (RowElement row in this.rows)
            {
                row.Render(sb);
            }
            sb.Append("</Table>");
        }
    }

    public class ColumnElement : ElementBase
    {
        protected override string TagName
        {
            get { return "Column"; }
        }
    }

    public class RowElement : ElementBase
    {
        private readonly List<CellElement> cells = new List<CellElement>();

        public List<CellElement> Cells
        {
            get { return this.cells; }
        }

        protected override string TagName
        {
            get { return "Row"; }
        }

        protected override void RenderContent(StringBuilder sb)
        {
            foreach (CellElement cell in this.cells)
            {
                cell.Render(sb);
            }
        }
    }

    public class CellElement : ElementBase
    {
        private readonly DataElement data = new DataElement();

        public DataElement Data
        {
            get { return this.data; }
        }

        public int MergeAcross { get; set; }

        public string StyleValue { get; set; }

        protected override string TagName
        {
            get { return "Cell"; }
        }

        protected override void RenderAttributes(StringBuilder sb)
        {
            if (!string.IsNullOrEmpty(this.StyleValue) && !this.Attributes.Contains("ss:StyleID"))
            {
                AppendAttribute(sb, "ss:StyleID", this.StyleValue);
            }
            if (this.MergeAcross > 0 && !this.Attributes.Contains("ss:MergeAcross"))
            {
                AppendAttribute(sb, "ss:MergeAcross", this.MergeAcross.ToString(CultureInfo.InvariantCulture));
            }
            base.RenderAttributes(sb);
        }

        protected override void RenderContent(StringBuilder sb)
        {
            this.data.Render(sb);
        }
    }

    /// <summary>A cell's value; its type is inferred from the value unless the exporter set one.</summary>
    public class DataElement : ElementBase
    {
        private DataType? dataType;

        public object DataItem { get; set; }

        public DataType DataType
        {
            get { return this.dataType ?? InferType(this.DataItem); }
            set { this.dataType = value; }
        }

        protected override string TagName
        {
            get { return "Data"; }
        }

        private static DataType InferType(object value)
        {
            if (value == null || value is DBNull)
            {
                return DataType.Null;
            }
            switch (Type.GetTypeCode(value.GetType()))
            {
                case TypeCode.Boolean:
                    return DataType.Boolean;
                case TypeCode.DateTime:
                    return DataType.DateTime;
                case TypeCode.Byte:
                case TypeCode.SByte:
                case TypeCode.Int16:
                case TypeCode.UInt16:
                case TypeCode.Int32:
                case TypeCode.UInt32:
                case TypeCode.Int64:
                case TypeCode.UInt64:
                case TypeCode.Single:
                case TypeCode.Double:
                case TypeCode.Decimal:
                    return DataType.Number;
                default:
                    return DataType.String;
            }
        }

        public override void Render(StringBuilder sb)
        {
            object value = this.DataItem;
            if (value == null || value is DBNull)
            {
                return;
            }

            string type;
            string text;
            switch (this.DataType)
            {
                case DataType.Number:
                    type = "Number";
                    text = FormatNumber(value);
                    if (text == null)
                    {
                        type = "String";
                        text = Convert.ToString(value);
                    }
                    break;
                case DataType.DateTime:
                    type = "DateTime";
                    DateTime date = value is DateTime ? (DateTime)value : Convert.ToDateTime(value);
                    text = date.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture);
                    break;
                case DataType.Boolean:
                    type = "Boolean";
                    text = Convert.ToBoolean(value) ? "1" : "0";
                    break;
                default:
                    type = "String";
                    text = Convert.ToString(value);
                    break;
            }

            sb.Append("<Data ss:Type=\"").Append(type).Append("\">").Append(Escape(text)).Append("</Data>");
        }

        private static string FormatNumber(object value)
        {
            if (value is IConvertible && !(value is string))
            {
                try
                {
                    return Convert.ToDouble(value, CultureInfo.InvariantCulture).ToString("R", CultureInfo.InvariantCulture);
                }
                catch (FormatException)
                {
                }
                catch (InvalidCastException)
                {
                }
            }
            decimal number;
            if (decimal.TryParse(Convert.ToString(value), NumberStyles.Any, CultureInfo.CurrentCulture, out number))
            {
                return number.ToString(CultureInfo.InvariantCulture);
            }
            return null;
        }
    }

    public class AlignmentStyle
    {
        public HorizontalAlignmentType HorizontalAlignment { get; set; }

        public VerticalAlignmentType VerticalAlignment { get; set; }

        public override bool Equals(object obj)
        {
            AlignmentStyle other = obj as AlignmentStyle;
            return other != null && other.HorizontalAlignment == this.HorizontalAlignment && other.VerticalAlignment == this.VerticalAlignment;
        }

        public override int GetHashCode()
        {
            return (int)this.HorizontalAlignment * 8 + (int)this.VerticalAlignment;
        }

        internal void Render(StringBuilder sb)
        {
            if (this.HorizontalAlignment == HorizontalAlignmentType.Automatic && this.VerticalAlignment == VerticalAlignmentType.Automatic)
            {
                return;
            }
            sb.Append("<Alignment");
            if (this.HorizontalAlignment != HorizontalAlignmentType.Automatic)
            {
                ElementBase.AppendAttribute(sb, "ss:Horizontal", this.HorizontalAlignment.ToString());
            }
            if (this.VerticalAlignment != VerticalAlignmentType.Automatic)
            {
                ElementBase.AppendAttribute(sb, "ss:Vertical", this.VerticalAlignment.ToString());
            }
            sb.Append("/>");
        }
    }

    public class FontStyleElement
    {
        public bool Bold { get; set; }

        public bool Italic { get; set; }

        public bool Underline { get; set; }

        public Color Color { get; set; }

        public string FontName { get; set; }

        public override bool Equals(object obj)
        {
            FontStyleElement other = obj as FontStyleElement;
            return other != null && other.Bold == this.Bold && other.Italic == this.Italic && other.Underline == this.Underline
                && other.Color.ToArgb() == this.Color.ToArgb() && other.FontName == this.FontName;
        }

        public override int GetHashCode()
        {
            return this.Color.ToArgb() ^ (this.FontName ?? string.Empty).GetHashCode();
        }

        internal void Render(StringBuilder sb)
        {
            sb.Append("<Font");
            if (!string.IsNullOrEmpty(this.FontName))
            {
                ElementBase.AppendAttribute(sb, "ss:FontName", this.FontName);
            }
            if (!this.Color.IsEmpty)
            {
                ElementBase.AppendAttribute(sb, "ss:Color", ElementBase.ToExcelColor(this.Color));
            }
            if (this.Bold)
            {
                ElementBase.AppendAttribute(sb, "ss:Bold", "1");
            }
            if (this.Italic)
            {
                ElementBase.AppendAttribute(sb, "ss:Italic", "1");
            }
            if (this.Underline)
            {
                ElementBase.AppendAttribute(sb, "ss:Underline", "Single");
            }
            sb.Append("/>");
        }
    }

    public class InteriorStyle
    {
        public Color Color { get; set; }

        public InteriorPatternType Pattern { get; set; }

        public override bool Equals(object obj)
        {
            InteriorStyle other = obj as InteriorStyle;
            return other != null && other.Color.ToArgb() == this.Color.ToArgb() && other.Pattern == this.Pattern;
        }

        public override int GetHashCode()
        {
            return this.Color.ToArgb();
        }

        internal void Render(StringBuilder sb)
        {
            if (this.Pattern == InteriorPatternType.None || this.Color.IsEmpty || this.Color.A == 0)
            {
                return;
            }
            sb.Append("<Interior");
            ElementBase.AppendAttribute(sb, "ss:Color", ElementBase.ToExcelColor(this.Color));
            ElementBase.AppendAttribute(sb, "ss:Pattern", this.Pattern.ToString());
            sb.Append("/>");
        }
    }

    public class NumberFormatStyle
    {
        public DisplayFormatType FormatType { get; set; }

        public string FormatString { get; set; }

        public override bool Equals(object obj)
        {
            NumberFormatStyle other = obj as NumberFormatStyle;
            return other != null && other.FormatType == this.FormatType && other.FormatString == this.FormatString;
        }

        public override int GetHashCode()
        {
            return (int)this.FormatType;
        }

        internal void Render(StringBuilder sb)
        {
            string format = this.FormatString;
            if (string.IsNullOrEmpty(format))
            {
                switch (this.FormatType)
                {
                    case DisplayFormatType.GeneralNumber: format = "General Number"; break;
                    case DisplayFormatType.Currency: format = "Currency"; break;
                    case DisplayFormatType.Fixed: format = "Fixed"; break;
                    case DisplayFormatType.Standard: format = "Standard"; break;
                    case DisplayFormatType.Percent: format = "Percent"; break;
                    case DisplayFormatType.GeneralDate: format = "General Date"; break;
                    case DisplayFormatType.LongDate: format = "Long Date"; break;
                    case DisplayFormatType.MediumDate: format = "Medium Date"; break;
                    case DisplayFormatType.ShortDate: format = "Short Date"; break;
                    case DisplayFormatType.LongTime: format = "Long Time"; break;
                    case DisplayFormatType.MediumTime: format = "Medium Time"; break;
                    case DisplayFormatType.ShortTime: format = "Short Time"; break;
                    case DisplayFormatType.Text: format = "@"; break;
                    default: return;
                }
            }
            sb.Append("<NumberFormat");
            ElementBase.AppendAttribute(sb, "ss:Format", format);
            sb.Append("/>");
        }
    }

    /// <summary>One entry of the workbook's Styles; two styles are equal when all but their ids match.</summary>
    public class SingleStyleElement : ElementBase
    {
        private readonly AlignmentStyle alignment = new AlignmentStyle();
        private readonly FontStyleElement font = new FontStyleElement();
        private readonly InteriorStyle interior = new InteriorStyle();
        private readonly NumberFormatStyle numberFormat = new NumberFormatStyle();

        public SingleStyleElement(string id)
        {
            this.Id = id;
        }

        public string Id { get; private set; }

        public AlignmentStyle AlignmentElement
        {
            get { return this.alignment; }
        }

        public FontStyleElement FontStyle
        {
            get { return this.font; }
        }

        public InteriorStyle InteriorStyle
        {
            get { return this.interior; }
        }

        public NumberFormatStyle NumberFormat
        {
            get { return this.numberFormat; }
        }

        protected override string TagName
        {
            get { return "Style"; }
        }

        public override bool Equals(object obj)
        {
            SingleStyleElement other = obj as SingleStyleElement;
            return other != null && other.alignment.Equals(this.alignment) && other.font.Equals(this.font)
                && other.interior.Equals(this.interior) && other.numberFormat.Equals(this.numberFormat);
        }

        public override int GetHashCode()
        {
            return this.alignment.GetHashCode() ^ this.font.GetHashCode() ^ this.interior.GetHashCode() ^ this.numberFormat.GetHashCode();
        }

        public override void Render(StringBuilder sb)
        {
            sb.Append("<Style");
            AppendAttribute(sb, "ss:ID", this.Id);
            this.RenderAttributes(sb);
            sb.Append('>');
            this.alignment.Render(sb);
            this.font.Render(sb);
            this.interior.Render(sb);
            this.numberFormat.Render(sb);
            sb.Append("</Style>");
        }
    }
}
