/*
 * Declares the P/Invoke bindings through which the managed actor wrapper drives native Clutter
 * actors in clutter-1.0.so.0. They cover creating and destroying actors, reading and writing
 * geometry, transforms, colour, opacity, focus, borders, clipping and content, and rearranging
 * children. Every entry point uses the Cdecl convention, and most take a BaseHandle for the target
 * actor, so callers need a live wrapper before calling them. Getters with several results return
 * them through out parameters. The C# method names do not always match the native symbol they
 * bind, so check the EntryPoint string before relying on a name.
 */
using System;
using System.Runtime.InteropServices;

namespace Tizen.TV.HaloBinder
{
    /// <summary>
    /// Holds only static externs plus one managed helper and keeps no state, so ownership of every
    /// native pointer stays with the caller.
    /// </summary>
    internal class ActorInterop
    {
        /// <summary>
        /// Returns a raw pointer rather than a BaseHandle, so the caller must wrap it itself and
        /// later hand that same pointer to native_actor_destroy.
        /// </summary>
        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_actor_new", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr native_actor_new();

        /// <summary>
        /// Takes an IntPtr instead of a BaseHandle, so teardown needs only the raw pointer; once
        /// this returns, that pointer must not be passed to any other binding here.
        /// </summary>
        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_actor_destroy", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_actor_destroy(global::System.IntPtr jarg1);

        /// <summary>
        /// Show and hide flip the actor's visibility; native_actor_set_visible further down sets
        /// the same state from a bool.
        /// </summary>
        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_actor_show", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_actor_show(global::Tizen.TV.HaloBinder.BaseHandle jarg1);

        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_actor_hide", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_actor_hide(global::Tizen.TV.HaloBinder.BaseHandle jarg1);

        /// <summary>
        /// Sets both dimensions in one call; the single-axis setters below change one side only,
        /// and native_actor_get_size reads both back through out parameters.
        /// </summary>
        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_actor_set_size", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_actor_set_size(global::Tizen.TV.HaloBinder.BaseHandle jarg1, float jarg2, float jarg3);

        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_actor_set_width", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_actor_set_width(global::Tizen.TV.HaloBinder.BaseHandle jarg1, float jarg2);

        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_actor_get_width", CallingConvention = CallingConvention.Cdecl)]
        public static extern float native_actor_get_width(global::Tizen.TV.HaloBinder.BaseHandle jarg1);

        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_actor_set_height", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_actor_set_height(global::Tizen.TV.HaloBinder.BaseHandle jarg1, float jarg2);

        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_actor_get_height", CallingConvention = CallingConvention.Cdecl)]
        public static extern float native_actor_get_height(global::Tizen.TV.HaloBinder.BaseHandle jarg1);

        /// <summary>
        /// Sets x and y of the actor's position; native_actor_get_position reads them back through
        /// out parameters.
        /// </summary>
        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_actor_set_position", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_actor_set_position(global::Tizen.TV.HaloBinder.BaseHandle jarg1, float jarg2, float jarg3);

        /// <summary>
        /// Colour travels as four separate byte channels, each 0 to 255, rather than as a colour
        /// object; the getter below fills four out parameters in the same order the setter takes
        /// them.
        /// </summary>
        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_actor_set_background_rgba", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_actor_set_background_color(global::Tizen.TV.HaloBinder.BaseHandle jarg1, byte jargs2, byte jargs3, byte jargs4, byte jargs5);

        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_actor_get_background_rgba", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_actor_get_background_color(global::Tizen.TV.HaloBinder.BaseHandle jarg1, out byte jargs2, out byte jargs3, out byte jargs4, out byte jargs5);

        /// <summary>
        /// The first handle is the parent and the second the child being added;
        /// native_actor_remove_child uses the same order.
        /// </summary>
        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_actor_add_child", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_actor_add_child(global::Tizen.TV.HaloBinder.BaseHandle jarg1, global::Tizen.TV.HaloBinder.BaseHandle jarg2);

        /// <summary>
        /// Attaches a content object to the actor; gravity and scaling filter below then control
        /// how that content is placed and sampled.
        /// </summary>
        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_actor_set_content", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_actor_set_content(global::Tizen.TV.HaloBinder.BaseHandle jarg1, global::Tizen.TV.HaloBinder.BaseHandle jarg2);

        /// <summary>
        /// The enum is marshalled as its underlying integer, so ImageGravity members must keep the
        /// values of the native gravity constants.
        /// </summary>
        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_actor_set_content_gravity", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_actor_set_content_gravity(BaseHandle jarg1, ImageGravity gravity);

        /// <summary>
        /// As with gravity, FilterMode values go to native code as plain integers, and only one
        /// filter value is passed here.
        /// </summary>
        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_actor_set_content_scaling_filters", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_actor_set_content_filter_mode(BaseHandle jarg1, FilterMode filterMode);

        /// <summary>
        /// Binds clutter_actor_add_transition: the transition handle in the third argument is
        /// attached to the actor under the name given in the second, and the string is copied to
        /// native memory only for the duration of the call.
        /// </summary>
        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_actor_add_transition", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_actor_add_animation(global::Tizen.TV.HaloBinder.BaseHandle jarg1, string jarg2, BaseHandle jarg3);

        /// <summary>
        /// Reads the actor's numeric id through clutter_actor_get_gid despite the C# name; the
        /// result is an unsigned 32-bit value.
        /// </summary>
        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_actor_get_gid", CallingConvention = CallingConvention.Cdecl)]
        public static extern global::System.UInt32 native_actor_get_id(global::Tizen.TV.HaloBinder.BaseHandle jarg1);

        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_actor_remove_child", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_actor_remove_child(global::Tizen.TV.HaloBinder.BaseHandle jarg1, global::Tizen.TV.HaloBinder.BaseHandle jarg2);

        /// <summary>
        /// Counts direct children only, returned as an unsigned int, so an actor with no children
        /// yields 0.
        /// </summary>
        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_actor_get_n_children", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint native_actor_get_child_count(global::Tizen.TV.HaloBinder.BaseHandle jarg1);

        /// <summary>
        /// Sets translation on x, y and z in one call; native_actor_get_translation returns all
        /// three through out parameters.
        /// </summary>
        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_actor_set_translation", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_actor_set_translation(global::Tizen.TV.HaloBinder.BaseHandle jarg1, float jargs2, float jargs3, float jargs4);

        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_actor_get_translation", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_actor_get_translation(global::Tizen.TV.HaloBinder.BaseHandle jarg1, out float jargs2, out float jargs3, out float jargs4);

        /// <summary>
        /// The angle is a double in degrees about the axis chosen by CActorRotateAxis, whose values
        /// must match the native axis enum; the getter reads one axis per call.
        /// </summary>
        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_actor_set_rotation_angle", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_actor_set_rotation(global::Tizen.TV.HaloBinder.BaseHandle jarg1, CActorRotateAxis jargs2, double jargs3);

        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_actor_get_rotation_angle", CallingConvention = CallingConvention.Cdecl)]
        public static extern double native_actor_get_rotation(global::Tizen.TV.HaloBinder.BaseHandle jarg1, CActorRotateAxis jargs2);

        /// <summary>
        /// Scale factors are doubles per axis, so 1.0 leaves a dimension unchanged and 2.0 doubles
        /// it; z has its own setter and getter below.
        /// </summary>
        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_actor_set_scale", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_actor_set_scale(global::Tizen.TV.HaloBinder.BaseHandle jarg1, double jargs2, double jargs3);

        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_actor_set_scale_z", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_actor_set_scale_z(global::Tizen.TV.HaloBinder.BaseHandle jarg1, double jargs2);

        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_actor_get_scale", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_actor_get_scale(global::Tizen.TV.HaloBinder.BaseHandle jarg1, out double jargs2, out double jargs3);

        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_actor_get_scale_z", CallingConvention = CallingConvention.Cdecl)]
        public static extern double native_actor_get_scale_z(global::Tizen.TV.HaloBinder.BaseHandle jarg1);

        /// <summary>
        /// Both overloads bind the same native symbol, one for a wrapper and one for a raw pointer;
        /// the result is IntPtr.Zero when the actor is not on a stage, so check it before wrapping.
        /// </summary>
        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_actor_get_stage", CallingConvention = CallingConvention.Cdecl)]
        public static extern global::System.IntPtr native_actor_get_stage(global::Tizen.TV.HaloBinder.BaseHandle jarg1);

        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_actor_get_stage", CallingConvention = CallingConvention.Cdecl)]
        public static extern global::System.IntPtr native_actor_get_stage(global::System.IntPtr jarg1);

        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_actor_get_size", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_actor_get_size(BaseHandle jarg1, out float jargs2, out float jargs3);

        /// <summary>
        /// Binds clutter_actor_set_pivot_point although the C# name says anchor point; the pivot is
        /// the point scale and rotation act around, and its z component is set separately below.
        /// </summary>
        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_actor_set_pivot_point", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_actor_set_anchor_point(BaseHandle jarg1, float jargs2, float jargs3);

        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_actor_set_pivot_point_z", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_actor_set_anchor_point_z(BaseHandle jarg1, float jargs2);

        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_actor_get_pivot_point", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_actor_get_anchor_point(BaseHandle jarg1, out float jargs2, out float jargs3);

        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_actor_get_pivot_point_z", CallingConvention = CallingConvention.Cdecl)]
        public static extern float native_actor_get_anchor_point_z(BaseHandle jarg1);

        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_actor_get_position", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_actor_get_position(BaseHandle jarg1, out float jargs2, out float jargs3);

        /// <summary>
        /// A C# bool marshals by default as a 4-byte value, which matches GLib's int-sized
        /// gboolean; only reactive actors receive pointer events.
        /// </summary>
        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_actor_set_reactive", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_actor_set_reactive(BaseHandle jarg1, bool jargs2);

        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_actor_get_reactive", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool native_actor_is_reactive(BaseHandle jarg1);

        /// <summary>
        /// Opacity is a single byte: 0 is fully transparent, 255 fully opaque, and 128 about half.
        /// </summary>
        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_actor_get_opacity", CallingConvention = CallingConvention.Cdecl)]
        public static extern byte native_actor_get_opacity(global::Tizen.TV.HaloBinder.BaseHandle jarg1);

        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_actor_set_opacity", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_actor_set_opacity(global::Tizen.TV.HaloBinder.BaseHandle jarg1, byte opacity);

        /// <summary>
        /// Moves key focus to this actor; native_actor_has_key_focus below reports it, with one
        /// overload for a wrapper and one for a raw pointer.
        /// </summary>
        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_actor_grab_key_focus", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_actor_grab_key_focus(global::Tizen.TV.HaloBinder.BaseHandle jarg1);

        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_actor_has_key_focus", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool native_actor_has_key_focus(global::Tizen.TV.HaloBinder.BaseHandle jarg1);

        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_actor_has_key_focus", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool native_actor_has_key_focus(global::System.IntPtr jarg1);

        /// <summary>
        /// Sets and reads the actor's z position as a float, separate from the z translation above.
        /// </summary>
        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_actor_set_z_position", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_actor_set_z(BaseHandle jarg1, float jargs2);

        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_actor_get_z_position", CallingConvention = CallingConvention.Cdecl)]
        public static extern float native_actor_get_z(BaseHandle jarg1);

        /// <summary>
        /// The name string is copied to native memory for the call; reading it back goes through
        /// the wrapper below rather than a string-returning extern.
        /// </summary>
        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_actor_set_name", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_actor_set_name(BaseHandle jarg1, string jargs2);

        /// <summary>
        /// Returns IntPtr instead of string because with a string return type the marshaller frees
        /// the native buffer after copying, while this name still belongs to the actor. It is
        /// private so callers use the copying wrapper below.
        /// </summary>
        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_actor_get_name", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr native_actor_get_name_ptr(BaseHandle jarg1);

        /// <summary>
        /// Copies the actor-owned name into a managed string; Marshal.PtrToStringAnsi yields null
        /// for a null pointer, as for an actor that was never named.
        /// </summary>
        public static string native_actor_get_name(BaseHandle jarg1)
        {
            return Marshal.PtrToStringAnsi(native_actor_get_name_ptr(jarg1));
        }

        /// <summary>
        /// Turns the border on or off; its colour and width are set through the separate bindings
        /// that follow.
        /// </summary>
        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_actor_set_border", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_actor_set_border(BaseHandle jarg1, bool jargs2);

        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_actor_get_border", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool native_actor_get_border(BaseHandle jarg1);

        /// <summary>
        /// The border colour uses the same four-byte layout as the background colour, with the
        /// getter filling four out parameters.
        /// </summary>
        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_actor_set_border_rgba", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_actor_set_border_color(BaseHandle jarg1, byte jargs2, byte jargs3, byte jargs4, byte jargs5);

        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_actor_get_border_rgba", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_actor_get_border_color(BaseHandle jarg1, out byte jargs2, out byte jargs3, out byte jargs4, out byte jargs5);

        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_actor_set_border_width", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_actor_set_border_width(BaseHandle jarg1, float jarg2);

        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_actor_get_border_width", CallingConvention = CallingConvention.Cdecl)]
        public static extern float native_actor_get_border_width(BaseHandle jarg1);

        /// <summary>
        /// Clips drawing to a rectangle given as x offset, y offset, width and height;
        /// native_actor_remove_clip clears it.
        /// </summary>
        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_actor_set_clip", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_actor_set_clip(BaseHandle jarg1, float jarg2, float jarg3, float jarg4, float jarg5);

        /// <summary>
        /// Rect is passed by value, so its field layout must match the native rectangle struct
        /// exactly.
        /// </summary>
        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_actor_set_texture_coord", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_actor_set_texture_coord(BaseHandle jarg1, Rect box);

        /// <summary>
        /// Raise and lower return the native bool result, so callers can tell whether the
        /// restacking happened.
        /// </summary>
        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_actor_raise_custom", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool native_actor_raise(global::Tizen.TV.HaloBinder.BaseHandle nativeObject);

        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_actor_lower_custom", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool native_actor_lower(global::Tizen.TV.HaloBinder.BaseHandle nativeObject);

        /// <summary>
        /// Both insert calls take the actor and a sibling handle and return the native bool result.
        /// </summary>
        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_actor_insert_child_above_custom", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool native_actor_insert_child_above(global::Tizen.TV.HaloBinder.BaseHandle nativeObject, global::Tizen.TV.HaloBinder.BaseHandle siblingNativeObject);

        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_actor_insert_child_below_custom", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool native_actor_insert_child_below(global::Tizen.TV.HaloBinder.BaseHandle nativeObject, global::Tizen.TV.HaloBinder.BaseHandle siblingNativeObject);

        /// <summary>
        /// Reads and writes visibility as a bool, the same state that native_actor_show and
        /// native_actor_hide change.
        /// </summary>
        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_actor_get_visible", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool native_actor_get_visible(global::Tizen.TV.HaloBinder.BaseHandle jarg1);

        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_actor_set_visible", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_actor_set_visible(global::Tizen.TV.HaloBinder.BaseHandle jarg1, bool visible);

        /// <summary>
        /// Uses int rather than bool for the flag, so pass 0 for false and any non-zero value for
        /// true; the getter returns the same int form.
        /// </summary>
        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_actor_set_clip_to_allocation", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_actor_set_clip_to_allocation(global::Tizen.TV.HaloBinder.BaseHandle jarg1, int jarg2);

        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_actor_get_clip_to_allocation", CallingConvention = CallingConvention.Cdecl)]
        public static extern int native_actor_get_clip_to_allocation(global::Tizen.TV.HaloBinder.BaseHandle jarg1);

        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_actor_remove_clip", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_actor_remove_clip(global::Tizen.TV.HaloBinder.BaseHandle jarg1);

        /// <summary>
        /// Takes a blend mode plus four colour handles, each created with
        /// ColorInterop.native_color_new.
        /// </summary>
        [DllImport("clutter-1.0.so.0", EntryPoint = "clutter_actor_set_content_blend_color", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_actor_set_content_blend_color(BaseHandle jarg1, ContentColorMode mode, BaseHandle color1, BaseHandle color2, BaseHandle color3, BaseHandle color4);
    }
}
