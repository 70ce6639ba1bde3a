/*
 * Thin wrapper over a native HaloBinder.Timer. It forwards the interval, Start, Stop, AutoReset
 * and Elapsed subscriptions directly. Dispose releases the native timer on both the explicit and
 * the finalizer path, and a flag makes repeated disposal a no-op.
 */
using System;

namespace Tizen.TV.Halo
{
    public class Timer : IDisposable
    {
        private HaloBinder.Timer timer = null;
        private bool isDisposed = false;

        public Timer(uint interval)
        {
            timer = new HaloBinder.Timer(interval);
        }

        ~Timer()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(true);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (isDisposed)
            {
                return;
            }

            if (disposing)
            {
            }

            timer.Dispose();
            timer = null;
            isDisposed = true;
        }

        public void Start()
        {
            timer.Start();
        }

        public void Stop()
        {
            timer.Stop();
        }

        public bool AutoReset
        {
            get
            {
                return timer.AutoReset;
            }
            set
            {
                timer.AutoReset = value;
            }
        }

        public event EventHandler Elapsed
        {
            add
            {
                timer.Elapsed += value;
            }
            remove
            {
                timer.Elapsed -= value;
            }
        }
    }
}
