using System;
using System.Runtime.InteropServices;

internal static partial class Interop
{
    internal static partial class BridgeAPI
    {
        // bool CSharpDisableItem(const char* menuID, const char* appName);
        [DllImport(Libraries.SettingsAPI, EntryPoint = "CSharpDisableItem")]
        internal static extern void
        CSharpDisableItem(string menuID, string appName);

        // bool CSharpEnableItem(const char* menuID, const char* appName);
        [DllImport(Libraries.SettingsAPI, EntryPoint = "CSharpEnableItem")]
        internal static extern void
        CSharpEnableItem(string menuID, string appName);

        // bool CSharpDisableItemsByList(const char** menuID, int nLenght, const char* appName);
        [DllImport(Libraries.SettingsAPI, EntryPoint = "CSharpDisableItemsByList")]
        internal static extern void
        CSharpDisableItemsByList(string[] menuID, int nLenght, string appName);

        // bool CSharpRemoveDisabledItemsByAppname(const char* appName);
        [DllImport(Libraries.SettingsAPI, EntryPoint = "CSharpRemoveDisabledItemsByAppname")]
        internal static extern void
        CSharpRemoveDisabledItemsByAppname(string appName);

        [DllImport(Libraries.SettingsAPI, EntryPoint = "CSharpGetDisabledItemsList")]
        internal static extern IntPtr
        CSharpGetDisabledItemsList();

        // bool CSharpIsItemEnabled(const char *menuID);
        [DllImport(Libraries.SettingsAPI, EntryPoint = "CSharpIsItemEnabled")]
        [return: MarshalAs(UnmanagedType.I1)]
        internal static extern bool
        CSharpIsItemEnabled(string menuID);

        // bool CSharpGetItemEnable(const char *menuID, bool *bItemEnable);
        [DllImport(Libraries.SettingsAPI, EntryPoint = "CSharpGetItemEnable")]
        [return: MarshalAs(UnmanagedType.I1)]
        internal static extern bool
        CSharpGetItemEnable(string menuID, [MarshalAs(UnmanagedType.I1)] out bool bItemEnable);

        // bool CSharpGetItemPathEnable(const char *menuID, bool *bItemEnable);
        [DllImport(Libraries.SettingsAPI, EntryPoint = "CSharpGetItemPathEnable")]
        [return: MarshalAs(UnmanagedType.I1)]
        internal static extern bool
        CSharpGetItemPathEnable(string menuID, [MarshalAs(UnmanagedType.I1)] out bool bItemEnable);

        // bool CSharpGetItemVisible(const char *menuID, bool *bItemVisible);
        [DllImport(Libraries.SettingsAPI, EntryPoint = "CSharpGetItemVisible")]
        [return: MarshalAs(UnmanagedType.I1)]
        internal static extern bool
        CSharpGetItemVisible(string menuID, [MarshalAs(UnmanagedType.I1)] out bool bItemVisible);

        // bool CSharpGetItemPathVisible(const char *menuID, bool *bItemVisible);
        [DllImport(Libraries.SettingsAPI, EntryPoint = "CSharpGetItemPathVisible")]
        [return: MarshalAs(UnmanagedType.I1)]
        internal static extern bool
        CSharpGetItemPathVisible(string menuID, [MarshalAs(UnmanagedType.I1)] out bool bItemVisible);
    }
}
