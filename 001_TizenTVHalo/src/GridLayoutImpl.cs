/*
 * Lays out items on a grid by giving each one a column, row and span and computing its size and
 * position from cell sizes. Every change to a property, to an item or to an item's params reruns
 * one fixed pipeline. That pipeline works out the cell-matrix dimensions, fills each unit cell's
 * width and height, sums those over each item's span into a cell rectangle, and then sizes and
 * aligns the item inside that rectangle. Per-item placement lives in attachInfoList, which is kept
 * index-parallel to the base class's itemList, itemTruthSizeList, layoutParamsList, cellSizeList
 * and cellPositionList.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Tizen.TV.Halo
{
    /// <summary>
    /// Each item's grid placement is read by its index in itemList, so any list addition or removal
    /// here must stay in step with the base class's item lists.
    /// </summary>
    internal class GridLayoutImpl<T, P> : LayoutImpl<T, LayoutParams> where P : GridLayout.LayoutParams
    {
        /// <summary>
        /// A count of 0 means the grid's extent comes from the items' positions and spans, and unit
        /// cells are sized from item sizes. A positive count fixes the dimension and splits the
        /// owner's size evenly among that many cells.
        /// </summary>
        private int rowCount;
        private int columnCount;
        /// <summary>
        /// Gaps in pixels between adjacent columns or rows; they are subtracted before cells share
        /// the owner's size and added back between cells inside a span.
        /// </summary>
        private int rowSpacing;
        private int colSpacing;

        /// <summary>
        /// These flags are read only while the matching count is 0; with a fixed count, cells are
        /// always equal.
        /// </summary>
        private bool rowHomogeneous;
        private bool colHomogeneous;

        /// <summary>
        /// Dimensions of unitCellSizeList after the last recompute: the fixed count if positive,
        /// otherwise the furthest extent reached by any item's position plus span.
        /// </summary>
        private int unitCellMatrixRowCount;
        private int unitCellMatrixColumnCount;

        /// <summary>
        /// Outer list holds rows and each inner list holds that row's columns; each Vector2 stores
        /// a unit cell's width in v[0] and height in v[1].
        /// </summary>
        private LinkedList<LinkedList<Vector2<int>>> unitCellSizeList = null;
        /// <summary>
        /// One entry per item: v[0] column, v[1] row, v[2] column span, v[3] row span.
        /// </summary>
        private LinkedList<Vector4<int>> attachInfoList = null;

        /// <summary>
        /// Counts stay 0 here, so both dimensions are derived from the items until Row or Column is
        /// set.
        /// </summary>
        public GridLayoutImpl(View ownerView) : base(ownerView)
        {
            attachInfoList = new LinkedList<Vector4<int>>();

            unitCellSizeList = new LinkedList<LinkedList<Vector2<int>>>();
        }

        /// <summary>
        /// Values are copied without the non-negative checks the property setters apply.
        /// </summary>
        public GridLayoutImpl(View ownerView, GridLayout.Attributes attribute) : base(ownerView)
        {
            rowCount = attribute.row;
            columnCount = attribute.column;
            rowSpacing = attribute.rowSpacing;
            colSpacing = attribute.colSpacing;
            rowHomogeneous = attribute.rowHomogeneous;
            colHomogeneous = attribute.colHomogeneous;

            attachInfoList = new LinkedList<Vector4<int>>();

            unitCellSizeList = new LinkedList<LinkedList<Vector2<int>>>();
        }

        public override Margin Margin
        {
            get
            {
                return base.Margin;
            }

            set
            {
                // Comparison is by reference, so reassigning the same Margin object after changing
                // its fields does not trigger a recompute.
                if ((object)base.Margin != (object)value)
                {
                    base.Margin = value;

                    updateGridCell();
                }
            }
        }

        public int Row
        {
            get
            {
                return rowCount;
            }

            set
            {
                // Negative values are ignored; 0 switches back to deriving the row count from the
                // items.
                if (rowCount != value && 0 <= value)
                {
                    rowCount = value;

                    updateGridCell();
                }
            }
        }

        public int Column
        {
            get
            {
                return columnCount;
            }

            set
            {
                if (columnCount != value && 0 <= value)
                {
                    columnCount = value;

                    updateGridCell();
                }
            }
        }

        public int RowSpacing
        {
            get
            {
                return rowSpacing;
            }

            set
            {
                if (rowSpacing != value && 0 <= value)
                {
                    rowSpacing = value;

                    updateGridCell();
                }
            }
        }

        public int ColSpacing
        {
            get
            {
                return colSpacing;
            }

            set
            {
                if (colSpacing != value && 0 <= value)
                {
                    colSpacing = value;

                    updateGridCell();
                }
            }
        }

        public bool RowHomogeneous
        {
            get
            {
                return rowHomogeneous;
            }

            set
            {
                if (rowHomogeneous != value)
                {
                    rowHomogeneous = value;

                    updateGridCell();
                }
            }
        }

        public bool ColHomogeneous
        {
            get
            {
                return colHomogeneous;
            }

            set
            {
                if (colHomogeneous != value)
                {
                    colHomogeneous = value;

                    updateGridCell();
                }
            }
        }

        /// <summary>
        /// addItem must run first so that attachInfoList gets its default entry at the same index
        /// where base.AddItem appends the item; the recompute then reads both lists in step.
        /// </summary>
        public override void AddItem(T item)
        {
            if (item == null)
            {
                return;
            }

            addItem(item);

            base.AddItem(item);

            updateGridCell();
        }

        public override void RemoveItem(T item)
        {
            if (item == null)
            {
                return;
            }

            // removeItem has to run while the item is still in itemList, because it locates the
            // attach entry by matching itemList positions and requires both lists to have equal
            // counts.
            removeItem(item);

            base.RemoveItem(item);

            updateGridCell();
        }

        /// <summary>
        /// Returns a new snapshot built from the alignment in layoutParamsList and the
        /// position/span in attachInfoList; editing it has no effect until it is passed to
        /// SetParams. An unknown item gives null.
        /// </summary>
        public GridLayout.LayoutParams GetParams(T item)
        {
            int index = GetItemIndex(item);
            if (index < 0)
            { 
                return null;
            }

            GridLayout.LayoutParams gridLayoutParam = new GridLayout.LayoutParams();

            gridLayoutParam.HorizontalAlignment = (LayoutAlignment)Enumerable.ElementAt(layoutParamsList, index).v[0];
            gridLayoutParam.VerticalAlignment = (LayoutAlignment)Enumerable.ElementAt(layoutParamsList, index).v[1];

            gridLayoutParam.PositionInGrid.v[0] = Enumerable.ElementAt(attachInfoList, index).v[0];
            gridLayoutParam.PositionInGrid.v[1] = Enumerable.ElementAt(attachInfoList, index).v[1];
            gridLayoutParam.SpanInGrid.v[0] = Enumerable.ElementAt(attachInfoList, index).v[2];
            gridLayoutParam.SpanInGrid.v[1] = Enumerable.ElementAt(attachInfoList, index).v[3];

            return gridLayoutParam;
        }

        public void SetParams(T item, GridLayout.LayoutParams param)
        {
            int index = GetItemIndex(item);
            if (index < 0)
            {
                return;
            }

            // Position and span are written into the existing attach entry in place, so the index
            // pairing with itemList is kept.
            Enumerable.ElementAt(attachInfoList, index).v[0] = param.PositionInGrid.v[0];
            Enumerable.ElementAt(attachInfoList, index).v[1] = param.PositionInGrid.v[1];
            Enumerable.ElementAt(attachInfoList, index).v[2] = param.SpanInGrid.v[0];
            Enumerable.ElementAt(attachInfoList, index).v[3] = param.SpanInGrid.v[1];

            // The base call runs before the recompute so that updateItemLayoutParams reads the new
            // alignments from layoutParamsList.
            base.SetParams(item, param);

            updateGridCell();
        }

        public override void RelayoutAll()
        {
            base.RelayoutAll();

            updateGridCell();
        }

        public override void ResizeItem(T item)
        {
            if (item == null)
            {
                return;
            }

            if (ignoreResize)
            {
                return;
            }

            // The base resize runs first so that the grid recompute sees the item's updated size.
            base.ResizeItem(item);

            updateGridCell();
        }

        public void InsertColumn(int columnIndex, int span)
        {
        }

        public void InsertRow(int rowIndex, int span)
        {
        }

        /// <summary>
        /// Steps must run in this order: each one fills lists the next reads (matrix, then unit
        /// sizes, then per-item cell sizes and origins, then item bounds). Without an owner view
        /// there is no width or height to divide, so nothing is done.
        /// </summary>
        private void updateGridCell()
        {
            if (ownerView == null)
            {
                return;
            }

            // With no items, the cell lists and matrix are left as they were.
            if (itemList.Count > 0)
            { 
                initialUnitCellSizeList();

                updateUnitCellSizeList();

                updateCellSizeList();

                updateCellPositionList();

                updateItemLayoutParams();

                layoutReverse();
            }
        }

        /// <summary>
        /// Works out the matrix dimensions and rebuilds unitCellSizeList as a zeroed
        /// rows-by-columns grid, which discards sizes from earlier passes.
        /// </summary>
        private void initialUnitCellSizeList()
        {
            int itemListCount = itemList.Count;

            int maxRowAreaCount = 0;
            int maxColumnAreaCount = 0;

            for (int i = 0; i < itemListCount; i++)
            {
                int tmp_column = Enumerable.ElementAt(attachInfoList, i).v[0];
                int tmp_row = Enumerable.ElementAt(attachInfoList, i).v[1];
                int tmp_columnSpan = Enumerable.ElementAt(attachInfoList, i).v[2];
                int tmp_rowSpan = Enumerable.ElementAt(attachInfoList, i).v[3];

                // End extent of the item. For example, an item at column 0 spanning 2 and another
                // at column 1 spanning 1 with row 2 give 2 columns and 3 rows when both counts are
                // 0.
                tmp_column += tmp_columnSpan;
                tmp_row += tmp_rowSpan;

                maxRowAreaCount = (maxRowAreaCount > tmp_row) ? maxRowAreaCount : tmp_row;
                maxColumnAreaCount = (maxColumnAreaCount > tmp_column) ? maxColumnAreaCount : tmp_column;
            }

            // A negative count, possible only through the attribute constructor, matches neither
            // branch and leaves the previous matrix dimension in place.
            if (rowCount == 0)
            {
                unitCellMatrixRowCount = maxRowAreaCount;
            }
            else if (rowCount > 0)
            {
                unitCellMatrixRowCount = rowCount;
            }

            if (columnCount == 0)
            {
                unitCellMatrixColumnCount = maxColumnAreaCount;
            }
            else if (columnCount > 0)
            {
                unitCellMatrixColumnCount = columnCount;
            }

            int unitCellSizeListCount = unitCellSizeList.Count();

            if (unitCellSizeListCount > 0)
            {
                // Inner row lists are cleared before the outer list so that no old cell entries
                // remain reachable.
                for (int i = 0; i < unitCellSizeListCount; i++)
                {
                    unitCellSizeList.ElementAt(i).Clear();
                }
            }

            unitCellSizeList.Clear();

            for (int i = 0; i < unitCellMatrixRowCount; i++)
            {
                LinkedList<Vector2<int>> unitCellSizeRowList = new LinkedList<Vector2<int>>();
                for (int j = 0; j < unitCellMatrixColumnCount; j++)
                {
                    Vector2<int> unitCellSize = new Vector2<int>();

                    unitCellSize.v[0] = 0;
                    unitCellSize.v[1] = 0;

                    unitCellSizeRowList.AddLast(unitCellSize);
                }

                unitCellSizeList.AddLast(unitCellSizeRowList);
            }
        }

        /// <summary>
        /// Fills unit cell sizes one item at a time. Every item's pass writes the whole matrix
        /// back, so later items grow columns and rows on top of widths already claimed by earlier
        /// ones. Unit cell sizes are therefore the running maximum needed to fit every item across
        /// its span.
        /// </summary>
        private void updateUnitCellSizeList()
        {
            int index;
            int itemListCount = itemList.Count;

            for (index = 0; index < itemListCount; index++)
            {
                int width = Enumerable.ElementAt(itemTruthSizeList, index).v[0];
                int height = Enumerable.ElementAt(itemTruthSizeList, index).v[1];

                int col = Enumerable.ElementAt(attachInfoList, index).v[0];
                int row = Enumerable.ElementAt(attachInfoList, index).v[1];
                int colSpan = Enumerable.ElementAt(attachInfoList, index).v[2];
                int rowSpan = Enumerable.ElementAt(attachInfoList, index).v[3];

                LinkedList<Vector2<int>> eachRowSizeList = new LinkedList<Vector2<int>>();

                // Automatic columns: this pass may widen the columns under the item's span.
                if (columnCount == 0)
                {
                    // eachRowSizeList holds one entry per column, carrying that column's widest
                    // current unit width across all rows.
                    for (int i = 0; i < unitCellMatrixColumnCount; i++)
                    {
                        int eachRowMaxWidth = 0;
                        for (int j = 0; j < unitCellMatrixRowCount; j++)
                        {
                            int testWidth = Enumerable.ElementAt(Enumerable.ElementAt(unitCellSizeList, j), i).v[0];
                            eachRowMaxWidth = (eachRowMaxWidth > testWidth) ? eachRowMaxWidth : testWidth;
                        }

                        Vector2<int> tmp_eachRowSize = new Vector2<int>();

                        tmp_eachRowSize.v[0] = eachRowMaxWidth;

                        eachRowSizeList.AddLast(tmp_eachRowSize);
                    }

                    int limitWidth = width;
                    int eachRowWidth = 0;
                    int noInd = 0;
                    
                    // Sums the current widths under the span and counts columns still at 0 width;
                    // those columns receive the shortfall first.
                    for (int i = col; i < col + colSpan; i++)
                    {
                        int columnWidth = Enumerable.ElementAt(eachRowSizeList, i).v[0];
                        eachRowWidth += columnWidth;

                        if (columnWidth == 0)
                        {
                            noInd++;
                        }
                    }

                    // Shortfall example: item width 100 over columns 30 and 40 with none at zero
                    // adds 30/2 = 15 to each, giving 45 and 55. Integer division drops any
                    // remainder, so an odd shortfall can leave the span 1 pixel short.
                    if (limitWidth > eachRowWidth)
                    {
                        if (noInd == 0)
                        {
                            for (int i = col; i < col + colSpan; i++)
                            {
                                Enumerable.ElementAt(eachRowSizeList, i).v[0] += (limitWidth - eachRowWidth) / colSpan;
                            }
                        }
                        else
                        {
                            for (int i = col; i < col + colSpan; i++)
                            {
                                int columnWidth = Enumerable.ElementAt(eachRowSizeList, i).v[0];
                                if (columnWidth == 0)
                                {
                                    // With columns 30 and 0 and width 100, only the zero column is
                                    // filled, with (100-30)/1 = 70, so the span then totals
                                    // exactly 100.
                                    Enumerable.ElementAt(eachRowSizeList, i).v[0] = (limitWidth - eachRowWidth) / noInd;
                                }
                            }
                        }
                    }
                }

                LinkedList<Vector2<int>> eachRowHeighList = new LinkedList<Vector2<int>>();

                // Same growth rule as for columns, applied to row heights under the item's row
                // span; eachRowHeighList holds one height per row.
                if (rowCount == 0)
                {
                    for (int i = 0; i < unitCellMatrixRowCount; i++)
                    {
                        int eachColumnMaxHeight = 0;
                        for (int j = 0; j < unitCellMatrixColumnCount; j++)
                        {
                            int testHeight = Enumerable.ElementAt(Enumerable.ElementAt(unitCellSizeList, i), j).v[1];
                            eachColumnMaxHeight = (eachColumnMaxHeight > testHeight) ? eachColumnMaxHeight : testHeight;
                        }

                        Vector2<int> tmp_eachRowSize = new Vector2<int>();

                        tmp_eachRowSize.v[1] = eachColumnMaxHeight;

                        eachRowHeighList.AddLast(tmp_eachRowSize);
                    }

                    int limitHeight = height;
                    int eachColumnHeight = 0;
                    int noInd = 0;

                    for (int i = row; i < row + rowSpan; i++)
                    {
                        int rowHeight = Enumerable.ElementAt(eachRowHeighList, i).v[1];
                        eachColumnHeight += rowHeight;

                        if (rowHeight == 0)
                        {
                            noInd++;
                        }
                    }

                    if (limitHeight > eachColumnHeight)
                    {
                        if (noInd == 0)
                        {
                            for (int i = row; i < row + rowSpan; i++)
                            {
                                Enumerable.ElementAt(eachRowHeighList, i).v[1] += (limitHeight - eachColumnHeight) / rowSpan;
                            }
                        }
                        else
                        {
                            for (int i = row; i < row + rowSpan; i++)
                            {
                                int rowHeight = Enumerable.ElementAt(eachRowHeighList, i).v[1];
                                if (rowHeight == 0)
                                {
                                    Enumerable.ElementAt(eachRowHeighList, i).v[1] = (limitHeight - eachColumnHeight) / noInd;
                                }
                            }
                        }
                    }
                }

                // The owner's current width and height are read on every item pass; homogeneous
                // and fixed-count cells divide this space.
                int gridWidth = ownerView.W;
                int gridHeight = ownerView.H;

                // Write-back covers every cell, not just the item's span, so a column's width ends
                // up the same in every row and a row's height the same in every column.
                for (int i = 0; i < unitCellMatrixRowCount; i++)
                {
                    for (int j = 0; j < unitCellMatrixColumnCount; j++)
                    {
                        if (columnCount == 0)
                        {
                            if (colHomogeneous)
                            {
                                // Equal share: width 1000, horizontal margins 10+10, spacing 20
                                // and 3 columns give (1000-20-40)/3 = 313, with the remainder
                                // dropped.
                                Enumerable.ElementAt(Enumerable.ElementAt(unitCellSizeList, i), j).v[0] = (gridWidth - base.Margin.v[2] - base.Margin.v[3] - colSpacing * (unitCellMatrixColumnCount - 1))
                                                                                                                    / unitCellMatrixColumnCount;
                            }
                            else
                            {
                                // Non-homogeneous automatic columns take the width just computed
                                // for column j.
                                Enumerable.ElementAt(Enumerable.ElementAt(unitCellSizeList, i), j).v[0] = Enumerable.ElementAt(eachRowSizeList, j).v[0];
                            }
                        }
                        else if (columnCount > 0)
                        {
                            // A fixed column count always splits evenly, whatever the item sizes
                            // or homogeneous flag.
                            Enumerable.ElementAt(Enumerable.ElementAt(unitCellSizeList, i), j).v[0] = (gridWidth - base.Margin.v[2] - base.Margin.v[3] - colSpacing * (columnCount - 1)) / columnCount;
                        }

                        if (rowCount == 0)
                        {
                            if (rowHomogeneous)
                            {
                                Enumerable.ElementAt(Enumerable.ElementAt(unitCellSizeList, i), j).v[1] = (gridHeight - base.Margin.v[0] - base.Margin.v[1] - rowSpacing * (unitCellMatrixRowCount - 1))
                                                                                                                    / unitCellMatrixRowCount;
                            }
                            else
                            {
                                Enumerable.ElementAt(Enumerable.ElementAt(unitCellSizeList, i), j).v[1] = Enumerable.ElementAt(eachRowHeighList, i).v[1];
                            }
                        }
                        else if (rowCount > 0)
                        {
                            // A fixed row count always splits the height evenly, with v[0] and
                            // v[1] of Margin as the vertical margins.
                            Enumerable.ElementAt(Enumerable.ElementAt(unitCellSizeList, i), j).v[1] = (gridHeight - base.Margin.v[0] - base.Margin.v[1] - rowSpacing * (rowCount - 1)) / rowCount;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Rebuilds cellSizeList with each item's span rectangle: unit widths along its row plus
        /// the gaps inside the span, and likewise for heights down its column. Items whose start
        /// cell falls outside the matrix get 0 in that dimension.
        /// </summary>
        private void updateCellSizeList()
        {
            int index;
            int itemListCount = itemList.Count;

            cellSizeList.Clear();

            for (index = 0; index < itemListCount; index++)
            {
                int col = Enumerable.ElementAt(attachInfoList, index).v[0];
                int row = Enumerable.ElementAt(attachInfoList, index).v[1];
                int colSpan = Enumerable.ElementAt(attachInfoList, index).v[2];
                int rowSpan = Enumerable.ElementAt(attachInfoList, index).v[3];

                Vector2<int> tmp_cellSize = new Vector2<int>();

                tmp_cellSize.v[0] = 0;
                tmp_cellSize.v[1] = 0;

                int tmp_tmp_width = 0;

                // Fixed columns: a span running past the last column is clipped. For example,
                // columnCount 3 with col 2 and span 3 gives cc 2 and an effective span of 1.
                if (columnCount > 0)
                {
                    if (col < columnCount && row < unitCellMatrixRowCount)
                    {
                        int tmpColSpan = colSpan;

                        if (col + colSpan > columnCount)
                        {
                            int cc = col + colSpan - columnCount;
                            tmpColSpan = colSpan - cc;
                        }

                        for (int i = col; i < col + tmpColSpan; i++)
                        {
                            int tmp_width = Enumerable.ElementAt(Enumerable.ElementAt(unitCellSizeList, row), i).v[0];
                            tmp_tmp_width += tmp_width;
                        }

                        tmp_tmp_width += colSpacing * (tmpColSpan - 1);
                    }
                }
                else if (columnCount == 0 && row < unitCellMatrixRowCount)
                {
                    // Automatic columns are sized to cover every item's extent, so the span needs
                    // no clipping here; only a row outside a fixed row count yields width 0.
                    for (int i = col; i < col + colSpan; i++)
                    {
                        int tmp_width = Enumerable.ElementAt(Enumerable.ElementAt(unitCellSizeList, row), i).v[0];
                        tmp_tmp_width += tmp_width;
                    }

                    tmp_tmp_width += colSpacing * (colSpan - 1);
                }

                int tmp_tmp_height = 0;

                // Height mirrors the width rule: a span past a fixed row count is clipped, and a
                // column outside the matrix yields height 0.
                if (rowCount > 0)
                {
                    if (row < rowCount && col < unitCellMatrixColumnCount)
                    {
                        int tmpRowSpan = rowSpan;

                        if (row + rowSpan > rowCount)
                        {
                            int rr = row + rowSpan - rowCount;
                            tmpRowSpan = rowSpan - rr;
                        }

                        for (int i = row; i < row + tmpRowSpan; i++)
                        {
                            int tmp_width = Enumerable.ElementAt(Enumerable.ElementAt(unitCellSizeList, i), col).v[1];
                            tmp_tmp_height += tmp_width;
                        }

                        tmp_tmp_height += rowSpacing * (tmpRowSpan - 1);
                    }
                }
                else if (rowCount == 0 && col < unitCellMatrixColumnCount)
                {
                    for (int i = row; i < row + rowSpan; i++)
                    {
                        int tmp_width = Enumerable.ElementAt(Enumerable.ElementAt(unitCellSizeList, i), col).v[1];
                        tmp_tmp_height += tmp_width;
                    }

                    tmp_tmp_height += rowSpacing * (rowSpan - 1);
                }

                // A 0 here makes the item collapse to zero size when it is fitted into the cell,
                // unless its alignment ignores the cell.
                tmp_cellSize.v[0] = tmp_tmp_width;
                tmp_cellSize.v[1] = tmp_tmp_height;

                cellSizeList.AddLast(tmp_cellSize);
            }
        }

        /// <summary>
        /// Rebuilds cellPositionList with each item's top-left corner: the leading margins (Margin
        /// v[2] horizontally, v[0] vertically) plus every preceding column's width or row's height
        /// and one gap each.
        /// </summary>
        private void updateCellPositionList()
        {
            int index;
            int itemListCount = itemList.Count;

            cellPositionList.Clear();

            for (index = 0; index < itemListCount; index++)
            {
                int col = Enumerable.ElementAt(attachInfoList, index).v[0];
                int row = Enumerable.ElementAt(attachInfoList, index).v[1];

                int tmp_x = base.Margin.v[2];
                // Example: col 2 with column widths 100 and 120, spacing 10 and left margin 5
                // gives 5+110+130 = 245. A row or column outside the matrix stops the sum early,
                // so the item sits at the margin or just past the last cell.
                for (int i = 0; i < col && i < unitCellMatrixColumnCount && row < unitCellMatrixRowCount; i++)
                {
                    int tmp_width = Enumerable.ElementAt(Enumerable.ElementAt(unitCellSizeList, row), i).v[0];
                    tmp_x += tmp_width + colSpacing;
                }

                int tmp_y = base.Margin.v[0];
                for (int i = 0; i < row && i < unitCellMatrixRowCount && col < unitCellMatrixColumnCount; i++)
                {
                    int tmp_height = Enumerable.ElementAt(Enumerable.ElementAt(unitCellSizeList, i), col).v[1];
                    tmp_y += tmp_height + rowSpacing;
                }

                Vector2<int> tmp_cellPos = new Vector2<int>();
                tmp_cellPos.v[0] = tmp_x;
                tmp_cellPos.v[1] = tmp_y;
                cellPositionList.AddLast(tmp_cellPos);
            }
        }

        /// <summary>
        /// Applies the computed cell rectangles to every item; this needs cellSizeList and
        /// cellPositionList to be rebuilt first in the same pass.
        /// </summary>
        private void updateItemLayoutParams()
        {
            int index;
            int itemListCount = itemList.Count;

            for (index = 0; index < itemListCount; index++)
            {
                updateItemLayoutParams(index);
            }
        }

        /// <summary>
        /// Fits one item into its cell using the size stored in itemTruthSizeList and its
        /// horizontal and vertical alignment from layoutParamsList.
        /// </summary>
        private void updateItemLayoutParams(int index)
        {
            int itemWidth = Enumerable.ElementAt(itemTruthSizeList, index).v[0];
            int itemHeight = Enumerable.ElementAt(itemTruthSizeList, index).v[1];

            int cellWidth = Enumerable.ElementAt(cellSizeList, index).v[0];
            int cellHeight = Enumerable.ElementAt(cellSizeList, index).v[1];

            int cellPositionX = Enumerable.ElementAt(cellPositionList, index).v[0];
            int cellPositionY = Enumerable.ElementAt(cellPositionList, index).v[1];

            LayoutAlignment tmpHAlignment = (LayoutAlignment)Enumerable.ElementAt(layoutParamsList, index).v[0];
            LayoutAlignment tmpVAlignment = (LayoutAlignment)Enumerable.ElementAt(layoutParamsList, index).v[1];

            // Stretch ignores the item's own size and fills the whole cell, even when the cell is
            // smaller or larger than the item.
            if (tmpHAlignment == LayoutAlignment.Stretch)
            {
                setW(index, cellWidth);
                SetItemX(index, cellPositionX);
            }
            else
            {
                // Other alignments keep the item's size but never exceed the cell, so an oversized
                // item is shrunk to the cell and gets a zero offset.
                setW(index, itemWidth > cellWidth ? cellWidth : itemWidth);

                int tmp_offset = 0;
                if (tmpHAlignment == LayoutAlignment.Start)
                {
                    tmp_offset = 0;
                }
                else if (tmpHAlignment == LayoutAlignment.Center)
                {
                    // Centering example: cell 200 wide with item 120 gives offset (200-120)/2 =
                    // 40. An alignment value other than Start, Center or End leaves the offset at
                    // 0.
                    tmp_offset = (cellWidth - Math.Min(itemWidth, cellWidth)) / 2;
                }
                else if (tmpHAlignment == LayoutAlignment.End)
                {
                    tmp_offset = (cellWidth - Math.Min(itemWidth, cellWidth));
                }

                SetItemX(index, cellPositionX + tmp_offset);
            }

            if (tmpVAlignment == LayoutAlignment.Stretch)
            {
                setH(index, cellHeight);
                SetItemY(index, cellPositionY);
            }
            else
            {
                setH(index, itemHeight > cellHeight ? cellHeight : itemHeight);

                int tmp_offset = 0;
                if (tmpVAlignment == LayoutAlignment.Start)
                {
                    tmp_offset = 0;
                }
                else if (tmpVAlignment == LayoutAlignment.Center)
                {
                    tmp_offset = (cellHeight - Math.Min(itemHeight, cellHeight)) / 2;
                }
                else if (tmpVAlignment == LayoutAlignment.End)
                {
                    tmp_offset = (cellHeight - Math.Min(itemHeight, cellHeight));
                }

                SetItemY(index, cellPositionY + tmp_offset);
            }
        }

        /// <summary>
        /// Each new item starts at column 0, row 0 with a 1x1 span, so items overlap in the first
        /// cell until SetParams places them.
        /// </summary>
        private void addItem(T item)
        {
            Vector4<int> tmpInfo = new Vector4<int>();
            tmpInfo.v[0] = tmpInfo.v[1] = 0;
            tmpInfo.v[2] = tmpInfo.v[3] = 1;
            attachInfoList.AddLast(tmpInfo);
        }

        /// <summary>
        /// Removes the removed item's attach entry by rebuilding attachInfoList from the entries
        /// whose itemList partner is a different item. This relies on itemList still holding the
        /// item at call time.
        /// </summary>
        private void removeItem(T item)
        {
            int itemListIndex = itemList.Count;

            if (itemListIndex <= 0)
            {
                return;
            }

            if (itemList.Contains(item) == true)
            {
                int attachListIndex = attachInfoList.Count();

                // The rebuild runs only when both lists have the same length; otherwise the index
                // pairing cannot be trusted and attachInfoList is left untouched.
                if (attachListIndex > 0 && attachListIndex == itemListIndex)
                {
                    Vector4<int>[] tmpInfo = new Vector4<int>[itemListIndex];
                    attachInfoList.CopyTo(tmpInfo, 0);
                    attachInfoList.Clear();
                    // Entries are matched through Equals, so every entry paired with an item equal
                    // to the removed one is dropped.
                    for (int i = 0; i < itemListIndex; i++)
                    {
                        if (itemList.ElementAt(i).Equals(item) == false)
                        {
                            attachInfoList.AddLast(tmpInfo[i]);
                        }
                    }
                }
            }
        }
    }
}
