namespace Tizen.TV.Halo
{
    /// <summary>
    /// HAlignment - horizontal alignment
    /// </summary>
    /// <since_tizen> 3 </since_tizen>
    public enum HAlignment
    {
        /// <summary>
        /// HAlignmentLeft - left alignment mode
        /// </summary>
        Left,
        /// <summary>
        /// HAlignmentCenter - center alignment mode
        /// </summary>
        Center,
        /// <summary>
        /// HAlignmentRight - right alignment mode
        /// </summary>
        Right,
        LEFT = Left,
        CENTER = Center,
        Start = Left
    }
}
