/*
 * Gives a horizontal (0) or vertical (1) direction.
 */
namespace Tizen.TV.Broadcast.TVService.Types
{
    public enum EDirection
    {
        DIRECTION_HORIZONTAL = 0,
        DIRECTION_VERTICAL
    }
}
