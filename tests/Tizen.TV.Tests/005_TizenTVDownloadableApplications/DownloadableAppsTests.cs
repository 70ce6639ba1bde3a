/*
 * Exercises the downloadable-application manager end to end. A native call publishes an app into
 * the store, and a manager is built whose progress and completion events each append a short token
 * to a shared list. Each test then compares that list with the exact expected sequence. The tests
 * cover install, update and uninstall; cancelling mid-download; and launch status reported through
 * AppControl. The order of setup matters: the app must be published before the manager looks it
 * up, and handlers must be attached before Install so that every event is captured.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Tizen.TV.DownloadableApplications;
using Xunit;

namespace Tizen.TV.Tests.DownloadableApplications
{
    /// <summary>
    /// The collection groups classes that share native state, so xUnit runs them one after another
    /// instead of in parallel.
    /// </summary>
    [Collection("StandIn")]
    public class DownloadableAppsTests
    {
        /// <summary>
        /// Publishes a store entry from a store id, app id, title and version; publishing again
        /// with a higher version is how an update is simulated.
        /// </summary>
        [DllImport("libtvstandin.so")]
        private static extern void standin_was_store_publish(string storeId, string appId, string title, string version);

        /// <summary>
        /// Publishes app "org."+storeId titled storeId, then maps events to tokens: "D"+percent,
        /// "Download"+Result, "I"+percent, "Install"+Result. For store "a" a 25% download step logs
        /// "D25".
        /// </summary>
        private static AppManager Manager(string storeId, string version, List<string> events)
        {
            standin_was_store_publish(storeId, "org." + storeId, storeId, version);
            var manager = new AppManager();
            manager.DownloadProgressChanged += (s, e) => events.Add("D" + e.ProgressInPercent);
            manager.DownloadCompleted += (s, e) => events.Add("Download" + e.Result);
            manager.InstallProgressChanged += (s, e) => events.Add("I" + e.ProgressInPercent);
            manager.InstallCompleted += (s, e) => events.Add("Install" + e.Result);
            return manager;
        }

        [Fact]
        public void InstallUpdateAndUninstall()
        {
            var events = new List<string>();
            AppManager manager = Manager("a", "1.0", events);
            Assert.Equal("org.a", manager.GetAppId("a"));
            // An unknown store id yields null rather than an exception.
            Assert.Null(manager.GetAppId("none"));
            // 0 is the state before install; later checks expect 1 once installed and 0 again
            // after uninstall.
            Assert.Equal(0, manager.GetDownloadableApp("org.a").InstallState);
            manager.Install(manager.GetDownloadableApp("org.a"));
            // The whole download (four 25% steps) and install (0, 50, 100) must have finished
            // before Install returns, because the events are checked immediately afterwards.
            Assert.Equal(new[] { "D25", "D50", "D75", "D100", "DownloadSuccess", "I0", "I50", "I100", "InstallSuccess" }, events);
            Assert.Contains(manager.InstalledApps, x => x.StoreId == "a" && x.InstallState == 1 && x.Version == "1.0");

            standin_was_store_publish("a", "org.a", "a", "2.0");
            // The republished 2.0 entry only shows up as IsNeedUpdate after a sync.
            manager.AppSync(IntPtr.Zero);
            Assert.Equal(1, manager.GetDownloadableApp("org.a").IsNeedUpdate);
            manager.Update(manager.GetDownloadableApp("org.a"));
            DownloadableApp app = manager.GetDownloadableApp("org.a");
            Assert.Equal(("2.0", 0, 1), (app.Version, app.IsNeedUpdate, app.IsUpdated));

            manager.Uninstall(app);
            Assert.Equal(0, manager.GetDownloadableApp("org.a").InstallState);
            // Uninstalling an app that is no longer installed throws exactly Exception;
            // Assert.Throws does not accept a subtype.
            Assert.Throws<Exception>(() => manager.Uninstall(app));
        }

        [Fact]
        public void CancelStopsTheDownload()
        {
            var events = new List<string>();
            AppManager manager = Manager("b", "1.0", events);
            DownloadableApp app = manager.GetDownloadableApp("org.b");
            bool canceled = false;
            // This handler runs after the logging one, so "D50" is recorded before the cancel; the
            // flag makes sure the cancel is issued only once.
            manager.DownloadProgressChanged += (s, e) => { if (e.ProgressInPercent == 50 && !canceled) { canceled = true; manager.CancelDownload(app); } };
            manager.Install(app);
            // Cancelling inside the callback stops the download before 75% and produces no install
            // events at all.
            Assert.Equal(new[] { "D25", "D50", "DownloadCanceled" }, events);
            Assert.Equal(0, manager.GetDownloadableApp("org.b").InstallState);
            // Cancelling when no download is active throws.
            Assert.Throws<Exception>(() => manager.CancelDownload(app));
        }

        [Fact]
        public void LaunchReportsItsStatus()
        {
            AppManager manager = Manager("c", "1.0", new List<string>());
            manager.Install(manager.GetDownloadableApp("org.c"));
            var control = new AppControl();
            var states = new List<string>();
            control.LaunchStatusChanged += (s, e, data) => states.Add(e.StoreId + ":" + e.State);
            Tizen.Applications.AppControl request = control.GetAppControl(manager.GetDownloadableApp("org.c"));
            control.SendLaunchRequest(request);
            // A second request for an app that is already running reports Resume instead of a new
            // launch.
            control.SendLaunchRequest(request);
            request.ExtraData.Add("Operation", "ForceLaunch");
            // With Operation=ForceLaunch the same app goes through LaunchStart and Launched again.
            control.SendLaunchRequest(request, IntPtr.Zero);
            // An unknown app id is reported as Fail through the event, keyed by the app id, in
            // both overloads, and no exception is thrown.
            control.SendLaunchRequest(new Tizen.Applications.AppControl { ApplicationId = "org.none" }, IntPtr.Zero);
            control.SendLaunchRequest(new Tizen.Applications.AppControl { ApplicationId = "org.none" });
            Assert.Equal(new[] { "c:LaunchStart", "c:Launched", "c:Resume", "c:LaunchStart", "c:Launched", "org.none:Fail", "org.none:Fail" }, states);
        }
    }
}
