using Tizen.NUI.BaseComponents;
using Tizen.NUI;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Tizen.TV.NUI
{
    /// <summary>
    /// Focusable Control that keeps copies of its Attributes, the layout records for groups and
    /// items, per-type stacks of reusable views, and one shared instance of each list-wide
    /// animation. Subclasses can hook the appear and select animations and override the focus and
    /// scale handlers.
    /// </summary>
    public class LinearView : Control
    {
        /// <summary>
        /// The attributes for LinearListView.
        /// </summary>
        public class Attributes : Control.Attributes
        {
            /// <summary>
            /// Left margin before the first group; AddGroup uses it as group 0's X, and
            /// IsNeedScroll scrolls back to it when focus returns to the very first item and no fix
            /// area exists.
            /// </summary>
            public int ListLeftPadding;

            /// <summary>
            /// Added after the last item's right edge to form itemGroup's width, and kept free at
            /// the right edge when scrolling to the last item or paging right.
            /// </summary>
            public int ListRightPadding;
            /// <summary>
            /// The gap between different groups, it appears as divider.
            /// </summary>
            public int GroupSpacing;

            /// <summary>
            /// The gap between different items in same group.
            /// </summary>
            public int ItemSpacing;

            /// <summary>
            /// Y of every item rect set by AddItemToLast; item dividers and the moving indicator
            /// take their Y from the item rect as well.
            /// </summary>
            public int ItemTopPad;

            /// <summary>
            /// Image of the divider placed in the gap after each group except the last; when null,
            /// AddGroupDivider creates no group dividers at all.
            /// </summary>
            public string GroupDividerURL = null;

            /// <summary>
            /// Size of the group divider image, which is centred at the top of a container that is
            /// groupSpace wide and as tall as the group.
            /// </summary>
            public Size GroupDividerSize;

            /// <summary>
            /// Vertical offset of the group divider image inside its container.
            /// </summary>
            public float GroupDividerPosY;

            /// <summary>
            /// Image of the divider drawn in the gap between items; when null, AddItemDivider
            /// attaches none. Even with an image, IsNeedItemDivider keeps dividers hidden when
            /// ItemSpacing is zero.
            /// </summary>
            public string ItemDividerURL = null;

            /// <summary>
            /// Size of the item divider image, centred at the top of a container that is
            /// ItemSpacing wide and as tall as the item.
            /// </summary>
            public Size ItemDividerSize;

            /// <summary>
            /// Vertical offset of the item divider image inside its container.
            /// </summary>
            public float ItemDividerPosY;

            /// <summary>
            /// The number of preload item before first visible item by list.
            /// </summary>
            public int PreloadFrontItemSize;

            /// <summary>
            /// The number of preload item after last visible item by list.
            /// </summary>
            public int PreloadBackItemSize;
            /// <summary>
            /// Duration in milliseconds handed to the LinkerAnimation that scrolls itemGroup.
            /// </summary>
            public int ScrollAniDuration;

            /// <summary>
            /// Whether the last item of the last group gets a visible divider; the last item of
            /// every other group keeps its divider hidden regardless.
            /// </summary>
            public bool StateLastItemDividerEnable = false;

            /// <summary>
            /// Idle time in milliseconds after focus settles before the remind timer fires and
            /// pulses the focused item.
            /// </summary>
            public uint RemindTimerInterval;
            /// <summary>
            /// Remind pulse timing in milliseconds: a breath-out moves toward the select scale, a
            /// breath-in returns to the focus scale, and the interval is the pause between the two
            /// breaths; PlayRemindAni builds the timeline from these three values.
            /// </summary>
            public int RemindBreathOutDuration;
            public int RemindBreathInDuration;
            public int RemindIntervalDuration;

            /// <summary>
            /// Duration shared by the per-item and per-group position animations, the scale
            /// animations and the focus-change animation itemAni.
            /// </summary>
            public int ItemPosXAniDuration;
            /// <summary>
            /// Stagger in milliseconds between successive loaded items during a bounce, so the
            /// whole bounce lasts BounceBackAniDuration + (loaded count - 1) * delay; with the
            /// defaults and 12 loaded items that is 200 + 11 * 50 = 750 ms.
            /// </summary>
            public int BounceBackAniDelay;
            public int BounceBackAniDuration;
            /// <summary>
            /// Length of one looping float cycle of the item being moved; OnMoveStateChange splits
            /// it into quarters.
            /// </summary>
            public int FloatingAniDuration;

            /// <summary>
            /// Pixels by which each element overshoots when the list bounces at either end.
            /// </summary>
            public float BounceBackOffset;
            /// <summary>
            /// Extra room in pixels around the item in move mode; GetPositionMoveOffset adds it
            /// once for the first item and twice for any other.
            /// </summary>
            public float MoveOffset;
            /// <summary>
            /// Vertical amplitude of the float animation, applied both above and below the item's
            /// resting Y.
            /// </summary>
            public float FloatingOffset;
            /// <summary>
            /// Added to ItemSpacing in Initialize to form focusOffset, which reduces the distance
            /// later items are pushed while an item is focused.
            /// </summary>
            public float FocusOffset;

            /// <summary>
            /// Fade duration of the scroll bar, and below it the time the bar stays visible after a
            /// scroll before it fades out.
            /// </summary>
            public int ScrollBarOpacityAniDuration;
            public uint ScrollBarTimerInterval;

            /// <summary>
            /// Duration of the alpha fade-in of itemGroup that ends a jump of focus through
            /// SetFocusTo, MoveToFirst, MoveToLast or a page move.
            /// </summary>
            public int JumpFocusAniDuration;
            /// <summary>
            /// Duration of the scroll that brings itemGroup back after CancelMoveMode.
            /// </summary>
            public int CancelMovingAniDuration;

            /// <summary>
            /// Arrow images placed at both ends of the moving indicator; UpdateMovingIndicator
            /// hides an arrow when the item cannot move further that way.
            /// </summary>
            public string LeftArrowURL = "";
            public string RightArrowURL = "";

            /// <summary>
            /// When true, group 0 is a fixed area: its views and divider are added to the
            /// LinearView itself instead of itemGroup, its items never unload and focus moves
            /// inside it never scroll, and the scroll area starts after it.
            /// </summary>
            public bool HasFixArea;
            /// <summary>
            /// Item spacing used only inside the fixed group 0.
            /// </summary>
            public int FixAreaItemSpace;

            /// <summary>
            /// Default values; the divider URLs and sizes are left unset, so no dividers are drawn
            /// unless a style supplies them.
            /// </summary>
            public Attributes()
            {
                ListLeftPadding = 40;
                ListRightPadding = 40;
                GroupSpacing = 40;
                ItemSpacing = 2;
                ItemTopPad = 70;

                PreloadFrontItemSize = 3;
                PreloadBackItemSize = 3;

                ScrollAniDuration = 100;
                RemindTimerInterval = 3000;
                RemindBreathOutDuration = 500;
                RemindBreathInDuration = 668;
                RemindIntervalDuration = 83;
                ItemPosXAniDuration = 200;
                BounceBackAniDelay = 50;
                BounceBackAniDuration = 200;
                FloatingAniDuration = 2000;
                BounceBackOffset = 10;
                MoveOffset = 50;
                FloatingOffset = 30;
                FocusOffset = 0;
                ScrollBarOpacityAniDuration = 200;
                ScrollBarTimerInterval = 1000;

                JumpFocusAniDuration = 300;
                CancelMovingAniDuration = 200;
                HasFixArea = false;
                FixAreaItemSpace = 10;
            }

            /// <summary>
            /// With a null source only the base constructor runs and the fields keep their
            /// initializers; otherwise every field is copied, and Size references are shared with
            /// the source rather than duplicated.
            /// </summary>
            public Attributes(Attributes attrs) : base(attrs)
            {
                if (null == attrs)
                {
                    return;
                }

                ListLeftPadding = attrs.ListLeftPadding;
                ListRightPadding = attrs.ListRightPadding;
                GroupSpacing = attrs.GroupSpacing;
                ItemSpacing = attrs.ItemSpacing;
                ItemTopPad = attrs.ItemTopPad;
                GroupDividerURL = attrs.GroupDividerURL;
                GroupDividerSize = attrs.GroupDividerSize;
                GroupDividerPosY = attrs.GroupDividerPosY;
                ItemDividerURL = attrs.ItemDividerURL;
                ItemDividerSize = attrs.ItemDividerSize;
                ItemDividerPosY = attrs.ItemDividerPosY;
                PreloadFrontItemSize = attrs.PreloadFrontItemSize;
                PreloadBackItemSize = attrs.PreloadBackItemSize;
                ScrollAniDuration = attrs.ScrollAniDuration;
                StateLastItemDividerEnable = attrs.StateLastItemDividerEnable;
                RemindTimerInterval = attrs.RemindTimerInterval;
                RemindBreathOutDuration = attrs.RemindBreathOutDuration;
                RemindBreathInDuration = attrs.RemindBreathInDuration;
                RemindIntervalDuration = attrs.RemindIntervalDuration;
                ItemPosXAniDuration = attrs.ItemPosXAniDuration;
                BounceBackAniDelay = attrs.BounceBackAniDelay;
                BounceBackAniDuration = attrs.BounceBackAniDuration;
                FloatingAniDuration = attrs.FloatingAniDuration;
                BounceBackOffset = attrs.BounceBackOffset;
                MoveOffset = attrs.MoveOffset;
                FloatingOffset = attrs.FloatingOffset;
                FocusOffset = attrs.FocusOffset;
                ScrollBarOpacityAniDuration = attrs.ScrollBarOpacityAniDuration;
                ScrollBarTimerInterval = attrs.ScrollBarTimerInterval;
                JumpFocusAniDuration = attrs.JumpFocusAniDuration;
                CancelMovingAniDuration = attrs.CancelMovingAniDuration;
                LeftArrowURL = attrs.LeftArrowURL;
                RightArrowURL = attrs.RightArrowURL;
                HasFixArea = attrs.HasFixArea;
                FixAreaItemSpace = attrs.FixAreaItemSpace;
            }

            /// <summary>
            /// Builds the copy through the copy constructor; the object initializer then assigns
            /// the same values a second time.
            /// </summary>
            public override Control.Attributes Clone()
            {
                Attributes attrs = new Attributes(this)
                {
                    ListLeftPadding = this.ListLeftPadding,
                    ListRightPadding = this.ListRightPadding,
                    GroupSpacing = this.GroupSpacing,
                    ItemSpacing = this.ItemSpacing,
                    ItemTopPad = this.ItemTopPad,
                    GroupDividerURL = this.GroupDividerURL,
                    GroupDividerSize = this.GroupDividerSize,
                    GroupDividerPosY = this.GroupDividerPosY,
                    ItemDividerURL = this.ItemDividerURL,
                    ItemDividerSize = this.ItemDividerSize,
                    ItemDividerPosY = this.ItemDividerPosY,
                    PreloadFrontItemSize = this.PreloadFrontItemSize,
                    PreloadBackItemSize = this.PreloadBackItemSize,
                    ScrollAniDuration = this.ScrollAniDuration,
                    StateLastItemDividerEnable = this.StateLastItemDividerEnable,
                    RemindTimerInterval = this.RemindTimerInterval,
                    RemindBreathOutDuration = this.RemindBreathOutDuration,
                    RemindBreathInDuration = this.RemindBreathInDuration,
                    RemindIntervalDuration = this.RemindIntervalDuration,
                    ItemPosXAniDuration = this.ItemPosXAniDuration,
                    BounceBackAniDelay = this.BounceBackAniDelay,
                    BounceBackAniDuration = this.BounceBackAniDuration,
                    FloatingAniDuration = this.FloatingAniDuration,
                    BounceBackOffset = this.BounceBackOffset,
                    MoveOffset = this.MoveOffset,
                    FloatingOffset = this.FloatingOffset,
                    FocusOffset = this.FocusOffset,
                    ScrollBarOpacityAniDuration = this.ScrollBarOpacityAniDuration,
                    ScrollBarTimerInterval = this.ScrollBarTimerInterval,
                    JumpFocusAniDuration = this.JumpFocusAniDuration,
                    CancelMovingAniDuration = this.CancelMovingAniDuration,
                    LeftArrowURL = this.LeftArrowURL,
                    RightArrowURL = this.RightArrowURL,
                    HasFixArea = this.HasFixArea,
                    FixAreaItemSpace = this.FixAreaItemSpace
                };
                return attrs;
            }
        }

        /// <summary>
        /// Mutable float rectangle used for layout. Item and group rects are positions inside
        /// itemGroup; visible-area rects give the window of itemGroup that the scroll area shows.
        /// </summary>
        protected class Rect
        {
            public Rect()
            {
                X = 0;
                Y = 0;
                W = 0;
                H = 0;
            }

            public Rect(float x, float y, float w, float h)
            {
                X = x;
                Y = y;
                W = w;
                H = h;
            }

            public float X { get; set; }
            public float Y { get; set; }
            public float W { get; set; }
            public float H { get; set; }

            /// <summary>
            /// Shallow copy, which is independent of the source because all four members are
            /// floats.
            /// </summary>
            public Rect Clone()
            {
                Rect copy = this.MemberwiseClone() as Rect;

                return copy;
            }

            /// <summary>
            /// Value equality on all four coordinates; null or any object that is not a Rect
            /// compares unequal.
            /// </summary>
            public override bool Equals(object obj)
            {
                Rect me = this;
                Rect rect = obj as Rect;

                if (null == rect)
                {
                    return false;
                }

                return (me.X == rect.X) && (me.Y == rect.Y) && (me.W == rect.W) && (me.H == rect.H);
            }

            public override int GetHashCode()
            {
                int hash = base.GetHashCode();

                return hash;
            }
        }

        /// <summary>
        /// Layout record of one list slot. rect holds the resting position and only changes on
        /// insert, delete, move or group shifts; itemView and divider are set only while the item
        /// is loaded and go to the recycle stacks or are disposed on unload. LoadItem and
        /// AddItemDivider create the animations, so any of them may be null before the first load.
        /// </summary>
        protected class Item
        {
            /// <summary>
            /// groupIndex and index locate the item; index is kept equal to its slot in the group's
            /// list by InsertItem, DeleteItem and MoveItem.
            /// </summary>
            public int groupIndex;
            public int index;
            public Rect rect;
            /// <summary>
            /// Container for the item divider, placed at the item's right edge plus the same offset
            /// the item is pushed by.
            /// </summary>
            public View divider;
            public ImageView dividerContent;
            public View itemView;
            public Animation scaleUpAni;
            public Animation scaleDnAni;
            public Animation itemPosXAni;
            public Animation dividerPosXAni;

            public Item()
            {
                rect = new Rect(0, 0, 0, 0);
            }

            /// <summary>
            /// Snaps the view to its rect, shifted right by offset, and sets its size; running
            /// animations are cancelled first so none of them overwrites the new values afterwards.
            /// </summary>
            public void RelayoutItemView(float offset)
            {
                StopAllAni();

                if (itemView != null)
                {
                    itemView.PositionX = rect.X + offset;
                    itemView.PositionY = rect.Y;
                    itemView.Size = new Size(rect.W, rect.H, 0);
                }
            }

            /// <summary>
            /// Moves the view to rect.X + offset, animated unless bAni is false, then the divider
            /// by the same offset. A playing position animation is cancelled and cleared first so
            /// its old target does not fight the new one.
            /// </summary>
            public void ResetItemPosition(float offset, bool bAni = true)
            {
                float posX = rect.X + offset;

                if (itemView != null)
                {
                    if (bAni)
                    {
                        if (itemPosXAni?.State == Animation.States.Playing)
                        {
                            itemPosXAni.Stop(Animation.EndActions.Cancel);
                        }

                        itemPosXAni?.Clear();
                        itemPosXAni?.AnimateTo(itemView, "PositionX", posX);
                        itemPosXAni?.Play();
                    }
                    else
                    {
                        itemView.PositionX = posX;
                    }
                }

                ResetDividerPosition(offset, bAni);
            }

            /// <summary>
            /// Places the divider at the item's right edge plus offset, animated the same way as
            /// the item.
            /// </summary>
            public void ResetDividerPosition(float offset, bool bAni)
            {
                if (divider != null)
                {
                    float posX = rect.X + rect.W + offset;

                    if (bAni)
                    {
                        if (dividerPosXAni?.State == Animation.States.Playing)
                        {
                            dividerPosXAni.Stop(Animation.EndActions.Cancel);
                        }

                        dividerPosXAni?.Clear();
                        dividerPosXAni?.AnimateTo(divider, "PositionX", posX);
                        dividerPosXAni?.Play();
                    }
                    else
                    {
                        divider.PositionX = posX;
                    }
                }
            }

            /// <summary>
            /// Positions the focused item. Items after it are pushed by the full offset, while the
            /// focused item moves by half of it so the extra space is shared on both sides of the
            /// enlarged view; the first item of the list stays at rect.X. For example offset 60
            /// moves a focused item at X 400 to 430, while its divider still gets the full 60.
            /// </summary>
            public void ResetFocusItemPosition(float offset, bool bAni = true)
            {
                float posX = IsFirst ? rect.X : rect.X + offset / 2;
                Logger.Debug(" position = "+posX);

                if (itemView != null)
                {
                    if (bAni)
                    {
                        if (itemPosXAni?.State == Animation.States.Playing)
                        {
                            itemPosXAni.Stop(Animation.EndActions.Cancel);
                        }

                        itemPosXAni?.Clear();
                        itemPosXAni?.AnimateTo(itemView, "PositionX", posX);
                        itemPosXAni?.Play();
                    }
                    else
                    {
                        itemView.PositionX = posX;
                    }
                }

                ResetDividerPosition(offset, bAni);
            }

            /// <summary>
            /// True only for item 0 of group 0, also when group 0 is a fixed area.
            /// </summary>
            public bool IsFirst
            {
                get
                {
                    bool isFirst = (0 == groupIndex) && (0 == index) ? true : false;

                    return isFirst;
                }
            }

            public void ShowDivider()
            {
                divider?.Show();
            }

            public void HideDivider()
            {
                divider?.Hide();
            }

            /// <summary>
            /// Animates Scale to the given value through scaleUpAni or scaleDnAni. Both animations
            /// are cancelled first because focus can enter and leave the same item quickly, leaving
            /// either one running.
            /// </summary>
            public void PlayScaleAni(bool bScaleUp, Vector3 scale)
            {
                if (bScaleUp)
                {
                    if (scaleUpAni?.State == Animation.States.Playing)
                    {
                        scaleUpAni.Stop(Animation.EndActions.Cancel);
                    }

                    if (scaleDnAni?.State == Animation.States.Playing)
                    {
                        scaleDnAni.Stop(Animation.EndActions.Cancel);
                    }

                    scaleUpAni?.Clear();
                    scaleUpAni?.AnimateTo(itemView, "Scale", scale);
                    scaleUpAni?.Play();
                }
                else
                {
                    if (scaleUpAni?.State == Animation.States.Playing)
                    {
                        scaleUpAni.Stop(Animation.EndActions.Cancel);
                    }

                    if (scaleDnAni?.State == Animation.States.Playing)
                    {
                        scaleDnAni.Stop(Animation.EndActions.Cancel);
                    }

                    scaleDnAni?.Clear();
                    scaleDnAni?.AnimateTo(itemView, "Scale", scale);
                    scaleDnAni?.Play();
                }
            }

            /// <summary>
            /// Stops the four item animations with the given end action; Cancel keeps the values
            /// reached so far.
            /// </summary>
            public void StopAllAni(Animation.EndActions action = Animation.EndActions.Cancel)
            {
                scaleUpAni?.Stop(action);
                scaleDnAni?.Stop(action);
                itemPosXAni?.Stop(action);
                dividerPosXAni?.Stop(action);
            }

            /// <summary>
            /// Cancels animations, removes the item view from its parent without disposing it,
            /// removes and disposes the divider, and disposes all four animations.
            /// </summary>
            public void Dispose()
            {
                StopAllAni();

                if (itemView != null)
                {
                    View parent = itemView.Parent;
                    if (parent != null)
                    {
                        parent.Remove(itemView);
                    }
                }

                if (divider != null)
                {
                    View parent = divider.Parent;
                    if (parent != null)
                    {
                        parent.Remove(divider);
                    }

                    divider?.Dispose();
                    divider = null;
                }

                scaleDnAni?.Clear();
                scaleDnAni?.Dispose();
                scaleDnAni = null;

                scaleUpAni?.Clear();
                scaleUpAni?.Dispose();
                scaleUpAni = null;

                itemPosXAni?.Clear();
                itemPosXAni?.Dispose();
                itemPosXAni = null;

                dividerPosXAni?.Clear();
                dividerPosXAni?.Dispose();
                dividerPosXAni = null;
            }
        }

        /// <summary>
        /// Layout record of a group. rect starts at the group's X and its W grows by each item's
        /// width plus spacing (width only for the first item), so EndPos is the last item's right
        /// edge. Title and divider are optional views, each with its own position animation.
        /// </summary>
        protected class Group
        {
            public Group()
            {
                rect = new Rect(0, 0, 0, 0);
                itemList = new List<Item>();
            }

            public int index;
            public Rect rect;
            public View divider;
            public ImageView dividerContent;
            public List<Item> itemList;
            public View title;

            public Animation groupPosXAni;
            public Animation dividerPosXAni;
            public Animation titlePosXAni;

            public List<Item> ItemList
            {
                get
                {
                    return itemList;
                }
            }

            /// <summary>
            /// Null when the group has no items.
            /// </summary>
            public Item FirstItem
            {
                get
                {
                    if (null == itemList || itemList.Count == 0)
                    {
                        return null;
                    }

                    return itemList.ElementAt(0);
                }
            }

            public Item LastItem
            {
                get
                {
                    if (null == itemList || itemList.Count == 0)
                    {
                        return null;
                    }
                    return itemList.Last();
                }
            }

            /// <summary>
            /// A reference already in the list is not added again.
            /// </summary>
            public void AddItem(Item item)
            {
                if (!itemList.Contains(item))
                {
                    itemList.Add(item);
                }
            }

            /// <summary>
            /// Inserts without renumbering; callers must already have shifted the index and rect of
            /// the later items.
            /// </summary>
            public void InsertItem(int index, Item item)
            {
                itemList.Insert(index, item);
            }

            public void RemoveItem(Item item)
            {
                itemList.Remove(item);
            }

            /// <summary>
            /// An out-of-range index makes GetItem log and return null, and List.Remove then finds
            /// nothing to remove.
            /// </summary>
            public void RemoveItem(int itemIndex)
            {
                itemList.Remove(GetItem(itemIndex));
            }

            /// <summary>
            /// Swaps the items at oldIndex and newIndex, which move mode uses for one-step moves:
            /// rects and indices are exchanged and the list slots swapped. The neighbour slides
            /// into the moving item's old slot, and the indicator move is only queued on ani, which
            /// the caller plays.
            /// </summary>
            public void MoveItem(int oldIndex, int newIndex, Animation ani,  float offset, View indicator)
            {
                Item itemA = GetItem(oldIndex);
                Item itemB = GetItem(newIndex);

                // The item that ends up in the last slot hides its divider and the other one shows
                // it, so the last slot keeps a hidden divider.
                if (oldIndex == LastItemIndex)
                {
                    itemA.ShowDivider();
                    itemB.HideDivider();
                }
                if (newIndex == LastItemIndex)
                {
                    itemA.HideDivider();
                    itemB.ShowDivider();
                }

                // The rects are swapped through clones so the two items never share one Rect
                // instance.
                Rect rectTmp = itemB.rect.Clone();
                itemB.rect = itemA.rect.Clone();
                itemA.rect = rectTmp.Clone();

                itemB.index = oldIndex;
                itemA.index = newIndex;

                itemList[oldIndex] = itemB;
                itemList[newIndex] = itemA;

                // Moving right: the neighbour slides left into the old slot with no offset. offset
                // is the indicator offset passed by the caller, so textPosX - offset is just
                // itemA.rect.X.
                if (newIndex > oldIndex)
                {
                    if (null != itemB.itemView)
                    {
                        itemB.ResetItemPosition(0);
                    }

                    if (itemA.itemView != null)
                    {
                        float textPosX = itemA.rect.X + offset;
                        if (null != indicator)
                        {
                            ani.AnimateTo(indicator, "PositionX", textPosX - offset);
                        }
                    }
                }
                else
                {
                    // Moving left: the indicator goes to itemA's new X, pulled left by offset only
                    // when itemA becomes the first item of the list, in the same way
                    // CreateMovingIndicator starts the first item's indicator left of its rect.
                    float indicatorOffset = 0;
                    if (itemA.groupIndex == 0 && itemA.index == 0)
                    {
                        indicatorOffset = offset;
                    }

                    if (indicator != null)
                    {
                        ani.AnimateTo(indicator, "PositionX", itemA.rect.X - indicatorOffset);
                    }
                }

                // Both dividers jump without animation to the new right edges of their items.
                if (itemB.divider != null)
                {
                    itemB.divider.PositionX = itemB.rect.X + itemB.rect.W;
                }

                if (itemA.divider != null)
                {
                    itemA.divider.PositionX = itemA.rect.X + itemA.rect.W;
                }
            }

            public View Title
            {
                get
                {
                    return title;
                }
                set
                {
                    title = value;
                }
            }

            /// <summary>
            /// Left and right edges of the group in itemGroup coordinates.
            /// </summary>
            public float StartPos
            {
                get
                {
                    return rect.X;
                }
            }
            public float EndPos
            {
                get
                {
                    return rect.X + rect.W;
                }
            }

            /**
            * @return the last item of this group, Return -1 if no item
            */
            public int LastItemIndex
            {
                // -1 when the group is empty, so a loop such as "for j = 0; j <= LastItemIndex"
                // runs zero times.
                get
                {
                    int lastIndex = ItemCount > 0 ? (ItemCount - 1) : -1;
                    return lastIndex;
                }
            }

            /**
             *  @return item count in this group
             */
            public int ItemCount
            {
                get
                {
                    int count = itemList != null ? itemList.Count : 0;
                    return count;
                }
            }

            /// <summary>
            /// Moves only items whose index is greater than startIndex; the default -1 moves every
            /// item. MoveRightItems passes the focused index so that only the items to its right
            /// are pushed.
            /// </summary>
            public void ResetItemsPosition(float offset, bool bAni = true, int startIndex = -1)
            {
                foreach (Item i in itemList)
                {
                    if (i.index <= startIndex)
                    {
                        continue;
                    }

                    i.ResetItemPosition(offset, bAni);
                }
            }

            /// <summary>
            /// Places the group divider at the group's right edge plus offset, animated unless bAni
            /// is false.
            /// </summary>
            public void ResetDividerPosition(float offset, bool bAni = true)
            {
                if (divider != null)
                {
                    float posX = rect.X + rect.W + offset;
                    if (bAni)
                    {
                        if (dividerPosXAni?.State == Animation.States.Playing)
                        {
                            dividerPosXAni?.Stop(Animation.EndActions.Cancel);
                        }

                        dividerPosXAni?.Clear();
                        dividerPosXAni?.AnimateTo(divider, "PositionX", posX);
                        dividerPosXAni?.Play();
                    }
                    else
                    {
                        divider.PositionX = posX;
                    }

                    Logger.Debug(" X = " + rect.X + ", Y = " + rect.Y + ", W = " + rect.W + ", H = " + rect.H + " offset = " + offset);
                }
            }

            /// <summary>
            /// Places the title at the group's left edge plus offset, animated unless bAni is
            /// false.
            /// </summary>
            public void ResetTitlePosition(float offset, bool bAni = true)
            {
                if (title != null)
                {
                    float posX = rect.X + offset;
                    if (bAni)
                    {
                        if (titlePosXAni?.State == Animation.States.Playing)
                        {
                            titlePosXAni?.Stop(Animation.EndActions.Cancel);
                        }
                        titlePosXAni?.Clear();
                        titlePosXAni?.AnimateTo(title, "PositionX", posX);
                        titlePosXAni?.Play();
                    }
                    else
                    {
                        title.PositionX = posX;
                    }

                    Logger.Debug(" X = " + rect.X + ", Y = " + rect.Y + ", W = " + rect.W + ", H = " + rect.H + " offset = " + offset);
                }
            }

            /// <summary>
            /// Logs an error and returns null for an out-of-range index instead of throwing.
            /// </summary>
            public Item GetItem(int itemIndex)
            {
                if (itemIndex < 0 || itemIndex >= ItemCount)
                {
                    Logger.Error(" Invalid item index " + itemIndex);
                    return null;
                }
                else
                {
                    return itemList.ElementAt(itemIndex);
                }
            }

            /**
             * @param posX The horizontal position related to item group
             */
            public bool IsPosXCrossGroup(float posX)
            {
                // Inclusive at both ends: a group with X 40 and W 300 contains both 40 and 340.
                bool ret = false;
                if (posX >= rect.X && posX <= rect.X + rect.W)
                {
                    ret = true;
                }
                return ret;
            }

            /// <summary>
            /// Stops the group's own position animations; the items' animations are stopped
            /// separately.
            /// </summary>
            public void StopAllAni(Animation.EndActions action = Animation.EndActions.Cancel)
            {
                groupPosXAni?.Stop(action);
                dividerPosXAni?.Stop(action);
                titlePosXAni?.Stop(action);
            }

            /// <summary>
            /// Disposes the group divider, the three animations and every item, then empties the
            /// list. The title is only unreferenced here, not removed from itemGroup or disposed.
            /// </summary>
            public void Dispose()
            {
                StopAllAni();

                if (null != divider)
                {
                    divider?.Dispose();
                    divider = null;
                }

                if (null != title)
                {
                    title = null;
                }

                groupPosXAni?.Clear();
                groupPosXAni?.Dispose();
                groupPosXAni = null;

                dividerPosXAni?.Clear();
                dividerPosXAni?.Dispose();
                dividerPosXAni = null;

                titlePosXAni?.Clear();
                titlePosXAni?.Dispose();
                titlePosXAni = null;

                foreach (Item i in itemList)
                {
                    i.Dispose();
                }
                itemList.Clear();
            }
        }

        /// <summary>
        /// Inclusive span of items from (startGroupIndex, startItemIndex) to (endGroupIndex,
        /// endItemIndex), walked in list order across group boundaries.
        /// </summary>
        protected class Range
        {
            public Range()
            {
                startGroupIndex = 0;
                startItemIndex = 0;
                endGroupIndex = 0;
                endItemIndex = 0;
            }

            /// <summary>
            /// Arguments follow field order: start group, start item, end group, end item;
            /// Initialize passes all -1 before anything is loaded.
            /// </summary>
            public Range(int a, int b, int c, int d)
            {
                startGroupIndex = a;
                startItemIndex = b;
                endGroupIndex = c;
                endItemIndex = d;
            }

            public int startGroupIndex;
            public int startItemIndex;
            public int endGroupIndex;
            public int endItemIndex;
        }

        /// <summary>
        /// One queued scroll step: the focus move and the itemGroup position the scroll is heading
        /// for, used to load items for that position when the scroll animation reports progress.
        /// </summary>
        private class FocusChangeInfo
        {
            public Item from;
            public Item to;
            public Position itemGroupPos;

            public FocusChangeInfo(Item from, Item to, Position pos)
            {
                this.from = from;
                this.to = to;
                itemGroupPos = pos;
            }
        }

        /// <summary>
        /// Bit flags for StopAnimation. AniMax combines the CancelMovingAni and ScrollAni bits
        /// (value 129) and StopAnimation widens it to 0xFF so that every flag matches.
        /// </summary>
        private enum ListAnimationType
        {
            ScrollAni                   = 1 << 0,
            ItemsAni                    = 1 << 1,
            BounceAni                   = 1 << 2,
            RemindAni                   = 1 << 3,
            FloatingAni                 = 1 << 4,
            ScrollBarOpacityAni         = 1 << 5,
            JumpFocusAni                = 1 << 6,
            CancelMovingAni             = 1 << 7,
            AniMax                      = 1 << 7 | 1 << 0
        }

        /// <summary>
        /// Kinds reported through LinearViewEvent. param holds group and item indices for the focus
        /// events and ListStateChanged; ItemMoved adds the destination item index; ListFocusOut
        /// adds 1 for the Up key and -1 for Down.
        /// </summary>
        public enum ListEventType
        {
            ItemFocusInStart = 0,
            ItemFocusInEnd = 1,
            ItemFocusOutStart = 2,
            ItemFocusOutEnd = 3,
            ItemMoved = 4,
            MoveModeFinished = 5,
            MoveModeCanceled = 6,
            ListStateChanged = 7,
            ListFocusOut = 8
        }

        /// <summary>
        /// Normal: no item enlarged. Focused: the focus item is enlarged. Moving: the focused item
        /// is being moved within its group. Select: focus was lost while StateSelectEnable was set,
        /// so items stay pushed and PlaySelectAni(true) runs.
        /// </summary>
        public enum States
        {
            Normal = 0,
            Focused = 1,
            Moving = 2,
            Select = 3
        }

        /// <summary>
        /// param always has four slots; SendListEvent fills all of them, with zero in unused ones.
        /// </summary>
        public class ListEventArgs : EventArgs
        {
            ListEventType eventType;
            object eventData;
            public int[] param = new int[4];

            public ListEventArgs()
            {
            }

            public object EventData
            {
                get
                {
                    return eventData;
                }
                set
                {
                    eventData = value;
                }
            }

            public ListEventType EventType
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

        /// <summary>
        /// Returned by GetItemCount for an invalid group index.
        /// </summary>
        protected static readonly int INVALID_COUNT = -1;

        /// <summary>
        /// Tolerance for comparing float positions and widths.
        /// </summary>
        protected static readonly float EPSINON = 0.00001f;

        /// <summary>
        /// All groups in order; each group's index equals its position in this list.
        /// </summary>
        protected List<Group> groupList;
        protected GridBridge itemBridge;
        /// <summary>
        /// Clipping viewport in which itemGroup scrolls; with a fix area it starts groupSpace to
        /// the right of group 0 and takes the remaining width.
        /// </summary>
        protected View scrollArea;
        /// <summary>
        /// Container of all scrolling item views, dividers, titles and the moving indicator; its
        /// PositionX is the visible scroll position.
        /// </summary>
        protected View itemGroup;
        /// <summary>
        /// Logical scroll state: X is the scroll position the list is heading for and can differ
        /// from itemGroup.PositionX while an animation plays, W is the content width.
        /// </summary>
        protected Rect itemGroupRect;

        /// <summary>
        /// Copies of the spacing attributes; fixAreaItemSpace applies only inside the fixed group
        /// 0.
        /// </summary>
        protected int groupSpace;
        protected int itemSpace;
        protected int fixAreaItemSpace;

        protected int itemTopPad;

        protected int listLeftPadding;
        protected int listRightPadding;

        protected string groupDividerURL;
        protected Size groupDividerSize;
        protected float groupDividerPosY;

        protected string itemDividerURL;
        protected Size itemDividerSize;
        protected float itemDividerPosY;

        protected int scrollAniDuration;
        protected int itemAniDuration;
        protected int bounceAniDelay;
        protected int bounceAniDuration;
        protected int floatingAniDuration;

        protected uint remindTimerInterval;
        protected int remindBreathOutDuration;
        protected int remindBreathInDuration;
        protected int remindIntervalDuration;

        protected string leftArrowURL;
        protected string rightArrowURL;

        protected ImageView leftArrow;
        protected ImageView rightArrow;
        protected View movingIndicator;

        /// <summary>
        /// Item that is currently enlarged and reported as focused.
        /// </summary>
        protected int curFocusGroupIndex;
        protected int curFocusItemIndex;
        /// <summary>
        /// Target of the last accepted key move; key handling starts from here, so repeated presses
        /// during a scroll keep advancing.
        /// </summary>
        protected int tagFocusGroupIndex;
        protected int tagFocusItemIndex;
        /// <summary>
        /// Item object for the curFocus indices, kept in step by SetCurFocusIndex; the remind timer
        /// pulses it.
        /// </summary>
        protected Item curFocusItem;

        /// <summary>
        /// Inset from each side of the scroll area; scrollRange is the band between the insets, and
        /// focus leaving it starts a scroll.
        /// </summary>
        protected float focusRangeWidth;
        protected Rect scrollRange;

        /// <summary>
        /// Width reduction of the push-aside distance; Initialize sets it to FocusOffset plus
        /// itemSpace.
        /// </summary>
        protected float focusOffset;

        /// <summary>
        /// Items that currently hold, or were last asked to hold, a view; each update compares it
        /// with the wanted range to decide loads and unloads.
        /// </summary>
        protected HashSet<Item> loadedItemSet;
        /// <summary>
        /// Range chosen by the last call to GetChangedItems, preload included.
        /// </summary>
        protected Range loadedItemsRange;
        protected List<Item> loadedItemList;

        /// <summary>
        /// One stack of detached views per bridge item type, indexed by GetItemType; LoadItem
        /// reuses these before asking the bridge for new views.
        /// </summary>
        protected List<View>[] recycledViews;
        protected int viewTypeCount;
        /// <summary>
        /// Stack of hidden item dividers for reuse; created only when itemSpace is non-zero,
        /// otherwise unloaded dividers are not kept.
        /// </summary>
        protected List<View> recycledDividers;

        /// <summary>
        /// Snapshot taken when move mode starts; CancelMoveMode returns the item to
        /// originalItemIndex.
        /// </summary>
        protected float originalItemGroupPosX;
        protected int originalItemIndex;

        private bool isLastItemdividerEnable;
        private bool isMoveEnabled;
        /// <summary>
        /// Set while a jump-focus sequence (shrink, reposition, fade-in, scale up) runs; key moves
        /// are ignored meanwhile, and the new item's scale-up end clears it.
        /// </summary>
        private bool isJumpFocus;
        private bool hasFixArea;
        private bool isDisposed;

        private LinkerAnimation scrollAni;
        private Animation itemAni;
        private Animation bounceAni;
        private Animation remindAni;
        private Animation floatingAni;
        private Animation scrollBarOpacityAni;
        private Animation jumpFocusAni;
        private Animation cancelMovingAni;

        /// <summary>
        /// Pending scroll steps. The first step's focus change runs at once; each later one runs
        /// when the scroll animation's ViaEvent has consumed the step before it.
        /// </summary>
        private Queue<FocusChangeInfo> focusQueue;

        /// <summary>
        /// Time the scroll bar stays visible after the last scroll before fading out.
        /// </summary>
        private uint scrollBarTimerInterval;

        private int scrollBarOpacityAniDuration;
        private ScrollBar scrollBar;
        private Timer scrollBarTimer;

        private int jumpFocusAniDuration;
        private int cancelMovingAniDuration;

        /// <summary>
        /// Subscribers of LinearViewEvent.
        /// </summary>
        private EventHandler<ListEventArgs> LinearEventHandlers;
        /// <summary>
        /// Repeating timer that triggers the remind pulse; it is stopped while a pulse plays and
        /// restarted by remindAni's Finished handler.
        /// </summary>
        private Timer remindTimer;

        private States currentState;

        /**
         * Create a Linear list View with view attribute
         *
         * @param attrs view attribute of LisView
         */
        public LinearView(Attributes attrs, string name = null) : base(attrs, name)
        {
            // Builds all internal containers, animations and timers; no groups exist until a
            // bridge is set.
            Initialize(attrs);
        }

        /**
         * Create a Linear list View with attribute and bind a bridge
         *
         * @param attrs view attribute of LisView
         * @param bridge bind a bridge to LinearView
         */
        public LinearView(Attributes attrs, GridBridge bridge, string name = null) : base(attrs, name)
        {
            // Initialize must run first, since SetBridge uses the scroll area, animations and
            // focus queue it creates.
            Initialize(attrs);
            SetBridge(bridge);
        }

        /**
         * Create a Linear list View with view attribute
         *
         * @param style view attribute of LisView
         */
        public LinearView(string style, string name = null) : base(style, name)
        {
            // Initialize runs only when the style's attributes are LinearView.Attributes.
            Attributes attrs = Style.GetAttribute(style) as Attributes;
            if (null != attrs)
            {
                Initialize(attrs);
            }
        }

        /**
         * @return The number of preload item before first visible item by list.
         */
        public int PreloadFrontItemSize { get; set; }

        /**
         * @return The number of preload item after last visible item by list.
         */
        public int PreloadBackItemSize { get; set; }

        /**
         * IF enablde , Scrolled to the last item of last group when SelectDown to first item of the forst group
         */
        public bool StateLeftCircularEnable { get; set; }

        /**
         * IF enablde , Scrolled to the first item of the first group when SelectDown to last item of the last group
         */
        public bool StateRightCircularEnable { get; set; }

        /**
         * IF enable, play bounce back animation when scroll to the first item or the last item
         */
        public bool StateBounceBackEnable { get; set; }

        /// <summary>
        /// Setting the value also adds or removes the last item's divider immediately through
        /// toggleLastItemDivider.
        /// </summary>
        public bool StateLastItemDividerEnable
        {
            get
            {
                return isLastItemdividerEnable;
            }
            set
            {
                isLastItemdividerEnable = value;
                toggleLastItemDivider(isLastItemdividerEnable);
            }
        }

        /// <summary>
        /// The setter rebuilds scrollRange from the scroll area's size: with width 1920 and value
        /// 100 the range is X 100, W 1720.
        /// </summary>
        public float FocusRangeWidth
        {
            get
            {
                return focusRangeWidth;
            }
            set
            {
                focusRangeWidth = value;
                scrollRange = new Rect(focusRangeWidth, 0, (scrollArea.SizeWidth - focusRangeWidth * 2), scrollArea.SizeHeight);
            }
        }

        /// <summary>
        /// The setter raises ListStateChanged only when the value actually changes; it is internal,
        /// so only this assembly can force a state.
        /// </summary>
        public States CurrentState
        {
            get
            {
                return currentState;
            }

            internal set
            {
                if (currentState != value)
                {
                    currentState = value;
                    SendListEvent(ListEventType.ListStateChanged, curFocusGroupIndex, curFocusItemIndex);
                }
            }
        }

        /**
         * The item position won't changed when select down, play special select animation
         */
        public bool StateSelectEnable { get; set; }

        /**
         * Move item enable/disable.
         */
        public bool StateMoveEnable
        {
            get
            {
                return isMoveEnabled;
            }
            // Changing the value enters or leaves move mode through OnMoveStateChange; entering
            // takes effect only while Focused, otherwise OnFocusGained applies it on the next
            // focus gain.
            set
            {
                PrintDebugInfo("CurrentState = " + CurrentState + ", value = " + value);
                if (isMoveEnabled != value)
                {
                    isMoveEnabled = value;
                    OnMoveStateChange();
                }
            }
        }

        /// <summary>
        /// Copies of the bounce and move offsets from the attributes; MoveOffset feeds
        /// GetPositionMoveOffset and the move indicator.
        /// </summary>
        public float BounceBackOffset { get; set; }
        public float MoveOffset { get; set; }

        /// <summary>
        /// Write-only switch that runs focus gain or loss handling by hand, and only when the view
        /// is not Focusable; for a focusable view the real focus events drive these handlers.
        /// </summary>
        public bool StateSimulateFocusState
        {
            set
            {
                if (!Focusable)
                {
                    if (value)
                    {
                        OnFocusGained(this, null);
                    }
                    else
                    {
                        OnFocusLost(this, null);
                    }
                }
            }
        }

        /// <summary>
        /// Vertical amplitude of the float animation in move mode.
        /// </summary>
        public float FloatingOffset { get; set; }

        /**
         * Set data bidge to LinearView, reset status and load all contents.
         *
         * @param bridge :data provider.
         */
        public void SetBridge(GridBridge bridge)
        {
            // Throws on null. Replacing a bridge unsubscribes from the old one and clears all
            // groups, views and focus indices before the new layout is built; a bridge with no
            // groups is still subscribed so a later data change can fill the list.
            PrintDebugInfo("bridge = " + bridge);
            if (null == bridge)
            {
                throw new ArgumentNullException("[Invalid argument]Bridge is null.");
            }

            if (null != itemBridge)
            {
                itemBridge.DataChangeEvent -= OnDataChange;
                ResetLinearView();
            }

            itemBridge = bridge;
            itemBridge.DataChangeEvent += OnDataChange;

            if (0 == bridge.GetGroupCount())
            {
                return;
            }

            // Order matters: groups and rects must exist before the recycle stacks are sized and
            // Load attaches views.
            RequestLayout();
            SetViewTypeCount(itemBridge.GetItemTypeCount());
            Load();

            /* restore focus when group reload*/
            if (CurrentState == States.Focused || CurrentState == States.Moving)
            {
                // Forcing Normal first gets past OnFocusGained's already-focused check, so the
                // enlargement is rebuilt on the new data.
                CurrentState = States.Normal;
                OnFocusGained(this, null);
            }
        }

        /**
         * @return the data bridge currently
         */
        public GridBridge GetBridge()
        {
            return itemBridge;
        }

        /**
         * List support move focus by pressing direction keys
         *
         * @param keyName the name of the remote controller key,say ""Up"
         */
        public void MoveFocus(string keyName)
        {
            // Key moves are dropped during a jump-focus sequence.
            if (isJumpFocus)
            {
                PrintDebugInfo("Ignore move focus when jump focus animation.)");
                return;
            }

            // With a fix area, keys are dropped while a scroll toward the first scrolling item
            // (group 1, item 0) is still playing.
            if (hasFixArea && scrollAni.IsPlaying() && tagFocusGroupIndex == 1 && tagFocusItemIndex == 0)
            {
                return;
            }

            // Moves start from the tag indices rather than curFocus, so a second key during a
            // scroll continues from the pending target; keys in Normal or Select state are
            // ignored.
            if (CurrentState == States.Focused || CurrentState == States.Moving)
            {
                MoveFocus(keyName, tagFocusGroupIndex, tagFocusItemIndex);
            }
        }

        /**
         * @param goupIndex the index of group
         * @param itemIndex the index of item
         * @return the size of item
         */
        public Position2D GetItemScreenPosition(int groupIndex, int itemIndex)
        {
            // Throws for invalid indices; returns null while the item has no view loaded.
            if (!IsItemIndexValid(groupIndex, itemIndex))
            {
                throw new ArgumentException("Group index or item index is invalid");
            }

            Item item = GetItem(groupIndex, itemIndex);
            return item?.itemView?.ScreenPosition;
        }

        /**
         * Attache group title to specific group
         *
         * @param goupIndex the index of group
         * @param title :the title view
         */
        public void AttachGroupTitle(int groupIndex, View title)
        {
            // Throws for an invalid group. The title is placed at the group's left edge inside
            // itemGroup, even for a fixed group 0, and gets its own position animation.
            if (!IsGroupIndexValid(groupIndex))
            {
                throw new ArgumentException("Invalid group index.");
            }

            Group targetGroup = GetGroup(groupIndex);

            if (null != targetGroup)
            {
                targetGroup.Title = title;
            }

            title.PositionX = targetGroup.rect.X;

            itemGroup.Add(title);

            targetGroup.titlePosXAni = new Animation(itemAniDuration);
        }

        /**
         * @param groupIndex the index of group
         * @return the title attached to the specific group
         */
        public View GetGroupTitle(int groupIndex)
        {
            // Null for an invalid group index or a group without a title.
            View title = null;

            Group group = GetGroup(groupIndex);
            if (group != null)
            {
                title = group.Title;
            }

            return title;
        }

        public event EventHandler<ListEventArgs> LinearViewEvent
        {
            add
            {
                LinearEventHandlers += value;
            }
            remove
            {
                LinearEventHandlers -= value;
            }
        }

        /**
         * @param groupIndex the index of group
         * @param itemIndex the index of item
         * Move focus to  specific item , Current left and right item will reset position.
         */
        public void SetFocusTo(int groupIndex, int itemIndex)
        {
            // Throws on an invalid index. With a fix area, the request is ignored while focus is
            // in group 0.
            PrintDebugInfo("Set focus to groupIndex = " + groupIndex + ", itemIndex = " + itemIndex + ".");

            if (!IsItemIndexValid(groupIndex, itemIndex))
            {
                throw new ArgumentException("Group index or item index is invalid");
            }

            if (hasFixArea && ((0 == curFocusGroupIndex)))
            {
                PrintDebugInfo("Fixed area don't support jump focus.");
                return;
            }

            /* default no need scroll itemGroup position*/
            MoveFocusTo(groupIndex, itemIndex);
        }

        /**
         * Attache scroll bar to list
         *
         * @param scrollBar the scroll bar
         */
        public void AttachScrollBar(ScrollBar scrollBar)
        {
            // The bar is added to the scroll area only when the content is wider than the control;
            // otherwise it is stored but not shown.
            this.scrollBar = scrollBar;
            InitScrollBar();
        }

        /**
         * Move focus to right
         */
        public void MoveRightPage()
        {
            // Pages toward the end of the list; see PageMove for how the destination is chosen.
            PageMove(true);
        }

        /**
         * Move focus to left
         */
        public void MoveLeftPage()
        {
            PageMove(false);
        }

        /// <summary>
        /// With a fix area, the first item means item 0 of group 1, since group 0 is not scrolled.
        /// </summary>
        public void MoveToFirst()
        {
            if (hasFixArea && ((0 == curFocusGroupIndex)))
            {
                PrintDebugInfo("Fixed area don't support jump focus.");
                return;
            }

            if (hasFixArea)
            {
                SetFocusTo(1, 0);
            }
            else
            {
                SetFocusTo(0, 0);
            }
        }

        public void MoveToLast()
        {
            if (hasFixArea && ((0 == curFocusGroupIndex)))
            {
                PrintDebugInfo("Fixed area don't support jump focus.");
                return;
            }

            // Focuses the last item of the last group; nothing happens when there are no groups.
            Group group = GetGroup(GetGroupCount() - 1);
            if (group != null)
            {
                SetFocusTo(group.index, group.LastItemIndex);
            }
        }

        /**
         * @return the item count of all group
         */
        public int GetGroupCount()
        {
            return groupList.Count;
        }

        /**
         * @param goupIndex the index of group
         * @return the item count of the given group
         */
        public int GetItemCount(int groupIndex = 0)
        {
            // Returns INVALID_COUNT (-1) for an invalid group index.
            if (!IsGroupIndexValid(groupIndex))
            {
                return INVALID_COUNT;
            }

            Group group = GetGroup(groupIndex);
            return group.ItemCount;
        }

        /**
         * @param goupIndex  the index of group
         * @param itemIndex  the index of item
         * @return whether this item is the first one of all items in list
         */
        public bool IsFirst(int groupIndex, int itemIndex)
        {
            bool isFirst = (0 == groupIndex) && (0 == itemIndex) ? true : false;
            return isFirst;
        }

        /**
         * @param goupIndex  the index of group
         * @param itemIndex  the index of item
         * @return whether this item is the last one of all items in list
         */
        public bool IsLast(int groupIndex, int itemIndex)
        {
            // Needs at least one group; when the last group is empty its LastItemIndex is -1 and
            // no item matches.
            int groupMaxIndex = groupList.Count - 1;
            int groupLastItemIndex = GetGroup(groupMaxIndex).LastItemIndex;
            bool isLast = ((groupIndex == groupMaxIndex) && (itemIndex == groupLastItemIndex)) ? true : false;
            return isLast;
        }

        /**
         * Set the current focus index without any animation
         *
         * @param groupIndex the index of group
         * @param itemIndex the index of item
         */
        public void SetCurFocusIndex(int groupIndex, int itemIndex)
        {
            // Throws on an invalid index; only the focus indices and curFocusItem change, no view
            // is touched.
            PrintDebugInfo("Set focus groupIndex = " + curFocusGroupIndex + ", focusItemIndex = " + curFocusItemIndex);

            if (!IsItemIndexValid(groupIndex, itemIndex))
            {
                throw new ArgumentException("Group index or item index is invalid");
            }

            curFocusGroupIndex = groupIndex;
            curFocusItemIndex = itemIndex;
            curFocusItem = GetGroup(groupIndex).GetItem(itemIndex);
        }

        public void GetFocusItemIndex(out int groupIndex, out int itemIndex)
        {
            groupIndex = curFocusGroupIndex;
            itemIndex = curFocusItemIndex;
        }

        public bool IsGroupIndexValid(int groupIndex)
        {
            bool isValid = groupIndex >= 0 && groupList != null && groupIndex < groupList.Count;
            return isValid;
        }

        public bool IsItemIndexValid(int groupIndex, int itemIndex)
        {
            if (!IsGroupIndexValid(groupIndex))
            {
                return false;
            }

            Group group = GetGroup(groupIndex);
            bool isValid = itemIndex >= 0 && group.ItemList != null && itemIndex < group.ItemCount;
            return isValid;
        }

        /// <summary>
        /// True in Focused, Moving and Select.
        /// </summary>
        public bool IsEnlargeState()
        {
            return CurrentState != States.Normal;
        }

        public bool IsFocusInFirstItem()
        {
            return (0 == curFocusGroupIndex) && (0 == curFocusItemIndex);
        }

        /**
         * update item at the given position
         *
         * @param goupIndex the index of group
         * @param itemIndex the index of item
         */
        public void UpdateItem(int groupIndex, int itemIndex)
        {
            // Throws on an invalid index. Only an item with a loaded view is pushed to the bridge;
            // an unloaded one gets fresh data when LoadItem next requests it.
            if (!IsItemIndexValid(groupIndex, itemIndex))
            {
                throw new ArgumentException("Group index or item index is invalid");
            }

            Item targetItem = GetItem(groupIndex, itemIndex);
            // notify bridge update this item
            foreach (Item item in loadedItemSet)
            {
                if (item == targetItem)
                {
                    itemBridge.UpdateItem(groupIndex, itemIndex, targetItem.itemView);
                }
            }
        }

        /**
         * update all items , Lost all status of items
         */
        public void UpdateAllItems()
        {
            // Asks the bridge to refresh every loaded item's view in place.
            foreach (Item item in loadedItemSet)
            {
                itemBridge.UpdateItem(item.groupIndex, item.index, item?.itemView);
            }
        }

        /**
        * Cancel move mode
        */
        public void CancelMoveMode()
        {
            // Undoes an unfinished move: returns the moved item to originalItemIndex by handing
            // each slot in between the view of its neighbour, swapping bridge data one step at a
            // time, then re-lays the items and scrolls itemGroup back. Only valid in Moving state.
            if (CurrentState != States.Moving)
            {
                PrintDebugInfo("Don't need cancel move mode When item is not moving.");
                return;
            }

            // Clearing the field directly skips OnMoveStateChange, whose exit path would report
            // MoveModeFinished; this path reports MoveModeCanceled when cancelMovingAni finishes.
            isMoveEnabled = false;
            /* play response animation*/
            CurrentState = States.Focused;
            movingIndicator.Parent.Remove(movingIndicator);
            DisposeMovingIndicator();
            floatingAni.Stop(Animation.EndActions.Discard);
            Position destGroupPos;

            // bLeft is true when the original slot lies left of the current one, that is, the item
            // had been moved right.
            bool bLeft = IsFocusToLeft(curFocusGroupIndex, curFocusItemIndex, curFocusGroupIndex, originalItemIndex);
            Group group = GetGroup(curFocusGroupIndex);
            if (bLeft)
            {
                //same group
                Item cancelItem = GetItem(curFocusGroupIndex, curFocusItemIndex);
                View tempView = cancelItem.itemView;

                // Walks from the current slot back to the original one, giving each slot its left
                // neighbour's view; moved from 2 to 5, slots 5, 4 and 3 take views from 4, 3 and
                // 2, and the held view goes to slot 2. A slot whose source had no view leaves
                // loadedItemSet so it reloads later.
                for (int i = curFocusItemIndex; i > originalItemIndex; i--)
                {
                    Item dstItem = group.GetItem(i);
                    Item srcItem = group.GetItem(i - 1);

                    dstItem.itemView = srcItem.itemView;
                    if (null == srcItem.itemView)
                    {
                        loadedItemSet.Remove(dstItem);
                    }

                    // Each view step is mirrored in the bridge data so data and views stay
                    // aligned.
                    itemBridge.SwapGroupData(curFocusGroupIndex, i, i - 1);
                }

                Item lastItem = group.GetItem(originalItemIndex);
                lastItem.itemView = tempView;
                SetCurFocusIndex(curFocusGroupIndex, originalItemIndex);
                tagFocusItemIndex = originalItemIndex;

                // Re-applies the push-aside offset for the restored focus position.
                MoveRightItems(curFocusGroupIndex, originalItemIndex, GetPositionMoveOffset(curFocusGroupIndex, originalItemIndex));
            }
            else
            {
                //same group
                Item cancelItem = GetItem(curFocusGroupIndex, curFocusItemIndex);
                View tempView = cancelItem.itemView;

                for (int i = curFocusItemIndex; i < originalItemIndex; i++)
                {
                    Item dstItem = group.GetItem(i);
                    Item srcItem = group.GetItem(i + 1);

                    dstItem.itemView = srcItem.itemView;
                    dstItem.itemView = srcItem.itemView;
                    if (null == srcItem.itemView)
                    {
                        loadedItemSet.Remove(dstItem);
                    }

                    itemBridge.SwapGroupData(curFocusGroupIndex, i, i + 1);
                }

                Item lastItem = group.GetItem(originalItemIndex);
                lastItem.itemView = tempView;
                SetCurFocusIndex(curFocusGroupIndex, originalItemIndex);
                tagFocusItemIndex = originalItemIndex;

                // Items left of the restored slot lose any offset.
                for (int i = 0; i < curFocusItemIndex; i++)
                {
                    Item tmp = group.ItemList[i];
                    tmp.ResetItemPosition(0);
                }

                MoveRightItems(curFocusGroupIndex, originalItemIndex, GetPositionMoveOffset(curFocusGroupIndex, originalItemIndex));
            }

            // If the restored item lies outside the scroll range, load items for the destination
            // first and scroll there; otherwise animate back to the current itemGroupRect.X.
            if (IsNeedScroll(bLeft, curFocusGroupIndex, originalItemIndex, out destGroupPos))
            {
                UpdateLoadedItems(destGroupPos);
                cancelMovingAni.AnimateTo(itemGroup, "PositionX", destGroupPos.X);
            }
            else
            {
                cancelMovingAni.AnimateTo(itemGroup, "PositionX", itemGroupRect.X);
            }

            cancelMovingAni.Play();
        }

        /**
         * @return Get the view of item which is currently loaded.
         *
         * @param goupIndex the index of group
         * @param itemIndex the index of item
         */
        public object GetLoadedItemView(int groupIndex, int itemIndex)
        {
            if (!IsItemIndexValid(groupIndex, itemIndex))
            {
                throw new ArgumentException("Group index or item index is invalid");
            }

            Item item = GetItem(groupIndex, itemIndex);
            object view = item?.itemView;

            return view;
        }

        /// <summary>
        /// Runs once; later calls return at once. Stops timers and animations, disconnects from the
        /// bridge, hands loaded views back to the bridge through UnloadAllItem and removes the
        /// scroll bar before base disposal.
        /// </summary>
        public override void Dispose()
        {
            PrintDebugInfo("Initiative dispose.");
            if (isDisposed)
            {
                return;
            }
            isDisposed = true;

            remindTimer?.Stop();
            remindTimer?.Dispose();
            remindTimer = null;

            scrollBarTimer?.Stop();
            scrollBarTimer?.Dispose();
            scrollBarTimer = null;

            DisposeAnimation(itemAni);
            itemAni = null;

            DisposeAnimation(remindAni);
            remindAni = null;

            DisposeAnimation(bounceAni);
            bounceAni = null;

            DisposeAnimation(floatingAni);
            floatingAni = null;

            DisposeAnimation(scrollBarOpacityAni);
            scrollBarOpacityAni = null;

            DisposeAnimation(jumpFocusAni);
            jumpFocusAni = null;

            DisposeAnimation(cancelMovingAni);
            cancelMovingAni = null;

            scrollAni?.Stop(Animation.EndActions.Cancel);
            scrollAni?.Dispose();
            scrollAni = null;

            if (null != itemBridge)
            {
                itemBridge.DataChangeEvent -= OnDataChange;
            }

            /* currently not save recycled divider, so need manully remve all dividers*/
            UnloadAllItem();

            if (scrollBar != null)
            {
                Remove(scrollBar);
                scrollBar = null;
            }
            base.Dispose();
        }

        /// <summary>
        /// Enlarges the current focus item and either enters move mode (when StateMoveEnable is
        /// set) or pushes the items on its right aside, then restarts the remind timer and plays
        /// the select-out animation if a select was pending. Does nothing without data or when
        /// already Focused or Moving.
        /// </summary>
        protected virtual void OnFocusGained(object sourceObj, EventArgs args)
        {
            PrintDebugInfo("++++++++++++++++On focus in+++++++++++++++++");

            if (itemBridge == null || !IsItemIndexValid(curFocusGroupIndex, curFocusItemIndex))
            {
                PrintDebugInfo("No data bind to this list.");
                return;
            }

            if (CurrentState == States.Focused || CurrentState == States.Moving)
            {
                PrintDebugInfo("Already focused in.");
                return;
            }

            Item item = GetItem(curFocusGroupIndex, curFocusItemIndex);
            if (item == null)
            {
                PrintDebugInfo("Focus item is null, do nothing.");
                return;
            }

            if (-1 == curFocusGroupIndex)
            {
                curFocusGroupIndex = 0;
                curFocusItemIndex = 0;
            }

            /* need scale*/
            ScaleItem(curFocusGroupIndex, curFocusItemIndex, true);

            // State must be Focused before GetPositionMoveOffset runs below, since the offset is
            // zero in Normal.
            CurrentState = States.Focused;

            // start floating animation
            if (StateMoveEnable)
            {
                OnMoveStateChange();
            }
            else
            {
                float offsetPos = GetPositionMoveOffset(curFocusGroupIndex, curFocusItemIndex);
                MoveRightItems(curFocusGroupIndex, curFocusItemIndex, offsetPos);
                // Items left of the focus go to their plain layout X.
                MoveLeftItems(curFocusGroupIndex, curFocusItemIndex, 0);
            }

            SetCurFocusIndex(curFocusGroupIndex, curFocusItemIndex);
            tagFocusGroupIndex = curFocusGroupIndex;
            tagFocusItemIndex = curFocusItemIndex;

            ResetRemindTimer();
            UpdateMovingIndicator();

            if (StateSelectEnable)
            {
                PlaySelectAni(false);
                StateSelectEnable = false;
            }
        }

        /// <summary>
        /// Shrinks the focused item and stops the remind and float animations. Without select mode,
        /// items slide back and the state returns to Normal; with it, the state becomes Select, the
        /// select animation plays and the items stay pushed aside.
        /// </summary>
        protected virtual void OnFocusLost(object sourceObj, EventArgs args)
        {
            PrintDebugInfo("----------------On focus out------------------");

            if (CurrentState == States.Normal || CurrentState == States.Select)
            {
                PrintDebugInfo("Already focused out.");
                return;
            }

            Item item = GetItem(curFocusGroupIndex, curFocusItemIndex);
            if (item == null)
            {
                PrintDebugInfo("Focus item is null, do nothing.");
                return;
            }

            StopRemindAni();
            StopRemindTimer();
            floatingAni.Stop(Animation.EndActions.Discard);

            /* need scale*/
            ScaleItem(curFocusGroupIndex, curFocusItemIndex, false);

            if (!StateSelectEnable)
            {
                // Offset 0 returns the focused item and everything after it to layout X; this runs
                // while the state is still Focused.
                MoveRightItems(curFocusGroupIndex, curFocusItemIndex, 0);
                CurrentState = States.Normal;
            }
            else
            {
                CurrentState = States.Select;
                PlaySelectAni(true);
            }

            UpdateMovingIndicator();
        }

        /**
         * @param groupIndex the index of group
         * @param itemIndex  the index of item
         * @param bScaleUp scale up or scale dn
         */
        protected virtual void ScaleItem(int groupIndex, int itemIndex, bool bScaleUp)
        {
            // Sends the focus-in or focus-out start event, then either animates Scale (when the
            // bridge asks for scaling or select mode is on) or resizes the view directly, notifies
            // the bridge and raises the view above its siblings. Items without a view are skipped
            // entirely, so no events reach listeners for them.
            Item item = GetItem(groupIndex, itemIndex);

            /* item is overlay */
            if (item == null || item.itemView == null)
            {
                return;
            }

            Vector3 scale = new Vector3(1.0f, 1.0f, 1.0f);

            if (bScaleUp)
            {
                /* Start focus in event firstly.*/
                SendListEvent(ListEventType.ItemFocusInStart, groupIndex, itemIndex);

                // Scaling keeps the layout size. Resized items are lifted by half the height
                // increase: normal height 200 and focused 260 put PositionY at rect.Y - 30.
                if (itemBridge.IsNeedScale(groupIndex, itemIndex) || StateSelectEnable)
                {
                    /* While need scale up.*/
                    scale = GetFocusScale(groupIndex, itemIndex);

                    if (null == item)
                    {

                        return;
                    }
                    item.PlayScaleAni(bScaleUp, scale);
                }
                else
                {
                    item.itemView.Size = itemBridge.GetFocusedSize(groupIndex, itemIndex);
                    item.itemView.PositionY = item.rect.Y - GetEnlargeSize(groupIndex, itemIndex).Height / 2;
                }
            }
            else
            {
                /* Start focus out event firstly.*/
                SendListEvent(ListEventType.ItemFocusOutStart, groupIndex, itemIndex);

                if (itemBridge.IsNeedScale(groupIndex, itemIndex) || StateSelectEnable)
                {
                    // Losing focus in select mode shrinks to the select scale instead of 1, except
                    // during a jump, where the item returns to scale 1.
                    if (!isJumpFocus && StateSelectEnable)
                    {
                        scale = GetSelectScale(groupIndex, itemIndex);
                    }

                    if (null == item)
                    {

                        return;
                    }
                    item.PlayScaleAni(bScaleUp, scale);
                }
                else
                {
                    item.itemView.Size = itemBridge.GetNormalSize(groupIndex, itemIndex);
                    item.itemView.PositionY = item.rect.Y;
                }
            }

            if (null != itemBridge)
            {
                itemBridge.FocusChange(groupIndex, itemIndex, item.itemView, bScaleUp, StateSelectEnable);
            }

            // Raising the view makes the enlarged item draw over its neighbours.
            if (null != item.itemView)
            {
                item.itemView.RaiseToTop();
            }
        }

        /**
         * @param item the item to remind
         */
        protected virtual void PlayRemindAni(Item item)
        {
            // Builds a two-breath timeline on remindAni: out to the select scale, back to the
            // focus scale, a pause, then out and back again. The remind timer is stopped until
            // remindAni's Finished handler restarts it.
            if (item?.itemView == null)
            {
                PrintDebugInfo("Item or item view is null");
                return;
            }

            // The bridge may name a sub-view to pulse instead. That view is not itself
            // focus-scaled, so it animates around 1: to the inverse of the select scale and back
            // to 1.
            View target = itemBridge.GetRemindView(item.groupIndex, item.index, item.itemView) ?? item.itemView;

            Vector3 focusScale = GetFocusScale(item.groupIndex, item.index);
            Vector3 selectScale = GetSelectScale(item.groupIndex, item.index);

            if (target != item.itemView)
            {
                focusScale = new Vector3(1, 1, 1);
                selectScale = new Vector3(1.0f / selectScale[0], 1.0f / selectScale[1], 1.0f);
            }

            // With the defaults (500 out, 668 in, 83 interval) the steps run 0-500, 501-1169,
            // 1252-1752 and 1753-2421 ms, for a total of 2421 ms; the extra 1 ms keeps each step
            // from starting where the previous one ends.
            int duration = 0;
            remindAni.AnimateTo(target, "Scale", selectScale, duration, remindBreathOutDuration);
            duration += remindBreathOutDuration + 1; // next ani can not set same start point of this one
            remindAni.AnimateTo(target, "Scale", focusScale, duration, duration + remindBreathInDuration);
            duration += remindBreathInDuration + remindIntervalDuration;
            remindAni.AnimateTo(target, "Scale", selectScale, duration, duration + remindBreathOutDuration);
            duration += remindBreathOutDuration + 1; // next ani can not set same start point of this one
            remindAni.AnimateTo(target, "Scale", focusScale, duration, duration + remindBreathInDuration);
            remindAni.Duration = duration + remindBreathInDuration;
            remindAni.Play();
            remindTimer.Stop();
        }

        /// <summary>
        /// When a separate remind view exists the animation is discarded, returning that view to
        /// its value before the pulse; otherwise it is cancelled and keeps the scale reached.
        /// </summary>
        protected virtual void StopRemindAni()
        {
            Animation.EndActions action = Animation.EndActions.Cancel;

            if (curFocusItem?.itemView != null)
            {
                View target = itemBridge.GetRemindView(curFocusGroupIndex, curFocusItemIndex, curFocusItem.itemView);
                if (null != target)
                {
                    action = Animation.EndActions.Discard;
                }
            }

            remindAni.Stop(action);
        }
        /***Interface for derive specific style of LinearView */
        protected virtual void PlayAppearAni()
        {
        }

        /// <summary>
        /// Empty hooks for subclasses; PlayAppearAni runs after each relayout that reloads the
        /// list.
        /// </summary>
        protected virtual void StopAppearAni()
        {
        }

        /// <summary>
        /// Hook for subclasses; called with true on focus loss in select mode and with false when
        /// focus returns.
        /// </summary>
        protected virtual void PlaySelectAni(bool bSelected)
        {
        }

        protected virtual void StopSelectAni()
        {
        }
        /****************************************************************************/

        protected void OnListEvent(ListEventArgs e)
        {
            // Raises LinearViewEvent when anyone subscribed.
            if (LinearEventHandlers != null)
            {
                LinearEventHandlers(this, e);
            }
        }

        /// <summary>
        /// Previous item in list order, crossing into the previous group's last item. Null at the
        /// start of the list, at the start of group 1 with a fix area so that scrolling never
        /// targets the fixed group, and when the previous group is empty.
        /// </summary>
        protected Item GetPrevItem(int curGroupIndex, int curItemIndex)
        {
            Item prevItem = null;

            if (!IsItemIndexValid(curGroupIndex, curItemIndex) || IsFirst(curGroupIndex, curItemIndex))
            {
                return null;
            }

            Group curGroup = GetGroup(curGroupIndex);
            if (curItemIndex > 0)
            {
                prevItem = curGroup.GetItem(curItemIndex - 1);
            }
            else if ((hasFixArea && curGroupIndex > 1) || (!hasFixArea && curGroupIndex > 0))
            {
                prevItem = GetGroup(curGroupIndex - 1).LastItem;
            }

            return prevItem;
        }

        /// <summary>
        /// Next item in list order, crossing into the next group's first item; null after the last
        /// item of the list or when the next group is empty.
        /// </summary>
        protected Item GetNextItem(int curGroupIndex, int curItemIndex)
        {
            Item nextItem = null;

            if (!IsItemIndexValid(curGroupIndex, curItemIndex) && IsLast(curGroupIndex, curItemIndex))
            {
                return null;
            }

            Group curGroup = GetGroup(curGroupIndex);
            if (curItemIndex != curGroup.LastItemIndex)
            {
                nextItem = curGroup.GetItem(curItemIndex + 1);
            }
            else if (curGroupIndex < groupList.Count - 1)
            {
                nextItem = GetGroup(curGroupIndex + 1).FirstItem;
            }

            return nextItem;
        }

        /// <summary>
        /// Offset an item needs when it is loaded: the push-aside distance when it sits after the
        /// focused item in the same group, otherwise 0, and always 0 in Normal.
        /// </summary>
        protected float GetItemPositionOffset(Item item)
        {
            float offset = 0;
            if (CurrentState != States.Normal)
            {
                if (curFocusGroupIndex == item.groupIndex && curFocusItemIndex < item.index)
                {
                    offset = GetPositionMoveOffset(curFocusGroupIndex, curFocusItemIndex);
                }
            }

            return offset;
        }

        /// <summary>
        /// Focused size minus normal size from the bridge; 300x200 normal and 360x240 focused give
        /// 60x40.
        /// </summary>
        protected Size GetEnlargeSize(int groupIndex, int itemIndex)
        {
            Size normalSize = itemBridge.GetNormalSize(groupIndex, itemIndex);
            Size focusedSize = itemBridge.GetFocusedSize(groupIndex, itemIndex);
            float w = focusedSize.Width - normalSize.Width;
            float h = focusedSize.Height - normalSize.Height;
            Size offsetSize = new Size(w, h, 0);

            return offsetSize;
        }

        /// <summary>
        /// Distance the items after the focus are pushed right. In Moving it is w/2 + MoveOffset
        /// for the first item, else w + 2 * MoveOffset; otherwise w - 2 * focusOffset, or w/2 -
        /// focusOffset for a scaling first item. With w 60, MoveOffset 50 and focusOffset 2: 160
        /// when moving, 56 when focused, 0 in Normal or for an invalid index.
        /// </summary>
        protected float GetPositionMoveOffset(int groupIndex, int itemIndex)
        {
            float offset = 0;

            if (!IsItemIndexValid(groupIndex, itemIndex))
            {
                PrintDebugInfo("Index is invalid");
                return offset;
            }

            Size offsetSize = GetEnlargeSize(groupIndex, itemIndex);
            if (CurrentState != States.Normal && offsetSize != null)
            {
                float w = offsetSize.Width;
                if (CurrentState == States.Moving)
                {
                    offset = (0 == groupIndex && 0 == itemIndex) ? w / 2 + MoveOffset : w + 2 * MoveOffset;
                }
                else
                {
                    offset = itemBridge.IsNeedScale(groupIndex, itemIndex) && (0 == groupIndex) && (0 == itemIndex) ? w / 2 - focusOffset : w - 2 * focusOffset;
                }
            }

            return offset;
        }

        /// <summary>
        /// True when the target comes before the source in list order; an equal position counts as
        /// rightward.
        /// </summary>
        protected bool IsFocusToLeft(int fromGroupIndex, int fromItemIndex, int toGroupIndex, int toItemIndex)
        {
            bool bLeft = false;

            if (toGroupIndex == fromGroupIndex)
            {
                /* same group*/
                if (toItemIndex < fromItemIndex)
                {
                    bLeft = true;
                }
                else
                {
                    bLeft = false;
                }
            }
            else if (toGroupIndex < fromGroupIndex)
            {
                // group is decrement
                bLeft = true;
            }
            else
            {
                bLeft = false;
            }

            return bLeft;
        }

        /// <summary>
        /// Per-axis ratio of focused to normal size when the bridge scales the item, otherwise 1;
        /// 300 to 360 gives 1.2.
        /// </summary>
        protected Vector3 GetFocusScale(int groupIndex, int itemIndex)
        {
            Size normalSize = itemBridge.GetNormalSize(groupIndex, itemIndex);
            Size focusedSize = itemBridge.GetFocusedSize(groupIndex, itemIndex);
            float scaleX = 1.0f;
            float scaleY = 1.0f;

            if (itemBridge.IsNeedScale(groupIndex, itemIndex) && normalSize != null && focusedSize != null)
            {
                scaleX = focusedSize.Width / normalSize.Width;
                scaleY = focusedSize.Height / normalSize.Height;
            }

            Vector3 scale = new Vector3(scaleX, scaleY, 1.0f);
            return scale;
        }

        /// <summary>
        /// Selected size relative to normal size for scaling items, or relative to focused size for
        /// resized items, whose views already have the focused size; selected 330 over normal 300
        /// gives 1.1.
        /// </summary>
        protected Vector3 GetSelectScale(int groupIndex, int itemIndex)
        {
            Size normalSize = itemBridge.GetNormalSize(groupIndex, itemIndex);
            Size selectedSize = itemBridge.GetSelectedSize(groupIndex, itemIndex);
            Size focusedSize = itemBridge.GetFocusedSize(groupIndex, itemIndex);
            float scaleX = 1.0f;
            float scaleY = 1.0f;

            if (itemBridge.IsNeedScale(groupIndex, itemIndex) && normalSize != null && selectedSize != null)
            {
                scaleX = selectedSize.Width / normalSize.Width;
                scaleY = selectedSize.Height / normalSize.Height;
            }
            else if (!itemBridge.IsNeedScale(groupIndex, itemIndex) && focusedSize != null && selectedSize != null)
            {
                scaleX = selectedSize.Width / focusedSize.Width;
                scaleY = selectedSize.Height / focusedSize.Height;
            }

            Vector3 scale = new Vector3(scaleX, scaleY, 1.0f);
            return scale;
        }

        /**
         * @param groupIndex the index of group
         * @return the group which is located by index.
         */
        protected Group GetGroup(int groupIndex)
        {
            // Null, after a debug log, for an invalid index.
            if (!IsGroupIndexValid(groupIndex))
            {
                PrintDebugInfo("Invalid group index");
                return null;
            }

            Group group = groupList.ElementAt(groupIndex);
            return group;
        }

        /**
         * @param groupIndex the index of group
         * @param itemIndex  the index of item
         * @return the item which is located by groupIndex and itemIndex in the group
         */
        protected Item GetItem(int groupIndex, int itemIndex)
        {
            // Null, after a debug log, for an invalid pair of indices.
            if (!IsItemIndexValid(groupIndex, itemIndex))
            {
                PrintDebugInfo("Invalid index");
                return null;
            }

            Group group = GetGroup(groupIndex);
            return group?.GetItem(itemIndex);
        }

        /**
         * @param aniType Stop specify animation, defined by enum ListAnimationType's values, AniMax stops all animations
         */
        protected void StopAnimation(int aniType, Animation.EndActions action = Animation.EndActions.Cancel)
        {
            // aniType is a mask of ListAnimationType values, e.g. ScrollAni | BounceAni = 5 stops
            // both; AniMax alone is widened to 0xFF to cover all flags.
            if (ListAnimationType.AniMax == (ListAnimationType)aniType)
            {
                aniType = 0xFF;
            }

            if (0 != ((int)ListAnimationType.ScrollAni & aniType))
            {
                scrollAni?.Stop(action);
            }

            // ItemsAni stops the group animations and those of loaded items only.
            if (0 != ((int)ListAnimationType.ItemsAni & aniType))
            {
                foreach (Group group in groupList)
                {
                    group?.StopAllAni(action);
                }

                foreach (Item item in loadedItemSet)
                {
                    item?.StopAllAni(action);
                }
            }

            if (0 != ((int)ListAnimationType.BounceAni & aniType))
            {
                bounceAni?.Stop(action);
            }

            if (0 != ((int)ListAnimationType.FloatingAni & aniType))
            {
                floatingAni?.Stop(action);
            }
            if (0 != ((int)ListAnimationType.RemindAni & aniType))
            {
                remindAni?.Stop(action);
            }

            if (0 != ((int)ListAnimationType.JumpFocusAni & aniType))
            {
                jumpFocusAni?.Stop(action);
            }

            if (0 != ((int)ListAnimationType.ScrollBarOpacityAni & aniType))
            {
                scrollBarOpacityAni?.Stop(action);
            }

            if (0 != ((int)ListAnimationType.CancelMovingAni & aniType))
            {
                cancelMovingAni?.Stop(action);
            }
        }

        /// <summary>
        /// Copies the attributes into fields, builds the clipping scroll area with itemGroup
        /// inside, creates each shared animation with its Finished handler, and hooks focus and
        /// relayout events. Sizes are unknown here, so layout waits for a bridge or OnListRelayout.
        /// </summary>
        private void Initialize(Attributes attrs)
        {
            groupSpace = attrs.GroupSpacing;
            itemSpace = attrs.ItemSpacing;
            fixAreaItemSpace = attrs.FixAreaItemSpace;
            itemTopPad = attrs.ItemTopPad;
            listLeftPadding = attrs.ListLeftPadding;
            listRightPadding = attrs.ListRightPadding;
            groupDividerURL = attrs.GroupDividerURL;
            groupDividerSize = attrs.GroupDividerSize;
            groupDividerPosY = attrs.GroupDividerPosY;
            itemDividerURL = attrs.ItemDividerURL;
            itemDividerSize = attrs.ItemDividerSize;
            itemDividerPosY = attrs.ItemDividerPosY;
            scrollAniDuration = attrs.ScrollAniDuration;
            itemAniDuration = attrs.ItemPosXAniDuration;
            bounceAniDelay = attrs.BounceBackAniDelay;
            bounceAniDuration = attrs.BounceBackAniDuration;
            floatingAniDuration = attrs.FloatingAniDuration;
            remindTimerInterval = attrs.RemindTimerInterval;
            remindBreathOutDuration = attrs.RemindBreathOutDuration;
            remindBreathInDuration = attrs.RemindBreathInDuration;
            remindIntervalDuration = attrs.RemindIntervalDuration;
            isLastItemdividerEnable = attrs.StateLastItemDividerEnable;
            leftArrowURL = attrs.LeftArrowURL;
            rightArrowURL = attrs.RightArrowURL;
            // focusOffset includes the item spacing: 0 + 2 = 2 with the defaults.
            focusOffset = attrs.FocusOffset + itemSpace;
            scrollBarOpacityAniDuration = attrs.ScrollBarOpacityAniDuration;
            scrollBarTimerInterval = attrs.ScrollBarTimerInterval;
            jumpFocusAniDuration = attrs.JumpFocusAniDuration;
            cancelMovingAniDuration = attrs.CancelMovingAniDuration;
            PreloadFrontItemSize = attrs.PreloadFrontItemSize;
            PreloadBackItemSize = attrs.PreloadBackItemSize;
            BounceBackOffset = attrs.BounceBackOffset;
            MoveOffset = attrs.MoveOffset;
            FloatingOffset = attrs.FloatingOffset;
            hasFixArea = attrs.HasFixArea;

            StateLeftCircularEnable = false;
            StateRightCircularEnable = false;
            StateBounceBackEnable = false;
            // These match the fields' default values, so the setters neither raise events nor call
            // OnMoveStateChange before the animations below exist.
            CurrentState = States.Normal;
            StateSelectEnable = false;
            StateMoveEnable = false;

            scrollArea = new View();
            scrollArea.ClippingMode = ClippingModeType.ClipChildren;
            Add(scrollArea);

            // Goes through the setter, which needs scrollArea to exist already.
            FocusRangeWidth = 0;
            scrollRange = new Rect(FocusRangeWidth, 0, SizeWidth - FocusRangeWidth * 2, SizeHeight);

            groupList = new List<Group>();
            itemGroup = new View();
            scrollArea.Add(itemGroup);
            itemGroupRect = new Rect(0, 0, 0, 0);

            loadedItemSet = new HashSet<Item>();
            loadedItemsRange = new Range(-1, -1, -1, -1);

            if (0 != itemSpace)
            {
                recycledDividers = new List<View>();
            }

            scrollBar = null;
            focusQueue = new Queue<FocusChangeInfo>();

            // Scroll animation of itemGroup; SetFocus retargets its PositionX destination for each
            // queued step.
            scrollAni = new LinkerAnimation(itemGroup, scrollAniDuration, 100, 0.1f);
            // Each report takes one queued step and loads items around its destination, starts the
            // focus change of the next step if one is waiting, and updates the scroll bar.
            scrollAni.ViaEvent += (source, e) =>
            {
                PrintRectArea(itemGroupRect, "itemGroupRect");

                if (focusQueue.Count > 0)
                {
                    FocusChangeInfo info = focusQueue.Dequeue();
                    UpdateLoadedItems(info.itemGroupPos);
                }

                if (focusQueue.Count > 0)
                {
                    FocusChangeInfo nextInfo = focusQueue.Peek();
                    HandleFocusChange(nextInfo.from.groupIndex, nextInfo.from.index, nextInfo.to.groupIndex, nextInfo.to.index);
                }

                SetScrollBar();
            };

            itemAni = new Animation(itemAniDuration);
            // Clears the keyframes so the next focus change starts from an empty animation;
            // MoveItem queues the indicator move on it.
            itemAni.Finished += (source, e) =>
            {
                Tizen.Log.Debug("TV.NUI.LIST", "item ani finished.");
                itemAni.Clear();
            };

            bounceAni = new Animation(bounceAniDuration);
            // The Bounce alpha rises and falls back, so each element moves out by BounceBackOffset
            // and returns.
            bounceAni.DefaultAlphaFunction = new AlphaFunction(AlphaFunction.BuiltinFunctions.Bounce);
            bounceAni.Finished += (source, e) =>
            {
                bounceAni.Clear();
                // PlayBounceBackAni stops the remind timer, so it is restarted here.
                ResetRemindTimer();
            };

            // Initial length for one breath cycle; PlayRemindAni sets the real duration each time
            // it builds the timeline.
            remindAni = new Animation(2 * remindBreathOutDuration + remindIntervalDuration + remindBreathInDuration);
            remindAni.Finished += (source, e) =>
            {
                remindAni.Clear();
                // The timer restarts only while plainly Focused, so a pulse that ends after focus
                // loss or in move mode schedules no further pulse.
                if (CurrentState == States.Focused)
                {
                    remindTimer.Start();
                }
            };

            floatingAni = new Animation(floatingAniDuration);
            // Looping float of the moving item; it runs until move mode ends or focus is lost.
            floatingAni.Looping = true;
            floatingAni.Finished += (source, e) =>
            {
                floatingAni.Clear();
            };

            scrollBarOpacityAni = new Animation(scrollBarOpacityAniDuration);
            scrollBarOpacityAni.Finished += (source, e) =>
            {
                scrollBarOpacityAni.Clear();
            };

            jumpFocusAni = new Animation(jumpFocusAniDuration);
            // Last stage of a jump: after the fade-in, the new focus item is enlarged and its
            // neighbours pushed aside; the scale-up's end clears isJumpFocus.
            jumpFocusAni.Finished += (source, e) =>
            {
                jumpFocusAni.Clear();
                ScaleItem(curFocusGroupIndex, curFocusItemIndex, true);
                MoveRightItems(curFocusGroupIndex, curFocusItemIndex, GetPositionMoveOffset(curFocusGroupIndex, curFocusItemIndex));
            };

            cancelMovingAni = new Animation(cancelMovingAniDuration);
            // Sends MoveModeCanceled only once the return scroll is done.
            cancelMovingAni.Finished += (source, e) =>
            {
                cancelMovingAni.Clear();
                SendListEvent(ListEventType.MoveModeCanceled, curFocusGroupIndex, curFocusItemIndex);
            };

            curFocusGroupIndex = 0;
            curFocusItemIndex = 0;
            isJumpFocus = false;
            isDisposed = false;

            FocusGained += OnFocusGained;
            FocusLost += OnFocusLost;
            OnRelayoutEvent += OnListRelayout;

            // Creates the remind timer without starting it; ResetRemindTimer starts it when focus
            // settles.
            InitRemindTimer(remindTimerInterval);
        }

        /// <summary>
        /// Computes the target for a key from the given position. Left and Right step one item,
        /// cross into the neighbouring group when it is not empty, and wrap when circular mode
        /// allows; Up and Down send ListFocusOut with +1 or -1 and change nothing else.
        /// </summary>
        private void MoveFocus(string keyName, int fromGroupIndex, int fromItemIndex)
        {
            PrintDebugInfo("from groupIndex = " + fromGroupIndex + " itemIndex = " + fromItemIndex + ", keyName = " + keyName + ".");

            int toGroupIndex = fromGroupIndex;
            int toItemIndex = fromItemIndex;

            switch (keyName)
            {
                case "Left":
                    if (fromItemIndex > 0)
                    {
                        toGroupIndex = fromGroupIndex;
                        toItemIndex = fromItemIndex - 1;
                    }
                    else if (fromGroupIndex > 0 && GetItemCount(fromGroupIndex - 1) > 0)
                    {
                        toGroupIndex = fromGroupIndex - 1;
                        toItemIndex = GetGroup(toGroupIndex).LastItemIndex;
                    }
                    else if (StateLeftCircularEnable)
                    {
                        toGroupIndex = groupList.Count - 1;
                        toItemIndex = GetGroup(toGroupIndex).LastItemIndex;
                    }
                    break;

                case "Right":
                    int lastItemIndex = GetGroup(fromGroupIndex).LastItemIndex;
                    int lastGroupIndex = groupList.Count - 1;
                    if (fromItemIndex < lastItemIndex)
                    {
                        toGroupIndex = fromGroupIndex;
                        toItemIndex = fromItemIndex + 1;
                    }
                    else if (fromGroupIndex < lastGroupIndex && GetItemCount(fromGroupIndex + 1) > 0)
                    {
                        toGroupIndex = fromGroupIndex + 1;
                        toItemIndex = 0;
                    }
                    else if (StateRightCircularEnable)
                    {
                        toGroupIndex = 0;
                        toItemIndex = 0;
                    }
                    break;

                case "Up":
                    SendListEvent(ListEventType.ListFocusOut, curFocusGroupIndex, curFocusItemIndex, 1);
                    return;

                case "Down":
                    SendListEvent(ListEventType.ListFocusOut, curFocusGroupIndex, curFocusItemIndex, -1);
                    return;

                default:
                    break;
            }

            // No target means a list end: with bounce enabled, item 0 of group 0 bounces leftward
            // and any other position rightward.
            if (toItemIndex == fromItemIndex && toGroupIndex == fromGroupIndex)
            {
                if (!StateBounceBackEnable)
                {
                    return;
                }

                if (0 == toGroupIndex && 0 == toItemIndex)
                {
                    PlayBounceBackAni(true);
                }
                else
                {
                    PlayBounceBackAni(false);
                }
            }
            else
            {
                // A disabled target is skipped by repeating the move from it with the same key, so
                // several disabled items in a row are passed over one by one.
                if (!itemBridge.IsItemEnabled(toGroupIndex, toItemIndex))
                {
                    MoveFocus(keyName, toGroupIndex, toItemIndex);
                }
                else
                {
                    // In move mode an item can only move within its own group.
                    if (CurrentState == States.Moving && tagFocusGroupIndex != toGroupIndex)
                    {
                        PrintDebugInfo("Don't support move item in different group.");
                        return;
                    }

                    // The tag indices advance at once, even when the visible change waits for a
                    // scroll.
                    SetFocus(tagFocusGroupIndex, tagFocusItemIndex, toGroupIndex, toItemIndex);

                    tagFocusGroupIndex = toGroupIndex;
                    tagFocusItemIndex = toItemIndex;
                }
            }
        }

        /// <summary>
        /// If the target lies outside the scroll range, the step is queued with its scroll
        /// destination and the scroll animation retargeted; the focus change runs now only when no
        /// earlier step is pending, otherwise the ViaEvent handler runs it in order. Without a
        /// scroll the change happens at once.
        /// </summary>
        private void SetFocus(int fromGroupIndex, int fromItemIndex, int toGroupIndex, int toItemIndex)
        {
            PrintDebugInfo("Set focus groupIndex = " + toGroupIndex + " itemIndex = " + toItemIndex);

            Position destGroupPos;
            bool bLeft = IsFocusToLeft(fromGroupIndex, fromItemIndex, toGroupIndex, toItemIndex);

            if (IsNeedScroll(bLeft, toGroupIndex, toItemIndex, out destGroupPos))
            {
                if (0 == focusQueue.Count)
                {
                    HandleFocusChange(fromGroupIndex, fromItemIndex, toGroupIndex, toItemIndex);
                }

                FocusChangeInfo info = new FocusChangeInfo(GetItem(fromGroupIndex, fromItemIndex), GetItem(toGroupIndex, toItemIndex), destGroupPos);
                focusQueue.Enqueue(info);

                scrollAni.SetDestination("PositionX", destGroupPos.X);
                scrollAni.Play();
                ShowScrollBar(true);
            }
            else
            {
                HandleFocusChange(fromGroupIndex, fromItemIndex, toGroupIndex, toItemIndex);
            }
        }

        /// <summary>
        /// Tests the target, including its push-aside offset, against scrollRange at
        /// itemGroupRect.X. Leftward, a left edge before the range scrolls so the previous item
        /// shows its right half, or to listLeftPadding (0 with a fix area) when there is none.
        /// Rightward, a right edge past the range scrolls so the next item's centre sits on the
        /// scroll area's right edge, or the item ends listRightPadding from it.
        /// </summary>
        private bool IsNeedScroll(bool bLeft, int groupIndex, int itemIndex, out Position destGroupPos)
        {
            bool needScroll = false;
            float scrollOffset = 0;
            destGroupPos = new Position(itemGroupRect.X, itemGroupRect.Y, 0);

            if (!IsItemIndexValid(groupIndex, itemIndex))
            {
                return false;
            }

            // Focus moves inside the fixed group never scroll.
            if (hasFixArea && 0 == groupIndex)
            {
                return false;
            }

            Item item = GetItem(groupIndex, itemIndex);
            float moveOffset = GetPositionMoveOffset(groupIndex, itemIndex);
            float itemLeft = item.rect.X + itemGroupRect.X;
            float itemRight = itemLeft + item.rect.W + moveOffset;

            if (bLeft)
            {
                Item prevItem = GetPrevItem(groupIndex, itemIndex);
                if (itemLeft < scrollRange.X)
                {
                    needScroll = true;
                    if (prevItem != null)
                    {
                        // E.g. itemGroupRect.X -1000 and previous item X 700 W 300: its screen
                        // right edge is 0, scrollOffset = 150 - 0 = 150, and itemGroup moves to
                        // -850, showing that item from screen X -150 to 150.
                        float halfWidth = prevItem.rect.W / 2;
                        float prevItemRight = prevItem.rect.X + prevItem.rect.W + itemGroupRect.X;
                        scrollOffset = halfWidth - prevItemRight;
                    }
                    else
                    {
                        scrollOffset = hasFixArea ? -itemLeft : listLeftPadding - itemLeft;
                    }
                }
            }
            else
            {
                Item nextItem = GetNextItem(groupIndex, itemIndex);
                if (itemRight > scrollRange.X + scrollRange.W)
                {
                    needScroll = true;
                    if (nextItem != null)
                    {
                        // E.g. area width 1920, next item X 2000 W 300, itemGroupRect.X 0 and
                        // moveOffset 56: centre 2206, scrollOffset 1920 - 2206 = -286.
                        float nextItemCenter = nextItem.rect.X + nextItem.rect.W / 2 + itemGroupRect.X + moveOffset;
                        scrollOffset = scrollArea.SizeWidth - nextItemCenter;
                    }
                    else
                    {
                        float rightEdge = scrollArea.SizeWidth - listRightPadding;
                        scrollOffset = rightEdge - itemRight;
                    }
                }
            }

            if (needScroll)
            {
                destGroupPos.X += scrollOffset;
            }

            return needScroll;
        }

        /// <summary>
        /// Animates a staggered overshoot of all loaded views, titles and dividers at a list end:
        /// leftward bounces push right by BounceBackOffset starting from the first group, rightward
        /// bounces pull left starting from the last group. Skipped in move mode and while a bounce
        /// or scroll plays.
        /// </summary>
        private void PlayBounceBackAni(bool bLeft)
        {
            PrintDebugInfo("bounce back");

            if (CurrentState == States.Moving)
            {
                return;
            }

            if (bounceAni.State == Animation.States.Playing || scrollAni.States == Animation.States.Playing)
            {
                return;
            }

            // A running focus-change animation jumps to its final values so the bounce starts from
            // settled positions.
            if (itemAni.State == Animation.States.Playing)
            {
                itemAni.Stop(Animation.EndActions.StopFinal);
            }

            int loadedCount = loadedItemSet.Count;
            // The length grows with the loaded count: 8 loaded items, duration 200 and delay 50
            // give 550 ms.
            bounceAni.Duration = bounceAniDuration + (loadedCount - 1) * bounceAniDelay;
            int aniIndex = 0;

            if (bLeft)
            {
                // Items other than the very first are shifted by the first item's push-aside
                // offset as well as BounceBackOffset.
                float offset = GetPositionMoveOffset(0, 0);
                foreach (Group group in groupList)
                {
                    // aniIndex counts scheduled items to stagger their start times and stops the
                    // walk once every loaded item is scheduled.
                    if (aniIndex >= loadedCount)
                    {
                        break;
                    }

                    if (group.Title != null)
                    {
                        float titleOffset = 0 == group.index ? 0 : offset;
                        float titlePosX = group.rect.X + titleOffset + BounceBackOffset;
                        bounceAni.AnimateTo(group.Title, "PositionX", titlePosX, bounceAniDelay * aniIndex, bounceAniDelay * aniIndex + bounceAniDuration);
                    }

                    foreach (Item item in group.ItemList)
                    {
                        if (!loadedItemSet.Contains(item))
                        {
                            continue;
                        }

                        float itemPosX = (0 == group.index && 0 == item.index) ? item.rect.X + BounceBackOffset : item.rect.X + offset + BounceBackOffset;
                        if (item.itemView != null)
                        {
                            bounceAni.AnimateTo(item.itemView, "PositionX", itemPosX, bounceAniDelay * aniIndex, bounceAniDelay * aniIndex + bounceAniDuration);
                        }

                        float dividerPosX = item.rect.X + item.rect.W + offset + BounceBackOffset;
                        if (item.divider != null)
                        {
                            bounceAni.AnimateTo(item.divider, "PositionX", dividerPosX, bounceAniDelay * aniIndex, bounceAniDelay * aniIndex + bounceAniDuration);
                        }

                        aniIndex++;
                        if (aniIndex >= loadedCount)
                        {
                            break;
                        }
                    }

                    if (group.divider != null)
                    {
                        float groupDividerPosX = group.rect.X + group.rect.W + offset + BounceBackOffset;
                        // The group divider starts together with the group's last scheduled item.
                        bounceAni.AnimateTo(group.divider, "PositionX", groupDividerPosX, bounceAniDelay * (aniIndex - 1), bounceAniDelay * (aniIndex - 1) + bounceAniDuration);
                    }
                }
            }
            else
            {
                // Rightward: only the focused item keeps half of its offset, as in
                // ResetFocusItemPosition; other items and dividers go to their layout X minus
                // BounceBackOffset.
                float offset = GetPositionMoveOffset(curFocusGroupIndex, curFocusItemIndex);
                int groupCount = GetGroupCount();
                for (int i = groupCount - 1; i >= 0; i--)
                {
                    if (aniIndex >= loadedCount)
                    {
                        break;
                    }

                    Group group = GetGroup(i);
                    if (group == null)
                    {
                        continue;
                    }

                    if (group.divider != null)
                    {
                        float groupDividerPosX = group.rect.X + group.rect.W - BounceBackOffset;
                        bounceAni.AnimateTo(group.divider, "PositionX", groupDividerPosX, bounceAniDelay * aniIndex, bounceAniDelay * aniIndex + bounceAniDuration);
                    }

                    int itemCount = group.ItemCount;
                    for (int j = itemCount - 1; j >= 0; j--)
                    {
                        Item item = group.GetItem(j);
                        if (!loadedItemSet.Contains(item))
                        {
                            continue;
                        }

                        float itemPosX = (curFocusGroupIndex == i && curFocusItemIndex == j) ? item.rect.X + offset / 2 - BounceBackOffset : item.rect.X - BounceBackOffset;
                        if (item.itemView != null)
                        {
                            bounceAni.AnimateTo(item.itemView, "PositionX", itemPosX, bounceAniDelay * aniIndex, bounceAniDelay * aniIndex + bounceAniDuration);
                        }

                        float dividerPosX = item.rect.X + item.rect.W - BounceBackOffset;
                        if (item.divider != null)
                        {
                            bounceAni.AnimateTo(item.divider, "PositionX", dividerPosX, bounceAniDelay * aniIndex, bounceAniDelay * aniIndex + bounceAniDuration);
                        }

                        aniIndex++;
                        if (aniIndex >= loadedCount)
                        {
                            break;
                        }
                    }

                    if (group.Title != null)
                    {
                        float titlePosX = group.rect.X + offset + BounceBackOffset;
                        bounceAni.AnimateTo(group.Title, "PositionX", titlePosX, bounceAniDelay * (aniIndex - 1), bounceAniDelay * (aniIndex - 1) + bounceAniDuration);
                    }
                }
            }

            bounceAni.Play();
            // The remind timer stays stopped until bounceAni's Finished handler restarts it.
            StopRemindTimer();
        }

        private void InitRemindTimer(uint milliSec)
        {
            if (remindTimer == null)
            {
                remindTimer = new Timer(milliSec);
                // Returning true keeps the timer repeating until it is stopped.
                remindTimer.Tick += (source, e) =>
                {
                    PlayRemindAni(curFocusItem);
                    return true;
                };
            }
        }

        /// <summary>
        /// Restarts the countdown from zero, creating the timer if needed; no remind is scheduled
        /// in move mode.
        /// </summary>
        private void ResetRemindTimer()
        {
            if (CurrentState == States.Moving)
            {
                return;
            }

            if (remindTimer == null)
            {
                remindTimer = new Timer(remindTimerInterval);
                remindTimer.Tick += (source, e) =>
                {
                    PlayRemindAni(curFocusItem);
                    return true;
                };
            }

            remindTimer.Stop();
            remindTimer.Start();
        }

        private void StopRemindTimer()
        {
            remindTimer.Stop();
        }

        /// <summary>
        /// Appends one group per bridge group after any groups already in groupList.
        /// </summary>
        private void RequestLayout()
        {
            for (int i = 0; i < itemBridge.GetGroupCount(); i++)
            {
                AddItemListGroup(itemBridge.GetItemCount(i));
            }
        }

        /// <summary>
        /// Lays out a group from the bridge's normal sizes; the previous group's divider is added
        /// only here, so the last group never gets one.
        /// </summary>
        private void AddItemListGroup(int itemCount)
        {
            PrintDebugInfo("AddItemListGroup itemCount = " + itemCount);

            AddGroup();
            int groupIndex = groupList.Count - 1;

            for (int i = 0; i < itemCount; i++)
            {
                Size size = itemBridge.GetNormalSize(groupIndex, i);
                AddItemToLast(size.Width, size.Height, groupIndex, true);
            }

            if (groupIndex > 0)
            {
                Group prevGroup = GetGroup(groupIndex - 1);
                AddGroupDivider(prevGroup);
            }
        }

        /// <summary>
        /// Group 0 starts at listLeftPadding; with a fix area group 1 starts at 0 because it opens
        /// the separately placed scroll area; others start groupSpace after the previous group's
        /// end, e.g. previous X 40 and W 900 with groupSpace 40 give 980.
        /// </summary>
        private void AddGroup()
        {
            PrintDebugInfo("AddGroup groupCount = " + groupList.Count);

            Group group = new Group();
            group.index = groupList.Count;

            int groupCount = groupList.Count;
            float posX = 0 == groupCount ? listLeftPadding : (hasFixArea && 1 == groupCount ? 0 : groupSpace + groupList.Last().EndPos);

            group.rect.X = posX;
            group.rect.Y = 0;
            group.rect.W = 0;
            group.rect.H = SizeHeight;

            groupList.Add(group);
            group.groupPosXAni = new Animation(itemAniDuration);
        }

        /// <summary>
        /// Places the item after the group's last item plus spacing and widens the group by width
        /// plus spacing (width only for the first item), shifting all later groups. E.g. last item
        /// X 40 W 300 and spacing 2 put a new 300-wide item at 342 and widen the group by 302.
        /// </summary>
        private void AddItemToLast(float itemWidth, float itemHeight, int groupIndex = 0, bool isInitialAdd = true)
        {
            if (!IsGroupIndexValid(groupIndex))
            {
                return;
            }

            Group group = GetGroup(groupIndex);
            int itemCount = group.ItemCount;
            int space = hasFixArea && 0 == groupIndex ? fixAreaItemSpace : itemSpace;
            Item item = new Item();
            float groupOffset = 0 == itemCount ? itemWidth : itemWidth + space;

            if (group.ItemCount > 0)
            {
                Item lastItem = group.LastItem;
                if (lastItem == null)
                {
                    PrintDebugInfo("Last item is null. Can not add item.");
                    return;
                }

                item.rect.X = lastItem.rect.X + lastItem.rect.W + space;
            }
            else
            {
                item.rect.X = group.rect.X;
            }

            item.rect.Y = itemTopPad;
            item.rect.H = itemHeight;
            item.rect.W = itemWidth;
            item.groupIndex = groupIndex;
            item.index = itemCount;

            group.AddItem(item);
            AdjustGroupLayout(group, groupOffset);
        }

        /// <summary>
        /// Removes the item from its group and hands its view to the bridge, then hides and
        /// disposes the view; indices and rects of the remaining items are left unchanged.
        /// </summary>
        private void RemoveItemFromGroup(int groupIndex, int itemIndex)
        {
            Group group = GetGroup(groupIndex);
            Item item = group.GetItem(itemIndex);
            group.RemoveItem(item);

            if (item.itemView != null)
            {
                if (hasFixArea && 0 == groupIndex)
                {
                    Remove(item.itemView);
                }
                else
                {
                    itemGroup.Remove(item.itemView);
                }

                itemBridge.UnloadItem(groupIndex, itemIndex, item.itemView);
                item.itemView.Hide();
                item.itemView.Dispose();
            }
        }

        /// <summary>
        /// Shifts only rects; views follow when positions are next reset.
        /// </summary>
        private void ShiftRightGroups(int groupIndex, float offset)
        {
            if (0 == offset)
            {
                return;
            }

            for (int i = groupIndex + 1; i < groupList.Count; i++)
            {
                Group group = GetGroup(i);
                group.rect.X += offset;
                foreach (Item item in group.ItemList)
                {
                    item.rect.X += offset;
                }
            }
        }

        /// <summary>
        /// One divider per group, groupSpace wide and as tall as the group, filling the gap at the
        /// group's right edge; for a fixed group 0 it goes on the LinearView because that group
        /// does not scroll.
        /// </summary>
        private void AddGroupDivider(Group group)
        {
            if (groupDividerURL == null)
            {
                return;
            }

            if (group.divider != null)
            {
                return;
            }

            group.divider = new View();
            group.divider.Size = new Size(groupSpace, group.rect.H, 0);
            group.divider.Position = new Position(group.rect.X + group.rect.W, group.rect.Y, 0);

            group.dividerContent = new ImageView();
            group.dividerContent.PositionUsesAnchorPoint = true;
            group.dividerContent.ParentOrigin = ParentOrigin.TopCenter;
            group.dividerContent.AnchorPoint = AnchorPoint.TopCenter;
            group.dividerContent.Position = new Position(0, groupDividerPosY, 0);
            group.dividerContent.Size = new Size(groupDividerSize.Width, groupDividerSize.Height, 0);
            group.dividerContent.SetImage(groupDividerURL);
            group.divider.Add(group.dividerContent);

            if (hasFixArea && 0 == group.index)
            {
                Add(group.divider);
            }
            else
            {
                itemGroup.Add(group.divider);
            }

            group.dividerPosXAni = new Animation(itemAniDuration);
        }

        /// <summary>
        /// Order: content size and scroll area first, then clamp the scroll position, then load
        /// views for the visible window.
        /// </summary>
        private void Load()
        {
            SetItemGroupSize();
            AdjustItemGroupPosition();
            UpdateLoadedItems(null);
        }

        /// <summary>
        /// Content width is the last item's right edge plus listRightPadding, e.g. 3400 + 40 =
        /// 3440. With a fix area the scroll area begins groupSpace after group 0 and takes the rest
        /// of the width. Returns early without changes when the last group is empty.
        /// </summary>
        private void SetItemGroupSize()
        {
            Group lastGroup = groupList.Last();
            int lastItemIndex = lastGroup.LastItemIndex;
            if (lastItemIndex < 0)
            {
                return;
            }

            Item lastItem = lastGroup.GetItem(lastItemIndex);
            float width = lastItem.rect.X + lastItem.rect.W + listRightPadding;
            float height = SizeHeight;

            itemGroupRect.W = width;
            itemGroupRect.H = height;
            itemGroup.SizeWidth = itemGroupRect.W;
            itemGroup.SizeHeight = itemGroupRect.H;
            PrintRectArea(itemGroupRect, "itemGroupRect");

            foreach (Group group in groupList)
            {
                group.rect.H = height;
            }

            scrollArea.Position = hasFixArea ? new Position(GetGroup(0).EndPos + groupSpace, 0, 0) : new Position(0, 0, 0);
            scrollArea.Size = hasFixArea ? new Size(SizeWidth - GetGroup(0).rect.X - GetGroup(0).rect.W - groupSpace, SizeHeight, 0) : new Size(SizeWidth, SizeHeight, 0);
            scrollRange = new Rect(FocusRangeWidth, 0, scrollArea.SizeWidth - FocusRangeWidth * 2, scrollArea.SizeHeight);

            // Runs after the width is known, since the thumb size depends on it.
            InitScrollBar();
        }

        /// <summary>
        /// Clamps the scroll position: never right of 0, and when content ends before the
        /// viewport's right edge its end is aligned there, or X is 0 when content is narrower. W
        /// 3440, viewport 1920 and X -2000 give X -1520.
        /// </summary>
        private void AdjustItemGroupPosition()
        {
            if (itemGroupRect.X > 0)
            {
                itemGroupRect.X = 0;
            }
            else if (itemGroupRect.X + itemGroupRect.W < scrollArea.SizeWidth)
            {
                if (itemGroupRect.W >= scrollArea.SizeWidth)
                {
                    itemGroupRect.X = scrollArea.SizeWidth - itemGroupRect.W;
                }
                else
                {
                    itemGroupRect.X = 0;
                }
            }

            itemGroup.PositionX = itemGroupRect.X;
            PrintDebugInfo("itemGroupRect.X = " + itemGroupRect.X);
        }

        /// <summary>
        /// Turns a scroll position (default: the current itemGroupRect.X) into the visible span of
        /// itemGroup, e.g. X -1520 shows 1520 to 3440, then unloads items leaving the preload range
        /// and loads items entering it. A given position also becomes itemGroupRect.X, so callers
        /// pass scroll destinations.
        /// </summary>
        private void UpdateLoadedItems(Position itemGroupPos = null)
        {
            PrintDebugInfo("itemGroupPos.X = " + itemGroupPos?.X);

            Rect visibleArea = null;
            if (itemGroupPos == null)
            {
                visibleArea = new Rect(-itemGroupRect.X, -itemGroupRect.Y, scrollArea.SizeWidth, scrollArea.SizeHeight);
            }
            else
            {
                visibleArea = new Rect(-itemGroupPos.X, -itemGroupPos.Y, scrollArea.SizeWidth, scrollArea.SizeHeight);
                itemGroupRect.X = itemGroupPos.X;
            }

            PrintRectArea(visibleArea, "visibleItemGroupRect");

            List<Item> loadItems = new List<Item>();
            List<Item> unloadItems = new List<Item>();
            GetChangedItems(visibleArea, ref loadItems, ref unloadItems);

            foreach (Item item in unloadItems)
            {
                // Items of the fixed group 0 are never unloaded.
                if (!hasFixArea || item.groupIndex != 0)
                {
                    UnloadItem(item, false);
                }
            }

            foreach (Item item in loadItems)
            {
                LoadItem(item);
            }

            PrintDebugInfo("UpdateLoadedItems finished.");
        }

        /// <summary>
        /// Computes set differences between the wanted range and loadedItemSet; a zero-width area,
        /// as before the first layout, leaves both lists empty.
        /// </summary>
        private void GetChangedItems(Rect curVisibleArea, ref List<Item> loadItem, ref List<Item> unloadItem)
        {
            if (curVisibleArea.W <= EPSINON)
            {
                PrintDebugInfo("Visible area is null");
                return;
            }

            HashSet<Item> newItemSet = new HashSet<Item>();
            loadedItemsRange = GetNextLoadedRange(curVisibleArea, false);
            GetItemsInRange(loadedItemsRange, ref newItemSet);

            loadItem = newItemSet.Except(loadedItemSet).ToList();
            unloadItem = loadedItemSet.Except(newItemSet).ToList();
        }

        /// <summary>
        /// Finds the last item starting left of the area's start and the first item ending past its
        /// end, falling back to the first and last items of the list, then widens the range by the
        /// preload counts across group boundaries unless bInArea is true.
        /// </summary>
        private Range GetNextLoadedRange(Rect visibleAreaOfItemGroup, bool bInArea = false)
        {
            PrintRectArea(visibleAreaOfItemGroup, "visibleAreaOfItemGroup");

            float startPosX = visibleAreaOfItemGroup.X;
            float endPosX = visibleAreaOfItemGroup.X + visibleAreaOfItemGroup.W;
            bool found = false;
            Range range = new Range();

            foreach (Group group in groupList)
            {
                // A position inside more than one group rect, which happens with a fix area
                // because group 1 starts at 0, resolves to the later group.
                if (group.IsPosXCrossGroup(startPosX))
                {
                    for (int i = group.LastItemIndex; i >= 0; i--)
                    {
                        // The strict < skips an item starting exactly at startPosX and takes the
                        // one before it.
                        if (group.GetItem(i).rect.X < startPosX)
                        {
                            range.startGroupIndex = group.index;
                            range.startItemIndex = i;
                            found = true;
                            break;
                        }
                    }
                }
            }

            if (!found)
            {
                range.startGroupIndex = 0;
                range.startItemIndex = 0;
            }

            found = false;
            foreach (Group group in groupList)
            {
                if (group.IsPosXCrossGroup(endPosX))
                {
                    for (int i = 0; i < group.ItemCount; i++)
                    {
                        Item item = group.GetItem(i);
                        if (item.rect.X + item.rect.W > endPosX)
                        {
                            range.endGroupIndex = group.index;
                            range.endItemIndex = i;
                            found = true;
                            break;
                        }
                    }
                }
            }

            if (!found)
            {
                range.endGroupIndex = GetGroupCount() - 1;
                range.endItemIndex = GetGroup(range.endGroupIndex).LastItemIndex;
            }

            if (!bInArea)
            {
                // Preload walk: from group 1 item 1 with PreloadFrontItemSize 3 the start moves to
                // item 0, then to group 0's last item, then to the item before that.
                for (int i = PreloadFrontItemSize; i > 0; i--)
                {
                    if (range.startItemIndex > 0)
                    {
                        range.startItemIndex--;
                    }
                    else if (range.startGroupIndex > 0)
                    {
                        range.startGroupIndex--;
                        range.startItemIndex = GetGroup(range.startGroupIndex).LastItemIndex;
                    }
                    else
                    {
                        break;
                    }
                }

                for (int i = PreloadBackItemSize; i > 0; i--)
                {
                    if (range.endItemIndex < GetGroup(range.endGroupIndex).LastItemIndex)
                    {
                        range.endItemIndex++;
                    }
                    else if (range.endGroupIndex < groupList.Count - 1)
                    {
                        range.endGroupIndex++;
                        range.endItemIndex = 0;
                    }
                    else
                    {
                        break;
                    }
                }
            }

            return range;
        }

        /// <summary>
        /// Adds each item of the range to itemSet; empty groups inside the range are skipped.
        /// </summary>
        private void GetItemsInRange(Range range, ref HashSet<Item> itemSet)
        {
            PrintDebugInfo("GetItemsInRange cur focus is [" + curFocusGroupIndex + ", " + curFocusItemIndex + "]");

            for (int i = range.startGroupIndex; i <= range.endGroupIndex; i++)
            {
                Group group = GetGroup(i);
                int startIndex = i == range.startGroupIndex ? range.startItemIndex : 0;
                int endIndex = i == range.endGroupIndex ? range.endItemIndex : group.LastItemIndex;

                if (0 == group.ItemCount)
                {
                    PrintDebugInfo("there is no item in group " + i);
                    continue;
                }

                for (int j = startIndex; j <= endIndex; j++)
                {
                    itemSet.Add(group.GetItem(j));
                }
            }
        }

        /// <summary>
        /// isDelete true removes the view and hands it to the bridge, disposes the divider and
        /// removes the item from its group; false keeps view and divider in the recycle stacks.
        /// Either way the item leaves loadedItemSet with no views attached.
        /// </summary>
        private void UnloadItem(Item item, bool isDelete = false)
        {
            PrintDebugInfo("UnloadItem group = " + item.groupIndex + ", item = " + item.index + "isDelete = " + isDelete);

            item?.StopAllAni();

            if (isDelete)
            {
                Group group = GetGroup(item.groupIndex);

                if (item?.itemView != null)
                {
                    if (hasFixArea && 0 == item.groupIndex)
                    {
                        Remove(item.itemView);
                    }
                    else
                    {
                        itemGroup.Remove(item.itemView);
                    }

                    itemBridge.UnloadItem(item.groupIndex, item.index, item.itemView);
                    group.RemoveItem(item);
                }

                if (item?.divider != null)
                {
                    if (hasFixArea && 0 == item.groupIndex)
                    {
                        Remove(item.divider);
                    }
                    else
                    {
                        itemGroup.Remove(item.divider);
                    }

                    item.divider.Dispose();
                    item.divider = null;
                }
            }
            else
            {
                AddRecycleView(item.groupIndex, item.index, item.itemView);
                AddRecycleDivider(item.divider);
            }

            item.itemView = null;
            item.divider = null;
            loadedItemSet.Remove(item);
        }

        /// <summary>
        /// Stops all animations, disposes every group and its items, hands loaded views to the
        /// bridge, releases recycled views and forgets loaded items. Item.Dispose leaves itemView
        /// set, so the loop below can still pass each view to the bridge.
        /// </summary>
        private void UnloadAllItem()
        {
            StopAnimation((int)ListAnimationType.AniMax);

            foreach (Group group in groupList)
            {
                group?.Dispose();
            }
            groupList.Clear();

            foreach (Item item in loadedItemSet)
            {
                if (item?.itemView != null)
                {
                    itemBridge.UnloadItem(item.groupIndex, item.index, item.itemView);
                }
            }

            ClearRecycleBin();
            loadedItemSet.Clear();
        }

        /// <summary>
        /// Disposes every view and divider of the group directly and empties it without handing
        /// views to the bridge per item, then releases the recycled views.
        /// </summary>
        private void UnloadGroupItem(int groupIndex)
        {
            Group group = GetGroup(groupIndex);

            foreach (Item item in group.ItemList)
            {
                item.itemView?.Dispose();
                item.itemView = null;

                item.divider?.Dispose();
                item.divider = null;

                loadedItemSet.Remove(item);
            }

            group.divider?.Dispose();
            group.divider = null;

            group.ItemList.Clear();
            ClearRecycleBin();
        }

        /// <summary>
        /// Marks the item loaded, takes a recycled view of the same type (refreshed through
        /// UpdateItem) or a new one from the bridge, places it at its rect plus any push-aside
        /// offset, attaches it with its divider and recreates its animations. The scale-down
        /// Finished handler continues a jump-focus sequence.
        /// </summary>
        private void LoadItem(Item item)
        {
            PrintDebugInfo("LoadItem item start.");

            // The item counts as loaded even when the bridge returns no view, so it is not
            // requested again until it leaves the range.
            loadedItemSet.Add(item);

            if (item.itemView != null)
            {
                PrintDebugInfo("LoadItem item view is not null");
                return;
            }

            View recycledView = GetRecycleView(item.groupIndex, item.index);
            if (recycledView != null)
            {
                itemBridge.UpdateItem(item.groupIndex, item.index, recycledView);
                item.itemView = recycledView;
            }
            else
            {
                item.itemView = itemBridge.GetItemView(item.groupIndex, item.index);
            }

            if (item.itemView == null)
            {
                PrintDebugInfo("Item view is null");
                return;
            }

            // New views go below their siblings so an enlarged focus item keeps drawing on top.
            item.itemView.LowerToBottom();
            // A centre anchor makes scale animations grow the view evenly around its middle.
            item.itemView.AnchorPoint = AnchorPoint.Center;

            float offset = GetItemPositionOffset(item);
            item.RelayoutItemView(offset);

            if (hasFixArea && 0 == item.groupIndex)
            {
                Add(item.itemView);
            }
            else
            {
                itemGroup.Add(item.itemView);
            }

            AddItemDivider(item);

            item.scaleUpAni?.Dispose();
            item.scaleUpAni = new Animation(itemAniDuration);
            item.scaleUpAni.Finished += (source, e) =>
            {
                if (isJumpFocus)
                {
                    isJumpFocus = false;
                    ResetRemindTimer();
                }

                SendListEvent(ListEventType.ItemFocusInEnd, item.groupIndex, item.index);
            };

            item.scaleDnAni?.Dispose();
            item.scaleDnAni = new Animation(itemAniDuration);
            // Jump stage two, after the old item has shrunk: load views for the new scroll
            // position, snap itemGroup there, and fade it in. The key at alpha 0 is added only
            // when itemGroup actually moved; otherwise the animation holds alpha at 1.
            item.scaleDnAni.Finished += (source, e) =>
            {
                if (isJumpFocus)
                {
                    KeyFrames keyFrames = new KeyFrames();
                    UpdateLoadedItems(new Position(itemGroupRect.X, itemGroupRect.Y, 0));

                    if (Math.Abs(itemGroup.PositionX - itemGroupRect.X) > EPSINON)
                    {
                        itemGroup.PositionX = itemGroupRect.X;
                        keyFrames.Add(0.0f, 0.0f);
                    }

                    keyFrames.Add(1.0f, 1.0f);
                    jumpFocusAni.AnimateBetween(itemGroup, "ColorAlpha", keyFrames);
                    jumpFocusAni.Play();
                }

                SendListEvent(ListEventType.ItemFocusOutEnd, item.groupIndex, item.index);
            };

            item.itemPosXAni?.Dispose();
            item.itemPosXAni = new Animation(itemAniDuration);

            PrintDebugInfo("LoadItem item end.");
        }

        /// <summary>
        /// Dividers show only when item spacing is non-zero; a group's last item shows one only in
        /// the last group and only with StateLastItemDividerEnable set.
        /// </summary>
        private bool IsNeedItemDivider(int groupIndex, int itemIndex)
        {
            if (0 == itemSpace)
            {
                return false;
            }

            Group group = GetGroup(groupIndex);
            if (group == null)
            {
                return false;
            }

            if (itemIndex == group.LastItemIndex)
            {
                if (!isLastItemdividerEnable)
                {
                    return false;
                }

                if (groupList.Last() != group)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Reuses a recycled divider when one exists; new ones are itemSpace wide and item tall
        /// with the image centred at the top. The divider sits at the item's right edge plus the
        /// item's push-aside offset and is shown or hidden per IsNeedItemDivider.
        /// </summary>
        private void AddItemDivider(Item item)
        {
            if (itemDividerURL == null)
            {
                return;
            }

            item.divider = GetRecycleDivider();
            float offset = GetItemPositionOffset(item);

            if (item.divider == null)
            {
                item.divider = new View();
                item.divider.Size = new Size(itemSpace, item.rect.H, 0);
                item.divider.Position = new Position(item.rect.X + item.rect.W, item.rect.Y, 0);

                item.dividerContent = new ImageView();
                item.dividerContent.PositionUsesAnchorPoint = true;
                item.dividerContent.ParentOrigin = ParentOrigin.TopCenter;
                item.dividerContent.AnchorPoint = AnchorPoint.TopCenter;
                item.dividerContent.Position = new Position(0, itemDividerPosY, 0);
                item.dividerContent.Size = new Size(itemDividerSize.Width, itemDividerSize.Height, 0);
                item.dividerContent.SetImage(itemDividerURL);
                item.divider.Add(item.dividerContent);
            }

            item.divider.Position = new Position(item.rect.X + item.rect.W + offset, item.rect.Y, 0);

            if (hasFixArea && 0 == item.groupIndex)
            {
                Add(item.divider);
            }
            else
            {
                itemGroup.Add(item.divider);
            }

            item.dividerPosXAni = new Animation(itemAniDuration);

            if (IsNeedItemDivider(item.groupIndex, item.index))
            {
                item.ShowDivider();
            }
            else
            {
                item.HideDivider();
            }

            PrintDebugInfo("item.rect.X = " + item.rect.X + ", item.rect.W = " + item.rect.W);
        }

        /// <summary>
        /// Allocates one recycle stack per item type; a count below 1 keeps the previous stacks.
        /// </summary>
        private void SetViewTypeCount(int typeCount)
        {
            PrintDebugInfo(" typeCount = " + typeCount);

            if (typeCount < 1)
            {
                PrintDebugInfo("SetViewTypeCount type count less than 1.");
                return;
            }

            viewTypeCount = typeCount;
            List<View>[] views = new List<View>[viewTypeCount];
            for (int i = 0; i < viewTypeCount; i++)
            {
                views[i] = new List<View>();
            }

            recycledViews = views;
        }

        /// <summary>
        /// Hides the view and resets its scale so a reused view starts unscaled; types at or above
        /// viewTypeCount are not recycled.
        /// </summary>
        private void AddRecycleView(int groupIndex, int itemIndex, View view)
        {
            PrintDebugInfo("delete item and add it to recycle bin");

            int viewType = itemBridge.GetItemType(groupIndex, itemIndex);
            if (viewType >= viewTypeCount)
            {
                PrintDebugInfo("AddRecycleView viewType larger than viewTypeCount");
                return;
            }

            if (view != null)
            {
                view.Hide();
                view.Scale = new Vector3(1.0f, 1.0f, 1.0f);
            }

            recycledViews[viewType].Add(view);
        }

        /// <summary>
        /// Pops the most recently recycled view of the item's type and shows it; null when that
        /// stack is empty or the type is out of range.
        /// </summary>
        private View GetRecycleView(int groupIndex, int itemIndex)
        {
            int viewType = itemBridge.GetItemType(groupIndex, itemIndex);
            if (viewType >= viewTypeCount)
            {
                PrintDebugInfo("AddRecycleView viewType larger than viewTypeCount");
                return null;
            }

            View view = null;
            int count = recycledViews[viewType].Count;
            if (0 != count)
            {
                view = recycledViews[viewType][count - 1];
                recycledViews[viewType].Remove(view);
            }

            if (view != null)
            {
                view.Show();
            }

            return view;
        }

        /// <summary>
        /// Hands every recycled view back to the bridge by type and empties the stacks.
        /// </summary>
        private void ClearRecycleBin()
        {
            for (int i = 0; i < viewTypeCount; i++)
            {
                for (int j = 0; j < recycledViews[i].Count; j++)
                {
                    UnloadRecycledView(i, recycledViews[i][j]);
                }

                recycledViews[i].Clear();
            }
        }

        private void UnloadRecycledView(int viewType, View view)
        {
            itemBridge.UnloadItemByViewType(viewType, view);
        }

        /// <summary>
        /// Without a recycledDividers list, which exists only when itemSpace is non-zero, the
        /// divider is not kept.
        /// </summary>
        private void AddRecycleDivider(View divider)
        {
            if (divider == null)
            {
                return;
            }

            if (recycledDividers != null)
            {
                divider.Hide();
                recycledDividers.Add(divider);
            }
        }

        /// <summary>
        /// Pops and shows the most recently recycled divider; null when none is stored.
        /// </summary>
        private View GetRecycleDivider()
        {
            View divider = null;

            if (recycledDividers != null && 0 != recycledDividers.Count)
            {
                divider = recycledDividers.ElementAt(recycledDividers.Count - 1);
                divider.Show();
                recycledDividers.Remove(divider);
            }

            return divider;
        }

        /// <summary>
        /// Adds or removes the divider of the last item of the last group immediately; an empty
        /// list or empty last group is only logged.
        /// </summary>
        private void toggleLastItemDivider(bool isShow)
        {
            Group lastGroup = groupList.LastOrDefault();
            if (lastGroup == null || groupList.Count <= 0)
            {
                PrintDebugInfo("Error! Last group is null.");
                return;
            }

            Item lastItem = lastGroup.LastItem;
            if (lastItem == null || lastGroup.ItemCount <= 0)
            {
                PrintDebugInfo("Error! Last item is null.");
                return;
            }

            if (isShow)
            {
                if (lastItem.divider != null)
                {
                    PrintDebugInfo("There is already divider in item.");
                }
                else
                {
                    AddItemDivider(lastItem);
                }
            }
            else
            {
                if (lastItem.divider == null)
                {
                    PrintDebugInfo("There is no divider in item.");
                }
                else
                {
                    itemGroup.Remove(lastItem.divider);
                    lastItem.divider = null;
                }
            }
        }

        /// <summary>
        /// Hides the divider of the group's current last item, if any.
        /// </summary>
        private void HideLastItemDivider(Group targetGroup)
        {
            if (targetGroup?.LastItem != null)
            {
                targetGroup.LastItem.HideDivider();
            }
        }

        /// <summary>
        /// On each relayout, the scroll range and group heights follow the new size, then
        /// everything is reloaded and the subclass appear animation runs.
        /// </summary>
        private void OnListRelayout(object source, EventArgs e)
        {
            PrintDebugInfo("View OnRelayout EVENT callback....");

            scrollRange = new Rect(FocusRangeWidth, 0, SizeWidth - FocusRangeWidth * 2, SizeHeight);

            foreach (Group group in groupList)
            {
                group.rect.H = SizeHeight;
                if (group.divider != null)
                {
                    group.divider.Size = new Size(group.divider.SizeWidth, SizeHeight, 0);
                }
            }

            PrintDebugInfo("width = " + SizeWidth + "height = " + SizeHeight);

            if (itemBridge != null && 0 != itemBridge.GetGroupCount())
            {
                Load();
                PlayAppearAni();
            }
        }

        /// <summary>
        /// Dispatches bridge notifications. param holds: Add [group]; Remove [group, first item,
        /// count, animate flag]; Insert [group, item]; Load [group, first item, unused, animate
        /// flag].
        /// </summary>
        private void OnDataChange(object o, GridBridge.DataChangeEventArgs e)
        {
            PrintDebugInfo("OnDataChange - " + e.ChangeType.ToString());

            switch (e.ChangeType)
            {
                case GridBridge.DataChangeEventType.Add:
                    AddItem(e.param[0]);
                    break;

                case GridBridge.DataChangeEventType.Remove:
                    DeleteItem(e.param[0], e.param[1], e.param[2], e.param[3]);
                    break;

                case GridBridge.DataChangeEventType.Insert:
                    InsertItem(e.param[0], e.param[1]);
                    break;

                case GridBridge.DataChangeEventType.Clear:
                    ResetLinearView();
                    break;

                // Reload of changed data: re-lay visible items, reposition everything, refresh
                // data from param[1] to the group's end (bounded by both the bridge and layout
                // counts), and rebuild focus when Focused.
                case GridBridge.DataChangeEventType.Load:
                    {
                        if (0 == itemBridge.GetTotalCount())
                        {
                            break;
                        }

                        Load();
                        bool bAni = 0 != e.param[3];
                        AdjustElementsPosition(bAni);

                        Group group = GetGroup(e.param[0]);
                        for (int i = e.param[1]; i < itemBridge.GetItemCount(e.param[0]); i++)
                        {
                            if (i < group.ItemCount)
                            {
                                itemBridge.UpdateItem(e.param[0], i, group.GetItem(i).itemView);
                            }
                        }

                        if (CurrentState == States.Focused)
                        {
                            CurrentState = States.Normal;
                            OnFocusGained(this, null);
                        }
                    }
                    break;

                case GridBridge.DataChangeEventType.Reset:
                    // Appends groups from the bridge and reloads; focus is rebuilt as in
                    // SetBridge.
                    RequestLayout();
                    Load();
                    if (CurrentState == States.Focused || CurrentState == States.Moving)
                    {
                        CurrentState = States.Normal;
                        OnFocusGained(this, null);
                    }
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Appends at most one item per notification, the first the bridge has beyond the list's
        /// count, shows the previous last item's divider if it is loaded, then reloads and
        /// repositions with animation.
        /// </summary>
        private void AddItem(int groupIndex = 0)
        {
            int bridgeItemCount = itemBridge.GetItemCount(groupIndex);
            int itemCount = GetItemCount(groupIndex);

            if (bridgeItemCount > itemCount)
            {
                Size size = itemBridge.GetNormalSize(groupIndex, itemCount);
                AddItemToLast(size.Width, size.Height, groupIndex, false);
            }

            if (itemCount > 0)
            {
                Item prevLastItem = GetGroup(groupIndex)?.GetItem(itemCount - 1);
                if (null != prevLastItem?.itemView)
                {
                    prevLastItem.ShowDivider();
                }
            }

            Load();
            AdjustElementsPosition(true);
        }

        /// <summary>
        /// Removes deleteItemNum items from deleteItemIndex, closes the gap by shifting later items
        /// and groups left, renumbers, moves focus off deleted items, and shifts itemGroupRect.X by
        /// the focused item's layout change. Deleting two 300-wide items with spacing 2 before the
        /// focus moves it 604 left, so itemGroupRect.X grows by 604.
        /// </summary>
        private void DeleteItem(int groupIndex, int deleteItemIndex, int deleteItemNum, int withAni)
        {
            PrintDebugInfo("DeleteItem groupIndex = " + groupIndex + ", fromItemIndex = " + deleteItemIndex + ", deleteItemNum = " + deleteItemNum);

            if (!IsItemIndexValid(groupIndex, deleteItemIndex))
            {
                return;
            }

            Group group = GetGroup(groupIndex);
            Item item = null;
            int endIndex = deleteItemIndex + deleteItemNum;

            if (endIndex > group.ItemCount)
            {
                PrintDebugInfo("Error!!! Delete Index is Bigger than item count in list.");
                return;
            }

            float oldFocusPosX = 0;
            Item oldFocusItem = GetItem(curFocusGroupIndex, curFocusItemIndex);
            if (oldFocusItem != null)
            {
                oldFocusPosX = oldFocusItem.rect.X;
            }

            float deleteWidth = 0;
            for (int i = deleteItemIndex; i < endIndex; i++)
            {
                PrintDebugInfo("DeleteItem delete item = " + i);
                deleteWidth += itemBridge.GetNormalSize(groupIndex, i).Width + itemSpace;

                // The slot deleteItemIndex is read each time because every removal shifts the next
                // item into it.
                item = group.GetItem(deleteItemIndex);
                if (loadedItemSet.Contains(item))
                {
                    UnloadItem(item, true);
                }

                group.RemoveItem(item);
            }

            HideLastItemDivider(group);

            for (int i = deleteItemIndex; i < group.ItemCount; i++)
            {
                PrintDebugInfo("DeleteItem reset item [" + i + "] index, postion");
                item = group.GetItem(i);
                item.index -= deleteItemNum;
                item.rect.X -= deleteWidth;
            }

            // True when the deletion reached the end of the group; the new last item's divider
            // then goes to the recycle stack.
            if (endIndex == group.ItemCount + deleteItemNum)
            {
                if (deleteItemIndex > 0)
                {
                    Item lastItem = group.GetItem(group.ItemCount - 1);
                    AddRecycleDivider(lastItem.divider);
                    lastItem.divider = null;
                }
            }

            // A deleted focus goes to the item that slid into its slot, else the next group's
            // first item, else the item before the deleted run, else the previous group's last
            // item; a focus after the run moves back by deleteItemNum.
            if (curFocusGroupIndex == groupIndex)
            {
                if (curFocusItemIndex >= deleteItemIndex && curFocusItemIndex < endIndex)
                {
                    if (GetGroup(groupIndex).LastItemIndex >= deleteItemIndex)
                    {
                        curFocusItemIndex = deleteItemIndex;
                    }
                    else if (groupIndex != groupList.Count - 1)
                    {
                        curFocusGroupIndex++;
                        curFocusItemIndex = 0;
                    }
                    else if (GetGroup(groupIndex).ItemCount > 0)
                    {
                        curFocusItemIndex = deleteItemIndex - 1;
                    }
                    else if (0 != groupIndex)
                    {
                        curFocusGroupIndex--;
                        curFocusItemIndex = GetGroup(curFocusGroupIndex).LastItemIndex;
                    }
                }
                else if (curFocusItemIndex >= endIndex)
                {
                    curFocusItemIndex -= deleteItemNum;
                }
            }

            tagFocusGroupIndex = curFocusGroupIndex;
            tagFocusItemIndex = curFocusItemIndex;

            group.rect.W -= deleteWidth;

            for (int i = groupIndex + 1; i < groupList.Count; i++)
            {
                Group rightGroup = GetGroup(i);
                rightGroup.rect.X -= deleteWidth;
                foreach (Item rightItem in rightGroup.ItemList)
                {
                    rightItem.rect.X -= deleteWidth;
                }
            }

            float newFocusPosX = 0;
            Item newFocusItem = GetItem(curFocusGroupIndex, curFocusItemIndex);
            if (newFocusItem != null)
            {
                newFocusPosX = newFocusItem.rect.X;
            }

            float focusShift = newFocusPosX - oldFocusPosX;
            if (Math.Abs(focusShift) >= EPSINON)
            {
                itemGroupRect.X = itemGroupRect.X - focusShift;
            }
        }

        /// <summary>
        /// Inserts a slot at itemIndex taking the old item's X; that item, the rest of the group
        /// and all later groups shift right by width plus spacing, and a focus at or after the slot
        /// moves up by one. itemIndex must name an existing item, so this path cannot append.
        /// </summary>
        private void InsertItem(int groupIndex, int itemIndex)
        {
            PrintDebugInfo("Insert groupIndex = " + groupIndex + ", itemIndex = " + itemIndex);

            if (!IsItemIndexValid(groupIndex, itemIndex))
            {
                return;
            }

            Group group = GetGroup(groupIndex);
            Size size = itemBridge.GetNormalSize(groupIndex, itemIndex);
            Item newItem = new Item();
            Item oldItem = group.GetItem(itemIndex);

            newItem.rect.X = oldItem.rect.X;
            newItem.rect.Y = oldItem.rect.Y;
            newItem.rect.H = size.Height;
            newItem.rect.W = size.Width;
            newItem.groupIndex = groupIndex;
            newItem.index = itemIndex;

            // A 300-wide item with spacing 2 shifts the items after it by 302.
            float insertWidth = size.Width + itemSpace;

            if (groupIndex == curFocusGroupIndex)
            {
                if (itemIndex <= curFocusItemIndex)
                {
                    curFocusItemIndex++;
                    tagFocusItemIndex = curFocusItemIndex;
                }
            }

            for (int i = itemIndex; i < group.ItemCount; i++)
            {
                Item item = group.GetItem(i);
                item.index++;
                item.rect.X += insertWidth;
            }

            group.rect.W += insertWidth;

            for (int i = groupIndex + 1; i < groupList.Count; i++)
            {
                Group rightGroup = GetGroup(i);
                rightGroup.rect.X += insertWidth;
                foreach (Item rightItem in rightGroup.ItemList)
                {
                    rightItem.rect.X += insertWidth;
                }
            }

            group.InsertItem(itemIndex, newItem);

            Load();
            AdjustElementsPosition(true);
        }

        /// <summary>
        /// Re-applies the focus layout to all loaded items, titles and dividers: items after the
        /// focus get the full offset, the focused item half (via ResetFocusItemPosition), items
        /// before it none; titles after the focus group and dividers from the focus group on move
        /// by the offset.
        /// </summary>
        private void AdjustElementsPosition(bool bAni)
        {
            float offset = GetPositionMoveOffset(curFocusGroupIndex, curFocusItemIndex);

            for (int i = 0; i < groupList.Count; i++)
            {
                Group group = GetGroup(i);

                for (int j = 0; j <= group.LastItemIndex; j++)
                {
                    Item item = GetItem(i, j);
                    if (!loadedItemSet.Contains(item))
                    {
                        continue;
                    }

                    if (IsFocusToLeft(i, j, curFocusGroupIndex, curFocusItemIndex))
                    {
                        item.ResetItemPosition(offset, bAni);
                    }
                    else if (i == curFocusGroupIndex && j == curFocusItemIndex)
                    {
                        item.ResetFocusItemPosition(offset, bAni);
                    }
                    else
                    {
                        item.ResetItemPosition(0, bAni);
                    }
                }

                if (i < curFocusGroupIndex)
                {
                    group.ResetTitlePosition(0, bAni);
                    group.ResetDividerPosition(0, bAni);
                }
                else if (i == curFocusGroupIndex)
                {
                    group.ResetTitlePosition(0, bAni);
                    group.ResetDividerPosition(offset, bAni);
                }
                else
                {
                    group.ResetTitlePosition(offset, bAni);
                    group.ResetDividerPosition(offset, bAni);
                }
            }
        }

        /// <summary>
        /// Widens the group, moves its divider to the new right edge and shifts the rects of all
        /// later groups by the same amount.
        /// </summary>
        private void AdjustGroupLayout(Group targetGroup, float offset)
        {
            if (targetGroup == null)
            {
                return;
            }

            targetGroup.rect.W += offset;

            if (targetGroup.divider != null)
            {
                targetGroup.divider.PositionX = targetGroup.rect.X + targetGroup.rect.W;
            }

            ShiftRightGroups(targetGroup.index, offset);
        }

        /// <summary>
        /// Positions the given item as the focus (half offset when it scales, plain X when it is
        /// resized in place), then pushes later items of its group and all later groups, dividers
        /// and titles by offset; its own group's title stays. Offset 0 restores the plain layout
        /// from that item on.
        /// </summary>
        private void MoveRightItems(int groupIndex, int itemIndex, float offset, bool bNeedAni = true)
        {
            PrintDebugInfo(" groupIndex = " + groupIndex + " itemIndex = " + itemIndex + " offset " + offset + " bNeedAni " + bNeedAni);

            Group group = GetGroup(groupIndex);
            Item item = group.GetItem(itemIndex);

            if (itemBridge.IsNeedScale(groupIndex, itemIndex))
            {
                item?.ResetFocusItemPosition(offset, bNeedAni);
            }
            else
            {
                item?.ResetItemPosition(0, bNeedAni);
            }

            group?.ResetItemsPosition(offset, bNeedAni, itemIndex);
            group?.ResetDividerPosition(offset, bNeedAni);
            group?.ResetTitlePosition(0, bNeedAni);

            for (int i = groupIndex + 1; i < groupList.Count; i++)
            {
                Group rightGroup = GetGroup(i);
                rightGroup.ResetItemsPosition(offset, bNeedAni);
                rightGroup.ResetDividerPosition(offset, bNeedAni);
                rightGroup.ResetTitlePosition(offset, bNeedAni);
            }
        }

        /// <summary>
        /// Moves the items before itemIndex in the same group by offset.
        /// </summary>
        private void MoveLeftItems(int groupIndex, int itemIndex, float offset, bool bNeedAni = true)
        {
            PrintDebugInfo(" groupIndex = " + groupIndex + " itemIndex = " + itemIndex + " offset " + offset + " bNeedAni " + bNeedAni);

            Group group = GetGroup(groupIndex);
            for (int i = 0; i < itemIndex; i++)
            {
                Item item = group.GetItem(i);
                if (item != null)
                {
                    item.ResetItemPosition(offset, bNeedAni);
                }
            }
        }

        /// <summary>
        /// Performs one focus step. In move mode within a group, the moving item swaps places with
        /// its neighbour in layout and bridge data; otherwise the new item scales up and the old
        /// one down. Then it re-pushes items after the target, plays itemAni (which carries any
        /// indicator move) and records the new focus.
        /// </summary>
        private void HandleFocusChange(int fromGroupIndex, int fromItemIndex, int toGroupIndex, int toItemIndex)
        {
            PrintDebugInfo(" fromGroupIndex = " + fromGroupIndex + " fromItemIndex = " + fromItemIndex + " toGroupIndex " + toGroupIndex + " toItemIndex " + toItemIndex);

            Group toGroup = GetGroup(toGroupIndex);
            Item fromItem = GetItem(fromGroupIndex, fromItemIndex);
            Item toItem = GetItem(toGroupIndex, toItemIndex);

            if (toItem == null)
            {
                return;
            }

            if (CurrentState == States.Moving && fromGroupIndex == toGroupIndex)
            {
                // The indicator offset is half the width increase plus MoveOffset.
                toGroup.MoveItem(fromItemIndex, toItemIndex, itemAni, GetEnlargeSize(toGroupIndex, toItemIndex).Width / 2 + MoveOffset, movingIndicator);
                itemBridge.SwapGroupData(fromGroupIndex, fromItemIndex, toItemIndex);
                SendListEvent(ListEventType.ItemMoved, fromGroupIndex, fromItemIndex, toItemIndex);
            }
            else
            {
                StopRemindAni();
                ScaleItem(toGroupIndex, toItemIndex, true);
                ScaleItem(fromGroupIndex, fromItemIndex, false);
            }

            float offset = GetPositionMoveOffset(toGroupIndex, toItemIndex);
            MoveRightItems(toGroupIndex, toItemIndex, offset);

            bool bLeft = IsFocusToLeft(fromGroupIndex, fromItemIndex, toGroupIndex, toItemIndex);
            // Moving right: the old item now lies before the focus, so it returns to plain X
            // unless it is the moving item, and groups passed on the way drop their offsets.
            if (!bLeft)
            {
                if (CurrentState != States.Moving)
                {
                    fromItem?.ResetItemPosition(0);
                }

                if (fromGroupIndex != toGroupIndex)
                {
                    for (int i = fromGroupIndex; i < toGroupIndex; i++)
                    {
                        Group group = GetGroup(i);
                        group?.ResetDividerPosition(0);
                        group?.ResetTitlePosition(0);
                    }
                }
            }

            itemAni.Play();
            SetCurFocusIndex(toGroupIndex, toItemIndex);
            ResetRemindTimer();
            UpdateMovingIndicator();
        }

        /// <summary>
        /// Wraps the values in a fresh ListEventArgs and raises LinearViewEvent.
        /// </summary>
        private void SendListEvent(ListEventType type, object data, int param0 = 0, int param1 = 0, int param2 = 0, int param3 = 0)
        {
            ListEventArgs args = new ListEventArgs();
            args.EventType = type;
            args.EventData = data;
            args.param[0] = param0;
            args.param[1] = param1;
            args.param[2] = param2;
            args.param[3] = param3;
            OnListEvent(args);
        }

        private void SendListEvent(ListEventType type, int param0 = 0, int param1 = 0, int param2 = 0, int param3 = 0)
        {
            SendListEvent(type, null, param0, param1, param2, param3);
        }

        /// <summary>
        /// Entering, from Focused only: switch to Moving, stop reminders, widen the gap to the move
        /// offset, start the float loop, build the indicator and remember the start slot for
        /// cancelling. Leaving: remove the indicator, discard the float (restoring PositionY),
        /// restore the focus offset and send MoveModeFinished.
        /// </summary>
        private void OnMoveStateChange()
        {
            if (isMoveEnabled)
            {
                if (CurrentState == States.Focused)
                {
                    CurrentState = States.Moving;
                    StopRemindAni();
                    StopRemindTimer();

                    float offset = GetPositionMoveOffset(curFocusGroupIndex, curFocusItemIndex);
                    MoveRightItems(curFocusGroupIndex, curFocusItemIndex, offset);

                    // Float timeline for 2000 ms: to rect.Y + FloatingOffset over 0-500, to rect.Y
                    // - FloatingOffset over 501-1500, back to rect.Y over 1501-2000.
                    int quarterDuration = floatingAniDuration / 4;
                    floatingAni.AnimateTo(curFocusItem.itemView, "PositionY", curFocusItem.rect.Y + FloatingOffset, 0, quarterDuration);
                    floatingAni.AnimateTo(curFocusItem.itemView, "PositionY", curFocusItem.rect.Y - FloatingOffset, quarterDuration + 1, quarterDuration * 3);
                    floatingAni.AnimateTo(curFocusItem.itemView, "PositionY", curFocusItem.rect.Y, quarterDuration * 3 + 1, quarterDuration * 4);
                    floatingAni.Play();

                    CreateMovingIndicator();
                    originalItemGroupPosX = itemGroupRect.X;
                    originalItemIndex = curFocusItemIndex;
                }
            }
            else if (CurrentState == States.Moving)
            {
                CurrentState = States.Focused;
                movingIndicator.Parent.Remove(movingIndicator);
                DisposeMovingIndicator();
                floatingAni.Stop(Animation.EndActions.Discard);

                float offset = GetPositionMoveOffset(curFocusGroupIndex, curFocusItemIndex);
                MoveRightItems(curFocusGroupIndex, curFocusItemIndex, offset);
                ResetRemindTimer();
                SendListEvent(ListEventType.MoveModeFinished, curFocusGroupIndex, curFocusItemIndex);
            }

            UpdateMovingIndicator();
        }

        /// <summary>
        /// Box covering the moving item and its gap, with an arrow at each end. For the first item
        /// it also extends offset to the left: rect X 40 W 300 with offset 125 gives X -85 W 550.
        /// </summary>
        private void CreateMovingIndicator()
        {
            Group group = GetGroup(curFocusGroupIndex);
            Item item = group.GetItem(curFocusItemIndex);
            float offset = GetPositionMoveOffset(curFocusGroupIndex, curFocusItemIndex);

            movingIndicator = new View();
            if (item.IsFirst)
            {
                movingIndicator.Position = new Position(item.rect.X - offset, item.rect.Y, 0);
                movingIndicator.Size = new Size(item.rect.W + offset * 2, item.rect.H, 0);
            }
            else
            {
                movingIndicator.Position = new Position(item.rect.X, item.rect.Y, 0);
                movingIndicator.Size = new Size(item.rect.W + offset, item.rect.H, 0);
            }
            itemGroup.Add(movingIndicator);

            leftArrow = new ImageView(leftArrowURL);
            leftArrow.PositionUsesAnchorPoint = true;
            leftArrow.ParentOrigin = ParentOrigin.CenterLeft;
            leftArrow.AnchorPoint = AnchorPoint.CenterLeft;
            leftArrow.WidthResizePolicy = ResizePolicyType.UseNaturalSize;
            leftArrow.HeightResizePolicy = ResizePolicyType.UseNaturalSize;
            movingIndicator.Add(leftArrow);

            rightArrow = new ImageView(rightArrowURL);
            rightArrow.PositionUsesAnchorPoint = true;
            rightArrow.ParentOrigin = ParentOrigin.CenterRight;
            rightArrow.AnchorPoint = AnchorPoint.CenterRight;
            rightArrow.WidthResizePolicy = ResizePolicyType.UseNaturalSize;
            rightArrow.HeightResizePolicy = ResizePolicyType.UseNaturalSize;
            movingIndicator.Add(rightArrow);
        }

        /// <summary>
        /// Disposes the arrows and the indicator; the indicator must exist and is already removed
        /// from its parent by the callers.
        /// </summary>
        private void DisposeMovingIndicator()
        {
            leftArrow?.Dispose();
            leftArrow = null;
            rightArrow?.Dispose();
            rightArrow = null;
            movingIndicator.Dispose();
            movingIndicator = null;
        }

        /// <summary>
        /// In move mode the arrows show which ways the item can still move: no left arrow at slot
        /// 0, no right arrow at the group's last slot; outside move mode both are hidden.
        /// </summary>
        private void UpdateMovingIndicator()
        {
            if (CurrentState == States.Moving)
            {
                Group group = GetGroup(curFocusGroupIndex);
                if (0 == curFocusItemIndex)
                {
                    leftArrow?.Hide();
                    rightArrow?.Show();
                }
                else if (group.LastItemIndex == curFocusItemIndex)
                {
                    leftArrow?.Show();
                    rightArrow?.Hide();
                }
                else
                {
                    leftArrow?.Show();
                    rightArrow?.Show();
                }
            }
            else
            {
                leftArrow?.Hide();
                rightArrow?.Hide();
            }
        }

        /// <summary>
        /// Acts only when content is wider than the control. The thumb width is the control width
        /// times the visible fraction, e.g. 1920 * 1920 / 3840 = 960; the value range is the bar's
        /// own width, and the bar starts hidden.
        /// </summary>
        private void InitScrollBar()
        {
            if (scrollBar != null)
            {
                if (itemGroupRect.W > SizeWidth)
                {
                    PrintDebugInfo("InitScrollBar");
                    scrollBar.ThumbSize = new Size(SizeWidth * SizeWidth / itemGroupRect.W, scrollBar.SizeHeight, 0);
                    scrollBar.MinValue = 0;
                    scrollBar.MaxValue = (uint)scrollBar.SizeWidth;
                    scrollBar.CurrentValue = 0;
                    scrollBar.Opacity = 0;
                    scrollArea.Add(scrollBar);
                }
            }
        }

        /// <summary>
        /// Maps scroll position to bar value with ratio = -X / (W - control width), set to 0 when
        /// scrolled past the start and 1 when past the end; X -960 with W 3840 and width 1920 gives
        /// 0.5.
        /// </summary>
        private void SetScrollBar()
        {
            if (scrollBar == null)
            {
                PrintDebugInfo("No scroll attached to linear view");
                return;
            }

            float ratio = -itemGroupRect.X / (itemGroupRect.W - SizeWidth);
            if (itemGroupRect.X > EPSINON)
            {
                ratio = 0;
            }
            else if (itemGroupRect.X + itemGroupRect.W < SizeWidth)
            {
                ratio = 1;
            }

            PrintDebugInfo(" ratio = " + ratio);
            scrollBar.CurrentValue = (uint)((scrollBar.MaxValue - scrollBar.MinValue) * ratio);
        }

        /// <summary>
        /// Creates and starts the timer only when none exists; its tick hides the bar once.
        /// </summary>
        private void StartScrollBarAlphaOutTimer()
        {
            if (scrollBarTimer == null)
            {
                scrollBarTimer = new Timer(scrollBarTimerInterval);
                scrollBarTimer.Tick += ScrollBarTimeOut;
                scrollBarTimer.Start();
            }
        }

        private void StopScrollBarAlphaOutTimer()
        {
            if (scrollBarTimer != null)
            {
                scrollBarTimer.Stop();
                scrollBarTimer.Dispose();
                scrollBarTimer = null;
            }
        }

        /// <summary>
        /// Returning false stops the timer after this single tick.
        /// </summary>
        private bool ScrollBarTimeOut(object source, Timer.TickEventArgs e)
        {
            HideScrollBar(true);
            return false;
        }

        /// <summary>
        /// Each show restarts the fade-out countdown from scratch.
        /// </summary>
        private void ShowScrollBar(bool bAni)
        {
            PrintDebugInfo("ShowScrollBar");

            if (scrollBar != null)
            {
                StopScrollBarAlphaOutTimer();

                if (!bAni)
                {
                    scrollBar.Opacity = 1.0f;
                }
                else
                {
                    scrollBarOpacityAni.AnimateTo(scrollBar, "Opacity", 1.0f);
                    scrollBarOpacityAni.Play();
                }

                StartScrollBarAlphaOutTimer();
            }
        }

        private void HideScrollBar(bool bAni)
        {
            if (scrollBar != null)
            {
                if (!bAni)
                {
                    scrollBar.Opacity = 0.0f;
                }
                else
                {
                    scrollBarOpacityAni.AnimateTo(scrollBar, "Opacity", 0.0f);
                    scrollBarOpacityAni.Play();
                }
            }
        }

        /// <summary>
        /// Starts a jump: records the destination in itemGroupRect.X without moving itemGroup,
        /// shrinks the old focus, collapses its gap and sets the new focus index. The old item's
        /// scale-down end then loads, snaps and fades itemGroup, and jumpFocusAni's end enlarges
        /// the new item. The default 1.0 means IsNeedScroll picks the position; values below
        /// EPSINON, as PageMove passes, are used as given.
        /// </summary>
        private void MoveFocusTo(int groupIndex, int itemIndex, float itemGroupPosX = 1.0f)
        {
            if (groupIndex != curFocusGroupIndex || itemIndex != curFocusItemIndex)
            {
                StopRemindAni();
                isJumpFocus = true;

                Position destGroupPos;
                bool bLeft = IsFocusToLeft(curFocusGroupIndex, curFocusItemIndex, groupIndex, itemIndex);

                if (itemGroupPosX < EPSINON)
                {
                    itemGroupRect.X = itemGroupPosX;
                }
                else if (IsNeedScroll(bLeft, groupIndex, itemIndex, out destGroupPos))
                {
                    itemGroupRect.X = destGroupPos.X;
                }

                ScaleItem(curFocusGroupIndex, curFocusItemIndex, false);
                MoveRightItems(curFocusGroupIndex, curFocusItemIndex, 0);
                SetCurFocusIndex(groupIndex, itemIndex);
                StopRemindTimer();
            }

            // When the view lacks focus, taking focus lets OnFocusGained enlarge the new index.
            if (HasFocus())
            {
                tagFocusGroupIndex = groupIndex;
                tagFocusItemIndex = itemIndex;
            }
            else
            {
                FocusManager.Instance.SetCurrentFocusView(this);
            }
        }

        /// <summary>
        /// Pages only in Focused state and outside the fixed group. Right moves the new left edge
        /// to the centre of the item before the visible range's end; left puts the centre of the
        /// item after the range start at the right edge; both are clamped to the content. Focus
        /// keeps its position among the visible items, and jumps to the list end or start if that
        /// leaves it unchanged.
        /// </summary>
        private void PageMove(bool bRight)
        {
            PrintDebugInfo(" bRight = " + bRight);

            if (CurrentState != States.Focused)
            {
                PrintDebugInfo("Current state is  " + CurrentState + " Don't support Page move");
                return;
            }

            if (hasFixArea && 0 == curFocusGroupIndex)
            {
                PrintDebugInfo("Don't allow page move at fix area");
                return;
            }

            Rect visibleArea = new Rect(-itemGroupRect.X, itemGroupRect.Y, scrollArea.SizeWidth, scrollArea.SizeHeight);
            Range visibleRange = GetNextLoadedRange(visibleArea, true);
            Item pageItem = GetNextPageItem(bRight, visibleRange);
            // E.g. X -1000 and page item X 2600 W 300: its screen centre is 1750, so paging right
            // sets the new left edge at content X 2750, that item's centre.
            float pageItemCenter = itemGroupRect.X + pageItem.rect.X + pageItem.rect.W / 2;

            if (bRight)
            {
                visibleArea.X += pageItemCenter;
                if (-visibleArea.X + itemGroupRect.W < SizeWidth - listRightPadding)
                {
                    visibleArea.X = itemGroupRect.W - SizeWidth + listRightPadding;
                }
            }
            else
            {
                visibleArea.X -= SizeWidth - pageItemCenter;
                if (EPSINON > visibleArea.X)
                {
                    visibleArea.X = 0;
                }
            }

            if (Math.Abs(visibleArea.X + itemGroupRect.X) <= EPSINON)
            {
                PrintDebugInfo("Don't need move :  visibleArea.X = " + visibleArea.X + " itemGroupRect.X = " + itemGroupRect.X);
                return;
            }

            // GetVisibleIndex raises an index of 0 to 1 and returns -1 when the focus is not in
            // the range, in which case the destination falls back to the new range's end.
            int visibleIndex = GetVisibleIndex(visibleRange, curFocusGroupIndex, curFocusItemIndex);
            Range destRange = GetNextLoadedRange(visibleArea, true);
            int destGroupIndex, destItemIndex;
            GetDestItemByVisibleIndex(destRange, visibleIndex, out destGroupIndex, out destItemIndex);

            if (destGroupIndex == curFocusGroupIndex && destItemIndex == curFocusItemIndex)
            {
                if (bRight)
                {
                    destGroupIndex = GetGroupCount() - 1;
                    destItemIndex = GetGroup(destGroupIndex).LastItemIndex;
                }
                else
                {
                    destGroupIndex = 0;
                    destItemIndex = 0;
                }
            }

            // -visibleArea.X is the new itemGroup X, at most 0, so MoveFocusTo uses it directly
            // instead of calling IsNeedScroll.
            MoveFocusTo(destGroupIndex, destItemIndex, -visibleArea.X);
        }

        /// <summary>
        /// Right: the item before the range end; left: the item after the range start; at a group
        /// boundary the walk crosses into the neighbouring group.
        /// </summary>
        private Item GetNextPageItem(bool bRight, Range range)
        {
            int groupIndex, itemIndex;

            if (bRight)
            {
                groupIndex = range.endGroupIndex;
                itemIndex = range.endItemIndex;
                if (itemIndex > 0)
                {
                    itemIndex--;
                }
                else if (groupIndex > 0)
                {
                    groupIndex--;
                    itemIndex = GetItemCount(groupIndex) - 1;
                }
            }
            else
            {
                groupIndex = range.startGroupIndex;
                itemIndex = range.startItemIndex;
                if (itemIndex != GetItemCount(groupIndex) - 1)
                {
                    itemIndex++;
                }
                else if (groupIndex != GetGroupCount() - 1)
                {
                    groupIndex++;
                    itemIndex = 0;
                }
            }

            return GetItem(groupIndex, itemIndex);
        }

        /// <summary>
        /// Counts items from the range start in list order until the given item is reached.
        /// </summary>
        private int GetVisibleIndex(Range range, int groupIndex, int itemIndex)
        {
            int visibleIndex = 0;

            for (int i = range.startGroupIndex; i <= range.endGroupIndex; i++)
            {
                int startIndex = i == range.startGroupIndex ? range.startItemIndex : 0;
                int endIndex = i == range.endGroupIndex ? range.endItemIndex : GetGroup(i).ItemCount - 1;

                for (int j = startIndex; j <= endIndex; j++)
                {
                    if (i == groupIndex && j == itemIndex)
                    {
                        return 0 == visibleIndex ? 1 : visibleIndex;
                    }

                    visibleIndex++;
                }
            }

            return -1;
        }

        /// <summary>
        /// Walks the range in list order to the item at position index; when index is past the
        /// range or -1, the range end is returned.
        /// </summary>
        private void GetDestItemByVisibleIndex(Range range, int index, out int groupIndex, out int itemIndex)
        {
            groupIndex = range.endGroupIndex;
            itemIndex = range.endItemIndex;

            int visibleIndex = 0;
            bool found = false;

            for (int i = range.startGroupIndex; i <= range.endGroupIndex; i++)
            {
                int startIndex = i == range.startGroupIndex ? range.startItemIndex : 0;
                int endIndex = i == range.endGroupIndex ? range.endItemIndex : GetGroup(i).ItemCount - 1;

                for (int j = startIndex; j <= endIndex; j++)
                {
                    if (visibleIndex == index)
                    {
                        groupIndex = i;
                        itemIndex = j;
                        found = true;
                        break;
                    }

                    visibleIndex++;
                }

                if (found)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Logs through Logger.Fatal with the control's Name and the caller's file, member and
        /// line.
        /// </summary>
        private void PrintDebugInfo(string msg, [CallerFilePath] string file = "", [CallerMemberName] string func = "", [CallerLineNumber] int line = 0)
        {
            Logger.Fatal(string.Format("[Name : {0}] : {1}", Name, msg), file, func, line);
        }

        private void PrintRectArea(Rect area, string tag, [CallerFilePath] string file = "", [CallerMemberName] string func = "", [CallerLineNumber] int line = 0)
        {
            if (area == null)
            {
                return;
            }

            PrintDebugInfo(string.Format("[{0}] : X = {1} , Y = {2}, W = {3}, H = {4}", tag, area.X, area.Y, area.W, area.H), file, func, line);
        }

        private void PrintRange(Range range, [CallerFilePath] string file = "", [CallerMemberName] string func = "", [CallerLineNumber] int line = 0)
        {
            if (range == null)
            {
                return;
            }

            PrintDebugInfo(string.Format("[{0}] : startGroup = {1} , startItem = {2}, endGroup = {3}, endItem = {4}", "range", range.startGroupIndex, range.startItemIndex, range.endGroupIndex, range.endItemIndex), file, func, line);
        }

        /// <summary>
        /// Stops, clears and disposes an animation; a null argument is ignored.
        /// </summary>
        private void DisposeAnimation(Animation ani)
        {
            ani?.Stop();
            ani?.Clear();
            ani?.Dispose();
        }

        /// <summary>
        /// Drops all layout and views and zeroes focus, queue and scroll state; CurrentState and
        /// the bridge subscription are not changed here.
        /// </summary>
        private void ResetLinearView()
        {
            StopRemindTimer();
            UnloadAllItem();

            isMoveEnabled = false;
            isJumpFocus = false;
            tagFocusGroupIndex = 0;
            tagFocusItemIndex = 0;
            curFocusGroupIndex = 0;
            curFocusItemIndex = 0;
            focusQueue.Clear();

            itemGroupRect = new Rect(0, 0, 0, 0);
            itemGroup.Size = new Size(0, 0, 0);
        }
    }
}
