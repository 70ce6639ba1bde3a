/*
 * Checks Popup button focus and click events driven by keys. It also checks that ToastPopup and
 * Tooltip show and are hidden once PlatformStandIn.RunTimers fires their timers.
 */
using System.Collections.Generic;
using Tizen.NUI;
using Tizen.NUI.BaseComponents;
using Tizen.TV.NUI;
using Xunit;

namespace Tizen.TV.Tests.NUI
{
    [Collection("StandIn")]
    public class PopupTests
    {
        [Fact]
        public void PopupButtonsTakeFocusByKeysAndRaiseClick()
        {
            var p = new Popup("C_PopupBasic_WhiteBottom");
            // Two buttons, at indices 0 and 1. SetButtonText then labels button 1.
            p.ButtonCount = 2;
            Ui.Styled(p, 800, 400);
            p.SetButtonText(1, "Cancel");
            var events = new List<Popup.PopupEventArgs>();
            p.PopupEvent += (s, e) => events.Add(e);
            Ui.Focus(p);
            // Buttons are named dalibutton followed by their index.
            var second = (Button)Ui.Find(p, "dalibutton1");
            // Right moves focus from button 0 to button 1, which becomes Focused while button 0
            // returns to Normal.
            PlatformStandIn.PressKey("Right");
            Assert.Equal(1, p.FocusedButtonIndex);
            Assert.Equal(Button.States.Focused, second.CurrentState);
            Assert.Equal(Button.States.Normal, ((Button)Ui.Find(p, "dalibutton0")).CurrentState);
            // Return clicks button 1 and Up raises a key-up event, giving exactly two events in
            // that order.
            PlatformStandIn.PressKey("Return");
            PlatformStandIn.PressKey("Up");
            Assert.Equal(2, events.Count);
            Assert.Equal(Popup.EventType.ButtonClicked, events[0].PopupEventType);
            Assert.Equal(1, events[0].ButtonIndex);
            Assert.Equal(Popup.EventType.ButtonKeyUp, events[1].PopupEventType);
        }

        [Fact]
        public void ToastShowsAndTimerHidesAndDestroysIt()
        {
            // The toast gets a parent so that its removal can be seen through Parent.
            var screen = new View();
            var toast = Ui.Styled(new ToastPopup("C_PopupToast_White") { Text = "Saved" }, 600, 100);
            screen.Add(toast);
            // Hiding first means Show starts from a hidden toast.
            toast.Hide();
            toast.Show(3000, true);
            Assert.True(toast.Visible);
            Assert.Equal(1f, toast.Opacity);
            // Firing the 3000 duration timer hides the toast, and with true passed to Show it is
            // also detached from its parent.
            PlatformStandIn.RunTimers();
            Assert.False(toast.Visible);
            Assert.Null(toast.Parent);
        }

        [Fact]
        public void TooltipShowsWithTextAndHidesAfterTimer()
        {
            var tip = Ui.Styled(new Tooltip("C_Tooltip_White") { Text = "Help" }, 300, 116);
            // The tooltip is hidden with false before Show.
            tip.Hide(false);
            tip.Show(2000);
            Assert.True(tip.Visible);
            Assert.Equal(1f, tip.Scale.X);
            // The timer hides the tooltip, and its Text is kept.
            PlatformStandIn.RunTimers();
            Assert.False(tip.Visible);
            Assert.Equal("Help", tip.Text);
        }
    }
}
