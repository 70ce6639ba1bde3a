/*
 * Marks an emergency warning signal as ended (0) or started (1).
 */
namespace Tizen.TV.Broadcast.TVService.Types
{
    public enum EEmergencyWarningSignalState
    {
        EWS_END = 0,
        EWS_START
    }
}
