/*
 * Wraps native signal callback registration. A singleton accessor uses double-checked locking, and
 * static methods turn a PsSignalCb delegate into a function pointer for the native register and
 * unregister calls.
 */
using System;
using System.Runtime.InteropServices;
using Tizen.TV.Broadcast.Pvr.Types;

namespace Tizen.TV.Broadcast.Pvr
{
    public class SignalAPI
    {
        static SignalAPI instance = null;
        static object looker = new object();
        private SignalAPI() { }
        /// <summary>
        /// The outer null check skips the lock once an instance exists; the inner one, under the
        /// lock, stops two threads from both constructing one.
        /// </summary>
        public static SignalAPI GetInstance()
        {
            if (instance == null)
            {
                lock (looker)
                {
                    if (instance == null)
                    {
                        instance = new SignalAPI();
                        return instance;
                    }
                }
            }

            return instance;
        }

        /// <summary>
        /// Registers callback for signals.
        /// </summary>
        public static int RegisterSignalCb(PsSignalCb func, IntPtr userData)
        {
            // A null delegate becomes IntPtr.Zero; userData is passed through as given.
            IntPtr fpFunc = (func != null) ? Marshal.GetFunctionPointerForDelegate<PsSignalCb>(func) : IntPtr.Zero;
            int tsErrRET = PvrServiceCTypeAPI.Internal.svc_pvr_register_signal_cb(fpFunc, userData);
            Console.WriteLine("Csharpside svc_pvr_register_signal_cb end");
            return tsErrRET;
        }

        /// <summary>
        /// Unregisters the callback of the given delegate.
        /// </summary>
        public static int UnregisterSignalCb(PsSignalCb func)
        {
            // The delegate is marshaled to a pointer the same way as in registration before being
            // handed over.
            IntPtr fpFunc = (func != null) ? Marshal.GetFunctionPointerForDelegate<PsSignalCb>(func) : IntPtr.Zero;
            return PvrServiceCTypeAPI.Internal.svc_pvr_unregister_signal_cb(fpFunc);
        }
    }
}
