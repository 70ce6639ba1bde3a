/*
 * Checks that a CheckBox toggles on Return and refuses changes while disabled, and that a
 * SelectionGroup allows only one checked RadioButton.
 */
using System.Collections.Generic;
using Tizen.NUI;
using Tizen.NUI.BaseComponents;
using Tizen.TV.NUI;
using Xunit;

namespace Tizen.TV.Tests.NUI
{
    [Collection("StandIn")]
    public class SelectionTests
    {
        [Fact]
        public void CheckBoxReturnTogglesWithEvent()
        {
            var box = Ui.Styled(new CheckBox("C_Checkbox_WhiteText"), 400, 80);
            var changes = new List<bool>();
            // Only CheckChanged events are recorded, as their new check state.
            box.StateChangeEvent += (s, e) => { if (e.EventType == Selection.SelectionEventType.CheckChanged) changes.Add(e.CheckState); };
            Ui.Focus(box);
            // Two presses toggle on and then off.
            PlatformStandIn.PressKey("Return");
            PlatformStandIn.PressKey("Return");
            Assert.Equal(new[] { true, false }, changes);
            // While disabled, both Return and direct assignment leave CheckState false.
            box.StateEnable = false;
            PlatformStandIn.PressKey("Return");
            box.CheckState = true;
            Assert.False(box.CheckState);
        }

        [Fact]
        public void OneRadioButtonCheckedPerGroup()
        {
            var group = new SelectionGroup();
            var a = Ui.Styled(new RadioButton("C_RadioButton_White") { Group = group }, 80, 80);
            var b = Ui.Styled(new RadioButton("C_RadioButton_White") { Group = group }, 80, 80);
            // Index follows the order of joining the group, so b, the second to join, is 1.
            Assert.Equal(1, b.Index);
            Ui.Focus(a);
            PlatformStandIn.PressKey("Return");
            // A second Return does not uncheck a radio button.
            PlatformStandIn.PressKey("Return");
            Assert.True(a.CheckState);
            // Checking b unchecks a, keeping one checked button per group.
            b.CheckState = true;
            Assert.False(a.CheckState);
            Assert.True(b.CheckState);
        }
    }
}
