/*
 * Gives names to settings error codes, which are negative integers; None has no explicit value, so
 * it is zero.
 */
namespace Tizen.TV.System.Information
{
    public enum SystemSettingsError
    {
        None,
        InvalidParameter = -22,
        OutOfMemory = -12,
        IOError = -5,
        PermissionDenied = -13,
        CallUnsupportedAPI = -22,
        LockscreenAppPasswordMode = -38141951
    }
}
