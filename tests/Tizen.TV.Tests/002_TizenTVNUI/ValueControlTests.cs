/*
 * Checks that Slider stays inside its range under arrow keys, that Switch raises events only on
 * real changes and refuses them while disabled, and that ProgressCircle picks its image from the
 * value and throws above MaxValue.
 */
using Tizen.NUI;
using Tizen.NUI.BaseComponents;
using Tizen.TV.NUI;
using Xunit;

namespace Tizen.TV.Tests.NUI
{
    [Collection("StandIn")]
    public class ValueControlTests
    {
        [Fact]
        public void SliderValueByPropertyAndArrowKeysWithinRange()
        {
            var s = new Slider("C_Slider_WhiteH");
            s.Size = new Size(400, 60);
            s.MinValue = 0;
            s.MaxValue = 10;
            // The slider starts at 9 in the range 0 to 10.
            s.CurrentValue = 9;
            Ui.Focus(s);
            PlatformStandIn.PressKey("Right");
            Assert.Equal(10, s.CurrentValue);
            // At the maximum, another Right keeps the value at 10.
            PlatformStandIn.PressKey("Right");
            Assert.Equal(10, s.CurrentValue);
            // After Up and then Left, the value is 9, one below the top of the range.
            PlatformStandIn.PressKey("Up");
            PlatformStandIn.PressKey("Left");
            Assert.Equal(9, s.CurrentValue);
        }

        [Fact]
        public void SwitchShowsStateAndRaisesEventOnChangeOnly()
        {
            var s = Ui.Styled(new Switch("C_Switch_Whiteh"), 60, 80);
            // The switch's image is its first child.
            var image = (ImageView)s.GetChildAt(0);
            int events = 0;
            s.StateChangeEvent += (o, e) => events++;
            var told = Switch.OnOffStates.OffState;
            s.StateChangeEvent += (o, e) => told = e.OnOffState;
            // Assigning OffState raises no event, which the count of 1 shows, so the switch starts
            // in OffState and only the move to OnState counts.
            s.CurrentState = Switch.OnOffStates.OffState;
            s.CurrentState = Switch.OnOffStates.OnState;
            Assert.Equal(1, events);
            Assert.Equal(Switch.OnOffStates.OnState, told);
            Assert.Contains("c_switch/check/", image.ResourceUrl);
            // Assigning the state it already has raises nothing.
            s.CurrentState = Switch.OnOffStates.OnState;
            // While disabled, the change to OffState is refused and no event is raised.
            s.IsEnable = false;
            s.CurrentState = Switch.OnOffStates.OffState;
            Assert.Equal(1, events);
            Assert.Equal(Switch.OnOffStates.OnState, s.CurrentState);
        }

        [Fact]
        public void ProgressCircleShowsImageForValue()
        {
            var p = Ui.Styled(new ProgressCircle("C_ProgressCircle_WhiteSmall"), 50, 50);
            p.MaxValue = 100;
            // The full value, 100 of 100, gives the starting image.
            p.CurrentValue = 100;
            var image = (ImageView)p.GetChildAt(0);
            string last = image.ResourceUrl;
            // A value of 0 switches to the image ending _00.png, which differs from the full
            // image.
            p.CurrentValue = 0;
            Assert.EndsWith("_00.png", image.ResourceUrl);
            Assert.NotEqual(last, image.ResourceUrl);
            // 101 is above MaxValue 100 and throws instead of being ignored.
            Assert.Throws<global::System.ArgumentOutOfRangeException>(() => p.CurrentValue = 101);
        }
    }
}
