/*
 * Groups SelectButtons under sequential integer ids in a dictionary that is shared by reference
 * with every member button. The group subscribes to each button's state event and relays it as a
 * group event that carries the item count and an item index. ProcessSelect is the virtual hook a
 * derived group overrides to act on a member's check change. Lookups and the default-focus and
 * default-selection helpers rethrow any failure as KeyNotFoundException.
 */
using System;
using System.Collections.Generic;
using Tizen.TV.HaloBinder;

namespace Tizen.TV.Halo
{
    public class SelectButtonGroupEventArgs : EventArgs
    {
        public int ItemsNum;
        public int ItemIndex;

        public SelectButtonGroupEventArgs(SelectButtonGroup checkControlGroup)
        {
            ItemsNum = checkControlGroup.ItemsNum;
            ItemIndex = checkControlGroup.ItemIndex;
        }
    }

    public class SelectButtonGroup : ContentView
    {
        int itemId;
        int itemIndex;

        /// <summary>
        /// Each member button holds this same dictionary through ItemGroup, so every add or remove
        /// is visible from all of them.
        /// </summary>
        protected Dictionary<int, SelectButton> itemGroup;
        EventHandler<SelectButtonGroupEventArgs> selectButtonGroupStateHandlers = null;

        /// <summary>
        /// One instance is reused and refreshed before each group event, so a handler that keeps it
        /// sees later values.
        /// </summary>
        SelectButtonGroupEventArgs eventArgs = null;

        public SelectButtonGroup():base()
        {
            itemId = 0;
            itemGroup = new Dictionary<int, SelectButton>();
        }

        public int ItemsNum
        {
            get
            {
                return itemGroup.Count;
            }
        }

        public int ItemIndex
        {
            get
            {
                return itemIndex;
            }
        }

        public int AddButton(SelectButton checkControl)
        {
            try
            {
                // Ids start at 0 and only grow; removing a button does not free its id for reuse.
                checkControl.Id = itemId ++;
                itemGroup.Add(checkControl.Id, checkControl);
                checkControl.ItemGroup = itemGroup;
                checkControl.SelectButtonStateHandlers += NotifyStateChanged;
            }
            catch (Exception e)
            {
                throw e;
            }

            return checkControl.Id;
        }

        /// <summary>
        /// An unknown button is a no-op for the dictionary; the button's group link and its
        /// subscription are cleared either way.
        /// </summary>
        public void RemoveButton(SelectButton checkControl)
        {
            try
            {
                itemGroup.Remove(checkControl.Id);
                checkControl.ItemGroup = null;
                checkControl.SelectButtonStateHandlers -= NotifyStateChanged;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public SelectButton GetItemById(int itemId)
        {
            try
            {
                return itemGroup[itemId];
            }
            catch (Exception e)
            {
                // A missing id is reported as KeyNotFoundException carrying the original message.
                throw new KeyNotFoundException(e.Message);
            }
        }

        public void SetDefaultFocus(int itemId)
        {
            try
            {
                // An already focused item only records its index; no group event is raised.
                if(itemGroup[itemId].IsFocusedState)
                {
                    this.itemIndex = itemId;
                    return;
                }
                itemGroup[itemId].SetFocus();
                this.itemIndex = itemId;
                if(selectButtonGroupStateHandlers != null)
                {
                    if(eventArgs == null)
                    {
                        eventArgs = new SelectButtonGroupEventArgs(this);
                    }

                    eventArgs.ItemIndex = itemIndex;
                    eventArgs.ItemsNum = ItemsNum;
                    selectButtonGroupStateHandlers.Invoke(this, eventArgs);
                }
            }
            catch (Exception e)
            {
                // Every failure here, including one thrown by a handler, is reported as
                // KeyNotFoundException.
                throw new KeyNotFoundException(e.Message);
            }
        }

        public void SetDefaultSelectedItem(int itemId)
        {
            try
            {
                // An item that is already checked returns without updating itemIndex or raising an
                // event.
                if (itemGroup[itemId].IsChecked)
                {
                    return;
                }
                // If the item is enabled, this redraws it and raises its own event, so
                // NotifyStateChanged may notify group listeners before the notification below.
                itemGroup[itemId].IsChecked = true;
                this.itemIndex = itemId;
                if(selectButtonGroupStateHandlers != null)
                {
                    if(eventArgs == null)
                    {
                        eventArgs = new SelectButtonGroupEventArgs(this);
                    }

                    eventArgs.ItemIndex = itemIndex;
                    eventArgs.ItemsNum = ItemsNum;
                    selectButtonGroupStateHandlers.Invoke(this, eventArgs);
                }
            }
            catch (Exception e)
            {
                throw new KeyNotFoundException(e.Message);
            }
        }

        public event EventHandler<SelectButtonGroupEventArgs> SelectButtonStateHandlers
        {
            add
            {
                selectButtonGroupStateHandlers += value;
            }
            remove
            {
                selectButtonGroupStateHandlers -= value;
            }
        }

        protected void NotifyStateChanged(object sender, SelectButtonEventArgs e)
        {
            SelectButton checkControl = sender as SelectButton;
            ProcessSelect(checkControl, e.IsChecked);
            if(selectButtonGroupStateHandlers != null)
            {
                if(eventArgs == null)
                {
                    eventArgs = new SelectButtonGroupEventArgs(this);
                }

                // The reported index is the sender's id, but the stored itemIndex is left
                // unchanged.
                eventArgs.ItemIndex = e.Id;
                eventArgs.ItemsNum = ItemsNum;
                selectButtonGroupStateHandlers.Invoke(this, eventArgs);
            }
        }

        /// <summary>
        /// Empty here, so the base group applies no selection rule of its own; derived groups
        /// override it to act on a member's check change.
        /// </summary>
        protected virtual void ProcessSelect(SelectButton checkControl, bool isChecked)
        {
        }
    }
}
