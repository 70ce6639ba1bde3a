/*
 * Checks that idle callbacks and timers run on the binder thread's main loop, and that text and
 * image content keep the values they are given; Screen comes from HaloTests through the static
 * import.
 */
using Tizen.TV.Halo;
using Xunit;
using static Tizen.TV.Tests.HaloPart.HaloTests;

namespace Tizen.TV.Tests.HaloPart
{
    [Collection("StandIn")]
    public class HaloMediaTests
    {
        [Fact]
        public void IdleCallbacksAndTimerRunOnTheMainLoop()
        {
            BinderThread.Run(() =>
            {
                int idle = 0, ticks = 0;
                // The callback returns 1 to be called again and 0 to stop. Calls one and two
                // return 1 and the third returns 0, so idle ends at 3.
                Util.AddIdleCallback(d => ++idle < 3 ? 1 : 0, null);
                var timer = new Timer(20);
                // With AutoReset set, the timer keeps firing every 20 until its own handler stops
                // it on the second tick.
                timer.Elapsed += (s, e) => { if (++ticks == 2) timer.Stop(); };
                timer.AutoReset = true;
                timer.Start();
                BinderThread.Loop();
                Assert.Equal(3, idle);
                Assert.Equal(2, ticks);
            });
        }

        [Fact]
        public void TextAndImageContentKeepWhatIsSet()
        {
            BinderThread.Run(() =>
            {
                Screen();
                var text = new TextContent("R_BLACKTEXT_TITLE2", "normal") { Text = "Hello" };
                var image = new ImageContent(new ImageContent.Attributes { Uri = "missing.png", Size = new Size(40, 30) });
                Assert.Equal("Hello", text.Text);
                Assert.Equal("missing.png", image.URI);
                // URI and W reflect the attributes exactly as they were passed in.
                Assert.Equal(40, image.W);
            });
        }
    }
}
