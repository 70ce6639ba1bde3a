// Stand-in for the platform's application base classes (Tizen.Applications.CoreApplication, CoreUIApplication, ServiceApplication).
using System;
using Tizen.Applications.CoreBackend;

namespace Tizen.Applications
{
    public partial class CoreApplication : IDisposable
    {
        private bool disposed;

        protected CoreApplication(ICoreBackend backend)
        {
            Backend = backend;
        }

        protected ICoreBackend Backend { get; }

        public virtual void Run(string[] args)
        {
            // The launcher knows the application by its class name.
            if (Backend is LauncherBackend launcher)
            {
                // The id is the class's full name here; on the platform an application's id comes
                // from its package.
                launcher.AppId = GetType().FullName;
            }
            Backend.AddEventHandler(EventType.Created, OnCreate);
            Backend.AddEventHandler(EventType.Terminated, OnTerminate);
            Backend.AddEventHandler<AppControlReceivedEventArgs>(EventType.AppControlReceived, OnAppControlReceived);
            Backend.AddEventHandler<LowMemoryEventArgs>(EventType.LowMemory, OnLowMemory);
            Backend.AddEventHandler<LocaleChangedEventArgs>(EventType.LocaleChanged, OnLocaleChanged);
            Backend.Run(args);
        }

        protected virtual void OnCreate()
        {
        }

        protected virtual void OnAppControlReceived(AppControlReceivedEventArgs e)
        {
        }

        protected virtual void OnTerminate()
        {
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                Backend.Dispose();
                disposed = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    public partial class CoreUIApplication : CoreApplication
    {
        public CoreUIApplication(ICoreBackend backend) : base(backend)
        {
        }

        public override void Run(string[] args)
        {
            Backend.AddEventHandler(EventType.Resumed, OnResume);
            Backend.AddEventHandler(EventType.Paused, OnPause);
            base.Run(args);
        }

        protected virtual void OnResume()
        {
        }

        protected virtual void OnPause()
        {
        }
    }

    public partial class ServiceApplication : CoreApplication
    {
        public ServiceApplication() : base(new LauncherBackend())
        {
        }
    }
}
