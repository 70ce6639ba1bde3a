/*
 * Monitoring modes numbered from 0; MONITORING_INVALID takes 0, so an unset field reads as
 * invalid.
 */
namespace Tizen.TV.Broadcast.TVService.Types
{
    public enum EProgramMonitoringType
    {
        MONITORING_INVALID,
        MONITORING_START_STOP_CHANGE,
        MONITORING_CHANGE_ONLY
    };
}
