// Stand-in for the Telerik export options, event arguments and delegates that the in-commit
// ExportToExcelML (src/Telerik/WinControls/UI/Export) names. Written from that file's calls.
using System;
using Telerik.WinControls.UI.Export.ExcelML;

namespace Telerik.WinControls.UI.Export
{
    /// <summary>An exporter of a RadGridView to a file.</summary>
    public interface IExportGridTo
    {
        void RunExport(string fileName);
    }

    public enum HiddenOption
    {
        DoNotExport,
        ExportAsHidden
    }

    public enum PagingExportOption
    {
        CurrentPageOnly,
        AllPages
    }

    public enum SummariesOption
    {
        ExportAll,
        ExportOnlyTop,
        ExportOnlyBottom,
        DoNotExport
    }

    public enum ChildViewExportMode
    {
        ExportFirstView,
        ExportCurrentlyActiveView,
        SelectViewToExport
    }

    public enum ExcelMaxRows
    {
        _65536,
        _1048576
    }

    /// <summary>The Excel number format of a column; None leaves the cell's type to its value.</summary>
    public enum DisplayFormatType
    {
        None,
        GeneralNumber,
        Currency,
        Fixed,
        Standard,
        Percent,
        Text,
        GeneralDate,
        LongDate,
        MediumDate,
        ShortDate,
        LongTime,
        MediumTime,
        ShortTime
    }

    public class ChildViewExportingEventArgs : EventArgs
    {
        public ChildViewExportingEventArgs(int activeViewIndex, GridViewHierarchyRowInfo hierarchyRowInfo)
        {
            this.ActiveViewIndex = activeViewIndex;
            this.HierarchyRowInfo = hierarchyRowInfo;
        }

        public int ActiveViewIndex { get; set; }

        public GridViewHierarchyRowInfo HierarchyRowInfo { get; private set; }
    }

    public delegate void ChildViewExportingEventHandler(object sender, ChildViewExportingEventArgs e);

    public class ExcelCellFormattingEventArgs : EventArgs
    {
        public ExcelCellFormattingEventArgs(int gridRowIndex, int gridColumnIndex, Type gridRowInfoType, GridViewCellInfo gridCellInfo,
            CellElement excelCellElement, SingleStyleElement excelStyleElement)
        {
            this.GridRowIndex = gridRowIndex;
            this.GridColumnIndex = gridColumnIndex;
            this.GridRowInfoType = gridRowInfoType;
            this.GridCellInfo = gridCellInfo;
            this.ExcelCellElement = excelCellElement;
            this.ExcelStyleElement = excelStyleElement;
        }

        public int GridRowIndex { get; private set; }

        public int GridColumnIndex { get; private set; }

        public Type GridRowInfoType { get; private set; }

        public GridViewCellInfo GridCellInfo { get; private set; }

        public CellElement ExcelCellElement { get; private set; }

        public SingleStyleElement ExcelStyleElement { get; private set; }
    }

    public delegate void ExcelCellFormattingEventHandler(object sender, ExcelCellFormattingEventArgs e);

    public class ExcelRowFormattingEventArgs : EventArgs
    {
        public ExcelRowFormattingEventArgs(GridViewRowInfo gridRowInfo, RowElement excelRowElement)
        {
            this.GridRowInfo = gridRowInfo;
            this.ExcelRowElement = excelRowElement;
        }

        public GridViewRowInfo GridRowInfo { get; private set; }

        public RowElement ExcelRowElement { get; private set; }
    }

    public delegate void ExcelRowFormattingEventHandler(object sender, ExcelRowFormattingEventArgs e);

    public class ExcelTableCreatedEventArgs : EventArgs
    {
        public ExcelTableCreatedEventArgs(TableElement excelTableElement, int sheetIndex)
        {
            this.ExcelTableElement = excelTableElement;
            this.SheetIndex = sheetIndex;
        }

        public TableElement ExcelTableElement { get; private set; }

        public int SheetIndex { get; private set; }
    }

    public delegate void ExcelTableCreatedEventHandler(object sender, ExcelTableCreatedEventArgs e);
}
