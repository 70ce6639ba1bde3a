// Stand-in for the platform's application core backend (Tizen.Applications.CoreBackend) and its launcher.
using System;
using System.Collections.Generic;

namespace Tizen.Applications.CoreBackend
{
    public enum EventType
    {
        PreCreated,
        Created,
        Resumed,
        Paused,
        Terminated,
        AppControlReceived,
        LowMemory,
        LowBattery,
        LocaleChanged,
        RegionFormatChanged,
        DeviceOrientationChanged,
    }

    public partial interface ICoreBackend : IDisposable
    {
        void AddEventHandler(EventType evType, Action handler);
        void AddEventHandler<TEventArgs>(EventType evType, Action<TEventArgs> handler) where TEventArgs : EventArgs;
        void Run(string[] args);
        void Exit();
    }

    // The launcher's part: Run delivers Created, AppControlReceived (built from the arguments), Resumed, Paused, Terminated.
    // While it runs, the application is in the launcher's table of running applications under its id.
    internal partial class LauncherBackend : ICoreBackend
    {
        private readonly Dictionary<EventType, object> handlers = new Dictionary<EventType, object>();
        private bool exiting;

        internal string AppId { get; set; }

        public void AddEventHandler(EventType evType, Action handler) => handlers[evType] = handler;

        public void AddEventHandler<TEventArgs>(EventType evType, Action<TEventArgs> handler) where TEventArgs : EventArgs => handlers[evType] = handler;

        /// <summary>
        /// Returns after one fixed pass through the lifecycle, with the arguments paired as extra
        /// data; the platform's Run blocks in the main loop until the application exits.
        /// </summary>
        public void Run(string[] args)
        {
            AppControl.Running[AppId] = this;
            try
            {
                Raise(EventType.Created);
                if (!exiting)
                {
                    AppControl control = new AppControl { ApplicationId = AppId, Operation = AppControl.DefaultOperation };
                    for (int i = 0; args != null && i + 1 < args.Length; i += 2)
                    {
                        control.ExtraData.Add(args[i], args[i + 1]);
                    }
                    Deliver(control);
                }
                if (!exiting)
                {
                    Raise(EventType.Resumed);
                }
                if (!exiting)
                {
                    Raise(EventType.Paused);
                }
                Raise(EventType.Terminated);
            }
            finally
            {
                AppControl.Running.Remove(AppId);
            }
        }

        internal void Deliver(AppControl control)
        {
            if (handlers.TryGetValue(EventType.AppControlReceived, out object handler))
            {
                (handler as Action<AppControlReceivedEventArgs>)?.Invoke(new AppControlReceivedEventArgs(new ReceivedAppControl(control)));
            }
        }

        /// <summary>
        /// Only sets a flag that Run checks between its steps; the platform's Exit ends the main
        /// loop.
        /// </summary>
        public void Exit() => exiting = true;

        public void Dispose()
        {
        }

        private void Raise(EventType evType)
        {
            if (handlers.TryGetValue(evType, out object handler))
            {
                (handler as Action)?.Invoke();
            }
        }
    }
}
