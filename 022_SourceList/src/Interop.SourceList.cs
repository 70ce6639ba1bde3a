/*
 * Declares cdecl P/Invoke bindings to a native library that lists TV input sources, switches
 * between them, reads and writes per-source edit names and device types, and registers a change
 * callback. SourceList wraps these calls: it parses the returned strings as JSON and turns a false
 * bool into an exception.
 */
using System.Runtime.InteropServices;

internal static class Interop
{
    internal static class Libraries
    {
        /// <summary>
        /// Absolute path resolved when a binding is first called, so a missing library fails at
        /// that call rather than at startup.
        /// </summary>
        public const string SourceAPI = "/usr/lib/libsource-api.so";
    }
    internal static class SourceAPI
    {
        [DllImport(Libraries.SourceAPI, CallingConvention = CallingConvention.Cdecl)]
        internal static extern string get_source_list();

        [DllImport(Libraries.SourceAPI, CallingConvention = CallingConvention.Cdecl)]
        internal static extern string get_usb_data(string strUniqueKey);

        /// <summary>
        /// SourceList passes -2 as the default MBR activity index for this and the other
        /// index-taking calls.
        /// </summary>
        [DllImport(Libraries.SourceAPI, CallingConvention = CallingConvention.Cdecl)]
        internal static extern string get_edit_name(int nSourceType, int nMbrActivityIndex);

        [DllImport(Libraries.SourceAPI, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int get_device_type(int nSourceType, int nMbrActivityIndex);

        [DllImport(Libraries.SourceAPI, CallingConvention = CallingConvention.Cdecl)]
        internal static extern bool set_edit_name(int nSourceType, string strSourceName, int nMbrActivityIndex);

        [DllImport(Libraries.SourceAPI, CallingConvention = CallingConvention.Cdecl)]
        internal static extern bool set_device_type(int nSourceType, int nDeviceType, int nMbrActivityIndex);

        [DllImport(Libraries.SourceAPI, CallingConvention = CallingConvention.Cdecl)]
        internal static extern bool connect_source(int nSourceType);

        [DllImport(Libraries.SourceAPI, CallingConvention = CallingConvention.Cdecl)]
        internal static extern bool connect_source_with_uniquekey(int nSourceType, string strUniqueKey);

        /// <summary>
        /// Native code keeps this delegate after returning, so SourceList stores it in a static
        /// field until unregistering.
        /// </summary>
        [DllImport(Libraries.SourceAPI, CallingConvention = CallingConvention.Cdecl)]
        internal static extern void register_sourcelist_changed_callback(Tizen.TV.Service.SourceList.SourceListChanged callback);

        [DllImport(Libraries.SourceAPI, CallingConvention = CallingConvention.Cdecl)]
        internal static extern void unregister_sourcelist_changed_callback();
    }
}
