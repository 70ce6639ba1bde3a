/*
 * Holds the Ui helpers that the NUI tests share, and checks that a Button takes a per-state look
 * from a named style. It also checks that an unknown style name leaves the background without an
 * image and writes the name to the error log.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Tizen.NUI;
using Tizen.NUI.BaseComponents;
using Tizen.TV.NUI;
using Xunit;

namespace Tizen.TV.Tests.NUI
{
    /// <summary>
    /// Ui provides view-tree lookups, sizing with relayout, and a focus call that fails the test
    /// when focus is refused.
    /// </summary>
    static class Ui
    {
        /// <summary>
        /// Searches depth-first in pre-order, testing each child before descending into it. It
        /// returns the first view whose Name matches, or null. The root itself is never compared.
        /// </summary>
        public static View Find(View root, string name)
        {
            for (uint i = 0; i < root.GetChildCount(); i++)
            {
                View c = root.GetChildAt(i);
                if (c.Name == name) return c;
                View found = Find(c, name);
                if (found != null) return found;
            }
            return null;
        }

        /// <summary>
        /// Gathers every descendant assignable to T in pre-order, excluding root. The same list is
        /// threaded through the recursive calls.
        /// </summary>
        public static List<T> All<T>(View root, List<T> found = null) where T : View
        {
            // Only the outermost call creates the list; recursive calls append to it.
            found ??= new List<T>();
            for (uint i = 0; i < root.GetChildCount(); i++)
            {
                if (root.GetChildAt(i) is T t) found.Add(t);
                All(root.GetChildAt(i), found);
            }
            return found;
        }

        /// <summary>
        /// Sets the size, then calls PlatformStandIn.Relayout so the child views exist and carry
        /// their styled properties before the tests look them up. Returns the same view for
        /// chaining.
        /// </summary>
        public static T Styled<T>(T view, float w, float h) where T : View
        {
            view.Size = new Size(w, h);
            PlatformStandIn.Relayout(view);
            return view;
        }

        /// <summary>
        /// Fails the test immediately when the focus manager refuses the view, rather than letting
        /// later state asserts fail.
        /// </summary>
        public static void Focus(View view) => Assert.True(FocusManager.Instance.SetCurrentFocusView(view));
    }

    [Collection("StandIn")]
    public class ButtonTests
    {
        [Fact]
        public void StyleGivesLookPerStateAndReturnClicks()
        {
            Button b = Ui.Styled(new Button("C_ButtonBasic_WhiteText") { Text = "OK" }, 300, 80);
            var bg = (ImageView)Ui.Find(b, "button background");
            var text = (TextLabel)Ui.Find(b, "button text");
            Assert.EndsWith("c_basic_button_white_bg_normal.9.png", bg.ResourceUrl);
            // The background is 308 wide for a 300-wide button, so it extends beyond the button's
            // own width.
            Assert.Equal(308, bg.SizeWidth);
            Assert.Equal("OK", text.Text);
            Assert.Equal(30f, text.PointSize);
            // In Normal state the text color is 0x262626 at full alpha.
            Assert.True(Utility.Hex2Color(0x262626, 1).EqualTo(text.TextColor));

            int clicks = 0;
            b.ClickedEvent += (s, e) => clicks++;
            // Focus changes both looks: the background becomes the highlight image and the text
            // turns black.
            Ui.Focus(b);
            Assert.Equal(Button.States.Focused, b.CurrentState);
            Assert.EndsWith("r_highlight_bg_focus.9.png", bg.ResourceUrl);
            Assert.True(Color.Black.EqualTo(text.TextColor));
            PlatformStandIn.PressKey("Return");
            Assert.Equal(1, clicks);

            // Disabling while focused gives Disabled_focused. Return then raises no click, so the
            // count stays at 1.
            b.StateEnable = false;
            Assert.Equal(Button.States.Disabled_focused, b.CurrentState);
            PlatformStandIn.PressKey("Return");
            Assert.Equal(1, clicks);
            // Once focus moves elsewhere, the state falls back to plain Disabled and the disabled
            // background image.
            FocusManager.Instance.SetCurrentFocusView(Ui.Styled(new Button(), 10, 10));
            Assert.Equal(Button.States.Disabled, b.CurrentState);
            Assert.EndsWith("c_basic_button_white_bg_disable.9.png", bg.ResourceUrl);
        }

        [Fact]
        public void UnknownStyleGivesNoLookAndALogLine()
        {
            // Console.Error is swapped for a StringWriter so the log line for the unknown style
            // can be captured.
            TextWriter err = Console.Error;
            var log = new StringWriter();
            Console.SetError(log);
            try
            {
                Button b = Ui.Styled(new Button("C_NoSuchStyle"), 300, 80);
                Assert.Null(((ImageView)Ui.Find(b, "button background")).ResourceUrl);
            }
            finally
            {
                // The original writer is restored in finally, so a failed assert cannot leave the
                // error stream redirected for later tests.
                Console.SetError(err);
            }
            // The captured log names the unknown style.
            Assert.Contains("C_NoSuchStyle", log.ToString());
        }
    }
}
