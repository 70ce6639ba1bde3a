namespace Tizen.TV.Broadcast.TVService.Types
{
    /// <summary>
    /// This enumerator defines TVService SPEAKER
    /// </summary>
    /// <since_tizen>9</since_tizen>
    public enum ESpeaker
    {
        SPEAKER_INVALID = -1, /**< Invalid speaker */
        SPEAKER_MAIN = 0, /**< Main speaker */
        SPEAKER_SCART, /**< SCART speaker */
        SPEAKER_DUAL, /**< Dual speaker */
        SPEAKER_BT1, /**< BT1 speaker */
        SPEAKER_BT2, /**< BT2 speaker */
        SPEAKER_BT3, /**< BT3 speaker */
        SPEAKER_BT4, /**< BT4 speaker */
        SPEAKER_RUIS, /**< Line out speaker */
        SPEAKER_MAX, /**< Max speaker type */
    }
}
