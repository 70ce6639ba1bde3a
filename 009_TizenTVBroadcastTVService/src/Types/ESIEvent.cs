/*
 * Two event codes: TVS_SI_MAP_DONE is 0 and TVS_SI_NO_PSI is 1.
 */
namespace Tizen.TV.Broadcast.TVService.Types
{
    public enum ESIEvent
    {
            TVS_SI_MAP_DONE = 0,
            TVS_SI_NO_PSI = 1,
    };
}
