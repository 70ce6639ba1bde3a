/*
 * Binds a native logging call from the Clutter library and a subscribe/unsubscribe pair for video
 * color picking from a separate UI library. The three static methods are independent and hold no
 * state; unsubscribe takes an int id.
 */
using System;
using System.Runtime.InteropServices;

namespace Tizen.TV.HaloBinder
{

    internal class UtilInterop
    {
        [DllImport("clutter-1.0.so.0", EntryPoint="clutter_appfw_dlog", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_log(uint level, string tag, byte[] debuglog);

        [DllImport("uifw_misc.so.0", EntryPoint="ua_videocolorpick_subscribe", CallingConvention = CallingConvention.Cdecl)]
        public static extern int native_videocolorpick_subscribe(IntPtr info);

        [DllImport("uifw_misc.so.0", EntryPoint="ua_videocolorpick_unsubscribe", CallingConvention = CallingConvention.Cdecl)]
        public static extern int native_videocolorpick_unsubscribe(int id);
    }
}
