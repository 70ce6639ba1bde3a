/*
 * Wraps a native app-management API in a lazily created singleton. On first use it loads the
 * installed-app list through a native query and converts the returned array of structs into
 * DownloadableApp objects. It then builds delegates for native notifications and keeps them in a
 * static dictionary, so they stay reachable while the type is loaded. Notifications enter through
 * AppNotifyCallBack, which first raises a private event with the raw values. It then maps each
 * known event type onto one of the public download, install or launch events, and rebuilds
 * installedApps when a sync-completed notification arrives.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Tizen.TV.DownloadableApplications;

namespace Tizen.TV.DownloadableApplications
{
    internal class Bridge
    {
        /// <summary>
        /// Shared monitor used only while creating the singleton, so that two threads arriving
        /// together cannot both construct a Bridge.
        /// </summary>
        private static object _lock = new object();

        private static Bridge _instance = null;
        /// <summary>
        /// Double-checked creation: the outer null test skips the lock once the instance exists,
        /// and the inner test stops a second thread that waited on the lock from building another
        /// one. If the constructor throws, _instance stays null, so the next access tries again.
        /// </summary>
        public static Bridge Instance
        {
            get
            {
                Log.Debug(Tag, "1");
                if (_instance == null)
                {
                    Log.Debug(Tag, "2");
                    lock (_lock)
                    {
                        Log.Debug(Tag, "3");
                        if (_instance == null)
                        {
                            Log.Debug(Tag, "4");
                            _instance = new Bridge();

                            Log.Debug(Tag, "5");
                        }
                    }
                }
                Log.Debug(Tag, "6");
                return _instance;
            }
        }

        private const string Tag = "DownloadableApplications";
        /// <summary>
        /// Delegate that forwards a native app notification, unchanged, to AppNotifyCallBack.
        /// </summary>
        internal Interop.was_app_notify_cb handler;
        internal Interop.WASManagerAPI.was_app_list_cb listhandler;
        /// <summary>
        /// Static and keyed by callback name, so each delegate stays referenced independently of
        /// any instance field. Assigning through the indexer replaces an existing entry instead of
        /// throwing on a duplicate key.
        /// </summary>
        static Dictionary<string, Object> handlerCache = new Dictionary<string, Object>();
        /// <summary>
        /// Snapshot of installed apps. It is replaced with a new list, not edited in place, when a
        /// sync completes, so a caller holding the old reference keeps seeing the old contents.
        /// </summary>
        public List<DownloadableApp> installedApps;

        /// <summary>
        /// The app list is loaded before the delegates are built. If GetAppList throws,
        /// construction fails before either delegate exists, and the Instance getter leaves
        /// _instance null.
        /// </summary>
        private Bridge()
        {
            Log.Debug(Tag, "1");
            installedApps = GetAppList();
            Log.Debug(Tag, "1");
            handler = (string appId, Interop.CallBackType type, int progress, int result, IntPtr userDat) =>
            { AppNotifyCallBack(appId, type, progress, result, userDat); };
            handlerCache["was_app_notify_cb"] = handler;

            // Forwards list notifications to ListNotifyCallBack with the arguments in the same
            // order.
            listhandler = (IntPtr userData, int result, IntPtr appsinfo, uint count) =>
            { ListNotifyCallBack(userData, result, appsinfo, count); };
            handlerCache["was_app_list_cb"] = listhandler;
        }


        #region eventhandler & event
        private delegate void NotifyCallBackEventHandler(object sender, NotifyCallBackEventArgs e);

        /// <summary>
        /// Carries the raw notification values as received, including the native userData pointer,
        /// without interpreting them.
        /// </summary>
        internal class NotifyCallBackEventArgs : EventArgs
        {
            public string storeId;
            public Interop.CallBackType type;
            public int progress;
            public int result;
            public IntPtr userData;
        }
        public event AppManager.DownloadCompletedEventHandler DownloadCompleted;
        public event AppManager.DownloadProgressChangedEventHandler DownloadProgressChanged;
        public event AppManager.InstallCompletedEventHandler InstallCompleted;
        public event AppManager.InstallProgressChangedEventHandler InstallProgressChanged;
        private event NotifyCallBackEventHandler NotifyCallBackEvent;

        public event AppControl.LaunchStatusChangeEventHandler LaunchStatusChanged;
        private event NotifyCallBackEventHandler Terminated;
        #endregion
        /// <summary>
        /// Entry point for every native notification. The raw values are packed into one
        /// NotifyCallBackEventArgs, which is raised first. A switch on type then picks which public
        /// event, if any, to raise, building a fresh typed args object for each case.
        /// </summary>
        internal void AppNotifyCallBack(string appId, Interop.CallBackType type, int progress, int result, IntPtr userData)
        {
            NotifyCallBackEventArgs evt = new NotifyCallBackEventArgs();
            evt.storeId = appId;
            evt.type = type;
            evt.progress = progress;
            evt.result = result;
            evt.userData = userData;
            // Raised before the switch and for every type, including those the switch ignores, so
            // subscribers here see all notifications.
            if (NotifyCallBackEvent != null)
                NotifyCallBackEvent(this, evt);

            switch (type)
            {
                // Install start and install progress both raise InstallProgressChanged with the
                // native progress value. Subscribers cannot tell the two apart from the args
                // alone.
                case Interop.CallBackType.WAS_EVENT_INSTALL_START:
                    AppManager.InstallProgressChangedEventArgs evt1 = new AppManager.InstallProgressChangedEventArgs();
                    evt1.ProgressInPercent = progress;
                    if (InstallProgressChanged != null)
                        InstallProgressChanged(this, evt1);
                    break;

                case Interop.CallBackType.WAS_EVENT_DOWNLOAD_PROGRESS:
                    AppManager.DownloadProgressChangedEventArgs evts = new AppManager.DownloadProgressChangedEventArgs();
                    evts.ProgressInPercent = progress;
                    if (DownloadProgressChanged != null)
                        DownloadProgressChanged(this, evts);
                    break;

                // Success, failure and cancellation of a download all raise the same
                // DownloadCompleted event, differing only in Result.
                case Interop.CallBackType.WAS_EVENT_DOWNLOAD_SUCCESS:
                    AppManager.DownloadCompletedEventArgs evtd = new AppManager.DownloadCompletedEventArgs();
                    evtd.Result = AppManager.DownloadedResult.Success;
                    if (DownloadCompleted != null)
                        DownloadCompleted(this, evtd);
                    break;

                case Interop.CallBackType.WAS_EVENT_DOWNLOAD_FAILED:
                    AppManager.DownloadCompletedEventArgs evtf = new AppManager.DownloadCompletedEventArgs();
                    evtf.Result = AppManager.DownloadedResult.Fail;
                    if (DownloadCompleted != null)
                        DownloadCompleted(this, evtf);
                    break;

                case Interop.CallBackType.WAS_EVENT_DOWNLOAD_CANCELED:
                    AppManager.DownloadCompletedEventArgs evtc = new AppManager.DownloadCompletedEventArgs();
                    evtc.Result = AppManager.DownloadedResult.Canceled;
                    if (DownloadCompleted != null)
                        DownloadCompleted(this, evtc);
                    break;

                // Plugin, uninstall, cancel, restore and auto-update notifications raise no public
                // event. Only the raw event above reports them.
                case Interop.CallBackType.WAS_EVENT_INSTALL_PLUGIN:
                    break;

                case Interop.CallBackType.WAS_EVENT_DOWNLOAD_PLUGIN_FAILED:
                    break;

                case Interop.CallBackType.WAS_EVENT_INSTALL_PLUGIN_SUCCESS:
                    break;

                case Interop.CallBackType.WAS_EVENT_INSTALL_PLUGIN_FAILED:
                    break;

                case Interop.CallBackType.WAS_EVENT_INSTALL_PROGRESS:
                    AppManager.InstallProgressChangedEventArgs evt3 = new AppManager.InstallProgressChangedEventArgs();
                    evt3.ProgressInPercent = progress;
                    if (InstallProgressChanged != null)
                        InstallProgressChanged(this, evt3);
                    break;

                case Interop.CallBackType.WAS_EVENT_INSTALL_SUCCESS:
                    AppManager.InstallCompletedEventArgs evti = new AppManager.InstallCompletedEventArgs();
                    evti.Result = AppManager.InstalledResult.Success;
                    if (InstallCompleted != null)
                        InstallCompleted(this, evti);
                    break;

                case Interop.CallBackType.WAS_EVENT_INSTALL_FALIED:
                    AppManager.InstallCompletedEventArgs evtif = new AppManager.InstallCompletedEventArgs();
                    evtif.Result = AppManager.InstalledResult.Fail;
                    if (InstallCompleted != null)
                        InstallCompleted(this, evtif);
                    break;

                case Interop.CallBackType.WAS_EVENT_UNINSTALL_START:
                    break;

                case Interop.CallBackType.WAS_EVENT_UNINSTALL_PROGRESS:
                    break;

                case Interop.CallBackType.WAS_EVENT_UNINSTALL_SUCCESS:
                    break;

                case Interop.CallBackType.WAS_EVENT_UNINSTALL_FAILED:
                    break;

                case Interop.CallBackType.WAS_EVENT_INSTALL_CANCELED_SUCCESS:
                    break;

                case Interop.CallBackType.WAS_EVENT_INSTALL_CANCELED_FAILED:
                    break;

                case Interop.CallBackType.WAS_EVENT_MULTI_UNINSTALL_START:
                    break;

                case Interop.CallBackType.WAS_EVENT_MULTI_UNINSTALL_PROGRESS:
                    break;

                case Interop.CallBackType.WAS_EVENT_MULTI_UNINSTALL_CANCELED:
                    break;

                case Interop.CallBackType.WAS_EVENT_MULTI_UNINSTALL_COMPLETE:
                    break;

                case Interop.CallBackType.WAS_EVENT_CANCEL_MULTI_UNINSTALL_COMPLETE:
                    break;

                // A completed sync re-queries the native list and swaps installedApps. If the
                // query throws, the exception leaves this callback and the previous list stays in
                // place. The two log lines record the count before and after the swap.
                case Interop.CallBackType.WAS_EVENT_APP_SYNC_COMPLETED:
                    Log.Debug(Tag, string.Format("sync end1 listcount={0}", installedApps.Count.ToString()));
                    installedApps = GetAppList();
                    Log.Debug(Tag, string.Format("sync end2 listcount={0}", installedApps.Count.ToString()));
                    break;

                case Interop.CallBackType.WAS_EVENT_APP_SYNC_UNINSTALL_COMPLETED:
                    break;

                case Interop.CallBackType.WAS_EVENT_APP_SYNC_INSTALL_COMPLETED:
                    break;

                case Interop.CallBackType.WAS_EVENT_APP_SYNC_FAILED:
                    break;

                case Interop.CallBackType.WAS_EVENT_RM_RESTORE_SUCCESS:
                    break;

                case Interop.CallBackType.WAS_EVENT_RM_RESTORE_FAILED:
                    break;

                case Interop.CallBackType.WAS_EVENT_APP_AUTO_UPDATE_COMPLETE:
                    break;

                // Each launch-related case builds LaunchStatusChangedEventArgs with the store id
                // and a state. It also passes the native userData as a third argument, which the
                // other public events do not receive.
                case Interop.CallBackType.WAS_EVENT_LAUNCH_START:     // launch app
                    {
                        AppControl.LaunchStatusChangedEventArgs evt4 = new AppControl.LaunchStatusChangedEventArgs();
                        evt4.StoreId = appId;
                        evt4.State = AppControl.LanchedState.LaunchStart;
                        Log.Debug(Tag, "Interop.CallBackType.WAS_EVENT_LAUNCH_START");
                        if (LaunchStatusChanged != null)
                            LaunchStatusChanged(this, evt4, userData);
                    }
                    break;


                case Interop.CallBackType.WAS_EVENT_LAUNCHED:
                    {
                        AppControl.LaunchStatusChangedEventArgs evt5 = new AppControl.LaunchStatusChangedEventArgs();
                        evt5.StoreId = appId;
                        evt5.State = AppControl.LanchedState.Launched;
                        Log.Debug(Tag, "Interop.CallBackType.WAS_EVENT_LAUNCHED");
                        if (LaunchStatusChanged != null)
                            LaunchStatusChanged(this, evt5, userData);
                    }
                    break;

                case Interop.CallBackType.WAS_EVENT_SHOWED:
                    {
                        AppControl.LaunchStatusChangedEventArgs evt6 = new AppControl.LaunchStatusChangedEventArgs();
                        evt6.StoreId = appId;
                        evt6.State = AppControl.LanchedState.Showed;
                        Log.Debug(Tag, "Interop.CallBackType.WAS_EVENT_SHOWED");
                        if (LaunchStatusChanged != null)
                            LaunchStatusChanged(this, evt6, userData);
                    }
                    break;

                case Interop.CallBackType.WAS_EVENT_LAUNCH_FAILED:
                    {
                        AppControl.LaunchStatusChangedEventArgs evt7 = new AppControl.LaunchStatusChangedEventArgs();
                        evt7.StoreId = appId;
                        evt7.State = AppControl.LanchedState.Fail;
                        Log.Debug(Tag, "Interop.CallBackType.WAS_EVENT_LAUNCH_FAILED");
                        if (LaunchStatusChanged != null)
                            LaunchStatusChanged(this, evt7, userData);
                    }
                    break;

                // Terminate and terminate-failed both raise Terminated with the raw args. Only
                // evt.type tells them apart.
                case Interop.CallBackType.WAS_EVENT_TERMINATE:
                    Log.Debug(Tag, "Interop.CallBackType.WAS_EVENT_TERMINATE");
                    if (Terminated != null)
                        Terminated(this, evt);
                    break;

                case Interop.CallBackType.WAS_EVENT_TERMINATE_FAILED:
                    Log.Debug(Tag, "Interop.CallBackType.WAS_EVENT_TERMINATE_FAILED");
                    if (Terminated != null)
                        Terminated(this, evt);
                    break;

                case Interop.CallBackType.WAS_EVENT_RESUME:
                    {
                        AppControl.LaunchStatusChangedEventArgs evt8 = new AppControl.LaunchStatusChangedEventArgs();
                        evt8.StoreId = appId;
                        evt8.State = AppControl.LanchedState.Resume;
                        Log.Debug(Tag, "");
                        if (LaunchStatusChanged != null)
                            LaunchStatusChanged(this, evt8, userData);
                    }
                    break;

                // A failed resume is reported through the same LaunchStatusChanged event as a
                // successful one, with state ResumeFail.
                case Interop.CallBackType.WAS_EVENT_RESUME_FAILED:
                    {
                        AppControl.LaunchStatusChangedEventArgs evt9 = new AppControl.LaunchStatusChangedEventArgs();
                        evt9.StoreId = appId;
                        evt9.State = AppControl.LanchedState.ResumeFail;
                        Log.Debug(Tag, "");
                        if (LaunchStatusChanged != null)
                            LaunchStatusChanged(this, evt9, userData);
                    }
                    break;
                // Types outside the listed cases are reported only through the raw event.
                default:
                    break;
            }
        }

        internal void ListNotifyCallBack(IntPtr userData, int result, IntPtr apps_info, uint count)
        {
        }

        /// <summary>
        /// Reads listCount structs laid out back to back from app_list. The stride is the
        /// marshalled size of AppInfoData. For example, with a 24-byte struct and a count of 3, it
        /// reads at offsets 0, 24 and 48. A count of zero or less returns an empty list without
        /// touching the pointer.
        /// </summary>
        private List<DownloadableApp> MarshalAppInfoStructArrayToList(IntPtr app_list, int listCount)
        {
            List<DownloadableApp> list = new List<DownloadableApp>();
            int increment = Marshal.SizeOf<Interop.AppInfoData>();
            for (int i = 0; i < listCount; i++)
            {
                var appInfo = Marshal.PtrToStructure<Interop.AppInfoData>(app_list);
                list.Add(new DownloadableApp(appInfo));
                // Advances the local copy of the pointer by one struct. The caller's pointer value
                // is unchanged, since IntPtr is passed by value.
                app_list = new IntPtr(app_list.ToInt64() + increment);
            }
            return list;
        }

        /// <summary>
        /// The first three named flags are single bits, 1, 2 and 4, so they can be combined with
        /// bitwise OR.
        /// </summary>
        private enum Filter
        {
            None = 0,
            FEATURED_MYAPP = (1 << 0),
            FEATURED_RECOMMONDED = (1 << 1),
            FEATURED_ALL = (1 << 2),
            test = 4132
        }

        /// <summary>
        /// Runs one native list query with fixed arguments: every filter field set to 0xFFFF,
        /// custom view mode, and offset and max of zero. It then marshals the returned array using
        /// the count the query reports. The same query runs during construction and on every
        /// sync-completed notification.
        /// </summary>
        private List<DownloadableApp> GetAppList(Filter filter = Filter.None)
        {
            int totalcount = 0;

            Interop.WASDBAPI.was_app_filter_s filter_tmp = new Interop.WASDBAPI.was_app_filter_s();
            filter_tmp.app_featured = 0xFFFF;
            filter_tmp.is_premium_game = 0xFFFF;
            filter_tmp.app_type = 0xFFFF;

            int offset = 0;
            int max = 0;
            Interop.WASDBAPI.was_app_viewmode_e viewmode = Interop.WASDBAPI.was_app_viewmode_e.WAS_APP_VIEWMODE_CUSTOM;

            Log.Debug(Tag, "1");
            IntPtr app_list;
            Log.Debug(Tag, "2");

            // Any nonzero status from the native call is turned into a plain Exception carrying no
            // message, so the status code is not kept.
            if (Interop.WASDBAPI.WASGetAppList_0(filter_tmp, viewmode, offset, max, out app_list, out totalcount) != 0)
            {
                Log.Debug(Tag, "3");
                throw new Exception();
            }
            Log.Debug(Tag, "4");

            // totalcount comes from the native call and decides how many structs are read from
            // app_list.
            List<DownloadableApp> apps = MarshalAppInfoStructArrayToList(app_list, totalcount);
            Log.Debug(Tag, apps.Count.ToString());

            Log.Debug(Tag, "5");
            return apps;
        }
    }
}
