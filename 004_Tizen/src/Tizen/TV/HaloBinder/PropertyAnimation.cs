namespace Tizen.TV.HaloBinder
{
	public class PropertyAnimation<T> : Animation
	{
		private readonly AnimatableProperty<T> property = null;

		public PropertyAnimation(AnimatableProperty<T> prop) : base(AnimationInterop.native_animation_new(prop.Name))
		{
			property = prop;
			property.animation = this;

			//This had to move here from Animation - as this will have to be called just once,once animation is created and with a type(property).
			Base owner = prop.Owner;
			ActorHandle tempHandle = owner.baseHandle as ActorHandle;
			ActorInterop.native_actor_add_animation(tempHandle, "Animation" + baseHandle.DangerousGetHandle(), baseHandle);
			Stop();
		}
		
		public PropertyAnimation(AnimatableProperty<T> prop, T from, T to) : base(AnimationInterop.native_animation_new(prop.Name))
		{
			property = prop;
			property.animation = this;
			//Assigning property from and to.
			From = from;
			To = to;
			
			//This had to move here from Animation - as this will have to be called just once,once animation is created and with a type(property).
			Base owner = prop.Owner;
			ActorHandle tempHandle = owner.baseHandle as ActorHandle;
			ActorInterop.native_actor_add_animation(tempHandle, "Animation" + baseHandle.DangerousGetHandle(), baseHandle);
			Stop();
		}

		public T From
		{
			get
			{
				MainThread.Instance.ThrowIfNotCurrent();
				ThrowIfDisposed();
				return property.From;
			}
			set
			{
				MainThread.Instance.ThrowIfNotCurrent();
				ThrowIfDisposed();
				property.From = value;
			}
		}
		
		public T To
		{
			get
			{
				MainThread.Instance.ThrowIfNotCurrent();
				ThrowIfDisposed();
				return property.To;
			}
			set
			{
				MainThread.Instance.ThrowIfNotCurrent();
				ThrowIfDisposed();
				property.To = value;
			}
		}

		public void Animate(T from, T to)
		{
			MainThread.Instance.ThrowIfNotCurrent();
			ThrowIfDisposed();
			From = from;
			To = to;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposed)
				return;
			base.Dispose(disposing);
		}
	}
}
