using System.Collections.Generic;
using Tizen.TV.Halo;
using Xunit;
using static Tizen.TV.Tests.HaloPart.WidgetStage;
using KeyCode = Tizen.TV.HaloBinder.KeyCode;

namespace Tizen.TV.Tests.HaloPart
{
    [Collection("StandIn")]
    public class WidgetButtonTests
    {
        [Fact]
        public void ButtonFromStyleFocusesAndClicksOnReturn()
        {
            Run(layer =>
            {
                var button = new Button("C_BUTTONBASIC_WHITETEXT") { ButtonText = "OK" };
                int clicks = 0;
                button.ClickEvent += (s, e) => clicks++;
                Focused(layer, button);
                Assert.Equal(Button.State.Focused, button.CurrentState);
                Key(KeyCode.Return, KeyCode.Left);
                Assert.Equal(1, clicks);
                Assert.Equal("OK", button.ButtonText);
                layer.Remove(button);
            });
        }

        [Fact]
        public void ToggleButtonSwitchesIconOnReturn()
        {
            Run(layer =>
            {
                var toggle = Focused(layer, new ToggleButton("C_BUTTONTOGGLE_WHITE"));
                toggle.ToggleIcons = new[] { "play.png", "pause.png" };
                toggle.ToggleTips = new[] { "Play", "Pause" };
                var finished = new List<int>();
                toggle.ToggleFinishEvent += (s, e) => finished.Add(e.toggleIndex);
                Key(KeyCode.Return);
                Loop();
                Assert.Equal(new[] { 1 }, finished);
                layer.Remove(toggle);
            });
        }

        [Fact]
        public void SwitchButtonSlidesItsKnobOnReturn()
        {
            Run(layer =>
            {
                var attrs = new SwitchButton.Attributes
                {
                    SlideKnobAttribute = new ImageContent.Attributes { Size = new Size(40, 40) },
                    SlideBaseAttribute = new ImageContent.Attributes { Size = new Size(120, 60) },
                    Size = new Size(120, 60)
                };
                var sw = Focused(layer, new SwitchButton(attrs));
                Key(KeyCode.Return);
                Assert.Equal(SwitchButton.SwitchState.On, sw.CurrentState);
                Loop();
                Key(KeyCode.Return);
                Assert.Equal(SwitchButton.SwitchState.Off, sw.CurrentState);
                layer.Remove(sw);
            });
        }

        [Fact]
        public void CheckBoxGroupTogglesAndRadioGroupKeepsOneChecked()
        {
            Run(layer =>
            {
                var boxes = new CheckBoxGroup();
                var box = new CheckBox("C_CHECKBOX_WHITE");
                boxes.AddButton(box);
                boxes.AddButton(new CheckBox("C_CHECKBOX_WHITE"));
                Focused(layer, box);
                Key(KeyCode.Return);
                Assert.Equal(new[] { 0 }, boxes.SelectedItemIndexList());
                Key(KeyCode.Return);
                Assert.Empty(boxes.SelectedItemIndexList());

                var radios = new RadioButtonGroup();
                var first = new RadioButton("C_RADIOBUTTON_WHITE");
                var second = new RadioButton("C_RADIOBUTTON_WHITE");
                radios.AddButton(first);
                radios.AddButton(second);
                var picked = new List<int>();
                radios.SelectButtonStateHandlers += (s, e) => picked.Add(e.ItemIndex);
                radios.SetDefaultSelectedItem(0);
                Focused(layer, second);
                Key(KeyCode.Return, KeyCode.Return);
                Assert.Equal(1, radios.SelectedId);
                Assert.False(first.IsChecked);
                Assert.True(second.IsChecked);
                layer.Remove(box);
                layer.Remove(second);
            });
        }
    }
}
