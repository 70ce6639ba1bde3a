namespace Tizen.TV.Broadcast.TVService.Types
{
    /// <summary>
    /// This enumerator defines sort type.
    /// </summary>
    /// <since_tizen>9</since_tizen>
    public enum ESortOrder
    {
        ASCENDING = 0, /**< ASCEDENDING sort order */
        DESCENDING, /**< DESCENDING sort order */
    }
}
