/*
 * Int-sized flag for HandleSize.tz_enabled; zero, the default value, means no.
 */
namespace Tizen.TV.Security.DrmDecrypt
{
    public enum if_tz_enabled : int
    {
        TZ_ENABLED_NO  = 0,
        TZ_ENABLED_YES = 1,
    }
}
