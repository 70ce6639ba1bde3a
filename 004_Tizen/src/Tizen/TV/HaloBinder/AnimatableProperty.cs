using System.Diagnostics;

namespace Tizen.TV.HaloBinder
{
    /// <summary>
    /// Class representing animatable properties.
    /// </summary>
    /// This type of classes can be used for for KeyFrame animation.
    /// Please inherit this class with generic type if needed.
    /// <typeparam name="T">Property value data type</typeparam>
    public class AnimatableProperty<T>
    {
        /// <summary>
        /// Animatable property object constructor
        /// </summary>
        /// This type of objects can be used for KeyFrame animation.
        /// Please create object with generic type that needs to be animated.
        public AnimatableProperty()
        {
        }

        public NativeAnimationProperty<T> NativeAnimationPropertyDelegate
        {
            get
            {
                return nativeAnimationPropertyDelegate;
            }
            set
            {
                nativeAnimationPropertyDelegate = value;
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private NativeAnimationProperty<T> nativeAnimationPropertyDelegate;

        internal string Name
        {
            get
            {
                return mPropertyName;
            }
            set
            {
                mPropertyName = value;
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string mPropertyName;
        internal PropertyAnimation<T> animation
        {
            get
            {
                return mAnimation;
            }
            set
            {
                mAnimation = value;
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private PropertyAnimation<T> mAnimation;

        public Actor Owner
        {
            get
            {
                return mActor;
            }
            set
            {
                mActor = value;
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Actor mActor;
        /// <summary>
        /// The first value of animation.
        /// </summary>
        protected T from;
        /// <summary>
        /// The last value of animation.
        /// </summary>
        protected T to;
        /// <summary>
        /// Gets or sets animation's from value.
        /// </summary>
        public virtual T From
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
                NativeAnimationPropertyDelegate(animation, 0, from);
            }
        }

        /// <summary>
        /// Gets or sets animation's to value.
        /// </summary>
        public virtual T To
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
                NativeAnimationPropertyDelegate(animation, 1, to);
            }
        }
    }
}
