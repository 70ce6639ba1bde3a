/*
 * Widget tests that each build the stage with HaloTests.Screen, put one widget on it with focus,
 * then send key strokes through HaloTests.Press or call the widget directly and check its state or
 * the events it raised. Shown adds a new layer to the stage on every call, so views shown one
 * after another in a test sit in separate layers. Results collected in lists declared outside
 * BinderThread.Run are checked after Run returns.
 */
using System.Collections.Generic;
using Tizen.TV.Halo;
using Xunit;
using static Tizen.TV.Tests.HaloPart.HaloTests;

namespace Tizen.TV.Tests.HaloPart
{
    [Collection("StandIn")]
    public class HaloWidgetTests
    {
        /// <summary>
        /// Attaches the view through a new layer of its own and only then gives it focus, so key
        /// strokes sent afterwards go to this view.
        /// </summary>
        static T Shown<T>(T view) where T : View
        {
            var layer = new Layer();
            Stage.Instance.Add(layer);
            layer.Add(view);
            view.SetFocus();
            return view;
        }

        [Fact]
        public void PinPopupChecksTheEnteredPinAgainstTheStoredOne()
        {
            var results = new List<bool>();
            BinderThread.Run(() =>
            {
                Screen();
                // A PinField of four boxes, so each group of four digits ends one entry.
                var pin = new PinField.Attributes { pinCount = 4, Size = new Size(400, 80), pinAttr = new PinBox.Attributes { backgroundSize = new Size(80, 80), pinNumberSize = new Size(40, 40) } };
                // Adds one image set for every PinBoxState value, so the field has a background
                // image for each state a box can take.
                foreach (var state in global::System.Enum.GetValues<PinField.PinBoxState>()) pin.pinStatesImage.Add(new PinBox.PinBoxImages { State = state, PinItemBGImage = "bg.png" });
                var popup = Shown(new PinPopup(new PinPopup.Attributes { Size = new Size(600, 400), PinFieldAttribute = pin }));
                popup.CompareCompleteEvent += (p, e) => results.Add(e.isPinValid);
                popup.SetFocus();
                // The digit keys are sent as their character codes; the two groups of four raise
                // two compare events, and the test expects 1234 to be rejected and 0000 to be
                // accepted.
                foreach (uint key in new uint[] { '1', '2', '3', '4', '0', '0', '0', '0' }) Press(key);
            });
            // Checked after Run returns, when both compare events have been collected.
            Assert.Equal(new[] { false, true }, results);
        }

        [Fact]
        public void CheckBoxesToggleAndRadioButtonsExcludeEachOther()
        {
            BinderThread.Run(() =>
            {
                Screen();
                var checks = new CheckBoxGroup();
                var radios = new RadioButtonGroup();
                CheckBox[] boxes = { new CheckBox("C_CHECKBOX_WHITE"), new CheckBox("C_CHECKBOX_WHITE") };
                RadioButton[] radio = { new RadioButton("C_RADIOBUTTON_WHITE"), new RadioButton("C_RADIOBUTTON_WHITE") };
                foreach (CheckBox b in boxes) checks.AddButton(b);
                foreach (RadioButton r in radio) radios.AddButton(r);
                // Only the second box is toggled, so the selected index list must be exactly [1].
                Shown(boxes[1]);
                Press(Return);
                Assert.Equal(new[] { 1 }, checks.SelectedItemIndexList());
                Shown(radio[0]);
                Press(Return);
                // Selecting the second radio button after the first must leave only id 1 selected
                // in the group.
                Shown(radio[1]);
                Press(Return);
                Assert.Equal(1, radios.SelectedId);
            });
        }

        [Fact]
        public void SliderStepsWithArrowKeys()
        {
            BinderThread.Run(() =>
            {
                Screen();
                var slider = new Slider("C_SLIDER_WHITEH") { Size = new Size(600, 60), MinValue = 0, MaxValue = 10, CurValue = 5 };
                Shown(slider);
                // Starting from 5, Right, Right, Left gives 5+1+1-1 = 6, so each arrow moves the
                // value by one and stays inside 0..10.
                Press(Right);
                Press(Right);
                Press(Left);
                Assert.Equal(6, slider.CurValue);
            });
        }

        [Fact]
        public void SublistMovesItsListFocusAndSelectsOnReturn()
        {
            BinderThread.Run(() =>
            {
                Screen();
                var sublist = new Sublist(new Sublist.Attributes { Size = new Size(400, 300) });
                Shown(sublist);
                // The items are added after the list is on screen, and focus is set again
                // afterwards.
                sublist.AddData("first");
                sublist.AddData("second");
                sublist.AddData("third");
                sublist.SetFocus();
                // Two Downs from the first item move focus to index 2, the third and last item,
                // and Return then selects it.
                Press(Down);
                Press(Down);
                Press(Return);
                Assert.Equal(3, sublist.NumOfItem);
                Assert.Equal(2, sublist.SelectedIndex);
                // The text of the focused item must be that of the third item added.
                Assert.Equal("third", sublist.Text1String(sublist.FocusItemIndex));
            });
        }

        [Fact]
        public void ToggleButtonTogglesOnReturnAndReportsTheEnd()
        {
            var finished = new List<int>();
            BinderThread.Run(() =>
            {
                Screen();
                var toggle = new ToggleButton("C_BUTTONTOGGLE_WHITE") { Size = new Size(200, 80), ToggleIcons = new[] { "on.png", "off.png" }, ToggleTips = new[] { "On", "Off" } };
                toggle.ToggleFinishEvent += (s, e) => finished.Add(e.toggleIndex);
                Shown(toggle);
                Press(Return);
                // Runs the main loop so the toggle can finish; the test expects exactly one finish
                // event for its single Return.
                BinderThread.Loop();
            });
            Assert.Single(finished);
        }

        [Fact]
        public void PaginationStepsThroughItsPagesAndLoopsOnlyWhenAsked()
        {
            BinderThread.Run(() =>
            {
                Screen();
                var pages = new Pagination("C_Pagination_WhiteSmall") { PageCount = 3 };
                Shown(pages);
                // Starting on page 1, the first two Next calls reach page 3 and the third stays
                // there because looping is off.
                pages.Next();
                pages.Next();
                pages.Next();
                Assert.Equal(3, pages.CurrentPage);
                pages.StateLoopEnable = true;
                // Once looping is on, Next from the last page wraps round to page 1.
                pages.Next();
                Assert.Equal(1, pages.CurrentPage);
            });
        }

        [Fact]
        public void SpinnerCellStepsItsValueWithUpAndDown()
        {
            BinderThread.Run(() =>
            {
                Screen();
                var spinner = new Spinner { Size = new Size(300, 100) };
                spinner.CreateMultiSpinnerCell(new SpinnerCell.Attributes { Size = new Size(100, 100), Position = new Position(0, 0, 0) }, 1, 0);
                // The cell shows values 0 to 59 in the format {0:D2} and starts at 30.
                spinner.SetFormatValuesByIndex(0, "{0:D2}", new object[] { 0, 59 }, 30);
                Shown(spinner);
                Press(Up);
                Press(Up);
                Press(Down);
                // 30 + 1 + 1 - 1 = 31, shown in two digits as "31".
                Assert.Equal("31", spinner.ContentArray[0]);
            });
        }
    }
}
