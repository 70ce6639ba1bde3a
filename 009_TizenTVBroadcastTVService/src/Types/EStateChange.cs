namespace Tizen.TV.Broadcast.TVService.Types
{
    /// <summary>
    /// This enumerator defines channel mode change type.
    /// </summary>
    /// <since_tizen>9</since_tizen>
    public enum EStateChange
    {
        /**< Change channel mode by service */
        STATE_CHANGE_SERVICE = 0,
        /**< Change channel mode by source */
        STATE_CHANGE_SOURCE = 1
    }
}
