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
        internal static extern bool
        CSharpIsItemEnabled(string menuID);

        // bool CSharpGetItemEnable(const char *menuID, bool *bItemEnable);
        [DllImport(Libraries.SettingsAPI, EntryPoint = "CSharpGetItemEnable")]
        internal static extern bool
        CSharpGetItemEnable(string menuID, out bool bItemEnable);

        // bool CSharpGetItemPathEnable(const char *menuID, bool *bItemEnable);
        [DllImport(Libraries.SettingsAPI, EntryPoint = "CSharpGetItemPathEnable")]
        internal static extern bool
        CSharpGetItemPathEnable(string menuID, out bool bItemEnable);

        // bool CSharpGetItemVisible(const char *menuID, bool *bItemVisible);
        [DllImport(Libraries.SettingsAPI, EntryPoint = "CSharpGetItemVisible")]
        internal static extern bool
        CSharpGetItemVisible(string menuID, out bool bItemVisible);

        // bool CSharpGetItemPathVisible(const char *menuID, bool *bItemVisible);
        [DllImport(Libraries.SettingsAPI, EntryPoint = "CSharpGetItemPathVisible")]
        internal static extern bool
        CSharpGetItemPathVisible(string menuID, out bool bItemVisible);
    }
}
