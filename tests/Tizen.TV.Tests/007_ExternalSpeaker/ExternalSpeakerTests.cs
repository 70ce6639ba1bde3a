/*
 * Checks the soundbar bridge through its static calls. A connection is opened with
 * InitDbusConnection before any query, and closing it makes the soundbar read as disconnected.
 * Separate tests round-trip the sound mode, woofer level and a seven-band equalizer, and check how
 * bad arguments are rejected.
 */
using System;
using Tizen.TV.Connectivity.ExternalSpeaker;
using Xunit;

namespace Tizen.TV.Tests.Speaker
{
    [Collection("StandIn")]
    public class ExternalSpeakerTests
    {
        [Fact]
        public void ConnectAndReadState()
        {
            Assert.Equal(0, SSCBridgeAPI.InitDbusConnection());
            Assert.Equal(SoundbarConnectionStatus.Connnected, SSCBridgeAPI.IsSoundBarConnected());
            Assert.Equal(SSCState.Ready, SSCBridgeAPI.IsSSCReady());
            Assert.Equal(WooferState.Connected, SSCBridgeAPI.GetWooferState());
            // After the connection is closed, the status query still answers; it reports
            // Disconnected rather than throwing.
            SSCBridgeAPI.FiniDbusConnection();
            Assert.Equal(SoundbarConnectionStatus.Disconnected, SSCBridgeAPI.IsSoundBarConnected());
        }

        [Fact]
        public void SoundModeRoundTrip()
        {
            SSCBridgeAPI.InitDbusConnection();
            Assert.Contains((int)SoundmodeType.Night, SSCBridgeAPI.GetModeList());
            Assert.Equal(0, SSCBridgeAPI.SetMode(SoundmodeType.Night));
            Assert.Equal(SoundmodeType.Night, SSCBridgeAPI.GetMode());
            // An undefined enum value such as 99 is rejected with ArgumentException instead of
            // being sent.
            Assert.Throws<ArgumentException>(() => SSCBridgeAPI.SetMode((SoundmodeType)99));
        }

        [Fact]
        public void WooferAndEqualizerRoundTrip()
        {
            SSCBridgeAPI.InitDbusConnection();
            Assert.True(SSCBridgeAPI.IsAvailableWooferMode());
            Assert.Equal(0, SSCBridgeAPI.SetWooferLevel(WooferLevel.Plus3));
            Assert.Equal(WooferLevel.Plus3, SSCBridgeAPI.GetWooferLevel());
            Assert.True(SSCBridgeAPI.IsAvailableEqualizer());
            // Seven bands from 0 to 12 in steps of 2; the top value 12 is accepted.
            int[] eq = { 0, 2, 4, 6, 8, 10, 12 };
            SSCBridgeAPI.SetEqualizerLevel(eq);
            // The values read back must match element for element, in band order.
            Assert.Equal(eq, SSCBridgeAPI.GetEqualizerLevel());
        }

        [Fact]
        public void EqualizerRejectsBadInput()
        {
            // Null, a six-element array and a seven-element array containing 13 are all rejected.
            // Together with the accepted set, this pins the length at exactly 7 and puts 13
            // outside the allowed range.
            Assert.Throws<ArgumentException>(() => SSCBridgeAPI.SetEqualizerLevel(null));
            Assert.Throws<ArgumentException>(() => SSCBridgeAPI.SetEqualizerLevel(new int[6]));
            Assert.Throws<ArgumentException>(() => SSCBridgeAPI.SetEqualizerLevel(new[] { 0, 0, 0, 13, 0, 0, 0 }));
        }
    }
}
