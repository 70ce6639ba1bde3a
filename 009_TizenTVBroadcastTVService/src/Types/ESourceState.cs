namespace Tizen.TV.Broadcast.TVService.Types
{
    /// <summary>
    /// This enumerator defines TVService Source state.
    /// </summary>
    /// <since_tizen>9</since_tizen>
    public enum ESourceState
    {
        SOURCE_STATE_NONE = -1, /**< Source state none */
        SOURCE_STATE_SETTING, /**< Source state setting */
        SOURCE_STATE_SIGNAL_OK, /**< Source state signal OK */
        SOURCE_STATE_NO_SIGNAL, /**< Source state No Signal */
        SOURCE_STATE_NOT_SUPPORT, /**< Source state not support */
        SOURCE_STATUS_NO_UHD_RESOURCE, /**< Source state no UHD resource */
    }
}
