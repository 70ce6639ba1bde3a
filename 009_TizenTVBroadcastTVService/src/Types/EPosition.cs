/*
 * Screen placements numbered from 0 in declaration order, so POSITION_DEFAULT is 6.
 */
namespace Tizen.TV.Broadcast.TVService.Types
{
    public enum EPosition
    {
        POSITION_TOPLEFT = 0,
        POSITION_TOPRIGHT,
        POSITION_BOTTOMRIGHT,
        POSITION_BOTTOMLEFT,
        POSITION_MIDDLELEFT,
        POSITION_CUSTOM,
        POSITION_DEFAULT,
    };
}
