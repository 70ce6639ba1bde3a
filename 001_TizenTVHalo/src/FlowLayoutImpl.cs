/*
 * Arranges a view's child items along a horizontal or vertical axis, either in one line or
 * wrapping into rows or columns. Every geometry change (a setter, adding, removing or resizing an
 * item, RelayoutAll) runs updateCellSize. That pass clamps each item's truth size to the column
 * and row limits and derives a cell size per item from the fill style. updateLayoutItemList then
 * assigns cell positions, and updateLayoutParams sizes and places each item inside its cell by
 * alignment and the owner's orientation. The inherited per-item lists (truth sizes, cell sizes,
 * cell positions, layout params) share the same index, and when a wrap-content flag is set,
 * adding, removing and resizing also resize the owner to fit the cells.
 */
using System.Linq;

namespace Tizen.TV.Halo
{
    /// <summary>
    /// P is the params type handed in and out by GetParams and SetParams, while each item's stored
    /// params live in layoutParamsList entries: v[0] horizontal alignment, v[1] vertical alignment,
    /// v[2] weight.
    /// </summary>
    internal class FlowLayoutImpl<T, P> : LayoutImpl<T, LayoutParams> where P : FlowLayout.LayoutParams
    {
        /// <summary>
        /// Main axis. Horizontal fills left to right and wraps into rows; Vertical fills top to
        /// bottom and wraps into columns. Neither constructor assigns it unless attributes differ,
        /// so it starts as Horizontal.
        /// </summary>
        private AlignmentDirection direction = AlignmentDirection.Horizontal;
        /// <summary>
        /// Gap added between neighbouring cells on the main axis and between rows or columns when
        /// wrapping; it is also taken out of the space shared by weights and added into the
        /// auto-extended owner size.
        /// </summary>
        private int spacing;
        /// <summary>
        /// Self keeps each cell at the item's truth size, Max gives every cell the largest
        /// cross-axis extent among all items, and Weight splits the owner's main-axis space by item
        /// weight.
        /// </summary>
        private FlowLayout.FillStyle fillStyle;
        private FlowLayout.WrapType wrap;
        /// <summary>
        /// Column width limits as (min, max); -1 in either slot means no limit on that side, and
        /// the pair is applied to the truth sizes by updateItemTruthSizeByLimit.
        /// </summary>
        private Vector2<int> colWidthMinMax;
        private Vector2<int> rowHeightMinMax;
        /// <summary>
        /// When above zero this is the divisor for weighted sizes; when zero, the sum of the items'
        /// own weights is used instead.
        /// </summary>
        private int weightSum;
        /// <summary>
        /// When true, updateAutoExtendOwner sets the owner's width to the content width;
        /// yWrapContent does the same for height. Neither constructor sets them, so both start
        /// false.
        /// </summary>
        private bool xWrapContent;
        private bool yWrapContent;

        /// <summary>
        /// Defaults: no spacing, Self fill, no wrapping, unlimited width and height limits, and a
        /// zero weight sum so item weights supply the divisor.
        /// </summary>
        public FlowLayoutImpl(View ownerView) : base(ownerView)
        {
            spacing = 0;
            fillStyle = FlowLayout.FillStyle.Self;
            wrap = FlowLayout.WrapType.NoWrap;
            colWidthMinMax = new Vector2<int>(-1, -1);
            rowHeightMinMax = new Vector2<int>(-1, -1);
            weightSum = 0;
        }

        /// <summary>
        /// Each comparison only guards an assignment, so the result equals a straight copy of the
        /// attributes. Null limit vectors become (-1, -1), meaning unlimited. No layout pass runs
        /// here; the first one happens on an item change or RelayoutAll.
        /// </summary>
        public FlowLayoutImpl(View ownerView, FlowLayout.Attributes attr) : base(ownerView)
        {
            if (direction != attr.LayoutDirection)
            {
                direction = attr.LayoutDirection;
            }

            if (spacing != attr.Spacing)
            {
                spacing = attr.Spacing;
            }

            if (fillStyle != attr.FillStyle)
            {
                fillStyle = attr.FillStyle;
            }

            if (wrap != attr.Wrap)
            {
                wrap = attr.Wrap;
            }

            if (attr.ColWidthMinMax == null)
            {
                colWidthMinMax = new Vector2<int>(-1, -1);
            }
            else
            {
                colWidthMinMax = attr.ColWidthMinMax;
            }

            if (attr.RowHeightMinMax == null)
            {
                rowHeightMinMax = new Vector2<int>(-1, -1);
            }
            else
            {
                rowHeightMinMax = attr.RowHeightMinMax;
            }

            if (weightSum != attr.WeightSum)
            {
                weightSum = attr.WeightSum;
            }
        }

        /// <summary>
        /// All geometry setters share this pattern: they assign only on a real change and then
        /// rerun updateCellSize, so cells, positions and item bounds are rebuilt. Setting the same
        /// value again does nothing.
        /// </summary>
        public AlignmentDirection Direction
        {
            get
            {
                return direction;
            }

            set
            {
                if (direction != value)
                {
                    direction = value;
                    updateCellSize();
                }
            }
        }

        public int Spacing
        {
            get
            {
                return spacing;
            }

            set
            {
                if (spacing != value)
                {
                    spacing = value;
                    updateCellSize();
                }
            }
        }

        public FlowLayout.FillStyle ItemFillStyle
        {
            get
            {
                return fillStyle;
            }

            set
            {
                if (fillStyle != value)
                {
                    fillStyle = value;
                    updateCellSize();
                }
            }
        }

        public FlowLayout.WrapType Wrap
        {
            get
            {
                return wrap;
            }

            set
            {
                if (wrap != value)
                {
                    wrap = value;
                    updateCellSize();
                }
            }
        }

        /// <summary>
        /// The margin vector is read everywhere in this class as v[0] top, v[1] bottom, v[2] left,
        /// v[3] right.
        /// </summary>
        public override Margin Margin
        {
            get
            {
                return base.Margin;
            }

            set
            {
                if (base.Margin != value)
                {
                    base.Margin = value;
                    updateCellSize();
                }
            }
        }

        public int WeightSum
        {
            get
            {
                return weightSum;
            }

            set
            {
                if (weightSum != value)
                {
                    weightSum = value;
                    updateCellSize();
                }
            }
        }

        /// <summary>
        /// Unlike the geometry setters, these two flags trigger no layout; the owner is resized
        /// only on the next add, remove or resize.
        /// </summary>
        public bool HorizontalWrapContent
        {
            get
            {
                return xWrapContent;
            }

            set
            {
                xWrapContent = value;
            }
        }

        public bool VerticalWrapContent
        {
            get
            {
                return yWrapContent;
            }

            set
            {
                yWrapContent = value;
            }
        }

        public Vector2<int> ColumnWidthMinMax
        {
            get
            {
                return colWidthMinMax;
            }

            set
            {
                if (colWidthMinMax != value)
                {
                    colWidthMinMax = value;
                    updateCellSize();
                }
            }
        }

        public Vector2<int> RowHeightMinMax
        {
            get
            {
                return rowHeightMinMax;
            }

            set
            {
                if (rowHeightMinMax != value)
                {
                    rowHeightMinMax = value;
                    updateCellSize();
                }
            }
        }

        /// <summary>
        /// Null items are ignored. Cells and positions are rebuilt before the owner is auto-sized,
        /// because updateAutoExtendOwner reads the cellSizeList that updateCellSize just produced.
        /// </summary>
        public override void AddItem(T item)
        {
            if (item == null)
            {
                return;
            }

            base.AddItem(item);

            updateCellSize();

            updateAutoExtendOwner();
        }

        /// <summary>
        /// Same order as AddItem: ignore null, let the base drop the item, rebuild cells, then
        /// auto-size the owner from the new cells.
        /// </summary>
        public override void RemoveItem(T item)
        {
            if (item == null)
            {
                return;
            }

            base.RemoveItem(item);

            updateCellSize();

            updateAutoExtendOwner();
        }

        /// <summary>
        /// Builds a fresh params object from the stored entry, so editing the result changes
        /// nothing until it is passed to SetParams. Returns null for an item not in the layout.
        /// Because the object created is exactly FlowLayout.LayoutParams, the as cast also gives
        /// null unless P is that type itself.
        /// </summary>
        public P GetParams(T item)
        {
            int index = GetItemIndex(item);
            if (index < 0)
            {
                return null;
            }

            P ret = new FlowLayout.LayoutParams
            {
                HorizontalAlignment = (LayoutAlignment)layoutParamsList.ElementAt(index).v[0],
                VerticalAlignment = (LayoutAlignment)layoutParamsList.ElementAt(index).v[1],
                Weight = layoutParamsList.ElementAt(index).v[2]
            } as P;

            return ret;
        }

        /// <summary>
        /// Unknown items are ignored. The weight is written straight into v[2] and the rest goes
        /// through base.SetParams. Only updateLayoutParams reruns, which reapplies alignment within
        /// the existing cells. Under Weight fill, a new weight changes cell sizes only on the next
        /// updateCellSize, for example through RelayoutAll.
        /// </summary>
        public void SetParams(T item, P param)
        {
            int index = GetItemIndex(item);
            if (index < 0)
            {
                return;
            }

            layoutParamsList.ElementAt(index).v[2] = param.Weight;
            base.SetParams(item, param);
            updateLayoutParams();
        }

        /// <summary>
        /// Nothing happens while ignoreResize is set, so size changes made during that window start
        /// no relayout from here.
        /// </summary>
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

            base.ResizeItem(item);
            updateCellSize();

            updateAutoExtendOwner();

        }

        /// <summary>
        /// Entry point of the layout pass: clamp truth sizes, build one cell size per item, then
        /// position everything. Without an owner, or with no items, nothing is rebuilt, and the
        /// cell and position lists keep their previous contents.
        /// </summary>
        private void updateCellSize()
        {
            if (ownerView == null)
            {
                return;
            }

            int num = itemList.Count;

            if (num > 0)
            {
                // Clamping runs first, so every fill style below works from limited sizes.
                updateItemTruthSizeByLimit();

                // Each cell is exactly the item's clamped truth size, so the alignment offsets
                // computed later come out zero.
                if (fillStyle == FlowLayout.FillStyle.Self)
                {
                    cellSizeList.Clear();
                    for (int i = 0; i < num; i++)
                    {
                        cellSizeList.AddLast(itemTruthSizeList.ElementAt(i));
                    }
                }
                else if (fillStyle == FlowLayout.FillStyle.Max)
                {
                    // Widths stay per item and every cell takes the tallest item's height. For
                    // example, heights 40, 60 and 50 give three cells 60 high, and vertical
                    // alignment later places shorter items inside that height.
                    if (direction == AlignmentDirection.Horizontal)
                    {
                        int maxHeight = 0;
                        for (int i = 0; i < num; i++)
                        {
                            maxHeight = (maxHeight > itemTruthSizeList.ElementAt(i).v[1]) ? maxHeight : itemTruthSizeList.ElementAt(i).v[1];
                        }

                        cellSizeList.Clear();
                        for (int i = 0; i < num; i++)
                        {
                            Vector2<int> item = new Vector2<int>();
                            item.v[0] = itemTruthSizeList.ElementAt(i).v[0];
                            item.v[1] = maxHeight;
                            cellSizeList.AddLast(item);
                        }
                    }
                    else if (direction == AlignmentDirection.Vertical)
                    {
                        // Vertical mirror of the case above: heights stay per item and every cell
                        // takes the widest item's width.
                        int maxWdith = 0;
                        for (int i = 0; i < num; i++)
                        {
                            maxWdith = (maxWdith > itemTruthSizeList.ElementAt(i).v[0]) ? maxWdith : itemTruthSizeList.ElementAt(i).v[0];
                        }

                        cellSizeList.Clear();
                        for (int i = 0; i < num; i++)
                        {
                            Vector2<int> item = new Vector2<int>();
                            item.v[0] = maxWdith;
                            item.v[1] = itemTruthSizeList.ElementAt(i).v[1];
                            cellSizeList.AddLast(item);
                        }
                    }
                }
                else if (fillStyle == FlowLayout.FillStyle.Weight)
                {
                    // When wrapping, weights are not used and cells fall back to the truth sizes,
                    // as with Self.
                    if (wrap == FlowLayout.WrapType.Wrap)
                    {
                        cellSizeList.Clear();
                        for (int i = 0; i < num; i++)
                        {
                            cellSizeList.AddLast(itemTruthSizeList.ElementAt(i));
                        }
                    }
                    else
                    {
                        // Local sum of the per-item weights. It shadows the field, which the code
                        // reads as this.weightSum below.
                        int weightSum = 0;
                        for (int i = 0; i < num; i++)
                        {
                            weightSum += layoutParamsList.ElementAt(i).v[2];
                        }

                        cellSizeList.Clear();
                        if (direction == AlignmentDirection.Horizontal)
                        {
                            int leftMargin = this.Margin.v[2];
                            int rightMargin = this.Margin.v[3];

                            int width = ownerView.W;
                            // Space shared by weights is the owner width less the side margins and
                            // the num-1 gaps. For example, W 1000, margins 20 and 20, spacing 10
                            // and three items give 940. Items with weight 0 keep their truth
                            // width, but that width is not subtracted here.
                            int lastWidth = width - leftMargin - rightMargin - (num - 1) * spacing;

                            // A positive configured sum is the divisor, so weights that add up to
                            // less than it leave space unused. For example, weights 1 and 1 with a
                            // sum of 4 give 235 each from 940.
                            if (this.weightSum > 0)
                            {
                                for (int i = 0; i < num; i++)
                                {
                                    Vector2<int> item = new Vector2<int>();
                                    item.v[1] = itemTruthSizeList.ElementAt(i).v[1];

                                    int weight = layoutParamsList.ElementAt(i).v[2];
                                    if (weight == 0)
                                    {
                                        item.v[0] = itemTruthSizeList.ElementAt(i).v[0];
                                    }
                                    else
                                    {
                                        // Multiplying before dividing keeps precision, but integer
                                        // division truncates, so the weighted cells can total
                                        // slightly less than lastWidth.
                                        item.v[0] = lastWidth * weight / this.weightSum;
                                    }

                                    cellSizeList.AddLast(item);
                                }

                            }
                            else if (this.weightSum == 0)
                            {
                                // With no configured sum, the items' own weights are the divisor.
                                // For example, weights 1, 2 and 0 from 940 give 313, 626 and the
                                // third item's truth width. A zero weight never reaches the
                                // division, so when every weight is zero the zero local sum is
                                // never used as a divisor.
                                for (int i = 0; i < num; i++)
                                {
                                    Vector2<int> item = new Vector2<int>();
                                    item.v[1] = itemTruthSizeList.ElementAt(i).v[1];

                                    int weight = layoutParamsList.ElementAt(i).v[2];
                                    if (weight == 0)
                                    {
                                        item.v[0] = itemTruthSizeList.ElementAt(i).v[0];
                                    }
                                    else
                                    {
                                        item.v[0] = lastWidth * weight / weightSum;
                                    }

                                    cellSizeList.AddLast(item);
                                }
                            }
                        }
                        else if (direction == AlignmentDirection.Vertical)
                        {
                            int topMargin = this.Margin.v[0];
                            int bottomMargin = this.Margin.v[1];

                            int height = ownerView.H;
                            // Vertical counterpart: the space comes from the owner height less the
                            // top and bottom margins and the gaps, and weights split heights
                            // instead of widths.
                            int lastHeight = height - topMargin - bottomMargin - (num - 1) * spacing;

                            if (this.weightSum > 0)
                            {
                                for (int i = 0; i < num; i++)
                                {
                                    Vector2<int> item = new Vector2<int>();
                                    item.v[0] = itemTruthSizeList.ElementAt(i).v[0];

                                    int weight = layoutParamsList.ElementAt(i).v[2];
                                    if (weight == 0)
                                    {
                                        item.v[1] = itemTruthSizeList.ElementAt(i).v[1];
                                    }
                                    else
                                    {
                                        item.v[1] = lastHeight * weight / this.weightSum;
                                    }

                                    cellSizeList.AddLast(item);
                                }

                            }
                            else if (this.weightSum == 0)
                            {
                                for (int i = 0; i < num; i++)
                                {
                                    Vector2<int> item = new Vector2<int>();
                                    item.v[0] = itemTruthSizeList.ElementAt(i).v[0];

                                    int weight = layoutParamsList.ElementAt(i).v[2];
                                    if (weight == 0)
                                    {
                                        item.v[1] = itemTruthSizeList.ElementAt(i).v[1];
                                    }
                                    else
                                    {
                                        item.v[1] = lastHeight * weight / weightSum;
                                    }

                                    cellSizeList.AddLast(item);
                                }
                            }
                        }
                    }
                }
                // Positions are derived from the cell sizes just built, so this call must follow
                // the cell pass.
                updateLayoutItemList();
            }
        }

        /// <summary>
        /// Clamps each truth size in place. Min is tested before max, so with width limits (100,
        /// 300) the widths 50, 200 and 400 become 100, 200 and 300.
        /// </summary>
        private void updateItemTruthSizeByLimit()
        {
            int minWidth = colWidthMinMax.v[0];
            int maxWidth = colWidthMinMax.v[1];
            int minHeight = rowHeightMinMax.v[0];
            int maxHeight = rowHeightMinMax.v[1];

            // All four sides unlimited, so there is nothing to clamp and the sizes stay as they
            // are.
            if (minWidth == -1 && maxWidth == -1 && minHeight == -1 && maxHeight == -1)
            {
                return;
            }

            int num = itemList.Count;
            for (int i = 0; i < num; i++)
            {
                int width = itemTruthSizeList.ElementAt(i).v[0];
                int height = itemTruthSizeList.ElementAt(i).v[1];

                Vector2<int> item = new Vector2<int>();
                if (minWidth != -1 && width < minWidth)
                {
                    item.v[0] = minWidth;
                }
                else if (maxWidth != -1 && width > maxWidth)
                {
                    item.v[0] = maxWidth;
                }
                else
                {
                    item.v[0] = width;
                }

                if (minHeight != -1 && height < minHeight)
                {
                    item.v[1] = minHeight;
                }
                else if (maxHeight != -1 && height > maxHeight)
                {
                    item.v[1] = maxHeight;
                }
                else
                {
                    item.v[1] = height;
                }

                // The result is written back into the stored truth size, so later steps, including
                // the item size used for non-Stretch alignment, see the clamped value.
                itemTruthSizeList.ElementAt(i).v[0] = item.v[0];
                itemTruthSizeList.ElementAt(i).v[1] = item.v[1];
            }
        }

        /// <summary>
        /// Assigns each cell's top-left corner from the cell sizes. x and y run inside the margin
        /// box, and the left and top margins are added only when a position is stored.
        /// </summary>
        private void updateLayoutItemList()
        {
            if (ownerView == null)
            {
                return;
            }

            int num = itemList.Count;

            if (num > 0)
            {
                cellPositionList.Clear();

                if (direction == AlignmentDirection.Horizontal)
                {
                    int x = 0;
                    int y = 0;
                    // Height of the tallest cell in the current row, used as the step down when
                    // the next row starts.
                    int maxHeight = 0;

                    for (int i = 0; i < num; i++)
                    {
                        Vector2<int> item = new Vector2<int>();
                        if (wrap == FlowLayout.WrapType.NoWrap)
                        {
                            item.v[0] = x + this.Margin.v[2];
                            item.v[1] = y + this.Margin.v[0];
                            // Equivalent to x plus the cell width plus spacing: the left margin
                            // added into item.v[0] is taken back out.
                            x = cellSizeList.ElementAt(i).v[0] + item.v[0] + spacing - this.Margin.v[2];
                        }
                        else
                        {
                            // A cell fits if its right edge stays within the owner width less the
                            // side margins; trailing spacing is not counted. For example, with 300
                            // available, spacing 10 and widths of 120, cells start at x 0 and 130,
                            // and a third would end at 380, so it opens a new row.
                            if (x + cellSizeList.ElementAt(i).v[0] <= ownerView.W - this.Margin.v[2] - this.Margin.v[3])
                            {
                                item.v[0] = x + this.Margin.v[2];
                                item.v[1] = y + this.Margin.v[0];
                                maxHeight = (maxHeight > cellSizeList.ElementAt(i).v[1]) ? maxHeight : cellSizeList.ElementAt(i).v[1];

                                x = cellSizeList.ElementAt(i).v[0] + item.v[0] + spacing - this.Margin.v[2];
                            }
                            else
                            {
                                // New row: x returns to the left edge and y drops by the finished
                                // row's tallest cell plus spacing, so row heights 50 and 60
                                // followed by spacing 10 put the next row at y 70. This cell
                                // becomes the new row's first height.
                                x = 0;
                                y += maxHeight + spacing;

                                item.v[0] = x + this.Margin.v[2];
                                item.v[1] = y + this.Margin.v[0];

                                maxHeight = cellSizeList.ElementAt(i).v[1];
                                x = cellSizeList.ElementAt(i).v[0] + item.v[0] + spacing - this.Margin.v[2];
                            }
                        }

                        // These positions are provisional: updateLayoutParams below sets X and Y
                        // again for every layoutParamsList entry after applying orientation and
                        // alignment.
                        cellPositionList.AddLast(item);
                        SetItemX(i, item.v[0]);
                        SetItemY(i, item.v[1]);
                    }
                }
                else if (direction == AlignmentDirection.Vertical)
                {
                    // Mirrors the horizontal pass. y advances down a column, and when a cell would
                    // pass the owner height less the top and bottom margins, a new column starts
                    // to the right, offset by the widest cell of the finished column plus spacing.
                    int x = 0;
                    int y = 0;
                    int maxWidth = 0;

                    for (int i = 0; i < num; i++)
                    {
                        Vector2<int> item = new Vector2<int>();
                        if (wrap == FlowLayout.WrapType.NoWrap)
                        {
                            item.v[0] = x + this.Margin.v[2];
                            item.v[1] = y + this.Margin.v[0];
                            y = cellSizeList.ElementAt(i).v[1] + item.v[1] + spacing - this.Margin.v[0];
                        }
                        else
                        {
                            if (y + cellSizeList.ElementAt(i).v[1] <= ownerView.H - this.Margin.v[0] - this.Margin.v[1])
                            {
                                item.v[0] = x + this.Margin.v[2];
                                item.v[1] = y + this.Margin.v[0];
                                maxWidth = (maxWidth > cellSizeList.ElementAt(i).v[0]) ? maxWidth : cellSizeList.ElementAt(i).v[0];

                                y = cellSizeList.ElementAt(i).v[1] + item.v[1] + spacing - this.Margin.v[0];
                            }
                            else
                            {
                                y = 0;
                                x += maxWidth + spacing;

                                item.v[0] = x + this.Margin.v[2];
                                item.v[1] = y + this.Margin.v[0];

                                maxWidth = cellSizeList.ElementAt(i).v[0];
                                y = cellSizeList.ElementAt(i).v[1] + item.v[1] + spacing - this.Margin.v[0];
                            }
                        }

                        SetItemX(i, item.v[0]);
                        SetItemY(i, item.v[1]);

                        cellPositionList.AddLast(item);
                    }
                }

                // Runs last because it reads the cellSizeList and cellPositionList built above.
                updateLayoutParams();
            }
        }

        /// <summary>
        /// Reads the owner's orientation once and applies it to every entry. The count comes from
        /// layoutParamsList, whose indexes match the other per-item lists.
        /// </summary>
        private void updateLayoutParams()
        {
            if (ownerView == null)
            {
                return;
            }

            int num = layoutParamsList.Count;
            if (num > 0)
            {
                Orientation ori = ownerView.validOrientation();
                for (int i = 0; i < num; i++)
                {
                    updateContentLayoutParamsByIndex(i, ori);
                }
            }
        }

        /// <summary>
        /// Sets one item's final size and position from its cell: w and h are the clamped truth
        /// size, cw and ch the cell size.
        /// </summary>
        private void updateContentLayoutParamsByIndex(int index, Orientation ori)
        {
            int w = itemTruthSizeList.ElementAt(index).v[0];
            int h = itemTruthSizeList.ElementAt(index).v[1];
            int cw = cellSizeList.ElementAt(index).v[0];
            int ch = cellSizeList.ElementAt(index).v[1];

            int cx = 0;
            int cy = 0;

            // Left-to-right uses the cell x as is. Any other orientation mirrors it across the
            // owner width using the item's current width, so owner W 1000, cell x 20 and item
            // width 100 give 880.
            if (ori == Orientation.L2R)
            {
                cx = cellPositionList.ElementAt(index).v[0];
            }
            else
            {
                int cX = cellPositionList.ElementAt(index).v[0];
                int w1 = GetItemW(index);
                int w2 = ownerView.W;
                int visualX = w2 - cX - w1;
                cx = visualX;
            }
            cy = cellPositionList.ElementAt(index).v[1];

            LayoutAlignment horizontal = (LayoutAlignment)layoutParamsList.ElementAt(index).v[0];
            LayoutAlignment vertical = (LayoutAlignment)layoutParamsList.ElementAt(index).v[1];

            // Under Weight fill the item covers its cell exactly and both alignments are ignored.
            if (fillStyle == FlowLayout.FillStyle.Weight)
            {
                setW(index, cw);
                setH(index, ch);

                SetItemX(index, cx);
                SetItemY(index, cy);
            }
            else
            {
                // Stretch gives the item the cell width. Other alignments keep the truth width and
                // offset the item within the cell: with cell 200 and item 120, Start gives 0,
                // Center 40 and End 80. Any other value takes the default branch and lands like
                // Start.
                if (horizontal == LayoutAlignment.Stretch)
                {
                    setW(index, cw);
                    SetItemX(index, cx);
                }
                else
                {
                    setW(index, w);
                    int pos = 0;
                    switch (horizontal)
                    {
                        case LayoutAlignment.Start:
                            {
                                pos = 0;
                                break;
                            }
                        case LayoutAlignment.Center:
                            {
                                pos = (cw - w) / 2;
                                break;
                            }
                        case LayoutAlignment.End:
                            {
                                pos = (cw - w);
                                break;
                            }
                        default:
                            break;
                    }
                    SetItemX(index, cx + pos);
                }

                // Same rule on the vertical axis. For example, in a Max-fill row 60 high, a
                // 40-high item is offset 10 by Center and 20 by End.
                if (vertical == LayoutAlignment.Stretch)
                {
                    setH(index, ch);
                    SetItemY(index, cy);
                }
                else
                {
                    setH(index, h);
                    int pos = 0;
                    switch (vertical)
                    {
                        case LayoutAlignment.Start:
                            {
                                pos = 0;
                                break;
                            }
                        case LayoutAlignment.Center:
                            {
                                pos = (ch - h) / 2;
                                break;
                            }
                        case LayoutAlignment.End:
                            {
                                pos = (ch - h);
                                break;
                            }
                        default:
                            break;
                    }
                    SetItemY(index, cy + pos);
                }
            }
        }

        /// <summary>
        /// The base pass runs first and this class's cell pass second, so the cell sizes, positions
        /// and item bounds set here are the last ones written.
        /// </summary>
        public override void RelayoutAll()
        {
            base.RelayoutAll();
            updateCellSize();
        }

        /// <summary>
        /// Resizes the owner to its content when either wrap-content flag is on. It calls
        /// base.RelayoutAll rather than the override, so updateCellSize is not run again from here.
        /// </summary>
        private void updateAutoExtendOwner()
        {
            if (!HorizontalWrapContent && !VerticalWrapContent)
            {
                return;
            }

            if (ownerView == null)
            {
                return;
            }

            int num = itemList.Count;
            // With no items the owner collapses to 0 by 0 in both dimensions, even when only one
            // flag is set.
            if (num <= 0)
            {
                ownerView.W = 0;
                ownerView.H = 0;
                base.RelayoutAll();
            }
            else
            {
                AlignmentDirection dir = this.Direction;
                int topMargin = this.Margin.v[0];
                int bottomMargin = this.Margin.v[1];
                int leftMargin = this.Margin.v[2];
                int rightMargin = this.Margin.v[3];

                int maxWidth = 0;
                int maxHeight = 0;
                // Content is measured as one line of cells, whatever the wrap setting: cells are
                // summed along the main axis with gaps, and the largest cell is taken across it.
                // Widths 100 and 150, heights 40 and 60, margins 5, 5, 10, 10 and spacing 8 give
                // 278 by 70.
                if (dir == AlignmentDirection.Horizontal)
                {
                    for (int i = 0; i < num; i++)
                    {
                        int width = cellSizeList.ElementAt(i).v[0];
                        int height = cellSizeList.ElementAt(i).v[1];

                        maxWidth += width;
                        maxHeight = (maxHeight > height) ? maxHeight : height;
                    }

                    maxWidth += leftMargin + rightMargin + (num - 1) * spacing;
                    maxHeight += topMargin + bottomMargin;
                }
                else if (dir == AlignmentDirection.Vertical)
                {
                    for (int i = 0; i < num; i++)
                    {
                        int width = cellSizeList.ElementAt(i).v[0];
                        int height = cellSizeList.ElementAt(i).v[1];

                        maxHeight += height;
                        maxWidth = (maxWidth > width) ? maxWidth : width;
                    }

                    maxWidth += leftMargin + rightMargin;
                    maxHeight += topMargin + bottomMargin + (num - 1) * spacing;
                }

                // Only the flagged dimensions are written; the other one keeps its current value.
                if (HorizontalWrapContent)
                {
                    ownerView.W = maxWidth;
                }
                if (VerticalWrapContent)
                {
                    ownerView.H = maxHeight;
                }

                base.RelayoutAll();
            }
        }
    }
}
