/*
 * Declares the native calls that load an animated image from a file and read its width and height;
 * the loader returns a raw pointer, while the size getters take the object back as a BaseHandle.
 */
using System;
using System.Runtime.InteropServices;

namespace Tizen.TV.HaloBinder
{
	/* @cond EXCLUDE_FROM_DOCUMENT */
	internal class GdkPixInterop
	{
		/**
		* Native Interfaces
		*/
		[DllImport(Library.Name, EntryPoint = "clutter_gdkpixbuf_animation_new_from_file", CallingConvention = CallingConvention.Cdecl)]
		internal static extern IntPtr native_pixbuf_animation_new_from_file(string filePath, IntPtr ptrError);

		[DllImport(Library.Name, EntryPoint = "clutter_gdkpixbuf_animation_get_width", CallingConvention = CallingConvention.Cdecl)]
		internal static extern int native_get_width(BaseHandle ptr);

		[DllImport(Library.Name, EntryPoint = "clutter_gdkpixbuf_animation_get_height", CallingConvention = CallingConvention.Cdecl)]
		internal static extern int native_get_height(BaseHandle ptr);
	}
	/* @endcond */
}
