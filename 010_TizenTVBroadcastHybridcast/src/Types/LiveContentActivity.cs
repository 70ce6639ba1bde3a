/*
 * Numbers the live content slots passed as activityID to ILive and IServiceFinder.
 */
namespace Tizen.TV.Broadcast.Hybridcast.Types
{
    public enum LiveContentActivity
    {
        SlotUnknown = -1,
        Slot0 = 0,
        Slot1 = 1,
        /// <summary>
        /// SlotMax equals the count of real slots, Slot0 and Slot1.
        /// </summary>
        SlotMax = 2
    }
}
