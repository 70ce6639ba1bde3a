/*
 * Tests that drive the Halo toolkit through native entry points in libtvstandin.so, which inject
 * key strokes, low-memory and language-change signals from the test side. Every test body runs
 * inside BinderThread.Run, so all toolkit calls happen on that thread. Screen builds the stage the
 * way an app's creation step does, and the other test classes reuse it along with Press and the
 * key constants. The tests check the order of lifecycle callbacks, default style lookups, focus
 * across stage hide and show, and a styled button answering Return.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Tizen.Applications;
using Tizen.TV.Halo;
using Xunit;
using Toolkit = Tizen.TV.Halo.Halo;

namespace Tizen.TV.Tests.HaloPart
{
    /// <summary>
    /// Every test class here shares this xUnit collection, so none of them run in parallel with
    /// each other while they share the Stage and Style singletons and the native library.
    /// </summary>
    [Collection("StandIn")]
    public class HaloTests
    {
        /// <summary>
        /// Sends one key event for the given keysym, down when press is true and up when it is
        /// false; no caller reads the returned int.
        /// </summary>
        [DllImport("libtvstandin.so")] internal static extern int standin_clutter_key(uint keysym, bool press);
        [DllImport("libtvstandin.so")] static extern void standin_clutter_low_memory();
        [DllImport("libtvstandin.so")] static extern void standin_clutter_lang_changed();
        /// <summary>
        /// Keysym values passed to standin_clutter_key by Press and by WidgetStage.Key.
        /// </summary>
        internal const uint Return = 0xff0d, Left = 0xff51, Up = 0xff52, Right = 0xff53, Down = 0xff54;

        /// <summary>
        /// Sends the press and then the release, so the focused widget sees one complete stroke.
        /// </summary>
        internal static void Press(uint key) { standin_clutter_key(key, true); standin_clutter_key(key, false); }

        // The stage as an app's OnCreate builds it.
        internal static Layer Screen()
        {
            // The toolkit is initialised first, then a 1920x1080 stage is created and shown, and
            // its default layer is handed back for tests to add views to.
            Toolkit.Initialize();
            Stage.Instance.Create(new Size(1920, 1080));
            Stage.Instance.Show();
            return Stage.Instance.GetDefaultLayer();
        }

        /// <summary>
        /// Appends a string to Seen for each lifecycle callback, so a test can compare the exact
        /// order in which they were called.
        /// </summary>
        class App : TVUIApplication
        {
            public List<string> Seen = new List<string>();
            public App() : base("test") { }
            /// <summary>
            /// Records "True" only when Style.Instance already exists, which shows Halo was
            /// initialised before OnCreate ran.
            /// </summary>
            protected override void OnCreate() => Seen.Add("created " + (Style.Instance != null));
            /// <summary>
            /// The "mode" extra comes from the argument pairs passed to Run, so Run(["mode",
            /// "demo"]) records "control demo".
            /// </summary>
            protected override void OnAppControlReceived(AppControlReceivedEventArgs e) { e.ReceivedAppControl.ExtraData.TryGet("mode", out string m); Seen.Add("control " + m); }
            protected override void OnResume() => Seen.Add("resumed");
            protected override void OnPause() => Seen.Add("paused");
            protected override void OnTerminate() => Seen.Add("terminated");
            protected override void OnLowMemory(LowMemoryEventArgs e) => Seen.Add("low memory");
            protected override void OnLocaleChanged(LocaleChangedEventArgs e) => Seen.Add("locale changed");
        }

        [Fact]
        public void AppRunsItsLifecycleFromTheMainLoopWithHaloInitialised()
        {
            var app = new App();
            // Two full runs happen one after the other, and the low-memory and language-change
            // signals are raised only after both have ended.
            BinderThread.Run(() => { app.Run(new[] { "mode", "demo" }); app.Run(new[] { "mode", "again" }); standin_clutter_low_memory(); standin_clutter_lang_changed(); });
            // The first run must record create, control, resume, pause and terminate in exactly
            // that order; Seen[5] belongs to the second run and is left unchecked.
            Assert.Equal(new[] { "created True", "control demo", "resumed", "paused", "terminated" }, app.Seen.GetRange(0, 5));
            Assert.Equal("control again", app.Seen[6]);
            // Because both signals are raised after the runs, their records must be the last two
            // entries.
            Assert.Equal(new[] { "low memory", "locale changed" }, app.Seen.GetRange(app.Seen.Count - 2, 2));
        }

        [Fact]
        public void InitializeLoadsTheDefaultStyle()
        {
            BinderThread.Run(() =>
            {
                Assert.Equal(0, Toolkit.Initialize());
                // BGPadding.v holds four padding values, and the default style sets each of them
                // to 28.
                var popup = Style.Instance.GetAttribute("C_PopupBasic_WhiteBottom", true) as Popup.Attributes;
                Assert.Equal(new[] { 28, 28, 28, 28 }, popup.BGPadding.v);
                // The two trailing flags change the lookup: with (true, false) the focused font is
                // larger than with the defaults, and with (false, true) the normal text comes back
                // white while focused text is black.
                var text = (TextContent.Attributes)Style.Instance.GetContentAttribute("R_BLACKTEXT_TITLE2", "focused", true, false);
                var plain = (TextContent.Attributes)Style.Instance.GetContentAttribute("R_BLACKTEXT_TITLE2", "focused");
                var contrast = (TextContent.Attributes)Style.Instance.GetContentAttribute("R_BLACKTEXT_TITLE2", "normal", false, true);
                Assert.Equal(new Color(0, 0, 0, 255), text.textColor);
                Assert.True(text.layout.FontSize > plain.layout.FontSize);
                Assert.Equal(new Color(255, 255, 255, 255), contrast.textColor);
                // An unknown style name gives null rather than throwing.
                Assert.Null(Style.Instance.GetAttribute("C_NO_SUCH_STYLE"));
            });
        }

        [Fact]
        public void StageShowsLayersAndRestoresFocus()
        {
            BinderThread.Run(() =>
            {
                Layer layer = Screen();
                var extra = new Layer();
                var view = new View { Size = new Size(100, 50), Position2D = new Position2D(10, 20) };
                extra.Add(view);
                Stage.Instance.Add(extra);
                view.SetFocus();
                Assert.True(view.IsFocused);
                // Hiding and showing the stage must leave the focused view focused and keep its
                // position.
                Stage.Instance.Hide();
                Stage.Instance.Show();
                Assert.True(view.IsFocused);
                Assert.Equal(new[] { 10, 20 }, view.Position2D.v);
                // Removing the layer that holds the focused view must clear that view's focus.
                Stage.Instance.Remove(extra);
                Assert.False(view.IsFocused);
            });
        }

        [Fact]
        public void ButtonFromItsStyleClicksOnReturn()
        {
            BinderThread.Run(() =>
            {
                // The style name supplies the look, and the initialiser then sets the text and
                // size.
                var button = new Button("C_BUTTONBASIC_WHITETEXT") { ButtonText = "OK", Size = new Size(300, 80) };
                Screen().Add(button);
                int clicks = 0;
                button.ClickEvent += (s, e) => clicks++;
                // The Return stroke reaches only the focused view, so the button has to take focus
                // before the key is pressed.
                button.SetFocus();
                Press(Return);
                Assert.Equal(1, clicks);
                Assert.Equal("OK", button.ButtonText);
            });
        }
    }
}
