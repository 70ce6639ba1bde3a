namespace Tizen.TV.Halo
{
    /// <summary>
    /// Type of tab event
    /// </summary>
    /// <since_tizen> 3 </since_tizen>
    public enum CategoryTabEventType
    {
        /// <summary>
        /// A type of event that the tab is changed
        /// </summary>
        TabChanged,

        /// <summary>
        /// A type of event that the tab is clicked
        /// </summary>
        TabClicked
    }
}
