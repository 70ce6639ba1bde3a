/*
 * Declares native Clutter calls that turn an actor's drop shadow on or off and set or read its
 * offset, blur radius, spread, colour and type. Every call takes the actor as a BaseHandle. Each
 * setter has a matching getter, so a value written can be read back.
 */
using System.Runtime.InteropServices;

namespace Tizen.TV.HaloBinder
{
	/* @cond EXCLUDE_FROM_DOCUMENT */
	internal class ShadowEffectInterop
	{
		/**
		* Native Interfaces
		*/
		[DllImport(Library.Name, EntryPoint = "clutter_actor_enable_shadow", CallingConvention = CallingConvention.Cdecl)]
		public static extern void native_actor_enable_shadow(BaseHandle jarg1, bool enable_shadow);

		/// <summary>
		/// Offsets are doubles in both directions, unlike the float coordinates used for events.
		/// </summary>
		[DllImport(Library.Name, EntryPoint = "clutter_actor_set_shadow_offset", CallingConvention = CallingConvention.Cdecl)]
		public static extern void native_actor_set_shadow_offset(BaseHandle jarg1, double xOffset, double yOffset);

		[DllImport(Library.Name, EntryPoint = "clutter_actor_set_shadow_blur_radius", CallingConvention = CallingConvention.Cdecl)]
		public static extern void native_actor_set_shadow_blur_radius(BaseHandle jarg1, double blurRadius);

		[DllImport(Library.Name, EntryPoint = "clutter_actor_set_shadow_spread", CallingConvention = CallingConvention.Cdecl)]
		public static extern void native_actor_set_shadow_spread(BaseHandle jarg1, double spread);

		/// <summary>
		/// The colour is sent as four separate bytes, each from 0 to 255, in the order the native
		/// rgba call takes them.
		/// </summary>
		[DllImport(Library.Name, EntryPoint = "clutter_actor_set_shadow_color_rgba", CallingConvention = CallingConvention.Cdecl)]
		public static extern void native_actor_set_shadow_color_rgba(BaseHandle jarg1, byte jargs2, byte jargs3, byte jargs4, byte jargs5);

		/// <summary>
		/// The four channels come back through out bytes, so no colour struct has to be marshalled.
		/// </summary>
		[DllImport(Library.Name, EntryPoint = "clutter_actor_get_shadow_color_rgba", CallingConvention = CallingConvention.Cdecl)]
		public static extern void native_actor_get_shadow_color_rgba(BaseHandle jarg1, out byte jargs2, out byte jargs3, out byte jargs4, out byte jargs5);

		/// <summary>
		/// As with the enable call, the bool crosses as a four-byte value under default
		/// marshalling.
		/// </summary>
		[DllImport(Library.Name, EntryPoint = "clutter_actor_has_shadow", CallingConvention = CallingConvention.Cdecl)]
		public static extern bool native_actor_has_shadow(BaseHandle jarg1);

		[DllImport(Library.Name, EntryPoint = "clutter_actor_get_shadow_offset", CallingConvention = CallingConvention.Cdecl)]
		public static extern void native_actor_get_shadow_offset(BaseHandle jarg1, out double offsetX, out double offsetY);

		[DllImport(Library.Name, EntryPoint = "clutter_actor_get_shadow_blur_radius", CallingConvention = CallingConvention.Cdecl)]
		public static extern double native_actor_get_shadow_blur_radius(BaseHandle jarg1);

		[DllImport(Library.Name, EntryPoint = "clutter_actor_get_shadow_spread", CallingConvention = CallingConvention.Cdecl)]
		public static extern double native_actor_get_shadow_spread(BaseHandle jarg1);

		/// <summary>
		/// ShadowType crosses as its underlying integer in both directions, so its members must
		/// keep the native numbering.
		/// </summary>
		[DllImport(Library.Name, EntryPoint = "clutter_actor_get_shadow_type", CallingConvention = CallingConvention.Cdecl)]
		public static extern ShadowType native_actor_get_shadow_type(BaseHandle jarg1);

		[DllImport(Library.Name, EntryPoint = "clutter_actor_set_shadow_type", CallingConvention = CallingConvention.Cdecl)]
		public static extern void native_actor_set_shadow_type(BaseHandle jarg1, ShadowType type);

	}
	/* @endcond */
}
