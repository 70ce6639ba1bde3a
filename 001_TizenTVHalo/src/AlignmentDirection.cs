namespace Tizen.TV.Halo
{
    /// <summary>
    /// AlignmentDirection type for layout
    /// </summary>
    /// <since_tizen> 3 </since_tizen>
    public enum AlignmentDirection
    {
        /// <summary>
        /// Type to align child elements in a horizontal direction
        /// </summary>
        Horizontal,

        /// <summary>
        /// Type to align child elements in a vertical direction
        /// </summary>
        Vertical

    }
}
