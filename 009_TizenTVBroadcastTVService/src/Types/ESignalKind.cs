namespace Tizen.TV.Broadcast.TVService.Types
{
    /// <summary>
    /// This enumerator defines kind of signal.
    /// </summary>
    /// <since_tizen>9</since_tizen>
    public enum ESignalKind
    {
        SIGNAL_KIND_NONE = 0, /**< No Signal connected */
        SIGNAL_KIND_DVB_C, /**< DVB C Signal Connected */
        SIGNAL_KIND_DVB_T, /**< DVB T Signal Connected */
        SIGNAL_KIND_DVB_T2, /**< DVB T2 Signal Connected */
        SIGNAL_KIND_DVB_S, /**< DVB S Signal Connected */
        SIGNAL_KIND_DVB_S2, /**< DVB S2 Signal Connected */
        SIGNAL_KIND_DVB_DTMB, /**< DVB DTMB Signal connected */
    }
}
