namespace Tizen.TV.Broadcast.Hybridcast.TVPlus
{
    /// <summary>
    /// Provides functions to get information of TV+.
    /// </summary>
    public interface ITVPlus
    {
        /// <summary>
        /// Gets the logo file path for the specific service id, and logo size.
        /// </summary>
        bool GetChannelLogo(ulong serviceId, ChannelLogoSize logoSize, out string channelLogoPath);

        /// <summary>
        /// Sets TV+ service status, On or Off.
        /// </summary>
        /// <remarks>
        /// This funtion receives a boolean type parameter so you can set TV+ service status as On or Off.
        /// After it completes, HYBRIDCAST_EVENT_TVPLUS_UPDATE_COMPLETE event is emitted.
        /// </remarks>
        bool SetMyTvplus(bool condition);

        /// <summary>
        /// Gets TV+ preview information.
        /// </summary>
        /// <remarks>
        /// You can get the TV+ preview information from Smart TV service info Element.
        /// </remarks>
        bool GetTvplusPreviewData(out string outData);
    }

    /// <summary>
    /// Channel logo size
    /// </summary>
    public enum ChannelLogoSize
    {
        /// <summary>
        /// Logo size 166x60
        /// </summary>
        Size166x60 = 10,
        /// <summary>
        /// Logo size 111x40
        /// </summary>
        Size111x40 = 11,
        /// <summary>
        /// Logo size 140x140
        /// </summary>
        Size140x140 = 12,
        /// <summary>
        /// Logo size 94x94
        /// </summary>
        Size94x94 = 13,
        /// <summary>
        /// Logo size 124x124
        /// </summary>
        Size124x124 = 14,
        /// <summary>
        /// Logo size 82x82
        /// </summary>
        Size82x82 = 15,
        /// <summary>
        /// Logo size 180x180
        /// </summary>
        Size180x180 = 21,
        /// <summary>
        /// Logo size 120x120
        /// </summary>
        Size120x120 = 22,
        /// <summary>
        /// Logo size 140x180
        /// </summary>
        Size140x180 = 23,
        /// <summary>
        /// Logo size 94x120
        /// </summary>
        Size94x120 = 24,
        /// <summary>
        /// Logo size 332x120
        /// </summary>
        Size332x120 = 35,
        /// <summary>
        /// Logo size 200x72
        /// </summary>
        Size200x72 = 36,
        /// <summary>
        /// Logo size 100x100
        /// </summary>
        Size100x100 = 39,
        /// <summary>
        /// Logo size 168x168
        /// </summary>
        Size168x168 = 41,
    }
}
