/*
 * Ranks disaster status from caution (1) through alert (2) to warning (3); 0 has no name.
 */
namespace Tizen.TV.Broadcast.TVService.Types
{
    public enum EDisasterStatus
    {
        DISASTER_STATUS_CAUTION = 1,
        DISASTER_STATUS_ALERT = 2,
        DISASTER_STATUS_WARNING = 3
    }
}
