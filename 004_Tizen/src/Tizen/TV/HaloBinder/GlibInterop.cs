/*
 * Exposes the GLib signal, memory, main-loop source and reference-counting calls, reached through
 * exported Clutter wrappers. A handler is connected to an object's named signal, which yields an
 * id that is later passed back to disconnect it. Object lifetimes are handled through the ref,
 * ref_sink and unref entry points.
 */
using System;
using System.Runtime.InteropServices;

namespace Tizen.TV.HaloBinder
{
		internal class GlibInterop
		{
			/**
			* Native Interfaces
			*/
			[DllImport(Library.Name, EntryPoint = "clutter_glib_signal_connect_data", CallingConvention = CallingConvention.Cdecl)]
			public static extern uint native_g_signal_connect_data(BaseHandle instance, string event_name, NativeCallback cb, IntPtr data, IntPtr destroy_data, IntPtr connect_flag);

			/// <summary>
			/// Same native entry point as native_g_signal_connect_data, declared again so that a
			/// NativeKeyFocusCallback can be marshalled in place of a NativeCallback.
			/// </summary>
			[DllImport(Library.Name, EntryPoint = "clutter_glib_signal_connect_data", CallingConvention = CallingConvention.Cdecl)]
			public static extern uint native_g_signal_connect_focus_callback(BaseHandle instance, string event_name, NativeKeyFocusCallback cb, IntPtr data, IntPtr destroy_data, IntPtr connect_flag);

			[DllImport(Library.Name, EntryPoint = "clutter_glib_signal_handler_disconnect", CallingConvention = CallingConvention.Cdecl)]
			public static extern void native_g_signal_handler_disconnect(BaseHandle instance, uint handler_id);

			/// <summary>
			/// Overload taking a raw pointer, for callers that hold the instance as an IntPtr
			/// rather than a BaseHandle.
			/// </summary>
			[DllImport(Library.Name, EntryPoint = "clutter_glib_signal_handler_disconnect", CallingConvention = CallingConvention.Cdecl)]
			public static extern void native_g_signal_handler_disconnect(IntPtr instance, uint handler_id);

			/// <summary>
			/// UIntPtr matches the width of a native size_t on both 32-bit and 64-bit builds.
			/// </summary>
			[DllImport(Library.Name, EntryPoint = "clutter_glib_memory_alloc", CallingConvention = CallingConvention.Cdecl)]
			public static extern IntPtr native_g_malloc(UIntPtr size);

			[DllImport(Library.Name, EntryPoint = "clutter_glib_memory_free", CallingConvention = CallingConvention.Cdecl)]
			public static extern void native_g_free(IntPtr mem);

			/// <summary>
			/// Under default marshalling, the bool result is read as a four-byte native value.
			/// </summary>
			[DllImport(Library.Name, EntryPoint = "clutter_glib_source_remove", CallingConvention = CallingConvention.Cdecl)]
			public static extern bool native_g_source_remove(uint sourceId);

			[DllImport(Library.Name, EntryPoint = "clutter_glib_object_unref", CallingConvention = CallingConvention.Cdecl)]
			internal static extern void native_g_object_unref(BaseHandle jarg1);

			[DllImport(Library.Name, EntryPoint = "clutter_glib_object_unref", CallingConvention = CallingConvention.Cdecl)]
			internal static extern void native_g_object_unref(IntPtr jarg1);

			[DllImport(Library.Name, EntryPoint = "clutter_glib_object_ref", CallingConvention = CallingConvention.Cdecl)]
			internal static extern IntPtr native_g_object_ref(BaseHandle jarg1);

			[DllImport(Library.Name, EntryPoint = "clutter_glib_object_ref_sink", CallingConvention = CallingConvention.Cdecl)]
			internal static extern IntPtr native_g_object_ref_sink(BaseHandle jarg1);
		}
}
