using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;
using Tizen.TV.Halo;
using Xunit;

namespace Tizen.TV.Tests.HaloPart
{
    [Collection("StandIn")]
    public class FocusTests
    {
        [DllImport("libtvstandin.so")] static extern int standin_clutter_key(uint keysym, bool press);
        const uint Left = 0xff51, Up = 0xff52, Right = 0xff53, Down = 0xff54;

        static void Press(uint key) { standin_clutter_key(key, true); standin_clutter_key(key, false); }

        static View[] Grid(params (int x, int y)[] at)
        {
            Halo.Halo.Initialize();
            Stage.Instance.Create(new Size(1920, 1080));
            Stage.Instance.Show();
            var views = new List<View>();
            foreach (var (x, y) in at)
            {
                var v = new View { Position2D = new Position2D(x, y), Size = new Size(100, 100), StateAutoNavigationEnable = true };
                Stage.Instance.GetDefaultLayer().Add(v);
                views.Add(v);
            }
            return views.ToArray();
        }

        [Fact]
        public void ArrowKeysMoveFocusToTheNearestViewAndKillFocusReturnsIt()
        {
            BinderThread.Run(() =>
            {
                View[] v = Grid((100, 100), (400, 100), (700, 100), (100, 400));
                v[0].SetFocus();
                Press(Right);
                Assert.True(v[1].IsFocused);
                Press(Right);
                Press(Left);
                Press(Left);
                Press(Down);
                Assert.True(v[3].IsFocused);
                Press(Up);
                Press(Up);
                Assert.True(v[0].IsFocused);
                v[0].KillFocus();
                Assert.True(v[3].IsFocused);
                foreach (View view in v) view.Dispose();
            });
        }

        [Fact]
        public void EdenFocusFollowsFocusAndItsSpotLightStopsWhenFocusLeaves()
        {
            BinderThread.Run(() =>
            {
                View[] v = Grid((100, 700), (400, 700));
                EdenFocusManager.Init(new EdenFocus.Attributes { HighLightImagePath = "hl.png", SpotLightImagePath = "sl.png", FadeInDuration = 40, FadeOutDuration = 40, SpotLightDuration = 60, HighLightOffset = new Margin(4, 4, 4, 4), HighLightMargin = new Margin(2, 2, 2, 2) });
                var seen = new List<string>();
                v[1].StateSpotLightEnable = false;
                foreach (View view in v)
                {
                    view.StateEdenFocusEnable = true;
                    view.FocusEvent += (s, e) => seen.Add((s == v[0] ? "a " : "b ") + e.FocusType);
                }
                v[0].SetFocus();
                var timer = new Timer(200);
                timer.Elapsed += (s, e) => { timer.Stop(); Press(Right); };
                timer.Start();
                var clock = Stopwatch.StartNew();
                BinderThread.Loop();
                Assert.True(clock.ElapsedMilliseconds < 5000);
                Assert.Equal(new[] { "a In", "a Out", "b In" }, seen);
                foreach (View view in v) view.Dispose();
            });
        }
    }
}
