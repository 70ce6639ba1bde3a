using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Tizen.TV.Broadcast.TVService;
using Tizen.TV.Broadcast.TVService.API.Interface;
using Tizen.TV.Broadcast.TVService.Core;
using Tizen.TV.Broadcast.TVService.Types;
using Tizen.TV.Broadcast.TVService.Utils;
using Xunit;

namespace Tizen.TV.Tests.TVService
{
    [Collection("StandIn")]
    public class TVServiceTests
    {
        [DllImport("libtvstandin.so")]
        private static extern void standin_tvs_set_program(ulong service, ushort eventId, uint start, uint duration, string title);
        [DllImport("libtvstandin.so")]
        private static extern void standin_tvs_push_pes(ushort pid, byte[] data, int len);

        private static TVServiceAPI Api => TVServiceAPI.Instance();
        private const EProfile Main = EProfile.PROFILE_TYPE_MAIN;

        private static TCServiceData Svc(ulong id, int channel, int group, string name, int digital = 1)
        {
            TCServiceData s = new TCServiceData();
            s.SetServiceId(id);
            s.SetChannelNumber(channel);
            s.Set(EServiceDataTag.GROUP_ID, group);
            s.Set(EServiceDataTag.DIGITAL, digital);
            s.SetServiceName(name);
            return s;
        }

        private static TCCriteriaHelper Group(int group)
        {
            TCCriteriaHelper c = new TCCriteriaHelper();
            c.Where((int)EServiceDataTag.GROUP_ID, group);
            return c;
        }

        private static void Insert(params TCServiceData[] services)
        {
            Assert.Equal(0, Api.CreateService().InsertServiceList(new List<TCServiceData>(services)));
        }

        [Fact]
        public void TuneNavigateAndSignal()
        {
            Insert(Svc(1001, 1, 101, "One"), Svc(1002, 2, 101, "Two"), Svc(1003, 3, 101, "Three"));
            List<ulong> tuned = new List<ulong>();
            ISignalSubscriber signals = Api.CreateSignalSubscriber((type, profile, screen, data, user) => { tuned.Add(data.ll); return 0; });
            Assert.Equal(0, signals.Subscribe(ESignalType.SIGNAL_TUNE_SUCCESS));
            IServiceNavigation nav = Api.CreateServiceNavigation(Main, 0);
            Assert.Equal(0, nav.SetService(1001));
            Assert.Equal(0, nav.SetNextService(Group(101)));
            TCServiceData current = new TCServiceData();
            Assert.Equal(0, nav.SetPreviousService(Group(101), current));
            Assert.Equal(1001UL, current.GetServiceId());
            Assert.Equal(new List<ulong> { 1001, 1002, 1001 }, tuned);
            ulong previous = 0;
            Assert.Equal(0, nav.GetPreviousServiceInfo(new TSTvMode(), ref previous));
            Assert.Equal(1002UL, previous);
            Assert.Equal(0, nav.SetQuietService(1003));
            Assert.Equal(0, nav.GetQuietServiceInfo(new TCCriteriaHelper(), current));
            Assert.Equal("Three", current.GetServiceName());
            Assert.Equal(-1, nav.SetService(999999));
            Assert.Equal(0, signals.Unsubscribe(ESignalType.SIGNAL_TUNE_SUCCESS));
            nav.SetService(1003);
            Assert.Equal(3, tuned.Count);
        }

        [Fact]
        public void CurrentChannel()
        {
            Insert(Svc(2001, 21, 201, "News"));
            IServiceNavigation nav = Api.CreateServiceNavigation(EProfile.PROFILE_TYPE_PIP, 1);
            TCServiceData info = new TCServiceData();
            Assert.Equal(-1, nav.GetCurrentServiceInfo(new TCCriteriaHelper(), info));
            Assert.Equal(0, nav.SetService(2001));
            Assert.Equal(0, nav.GetCurrentServiceInfo(new TSTvMode(), new TCCriteriaHelper(), info));
            Assert.Equal(2001UL, info.GetServiceId());
            Assert.Equal(21, info.GetChannelNumber());
            Assert.Equal("News", info.GetServiceName());
        }

        [Fact]
        public void ChannelListAndCountWithCriteria()
        {
            Insert(Svc(3001, 31, 301, "A"), Svc(3002, 33, 301, "B"), Svc(3003, 32, 301, "C", 0), Svc(3004, 34, 302, "D"));
            IServiceNavigation nav = Api.CreateServiceNavigation(Main, 0);
            TCCriteriaHelper criteria = Group(301);
            criteria.OrderBy((int)EServiceDataTag.CHANNEL_NUMBER, ESortOrder.DESCENDING);
            List<TCServiceData> list = new List<TCServiceData>();
            Assert.Equal(0, nav.GetServiceList(criteria, list));
            Assert.Equal(new[] { 33, 32, 31 }, list.ConvertAll(s => s.GetChannelNumber()));
            int count = 0;
            NavigationModeHelper.GetNavigationCriteria(ENavigationMode.NAVIGATION_MODE_ANALOG, criteria);
            Assert.Equal(0, nav.GetServiceCount(criteria, ref count));
            Assert.Equal(1, count);
        }

        [Fact]
        public void TvMode()
        {
            IServiceNavigation nav = Api.CreateServiceNavigation(Main, 0);
            Assert.Equal(0, nav.SetTvModeInfo(new TSTvMode(EAntennaMode.ANTENNA_MODE_CABLE, EServiceMode.SERVICE_MODE_DVB)));
            TSTvMode mode = new TSTvMode();
            Assert.Equal(0, nav.GetTvMode(mode));
            Assert.Equal(new TSTvMode(EAntennaMode.ANTENNA_MODE_CABLE, EServiceMode.SERVICE_MODE_DVB), mode);
        }

        [Fact]
        public void ChannelDatabaseEdits()
        {
            IService db = Api.CreateService();
            Insert(Svc(4001, 41, 401, "Old"), Svc(4002, 42, 401, "Keep"));
            TCServiceData rename = new TCServiceData();
            rename.SetServiceId(4001);
            rename.SetServiceName("New");
            Assert.Equal(0, db.UpdateService(rename));
            TCServiceData found = new TCServiceData();
            TCCriteriaHelper byId = new TCCriteriaHelper();
            byId.Where((int)EServiceDataTag.SERVICE_ID, 4001UL);
            Assert.Equal(0, db.FindService(byId, found));
            Assert.Equal("New", found.GetServiceName());
            Assert.Equal(41, found.GetChannelNumber());
            Assert.Equal(0, db.DeleteServiceList(byId));
            int count = 0;
            Assert.Equal(0, db.GetServiceCount(Group(401), ref count));
            Assert.Equal(1, count);
            List<TCServiceData> rest = new List<TCServiceData>();
            Assert.Equal(0, db.FindServiceList(Group(401), rest));
            Assert.Equal("Keep", rest[0].GetServiceName());
        }

        [Fact]
        public void PresentProgramAndProgramList()
        {
            uint now = (uint)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            standin_tvs_set_program(5001, 7, now - 60, 600, "Evening News");
            standin_tvs_set_program(5001, 8, now + 540, 1800, "Film");
            IServiceGuide guide = Api.CreateServiceGuide();
            TCProgramData present = new TCProgramData();
            Assert.Equal(0, guide.GetPresentProgram(5001, present));
            string title = null;
            int size = 64;
            Assert.True(present.Title(ref title, ref size));
            Assert.Equal("Evening News", title);
            Assert.Equal((ushort)7, present.EventId);
            SortedDictionary<uint, TCProgramData> programs = new SortedDictionary<uint, TCProgramData>();
            Assert.Equal(0, guide.GetProgramList(5001, now, 3600, programs));
            Assert.Equal(new[] { now - 60, now + 540 }, programs.Keys);
            Assert.Equal(-1, guide.GetPresentProgram(5999, new TCProgramData()));
        }

        [Fact]
        public void SourceControl()
        {
            ISourceControl source = Api.CreateSourceControl(Main, 0);
            Assert.Equal(0, source.SetSource(ESource.SOURCE_TYPE_AV1, "app"));
            ESource current = ESource.SOURCE_TYPE_UNDEFINED;
            Assert.Equal(0, source.GetCurrentSourceInfo(ref current));
            Assert.Equal(ESource.SOURCE_TYPE_AV1, current);
        }

        [Fact]
        public void AudioAndPictureSettings()
        {
            IAVControl av = Api.CreateAVControl(Main, 0);
            Assert.Equal(0, av.MuteAudio(1, EMuteMode.MUTE_MODE_NORMAL));
            Assert.Equal(0, av.SetAnalogMTS(EMultiSoundMode.MULTI_SOUND_STEREO));
            EMultiSoundMode mts = EMultiSoundMode.MULTI_SOUND_UNKNOWN;
            Assert.Equal(0, av.GetAnalogMTS(ref mts));
            Assert.Equal(EMultiSoundMode.MULTI_SOUND_STEREO, mts);
            IVideoControl video = Api.CreateVideoControl(Main, 0);
            Assert.Equal(0, video.SetPictureSize(EPictureSizeType.PICTURESIZETYPE_4_3));
            EPictureSizeType size = EPictureSizeType.PICTURESIZETYPE_16_9;
            Assert.Equal(0, video.GetPictureSize(ref size));
            Assert.Equal(EPictureSizeType.PICTURESIZETYPE_4_3, size);
        }

        [Fact]
        public void TeletextSubtitle()
        {
            IDataControl data = Api.CreateDataControl(Main, 0);
            Assert.Equal(0, data.SetCurrentTTX(3));
            ELanguageCode language = ELanguageCode.LANGUAGE_CODE_ENG;
            uint index = 0;
            Assert.Equal(0, data.GetCurrentTTX(ref language, ref index));
            Assert.Equal(3u, index);
        }

        [Fact]
        public void ScanStartProgressStop()
        {
            List<ESignalType> seen = new List<ESignalType>();
            ISignalSubscriber signals = Api.CreateSignalSubscriber((type, profile, screen, data, user) => { seen.Add(type); return 0; });
            signals.Subscribe(ESignalType.SIGNAL_SEARCH_CHANNEL);
            signals.Subscribe(ESignalType.SIGNAL_SEARCH_CHANNEL_DONE);
            IScanControl scan = Api.CreateScanControl();
            Assert.Equal(0, scan.StartAutoScan());
            Assert.Equal(0, scan.StopAutoScan(false));
            Assert.Equal(new[] { ESignalType.SIGNAL_SEARCH_CHANNEL, ESignalType.SIGNAL_SEARCH_CHANNEL_DONE }, seen);
        }

        [Fact]
        public void SatelliteSettingsRoundTrip()
        {
            ISatelliteSettings settings = Api.CreateSatelliteSettings();
            TSSatelliteSettings astra = new TSSatelliteSettings { satelliteId = ESatelliteId.SATID_ASTRA_19_2E, lnbLowFrequency = 9750, tone22k = true };
            Assert.Equal(0, settings.SetSettings(astra));
            TSSatelliteSettings read = new TSSatelliteSettings();
            Assert.Equal(0, settings.GetSettings(ESatelliteId.SATID_ASTRA_19_2E, read));
            Assert.Equal(9750u, read.lnbLowFrequency);
            Assert.True(read.tone22k);
            Assert.Equal(-1, settings.GetSettings(ESatelliteId.SATID_ASTRA_28_2E, new TSSatelliteSettings()));
            Assert.Equal(0, settings.SetTvCoordinates(52.5, 13.4));
            double latitude = 0, longitude = 0;
            Assert.Equal(0, settings.GetTvCoordinates(ref latitude, ref longitude));
            Assert.Equal((52.5, 13.4), (latitude, longitude));
        }

        [Fact]
        public void RatingAndLock()
        {
            IRating rating = Api.CreateRating(Main, 0);
            Assert.Equal(0, rating.SetRatingData(ERatingData.RATING_TV_G_ALL, 1));
            uint value = 0;
            Assert.Equal(0, rating.GetRatingData(ERatingData.RATING_TV_G_ALL, ref value));
            Assert.Equal(1u, value);
            IRatingUtil util = Api.CreateRatingUtil();
            Assert.Equal(0, util.SetServiceLocked(new TVSHandle(), true));
            bool locked = false;
            Assert.Equal(0, util.FlagServiceLocked(new TVSHandle(), ref locked));
            Assert.True(locked);
        }

        [Fact]
        public void RecordingAndPlaybackState()
        {
            IPVR pvr = Api.CreatePVRInstance(6001, ERecordType.RECORD_TYPE_DIRECT);
            uint size = 0;
            Assert.Equal(0, pvr.ControlRecording(5, "start", ref size, ""));
            Assert.Equal(9u, size);
            Assert.Equal(-1, pvr.ControlRecording(5, "start", ref size, ""));
            Assert.Equal(0, pvr.ControlRecording(4, "stop", ref size, ""));
            Assert.Equal(4u, size);
            IPlayback playback = Api.CreatePlaybackInstance(new TVSHandle(EProfile.PROFILE_TYPE_MEDIA, 0));
            Assert.Equal(-1, playback.ControlPlayback(4, "play", 0, ""));
            Assert.Equal(0, playback.PipelineActivate("file:///rec.ts", Svc(6001, 61, 601, "Rec")));
            Assert.Equal(0, playback.ControlPlayback(4, "play", 0, ""));
            Assert.Equal(0, playback.ControlPlayback(5, "pause", 0, ""));
            Assert.Equal(-1, playback.ControlPlayback(5, "pause", 0, ""));
        }

        [Fact]
        public void SectionSubscribeAndFeed()
        {
            List<string> got = new List<string>();
            ISectionSubscriber sections = Api.CreateSectionSubscriber((done, length, data, user) => got.Add(data), Main, 0);
            int handle = 0;
            Assert.Equal(0, sections.Subscribe(1, new TCSectionCriteriaHelper { pid = 0x12 }, ref handle));
            ISectionFeeder feeder = Api.CreateSectionFeeder(Main, 0);
            Assert.Equal(0, feeder.FeedSection(new TCSectionData { pid = 0x12, length = 3, data = "EIT" }));
            Assert.Equal(0, feeder.FeedSection(new TCSectionData { pid = 0x13, length = 3, data = "SDT" }));
            Assert.Equal(new[] { "EIT" }, got);
            Assert.Equal(0, sections.Unsubscribe(handle));
        }

        [Fact]
        public void PesData()
        {
            List<TSPESData> got = new List<TSPESData>();
            IPESDataSubscriber pes = Api.CreatePESDataSubscriber(Main, 0);
            int handle = 0;
            Assert.Equal(0, pes.Subscribe((data, user) => got.Add(data), IntPtr.Zero, ref handle));
            standin_tvs_push_pes(0x200, new byte[] { 1, 2, 3 }, 3);
            Assert.Equal(0, pes.Unsubscribe(handle));
            standin_tvs_push_pes(0x200, new byte[] { 4 }, 1);
            Assert.Single(got);
            Assert.Equal((ushort)0x200, got[0].pid);
            Assert.Equal(new byte[] { 1, 2, 3 }, got[0].data);
        }

        [Fact]
        public void DsmAttach()
        {
            List<TSDsmMessage> got = new List<TSDsmMessage>();
            IDsm dsm = Api.CreateDsm(message => got.Add(message));
            uint session = 0;
            Assert.Equal(0, dsm.RequestAttach(ref session, new List<byte> { 0xAB, 0x01 }, default(EDsmDataServiceType), default(EDsmAttachType), IntPtr.Zero));
            Assert.NotEqual(0u, session);
            Assert.Equal("dsm:/ab01", Assert.IsType<TSDsmAttach>(Assert.Single(got)).domainPrefix);
        }

        [Fact]
        public void OperatorSpecificBroadcaster()
        {
            ISOSpecControl spec = Api.CreateSOSpecControl();
            TSTvMode cable = new TSTvMode(EAntennaMode.ANTENNA_MODE_CABLE, EServiceMode.SERVICE_MODE_DVB);
            Assert.Equal(0, spec.ChangeDigitalSOSpec(cable, EBroadCaster.BROADCASTER_TDC));
            EBroadCaster broadcaster = EBroadCaster.BROADCASTER_UNKNOWN;
            Assert.Equal(0, spec.GetBroadcaster(cable, ref broadcaster));
            Assert.Equal(EBroadCaster.BROADCASTER_TDC, broadcaster);
        }

        [Fact]
        public void LocalRules()
        {
            Assert.Equal(ELanguageCode.LANGUAGE_CODE_ENG, MultipleString.MultipleSound(0x656E67));
            Assert.Equal(ELanguageCode.LANGUAGE_CODE_UNKNOWN, MultipleString.MultipleSound(0x7A7A7A));
            Assert.True(ServiceUtility.IsDigitalChannelType(EChannelType.CHANNEL_TYPE_CDTV));
            Assert.False(ServiceUtility.IsDigitalChannelType(EChannelType.CHANNEL_TYPE_ATV));
            List<int> types = new List<int>();
            ServiceUtility.GetChannelTypes(new TSTvMode(EAntennaMode.ANTENNA_MODE_CABLE, EServiceMode.SERVICE_MODE_DVB), types);
            Assert.Equal(new[] { (int)EChannelType.CHANNEL_TYPE_RADIO, (int)EChannelType.CHANNEL_TYPE_CDTV, (int)EChannelType.CHANNEL_TYPE_CATV }, types);
            Assert.False(NavigationModeHelper.GetNavigationCriteria(ENavigationMode.NAVIGATION_MODE_HOTEL_BANK, new TCCriteriaHelper()));
            TCCriteriaHelper optimum = new TCCriteriaHelper();
            Assert.True(NavigationModeHelper.GetOptimumCriteria(7, 65535, optimum, ENavigationMode.NAVIGATION_MODE_RADIO));
            Assert.Equal((int)ENavigationMode.NAVIGATION_MODE_RADIO, optimum.NavigationMode);
        }

        [Fact]
        public void MainLoopRunsIdleAndTimer()
        {
            MainLoop loop = new MainLoop();
            List<string> order = new List<string>();
            MainLoop.IdleHandlerInternal idle = () => { order.Add("idle"); return false; };
            MainLoop.CallbackFunc timer = data => { order.Add("timer"); loop.Quit(); return false; };
            loop.AddIdle(idle);
            loop.AddTimer(10, timer);
            loop.Run();
            Assert.Equal(new[] { "idle", "timer" }, order);
            GC.KeepAlive(idle);
            GC.KeepAlive(timer);
        }
    }
}
