using System;
using System.Diagnostics;
using System.Text;

namespace Tizen.TV.Halo
{
    /// <summary>
    /// Play video through the native video player.
    /// </summary>
    public class VideoView : ContentView
    {
        /// <summary>
        /// Native video object
        /// </summary>
        private TV.HaloBinder.Video nativeVideo;
        /// <summary>
        /// Video url
        /// </summary>
        private string url = null;

        /// <summary>
        /// Controller Type : TVMain, TVPIP, MMSync, MMAsync, InvalidType<br />
        /// </summary>
        /// <remarks>
        /// <code>
        /// var videoView = new VideoView();<br />
        /// videoView.ControllerType = VideoView.ControllerTypes.MMAsync;<br />
        /// </code>
        /// </remarks>
        public ControllerTypes ControllerType
        {
            get
            {
                return this.IsDisposed ? ControllerTypes.InvalidType : (ControllerTypes)nativeVideo.Type;
            }
            set
            {
                if (this.IsDisposed)
                    return;

                var prevState = ControllerType;
                if (prevState != value)
                {
                    nativeVideo.Type = (HaloBinder.VideoControllerType)value;
                    NotifyStateChanged(ControllerType.GetType().ToString(), prevState, value);
                }
            }
        }

        /// <summary>
        /// Url is the full path of the playing video
        /// </summary>
        /// <remarks>
        /// <code>
        /// var videoView = new VideoView();<br />
        /// videoView.Url = "/opt/usr/media/Videos/Movie01.mp4";<br />
        /// </code>
        /// </remarks>
        public string Url
        {
            get
            {
                return IsDisposed ? null : url;
            }
            set
            {
                if (this.IsDisposed)
                    return;

                if (url != value)
                {
                    string prevState = url;
                    url = value;
                    nativeVideo.Url = value;
                    NotifyStateChanged("Url", prevState, url);
                }
            }
        }

        /// <summary>
        /// Get player state
        /// </summary>
        /// @see Play()
        public PlayerStates PlayerState
        {
            get
            {
                return IsDisposed ? PlayerStates.None : (PlayerStates)nativeVideo.PlayerState;
            }
        }

        /// <summary>
        /// Set or get seek-bar state
        /// </summary>
        public uint SeekBarPosition
        {
            get => this.IsDisposed ? 0 : nativeVideo.SeekBarPosition;
            set
            {
                if (this.IsDisposed)
                    return;

                nativeVideo.SeekBarPosition = value;
            }
        }

        /// <summary>
        /// Set or get position-ratio state
        /// </summary>
        public uint PositionRatio
        {
            get => this.IsDisposed ? 0 : nativeVideo.PositionRatio;
            set
            {
                if (this.IsDisposed)
                    return;

                nativeVideo.PositionRatio = value;
            }
        }

        /// <summary>
        /// Get total duration of video stream
        /// </summary>
        public uint Duration
        {
            get => this.IsDisposed ? 0 : nativeVideo.Duration;
        }

        /// <summary>
        /// Set state-audio
        /// </summary>
        public bool StateAudioEnable
        {
            set
            {
                if (this.IsDisposed)
                    return;

                nativeVideo.EnableAudio = value;
            }
        }

        /// <summary>
        /// Play video
        /// </summary>
        public void Play()
        {
            if (this.IsDisposed)
                return;

            nativeVideo.Play();
        }

        /// <summary>
        /// Pause video
        /// </summary>
        public void Pause()
        {
            if (this.IsDisposed)
                return;

            nativeVideo.Pause();
        }

        /// <summary>
        /// Stop video
        /// </summary>
        public void Stop()
        {
            if (this.IsDisposed)
                return;

            nativeVideo.Stop();
        }

        /// <summary>
        /// Video play-complete eventargs
        /// </summary>
        public class VideoEventArgs : EventArgs
        {
        }

        /// <summary>
        /// Video buffer play eventargs
        /// </summary>
        public class BufferEventArgs : EventArgs
        {
            /// <summary>
            /// Buffering percentage<br />
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private int percentage;

            /// <summary>
            /// Buffering percentage
            /// </summary>
            public int Percentage
            {
                get
                {
                    return percentage;
                }
                private set
                {
                    percentage = value;
                }
            }

            /// <summary>
            /// Video buffer eventargs constructor
            /// <param name="mpercentage">buffering percentage of Video</param>
            /// </summary>
            internal BufferEventArgs(int mpercentage)
            {
                Percentage = mpercentage;
            }
        }

        /// <summary>
        /// Create VideoView Attributes
        /// </summary>
        public class Attributes : View.Attributes
        {
            /// <summary>
            /// Video url, local or URL or HLS(HTTP or RTSP protocol)
            /// </summary>
            public string Url;

            /// <summary>
            /// Video audio enable state
            /// </summary>
            public bool StateAudioEnable;

            /// <summary>
            /// Video control type
            /// </summary>
            public ControllerTypes Type = ControllerTypes.TVMain;

            /// <summary>
            /// Default Attributes constructor for VideoView
            /// </summary>
            public Attributes()
            {
            }

            /// <summary>
            /// Attributes Constructor for VideoView
            /// <param name="type">Video control type - TVMain, TVPIP, MMSync, MMAsync, Invalid</param>
            /// <param name="url">Video url, local or URL or HLS(HTTP or RTSP protocol)</param>
            /// <param name="enableAudio">Video audio enable state</param>
            /// </summary>
            public Attributes(ControllerTypes type, string url, bool enableAudio)
            {
                Type = type;
                Url = url;
                StateAudioEnable = enableAudio;
            }
        }

        /// <summary>
        /// Controller Types - TVMain, TVPIP, MMSync, MMAsync, Invalid<br />
        /// </summary>
        public enum ControllerTypes
        {
            /// Video control type : TVMain
            TVMain = 0,
            /// Video control type : TVPIP 
            TVPIP = 1,
            /// Video control type : MMSync
            MMSync = 2,
            /// Video control type : MMAsync
            MMAsync = 3,
            /// Video control type : InvalidType
            InvalidType = 4
        }

        /// <summary>
        /// Player States - None, Idle, Ready, Playing, Paused<br />
        /// </summary>
        public enum PlayerStates
        {
            None = 0,
            Idle = 1,
            Ready = 2,
            Playing = 3,
            Paused = 4
        }

        /// Play-complete handlers
        private EventHandler<VideoEventArgs> completedHandlers;
        /// Prepare-play-complete handlers
        private EventHandler<VideoEventArgs> prepareCompleteHandlers;
        /// Play-start handlers
        private EventHandler<VideoEventArgs> startedHandlers;
        /// Buffer-play handlers
        private EventHandler<BufferEventArgs> bufferUpdatedHandlers;

        /// Video default constructor
        public VideoView()
        {
            nativeVideo.PlayCompleted += new EventHandler<TV.HaloBinder.VideoEventArgs>(nativeCompleteCallback);
            nativeVideo.PlayPrepareCompleted += new EventHandler<TV.HaloBinder.VideoEventArgs>(nativePrepareCompleteCallback);
            nativeVideo.PlayStarted += new EventHandler<TV.HaloBinder.VideoEventArgs>(nativeStartCallback);
            nativeVideo.BufferUpdate += new EventHandler<TV.HaloBinder.VideoBufferEventArgs>(nativeBufferUpdateCallback);
        }

        /// Video constructor using attributes
        public VideoView(Attributes attr) : base(attr)
        {
            nativeVideo.PlayCompleted += new EventHandler<TV.HaloBinder.VideoEventArgs>(nativeCompleteCallback);
            nativeVideo.PlayPrepareCompleted += new EventHandler<TV.HaloBinder.VideoEventArgs>(nativePrepareCompleteCallback);
            nativeVideo.PlayStarted += new EventHandler<TV.HaloBinder.VideoEventArgs>(nativeStartCallback);
            nativeVideo.BufferUpdate += new EventHandler<TV.HaloBinder.VideoBufferEventArgs>(nativeBufferUpdateCallback);

            ControllerType = attr.Type;
            Url = attr.Url;
            StateAudioEnable = attr.StateAudioEnable;
        }

        /// Play complete event
        public event EventHandler<VideoEventArgs> CompleteEvent
        {
            add
            {
                completedHandlers += value;
            }
            remove
            {
                completedHandlers -= value;
            }
        }

        /// Prepare-play complete event
        public event EventHandler<VideoEventArgs> PrepareCompleteEvent
        {
            add
            {
                prepareCompleteHandlers += value;
            }
            remove
            {
                prepareCompleteHandlers -= value;
            }
        }

        /// Play start event
        public event EventHandler<VideoEventArgs> StartEvent
        {
            add
            {
                startedHandlers += value;
            }
            remove
            {
                startedHandlers -= value;
            }
        }

        /// Buffer play event
        public event EventHandler<BufferEventArgs> BufferUpdateEvent
        {
            add
            {
                bufferUpdatedHandlers += value;
            }
            remove
            {
                bufferUpdatedHandlers -= value;
            }
        }

        /// @remarks Create and set object to binder actor
        protected override void CreateActor()
        {
            nativeVideo = new TV.HaloBinder.Video();
            /// Input binder actor for parent's and another function.
            binderActor = nativeVideo;
        }

        /// <summary>
        /// Video Complete.
        /// <param name="o">Player is VideoView</param>
        /// <param name="e">Player complete eventargs</param>
        /// </summary>
        protected virtual void OnCompleted(object o, VideoEventArgs e)
        {
            if (completedHandlers != null)
            {
                completedHandlers(o, e);
            }
        }

        /// <summary>
        /// Video Prepare-complete.
        /// <param name="o">Player is VideoView</param>
        /// <param name="e">Player is prepare-complete eventargs</param>
        /// </summary>
        protected virtual void OnPrepareCompleted(object o, VideoEventArgs e)
        {
            if (prepareCompleteHandlers != null)
            {
                prepareCompleteHandlers(o, e);
            }
        }

        /// <summary>
        /// Video start.
        /// <param name="o">Player is VideoView</param>
        /// <param name="e">Player is start eventargs</param>
        /// </summary>
        protected virtual void OnStarted(object o, VideoEventArgs e)
        {
            if (startedHandlers != null)
            {
                startedHandlers(o, e);
            }
        }

        /// <summary>
        /// Video on buffering
        /// <param name="o">Player is VideoView</param>
        /// <param name="e">is BufferEventArgs</param>
        /// </summary>
        protected virtual void OnBufferUpdated(object o, BufferEventArgs e)
        {
            if (bufferUpdatedHandlers != null)
            {
                bufferUpdatedHandlers(o, e);
            }

        }

        /// <summary>
        /// Write the object's state to the object dump log
        /// </summary>
        protected override void DumpObjectInfo(int layer)
        {
            StringBuilder logSb = new StringBuilder();
            for (int i = 0; i < layer; i++)  //indent by layer
            {
                logSb.Append("- ");
            }
            logSb.Append(string.Format("[{0},", this.GetType().Name));  //It gets Element's type name 
            logSb.Append(IsVisible ? "\"show\"," : "\"hide\",");
            logSb.Append(StateFocusEnable ? "FA," : "Non-FA,");
            logSb.Append(string.Format("({0},{1},{2},{3})]", Position.X, Position.Y, Size.W, Size.H));

            // BG color info
            logSb.Append(string.Format("[bg_color:\"#{0}{1}{2}{3}\"]", Color.R.ToString("x2"), Color.G.ToString("x2"), Color.B.ToString("x2"), Color.A.ToString("x2")));

            HaloLogger.LogObjectDump(logSb.ToString(), "HALO#_OBJECTDUMP", HaloLogger.LogLevel.LOG_DEBUG);
        }

        private void nativeCompleteCallback(object o, TV.HaloBinder.VideoEventArgs e)
        {
            VideoEventArgs mvideoEvent = new VideoEventArgs();
            OnCompleted(this, mvideoEvent);
        }

        private void nativePrepareCompleteCallback(object o, TV.HaloBinder.VideoEventArgs e)
        {
            VideoEventArgs mvideoEvent = new VideoEventArgs();
            OnPrepareCompleted(this, mvideoEvent);
        }

        private void nativeStartCallback(object o, TV.HaloBinder.VideoEventArgs e)
        {
            VideoEventArgs mvideoEvent = new VideoEventArgs();
            OnStarted(this, mvideoEvent);
        }

        private void nativeBufferUpdateCallback(object o, TV.HaloBinder.VideoBufferEventArgs e)
        {
            BufferEventArgs mvideoEvent = new BufferEventArgs(e.Percentage);
            OnBufferUpdated(this, mvideoEvent);
        }
    }
}
