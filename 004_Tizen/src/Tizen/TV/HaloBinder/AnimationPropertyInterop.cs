/*
 * Declares the native calls that store a typed value on a transition handle, with one binding per
 * kind of value: unsigned, signed, float and double scalars, a colour handle, and two-float size
 * and point pairs. Each takes the transition first and an int second. The caller must pick the
 * binding that matches the animated property's type, because the native side receives only the raw
 * value.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Tizen.TV.HaloBinder
{
    internal class AnimationPropertyInterop
    {

        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_transition_set_value_uint", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_uint_animation_property(BaseHandle jarg1, int jarg2, uint jarg3);
        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_transition_set_value_int", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_int_animation_property(BaseHandle jarg1, int jarg2, int jarg3);
        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_transition_set_value_float", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_float_animation_property(BaseHandle jarg1, int jarg2, float jarg3);
        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_transition_set_value_double", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_double_animation_property(BaseHandle jarg1, int jarg2, double jarg3);
        /// <summary>
        /// The colour is passed as a handle to a native colour, such as one from
        /// ColorInterop.native_color_new, rather than as four channels.
        /// </summary>
        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_transition_set_value_color", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_color_animation_property(BaseHandle jarg1, int jarg2, BaseHandle jarg3);
        /// <summary>
        /// Size takes width and height, and point below takes x and y, each as a pair of floats.
        /// </summary>
        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_transition_set_value_size", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_size_animation_property(BaseHandle jarg1, int jarg2, float arg1, float arg2);
        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_transition_set_value_point", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_point_animation_property(BaseHandle jarg1, int jarg2, float arg1, float arg2);
    }
}
