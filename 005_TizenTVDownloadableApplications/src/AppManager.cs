using System;
using System.Collections.Generic;


namespace Tizen.TV.DownloadableApplications
{
    /// <summary>
    /// Web Application Manager.
    /// It provides APIs to manage web applications(install, uninstall and update.)
    /// </summary>
    public class AppManager
    {
        private const String Tag = "DownloadableApplications";
        /// <summary>
        /// Instance of Bridge.
        /// </summary>
        private Bridge bridge;
        
        /// <summary>
        /// Constructor of the App Manager.
        /// </summary>
        public AppManager()
        {
            Log.Debug(Tag, "1");
            bridge = Bridge.Instance;
            bridge.DownloadProgressChanged += (obj, eventArgs) => {
                Log.Debug(Tag, String.Format("Progress = {0}", eventArgs.ProgressInPercent));
                DownloadProgressChanged?.Invoke(obj, eventArgs); 
            };
             
            bridge.DownloadCompleted += (obj, eventArgs) => {
                Log.Debug(Tag, String.Format("Result = {0}", eventArgs.Result));
                DownloadCompleted?.Invoke(obj, eventArgs);
              };
            bridge.InstallProgressChanged += (obj, eventArgs) => {
                Log.Debug(Tag, String.Format("Progress = {0}", eventArgs.ProgressInPercent));
                InstallProgressChanged?.Invoke(obj, eventArgs);
            };
            bridge.InstallCompleted += (obj, eventArgs) =>
            {
                Log.Debug(Tag, String.Format("Result = {0}", eventArgs.Result));
                InstallCompleted?.Invoke(obj, eventArgs);
            };
            AppSync(IntPtr.Zero);
        }
        /// <summary>
        /// List of installed downloadable application.
        /// </summary>
        public List<DownloadableApp> InstalledApps
        {
            get { 
                    Log.Debug(Tag, "Get InstalledApps");
                return bridge.installedApps;
            }
        }

        /// <summary>
        /// This event occurrs when the downloading is finished.
        /// </summary>
        public event DownloadCompletedEventHandler DownloadCompleted;
        /// <summary>
        /// This event occurrs when the downloading is fprogrssed.
        /// </summary>
        public event DownloadProgressChangedEventHandler DownloadProgressChanged;
        /// <summary>
        /// This event occurrs when installing is finished.
        /// </summary>
        public event InstallCompletedEventHandler InstallCompleted;
        /// <summary>
        /// This event occurrs when the installing is progressed.
        /// </summary>
        public event InstallProgressChangedEventHandler InstallProgressChanged;


        /// <summary>
        /// Call the application synchronous method
        /// </summary>
        /// <param name="usedata">User data passed to the application synchronous method</param>
        /// <exception cref="Exception">
        /// if feiled to App Sync
        /// </exception>
        public void AppSync(IntPtr usedata)
        {
            Log.Debug(Tag, "AppSync in");
            var ret = Interop.WASManagerAPI.WASAppSync(bridge.listhandler,bridge.handler,usedata);
            if (ret != 0)
            {
                throw new Exception();
            }
        }
        /// <summary>
        /// Install application
        /// </summary>
        /// <param name="installApp">downloadable application to be installed</param>
        /// <exception cref="Exception">
        /// if failed to install
        /// </exception>
        public void Install(DownloadableApp installApp)
        {

            Interop.WASManagerAPI.was_app_id_s id = new Interop.WASManagerAPI.was_app_id_s { id = installApp.StoreId };
            var ret = Interop.WASManagerAPI.WASInstallWebApp(id,"","",bridge.handler,IntPtr.Zero);
            if(ret != 0)
            { 
                throw new Exception();
            }

        }
        /// <summary>
        /// Cancel installation(downloading) process.
        /// </summary>
        /// <param name="installingApp">downloadable application</param>
        /// <exception cref="Exception">
        /// Unknown error occurrs when cancel installation
        /// </exception>
        public void CancelDownload(DownloadableApp installingApp)
        {
            Interop.WASManagerAPI.was_app_id_s id = new Interop.WASManagerAPI.was_app_id_s { id = installingApp.StoreId };
            var ret = Interop.WASManagerAPI.WASCancelInstallWebApp(id,bridge.handler,IntPtr.Zero);
            if(ret != 0)
            { 
                throw new Exception();
            }
        }
        /// <summary>
        /// Uninstall the application
        /// </summary>
        /// <param name="installedApp">downloaded application</param>
        /// <exception cref="Exception">
        /// Unknown error occurrs when uninstall
        /// </exception>
        public void Uninstall(DownloadableApp installedApp)
        {
            Interop.WASManagerAPI.was_app_id_s id = new Interop.WASManagerAPI.was_app_id_s { id = installedApp.StoreId };
            var ret = Interop.WASManagerAPI.WASUninstallWebApp(id,bridge.handler,IntPtr.Zero);
            if (ret != 0)
            {
                throw new Exception();
            }

        }
        /// <summary>
        /// Update web application
        /// </summary>
        /// <param name="installedApp">downloaded application</param>
        /// <exception cref="Exception">
        /// Unknown error occurrs when update
        /// </exception>
        public void Update(DownloadableApp installedApp)
        {
            Interop.WASManagerAPI.was_app_id_s id = new Interop.WASManagerAPI.was_app_id_s { id = installedApp.StoreId };
            var ret = Interop.WASManagerAPI.WASUpdateWebApp(id,bridge.handler,IntPtr.Zero);
            if (ret != 0)
            {
                throw new Exception();
            }

        }
        /// <summary>
        /// Get the application id from store id
        /// </summary>
        /// <param name="storeId">store id</param>
        /// <returns>application id</returns>
        public  string GetAppId(string storeId)
        {
            try {
                Log.Debug(Tag, "1");
                DownloadableApp app = InstalledApps.Find(x => x.StoreId == storeId);
                Log.Debug(Tag, "2");
                return app != null ? app.AppId : null;
            }
            catch(Exception)
            { 
                throw;
            }
        }
        /// <summary>
        /// Get the DownloadableApp
        /// </summary>
        /// <param name="appId">application id is stored at DownloadableApp when downloaded</param>
        /// <returns>DownloadableApp</returns> 
        public DownloadableApp GetDownloadableApp(string appId)
        {

            try
            {
                Log.Debug(Tag, "1");
                return InstalledApps.Find(x => x.AppId == appId);
            }
            catch (Exception)
            {
                throw;
            }

        }
        /// <summary>
        /// Progress status
        /// </summary>
        public class InstallProgressChangedEventArgs : EventArgs {
            public int ProgressInPercent;
        }
        /// <summary>
        /// Completion status
        /// </summary>
        public class InstallCompletedEventArgs : EventArgs {
            public InstalledResult Result;
        }
        /// <summary>
        /// Download status
        /// </summary>
        public class DownloadProgressChangedEventArgs : EventArgs {
            public int ProgressInPercent;
         }
        /// <summary>
        /// Download completion status
        /// </summary>
        public class DownloadCompletedEventArgs : EventArgs {
            public DownloadedResult Result;
        }
        /// <summary>
        /// Represents the method that handles the download event events
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Arguments in progress and in completion</param>
        public delegate void DownloadCompletedEventHandler(object sender, DownloadCompletedEventArgs e);
        /// <summary>
        /// Represents the method that handles the download progress events
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Arguments contains progerss status</param>
        public delegate void DownloadProgressChangedEventHandler(object sender, DownloadProgressChangedEventArgs e);
        /// <summary>
        /// Result of downloading completion
        /// </summary>
        public enum DownloadedResult
        {
            /// <summary>
            /// Success
            /// </summary>
            Success,
            /// <summary>
            /// Fail
            /// </summary>
            Fail,
            /// <summary>
            /// Canceled
            /// </summary>
            Canceled,
        }
        /// <summary>
        /// Represents the method that handles the install event events
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Arguments in progress and in completion</param>
        public delegate void InstallCompletedEventHandler(object sender, InstallCompletedEventArgs e);
        /// <summary>
        /// Represents the method that handles the install progress events
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Arguments contains progress status</param>
        public delegate void InstallProgressChangedEventHandler(object sender, InstallProgressChangedEventArgs e);
        /// <summary>
        /// Result of installing completion
        /// </summary>
        public enum InstalledResult
        {
            /// <summary>
            /// Success
            /// </summary>
            Success,
            /// <summary>
            /// Fail
            /// </summary>
            Fail,
        }
    }
    
}
