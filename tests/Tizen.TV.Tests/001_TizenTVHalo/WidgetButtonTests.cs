/*
 * Button widget tests that use the WidgetStage helpers: Run hands over the default layer of a
 * fresh screen, Focused attaches a widget and focuses it, Key sends strokes, and Loop runs the
 * main loop. One test reads the private itemText field of SelectButton by reflection to check the
 * text look applied for a state.
 */
using System.Collections.Generic;
using System.Reflection;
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
                // The state changes to On as soon as the stroke arrives, before any animation
                // runs.
                Key(KeyCode.Return);
                Assert.Equal(SwitchButton.SwitchState.On, sw.CurrentState);
                // The loop runs between the two strokes so the knob slide can finish before the
                // second Return turns the switch Off.
                Loop();
                Key(KeyCode.Return);
                Assert.Equal(SwitchButton.SwitchState.Off, sw.CurrentState);
                layer.Remove(sw);
            });
        }

        [Fact]
        public void SelectButtonKeepsEachStatesTextLook()
        {
            Run(layer =>
            {
                var button = new SelectButton();
                layer.Add(button);
                var data = new SelectButtonStateData();
                data.TextAttr.text = "Sound";
                // All gives every state the same data; the calls after it override colour and font
                // only for Focused.
                button.SetStateData(SelectButtonState.All, data);
                button.SetTextColor(SelectButtonState.Focused, new Color(255, 0, 0, 255));
                button.SetTextFont(SelectButtonState.Focused, "Sans 30");
                button.UpdateState(SelectButtonState.Normal);
                // The lookup relies on the private field name itemText, so renaming that field
                // breaks this test.
                var text = (TextContent)typeof(SelectButton).GetField("itemText", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(button);
                // In Normal the text has red 0 and font "Sans 20", so the Focused overrides must
                // not carry over to it.
                Assert.Equal(0, text.TextColor.R);
                Assert.Equal("Sans 20", text.Layout.Font);
                layer.Remove(button);
            });
        }
    }
}
