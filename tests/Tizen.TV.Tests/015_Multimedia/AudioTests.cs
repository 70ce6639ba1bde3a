/*
 * Round-trips the TV master volume and the speaker output route through Audio, where 0 means
 * success and a negative return means failure.
 */
using Tizen.TV.Multimedia;
using Xunit;

namespace Tizen.TV.Tests.Sound
{
    [Collection("StandIn")]
    public class AudioTests
    {
        [Fact]
        public void MasterVolumeRoundTrip()
        {
            int volume = 0;
            Assert.Equal(0, Audio.SoundManagerSetMasterVolume(37));
            Assert.Equal(0, Audio.SoundManagerGetMasterVolume(ref volume));
            Assert.Equal(37, volume);
            // Volume 101 is refused with a negative code, while 37 was accepted above.
            Assert.True(Audio.SoundManagerSetMasterVolume(101) < 0);
        }

        [Fact]
        public void SpeakerRouteRoundTrip()
        {
            // Starts at Speaker so that reading Receiver back shows the getter really overwrote
            // the variable.
            var route = SoundTvOutputRoute.SoundTvOutputSpeaker;
            Assert.Equal(0, Audio.SoundManagerSetSpeakerSelection(SoundTvOutputRoute.SoundTvOutputReceiver));
            Assert.Equal(0, Audio.SoundManagerGetSpeakerSelection(ref route));
            Assert.Equal(SoundTvOutputRoute.SoundTvOutputReceiver, route);
        }
    }
}
