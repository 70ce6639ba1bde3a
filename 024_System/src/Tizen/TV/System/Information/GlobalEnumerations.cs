/*
 * Declares enumerations and a native callback delegate for runtime information interop. Members
 * without explicit values are numbered from zero in declaration order, so reordering them changes
 * their values.
 */
using System;
using System.Runtime.InteropServices;

namespace Tizen.TV.System.Information
{
    public enum RuntimeInfoAudioJackStatusE 
    {
        RUNTIME_INFO_AUDIO_JACK_STATUS_UNCONNECTED,
        RUNTIME_INFO_AUDIO_JACK_STATUS_CONNECTED_3WIRE,
        RUNTIME_INFO_AUDIO_JACK_STATUS_CONNECTED_4WIRE,
    }

    /// <summary>
    /// Cdecl lets native code call this delegate with the C calling convention. Any delegate passed
    /// to native code as this type must stay referenced while native code may still call it.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void RuntimeInfoChangedCb(RuntimeInfoKeyE key, IntPtr user_data);

    /// <summary>
    /// Each member has an explicit value, so their order does not matter. Success is zero and every
    /// failure is negative.
    /// </summary>
    public enum RuntimeInfoErrorE 
    {
        RUNTIME_INFO_ERROR_NONE = 0,
        RUNTIME_INFO_ERROR_INVALID_PARAMETER = -22,
        RUNTIME_INFO_ERROR_OUT_OF_MEMORY = -12,
        RUNTIME_INFO_ERROR_IO_ERROR = -5,
        RUNTIME_INFO_ERROR_REMOTE_IO = -121,
        RUNTIME_INFO_ERROR_PERMISSION_DENIED = -13,
        RUNTIME_INFO_ERROR_NOT_SUPPORTED = -1073741822,
    }

    /// <summary>
    /// Sunday is 0 and Saturday is 6, the same numbering as System.DayOfWeek.
    /// </summary>
    public enum RuntimeInfoFirstDayOfWeekE 
    {
        RUNTIME_INFO_FIRST_DAY_OF_WEEK_SUNDAY,
        RUNTIME_INFO_FIRST_DAY_OF_WEEK_MONDAY,
        RUNTIME_INFO_FIRST_DAY_OF_WEEK_TUESDAY,
        RUNTIME_INFO_FIRST_DAY_OF_WEEK_WEDNESDAY,
        RUNTIME_INFO_FIRST_DAY_OF_WEEK_THURSDAY,
        RUNTIME_INFO_FIRST_DAY_OF_WEEK_FRIDAY,
        RUNTIME_INFO_FIRST_DAY_OF_WEEK_SATURDAY
    }

    public enum RuntimeInfoGpsStatusE 
    {
        RUNTIME_INFO_GPS_STATUS_DISABLED,
        RUNTIME_INFO_GPS_STATUS_SEARCHING,
        RUNTIME_INFO_GPS_STATUS_CONNECTED
    }
}
