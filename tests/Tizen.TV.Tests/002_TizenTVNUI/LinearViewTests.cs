/*
 * Checks LinearView fed by a GridBridge subclass. Focus starts on item 0 and moves with MoveFocus,
 * the list scrolls and moves an attached ScrollBar, and focus steps over an item the bridge
 * reports as disabled.
 */
using System.Collections.Generic;
using Tizen.NUI;
using Tizen.NUI.BaseComponents;
using Tizen.TV.NUI;
using Xunit;

namespace Tizen.TV.Tests.NUI
{
    [Collection("StandIn")]
    public class LinearViewTests
    {
        /// <summary>
        /// Every item is 100 by 100 normal, 110 by 110 focused and 100 by 100 selected. Each view
        /// is a TextLabel built from the data, every focus gain records the label's text, and the
        /// item at index Disabled is reported as not enabled.
        /// </summary>
        class Channels : GridBridge
        {
            public readonly List<string> Focused = new List<string>();
            /// <summary>
            /// -1 matches no item index, so by default every item is enabled.
            /// </summary>
            public int Disabled = -1;
            public Channels(List<object> names) : base(names) { }
            public override Size GetNormalSize(int g, int i) => new Size(100, 100);
            public override Size GetFocusedSize(int g, int i) => new Size(110, 110);
            public override Size GetSelectedSize(int g, int i) => new Size(100, 100);
            /// <summary>
            /// GetData takes the item index first and the group second.
            /// </summary>
            public override View GetItemView(int g, int i) => new TextLabel((string)GetData(i, g));
            public override void UpdateItem(int g, int i, View view) { }
            public override void FocusChange(int g, int i, View view, bool focused, bool selected = false)
            {
                // Only focus gains are recorded; losses are ignored.
                if (focused) Focused.Add(((TextLabel)view).Text);
            }
            public override void UnloadItem(int g, int i, View view) { }
            public override void UnloadItemByViewType(int viewType, View view) { }
            public override bool IsItemEnabled(int g, int i) => i != Disabled;
        }

        [Fact]
        public void ItemsFromBridgeFocusMovesAndListScrolls()
        {
            var names = new List<object>();
            // Twelve 100-wide items cannot fit in a 400-wide list, so moving focus must scroll.
            for (int i = 0; i < 12; i++) names.Add("ch" + i);
            var bridge = new Channels(names);
            var list = new LinearView(new LinearView.Attributes(), bridge);
            var bar = new ScrollBar { Size = new Size(400, 4) };
            list.AttachScrollBar(bar);
            var events = new List<LinearView.ListEventType>();
            // Handlers and the scroll bar are attached before layout and focus, so the initial
            // focus-in events are captured.
            list.LinearViewEvent += (s, e) => events.Add(e.EventType);
            Ui.Styled(list, 400, 200);
            Ui.Focus(list);
            Assert.Equal("ch0", bridge.Focused[0]);
            Assert.Contains(LinearView.ListEventType.ItemFocusInEnd, events);

            // Six Right moves from item 0 land on item 6 in group 0.
            for (int i = 0; i < 6; i++) list.MoveFocus("Right");
            list.GetFocusItemIndex(out int group, out int item);
            Assert.Equal(0, group);
            Assert.Equal(6, item);
            Assert.Equal("ch6", bridge.Focused[bridge.Focused.Count - 1]);
            // Item 6 would start at 600 or beyond without scrolling, so a screen X below 400 shows
            // the list has scrolled.
            Assert.True(list.GetItemScreenPosition(0, 6).X < 400);
            // Scrolling has also moved the attached bar off 0.
            Assert.True(bar.CurrentValue > 0);
            list.MoveFocus("Left");
            list.GetFocusItemIndex(out group, out item);
            Assert.Equal(5, item);
        }

        [Fact]
        public void FocusSkipsADisabledItem()
        {
            var names = new List<object>();
            for (int i = 0; i < 5; i++) names.Add("ch" + i);
            // Item 1 is disabled.
            var bridge = new Channels(names) { Disabled = 1 };
            var list = new LinearView(new LinearView.Attributes(), bridge);
            // At 800 wide, all five 100-wide items fit.
            Ui.Styled(list, 800, 200);
            Ui.Focus(list);
            // Right from item 0 skips disabled item 1 and lands on 2. The next Right goes to 3.
            list.MoveFocus("Right");
            list.GetFocusItemIndex(out int group, out int item);
            Assert.Equal(2, item);
            list.MoveFocus("Right");
            list.GetFocusItemIndex(out group, out item);
            Assert.Equal(3, item);
        }
    }
}
