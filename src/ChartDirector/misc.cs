using System;
using System.Drawing;

namespace ChartDirector {
    [System.Runtime.InteropServices.ComVisible(true)]
    public class Mark : TextBoxImpl2 {

#region Constructor

        //
        // Constructor
        //
        internal Mark(DrawArea d, Axis axis) : base(d)
        {
            this.axis = axis;
            // -1 marks the alignment as default, which setAlignment records in isDefaultAlignment.
            setAlignment(-1);
        }

#endregion

#region ===== Mark Methods ======

        //
        // Set the Value (position) Where the Mark is To Appear
        //
        public virtual void setValue(double v)
        {
            value = v;
        }

        //
        // Set the Line Color (Ticks and Text Box Border Color) Used by the Mark
        //
        public virtual void setMarkColor(int lineColor, int textColor, int tickColor)
        {
            this.lineColor = lineColor;
            // A text or tick color of -1 takes the line color.
            setFontColor((textColor != -1) ? textColor : lineColor);
            this.tickColor = (tickColor != -1) ? tickColor : lineColor;
        }
        public virtual void setMarkColor(int lineColor, int textColor)
        {
            setMarkColor(lineColor, textColor, -1);
        }
        public virtual void setMarkColor(int lineColor)
        {
            setMarkColor(lineColor, -1, -1);
        }

        //
        // Set the Width of the Mark Line
        //
        public virtual void setLineWidth(int w)
        {
            lineWidth = w;
        }

        //
        // Set whether the Mark is Draw on Top of the Plot Area or Not
        //
        public virtual void setDrawOnTop(bool b)
        {
            drawOnTop = b;
        }

        public override void setAlignment(int a)
        {
            isDefaultAlignment = (a == -1);
            base.setAlignment(a);
        }
#endregion

#region Member Variables

        // Mark value
        private Axis axis;
        internal double value;

        // Mark appearance
        internal int lineColor = -65535;
        /// <summary>
        /// Both colors default to -65535, the same value given to setBackground for the default
        /// style.
        /// </summary>
        internal int tickColor = -65535;
        internal int lineWidth = 1;
        internal bool drawOnTop = true;
        internal bool isDefaultAlignment = true;

#endregion

#region Drawing Utilities
        internal bool HasVisibleText()
        {
            return (!isEmpty()) && (getFontColor() != -16777216);
        }

        internal bool HasVisibleLine()
        {
            return (lineWidth > 0) && (lineColor != -16777216);
        }

        internal bool IsInRange()
        {
            return axis.IsOnScale(value);
        }

        public virtual LineObj getLine()
        {
            return new MarkLine(this);
        }
        private class MarkLine : LineObj {
            private Mark mark;

            internal MarkLine(Mark m) {
                mark = m;
            }
            internal override double getY(double x) {
                return mark.getPos();
            }
        }

        private double getPos()
        {
            // On an axis where p() is true, the position is mirrored over z(), so the mark line
            // follows the axis direction.
            return axis.IsVerticalAxis() ? axis.GetLength() - axis.ValueToIntOffset(value) : axis.ValueToIntOffset(value);
        }
        #endregion
        public override string getImageCoor(int offsetX, int offsetY)
        {
            if (IsInRange())
            {
                return base.getImageCoor(offsetX, offsetY);
            }
            else
            {
                int[] rect = new int[4];
                // A mark that is off the axis range reports an empty area at the origin, so no hot
                // spot is made for it.
                return ChartDirector.Internal.AngleMath.BuildAreaCoords(rect, 0, 0);
            }
        }
    };

    [System.Runtime.InteropServices.ComVisible(true)]
    public class CDMLTable : DrawObj {
#region Constructor

        //
        // Constructor
        //
        internal CDMLTable(DrawArea d, int noOfCols, int noOfRows)
        {
            drawArea = d;
            numCol = noOfCols;
            numRow = noOfRows;

            cells = new TableCell[(numCol * numRow)];
            // Row and column styles take their priority by counting down from this value. A style
            // created later gets a smaller number and wins in getCascadedStyle. The default style
            // uses Int32.MaxValue, and real cells and the empty cell use 0, so both stay outside
            // this range.
            defaultCellOrder = 1342177279;

            // Priority Int32.MaxValue marks the table-wide default. TableCell.getDefault falls
            // back to the base default for it, which ends the style cascade.
            defaultStyle = new TableCell(null, this, -1, -1, 0x7fffffff /*Int32.MaxValue*/);
            defaultStyle.setBackground(-16777216, -65535);

            setHoverCell(-1, -1);
        }

#endregion

#region Member Variables

        // Table content
        private DrawArea drawArea;
        private int numCol;
        private int numRow;
        private TableCell[] cells;
        private TableCell emptyCell;
        private TableCell defaultStyle;
        private TableCell[] colStyles;
        private TableCell[] rowStyles;
        private int defaultCellOrder;

        // Table position
        private int offsetX;
        private int offsetY;
        private int alignment = 7;
        private int userOffsetX;
        private int userOffsetY;
        private bool alignRight;
        private bool alignBottom;

        // Layout
        private int[] colWidth;
        private int[] rowHeight;
        private int hover_col;
        private int hover_row;
        private bool isLayoutDirty = true;

#endregion

#region ===== Access Cells =====

        private TableCell getCellAt(int colIndex, int rowIndex)
        {
            return cells[rowIndex * numCol + colIndex];
        }

        private void setCellAt(int colIndex, int rowIndex, TableCell cell)
        {
            cells[rowIndex * numCol + colIndex] = cell;
        }

        #endregion
        #region ===== Table Properties =====

        //
        // Table Position Offset
        //
        public virtual void setPos(int x, int y, int alignment)
        {
            offsetX = x;
            offsetY = y;
            this.alignment = alignment;
        }
        public virtual void setPos(int x, int y)
        {
            setPos(x, y, 7);
        }

        #endregion

        #region ===== Table Manipulation =====

        internal void SetOffset(int offsetX, int offsetY) {
            userOffsetX = offsetX;
            userOffsetY = offsetY;
        }

        //
        // Set the Content of a Table Cell
        //
        public virtual TextBox setCell(int col, int row, int width, int height, string text)
        {
            // Check if cell is valid. If not, just ignore
            if (!ChartDirector.Internal.NumericUtil.IsValidIndex(numCol, col) || !ChartDirector.Internal.NumericUtil.IsValidIndex(numRow, row))
                return null;

            // Get column span and row span so as not exceed the table size
            width = ChartDirector.Internal.NumericUtil.ClampInt(1, width, numCol - col);
            height = ChartDirector.Internal.NumericUtil.ClampInt(1, height, numRow - row);

            // Get the existing contents at the slot
            TableCell currentCell = getAnchorCell(col, row);
            if (currentCell == null) // If the slot is completely empty
                currentCell = new TableCell(drawArea, this, col, row, 0);

            // Set text
            currentCell.setText(text);

            // Discard the old cell
            for (int i = 0; i < width; ++i)
            {
                for (int j = 0; j < height; ++j)
                    discardCell(col + i, row + j);
            }

            // And Establish the new cell where it overlaps with the discarded content
            for (int i = 0; i < width; ++i)
            {
                for (int j = 0; j < height; ++j)
                    setCellAt(col + i, row + j, currentCell);
            }

            return currentCell;
        }

        //
        // Discard a cell and also all subsequent cells joint-merged with the cell
        //
        private void discardCell(int col, int row)
        {
            // Check if cell is valid. If not, just ignore
            if (!ChartDirector.Internal.NumericUtil.IsValidIndex(numCol, col) || !ChartDirector.Internal.NumericUtil.IsValidIndex(numRow, row))
                return;

            // Get the cell
            TableCell cell = getCellAt(col, row);
            if (cell == null)
                return;

            // Determine the range of the discarded cells
            while ((col > 0) && (cell == getCellAt(col - 1, row)))
                --col;
            while ((row > 0) && (cell == getCellAt(col, row - 1)))
                --row;
            int endCol = col + 1;
            while ((endCol < numCol) && (cell == getCellAt(endCol, row)))
                ++endCol;
            int endRow = row + 1;
            while ((endRow < numRow) && (cell == getCellAt(col, endRow)))
                ++endRow;

            // discard
            for (int i = col; i < endCol; ++i) {
                for (int j = row; j < endRow; ++j)
                    setCellAt(i, j, null);
            }
        }

        //
        // Insert a row
        //
        public virtual TextBox insertRow(int row)
        {
            // Clamping to numRow means any larger index, such as Int32.MaxValue from appendRow,
            // appends at the end.
            row = ChartDirector.Internal.NumericUtil.ClampInt(0, row, numRow);

            // Insert an empty row
            TableCell[] newCells = new TableCell[(numRow + 1) * numCol];
            Array.Copy(cells, 0, newCells, 0, row * numCol);
            // Rows from the insertion point on move down one row, leaving row "row" empty (all
            // nulls) in the new array.
            Array.Copy(cells, row * numCol, newCells, (row + 1) * numCol, cells.Length - row *numCol);
            cells = newCells;

            // Shift style
            if (rowStyles != null)
            {
                TableCell[] newRowStyles = new TableCell[numRow + 1];
                blockShiftArray(rowStyles, 0, newRowStyles, 0, numRow, row);
                rowStyles = newRowStyles;
            }

            // Update the positions of the cells so they are still connected as before
            ++numRow;
            // Each cell's row field holds its anchor (top-left) row. A cell is shifted only where
            // it starts inside a shifted row, that is where it differs from its left and upper
            // neighbours. This keeps a spanned cell from being incremented once per slot it
            // covers.
            for (int j = row + 1; j < numRow; ++j) {
                int y = j * numCol;
                for (int i = 0; i < numCol; ++i) {
                    TableCell cell = cells[i + y];
                    if (cell != null) {
                        // A cell anchored above the insertion point but reaching into the row
                        // below it spans across the new row. Copying it into the empty row keeps
                        // the span connected.
                        if (cell.row >= row) {
                            if (((i == 0) || (cell != cells[i + y - 1]))
                                && (cell != cells[i + y - numCol]))
                                cell.row++;
                        } else if (j == row + 1) {
                            // At this point newCells is the same array as cells, so the write
                            // fills the inserted row directly.
                            newCells[i + y - numCol] = cell;
                        }
                    }
                }
            }

            layout();
            // Returns the style of the inserted row, which is created on demand. The returned
            // style ranks above every style created before it.
            return getRowStyle(row);
        }

        //
        // Append a row
        //
        public virtual TextBox appendRow()
        {
            return insertRow(0x7fffffff /*Int32.MaxValue*/);
        }

        //
        // Get the number of rows
        public virtual int getRowCount()
        {
            return numRow;
        }

        //
        // Insert a column
        //
        public virtual TextBox insertCol(int col)
        {
            // Clamping to numCol means any larger index, such as Int32.MaxValue from appendCol,
            // appends at the end.
            col = ChartDirector.Internal.NumericUtil.ClampInt(0, col, numCol);

            // Insert an empty column
            TableCell[] newCells = new TableCell[(numCol + 1) * numRow];
            // Each row is copied with a one-slot gap at "col". The destination stride is numCol +
            // 1 because numCol is still the old count here.
            for (int j = 0; j < numRow; ++j)
                blockShiftArray(cells, j * numCol, newCells, j * (numCol + 1), numCol, col);
            cells = newCells;

            // Shift style
            if (colStyles != null)
            {
                TableCell[] newColStyles = new TableCell[numCol + 1];
                blockShiftArray(colStyles, 0, newColStyles, 0, numCol, col);
                colStyles = newColStyles;
            }

            // Update the positions of the cells so they are still connected as before
            ++numCol;
            // The same rule as in insertRow, applied to columns. Only a cell's anchor slot moves
            // its column field. A cell anchored left of the new column but spanning across it is
            // copied into the new slot to stay connected.
            for (int j = 0; j < numRow; ++j) {
                int y = j * numCol;
                for (int i = col + 1; i < numCol; ++i) {
                    TableCell cell = cells[i + y];
                    if (cell != null) {
                        if (cell.column >= col) {
                            if ((cell != cells[i + y - 1])
                                && ((j == 0) || (cell != cells[i + y - numCol])))
                                cell.column++;
                        } else if (i == col + 1) {
                            newCells[col + y] = cell;
                        }
                    }
                }
            }

            layout();
            return getColStyle(col);
        }

        //
        // Append a column
        //
        public virtual TextBox appendCol()
        {
            return insertCol(0x7fffffff /*Int32.MaxValue*/);
        }

        //
        // Get the number of columns
        //
        public virtual int getColCount()
        {
            return numCol;
        }

        /// <summary>
        /// Copies "size" elements from a into b and leaves an empty slot at blockPos. For example,
        /// size 3 and blockPos 1 turn [A,B,C] into [A,null,B,C]. blockPos must be between 0 and
        /// size.
        /// </summary>
        private void blockShiftArray(TableCell[] a, int srcIndex, TableCell[] b, int destIndex, int size, int blockPos)
        {
            Array.Copy(a, srcIndex, b, destIndex, blockPos);
            Array.Copy(a, srcIndex + blockPos, b, destIndex + blockPos + 1, size - blockPos);
        }

        //
        // Get the background style for the matrix
        public virtual TextBox getStyle()
        {
            return defaultStyle;
        }

        // Get the style associated with a row
        public virtual TextBox getRowStyle(int row)
        {
            if (!ChartDirector.Internal.NumericUtil.IsValidIndex(numRow, row))
                return null;

            if (rowStyles == null)
                rowStyles = new TableCell[numRow];
            if (rowStyles[row] == null)
                rowStyles[row] = new TableCell(null, this, -1, row, --defaultCellOrder);
            return rowStyles[row];
        }

        // Get the style associatec with a column
        public virtual TextBox getColStyle(int col)
        {
            if (!ChartDirector.Internal.NumericUtil.IsValidIndex(numCol, col))
                return null;

            if (colStyles == null)
                colStyles = new TableCell[numCol];
            if (colStyles[col] == null)
                colStyles[col] = new TableCell(null, this, col, -1, --defaultCellOrder);
            return colStyles[col];
        }

        //
        // Get the TextBox object at specified row and column
        //
        public virtual TextBox getCell(int col, int row)
        {
            // Check if cell is valid. If not, just ignore
            if (!ChartDirector.Internal.NumericUtil.IsValidIndex(numCol, col) || !ChartDirector.Internal.NumericUtil.IsValidIndex(numRow, row))
                return null;

            // Make sure there is a cell there
            TableCell cell = getCellAt(col, row);
            if (cell == null)
            {
                // An empty slot gets a new 1x1 cell, so getCell returns null only for an index
                // outside the table.
                setCell(col, row, 1, 1, null);
                cell = getCellAt(col, row);
            }
            return cell;
        }

        //
        // Set the text of the cell at the specified row and column
        //
        public virtual TextBox setText(int col, int row, string text)
        {
            TextBox cell = getCell(col, row);
            if (cell != null)
                cell.setText(text);

            return cell;
        }

        #endregion

        #region ===== Layout =====

        private void setHoverCell(int col, int row)
        {
            hover_col = col; hover_row = row;
        }

        private TextBoxImpl2 getCascadedStyle()
        {
            // Get all possible style rule
            TableCell rowStyle = ChartDirector.Internal.NumericUtil.IsValidArrayIndex(colStyles, hover_col) ? colStyles[hover_col] : null;
            TableCell colStyle = ChartDirector.Internal.NumericUtil.IsValidArrayIndex(rowStyles, hover_row) ? rowStyles[hover_row] : null;

            // Find the most cascading rule that applies (as defined by style order)
            if ((rowStyle == null) || (colStyle == null)) {
                setHoverCell(-1, -1);
                return (rowStyle != null) ? rowStyle : ((colStyle != null) ? colStyle : defaultStyle);
            }

            // The style with the lower priority number was created later and wins. The losing axis
            // is cleared so the winner's own default lookup goes to the remaining style next,
            // which gives a cascade of winner, loser, then default.
            if (rowStyle.priority < colStyle.priority) {
                hover_col = -1;
                return rowStyle;
            } else {
                hover_row = -1;
                return colStyle;
            }
        }

        private TableCell getAnchorCell(int col, int row)
        {
            TableCell cell = getCellAt(col, row);
            // Returns the cell only at its top-left slot. For every other slot of a spanned cell
            // it returns null.
            return ((cell != null) && (col == cell.column) && (row == cell.row))
                ? cell : null;
        }

        //
        // Marks that the table layout is dirty, and re-layout is required
        //
        public virtual void layout()
        {
            isLayoutDirty = true;
        }

        internal void SetAlignment(bool alignRight, bool alignBottom)
        {
            this.alignRight = alignRight; this.alignBottom = alignBottom;
        }

        private int getUserColWidth(int col)
        {
            if ((colStyles == null) || (colStyles[col] == null))
                return -1;

            // The hover position is cleared before reading the style's size, so that column styles
            // resolve their defaults without being tied to a cell.
            setHoverCell(-1, -1);
            return colStyles[col].getUserWidth();
        }

        private int getUserRowHeight(int row)
        {
            if ((rowStyles == null) || (rowStyles[row] == null))
                return -1;

            setHoverCell(-1, -1);
            return rowStyles[row].getUserHeight();
        }
        public virtual int getColWidth(int col)
        {
            if (!ChartDirector.Internal.NumericUtil.IsValidIndex(numCol, col))
                return 0;
            // Layout is computed lazily. Any call to layout() only marks the table dirty, and the
            // first size query after that recomputes everything.
            if (isLayoutDirty)
                layoutImpl();
            return colWidth[col];
        }
        public virtual int getRowHeight(int row)
        {
            if (!ChartDirector.Internal.NumericUtil.IsValidIndex(numRow, row))
                return 0;
            if (isLayoutDirty)
                layoutImpl();
            return rowHeight[row];
        }
        public virtual int getWidth()
        {
            int result = 0;
            for (int i = 0; i < numCol; ++i)
                result += getColWidth(i);
            return result;
        }
        public virtual int getHeight()
        {
            int result = 0;
            for (int i = 0; i < numRow; ++i)
                result += getRowHeight(i);
            return result;
        }

        private void layoutImpl()
        {
            int i;
            int j;

            // Reset cells to their default size
            for (i = 0; i < numRow; ++i) {
                for(j = 0; j < numCol; ++j) {
                    TableCell cell = getAnchorCell(j, i);
                    if (cell != null)
                        cell.invalidate();
                }
            }

            // Get the width of the columns
            layoutCols();

            // Get the layout of the rows
            layoutRows();

            // Layout done
            isLayoutDirty = false;
        }

        // Calculate the column widths, based on the contents within.
        private void layoutCols()
        {
            int i, j;

            if ((colWidth == null) || (colWidth.Length != numCol))
                colWidth = new int[numCol];

            bool needColSpanAdjustment = false;
            for (i = 0; i < numCol; ++i)
            {
                // Get the user width of the column. User width is based on the column style.
                int w = getUserColWidth(i);
                // Only columns with no positive user width are sized to their content. w starts at
                // -1 (or the user value), so the Math.Max below gives 0 for an empty column.
                bool forceWidth = (w <= 0);

                for (j = 0; j < numRow; ++j)
                {
                    TableCell cell = getAnchorCell(i, j);
                    if (cell == null)
                        continue;

                    if ((i < numCol - 1) && (cell == getCellAt(i + 1, j)))
                    {
                        // This cell spans multiple columns - needs adjustment later
                        needColSpanAdjustment = true;
                    }
                    else if (forceWidth)
                    {
                        // This cell spans a single column and the column has no user width.

                        // Resets its width, so its width can be changed and it can tell us
                        // its maximum width
                        cell.setWidth(0);
                        w = Math.Max(w, cell.getWidth());
                    }
                }
                colWidth[i] = Math.Max(0, w);
            }

            // Spanned cells are sized in a second pass and results go to a draft copy. Each cell
            // is then compared against the single-column widths, not against widths already
            // widened by another spanned cell, and Math.Max keeps the largest demand per column.
            if (needColSpanAdjustment)
            {
                // Some cells span multiple columns. Need to adjust the column widths to ensure
                // those wide cells are not broken into pieces
                int[] draft = new int[numCol];
                Array.Copy(colWidth, 0, draft, 0, numCol);

                for (i = 0; i < numCol - 1; ++i)
                {
                    for (j = 0; j < numRow; ++j)
                    {
                        TableCell cell = getAnchorCell(i, j);
                        if ((cell == null) || (cell != getCellAt(i + 1, j)))
                            continue;

                        int i1 = i + 2;
                        while ((i1 < numCol) && (cell == getCellAt(i1, j)))
                            ++i1;

                        int sum = 0, sumUser = 0, count = 0;
                        for (int k = i; k < i1; ++k) {
                            sum += colWidth[k];
                            int n = getUserColWidth(k);
                            if (n > 0)
                                sumUser += n;
                            else
                                ++count;
                        }

                        // If all spanned columns have user widths, the cell gets no extra room.
                        if (count == 0)
                            continue;

                        // Reset the cell width so it reports the width it needs
                        cell.setWidth(0);
                        int extra = cell.getWidth();
                        if (sum >= extra)
                            continue;

                        // When sum equals sumUser, the auto columns are all 0. The missing width
                        // is split equally and rounded up. For example, 25 extra pixels over 2
                        // auto columns gives 13 each.
                        if (sumUser == sum) {
                            // The columns without user width have no width yet, so divide the
                            // needed width equally among them
                            int splitExtra = (extra - sum + count - 1) / count;
                            for (int k = i; k < i1; ++k) {
                                if (getUserColWidth(k) <= 0)
                                    draft[k] = Math.Max(draft[k], splitExtra);
                            }
                        } else {
                            // Otherwise, expand the columns without user width in proportion
                            // to their current widths.
                            double ratio = (extra - (double)sumUser) / ((double)sum - sumUser);
                            for (int k = i; k < i1; ++k) {
                                if (getUserColWidth(k) <= 0)
                                    draft[k] = Math.Max(draft[k], (int)Math.Ceiling(colWidth[k] * ratio));
                            }
                        }
                    }
                }

                colWidth = draft;
            }
        }

        // Calculate the row heights, based on the contents within.
        private void layoutRows()
        {
            int i, j;

            if ((rowHeight == null) || (rowHeight.Length != numRow))
                rowHeight = new int[numRow];

            bool needRowSpanAdjustment = false;
            for (i = 0; i < numRow; ++i)
            {
                // Get the user width of the row. User width is based on the row style.
                int h = getUserRowHeight(i);
                bool forceHeight = (h <= 0);

                for (j = 0; j < numCol; ++j)
                {
                    TableCell cell = getAnchorCell(j, i);
                    if (cell == null)
                        continue;

                    if ((i < numRow - 1) && (cell == getCellAt(j, i + 1)))
                    {
                        // This cell spans multiple rows - needs adjustment later
                        needRowSpanAdjustment = true;
                    }
                    else if (forceHeight)
                    {
                        // This cell spans a single row and the row has no user height.

                        // Since all columns have determined their width by now, we can set the
                        // width of the cell


                        // Determine the width of the cell
                        int width = 0;
                        int j1 = j + 1;
                        while ((j1 < numCol) && (cell == getCellAt(j1, i)))
                            ++j1;
                        for (int k = j; k < j1; ++k) {
                            width += colWidth[k];
                        }

                        // A cell in zero-width columns cannot be measured, so it does not add to
                        // the row height.
                        if (width <= 0)
                            continue;

                        // Resets its size, so its width and height can be changed, and it can
                        // tell us its maximum height
                        cell.setWidth(width + 1);
                        cell.setHeight(0);
                        h = Math.Max(h, cell.getHeight());
                    }
                }

                rowHeight[i] = Math.Max(0, h);
            }

            if (needRowSpanAdjustment)
            {
                // Some cells span multiple rows. Need to adjust the row heights to ensure
                // those tall cells are not broken into pieces
                int[] draft = new int[numRow];
                Array.Copy(rowHeight, 0, draft, 0, numRow);

                // Uses the same equal-split or proportional rule as for spanned columns. The cell
                // is measured at its full spanned width.
                for (i = 0; i < numRow - 1; ++i)
                {
                    for (j = 0; j < numCol; ++j)
                    {
                        TableCell cell = getAnchorCell(j, i);
                        if ((cell == null) || (cell != getCellAt(j, i + 1)))
                            continue;

                        int i1 = i + 2;
                        while ((i1 < numRow) && (cell == getCellAt(j, i1)))
                            ++i1;

                        int sum = 0, sumUser = 0, count = 0;
                        for (int k = i; k < i1; ++k) {
                            sum += rowHeight[k];
                            int n = getUserRowHeight(k);
                            if (n > 0)
                                sumUser += n;
                            else
                                ++count;
                        }

                        if (count == 0)
                            continue;

                        // Determine the width of the cell
                        int width = 0;
                        int j1 = j + 1;
                        while ((j1 < numCol) && (cell == getCellAt(j1, i)))
                            ++j1;
                        for (int k = j; k < j1; ++k) {
                            width += colWidth[k];
                        }

                        if (width <= 0)
                            continue;

                        // Set the new cell size so we can find out its required height
                        cell.setWidth(width + 1);
                        cell.setHeight(0);
                        int extra = cell.getHeight();
                        if (sum >= extra)
                            continue;

                        if (sumUser == sum) {
                            // The rows without user height have no height yet, so divide the
                            // needed height equally among them
                            int splitExtra = (extra - sum + count - 1) / count;
                            for (int k = i; k < i1; ++k) {
                                if (getUserRowHeight(k) <= 0)
                                    draft[k] = Math.Max(draft[k], splitExtra);
                            }
                        } else {
                            // Otherwise, expand the rows without user height in proportion
                            // to their current heights.
                            double ratio = (extra - (double)sumUser) / ((double)sum - sumUser);
                            for (int k = i; k < i1; ++k) {
                                if (getUserRowHeight(k) <= 0)
                                    draft[k] = Math.Max(draft[k], (int)Math.Ceiling(rowHeight[k] * ratio));
                            }
                        }
                    }
                }

                rowHeight = draft;
            }
        }
        #endregion
        #region ===== Drawing Methods =====

        internal override void paint(DrawArea d)
        {
            // ScaleByMode and ScaleByOtherMode turn the alignment code into a fraction of the
            // table size, so the (x, y) set by setPos is anchored by that alignment.
            paint(d, offsetX + userOffsetX - DrawArea.ScaleByMode(getWidth(), alignment),
                offsetY + userOffsetY - DrawArea.ScaleByOtherMode(getHeight(), alignment));
        }
        private void paint(DrawArea d, int startX, int startY)
        {
            // Get the table dimension
            int height = getHeight();
            int width = getWidth();

            // Calculate the row offsets
            int rowPos = alignBottom ? - height : 0;
            for (int rowIndex = 0; rowIndex < numRow; ++rowIndex) {
                // Calculate the col offsets
                int colPos = alignRight ? - width : 0;

                // Update the row offset
                if (rowIndex > 0)
                    rowPos += getRowHeight(rowIndex - 1);

                // Draw the cells
                for(int colIndex = 0; colIndex < numCol; ++colIndex) {
                    // Update the column offset
                    if (colIndex > 0)
                        colPos += getColWidth(colIndex - 1);

                    // Get the cell, and skips if cell is empty
                    TableCell c = getAnchorCell(colIndex, rowIndex);
                    TextBox cell = c;
                    if (cell == null) {
                        // A slot covered by another cell's span is skipped, because that cell is
                        // drawn once from its anchor with the span size. A truly empty slot is
                        // drawn with a single shared empty cell so it still shows the cascaded row
                        // and column styles.
                        if (getCellAt(colIndex, rowIndex) != null)
                            continue;
                        else {
                            if (emptyCell == null)
                                emptyCell = new TableCell(drawArea, this, -1, -1, 0);
                            emptyCell.SetPosition(colIndex, rowIndex);
                            cell = emptyCell;
                        }
                    }

                    // Get the size of the cell
                    int cellWidth = getColWidth(colIndex);
                    int cellHeight = getRowHeight(rowIndex);
                    if (c != null) {
                        // Handle column spanning by extending cellWidth
                        for (int j = colIndex + 1; (j < numCol) && (c == getCellAt(j, rowIndex)); ++j)
                            cellWidth += getColWidth(j);

                        // Handle row spanning by extending cellHeight
                        for (int j = rowIndex + 1; (j < numRow) && (c == getCellAt(colIndex, j)); ++j)
                            cellHeight += getRowHeight(j);
                    }

                    // Draw the cell
                    if ((cellWidth > 0) && (cellHeight > 0)) {
                        paintCell(d, cell, startX + (alignRight ? - cellWidth - colPos : colPos),
                            startY + (alignBottom ? - cellHeight - rowPos : rowPos), cellWidth, cellHeight);
                    }
                }
            }
        }

        private void paintCell(DrawArea d, TextBox c, int col, int row, int width, int height)
        {
            // The extra pixel makes neighbouring cells overlap by one pixel, so shared borders are
            // drawn once instead of doubling.
            c.setWidth(width + 1);
            c.setHeight(height + 1);
            c.setPos(col, row);
            c.paint(d);
        }
        #endregion
        #region ========= TABLE CELL CLASS =====================

        private class TableCell : TextBoxImpl2 {

            #region Constructor

            //
            // Constructor
            //
            internal TableCell(DrawArea d, CDMLTable table, int column, int row, int priority) : base(d)
            {
                this.table = table;
                this.column = column;
                this.row = row;
                this.priority = priority;
            }

            #endregion
            #region ===== Cell Properties =====

            internal void SetPosition(int col, int row)
            {
                column = col; this.row = row;
            }
            #endregion
            #region ===== Layout The Table =====

            internal override TextBoxImpl2 getDefault()
            {
                // Priority Int32.MaxValue is the table default and ends the chain. Priority 0 is a
                // content cell, which records its position so getCascadedStyle can find its row
                // and column styles.
                if (priority == 0x7fffffff /*Int32.MaxValue*/)
                    return base.getDefault();
                else if (priority == 0)
                    table.setHoverCell(column, row);
                return table.getCascadedStyle();
            }

            public override void setWidth(int width)
            {
                // Keeps the maximum-width setting (adc) when the layout code forces a width, so a
                // user's wrap limit survives repeated relayouts.
                int oldMaxWidth = maxWidth;
                base.setWidth(width);
                maxWidth = oldMaxWidth;
            }

            internal override int getMaxWidth()
            {
                TextBoxImpl2 t = this;
                // Goes up the style chain until one sets a maximum width. A value of -2147483647
                // means the setting is unset.
                while (t.maxWidth == -2147483647)
                    t = t.getDefault();
                if ((t != t.getDefault()) && (t.maxWidth != -2147483647))
                    return t.maxWidth;
                // Text that is roughly vertical, with an angle within 5 degrees of 0 or 180 and so
                // outside 5 to 175, uses the user width as its wrap limit. Otherwise it is
                // unlimited.
                if (!ChartDirector.Internal.NumericUtil.IsBetweenDouble(5, ChartDirector.Internal.NumericUtil.PositiveModuloDouble(getTextAngle(), 180), 175))
                {
                    int userWidth = getUserWidth();
                    if (userWidth > 0)
                        return userWidth;
                }
                return int.MaxValue;
            }

            public override void setSize(int width, int height)
            {
                // A column style only sets the width and a row style only sets the height
                if ((column == -1) || (row != -1))
                    setHeight(height);
                if ((row == -1) || (column != -1))
                    setWidth(width);
            }

            private CDMLTable table;
            internal int column, row, priority;

            #endregion
        }

        #endregion
    };

    [System.Runtime.InteropServices.ComVisible(true)]
    public class RadialAxis : Axis {
        internal RadialAxis(BaseChart c, DrawArea d, ChartDirector.Internal.ValueFormatter style) :
            base(c, d, style)
        {
            // Labels sit on the axis line with no gap and center alignment, on a background set to
            // -65536 with border -65535.
            setLabelGap(0);
            TextBox label = setLabelStyle();
            label.setAlignment(5);
            label.setBackground(-65536, -65535);
            setAutoScale(0, 0, 1);
        }


#region ===== Addition Methods for PolarAxis =====

        //
        // Add a mark to the axis
        //
        public override Mark addMark(double pos, int lineColor, string text, string font, double fontSize)
        {
            Mark m = base.addMark(pos, lineColor, text, font, fontSize);
            // Marks on this axis use the same background setting as the axis labels.
            m.setBackground(-65536, -65535);
            return m;
        }
#endregion

#region ====== Drawing Utilities ========
        private static bool isFullCircle(double[] coor)
        {
            // Two or fewer angles cannot define a polygon, so these, including null or empty
            // arrays, are treated as a full circle.
            return ChartDirector.Internal.NumericUtil.ArrayLength(coor) <= 2;
        }

        //
        // Draw the outline at radius r through the given angles (in degrees). With two or
        // fewer angles, a full circle is drawn.
        //
        internal static void DrawRadialOutline(DrawArea dest, int cx, int cy, int r, double[] coor,
            int col, int thickness)
        {
            if ((col == -16777216) || (thickness <= 0))
                return;

            if (isFullCircle(coor)) {
                // A full circle
                if (thickness == 1) {
                    dest.circle(cx, cy, r, r, col, -16777216);
                } else {
                    // The thick ring is centered on r. For example, with r 50 and thickness 4, the
                    // filled ring runs from radius 48 to 51.
                    int tr = r - thickness / 2;
                    dest.DrawEllipseFill(cx, cy, tr, tr, tr + thickness - 1, tr + thickness - 1, col, col);
                }
            } else {
                // A polyline. We just draw all the segments individually.
                double prevAngle = ChartDirector.Internal.NumericUtil.DegreesToRadians(coor[coor.Length - 1]);
                // Angle 0 points up and angles increase clockwise, since screen y grows downward.
                double prevX = cx + r * Math.Sin(prevAngle);
                double prevY = cy - r * Math.Cos(prevAngle);

                for (int i = 0; i < coor.Length; ++i) {
                    double currAngle = ChartDirector.Internal.NumericUtil.DegreesToRadians(coor[i]);
                    double currX = cx + r * Math.Sin(currAngle);
                    double currY = cy - r * Math.Cos(currAngle);
                    dest.line(prevX, prevY, currX, currY, col, thickness);
                    prevX = currX;
                    prevY = currY;
                }
            }
        }

        //
        // Fill the band between innerRadius and outerRadius through the given angles (in
        // degrees). With two or fewer angles, a full ring is filled.
        //
        internal static void FillRadialArea(DrawArea dest, int cx, int cy,
            int innerRadius, int outerRadius, double[] coor, int col)
        {
            if (col == -16777216)
                return;

            if (isFullCircle(coor)) {
                // A full ring
                dest.DrawEllipseFill(cx, cy, innerRadius, innerRadius, outerRadius, outerRadius, col, col);
            } else {
                // A polyline
                double[] _x = new double[4];
                double[] _y = new double[4];

                double prevAngle = ChartDirector.Internal.NumericUtil.DegreesToRadians(coor[coor.Length - 1]);
                double prevSin = Math.Sin(prevAngle);
                double prevCos = Math.Cos(prevAngle);

                // Each band segment is a quadrilateral: the inner and outer points at the previous
                // angle, then the outer and inner points at the current angle, in that order so
                // the polygon does not cross itself.
                _x[0] = cx + innerRadius * prevSin;      _y[0] = cy - innerRadius * prevCos;
                _x[1] = cx + outerRadius * prevSin;      _y[1] = cy - outerRadius * prevCos;

                for (int i = 0; i < coor.Length; ++i) {
                    double currAngle = ChartDirector.Internal.NumericUtil.DegreesToRadians(coor[i]);
                    double currSin = Math.Sin(currAngle);
                    double currCos = Math.Cos(currAngle);

                    _x[3] = cx + innerRadius * currSin;   _y[3] = cy - innerRadius * currCos;
                    _x[2] = cx + outerRadius * currSin;   _y[2] = cy - outerRadius * currCos;

                    dest.polygon(_x, _y, col, col);
                    _x[0] = _x[3];    _y[0] = _y[3];
                    _x[1] = _x[2];    _y[1] = _y[2];
                }
            }
        }
#endregion
    }
}
