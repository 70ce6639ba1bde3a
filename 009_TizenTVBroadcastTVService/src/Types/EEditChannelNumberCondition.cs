/*
 * Sets whether channel numbers may be edited: always (0), by user choice (1) or never (2).
 */
namespace Tizen.TV.Broadcast.TVService.Types
{
    public enum EEditChannelNumberCondition
    {
        EDIT_CHANNEL_ALWAYS_SUPPORT			= 0,
        EDIT_CHANNEL_DECIDE_ON_USER			= 1,
        EDIT_CHANNEL_NOT_SUPPORT			= 2
    }
}
