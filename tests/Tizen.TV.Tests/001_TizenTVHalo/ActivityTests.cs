/*
 * Drives the activity manager through two stacked activities and checks the full order of
 * lifecycle callbacks. Each Screen subclass appends its own type name and the callback to a shared
 * static list, and that list is compared only after BinderThread.Run returns. The entry assembly
 * is pointed at the test assembly for the run and put back in a finally block.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using Tizen.TV.Halo;
using Xunit;

namespace Tizen.TV.Tests.HaloPart
{
    /// <summary>
    /// Sharing the StandIn collection keeps xUnit from running these classes in parallel with one
    /// another.
    /// </summary>
    [Collection("StandIn")]
    public class ActivityTests
    {
        [DllImport("libtvstandin.so")] static extern int standin_clutter_key(uint keysym, bool press);
        /// <summary>
        /// Every Screen instance writes here and the list is never cleared, so a second test using
        /// it would also see this test's entries.
        /// </summary>
        static readonly List<string> seen = new List<string>();

        public class Screen : Activity
        {
            public Screen() { RootView = new View { Size = new Size(1920, 1080) }; }
            string Tag => GetType().Name + " ";
            protected override void OnCreate() => seen.Add(Tag + "created");
            protected override void OnStart() => seen.Add(Tag + "started");
            /// <summary>
            /// A resumed screen also takes focus on its root view, so focus follows whichever
            /// screen was resumed last.
            /// </summary>
            protected override void OnResume() { seen.Add(Tag + "resumed"); RootView.SetFocus(); }
            protected override void OnPause() => seen.Add(Tag + "paused");
            protected override void OnStop() => seen.Add(Tag + "stopped");
            protected override void OnDestroy() => seen.Add(Tag + "destroyed");
        }
        public class Menu : Screen { }
        public class Player : Screen { }

        [Fact]
        public void ActivitiesStartPauseAndBackTerminatesTheTopOne()
        {
            Assembly launcher = Assembly.GetEntryAssembly();
            Assembly.SetEntryAssembly(typeof(ActivityTests).Assembly);
            try
            {
                BinderThread.Run(() =>
                {
                    Halo.Halo.Initialize();
                    Stage.Instance.Create(new Size(1920, 1080));
                    Stage.Instance.Show();
                    var activities = ActivityManager.Instance;
                    activities.StartActivity(typeof(Menu).FullName);
                    activities.StartActivity(typeof(Player).FullName);
                    standin_clutter_key(0x1008ff26, true);
                    activities.PauseActivity(typeof(Menu).FullName);
                    activities.TerminateActivity(typeof(Menu).FullName);
                });
            }
            finally { Assembly.SetEntryAssembly(launcher); }
            // Starting Player pauses Menu before Player is created. After the key event, Player is
            // paused, stopped and destroyed and Menu resumes. The explicit pause then adds one
            // Menu paused, and terminating the paused Menu adds only stopped and destroyed.
            Assert.Equal(new[] { "Menu created", "Menu started", "Menu resumed", "Menu paused", "Player created", "Player started", "Player resumed",
                "Player paused", "Player stopped", "Player destroyed", "Menu resumed", "Menu paused", "Menu stopped", "Menu destroyed" }, seen);
        }
    }
}
