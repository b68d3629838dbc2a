// Stand-in for the Telerik grid traverser and ExcelML helpers that the in-commit ExportToExcelML
// (src/Telerik/WinControls/UI/Export) walks a RadGridView with. Written from that file's calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using Telerik.WinControls.UI.Export.ExcelML;

namespace Telerik.WinControls.UI.Export
{
    /// <summary>
    /// Yields the rows of a view in the order they are shown: the header row, the top summary rows,
    /// then each row followed by the rows of its group and, when ProcessHierarchy is set, by the rows
    /// of its active child view. The child view is looked at when the walk moves on from the row,
    /// so a caller may choose it in between.
    /// </summary>
    public class ExportGridTraverser
    {
        private readonly GridViewInfo viewInfo;
        private IEnumerator<GridViewRowInfo> rows;

        public ExportGridTraverser(GridViewInfo viewInfo)
        {
            this.viewInfo = viewInfo;
        }

        public bool ProcessHierarchy { get; set; }

        public GridViewRowInfo Current
        {
            get { return this.rows == null ? null : this.rows.Current; }
        }

        public bool MoveNext()
        {
            if (this.rows == null)
            {
                this.rows = this.Walk(this.viewInfo).GetEnumerator();
            }
            return this.rows.MoveNext();
        }

        private IEnumerable<GridViewRowInfo> Walk(GridViewInfo view)
        {
            yield return view.TableHeaderRow;
            foreach (GridViewSummaryRowInfo summary in view.SummaryRows)
            {
                yield return summary;
            }
            foreach (GridViewRowInfo row in this.WalkRows(view.Rows))
            {
                yield return row;
            }
        }

        private IEnumerable<GridViewRowInfo> WalkRows(IEnumerable<GridViewRowInfo> rows)
        {
            foreach (GridViewRowInfo row in rows)
            {
                yield return row;
                GridViewGroupRowInfo groupRow = row as GridViewGroupRowInfo;
                if (groupRow != null)
                {
                    foreach (GridViewRowInfo child in this.WalkRows(groupRow.ChildRows))
                    {
                        yield return child;
                    }
                    continue;
                }
                GridViewHierarchyRowInfo hierarchyRow = row as GridViewHierarchyRowInfo;
                if (this.ProcessHierarchy && hierarchyRow != null && hierarchyRow.ActiveView != null)
                {
                    foreach (GridViewRowInfo child in this.Walk(hierarchyRow.ActiveView))
                    {
                        yield return child;
                    }
                }
            }
        }
    }
}

namespace Telerik.WinControls.UI.Export.ExcelML
{
    public static class Utils
    {
        /// <summary>The colour an element's background shows: its back colour, or white when it draws no fill.</summary>
        public static Color GetBackColor(LightVisualElement element)
        {
            if (!element.DrawFill || element.BackColor.IsEmpty || element.BackColor.A == 0)
            {
                return Color.White;
            }
            return element.BackColor;
        }

        public static HorizontalAlignmentType ConvertContentAligmentH(ContentAlignment alignment)
        {
            switch (alignment)
            {
                case ContentAlignment.TopLeft:
                case ContentAlignment.MiddleLeft:
                case ContentAlignment.BottomLeft:
                    return HorizontalAlignmentType.Left;
                case ContentAlignment.TopCenter:
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.BottomCenter:
                    return HorizontalAlignmentType.Center;
                case ContentAlignment.TopRight:
                case ContentAlignment.MiddleRight:
                case ContentAlignment.BottomRight:
                    return HorizontalAlignmentType.Right;
                default:
                    return HorizontalAlignmentType.Automatic;
            }
        }

        public static VerticalAlignmentType ConvertContentAligmentV(ContentAlignment alignment)
        {
            switch (alignment)
            {
                case ContentAlignment.TopLeft:
                case ContentAlignment.TopCenter:
                case ContentAlignment.TopRight:
                    return VerticalAlignmentType.Top;
                case ContentAlignment.MiddleLeft:
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.MiddleRight:
                    return VerticalAlignmentType.Center;
                case ContentAlignment.BottomLeft:
                case ContentAlignment.BottomCenter:
                case ContentAlignment.BottomRight:
                    return VerticalAlignmentType.Bottom;
                default:
                    return VerticalAlignmentType.Automatic;
            }
        }

        /// <summary>How many parent rows a row sits under, one empty cell each in a hierarchy export.</summary>
        public static int GetRowExportIndent(GridViewRowInfo row)
        {
            int indent = 0;
            for (GridViewRowInfo parent = row.Parent; parent != null; parent = parent.Parent)
            {
                indent++;
            }
            return indent;
        }
    }
}
