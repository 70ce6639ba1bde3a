/*
 * Checks Capture return codes: a composite completion with no pending request fails, and periodic
 * capture can't be started twice or ended twice.
 */
using Tizen.TV.System;
using Xunit;
using C = Tizen.TV.System.Capture;

namespace Tizen.TV.Tests.TvSystem
{
    [Collection("StandIn")]
    public class CaptureTests
    {
        [Fact]
        public void CaptureRequestsAndPeriodicCapture()
        {
            Assert.Equal(0, C.RequestCaptureSync(C.AppType.WebApp, C.CaptureMode.ModeScreen, 960, 540, "app", ""));
            // The sync request leaves nothing pending, so completing gives -4; after the async
            // RequestCapture, completing gives 0.
            Assert.Equal(-4, C.CompleteCompositeCapture(C.AppType.WebApp, C.CaptureMode.ModeScreen, "app", "", 1));
            C.RequestCapture(C.AppType.WebApp, C.CaptureMode.ModeScreen, 960, 540, "app", "");
            Assert.Equal(0, C.CompleteCompositeCapture(C.AppType.WebApp, C.CaptureMode.ModeScreen, "app", "", 1));

            Assert.Equal(0, C.StartPeriodicCapture(C.AppType.GameApp, C.CaptureMode.ModeVideoOnly, 640, 360, "app", "", 100));
            // Starting again while capture is running gives -3, and ending again after it stopped
            // gives -2.
            Assert.Equal(-3, C.StartPeriodicCapture(C.AppType.GameApp, C.CaptureMode.ModeVideoOnly, 640, 360, "app", "", 100));
            Assert.Equal(0, C.EndPeriodicCapture(C.AppType.GameApp, "app", C.FlushMode.ModeDiscardData));
            Assert.Equal(-2, C.EndPeriodicCapture(C.AppType.GameApp, "app", C.FlushMode.ModeDiscardData));
        }
    }
}
