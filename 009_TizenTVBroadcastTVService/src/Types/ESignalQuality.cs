namespace Tizen.TV.Broadcast.TVService.Types
{
    /// <summary>
    /// This enumerator defines TVService Signal quality.
    /// </summary>
    /// <since_tizen>9</since_tizen>
    public enum ESignalQuality
    {
        SIGNAL_QUALITY_BAD = 0, /**< Signal quality bad */
        SIGNAL_QUALITY_GOOD, /**< Signal quality good */
    }
}
