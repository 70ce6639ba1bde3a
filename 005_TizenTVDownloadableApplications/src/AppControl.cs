using System;
using Tizen.Applications;


namespace Tizen.TV.DownloadableApplications
{
    /// <summary>
    /// Downloadable application launch request
    /// </summary>
    public class AppControl
    {
        private const String Tag = "DownloadableApplications";
        private Bridge bridge;

        /// <summary>
        /// Constructor
        /// </summary>
        public AppControl()
        {
            bridge = Bridge.Instance;
            bridge.LaunchStatusChanged += (obj, eventArgs, userData) => {
                LaunchStatusChanged?.Invoke(obj, eventArgs, userData);
            };
        }
        /// <summary>
        /// This event accurs when launched web application status is changed 
        /// </summary>
        public event LaunchStatusChangeEventHandler LaunchStatusChanged;
        
        internal void LaunchApp(DownloadableApp appInfo)
        {
            Log.Debug(Tag, "1");
            int res;
            res = Interop.WASLauncherAPI.WASLaunchWebApp(appInfo.StoreId,
                                null,
                                null,
                                bridge.AppNotifyCallBack,
                                IntPtr.Zero);
            Log.Debug(Tag, res.ToString());
            if (0 != res)
            { 
                throw new Exception();
            }
            Log.Debug(Tag, "2");
        }
        internal void TerminateApp(DownloadableApp appInfo)
        {
            Log.Debug(Tag, "1");
            if (Interop.WASLauncherAPI.WASTerminateApp(appInfo.StoreId) !=0)
            { 
                throw new Exception();
            }
            Log.Debug(Tag, "2");
        }
        /// <summary>
        /// Send App control to launch downloaded web application without user data
        /// </summary>
        /// <param name="launchRequest">Launch request</param>
        public void SendLaunchRequest(Applications.AppControl launchRequest)
        {

            try
            {
                Log.Debug(Tag, launchRequest.ApplicationId);
                DownloadableApp appinfo = bridge.installedApps.Find(x => (x.AppId
                                            == launchRequest.ApplicationId));
                if (appinfo != null)
                {
                    Log.Debug(Tag, appinfo.AppId);
                    Log.Debug(Tag, appinfo.StoreId);
                }
                SendLaunchRequest(launchRequest, IntPtr.Zero);
                Log.Debug(Tag, "3");
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Send App control to launch downloaded web application with user data
        /// </summary>
        /// <param name="launchRequest">Launch request</param>
        /// <param name="userData">User data passed to launched application</param>
        public void SendLaunchRequest(Applications.AppControl launchRequest, IntPtr userData)
        {
            string callerId = string.Empty;
            string payload = string.Empty;
            string operation = string.Empty;
            launchRequest.ExtraData.TryGet("CallerId", out callerId);
            launchRequest.ExtraData.TryGet("PayLoad", out payload);
            launchRequest.ExtraData.TryGet("Operation", out operation);
            Log.Debug(Tag, String.Format("ID = {0} CallerId = {1} PayLoad = {2} Operation = {3}",
                                                     launchRequest.ApplicationId,
                                                     callerId,
                                                     payload,
                                                     operation));
            int res;
            try
            {
                if (operation == "RunTitle")
                {
                    res = Interop.WASLauncherAPI.WASLaunchWebAppByRuntitle(launchRequest.ApplicationId,
                                payload,
                                callerId,
                                bridge.AppNotifyCallBack,
                                userData);
                    Log.Debug(Tag, "LaunchWebAppByRuntitle");
                }
                else if (operation == "ForceLaunch")
                {
                    res = Interop.WASLauncherAPI.WASForceLaunchWebApp(launchRequest.ApplicationId,
                                payload,
                                callerId,
                                bridge.AppNotifyCallBack,
                                userData);
                    Log.Debug(Tag, "ForceLaunchWebApp");
                }
                else if (operation == "DeepLink")
                {
                    res = Interop.WASLauncherAPI.WASLaunchWebAppForDeepLink(launchRequest.ApplicationId,
                                payload,
                                callerId,
                                bridge.AppNotifyCallBack,
                                userData);
                    Log.Debug(Tag, "LaunchWebAppForDeepLink");
                }
                else if (operation == "PreLoad")
                {
                    res = Interop.WASLauncherAPI.WASLaunchWebAppForPreload(launchRequest.ApplicationId,
                                payload,
                                callerId,
                                bridge.AppNotifyCallBack,
                                userData);
                    Log.Debug(Tag, "LaunchWebAppForPreload");
                }
                else
                {
                    res = Interop.WASLauncherAPI.WASLaunchWebApp(launchRequest.ApplicationId,
                                payload,
                                callerId,
                                bridge.AppNotifyCallBack,
                                userData);
                    Log.Debug(Tag, "LaunchWebApp");
                }
                Log.Debug(Tag, res.ToString());
                if(0!=res)
                {
                    throw new Exception();
                }
                Log.Debug(Tag, "3");
            }
            catch(Exception)
            { 
                throw;
            }


        }
        /// <summary>
        /// Gets launch request for the web application
        /// </summary>
        /// <param name="app">Web Application</param>
        /// <returns>App Control for the web application</returns>
        public Applications.AppControl GetAppControl(DownloadableApp app)
        {
            Log.Debug(Tag, "1");
            Applications.AppControl request = new  Applications.AppControl();
            Log.Debug(Tag, "2");
            request.ApplicationId = app.AppId;
            Log.Debug(Tag, app.AppId);
            return request;
        }
        /// <summary>
        /// Launch status
        /// </summary>
        public enum LanchedState
        {
            /// <summary>
            /// Lanch started
            /// </summary>
            LaunchStart,
            /// <summary>
            /// Launched the background
            /// </summary>
            Launched,
            /// <summary>
            /// Showed the screen
            /// </summary>
            Showed,
            /// <summary>
            /// Resumed 
            /// </summary>
            Resume,
            /// <summary>
            /// Failed to launch the resume
            /// </summary>
            ResumeFail,
            /// <summary>
            /// Failed to launch the application, cause of Terminate
            /// </summary>
            Fail,
        }

        /// <summary>
        /// Launch status changed arguments
        /// </summary>
        public class LaunchStatusChangedEventArgs
        {
            /// <summary>
            /// Id of the store
            /// </summary>
            public string StoreId;
            /// <summary>
            /// Current state
            /// </summary>
            public LanchedState State;
        }
        /// <summary>
        /// Represents the method handle the status changed events in launched application
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Arguments contains state in launch condition and id</param>
        public delegate void LaunchStatusChangedEventHandler(object sender, LaunchStatusChangedEventArgs e);
        public delegate void LaunchStatusChangeEventHandler(object sender, LaunchStatusChangedEventArgs e, IntPtr userData);
    }
}
