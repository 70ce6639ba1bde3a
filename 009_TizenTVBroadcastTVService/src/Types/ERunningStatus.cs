/*
 * Running states: -1 is undefined and the rest run from 1 to 5, which leaves 0, the default value,
 * without a name.
 */
namespace Tizen.TV.Broadcast.TVService.Types
{
    public enum ERunningStatus
    {
        RUNNING_STATUS_UNDEFINED = -1,
        RUNNING_STATUS_NOT_RUNNING = 1,
        RUNNING_STATUS_STARTS_SOON,
        RUNNING_STATUS_PAUSING,
        RUNNING_STATUS_RUNNING,
        RUNNING_STATUS_OFF_AIR
    };
}
