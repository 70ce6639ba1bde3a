/*
 * Declares native entry points for SSO and billing in one library, plus a release function in a
 * bridge library. Each SSO or billing call returns a pointer to a native null-terminated string.
 * Common.PtrToStringUtf8 copies that string as UTF-8 and then releases it through
 * free_native_data.
 */
using System;
using System.Runtime.InteropServices;

internal static class Interop
{
    internal static class Libraries
    {
        public const string Sealayer = "libseal-app-fwk.so";
        public const string CommonBridge = "libdotnet-native-bridge.so";
    }

    internal static class Sso
    {
        [DllImport(Interop.Libraries.Sealayer, EntryPoint = "GetSSOLoginState", CharSet = CharSet.Ansi)]
        internal static extern IntPtr GetSSOLoginState();

        [DllImport(Interop.Libraries.Sealayer, EntryPoint = "GetSSOLoginInfo", CharSet = CharSet.Ansi)]
        internal static extern IntPtr GetSSOLoginInfo();

        /// <summary>
        /// String arguments are marshalled as ANSI, while the caller decodes the returned text as
        /// UTF-8.
        /// </summary>
        [DllImport(Interop.Libraries.Sealayer, EntryPoint = "ShowSSOPopup", CharSet = CharSet.Ansi)]
        internal static extern IntPtr ShowSSOPopup(int type, string payload, string callerid);
    }

    internal static class Billing
    {
        [DllImport(Interop.Libraries.Sealayer, EntryPoint = "BuyItem", CharSet = CharSet.Ansi)]
        internal static extern IntPtr BuyItem(string strAppid, string strType, string strDetail);
    }

    internal static class Common
    {
        /// <summary>
        /// Releases a string returned by the calls above, so the pointer must not be read
        /// afterward.
        /// </summary>
        [DllImport(Interop.Libraries.CommonBridge, EntryPoint = "free_native_data")]
        internal static extern void free_native_data(IntPtr data);
    }
}
