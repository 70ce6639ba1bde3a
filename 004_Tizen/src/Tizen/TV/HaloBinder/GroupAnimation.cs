/*
 * An Animation backed by a native group object, so it inherits the tick, finish, timing and
 * playback members. Add and Remove pass another animation's handle to the native group after the
 * usual main-thread and disposal checks. Its Dispose adds only an early return before the base
 * disposal.
 */
namespace Tizen.TV.HaloBinder
{
	using System;

	public class GroupAnimation : Animation
	{
		internal GroupAnimation(IntPtr cPtr) : base(cPtr)
		{
		}

		public GroupAnimation() : this(GroupAnimationInterop.native_group_animation_new())
		{
		}

		protected override void Dispose(bool disposing)
		{
			if (disposed)
				return;
			base.Dispose(disposing);
		}
		
		public void Add(Animation animation)
		{
			MainThread.Instance.ThrowIfNotCurrent();
			ThrowIfDisposed();
			GroupAnimationInterop.native_group_add_animation(baseHandle, animation.baseHandle);
		}
		
		public void Remove(Animation animation)
		{
			MainThread.Instance.ThrowIfNotCurrent();
			ThrowIfDisposed();
			GroupAnimationInterop.native_group_remove_animation(baseHandle, animation.baseHandle);
		}
	}
}
