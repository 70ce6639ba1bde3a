namespace Tizen.TV.Broadcast.TVService.Types
{
    /// <summary>
    /// This enumerator defines TVService Stream Property
    /// </summary>
    /// <since_tizen>9</since_tizen>
    public enum ETVStreamProperty
    {
        TVSTREAM_PROPERTY_DEMUX_ID = 0, /**< TVStream Demux ID */
        TVSTREAM_PROPERTY_ADAPTER_ID, /**< TVStream Adapter ID */
    }
}
