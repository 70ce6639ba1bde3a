using System;

namespace Tizen.TV.HaloBinder
{
    /// <summary>
    /// Abstract base class for different types of Event Monitors
    /// </summary>
    public abstract class EventMonitor<TEventArgs> : IDisposable where TEventArgs : EventArgs
    {

        //Handles to managed Core BaseObjects
        internal EventHandle eventHandle;

        /// <summary>
        /// Boolean to check if widget component is disposed
        /// </summary>
        protected bool disposed = false;
        /// <summary>
        /// Flag to indicate dispose has been called on widget
        /// </summary>
        protected bool disposing = false;

        /// <summary>
        /// Constructor to initialise the member variables
        /// </summary>
        protected EventMonitor()
        {

        }

        /// <summary>
        /// Property to check if disposed
        /// </summary>
        public bool IsDisposed
        {
            get
            {
                return disposed;
            }
        }

        /// <summary>
        /// Destructor for EventMonitor
        /// </summary>
        ~EventMonitor()
        {
            Dispose();
        }

        /// <summary>
        /// Method to dispose EventMonitor object and call Dispose method of base class
        /// </summary>
        public void Dispose()
        {
            GC.SuppressFinalize(this);
            if (!MainThread.Instance.IsCurrent && !disposed)
            {
                disposing = true;
                DisposeQueue.Instance.Add(eventHandle);
                Dispose(false);
                eventHandle = null;
            }
            else
            {
                Dispose(true);
            }
        }

        /// <summary>
        /// Core Dispose method to dispose EventMonitor Object
        /// </summary>
        /// <param name="paramDisposing">boolean to check if Disposal managed/unmanaged resources</param>
        protected virtual void Dispose(bool paramDisposing)
        {
            if (disposed)
            {
                return;
            }
            if (paramDisposing)
            {
                eventHandle.Dispose();
                eventHandle = null;
            }
            disposed = true;
        }

        /// <summary>
        /// Method to check if EventMonitor is disposed and thrown an exception
        /// </summary>
        protected void ThrowIfDisposed()
        {
            if (disposed)
            {
                throw new InvalidOperationException("Call made to an already Disposed instance");
            }
        }
    }
}
