/*
 * Declares the bindings for the native application framework object: creating it, initializing it
 * and its backend, starting it with the process arguments, and registering managed callbacks for
 * lifecycle and reset events. Registration takes a BaseHandle while unregistration takes a raw
 * IntPtr, so callbacks can be removed with only the pointer. Callers must keep each registered
 * delegate referenced until it is unregistered, since native code holds its function pointer.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Tizen.TV.HaloBinder
{
    internal class AppManagerInterop
    {
        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_appfw_new", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr native_appfw_new();

        /// <summary>
        /// argv is a raw pointer to an argument array the caller has prepared, and argc must equal
        /// its element count.
        /// </summary>
        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_appfw_start", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_appfw_start(global::Tizen.TV.HaloBinder.BaseHandle instance, int argc, global::System.IntPtr argv);

        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_appfw_initialize", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool native_appfw_initialize(global::Tizen.TV.HaloBinder.BaseHandle instance);

        /// <summary>
        /// The byte array is pinned and passed as a pointer to its first element for the duration
        /// of the call only.
        /// </summary>
        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_appfw_backend_initialize", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool native_appfw_backend_initialize(global::Tizen.TV.HaloBinder.BaseHandle instance, byte[] jarg);

        /// <summary>
        /// callbackType is passed as a plain int and selects which framework event the delegate is
        /// registered for.
        /// </summary>
        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_appfw_callback_register", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_appfw_callback_register(global::Tizen.TV.HaloBinder.BaseHandle instance, NativeAppFWManagerCallback appMgrCallback,int callbackType);

        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_appfw_callback_unregister", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_appfw_callback_unregister(global::System.IntPtr instance, NativeAppFWManagerCallback appMgrCallback, int callbackType);

        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_appfw_reset_callback_register", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_appfw_reset_callback_register(global::Tizen.TV.HaloBinder.BaseHandle instance, NativeAppFWManagerResetCallback appMgrCallback);

        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_appfw_reset_callback_unregister", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_appfw_reset_callback_unregister(global::System.IntPtr instance, NativeAppFWManagerResetCallback appMgrCallback); 
       
        /// <summary>
        /// Binds clutter_threads_add_idle: the callback runs later from the main loop when it is
        /// idle, data is passed back to it unchanged, and the uint returned is the source id.
        /// </summary>
        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_threads_add_idle", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint native_appfw_add_thread_idle(NativeAppFWManagerThreadIdleCallback threadIdleCallback, IntPtr data);
    }
}
