using System;

namespace Tizen.TV.HaloBinder
{
    /// <summary>
    /// TextScroll that can be stored in a Text.
    /// </summary>
    public class TextScroll : Base
    {
        private AnimationDirection dir;
        private TextScrollType scrollType;
        private int repeateCount;
        private uint duration;
        private uint gap;
        private float speed;
        private bool scrollPlaying = false;

        private Rect clipSize;

        protected TextScroll(System.IntPtr cPtr, Text textActor)
        {
            baseHandle = new TextScrollHandle(cPtr, textActor.baseHandle as TextHandle);
        }

        internal TextScroll(Text text) : this(TextScrollInterop.native_text_scroll_new(text.baseHandle), text)
        {
            scrollType = TextScrollType.StartOutsideStopOutside;
            gap = 0;
            duration = 5000;
            speed = 0;
            repeateCount = -1;
        }

        /// <summary>
        /// Start the text animation.
        /// </summary>
        /// <since_tizen> 3 </since_tizen>
        public void Start()
        {
            MainThread.Instance.ThrowIfNotCurrent();

            ThrowIfDisposed();

            if (scrollPlaying) return;

            scrollPlaying = true;

            TextScrollHandle scrollHandle = baseHandle as TextScrollHandle;
            float CORE_WIDTH = 0;
            float CORE_HEIGHT = 0;
            ActorInterop.native_actor_get_size(scrollHandle.GetTextHandle(), out CORE_WIDTH, out CORE_HEIGHT);

            clipSize.X2 = CORE_WIDTH;
            clipSize.Y2 = CORE_HEIGHT;
            ActorInterop.native_actor_set_size(scrollHandle.GetTextHandle(), -1, clipSize.Y2);

            TextScrollInterop.native_text_scroll_set_clip(baseHandle, ref clipSize);
            TextScrollInterop.native_text_scroll_start(baseHandle);
        }

        /// <summary>
        /// Stop the text animation.
        /// </summary>
        /// <since_tizen> 3 </since_tizen>
        public void Stop()
        {
            MainThread.Instance.ThrowIfNotCurrent();

            ThrowIfDisposed();

            if (scrollPlaying == false) return;

            scrollPlaying = false;
            TextScrollInterop.native_text_scroll_stop(baseHandle);

            TextScrollHandle scrollHandle = baseHandle as TextScrollHandle;
            ActorInterop.native_actor_set_size(scrollHandle.GetTextHandle(), clipSize.X2, clipSize.Y2);
        }

        /// <summary>
        /// The duration of the animation.
        /// Duration determines how fast the text scrolled.
        /// </summary>
        /// <since_tizen> 3 </since_tizen>
        public uint Duration
        {
            get
            {
                MainThread.Instance.ThrowIfNotCurrent();

                ThrowIfDisposed();

                return duration;
            }
            set
            {
                MainThread.Instance.ThrowIfNotCurrent();

                ThrowIfDisposed();

                duration = value;
                TextScrollInterop.native_text_scroll_set_duration(baseHandle, duration);
            }
        }

        /// <summary>
        /// The repetition count of the animation.
        /// RepeateCount determines how many times the text will be scrolled.
        /// -1 means that the text keep its animation until stop.
        /// </summary>
        /// <since_tizen> 3 </since_tizen>
        public int RepeateCount
        {
            get
            {
                MainThread.Instance.ThrowIfNotCurrent();

                ThrowIfDisposed();

                return repeateCount;
            }
            set
            {
                MainThread.Instance.ThrowIfNotCurrent();

                ThrowIfDisposed();

                repeateCount = value;
                TextScrollInterop.native_text_scroll_set_repeat_count(baseHandle, repeateCount);
            }
        }

        /// <summary>
        /// The type of the animation.
        /// Type determines the scrolling type of the text.
        /// </summary>
        /// <since_tizen> 3 </since_tizen>
        public TextScrollType Type
        {
            get
            {
                MainThread.Instance.ThrowIfNotCurrent();

                ThrowIfDisposed();

                return scrollType;
            }
            set
            {
                MainThread.Instance.ThrowIfNotCurrent();

                ThrowIfDisposed();

                scrollType = value;
                TextScrollInterop.native_text_scroll_set_scroll_type(baseHandle, scrollType);
            }
        }

        /// <summary>
        /// The direction of the animation.
        /// Dir determains the scrolling direction.
        /// </summary>
        /// <since_tizen> 3 </since_tizen>
        public AnimationDirection Dir
        {
            get
            {
                MainThread.Instance.ThrowIfNotCurrent();

                ThrowIfDisposed();

                return this.dir;
            }
            set
            {
                MainThread.Instance.ThrowIfNotCurrent();

                ThrowIfDisposed();

                this.dir = value;
                TextScrollInterop.native_text_scroll_set_direction(baseHandle, dir);
            }
        }

        /// <summary>
        /// The speed of the animation.
        /// Speed determines how fast the text scrolled.
        /// </summary>
        /// <since_tizen> 3 </since_tizen>
        public float Speed
        {
            get
            {
                MainThread.Instance.ThrowIfNotCurrent();

                ThrowIfDisposed();

                return speed;
            }
            set
            {
                MainThread.Instance.ThrowIfNotCurrent();

                ThrowIfDisposed();

                speed = value;
                TextScrollInterop.native_text_scroll_set_speed(baseHandle, speed);
            }
        }

        /// <summary>
        /// The gap between text that is repeatedly scrolled.
        /// </summary>
        /// <since_tizen> 3 </since_tizen>
        public uint Gap
        {
            get
            {
                MainThread.Instance.ThrowIfNotCurrent();

                ThrowIfDisposed();

                return gap;
            }
            set
            {
                MainThread.Instance.ThrowIfNotCurrent();

                ThrowIfDisposed();

                gap = value;
                TextScrollInterop.native_text_scroll_set_continuous_scroll_gap(baseHandle, gap);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }

            base.Dispose(disposing);
        }
    }
}
