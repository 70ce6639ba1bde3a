namespace Tizen.TV.Halo
{
    /// <summary>
    /// Category Tab's item states
    /// </summary>
    /// <since_tizen> 3 </since_tizen>

    public enum ItemState {
        /// <summary>
        /// A category tab item is normal
        /// </summary>
        Normal,

        /// <summary>
        /// A category tab item have gained focus
        /// </summary>
        Focused,

        /// <summary>
        /// A category tab item is selected
        /// </summary>
        Selected,

        /// <summary>
        /// A category tab item is selected and have gained focus
        /// </summary>
        SelectedFocused,

        /// <summary>
        /// A category tab item is disabled
        /// </summary>
        Disabled,

        /// <summary>
        /// A category tab item is disabled and focused
        /// </summary>
        DisabledFocused,

        /// <summary>
        /// All state of a category tab item
        /// </summary>
        All,
        MaxState = All
    }
}
