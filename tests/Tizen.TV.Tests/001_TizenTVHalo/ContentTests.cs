/*
 * Checks that TextContent trims its text to MaxLength and turns Ellipsis off while scrolling, and
 * that NinePatchContent keeps its image path and split sizes.
 */
using Tizen.TV.Halo;
using Xunit;

namespace Tizen.TV.Tests.HaloPart
{
    [Collection("StandIn")]
    public class ContentTests
    {
        [Fact]
        public void TextContentCutsToMaxLengthAndScrollsWithoutEllipsis()
        {
            BinderThread.Run(() =>
            {
                var text = new TextContent { MaxLength = 5, Ellipsis = true, TextColor = new Color(250, 10, 20, 255) };
                text.Text = "Welcome home";
                // Only the first five characters are kept, so "Welcome home" becomes "Welco".
                Assert.Equal("Welco", text.Text);
                text.StartScroll();
                // Scrolling switches Ellipsis off, and stopping the scroll turns it back on here
                // because it was set to true.
                Assert.False(text.Ellipsis);
                text.StopScroll();
                Assert.True(text.Ellipsis);
                Assert.Equal(new Color(250, 10, 20, 255), text.TextColor);
            });
        }

        [Fact]
        public void NinePatchKeepsItsImageAndCorners()
        {
            BinderThread.Run(() =>
            {
                var patch = new NinePatchContent(new NinePatchContent.Attributes { Uri = "frame.png", SplitSize = new SplitSize(8, 8, 6, 6) });
                Assert.Equal("frame.png", patch.URI);
                // The four split values come back in the order they were given.
                Assert.Equal(new[] { 8, 8, 6, 6 }, patch.SplitInfo.v);
            });
        }
    }
}
