using System.Collections.Generic;

namespace Tizen.TV.Broadcast.Hybridcast.Live
{
    /// <summary>
    /// Provides functions to get live content configuration information, 
    /// tunable and featured channel lists.
    /// </summary>
    public interface ILive
    {
        /// <summary>
        /// Gets the Live Content configuration information.
        /// </summary>
        bool GetLiveContentConfig(Types.LiveContentActivity activityID, out Types.LiveMSOConfigAttribute config);

        /// <summary>
        /// Gets the Tunable Channel List.
        /// </summary>
        bool GetTunableChannelList(Types.LiveContentActivity activityID, out List<Types.LiveChannelAttribute> channels);
        
        /// <summary>
        /// Gets the Featured Channel List.
        /// </summary>
        bool GetFeaturedChannels(Types.LiveContentActivity activityID, out List<Types.LiveChannelAttribute> channels);
    }
}
