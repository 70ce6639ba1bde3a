/*
 * Wraps a GLib main loop on the default context: the constructor creates it, Run blocks the
 * calling thread dispatching events until Quit is called, and AddIdle and AddTimer queue managed
 * callbacks on that same default context. The delegates are marshaled as Cdecl function pointers,
 * and GLib keeps calling them as long as they return true.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Tizen.TV.Broadcast.TVService.Core
{
    public class MainLoop
    {
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate bool IdleHandlerInternal();

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate bool CallbackFunc(IntPtr data);

        private IntPtr handle;

        // Sources live on the default context, so their delegates are held independently of this instance.
        private static readonly List<Delegate> callbacks = new List<Delegate>();

        private static IdleHandlerInternal KeepIdle(IdleHandlerInternal d)
        {
            IdleHandlerInternal wrapper = null;
            wrapper = () => { bool again = d(); if (!again) lock (callbacks) callbacks.Remove(wrapper); return again; };
            lock (callbacks) callbacks.Add(wrapper);
            return wrapper;
        }

        private static CallbackFunc KeepCallback(CallbackFunc d)
        {
            CallbackFunc wrapper = null;
            wrapper = data => { bool again = d(data); if (!again) lock (callbacks) callbacks.Remove(wrapper); return again; };
            lock (callbacks) callbacks.Add(wrapper);
            return wrapper;
        }

        [DllImport(Library.Library.GlibFile)]
        static extern IntPtr g_main_loop_new(IntPtr context, bool isRunning);

        [DllImport(Library.Library.GlibFile)]
        static extern void g_main_loop_unref(IntPtr loop);

        [DllImport(Library.Library.GlibFile)]
        static extern bool g_main_loop_is_running(IntPtr loop);

        [DllImport(Library.Library.GlibFile)]
        static extern void g_main_loop_run(IntPtr loop);

        [DllImport(Library.Library.GlibFile)]
        static extern void g_main_loop_quit(IntPtr loop);

        [DllImport(Library.Library.GlibFile)]
        static extern uint g_idle_add(IdleHandlerInternal d, IntPtr data);

        [DllImport(Library.Library.GlibFile)]
        static extern uint g_timeout_add(uint interval, CallbackFunc d, IntPtr data);

        /// <summary>
        /// Passing IntPtr.Zero selects GLib's default context, and false creates the loop stopped,
        /// so IsRunning stays false until Run starts it.
        /// </summary>
        public MainLoop() => handle = g_main_loop_new(IntPtr.Zero, false);

        ~MainLoop()
        {
            g_main_loop_unref(handle);
            handle = IntPtr.Zero;
        }

        public void Run()
        {
            g_main_loop_run(handle);
        }

        public bool IsRunning
        {
            get { return g_main_loop_is_running(handle); }
        }

        public void Quit()
        {
            g_main_loop_quit(handle);
        }

        /// <summary>
        /// The returned source id is discarded, so this idle source ends only when its handler
        /// returns false.
        /// </summary>
        public void AddIdle(IdleHandlerInternal idleHandle)
        {
            g_idle_add(KeepIdle(idleHandle), IntPtr.Zero);
        }

        public void Unref()
        {
            g_main_loop_unref(handle);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Returns the GLib source id; the interval is in milliseconds, so 500 fires about twice a
        /// second until the callback returns false.
        /// </summary>
        public uint AddTimer(uint interval, CallbackFunc d)
        {
            return g_timeout_add(interval, KeepCallback(d), IntPtr.Zero);
        }

        public uint AddTimer(uint interval, CallbackFunc d, IntPtr p)
        {
            return g_timeout_add(interval, KeepCallback(d), p);
        }
    }
}
