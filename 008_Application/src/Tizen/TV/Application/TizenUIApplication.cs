using System;
using Tizen.Applications;
using Tizen.NUI;

namespace  Tizen.TV.Application
{
    /// <summary>
    ///     Describes the TvUIApplication.
    /// </summary>
    public class TizenUIApplication : Tizen.TV.NUI.TVUIApplication
    {
        /// <summary>
        ///     Internal store used for logging
        /// </summary>
        private const string LogTag = "Tizen.TV.Application";

        /// <summary>
        ///     "disposed" denotes whether to release memory or not.
        /// </summary>
        private bool disposed = false;

        ///Get UIActivity Manager class 
        private UIActivityManager activityManager = null;
        private ApplicationState state = ApplicationState.Idle;

        /// <summary>
        ///     The normal constructor.
        /// </summary>
        public TizenUIApplication() : base(NUIApplication.WindowMode.Opaque)
        {
            Log.Info(LogTag, "TizenUIApplication");
            activityManager = UIActivityManager.CreateInstance();
            state = ApplicationState.Idle;
        }

        internal UIActivityManager ActivityManager => activityManager;

        /// @cond disable_in_vd_samples
        /// <summary>
        /// Gets the status of TVUIAppication
        /// </summary>
        internal ApplicationState State => state;
        /// @endcond

        /// <summary>
        ///     "To Dispose" pattern is implemented.
        /// </summary>
        /// <param name="disposing">"to check whether local disposing action is needed or not."</param>
        protected override void Dispose(bool disposing)
        {
            Log.Info(LogTag, "TVUIApplication Dispose");
            if (disposed)
            {
                return;
            }
            if (disposing)
            {
                ActivityManager.Dispose();
            }

            disposed = true;
            base.Dispose(disposing);
        }

        /// <summary>
        ///     Raisese when TVUIApplication.Run() is called
        /// </summary>
        /// <param name="args">Launch arguments</param>
        public override void Run(string[] args)
        {
            /// @cond disable_in_vd_samples
            Log.Info(LogTag, "Run is called");
            try
            {
                base.Run(args);
            }
            catch (Exception e)
            {
                Log.Error(LogTag, "Run Failed : " + e.Message);
            }
            /// @endcond
        }

        /// <summary>
        ///     Raisese when Application is created
        /// </summary>
        protected override void OnCreate()
        {
            Log.Debug(LogTag, "OnCreate is called");
            base.OnCreate();

            state = ApplicationState.Created;
            ActivityManager.ApplicationState = state;
            Log.Debug(LogTag, "OnCreate is done");
        }

        /// <summary>
        ///     Raisese when Application is recived AppControl
        /// </summary>
        /// <param name="e">Argument for Appcontrol</param>
        protected override void OnAppControlReceived(AppControlReceivedEventArgs e)
        {
            /// @cond disable_in_vd_samples
            Log.Debug(LogTag, "OnAppControlReceived is called");
            base.OnAppControlReceived(e);
            Log.Debug(LogTag, "OnAppControlReceived is done");
            /// @endcond
        }

        /// <summary>
        ///     Raisese when Application is terminated.
        /// </summary>
        protected override void OnTerminate()
        {
            Log.Debug(LogTag, "OnTerminate is called");
            state = ApplicationState.Terminated;
            ActivityManager.ApplicationState = state;
            ActivityManager.UpdateStates();
            base.OnTerminate();
            Log.Debug(LogTag, "OnTerminate is done");
        }

        /// <summary>
        ///     Raisese when APP is resumed.
        /// </summary>
        protected override void OnResume()
        {
            Log.Info(LogTag, "OnResume is called");
            base.OnResume();
            state = ApplicationState.Resumed;
            ActivityManager.ApplicationState = state;
            ActivityManager.UpdateStates();
            Log.Info(LogTag, "OnResume is done");
        }

        /// <summary>
        ///     Raisese when APP is paused.
        /// </summary>
        protected override void OnPause()
        {
            /// @cond disable_in_vd_samples
            Log.Debug(LogTag, "OnPause is called");
            base.OnPause();
            state = ApplicationState.Paused;
            ActivityManager.ApplicationState = state;
            ActivityManager.UpdateStates();
            Log.Debug(LogTag, "OnPause is done");
            /// @endcond
        }

        /// <summary>
        ///     A member of this enumeration passes status of TVUIApplication in Constructor.
        /// </summary>
        internal enum ApplicationState
        {
            /// @cond disable_in_vd_samples
            Idle,
            Created,
            Resumed,
            Paused,
            Terminated
            /// @endcond
        }
    }
}
