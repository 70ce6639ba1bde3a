/*
 * Binds the native colour calls: native_color_new returns a pointer that must eventually go to
 * native_color_free, and native_color_set rewrites the four channels of an existing colour in
 * place.
 */
using System.Runtime.InteropServices;

namespace Tizen.TV.HaloBinder
{
    internal class ColorInterop
    {
        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_color_new", CallingConvention = CallingConvention.Cdecl)]
        public static extern global::System.IntPtr native_color_new(byte r, byte g, byte b, byte a);

        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_color_init", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_color_set(global::Tizen.TV.HaloBinder.BaseHandle jarg1, byte r, byte g, byte b, byte a);

        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_color_free", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_color_free(global::System.IntPtr jarg1);
    }
}
