// Stand-in for Telerik UI for WinForms: the grid's visual elements. The grid hands a fresh element to the
// formatting events for every row and cell it paints; what the handlers set on it is what gets painted.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public partial class GridVisualElement : LightVisualElement
    {
        public GridTableElement TableElement { get; internal set; }
        public RadGridViewElement GridViewElement { get; internal set; }
    }

    public partial class GridCellElement : GridVisualElement
    {
        public GridCellElement()
        {
        }

        public GridCellElement(GridViewColumn column, GridRowElement row)
        {
            Attach(column, row);
        }

        internal void Attach(GridViewColumn column, GridRowElement row)
        {
            ColumnInfo = column;
            RowElement = row;
            RowInfo = row?.RowInfo;
        }

        public GridViewColumn ColumnInfo { get; private set; }
        public GridRowElement RowElement { get; private set; }
        public virtual GridViewRowInfo RowInfo { get; private set; }
        public object Value { get; set; }
        public bool IsCurrent { get; internal set; }
        public bool IsSelected { get; internal set; }
    }

    public partial class GridVirtualizedCellElement : GridCellElement
    {
        public GridVirtualizedCellElement() { }
        public GridVirtualizedCellElement(GridViewColumn column, GridRowElement row) : base(column, row) { }
    }

    public partial class GridDataCellElement : GridVirtualizedCellElement
    {
        public GridDataCellElement() { }
        public GridDataCellElement(GridViewColumn column, GridRowElement row) : base(column, row) { }

        protected override void OnPropertyChanged(RadPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            if (e.Property == MinSizeProperty) RowInfo?.Grid?.ApplyMinRowHeight(RowInfo, MinSize.Height);
        }
    }

    public partial class GridHeaderCellElement : GridVirtualizedCellElement
    {
        public GridHeaderCellElement() { }
        public GridHeaderCellElement(GridViewColumn column, GridRowElement row) : base(column, row) { }
    }

    public partial class GridFilterCellElement : GridVirtualizedCellElement
    {
        public GridFilterCellElement() { }
        public GridFilterCellElement(GridViewColumn column, GridRowElement row) : base(column, row) { }

        /// <summary>The element that shows the filter operator in front of the filter text.</summary>
        public LightVisualElement FilterOperatorText { get; } = new LightVisualElement();
    }

    public partial class GridGroupContentCellElement : GridVirtualizedCellElement
    {
        public GridGroupContentCellElement() { }
        public GridGroupContentCellElement(GridViewColumn column, GridRowElement row) : base(column, row) { }
    }

    public partial class GridSummaryCellElement : GridVirtualizedCellElement
    {
        public GridSummaryCellElement() { }
        public GridSummaryCellElement(GridViewColumn column, GridRowElement row) : base(column, row) { }
    }

    public partial class GridRowElement : GridVisualElement
    {
        public GridRowElement()
        {
        }

        internal void Attach(GridViewRowInfo row, Rectangle bounds, bool isCurrent, bool isSelected)
        {
            RowInfo = row;
            Bounds = bounds;
            IsCurrent = isCurrent;
            IsSelected = isSelected;
        }

        public virtual GridViewRowInfo RowInfo { get; private set; }
        public bool IsCurrent { get; internal set; }
        public bool IsSelected { get; internal set; }
        public bool IsOdd { get; internal set; }

        /// <summary>Measures the row again (its height follows its cells' text).</summary>
        public override void InvalidateMeasure(bool recursive)
        {
            base.InvalidateMeasure(recursive);
            RowInfo?.Grid?.AutoSizeRow(RowInfo);
        }

        /// <summary>
        /// In this stub UpdateInfo only asks the grid to repaint the row, and IsCurrent and
        /// IsSelected stay as they were last attached; in Telerik, UpdateInfo refreshes the
        /// element's own state from its RowInfo.
        /// </summary>
        public override void UpdateInfo() => RowInfo?.Grid?.InvalidateRow(RowInfo);
    }

    public partial class GridDataRowElement : GridRowElement
    {
    }

    public partial class GridGroupHeaderRowElement : GridRowElement
    {
    }

    public partial class GridTableHeaderRowElement : GridRowElement
    {
    }

    public partial class GridFilterRowElement : GridRowElement
    {
    }

    public partial class GridSummaryRowElement : GridRowElement
    {
    }

    public partial class GridTableElement : GridVisualElement
    {
        private readonly RadGridView grid;

        internal GridTableElement(RadGridView grid)
        {
            this.grid = grid;
        }

        public GridViewTemplate ViewTemplate => grid.MasterTemplate;
        public int RowHeight { get => grid.RowHeight; set => grid.RowHeight = value; }

        public void BeginUpdate() => grid.BeginUpdate();
        public void EndUpdate() => grid.EndUpdate();

        /// <summary>The rows now on screen, with their bounds in the grid.</summary>
        public IList<GridRowElement> VisualRows => grid.GetVisualRows();
    }

    public partial class RadGridViewElement : LightVisualElement
    {
        private readonly RadGridView grid;

        internal RadGridViewElement(GridTableElement table, RadGridView grid)
        {
            TableElement = table;
            this.grid = grid;
        }

        public GridTableElement TableElement { get; }

        /// <summary>Disabling the element disables the grid.</summary>
        protected override void OnPropertyChanged(RadPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            if (e.Property == EnabledProperty && grid != null) grid.Enabled = (bool)e.NewValue;
        }
    }

    /// <summary>A cell as printed; PrintCellFormatting handlers change its text and look.</summary>
    public partial class CellPrintElement
    {
        public string Text { get; set; }
        public Font Font { get; set; }
        public Color ForeColor { get; set; } = Color.Black;
        public Color BackColor { get; set; } = Color.Empty;
        public Color BorderColor { get; set; } = Color.Gray;
        public ContentAlignment TextAlignment { get; set; } = ContentAlignment.MiddleLeft;
        public bool EnableHtmlTextRendering { get; set; }
        public bool DrawFill { get; set; }
        public bool DrawBorder { get; set; } = true;
        public bool DrawText { get; set; } = true;
    }

    public partial class ComponentXmlSerializationInfo
    {
        public bool DisregardOriginalSerializationVisibility { get; set; }
    }
}
