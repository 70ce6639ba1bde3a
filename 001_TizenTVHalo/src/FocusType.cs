namespace Tizen.TV.Halo
{
    /// <summary>
    /// FocusType
    /// </summary>
    /// <since_tizen> 3 </since_tizen>
    public enum FocusType
    {
        /// <summary>
        /// Type of an element that has gained the focus
        /// </summary>
        In,

        /// <summary>
        /// Type of an element that has lost the focus
        /// </summary>
        Out,
        FocusIn = In
    }
}
