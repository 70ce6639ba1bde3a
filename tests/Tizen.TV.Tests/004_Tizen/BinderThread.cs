using System;
using System.Collections.Concurrent;
using System.Runtime.ExceptionServices;
using System.Threading;
using Tizen.TV.HaloBinder;

namespace Tizen.TV.Tests
{
    // The binder only answers on the thread that first touched AppManager: every binder test body runs on this one.
    public static class BinderThread
    {
        static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

        static BinderThread()
        {
            new Thread(() => { foreach (Action a in work.GetConsumingEnumerable()) a(); }) { IsBackground = true }.Start();
        }

        public static void Run(Action body)
        {
            ExceptionDispatchInfo error = null;
            using var done = new ManualResetEventSlim();
            work.Add(() =>
            {
                try { _ = AppManager.Instance; body(); } catch (Exception e) { error = ExceptionDispatchInfo.Capture(e); }
                done.Set();
            });
            done.Wait();
            error?.Throw();
        }

        // Runs the app's main loop (idle work, timers, animations, loads) until nothing is pending.
        public static void Loop(params string[] args) => AppManager.Instance.Start(args);
    }
}
