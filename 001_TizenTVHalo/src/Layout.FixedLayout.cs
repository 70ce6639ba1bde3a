/*
 * Places each item of a layout independently inside its owner view, using per-item horizontal and
 * vertical alignment and the layout margin. Adding or removing an item, assigning a new margin, a
 * relayout, a resize or new params each trigger a position recompute, except for early returns on
 * null items or ignored resizes. The full pass rebuilds the cell position list with one zeroed
 * slot per item and then runs the single-item pass for each item. The single-item pass reads the
 * item's alignment and natural size, writes its width, height and cell position, and sets its x,
 * mirrored when the owner's orientation is right to left.
 */
using System.Linq;

namespace Tizen.TV.Halo
{
    /// <summary>
    /// FixedLayoutImpl provides FixedLayout.
    /// </summary>
    /// <typeparam name="T">The type of contents.</typeparam>
    ///  <typeparam name="P">The type of P extends FixedLayout.LayoutParams.</typeparam>
    internal class FixedLayoutImpl<T, P> : LayoutImpl<T, LayoutParams> where P : FixedLayout.LayoutParams
    {
        /// <summary>
        /// Initializes a new instance of the FixedLayoutImpl<T,T> class.
        /// </summary>
        /// <param name="owerView">A view to which this layout is attached</param>
        public FixedLayoutImpl(View owerView)
            : base(owerView)
        {
        }

        /// <summary>
        /// Gets or sets FixedLayout's Margin.
        /// </summary>
        public override Margin Margin
        {
            get
            {
                return base.Margin;
            }
            set
            {
                // The equality check skips a full relayout when the same margin is assigned again.
                if (base.Margin != value)
                {
                    base.Margin = value;
                    updateItem();
                }
            }
        }

        /// <summary>
        /// Add an item to FixedLayout.
        /// </summary>
        /// <param name="item">what you want add.</param>
        public override void AddItem(T item)
        {
            if (item == null)
            {
                return;
            }

            base.AddItem(item);
            updateItem();
        }

        /// <summary>
        /// Remove an item from FixedLayout.
        /// </summary>
        /// <param name="item">what you want remove.</param>
        public override void RemoveItem(T item)
        {
            if (item == null)
            {
                return;
            }

            base.RemoveItem(item);
            updateItem();
        }

        /// <summary>
        /// FixedLayout items's Relayout.
        /// </summary>
        public override void RelayoutAll()
        {
            base.RelayoutAll();
            updateItem();
        }

        /// <summary>
        /// FixedLayout item resize.
        /// </summary>
        /// <param name="item">The item to resize.</param>
        public override void ResizeItem(T item)
        {
            if (item == null)
            {
                return;
            }

            // While the base layout's ignoreResize flag is set, resize notifications are dropped
            // without any relayout.
            if (ignoreResize)
            {
                return;
            }

            base.ResizeItem(item);
            updateItem(item);
        }

        /// <summary>
        /// Set the alignment to FixedLayout item.
        /// </summary>
        /// <param name="item">The target of this operation.</param>
        /// <param name="param">The alignment of the item.</param>
        public void SetParams(T item, P param)
        {
            base.SetParams(item, param);
            updateItem(item);
        }

        /// <summary>
        /// Get the alignment of the item in the FixedLayout.
        /// </summary>
        /// <param name="item">The target of this operation.</param>
        /// <returns>The alignment of the item in the FixedLayout.</returns>
        public P GetParams(T item)
        {
            int index = GetItemIndex(item);

            if (index < 0)
            {
                return null;
            }
            else
            {
                // Builds a fresh params object from the stored alignment values, with slot 0 as
                // horizontal and slot 1 as vertical, instead of handing out the stored entry.
                P returnAlignment = (P)(object)
                new FixedLayout.LayoutParams() { HorizontalAlignment = (LayoutAlignment)(layoutParamsList.ElementAt(index).v[0]),
                                                 VerticalAlignment = (LayoutAlignment)(layoutParamsList.ElementAt(index).v[1]) };
                return returnAlignment;
            }
        }

        private void updateItem(T item)
        {
            if (ownerView == null)
            {
                return;
            }
            int num = itemList.Count;
            if (num <= 0)
            {
                return;
            }

            // An item that is not found in the layout (index -1) is left untouched.
            int index = GetItemIndex(item);
            if (index == -1)
            {
                return;
            }
            LayoutAlignment halign = (LayoutAlignment)(layoutParamsList.ElementAt(index).v[0]);
            LayoutAlignment valign = (LayoutAlignment)(layoutParamsList.ElementAt(index).v[1]);
            int x = 0, y = 0;
            int w = 0, h = 0;
            // Margin slots 2 and 3 are the horizontal start and end margins. Stretch fills the
            // width between them; any other alignment keeps the item's natural width from
            // itemTruthSizeList.
            if (halign == LayoutAlignment.Stretch)
            {
                w = ownerView.W - base.Margin.v[2] - base.Margin.v[3];
                x = base.Margin.v[2];
            }
            else
            {
                w = itemTruthSizeList.ElementAt(index).v[0];
                if (halign == LayoutAlignment.Begin)
                {
                    x = base.Margin.v[2];
                }
                else if (halign == LayoutAlignment.Center)
                {
                    // Center splits the free space evenly, and integer division truncates: an
                    // owner width of 100, margins of 10 and 20, and an item width of 30 give
                    // (100-10-20-30)/2+10 = 30.
                    x = (ownerView.W - base.Margin.v[2] - base.Margin.v[3] - w) / 2 + base.Margin.v[2];
                }
                else if (halign == LayoutAlignment.End)
                {
                    // End puts the item's far edge at the end margin: with the same numbers, x =
                    // 100-20-30 = 50.
                    x = ownerView.W - base.Margin.v[3] - w;
                }
            }
            setW(index, w);
            cellPositionList.ElementAt(index).v[0] = x;

            // Vertically, margin slots 0 and 1 are the top and bottom margins, applied the same
            // way as in the horizontal case.
            if (valign == LayoutAlignment.Stretch)
            {
                h = ownerView.H - base.Margin.v[0] - base.Margin.v[1];
                y = base.Margin.v[0];
            }
            else
            {
                h = itemTruthSizeList.ElementAt(index).v[1];
                if (valign == LayoutAlignment.Begin)
                {
                    y = base.Margin.v[0];
                }
                else if (valign == LayoutAlignment.Center)
                {
                    y = (ownerView.H - base.Margin.v[0] - base.Margin.v[1] - h) / 2 + base.Margin.v[0];
                }
                else if (valign == LayoutAlignment.End)
                {
                    y = ownerView.H - base.Margin.v[1] - h;
                }
            }
            setH(index, h);
            cellPositionList.ElementAt(index).v[1] = y;

            // View layout.
            SetItemX(index, x);
            SetItemY(index, y);

            Orientation orientation = ownerView.validOrientation();
            if (orientation == Orientation.R2L)
            {
                // In right-to-left orientation the computed x is mirrored across the owner width:
                // x 10 with an item width of 30 in a 100-wide owner becomes 100-10-30 = 60. The
                // stored cell position stays unmirrored.
                int lx = cellPositionList.ElementAt(index).v[0];
                int lw = GetItemW(index);
                int lownerW = ownerView.W;
                int realX = lownerW - lx - lw;
                SetItemX(index, realX);
            }
            else
            {
                SetItemX(index, cellPositionList.ElementAt(index).v[0]);
            }
        }

        private void updateItem()
        {
            if (ownerView == null)
            {
                return;
            }
            int num = itemList.Count;
            if (num <= 0)
            {
                return;
            }

            // The position list is rebuilt with one zero vector per item before the per-item pass,
            // because that pass writes into slots by index and ElementAt would throw if the list
            // were shorter than itemList.
            cellPositionList.Clear();

            for (int i = 0; i < num; i++)
            {
                cellPositionList.AddLast(new Vector2<int>(0, 0));
            }

            for (int i = 0; i < num; i++)
            {
                updateItem(itemList.ElementAt(i));
            }
        }
    }
}
