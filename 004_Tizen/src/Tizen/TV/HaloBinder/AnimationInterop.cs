/*
 * Declares the native timeline and transition bindings behind the animation wrapper. They create
 * timelines and keyframe transitions, set duration, delay, repetition, direction and easing,
 * control playback, and wire managed callbacks to native signals and progress functions. Handles
 * from either constructor are then passed as BaseHandle to the timeline calls; this works because
 * a Clutter transition is a kind of timeline.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Tizen.TV.HaloBinder
{
    internal class AnimationInterop
    {
        /// <summary>
        /// Creates a bare timeline of the given length in milliseconds, so 500 gives a half-second
        /// run.
        /// </summary>
        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_timeline_new", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr native_animation_new_default(int msecs);

        /// <summary>
        /// Creates a keyframe transition for the named property; it is attached to an actor with
        /// ActorInterop.native_actor_add_animation.
        /// </summary>
        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_keyframe_transition_new", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr native_animation_new(string jarg1);

        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_timeline_set_duration", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_timeline_set_duration(global::Tizen.TV.HaloBinder.BaseHandle jarg1, int msecs);

        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_timeline_set_delay", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_timeline_set_delay(global::Tizen.TV.HaloBinder.BaseHandle jarg1, int msecs);

        /// <summary>
        /// Binds clutter_timeline_set_repeat_count: 0 plays once, 2 plays three times in all, and
        /// -1 repeats forever.
        /// </summary>
        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_timeline_set_repeat_count", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_timeline_set_loop(global::Tizen.TV.HaloBinder.BaseHandle jarg1, int count);

        /// <summary>
        /// Binds clutter_timeline_set_auto_reverse: with true, each repeat runs in the opposite
        /// direction from the one before.
        /// </summary>
        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_timeline_set_auto_reverse", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_set_repeat_mode(global::Tizen.TV.HaloBinder.BaseHandle jarg1, bool mode);

        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_timeline_start", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_timeline_start(global::Tizen.TV.HaloBinder.BaseHandle jarg1);

        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_timeline_stop", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_timeline_stop(global::Tizen.TV.HaloBinder.BaseHandle jarg1);

        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_timeline_pause", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_timeline_pause(global::Tizen.TV.HaloBinder.BaseHandle jarg1);

        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_timeline_is_playing", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool native_is_timeline_playing(BaseHandle jarg1);

        /// <summary>
        /// The uint is a native easing constant; the cubic variant below takes two Bezier control
        /// points instead.
        /// </summary>
        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_timeline_set_progress_mode", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_set_progress_mode(BaseHandle jarg1, uint interpolationMode);

        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_timeline_set_progress_mode_2", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_set_cubic_progress_mode(BaseHandle jarg1, float x1, float y1, float x2, float y2);

        /// <summary>
        /// Progress is a double running from 0.0 at the start to 1.0 at the end of the timeline.
        /// </summary>
        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_timeline_get_progress", CallingConvention = CallingConvention.Cdecl)]
        public static extern double native_animation_get_progress(global::Tizen.TV.HaloBinder.BaseHandle jarg1);

        /// <summary>
        /// The delegate reaches native code as a function pointer, so the caller must keep it
        /// referenced as long as the timeline can call it or the garbage collector may reclaim it;
        /// both IntPtr arguments are forwarded unchanged.
        /// </summary>
        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_timeline_set_progress_func", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_timeline_set_interpolator(global::Tizen.TV.HaloBinder.BaseHandle jarg1, NativeInterpolatorCallback interpolatorCallback, global::System.IntPtr intPtr_1, global::System.IntPtr intPtr_2);

        /// <summary>
        /// Both overloads bind the same connect entry point and differ only in delegate type, so
        /// frame and plain signal handlers each marshal with their own signature; p is the signal
        /// name, the uint returned is the connection id, and the delegate-lifetime rule above
        /// applies.
        /// </summary>
        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_glib_signal_connect_data", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint native_animation_signal_tick(BaseHandle jarg1, string p, NativeAnimationFrameCallback frameCallback, IntPtr data, IntPtr destroy_data, IntPtr connect_flag);

        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_glib_signal_connect_data", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint native_animation_signal(BaseHandle jarg1, string p, NativeAnimationCallback frameCallback, IntPtr data, IntPtr destroy_data, IntPtr connect_flag);

        /// <summary>
        /// Direction is marshalled as the AnimationDirection enum's integer value, which must match
        /// the native constants in both getter and setter.
        /// </summary>
        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_timeline_set_direction", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_animation_set_direction(BaseHandle jarg1, AnimationDirection animationDir);

        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_timeline_get_direction", CallingConvention = CallingConvention.Cdecl)]
        public static extern AnimationDirection native_animation_get_direction(BaseHandle jarg1);
    }
}
