/*
 * Drives Halo widgets through the static WidgetStage helpers. Each body is handed to Run, which
 * supplies a layer; widgets are added or focused on it, key codes are sent with Key, and values,
 * states or raised events are checked afterwards. Loop is called where a value is read only after
 * a main-loop pass. Most bodies remove their widgets from the layer before returning.
 */
using System.Collections.Generic;
using Tizen.TV.Halo;
using Xunit;
using static Tizen.TV.Tests.HaloPart.WidgetStage;
using KeyCode = Tizen.TV.HaloBinder.KeyCode;

namespace Tizen.TV.Tests.HaloPart
{
    /// <summary>
    /// Classes in the same xUnit collection never run in parallel, so these tests do not overlap
    /// with the other StandIn classes that share the platform state.
    /// </summary>
    [Collection("StandIn")]
    public class WidgetValueTests
    {
        [Fact]
        public void ProgressBarAndScrollKeepValuesInRange()
        {
            Run(layer =>
            {
                // The bar's accepted range is 0 to 100 inclusive.
                var bar = new ProgressBar("C_ProgressBar_White") { MinValue = 0, MaxValue = 100 };
                layer.Add(bar);
                bar.CurValue = 40;
                // 140 is above MaxValue 100. The next assert shows the assignment is dropped and
                // the earlier 40 stays; the value is not clamped to 100.
                bar.CurValue = 140;
                Assert.Equal(40, bar.CurValue);
                var scroll = new Scroll("C_SCROLLBAR_WHITEV");
                layer.Add(scroll);
                // The scroll's range is set to 0 to 10, starting at 0.
                scroll.SetMinMaxCurValue(0, 10, 0);
                // 10 is exactly the maximum and is accepted, while the following 11 is outside the
                // range.
                scroll.SetCurrentValue(10);
                scroll.SetCurrentValue(11);
                // Pending main-loop work runs before CurValue is read. The expected 10 shows that
                // 11 did not replace the last in-range value.
                Loop();
                Assert.Equal(10, scroll.CurValue);
                layer.Remove(bar);
                layer.Remove(scroll);
            });
        }

        [Fact]
        public void InputFieldShowsItsHintUntilSelectedOnReturn()
        {
            Run(layer =>
            {
                // HintText is set while the field is still empty.
                var field = new InputField("C_INPUTFIELD_WHITE") { HintText = "Name" };
                // Focused receives the layer and the widget, and the field is later removed from
                // that same layer.
                Focused(layer, field);
                Assert.Equal(InputField.State.Focused, field.InputState);
                // Nothing has been typed yet, so Text reports the hint.
                Assert.Equal("Name", field.Text);
                // Return moves the field from Focused to Selected.
                Key(KeyCode.Return);
                Assert.Equal(InputField.State.Selected, field.InputState);
                // An explicit Text value replaces what was reported from the hint.
                field.Text = "Kim";
                Assert.Equal("Kim", field.Text);
                layer.Remove(field);
            });
        }

        [Fact]
        public void PinPopupWithTwoFieldsConfirmsTheNewPin()
        {
            Run(layer =>
            {
                var results = new List<bool>();
                // Two PIN areas of four digits each, so the popup compares one four-digit entry
                // against a second one.
                var popup = new PinPopup(new PinPopup.Attributes
                {
                    Size = new Size(600, 400), PinAreaCount = 2,
                    PinFieldAttribute = new PinField.Attributes { pinCount = 4, pinAttr = new PinBox.Attributes { backgroundSize = new Size(40, 40), pinNumberSize = new Size(20, 20) } }
                });
                // One bool is recorded per comparison, in the order the comparisons finish.
                popup.CompareCompleteEvent += (p, e) => results.Add(e.isPinValid);
                layer.Add(popup);
                popup.SetFocus();
                // The first round enters 1234 and then 1235. The entries differ, so the first
                // result is false.
                Key(KeyCode.one, KeyCode.two, KeyCode.three, KeyCode.four, KeyCode.one, KeyCode.two, KeyCode.three, KeyCode.five);
                // The second round types 1, 2, 9. BackSpace removes the 9, and 3, 4 complete 1234.
                // The next 1234 matches, so the result is true.
                Key(KeyCode.one, KeyCode.two, KeyCode.nine, KeyCode.BackSpace, KeyCode.three, KeyCode.four, KeyCode.one, KeyCode.two, KeyCode.three, KeyCode.four);
                // Exactly two comparisons happened: the mismatch first, then the match.
                Assert.Equal(new[] { false, true }, results);
                layer.Remove(popup);
            });
        }

        [Fact]
        public void PinFieldBackspaceOnTheFullFieldClearsOnlyTheLastDigit()
        {
            Run(layer =>
            {
                var pins = new List<string>();
                // The field completes after four digits.
                var field = new PinField(new PinField.Attributes { pinCount = 4, pinAttr = new PinBox.Attributes { backgroundSize = new Size(40, 40), pinNumberSize = new Size(20, 20) } });
                // The completed digits are joined into a single string such as "1234".
                field.EnterCompleteEvent += (s, e) => pins.Add(string.Join("", e.pinNumbers));
                Focused(layer, field);
                // 1234 fills the field and is reported. BackSpace then clears only the 4, and 5
                // completes the second entry, 1235.
                Key(KeyCode.one, KeyCode.two, KeyCode.three, KeyCode.four, KeyCode.BackSpace, KeyCode.five);
                Assert.Equal(new[] { "1234", "1235" }, pins);
                layer.Remove(field);
                // This field is built from default attributes and is never added to the layer.
                var empty = new PinField(new PinField.Attributes());
                // Clear on a field that never had focus leaves it unfocused.
                empty.Clear();
                Assert.False(empty.IsFocused);
            });
        }

        [Fact]
        public void SliderWithoutIndicatorsTakesIndicatorTexts()
        {
            Run(layer =>
            {
                // Indicator texts are assigned on a slider created with no style argument.
                var slider = new Slider { LowIndicatorText = "0", HighIndicatorText = "100" };
                Assert.Equal("100", slider.HighIndicatorText);
            });
        }

        [Fact]
        public void DropDownOpensItsSublistAndTakesThePickedItem()
        {
            Run(layer =>
            {
                // The two items added next get indices 0 ("One") and 1 ("Two").
                var drop = new DropDown("C_DROPDOWN_WHITEDOWN");
                drop.AddData("One");
                drop.AddData("Two");
                var events = new List<ListView.ListEventType>();
                // Every list event type raised through the drop-down is recorded.
                drop.DropDownEventHandlers += (s, e) => events.Add(e.EventType);
                Focused(layer, drop).KillFocus(false);   // losing focus, the drop-down hands it to its button
                // Return opens the sublist, Down moves to the second item, and Return picks it, so
                // SelectedIndex becomes 1.
                Key(KeyCode.Return, KeyCode.Down, KeyCode.Return);
                Assert.Equal(1, drop.SelectedIndex);
                // Picking with Return raises a key-released item event among those recorded.
                Assert.Contains(ListView.ListEventType.ItemKeyReleased, events);
                layer.Remove(drop);
            });
        }
    }
}
