namespace Tizen.TV.Halo
{
    /// <summary>
    /// Define direction
    /// </summary>
    /// <since_tizen> 3 </since_tizen>
    public enum Direction
    {
        /// <summary>
        /// Direction to make Up
        /// </summary>
        Up,
        /// <summary>
        /// Direction to make Down
        /// </summary>
        Down,
        /// <summary>
        /// Direction to make Left
        /// </summary>
        Left,
        /// <summary>
        /// Direction to make Right
        /// </summary>
        Right
    }
}
