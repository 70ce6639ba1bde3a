namespace Tizen.TV.Broadcast.TVService.Types
{
    /// <summary>
    /// This enumerator defines service list type store or restore.
    /// </summary>
    /// <since_tizen>9</since_tizen>
    public enum EStoreMode
    {
        MODE_STORE,   /**< Store mode */
        MODE_RESTORE, /**< Restore mode */
    }
}
