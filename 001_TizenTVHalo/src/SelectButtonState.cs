namespace Tizen.TV.Halo
{
    /// <summary> Select button state </summary>
    public enum SelectButtonState
    {
        /// <summary> normal state. </summary>
        Normal = 0,
        /// <summary> focused states. </summary>
        Focused,
        /// <summary> disabled state. </summary>
        Disabled,
        /// <summary> disabled and focused state. </summary>
        DisabledFocused,
        /// <summary> all states(use for select button's group object). </summary>
        All
    }
}
