// Stand-in parts of the Telerik grid with what only the in-commit ExportToExcelML
// (src/Telerik/WinControls/UI/Export) uses: the row and cell element providers that hand it
// formatted elements to read the visual settings from, the table element's row scroller and scroll
// bars, and the columns' Excel formats. The rest of these classes is in stubs/Telerik/WinControls/UI/Grid.
using System;
using System.Collections.Generic;
using System.Drawing;
using Telerik.WinControls.UI.Export;

namespace Telerik.WinControls.UI
{
    public partial class GridViewDataColumn
    {
        /// <summary>The Excel number format of the column's cells; None lets each cell's value decide.</summary>
        public DisplayFormatType ExcelExportType { get; set; }

        public string ExcelExportFormatString { get; set; }
    }

    public partial class RadGridView
    {
        /// <summary>Raises the row formatting events for a row element; RowFormatting only for data rows.</summary>
        internal void FormatRowElement(GridRowElement rowElement)
        {
            RowFormattingEventArgs args = new RowFormattingEventArgs(rowElement);
            if (rowElement.RowInfo is GridViewDataRowInfo)
            {
                this.RowFormatting?.Invoke(this, args);
            }
            this.ViewRowFormatting?.Invoke(this, args);
        }

        /// <summary>Raises the cell formatting events for a cell element; CellFormatting only for data cells.</summary>
        internal void FormatCellElement(GridCellElement cellElement)
        {
            CellFormattingEventArgs args = new CellFormattingEventArgs(cellElement);
            if (cellElement is GridDataCellElement)
            {
                this.CellFormatting?.Invoke(this, args);
            }
            this.ViewCellFormatting?.Invoke(this, args);
        }

        internal int VerticalScrollOffset
        {
            get { return Math.Max(0, this.grid.FirstDisplayedScrollingRowIndex); }
            set
            {
                if (value >= 0 && value < this.grid.RowCount)
                {
                    this.grid.FirstDisplayedScrollingRowIndex = value;
                }
            }
        }

        internal int HorizontalScrollOffset
        {
            get { return this.grid.HorizontalScrollingOffset; }
            set { this.grid.HorizontalScrollingOffset = Math.Max(0, value); }
        }
    }

    public partial class GridTableElement
    {
        private RowElementProvider rowElementProvider;
        private CellElementProvider cellElementProvider;
        private GridRowScroller rowScroller;
        private RadScrollBarElement vScrollBar;
        private RadScrollBarElement hScrollBar;

        public IVirtualizedElementProvider<GridViewRowInfo> RowElementProvider
        {
            get { return this.rowElementProvider ?? (this.rowElementProvider = new RowElementProvider(this)); }
        }

        public CellElementProvider CellElementProvider
        {
            get { return this.cellElementProvider ?? (this.cellElementProvider = new CellElementProvider()); }
        }

        public GridRowScroller RowScroller
        {
            get { return this.rowScroller ?? (this.rowScroller = new GridRowScroller(this.RowElementProvider)); }
        }

        /// <summary>The vertical scroll position of the grid, in rows.</summary>
        public RadScrollBarElement VScrollBar
        {
            get
            {
                if (this.vScrollBar == null)
                {
                    this.vScrollBar = new RadScrollBarElement { ScrollType = ScrollType.Vertical, Maximum = int.MaxValue };
                    this.vScrollBar.ValueChanged += (sender, e) => this.grid.VerticalScrollOffset = this.vScrollBar.Value;
                }
                this.vScrollBar.Value = this.grid.VerticalScrollOffset;
                return this.vScrollBar;
            }
        }

        /// <summary>The horizontal scroll position of the grid, in pixels.</summary>
        public RadScrollBarElement HScrollBar
        {
            get
            {
                if (this.hScrollBar == null)
                {
                    this.hScrollBar = new RadScrollBarElement { ScrollType = ScrollType.Horizontal, Maximum = int.MaxValue };
                    this.hScrollBar.ValueChanged += (sender, e) => this.grid.HorizontalScrollOffset = this.hScrollBar.Value;
                }
                this.hScrollBar.Value = this.grid.HorizontalScrollOffset;
                return this.hScrollBar;
            }
        }

        internal RadGridView Grid
        {
            get { return this.grid; }
        }
    }

    /// <summary>The grid's rows as a scroller sees them: their element provider gives each row's size.</summary>
    public class GridRowScroller
    {
        public GridRowScroller(IVirtualizedElementProvider<GridViewRowInfo> elementProvider)
        {
            this.ElementProvider = elementProvider;
        }

        public IVirtualizedElementProvider<GridViewRowInfo> ElementProvider { get; private set; }
    }

    public partial class GridRowElement : IVirtualizedElement<GridViewRowInfo>
    {
        GridViewRowInfo IVirtualizedElement<GridViewRowInfo>.Data
        {
            get { return this.RowInfo; }
        }

        /// <summary>Places the row element in a table element, as the rows the table shows are.</summary>
        public void InitializeRowView(GridTableElement tableElement)
        {
            this.TableElement = tableElement;
        }

        /// <summary>Binds the row element to a row and lets the grid's row formatting handlers style it.</summary>
        public virtual void Initialize(GridViewRowInfo rowInfo)
        {
            this.Attach(rowInfo, Rectangle.Empty, rowInfo.IsCurrent, rowInfo.IsSelected);
            RadGridView grid = this.TableElement == null ? null : this.TableElement.Grid;
            if (grid != null)
            {
                grid.FormatRowElement(this);
            }
        }

        public void Detach()
        {
            this.Attach(null, Rectangle.Empty, false, false);
            this.Children.Clear();
        }

        void IVirtualizedElement<GridViewRowInfo>.Attach(GridViewRowInfo data, object context)
        {
            this.Initialize(data);
        }

        bool IVirtualizedElement<GridViewRowInfo>.IsCompatible(GridViewRowInfo data, object context)
        {
            return RowElementProvider.GetElementType(data) == this.GetType();
        }

        void IVirtualizedElement<GridViewRowInfo>.Synchronize()
        {
            if (this.RowInfo != null)
            {
                this.Initialize(this.RowInfo);
            }
        }
    }

    public partial class GridGroupHeaderRowElement
    {
        private GridGroupContentCellElement contentCell;

        /// <summary>The cell that shows the group's header text across the row.</summary>
        public GridGroupContentCellElement ContentCell
        {
            get
            {
                if (this.contentCell == null)
                {
                    this.contentCell = new GridGroupContentCellElement();
                    this.Children.Add(this.contentCell);
                }
                return this.contentCell;
            }
        }

        public override void UpdateInfo()
        {
            GridViewGroupRowInfo groupRow = this.RowInfo as GridViewGroupRowInfo;
            this.ContentCell.Attach(null, this);
            this.ContentCell.Text = groupRow == null ? string.Empty : groupRow.HeaderText;
            RadGridView grid = this.TableElement == null ? null : this.TableElement.Grid;
            if (grid != null)
            {
                grid.FormatCellElement(this.ContentCell);
            }
            base.UpdateInfo();
        }
    }

    public partial class GridCellElement
    {
        /// <summary>Binds the cell element to a column of a row element, shows the cell's value and lets the grid's cell formatting handlers style it.</summary>
        public virtual void Initialize(GridViewColumn column, GridRowElement row)
        {
            this.Attach(column, row);
            this.TableElement = row.TableElement;
            GridViewRowInfo rowInfo = row.RowInfo;
            this.Value = rowInfo == null ? null : rowInfo.Cells[column].Value;
            GridViewDataColumn dataColumn = column as GridViewDataColumn;
            this.Text = dataColumn != null && !(rowInfo is GridViewTableHeaderRowInfo) ? dataColumn.FormatValue(this.Value) : Convert.ToString(this.Value);
            this.TextAlignment = rowInfo is GridViewTableHeaderRowInfo ? column.HeaderTextAlignment : column.TextAlignment;
            RadGridView grid = row.TableElement == null ? null : row.TableElement.Grid;
            if (grid != null)
            {
                grid.FormatCellElement(this);
            }
        }
    }

    public partial class GridVirtualizedCellElement
    {
        public void Detach()
        {
            this.Attach(null, null);
            this.Value = null;
        }
    }

    /// <summary>Makes the row element of the kind each row shows as, and reuses released ones.</summary>
    public class RowElementProvider : BaseVirtualizedElementProvider<GridViewRowInfo>
    {
        private readonly GridTableElement tableElement;

        public RowElementProvider(GridTableElement tableElement)
        {
            this.tableElement = tableElement;
        }

        internal static Type GetElementType(GridViewRowInfo row)
        {
            if (row is GridViewTableHeaderRowInfo)
            {
                return typeof(GridTableHeaderRowElement);
            }
            if (row is GridViewGroupRowInfo)
            {
                return typeof(GridGroupHeaderRowElement);
            }
            if (row is GridViewSummaryRowInfo)
            {
                return typeof(GridSummaryRowElement);
            }
            if (row is GridViewFilteringRowInfo)
            {
                return typeof(GridFilterRowElement);
            }
            return typeof(GridDataRowElement);
        }

        public override IVirtualizedElement<GridViewRowInfo> CreateElement(GridViewRowInfo data, object context)
        {
            GridRowElement element = (GridRowElement)Activator.CreateInstance(GetElementType(data));
            element.TableElement = this.tableElement;
            return element;
        }

        public void CacheElement(GridRowElement element)
        {
            base.CacheElement(element);
        }

        /// <summary>The row's width (all visible columns) and height (its own, else the grid's row height).</summary>
        public override SizeF GetElementSize(GridViewRowInfo item)
        {
            int width = 0;
            foreach (GridViewDataColumn column in this.tableElement.ViewTemplate.Columns)
            {
                if (column.IsVisible)
                {
                    width += column.Width;
                }
            }
            int height = item.Height > 0 ? item.Height : this.tableElement.RowHeight;
            return new SizeF(width, height);
        }
    }

    /// <summary>Makes the cell element of the kind each row's cells show as, and reuses released ones.</summary>
    public class CellElementProvider
    {
        private readonly List<GridVirtualizedCellElement> cache = new List<GridVirtualizedCellElement>();

        private static Type GetElementType(GridRowElement row)
        {
            if (row is GridTableHeaderRowElement)
            {
                return typeof(GridHeaderCellElement);
            }
            if (row is GridSummaryRowElement)
            {
                return typeof(GridSummaryCellElement);
            }
            if (row is GridFilterRowElement)
            {
                return typeof(GridFilterCellElement);
            }
            if (row is GridGroupHeaderRowElement)
            {
                return typeof(GridGroupContentCellElement);
            }
            return typeof(GridDataCellElement);
        }

        public GridCellElement GetElement(GridViewColumn column, object context)
        {
            Type type = GetElementType(context as GridRowElement);
            int index = this.cache.FindIndex(cell => cell.GetType() == type);
            if (index >= 0)
            {
                GridVirtualizedCellElement reused = this.cache[index];
                this.cache.RemoveAt(index);
                return reused;
            }
            return (GridCellElement)Activator.CreateInstance(type);
        }

        public void CacheElement(GridVirtualizedCellElement element)
        {
            this.cache.Add(element);
        }
    }
}
