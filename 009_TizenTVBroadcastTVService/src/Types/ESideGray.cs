namespace Tizen.TV.Broadcast.TVService.Types
{
    /// <summary>
    /// This enumerator defines TVService Side Gray
    /// </summary>
    /// <since_tizen>9</since_tizen>
    public enum ESideGray
    {
        SIDE_GRAY_DARK = 0, /**< Side Gray Dark Mode */
        SIDE_GRAY_LIGHT, /**< Side Gray Light Mode */
        SIDE_GRAY_OFF, /**< Side Gray Off Mode */
    }
}
