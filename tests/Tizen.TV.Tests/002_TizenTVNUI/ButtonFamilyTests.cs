/*
 * Checks ToggleButton, DropdownButton and SpinControl from Tizen.TV.NUI. Each view is sized and
 * relaid out through Ui.Styled, focused with Ui.Focus, and fed key names through
 * PlatformStandIn.PressKey. The tests then read states, values, events, and the resource URLs or
 * texts of child views found by name with Ui.Find or by type with Ui.All.
 */
using Tizen.NUI;
using Tizen.NUI.BaseComponents;
using Tizen.TV.NUI;
using Xunit;

namespace Tizen.TV.Tests.NUI
{
    /// <summary>
    /// Shares the StandIn xUnit collection so these tests run sequentially with the other classes
    /// that press keys and move focus.
    /// </summary>
    [Collection("StandIn")]
    public class ButtonFamilyTests
    {
        [Fact]
        public void ToggleButtonClickMovesToNextIconAndTooltipText()
        {
            // Three icons, so the icon indices are 0, 1 and 2.
            var t = Ui.Styled(new ToggleButton(new[] { "a.png", "b.png", "c.png" }, "C_ButtonToggle_White"), 100, 100);
            t.TooltipTexts = new[] { "one", "two", "three" };
            int changedFrom = -1;
            // IconChanged reports the index of the icon being left.
            t.IconChanged += (s, from) => changedFrom = from;
            Ui.Focus(t);
            PlatformStandIn.PressKey("Return");
            // The first Return leaves icon 0.
            Assert.Equal(0, changedFrom);
            // The visible icon is chosen by Opacity: the next-icon child if it is fully opaque,
            // otherwise the main icon child. Either way it must now show b.png, the icon at index
            // 1.
            var shown = (ImageView)(Ui.Find(t, "toggle button next icon").Opacity == 1 ? Ui.Find(t, "toggle button next icon") : Ui.Find(t, "toggle button icon"));
            Assert.Equal("b.png", shown.ResourceUrl);
            // The tooltip text follows the icon, so index 1 shows "two".
            Assert.Contains(Ui.All<TextLabel>(t), l => l.Text == "two");
            PlatformStandIn.PressKey("Return");
            // The second and third presses leave icons 1 and then 2, so the last reported index is
            // 2.
            PlatformStandIn.PressKey("Return");
            Assert.Equal(2, changedFrom);
        }

        [Fact]
        public void ToggleButtonWithOneIconClicksAndIgnoresReturnWhenDisabled()
        {
            // With only one icon there is nothing to cycle, and Return is observed through Click
            // instead.
            var t = Ui.Styled(new ToggleButton(new[] { "a.png" }, "C_ButtonToggle_White"), 100, 100);
            int clicks = 0;
            t.Click += (s, e) => clicks++;
            Ui.Focus(t);
            PlatformStandIn.PressKey("Return");
            Assert.Equal(1, clicks);
            // A disabled toggle ignores Return, so the click count stays at 1.
            t.StateEnable = false;
            PlatformStandIn.PressKey("Return");
            Assert.Equal(1, clicks);
        }

        [Fact]
        public void DropdownButtonArrowFollowsFocusAndReturnSelects()
        {
            var d = Ui.Styled(new DropdownButton("C_ButtonDropdown_WhiteDown"), 400, 84);
            var icon = (ImageView)Ui.Find(d, "Icon");
            // In the unfocused normal state the arrow points down.
            Assert.EndsWith("arrow_down.png", icon.ResourceUrl);
            Ui.Focus(d);
            // Focus switches the arrow to its focused variant.
            Assert.EndsWith("arrow_down_focus.png", icon.ResourceUrl);
            // Return puts the button into Selected, and the arrow turns up.
            PlatformStandIn.PressKey("Return");
            Assert.Equal(Button.States.Selected, d.CurrentState);
            Assert.EndsWith("arrow_up.png", icon.ResourceUrl);
            // Moving focus to another 10 by 10 button does not clear Selected on the dropdown
            // button.
            Ui.Focus(Ui.Styled(new Button(), 10, 10));
            Assert.Equal(Button.States.Selected, d.CurrentState);
        }

        [Fact]
        public void SpinControlStepsWithinRangeAndTakesTypedNumber()
        {
            var s = Ui.Styled(new SpinControl("C_SpinControl_White"), 200, 100);
            s.SpinType = SpinControl.SpinTypes.Number;
            s.MinValue = 0;
            s.MaxValue = 10;
            // The range is 0 to 10 with a step of 3, starting at 5.
            s.Step = 3;
            s.CurrentValue = 5;
            Ui.Focus(s);
            // 5 + 3 = 8.
            PlatformStandIn.PressKey("Up");
            Assert.Equal(8, s.CurrentValue);
            // 8 + 3 = 11 exceeds MaxValue, and the assert shows the value clamped to 10. The next
            // Up stays at 10.
            PlatformStandIn.PressKey("Up");
            PlatformStandIn.PressKey("Up");
            Assert.Equal(10, s.CurrentValue);
            // The text label shows the current number as a string.
            Assert.Equal("10", ((TextLabel)Ui.Find(s, "spinControl textContent")).Text);

            // Return puts the spin control into Selected, where typed digits are taken.
            PlatformStandIn.PressKey("Return");
            Assert.Equal(Button.States.Selected, s.CurrentState);
            // The digit 4 is typed and confirmed with Return, replacing 10 with 4.
            PlatformStandIn.PressKey("4");
            PlatformStandIn.PressKey("Return");
            Assert.Equal(4, s.CurrentValue);
            // Down subtracts one step: 4 − 3 = 1.
            PlatformStandIn.PressKey("Down");
            Assert.Equal(1, s.CurrentValue);
        }

        [Fact]
        public void SpinControlOfTextTypeConfirmsTheShownText()
        {
            var s = Ui.Styled(new SpinControl("C_SpinControl_White"), 200, 100);
            s.SpinType = SpinControl.SpinTypes.Text;
            // In Text mode, CurrentValue indexes TextArray, so 1 means "Mid".
            s.TextArray = new[] { "Low", "Mid", "High" };
            s.CurrentValue = 1;
            Ui.Focus(s);
            // The first Return selects; the second confirms and takes the control back to Focused.
            PlatformStandIn.PressKey("Return");
            PlatformStandIn.PressKey("Return");
            Assert.Equal(Button.States.Focused, s.CurrentState);
            Assert.Equal("Mid", s.TextValue);
        }
    }
}
