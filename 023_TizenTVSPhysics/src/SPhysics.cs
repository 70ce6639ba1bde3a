/*
 * Exposes a native motion library's animations to managed code through P/Invoke. Create takes an
 * attribute struct and returns an integer id, and every other call takes that id to modify, play,
 * pause, stop, advance or delete the animation. Update steps the animation by a time delta, and
 * GetX/GetY (or GetXi/GetYi as integers) then read its current position.
 */
using System.Runtime.InteropServices;

namespace Tizen.TV.SPhysics
{
	public class SPhysics
	{
		const string name = "libSPMotion.so";

		[DllImport(name, CallingConvention = CallingConvention.Cdecl, EntryPoint = "__sphysics_CrateAnimation")]
		public static extern int Create(SPhysicsAttribute attr);

		[DllImport(name, CallingConvention = CallingConvention.Cdecl, EntryPoint = "__sphysics_ModifyAnimation")]
		public static extern void Modify(int id, SPhysicsAttribute attr);

		[DllImport(name, CallingConvention = CallingConvention.Cdecl, EntryPoint = "__sphysics_DeleteAnimation")]
		public static extern void Delete(int id);

		[DllImport(name, CallingConvention = CallingConvention.Cdecl, EntryPoint = "__sphysics_PlayAnimtion")]
		public static extern void Play(int id);

		[DllImport(name, CallingConvention = CallingConvention.Cdecl, EntryPoint = "__sphysics_PauseAnimation")]
		public static extern void Pause(int id);

		[DllImport(name, CallingConvention = CallingConvention.Cdecl, EntryPoint = "__sphysics_StopAnimation")]
		public static extern void Stop(int id);

		[DllImport(name, CallingConvention = CallingConvention.Cdecl, EntryPoint = "__sphysics_UpdateAnimation")]
		public static extern void Update(int id, float delta);

		[DllImport(name, CallingConvention = CallingConvention.Cdecl, EntryPoint = "__sphysics_GetX")]
		public static extern float GetX(int id);

		[DllImport(name, CallingConvention = CallingConvention.Cdecl, EntryPoint = "__sphysics_GetY")]
		public static extern float GetY(int id);

		[DllImport(name, CallingConvention = CallingConvention.Cdecl, EntryPoint = "__sphysics_GetXi")]
		public static extern int GetXi(int id);

		[DllImport(name, CallingConvention = CallingConvention.Cdecl, EntryPoint = "__sphysics_GetYi")]
		public static extern int GetYi(int id);

		[DllImport(name, CallingConvention = CallingConvention.Cdecl, EntryPoint = "__sphysics_CB_AnimationStop")]
		public static extern float RegisterStopEvent(int id, [MarshalAs(UnmanagedType.FunctionPtr)]StopEvent stopEvent);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		public delegate void StopEvent();
	}
	/// <summary>
	/// Members count up from zero (Snap is 0, Bounce 1, SnapUnfocusMoveP 20), and that number is
	/// what crosses to native code, so inserting or reordering members changes which animation is
	/// meant.
	/// </summary>
	public enum SPhysicsAnimationType
	{
		Snap,
		Bounce,
		CurveElastic,
		CurveRepeat,
		Curve,
		SnapFocusInP,
		SnapFocusOutP,
		SnapFocusOutS,
		SnapElasticS,
		BounceBackL,
		BounceBackS,
		SnapMoveP,
		SnapRemoveP,
		SnapInOutP,
		SnapAppearP,
		SnapAppearS,
		BezierOut,
		BezierBasic,
		BezierBreathIn,
		BezierBreathOut,
		SnapUnfocusMoveP,
	}

	/// <summary>
	/// Fields are marshaled sequentially in declaration order, so this order must match the native
	/// layout.
	/// </summary>
	public struct SPhysicsAttribute
	{
		public float FromX;
		public float FromY;
		public float ToX;
		public float ToY;
		public SPhysicsAnimationType AnimationType;
		public float Duration;
	}
}
