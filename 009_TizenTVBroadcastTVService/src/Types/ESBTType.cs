/*
 * Subtitle types: normal is 0, hard of hearing is 1, and MAX is 2, their count.
 */
namespace Tizen.TV.Broadcast.TVService.Types
{
    public enum ESBTType
    {
        // 0 ~ 0xf
        SUBTITLE_TYPE_NORMAL        = 0,
        SUBTITLE_TYPE_HARD_OF_HEARING,    // 1
        SUBTITLE_TYPE_MAX                 // 2
    };
}
