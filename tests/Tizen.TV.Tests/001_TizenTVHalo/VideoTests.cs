/*
 * Video tests that run on the binder thread without creating the stage. VideoView starts playback,
 * and the main loop is run to deliver its buffer, start and completion events. VideoColorPicker
 * receives colours through standin_uifw_misc_video_colour and must report only samples that fall
 * inside its picking area while it is started.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Tizen.TV.Halo;
using Xunit;

namespace Tizen.TV.Tests.HaloPart
{
    [Collection("StandIn")]
    public class VideoTests
    {
        /// <summary>
        /// Reports a sampled rectangle (x, y, w, h) with the colour (r, g, b).
        /// </summary>
        [DllImport("libtvstandin.so")] static extern void standin_uifw_misc_video_colour(int x, int y, int w, int h, int r, int g, int b);

        [Fact]
        public void VideoViewPlaysItsUrlWithEvents()
        {
            BinderThread.Run(() =>
            {
                var video = new VideoView(new VideoView.Attributes(VideoView.ControllerTypes.TVPIP, "file:///media/trailer.mp4", true));
                var seen = new List<string>();
                video.BufferUpdateEvent += (s, e) => seen.Add("buffer " + e.Percentage);
                video.StartEvent += (s, e) => seen.Add("start " + video.PlayerState);
                video.CompleteEvent += (s, e) => seen.Add("complete " + video.PlayerState);
                // Play switches the state to Playing at once, before the loop has run.
                video.Play();
                Assert.Equal(VideoView.PlayerStates.Playing, video.PlayerState);
                BinderThread.Loop();
                Assert.Equal(VideoView.ControllerTypes.TVPIP, video.ControllerType);
                // During the loop the three events arrive in order, and by completion the state is
                // back to Idle.
                Assert.Equal(new[] { "buffer 100", "start Playing", "complete Idle" }, seen);
            });
        }

        [Fact]
        public void ColorPickerReportsTheColourInItsAreaUntilStopped()
        {
            BinderThread.Run(() =>
            {
                var picker = new VideoColorPicker { PickingArea = new Rect(100, 100, 200, 100) };
                var colours = new List<Color>();
                picker.ColorPicked += (s, e) => colours.Add(e.ColorValue);
                picker.Start();
                // The rectangle at (150, 120) lies inside the area from (100, 100) to (300, 200),
                // so this colour is reported, with alpha 255 added.
                standin_uifw_misc_video_colour(150, 120, 10, 10, 10, 20, 30);
                // The rectangle at (0, 0) lies outside the picking area, so this colour is
                // dropped.
                standin_uifw_misc_video_colour(0, 0, 10, 10, 1, 1, 1);
                picker.Stop();
                // Sent after Stop, so it is not reported even though it lies inside the area.
                standin_uifw_misc_video_colour(150, 120, 10, 10, 9, 9, 9);
                Assert.Equal(new[] { new Color(10, 20, 30, 255) }, colours);
                Assert.Equal(200, picker.PickingArea.W);
                picker.Dispose();
            });
        }
    }
}
