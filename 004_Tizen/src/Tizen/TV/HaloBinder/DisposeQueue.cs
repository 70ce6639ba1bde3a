/*
 * Process-wide queue that defers Dispose of objects and safe handles to the app's idle callback.
 * Adding the first item to an empty list registers ProcessDisposables as an idle callback. When
 * that callback runs, it disposes and clears both lists under the same lock and returns 0.
 */
using System;
using System.Collections.Generic;
using Tizen.TV.HaloBinder;


namespace Tizen.TV.HaloBinder
{
    public class DisposeQueue
    {
        private static readonly DisposeQueue s_disposableQueue = new DisposeQueue();

        /// <summary>
        /// Both lists and the callback field are guarded by listLock.
        /// </summary>
        private readonly List<IDisposable> disposables = new List<IDisposable>();
        private readonly List<System.Runtime.InteropServices.SafeHandle> safeHandle = new List<System.Runtime.InteropServices.SafeHandle>();
        private readonly Object listLock = new Object();

        /// <summary>
        /// Holds the delegate while it is registered for idle handling, so it stays reachable until
        /// the callback runs and clears it.
        /// </summary>
        private NativeAppFWManagerThreadIdleCallback processDisposablesCallback;

        private DisposeQueue() { }

        public static DisposeQueue Instance { 
            get {
                return s_disposableQueue; 
            }
        }

        public void Add(IDisposable disposable)
        {
            lock (listLock)
            {
                // Only an add to an empty list registers a callback, and later adds wait for that
                // pending run. The check is made per list, so the first disposable and the first
                // safe handle each register one.
                if (disposables.Count == 0)
                {
                    processDisposablesCallback = processDisposablesCallback ?? ProcessDisposables;
                    AppManager.AddIdle(processDisposablesCallback, IntPtr.Zero);
                }
                disposables.Add(disposable);
            }
        }
        public void Add(System.Runtime.InteropServices.SafeHandle _handler)
        {
            if (_handler == null)
            {
                // A null handle is logged (only in DEBUG builds) and not added.
                DebugLogger.Log("_handler Is NULL");
                return;
            }
            lock (listLock)
            {
                if (safeHandle.Count == 0)
                {
                    processDisposablesCallback = processDisposablesCallback ?? ProcessDisposables;
                    AppManager.AddIdle(processDisposablesCallback, IntPtr.Zero);
                }
                safeHandle.Add(_handler);
            }
        }

        private int ProcessDisposables(IntPtr ptr)
        {
            lock (listLock)
            {
                foreach (IDisposable disposable in disposables)
                {
                    disposable.Dispose();
                }
                disposables.Clear();

                foreach (System.Runtime.InteropServices.SafeHandle handle in safeHandle)
                {
                    handle.Dispose();
                }
                safeHandle.Clear();
            }

            return 0;
        }
    }
}
