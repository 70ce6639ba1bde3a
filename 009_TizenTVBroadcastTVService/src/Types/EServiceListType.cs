namespace Tizen.TV.Broadcast.TVService.Types
{
    /// <summary>
    /// This enumerator defines type of of service list.
    /// </summary>
    /// <since_tizen>9</since_tizen>
    public enum EServiceListType
    {
        /// <since_tizen>9</since_tizen>
        SERVICE_LIST_DISPLAYABLE,
        /// <since_tizen>9</since_tizen>
        SERVICE_LIST_NAVIGABLE
    }
}
