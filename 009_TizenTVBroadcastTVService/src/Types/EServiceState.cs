namespace Tizen.TV.Broadcast.TVService.Types
{
    /// <summary>
    /// This enumerator defines state of service.
    /// </summary>
    /// <since_tizen>9</since_tizen>
    public enum EServiceState
    {
        SERVICE_STATE_NORMAL = 0, /**< Service state is normal */
        SERVICE_STATE_DYNAMIC_SI_NEW, /**< Dynamic service state is new */
        SERVICE_STATE_DYNAMIC_SI_DELETED, /**< Dynamic service state is deleted */
        SERVICE_STATE_DYNAMIC_SI_DUPLICATED, /**< Dynamic service state is duplicated */
        SERVICE_STATE_UNSELECTED_REGION_POOL, /**< Unselected region pool */
        SERVICE_STATE_STANDBY_SCAN_SI_NEW, /**< Standby scan SI new */
    }
}
