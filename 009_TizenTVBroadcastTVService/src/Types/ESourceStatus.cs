namespace Tizen.TV.Broadcast.TVService.Types
{
    /// <summary>
    /// This enumerator defines TVService Source status.
    /// </summary>
    /// <since_tizen>9</since_tizen>
    public enum ESourceStatus
    {
        SOURCE_STATUS_UNKNOWN = -1, /**< Source status unknown */
        SOURCE_STATUS_AVAILABLE, /**< Source status available */
        SOURCE_STATUS_NOT_AVAILABLE, /**< Source status not available */
        SOURCE_STATUS_NOT_SUPPORTED, /**< Source status not supported */
    }
}
