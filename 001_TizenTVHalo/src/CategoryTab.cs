/*
 * Lays out a row or column of CategoryTabItem tabs inside a FlowLayout, tracks which tab is
 * current, and moves the strip so the current tab stays in view. AddTab and RemoveTab keep
 * itemList and the layout's children in step and adjust currentIndex, then call ChangeTab.
 * ChangeTab recolours the old and new tabs through the shared itemTabAttr, raises a TabChanged
 * event carrying the resulting index, and calls UpdateTabAreaPosition. Key presses move the index
 * by one along the layout direction, and focus changes switch the current tab between highlighted
 * and selected. Left and right shadow images are created on first need, shown by AddTab when a
 * horizontal strip grows wider than the widget, and hidden by RemoveTab when it becomes narrower.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Tizen.Applications;
using Tizen.TV.HaloBinder;
using Tizen.TV.Halo;

namespace Tizen.TV.Halo
{
    /// <summary>
    /// Payload for CategoryTabEventHandlers; for TabChanged, param holds the tab index that is
    /// current after ChangeTab ran.
    /// </summary>
    public class CategoryTabEventArgs : EventArgs
    {
        public int param;
        private CategoryTabEventType eventType;

        public CategoryTabEventArgs()
        {
        }

        public CategoryTabEventType EventType
        {
            get
            {
                return eventType;
            }

            set
            {
                eventType = value;
            }
        }
    }

    public class CategoryTab : View
    {
        /// <summary>
        /// Settings read once by InitCategoryTab. Later edits to this object do not reach an
        /// existing CategoryTab, except through ItemTabAttr and the two side-shadow attributes,
        /// whose objects are kept and used afterwards.
        /// </summary>
        public class Attributes : View.Attributes
        {
            /// <summary>
            /// Becomes the FlowLayout's direction, and decides whether AddTab, key handling and
            /// UpdateTabAreaPosition work on X and width or on Y and height.
            /// </summary>
            public AlignmentDirection Alignment = AlignmentDirection.Horizontal;
            public bool IsEnableTabFixed = true;  /*enable tab fixed*/
            /// <summary>
            /// When IsEnableTabFixed is set, this is used as every tab's width in a horizontal
            /// strip or height in a vertical one, and as the step length in UpdateTabAreaPosition.
            /// </summary>
            public int FixedTabLength = 0;    /*0 is invalid*/

            /// <summary>
            /// When true, ChangeTab wraps an index past either end to the other end; when false,
            /// such an index leaves the current tab unchanged.
            /// </summary>
            public bool IsEnableLooping = false;

            /// <summary>
            /// Passed to the FlowLayout as the spacing between tabs.
            /// </summary>
            public int TabSpace = 0;
            public CategoryTabItem.Attributes ItemTabAttr = new CategoryTabItem.Attributes();

            /// <summary>
            /// Builds the background image, which InitCategoryTab sizes to the widget.
            /// </summary>
            public ImageContent.Attributes BGmageAttr = new ImageContent.Attributes();

            public ImageContent.Attributes BGShadowImageAttr = new ImageContent.Attributes();

            public ImageContent.Attributes TitleShadowImageAttr = new ImageContent.Attributes();

            /// <summary>
            /// Kept and only used by ShowLeftRightShadowImage the first time a shadow must be
            /// shown.
            /// </summary>
            public ImageContent.Attributes LeftShadowImageAttr = new ImageContent.Attributes();
            public ImageContent.Attributes RightShadowImageAttr = new ImageContent.Attributes();
        }

        /// <summary>
        /// Backing delegate for CategoryTabEventHandlers; it stays null until a handler is added,
        /// which OnTabEvent checks before invoking it.
        /// </summary>
        private EventHandler<CategoryTabEventArgs> categoryTabEventHandlers;

        /// <summary>
        /// Holds every tab item and wraps its content, so its W or H is the strip's total length;
        /// UpdateTabAreaPosition compares that length with the widget and shifts the strip by X or
        /// Y.
        /// </summary>
        FlowLayout tabAreaView = null;
        /// <summary>
        /// The same tabs in index order; currentIndex and ChangeTab index into this list, not into
        /// the layout.
        /// </summary>
        List<CategoryTabItem> itemList = new List<CategoryTabItem>();
        /// <summary>
        /// Shared by every tab and passed to each ChangeState call, so SetTabItemBGColor edits
        /// apply to all tabs at their next state change.
        /// </summary>
        CategoryTabItem.Attributes itemTabAttr;
        ImageContent.Attributes leftShadowImageAttr;
        ImageContent.Attributes rightShadowImageAttr;

        ContentView categoryTabBGView = null;
        ImageContent backgroundImage = null;
        ImageContent titleShadowImage = null;

        ImageContent leftShadowImage = null;
        ImageContent rightShadowImage = null;

        /// <summary>
        /// Index of the current tab. It is 0 at start even with no tabs, becomes -1 after RemoveTab
        /// empties the list, and is reset to 0 by the next AddTab.
        /// </summary>
        int currentIndex = 0;

        public CategoryTab() : base()
        {
            InitCategoryTab(new Attributes());
        }

        /// <summary>
        /// Looks up a registered style; when it is missing or is not a CategoryTab.Attributes, the
        /// defaults are used.
        /// </summary>
        public CategoryTab(string style) : base()
        {
            Attributes attrs = Style.Instance.GetAttribute(style) as Attributes;
            if(attrs != null)
                InitCategoryTab(attrs);
            else
                InitCategoryTab(new Attributes());
        }

        public CategoryTab(Attributes attrs) : base(attrs)
        {
            InitCategoryTab(attrs);
        }

        /// <summary>
        /// Setting goes through ChangeTab, so an out-of-range value wraps only when looping is on,
        /// and TabChanged is raised even when the same index is set again.
        /// </summary>
        public int CurrentTabIndex
        {
            get
            {
                return currentIndex;
            }
            set
            {
                ChangeTab(value);
            }
        }

        private bool _isEnableTabFixed;
        /// <summary>
        /// Read by AddTab and UpdateTabAreaPosition at call time; tabs already added keep the size
        /// they were built with.
        /// </summary>
        public bool IsEnableTabFixed
        {
            get
            {
                return _isEnableTabFixed;
            }

            set
            {
                _isEnableTabFixed = value;
            }
        }

        private int _fixedTabLength;
        public int FixedTabLength
        {
            get
            {
                return _fixedTabLength;
            }

            set
            {
                _fixedTabLength = value;
            }
        }

        private bool _isEnableLooping;

        public bool IsEnableLooping
        {
            get
            {
                return _isEnableLooping;
            }

            set
            {
                _isEnableLooping = value;
            }
        }

        public event EventHandler<CategoryTabEventArgs> CategoryTabEventHandlers
        {
            add
            {
                categoryTabEventHandlers += value;
            }
            remove
            {
                categoryTabEventHandlers -= value;
            }
        }

        /// <summary>
        /// Builds a tab, puts it into itemList and the layout, re-applies the current index, and
        /// shows the side shadows if a horizontal strip is now wider than the widget. A width or
        /// height of -1 means unset. The length along the strip comes from FixedTabLength when
        /// fixed tabs are on, and an unset cross size defaults to the widget's. Example: horizontal
        /// strip, fixed tabs on, FixedTabLength 200, widget height 80; AddTab(attr) builds a 200x80
        /// tab. An index of -1, or any index at or past the end, appends the tab.
        /// </summary>
        public void AddTab(CategoryTabItem.Attributes itemTabAttr, int width = -1, int height = -1, int index = -1)
        {
            int tabWidth = width;
            int tabHeight = height;

            /* do layout alignment */
            if (tabAreaView.LayoutDirection == AlignmentDirection.Horizontal)
            {
                /* if enable tab fixed */
                if (IsEnableTabFixed)
                    tabWidth = FixedTabLength;

                /* height not set, use widget height for default */
                if (tabHeight == -1)
                    tabHeight = this.Size.H;
            }
            else    /* Vertical */
            {
                /* if enable tab fixed */
                if (IsEnableTabFixed)
                    tabHeight = FixedTabLength;

                /* width not set, use widget width for default */
                if (tabWidth == -1)
                    tabWidth = this.Size.W;
            }

            CategoryTabItem categoryTabItem = new CategoryTabItem(itemTabAttr, tabWidth, tabHeight);
            if (index == -1)
            {
                itemList.Add(categoryTabItem);
                tabAreaView.Add(itemList[itemList.Count - 1]);
            }
            else if (index >= itemList.Count)
            {
                itemList.Add(categoryTabItem);
                tabAreaView.Add(itemList[itemList.Count - 1]);
            }
            else
            {
                // For an insert, the new tab is appended to the layout first. Each later tab is
                // then removed and appended again in list order, so that in the layout they all
                // follow the new tab and the layout's order matches itemList.
                itemList.Insert(index, categoryTabItem);
                tabAreaView.Add(itemList[index]);
                for (int i = index + 1; i < itemList.Count; i++)
                {
                    tabAreaView.RemoveItem(itemList[i]);
                    tabAreaView.AddItem(itemList[i]);
                }
            }

            // currentIndex is -1 only after RemoveTab has emptied the list; in that case the new
            // tab becomes current.
            if (currentIndex == -1)
                currentIndex = 0;

            // Refreshes the tab states and raises TabChanged even when the index itself does not
            // change.
            ChangeTab(currentIndex);

            /* handle shadow image */
            if (tabAreaView.LayoutDirection == AlignmentDirection.Horizontal && tabAreaView.W > this.W)
            {
                ShowLeftRightShadowImage(true);
            }
        }

        /// <summary>
        /// Adds a tab with the shared item attributes and the default size, then sets its text. An
        /// index at or past the end caused an append, so the text goes to the last tab; an index
        /// within range gets the text on the tab inserted there. Example: with three tabs,
        /// AddTab("x", 5) appends, the count becomes 4, 5 &gt;= 4, so itemList[3] gets "x".
        /// </summary>
        public void AddTab(string tabText, int index = -1)
        {
            AddTab(itemTabAttr, -1, -1, index);
            if (index < 0 || index >= itemList.Count)
                itemList[itemList.Count - 1].textContent.Text = tabText;
            else
                itemList[index].textContent.Text = tabText;
        }

        /// <summary>
        /// Removes the tab at index, or the last tab when index is at or past the end. It then
        /// moves currentIndex so it still names a valid tab, and calls ChangeTab. Removing the
        /// final remaining tab sets currentIndex to -1 and returns without raising an event.
        /// </summary>
        public void RemoveTab(int index)
        {
            if (itemList.Count == 0)
                return;

            if (index < itemList.Count)
            {
                itemList[index].Dispose();
                tabAreaView.RemoveItem(itemList[index]);
                itemList.RemoveAt(index);
                /* handle current index */
                if (itemList.Count == 0)
                {
                    currentIndex = -1;
                    return;
                }
                else
                {
                    // A current tab that sat after the removed one shifts down by one. If the
                    // current tab itself was removed and index is now at or past the last
                    // position, the previous tab becomes current. Example: tabs A, B, C with B
                    // current; RemoveTab(1) leaves A, C, 1 >= 1, so A becomes current. With A
                    // current, RemoveTab(0) leaves B, C and index 0 now names B.
                    if (currentIndex > index || (currentIndex == index && index >= itemList.Count - 1))
                        currentIndex--;
                }
            }
            else
            {
                itemList[itemList.Count - 1].Dispose();
                tabAreaView.RemoveItem(itemList[itemList.Count - 1]);
                itemList.RemoveAt(itemList.Count - 1);
                /* handle current index */
                if (itemList.Count == 0)
                {
                    currentIndex = -1;
                    return;
                }
                else
                {
                    // The last tab was removed; if it was the current tab, the new last tab takes
                    // over.
                    if (currentIndex == itemList.Count)
                        currentIndex--;
                }
            }

            /* change select index to 0*/
            if (currentIndex < 0 && itemList.Count > 0)
            {
                // Handles two tabs with tab 0 current and RemoveTab(0): the count drops to 1, 0 >=
                // 0 decrements currentIndex to -1, and it is reset to 0 here.
                currentIndex = 0;
            }

            // Also moves the strip so the new current tab is in view.
            ChangeTab(currentIndex);

            /* handle shadow image */
            if (tabAreaView.LayoutDirection == AlignmentDirection.Horizontal && tabAreaView.W < this.W)
            {
                // Hides the side shadows once a horizontal strip fits inside the widget.
                ShowLeftRightShadowImage(false);
            }
        }

        public void SetTabBGImage(string imagePath)
        {
            if (backgroundImage != null)
                backgroundImage.URI = imagePath;
        }

        /// <summary>
        /// Indexes outside 0 to Count-1 are ignored.
        /// </summary>
        public void SetTabText(string text, int index)
        {
            if (index < 0 || index >= itemList.Count)
                return;

            itemList[index].textContent.Text = text;
        }

        /// <summary>
        /// Changes only the shared item attributes. Tabs show the new colour the next time their
        /// state is set or when a tab is built. The state is cast to int to index ItemBGColor.
        /// </summary>
        public void SetTabItemBGColor(CategoryTabState state, Color color)
        {
            itemTabAttr.ItemBGColor[(int)state] = color;
        }

        public int NumberOfTab()
        {
            return itemList.Count;
        }


        /* if some code remove a tab and call this api to change tab unexpectedly, we need check some situation */
        public void ChangeTab(int index)
        {
            // With no tabs nothing happens, and no event is raised.
            if (itemList.Count == 0)
                return;

            // An index below 0 or past the end only has an effect when looping is on. The other
            // end then becomes current, and while the widget has focus the old end tab is
            // unselected and the new one highlighted. Example: three tabs with index 2 current;
            // the Right key calls ChangeTab(3), which makes index 0 current. Without looping the
            // index stays as it was.
            if (index < 0)
            {
                if (IsEnableLooping)
                {
                    if (this.IsFocused == true)
                    {
                        itemList[0].ChangeState(itemTabAttr, CategoryTabState.StateUnselected);
                    }

                    currentIndex = itemList.Count - 1;
                    if (this.IsFocused == true)
                    {
                        itemList[currentIndex].ChangeState(itemTabAttr, CategoryTabState.StateHighlighted);
                    }

                }
            }
            else if (index >= itemList.Count)
            {
                if (IsEnableLooping)
                {
                    if (this.IsFocused == true)
                    {
                        itemList[itemList.Count - 1].ChangeState(itemTabAttr, CategoryTabState.StateUnselected);
                    }

                    currentIndex = 0;
                    if (this.IsFocused == true)
                    {
                        itemList[currentIndex].ChangeState(itemTabAttr, CategoryTabState.StateHighlighted);
                    }

                }
            }
            else
            {
                // A real change unselects the old tab and marks the new one highlighted when the
                // widget is focused, or selected otherwise. Choosing the current index again only
                // highlights it again, and only under focus.
                if (currentIndex != index)
                {
                    itemList[currentIndex].ChangeState(itemTabAttr, CategoryTabState.StateUnselected);

                    currentIndex = index;
                    if (this.IsFocused == true)
                    {
                        itemList[currentIndex].ChangeState(itemTabAttr, CategoryTabState.StateHighlighted);
                    }
                    else
                    {
                        itemList[currentIndex].ChangeState(itemTabAttr, CategoryTabState.StateSelected);
                    }

                }
                else
                {
                    if (this.IsFocused == true)
                    {
                        itemList[index].ChangeState(itemTabAttr, CategoryTabState.StateHighlighted);
                    }
                }
            }

            /* trigger event for notifying index changed even if index change to same */
            CategoryTabEventArgs tabEvenHandle = new CategoryTabEventArgs();
            // Raised on every call while tabs exist, even when the index did not move; param
            // carries the resulting currentIndex.
            tabEvenHandle.EventType = CategoryTabEventType.TabChanged;
            tabEvenHandle.param = currentIndex;
            OnTabEvent(tabEvenHandle);

            /* update tabAreaView's layout */
            UpdateTabAreaPosition();
        }

        /* KeyHandler */
        protected bool OnKeyEvent(object o, KeyEventArgs e)
        {
            // Only key-down events act. Left and Right move by one in a horizontal strip, Up and
            // Down in a vertical one, and ChangeTab decides whether to wrap or stop at the ends.
            // The method returns false in every case.
            switch(e.Type)
            {
                case KeyEventType.Down:
                    {
                        if (tabAreaView.LayoutDirection == AlignmentDirection.Horizontal)
                        {
                            if (e.Value == KeyCode.Left)
                            {
                                ChangeTab(currentIndex - 1);
                            }
                            else if (e.Value == KeyCode.Right)
                            {
                                ChangeTab(currentIndex + 1);
                            }
                        }
                        else
                        {
                            if (e.Value == KeyCode.Up)
                            {
                                ChangeTab(currentIndex - 1);
                            }

                            if (e.Value == KeyCode.Down)
                            {
                                ChangeTab(currentIndex + 1);
                            }
                        }
                    }
                    break;

                default:
                    break;
            }
            return false;
        }

        /// <summary>
        /// Focus in runs ChangeTab again on the current index, which highlights that tab and raises
        /// TabChanged; focus out drops it to selected. Nothing happens while currentIndex is -1 or
        /// otherwise outside the list.
        /// </summary>
        protected void OnFocusEvent(object o, FocusEventArgs e)
        {
            if (currentIndex < 0 || currentIndex >= itemList.Count)
                return;

            switch(e.FocusType)
            {
                case FocusType.In:
                    ChangeTab(currentIndex);
                    break;

                case FocusType.Out:
                    itemList[currentIndex].ChangeState(itemTabAttr, CategoryTabState.StateSelected);
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Calls the handlers synchronously, with this CategoryTab as sender.
        /// </summary>
        protected void OnTabEvent(CategoryTabEventArgs e)
        {
            if(categoryTabEventHandlers != null)
            {
                categoryTabEventHandlers(this, e);
            }
        }

        /// <summary>
        /// Called once by every constructor. It copies the settings, builds the tab strip and the
        /// background, and hooks up the key and focus handlers.
        /// </summary>
        void InitCategoryTab(Attributes attrs)
        {
            IsEnableTabFixed = attrs.IsEnableTabFixed;
            FixedTabLength = attrs.FixedTabLength;
            IsEnableLooping = attrs.IsEnableLooping;
            itemTabAttr = attrs.ItemTabAttr;
            leftShadowImageAttr = attrs.LeftShadowImageAttr;
            rightShadowImageAttr = attrs.RightShadowImageAttr;

            /* set background color*/
            if (attrs.Color != null)
                this.Color = attrs.Color;

            if (attrs.Size != null)
            {
                this.Size = attrs.Size;
                this.ClipArea = new ClipArea(0, 0, this.W, this.H);
            }

            /* Create layout container that can contain n number of tabs */
            FlowLayout.Attributes tabAreaAttr = new FlowLayout.Attributes();
            tabAreaAttr.LayoutDirection = attrs.Alignment;
            tabAreaAttr.Spacing = attrs.TabSpace;
            tabAreaAttr.FillStyle = FlowLayout.FillStyle.Self;
            tabAreaAttr.Wrap = FlowLayout.WrapType.NoWrap;
            tabAreaAttr.Color = new Color(0, 0, 0, 0);
            // A size of -1,-1 together with the wrap-content flags below lets the strip take the
            // combined size of its tabs. UpdateTabAreaPosition relies on that size when it
            // compares W or H with the widget.
            tabAreaAttr.Size = new Size(-1, -1);

            tabAreaView = new FlowLayout(tabAreaAttr);
            /* It is important to set HorizontalWrapContent and VerticalWrapContent as true. */
            tabAreaView.HorizontalWrapContent = true;
            tabAreaView.VerticalWrapContent = true;
            this.Add(tabAreaView);

            /* category tab background, image + shadow */
            categoryTabBGView = new ContentView();
            categoryTabBGView.Color = new Color(0, 0, 0, 0);
            // Sized from the widget's size at this point, so it matches the Size given in the
            // attributes.
            categoryTabBGView.Size = this.Size;
            Add(categoryTabBGView);

            backgroundImage = new ImageContent(attrs.BGmageAttr);
            backgroundImage.Size = this.Size;
            categoryTabBGView.AddContent(backgroundImage);
            titleShadowImage = new ImageContent(attrs.TitleShadowImageAttr);
            categoryTabBGView.AddContent(titleShadowImage);

            /* event handler */
            this.KeyEvent += new KeyHandler(OnKeyEvent);
            // These two handlers drive all tab changes that come from user input.
            this.FocusEvent += new EventHandler<FocusEventArgs>(OnFocusEvent);
        }

        /// <summary>
        /// Moves the strip along its axis so the current tab is visible. A tab's X or Y is added to
        /// the strip's offset, so it is treated as a position inside the strip. Nothing is done
        /// when there is no valid current tab.
        /// </summary>
        void UpdateTabAreaPosition()
        {
            if (currentIndex < 0 || currentIndex >= itemList.Count)
                return;

            /* handle horizontal */
            if (tabAreaView.LayoutDirection == AlignmentDirection.Horizontal)
            {
                int tabAreaX = tabAreaView.X;
                int tabItemX = itemList[currentIndex].X;
                // A strip shorter than the widget is centred. Example: widget W 1920 and strip
                // width 1200 give X 360.
                if (tabAreaView.W < this.W)
                {
                    /* keep the same y as its parent */
                    tabAreaView.X = (this.W - tabAreaView.W) / 2;

                }
                else if (tabAreaView.W + tabAreaX < this.W)
                {
                    // The strip's right end has come inside the widget, so the strip is aligned to
                    // the right edge. Example: W 1000 and a strip 1500 wide at X -700 end at 800;
                    // the strip moves to X -500.
                    tabAreaView.X = this.W - tabAreaView.W;
                }
                else if (currentIndex == 0)
                {
                    // The first tab pins the strip to the left edge.
                    tabAreaView.X = 0;
                }
                else if (IsEnableTabFixed)
                {
                    // With fixed tabs, a tab sticking out on the right moves the strip left by the
                    // overhang plus half a tab, so part of the next tab shows; the last tab is
                    // only brought flush. Example: W 1000, tab length 200, strip X 0, tab X 900
                    // gives an overhang of 100. X becomes -200, or -100 for the last tab.
                    if (tabAreaX + tabItemX + FixedTabLength > this.W)
                    {
                        if (itemList.Count - 1 == currentIndex)
                            tabAreaView.X = tabAreaX - (tabAreaX + tabItemX + FixedTabLength - this.W);
                        else
                            tabAreaView.X = tabAreaX - (tabAreaX + tabItemX + FixedTabLength - this.W + (FixedTabLength / 2));
                    }
                    else if (tabAreaX + tabItemX < 0)
                    {
                        // A tab cut off on the left moves the strip right by the hidden part plus
                        // half a tab. Example: strip X -600 and tab X 500 sum to -100, so X
                        // becomes -600 + 100 + 100 = -400 and the tab starts at 100.
                        tabAreaView.X = tabAreaX + ((-(tabAreaX + tabItemX)) + (FixedTabLength / 2));
                    }
                }
                else
                {
                    /* just keep, after ChangeTab API is finished, the current tab will always be on window */
                    /* dev don't tell us tab width is less than widget width , or if current tab is left of right of widget */
                }
            }
            else    /* Vertical */
            {
                // Applies the same rules as the horizontal branch, using Y and H.
                int tabAreaY = tabAreaView.Y;
                int tabItemY = itemList[currentIndex].Y;

                if (tabAreaView.H < this.H)
                {
                    /* keep the same x as its parent */
                    tabAreaView.Y = (this.H - tabAreaView.H) / 2;

                }
                else if (tabAreaView.H + tabAreaY < this.H)
                {
                    tabAreaView.Y = this.H - tabAreaView.H;
                }
                else if (currentIndex == 0)
                {
                    tabAreaView.Y = 0;
                }
                else if (IsEnableTabFixed)
                {
                    if (tabAreaY + tabItemY + FixedTabLength > this.H)
                    {
                        if (itemList.Count - 1 == currentIndex)
                            tabAreaView.Y = tabAreaY - (tabAreaY + tabItemY + FixedTabLength - this.H);
                        else
                            tabAreaView.Y = tabAreaY - (tabAreaY + tabItemY + FixedTabLength - this.H + (FixedTabLength / 2));
                    }
                    else if (tabAreaY + tabItemY < 0)
                    {
                        tabAreaView.Y = tabAreaY + ((-(tabAreaY + tabItemY)) + (FixedTabLength / 2));
                    }
                }
                else
                {
                    /* just keep, after ChangeTab API is finished, the current tab will always be on window */
                    /* dev don't tell us tab height is less than widget height , or if current tab is above or below the widget */
                }
            }
        }

        /// <summary>
        /// Creates each side shadow from its stored attributes the first time it is shown and adds
        /// it to the background view; later calls only show or hide it. Hiding before either shadow
        /// exists does nothing.
        /// </summary>
        void ShowLeftRightShadowImage(bool isShow)
        {
            if (isShow)
            {
                if (leftShadowImage == null)
                {
                    leftShadowImage = new ImageContent(leftShadowImageAttr);

                    categoryTabBGView.AddContent(leftShadowImage);

                    leftShadowImage.Show();
                }
                else
                    leftShadowImage.Show();

                if (rightShadowImage == null)
                {
                    rightShadowImage = new ImageContent(rightShadowImageAttr);

                    categoryTabBGView.AddContent(rightShadowImage);

                    rightShadowImage.Show();
                }
                else
                    rightShadowImage.Show();
            }
            else
            {
                if (leftShadowImage != null)
                    leftShadowImage.Hide();

                if (rightShadowImage != null)
                    rightShadowImage.Hide();
            }
        }
    }
}
