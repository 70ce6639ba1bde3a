// Stand-in for the platform's app control (Tizen.Applications.AppControl): launch requests between applications.
using System;
using System.Collections.Generic;
using Tizen.Applications.CoreBackend;
using Tizen.Applications.Exceptions;

namespace Tizen.Applications
{
    public delegate void AppControlReplyCallback(AppControl launchRequest, AppControl replyRequest, AppControlReplyResult result);

    public enum AppControlReplyResult
    {
        Failed = -1,
        Succeeded = 0,
    }

    public partial class AppControl
    {
        internal const string DefaultOperation = "http://tizen.org/appcontrol/operation/default";

        // The launcher's table of running applications by id.
        internal static readonly Dictionary<string, LauncherBackend> Running = new Dictionary<string, LauncherBackend>();

        public AppControl()
        {
        }

        public string Operation { get; set; }

        public string ApplicationId { get; set; }

        public ExtraDataCollection ExtraData { get; } = new ExtraDataCollection();

        // Every running application answers a request for its id, or any request that names none.
        public static IEnumerable<string> GetMatchedApplicationIds(AppControl control)
        {
            List<string> ids = new List<string>();
            foreach (string id in Running.Keys)
            {
                if (control.ApplicationId == null || control.ApplicationId == id)
                {
                    ids.Add(id);
                }
            }
            return ids;
        }

        public static void SendLaunchRequest(AppControl launchRequest, AppControlReplyCallback replyAfterLaunching)
        {
            if (launchRequest.ApplicationId == null || !Running.TryGetValue(launchRequest.ApplicationId, out LauncherBackend app))
            {
                throw new AppNotFoundException("No application for " + launchRequest.ApplicationId);
            }
            app.Deliver(launchRequest);
            // The reply comes at once, with no reply app control and Succeeded; on the platform it
            // comes when the launched application replies.
            replyAfterLaunching?.Invoke(launchRequest, null, AppControlReplyResult.Succeeded);
        }

        public partial class ExtraDataCollection
        {
            internal readonly Dictionary<string, string> Data = new Dictionary<string, string>();

            public void Add(string key, string value) => Data[key] = value;

            public bool TryGet(string key, out string value) => Data.TryGetValue(key, out value);
        }
    }

    // The app control an application received: a copy of the request.
    public partial class ReceivedAppControl : AppControl
    {
        internal ReceivedAppControl(AppControl request)
        {
            Operation = request.Operation;
            ApplicationId = request.ApplicationId;
            foreach (KeyValuePair<string, string> pair in request.ExtraData.Data)
            {
                ExtraData.Add(pair.Key, pair.Value);
            }
        }
    }

    public partial class AppControlReceivedEventArgs : EventArgs
    {
        public AppControlReceivedEventArgs(ReceivedAppControl appControl)
        {
            ReceivedAppControl = appControl;
        }

        public ReceivedAppControl ReceivedAppControl { get; }
    }
}

namespace Tizen.Applications.Exceptions
{
    public partial class AppNotFoundException : InvalidOperationException
    {
        public AppNotFoundException(string message) : base(message)
        {
        }
    }
}
