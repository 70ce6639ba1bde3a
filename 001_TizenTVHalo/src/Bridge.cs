/*
 * Keeps item data as a list of groups, each a list of objects, and exposes abstract hooks that
 * subclasses implement to build, update, focus and unload item views. Read methods (GetData,
 * GetGroupCount, GetItemCount, GetTotalCount) tolerate a null store and out-of-range indices by
 * returning null or 0. Write methods change the shared group lists and then raise DataChangeEvent
 * with a DataChangeEventArgs whose param slots carry group, index and count. Remove and Clear
 * raise their event before touching the data and a Load event afterwards, so handlers still see
 * the old items first. EdenBridge narrows view creation to a size-free overload and adds per-item
 * size queries.
 */
using System.Diagnostics;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Linq;

namespace Tizen.TV.Halo
{
    /// <summary>
    /// This class is to bridge between apps and ListView/GridView and use for adding item, removing item, getting item data, etc.
    /// </summary>
    public abstract class GridBridge
    {
        /// <summary>
        /// Subclasses return the view for the item at groupIndex and itemIndex, sized width by
        /// height; EdenBridge overrides this to drop the size and forward to its two-argument
        /// overload.
        /// </summary>
        public abstract View GetItemView(int groupIndex, int itemIndex, int width, int height);
        public abstract void UpdateItem(int groupIndex, int itemIndex, View view);
        /// <summary>
        /// FlagFocused tells the subclass whether the item's view is gaining (true) or losing
        /// (false) focus.
        /// </summary>
        public abstract void FocusChange(int groupIndex, int itemIndex, View view, bool FlagFocused);
        public abstract void UnloadItem(int groupIndex, int itemIndex, View view);
        public abstract void UnloadItemByViewType(int viewType, View view);

        /// <summary>
        /// Outer list is the groups and each inner list is the items of one group; the first
        /// constructor stores the caller's lists by reference, so changes made here show in the
        /// caller's lists and the reverse.
        /// </summary>
        private List<List<object>> gridData;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="objects"></param>
        public GridBridge(List<List<object>> objects)
        {
            // A null argument is kept as is; the read methods check for null, but Add, Insert,
            // RemoveItems and Clear index the store directly.
            this.gridData = objects;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="objects"></param>
        public GridBridge(List<object> objects)
        {
            // A single flat list becomes group 0, which is what the groupIndex = 0 defaults
            // elsewhere address.
            this.gridData = new List<List<object>>();
            this.gridData.Add(objects);
        }

        /// <summary>
        /// If you have multiple item types on GridView view, use this method to tell ListView or GridView what is the type of the current item.
        /// </summary>
        /// <param name="groupIndex"> Specifies the index of group, which takes the UIList view as the one big group </param>
        /// <param name="itemIndex"> Specifies the index of item </param>
        /// <returns> type id of the item </returns>
        public virtual int GetItemType(int groupIndex, int itemIndex)
        {
            // Default puts every item in type 0, matching the single type reported by
            // GetItemTypeCount.
            return 0;
        }

        /// <summary>
        /// If you have multiple item types on GridView view, use this method to tell ListView or GridView how many types of the items you have.
        /// </summary>
        /// <returns> Max item type count </returns>
        public virtual int GetItemTypeCount()
        {
            return 1;
        }

        /// <summary>
        /// By OSP implementation, you can enable / disable each item or group for setting decoration.
        /// </summary>
        /// <param name="groupIndex"> Specifies the index of group, which takes the UIList view as the one big group </param>
        /// <param name="itemIndex"> Specifies the index of item </param>
        /// <returns> a Boolean value ture for enable item UI, false for disable item UI </returns>
        public virtual bool IsItemEnabled(int groupIndex, int itemIndex)
        {
            // Default enables every item.
            return true;
        }

        /// <summary>
        /// Get data of the current data of ListView or GridView.
        /// </summary>
        /// <param name="groupIndex"> Specifies the index of group, which takes the UIList view as the one big group </param>
        /// <param name="itemIndex"> Specifies the index of item </param>
        /// <returns> Object in the list or null if the index is invalid. </returns>
        public object GetData(int itemIndex,int groupIndex = 0)
        {
            // Note the argument order: itemIndex comes first and groupIndex second. With groups
            // [[a, b], [c]], GetData(1) gives b, GetData(0, 1) gives c and GetData(2, 1) gives
            // null.
            object itemData = null;
            // ElementAtOrDefault returns null for any out-of-range group index, negative ones
            // included, so only the item index needs an explicit range check. A stored null item
            // also yields null and cannot be told apart from a bad index.
            if (gridData != null && gridData.ElementAtOrDefault(groupIndex) != null && itemIndex >= 0 && itemIndex < gridData.ElementAt(groupIndex).Count)
            {
                itemData = gridData.ElementAt(groupIndex).ElementAt(itemIndex);
            }
            return itemData;
        }

        /// <summary>
        /// Get the number of groups in ListView or GridView.
        /// </summary>
        /// <returns> number of groups or 0 if there is no group. </returns>
        public int GetGroupCount()
        {
            int nCount = 0;
            if (null != gridData)
            {
                // Counts groups, empty ones included.
                nCount = gridData.Count;
            }
            return nCount;
        }

        /// <summary>
        /// Get the number of items in a group.
        /// </summary>
        /// <param name="groupIndex"> Specifies the index of group, which takes the UIList view as the one big group </param>
        /// <returns> number of items in the group or 0 if not existing. </returns>
        public int GetItemCount(int groupIndex = 0)
        {
            int nCount = 0;
            // An out-of-range group index, negative ones included, yields 0 rather than throwing.
            if (null != gridData && null != gridData.ElementAtOrDefault(groupIndex))
            {
                nCount = gridData.ElementAt(groupIndex).Count;
            }
            return nCount;
        }

        /// <summary>
        /// Get the number of items which ListView or GridView has.
        /// </summary>
        /// <returns> number of items which ListView or GridView has or 0 if not existing. </returns>
        public int GetTotalCount()
        {
            int nTotalCount = 0;
            if (null != gridData)
            {
                // Sums across all groups; for [[a, b], [], [c]] the total is 3.
                foreach (List<object> group in gridData)
                {
                    nTotalCount += group.Count;
                }
            }
            return nTotalCount;
        }

        /// <summary>
        /// Handler for data change events of ListView or GridView.
        /// </summary>
        public delegate void EventHandler<DataChangeEventArgs>(object sender, DataChangeEventArgs e);

        /// <summary>
        /// Data change event type to be used as an argument for EventHandler delegate.
        /// Please refer to its implementation at http://msdn.microsoft.com/en-us/library/aa629852(v=vs.71).aspx
        /// </summary>
        public enum DataChangeEventType
        {
            Add,
            AddAll,
            Remove,
            Insert,
            Clear,
            Load
        }

        /// <summary>
        /// Data change event arguments to be used as an argument for EventHandler delegate.
        /// Please refer to its implementation at http://msdn.microsoft.com/en-us/library/aa629852(v=vs.71).aspx
        /// </summary>
        public class DataChangeEventArgs : System.EventArgs
        {
            private DataChangeEventType m_ChangeType;
            /// <summary>
            /// Holds the added object for Add and Insert and the added list for AddAll; Remove,
            /// Clear and Load events leave it null.
            /// </summary>
            public object data;
            /// <summary>
            /// Slot 0 is the group index, slot 1 the item index for Insert and the first removed
            /// index for Remove, slot 2 the number removed; no method here writes slot 3.
            /// </summary>
            public int[] param = new int[4];

            /// <summary>
            /// Empty Constructor.
            /// It is recommended using object initializer when you need to assign values
            /// </summary>
            public DataChangeEventArgs() { }

            public DataChangeEventType ChangeType
            {
                get { return m_ChangeType; }
                set { m_ChangeType = value; }
            }
        }

        /// <summary>
        /// Multicast backing field for DataChangeEvent; it is null while no handler is registered.
        /// </summary>
        private EventHandler<DataChangeEventArgs> dataChangeEventHandlers;

        /// <summary>
        /// Register a event handler that responds data changing event.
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
        /// Send changing message to ListView or GridView.
        /// </summary>
        /// <param name="sender"> Sender class that pass message. </param>
        /// <param name="e"> Arguments of the change. </param>
        /// <param name="sendEvent"> true if you want to send event message. </param>
        protected void OnDataChangeEvent(object sender, DataChangeEventArgs e, bool sendEvent = true)
        {
            // With sendEvent false the data still changes but no handler hears about it.
            if (!sendEvent)
                return;
            if (dataChangeEventHandlers != null)
            {
                // Handlers run synchronously on the calling thread, before the mutating method
                // returns.
                dataChangeEventHandlers(sender, e);
            }
        }

        /// <summary>
        /// Add a data to the tail of the list in ListView or GridView.
        /// </summary>
        /// <param name="data"> Item data. </param>
        /// <param name="groupIndex"> Specifies the index of group, which takes the UIList view as the one big group </param>
        /// <param name="sendEvent"> true if you want to pass and update the change to ListView or GridView. </param>
        public void Add(object data, int groupIndex = 0, bool sendEvent = true)
        {
            HaloLogger.Log("[GridView]Add item to group " + groupIndex);
            // Debug.Assert checks only in debug builds; in release an out-of-range groupIndex
            // makes the indexer below throw ArgumentOutOfRangeException.
            Debug.Assert(groupIndex < gridData.Count);

            // The item goes to the end of the group, so its new index is the group's old count;
            // null data is accepted.
            gridData[groupIndex].Add(data);
            DataChangeEventArgs args = new DataChangeEventArgs();
            args.ChangeType = GridBridge.DataChangeEventType.Add;
            args.param[0] = groupIndex;
            args.data = data;
            OnDataChangeEvent(this, args, sendEvent);
        }

        /// <summary>
        /// Add datas to the tail of the list in ListView or GridView.
        /// </summary>
        /// <param name="datas"> Item data. </param>
        /// <param name="groupIndex"> Specifies the index of group, which takes the UIList view as the one big group </param>
        /// <param name="sendEvent"> true if you want to pass and update the change to ListView or GridView. </param>
        public void AddAll(List<object> datas, int groupIndex = 0, bool sendEvent = true)
        {
            HaloLogger.Log("[GridView]Add items to group " + groupIndex);
            Debug.Assert(groupIndex < gridData.Count);
            // A null datas list makes AddRange throw before any event is raised; args.data
            // references the caller's list, not a copy.
            gridData[groupIndex].AddRange(datas);
            DataChangeEventArgs args = new DataChangeEventArgs();
            args.ChangeType = GridBridge.DataChangeEventType.AddAll;
            args.param[0] = groupIndex;
            args.data = datas;
            OnDataChangeEvent(this, args, sendEvent);
        }

        /// <summary>
        /// Remove specified number of items in ListView or GridView.
        /// </summary>
        /// <param name="fromIndex"> beggining point to remove. </param>
        /// <param name="removeNum"> Items number to remove. </param>
        /// <param name="groupIndex"> Specifies the index of group, which takes the UIList view as the one big group </param>
        /// <param name="sendEvent"> true if you want to pass and update the change to ListView or GridView. </param>
        public void RemoveItems(int fromIndex, int removeNum, int groupIndex = 0, bool sendEvent = true)
        {
            HaloLogger.Log("[GridView]Remove item from " + fromIndex + ", number " + removeNum + " of group " + groupIndex);
            Debug.Assert(groupIndex < gridData.Count);
            // Guards the upper end only. For a group of 5 items, fromIndex 3 with removeNum 2
            // removes two items, while fromIndex 3 with removeNum 3 returns silently without
            // raising any event.
            if (fromIndex + removeNum > gridData[groupIndex].Count)
                return;
            DataChangeEventArgs args = new DataChangeEventArgs();
            args.ChangeType = GridBridge.DataChangeEventType.Remove;
            args.param[0] = groupIndex;
            args.param[1] = fromIndex;
            args.param[2] = removeNum;
            // The Remove event is raised while the items are still in the group, so handlers can
            // read them through GetData before they go.
            OnDataChangeEvent(this, args, sendEvent);
            gridData[groupIndex].RemoveRange(fromIndex, removeNum);
            // The same args object is reused, so a handler that keeps a reference to it will see
            // its ChangeType change to Load; param still holds group, start and count.
            args.ChangeType = GridBridge.DataChangeEventType.Load;
            OnDataChangeEvent(this, args, sendEvent);
        }

        /// <summary>
        ///Remove item in ListView or GridView.
        /// </summary>
        /// <param name="itemIndex"> The index to remove. </param>
        /// <param name="groupIndex"> Specifies the index of group, which takes the UIList view as the one big group </param>
        /// <param name="sendEvent"> true if you want to pass and update the change to ListView or GridView. </param>
        public void Remove(int itemIndex, int groupIndex = 0, bool sendEvent = true)
        {
            HaloLogger.Log("[GridView]Remove item from " + itemIndex + ", of group " + groupIndex);
            // Checks the index against GetItemCount first, so a bad index or missing group is
            // logged and ignored instead of reaching RemoveItems.
            if (itemIndex < 0 || itemIndex >= GetItemCount(groupIndex))
            {
                HaloLogger.Log("Error!! item index is invalid");
                return;
            }

            RemoveItems(itemIndex, 1, groupIndex, sendEvent);
        }

        /// <summary>
        /// Insert data to the index in ListView or GridView.
        /// </summary>
        /// <param name="index"> The index to insert. </param>
        /// <param name="data"> Item data. </param>
        /// <param name="groupIndex"> Specifies the index of group, which takes the UIList view as the one big group </param>
        /// <param name="sendEvent"> true if you want to pass and update the change to ListView or GridView. </param>
        public void Insert(int index, object data, int groupIndex = 0, bool sendEvent = true)
        {
            HaloLogger.Log("[GridView]Insert item at " + index + " to group " + groupIndex);
            Debug.Assert(groupIndex < gridData.Count);

            // index may equal the group's count, which appends; a larger or negative index throws
            // ArgumentOutOfRangeException before any event is raised.
            gridData[groupIndex].Insert(index, data);
            DataChangeEventArgs args = new DataChangeEventArgs();
            args.ChangeType = GridBridge.DataChangeEventType.Insert;
            args.data = data;
            args.param[0] = groupIndex;
            args.param[1] = index;
            OnDataChangeEvent(this, args, sendEvent);
        }

        /// <summary>
        /// Remove all data in the ListView or GridView.
        /// </summary>
        /// <param name="sendEvent"> true if you want to pass and update the change to ListView or GridView. </param>
        public void Clear(bool sendEvent = true)
        {
            HaloLogger.Log("[GridView]Clear GridView");
            DataChangeEventArgs args = new DataChangeEventArgs();

            args.ChangeType = GridBridge.DataChangeEventType.Clear;
            // Clear is announced while the data is still in place; no param slots are set.
            OnDataChangeEvent(this, args, sendEvent);
            // Removes the groups themselves, not only their items, so afterwards GetGroupCount
            // returns 0 and every groupIndex is out of range for Add, AddAll and Insert.
            gridData.Clear();
            args.ChangeType = GridBridge.DataChangeEventType.Load;
            OnDataChangeEvent(this, args, sendEvent);
        }
    }

    /// <summary>
    /// Subclasses build item views without a size argument and report a size for each item in its
    /// normal, focused and selected state.
    /// </summary>
    public abstract class EdenBridge: GridBridge
    {
        public abstract View GetItemView(int groupIndex, int itemIndex);
        public abstract override void FocusChange(int groupIndex, int itemIndex, View view, bool FlagFocused);
        public abstract override void UnloadItem(int groupIndex, int itemIndex, View view);
        public abstract override void UnloadItemByViewType(int viewType, View view);
        public override View GetItemView(int groupIndex, int itemIndex, int width, int height)
        {
            // width and height from the caller are discarded here.
            return GetItemView(groupIndex, itemIndex);
        }
        public abstract override void UpdateItem(int groupIndex, int itemIndex, View view);
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="objects"></param>
        public EdenBridge(List<List<object>> objects) : base(objects)  {}

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="objects"></param>
        public EdenBridge(List<object> objects) : base(objects) {}

        /// <summary>
        /// Each of these is answered per item by groupIndex and itemIndex, so items in the same
        /// group can differ in size.
        /// </summary>
        public abstract Size GetNormalSize(int groupIndex, int itemIndex);
        public abstract Size GetFocusedSize(int groupIndex, int itemIndex);
        public abstract Size GetSelectedSize(int groupIndex, int itemIndex);
        public abstract bool IsUserScaleAni(int groupIndex, int itemIndex);
    }
}
