/*
 * Wraps a ListView in a view that shrinks to fit its items, up to its initial height, and adds or
 * removes text items through a SubListBridge. AddData first resizes the list through
 * UpdateSublistH and then hands the SubItemData to the bridge, which builds a SubListItemView for
 * each row. Key presses reported by the list set SelectedIndex, which marks the item clicked and
 * redraws it and the previously selected item. InitSublist must have run before any other member
 * is used, because they all go through list.
 */
using System;
using System.Collections.Generic;

namespace Tizen.TV.Halo{
    /// <summary>
    /// The Sublist is a view that shows a list of text items, each of which may carry a check box or a radio button.
    /// </summary>
	public class Sublist : View{
        /// <summary>
        /// The attributes of Sublist class.
        /// </summary>
        public class Attributes : View.Attributes
        {
            /// <summary>
            /// The list attribute for SubList.
            /// </summary>
            public ListView.Attributes ListAttr = new ListView.Attributes();
            /// <summary>
            /// The item height of sublist.
            /// </summary>
            public int ItemHeight = 50;
            /// <summary>
            /// The flag of whether the item is a checkbox View.
            /// If it is false, the item will be treat as a radiobox View.
			/// </summary>
			public bool IsCheckBoxOrRadioButton = false;
            /// <summary>
            /// The item attribute.
            /// </summary>
			public SubItemData.Attributes SubAttrs = new SubItemData.Attributes();
            /// <summary>
            /// The flag of whether the sublist can get focus.
            /// </summary>
			public bool ListStateEdenFocusEnable = false;
        }

        /// <summary>
        /// Height of one item, taken from the most recently added item. RemoveData multiplies it by
        /// the remaining item count to get the shrunken height.
        /// </summary>
        int listItemInitalH;
        Attributes subListAttrs = new Attributes();
        ListView list = null;
        List<object> dataList = new List<object>();
        ListBridge bridge = null;
        /// <summary>
        /// -1 means that no item has been selected yet.
        /// </summary>
        int selectedIndex = -1;
        EventHandler<ListView.ListEventArgs> sublistEventHandlers = null;
        /// <summary>
        /// Maximum height of the list, captured from the view height at initialisation or at the
        /// first positive Size change. -1 or 0 means it is not yet known.
        /// </summary>
        int listInitalH = -1;
        /// <summary>
        /// Only non-empty texts are recorded here, so an index into these lists matches the item
        /// index only while every item has that text.
        /// </summary>
        List<string> text1StringList = new List<string>();
        List<string> text2StringList = new List<string>();

		/// <summary>
		/// Constructor of SubList with given style.
		/// </summary>
		/// <param name="style">The style that Sublist with.</param>
		public Sublist(string style)
        {
            // If the style does not resolve to Sublist.Attributes, InitSublist is skipped and no
            // ListView is created.
            Attributes attrs = Style.Instance.GetAttribute(style) as Attributes;
            if (attrs != null)
            {
                InitSublist(attrs);
            }
        }
		/// <summary>
		/// Constructor of SubList with given attribute.
		/// </summary>
		/// <param name="attrs">The attribute that Sublist with.</param>
		public Sublist(Attributes attrs) : base(attrs)
        {
            InitSublist(attrs);
        }
		/// <summary>
		/// Gets or sets the selected item index.
		/// </summary>
		/// <value>
		/// The selected item index.
		/// </value>
		public int SelectedIndex
		{
			get
			{
				return selectedIndex;
			}
			set
			{
				// The previous index is kept so that the item losing the selection is redrawn as
				// well.
				int preId = selectedIndex;
				selectedIndex = value;
                if (list != null)
                {
                    // The new item is flagged as clicked before the redraw, because
                    // SubListItemView.UpdateItem only toggles a check box or checks a radio button
                    // while IsClicked is set. Out-of-range indices are neither flagged nor redrawn.
                    if (selectedIndex < list.NumOfItem && selectedIndex >= 0)
                    {
                        SubItemData data = (list.GetBridge() as SubListBridge).GetData(selectedIndex) as SubItemData;
                        data.IsClicked = true;
                        list.UpdateItem(selectedIndex);
                    }
                    // When the same index is set again, only that row is redrawn; for example,
                    // setting 2 when 2 is already selected toggles item 2's check box again. When
                    // the index changes, the old row is redrawn with IsClicked false, so it
                    // re-reads its checked state from its button.
                    if (preId != selectedIndex)
                    {
                        if (preId < list.NumOfItem && preId >= 0)
                        {
                            list.UpdateItem(preId);
                        }
                    }
	
                }
            }
		}
        /// <summary>
		/// Gets the num of items.
		/// </summary>
		/// <value>
		/// The num of items.
		/// </value>
		public int NumOfItem
        {
            get
            {
                return list.NumOfItem;
            }
        }
        /// <summary>
        /// Gets the Sublist is focused or not.
        /// </summary>
        /// <value>
        /// The focused or not.
        /// </value>
        public bool IsFocused
        {
            get
            {
                return list.IsFocused;
            }
        }
        /// <summary>
        /// Gets or sets the focus item index.
        /// </summary>
        /// <value>
        /// The focus item index.
        /// </value>
        public int FocusItemIndex
        {
            get
            {
                return list.FocusItemIndex;
            }
            set
            {
                list.FocusItemIndex = value;
            }
        }
		/// <summary>
		/// Called when the event below occure in the sublist : 
		/// FocusChange, ItemKeyPressed, ItemKeyReleased, ItemScrolledIn,
		/// ItemScrolledOut, ListFocusOut, and ItemLongKeyPressed.
		/// </summary>
		public event EventHandler<ListView.ListEventArgs> SublistEventHandlers
        {
            add
            {
                // Subscribers receive every list event after OnListEvent has handled it, except
                // for the ListFocusOut cases from which OnListEvent returns early.
                sublistEventHandlers += value;
            }
            remove
            {
                sublistEventHandlers -= value;
            }
        }
		/// <summary>
		/// Sets the width of first Text.
		/// </summary>
		/// <param name="width">Text Width.</param>
		public void SetText1Width(int width)
        {
            // These setters change the shared item attributes, so they affect items added
            // afterwards. Call SetText2Width before AddData(string, string), because that method
            // reads the second text's width to place it.
            subListAttrs.SubAttrs.TextAttrs1.Size.W = width;
        }
        /// <summary>
        /// Sets the width of second text.
        /// </summary>
        /// <param name="width">Text Width.</param>
        public void SetText2Width(int width)
        {
            subListAttrs.SubAttrs.TextAttrs2.Size.W = width;
        }
        /// <summary>
        /// Sets the x/position of the select button. X position coordinate system : from top left cornet
        /// </summary>
        /// <param name="x">X position</param>
        public void SetSelectButtonPosX(int x)
        {
            // Each SubListItemView builds its check box or radio button from this attribute in
            // LoadItem, so only views built after this call use the new position.
            subListAttrs.SubAttrs.SelectButtonAttr.Position.X = x;
        }

        /// <summary>
        /// Add the specified itemData.
        /// </summary>
        /// <param name="itemData">Item data.</param>
        public void AddData(SubItemData itemData)
        {
            // The item is stretched to the sublist width, whatever width it came with.
            itemData.SubItemttrs.SubItemSize.W = W;
            // The height is updated before the data is added, because UpdateSublistH counts the
            // new item as NumOfItem + 1.
            UpdateSublistH(itemData);
            (list.GetBridge() as SubListBridge).Add(itemData);
            if (itemData.SubItemttrs.TextAttrs1.text != "")
            {
                text1StringList.Add(itemData.SubItemttrs.TextAttrs1.text);
            }
            if (itemData.SubItemttrs.TextAttrs2.text != "")
            {
                text2StringList.Add(itemData.SubItemttrs.TextAttrs2.text);
            }
        }
        /// <summary>
        /// Add the specified textString1, textString2.
        /// </summary>
        /// <param name="textString1">Text string1.</param>
        /// <param name="textString2">Text string2.</param>
        public void AddData(string textString1, string textString2 = "")
        {
            // The new item is built on the sublist's shared SubAttrs object rather than on a copy.
            SubItemData data = new SubItemData(subListAttrs.SubAttrs);
            data.SubItemttrs.SubItemSize.W = W;
            if (textString1 != "")
			{
				data.SubItemttrs.TextAttrs1.text = textString1;
                text1StringList.Add(textString1);
            }
            if (textString2 != "")
			{
                // The second text is right-aligned with the same margin that the first text has on
                // the left. With W 600, first text X 20 and second text width 150, X becomes 600 -
                // 20 - 150 = 430, so the text ends at 580, 20 pixels from the right edge.
                data.SubItemttrs.TextAttrs2.Position.X = W - data.SubItemttrs.TextAttrs1.Position.X - data.SubItemttrs.TextAttrs2.Size.W;
                data.SubItemttrs.TextAttrs2.text = textString2;
                text2StringList.Add(textString2);
            }
            UpdateSublistH(data);
            (list.GetBridge() as SubListBridge).Add(data);
        }

        /// <summary>
        /// Removes items from the list, starting at the specified index.
        /// </summary>
        /// <param name="fromIndex">The index of the first item to remove.</param>
        /// <param name="removeNum">The number of items to remove.</param>
        public void RemoveData(int fromIndex, int removeNum = 1)
        {
            // The shrunken height assumes every item has the height of the last one added.
            // Example: the list is capped at 300 with seven 50-pixel items. Removing two gives
            // 250, which is below 300, so the list and the sublist shrink to 250; removing one
            // gives 300 and leaves the height alone.
            int removedH = (list.NumOfItem - removeNum) * listItemInitalH;
            if (listInitalH > removedH)
            {
                list.H = removedH;
                H = list.H;
            }
            (list.GetBridge() as SubListBridge).Remove(fromIndex, removeNum);
            // The text lists are trimmed only when the whole range exists in them, which keeps
            // RemoveRange from throwing when some items had no text.
            if (fromIndex >= 0 && removeNum > 0 && fromIndex + removeNum <= text1StringList.Count)
            {
                text1StringList.RemoveRange(fromIndex, removeNum);
            }
            if (fromIndex >= 0 && removeNum > 0 && fromIndex + removeNum <= text2StringList.Count)
            {
                text2StringList.RemoveRange(fromIndex, removeNum);
            }
        }

        /// <summary>
        /// Dim the item with the specified index.
        /// </summary>
        /// <param name="index">Item index.</param>
        /// <param name="ifDim">If set to <c>true</c>, dim.</param>
        public void Dim(int index, bool ifDim = true)
        {
            // Out-of-range indices are ignored.
            if (index >= 0 && index < list.NumOfItem)
            {
                SubItemData data = (list.GetBridge() as SubListBridge).GetData(index) as SubItemData;
                // Calling with ifDim false and redrawing makes UpdateItem re-enable the item's
                // button and restore its normal colours.
                data.IsDisabled = ifDim;
                list.UpdateItem(index);
            }
        }

        /// <summary>
        /// Returns the first text string of the item in the specified index 
        /// </summary>
        /// <value>The first text string of item </value>
        public string Text1String(int index) { return ((index>=0) && (index<text1StringList.Count)) ? text1StringList[index] : "";}
        
        /// <summary>
        /// Returns the second text string of the item in the specified index 
        /// </summary>
        /// <value>The second text string of item </value>
        public string Text2String(int index) { return ((index >= 0) && (index < text2StringList.Count)) ? text2StringList[index] : "";}

		/// <summary>
		/// Called when it gains or loses focus from sublist
		/// </summary>
		protected void OnFocusEvent(object o, FocusEventArgs e)
        {
            switch (e.FocusType)
            {
                case FocusType.FocusIn:
                    // Focus given to the sublist is passed on to the inner list, so key navigation
                    // reaches its items. Losing focus needs no action here.
                    list.SetFocus();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Called when the event below occure in the list : 
        /// FocusChange, ItemKeyPressed, ItemKeyReleased, ItemScrolledIn,
        /// ItemScrolledOut, ListFocusOut, and ItemLongKeyPressed.
        /// </summary>
		protected void OnListEvent(object o, ListView.ListEventArgs e)
        {
            switch (e.EventType)
            {
                case ListView.ListEventType.FocusChange:
                    Console.WriteLine("focus changed from item " + e.param[0] + " to item " + e.param[1]);
                    break;
                case ListView.ListEventType.ItemKeyPressed:
                    // A key press on an item selects it, and through SelectedIndex that toggles
                    // its check box or checks its radio button.
                    if (e.param[0] < list.NumOfItem)
                    {
                        SelectedIndex = e.param[0];
                    }
                    break;
                case ListView.ListEventType.ItemKeyReleased:
                    Console.WriteLine("this pressed item index is " + e.param[0]);
                    break;
                case ListView.ListEventType.ItemScrolledIn:
                    {
                        Console.WriteLine("+++++++++item " + e.param[0] + " is loaded+++++++++");
                    }
                    break;
                case ListView.ListEventType.ItemScrolledOut:
                    {
                        Console.WriteLine("---------item " + e.param[0] + " is unloaded----------");
                    }
                    break;
                case ListView.ListEventType.ItemLongKeyPressed:
                    Console.WriteLine("########item " + e.param[0] + " is long pressed########");
                    break;
                case ListView.ListEventType.ListFocusOut:
                    // The handler returns without marking an item and without forwarding the event
                    // to SublistEventHandlers in four cases: param[1] is -1; param[0] is 1 while
                    // focus is on the last item; param[0] is 0 while focus is on the first item;
                    // or param[0] is 2 or 3.
                    if ((e.param[1] == -1) ||
                        (e.param[0] == 1) && ((list.FocusItemIndex + 1) == list.NumOfItem) ||
                        (e.param[0] == 0) && (list.FocusItemIndex == 0) ||
                        (e.param[0] == 2) || (e.param[0] == 3))
                    {
                        return;
                    }
                    // Otherwise item param[1] is marked selected and redrawn, so it keeps the
                    // selected background after focus has left the list.
                    // SubListItemView.FocusChange clears the mark when that item is focused again.
                    if (e.param[1] < list.NumOfItem)
                    {
			            SubItemData data = (list.GetBridge() as SubListBridge).GetData(e.param[1]) as SubItemData;
                        data.IsSelected = true;
			            list.UpdateItem(e.param[1]);
                    }
                    break;
                default:
                    break;
            }
            if (sublistEventHandlers != null)
            {
                sublistEventHandlers(this, e);
            }
        }

        void InitSublist(Attributes attrs)
        {
            subListAttrs = attrs;
            // The view size and the list size are reconciled. Whichever one is set is copied to
            // the other, both missing become 0 x 0, and both present are left unchanged.
            if ((attrs.Size != null) && (attrs.ListAttr.Size == null))
            {
                attrs.ListAttr.Size = new Size(attrs.Size.W, attrs.Size.H);
            }
            else if ((attrs.Size == null) && (attrs.ListAttr.Size != null))
            {
                attrs.Size = new Size(attrs.ListAttr.Size.W, attrs.ListAttr.Size.H);
            }
            else if ((attrs.Size == null) && (attrs.ListAttr.Size == null))
            {
                attrs.Size = new Size(0, 0);
                attrs.ListAttr.Size = new Size(0, 0);
            }
            // Size is applied before the height is captured, so listInitalH holds the full height
            // the list may grow back to. A height of 0 is captured later by OnSublistStateChanged.
            Size = attrs.Size;
            listInitalH = H;
            list = new ListView(attrs.ListAttr);
            list.StateFocusEnable = true;
            Add(list);
            list.ListEvent += OnListEvent;

            // The bridge's mode decides whether every item of this sublist uses a check box or a
            // radio button, and nothing here changes it afterwards.
            bridge = new SubListBridge(dataList, attrs.IsCheckBoxOrRadioButton);
            list.SetBridge(bridge);

            FocusEvent += OnFocusEvent;
            PropertyChangedEvent += OnSublistStateChanged;
        }
        void OnSublistStateChanged(object obj, PropertyChangedEventArgs e)
        {
            string key = e.Property;
            switch (key)
            {
                case "Size":
                    {
                        // On every resize the list follows the sublist size and the clip area is
                        // reset to the new bounds, so rows beyond the visible height are clipped.
                        list.Size = Size;
                        // The cap is taken only from the first positive height, and later resizes
                        // do not change it.
                        if (listInitalH <= 0)
                        {
                            listInitalH = H;
                        }

                        ClipArea = new ClipArea(0, 0, W, H);
                    }
                    break;
                default:
                    break;
            }
        }
        void UpdateSublistH(SubItemData itemData)
        {
            // The total height counts the item about to be added. Example with a cap of 300 and
            // 50-pixel items: with three items, adding a fourth gives 200, so the list becomes
            // 200; with six items, adding a seventh gives 350, so the list stays at 300 and
            // scrolls.
            listItemInitalH = itemData.SubItemttrs.SubItemSize.H;
            int totalH = (list.NumOfItem + 1) * listItemInitalH;            
            if ( listInitalH > totalH)
            {
                list.H = totalH;
            }
            else
            {
                list.H = listInitalH;
            }
            H = list.H;
            ClipArea = new ClipArea(0, 0, W, H);
        }
	}
}
