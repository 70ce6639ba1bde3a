/*
 * Lists Japanese digital copy control levels, from copy free at 0 to output prohibited at 6, each
 * given an explicit value.
 */
namespace Tizen.TV.Broadcast.TVService.Types
{
    public enum EDigitalCopyControl
    {
        JPN_COPY_FREE		= 0,
        JPN_COPY_TEN_TIMES	= 1,
        JPN_COPY_ONCE		= 2,
        JPN_COPY_ONCE_TSOUT_DISABLED = 3,
        JPN_COPY_NEVER		= 4,
        JPN_COPY_NEVER_TSOUT_DISABLED = 5,
        JPN_OUTPUT_PROHIBITED = 6
    }
}
