// A vertical list of the views its ListBridge builds, one per data item, with a focused item moved by Up/Down.
using System;
using System.Collections.Generic;
using Tizen.TV.HaloBinder;

namespace Tizen.TV.Halo
{
    public class ListView : View
    {
        public class Attributes : View.Attributes
        {
            public int PreloadFronItemSize;
            public int PreloadBackItemSize;
            public int ScrollAniDuration;
            public Margin FocusImageMargin;
        }

        public enum ListEventType { FocusChange, ItemKeyPressed, ItemKeyReleased, ItemScrolledIn, ItemScrolledOut, ItemLongKeyPressed, ListFocusOut }

        public class ListEventArgs : EventArgs
        {
            /// <summary>
            /// Holds two values whose meaning depends on EventType: for FocusChange it is (from,
            /// to), for ItemScrolledIn/Out (index, index), for key events (focused, focused), and
            /// for ListFocusOut (lastDirection, focused).
            /// </summary>
            public int[] param = new int[2];
            public ListEventType EventType;
        }

        private ListBridge bridge;
        private readonly List<View> items = new List<View>();
        /// <summary>
        /// -1 means nothing is focused, which holds while the list is empty.
        /// </summary>
        private int focusItemIndex = -1;
        /// <summary>
        /// The Direction value of the last arrow key pressed, or -1; every focus event clears it.
        /// </summary>
        private int lastDirection = -1;
        /// <summary>
        /// The scroll amount subtracted from each item's Y; it persists between layouts, so the
        /// list scrolls only as far as the focus needs.
        /// </summary>
        private int offset;

        public event EventHandler<ListEventArgs> ListEvent;

        public ListView(Attributes attr) : base(attr)
        {
            KeyEvent += OnKey;
            FocusEvent += OnFocus;
        }

        public int NumOfItem { get { return items.Count; } }

        public void SetBridge(ListBridge listBridge)
        {
            // The old bridge unloads every current view first, which also leaves focusItemIndex at
            // -1, so the new bridge's first item takes focus.
            if (bridge != null) ItemsRemoved(0, items.Count);
            bridge = listBridge;
            bridge.Owner = this;
            ItemsAdded();
        }

        public ListBridge GetBridge() { return bridge; }

        public void UpdateItem(int index)
        {
            if (index >= 0 && index < items.Count) bridge.UpdateItem(index, items[index]);
        }

        public int FocusItemIndex
        {
            get { return focusItemIndex; }
            set
            {
                // Out-of-range or unchanged indices are ignored; otherwise the old item is
                // unfocused before the new one is focused, then layout runs and FocusChange is
                // raised.
                if (value < 0 || value >= items.Count || value == focusItemIndex) return;
                int from = focusItemIndex;
                focusItemIndex = value;
                if (from >= 0 && from < items.Count) bridge.FocusChange(from, items[from], false);
                bridge.FocusChange(value, items[value], true);
                Place();
                Raise(ListEventType.FocusChange, from, value);
            }
        }

        internal void ItemsAdded()
        {
            // Builds views only for indices past the current item count, so new data is taken as
            // appended at the end.
            for (int i = items.Count; i < bridge.GetItemCount(); i++)
            {
                View view = bridge.GetItemView(i);
                items.Add(view);
                Add(view);
                bridge.UpdateItem(i, view);
                Raise(ListEventType.ItemScrolledIn, i, i);
            }
            if (focusItemIndex < 0 && items.Count > 0) FocusItemIndex = 0;
            Place();
        }

        internal void ItemsRemoved(int from, int num)
        {
            // Removes from the highest index down, so the lower indices still to remove stay
            // valid. ItemScrolledOut is raised before the bridge unloads each view.
            for (int i = from + num - 1; i >= from; i--)
            {
                View view = items[i];
                items.RemoveAt(i);
                Remove(view);
                Raise(ListEventType.ItemScrolledOut, i, i);
                bridge.UnloadItem(i, view);
            }
            // The focus is clamped to the last item, or -1 when empty, without FocusChange
            // callbacks.
            if (focusItemIndex >= items.Count) focusItemIndex = items.Count - 1;
            Place();
        }

        // Stacks the items from the top, scrolled so that the focused one lies inside the list's height.
        private void Place()
        {
            int y = 0, top = 0, bottom = 0;
            for (int i = 0; i < items.Count; i++)
            {
                // A positive height from the bridge wins; otherwise the view's own height is used.
                int h = bridge.GetItemHeight(i) > 0 ? bridge.GetItemHeight(i) : items[i].H;
                if (i == focusItemIndex) { top = y; bottom = y + h; }
                items[i].Y = y;
                y += h;
            }
            // Example: list height 300, items 100 tall, focus on index 4 gives top 400 and bottom
            // 500, so offset becomes 200 and the focused item shows at 200..300.
            if (top < offset) offset = top;
            else if (bottom - offset > H) offset = bottom - H;
            foreach (View view in items) view.Y -= offset;
        }

        private void Raise(ListEventType type, int p0, int p1)
        {
            ListEventArgs e = new ListEventArgs { EventType = type };
            e.param[0] = p0;
            e.param[1] = p1;
            ListEvent?.Invoke(this, e);
        }

        private bool OnKey(object sender, KeyEventArgs e)
        {
            if (e.Type == KeyEventType.Press)
            {
                lastDirection = e.Value == KeyCode.Up ? (int)Direction.Up : e.Value == KeyCode.Down ? (int)Direction.Down :
                    e.Value == KeyCode.Left ? (int)Direction.Left : e.Value == KeyCode.Right ? (int)Direction.Right : -1;
            }
            // Return raises ItemKeyPressed, ItemKeyReleased or ItemLongKeyPressed by key event
            // type and is always consumed.
            if (e.Value == KeyCode.Return)
            {
                Raise(e.Type == KeyEventType.Press ? ListEventType.ItemKeyPressed : e.Type == KeyEventType.Release ? ListEventType.ItemKeyReleased : ListEventType.ItemLongKeyPressed, focusItemIndex, focusItemIndex);
                return true;
            }
            if (e.Type != KeyEventType.Press) return false;
            // Down moves +1 and Up -1; Left, Right and the ends of the list leave the key
            // unhandled, so focus can move elsewhere.
            int to = focusItemIndex + (lastDirection == (int)Direction.Down ? 1 : lastDirection == (int)Direction.Up ? -1 : 0);
            if (lastDirection >= 0 && to != focusItemIndex && to >= 0 && to < items.Count)
            {
                FocusItemIndex = to;
                return true;
            }
            return false;
        }

        private void OnFocus(object sender, FocusEventArgs e)
        {
            if (e.FocusType == FocusType.Out)
            {
                // Reports the arrow direction that led focus out, together with the focused index.
                Raise(ListEventType.ListFocusOut, lastDirection, focusItemIndex);
            }
            lastDirection = -1;
        }
    }

    public abstract class ListBridge
    {
        private readonly List<object> listData;
        internal ListView Owner;

        public ListBridge(List<object> objects)
        {
            // The caller's list is stored as given; changes made to it outside Add and Remove are
            // not reported to the view.
            listData = objects;
        }

        public abstract View GetItemView(int index);
        public abstract void UpdateItem(int index, View view);
        public abstract void FocusChange(int index, View view, bool FlagFocused);
        public abstract void UnloadItem(int index, View view);
        public abstract void UnloadItemByViewType(int viewType, View view);

        /// <summary>
        /// 0 tells ListView to use the item view's own height.
        /// </summary>
        public virtual int GetItemHeight(int index)
        {
            return 0;
        }

        public object GetData(int index)
        {
            // Out-of-range indices give null.
            return index >= 0 && index < listData.Count ? listData[index] : null;
        }

        public int GetItemCount()
        {
            return listData.Count;
        }

        public void Add(object data)
        {
            listData.Add(data);
            // Before a ListView takes this bridge, Owner is null and the data is only stored.
            Owner?.ItemsAdded();
        }

        public void Remove(int fromIndex, int removeNum)
        {
            // Invalid ranges are ignored without error; valid ones are removed from the data
            // before the view drops their items.
            if (fromIndex < 0 || removeNum <= 0 || fromIndex + removeNum > listData.Count) return;
            listData.RemoveRange(fromIndex, removeNum);
            Owner?.ItemsRemoved(fromIndex, removeNum);
        }
    }
}
