/*
 * Checks that an EdenBridge subclass keeps its data in groups and raises DataChangeEvent on every
 * change. Posters answers each item view request with a plain View named after its data, and
 * returns fixed sizes and empty update hooks. The handler logs the change type, its four
 * parameters and the total count read at the moment the event fires, which shows whether each
 * event comes before or after its change.
 */
using System.Collections.Generic;
using Tizen.TV.Halo;
using Xunit;

namespace Tizen.TV.Tests.HaloPart
{
    [Collection("StandIn")]
    public class BridgeTests
    {
        class Posters : EdenBridge
        {
            public Posters(List<List<object>> groups) : base(groups) { }
            /// <summary>
            /// GetData takes the item index first and the group index second.
            /// </summary>
            public override View GetItemView(int groupIndex, int itemIndex) => new View { Name = (string)GetData(itemIndex, groupIndex) };
            public override void UpdateItem(int groupIndex, int itemIndex, View view) { }
            public override void FocusChange(int groupIndex, int itemIndex, View view, bool focused) { }
            public override void UnloadItem(int groupIndex, int itemIndex, View view) { }
            public override void UnloadItemByViewType(int viewType, View view) { }
            public override Size GetNormalSize(int groupIndex, int itemIndex) => new Size(200, 300);
            public override Size GetFocusedSize(int groupIndex, int itemIndex) => new Size(240, 360);
            public override Size GetSelectedSize(int groupIndex, int itemIndex) => new Size(200, 300);
            public override bool IsUserScaleAni(int groupIndex, int itemIndex) => false;
        }

        [Fact]
        public void BridgeKeepsGroupsAndAnnouncesEachChange()
        {
            BinderThread.Run(() =>
            {
                var bridge = new Posters(new List<List<object>> { new List<object> { "a", "b" }, new List<object> { "c" } });
                var seen = new List<string>();
                // Add, Insert and AddAll see the new total, as 3 grows to 4, 5 and then 7. Remove
                // and Clear see the old total, and each is followed by a Load event that sees the
                // new one (6, then 0).
                bridge.DataChangeEvent += (s, e) => seen.Add(e.ChangeType + " " + string.Join(",", e.param) + " " + bridge.GetTotalCount());
                bridge.Add("d", 1);
                bridge.Insert(0, "z");
                bridge.AddAll(new List<object> { "e", "f" }, 1);
                bridge.Remove(1);
                // Insert(0) put z at the front of group 0 and Remove(1) took out a, leaving group
                // 0 as z, b and group 1 as c, d, e, f. GetData with one index reads group 0, and
                // GetData(1, 1) is the second item of group 1.
                Assert.Equal(new object[] { "z", "b", "d" }, new[] { bridge.GetData(0), bridge.GetData(1), bridge.GetData(1, 1) });
                // The four-argument GetItemView reaches the override, which names the view after
                // item 1 of group 0.
                Assert.Equal("b", bridge.GetItemView(0, 1, 200, 300).Name);
                bridge.Clear();
                Assert.Equal(0, bridge.GetGroupCount());
                Assert.Equal(new[] { "Add 1,0,0,0 4", "Insert 0,0,0,0 5", "AddAll 1,0,0,0 7", "Remove 0,1,1,0 7", "Load 0,1,1,0 6", "Clear 0,0,0,0 6", "Load 0,0,0,0 0" }, seen);
            });
        }
    }
}
