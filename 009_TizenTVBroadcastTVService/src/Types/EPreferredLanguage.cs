/*
 * Primary is 0 and secondary is 1; MAX_PREFERRED_LANGUAGE equals 2, the count of real entries.
 */
namespace Tizen.TV.Broadcast.TVService.Types
{
    public enum EPreferredLanguage
    {
        PRIMARY_LANGUAGE = 0,
        SECONDARY_LANGUAGE,
        MAX_PREFERRED_LANGUAGE
    };
}
