/*
 * Exercises the HaloBinder layer: app lifecycle with a launch bundle, idle callbacks and the
 * dispose queue, stage vconf watches, actors, text, images, animations, key and mouse monitors,
 * video, colour picking, timers, physics motion and logging. Each test makes its binder calls
 * inside BinderThread.Run and lets queued work finish with BinderThread.Loop. Keys, pointer
 * buttons, vconf changes and video colours are injected by calling libtvstandin.so exports
 * directly, and the asserts then check which handlers ran and with what values.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using Tizen.TV.HaloBinder;
using Xunit;

namespace Tizen.TV.Tests.HaloBinderPart
{
    [Collection("StandIn")]
    public class HaloBinderTests
    {
        /// <summary>
        /// Injects a key by keysym with a press or release flag. Its int result is not checked in
        /// this file.
        /// </summary>
        [DllImport("libtvstandin.so")] static extern int standin_clutter_key(uint keysym, bool press);
        /// <summary>
        /// Injects a pointer button at screen coordinates. It returns 1 when the press is delivered
        /// over a reactive actor, as the mouse test asserts.
        /// </summary>
        [DllImport("libtvstandin.so")] static extern int standin_clutter_button(float x, float y, uint button, bool press);
        /// <summary>
        /// Reports a change of the named vconf key to whoever watches it.
        /// </summary>
        [DllImport("libtvstandin.so")] static extern void standin_clutter_vconf(string key);
        /// <summary>
        /// Reports a video colour for the rectangle at x, y with size w, h.
        /// </summary>
        [DllImport("libtvstandin.so")] static extern void standin_uifw_misc_video_colour(int x, int y, int w, int h, int r, int g, int b);

        /// <summary>
        /// Owns a pointer-sized unmanaged block that AppControlImportFromBundle writes into. The
        /// test then reads the stored pointer back.
        /// </summary>
        class Control : SafeHandle
        {
            /// <summary>
            /// The block starts out holding zero.
            /// </summary>
            public Control() : base(Marshal.AllocHGlobal(IntPtr.Size), true) { Marshal.WriteIntPtr(handle, IntPtr.Zero); }
            /// <summary>
            /// Validity depends on the block's own address, not on the pointer stored inside it.
            /// </summary>
            public override bool IsInvalid => handle == IntPtr.Zero;
            protected override bool ReleaseHandle() => true;
        }

        [Fact]
        public void StartDeliversLifecycleWithLaunchBundleAndImportsItIntoAppControl()
        {
            var seen = new List<string>();
            BinderThread.Run(() =>
            {
                AppManager app = AppManager.Instance;
                app.Init = e => seen.Add("init");
                app.Reset = e =>
                {
                    // Wraps the native launch bundle and reads its mode entry.
                    seen.Add("reset " + new Bundle(e.Bundle).GetString("mode"));
                    var control = new Control();
                    // 0 means the import succeeded.
                    Assert.Equal(0, Bundle.AppControlImportFromBundle(control, e.Bundle));
                    // Reads the pointer the import stored in the block and wraps it as a Bundle,
                    // so the mode value must survive the import.
                    seen.Add("control " + new Bundle(Marshal.ReadIntPtr(control.DangerousGetHandle())).GetString("mode"));
                };
                app.Terminate = e => seen.Add("terminate");
                // The arguments are a key and value pair; the reset entry shows mode arriving as
                // demo.
                BinderThread.Loop("mode", "demo");
                // AppManager.Instance is shared, so the handlers are cleared to stop later Loop
                // calls in other tests from calling them.
                app.Init = null; app.Reset = null; app.Terminate = null;
            });
            // Lifecycle callbacks run in the order init, reset, terminate, with the import inside
            // reset.
            Assert.Equal(new[] { "init", "reset demo", "control demo", "terminate" }, seen);
        }

        class Disposable : IDisposable { public bool Done; public void Dispose() => Done = true; }

        [Fact]
        public void IdleWorkAndDisposeQueueRunOnTheMainLoop()
        {
            BinderThread.Run(() =>
            {
                int ran = 0;
                // The callback returns 1 to stay queued and 0 to stop. ++ran < 3 gives 1, 1, 0, so
                // it runs exactly three times.
                NativeAppFWManagerThreadIdleCallback idle = d => ++ran < 3 ? 1 : 0;
                AppManager.AddIdle(idle, IntPtr.Zero);
                var queued = new Disposable();
                DisposeQueue.Instance.Add(queued);
                // A null SafeHandle is queued as well, and Loop must still complete and dispose
                // the other entry.
                DisposeQueue.Instance.Add((SafeHandle)null);
                // Disposal is deferred to the main loop, not done on Add.
                Assert.False(queued.Done);
                BinderThread.Loop();
                Assert.Equal(3, ran);
                Assert.True(queued.Done);
                // Keeps the delegate reachable until native code can no longer call it.
                GC.KeepAlive(idle);
            });
        }

        [Fact]
        public void StageWatchesVconfKeyUntilRemoved()
        {
            BinderThread.Run(() =>
            {
                // A 1280 by 720 stage, whose width is read back at the end.
                var stage = new Stage(1280, 720);
                int changes = 0;
                // The same delegate instance is passed to both AddVConf and RemoveVConf.
                NativeVConfCallback onChange = d => changes++;
                stage.AddVConf("db/menu/language", onChange);
                standin_clutter_vconf("db/menu/language");
                // A different key does not trigger the watcher.
                standin_clutter_vconf("db/menu/other");
                stage.RemoveVConf("db/menu/language", onChange);
                // After removal, the watched key no longer triggers it, leaving exactly one
                // counted change.
                standin_clutter_vconf("db/menu/language");
                Assert.Equal(1, changes);
                Assert.Equal(1280f, stage.Width);
            });
        }

        [Fact]
        public void ActorTreeKeepsPropertiesChildrenAndShadow()
        {
            BinderThread.Run(() =>
            {
                var parent = new Actor();
                // Opacity is a byte, so 128 is roughly half.
                var child = new Actor { Size = new Vector2<float>(30, 40), Position = new Vector3<float>(5, 6, 7), Opacity = 128 };
                child.Color = new Vector4<byte>(1, 2, 3, 4);
                child.Rotation = new Vector3<double>(0, 0, 90);
                parent.AddChild(child);
                parent.AddChild(new Actor());
                // Both children count, including the unnamed second actor.
                Assert.Equal(2u, parent.ChildCount);
                Assert.Equal(40f, child.Height);
                Assert.Equal(7f, child.Position.Z);
                Assert.Equal((byte)3, child.Color.Z);
                Assert.Equal(90.0, child.Rotation.Z);
                Assert.Equal((byte)128, child.Opacity);
                // Removal decreases the count to 1; the detached child keeps its own properties.
                parent.RemoveChild(child);
                Assert.Equal(1u, parent.ChildCount);
                // The shadow settings are kept on an actor with no parent.
                child.Shadow.BlurRadius = 4;
                child.Shadow.Enable = true;
                Assert.True(child.Shadow.Enable);
                Assert.Equal(4.0, child.Shadow.BlurRadius);
            });
        }

        [Fact]
        public void TextKeepsValueFontAndMarqueeSize()
        {
            BinderThread.Run(() =>
            {
                // The initializer runs in order, so MaxLength 4 is set after Value is already
                // "Hello".
                var text = new Text { Value = "Hello", FontName = "Sans", FontSize = 24, MaxLength = 4, Width = 200, Height = 30 };
                // With MaxLength 4, "Welcome" is stored as "Welc".
                text.Value = "Welcome";
                Assert.Equal("Welc", text.Value);
                Assert.Equal("Sans", text.FontName);
                Assert.Equal(24, text.FontSize);
                // Starting and stopping the marquee leaves the text's width at 200.
                text.Scroll.Duration = 3000;
                text.Scroll.Start();
                text.Scroll.Stop();
                Assert.Equal(200f, text.Width);
            });
        }

        [Fact]
        public void EditableFocusedTextReportsTypedKeys()
        {
            BinderThread.Run(() =>
            {
                var stage = new Stage();
                var text = new Text { Value = "ab" };
                // The text is put on a stage so the injected keys can reach it.
                stage.AddChild(text);
                var changes = new List<string>();
                text.TextChanged += (s, e) => changes.Add(e.PreviousText + ">" + e.CurrentText);
                // Editable is set before the monitor grabs key focus for the text.
                text.Editable = true;
                new KeyBoardMonitor(text).GrabKeyFocus();
                // 'c' is appended, giving ab>abc. BackSpace then removes it, giving abc>ab.
                standin_clutter_key('c', true);
                standin_clutter_key((uint)KeyCode.BackSpace, true);
                Assert.Equal(new[] { "ab>abc", "abc>ab" }, changes);
                // Cursor position 1 lies between a and b. Typing x there gives axb and moves the
                // cursor to 2.
                text.Cursor.Position = 1;
                standin_clutter_key('x', true);
                Assert.Equal("axb", text.Value);
                Assert.Equal(2, text.Cursor.Position);
            });
        }

        /// <summary>
        /// Writes a short header-only file to a new temp path. w and h are each stored as a single
        /// byte, so only 0 to 255 round-trip.
        /// </summary>
        static string Png(int w, int h)
        {
            string path = Path.GetTempFileName();
            byte[] head = { 0x89, (byte)'P', (byte)'N', (byte)'G', 13, 10, 26, 10, 0, 0, 0, 13, (byte)'I', (byte)'H', (byte)'D', (byte)'R', 0, 0, 0, (byte)w, 0, 0, 0, (byte)h };
            File.WriteAllBytes(path, head);
            return path;
        }

        [Fact]
        public void ImagesLoadTheirSizeFromTheFile()
        {
            BinderThread.Run(() =>
            {
                string path = Png(7, 5);
                var bitmap = new ImageBitmap();
                int loaded = 0;
                // The callback counts completed loads. Loading finishes on the main loop, not
                // inside SetImagePath.
                bitmap.SetImagePath(path, b => loaded++);
                var image = new Image { Bitmap = bitmap };
                // The nine-patch takes its size from a separate 9 by 3 file.
                var patch = new NinePatch { Path = Png(9, 3) };
                patch.CornerSize = new Vector2<float>(2, 2);
                // Runs up to 20 main-loop passes, stopping as soon as the first load reports.
                for (int i = 0; i < 20 && loaded == 0; i++)
                    BinderThread.Loop();
                Assert.Equal(1, loaded);
                Assert.Equal(7, bitmap.Width);
                Assert.Equal(5, bitmap.Height);
                Assert.Equal(9, patch.Bitmap.Width);
                Assert.Equal(2f, patch.CornerSize.X);
                // The second callback adds 10, so a total of 11 shows both callbacks ran once
                // each.
                string last = Png(3, 2);
                bitmap.SetImagePath(last, b => loaded += 10);
                // A nine-patch with no Path is given a CornerSize, and the later assert expects X
                // to read back as 0.
                var bare = new NinePatch { CornerSize = new Vector2<float>(2, 2) };
                // Loops until the second load moves the count off 1, with at most 20 passes.
                for (int i = 0; i < 20 && loaded == 1; i++)
                    BinderThread.Loop();
                Assert.Equal(11, loaded);
                Assert.Equal(0f, bare.CornerSize.X);
                // The bitmap is disposed before a fresh one starts loading.
                bitmap.Dispose();
                new ImageBitmap().SetImagePath(last, b => loaded += 100);
                // No Loop follows, so the +100 callback has not run. SetImagePath does not call
                // back synchronously.
                Assert.Equal(11, loaded);
            });
        }

        [Fact]
        public void PropertyAndGroupAnimationsReachTheirEndValues()
        {
            BinderThread.Run(() =>
            {
                var actor = new Actor();
                // Position X goes from 0 to 100 over a duration of 60, and opacity goes from 255
                // to 55 over 30.
                var move = new PropertyAnimation<float>(actor.AnimatablePropertyPositionX, 0, 100) { Duration = 60 };
                var fade = new PropertyAnimation<uint>(actor.AnimatablePropertyOpacity, 255, 55) { Duration = 30 };
                var group = new GroupAnimation();
                group.Add(move);
                group.Add(fade);
                var finished = new List<bool>();
                int ticks = 0;
                // Ticks are counted for move only. More than one shows the animation advanced in
                // steps.
                move.Tick += (s, e) => ticks++;
                group.Finished += (s, e) => finished.Add(e.Finished);
                group.Start();
                // An animation in a started group reports playing before any loop pass.
                Assert.True(move.IsPlaying());
                // Loop returns once both animations are done, so their end values and a single
                // Finished event with true can be checked.
                BinderThread.Loop();
                Assert.Equal(100f, actor.Position.X);
                Assert.Equal((byte)55, actor.Opacity);
                Assert.Equal(new[] { true }, finished);
                Assert.True(ticks > 1);
            });
        }

        [Fact]
        public void KeyboardMonitorGetsFocusAndKeysOfTheFocusedActor()
        {
            BinderThread.Run(() =>
            {
                var stage = new Stage();
                var actor = new Actor();
                stage.AddChild(actor);
                // The monitor watches the actor that was added to the stage.
                var monitor = new KeyBoardMonitor(actor);
                var seen = new List<string>();
                monitor.FocusIn += (s, e) => seen.Add("in");
                monitor.Pressed += (s, e) => { seen.Add("press " + e.Key); return true; };
                monitor.Released += (s, e) => { seen.Add("release " + e.Key); return true; };
                // Left is sent before the grab and is not delivered.
                standin_clutter_key((uint)KeyCode.Left, true);
                // Grabbing focuses the actor and raises FocusIn.
                monitor.GrabKeyFocus();
                Assert.True(actor.Focused);
                standin_clutter_key((uint)KeyCode.Return, true);
                standin_clutter_key((uint)KeyCode.Return, false);
                // After ungrabbing, Up is not delivered, so only three entries are recorded.
                monitor.UnGrabKeyFocus();
                standin_clutter_key((uint)KeyCode.Up, true);
                Assert.Equal(new[] { "in", "press Return", "release Return" }, seen);
                // A monitor without an actor throws.
                Assert.Throws<InvalidOperationException>(() => new KeyBoardMonitor(null));
                // Collects and waits for finalizers inside the body, so any finalizers of objects
                // made here run before the next test.
                GC.Collect();
                GC.WaitForPendingFinalizers();
            });
        }

        [Fact]
        public void MouseMonitorGetsButtonsOverItsActor()
        {
            BinderThread.Run(() =>
            {
                var stage = new Stage();
                // The actor covers x 100 to 140 and y 50 to 90, and is reactive so that it
                // receives buttons.
                var actor = new Actor { Position = new Vector3<float>(100, 50, 0), Size = new Vector2<float>(40, 40), Reactive = true };
                stage.AddChild(actor);
                var mouse = new MouseMonitor(actor);
                var presses = new List<MouseEventArgs>();
                mouse.Pressed += (s, e) => { presses.Add(e); return true; };
                // (10, 10) lies outside the actor and is not delivered.
                standin_clutter_button(10, 10, 1, true);
                // (120, 60) lies inside the actor. The call returns 1 and Pressed records it.
                Assert.Equal(1, standin_clutter_button(120, 60, 1, true));
                // After Dispose, the same press inside the actor is no longer delivered, leaving a
                // single recorded press.
                mouse.Dispose();
                standin_clutter_button(120, 60, 1, true);
                Assert.Single(presses);
                Assert.Equal(EventType.ButtonPress, presses[0].EventType);
                Assert.Equal(120f, presses[0].Position.X);
                Assert.Equal(1u, presses[0].Button);
            });
        }

        [Fact]
        public void VideoPlaysWithEventsAndKeepsState()
        {
            BinderThread.Run(() =>
            {
                var video = new Video(VideoControllerType.TVPIP);
                var seen = new List<string>();
                video.PlayStarted += (s, e) => seen.Add("started");
                video.BufferUpdate += (s, e) => seen.Add("buffer " + e.Percentage);
                video.PlayCompleted += (s, e) => seen.Add("completed " + video.PlayerState);
                // A handler added and then removed never runs, so "other" never appears.
                EventHandler<VideoEventArgs> other = (s, e) => seen.Add("other");
                video.PlayCompleted += other;
                video.PlayCompleted -= other;
                // Play without a Url leaves the state at None.
                video.Play();
                Assert.Equal(VideoPlayerState.None, video.PlayerState);
                video.Url = "file:///media/clip.mp4";
                // The seek position is stored and read back before playback.
                video.SeekBarPosition = 1500;
                Assert.Equal(1500u, video.SeekBarPosition);
                video.Play();
                Assert.Equal(VideoPlayerState.Playing, video.PlayerState);
                // Loop delivers buffering, start and completion in order. The state is Idle when
                // completion fires.
                BinderThread.Loop();
                Assert.Equal(new[] { "buffer 100", "started", "completed Idle" }, seen);
            });
        }

        [Fact]
        public void VideoColorPickReportsColourUnderItsRect()
        {
            BinderThread.Run(() =>
            {
                var picked = new List<string>();
                // Only colours reported inside the 0, 0, 100 by 100 rectangle are passed on.
                var pick = new VideoColorPick { Rect = new UaRect { x = 0, y = 0, w = 100, h = 100 } };
                pick.ColorPicked += (r, g, b) => picked.Add(r + "," + g + "," + b);
                pick.Start();
                // (50, 50) is inside the rectangle and is reported as 200,100,0.
                standin_uifw_misc_video_colour(50, 50, 10, 10, 200, 100, 0);
                // (500, 500) is outside the rectangle and is ignored.
                standin_uifw_misc_video_colour(500, 500, 10, 10, 1, 1, 1);
                // Stop returns true, and the colour sent after it is not reported.
                Assert.True(pick.Stop());
                standin_uifw_misc_video_colour(50, 50, 10, 10, 9, 9, 9);
                Assert.Equal(new[] { "200,100,0" }, picked);
                pick.Dispose();
            });
        }

        [Fact]
        public void TimerElapsesUntilStopped()
        {
            BinderThread.Run(() =>
            {
                // The timer repeats every 5 because AutoReset is on.
                var timer = new Timer(5) { AutoReset = true };
                int elapsed = 0;
                // The third elapse stops the timer, which leaves Loop with no pending work, so the
                // count is exactly 3.
                timer.Elapsed += (s, e) => { if (++elapsed == 3) timer.Stop(); };
                timer.Start();
                BinderThread.Loop();
                Assert.Equal(3, elapsed);
            });
        }

        [Fact]
        public void PhysicsMotionMovesWithTime()
        {
            BinderThread.Run(() =>
            {
                var motion = new SPhysicsAnimation();
                // Moves from (0, 0) to (200, 100) over a duration of 2000. The returned id
                // addresses this motion in every later call.
                int id = motion.CreateHelperMotion(new SPAniAttr { FromX = 0, FromY = 0, ToX = 200, ToY = 100, Duration = 2000 });
                motion.Play(id);
                // 60 steps of 1/60 add up to 1. The asserts expect the midpoint, 100 of 200 and 50
                // of 100, to two decimal places.
                for (int i = 0; i < 60; i++)
                    motion.Update(id, 1f / 60);
                Assert.Equal(100f, motion.GetMotionX(id), 2);
                Assert.Equal(50f, motion.GetMotionY(id), 2);
                // The motion is erased by its id once the test is done with it.
                motion.EraseHelperMotion(id);
            });
        }

        /// <summary>
        /// dup and dup2 redirect file descriptor 2 itself, so output written natively to stderr is
        /// captured too.
        /// </summary>
        [DllImport("libc")] static extern int dup(int fd);
        [DllImport("libc")] static extern int dup2(int from, int to);

        [Fact]
        public void DebugLogWritesOneLineToThePlatformLog()
        {
            string path = Path.GetTempFileName();
            using (FileStream file = File.OpenWrite(path))
            {
                // A copy of the current descriptor 2 is kept so it can be restored.
                int saved = dup(2);
                // Descriptor 2 now refers to the temp file.
                dup2((int)file.SafeFileHandle.DangerousGetHandle(), 2);
                BinderThread.Run(() => DebugLogger.LogObjectDump("binder ready", "HALO#"));
                // The saved descriptor is restored. The file is closed by the using block before
                // it is read.
                dup2(saved, 2);
            }
            // Exactly one line is written: the tag, a colon, a space, the message and a newline.
            Assert.Equal("HALO#: binder ready\n", File.ReadAllText(path));
        }
    }
}
