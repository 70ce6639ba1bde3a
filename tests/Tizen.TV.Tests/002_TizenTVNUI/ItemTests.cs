/*
 * Checks ImageItem and TextItem. Item properties reach the child views, StateFocused,
 * StateSelected and StateEnabled change images, text color, scale and opacity, and ComponentType
 * in TextItem swaps the trailing component while keeping its values.
 */
using Tizen.NUI;
using Tizen.NUI.BaseComponents;
using Tizen.TV.NUI;
using Xunit;

namespace Tizen.TV.Tests.NUI
{
    [Collection("StandIn")]
    public class ItemTests
    {
        [Fact]
        public void ImageItemPropertiesReachViewsAndStateChangesLook()
        {
            var item = Ui.Styled(new ImageItem("C_ImageItem_WhiteSingleline02"), 300, 300);
            item.MainImageURL = "poster.png";
            item.MainText = "Movie";
            // The progress bar is enabled and given a maximum of 100 and a current value of 25.
            item.StateProgressBarEnabled = true;
            item.ProgressBarMaxValue = 100;
            item.ProgressBarCurrentValue = 25;
            Assert.Contains(Ui.All<ImageView>(item), v => v.ResourceUrl == "poster.png");
            var text = Ui.All<TextLabel>(item).Find(l => l.Text == "Movie");
            Assert.NotNull(text);
            // ProgressBar values are unsigned, hence 25u.
            Assert.Equal(25u, Ui.All<ProgressBar>(item)[0].CurrentValue);

            // The unfocused text color is captured so the focused color can be compared against
            // it.
            Color normal = text.TextColor;
            item.StateFocused = true;
            // Focus shows the focus nine-patch background somewhere among the image views.
            Assert.Contains(Ui.All<ImageView>(item), v => v.ResourceUrl != null && v.ResourceUrl.EndsWith("bg_focus_inline_9patch.9.png"));
            Assert.False(normal.EqualTo(text.TextColor));
            item.StateEnabled = false;
            // A disabled item is drawn at 0.4 opacity.
            Assert.Equal(0.4f, item.Opacity);
            // Clone returns an ImageItem.Attributes, not just the base attributes type.
            Assert.IsType<ImageItem.Attributes>(new ImageItem.Attributes().Clone());
        }

        [Fact]
        public void TextItemStateLookAndAnimationFollowFocusAndSelection()
        {
            var item = Ui.Styled(new TextItem("C_TextItem_WhiteSingleline01"), 600, 80);
            item.MainText = "Wi-Fi";
            var text = (TextLabel)Ui.Find(item, "MainText");
            Assert.Equal("Wi-Fi", text.Text);
            Color normal = text.TextColor;

            item.StateFocused = true;
            // Focus scales the item to 1.08. The comparison uses three decimal places.
            Assert.Equal(1.08f, item.Scale.X, 3);
            Assert.False(normal.EqualTo(text.TextColor));
            Assert.Equal(1f, Ui.Find(item, "BgView").Opacity);
            // Unfocusing returns both the scale and the text color to their unfocused values.
            item.StateFocused = false;
            Assert.Equal(1f, item.Scale.X, 3);
            Assert.True(normal.EqualTo(text.TextColor));

            item.StateSelected = true;
            // Selection makes CheckIcon fully visible.
            Assert.Equal(1f, Ui.Find(item, "CheckIcon").Opacity);
            item.StateEnabled = false;
            Assert.Equal(0.4f, item.Opacity);
        }

        [Fact]
        public void TextItemPlacesChosenComponentWithItsValues()
        {
            var item = Ui.Styled(new TextItem("C_TextItem_WhiteSingleline06"), 600, 80);
            // The progress values are set before ComponentType creates the bar, and the asserts
            // show the new bar still receives 200 and 50.
            item.ProgressMaxValue = 200;
            item.ProgressCurrentValue = 50;
            item.ComponentType = TextItem.ComponentTypes.ProgressBar;
            ProgressBar bar = Ui.All<ProgressBar>(item)[0];
            Assert.Equal(200u, bar.MaxValue);
            Assert.Equal(50u, bar.CurrentValue);
            Assert.Equal(100, bar.SizeWidth);
            // 600 − 20 − 100 = 480. The 100-wide bar ends 20 short of the item's 600-wide right
            // edge.
            Assert.Equal(600 - 20 - 100, bar.PositionX);

            // Switching ComponentType removes the progress bar and places exactly one Switch.
            item.ComponentType = TextItem.ComponentTypes.Switch;
            Assert.Empty(Ui.All<ProgressBar>(item));
            Assert.Single(Ui.All<Switch>(item));
        }
    }
}
