/*
 * Panel widget tests run on a fresh screen layer through WidgetStage. They cover a popup's button
 * focus, click and timeout, a DatePicker clamping the day when the month changes, progress and
 * loading widgets built from styles, and an ExpandableButton that reports a click and folds back
 * when it loses focus. Loop is used wherever a timer or an animation has to run out before the
 * check.
 */
using System.Collections.Generic;
using Tizen.TV.Halo;
using Xunit;
using static Tizen.TV.Tests.HaloPart.WidgetStage;
using KeyCode = Tizen.TV.HaloBinder.KeyCode;

namespace Tizen.TV.Tests.HaloPart
{
    [Collection("StandIn")]
    public class WidgetPanelTests
    {
        [Fact]
        public void PopupFocusesItsFirstButtonReportsTheClickedOneAndTimesOut()
        {
            Run(layer =>
            {
                var popup = new Popup("C_PopupBasic_WhiteBottom") { PopupTitle = "Update", PopupMessage = "Install now?" };
                popup.CreateButton(new[] { "Yes", "No" });
                var clicked = new List<string>();
                popup.ClickEvent += (s, e) => clicked.Add(e.ButtonIndex + " " + e.ButtonText);
                Focused(layer, popup);
                // Focus starts on the first button; Right moves it to "No", and Return clicks that
                // button, reported as index 1.
                Key(KeyCode.Right, KeyCode.Return);
                Assert.Equal(new[] { "1 No" }, clicked);
                int timeouts = 0;
                popup.TimeOutEvent += (s, e) => timeouts++;
                // The timeout is set after the click, and running the loop must raise exactly one
                // timeout event.
                popup.Duration = 30;
                Loop();
                Assert.Equal(1, timeouts);
                popup.Hide();
                layer.Remove(popup);
            });
        }

        [Fact]
        public void DatePickerSpinsWithArrowsAndKeepsFebruaryShort()
        {
            Run(layer =>
            {
                var picker = new DatePicker(new DatePicker.Attributes
                {
                    Style = DatePicker.DatePickerStyle.DayMonthYear, InitialYear = 2023, InitialMonth = 1, InitialDay = 15, Size = new Size(600, 200),
                    SpinCellAttribute = new SpinnerCell.Attributes { Size = new Size(150, 200), ArrowSize = new Size(30, 20) }
                });
                var dates = new List<string>();
                picker.DateChangedEvent += (y, m, d) => dates.Add(y + "-" + m + "-" + d);
                Focused(layer, picker);
                Assert.Equal(15, picker.Day);
                // Sets the day to 31, which is valid in January.
                picker.Day = 31;
                // Return moves from the day cell to the month cell and Up raises the month to 2;
                // 2023 is not a leap year, so the day is clamped from 31 to 28.
                Key(KeyCode.Return, KeyCode.Up);
                Assert.Equal(2, picker.Month);
                Assert.Equal(28, picker.Day);
                Assert.Equal("2023-2-28", dates[^1]);
                layer.Remove(picker);
            });
        }

        [Fact]
        public void ProgressCircleAndLoadingPlayFromTheirStyles()
        {
            Run(layer =>
            {
                // MaxValue is set first so that 30 falls inside the range and is kept as given.
                var circle = new ProgressCircle("C_ProgressCircle_WhiteMedium") { MaxValue = 100 };
                circle.CurValue = 30;
                Assert.Equal(30, circle.CurValue);
                var loading = new Loading("C_LOADING_M");
                layer.Add(circle);
                layer.Add(loading);
                // The style alone supplies the animation frames, since no image paths are set in
                // this test.
                Assert.NotEmpty(loading.ImagePathList);
                loading.Play();
                loading.Stop();
                layer.Remove(circle);
                layer.Remove(loading);
            });
        }

        [Fact]
        public void ExpandableButtonClicksAndFoldsOnFocusOut()
        {
            Run(layer =>
            {
                var attrs = new ExpandableButton.Attributes { ButtonPadding = new Margin(10, 10, 20, 20), animationDuration = 50 };
                attrs.IconAttribute = new ImageContent.Attributes { Size = new Size(38, 38) };
                // StateDataList is indexed by (int)state, and only the Normal and Focused entries
                // are filled.
                foreach (Button.State state in new[] { Button.State.Normal, Button.State.Focused })
                    attrs.StateDataList[(int)state] = new Button.StateData { State = state, BackgroundColor = new Color(0x2080ff), BorderColor = new Color(0xffffff), BorderWidth = 2 };
                var button = Focused(layer, new ExpandableButton(attrs));
                int clicks = 0;
                button.ClickEvent += (s, e) => clicks++;
                Key(KeyCode.Return);
                // The loop lets the 50 animation run to its end; the click must be counted only
                // once and focus must stay on the button.
                Loop();
                Assert.Equal(1, clicks);
                Assert.Equal(Button.State.Focused, button.CurrentState);
                // Losing focus folds the button back to Normal.
                button.KillFocus(false);
                Assert.Equal(Button.State.Normal, button.CurrentState);
                layer.Remove(button);
            });
        }
    }
}
