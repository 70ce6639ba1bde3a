/*
 * CDM status codes; E_NEED_KEY follows E_SUCCESS, so it equals 1.
 */
namespace Tizen.TV.Security.DrmDecrypt
{
    public enum eCDMReturnType : int
    {
        E_ERROR   = -1,
        E_SUCCESS = 0,
        E_NEED_KEY,
        E_MAX     = 999,
    };
}
