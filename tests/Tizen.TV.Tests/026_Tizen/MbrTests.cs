/*
 * Tests the MBR remote-control wrapper with two activities, a cable box and a disc player, set up
 * before each test. It checks parsed activity info, current and per-source lookups, routing of
 * channel numbers and keys by the current device, and event callbacks raised on index changes and
 * power sync.
 */
using System;
using System.Collections.Generic;
using Tizen.TV.System.Mbr;
using Xunit;
using MbrApi = Tizen.TV.System.Mbr.Mbr;

namespace Tizen.TV.Tests.RemoteControl
{
    [Collection("StandIn")]
    public class MbrTests
    {
        /// <summary>
        /// Short names for the two activity indexes; per the constructor, the first is the cable
        /// box and the second the disc player.
        /// </summary>
        private const MbrActivityIndex Stb = MbrActivityIndex.FirstActivityIndex, Bd = MbrActivityIndex.SecondActivityIndex;

        // A cable box on source 5 (first activity) and a disc player on source 6 (second).
        public MbrTests()
        {
            // Arguments are device type, activity mode, brand, codeset and video source.
            MbrApi.SettingForUT(MbrDeviceType.DeviceSTBCable, MbrActivityMode.ActivityModeSTB, "CableCo", "C01", 5);
            MbrApi.SettingForUT(MbrDeviceType.DeviceBD, MbrActivityMode.ActivityModeBD, "DiscCo", "D07", 6);
        }

        [Fact]
        public void AllActivitiesParsed()
        {
            MbrApi.GetActivityInfo(out ActivityInfo info);
            Assert.True(info.activityNumber >= 2);
            ActivityInfoUnit stb = info.activityInfoUnit[0];
            Assert.Equal("CableCo", stb.firstBrand);
            Assert.Equal("C01", stb.codesetForFirst);
            Assert.Equal(5, stb.videoSource);
            Assert.Equal(MbrDeviceType.DeviceSTBCable, stb.firstDeviceType);
            // The supported-key map is indexed by the MbrKeyIndex value, so a channel key is set
            // for the box and an OTT key is not.
            Assert.True(stb.supportedKeyMapForFirst[(int)MbrKeyIndex.STBChannelUp]);
            Assert.False(stb.supportedKeyMapForFirst[(int)MbrKeyIndex.OTTUp]);
            Assert.Equal("DiscCo", info.activityInfoUnit[1].firstBrand);
        }

        [Fact]
        public void CurrentBySourceAndLastStb()
        {
            // The current activity follows the last index set, while the last-STB lookup still
            // returns the cable box.
            MbrApi.SetActivityIndex(Stb);
            MbrApi.SetActivityIndex(Bd);
            MbrApi.GetCurrentActivityInfo(out ActivityInfoUnit current);
            Assert.Equal(MbrActivityMode.ActivityModeBD, current.activityMode);
            MbrApi.GetActivityInfoForLastStb(out ActivityInfoUnit last);
            Assert.Equal("CableCo", last.firstBrand);
            MbrApi.GetActivityInfoBySourceForStb(5, out ActivityInfoUnit bySource);
            Assert.Equal(Stb, bySource.activityIndex);
            // Source 6 belongs to the disc player, so the STB lookup by source throws
            // NullReferenceException.
            Assert.Throws<NullReferenceException>(() => MbrApi.GetActivityInfoBySourceForStb(6, out bySource));
        }

        [Fact]
        public void ChannelGoesOnlyToStb()
        {
            MbrApi.SetActivityIndex(Stb);
            // Channel numbers are accepted while the box is current, or with source type 5
            // whatever is current. Otherwise they throw InvalidOperationException.
            MbrApi.SendChannelNumber(7, 1);
            MbrApi.SetActivityIndex(Bd);
            MbrApi.SendChannelNumberWithSourceType(7, 1, 5);
            Assert.Throws<InvalidOperationException>(() => MbrApi.SendChannelNumber(7, 1));
            Assert.Throws<InvalidOperationException>(() => MbrApi.SendChannelNumberWithSourceType(7, 1, 6));
        }

        [Fact]
        public void KeysFollowCurrentDevice()
        {
            MbrApi.SetActivityIndex(Bd);
            MbrApi.SendKeyIndex(MbrKeyIndex.BDEject, MbrDeviceType.DeviceBD, false);
            // Supported keycodes follow the current device's key map: BD keys pass and STB keys
            // fail, and sending an STB key to the BD throws.
            Assert.True(MbrApi.IsSupportedKeycode((int)MbrKeyIndex.BDEject));
            Assert.False(MbrApi.IsSupportedKeycode((int)MbrKeyIndex.STBGuide));
            Assert.Throws<InvalidOperationException>(() => MbrApi.SendKeyIndex(MbrKeyIndex.STBGuide, MbrDeviceType.DeviceBD, true));
        }

        [Fact]
        public void EventsOnIndexAndPowerSync()
        {
            var events = new List<string>();
            MBREventCallBack callback = (ud, data) => events.Add(data);
            MbrApi.RegisterEventCallback(callback, IntPtr.Zero, ReceiveType.AppRegisterMBREvent);
            MbrApi.SetActivityIndex(Stb);
            // Power sync with source 6 switches the index to the disc player and raises a second
            // event carrying SourceType 6.
            MbrApi.Powersync(6);
            Assert.Equal(Bd, MbrApi.GetActivityIndex());
            MbrApi.UnregisterEventCallback(callback, IntPtr.Zero);
            MbrApi.SetActivityIndex(Stb);
            // Only two events are recorded, because the index set after unregistering raises
            // nothing here. The first event's JSON shows the cable box as ActivityIndex 0.
            Assert.Equal(2, events.Count);
            Assert.Contains("\"ActivityIndex\":0", events[0]);
            Assert.Contains("\"SourceType\":6", events[1]);
            // Unregistering a callback that is no longer registered throws, and registering null
            // throws ArgumentNullException.
            Assert.Throws<InvalidOperationException>(() => MbrApi.UnregisterEventCallback(callback, IntPtr.Zero));
            Assert.Throws<ArgumentNullException>(() => MbrApi.RegisterEventCallback(null, IntPtr.Zero, ReceiveType.AppRegisterMBREvent));
        }
    }
}
