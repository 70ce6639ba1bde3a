/*
 * Declares native calls that create image content, either empty or built from an existing object,
 * and configure it. The creators return raw pointers, while the setters and the size query take a
 * ContentHandle.
 */
using System;
using System.Runtime.InteropServices;

namespace Tizen.TV.HaloBinder
{
	internal class ImageInterop
	{
		/**
		* Native Interfaces
		*/
		[DllImport(Library.Name, EntryPoint = "clutter_image_new", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr native_image_new();

		/// <summary>
		/// Width and height are passed by ref, so the caller's values go in and whatever the native
		/// call writes comes back.
		/// </summary>
		[DllImport(Library.Name, EntryPoint = "clutter_content_get_preferred_size", CallingConvention = CallingConvention.Cdecl)]
		public static extern bool native_content_get_preferred_size(ContentHandle content, ref float width, ref float height);

		[DllImport(Library.Name, EntryPoint = "clutter_content_create_image_composite", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr native_image_composite_new(BaseHandle arg);

		[DllImport(Library.Name, EntryPoint = "clutter_imagecomposite_set_corner_size", CallingConvention = CallingConvention.Cdecl)]
		public static extern void native_image_composite_set_corner_size(ContentHandle jarg1, float width, float height);

		/// <summary>
		/// TextureWrapMode is passed as its underlying integer, so its members must keep the native
		/// numbering.
		/// </summary>
		[DllImport(Library.Name, EntryPoint = "clutter_content_set_wrap_mode", CallingConvention = CallingConvention.Cdecl)]
		public static extern void native_image_set_wrap_mode(ContentHandle jarg1, TextureWrapMode wrpMode);

		[DllImport(Library.Name, EntryPoint = "clutter_content_create_image", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr native_create_image(BaseHandle arg);
	}
}
