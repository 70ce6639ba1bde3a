/*
 * Fixes text lengths as uint: 0x200 is 512 for an event item and 0x1000 is 4096 for extended
 * channel text.
 */
namespace Tizen.TV.Broadcast.TVService.Types
{
    public enum EExtendChannelTextLength : uint
    {
        MAX_EVENT_ITEM_LENGTH			= 0x200,/* change from Port. */
        EXTEND_CHANNEL_TEXT_LENGTH		= 0x1000
    }
}
