/*
 * Chooses automatic (0) or manual (1) homing channel mode.
 */
namespace Tizen.TV.Broadcast.TVService.Types
{
    public enum EHomingChannelMode
    {
        HOMING_CHANNEL_MODE_AUTO = 0,
        HOMING_CHANNEL_MODE_MANUAL
    }
}
