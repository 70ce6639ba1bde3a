/*
 * Declares P/Invoke bindings into the Clutter shared library for creating and driving a native
 * text actor. It covers a constructor that returns a raw pointer, setters and, for many, matching
 * getters for content, editing, cursor, colors, font, wrapping, selection and outline, and two
 * signal hookups. Every call after creation takes the native object as its first argument, a
 * BaseHandle, so whatever owns that handle must have it built from the pointer native_text_new
 * returns and keep it valid while these calls run. All entries use the Cdecl convention, the class
 * holds no state, and each method maps straight onto the entry point named in its attribute.
 */
using System;
using System.Runtime.InteropServices;

namespace Tizen.TV.HaloBinder
{

    internal class TextInterop
    {
		/// <summary>
		/// Returns a raw pointer rather than a BaseHandle, so turning the new object into the
		/// handle that every other method here takes is left to the caller.
		/// </summary>
		[DllImport("clutter-1.0.so.0", EntryPoint="clutter_text_new", CallingConvention = CallingConvention.Cdecl)]
        public static extern System.IntPtr native_text_new();

        /// <summary>
        /// The text goes across as a byte array, which the marshaler passes as a pointer to its
        /// first element with nothing appended. The caller therefore chooses the encoding and must
        /// end the bytes with a zero terminator for the native side to find the end.
        /// </summary>
        [DllImport("clutter-1.0.so.0", EntryPoint="clutter_text_set_text", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_set_text (BaseHandle jarg1, byte[] jarg2);

        /// <summary>
        /// A C# bool is marshaled by default as a 4-byte integer (nonzero for true), which matches
        /// the int-sized boolean GLib-based functions use.
        /// </summary>
        [DllImport("clutter-1.0.so.0", EntryPoint="clutter_text_set_editable", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_set_editable(BaseHandle jarg, bool editable);

        [DllImport("clutter-1.0.so.0", EntryPoint="clutter_text_get_editable", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool native_get_editable(BaseHandle jarg);

        [DllImport("clutter-1.0.so.0", EntryPoint="clutter_text_set_selectable", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_set_selectable(BaseHandle jarg, bool selectable);

        [DllImport("clutter-1.0.so.0", EntryPoint="clutter_text_get_selectable", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool native_get_selectable(BaseHandle jarg);

        [DllImport("clutter-1.0.so.0", EntryPoint="clutter_text_set_single_line_mode", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_set_single_line_mode(BaseHandle jarg, bool singleLine);

        [DllImport("clutter-1.0.so.0", EntryPoint="clutter_text_get_single_line_mode", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool native_get_single_line_mode(BaseHandle jarg);

        /// <summary>
        /// Each channel is one byte, so values range from 0 to 255. Arguments reach the native
        /// function by position, not by name.
        /// </summary>
        [DllImport("clutter-1.0.so.0", EntryPoint="clutter_text_set_selection_color_rgba", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_text_set_selection_color_rgba (BaseHandle jarg, byte red, byte blue, byte green, byte alpha);

        /// <summary>
        /// Returns nothing; the four channel values come back through out parameters that the
        /// native call writes before it returns.
        /// </summary>
        [DllImport("clutter-1.0.so.0", EntryPoint="clutter_text_get_selection_color_rgba", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_text_get_selection_color_rgba (BaseHandle jarg, out byte red, out byte blue, out byte green, out byte alpha);

        /// <summary>
        /// The position is passed through as given, with no range check on the managed side.
        /// </summary>
        [DllImport("clutter-1.0.so.0", EntryPoint="clutter_text_set_cursor_position", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_text_set_cursor_position (BaseHandle jarg, int position);

        [DllImport("clutter-1.0.so.0", EntryPoint="clutter_text_get_cursor_position", CallingConvention = CallingConvention.Cdecl)]
        public static extern int native_text_get_cursor_position (BaseHandle jarg);

        [DllImport("clutter-1.0.so.0", EntryPoint="clutter_text_set_cursor_size", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_text_set_cursor_size (BaseHandle jarg, int size);

        [DllImport("clutter-1.0.so.0", EntryPoint="clutter_text_get_cursor_size", CallingConvention = CallingConvention.Cdecl)]
        public static extern int native_text_get_cursor_size (BaseHandle jarg);

        [DllImport("clutter-1.0.so.0", EntryPoint="clutter_text_set_cursor_visible", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_text_set_cursor_visible (BaseHandle jarg, bool visible);

        [DllImport("clutter-1.0.so.0", EntryPoint="clutter_text_get_cursor_visible", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool native_text_get_cursor_visible (BaseHandle jarg);

        /// <summary>
        /// Sets the main text color, separate from the selection and outline colors that have their
        /// own pairs.
        /// </summary>
        [DllImport("clutter-1.0.so.0", EntryPoint="clutter_text_set_text_color_rgba", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_text_set_color_rgba (BaseHandle jarg, byte red, byte blue, byte green, byte alpha);

        [DllImport("clutter-1.0.so.0", EntryPoint="clutter_text_get_text_color_rgba", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_text_get_color_rgba (BaseHandle jarg, out byte red, out byte blue, out byte green, out byte alpha);

        /// <summary>
        /// The size is sent as a plain int with no unit conversion in managed code.
        /// </summary>
        [DllImport("clutter-1.0.so.0", EntryPoint="clutter_text_set_font_size", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_set_font_size (BaseHandle jarg1, int jarg2);
 
        [DllImport("clutter-1.0.so.0", EntryPoint="clutter_text_get_font_size", CallingConvention = CallingConvention.Cdecl)]
        public static extern int native_get_font_size (BaseHandle jarg1);
 
        /// <summary>
        /// With CharSet.Ansi the string is copied into a temporary narrow C string for the duration
        /// of the call.
        /// </summary>
        [DllImport("clutter-1.0.so.0", EntryPoint="clutter_text_set_font_name", CharSet=CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_set_font_name (BaseHandle jarg1, string jarg2);

        /// <summary>
        /// Declared as IntPtr rather than string so the marshaler neither converts nor frees the
        /// returned buffer. The caller reads it (for example with Marshal.PtrToStringAnsi) and
        /// decides about its lifetime.
        /// </summary>
        [DllImport("clutter-1.0.so.0", EntryPoint="clutter_text_get_font_name", CharSet=CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern System.IntPtr native_get_font_name (BaseHandle jarg1);
		
        [DllImport("clutter-1.0.so.0", EntryPoint="clutter_text_set_line_wrap", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_text_set_line_wrap(BaseHandle jarg, bool textWrap);

        [DllImport("clutter-1.0.so.0", EntryPoint="clutter_text_get_line_wrap", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool native_text_is_line_wrap(BaseHandle jarg);

        /// <summary>
        /// The mode goes across as a raw uint, so callers convert any managed enum to its native
        /// numeric value themselves.
        /// </summary>
        [DllImport("clutter-1.0.so.0", EntryPoint="clutter_text_set_line_wrap_mode", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_text_set_wrap_mode (BaseHandle jarg, uint wrapMode); 

        /// <summary>
        /// Binds the native layout-spacing entry point under a line-spacing name; the value is an
        /// unsigned amount passed unchanged.
        /// </summary>
        [DllImport("clutter-1.0.so.0", EntryPoint="clutter_text_set_layout_spacing", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_text_set_line_spacing (BaseHandle jarg, uint lineSpace); 

        [DllImport("clutter-1.0.so.0", EntryPoint="clutter_text_get_layout_spacing", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint native_text_get_line_spacing (BaseHandle jarg); 

        /// <summary>
        /// Alignment is a raw uint, like the wrap mode, with no managed mapping here.
        /// </summary>
        [DllImport("clutter-1.0.so.0", EntryPoint="clutter_text_set_line_alignment", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_text_set_alignment (BaseHandle jarg, uint alignment);

        [DllImport("clutter-1.0.so.0", EntryPoint="clutter_text_set_max_length", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_text_set_max_length (BaseHandle jarg, int maxLength);

        [DllImport("clutter-1.0.so.0", EntryPoint="clutter_text_get_max_length", CallingConvention = CallingConvention.Cdecl)]
        public static extern int native_text_get_max_length (BaseHandle jarg);

        /// <summary>
        /// Despite the parameter name, this value selects the ellipsizing mode;
        /// native_text_is_ellipsized reports the resulting state.
        /// </summary>
        [DllImport("clutter-1.0.so.0", EntryPoint="clutter_text_set_ellipsize", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_text_set_ellipsize (BaseHandle jarg, uint alignment);

        [DllImport("clutter-1.0.so.0", EntryPoint="clutter_text_is_ellipsized", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool native_text_is_ellipsized (BaseHandle jarg);

        [DllImport("clutter-1.0.so.0", EntryPoint="clutter_text_set_char_spacing", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_text_set_char_spacing (BaseHandle jarg, uint charSpace);

        [DllImport("clutter-1.0.so.0", EntryPoint="clutter_text_set_bold", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_text_set_bold (BaseHandle jarg, bool bold);

        [DllImport("clutter-1.0.so.0", EntryPoint="clutter_text_set_italic", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_text_set_italic (BaseHandle jarg, bool italic);

        /// <summary>
        /// In Clutter the selection runs between the cursor position and this bound, so these two
        /// ints together decide what native_text_get_selection returns.
        /// </summary>
        [DllImport("clutter-1.0.so.0", EntryPoint="clutter_text_set_selection_bound", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_text_set_selection_bound (BaseHandle jarg, int selection_bound);

        [DllImport("clutter-1.0.so.0", EntryPoint="clutter_text_get_selection_bound", CallingConvention = CallingConvention.Cdecl)]
        public static extern int native_text_get_selection_bound (BaseHandle jarg);

        /// <summary>
        /// Returned as IntPtr so the marshaler does not take ownership. Converting and releasing
        /// the selected text is up to the caller.
        /// </summary>
        [DllImport("clutter-1.0.so.0", EntryPoint="clutter_text_get_selection", CallingConvention = CallingConvention.Cdecl)]
        public static extern System.IntPtr native_text_get_selection (BaseHandle jarg);

        /// <summary>
        /// The string uses default marshaling and is copied for the call. The position is where the
        /// native side inserts it.
        /// </summary>
        [DllImport("clutter-1.0.so.0", EntryPoint="clutter_text_insert_text", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_text_insert_text(BaseHandle jarg, string s, int position);

        /// <summary>
        /// Removes the text between the two positions, passed as given.
        /// </summary>
        [DllImport("clutter-1.0.so.0", EntryPoint="clutter_text_delete_text", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_text_delete_text(BaseHandle jarg, int startPosition, int endPosition);

        /// <summary>
        /// Returns the current contents as a raw pointer, like the font name and selection getters,
        /// so the caller handles conversion.
        /// </summary>
        [DllImport("clutter-1.0.so.0", EntryPoint="clutter_text_get_text", CallingConvention = CallingConvention.Cdecl)]
        public static extern System.IntPtr native_text_get_text(BaseHandle jarg);

	/// <summary>
	/// Binds the same native entry point as native_set_selectable, so either name reaches the same
	/// function.
	/// </summary>
	[DllImport("clutter-1.0.so.0", EntryPoint="clutter_text_set_selectable", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_text_set_selectable(BaseHandle jarg, bool selectable);

        [DllImport("clutter-1.0.so.0", EntryPoint="clutter_text_set_outline_color_rgba", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_text_set_outline_color_rgba (BaseHandle jarg, byte red, byte blue, byte green, byte alpha);

        [DllImport("clutter-1.0.so.0", EntryPoint="clutter_text_get_outline_color_rgba", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_text_get_outline_color_rgba (BaseHandle jarg, out byte red, out byte blue, out byte green, out byte alpha);

        /// <summary>
        /// Three float values are passed by value; their meaning is defined by the native wrap
        /// function.
        /// </summary>
        [DllImport("clutter-1.0.so.0", EntryPoint="clutter_text_set_outline_opacity_wrap", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_text_set_outline_opacity(BaseHandle jarg, float opacity_first, float opacity_second, float opacity_third);

        /// <summary>
        /// Reads back the same three floats through out parameters written by the native call.
        /// </summary>
        [DllImport("clutter-1.0.so.0", EntryPoint="clutter_text_get_outline_opacity_wrap", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_text_get_outline_opacity(BaseHandle jarg, out float opacity_first, out float opacity_second, out float opacity_third);

        /// <summary>
        /// The enum crosses the boundary as its underlying integer value.
        /// </summary>
        [DllImport("clutter-1.0.so.0", EntryPoint="clutter_text_set_outline_mode", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_text_set_outline_mode(BaseHandle jarg, OutlineMode mode);

        [DllImport("clutter-1.0.so.0", EntryPoint="clutter_text_enable_outline", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_text_set_outline_enable(BaseHandle jarg, bool enable);

        [DllImport("clutter-1.0.so.0", EntryPoint="clutter_text_set_vertical_align", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_text_set_vertical_align(BaseHandle jarg, TextVerticalAlign align);

        /// <summary>
        /// Toggles native texture caching for the actor through a single boolean.
        /// </summary>
        [DllImport("clutter-1.0.so.0", EntryPoint="clutter_text_set_texture_cache", CallingConvention = CallingConvention.Cdecl)]
        public static extern void native_text_set_texture_cache(BaseHandle jarg, bool enableCache);

        /// <summary>
        /// Connects a managed callback to a named GLib signal on the object and returns the native
        /// handler id. The delegate is turned into a function pointer that the marshaler does not
        /// keep alive, so the caller must hold a reference to it for as long as the signal stays
        /// connected. data is handed back to the callback; destroy_data and connect_flag are passed
        /// as raw pointers.
        /// </summary>
        [DllImport("clutter-1.0.so.0", EntryPoint="clutter_glib_signal_connect_data", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint native_textInsert_signal(BaseHandle jarg, string p, NativeTextInsertCallback textInsertCallback, IntPtr data, IntPtr destroy_data, IntPtr connect_flag);

        /// <summary>
        /// Shares the connect entry point with the insert binding. A separate extern exists only to
        /// fix a different delegate signature for the callback.
        /// </summary>
        [DllImport("clutter-1.0.so.0", EntryPoint="clutter_glib_signal_connect_data", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint native_textDelete_signal(BaseHandle jarg, string p, NativeTextDeleteCallback textDeleteCallback, IntPtr data, IntPtr destroy_data, IntPtr connect_flag);
    }
}
