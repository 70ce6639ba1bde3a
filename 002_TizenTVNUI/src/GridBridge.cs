/*
 * Holds item data for a grid as a list of groups, each group a list of objects, addressed by group
 * index and item index. Subclasses supply per-item sizes and views and can unload views. This base
 * class answers count and data queries and changes the data. Each change raises DataChangeEvent,
 * whose param array carries the group, position, count and animation flag. Removal and Clear raise
 * their event before the data changes, so handlers can still read the old items.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Linq;
using Tizen.NUI.BaseComponents;
using Tizen.NUI;

namespace Tizen.TV.NUI
{
    /// <summary>
    /// Delegate bridge between GridView
    /// </summary>
    public abstract class GridBridge
    {
        /// <summary>
        /// Datachange event type
        /// </summary>
        public enum DataChangeEventType
        {
            Add,
            Remove,
            Insert,
            /// <summary>
            /// Raised before the group list is emptied; the param entries are all 0.
            /// </summary>
            Clear,
            /// <summary>
            /// Raised after RemoveItems has removed the range, with the same param values as the
            /// Remove event before it.
            /// </summary>
            Load,
            Reset
        }

        public class DataChangeEventArgs : EventArgs
        {
            public DataChangeEventType ChangeType
            {
                get
                {
                    return m_ChangeType;
                }

                set
                {
                    m_ChangeType = value;
                }
            }

            private DataChangeEventType m_ChangeType;
            /// <summary>
            /// The added or inserted object. Other change types leave it null.
            /// </summary>
            public object data;
            public DataChangeEventArgs()
            {
            }

            /// <summary>
            /// Layout: [0] group index, [1] item index or first removed index, [2] removed count,
            /// [3] 1 when the removal is animated and 0 otherwise. Entries a change does not set
            /// stay 0.
            /// </summary>
            public int[] param = new int[4];
        }

        /// <summary>
        /// 数据源 有group概念时使用
        /// </summary>
        private List<List<object>> gridData;
        /// <summary>
        /// DataChangeEvent event handler delegate
        /// </summary>
        public delegate void EventHandler<DataChangeEventArgs>(object sender, DataChangeEventArgs e);
        /// <summary>
        /// Backing delegate for DataChangeEvent. A null value means there are no subscribers, and
        /// OnDataChangeEvent then does nothing.
        /// </summary>
        private EventHandler<DataChangeEventArgs> dataChangeEventHandlers;
        /// <summary>
        /// Use this class demand data set while datachange delegate is active
        /// </summary>
        public event EventHandler<DataChangeEventArgs> DataChangeEvent
        {
            add
            {
                dataChangeEventHandlers += value;
            }

            remove
            {
                dataChangeEventHandlers -= value;
            }
        }
        /// <summary>
        ///constructor
        /// </summary>
        /// <param name="objects">Grouped object lists</param>
        public GridBridge(List<List<object>> objects)
        {
            // Keeps the caller's list itself, not a copy, so changes made through this class and
            // by the caller are seen by both.
            gridData = objects;
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="objects">Object list used as a single group</param>
        public GridBridge(List<object> objects)
        {
            // Wraps the single list as group 0.
            gridData = new List<List<object>>();
            gridData.Add(objects);
        }

        /// <summary>
        /// calls while get GridItem must scale item's largest length to default to normalWidth
        /// </summary>
        /// <param name="itemIndex">item object position in object list</param>
        /// <returns>item size </returns>
        public abstract Size GetNormalSize(int groupIndex, int itemIndex);

        /// <summary>
        /// calls while get GridItem must scale item's largest length to default to focusWidth
        /// </summary>
        /// <param name="itemIndex">item object position in object list</param>
        /// <returns>item size </returns>
        public abstract Size GetFocusedSize(int groupIndex, int itemIndex);

        /// <summary>
        /// calls while get GridItem must scale item's largest length to default to focusWidth
        /// </summary>
        /// <param name="itemIndex">item object position in object list</param>
        /// <returns>item size </returns>
        public abstract Size GetSelectedSize(int groupIndex, int itemIndex);

        /// <summary>
        /// Get this item's real NUI.View afterwards GridView will load it from NUI.View poll create by GridView.
        /// In this place you can create a new NUI.View fill With Data and create a child NUI.View for binding 
        /// by call GetData(index)
        /// </summary>
        /// <param name="itemIndex"> item object position in  object list</param>
        public abstract View GetItemView(int groupIndex, int itemIndex);

        /// <summary>
        /// Update item's NUI.View by  call GetData(index)
        /// </summary>
        /// <param name="itemIndex">item object position in object list</param>
        /// <param name="view"> NUI.View object generated By GetItemView(int groupIndex, int itemIndex).</param>
        public abstract void UpdateItem(int groupIndex, int itemIndex, View view);

        /// <summary>
        /// call when view reload from control view poll
        /// </summary>
        /// <param name="groupIndex">item object group index</param>
        /// <param name="itemIndex">item object position in object list</param>
        /// <param name="view"> NUI.View object generated By GetItemView(int groupIndex, int itemIndex).</param>
        public abstract void FocusChange(int groupIndex, int itemIndex, View view, bool FlagFocused, bool bSelected = false);

        /// <summary>
        /// use to unload useless item to reuse system resources
        /// </summary>
        /// <param name="groupIndex">item object group index</param>
        /// <param name="itemIndex">itme object position in object list</param>
        /// <param name="view">NUI.View object generated by GetItemView(int groupIndex, int itemIndex).</param>
        public abstract void UnloadItem(int groupIndex, int itemIndex, View view);

        /// <summary>
        /// use to unload useless item to reuse system resources
        /// </summary>
        /// <param name="viewType">item view type</param>
        /// <param name="view">NUI.View object generated by GetItemView(int groupIndex, int itemIndex).</param>
        public abstract void UnloadItemByViewType(int viewType, View view);

        /// <summary>
        /// get if special item should do scale behavior, work with NOT mutable view bridge 
        /// </summary>
        /// <param name="itemIndex">item object position in object list</param>
        /// <returns>scale view</returns>
        public virtual View GetScaleView(int groupIndex, int itemIndex, View view)
        {
            // Null means the item has no scale view.
            return null;
        }

        /// <summary>
        /// get if specail item should show reminder while some behavior is enable, work with NOT mutable view bridge
        /// </summary>
        /// <param name="itemIndex">item object position in object list</param>
        /// <returns>remind view</returns>
        public virtual View GetRemindView(int groupIndex, int itemIndex, View view)
        {
            return null;
        }

        public virtual int GetItemType(int groupIndex, int itemIndex)
        {
            // With GetItemTypeCount returning 1, every item is the single type 0 unless a subclass
            // overrides both.
            return 0;
        }

        public virtual int GetItemTypeCount()
        {
            return 1;
        }

        public virtual bool IsItemEnabled(int groupIndex, int itemIndex)
        {
            // Every item is enabled by default.
            return true;
        }

        /// <summary>
        /// Get item data
        /// </summary>
        /// <param name="itemIndex">item index</param>
        /// <returns>item data</returns>
        public object GetData(int itemIndex, int groupIndex = 0)
        {
            object retData = null;
            // Returns null when there is no data, the group is missing, or itemIndex is outside 0
            // to Count-1. ElementAtOrDefault gives null for a negative group index too. Example:
            // with groups of 3 and 0 items, GetData(3, 0) and GetData(0, 1) both return null. A
            // stored null item also returns null.
            if (gridData != null && gridData.ElementAtOrDefault(groupIndex) != null && itemIndex >= 0 && itemIndex < gridData.ElementAt(groupIndex).Count)
            {
                retData = gridData.ElementAt(groupIndex).ElementAt(itemIndex);
            }
            return retData;
        }

        /// <summary>
        /// Get group count
        /// </summary>
        public int GetGroupCount()
        {
            int count = 0;
            if (gridData != null)
            {
                count = gridData.Count;
            }
            return count;
        }

        /// <summary>
        /// Get item count
        /// </summary>
        public int GetItemCount(int groupIndex = 0)
        {
            int count = 0;
            // A missing group counts as 0 items.
            if (gridData != null && gridData.ElementAtOrDefault(groupIndex) != null)
            {
                count = gridData.ElementAt(groupIndex).Count;
            }
            return count;
        }

        /// <summary>
        /// Get Total count
        /// </summary>
        public int GetTotalCount()
        {
            int count = 0;
            if (gridData != null)
            {
                // Sums every group. Example: groups of 3 and 5 items give 8.
                foreach (var groupData in gridData)
                {
                    count += groupData.Count;
                }
            }
            return count;
        }

        /// <summary>
        /// Inquery if an item is scale type
        /// </summary>
        /// <returns>true if item is scale type, false if not </returns>
        /// <param name="groupIndex">Group index.</param>
        /// <param name="itemIndex">Item index.</param>
        public virtual bool IsNeedScale(int groupIndex, int itemIndex)
        {
            // Every item scales by default.
            return true;
        }

        /// <summary>
        /// Add an object
        /// </summary>
        /// <param name="data"> new object you wang to add</param>
        public void Add(object data, int groupIndex = 0, bool sendEvent = true)
        {
            // Debug.Assert is checked only in Debug builds. Otherwise an out-of-range group index
            // throws from the list indexer.
            Debug.Assert(groupIndex < gridData.Count);
            // The item is appended before the event fires, so handlers already see the new count.
            // Only param[0] and data are set; the new item is the last in its group.
            gridData[groupIndex].Add(data);
            DataChangeEventArgs args = new DataChangeEventArgs();
            args.ChangeType = DataChangeEventType.Add;
            args.param[0] = groupIndex;
            args.data = data;
            OnDataChangeEvent(this, args, sendEvent);
        }

        /// <summary>
        /// remove items
        /// </summary>
        /// <param name="fromIndex">first item's position in object list</param>
        public void RemoveItems(int fromIndex, int removeNum, int groupIndex = 0, bool withAni = false, bool sendEvent = true)
        {
            Debug.Assert(groupIndex < gridData.Count);
            // Rejects a range that runs past the end without raising any event. Example: with 5
            // items, fromIndex 3 and removeNum 3 give 6 > 5, so nothing is removed.
            if (fromIndex + removeNum > gridData[groupIndex].Count)
            {
                return;
            }
            DataChangeEventArgs args = new DataChangeEventArgs();
            args.ChangeType = DataChangeEventType.Remove;
            args.param[0] = groupIndex;
            args.param[1] = fromIndex;
            args.param[2] = removeNum;
            args.param[3] = withAni ? 1 : 0;
            // Fires while the items are still in the list, so handlers can still reach the data
            // and views being removed.
            OnDataChangeEvent(this, args, sendEvent);
            gridData[groupIndex].RemoveRange(fromIndex, removeNum);
            // The same args instance is sent again with its type changed to Load. A handler that
            // keeps the object from the Remove event will see its type change.
            args.ChangeType = DataChangeEventType.Load;
            OnDataChangeEvent(this, args, sendEvent);
        }

        public void Remove(int itemIndex, int groupIndex = 0, bool withAni = false, bool sendEvent = true)
        {
            // Also fails for a missing group, because GetItemCount returns 0 for it. The error is
            // logged and the method returns without raising an event.
            if (itemIndex < 0 || itemIndex >= GetItemCount(groupIndex))
            {
                Tizen.Log.Fatal("TV.NUI.LIST", "Error!! item index is invalid");
                return;
            }
            RemoveItems(itemIndex, 1, groupIndex, withAni, sendEvent);
        }
        /// <summary>
        /// insert an object
        /// </summary>
        /// <param name="index">position in object list</param>
        /// <param name="data">object insert to object list</param>
        public void Insert(int index, object data, int groupIndex = 0, bool sendEvent = true)
        {
            Debug.Assert(groupIndex < gridData.Count);
            // List.Insert accepts index equal to the group's count, which appends, and throws
            // beyond it. The data is inserted before the event fires.
            gridData[groupIndex].Insert(index, data);
            DataChangeEventArgs args = new DataChangeEventArgs();
            args.ChangeType = DataChangeEventType.Insert;
            args.data = data;
            args.param[0] = groupIndex;
            args.param[1] = index;
            OnDataChangeEvent(this, args, sendEvent);
        }

        /// <summary>
        /// clear
        /// </summary>
        public void Clear(bool sendEvent = true)
        {
            DataChangeEventArgs args = new DataChangeEventArgs();
            args.ChangeType = DataChangeEventType.Clear;
            // Handlers are told before the data is cleared, so they still see the old items.
            // Clearing the outer list also empties a list passed to the constructor, and it leaves
            // zero groups, so a later Add to group 0 has no group to use.
            OnDataChangeEvent(this, args, sendEvent);
            gridData.Clear();
        }

        /// <summary>
        /// reset
        /// </summary>
        /// <param name="objects">new object list</param>
        public void Reset(List<List<object>> objects, bool sendEvent = true)
        {
            // Passes sendEvent on to Clear, so the Clear event follows this call's choice.
            Clear(sendEvent);
            // Takes the new list by reference, as the constructor does.
            gridData = objects;
            DataChangeEventArgs args = new DataChangeEventArgs();
            args.ChangeType = DataChangeEventType.Reset;
            OnDataChangeEvent(this, args, sendEvent);
        }

        /// <summary>
        /// reset
        /// </summary>
        /// <param name="objects">new object list</param>
        public void Reset(List<object> objects, bool sendEvent = true)
        {
            Clear(sendEvent);
            gridData = new List<List<object>>();
            gridData.Add(objects);
            DataChangeEventArgs args = new DataChangeEventArgs();
            args.ChangeType = DataChangeEventType.Reset;
            OnDataChangeEvent(this, args, sendEvent);
        }

        public void SwapGroupData(int groupIndex, int from, int to)
        {
            // Swaps two items in place without raising any event. ElementAt throws when groupIndex
            // or from is out of range.
            List<object> sourceGroupData = gridData.ElementAt(groupIndex);
            object obj = sourceGroupData.ElementAt(from);
            sourceGroupData[from] = sourceGroupData[to];
            sourceGroupData[to] = obj;
        }

        private void OnDataChangeEvent(object sender, DataChangeEventArgs e, bool sendEvent = true)
        {
            // sendEvent false suppresses the notification. Subscribers are called on the caller's
            // thread, before the calling method continues.
            if (!sendEvent)
            {
                return;
            }
            if (dataChangeEventHandlers != null)
            {
                dataChangeEventHandlers(sender, e);
            }
        }
    }
}
