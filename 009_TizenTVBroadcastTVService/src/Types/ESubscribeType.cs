namespace Tizen.TV.Broadcast.TVService.Types
{
    /// <summary>
    /// This enumerator defines type of subscribe.
    /// </summary>
    /// <since_tizen>9</since_tizen>
    public enum ESubscribeType
    {
        SUBSCRIBE_CACHE,
        SUBSCRIBE_STREAM,
        SUBSCRIBE_CACHE_OR_STREAM,
        SUBSCRIBE_STREAM_MONITORING,
        SUBSCRIBE_INVALID
    }
}
