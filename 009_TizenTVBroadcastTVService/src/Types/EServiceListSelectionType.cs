namespace Tizen.TV.Broadcast.TVService.Types
{
    /// <summary>
    /// This enumerator defines the service list selection type.
    /// </summary>
    /// <since_tizen>9</since_tizen>
    public enum EServiceListSelectionType
    {
        SERVICELIST_SELECTION_NOTSUPPORT,    /**< Don't support defferent service list selection type */
        SERVICELIST_SELECTION_LIST_ID,   /**< Select service list by list id. list_id is determined by auto tuning */
        SERVICELIST_SELECTION_TARGET_REGION, /**< Select service list by target region of DVB spec */
        SERVICELIST_SELECTION_NETWORK_ID /**< Select service list by Network id.Network id is the unique and fixed value regardless of auto/manual tuning. */
    }
}
