/*
 * Declares Clutter calls that schedule a managed callback on the main loop, either once when idle
 * or repeatedly at an interval; only the timeout form returns an id for the added source.
 */
using System;
using System.Runtime.InteropServices;

namespace Tizen.TV.HaloBinder
{
	internal class GobjectInterop
	{
		/**
		* Native Interfaces
		*/

		[DllImport(Library.Name, EntryPoint = "clutter_threads_add_idle_full", CallingConvention = CallingConvention.Cdecl)]
		public static extern void native_threads_add_idle_full(short priority, NativeCompletedCallback func, IntPtr data, NativeDestroyCallback notify);

		[DllImport(Library.Name, EntryPoint = "clutter_threads_add_timeout_full", CallingConvention = CallingConvention.Cdecl)]
		public static extern uint native_threads_add_timeout_full(int priority, uint interval, NativeCompletedCallback func, IntPtr data, NativeDestroyCallback notify);
	}
}
