/*
 * Aspect ratio choices, numbered implicitly from ASPECTRATIO_AUTO at 0 upward in declaration
 * order.
 */
namespace Tizen.TV.Broadcast.TVService.Types
{
    /// <summary>
    /// Enumeration for Aspect Ratio.
    /// </summary>
    public enum EASpectRatioType
    {
        ASPECTRATIO_AUTO,
        ASPECTRATIOTYPE_16_9,
        ASPECTRATIOTYPE_4_3,
        ASPECTRATIOTYPE_WIDE_4_3,
        ASPECTRATIOTYPE_ZOOM1,
        ASPECTRATIOTYPE_ZOOM2,
        ASPECTRATIOTYPE_ZOOM1_DN,
        ASPECTRATIOTYPE_HZOOM,
        ASPECTRATIOTYPE_FULL,
        ASPECTRATIOTYPE_WIDE,
        ASPECTRATIOTYPE_ZOOM,
        ASPECTRATIOTYPE_AUTO1,
        ASPECTRATIOTYPE_AUTO2,
        ASPECTRATIOTYPE_AFD_14_9,
        /// <summary>
        /// Being last, ASPECTRATIOTYPE_MAX has the value 14, equal to the number of members before
        /// it.
        /// </summary>
        ASPECTRATIOTYPE_MAX
    }
}
