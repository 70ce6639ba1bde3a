/*
 * Checks the Tizen.TV.NUI InputField. Its property setters reach the inner single-line TextField,
 * and focusing runs through Focused into Selected with the input panel shown. A multiline field
 * lets arrow keys leave only after the panel is hidden.
 */
using System.Collections.Generic;
using Tizen.NUI;
using Tizen.NUI.BaseComponents;
using Tizen.TV.NUI;
using Xunit;

namespace Tizen.TV.Tests.NUI
{
    [Collection("StandIn")]
    public class InputFieldTests
    {
        [Fact]
        public void TextReachesFieldAndSelectShowsInputPanelOnFocus()
        {
            // false requests the single-line variant, whose inner view is found as a TextField.
            var f = Ui.Styled(new InputField(false, "C_InputField_White"), 400, 80);
            var field = (TextField)Ui.Find(f, "InputField.SinglelineText");
            int changes = 0;
            f.TextChangedEvent += (s, e) => changes++;
            f.Text = "abc";
            f.HintText = "name";
            f.TextColor = Color.White;
            Assert.Equal("abc", field.Text);
            Assert.Equal("name", field.PlaceholderText);
            Assert.True(Color.White.EqualTo(field.TextColor));
            // Of the three assignments, only Text raises TextChangedEvent, so the count is 1.
            Assert.Equal(1, changes);

            var states = new List<InputField.States>();
            f.StateChangedEvent += (s, e) => states.Add(e.CurrentState);
            // With automatic state change in effect, focusing passes through Focused and ends in
            // Selected.
            Ui.Focus(f);
            Assert.EndsWith("c_inputfield_white_bg_selected.9.png", ((ImageView)Ui.Find(f, "InputField.Background")).ResourceUrl);
            Assert.Contains(InputField.States.Focused, states);
            Assert.Equal(InputField.States.Selected, states[states.Count - 1]);
            Assert.True(ImfManager.Get().InputPanelShown);
            // Selecting hands focus to the inner TextField itself.
            Assert.Same(field, FocusManager.Instance.GetCurrentFocusView());
        }

        [Fact]
        public void ReturnSelectsAndArrowsLeaveOnlyWithInputPanelHidden()
        {
            // true requests the multiline variant. Automatic Selected is turned off, so the field
            // stays Focused until Return.
            var f = new InputField(true) { AutoChangeFocusedStateToSelectedState = false };
            var above = new Button();
            f.UpFocusableView = above;
            Ui.Focus(f);
            // Return selects the field and moves focus into the inner TextEditor.
            PlatformStandIn.PressKey("Return");
            var editor = (TextEditor)Ui.Find(f, "InputField.MultilineText");
            Assert.Same(editor, FocusManager.Instance.GetCurrentFocusView());
            // While the input panel is shown, Up stays inside the editor.
            PlatformStandIn.PressKey("Up");
            Assert.Same(editor, FocusManager.Instance.GetCurrentFocusView());
            // Select hides the input panel.
            PlatformStandIn.PressKey("Select");
            Assert.False(ImfManager.Get().InputPanelShown);
            // With the panel hidden, Up goes to UpFocusableView.
            PlatformStandIn.PressKey("Up");
            Assert.Same(above, FocusManager.Instance.GetCurrentFocusView());
        }
    }
}
