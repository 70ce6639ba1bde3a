// Stand-in for the platform's Hybridcast service: holds live and TV+ records as JSON, answers 010's interfaces from them, and raises subscribed events.
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using Tizen.TV.Broadcast.Hybridcast.Live;
using Tizen.TV.Broadcast.Hybridcast.TVPlus;
using Tizen.TV.Broadcast.Hybridcast.Types;

namespace Tizen.TV.Broadcast.Hybridcast
{
    public partial class HybridcastService : ILive, IServiceFinder, ITVPlus, IEventSubscriber
    {
        // Per activity: {"config": {...}, "tunable": [channel, ...], "featured": [channel, ...]}; a tunable channel also holds its "service_id".
        private readonly Dictionary<LiveContentActivity, JObject> live = new Dictionary<LiveContentActivity, JObject>();
        private readonly HashSet<HybridcastEvent> subscribed = new HashSet<HybridcastEvent>();
        private EventHandleFunc handler;
        private string tvplusPreview;
        private bool myTvplus;

        // The platform's part: live information for an activity arrives.
        public void UpdateLive(LiveContentActivity activityID, string json)
        {
            live[activityID] = JObject.Parse(json);
            Raise(HybridcastEvent.LiveUpdateComplete, (int)activityID);
        }

        // The platform's part: the TV+ service information arrives.
        public void UpdateTvplus(string previewData)
        {
            tvplusPreview = previewData;
            Raise(HybridcastEvent.TvPlusServiceUpdateComplete, 0);
        }

        public bool GetLiveContentConfig(LiveContentActivity activityID, out LiveMSOConfigAttribute config)
        {
            config = null;
            return live.TryGetValue(activityID, out JObject held) && LiveMSOConfigAttribute.FromJson(held, out config);
        }

        public bool GetTunableChannelList(LiveContentActivity activityID, out List<LiveChannelAttribute> channels)
        {
            return Channels(activityID, "tunable", out channels);
        }

        public bool GetFeaturedChannels(LiveContentActivity activityID, out List<LiveChannelAttribute> channels)
        {
            return Channels(activityID, "featured", out channels);
        }

        public bool GetFCLiveChannelByTCServiceId(LiveContentActivity activityID, ulong serviceID, out LiveChannelAttribute liveChannel)
        {
            liveChannel = null;
            JObject tunable = Find(activityID, "tunable", c => (ulong?)c["service_id"] == serviceID);
            JObject featured = tunable == null ? null : Find(activityID, "featured", c => SameChannel(c, tunable));
            return featured != null && LiveChannelAttribute.FromJson(featured, out liveChannel);
        }

        public bool GetTCServiceIdByFCLiveChannel(LiveContentActivity activityID, LiveChannelAttribute liveChannel, out ulong serviceID)
        {
            JObject json = new JObject();
            LiveChannelAttribute.ToJson(liveChannel, ref json);
            JObject tunable = Find(activityID, "tunable", c => SameChannel(c, json));
            serviceID = tunable == null ? 0 : (ulong)tunable["service_id"];
            return tunable != null;
        }

        // The logo of the channel with that service id: its icon in the asked size, e.g. /logo/a.png?size=166x60.
        public bool GetChannelLogo(ulong serviceId, ChannelLogoSize logoSize, out string channelLogoPath)
        {
            channelLogoPath = null;
            foreach (LiveContentActivity activity in live.Keys)
            {
                JObject channel = Find(activity, "tunable", c => (ulong?)c["service_id"] == serviceId);
                if (channel != null && (string)channel["str_icon_url"] is string icon && icon != "")
                {
                    channelLogoPath = icon + "?size=" + logoSize.ToString().Substring(4);
                    return true;
                }
            }
            return false;
        }

        public bool SetMyTvplus(bool condition)
        {
            myTvplus = condition;
            Raise(HybridcastEvent.TvPlusUpdateComplete, condition ? 1 : 0);
            return true;
        }

        // Preview data is there only while TV+ is on and the service information has arrived.
        public bool GetTvplusPreviewData(out string outData)
        {
            outData = myTvplus ? tvplusPreview : null;
            return outData != null;
        }

        public void SetEventHandler(EventHandleFunc handler)
        {
            this.handler = handler;
        }

        public void SubscribeEvent(HybridcastEvent eventType)
        {
            subscribed.Add(eventType);
        }

        public void UnsubscribeEvent(HybridcastEvent eventType)
        {
            subscribed.Remove(eventType);
        }

        private void Raise(HybridcastEvent eventType, int param1)
        {
            if (subscribed.Contains(eventType))
            {
                handler?.Invoke(eventType, param1, 0, 0);
            }
        }

        private bool Channels(LiveContentActivity activityID, string list, out List<LiveChannelAttribute> channels)
        {
            channels = new List<LiveChannelAttribute>();
            if (!live.TryGetValue(activityID, out JObject held) || !(held[list] is JArray array))
            {
                return false;
            }
            foreach (JObject json in array)
            {
                if (!LiveChannelAttribute.FromJson(json, out LiveChannelAttribute channel))
                {
                    return false;
                }
                channels.Add(channel);
            }
            return true;
        }

        private JObject Find(LiveContentActivity activityID, string list, System.Func<JObject, bool> match)
        {
            if (live.TryGetValue(activityID, out JObject held) && held[list] is JArray array)
            {
                foreach (JObject channel in array)
                {
                    if (match(channel))
                    {
                        return channel;
                    }
                }
            }
            return null;
        }

        // The same channel in both lists: the same major and minor channel number.
        private static bool SameChannel(JObject a, JObject b)
        {
            return (string)a["str_major"] == (string)b["str_major"] && (string)a["str_minor"] == (string)b["str_minor"];
        }
    }
}
