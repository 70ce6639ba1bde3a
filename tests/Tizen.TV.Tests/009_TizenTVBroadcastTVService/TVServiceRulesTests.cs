/*
 * Covers the rule helpers of the broadcast TV service: channel and service classification, channel
 * types per TV mode, and optimum-service criteria in which minor 65535 means no minor. It also
 * covers ISO 639 sound-language decoding, a main loop with idle and timer sources, and how the
 * binary serializer and deserializer treat an oversized reply and a null string field.
 */
using System;
using System.Collections.Generic;
using Tizen.TV.Broadcast.TVService;
using Tizen.TV.Broadcast.TVService.Core;
using Tizen.TV.Broadcast.TVService.Types;
using Tizen.TV.Broadcast.TVService.Utils;
using Xunit;

namespace Tizen.TV.Tests.TVService
{
    [Collection("StandIn")]
    public class TVServiceRulesTests
    {
        [Fact]
        public void ServiceUtilityClassifies()
        {
            Assert.True(ServiceUtility.IsDigitalChannelType(EChannelType.CHANNEL_TYPE_SDTV));
            Assert.False(ServiceUtility.IsDigitalChannelType(EChannelType.CHANNEL_TYPE_CATV));
            Assert.True(ServiceUtility.IsAnalogChannelType(EChannelType.CHANNEL_TYPE_CATV));
            Assert.Equal(EServiceType.SERVICE_TYPE_RADIO, ServiceUtility.ServiceTypeFromDVBService(EDVBServiceType.DVB_SERVICE_TYPE_FM_RADIO));
            Assert.Equal(EServiceType.SERVICE_TYPE_TV, ServiceUtility.ServiceTypeFromDVBService(EDVBServiceType.DVB_SERVICE_TYPE_HEVC));
            Assert.Equal(EAntennaMode.ANTENNA_MODE_CABLE, ServiceUtility.ScanModeToAntennaMode(EScanMode.SCAN_MODE_DVBNT_CABLE_ANALOG));
            Assert.Equal(EChannelType.CHANNEL_TYPE_UNKNOWN, ServiceUtility.AntennaModeToAnalogChannelType(EAntennaMode.ANTENNA_MODE_SATELLITE));
        }

        [Fact]
        public void ChannelTypesOfTvMode()
        {
            var satellite = new List<int>();
            ServiceUtility.GetChannelTypes(new TSTvMode(EAntennaMode.ANTENNA_MODE_SATELLITE, EServiceMode.SERVICE_MODE_DVB), satellite);
            // Satellite with DVB yields exactly radio and SDTV, in that order; air with ISDB
            // yields radio and ATV.
            Assert.Equal(new[] { (int)EChannelType.CHANNEL_TYPE_RADIO, (int)EChannelType.CHANNEL_TYPE_SDTV }, satellite);
            var air = new List<int>();
            ServiceUtility.GetChannelTypes(new TSTvMode(EAntennaMode.ANTENNA_MODE_AIR, EServiceMode.SERVICE_MODE_ISDB), air);
            Assert.Equal(new[] { (int)EChannelType.CHANNEL_TYPE_RADIO, (int)EChannelType.CHANNEL_TYPE_ATV }, air);
        }

        [Fact]
        public void OptimumCriteriaIgnoreNoMinor()
        {
            var s = new TCServiceData();
            s.SetServiceId(1201);
            s.SetMajor(47);
            s.SetMinor(3);
            // Inserts service 47-3 with id 1201; 0 signals success.
            Assert.Equal(0, TVServiceAPI.Instance().CreateService().InsertServiceList(new List<TCServiceData> { s }));
            var criteria = new TCCriteriaHelper();
            // Minor 65535 is treated as "no minor", so the criteria match major 47 with any minor,
            // and navigation then picks the inserted 47-3.
            Assert.True(NavigationModeHelper.GetOptimumCriteria(47, 65535, criteria));
            var nav = TVServiceAPI.Instance().CreateServiceNavigation(EProfile.PROFILE_TYPE_DUAL, 0);
            var found = new TCServiceData();
            Assert.Equal(0, nav.SetOptimumService(criteria, found));
            Assert.Equal(3, found.GetMinor());
        }

        [Fact]
        public void MultipleSoundLanguage()
        {
            Assert.Equal((ELanguageCode)(int)MultipleString.ISO639LanguageCode.ENG, MultipleString.MultipleSound(18));
            // The packed letters 'F','R','A' (0x465241) map to FRE, the other ISO 639-2 code for
            // French; 0 maps to unknown.
            Assert.Equal((ELanguageCode)(int)MultipleString.ISO639LanguageCode.FRE, MultipleString.MultipleSound('F' << 16 | 'R' << 8 | 'A'));
            Assert.Equal(ELanguageCode.LANGUAGE_CODE_UNKNOWN, MultipleString.MultipleSound(0));
        }

        [Fact]
        public void MainLoopRunsIdleAndTimer()
        {
            var loop = new MainLoop();
            int idles = 0;
            // The idle returns true on calls 1 and 2 and false on call 3, which removes it after
            // exactly three runs.
            MainLoop.IdleHandlerInternal idle = () => ++idles < 3;
            // After 20 ms the timer quits the loop and returns false so it does not fire again.
            MainLoop.CallbackFunc stop = data => { loop.Quit(); return false; };
            loop.AddIdle(idle);
            Assert.NotEqual(0u, loop.AddTimer(20, stop));
            loop.Run();
            // Keeps both delegates reachable until Run has finished.
            GC.KeepAlive(idle);
            GC.KeepAlive(stop);
            Assert.Equal(3, idles);
            Assert.False(loop.IsRunning);
        }

        [Fact]
        public void MainLoopKeepsCallbacksTheCallerDropped()
        {
            var loop = new MainLoop();
            int idles = 0;
            loop.AddIdle(() => ++idles < 3);
            loop.AddTimer(20, data => { loop.Quit(); return false; });
            // With no caller references left, a forced collection must not break the loop, which
            // shows the loop holds its callbacks itself.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            loop.Run();
            Assert.Equal(3, idles);
        }

        [Fact]
        public unsafe void ReplyLongerThanItsValueIsCopiedOnlyIntoTheValue()
        {
            int[] two = { 0, 7 };
            var reply = new global::System.IO.MemoryStream();
            reply.Write(new byte[] { 0, 0, 8, 0, 0, 0, 5, 0, 0, 0, 9, 9, 9, 9 });
            reply.Position = 0;
            // Pinning keeps the pointer to two[0] valid while the deserializer writes through it.
            fixed (int* first = two)
                new Deserializer(reply).DeserializeRunner(new ValueWrapper(first, typeof(int)));
            // The reply carries more data than one int, yet only two[0] becomes 5 and two[1] stays
            // 7, so the extra bytes are not written past the value.
            Assert.Equal(new[] { 5, 7 }, two);
        }

        [Fact]
        public void ClassFieldLeftNullIsSentEmpty()
        {
            var f = new Formatter();
            f.Serialize(new TagAttribute((short)0), new TSAudio { pid = 0x44, audioName = null });
            byte[] sent = f.GetInputStream();
            // The serialized bytes are fed back in as the reply, so the round trip needs no native
            // side.
            f.SerOutputStream(sent, 0, sent.Length);
            var back = new TSAudio();
            f.Deserialize(back);
            // The null name comes back as "", which shows a null class field is sent as an empty
            // string.
            Assert.Equal(((ushort)0x44, ""), (back.pid, back.audioName));
        }
    }
}
