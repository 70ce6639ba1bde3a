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
        public void PlayNeedsInitialiseAndValidPattern()
        {
            Feedback.FeedbackDeinitialize();
            Assert.Equal((int)FeedbackError.NotInitialized, Feedback.FeedbackPlay(FeedbackPattern.TAP));
            Assert.Equal(0, Feedback.FeedbackInitialize());
            Assert.Equal(0, Feedback.FeedbackPlay(FeedbackPattern.Select));
            Assert.Equal((int)FeedbackError.NotSupported, Feedback.FeedbackPlayType(FeedbackType.Vibration, FeedbackPattern.TAP));
            Assert.Equal((int)FeedbackError.InvalidParameter, Feedback.FeedbackPlay(FeedbackPattern.End));
            Assert.Equal((int)FeedbackError.InvalidParameter, Feedback.FeedbackPlayType((FeedbackType)4, FeedbackPattern.TAP));
            IntPtr status = Marshal.AllocHGlobal(1);
            Assert.Equal(0, Feedback.FeedbackIsSupportedPattern(FeedbackType.Sound, FeedbackPattern.Warning, status));
            Assert.Equal(1, Marshal.ReadByte(status));
            Marshal.FreeHGlobal(status);
            Assert.Equal(0, Feedback.FeedbackStop());
            Assert.Equal(0, Feedback.FeedbackDeinitialize());
        }
    }
}
