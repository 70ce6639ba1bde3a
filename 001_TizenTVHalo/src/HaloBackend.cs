/*
 * Adapts the Halo application manager to the platform's core backend contract. The constructor
 * subscribes to the manager's lifecycle and system events and sets the title. The platform then
 * registers its callbacks by event type, and Run hands control to the manager. Each incoming
 * manager event is turned into the matching platform callback when one is registered. Halo itself
 * is initialized before the creation callback and finalized after the termination callback.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Tizen.Applications;
using Tizen.Applications.CoreBackend;
using Tizen.TV.HaloBinder;
using EventType = Tizen.Applications.CoreBackend.EventType;

namespace Tizen.TV.Halo
{
    internal class HaloBackend : ICoreBackend
    {
        [DllImport("libbundle.so.0", EntryPoint = "bundle_get_str")]
        public static extern int BundleGetStr(IntPtr bundle, string key, out string value);

        /// <summary>
        /// Holds one callback per event type, either an Action or an Action of some event args, and
        /// registering again for the same type replaces the earlier callback. Handlers are fetched
        /// with an as-cast, so one stored under the wrong delegate shape is silently skipped.
        /// </summary>
        protected Dictionary<EventType, object> _handlers = new Dictionary<EventType, object>();

        public HaloBackend(string title)
        {
            AppManager.Instance.Init += OnApplicationInit;
            AppManager.Instance.Pause += OnApplicationPause;
            AppManager.Instance.Resume += OnApplicationResume;
            AppManager.Instance.Terminate += OnApplicationTerminate;
            AppManager.Instance.MemoryLow += OnSystemMemoryLow;
            AppManager.Instance.LangChanged += OnSystemLangChanged;
            AppManager.Instance.Reset += OnApplicationReset;
            AppManager.Instance.AppTitle = title;
        }

        public void AddEventHandler(EventType evType, Action handler)
        {
            _handlers[evType] = handler;
        }

        public void AddEventHandler<TEventArgs>(EventType evType, Action<TEventArgs> handler) where TEventArgs : EventArgs
        {
            _handlers[evType] = handler;
        }

        public void Run(string[] args)
        {
            AppManager.Instance.Start(args);
        }

        /// <summary>
        /// The manager is disposed before the process exits with code 0, because Environment.Exit
        /// does not return and nothing after it would run.
        /// </summary>
        public void Exit()
        {
            AppManager.Instance.Dispose();
            Environment.Exit(0);
        }

        public void Dispose()
        {
            // Nothing to do for Halo
        }

        private void OnApplicationInit(AppManagerEventArgs arg)
        {
            // Halo is set up before the Created callback, so code in that callback can already
            // rely on it.
            Halo.Initialize();
            if (_handlers.ContainsKey(EventType.Created))
            {
                (_handlers[EventType.Created] as Action)?.Invoke();
            }
        }

        private void OnApplicationTerminate(AppManagerEventArgs arg)
        {
            // The Terminated callback runs first and Halo is torn down only afterwards, so cleanup
            // code in the callback still sees an initialized Halo.
            if (_handlers.ContainsKey(EventType.Terminated))
            {
                (_handlers[EventType.Terminated] as Action)?.Invoke();
            }

            // clean up Halo related logics
            Halo.Finalize();
        }

        private void OnApplicationPause(AppManagerEventArgs arg)
        {
            if (_handlers.ContainsKey(EventType.Paused))
            {
                (_handlers[EventType.Paused] as Action)?.Invoke();
            }
        }

        private void OnApplicationResume(AppManagerEventArgs arg)
        {
            if (_handlers.ContainsKey(EventType.Resumed))
            {
                (_handlers[EventType.Resumed] as Action)?.Invoke();
            }
        }

        private void OnSystemMemoryLow(HaloBinder.LowMemoryEventArgs arg)
        {
            if (_handlers.ContainsKey(EventType.LowMemory))
            {
                Tizen.Applications.LowMemoryStatus memoryStatus = Tizen.Applications.LowMemoryStatus.None;

                (_handlers[EventType.LowMemory] as Action<Tizen.Applications.LowMemoryEventArgs>)?.Invoke(new Tizen.Applications.LowMemoryEventArgs(memoryStatus));
            }
        }

        private void OnSystemLangChanged(LangChangedEventArgs arg)
        {
            if (_handlers.ContainsKey(EventType.LocaleChanged))
            {
                var local = "locale";
                (_handlers[EventType.LocaleChanged] as Action<LocaleChangedEventArgs>)?.Invoke(new LocaleChangedEventArgs(local));
            }
        }

        private void OnApplicationReset(HaloBinder.AppControlReceivedEventArgs arg)
        {
            if (_handlers.ContainsKey(EventType.AppControlReceived))
            {
                // A fresh AppControl is filled from the bundle carried by the reset event, and its
                // handle is wrapped as the received app control that is passed to the callback.
                AppControl appControl = new AppControl();
                HaloBinder.Bundle.AppControlImportFromBundle(appControl.SafeAppControlHandle, arg.Bundle);
                (_handlers[EventType.AppControlReceived] as Action<Tizen.Applications.AppControlReceivedEventArgs>)?.Invoke(new Tizen.Applications.AppControlReceivedEventArgs(new ReceivedAppControl(appControl.SafeAppControlHandle)));
            }
        }
    }
}
