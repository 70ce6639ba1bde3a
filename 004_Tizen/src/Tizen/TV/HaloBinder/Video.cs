using System;
using System.Diagnostics;

namespace Tizen.TV.HaloBinder
{
    public class Video : Actor
    {
        internal Video(IntPtr cPtr) : base()
        {
            baseHandle = new VideoHandle(cPtr);
            CreateAnimationProperty();
            VideoHandle videoHandle = baseHandle as VideoHandle;

            videoHandle.NativePlayCompleted += new NativeVideoPlayCallback(VideoPlayCompletedCallback);
            videoHandle.NativePlayPrepareCompleted += new NativeVideoPlayCallback(VideoPlayPrepareCompletedCallback);
            videoHandle.NativePlayStarted += new NativeVideoPlayCallback(VideoPlayStartedCallback);
            videoHandle.NativeBufferUpdate += new NativeVideoBufferUpdateCallback(VideoBufferUpdateCallback);
        }

        /// <summary>
        /// Video constructor.
        /// </summary>
        public Video() : this(VideoInterop.native_video_new_with_type(VideoControllerType.TVMain))
        {
        }

        public Video(VideoControllerType type) : this(VideoInterop.native_video_new_with_type(type))
        {
            this.type = type;
        }

        private EventHandler<VideoEventArgs> onPlayCompleted;

        /// <summary>
        /// When video playback finished, this callback is called.
        /// </summary>
        /// An EventHandler which is vidoe play completed callback method must implement.
        public event EventHandler<VideoEventArgs> PlayCompleted
        {
            add
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();
                if (onPlayCompleted == null) {
                    VideoHandle videoHandle = baseHandle as VideoHandle;
                    videoHandle.AddToNative("video_play_completed", IntPtr.Zero);
                }
                onPlayCompleted += value;
            }
            remove
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();
                onPlayCompleted -= value;
                if (onPlayCompleted == null) {
                    VideoHandle videoHandle = baseHandle as VideoHandle;
                    videoHandle.RemoveFromNative("video_play_completed");
                }
            }
        }

        private EventHandler<VideoEventArgs> onPlayPrepareCompleted;

        /// <summary>
        /// When video playback processed resource acquisition, prepared and then it ready to playback,
        /// this callback is called. It is the time when to init the GUI including progress bar and display URI.
        /// </summary>
        /// An EventHandler which is vidoe play completed callback method must implement.
        public event EventHandler<VideoEventArgs> PlayPrepareCompleted
        {
            add
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();
                if (onPlayPrepareCompleted == null) {
                    VideoHandle videoHandle = baseHandle as VideoHandle;
                    videoHandle.AddToNative("video_prepare_completed", IntPtr.Zero);
                }
                onPlayPrepareCompleted += value;
            }
            remove
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();
                onPlayPrepareCompleted -= value;
                if (onPlayPrepareCompleted == null) {
                    VideoHandle videoHandle = baseHandle as VideoHandle;
                    videoHandle.RemoveFromNative("video_prepare_completed");
                }
            }
        }

        private EventHandler<VideoEventArgs> onPlayStarted;

        /// <summary>
        /// When video playback started, this callback is called.
        /// if the prepare function was exist, playback function can be expected as now.
        /// Otherwise, user is able to inform the playing singal.
        /// </summary>
        /// An EventHandler which is vidoe play completed callback method must implement.
        public event EventHandler<VideoEventArgs> PlayStarted
        {
            add
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();
                if (onPlayStarted == null) {
                    VideoHandle videoHandle = baseHandle as VideoHandle;
                    videoHandle.AddToNative("video_play_started", IntPtr.Zero);
                }
                onPlayStarted += value;
            }
            remove
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();
                onPlayStarted -= value;
                if (onPlayStarted == null) {
                    VideoHandle videoHandle = baseHandle as VideoHandle;
                    videoHandle.RemoveFromNative("video_play_started");
                }
            }
        }

        private EventHandler<VideoBufferEventArgs> onVideoBufferUpdate;

        /// <summary>
        /// The BufferUpdate event will be emitted when the video media buffering progresses.
        /// </summary>
        public event EventHandler<VideoBufferEventArgs> BufferUpdate
        {
            add
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();
                if (onVideoBufferUpdate == null)
                {
                    VideoHandle videoHandle = baseHandle as VideoHandle;
                    videoHandle.AddToBufferUpdateCallbackToNative("video_buffer_update", IntPtr.Zero);
                }
                onVideoBufferUpdate += value;
            }
            remove
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();
                onVideoBufferUpdate -= value;
                if (onVideoBufferUpdate == null)
                {
                    VideoHandle videoHandle = baseHandle as VideoHandle;
                    videoHandle.RemoveFromNative("video_buffer_update");
                }
            }
        }

        private VideoControllerType type = VideoControllerType.TVMain;
        /// <summary>
        /// Gets and sets Video type.
        /// </summary>
        new public VideoControllerType Type
        {
            get
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();
                return type;
            }
            set
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();
                type = value;
                VideoInterop.native_video_type_set(baseHandle, value);
            }
        }

        /// <summary>
        /// Get and set video visibility.
        /// </summary>
        public override bool Visible
        {
            get
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();
                return ActorInterop.native_actor_get_visible(baseHandle);
            }

            set
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();
                if (value)
                {
                    VideoInterop.native_video_show(baseHandle);
                }
                else
                {
                    VideoInterop.native_video_hide(baseHandle);
                }
            }
        }

        /// <summary>
        /// Input video source & this function will work "Player.PlayUri(string URI)".
        /// This function only support setting a locator(URL).
        /// http://, https://, ms-appx://, filesystem://
        /// </summary>
        public string Url
        {
            set
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();
                VideoInterop.native_video_uri_set(baseHandle, value);
            }
        }

        /// <summary>
        /// Play the media content.
        /// </summary>
        public void Play()
        {
            MainThread.Instance.ThrowIfNotCurrent();
            ThrowIfDisposed();
            VideoInterop.native_video_play_set(baseHandle);
        }

        /// <summary>
        /// Pause the playing media content.
        /// </summary>
        public void Pause()
        {
            MainThread.Instance.ThrowIfNotCurrent();
            ThrowIfDisposed();
            VideoInterop.native_video_pause_set(baseHandle);
        }

        /// <summary>
        /// Stop the playing media content.
        /// </summary>
        public void Stop()
        {
            MainThread.Instance.ThrowIfNotCurrent();
            ThrowIfDisposed();
            VideoInterop.native_video_stop_set(baseHandle);
        }

        /// <summary>
        /// Get the current playback state.
        /// </summary>
        /// <returns>When playing, PLAY_STATE_PLAYING, when paused PLAY_STATE_PAUSED</returns>
        public VideoPlayerState PlayerState
        {
            get
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();
                VideoPlayerState state;
                VideoInterop.native_video_player_state_get(baseHandle, out state);
                return state;
            }
        }
        /// <summary>
        /// Gets and sets video seek bar position.
        /// Get position of the progress bar.
        /// Set progress bar to be moved.
        /// </summary>
        public uint SeekBarPosition
        {
            get
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();
                uint position;
                VideoInterop.native_video_seek_bar_position_get(baseHandle, out position);
                return position;
            }
            set
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();
                VideoInterop.native_video_seek_bar_position_set(baseHandle, value);
            }
        }

        /// <summary>
        /// Gets and sets Video seek bar position with ratio.
        /// </summary>
        public uint PositionRatio
        {
            get
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();
                uint position;
                VideoInterop.native_video_object_position_ratio_get(baseHandle, out position);
                return position;
            }
            set
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();
                VideoInterop.native_video_object_position_ratio_set(baseHandle, value);
            }
        }

        /// <summary>
        /// Gets current media's duration.
        /// </summary>
        public uint Duration
        {
            get
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();
                uint duration;
                VideoInterop.native_video_object_duration_get(baseHandle, out duration);
                return duration;
            }
        }

        /// <summary>
        /// Sets the behavior whether audio can be enabled or not.
        /// </summary>
        public bool EnableAudio
        {
            set
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();
                VideoInterop.native_video_enable_audio_set(baseHandle, value);
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }
            VideoHandle videoHandle = baseHandle as VideoHandle;
            videoHandle.NativePlayCompleted -= new NativeVideoPlayCallback(VideoPlayCompletedCallback);
            videoHandle.NativePlayPrepareCompleted -= new NativeVideoPlayCallback(VideoPlayPrepareCompletedCallback);
            videoHandle.NativePlayStarted -= new NativeVideoPlayCallback(VideoPlayStartedCallback);
            videoHandle.NativeBufferUpdate -= new NativeVideoBufferUpdateCallback(VideoBufferUpdateCallback);
            base.Dispose(disposing);
        }

        private void VideoPlayCompletedCallback(IntPtr data)
        {
            if (isDisposing)
            {
                return;
            }

            VideoEventArgs e = new VideoEventArgs(data);
            if (onPlayCompleted != null)
            {
                onPlayCompleted(this, e);
            }
        }

        private void VideoPlayPrepareCompletedCallback(IntPtr data)
        {
            if (isDisposing)
            {
                return;
            }
            VideoEventArgs e = new VideoEventArgs(data);
            if (onPlayPrepareCompleted != null)
            {
                onPlayPrepareCompleted(this, e);
            }
        }

        private void VideoPlayStartedCallback(IntPtr data)
        {
            if (isDisposing)
            {
                return;
            }
            VideoEventArgs e = new VideoEventArgs(data);
            if (onPlayStarted != null)
            {
                onPlayStarted(this, e);
            }
        }

        private void VideoBufferUpdateCallback(IntPtr data, int percentage)
        {
            if (isDisposing)
            {
                return;
            }
            VideoBufferEventArgs e = new VideoBufferEventArgs(percentage);
            if (onVideoBufferUpdate != null)
            {
                onVideoBufferUpdate(this, e);
            }
        }
    }

    /// <summary>
    /// Event Arguments and Data for Video buffer event
    /// </summary>
    public class VideoBufferEventArgs : EventArgs
    {
        internal VideoBufferEventArgs(int mpercentage) : base()
        {
            Percentage = mpercentage;
        }

        /// <summary>
        /// The buffering progress (0-100)
        /// </summary>
        public int Percentage
        {
            get
            {
                return bufferPercentage;
            }
            private set
            {
                bufferPercentage = value;
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int bufferPercentage;
    }

    /// <summary>
    /// Event Arguments and Data
    /// </summary>
    public class VideoEventArgs : EventArgs
    {
        internal VideoEventArgs(IntPtr data) : base()
        {
            this.data = data;
        }

        public IntPtr Data
        {
            get
            {
                return data;
            }
        }
        private IntPtr data;
    };
}
