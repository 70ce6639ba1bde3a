using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Tizen.TV.Service.Settings
{
    public class Settings
    {
        public Settings()
        {
        }

        /// <summary>
        /// Set visibility False and Enable False for the Setting menu
        /// </summary>
        /// <param name="menuID">ID of the menu to disable</param>
        /// <param name="appName">Name of the application where the menu item created</param>
        public static void DisableItem(string menuID, string appName)
        {
            Interop.BridgeAPI.CSharpDisableItem(menuID, appName);
        }

        /// <summary>
        /// Set visibility True and Enable True for the Setting menu or submenu
        /// </summary>
        /// <param name="menuID">ID of the menu to enable</param>
        /// <param name="appName">Name of the application where the menu item created</param>
        public static void EnableItem(string menuID, string appName)
        {
            Interop.BridgeAPI.CSharpEnableItem(menuID, appName);
        }

        /// <summary>
        /// Disable list of menu items
        /// </summary>
        /// <param name="menuIDs">List of menu IDs to Disable</param>
        /// <param name="nItemNum">Number of menus to be disabled</param>
        /// <param name="appName">Name of the application where the menu item created</param>
        public static void DisableItemsByList(string[] menuIDs, int nItemNum, string appName)
        {
            Interop.BridgeAPI.CSharpDisableItemsByList(menuIDs, nItemNum, appName);
        }

        /// <summary>
        ///Remove Items visibility False and Enable False Which are belongs to appname
        /// </summary>
        /// <param name="appName">Name of the application where the menu item created</param>
        public static void RemoveDisabledItemsByAppname(string appName)
        {
            Interop.BridgeAPI.CSharpRemoveDisabledItemsByAppname(appName);
        }

        /// <summary>
        ///Get the Items which is Disabled
        /// </summary>
        /// <param name="itemsList">List of the disabled menu IDs</param>
        public static void GetDisabledItemsList(out List<string> itemsList)
        {
            IntPtr ptrStr = Interop.BridgeAPI.CSharpGetDisabledItemsList();
            if(ptrStr == IntPtr.Zero)
            {
                throw new NullReferenceException("Return Null");
            }
            string Value = Marshal.PtrToStringAnsi(ptrStr);

            string[] items = Value.Split(';');
            int nLen = items.Length;
            List<string> itemList = new List<string>();
            for (int i = 0; i < nLen - 1; i++)
            {
                itemList.Add(items[i]);
            }
            itemsList = itemList;
        }

        /// <summary>
        /// Check for the Menu item which is Enabled(Enable True)
        /// </summary>
        /// <param name="menuID">MenuID to check</param>
        public static bool IsItemEnabled(string menuID)
        {
            return Interop.BridgeAPI.CSharpIsItemEnabled(menuID);
        }

        /// <summary>
        /// Get the current value of the Enable for menu item
        /// </summary>
        /// <param name="menuID">MenuID for the Enable</param>
        /// <param name="bItemEnable">Variable to return enable value of the menu item</param>
        public static bool GetItemEnable(string menuID, out bool bItemEnable)
        {
            bool Value = false;
            bool ret = Interop.BridgeAPI.CSharpGetItemEnable(menuID, out Value);
            bItemEnable = Value;
            return ret;
        }

        /// <summary>
        /// Get the current value of the Enable for full path of the subitem of the menu
        /// </summary>
        /// <param name="menuID">MenuID of  submenu</param>
        /// <param name="bItemEnable">Variable to return enable value of the menu item</param>
        public static bool GetItemPathEnable(string menuID, out bool bItemEnable)
        {
            bool Value = false;
            bool ret = Interop.BridgeAPI.CSharpGetItemPathEnable(menuID, out Value);
            bItemEnable = Value;
            return ret;
        }

        /// <summary>
        /// Get the current value of the Visible for menu item
        /// </summary>
        /// <param name="menuID">MenuID for the Visible</param>
        /// <param name="bItemVisible">Variable to return visible value of the menu item</param>
        public static bool GetItemVisible(string menuID, out bool bItemVisible)
        {
            bool Value = false;
            bool ret = Interop.BridgeAPI.CSharpGetItemVisible(menuID, out Value);
            bItemVisible = Value;
            return ret;
        }

        /// <summary>
        /// Get the current value of the Visible for full path of the subitem of the menu
        /// </summary>
        /// <param name="menuID">menuID of submenu</param>
        /// <param name="bItemVisible">Variable to return visible value of the menu item</param>
        public static bool GetItemPathVisible(string menuID, out bool bItemVisible)
        {
            bool Value = false;
            bool ret = Interop.BridgeAPI.CSharpGetItemPathVisible(menuID, out Value);
            bItemVisible = Value;
            return ret;
        }
    }
}
