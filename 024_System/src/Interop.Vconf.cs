/*
 * P/Invoke bindings to the vconf native library, giving typed get and set calls by string key plus
 * registering and removing change callbacks. Each call returns an int status, which the Vconf
 * wrapper treats as success when zero. The numeric and bool getters return their value through out
 * parameters.
 */
using System;
using System.Runtime.InteropServices;

internal static partial class Interop
{
    internal static partial class Vconf
    {
        [DllImport(Libraries.Vconf, EntryPoint = "vconf_set_bool", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int vconf_set_bool(string in_key, bool in_val);

        [DllImport(Libraries.Vconf, EntryPoint = "vconf_get_bool", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int vconf_get_bool(string in_key, out bool out_val);

        [DllImport(Libraries.Vconf, EntryPoint = "vconf_set_int", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int vconf_set_int(string in_key, int in_val);

        [DllImport(Libraries.Vconf, EntryPoint = "vconf_get_int", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int vconf_get_int(string in_key, out int out_val);

        [DllImport(Libraries.Vconf, EntryPoint = "vconf_set_dbl", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int vconf_set_dbl(string in_key, double in_val);

        [DllImport(Libraries.Vconf, EntryPoint = "vconf_get_dbl", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int vconf_get_dbl(string in_key, out double out_val);

        [DllImport(Libraries.Vconf, EntryPoint = "vconf_set_str", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int vconf_set_str(string in_key, string in_val);

        /// <summary>
        /// Returns a native pointer rather than a string; the wrapper reads it as UTF-8 up to the
        /// zero byte, frees it with free_native_data, and turns a null pointer into an empty
        /// string.
        /// </summary>
        [DllImport(Libraries.Vconf, EntryPoint = "vconf_get_str", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr vconf_get_str(string in_key);

        /// <summary>
        /// Taking System.Delegate lets any delegate type be marshaled as the callback; the wrapper
        /// keeps each successfully registered delegate in a list.
        /// </summary>
        [DllImport(Libraries.Vconf, EntryPoint = "vconf_notify_key_changed", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int vconf_notify_key_changed(string in_key, System.Delegate in_cb, IntPtr userdata);

        /// <summary>
        /// Give the same delegate that was registered.
        /// </summary>
        [DllImport(Libraries.Vconf, EntryPoint = "vconf_ignore_key_changed", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int vconf_ignore_key_changed(string in_key, System.Delegate in_cb);
    }
}
