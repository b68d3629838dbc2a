/*
 * Exports a RadGridView to an ExcelML spreadsheet file. It streams rows to disk, then patches the
 * file's head and tail. RunExport moves the work to the grid's UI thread, and RunExportCall saves
 * the grid's state, opens a worksheet, walks the rows with ExportGridTraverser, turns each row
 * into a RowElement via CreateRowElement, and opens a new worksheet whenever the per-sheet row
 * limit is reached. Styles met along the way are deduplicated into the shared WorkBookElement and
 * the styleIDNum counter, so FinishXmlFile must run last: it shifts the file forward to insert the
 * XML declaration and Styles block, then appends the closing tags. A finally block restores
 * paging, the current row, layout and scroll positions.
 */
using System;
using System.Data;
using System.Text;
using System.IO;
using System.Drawing;
using Telerik.WinControls;
using System.Windows.Forms;
using System.Collections.Generic;
using Telerik.WinControls.UI.Export;
using Telerik.WinControls.UI.Export.ExcelML;
using System.ComponentModel;

namespace Telerik.WinControls.UI.Export
{
    /// <summary>
    /// Provides functionality to easily export a RadGridView to ExcelML
    /// </summary>
    public class ExportToExcelML : IExportGridTo
    {
        /// <summary>
        /// Hidden columns and rows default to being written with ss:Hidden set to 1 rather than
        /// being left out.
        /// </summary>
        private HiddenOption hiddenColumnOption = HiddenOption.ExportAsHidden;
        private HiddenOption hiddenRowOption = HiddenOption.ExportAsHidden;
        /// <summary>
        /// Only AllPages changes behaviour: paging is switched off for the export and switched back
        /// on afterwards.
        /// </summary>
        private PagingExportOption pagingExportOption;
        private string sheetName;
        /// <summary>
        /// DoNotExport drops all summary rows, while ExportOnlyTop and ExportOnlyBottom drop the
        /// rows at the other position; RunExportCall applies this filter per row.
        /// </summary>
        private SummariesOption summariesExportOption;
        /// <summary>
        /// Decides which of a hierarchy row's views is made active when the traverser reaches that
        /// row.
        /// </summary>
        private ChildViewExportMode childViewExportMode;
        /// <summary>
        /// When true, rows get their on-screen height and cells get a style copied from temporary
        /// grid elements; when false, cells get a style where this class sets at most the number
        /// format.
        /// </summary>
        private bool exportVisualSettings;
        private RadGridView radGridView;
        /// <summary>
        /// Passed to the traverser, and also controls indent cells, the column layout of each sheet
        /// and the parent walk in IsVisibleRow.
        /// </summary>
        private bool exportHierarchy;
        /// <summary>
        /// Set only when the export runs through Invoke, so the row loop calls
        /// Application.DoEvents; it is reset in the finally block.
        /// </summary>
        private bool applicationDoEvents;
        private Encoding encoding;

        /// <summary>
        /// Row and cell providers of the grid's table element, captured in RunExportCall before any
        /// row is built; CreateRowElement borrows elements from them and hands them back to their
        /// caches.
        /// </summary>
        private RowElementProvider rowProvider;
        private CellElementProvider cellProvider;

        private delegate void RunExportCallback(string fileName);
        /// <summary>
        /// Number used in the ID of the next style this class creates; it only advances when a
        /// style is actually added to the workbook, so a style that matches an existing one leaves
        /// the next ID unchanged.
        /// </summary>
        private int styleIDNum;

        private string fileExtension = "xls";
        /// <summary>
        /// Largest number of rows written to one worksheet before a new one is started; set through
        /// SheetMaxRows.
        /// </summary>
        private int sheetMaxRowsNumber = 65536;

        /// <summary>
        /// Occures when a child view is being exported
        /// </summary>
        public event ChildViewExportingEventHandler ChildViewExporting;
        /// <summary>
        /// Raised only in SelectViewToExport mode; the handler's ActiveViewIndex selects the view
        /// to activate, so it must be a valid index into the row's Views.
        /// </summary>
        protected virtual void OnChildViewExporting(ChildViewExportingEventArgs e)
        {
            if (ChildViewExporting != null)
            {
                ChildViewExporting(this, e);
            }
        }

        /// <summary>
        /// Occurs when the gridView cell should be colored/formatted before export
        /// </summary>
        public event ExcelCellFormattingEventHandler ExcelCellFormatting;
        /// <summary>
        /// Raised once per exported cell, after its value and style are prepared but before the
        /// style is deduplicated and attached, so a handler can change both the value and the look.
        /// </summary>
        protected virtual void OnExcelCellFormatting(ExcelCellFormattingEventArgs e)
        {
            if (this.ExcelCellFormatting != null)
            {
                this.ExcelCellFormatting(this, e);
            }
        }

        /// <summary>
        /// Occurs when the gridView cell should be colored/formatted;
        /// </summary>
        public event ExcelRowFormattingEventHandler ExcelRowFormatting;
        /// <summary>
        /// This overload raises ExcelRowFormatting, not ExcelCellFormatting; it receives the excel
        /// row before any of its cells are added.
        /// </summary>
        protected virtual void OnExcelCellFormatting(ExcelRowFormattingEventArgs e)
        {
            if (this.ExcelRowFormatting != null)
            {
                this.ExcelRowFormatting(this, e);
            }
        }

        /// <summary>
        /// Occurs when a table is about to be added to the file, creates a new sheet
        /// </summary>
        public event ExcelTableCreatedEventHandler ExcelTableCreated;
        /// <summary>
        /// Raised from AddWorkSheet after the sheet's column definitions are added and before the
        /// sheet is written, with the table and the sheet's index in the workbook.
        /// </summary>
        protected virtual void OnExcelTableCreated(ExcelTableCreatedEventArgs e)
        {
            if (this.ExcelTableCreated != null)
            {
                this.ExcelTableCreated(this, e);
            }
        }

        public bool ExportHierarchy
        {
            set
            {
                this.exportHierarchy = value;
            }
        }

        [DefaultValue(false)]
        public bool ExportVisualSettings
        {
            set
            {
                this.exportVisualSettings = value;
            }
        }

        public string SheetName
        {
            set
            {
                this.sheetName = value;
            }
        }

        [DefaultValue(ExcelMaxRows._65536)]
        public ExcelMaxRows SheetMaxRows
        {
            // Maps the enum to the row count kept in sheetMaxRowsNumber; any other value leaves
            // the previous limit in place.
            set
            {
                switch (value)
                {
                    case ExcelMaxRows._65536:
                        this.sheetMaxRowsNumber = 65536;
                        break;
                    case ExcelMaxRows._1048576:
                        this.sheetMaxRowsNumber = 1048576;
                        break;
                }
            }
        }

        public SummariesOption SummariesExportOption
        {
            set
            {
                this.summariesExportOption = value;
            }
        }

        public HiddenOption HiddenColumnOption
        {
            set
            {
                this.hiddenColumnOption = value;
            }
        }

        public HiddenOption HiddenRowOption
        {
            set
            {
                this.hiddenRowOption = value;
            }
        }

        public PagingExportOption PagingExportOption
        {
            set
            {
                this.pagingExportOption = value;
            }
        }

        public ChildViewExportMode ChildViewExportMode
        {
            get
            {
                return this.childViewExportMode;
            }
            set
            {
                this.childViewExportMode = value;
            }
        }        

        public RadGridView RadGridViewToExport
        {
            set
            {
                this.radGridView = value;
            }
        }

        public string FileExtension
        {
            // Replaces whatever extension the file name passed to RunExport has; RunExportCall
            // adds the dot itself, so the value should not include one.
            set
            {
                this.fileExtension = value;
            }
        }

        /// <summary>
        /// Get or sets the encoding of the exported text file
        /// </summary>
        public System.Text.Encoding Encoding
        {
            get
            {
                return encoding;
            }
            // Used both to turn every written string into bytes and to name the encoding in the
            // XML declaration; set it before RunExport so the two match.
            set
            {
                this.encoding = value;
            }
        }

        /// <summary>
        /// Constructs a new instance of the ExportToExcelML class.
        /// </summary>
        /// <param name="radGridView">The GridView to export.</param>
        public ExportToExcelML(RadGridView radGridView)
        {
            // The encoding defaults to UTF-8; every other option keeps its field default until
            // set.
            this.radGridView = radGridView;
            this.encoding = Encoding.UTF8;
        }

        /// <summary>
        /// Writes bytes to a file.
        /// </summary>
        /// <param name="fileName">The name of the file to write to</param>
        /// <param name="bytes">The array of bytes we wish to write</param>
        /// <param name="position">The position at which we wish to write the bytes.</param>
        private void FileWriteBytes(string fileName, byte[] bytes, long position)
        {
            // OpenOrCreate keeps the existing bytes and overwrites only the range starting at
            // position; writing at the current length appends, which FinishXmlFile uses for the
            // closing tags.
            using (FileStream fileStream = new FileStream(fileName, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None, 32768, false))
            {
                using (BinaryWriter writer = new BinaryWriter(fileStream))
                {
                    writer.BaseStream.Seek(position, SeekOrigin.Begin);
                    writer.Write(bytes);
                    writer.Close();
                }
            }
        }

        /// <summary>
        /// Moves a block of bytes of a given length inside a file from one position to another
        /// </summary>
        /// <param name="fileName">The name of the file to act on</param>
        /// <param name="sourcePos">the position to start copying</param>
        /// <param name="destPos">The position to where we want to copy to</param>
        /// <param name="length">the length to copy</param>
        /// <param name="bfrSz" >the size of the buffer to use</param>
        private void FileTranspose(string fileName, long sourcePos, long destPos, long length, int bfrSz)
        {
            // The block is moved backwards, from its end toward its start, so when the destination
            // overlaps the source each chunk is read before anything is written over it; this
            // requires destPos to lie after sourcePos, which the check enforces.
            long inc = destPos - sourcePos;
            if (inc < 1) throw new ArgumentOutOfRangeException();

            //Initial source position - set to eof
            long rPos = sourcePos + length;

            //Initial destination position
            long wPos = destPos + length;
            // Example: length 70000 with bfrSz 32768 gives numReps 2 and finalBfrSz 4464; the loop
            // moves source bytes 37232-70000 and then 4464-37232, and the remainder step moves
            // bytes 0-4464.
            long numReps = (long)length / bfrSz;
            byte[] bytBfr;
            int finalBfrSz;
            finalBfrSz = (int)length % bfrSz;
            bytBfr = new byte[bfrSz];
            
            // Two streams open the same file, one for reading and one for writing, with sharing
            // modes that let both stay open together.
            using (FileStream writeStream = new FileStream(fileName, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.Read))
            {
                using (FileStream readStream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    using (StreamReader sr = new StreamReader(readStream))
                    {
                        using (BinaryWriter writer = new BinaryWriter(writeStream))
                        {
                            //Starting file positions
                            sr.BaseStream.Seek(rPos, SeekOrigin.Begin);
                            writer.BaseStream.Seek(wPos, SeekOrigin.Begin);
                            //walk through the buffers
                            for (long i = 0; i < numReps; i++)
                            {
                                //move the read/write positions back
                                rPos = rPos - bfrSz;
                                wPos = wPos - bfrSz;
                                //read and write bytes
                                //set the file pointer to the target
                                sr.DiscardBufferedData();
                                // Reads go straight to the base stream at rPos; the reader's
                                // buffered data is discarded so it holds no content from an
                                // earlier position.
                                sr.BaseStream.Seek(rPos, SeekOrigin.Begin);
                                //read to the source buffer
                                sr.BaseStream.Read(bytBfr, 0, (int)bfrSz);
                                //move the file pointer
                                writer.BaseStream.Seek(wPos, SeekOrigin.Begin);
                                //write the buffer to file
                                writer.Write(bytBfr, 0, (int)bfrSz);
                            }
                            //go for the remainder
                            if (finalBfrSz > 0)
                            {
                                // The final partial chunk reuses the same buffer with the smaller
                                // size and ends at the block's start, so all length bytes have
                                // been moved.
                                bfrSz = finalBfrSz;
                                //move the read/write positions back
                                rPos = rPos - bfrSz;
                                wPos = wPos - bfrSz;
                                //read and write bytes
                                //set the file pointer to the target
                                sr.DiscardBufferedData();
                                sr.BaseStream.Seek(rPos, SeekOrigin.Begin);
                                //read to the source buffer
                                sr.BaseStream.Read(bytBfr, 0, bfrSz);
                                //move the file pointer
                                writer.BaseStream.Seek(wPos, SeekOrigin.Begin);
                                //write the buffer to file
                                writer.Write(bytBfr, 0, bfrSz);
                            }
                            writer.Close();
                            sr.Close();
                            bytBfr = null;
                        }
                    }
                }
            }

            GC.Collect();
        }
            
        /// <summary>
        /// Sets the specified length of the file passed in
        /// </summary>
        /// <param name="fileName">The Name of the File</param>
        /// <param name="length">The Length to set this file to</param>
        private void FileSetLength(string fileName, long length)
        {
            // Growing the file first gives FileTranspose room to write the shifted block past the
            // old end.
            using (FileStream fileStream = new FileStream(fileName, FileMode.Open, FileAccess.ReadWrite, FileShare.None, 32768, false))
            {
                fileStream.SetLength(length);
            }
        }

        /// <summary>
        /// Inserts a string at the beginning of the file.
        /// </summary>
        /// <param name="fileName">The Name of the file to insert into</param>
        /// <param name="stringToInsert">The string to insert</param>
        private void FileInsertString(string fileName, string stringToInsert)
        {
            // Inserts by growing the file, shifting its content and overwriting the front, without
            // rebuilding the file in memory. Example: a 100-byte file and a 40-byte header become
            // 140 bytes, old bytes 0-100 move to 40-140, then the header fills 0-40. Lengths are
            // in encoded bytes, so the shift matches exactly what is written.
            long length = new FileInfo(fileName).Length;
            byte[] insertBytes = GetBytes(stringToInsert);
            //extend the size of the file
            FileSetLength(fileName, length + insertBytes.Length);
            //transpose the file
            FileTranspose(fileName, 0, insertBytes.Length, length, 32768);
            //insert the new bytes
            FileWriteBytes(fileName, insertBytes, 0);
        }

        /// <summary>
        /// Finish the xml file.
        /// </summary>
        /// <param name="fileName">The name of the file to finish</param>
        private void FinishXmlFile(string fileName, WorkBookElement workbook)
        {
            //create the datasheet portion
            StringBuilder sb = new StringBuilder();
            // The declaration states the name of the Encoding used to write the file bytes.
            sb.AppendLine("<?xml version=\"1.0\" encoding=\"" + this.Encoding.WebName.ToUpperInvariant() + "\"?>");
            sb.AppendLine("<?mso-application progid=\"Excel.Sheet\"?>");
            // The Workbook element opened here is closed by the tail appended at the end of this
            // method; the worksheets in between are the body already streamed to the file.
            sb.AppendLine("<Workbook xmlns:ss=\"urn:schemas-microsoft-com:office:spreadsheet\" xmlns:o=\"urn:schemas-microsoft-com:office:office\" xmlns:x=\"urn:schemas-microsoft-com:office:excel\" xmlns=\"urn:schemas-microsoft-com:office:spreadsheet\">");
            sb.Append("<Styles>");

            // Styles are only known once every row has been built, which is why this header is
            // produced last and inserted in front of the streamed sheets.
            foreach (SingleStyleElement styleElement in workbook.Styles)
            {
                styleElement.Render(sb);
            }

            // The tail appended below also closes the table and worksheet of the last sheet, which
            // the row loop leaves open.
            sb.Append("</Styles>");
            //insert the datasheet portion into the file
            FileInsertString(fileName, sb.ToString());

            //create the byte array to serve as a closing
            byte[] bytFin = GetBytes("</Table></Worksheet></Workbook>");
            //get the length of the new file
            long length = new FileInfo(fileName).Length;
            //write to the end of the file
            FileWriteBytes(fileName, bytFin, length);
        }

        /// <summary>
        /// Returns the ID of an equal style already in the workbook, or adds the candidate and
        /// returns its own ID. Example: with styleIDNum at 3, a candidate CellStyle3 equal to an
        /// existing CellStyle1 yields CellStyle1 and the counter stays at 3; an unmatched candidate
        /// is added as CellStyle3 and the counter moves to 4.
        /// </summary>
        private string AddStyleElement(WorkBookElement workbook, SingleStyleElement excelStyleElement)
        {
            string styleElementID = string.Empty;
            foreach (SingleStyleElement ese in workbook.Styles)
            {
                if (excelStyleElement.Equals(ese))
                {
                    styleElementID = ese.Id;
                    break;
                }
            }

            if (styleElementID == string.Empty)
            {
                workbook.Styles.Add(excelStyleElement);
                styleElementID = excelStyleElement.Id;
                styleIDNum++;
            }            

            return styleElementID;
        }

        /// <summary>
        /// Dates before 1 January 1900 give false; CreateRowElement then throws FormatException for
        /// that cell.
        /// </summary>
        private bool CheckDateTimeValue(DateTime value)
        {
            bool result = true;
            DateTime dt = new DateTime(1900, 1, 1);
            if (value < dt)
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Sets the cell's data type only when its value, converted to a string, parses as that
        /// type; otherwise the cell keeps its current type. Example: Number with "12.5" is set, but
        /// Number with "abc" is left alone. Null is set only for a DBNull value, while String,
        /// Other and unlisted types are set unconditionally.
        /// </summary>
        private void SetDataTypeForCellElement(CellElement cellElement, DataType dataType)
        {
            switch (dataType)
            {
                case DataType.String:
                    cellElement.Data.DataType = dataType;
                    break;
                case DataType.Number:
                    decimal decValue;
                    // Both the string conversion and TryParse use the current culture, so whether
                    // a value counts as a number or date depends on it.
                    if (decimal.TryParse(Convert.ToString(cellElement.Data.DataItem), out decValue))
                    {
                        cellElement.Data.DataType = dataType;
                    }
                    break;
                case DataType.DateTime:
                    DateTime dtValue;
                    if (DateTime.TryParse(Convert.ToString(cellElement.Data.DataItem), out dtValue))
                    {
                        cellElement.Data.DataType = dataType;
                    }
                    break;
                case DataType.Boolean:
                    bool bValue;
                    if (bool.TryParse(Convert.ToString(cellElement.Data.DataItem), out bValue))
                    {
                        cellElement.Data.DataType = dataType;
                    }
                    break;
                case DataType.Null:
                    if (cellElement.Data.DataItem != null && cellElement.Data.DataItem.GetType().FullName == "System.DBNull")
                    {
                        cellElement.Data.DataType = dataType;
                    }
                    break;
                case DataType.Other:
                    cellElement.Data.DataType = dataType;
                    break;
                default:
                    cellElement.Data.DataType = dataType;
                    break;
            }
        }

        /// <summary>
        /// Maps a column's display format to a data type check: Text to String, the numeric formats
        /// to Number, and the date and time formats to DateTime; any other format leaves the data
        /// type untouched.
        /// </summary>
        private void SetDataTypeForCellElement(CellElement cellElement, DisplayFormatType displayFormatType)
        {
            switch (displayFormatType)
            {
                case DisplayFormatType.Text:
                    SetDataTypeForCellElement(cellElement, DataType.String);
                    break;
                case DisplayFormatType.GeneralNumber:
                case DisplayFormatType.Currency:
                case DisplayFormatType.Standard:
                case DisplayFormatType.Percent:
                case DisplayFormatType.Fixed:
                    SetDataTypeForCellElement(cellElement, DataType.Number);
                    break;

                case DisplayFormatType.GeneralDate:
                case DisplayFormatType.LongDate:
                case DisplayFormatType.MediumDate:
                case DisplayFormatType.ShortDate:
                case DisplayFormatType.LongTime:
                case DisplayFormatType.MediumTime:
                case DisplayFormatType.ShortTime:
                    SetDataTypeForCellElement(cellElement, DataType.DateTime);
                    break;
            }
        }

        /// <summary>
        /// Splits the combined ContentAlignment into its horizontal and vertical parts through
        /// Utils and stores both on the style.
        /// </summary>
        private void ApplyTextAlignment(SingleStyleElement styleElement, ContentAlignment contentAlignment)
        {
            HorizontalAlignmentType horizontalAlignment = Utils.ConvertContentAligmentH(contentAlignment);
            VerticalAlignmentType verticalAlignment = Utils.ConvertContentAligmentV(contentAlignment);
            
            styleElement.AlignmentElement.HorizontalAlignment = horizontalAlignment;
            styleElement.AlignmentElement.VerticalAlignment = verticalAlignment;
        }

        /// <summary>
        /// Copies the alignment, font and back color of an on-screen element into a new style with
        /// a solid fill. The ID uses the current styleIDNum, and becomes unique only once
        /// AddStyleElement adds the style and advances the counter.
        /// </summary>
        private SingleStyleElement CreateStyleElement(LightVisualElement gridVisualElement)
        {
            string id = string.Format("CellStyle{0}", this.styleIDNum);

            SingleStyleElement excelStyleElement = new SingleStyleElement(id);

            this.ApplyTextAlignment(excelStyleElement, gridVisualElement.TextAlignment);

            excelStyleElement.FontStyle.Color = gridVisualElement.ForeColor;
            excelStyleElement.FontStyle.Bold = gridVisualElement.Font.Bold;
            excelStyleElement.FontStyle.Italic = gridVisualElement.Font.Italic;
            excelStyleElement.FontStyle.Underline = gridVisualElement.Font.Underline;
            excelStyleElement.FontStyle.FontName = gridVisualElement.Font.Name;

            excelStyleElement.InteriorStyle.Color = Utils.GetBackColor(gridVisualElement);
            excelStyleElement.InteriorStyle.Pattern = InteriorPatternType.Solid;

            return excelStyleElement;
        }

        /// <summary>
        /// Picks the value by row kind: header text for header rows, the column summary for summary
        /// rows, and the group header for group rows. Otherwise it uses the display value for combo
        /// box columns that have a DisplayMember, and the raw value for all other columns. A null
        /// or DBNull value falls back to the column's NullValue, and stays null when that is null
        /// too.
        /// </summary>
        private CellElement CreateCellElement(GridViewCellInfo gridCell)
        {
            CellElement cellElement = new CellElement();

            object cellData = null;

            if (gridCell.RowInfo is GridViewTableHeaderRowInfo)
            {
                cellData = gridCell.ColumnInfo.HeaderText;
            }
            else if (gridCell.RowInfo is GridViewSummaryRowInfo)
            {
                cellData = ((GridViewSummaryRowInfo)gridCell.RowInfo).GetSummary(gridCell.ColumnInfo as GridViewDataColumn);
            }
            else if (gridCell.RowInfo is GridViewGroupRowInfo)
            {
                cellData = (gridCell.RowInfo as GridViewGroupRowInfo).Group.Header;
            }
            else if (gridCell.Value != DBNull.Value && gridCell.Value != null)
            {
                if (gridCell.ColumnInfo is GridViewComboBoxColumn && ((GridViewComboBoxColumn)gridCell.ColumnInfo).DisplayMember != null)
                {
                    cellData = ((GridViewComboBoxColumn)gridCell.ColumnInfo).GetLookupValue(gridCell.Value);
                }
                else
                {
                    cellData = gridCell.Value;
                }
            }
            else
            {
                // The column is looked up again in its owner template by its index to read
                // NullValue.
                object columnNullValue = gridCell.ColumnInfo.OwnerTemplate.Columns[gridCell.ColumnInfo.Index].NullValue;
                if (columnNullValue != null)
                {
                    cellData = columnNullValue;
                }
            }

            cellElement.Data.DataItem = cellData;

            return cellElement;
        }

        /// <summary>
        /// Builds one excel row: indent cells, height and hidden flag first, then either one merged
        /// group header cell or one cell per exported column. Formatting events fire before styles
        /// are deduplicated, so changes made by handlers are kept. Grid elements borrowed for
        /// measuring or styling are removed from the table element and handed back before the
        /// method returns.
        /// </summary>
        private RowElement CreateRowElement(WorkBookElement workbook, GridViewRowInfo gridViewRowInfo)
        {
            RowElement excelRowElement = new RowElement();

            if (this.exportHierarchy)
            {
                // In hierarchy mode each row starts with as many empty cells as the indent Utils
                // reports, so child rows sit to the right of their parents.
                int indent = Utils.GetRowExportIndent(gridViewRowInfo);
                for (int i = 0; i < indent; i++)
                {
                    excelRowElement.Cells.Add(new CellElement());
                }
            }

            if (this.exportVisualSettings)
            {
                // The height is the row provider's measured size for this row, truncated to an int
                // and then scaled in SetExcelRowElementHeight.
                SizeF rowSize = this.radGridView.TableElement.RowScroller.ElementProvider.GetElementSize(gridViewRowInfo);
                int rowHeight = (int)rowSize.Height;
                this.SetExcelRowElementHeight(excelRowElement, rowHeight);
            }

            if (!gridViewRowInfo.IsVisible && this.hiddenRowOption == HiddenOption.ExportAsHidden)
            {
                excelRowElement.Attributes.Add("ss:Hidden", "1");
            }

            // A row with no cells is written as it is, and no formatting events are raised for it.
            if (gridViewRowInfo.Cells.Count == 0)
            {
                return excelRowElement;
            }

            ExcelRowFormattingEventArgs rowFormatEventArgs = new ExcelRowFormattingEventArgs(gridViewRowInfo, excelRowElement);
            // Raised here for group rows only; for other rows the event is raised below.
            if (gridViewRowInfo is GridViewGroupRowInfo)
            {
                OnExcelCellFormatting(rowFormatEventArgs);
            }

            if (gridViewRowInfo is GridViewGroupRowInfo)
            {
                // A temporary group header element is attached to the table element and
                // initialized so its ContentCell holds the text the grid would show; that text,
                // not Group.Header, becomes the cell value.
                GridGroupHeaderRowElement groupRowElement = (GridGroupHeaderRowElement)this.rowProvider.CreateElement(gridViewRowInfo, null);
                groupRowElement.InitializeRowView(this.radGridView.TableElement);
                this.radGridView.TableElement.Children.Add(groupRowElement);
                groupRowElement.Initialize(gridViewRowInfo);
                groupRowElement.UpdateInfo();

                //create a new cell element representing the group header element
                CellElement cellElement = new CellElement();
                // One cell spans every exported column. Example: with 5 columns counted by
                // GetVisibleColumnCount, MergeAcross is 4, which merges the cell with the 4 cells
                // to its right.
                cellElement.MergeAcross = this.GetVisibleColumnCount() - 1;
                cellElement.Data.DataItem = groupRowElement.ContentCell.Text;

                SingleStyleElement style;

                if (this.exportVisualSettings)
                {
                    style = CreateStyleElement(groupRowElement.ContentCell);
                }
                else
                {
                    // Without visual settings the group cell gets an empty style whose ID uses the
                    // current counter; it is still deduplicated below.
                    style = new SingleStyleElement(string.Format("CellStyle{0}", styleIDNum));
                }

                // The event reports column index 0 and the row's first cell for the whole merged
                // group cell.
                int groupRowIndex = gridViewRowInfo.Index;
                //raise the ExcelCellFormatting event
                ExcelCellFormattingEventArgs cellFormatEventArgs = new ExcelCellFormattingEventArgs(groupRowIndex, 0, gridViewRowInfo.GetType(), gridViewRowInfo.Cells[0], cellElement, style);
                OnExcelCellFormatting(cellFormatEventArgs);
                
                //here the style that is set in the ExcelCellFormatting event hanlder is applied
                string styleID = AddStyleElement(workbook, style);
                cellElement.StyleValue = styleID;
                cellElement.Attributes.Add("ss:StyleID", styleID);

                //add the excel cell element to the excel row
                excelRowElement.Cells.Add(cellElement);

                // The temporary element is detached and returned to the provider's cache so it
                // leaves the visual tree.
                this.radGridView.TableElement.Children.Remove(groupRowElement);
                this.rowProvider.CacheElement(groupRowElement);
                groupRowElement.Detach();
                groupRowElement.ResumeLayout(false);
            }
            else
            {
                //create a list to store all fake grid cell elements so we can use their visual characteristics when creating the excel cells
                List<GridCellElement> fakeGridCellElements = new List<GridCellElement>();

                GridRowElement gridRowElement = null;

                if (this.exportVisualSettings)
                {
                    // A row element and one cell element per column are borrowed and attached so
                    // each cell's computed alignment, font and colors can be read when its style
                    // is built; fakeGridCellElements uses the same indexes as the row's Cells.
                    gridRowElement = (GridRowElement)this.rowProvider.GetElement(gridViewRowInfo, null);
                    gridRowElement.InitializeRowView(this.radGridView.TableElement);
                    this.radGridView.TableElement.Children.Add(gridRowElement);
                    gridRowElement.Initialize(gridViewRowInfo);
                    gridRowElement.SuspendLayout();
                    //in order to successfully work in the ExcelCellFormatting event handler the fake GridCellElements have to done with excel export     
                    for (int i = 0; i < gridRowElement.RowInfo.Cells.Count; i++)
                    {
                        GridCellElement cellElement = (GridCellElement)this.cellProvider.GetElement(gridRowElement.RowInfo.ViewTemplate.Columns[i], gridRowElement);
                        cellElement.Initialize(gridRowElement.RowInfo.ViewTemplate.Columns[i], gridRowElement);
                        gridRowElement.Children.Add(cellElement);
                        fakeGridCellElements.Add(cellElement);
                    }
                }

                //raise event ExcelRowFormatting
                rowFormatEventArgs = new ExcelRowFormattingEventArgs(gridViewRowInfo, excelRowElement);
                OnExcelCellFormatting(rowFormatEventArgs);

                //create the cell elements from the gridRowElement
                for (int i = 0; i < gridViewRowInfo.Cells.Count; i++)
                {
                    // A cell is skipped when its column is hidden and hidden columns are not
                    // exported, or when its column is grouped and grouped columns are not shown;
                    // its borrowed element is still released.
                    if ((!gridViewRowInfo.Cells[i].ColumnInfo.IsVisible && this.hiddenColumnOption == HiddenOption.DoNotExport) ||
                        (gridViewRowInfo.Cells[i].ColumnInfo.IsGrouped && !gridViewRowInfo.ViewTemplate.ShowGroupedColumns))
                    {
                        if (this.exportVisualSettings)
                        {
                            // Virtualized cell elements go back to the cell provider's cache, and
                            // any other kind is disposed.
                            gridRowElement.Children.Remove(fakeGridCellElements[i]);
                            GridVirtualizedCellElement gridVirtualizedCellElement = fakeGridCellElements[i] as GridVirtualizedCellElement;
                            if (gridVirtualizedCellElement != null)
                            {
                                this.cellProvider.CacheElement(gridVirtualizedCellElement);
                                gridVirtualizedCellElement.Detach();
                            }
                            else
                            {
                                fakeGridCellElements[i].Dispose();
                            }
                        }
                    }
                    else
                    {
                        CellElement cellElement = CreateCellElement(gridViewRowInfo.Cells[i]);

                        SingleStyleElement style;
                        if (this.exportVisualSettings)
                        {
                            style = CreateStyleElement(fakeGridCellElements[i]);
                            gridRowElement.Children.Remove(fakeGridCellElements[i]);
                            GridVirtualizedCellElement gridVirtualizedCellElement = fakeGridCellElements[i] as GridVirtualizedCellElement;
                            if (gridVirtualizedCellElement != null)
                            {
                                this.cellProvider.CacheElement(gridVirtualizedCellElement);
                                gridVirtualizedCellElement.Detach();
                            }
                            else
                            {
                                fakeGridCellElements[i].Dispose();
                            }
                        }
                        else
                        {
                            style = new SingleStyleElement(string.Format("CellStyle{0}", styleIDNum));
                        }

                        // Only data rows take the column's ExcelExportType and format string; the
                        // data type is then set only if the value fits that format, as
                        // SetDataTypeForCellElement checks.
                        if (gridViewRowInfo is GridViewDataRowInfo)
                        {
                            style.NumberFormat.FormatType = gridViewRowInfo.ViewTemplate.Columns[i].ExcelExportType;
                            style.NumberFormat.FormatString = gridViewRowInfo.ViewTemplate.Columns[i].ExcelExportFormatString;
                            this.SetDataTypeForCellElement(cellElement,
                                                           style.NumberFormat.FormatType);
                        }

                        //send event ExcelCellFormatting before we render the label to the excel
                        int rowIndex = gridViewRowInfo.Index ;
                        ExcelCellFormattingEventArgs cellFormatEventArgs = new ExcelCellFormattingEventArgs(rowIndex, i, gridViewRowInfo.GetType(), gridViewRowInfo.Cells[i], cellElement, style);
                        OnExcelCellFormatting(cellFormatEventArgs);

                        // The value is read after the event, so a date set by a handler is checked
                        // too; a date before 1900 aborts the whole export with FormatException.
                        object data = cellElement.Data.DataItem;
                        if (data is System.DateTime && !this.CheckDateTimeValue((System.DateTime)data))
                        {
                            throw new FormatException("The DateTime value is not supported in Excel!");
                        }

                        // Deduplication runs after the event, so the style as changed by a handler
                        // decides whether an existing ID is reused.
                        string styleID = AddStyleElement(workbook, style);
                        cellElement.StyleValue = styleID;
                        cellElement.Attributes.Add("ss:StyleID", styleID);
                        excelRowElement.Cells.Add(cellElement);
                    }
                }

                // The borrowed row element is released only after the loop above has handled every
                // fake cell.
                if (this.exportVisualSettings)
                {
                    this.radGridView.TableElement.Children.Remove(gridRowElement);
                    this.rowProvider.CacheElement(gridRowElement);
                    gridRowElement.Detach();
                    gridRowElement.ResumeLayout(false);
                }
            }

            return excelRowElement;
        }

        /// <summary>
        /// Heights of zero or less add no ss:Height. Example: 30 becomes 24, since 30 * 0.83 = 24.9
        /// is truncated. Any earlier ss:Height is removed first so the attribute is never added
        /// twice.
        /// </summary>
        private void SetExcelRowElementHeight(RowElement excelRowElement, int height)
        {
            if (height > 0)
            {
                height = (int)(height * 0.83);
                excelRowElement.Attributes.Remove("ss:Height");
                excelRowElement.Attributes.Add("ss:Height", height.ToString());
            }
        }

        /// <summary>
        /// Creates a worksheet and its table, registers it with the workbook, adds the column
        /// definitions, raises ExcelTableCreated and advances the sheet counter. The first sheet
        /// keeps sheetName, and later sheets get the counter appended, such as Sheet2 and Sheet3.
        /// </summary>
        private WorksheetElement AddWorkSheet(WorkBookElement workbook, string sheetName, ref int currentSheet)
        {
            WorksheetElement excelSheet = new WorksheetElement(sheetName);
            TableElement excelTable = new TableElement(workbook);
            excelSheet.Table = excelTable;
            workbook.Worksheets.Add(excelSheet);

            // In hierarchy mode, columns are built here from the master columns. Grouped columns
            // are skipped when grouped columns are not shown, but hidden columns are still
            // written, with ss:Hidden when ExportAsHidden is chosen.
            if (!this.exportHierarchy)
            {
                this.AddColumnElements(this.radGridView, excelTable);
            }
            else
            {
                for (int i = 0; i < this.radGridView.ColumnCount; i++)
                {
                    if (this.radGridView.Columns[i].IsGrouped && !this.radGridView.ShowGroupedColumns)
                    {
                        continue;
                    }

                    ColumnElement excelColumn = new ColumnElement();
                    excelColumn.Attributes.Add("ss:Width", this.radGridView.Columns[i].Width.ToString());

                    if (!this.radGridView.Columns[i].IsVisible && this.hiddenColumnOption == HiddenOption.ExportAsHidden)
                    {
                        excelColumn.Attributes.Add("ss:Hidden", "1");
                    }

                    excelTable.Columns.Add(excelColumn);
                }
            }

            //raise ExcelTableCreated event
            ExcelTableCreatedEventArgs args = new ExcelTableCreatedEventArgs(excelTable, workbook.Worksheets.IndexOf(excelSheet));
            OnExcelTableCreated(args);

            currentSheet = currentSheet + 1;
            if (currentSheet > 1)
            {
                excelSheet.Name = excelSheet.Name + currentSheet.ToString(); 
            }

            return excelSheet;
        }

        /// <summary>
        /// Writes one ColumnElement per master column that also gets a cell in data rows. Grouped
        /// columns are skipped when grouped columns are not shown, and hidden ones when DoNotExport
        /// is chosen, matching the cell filter in CreateRowElement.
        /// </summary>
        private void AddColumnElements(RadGridView grid, TableElement excelTable)
        {
            for (int columnIndex = 0; columnIndex < grid.ColumnCount; columnIndex++)
            {
                if (grid.Columns[columnIndex].IsGrouped && !grid.ShowGroupedColumns)
                {
                    continue;
                }

                if ((!grid.Columns[columnIndex].IsVisible &&  hiddenColumnOption == HiddenOption.DoNotExport))
                {
                    continue;
                }

                ColumnElement excelColumn = CreateColumnElement(grid.Columns[columnIndex]);
                excelTable.Columns.Add(excelColumn);
            }
        }

        /// <summary>
        /// The width is copied from the grid column, and hidden columns that are kept get ss:Hidden
        /// set to 1.
        /// </summary>
        private ColumnElement CreateColumnElement(GridViewColumn gridColumn)
        {
            ColumnElement excelColumn = new ColumnElement();
            excelColumn.Attributes.Add("ss:Width", gridColumn.Width.ToString());

            if (!gridColumn.IsVisible && this.hiddenColumnOption == HiddenOption.ExportAsHidden)
            {
                excelColumn.Attributes.Add("ss:Hidden", "1");
            }

            return excelColumn;
        }

        private void FileWriteElement(FileStream fileStream, ElementBase excelElement)
        {
            FileWriteElement(fileStream, excelElement, 0);
        }

        /// <summary>
        /// Renders the element to text, drops cutLastSymbols characters from its end and writes the
        /// rest in the configured encoding at the stream's position. RunExportCall passes 20 for
        /// worksheets, which is the length of "&lt;/Table&gt;&lt;/Worksheet&gt;", the text it
        /// writes later to close a sheet, so rows can be streamed into the open table.
        /// </summary>
        private void FileWriteElement(FileStream fileStream, ElementBase excelElement, int cutLastSymbols)
        {
            StringBuilder sb = new StringBuilder();
            excelElement.Render(sb);
            string outXmlString = sb.ToString(0, sb.Length - cutLastSymbols);            
            byte[] outputBytes = this.GetBytes(outXmlString);
            fileStream.Write(outputBytes, 0, outputBytes.Length);
        }

        /// <summary>
        /// Every string written to the file goes through here, so all parts share one encoding.
        /// </summary>
        private byte[] GetBytes(string s)
        {
            byte[] bytes = this.Encoding.GetBytes(s);
            return bytes;
        }

        /// <summary>
        /// When called off the grid's UI thread, the export is run on that thread through Invoke,
        /// which waits for it to finish, and Application.DoEvents is turned on for the row loop.
        /// </summary>
        public void RunExport(string fileName)
        {
            if (this.radGridView.InvokeRequired)
            {
                this.applicationDoEvents = true;
                this.radGridView.Invoke(new RunExportCallback(this.RunExportCall), new object[] { fileName });
            }
            else
            {
                this.RunExportCall(fileName);
            }
        }
        
        private void RunExportCall(string fileName)
        {
            // The current row, scroll positions, paging state and page index are saved so the
            // finally block can put the grid back.
            GridViewRowInfo rowInfo = this.radGridView.CurrentRow;
            int vScrollValue = this.radGridView.TableElement.VScrollBar.Value;
            int hScrollValue = this.radGridView.TableElement.HScrollBar.Value;
            bool enablePaging = this.radGridView.EnablePaging;
            int selectedPage = this.radGridView.MasterTemplate.PageIndex;

            // The current row is cleared and layout suspended while rows are traversed and
            // temporary elements attached; both are restored in the finally block.
            this.radGridView.CurrentRow = null;
            this.radGridView.TableElement.SuspendLayout();

            // For AllPages, paging is switched off so the traverser reaches the rows of every
            // page.
            if (this.radGridView.EnablePaging && this.pagingExportOption == PagingExportOption.AllPages)
            {
                this.radGridView.EnablePaging = false;
            }

            try
            {
                //Build the target file name
                fileName = Path.Combine(Path.GetDirectoryName(fileName), Path.GetFileNameWithoutExtension(fileName) + "." + this.fileExtension);
                
                // The extension was replaced just above; for example, C:\out\report.txt with
                // extension xls becomes C:\out\report.xls. An empty or null sheet name falls back
                // to Sheet.
                if (this.sheetName == null || this.sheetName == string.Empty)
                {
                    this.sheetName = "Sheet";
                }


                // The workbook holds worksheets and styles in memory; only its styles are rendered
                // from it later, while rows go straight to the file.
                WorkBookElement workbook = new WorkBookElement();

                //Create the file
                using (FileStream fileStream = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite, 32768, false))
                {
                    // currentSheet counts the sheets created so far, and rowsInCurrentSheet counts
                    // the rows written to the open sheet.
                    int currentSheet = 0;
                    int rowsInCurrentSheet = 0;

                    // The first sheet is written with its closing tags cut off, leaving its table
                    // open for rows.
                    WorksheetElement worksheet = this.AddWorkSheet(workbook, this.sheetName, ref currentSheet);
                    FileWriteElement(fileStream, worksheet, 20);

                    // The providers must be captured before CreateRowElement runs, because it
                    // borrows row and cell elements from them.
                    this.rowProvider = (RowElementProvider)this.radGridView.TableElement.RowElementProvider;
                    this.cellProvider = (CellElementProvider)this.radGridView.TableElement.CellElementProvider;

                    ExportGridTraverser traverser = new ExportGridTraverser(this.radGridView.MasterView);
                    traverser.ProcessHierarchy = this.exportHierarchy;                    

                    // Rows are streamed one at a time; the file stays open until the last row,
                    // after which FinishXmlFile reopens it.
                    while (traverser.MoveNext())
                    {
                        if (applicationDoEvents)
                        {
                            Application.DoEvents();
                        }
                        GridViewRowInfo gridViewRowInfo = traverser.Current;

                        // For a hierarchy row with child views, the view to export is made active
                        // here, before the traverser moves on; ExportCurrentlyActiveView leaves
                        // the active view as it is.
                        if (gridViewRowInfo is GridViewHierarchyRowInfo && ((GridViewHierarchyRowInfo)gridViewRowInfo).Views.Count > 0)
                        {                            
                            GridViewHierarchyRowInfo gridViewRowHierarchyRowInfo = (GridViewHierarchyRowInfo)gridViewRowInfo;
                            switch (this.ChildViewExportMode)
                            {
                                case ChildViewExportMode.ExportFirstView:
                                    gridViewRowHierarchyRowInfo.ActiveView = gridViewRowHierarchyRowInfo.Views[0];
                                    break;
                                case ChildViewExportMode.ExportCurrentlyActiveView:
                                    break;
                                case ChildViewExportMode.SelectViewToExport:
                                    ChildViewExportingEventArgs args = new ChildViewExportingEventArgs(gridViewRowHierarchyRowInfo.Views.IndexOf(gridViewRowHierarchyRowInfo.ActiveView), gridViewRowHierarchyRowInfo);
                                    OnChildViewExporting(args);
                                    gridViewRowHierarchyRowInfo.ActiveView = gridViewRowHierarchyRowInfo.Views[args.ActiveViewIndex];
                                    break;
                            }
                           
                        }                        

                        // Only header, data, hierarchy and group rows are considered, plus summary
                        // rows unless summaries are disabled; other row kinds are passed over.
                        if (gridViewRowInfo is GridViewTableHeaderRowInfo ||
                            gridViewRowInfo is GridViewDataRowInfo ||
                            gridViewRowInfo is GridViewHierarchyRowInfo ||
                            gridViewRowInfo is GridViewGroupRowInfo ||
                            (gridViewRowInfo is GridViewSummaryRowInfo && this.summariesExportOption != SummariesOption.DoNotExport))
                        {
                            if (gridViewRowInfo is GridViewSummaryRowInfo)
                            {
                                SystemRowPosition rowPosition = ((GridViewSummaryRowInfo)gridViewRowInfo).RowPosition;

                                // ExportOnlyTop drops bottom summary rows and ExportOnlyBottom
                                // drops top ones; any other option keeps both.
                                if (this.summariesExportOption == SummariesOption.ExportOnlyTop && rowPosition == SystemRowPosition.Bottom ||
                                    this.summariesExportOption == SummariesOption.ExportOnlyBottom && rowPosition == SystemRowPosition.Top)
                                {
                                    continue;
                                }
                            }

                            // When the open sheet is full, its table and worksheet are closed and
                            // a new sheet is opened before this row. Example: with a limit of
                            // 65536, the 65537th written row starts Sheet2.
                            if (rowsInCurrentSheet >= this.sheetMaxRowsNumber)
                            {
                                byte[] bytes = this.GetBytes("</Table></Worksheet>");                                        
                                fileStream.Write(bytes, 0, bytes.Length);

                                worksheet = this.AddWorkSheet(workbook, this.sheetName, ref currentSheet);
                                FileWriteElement(fileStream, worksheet, 20);                  
                                rowsInCurrentSheet = 0;
                            }

                            // A row is written when it is visible (in hierarchy mode, its
                            // ancestors must be visible too), or when hidden rows are not dropped;
                            // only written rows count toward the sheet limit.
                            if (this.IsVisibleRow(gridViewRowInfo) || this.hiddenRowOption != HiddenOption.DoNotExport)
                            {
                                RowElement outRowElement = this.CreateRowElement(workbook, gridViewRowInfo);
                                FileWriteElement(fileStream, outRowElement);
                                rowsInCurrentSheet++;
                            }
                        }
                    }
                }
                // Runs after the stream is closed, because it reopens the file to insert the
                // header and append the closing tags.
                FinishXmlFile(fileName, workbook);
            }
            finally
            {
                // Paging is switched back on only if it was on before and this export turned it
                // off, and the saved page is then selected again.
                this.applicationDoEvents = false;
                if (enablePaging && this.pagingExportOption == PagingExportOption.AllPages)
                {
                    this.radGridView.EnablePaging = true;
                    this.radGridView.MasterTemplate.MoveToPage(selectedPage);
                }

                try
                {
                    // A NullReferenceException while restoring the current row is swallowed, so
                    // the rest of the restore still runs.
                    this.radGridView.CurrentRow = rowInfo;
                }
                catch (NullReferenceException)
                {
                }

                // Layout resumes before the saved scroll values are applied again.
                this.radGridView.TableElement.ResumeLayout(true);
                this.radGridView.TableElement.VScrollBar.Value = vScrollValue;
                this.radGridView.TableElement.HScrollBar.Value = hScrollValue;
            }
        }

        /// <summary>
        /// Outside hierarchy mode, only the row's own visibility counts. In hierarchy mode, the
        /// parent chain is walked and the row counts as visible only if each ancestor that is a
        /// GridViewRowInfo is visible; the walk stops at the first hidden one or when Parent is not
        /// a GridViewRowInfo.
        /// </summary>
        private bool IsVisibleRow(GridViewRowInfo gridRowInfo)
        {
            bool visible = gridRowInfo.IsVisible;

            if (this.exportHierarchy && visible)
            {
                do
                {
                    gridRowInfo = gridRowInfo.Parent as GridViewRowInfo;

                    if (gridRowInfo != null)
                    {
                        visible &= gridRowInfo.IsVisible;
                    }
                }
                while (gridRowInfo != null && visible);
            }

            return visible;
        }

        /// <summary>
        /// Appends a row of values to a table in memory, for example from an ExcelTableCreated
        /// handler, and returns the new style so the caller can set its look. Each cell gets the
        /// style's ID as StyleValue, and the style is added to the workbook without deduplication
        /// while the counter advances. Null values leave their cells empty.
        /// </summary>
        public SingleStyleElement AddCustomExcelRow(TableElement excelTableElement, int rowHeight, params object[] cellValues)
        {
            string styleID = string.Format("CustomRow{0}", this.styleIDNum);
            SingleStyleElement style = new SingleStyleElement(styleID);

            RowElement rowElement = new RowElement();
            // The height is scaled like other rows and left out when it is not positive.
            this.SetExcelRowElementHeight(rowElement, rowHeight);

            for (int i = 0; i < cellValues.Length; i++)
            {
                CellElement cellElement = new CellElement();

                if (cellValues[i] != null)
                {
                    cellElement.Data.DataItem = cellValues[i];
                }

                // The last value spans the remaining columns. Example: with 5 columns and 2
                // values, the second cell gets MergeAcross 5 - 2 = 3.
                if (i == cellValues.Length - 1)
                {
                    cellElement.MergeAcross = excelTableElement.Columns.Count - (i + 1);
                }

                cellElement.StyleValue = styleID;
                
                rowElement.Cells.Add(cellElement);
            }

            excelTableElement.Rows.Add(rowElement);
            excelTableElement.Workbook.Styles.Add(style);

            this.styleIDNum++;

            return style;
        }

        /// <summary>
        /// Counts the master columns that get a cell in exported rows, using the same hidden and
        /// grouped filters; the count sets the span of a group header cell.
        /// </summary>
        private int GetVisibleColumnCount()
        {
            int visibleColumnCount = 0;

            foreach (GridViewDataColumn column in this.radGridView.Columns)
            {
                if ((this.hiddenColumnOption == HiddenOption.DoNotExport && !column.IsVisible))
                {
                    continue;
                }

                if (!this.radGridView.ShowGroupedColumns && column.IsGrouped)
                {
                    continue;
                }

                visibleColumnCount++;
            }

            return visibleColumnCount;
        }
    }
}
