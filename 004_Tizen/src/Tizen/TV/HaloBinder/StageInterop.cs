/*
 * Declares native calls that create a stage window of a given size and give an actor key focus.
 * Further calls toggle alpha, raise or lower the stage, and subscribe to or ignore changes of a
 * named vconf key.
 */
using System;
using System.Runtime.InteropServices;

namespace Tizen.TV.HaloBinder
{
	internal class StageInterop
	{
		/**
		* Native Interfaces
		*/
		[DllImport(Library.Name, EntryPoint = "clutter_ecore_stage_new", CallingConvention = CallingConvention.Cdecl)]
		public static extern System.IntPtr native_stage_new(int width, int height, bool alpha);

		[DllImport(Library.Name, EntryPoint = "clutter_stage_set_key_focus", CallingConvention = CallingConvention.Cdecl)]
		public static extern void native_stage_set_key_focus(BaseHandle jarg1, BaseHandle jarg2);

		/// <summary>
		/// Raw-pointer overload of the same entry point, for callers that hold the stage and actor
		/// as IntPtr.
		/// </summary>
		[DllImport(Library.Name, EntryPoint = "clutter_stage_set_key_focus", CallingConvention = CallingConvention.Cdecl)]
		public static extern void native_stage_set_key_focus(System.IntPtr jarg1, System.IntPtr jarg2);

		[DllImport(Library.Name, EntryPoint = "clutter_stage_set_use_alpha", CallingConvention = CallingConvention.Cdecl)]
		public static extern void native_stage_set_use_alpha(BaseHandle jarg1, bool alpha);

		[DllImport(Library.Name, EntryPoint = "clutter_ecore_stage_raise", CallingConvention = CallingConvention.Cdecl)]
		public static extern void native_stage_raise(BaseHandle jarg1);

		[DllImport(Library.Name, EntryPoint = "clutter_ecore_stage_lower", CallingConvention = CallingConvention.Cdecl)]
		public static extern void native_stage_lower(BaseHandle jarg1);

		/// <summary>
		/// The key is passed as a byte array, so the caller must encode it before the call.
		/// </summary>
		[DllImport(Library.Name, EntryPoint = "clutter_stage_vconf_key_changed", CallingConvention = CallingConvention.Cdecl)]
		public static extern void native_stage_vconf_key_changed(BaseHandle jarg1, byte[] vconfKey, NativeVConfCallback nativeVconfCallback, IntPtr data);

		/// <summary>
		/// Takes the key and the callback but no data pointer.
		/// </summary>
		[DllImport(Library.Name, EntryPoint = "clutter_stage_vconf_ignore_key_changed", CallingConvention = CallingConvention.Cdecl)]
		public static extern void native_stage_vconf_ignore_key_changed(byte[] vconfKey, NativeVConfCallback nativeVconfCallback);
	}
}
