namespace Tizen.TV.Broadcast.Hybridcast.Live
{
    /// <summary>
    /// Provides functions to checks whether corresponding value is found in live information or not.
    /// </summary>
    public interface IServiceFinder
    {
        /// <summary>
        /// Gets featured channel by transport content service id.
        /// </summary>
        bool GetFCLiveChannelByTCServiceId(Types.LiveContentActivity activityID, ulong serviceID, out Types.LiveChannelAttribute liveChannel);

        /// <summary>
        /// Gets transport content channel service id by featured channel.
        /// </summary>
        bool GetTCServiceIdByFCLiveChannel(Types.LiveContentActivity activityID, Types.LiveChannelAttribute liveChannel, out ulong serviceID);
    }
}
