/*
 * Binds the web app service library for launching and terminating web apps, for installing,
 * cancelling, uninstalling, updating and syncing them, and for reading the installed app list.
 * Most calls take a was_app_notify_cb plus a user-data pointer, and the native side reports
 * through that callback with an app id, a CallBackType, a progress value and a result. The sync
 * call also takes a list callback that receives app entries as a raw pointer and a count. The list
 * query hands its buffer back through an out pointer. Every import returns a native int status
 * that these declarations leave uninterpreted.
 */
using System;
using System.Runtime.InteropServices;

internal static class Interop
{
    internal static class Libraries
    {
        /// <summary>
        /// Every DllImport below names this constant, so they all resolve against the same shared
        /// object.
        /// </summary>
        public const string WebAppService = "libwas.so";
    }

    /// <summary>
    /// This delegate is marshaled to a cdecl function pointer. The managed delegate handed to
    /// native code must stay referenced for as long as the service may call it, because marshaling
    /// does not keep it alive, and a collected delegate leaves native code calling a dangling
    /// pointer.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate void was_app_notify_cb(string appId, CallBackType type, int progress, int result, IntPtr userData);

    /// <summary>
    /// Values are implicit and count from zero in declaration order, so they have to stay aligned
    /// with the numbers the native side sends. For example, WAS_EVENT_INSTALL_START is 0,
    /// WAS_EVENT_DOWNLOAD_PROGRESS is 1 and WAS_EVENT_INSTALL_SUCCESS is 10. Inserting or
    /// reordering a member shifts every later value.
    /// </summary>
    internal enum CallBackType
    {
        WAS_EVENT_INSTALL_START,
        WAS_EVENT_DOWNLOAD_PROGRESS,
        WAS_EVENT_DOWNLOAD_SUCCESS,
        WAS_EVENT_DOWNLOAD_FAILED,
        WAS_EVENT_DOWNLOAD_CANCELED,
        WAS_EVENT_INSTALL_PLUGIN,
        WAS_EVENT_DOWNLOAD_PLUGIN_FAILED,
        WAS_EVENT_INSTALL_PLUGIN_SUCCESS,
        WAS_EVENT_INSTALL_PLUGIN_FAILED,
        WAS_EVENT_INSTALL_PROGRESS,
        WAS_EVENT_INSTALL_SUCCESS,
        WAS_EVENT_INSTALL_FALIED,
        WAS_EVENT_UNINSTALL_START,
        WAS_EVENT_UNINSTALL_PROGRESS,
        WAS_EVENT_UNINSTALL_SUCCESS,
        WAS_EVENT_UNINSTALL_FAILED,
        WAS_EVENT_INSTALL_CANCELED_SUCCESS,
        WAS_EVENT_INSTALL_CANCELED_FAILED,
        WAS_EVENT_MULTI_UNINSTALL_START,
        WAS_EVENT_MULTI_UNINSTALL_PROGRESS,
        WAS_EVENT_MULTI_UNINSTALL_CANCELED,
        WAS_EVENT_MULTI_UNINSTALL_COMPLETE,
        WAS_EVENT_CANCEL_MULTI_UNINSTALL_COMPLETE,
        WAS_EVENT_APP_SYNC_COMPLETED,
        WAS_EVENT_APP_SYNC_UNINSTALL_COMPLETED,
        WAS_EVENT_APP_SYNC_INSTALL_COMPLETED,
        WAS_EVENT_APP_SYNC_FAILED,
        WAS_EVENT_RM_RESTORE_SUCCESS,
        WAS_EVENT_RM_RESTORE_FAILED,
        WAS_EVENT_APP_AUTO_UPDATE_COMPLETE,
        /// <summary>
        /// The launch-lifecycle events come after the install, sync and restore ones, which makes
        /// WAS_EVENT_LAUNCH_START equal to 30 and WAS_EVENT_RESUME_FAILED equal to 37.
        /// </summary>
        WAS_EVENT_LAUNCH_START,
        WAS_EVENT_LAUNCHED,
        WAS_EVENT_SHOWED,
        WAS_EVENT_LAUNCH_FAILED,
        WAS_EVENT_TERMINATE,
        WAS_EVENT_TERMINATE_FAILED,
        WAS_EVENT_RESUME,
        WAS_EVENT_RESUME_FAILED,
    }

    /// <summary>
    /// Sequential layout mirrors a native struct, so field order and widths must match it exactly:
    /// seventeen string fields that marshal as pointers to native strings, then two uints, then
    /// twenty-five ints. Moving or retyping one field shifts the offset of every field after it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct AppInfoData
    {
        public string app_id;
        public string app_tizen_id;
        public string app_version;
        public string app_title;
        public string app_runtitle;
        public string app_package_name;
        public string app_installed_path;
        public string app_icon_path;
        public string app_panel_icon_path;
        public string install_date;
        public string app_widget_category;
        public string type;
        public string icon_colorpick;
        public string title_font_colorpick;
        public string app_firstscreen_icon_path;
        public string gamepad;
        public string firstscreen_icon_dir;
        public uint app_size;
        public uint use_count;
        public int app_index;
        public int app_featured;
        public int app_type;
        public int installState;
        public int is_hidden;
        public int is_support_voice;
        public int is_support_gesture;
        public int is_network;
        public int is_removable;
        public int is_display;
        public int is_multi_screen;
        public int is_lock;
        public int rating;
        public int is_premium_game;
        public int is_need_login;
        public int is_need_update;
        public int installed_source_type;
        public int is_updated;
        public int is_ticker;
        public int is_multi_screen2;
        public int is_multi_tasking;
        public int is_usb_app;
        public int is_age_auth;
        public int app_age_limit;
        public int is_need_uninstall;
    }

    /// <summary>
    /// The five launch variants share one signature (app id, payload, caller id, notify callback
    /// and user data) and differ only in the native entry point they call.
    /// </summary>
    internal static class WASLauncherAPI
    {
        [DllImport(Libraries.WebAppService, EntryPoint = "was_launch_web_app")]
        internal static extern int WASLaunchWebApp(string id, string payload, string callerId, was_app_notify_cb callback, IntPtr userData);

        [DllImport(Libraries.WebAppService, EntryPoint = "was_launch_web_app_by_runtitle")]
        internal static extern int WASLaunchWebAppByRuntitle(string id, string payload, string callerId, was_app_notify_cb callback, IntPtr userData);

        [DllImport(Libraries.WebAppService, EntryPoint = "was_force_launch_web_app")]
        internal static extern int WASForceLaunchWebApp(string id, string payload, string callerId, was_app_notify_cb callback, IntPtr userData);

        [DllImport(Libraries.WebAppService, EntryPoint = "was_launch_web_app_for_deeplink")]
        internal static extern int WASLaunchWebAppForDeepLink(string id, string payload, string callerId, was_app_notify_cb callback, IntPtr userData);

        [DllImport(Libraries.WebAppService, EntryPoint = "was_launch_web_app_for_preload")]
        internal static extern int WASLaunchWebAppForPreload(string id, string payload, string callerId, was_app_notify_cb callback, IntPtr userData);

        /// <summary>
        /// Terminate takes only the id and no callback, so its int return is the only result it
        /// gives.
        /// </summary>
        [DllImport(Libraries.WebAppService, EntryPoint = "was_terminate_app")]
        internal static extern int WASTerminateApp(string id);
    }

    internal static class WASManagerAPI
    {
        /// <summary>
        /// The entries arrive as a raw pointer and a count rather than as marshaled objects, so the
        /// callee reads them from appsinfo itself. userData comes first here but last in
        /// was_app_notify_cb, so the two delegate types are not interchangeable.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void was_app_list_cb(IntPtr userData, int result, IntPtr appsinfo, uint count);

        /// <summary>
        /// Wraps a single string, so the id crosses as a struct holding a string pointer; install,
        /// cancel, uninstall and update each take it by value.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        internal struct was_app_id_s
        {
            public string id;
        }

        /// <summary>
        /// Sync is the only call that takes both callback kinds: the list callback and the notify
        /// callback.
        /// </summary>
        [DllImport(Libraries.WebAppService, EntryPoint = "was_app_sync")]
        internal static extern int WASAppSync(was_app_list_cb listCallback, was_app_notify_cb callback, IntPtr userData);

        [DllImport(Libraries.WebAppService, EntryPoint = "was_install_web_app")]
        internal static extern int WASInstallWebApp(was_app_id_s id, string installPath, string option, was_app_notify_cb callback, IntPtr userData);

        [DllImport(Libraries.WebAppService, EntryPoint = "was_cancel_install_web_app")]
        internal static extern int WASCancelInstallWebApp(was_app_id_s id, was_app_notify_cb callback, IntPtr userData);

        [DllImport(Libraries.WebAppService, EntryPoint = "was_uninstall_web_app")]
        internal static extern int WASUninstallWebApp(was_app_id_s id, was_app_notify_cb callback, IntPtr userData);

        [DllImport(Libraries.WebAppService, EntryPoint = "was_update_web_app")]
        internal static extern int WASUpdateWebApp(was_app_id_s id, was_app_notify_cb callback, IntPtr userData);
    }

    internal static class WASDBAPI
    {
        /// <summary>
        /// The filter is passed by value, and its three ints must keep this order to line up with
        /// the native struct.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        internal struct was_app_filter_s
        {
            public int app_featured;
            public int is_premium_game;
            public int app_type;
        }

        /// <summary>
        /// Only WAS_APP_VIEWMODE_CUSTOM is declared, with value 0, so it is the one view mode
        /// callers can name.
        /// </summary>
        internal enum was_app_viewmode_e
        {
            WAS_APP_VIEWMODE_CUSTOM,
        }

        /// <summary>
        /// offset and max go as plain ints. The list comes back unmarshaled as an unmanaged pointer
        /// in appList, and totalCount as a second out value. The _0 suffix belongs only to the
        /// managed name; the entry point is was_get_app_list.
        /// </summary>
        [DllImport(Libraries.WebAppService, EntryPoint = "was_get_app_list")]
        internal static extern int WASGetAppList_0(was_app_filter_s filter, was_app_viewmode_e viewmode, int offset, int max, out IntPtr appList, out int totalCount);
    }
}
