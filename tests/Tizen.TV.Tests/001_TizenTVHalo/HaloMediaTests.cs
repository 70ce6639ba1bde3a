using System.Runtime.InteropServices;
using Tizen.TV.Halo;
using Xunit;
using static Tizen.TV.Tests.HaloPart.HaloTests;

namespace Tizen.TV.Tests.HaloPart
{
    [Collection("StandIn")]
    public class HaloMediaTests
    {
        [DllImport("libtvstandin.so")] static extern void standin_uifw_misc_video_colour(int x, int y, int w, int h, int r, int g, int b);

        [Fact]
        public void VideoViewPlaysItsUrlAndReportsStart()
        {
            BinderThread.Run(() =>
            {
                var video = new VideoView(new VideoView.Attributes(VideoView.ControllerTypes.MMSync, "movie.mp4", true));
                Screen().Add(video);
                int started = 0;
                video.StartEvent += (s, e) => started++;
                video.Play();
                Assert.Equal(VideoView.PlayerStates.Playing, video.PlayerState);
                BinderThread.Loop();
                Assert.Equal(1, started);
                Assert.Equal("movie.mp4", video.Url);
                video.Stop();
                Assert.Equal(VideoView.PlayerStates.Idle, video.PlayerState);
            });
        }

        [Fact]
        public void ColorPickerReportsTheVideoColourUnderItsArea()
        {
            BinderThread.Run(() =>
            {
                using var picker = new VideoColorPicker { PickingArea = new Rect(100, 100, 50, 50) };
                Color picked = null;
                picker.ColorPicked += (s, e) => picked = e.ColorValue;
                picker.Start();
                standin_uifw_misc_video_colour(0, 0, 20, 20, 1, 2, 3);
                Assert.Null(picked);
                standin_uifw_misc_video_colour(120, 120, 10, 10, 10, 20, 30);
                Assert.Equal(new Color(10, 20, 30, 255), picked);
                Assert.Equal(150, picker.PickingArea.X + picker.PickingArea.W);
            });
        }

        [Fact]
        public void IdleCallbacksAndTimerRunOnTheMainLoop()
        {
            BinderThread.Run(() =>
            {
                int idle = 0, ticks = 0;
                Util.AddIdleCallback(d => ++idle < 3 ? 1 : 0, null);
                var timer = new Timer(20);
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
                Assert.Equal(40, image.W);
            });
        }
    }
}
