/*
 * Declares values exchanged with native system-settings code: a tap-and-hold delay choice, two
 * zero-based choice sets, and the callback signature through which native code reports which
 * setting key changed.
 */
using System;
using System.Runtime.InteropServices;
using Tizen;

namespace Tizen.TV.System.Information
{
    public enum SystemSettingsTapAndHoldDelay
    {
        Short = 500,
        Medium = 1000,
        Long = 1500,
    }

    public enum runtime_info_animated_guide_e
    {
        RUNTIME_INFO_ANIMATED_GUIDE_OFF = 0,
        RUNTIME_INFO_ANIMATED_GUIDE_ON = 1,
    }

    public enum runtime_info_motion_pointer_speed_e
    {
        RUNTIME_INFO_MOTION_POINTER_SPEED_LOW = 0,
        RUNTIME_INFO_MOTION_POINTER_SPEED_MEDIUM = 1,
        RUNTIME_INFO_MOTION_POINTER_SPEED_HIGH = 2,
    }

    /// <summary>
    /// The Cdecl convention must match the native caller, and a registered delegate must stay
    /// referenced or the garbage collector may free it.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void system_settings_changed_cb(SystemSettingsKey key, IntPtr userData);

}
