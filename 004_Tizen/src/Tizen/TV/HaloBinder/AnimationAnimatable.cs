/*
 * Two AnimatableProperty types that push their start and end values into a native animation. Index
 * 0 means From and index 1 means To. The color variant builds a temporary Color from the four
 * bytes, passes its handle to native and then disposes it. The point variant forwards the two
 * floats through an assignable delegate, so that delegate must be set before From or To. Both
 * setters rely on the inherited animation field already being set, and they check only for the
 * main thread, not for disposal.
 */
using System.Diagnostics;
using Tizen.TV.HaloBinder;
namespace Tizen.TV.HaloBinder
{
	public class AnimationPropertyColor : AnimatableProperty<Vector4<byte>>
	{
		public AnimationPropertyColor()
		{
		}
	
		public override Vector4<byte> From
		{
			get
			{
				MainThread.Instance.ThrowIfNotCurrent();
				return from;
			}
			set
			{
				MainThread.Instance.ThrowIfNotCurrent();
				from = value;
				// The Color exists only for this native call and is disposed right after it.
				Color fromColor = new Color( from.X, from.Y, from.Z, from.W );
				AnimationPropertyInterop.native_color_animation_property(this.animation.baseHandle, 0, fromColor.baseHandle);
				fromColor.Dispose();
			}
		}
	
		public override Vector4<byte> To
		{
			get
			{
				MainThread.Instance.ThrowIfNotCurrent();
				return to;
			}
			set
			{
				MainThread.Instance.ThrowIfNotCurrent();
				to = value;
				Color toColor = new Color( to.X, to.Y, to.Z, to.W );
				AnimationPropertyInterop.native_color_animation_property(this.animation.baseHandle, 1, toColor.baseHandle);
				toColor.Dispose();
			}
		}
	}

	public class AnimationPropertyPoint : AnimatableProperty<Vector2<float>>
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private NativeAnimationPropertyVec2 nativeAnimationPropertyVec2Delegate;

		public AnimationPropertyPoint()
		{

		}

		public NativeAnimationPropertyVec2 NativeAnimationPropertyVec2Delegate
		{
			get
			{
				return nativeAnimationPropertyVec2Delegate;
			}

			set
			{
				nativeAnimationPropertyVec2Delegate = value;
			}
		}
		public override Vector2<float> From
		{
			get
			{
				MainThread.Instance.ThrowIfNotCurrent();
				return from;
			}
			set
			{
				MainThread.Instance.ThrowIfNotCurrent();
				from = value;
				// The delegate receives the owning animation, the index 0 and both coordinates. If
				// it is unassigned, invoking it throws.
				NativeAnimationPropertyVec2Delegate( this.animation, 0, from.X, from.Y);
				
			}
		}

		public override Vector2<float> To
		{
			get
			{
				MainThread.Instance.ThrowIfNotCurrent();
				return to;
			}
			set
			{
				MainThread.Instance.ThrowIfNotCurrent();
				to = value;
				NativeAnimationPropertyVec2Delegate( this.animation, 1, to.X, to.Y);
			}
		}
	}
}
