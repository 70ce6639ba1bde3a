/*
 * Names two disaster authorities, numbered from 1 so that 0 matches neither.
 */
namespace Tizen.TV.Broadcast.TVService.Types
{
    public enum EDisasterAuthority
    {
        DISASTER_AUTHORITY_BMKG = 1,
        DISASTER_AUTHORITY_BNPB = 2
    }
}
