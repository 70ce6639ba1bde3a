/*
 * Checks HybridcastService through its ILive, IServiceFinder, ITVPlus and IEventSubscriber
 * interfaces. xUnit builds a new instance for each test, so the constructor loads slot 0 with JSON
 * config, tunable and featured channels before every test. Tests read that data back or push more
 * JSON through UpdateLive and UpdateTvplus.
 */
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using Tizen.TV.Broadcast.Hybridcast;
using Tizen.TV.Broadcast.Hybridcast.Live;
using Tizen.TV.Broadcast.Hybridcast.TVPlus;
using Tizen.TV.Broadcast.Hybridcast.Types;
using Xunit;

namespace Tizen.TV.Tests.Hybridcast
{
    [Collection("StandIn")]
    public class HybridcastTests
    {
        private readonly HybridcastService service = new HybridcastService();

        /// <summary>
        /// Builds a channel object with every key the parser reads, filling the unused string
        /// fields with empty strings. The icon URL comes from the name, so news gives
        /// /logo/news.png. ChannelMissingAKeyIsRefused removes one key to show that a channel
        /// without it is refused.
        /// </summary>
        private static JObject Channel(int major, string name, ulong serviceId = 0)
        {
            var c = new JObject { ["activityID"] = 0, ["str_major"] = major, ["str_minor"] = 1, ["embed"] = 0, ["str_channel_name"] = name,
                ["str_icon_url"] = "/logo/" + name + ".png", ["service_id"] = serviceId };
            foreach (string key in "str_program_source_id str_channel_number str_alias str_onid str_tsid str_sid str_frequency str_ptc str_url_index str_dtv str_digital_flag str_qam_flag".Split(' '))
                c[key] = "";
            c["genre id"] = "";
            c["gere name"] = "";
            return c;
        }

        public HybridcastTests()
        {
            // These config values are read back in LiveContentConfig, where source 13 appears as
            // Source.HDMI1.
            var config = new JObject { ["strHeadend"] = "H1", ["strDeviceType"] = "stb", ["strZipCode"] = "100", ["source"] = 13,
                ["antennaMode"] = 1, ["serviceMode"] = 0, ["str_additional_info_with_json_format"] = "{}" };
            // Tunable holds news (501) and sport (701); featured holds sport with service id 0.
            service.UpdateLive(LiveContentActivity.Slot0, new JObject { ["config"] = config,
                ["tunable"] = new JArray(Channel(5, "news", 501), Channel(7, "sport", 701)), ["featured"] = new JArray(Channel(7, "sport")) }.ToString());
        }

        [Fact]
        public void LiveContentConfig()
        {
            Assert.True(((ILive)service).GetLiveContentConfig(LiveContentActivity.Slot0, out LiveMSOConfigAttribute config));
            Assert.Equal("H1", config.Headend);
            Assert.Equal(Source.HDMI1, config.SourceType);
            // Slot1 is never loaded here, so no config is returned for it.
            Assert.False(((ILive)service).GetLiveContentConfig(LiveContentActivity.Slot1, out config));
        }

        [Fact]
        public void TunableAndFeaturedChannels()
        {
            Assert.True(((ILive)service).GetTunableChannelList(LiveContentActivity.Slot0, out List<LiveChannelAttribute> tunable));
            Assert.Equal(new[] { "news", "sport" }, tunable.ConvertAll(c => c.ChannelName));
            Assert.True(((ILive)service).GetFeaturedChannels(LiveContentActivity.Slot0, out List<LiveChannelAttribute> featured));
            Assert.Equal(7, Assert.Single(featured).Major);
        }

        [Fact]
        public void ChannelAndServiceIdMapBothWays()
        {
            IServiceFinder finder = service;
            // Service id 701 maps to sport and back again to 701; 501 is not resolved by this
            // lookup.
            Assert.True(finder.GetFCLiveChannelByTCServiceId(LiveContentActivity.Slot0, 701, out LiveChannelAttribute channel));
            Assert.Equal("sport", channel.ChannelName);
            Assert.True(finder.GetTCServiceIdByFCLiveChannel(LiveContentActivity.Slot0, channel, out ulong id));
            Assert.Equal(701ul, id);
            Assert.False(finder.GetFCLiveChannelByTCServiceId(LiveContentActivity.Slot0, 501, out channel));
        }

        [Fact]
        public void ChannelLogoBySize()
        {
            Assert.True(((ITVPlus)service).GetChannelLogo(501, ChannelLogoSize.Size166x60, out string path));
            // The requested size is appended as a query to the channel's icon URL.
            Assert.Equal("/logo/news.png?size=166x60", path);
            Assert.False(((ITVPlus)service).GetChannelLogo(999, ChannelLogoSize.Size166x60, out path));
        }

        [Fact]
        public void TvplusPreviewFollowsMyTvplus()
        {
            ITVPlus tvplus = service;
            // Preview data is withheld until SetMyTvplus(true) has been called.
            service.UpdateTvplus("{\"preview\":1}");
            Assert.False(tvplus.GetTvplusPreviewData(out string data));
            Assert.True(tvplus.SetMyTvplus(true));
            Assert.True(tvplus.GetTvplusPreviewData(out data));
            Assert.Equal("{\"preview\":1}", data);
        }

        [Fact]
        public void OnlySubscribedEventsReachTheHandler()
        {
            IEventSubscriber events = service;
            var received = new List<(HybridcastEvent, int)>();
            events.SetEventHandler((e, p1, p2, p3) => received.Add((e, p1)));
            events.SubscribeEvent(HybridcastEvent.TvPlusUpdateComplete);
            ((ITVPlus)service).SetMyTvplus(true);
            service.UpdateTvplus("{}");
            events.UnsubscribeEvent(HybridcastEvent.TvPlusUpdateComplete);
            ((ITVPlus)service).SetMyTvplus(false);
            // Only the event raised while subscribed arrives, carrying first parameter 1.
            // SetMyTvplus(false) after unsubscribing adds nothing.
            Assert.Equal(new[] { (HybridcastEvent.TvPlusUpdateComplete, 1) }, received);
        }

        [Fact]
        public void ChannelMissingAKeyIsRefused()
        {
            JObject broken = Channel(9, "film");
            // Without str_ptc, the whole tunable list for slot 1 is unavailable.
            broken.Remove("str_ptc");
            service.UpdateLive(LiveContentActivity.Slot1, new JObject { ["tunable"] = new JArray(broken) }.ToString());
            Assert.False(((ILive)service).GetTunableChannelList(LiveContentActivity.Slot1, out _));
        }
    }
}
