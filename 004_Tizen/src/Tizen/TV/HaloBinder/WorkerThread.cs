/*
 * Runs a function on a Task and reports the result back through a native idle callback, so
 * Completed is raised from the native main loop rather than from a pool thread. Cancel marks the
 * worker, waits for a task that has started and hands its result to Cancelled.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;

namespace Tizen.TV.HaloBinder
{
    public delegate void CompletedEventHandler<TCallBackData>(TCallBackData data, object state);
    public delegate void CancelledEventHandler<TCallBackData>(TCallBackData data, object state);

    internal class WorkerThread<T>
    {
        private readonly NativeCompletedCallback notifyCompleted;
        private readonly object state;

        private T result;

        private Boolean isCanceled;
        private Task<T> task = null;

        /// <summary>
        /// The list is static and locked because continuations on pool threads add to it while idle
        /// callbacks remove from it; it keeps each pending delegate reachable until the native side
        /// calls it.
        /// </summary>
        private static List<NativeCompletedCallback> keepAliveList = new List<NativeCompletedCallback>();
        private static object listLock = new object();

        public WorkerThread(Func<object, T> workerFunction, object state)
        {
            this.state = state;

            notifyCompleted = new NativeCompletedCallback(NotifyCompleted);

            // The task is created unstarted, so nothing runs until Run is called.
            task = new Task<T>((o) => {

                T resultValue = workerFunction(o);

                return resultValue;
		},
		state);
        }

        public event CompletedEventHandler<T> Completed;
        public event CancelledEventHandler<T> Cancelled;

        public void Run()
        {
            task.ContinueWith(this.AddNativeCallback);
            task.Start();
        }

        public Boolean IsCompleted
        {
            get { return task.IsCompleted; }
        }

        public Boolean IsCanceled
        {
            get { return isCanceled; }
            private set { isCanceled = value; }
        }

        public Boolean IsFaulted
        {
            get { return task.IsFaulted; }
        }

        public void Cancel()
        {
            IsCanceled = true;

            T data = default(T);
            // A task that was never run stays Created and yields default; a started task is waited
            // on, and a faulted one also yields default.
            if (task.Status != TaskStatus.Created)
            {
                try
                {
                    data = task.Result;
                }
                catch (AggregateException)
                {
                }
            }
            NotifyCancelled(data);
        }

        private void AddNativeCallback(Task<T> thread)
        {
            // After Cancel or a fault, no completion is posted. A Cancel that arrives after this
            // check does not stop the posted callback, which is why ResourceManager detaches
            // Completed first.
            if (IsCanceled || thread.IsFaulted)
            {
                return;
            }

            lock (listLock)
            {
                keepAliveList.Add(notifyCompleted);
            }

            result = thread.Result;

            GobjectInterop.native_threads_add_idle_full(200, notifyCompleted, IntPtr.Zero, null);
        }

        private int NotifyCompleted(IntPtr data)
        {
            lock (listLock)
            {
                keepAliveList.Remove(notifyCompleted);
            }

            if (Completed != null)
            {
                Completed(result, state);
            }

            // Returning 0 makes the idle source run only once.
            return 0;
        }

        private void NotifyCancelled(T data)
        {
            if (Cancelled != null)
            {
                Cancelled(data, state);
            }
        }
    }
}
