/*
 * Holds the metadata of one app-store entry and fills it from a native `Interop.AppInfoData`
 * record. Three internal constructors create instances: one empty, one with only the store ID, and
 * one that copies every native field. The first five properties have internal setters, so callers
 * outside the assembly can only read them. The rest have public setters. Numeric flags keep their
 * raw integer values, and only the lock state is also exposed as a bool.
 */
using System;
using Tizen.Applications;

namespace Tizen.TV.DownloadableApplications
{
    /// <summary>
    /// Represents the downloadable application in the app store.
    /// </summary>
    public class DownloadableApp
    {
        /// <summary>
        /// Gets the app ID of this downloadable application.
        /// </summary>
        /// <since_tizen> 3 </since_tizen>
        public string AppId { get; internal set; }

        /// <summary>
        /// Gets the store ID of this downloadable application.
        /// </summary>
        /// <since_tizen> 3 </since_tizen>
        public string StoreId { get; internal set; }

        /// <summary>
        /// Gets the version of this downloadable application.
        /// </summary>
        /// <since_tizen> 3 </since_tizen>
        public string Version { get; internal set; }

        /// <summary>
        /// Gets the title of this downloadable application.
        /// </summary>
        /// <since_tizen> 3 </since_tizen>
        public string Title { get; internal set; }

        /// <summary>
        /// Indicates whether the application is locked.
        /// </summary>
        /// <remarks>This is applicable only for Tizen 3.0 TV profile.</remarks>
        /// <since_tizen> 3 </since_tizen>
        public bool IsLocked { get; internal set; }

        /// <summary>
        /// Unlike the five properties above, these can be changed by any caller after construction.
        /// Only the `AppInfoData` constructor fills them. The other constructors leave them at
        /// their defaults.
        /// </summary>
        public string InstalledPath { set; get; }
        public string IconPath { set; get; }
        public string AppsPanelIconPath { set; get; }
        public string InstallDate { set; get; }
        public string PackageName { set; get; }
        public string WidgetCategory { set; get; }
        public string Runtitle { set; get; }
        public string Type { set; get; }
        public string IconColorPick { set; get; }
        public string TitleFontColorPick { set; get; }
        public string FirstscreenIconPath { set; get; }
        public string Gamepad { set; get; }
        public string FirstscreenIconDir { set; get; }
        /// <summary>
        /// `Size` and `UseCount` are unsigned, while the other numeric properties below are signed
        /// ints. Each takes the matching native value as it is, with no conversion or range check.
        /// </summary>
        public uint Size { set; get; }
        public uint UseCount { set; get; }
        public int AppIndex { set; get; }
        public int Featured { set; get; }
        public int AppType { set; get; }
        public int InstallState { set; get; }
        /// <summary>
        /// These `Is*` members are ints copied unchanged from the native record, not bools. Callers
        /// compare them numerically. `IsLocked` is the only flag here given a bool form.
        /// </summary>
        public int IsHidden { set; get; }
        public int IsSupportVoice { set; get; }
        public int IsSupportGesture { set; get; }
        public int IsNetwork { set; get; }
        public int IsRemovable { set; get; }
        public int IsDisplay { set; get; }
        public int IsMultiScreen { set; get; }
        public int IsLock { set; get; }
        public int Rating { set; get; }
        public int IsPremiumGame { set; get; }
        public int IsNeedLogin { set; get; }
        public int IsNeedUpdate { set; get; }
        public int InstalledSourceType { set; get; }
        public int IsUpdated { set; get; }
        public int IsTicker { set; get; }
        public int IsMultiScreen2 { set; get; }
        public int IsMultiTasking { set; get; }
        public int IsUSBApp { set; get; }
        public int IsAgeAuth { set; get; }
        public int AgeLimit { set; get; }
        public int IsNeedUninstall { set; get; }



        /// <summary>
        /// Every property keeps its default: null for strings, zero for numbers, and false for
        /// `IsLocked`.
        /// </summary>
        internal DownloadableApp()
        {
        }

        /// <summary>
        /// Only `StoreId` is set. `AppId`, `Title`, `Version` and all the other properties stay
        /// null or zero.
        /// </summary>
        internal DownloadableApp(string storeId)
        {
            this.StoreId = storeId;
        }

        /// <summary>
        /// Copies the native record field by field into the properties, so nothing here reads from
        /// the native side again later. A null string field in `data` gives a null property.
        /// </summary>
        internal DownloadableApp(global::Interop.AppInfoData data)
        {
            // The store ID comes from the native `app_id`, while `AppId` below comes from
            // `app_tizen_id`. Keep this crossed mapping when adding fields.
            this.StoreId = data.app_id;
            this.AppId = data.app_tizen_id;
            this.Version = data.app_version;
            this.Title = data.app_title;
            this.Runtitle = data.app_runtitle;
            this.PackageName = data.app_package_name;
            this.InstalledPath = data.app_installed_path;
            this.IconPath = data.app_icon_path;
            this.AppsPanelIconPath = data.app_panel_icon_path;
            this.InstallDate = data.install_date;
            this.PackageName = data.app_package_name;
            this.WidgetCategory = data.app_widget_category;
            this.Type = data.type;
            this.IconColorPick = data.icon_colorpick;
            this.TitleFontColorPick = data.title_font_colorpick;
            this.FirstscreenIconPath = data.app_firstscreen_icon_path;
            this.Gamepad = data.gamepad;
            this.FirstscreenIconDir = data.firstscreen_icon_dir;
            this.Size = data.app_size;
            this.UseCount = data.use_count;
            this.AppIndex = data.app_index;
            this.Featured = data.app_featured;
            this.AppType = data.app_type;
            this.InstallState = data.installState;
            this.IsHidden = data.is_hidden;
            this.IsSupportVoice = data.is_support_voice;
            this.IsSupportGesture = data.is_support_gesture;
            this.IsNetwork = data.is_network;
            this.IsRemovable = data.is_removable;
            this.IsDisplay = data.is_display;
            this.IsMultiScreen = data.is_multi_screen;
            // `Convert.ToBoolean` treats any nonzero number as true. For example, an `is_lock` of
            // 2 gives `IsLocked` true, while `IsLock` on the next line keeps the raw 2.
            this.IsLocked = Convert.ToBoolean(data.is_lock);
            this.IsLock = data.is_lock;
            this.Rating = data.rating;
            this.IsPremiumGame = data.is_premium_game;
            this.IsNeedLogin = data.is_need_login;
            this.IsNeedUpdate = data.is_need_update;
            this.InstalledSourceType = data.installed_source_type;
            this.IsUpdated = data.is_updated;
            this.IsTicker = data.is_ticker;
            this.IsMultiScreen2 = data.is_multi_screen2;
            this.IsMultiTasking = data.is_multi_tasking;
            this.IsUSBApp = data.is_usb_app;
            this.IsAgeAuth = data.is_age_auth;
            // The native field name carries an `app_` prefix that the property name drops. The
            // value is copied unchanged, with no check on its range.
            this.AgeLimit = data.app_age_limit;
            this.IsNeedUninstall = data.is_need_uninstall;
        }
    }
}
