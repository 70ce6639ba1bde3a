/*
 * Drives the broadcast TV service API against a native library and asserts on integer return
 * codes: 0 means success and -1 means the call was refused. Each test takes a component from
 * TVServiceAPI.Instance(), seeds channels through Insert and Channel, and builds queries with
 * TCCriteriaHelper through OfType. Program, component, PES and caption events are pushed in
 * through the P/Invoke entry points. Signal tests share one static subscriber whose callback adds
 * to the static signals list. For that reason each signal test subscribes first, clears the list,
 * then acts and inspects what arrived.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Tizen.TV.Broadcast.TVService;
using Tizen.TV.Broadcast.TVService.API.Interface;
using Tizen.TV.Broadcast.TVService.Types;
using Xunit;

namespace Tizen.TV.Tests.TVService
{
    /// <summary>
    /// Tests in one xUnit collection do not run in parallel. This matters because the static
    /// signals list and subscriber are shared by every test in this class.
    /// </summary>
    [Collection("StandIn")]
    public class TVServiceTests
    {
        private const EProfile Main = EProfile.PROFILE_TYPE_MAIN;
        /// <summary>
        /// Every access calls TVServiceAPI.Instance() again, so this class caches no reference of
        /// its own.
        /// </summary>
        private static TVServiceAPI Api => TVServiceAPI.Instance();
        /// <summary>
        /// Holds (signal type, data.ll) pairs added by the subscriber callback. Tests clear it
        /// right after subscribing, so only signals raised by their own calls are checked.
        /// </summary>
        private static readonly List<(ESignalType, long)> signals = new List<(ESignalType, long)>();
        /// <summary>
        /// Created once, in the static initializer. After recording the pair, the callback returns
        /// 0; it is the only place that adds to signals.
        /// </summary>
        private static readonly ISignalSubscriber subscriber = Api.CreateSignalSubscriber(
            (type, profile, screen, data, user) => { signals.Add((type, (long)data.ll)); return 0; });

        /// <summary>
        /// Injects a program event (service id, event id, start, duration, title). Guide queries
        /// and program subscribers can then see it.
        /// </summary>
        [DllImport("libtvstandin.so")]
        private static extern void standin_tvs_program(ulong sid, ushort evt, uint start, uint duration, string title);
        /// <summary>
        /// Injects a component for a service. The AuxDataComponents test reads its kind, tag,
        /// language, type and detail values back through the ServiceDataAux queries.
        /// </summary>
        [DllImport("libtvstandin.so")]
        private static extern void standin_tvs_component(ulong sid, int kind, ushort pid, int tag, string lang, int type, int detail);
        /// <summary>
        /// Delivers a PES packet. Its result is checked as 1 while a subscription exists and as 0
        /// after Unsubscribe.
        /// </summary>
        [DllImport("libtvstandin.so")]
        private static extern int standin_tvs_pes(ulong sid, int comp, ushort pid, byte[] data, int len);
        /// <summary>
        /// Delivers caption text for a service. Its result is checked the same way as
        /// standin_tvs_pes: 1 while subscribed, 0 afterwards.
        /// </summary>
        [DllImport("libtvstandin.so")]
        private static extern int standin_tvs_caption(ulong sid, int type, string text);

        /// <summary>
        /// Builds a service record with id, number, name and type. The digital flag goes to
        /// SetBandwidth, and ChannelListAndCountFollowNavigationCriteria passes false to mark its
        /// analog channel.
        /// </summary>
        private static TCServiceData Channel(ulong id, int number, string name, EChannelType type, bool digital = true)
        {
            var s = new TCServiceData();
            s.SetServiceId(id);
            s.SetChannelNumber(number);
            s.SetServiceName(name);
            s.SetChannelType(type);
            s.SetBandwidth(digital);
            return s;
        }

        /// <summary>
        /// Returns criteria that match one channel type. Callers may add more Where or OrderBy
        /// clauses to the returned object before using it.
        /// </summary>
        private static TCCriteriaHelper OfType(EChannelType type)
        {
            var c = new TCCriteriaHelper();
            c.Where((int)EServiceDataTag.CHANNEL_TYPE, (int)type);
            return c;
        }

        /// <summary>
        /// Inserts all given services in a single InsertServiceList call on a fresh service
        /// component. The test fails unless that call returns 0.
        /// </summary>
        private static void Insert(params TCServiceData[] services) =>
            Assert.Equal(0, Api.CreateService().InsertServiceList(new List<TCServiceData>(services)));

        [Fact]
        public void ChannelDatabaseEdits()
        {
            var service = Api.CreateService();
            // Numbers 3 and 1 are inserted out of order, so the sort below has something to
            // reorder.
            Insert(Channel(701, 3, "Three", EChannelType.CHANNEL_TYPE_CATV), Channel(702, 1, "One", EChannelType.CHANNEL_TYPE_CATV));
            // The update matches service id 701, renumbering Three to 2 and renaming it Two.
            Assert.Equal(0, service.UpdateService(Channel(701, 2, "Two", EChannelType.CHANNEL_TYPE_CATV)));
            var list = new List<TCServiceData>();
            var byNumber = OfType(EChannelType.CHANNEL_TYPE_CATV);
            // Sorting descending by channel number puts Two (2) before One (1).
            byNumber.OrderBy((int)EServiceDataTag.CHANNEL_NUMBER, ESortOrder.DESCENDING);
            Assert.Equal(0, service.FindServiceList(byNumber, list));
            Assert.Equal(new[] { "Two", "One" }, list.ConvertAll(s => s.GetServiceName()));
            var one = OfType(EChannelType.CHANNEL_TYPE_CATV);
            one.Where((int)EServiceDataTag.SERVICE_NAME, "One");
            // Deletes by type plus name. Service 701 is left, and the count of 1 below confirms
            // it.
            Assert.Equal(0, service.DeleteServiceList(one));
            int count = 0;
            Assert.Equal(0, service.GetServiceCount(OfType(EChannelType.CHANNEL_TYPE_CATV), ref count));
            Assert.Equal(1, count);
        }

        [Fact]
        public void ChannelReadsOnPastAnItemOfAnUnlistedTag()
        {
            // The record is built by hand so it carries TUNE_TIME alongside SIGNAL_STRENGTH; the
            // Channel helper never sets either tag.
            var timed = new TCServiceData();
            timed.SetServiceId(1301);
            timed.SetServiceName("Timed");
            timed.Set(EServiceDataTag.TUNE_TIME, 1234L);
            timed.Set(EServiceDataTag.SIGNAL_STRENGTH, 70);
            Insert(timed);
            var byName = new TCCriteriaHelper();
            byName.Where((int)EServiceDataTag.SERVICE_NAME, "Timed");
            var found = new TCServiceData();
            Assert.Equal(0, Api.CreateService().FindService(byName, found));
            // The record found by name must still yield SIGNAL_STRENGTH 70 after its TUNE_TIME
            // item. Writing it back with UpdateService must also succeed.
            Assert.Equal(70, found.Get(EServiceDataTag.SIGNAL_STRENGTH));
            Assert.Equal(0, Api.CreateService().UpdateService(found));
        }

        [Fact]
        public void TuneNavigateAndSignal()
        {
            // Three SDTV channels numbered 1 to 3, used for stepping to the next and previous
            // service.
            Insert(Channel(801, 1, "News", EChannelType.CHANNEL_TYPE_SDTV), Channel(802, 2, "Film", EChannelType.CHANNEL_TYPE_SDTV), Channel(803, 3, "Sport", EChannelType.CHANNEL_TYPE_SDTV));
            var nav = Api.CreateServiceNavigation(Main, 0);
            // Subscribing before the Clear means any signal left over from earlier work is
            // discarded.
            Assert.Equal(0, subscriber.Subscribe(ESignalType.SIGNAL_TUNE_SUCCESS));
            signals.Clear();
            // Forces a collection and a finalizer pass before tuning. The Single check below then
            // shows the shared callback still delivers after garbage collection.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Assert.Equal(0, nav.SetService(803));
            // Exactly one TUNE_SUCCESS arrives, and it carries the tuned service id 803 in
            // data.ll.
            Assert.Equal((ESignalType.SIGNAL_TUNE_SUCCESS, 803L), Assert.Single(signals));
            // Stepping forward from Sport (number 3) wraps around to News (number 1), as the
            // current-service read shows.
            Assert.Equal(0, nav.SetNextService(OfType(EChannelType.CHANNEL_TYPE_SDTV)));
            var current = new TCServiceData();
            Assert.Equal(0, nav.GetCurrentServiceInfo(new TCCriteriaHelper(), current));
            Assert.Equal("News", current.GetServiceName());
            var previous = new TCServiceData();
            // From News, the previous-service step lands on 803. GetPreviousServiceInfo then
            // reports 801, the service just left.
            Assert.Equal(0, nav.SetPreviousService(OfType(EChannelType.CHANNEL_TYPE_SDTV), previous));
            Assert.Equal(803UL, previous.GetServiceId());
            ulong before = 0;
            Assert.Equal(0, nav.GetPreviousServiceInfo(new TSTvMode(), ref before));
            Assert.Equal(801UL, before);
            // Quiet tuning sets a service that GetQuietServiceInfo reads back, here Film (802).
            Assert.Equal(0, nav.SetQuietService(802));
            Assert.Equal(0, nav.GetQuietServiceInfo(new TCCriteriaHelper(), current));
            Assert.Equal("Film", current.GetServiceName());
            // An id that was never inserted is refused with -1.
            Assert.Equal(-1, nav.SetService(9999));
            // Unsubscribing stops later tests from receiving tune signals through the shared
            // subscriber.
            Assert.Equal(0, subscriber.Unsubscribe(ESignalType.SIGNAL_TUNE_SUCCESS));
        }

        [Fact]
        public void TuneKeepingServiceInfo()
        {
            Insert(Channel(811, 11, "One", EChannelType.CHANNEL_TYPE_SDTV), Channel(812, 12, "Two", EChannelType.CHANNEL_TYPE_SDTV), Channel(813, 13, "Three", EChannelType.CHANNEL_TYPE_SDTV));
            var nav = Api.CreateServiceNavigation(Main, 0);
            // Tuning 811 and then 812 makes 812 current and 811 previous.
            Assert.Equal(0, nav.SetService(811));
            Assert.Equal(0, nav.SetService(812));
            Assert.Equal(0, subscriber.Subscribe(ESignalType.SIGNAL_TUNE_SUCCESS));
            signals.Clear();
            // This call still emits TUNE_SUCCESS for 813, yet the stored current service stays
            // 812, as the read below shows.
            Assert.Equal(0, nav.SetServiceWithoutChangingServiceInfo(813));
            Assert.Equal((ESignalType.SIGNAL_TUNE_SUCCESS, 813L), Assert.Single(signals));
            Assert.Equal(0, subscriber.Unsubscribe(ESignalType.SIGNAL_TUNE_SUCCESS));
            var current = new TCServiceData();
            Assert.Equal(0, nav.GetCurrentServiceInfo(new TCCriteriaHelper(), current));
            Assert.Equal(812UL, current.GetServiceId());
            // This variant moves current to 813 while previous stays 811 from the first two tunes,
            // giving the pair (813, 811).
            Assert.Equal(0, nav.SetServiceWithoutChangingPreviousServiceInfo(813));
            Assert.Equal(0, nav.GetCurrentServiceInfo(new TCCriteriaHelper(), current));
            ulong previous = 0;
            Assert.Equal(0, nav.GetPreviousServiceInfo(new TSTvMode(), ref previous));
            Assert.Equal((813UL, 811UL), (current.GetServiceId(), previous));
        }

        [Fact]
        public void ChannelListAndCountFollowNavigationCriteria()
        {
            // Both channels are ATV; only Analog is built with the digital flag false.
            Insert(Channel(901, 5, "Analog", EChannelType.CHANNEL_TYPE_ATV, false), Channel(902, 6, "Digital", EChannelType.CHANNEL_TYPE_ATV));
            var nav = Api.CreateServiceNavigation(Main, 0);
            var criteria = OfType(EChannelType.CHANNEL_TYPE_ATV);
            // Adds the analog navigation-mode conditions to the ATV criteria and returns true. The
            // list below then holds only Analog.
            Assert.True(NavigationModeHelper.GetNavigationCriteria(ENavigationMode.NAVIGATION_MODE_ANALOG, criteria));
            var list = new List<TCServiceData>();
            Assert.Equal(0, nav.GetServiceList(criteria, list));
            Assert.Equal("Analog", Assert.Single(list).GetServiceName());
            int count = 0;
            // Counting with plain ATV criteria, without the navigation-mode conditions, sees both
            // channels.
            Assert.Equal(0, nav.GetServiceCount(OfType(EChannelType.CHANNEL_TYPE_ATV), ref count));
            Assert.Equal(2, count);
        }

        [Fact]
        public void TvMode()
        {
            // Uses the PIP profile at index 1; the mode set here is read back from the same
            // navigation object.
            var nav = Api.CreateServiceNavigation(EProfile.PROFILE_TYPE_PIP, 1);
            Assert.Equal(0, nav.SetTvModeInfo(new TSTvMode(EAntennaMode.ANTENNA_MODE_SATELLITE, EServiceMode.SERVICE_MODE_DVB)));
            var mode = new TSTvMode();
            Assert.Equal(0, nav.GetTvMode(mode));
            Assert.Equal(EAntennaMode.ANTENNA_MODE_SATELLITE, mode.antennaMode);
            Assert.Equal(EServiceMode.SERVICE_MODE_DVB, mode.serviceMode);
            Assert.False(mode == null);
            // After the reset, a fresh TSTvMode reads back ANTENNA_MODE_UNDEFINED.
            Assert.Equal(0, nav.ResetCurrentTvModeInfo());
            mode = new TSTvMode();
            Assert.Equal(0, nav.GetTvMode(mode));
            Assert.Equal(EAntennaMode.ANTENNA_MODE_UNDEFINED, mode.antennaMode);
        }

        [Fact]
        public void PresentProgramAndProgramList()
        {
            // Current time in Unix seconds, so the present program can be placed around it.
            uint now = (uint)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            // Event 7 runs from now-600 to now+1200, covering now. Event 8 starts exactly when
            // event 7 ends.
            standin_tvs_program(1001, 7, now - 600, 1800, "Evening News");
            standin_tvs_program(1001, 8, now + 1200, 3600, "Late Film");
            var guide = Api.CreateServiceGuide();
            var program = new TCProgramData();
            Assert.Equal(0, guide.GetPresentProgram(1001, program));
            string title = null;
            // size is passed by reference as the buffer size. 64 fits the title, while the -1
            // passed below makes Title return false.
            int size = 64;
            Assert.True(program.Title(ref title, ref size));
            Assert.Equal("Evening News", title);
            // The clone must keep the event id 7.
            Assert.Equal(7, ((TCProgramData)program.Clone()).EventId);
            int bad = -1;
            Assert.False(program.Title(ref title, ref bad));
            var map = new SortedDictionary<uint, TCProgramData>();
            // The window from now+1500 to now+2100 lies only inside event 8 (now+1200 to
            // now+4800), so one entry comes back.
            Assert.Equal(0, guide.GetProgramList(1001, now + 1500, 600, map));
            Assert.Equal(8, Assert.Single(map).Value.EventId);
            // Service 1002 has no injected programs and yields -1.
            Assert.Equal(-1, guide.GetPresentProgram(1002, new TCProgramData()));
        }

        [Fact]
        public void ProgramSubscription()
        {
            var got = new List<(EProgramChangeType, int, int)>();
            // The callback records the change type, the event id and the user value given at
            // subscription.
            var programs = Api.CreateProgramSubscriber((change, data, user, handle) => got.Add((change, data.EventId, user)));
            int handle = 0;
            // Subscribes service 1201 with user value 42. The 1000 and 500 arguments bound the
            // start times that are reported: event 9 at 1200 arrives, event 10 at 1600 does not.
            Assert.Equal(0, programs.SubscribeProgramList(42, 1201, 1000, 500, ESubscribeType.SUBSCRIBE_STREAM, ref handle));
            // Forces a collection so the result also shows the callback survives garbage
            // collection while subscribed.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            standin_tvs_program(1201, 9, 1200, 60, "Quiz");
            standin_tvs_program(1201, 10, 1600, 60, "Later");
            // An event for a different service id is not reported.
            standin_tvs_program(1202, 11, 1200, 60, "Other");
            Assert.Equal(0, programs.UnSubscribeProgramList(handle));
            // Injected after UnSubscribeProgramList, so it must not reach the callback.
            standin_tvs_program(1201, 12, 1300, 60, "Gone");
            Assert.Equal((EProgramChangeType.PROGRAM_CHANGE_SUBSCRIBE_LIST, 9, 42), Assert.Single(got));
        }

        [Fact]
        public void SourceControl()
        {
            var source = Api.CreateSourceControl(Main, 0);
            // Two SetSource calls in order leave AV2 current and AV1 previous.
            Assert.Equal(0, source.SetSource(ESource.SOURCE_TYPE_AV1));
            Assert.Equal(0, source.SetSource(ESource.SOURCE_TYPE_AV2));
            ESource current = ESource.SOURCE_TYPE_UNDEFINED, previous = ESource.SOURCE_TYPE_UNDEFINED;
            Assert.Equal(0, source.GetCurrentSourceInfo(ref current));
            Assert.Equal(0, source.GetPreviousSourceInfo(ref previous));
            Assert.Equal((ESource.SOURCE_TYPE_AV2, ESource.SOURCE_TYPE_AV1), (current, previous));
        }

        [Fact]
        public void MuteAndPictureSize()
        {
            var video = Api.CreateVideoControl(Main, 0);
            Assert.Equal(0, video.SetPictureSize(EPictureSizeType.PICTURESIZETYPE_ZOOM));
            // Starts from a different value, so the read-back proves GetPictureSize wrote ZOOM.
            EPictureSizeType size = EPictureSizeType.PICTURESIZETYPE_16_9;
            Assert.Equal(0, video.GetPictureSize(ref size));
            Assert.Equal(EPictureSizeType.PICTURESIZETYPE_ZOOM, size);
            var av = Api.CreateAVControl(Main, 0);
            Assert.Equal(0, subscriber.Subscribe(ESignalType.SIGNAL_UNMUTE_VIDEO));
            signals.Clear();
            // Muting raises no UNMUTE_VIDEO signal; unmuting raises exactly one.
            Assert.Equal(0, av.MuteVideo(1));
            Assert.Empty(signals);
            Assert.Equal(0, av.MuteVideo(0));
            Assert.Equal(ESignalType.SIGNAL_UNMUTE_VIDEO, Assert.Single(signals).Item1);
        }

        [Fact]
        public void SubtitleIndex()
        {
            var data = Api.CreateDataControl(Main, 0);
            // Index 3 set here is read back; the language output is not checked.
            Assert.Equal(0, data.SetCurrentTTX(3));
            ELanguageCode language = ELanguageCode.LANGUAGE_CODE_UNKNOWN;
            uint index = 0;
            Assert.Equal(0, data.GetCurrentTTX(ref language, ref index));
            Assert.Equal(3u, index);
        }

        [Fact]
        public void AuxDataComponents()
        {
            // Three components for service 1101, with tags 1, 2, 3 and pids 0x101 to 0x103.
            standin_tvs_component(1101, 2, 0x101, 1, "eng", (int)EAudioType.AUDIO_TYPE_UNDEFINED, (int)EAudioEncodeType.AUDIO_ENCODE_TYPE_AAC);
            standin_tvs_component(1101, 2, 0x102, 2, "deu", (int)EAudioType.AUDIO_TYPE_VISUAL_IMPAIRED, 0);
            standin_tvs_component(1101, 3, 0x103, 3, "fra", (int)ETTXType.TTX_SUBTITLE_PAGE, 888);
            var aux = Api.CreateServiceDataAux(Main, 0);
            uint count = 0;
            // The first two registrations are counted, giving 2.
            Assert.Equal(0, aux.SizeOfAudio(1101, ref count));
            Assert.Equal(2u, count);
            var audio = new TSAudio();
            // Description index 0 resolves to the visually impaired deu entry at pid 0x102, not to
            // the first registration.
            Assert.Equal(0, aux.GetAudioDescription(1101, 0, audio));
            Assert.Equal((ELanguageCode.LANGUAGE_CODE_DEU, (ushort)0x102), (audio.multiSound, audio.pid));
            // Index 2 is past the two counted entries, so the call returns -1.
            Assert.Equal(-1, aux.GetAudio(1101, 2, audio));
            var ttx = new TSTTX();
            Assert.Equal(0, aux.GetTTX(1101, 0, ttx));
            // The detail value 888 comes back split into magazine 8 and page 0x88.
            Assert.Equal((8, 0x88), (ttx.magazine, ttx.page));
            var language = ELanguageCode.LANGUAGE_CODE_UNKNOWN;
            var sbt = new TSHybridSBT();
            // The third component is also reported as a teletext hybrid subtitle, with language
            // fra and pid 0x103.
            Assert.Equal(0, aux.GetHybridSBT(1101, 0, ref language, sbt));
            Assert.Equal((ELanguageCode.LANGUAGE_CODE_FRA, EHybridSBTType.HYBRID_SBT_TYPE_TTX, (ushort)0x103), (language, sbt.sbtType, sbt.pid));
            var components = new List<TSComponent>();
            Assert.Equal(0, aux.GetAllComponents(1101, components));
            // All three components come back in tag order 1, 2, 3.
            Assert.Equal(new[] { 1, 2, 3 }, components.ConvertAll(c => c.componentTag));
        }

        [Fact]
        public void ScanStartProgressStop()
        {
            var scan = Api.CreateScanControl();
            // Both scan signals are subscribed and the list is then cleared. The final comparison
            // therefore sees only this scan's signals, in order.
            Assert.Equal(0, subscriber.Subscribe(ESignalType.SIGNAL_SEARCH_CHANNEL));
            Assert.Equal(0, subscriber.Subscribe(ESignalType.SIGNAL_SEARCH_CHANNEL_DONE));
            signals.Clear();
            Assert.Equal(0, scan.StartAutoScan());
            bool active = false;
            Assert.Equal(0, Api.CreateScanData().CheckScanActive(ref active));
            Assert.True(active);
            // A second start while a scan is active is refused with -1.
            Assert.Equal(-1, scan.StartAutoScan());
            Assert.Equal(0, scan.StopAutoScan());
            // Once stop returns, the list holds SEARCH_CHANNEL followed by SEARCH_CHANNEL_DONE.
            Assert.Equal(new[] { ESignalType.SIGNAL_SEARCH_CHANNEL, ESignalType.SIGNAL_SEARCH_CHANNEL_DONE }, signals.ConvertAll(s => s.Item1));
            Assert.Equal(0, scan.StartManualScan(new TSScanChannel { Frequency = 474000 }));
            Assert.Equal(0, scan.StopManualScan());
        }

        [Fact]
        public void SatelliteAndTunerSettings()
        {
            var settings = Api.CreateSatelliteSettings();
            // Settings are keyed by satellite id; only ASTRA 19.2E is stored here.
            Assert.Equal(0, settings.SetSettings(new TSSatelliteSettings { satelliteId = ESatelliteId.SATID_ASTRA_19_2E, lnbLowFrequency = 9750, tone22k = true }));
            var read = new TSSatelliteSettings();
            Assert.Equal(0, settings.GetSettings(ESatelliteId.SATID_ASTRA_19_2E, read));
            Assert.Equal((9750u, true), (read.lnbLowFrequency, read.tone22k));
            // A satellite with no stored settings returns -1.
            Assert.Equal(-1, settings.GetSettings(ESatelliteId.SATID_ASTRA_28_2E, read));
            Assert.Equal(0, settings.SetTvCoordinates(52.5, 13.4));
            double latitude = 0, longitude = 0;
            Assert.Equal(0, settings.GetTvCoordinates(ref latitude, ref longitude));
            Assert.Equal((52.5, 13.4), (latitude, longitude));
            Assert.Equal(0, settings.SetDiSEqCVersion(EDiSEqCVersion.DISEQC_USALS));
            EDiSEqCVersion version = EDiSEqCVersion.DISEQC_1_2;
            Assert.Equal(0, settings.GetDiSEqCVersion(ref version));
            Assert.Equal(EDiSEqCVersion.DISEQC_USALS, version);
            var tuner = Api.CreateTunerControl(Main, 0);
            // The value passed to TuneForMFT is read back as offset 42.
            Assert.Equal(0, tuner.TuneForMFT(42));
            byte offset = 0;
            Assert.Equal(0, tuner.GetTunerOffsetForMFT(ref offset));
            Assert.Equal(42, offset);
        }

        [Fact]
        public void RatingAndLock()
        {
            var rating = Api.CreateRating(Main, 0);
            // Rating value 5 is stored under its rating key and read back as 5.
            Assert.Equal(0, rating.SetRatingData(ERatingData.RATING_TV_Y7_FV, 5));
            uint value = 0;
            Assert.Equal(0, rating.GetRatingData(ERatingData.RATING_TV_Y7_FV, ref value));
            Assert.Equal(5u, value);
            var util = Api.CreateRatingUtil();
            // The lock is addressed by profile and index through TVSHandle. It is set and read
            // through two separate handle objects built from equal values.
            Assert.Equal(0, util.SetServiceLocked(new TVSHandle(Main, 0), true));
            bool locked = false;
            Assert.Equal(0, util.FlagServiceLocked(new TVSHandle(Main, 0), ref locked));
            Assert.True(locked);
        }

        [Fact]
        public void RecordAndPlaybackState()
        {
            var pvr = Api.CreatePVRInstance(801, ERecordType.RECORD_TYPE_DIRECT);
            uint outSize = 9;
            // Repeating the same start command is refused with -1; the stop command that follows
            // succeeds.
            Assert.Equal(0, pvr.ControlRecording(5, "start", ref outSize, ""));
            Assert.Equal(-1, pvr.ControlRecording(5, "start", ref outSize, ""));
            Assert.Equal(0, pvr.ControlRecording(4, "stop", ref outSize, ""));
            var playback = Api.CreatePlaybackInstance(new TVSHandle(Main, 0));
            // Playing before PipelineActivate is refused. After a file URI is activated with a
            // service record, the same call succeeds.
            Assert.Equal(-1, playback.ControlPlayback(4, "play", 0, ""));
            Assert.Equal(0, playback.PipelineActivate("file:///rec.ts", Channel(801, 1, "News", EChannelType.CHANNEL_TYPE_SDTV)));
            Assert.Equal(0, playback.ControlPlayback(4, "play", 0, ""));
        }

        [Fact]
        public void SectionSubscribeAndFeed()
        {
            var got = new List<string>();
            // This local subscriber hides the static signal subscriber. Its callback collects each
            // section's data string.
            var subscriber = Api.CreateSectionSubscriber((done, length, data, user) => got.Add(data), Main, 0);
            int handle = 0;
            // Criteria on pid 0x12 filter the feed, so the 0x13 section is not delivered.
            Assert.Equal(0, subscriber.Subscribe(1, new TCSectionCriteriaHelper { pid = 0x12 }, ref handle));
            var feeder = Api.CreateSectionFeeder(Main, 0);
            Assert.Equal(0, feeder.FeedSection(new TCSectionData { pid = 0x12, length = 3, data = "EIT" }));
            Assert.Equal(0, feeder.FeedSection(new TCSectionData { pid = 0x13, length = 3, data = "SDT" }));
            Assert.Equal(0, subscriber.Unsubscribe(handle));
            Assert.Equal("EIT", Assert.Single(got));
        }

        [Fact]
        public void PesData()
        {
            var got = new List<TSPESData>();
            var pes = Api.CreatePESDataSubscriber(Main, 0);
            int handle = 0;
            // Subscribes to service 801, component 3; the callback keeps each TSPESData.
            Assert.Equal(0, pes.Subscribe((data, sid, comp, user) => got.Add(data), 801, 3, IntPtr.Zero, ref handle));
            Assert.Equal(1, standin_tvs_pes(801, 3, 0x44, new byte[] { 1, 2, 3 }, 3));
            Assert.Equal(0, pes.Unsubscribe(handle));
            // After Unsubscribe the same kind of injection returns 0 and nothing more is
            // collected.
            Assert.Equal(0, standin_tvs_pes(801, 3, 0x44, new byte[] { 4 }, 1));
            Assert.Equal((ushort)0x44, Assert.Single(got).pid);
            // The payload bytes arrive unchanged.
            Assert.Equal(new byte[] { 1, 2, 3 }, got[0].data);
        }

        [Fact]
        public void Captions()
        {
            Insert(Channel(821, 21, "Talk", EChannelType.CHANNEL_TYPE_SDTV));
            // Tunes 821 on PIP profile index 0, the same profile and index as the data subscriber
            // below. Captions for service 821 then reach that subscriber.
            Assert.Equal(0, Api.CreateServiceNavigation(EProfile.PROFILE_TYPE_PIP, 0).SetService(821));
            var got = new List<string>();
            var captions = Api.CreateDataSubscriber(EProfile.PROFILE_TYPE_PIP, 0);
            int handle = 0;
            // Caption bytes are decoded as UTF-8 into strings.
            Assert.Equal(0, captions.SubscribeForCaption((caption, user) => got.Add(global::System.Text.Encoding.UTF8.GetString(caption.data.ToArray())), IntPtr.Zero, ref handle));
            // Returns 1 while subscribed; after Unsubscribe the call returns 0 and Gone is not
            // collected.
            Assert.Equal(1, standin_tvs_caption(821, 1, "Hello"));
            Assert.Equal(0, captions.Unsubscribe(handle));
            Assert.Equal(0, standin_tvs_caption(821, 1, "Gone"));
            Assert.Equal("Hello", Assert.Single(got));
        }

        [Fact]
        public void DsmAttach()
        {
            var got = new List<TSDsmMessage>();
            var dsm = Api.CreateDsm(message => got.Add(message));
            uint session = 0;
            // Requests a bound MHEG attach; the session output must come back nonzero.
            Assert.Equal(0, dsm.RequestAttach(ref session, new List<byte> { 0xAB, 0x01 }, EDsmDataServiceType.DSM_DATASERVICE_TYPE_MHEG, EDsmAttachType.DSM_ATTACH_TYPE_BOUND, IntPtr.Zero));
            Assert.NotEqual(0u, session);
            // The single message is a TSDsmAttach. Its domain prefix is "nsap:" followed by the
            // request bytes 0xAB 0x01 as lowercase hex.
            Assert.Equal("nsap:ab01", Assert.IsType<TSDsmAttach>(Assert.Single(got)).domainPrefix);
        }

        [Fact]
        public void OperatorSpecificGet()
        {
            var spec = Api.CreateSOSpecApp(Main, 0);
            // Set returns true, and Get hands the value back boxed as object, so it compares equal
            // to int 7.
            Assert.True(spec.Set(ESOSpecTag.SOSPEC_TAG_SPEC_CODE, 7));
            object value = null;
            Assert.True(spec.Get(ESOSpecTag.SOSPEC_TAG_SPEC_CODE, ref value));
            Assert.Equal(7, value);
            var control = Api.CreateSOSpecControl();
            var mode = new TSTvMode(EAntennaMode.ANTENNA_MODE_CABLE, EServiceMode.SERVICE_MODE_DVB);
            // The broadcaster is stored per TV mode and read back with the same mode object.
            Assert.Equal(0, control.ChangeDigitalSOSpec(mode, EBroadCaster.BROADCASTER_COM_HEM));
            EBroadCaster broadcaster = EBroadCaster.BROADCASTER_NONE;
            Assert.Equal(0, control.GetBroadcaster(mode, ref broadcaster));
            Assert.Equal(EBroadCaster.BROADCASTER_COM_HEM, broadcaster);
        }

        [Fact]
        public void ReferenceCount()
        {
            var references = Api.CreateReferenceCount(Main, 0);
            // Two increments and one decrement leave a count of 1.
            Assert.Equal(0, references.IncreaseCount());
            Assert.Equal(0, references.IncreaseCount());
            Assert.Equal(0, references.DecreaseCount());
            int count = 0;
            Assert.Equal(0, references.GetReferenceCount(ref count));
            Assert.Equal(1, count);
        }
    }
}
