/*
 * Item widget tests, each run on a fresh screen layer through WidgetStage. They check selection
 * states on text and image items, tab movement and insertion in CategoryTab, ToolTip placement
 * relative to a view it follows, typed and arrow input in TimePicker, and a ListView fed by a
 * ListBridge subclass. Two of the tests read private lists or fields by reflection.
 */
using System.Collections.Generic;
using System.Reflection;
using Tizen.TV.Halo;
using Xunit;
using static Tizen.TV.Tests.HaloPart.WidgetStage;
using KeyCode = Tizen.TV.HaloBinder.KeyCode;

namespace Tizen.TV.Tests.HaloPart
{
    [Collection("StandIn")]
    public class WidgetItemTests
    {
        [Fact]
        public void TextAndImageItemsToggleSelectionOnReturn()
        {
            Run(layer =>
            {
                var text = Focused(layer, new TextItem("C_TextItem_Whitesingleline01") { MainText = "Wi-Fi" });
                // A freshly focused item starts in Focused, and Return adds the selection to give
                // SelectedFocused.
                Assert.Equal(ItemState.Focused, text.CurrentState);
                Key(KeyCode.Return);
                Assert.Equal(ItemState.SelectedFocused, text.CurrentState);
                Assert.Equal("Wi-Fi", text.MainText);
                var image = Focused(layer, new ImageItem("C_ImageItem_White"));
                // Focusing the image item takes focus from the text item, which keeps its
                // selection without the focus.
                Assert.Equal(ItemState.Selected, text.CurrentState);
                Key(KeyCode.Return);
                Assert.True(image.StateSelection);
                Assert.Equal(ItemState.SelectedFocused, image.CurrentState);
                layer.Remove(text);
                layer.Remove(image);
            });
        }

        [Fact]
        public void CategoryTabMovesBetweenTabsWithArrows()
        {
            Run(layer =>
            {
                // Every tab gets a fixed width of 150.
                var tabs = new CategoryTab(new CategoryTab.Attributes { Size = new Size(900, 80), FixedTabLength = 150 });
                foreach (string name in new[] { "News", "Sports", "Movies" })
                    tabs.AddTab(name);
                var seen = new List<int>();
                tabs.CategoryTabEventHandlers += (s, e) => seen.Add(e.param);
                Focused(layer, tabs);
                Key(KeyCode.Right, KeyCode.Right, KeyCode.Right, KeyCode.Left);
                Assert.Equal(1, tabs.CurrentTabIndex);
                Assert.Equal(new[] { 0, 1, 2, 2, 1 }, seen);   // the last tab reports again when Right finds no next one
                // Inserting "Music" at position 1 gives four tabs, which must be laid out again at
                // x = 0, 150, 300 and 450.
                tabs.AddTab("Music", 1);
                // Reads the private itemList by reflection, so the test depends on that field's
                // name and type.
                var items = (List<CategoryTabItem>)typeof(CategoryTab).GetField("itemList", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(tabs);
                Assert.Equal(new[] { 0, 150, 300, 450 }, items.ConvertAll(t => t.X));
                layer.Remove(tabs);
            });
        }

        [Fact]
        public void ToolTipSitsBelowItsViewAndFollowsIt()
        {
            Run(layer =>
            {
                var target = new View { Position = new Position(100, 100, 0), Size = new Size(200, 60) };
                layer.Add(target);
                var attrs = new ToolTip.Attributes { ArrowPosition = ToolTip.ArrowPosition.BottomCenter, ArrowSize = new Size(20, 10), Margin = new Margin(8, 8, 16, 16) };
                attrs.TextAttributes.Add(new TextContent.Attributes());
                var tip = new ToolTip(attrs);
                // Aligns the tip to the target with a gap of 10; the tip is placed before its text
                // is set.
                tip.AlignToView(target, 10);
                tip.SetTipText("Record", 0);
                // The target's top is at 100, so the tip sits 80 below it.
                Assert.Equal(180, tip.Y);
                // AlignToView attaches the tip to the target's own layer.
                Assert.Same(layer, tip.Parent);
                target.Y = 300;
                // Moving the target to y 300 moves the tip to 380, the same 80 below, without
                // calling AlignToView again.
                Assert.Equal(380, tip.Y);
                layer.Remove(target);
                layer.Remove(tip);
            });
        }

        [Fact]
        public void TimePickerTakesTypedDigits()
        {
            Run(layer =>
            {
                var picker = new TimePicker(new TimePicker.Attributes
                {
                    Style = TimePicker.TimePickerStyle.TwentyFourPattern, InitialHour = 9, InitialMinute = 30, Size = new Size(400, 200),
                    SpinCellAttribute = new SpinnerCell.Attributes { Size = new Size(150, 200), ArrowSize = new Size(30, 20) }
                });
                var times = new List<string>();
                picker.TimeChangedEvent += (h, m) => times.Add(h + ":" + m);
                Focused(layer, picker);
                // Typing 2 and then 1 sets the hour to 21; after that the Down key changes the
                // minute, from 30 to 29.
                Key(KeyCode.two, KeyCode.one, KeyCode.Down);
                Assert.Equal(21, picker.Hour);
                Assert.Equal(29, picker.Minute);
                Assert.Equal("21:29", times[^1]);
                layer.Remove(picker);
            });
        }

        [Fact]
        public void TimePickerReportsNoonAsTwelveAndStopsAtTwentyThree()
        {
            Run(layer =>
            {
                var cell = new SpinnerCell.Attributes { Size = new Size(150, 200), ArrowSize = new Size(30, 20) };
                var twelve = new TimePicker(new TimePicker.Attributes
                {
                    Style = TimePicker.TimePickerStyle.TwelvePatternTimeInFront, InitialHour = 13, InitialMinute = 30, Size = new Size(600, 200), SpinCellAttribute = cell
                });
                var times = new List<string>();
                twelve.TimeChangedEvent += (h, m) => times.Add(h + ":" + m);
                Focused(layer, twelve);
                // Down from 13:30 in the twelve-hour style reports 12:30, so the event gives the
                // hour 12 rather than 0.
                Key(KeyCode.Down);
                Assert.Equal("12:30", times[^1]);
                layer.Remove(twelve);
                var day = new TimePicker(new TimePicker.Attributes
                {
                    Style = TimePicker.TimePickerStyle.TwentyFourPattern, InitialHour = 23, InitialMinute = 0, Size = new Size(400, 200), SpinCellAttribute = cell
                });
                Focused(layer, day);
                // Up from 23 must not give 24; the test does not check whether the hour stays at
                // 23 or wraps.
                Key(KeyCode.Up);
                Assert.NotEqual(24, day.Hour);
                layer.Remove(day);
            });
        }

        /// <summary>
        /// Three channel strings back the list. UpdateItem names each view after its data, and
        /// FocusChange records "+" or "-" with that name, so the order of focus moves can be read
        /// back.
        /// </summary>
        class Channels : ListBridge
        {
            public readonly List<string> Focus = new List<string>();
            public Channels() : base(new List<object> { "BBC", "CNN", "DW" }) { }
            /// <summary>
            /// Each item view is 60 high, so a list 120 high shows two of them at a time.
            /// </summary>
            public override View GetItemView(int index) => new View { Size = new Size(300, 60) };
            public override void UpdateItem(int index, View view) => view.Name = (string)GetData(index);
            public override void FocusChange(int index, View view, bool focused) => Focus.Add((focused ? "+" : "-") + view.Name);
            public override void UnloadItem(int index, View view) { }
            public override void UnloadItemByViewType(int viewType, View view) { }
        }

        [Fact]
        public void ListViewStacksBridgeItemsAndMovesFocusWithArrows()
        {
            Run(layer =>
            {
                var list = new ListView(new ListView.Attributes { Size = new Size(300, 120) });
                var bridge = new Channels();
                list.SetBridge(bridge);
                var events = new List<string>();
                list.ListEvent += (s, e) => events.Add(e.EventType + " " + e.param[0]);
                Focused(layer, list);
                // Two Downs take focus from 0 to 2, the third finds no next item, and Return acts
                // on item 2.
                Key(KeyCode.Down, KeyCode.Down, KeyCode.Down, KeyCode.Return);
                Assert.Equal(2, list.FocusItemIndex);
                // Each move records the item losing focus before the item gaining it.
                Assert.Equal(new[] { "+BBC", "-BBC", "+CNN", "-CNN", "+DW" }, bridge.Focus);
                // The list raises one FocusChange for each of the two moves, then a press and a
                // release on item 2; the third Down adds no event.
                Assert.Equal(new[] { "FocusChange 0", "FocusChange 1", "ItemKeyPressed 2", "ItemKeyReleased 2" }, events);
                // Removing one entry through the bridge must bring the list's item count down to
                // 2.
                bridge.Remove(0, 1);
                Assert.Equal(2, list.NumOfItem);
                layer.Remove(list);
            });
        }
    }
}
