using System.Collections.Generic;
using Tizen.TV.Halo;
using Xunit;
using static Tizen.TV.Tests.HaloPart.WidgetStage;
using KeyCode = Tizen.TV.HaloBinder.KeyCode;

namespace Tizen.TV.Tests.HaloPart
{
    [Collection("StandIn")]
    public class WidgetValueTests
    {
        [Fact]
        public void SliderStepsWithArrowsWithinItsRange()
        {
            Run(layer =>
            {
                var slider = Focused(layer, new Slider("C_SLIDER_WHITEH") { MinValue = 0, MaxValue = 2, CurValue = 1 });
                Key(KeyCode.Right, KeyCode.Right, KeyCode.Up);
                Assert.Equal(2, slider.CurValue);
                Key(KeyCode.Left);
                Assert.Equal(1, slider.CurValue);
                layer.Remove(slider);
            });
        }

        [Fact]
        public void ProgressBarAndScrollKeepValuesInRange()
        {
            Run(layer =>
            {
                var bar = new ProgressBar("C_ProgressBar_White") { MinValue = 0, MaxValue = 100 };
                layer.Add(bar);
                bar.CurValue = 40;
                bar.CurValue = 140;
                Assert.Equal(40, bar.CurValue);
                var scroll = new Scroll("C_SCROLLBAR_WHITEV");
                layer.Add(scroll);
                scroll.SetMinMaxCurValue(0, 10, 0);
                scroll.SetCurrentValue(10);
                scroll.SetCurrentValue(11);
                Loop();
                Assert.Equal(10, scroll.CurValue);
                layer.Remove(bar);
                layer.Remove(scroll);
            });
        }

        [Fact]
        public void InputFieldIsSelectedOnReturnAndShowsItsText()
        {
            Run(layer =>
            {
                var field = new InputField("C_INPUTFIELD_WHITE") { HintText = "Name" };
                Focused(layer, field);
                Assert.Equal(InputField.State.Focused, field.InputState);
                Key(KeyCode.Return);
                Assert.Equal(InputField.State.Selected, field.InputState);
                field.Text = "Kim";
                Assert.Equal("Kim", field.Text);
                layer.Remove(field);
            });
        }

        static PinPopup Pin(int areas) => new PinPopup(new PinPopup.Attributes
        {
            Size = new Size(600, 400),
            PinAreaCount = areas,
            PinFieldAttribute = new PinField.Attributes { pinCount = 4, pinAttr = new PinBox.Attributes { backgroundSize = new Size(40, 40), pinNumberSize = new Size(20, 20) } }
        });

        [Fact]
        public void PinPopupChecksDigitsAgainstTheStoredPin()
        {
            Run(layer =>
            {
                var results = new List<bool>();
                var popup = Pin(1);
                popup.CompareCompleteEvent += (p, e) => results.Add(e.isPinValid);
                layer.Add(popup);
                popup.SetFocus();
                Key(KeyCode.zero, KeyCode.zero, KeyCode.zero, KeyCode.zero);
                var twice = Pin(2);
                twice.CompareCompleteEvent += (p, e) => results.Add(e.isPinValid);
                layer.Add(twice);
                twice.SetFocus();
                Key(KeyCode.one, KeyCode.two, KeyCode.three, KeyCode.four, KeyCode.one, KeyCode.two, KeyCode.three, KeyCode.five);
                Assert.Equal(new[] { true, false }, results);
                layer.Remove(popup);
                layer.Remove(twice);
            });
        }

        [Fact]
        public void DropDownOpensItsSublistAndTakesThePickedItem()
        {
            Run(layer =>
            {
                var drop = new DropDown("C_DROPDOWN_WHITEDOWN");
                drop.AddData("One");
                drop.AddData("Two");
                var events = new List<ListView.ListEventType>();
                drop.DropDownEventHandlers += (s, e) => events.Add(e.EventType);
                Focused(layer, drop).KillFocus(false);   // losing focus, the drop-down hands it to its button
                Key(KeyCode.Return, KeyCode.Down, KeyCode.Return);
                Assert.Equal(1, drop.SelectedIndex);
                Assert.Contains(ListView.ListEventType.ItemKeyReleased, events);
                layer.Remove(drop);
            });
        }
    }
}
