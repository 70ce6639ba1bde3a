/*
 * Checks the feedback wrapper's lifecycle: play is refused until initialisation, then sound
 * patterns play and report support while the vibration type is refused as unsupported, and stop
 * and deinitialise both succeed.
 */
using System;
using System.Runtime.InteropServices;
using Tizen.TV.System.Manager;
using Xunit;

namespace Tizen.TV.Tests.TvSystem
{
    [Collection("StandIn")]
    public class FeedbackTests
    {
        [Fact]
        public void PlayNeedsInitialise()
        {
            // Deinitialising first puts the shared state into a known uninitialised state,
            // whatever ran before.
            Feedback.FeedbackDeinitialize();
            Assert.Equal((int)FeedbackError.NotInitialized, Feedback.FeedbackPlay(FeedbackPattern.TAP));
            Assert.Equal(0, Feedback.FeedbackInitialize());
            Assert.Equal(0, Feedback.FeedbackPlay(FeedbackPattern.Select));
            Assert.Equal((int)FeedbackError.NotSupported, Feedback.FeedbackPlayType(FeedbackType.Vibration, FeedbackPattern.TAP));
            // The support query writes one byte through this unmanaged buffer, and that byte is
            // read back below.
            IntPtr status = Marshal.AllocHGlobal(1);
            Assert.Equal(0, Feedback.FeedbackIsSupportedPattern(FeedbackType.Sound, FeedbackPattern.Warning, status));
            Assert.Equal(1, Marshal.ReadByte(status));
            Marshal.FreeHGlobal(status);
            Assert.Equal(0, Feedback.FeedbackStop());
            Assert.Equal(0, Feedback.FeedbackDeinitialize());
        }
    }
}
