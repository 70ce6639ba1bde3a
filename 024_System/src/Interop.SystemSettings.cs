/*
 * Declares Cdecl imports that read and write system settings by SystemSettingsKey for int, bool,
 * double and string values. They also set and clear a change callback per key. Getters return the
 * value through out parameters, setters pass it by value, and each returns an int status.
 */
using Tizen.TV.System.Information;
using System;
using System.Runtime.InteropServices;
using static Interop;


internal static partial class Interop
{
    internal static partial class SystemSettings
    {
        /* Interface Of SystemSettings */
        [DllImport(Interop.Libraries.SystemSettings, EntryPoint = "system_settings_set_value_int", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int system_settings_set_value_int(SystemSettingsKey key, int value);
		
        [DllImport(Interop.Libraries.SystemSettings, EntryPoint = "system_settings_get_value_int", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int system_settings_get_value_int(SystemSettingsKey key, out int value);
		
        /// <summary>
        /// A bool passed by value uses default bool marshalling: four bytes holding zero or one.
        /// </summary>
        [DllImport(Interop.Libraries.SystemSettings, EntryPoint = "system_settings_set_value_bool", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int system_settings_set_value_bool(SystemSettingsKey key, bool value);
		
        [DllImport(Interop.Libraries.SystemSettings, EntryPoint = "system_settings_get_value_bool", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int system_settings_get_value_bool(SystemSettingsKey key, out bool value);
		
        [DllImport(Interop.Libraries.SystemSettings, EntryPoint = "system_settings_set_value_double", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int system_settings_set_value_double(SystemSettingsKey key, double value);
		
        [DllImport(Interop.Libraries.SystemSettings, EntryPoint = "system_settings_get_value_double", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int system_settings_get_value_double(SystemSettingsKey key, out double value);
		
        /// <summary>
        /// The string is marshalled as a native copy for the duration of the call.
        /// </summary>
        [DllImport(Interop.Libraries.SystemSettings, EntryPoint = "system_settings_set_value_string", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int system_settings_set_value_string(SystemSettingsKey key, string value);
		
        /// <summary>
        /// The returned native string is copied to managed memory, and the marshaller frees its
        /// buffer.
        /// </summary>
        [DllImport(Interop.Libraries.SystemSettings, EntryPoint = "system_settings_get_value_string", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int system_settings_get_value_string(SystemSettingsKey key, out string value);
		
        /// <summary>
        /// callback is a raw pointer that the caller builds and keeps alive. Because unset takes
        /// only the key, clearing happens per key rather than per callback.
        /// </summary>
        [DllImport(Interop.Libraries.SystemSettings, EntryPoint = "system_settings_set_changed_cb", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int system_settings_set_changed_cb(SystemSettingsKey key, IntPtr callback, IntPtr userData);
		
        [DllImport(Interop.Libraries.SystemSettings, EntryPoint = "system_settings_unset_changed_cb", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int system_settings_unset_changed_cb(SystemSettingsKey key);
    }
}
