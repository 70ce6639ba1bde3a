/*
 * Play kinds as fixed integers 0 to 3, where 0 is PLAY_TYPE_UNKNOWN.
 */
namespace Tizen.TV.Broadcast.TVService.Types
{
    public enum EPlayType
    {
        PLAY_TYPE_UNKNOWN = 0,
        PLAY_TYPE_DTV = 1,
        PLAY_TYPE_ATV = 2,
        PLAY_TYPE_COMPOSITE = 3,
    };
}
