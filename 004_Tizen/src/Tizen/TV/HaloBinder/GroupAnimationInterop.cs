/*
 * Declares the native calls that create a transition group and add transitions to it or remove
 * them. The group comes back as a raw pointer, while add and remove take the group first and the
 * transition second, both as BaseHandle.
 */
using System;
using System.Runtime.InteropServices;

namespace Tizen.TV.HaloBinder
{
	/* @cond EXCLUDE_FROM_DOCUMENT */
	internal class GroupAnimationInterop
	{
		/**
		* Native Interfaces
		*/
		[DllImport(Library.Name, EntryPoint = "clutter_transition_group_new", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr native_group_animation_new();

		[DllImport(Library.Name, EntryPoint = "clutter_transition_group_add_transition", CallingConvention = CallingConvention.Cdecl)]
		public static extern void native_group_add_animation(BaseHandle jarg1, BaseHandle jarg2);

		[DllImport(Library.Name, EntryPoint = "clutter_transition_group_remove_transition", CallingConvention = CallingConvention.Cdecl)]
		public static extern void native_group_remove_animation(BaseHandle jarg1, BaseHandle jarg2);

	}
	/* @endcond */
}
