namespace Tizen.TV.Halo
{
    /// <summary>
    /// Item states of category tab
    /// </summary>
    /// <since_tizen> 3 </since_tizen>
    public enum CategoryTabState
    {
        /// <summary>
        /// State of unselected category tab item
        /// </summary>
        StateUnselected,

        /// <summary>
        /// State of selected category tab item
        /// </summary>
        StateSelected,

        /// <summary>
        /// State of highlighted category tab item
        /// </summary>
        StateHighlighted,

        /// <summary>
        /// All states of category tab item
        /// </summary>
        StateAll
    }
}
