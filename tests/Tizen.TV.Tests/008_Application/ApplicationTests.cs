/*
 * Drives the TV application base classes through their lifecycle, using subclasses that append
 * every callback to a log, and then asserts the complete order. The UI app starts activity "a"
 * when it is created. When it resumes, it starts and stops a short-lived activity "b" and sends an
 * app control to itself. The log therefore shows stacking (starting b deactivates a, stopping b
 * reactivates a) and the second launch arriving as a new app control. The service app pauses its
 * activity from the app-control callback and expects Stop to come from shutdown. The ASCII-only
 * case helpers and the exception-handler tag are also checked.
 */
using System.Collections.Generic;
using System.Threading;
using Tizen.Applications;
using Tizen.TV.Application;
using Xunit;

namespace Tizen.TV.Tests.Application
{
    /// <summary>
    /// Records "&lt;id&gt;.&lt;callback&gt;" into a log shared with the owning app, so the
    /// interleaving of several activities stays visible in one list.
    /// </summary>
    public class LoggedUIActivity : UIActivity
    {
        public List<string> Log;
        public LoggedUIActivity(string id, List<string> log) : base(id) { Log = log; }
        protected override void OnStart() => Log.Add(Id + ".Start");
        protected override void OnActivate() => Log.Add(Id + ".Activate");
        protected override void OnDeactivate() => Log.Add(Id + ".Deactivate");
        protected override void OnPause() => Log.Add(Id + ".Pause");
        protected override void OnStop() => Log.Add(Id + ".Stop");
    }

    public class TestUIApp : TizenUIApplication
    {
        public List<string> Log = new List<string>();
        private LoggedUIActivity a;

        protected override void OnCreate()
        {
            base.OnCreate();
            a = new LoggedUIActivity("a", Log);
            a.Start();
        }

        protected override void OnAppControlReceived(AppControlReceivedEventArgs e)
        {
            base.OnAppControlReceived(e);
            e.ReceivedAppControl.ExtraData.TryGet("k", out string v);
            // Logs the operation and the "k" extra; the Run arguments "k","1" arrive as extra k=1
            // with the default operation.
            Log.Add(e.ReceivedAppControl.Operation + " " + v);
        }

        protected override void OnResume()
        {
            base.OnResume();
            var b = new LoggedUIActivity("b", Log);
            b.Start();
            // Stopping b walks it through Deactivate, Pause and Stop, and then a is activated
            // again.
            b.Stop();
            var request = new TVAppControl { ApplicationId = GetType().FullName, Operation = "op" };
            request.ExtraData.Add("k", "2");
            // The expected log records this request with the default operation and value 2, not
            // with "op".
            TVAppControl.SendLaunchRequest(request);
        }
    }

    public class LoggedServiceActivity : ServiceActivity
    {
        public List<string> Log = new List<string>();
        public LoggedServiceActivity() : base("s") { }
        protected override void OnStart() => Log.Add("Start");
        protected override void OnPause() => Log.Add("Pause");
        protected override void OnStop() => Log.Add("Stop");
    }

    public class TestServiceApp : TVServiceApplication
    {
        public LoggedServiceActivity Activity = new LoggedServiceActivity();

        protected override void OnAppControlReceived(AppControlReceivedEventArgs e)
        {
            base.OnAppControlReceived(e);
            Activity.Start();
            // Each transition is awaited for up to 5000 ms, so a state change is not assumed to be
            // immediate; SpinUntil returns false on timeout without throwing, and the final
            // assertions catch a stall.
            SpinWait.SpinUntil(() => Activity.State == Tizen.TV.Application.Activity.ActivityState.Started, 5000);
            Activity.Pause();
            SpinWait.SpinUntil(() => Activity.State == Tizen.TV.Application.Activity.ActivityState.Paused, 5000);
        }
    }

    [Collection("StandIn")]
    public class ApplicationTests
    {
        [Fact]
        public void UIAppLifecycleDrivesActivitiesAndLaunchRequests()
        {
            var app = new TestUIApp();
            // Run returns only after the app has exited, so the whole lifecycle is already logged
            // when the assertion runs.
            app.Run(new[] { "k", "1" });
            Assert.Equal(new[] {
                "http://tizen.org/appcontrol/operation/default 1",
                "a.Start", "a.Activate",
                "b.Start", "b.Activate", "a.Deactivate",
                "b.Deactivate", "b.Pause", "b.Stop", "a.Activate",
                "http://tizen.org/appcontrol/operation/default 2",
                "a.Deactivate", "a.Pause", "a.Stop" }, app.Log);
            // Sending to an unknown application id throws AppNotFoundException.
            Assert.Throws<Tizen.Applications.Exceptions.AppNotFoundException>(() => TVAppControl.SendLaunchRequest(new TVAppControl { ApplicationId = "none" }));
        }

        [Fact]
        public void ServiceActivityWalksItsStates()
        {
            var app = new TestServiceApp();
            app.Run(new string[0]);
            // The app never calls Stop itself, so the last entry has to come from application
            // shutdown.
            Assert.Equal(new[] { "Start", "Pause", "Stop" }, app.Activity.Log);
            Assert.Equal(Tizen.TV.Application.Activity.ActivityState.Stopped, app.Activity.State);
        }

        [Fact]
        public void StringUtilChangesAsciiLettersOnly()
        {
            // Only A to Z are changed; Ä, Ö, ä, ö and the hyphen are left unchanged.
            Assert.Equal("abc-ÄÖ", "AbC-ÄÖ".ToAsciiLower());
            Assert.Equal("ABC-äö", "aBc-äö".ToAsciiUpper());
        }

        [Fact]
        public void GlobalExceptionHandlerKeepsItsTag()
        {
            GlobalExceptionHandler.Initialize("MyApp");
            Assert.Equal("MyApp", GlobalExceptionHandler.Tag);
        }
    }
}
