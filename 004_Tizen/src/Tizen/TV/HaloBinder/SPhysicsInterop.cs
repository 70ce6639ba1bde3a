/*
 * Declares the native physics-motion calls, each keyed by the integer id returned when a motion is
 * created from an SPAniAttr. A motion is created and can then be modified, played, paused or
 * stopped. It is advanced by a time delta, queried for its current x and y, and finally deleted by
 * the same id.
 */
using System.Runtime.InteropServices;

namespace Tizen.TV.HaloBinder
{
	internal class SPhysicsInterop
	{
		/**
		 * Native Interfaces
		 */
		[DllImport(LibraryPhysics.name, EntryPoint = "__sphysics_CrateAnimation", CallingConvention = CallingConvention.Cdecl)]
		public static extern int native_create_helper_motion(SPAniAttr _attr);

		/// <summary>
		/// The SPAniAttr struct is passed by value, so changes made to it after the call do not
		/// reach the native motion.
		/// </summary>
		[DllImport(LibraryPhysics.name, EntryPoint = "__sphysics_ModifyAnimation", CallingConvention = CallingConvention.Cdecl)]
		public static extern void native_modify_helper_motion(int _helperID, SPAniAttr _attr);

		[DllImport(LibraryPhysics.name, EntryPoint = "__sphysics_DeleteAnimation", CallingConvention = CallingConvention.Cdecl)]
		public static extern void native_erase_helper_motion(int _helperID);

		[DllImport(LibraryPhysics.name, EntryPoint = "__sphysics_PlayAnimtion", CallingConvention = CallingConvention.Cdecl)]
		public static extern void native_play(int _helperID);

		[DllImport(LibraryPhysics.name, EntryPoint = "__sphysics_PauseAnimation", CallingConvention = CallingConvention.Cdecl)]
		public static extern void native_pause(int _SPhysicsID);

		[DllImport(LibraryPhysics.name, EntryPoint = "__sphysics_StopAnimation", CallingConvention = CallingConvention.Cdecl)]
		public static extern void native_stop(int _helperID);

		/// <summary>
		/// The float delta is passed as-is; native_get_motion_x and native__get_motion_y read the
		/// position for the same id.
		/// </summary>
		[DllImport(LibraryPhysics.name, EntryPoint = "__sphysics_UpdateAnimation", CallingConvention = CallingConvention.Cdecl)]
		public static extern void native_update_sphysics(int _helperID, float _delta);

		[DllImport(LibraryPhysics.name, EntryPoint = "__sphysics_GetX", CallingConvention = CallingConvention.Cdecl)]
		public static extern float native_get_motion_x(int _helperID);

		[DllImport(LibraryPhysics.name, EntryPoint = "__sphysics_GetY", CallingConvention = CallingConvention.Cdecl)]
		public static extern float native__get_motion_y(int _helperID);
	}
}
