/*
 * Declares the native entry points behind every public Mbr method: each extern maps one-to-one
 * onto a symbol of the shared library and is called from exactly one wrapper. The runtime marshals
 * enums as their underlying ints and a bool return as a 4-byte native BOOL.
 */
using System;
using Tizen.TV.System.Mbr;

internal static class Interop
{
    internal static class Libraries
    {
        /// <summary>
        /// Each DllImport below spells out its library path itself. Retargeting the library
        /// therefore means editing every attribute as well as this constant.
        /// </summary>
        public const string Mbr = "/usr/lib/libmbr.so.0";
    }

    internal static class Mbr
    {
        /// <summary>
        /// The native return is read as an int and reinterpreted as MbrActivityIndex without
        /// validation.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(Libraries.Mbr, EntryPoint = "mbr_get_activity_index")]
        internal static extern MbrActivityIndex mbr_get_activity_index();

        [System.Runtime.InteropServices.DllImport(Libraries.Mbr, EntryPoint = "mbr_send_channel_number")]
        internal static extern bool mbr_send_channel_number(int major, int minor); 

        [System.Runtime.InteropServices.DllImport(Libraries.Mbr, EntryPoint = "mbr_is_supported")]
        internal static extern bool mbr_is_supported();

        [System.Runtime.InteropServices.DllImport(Libraries.Mbr, EntryPoint = "mbr_send_channel_number_with_source_type")]
        internal static extern bool mbr_send_channel_number_with_source_type(int major, int minor, int sourceType);

        [System.Runtime.InteropServices.DllImport(Libraries.Mbr, EntryPoint = "mbr_send_key_index")]
        internal static extern bool mbr_send_key_index(MbrKeyIndex keyIndex, MbrDeviceType deviceType, bool fromIR);

        [System.Runtime.InteropServices.DllImport(Libraries.Mbr, EntryPoint = "mbr_set_activity_index")]
        internal static extern bool mbr_set_activity_index(MbrActivityIndex index);

        /// <summary>
        /// The returned pointer addresses an ANSI JSON string. The managed caller copies it and
        /// then releases it with Marshal.FreeHGlobal, so the buffer is owned by the managed side
        /// once returned.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(Libraries.Mbr, EntryPoint = "CS_mbr_get_activity_info")]
        internal static extern IntPtr CS_mbr_get_activity_info();

        [System.Runtime.InteropServices.DllImport(Libraries.Mbr, EntryPoint = "CS_mbr_get_activity_number")]
        internal static extern int CS_mbr_get_activity_number();

        [System.Runtime.InteropServices.DllImport(Libraries.Mbr, EntryPoint = "CS_mbr_get_current_activity_info")]
        internal static extern IntPtr CS_mbr_get_current_activity_info();

        [System.Runtime.InteropServices.DllImport(Libraries.Mbr, EntryPoint = "CS_mbr_get_activity_info_by_source_for_stb")]
        internal static extern IntPtr CS_mbr_get_activity_info_by_source_for_stb(int sourceType);

        [System.Runtime.InteropServices.DllImport(Libraries.Mbr, EntryPoint = "CS_mbr_get_activity_info_for_last_stb")]
        internal static extern IntPtr CS_mbr_get_activity_info_for_last_stb();

        [System.Runtime.InteropServices.DllImport(Libraries.Mbr, EntryPoint = "mbr_is_supported_keycode")]
        internal static extern bool mbr_is_supported_keycode(int keyCode);

        /// <summary>
        /// The delegate is converted to a native function pointer using the Cdecl convention
        /// declared on MBREventCallBack. userData is an opaque pointer passed through untouched.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(Libraries.Mbr, EntryPoint = "CS_mbr_register_event_callback")]
        internal static extern bool CS_mbr_register_event_callback(MBREventCallBack callBack, IntPtr userData, ReceiveType receiveType);

        [System.Runtime.InteropServices.DllImport(Libraries.Mbr, EntryPoint = "CS_mbr_unregister_event_callback")]
        internal static extern bool CS_mbr_unregister_event_callback(MBREventCallBack callBack, IntPtr userData);

        [System.Runtime.InteropServices.DllImport(Libraries.Mbr, EntryPoint = "mbr_powersync")]
        internal static extern void mbr_powersync(int nSourceType);

        /// <summary>
        /// The two strings use default string marshalling and are valid only for the duration of
        /// this call.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(Libraries.Mbr, EntryPoint = "CS_mbr_setting_for_UT")]
        internal static extern void CS_mbr_setting_for_UT(MbrDeviceType deviceType, MbrActivityMode activityMode, string brandName, string codesetName, int sourceType);
    }
}
