/*
 * Declares the native entry points of a text-scroll object in the Clutter library, all bound with
 * the cdecl convention. A scroll is created from a text actor's handle and comes back as a raw
 * pointer. Every other call here takes the scroll's handle and either sets one property (clip,
 * duration, repeat count, type, direction, speed or gap) or starts or stops the scrolling. Nothing
 * in this class wraps the returned pointer, so turning it into a handle is left to callers.
 */
using System;
using System.Runtime.InteropServices;

namespace Tizen.TV.HaloBinder
{
    internal class TextScrollInterop
    {
        [DllImport("clutter-1.0.so.0", EntryPoint="clutter_text_scroll_new", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr native_text_scroll_new(BaseHandle text);

        [DllImport("clutter-1.0.so.0", EntryPoint="clutter_text_scroll_set_clip", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_text_scroll_set_clip(BaseHandle scroll, ref Rect clip);

        [DllImport("clutter-1.0.so.0", EntryPoint="clutter_text_scroll_start", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_text_scroll_start(BaseHandle scroll);

        [DllImport("clutter-1.0.so.0", EntryPoint="clutter_text_scroll_stop", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_text_scroll_stop(BaseHandle scroll);

        [DllImport("clutter-1.0.so.0", EntryPoint="clutter_text_scroll_set_duration", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_text_scroll_set_duration(BaseHandle scroll, uint duration);

        [DllImport("clutter-1.0.so.0", EntryPoint="clutter_text_scroll_set_repeat_count", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_text_scroll_set_repeat_count(BaseHandle scroll, int count);

        [DllImport("clutter-1.0.so.0", EntryPoint="clutter_text_scroll_set_scroll_type", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_text_scroll_set_scroll_type(BaseHandle scroll, TextScrollType type);

        [DllImport("clutter-1.0.so.0", EntryPoint="clutter_text_scroll_set_direction", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_text_scroll_set_direction(BaseHandle scroll, AnimationDirection direction);

        [DllImport("clutter-1.0.so.0", EntryPoint="clutter_text_scroll_set_speed", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_text_scroll_set_speed(BaseHandle scroll, float speed);

        [DllImport("clutter-1.0.so.0", EntryPoint="clutter_text_scroll_set_continuous_scroll_gap", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_text_scroll_set_continuous_scroll_gap(BaseHandle scroll, uint gap);
    }
}
