/*
 * Wraps a native main-loop timeout that raises Elapsed after interval, once or repeatedly when
 * AutoReset is set. Start replaces any running source and increments timerGeneration. The
 * generation travels as the callback's user data, which lets OnDestroyTimer tell whether the
 * source being destroyed is still the current one.
 */
using System;
using System.Threading;
using System.Diagnostics;
namespace Tizen.TV.HaloBinder
{
    public class Timer:IDisposable
    {
        private UInt32 timerID;
        private UInt32 interval;
        private UInt32 timerGeneration;
        /// <summary>
        /// Held in fields so both delegates stay reachable while native code may call them.
        /// </summary>
        private NativeCompletedCallback timerCallback;
        private NativeDestroyCallback destroyCallback;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Boolean autoReset;

        public Timer(UInt32 interval)
        {
            this.interval = interval;
            AutoReset = false;
            timerCallback = new NativeCompletedCallback(OnTimer);
            destroyCallback = new NativeDestroyCallback(OnDestroyTimer);
            timerID = 0;
        }

        /// <summary>
        /// Example: calling Start twice gives generations 1 and 2; when source 1 is destroyed its
        /// buffer holds 1, not 2, so the new timerID survives.
        /// </summary>
        private void OnDestroyTimer(IntPtr buffer)
        {
            if (buffer.ToInt64() == timerGeneration)
                timerID = 0;
        }

        public Boolean AutoReset
        {
            get
            {
                return autoReset;
            }
            set
            {
                autoReset = value;
            }
        }

        public event EventHandler Elapsed;

        protected bool disposed = false;
        protected bool isDisposing = false;

        /// <summary>
        /// The finalizer only marks the timer and queues it for disposal; it does not stop the
        /// source itself.
        /// </summary>
        ~Timer()
        {
            isDisposing = true;
            DisposeQueue.Instance.Add(this);
        }
        public void Dispose()
        {
            // Off the main thread, disposal is deferred to DisposeQueue, and isDisposing already
            // makes OnTimer ignore further ticks.
            if (!MainThread.Instance.IsCurrent)
            {
                isDisposing = true;
                DisposeQueue.Instance.Add(this);
                return;
            }

            Dispose(true);
            GC.SuppressFinalize(this);
        }
        protected virtual void Dispose(bool disposing)
        {
            if (disposed)
                return;

            Stop();

            disposed = true;
        }

        public void Start()
        {
            // Stop previous timer and stop old timer
            if (timerID > 0)
                GlibInterop.native_g_source_remove(timerID);

            timerGeneration++;
            timerID = GobjectInterop.native_threads_add_timeout_full(100, interval, timerCallback, new IntPtr((long)timerGeneration), destroyCallback);
        }

        public void Stop()
        {
            if (timerID > 0)
                GlibInterop.native_g_source_remove(timerID);

            timerID = 0;
        }

        private int OnTimer(IntPtr buffer)
        {
            if (isDisposing)
                return 0;

            if (Elapsed != null)
            {
                EventArgs ev = new EventArgs();
                Elapsed(this, ev);
            }

            // Returning 1 keeps the source firing; returning 0 ends it, and the destroy callback
            // then clears timerID.
            return AutoReset ? 1 : 0;
        }


    }

}
