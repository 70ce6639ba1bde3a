using System;
using System.Linq;
using System.Reflection;
using Tizen.TV.HaloBinder;

namespace Tizen.TV.Halo
{
    /// <summary>
    /// The Animation class animates the value of the property or field of a put target.
    /// </summary>
    public class Animation: IDisposable
    {
        protected Tizen.TV.HaloBinder.Animation nativeAnimation;
        private AlphaFunction alphaFunction;
        private State currentState = State.Stopped;
        private bool disposedValue = false;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool isDisposed;
        
        private object target;
        private string propertyName = null;
        private object destinationValue = null;
        private object sourceValue = null;
        private MethodInfo setFunc = null;


        /// <summary>
        /// The StartedHandler delegate represents the event handler 
        /// which will be called when it starts the animation.
        /// </summary>
        /// <Since_tizen>4</Since_tizen>
        /// <seealso cref="Animation.StartedEvent"/>
        protected System.EventHandler<AnimationEventArgs> startedHandlers = null;

        /// <summary>
        /// The PausedHandler delegate represents the event handler 
        /// which will be called when it pauses the animation.
        /// </summary>
        /// <Since_tizen>4</Since_tizen>
        protected System.EventHandler<AnimationEventArgs> pausedHandlers = null;
        /// <summary>
        /// The CompletedHandler delegate represents the event handler 
        /// which will be called when the animation has been finished.
        /// </summary>
        /// <Since_tizen>4</Since_tizen>
        protected System.EventHandler<AnimationEventArgs> completedHandlers = null;

        /// <summary>
        /// The ViaHandler delegate represents the event handler 
        /// which will be called when the animation progress reaches the progress of the animation keyframe. 
        /// </summary>
        /// <Since_tizen>4</Since_tizen>
        protected System.EventHandler<AnimationEventArgs> viaHandlers = null;

        /// <summary>
        /// The FrameUpdateHandler delegate represents the event handler 
        /// which will be called when the animation progress has been changed.
        /// </summary>
        /// <Since_tizen>4</Since_tizen>
        protected System.EventHandler<FrameUpdateEventArgs> frameUpdateHandlers = null;

        /// <summary>
        /// The StopHandler delegate represents the event handler 
        /// which will be called when it stops the animation.
        /// </summary>
        /// <Since_tizen>4</Since_tizen>
        protected System.EventHandler<StopEventArgs> stoppedHandlers = null;


        /// <summary>
        /// The Attributes class provides parameters that can be used to initialize the Animation class. 
        /// </summary>
        /// <Since_tizen>4</Since_tizen>
        public class Attributes
        {
            /// <summary>
            /// Duration time of animation
            /// </summary>
            /// <Since_tizen>4</Since_tizen>
            public int? Duration;

            /// <summary>
            /// Delay time of animation
            /// </summary>
            /// <Since_tizen>4</Since_tizen>
            public int? Delay;

            /// <summary>
            /// LoopCount of animation
            /// </summary>
            /// <Since_tizen>4</Since_tizen>
            public int? LoopCount;

            /// <summary>
            /// Type of LoopMode when it plays looping.
            /// </summary>
            /// <remarks>
            /// LoopMode.Restart restart animation from start value.\n
            /// LoopMode.Reverse restart animation from stop value playing backward.
            /// </remarks>
            /// <Since_tizen>4</Since_tizen>
            public Animation.LoopModes? LoopMode;

            /// <summary>
            /// A constructor.
            /// </summary>
            /// <Since_tizen>4</Since_tizen>
            public Attributes()
            {
            }

            /// <summary>
            /// Clone attributes.
            /// </summary>
            /// <Since_tizen>4</Since_tizen>
            public Attributes Clone()
            {
                return new Attributes { Duration = Duration, Delay = Delay, LoopCount = LoopCount, LoopMode = LoopMode };
            }
        }

        /// <summary>
        /// The object, which is ".NET Object" to deliver the state event for the animation events.
        /// </summary>
        /// <Since_tizen>4</Since_tizen>
        public class AnimationEventArgs : EventArgs
        {
            /// <summary>
            /// A constructor
            /// </summary>
            /// <param name="type"></param>
            /// <Since_tizen>4</Since_tizen>
            public AnimationEventArgs(EventType type)
            {
                Type = type;
            }

            /// <summary>
            /// The type of the animation state, which is defined by the EventType enumeration. 
            /// </summary>
            /// <Since_tizen>4</Since_tizen>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public EventType Type { get; private set; }
        }

        /// <summary>
        /// Specifies the type of animation event.
        /// </summary>
        /// <Since_tizen>4</Since_tizen>
        public enum EventType
        {
            Stop,
            Play,
            FrameUpdate,
            Via,
            Pause,
            Complete
        }

        /// <summary>
        /// The EventArgs representing the callback arguments of FrameUpdated events of animation.
        /// </summary>
        /// <Since_tizen>4</Since_tizen>
        public class FrameUpdateEventArgs : System.EventArgs
        {
            /// <summary>
            /// A constructor
            /// </summary>
            /// <param name="msec">The number of milliseconds for current loop</param>
            /// <param name="progress">The progress of animation</param>
            /// <Since_tizen>4</Since_tizen>
            public FrameUpdateEventArgs(int msec, double progress)
            {
                Time = msec;
                Progress = progress;
            }

            /// <summary>
            /// Expected Time of the current loop normalized excluding the whole repeat.
            /// </summary>
            /// <Since_tizen>4</Since_tizen>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public int Time { get; private set; }

            /// <summary>
            /// Progress value of the animation between 0.0 and 1.0. 
            /// </summary>
            /// <Since_tizen>4</Since_tizen>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public double Progress { get; private set; }
        }

        /// <summary>
        /// The StopEvent holds the information of a stop event.
        /// </summary>
        /// <Since_tizen>4</Since_tizen>
        public class StopEventArgs : EventArgs
        {
            /// <summary>
            /// A constructor
            /// </summary>
            /// <param name="isFinished">An argument that specifies whether the animation has been completed or cancelled</param>
            /// <Since_tizen>4</Since_tizen>
            public StopEventArgs(bool isFinished)
            {
                IsFinished = isFinished;
            }

            /// <summary>
            /// A boolean value indicating whether the animation was completed (the value is true) or cancelled (the value is false).
            /// </summary>
            /// <Since_tizen>4</Since_tizen>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public bool IsFinished { get; private set; }
        }

       #region enum 
        /// <summary>
        /// The LoopModes enumeration defines the direction to progress in animation.
        /// </summary>
        /// <Since_tizen>4<Since_tizen>
        public enum LoopModes
        {
            /// <summary>
            /// Animating the goes to ending point from beginning. 
            /// </summary>
            /// <Since_tizen>4<Since_tizen>
            Restart,
            /// <summary>
            /// Animating the goes to beginning point from ending.
            /// </summary>
            /// <Since_tizen>4<Since_tizen>
            Reverse
        }

        /// <summary>
        /// The State enumeration defines the current state of Animation. 
        /// </summary>
        /// <Since_tizen>4<Since_tizen>
        public enum State
        {
            /// <summary>
            /// Animation is stopped, Animation is not played.
            /// </summary>
            /// <Since_tizen>4<Since_tizen>
            Stopped = 0,

            /// <summary>
            /// Animation is waiting for playing after calling Play() API.
            /// </summary>
            /// <Since_tizen>4<Since_tizen>
            Started = 1,

            /// <summary>
            /// Animation is under playing.
            /// </summary>
            /// <Since_tizen>4<Since_tizen>
            Playing = 2,

            /// <summary>
            /// Animation is paused.
            /// </summary>
            /// <Since_tizen>4<Since_tizen>
            Paused = 3,

            Ready = Stopped
        }

        /// <summary>
        /// The EndAction enumeration defines how to stop the Animation. 
        /// </summary>
        public enum EndAction
        {
            /// <summary>
            /// Discards the current values of object.
            /// </summary>
            Discard  = 0,

            /// <summary>
            /// Cancels the current values of object.
            /// </summary>
            Cancel  = 1,

            /// <summary>
            /// Skips and goes to end values of object.
            /// </summary>
            End = 2
        }
        #endregion

        public Animation() : this(0)
        {
        }

        public Animation(int duration)
        {
            nativeAnimation = new Tizen.TV.HaloBinder.Animation();
            Duration = duration;
            currentState = State.Stopped;
            nativeAnimation.Finished += StopEventCallback;
            nativeAnimation.Tick += FrameUpdateEventCallback;
            alphaFunction = new AlphaFunction(AlphaFunction.BuiltinFunction.Linear);
        }

        public Animation(Animation.Attributes attributes) : this(attributes.Duration.HasValue ? attributes.Duration.Value : 0)
        {
            Delay = attributes.Delay.HasValue ? attributes.Delay.Value : 0;
            LoopCount = attributes.LoopCount.HasValue ? attributes.LoopCount.Value : 0;
            LoopMode = attributes.LoopMode.HasValue ? attributes.LoopMode.Value : Animation.LoopModes.Restart;
        }

        ~Animation()
        {
            Dispose(false);
        }

        /// <summary>
        /// The Dispose method releases the resources allocated by the object
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #region animation method

        /// <summary>
        /// Set/Resets the alpha function to be used to this Animation. 
        /// </summary>
        /// <param name="alpha">The builtin alpha functions</param>
        /// <Since_tizen>4<Since_tizen>
        public void SetDefaultAlphaFunction(AlphaFunction alpha)
        {
            alphaFunction = alpha;
        }

        /// <summary>
        /// Gets the default alpha function of this Animation. 
        /// </summary>
        /// <returns>The builtin alpha functions</returns>
        /// <Since_tizen>4<Since_tizen>
        public AlphaFunction GetDefaultAlphaFunction()
        {
            return alphaFunction;
        }

        /// <summary>
        /// Starts the animation.
        /// </summary>
        /// <Since_tizen>4<Since_tizen>
        public virtual void Play()
        {
            if (IsDisposed || currentState == State.Started || currentState == State.Playing)
            {
                return;
            }
            currentState = State.Started;
            SetFunc();
            AnimationManager.Instance.Add(this);
            nativeAnimation.Start();
        }

        /// <summary>
        /// Pauses animation.
        /// </summary>
        /// <Since_tizen>4<Since_tizen>
        public virtual void Pause()
        {
            if (IsDisposed || currentState == State.Paused || currentState == State.Stopped)
            {
                return;
            }
            currentState = State.Paused;
            OnPause(this, new AnimationEventArgs(EventType.Pause));
            nativeAnimation.Pause();
        }

        /// <summary>
        /// Stops animation.
        /// </summary>
        /// <param name="endAction">The behaviors attribute of animation for Stop state</param>
        /// <Since_tizen>4<Since_tizen>
        public virtual void Stop(EndAction endAction = EndAction.Cancel)
        {
            if (IsDisposed || currentState == State.Stopped)
            {
                return;
            }
            currentState = State.Stopped;
            nativeAnimation.Stop();

            switch(endAction)
            {
                case EndAction.Discard:
                    progress(0);
                    break;
                case EndAction.End:
                    progress(1);
                    break;
                case EndAction.Cancel:
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Sets the target object, the property to animate and the destination value of that property.
        /// </summary>
        /// <param name="target">target object to be animated.</param>
        /// <param name="property">target property </param>
        /// <param name="destinationValue">destination value</param>
        /// <Since_tizen>4<Since_tizen>
        public void AnimateTo(Object target, string property, object destinationValue)
        {
            this.target = target;
            this.propertyName = property;
            this.destinationValue = destinationValue;
        }

        #endregion

        /// <summary>  
        /// Gets/Sets the animation duration as milli-second. 
        /// </summary>
        /// <Since_tizen>4<Since_tizen>
        public virtual int Duration
        {
            get
            {
                return nativeAnimation.Duration;
            }
            set
            {
                nativeAnimation.Duration = value;
            }
        }

        /// <summary>  
        /// Gets and sets the count of animation the iteration times.
        /// </summary>
        /// <remarks>
        /// If 0, the animation will not loop (default : 0).
        /// </remarks>
        ///<Since_tizen>4<Since_tizen>
        public int LoopCount
        {
            get
            {
                return nativeAnimation.RepeatCount;
            }
            set
            {
                nativeAnimation.RepeatCount = (int)value;
            }
        }

        /// <summary>
        /// Gets and Sets the LoopMode of animation.
        /// </summary>
        /// <remarks>
        /// LoopMode.Restart restart animation from start value.\n
        /// LoopMode.Reverse restart animation from stop value playing backward.
        /// </remarks>
        /// <Since_tizen>4<Since_tizen>
        public LoopModes LoopMode
        {
            get
            {
                return (LoopModes)nativeAnimation.RepeatMode;
            }
            set
            {
                nativeAnimation.RepeatMode = (AnimationRepeatMode)value;
            }
        }

        /// <summary>
        ///Set the initial delay time of this animation.
        /// </summary>
        /// <Since_tizen>4<Since_tizen>
        public int Delay
        {
            get
            {
                return nativeAnimation.Delay;
            }
            set
            {
                nativeAnimation.Delay = value;
            }
        }

        /// <summary>
        /// A boolean value indicating whether the animation has been started.
        /// </summary>
        /// <Since_tizen>4<Since_tizen>
        public bool IsPlaying
        {
            get
            {
                return nativeAnimation.IsPlaying();
            }
        }


        /// <summary>
        /// A state of the Animation.
        /// </summary>
        /// <remarks>
        /// The default value is State.Stopped. State enumeration defines the current state
        /// of Animation.
        /// </remarks>
        /// <Since_tizen>4<Since_tizen>
        public State CurrentState
        {
            get
            {
                return currentState;
            }
        }

        /// <summary>
        /// Indicates this object was disposed or not.
        /// </summary>
        /// <Since_tizen>4<Since_tizen>
        public bool IsDisposed
        {
            get
            {
                return isDisposed;
            }

            private set
            {
                isDisposed = value;
            }
        }

        #region Event handling defines
        /// <summary>
        /// Occurred when the animation starts.
        /// </summary>
        /// <remarks>
        /// The progress of animation is defined as 0.0 and 1.0.
        /// The valid value of the animation progress is defined as within a convenient range 
        /// between 0.0 to 1.0
        /// </remarks>
        /// <example>
        /// This example shows how to use the StartedEvent:
        /// \snippet animation.cs 1
        /// </example>
        /// <Since_tizen>4<Since_tizen>
        public event System.EventHandler<AnimationEventArgs> StartedEvent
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

        /// <summary>
        /// Occurred when the animation is paused.
        /// </summary>
        /// <Since_tizen>4</Since_tizen>
        public event System.EventHandler<AnimationEventArgs> PausedEvent
        {
            add
            {
                pausedHandlers += value;
            }

            remove
            {
                pausedHandlers -= value;
            }
        }

        /// <summary>
        /// Occurred when the animation gets completed.
        /// </summary>
        /// <example>
        /// This example shows how to use the CompletedEvent:
        /// \snippet animation.cs 4
        /// </example>
        /// <Since_tizen>4<Since_tizen>
        public event System.EventHandler<AnimationEventArgs> CompletedEvent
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

        /// <summary>
        /// Occurred when the animation progress reaches a keyframe.
        /// </summary>
        /// <example>
        /// This example shows how to use the ViaEvent:
        /// \snippet animation.cs 3
        /// </example>
        /// <Since_tizen>4</Since_tizen>
        public event System.EventHandler<AnimationEventArgs> ViaEvent
        {
            add
            {
                viaHandlers += value;
            }

            remove
            {
                viaHandlers -=value;
            }
        }

        /// <summary>
        /// Occurred when the animation frame updates occur.
        /// </summary>
        /// <remarks>
        /// The progress of animation is defined as 0.0 and 1.0.
        /// The valid value of the animation progress is defined as within a convenient range 
        /// between 0.0 to 1.0 . 
        /// </remarks>
        /// <Since_tizen>4<Since_tizen>
        public event System.EventHandler<FrameUpdateEventArgs> FrameUpdateEvent
        {
            add
            {
                frameUpdateHandlers += value;
            }

            remove
            {
                frameUpdateHandlers -= value;
            }
        }

        /// <summary>
        /// Occurred when the animation stops.
        /// </summary>
        /// <example>
        /// This example shows how to use the StoppedEvent:
        /// \snippet animation.cs 5
        /// </example>
        /// <Since_tizen>4</Since_tizen>
        public event System.EventHandler<StopEventArgs> StoppedEvent
        {
            add
            {
                stoppedHandlers += value;
            }

            remove
            {
                stoppedHandlers -= value;
            }
        }
        #endregion

        /// <summary>
        /// Disposes the resources
        /// </summary>
        /// <param name="disposing"></param>
        /// <Since_tizen>4<Since_tizen>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    // Dispose of managed resources
                }
                disposedValue = true;
                IsDisposed = true;
            }
        }

        /// <summary>
        /// Invoke startedCallbackHandler if registered.
        /// </summary>
        /// <param name="sender">The animation.</param>
        /// <param name="e">The state of started animation</param>
        /// <Since_tizen>4</Since_tizen>
        protected virtual void OnStart(object sender, AnimationEventArgs e)
        {
            if (startedHandlers != null)
            {
                startedHandlers(sender, e);
            }
        }

        /// <summary>
        /// Invoke frameUpdateHandlers if registered.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <Since_tizen>4</Since_tizen>
        protected virtual void OnFrameUpdate(object sender, FrameUpdateEventArgs e)
        {
            progress(e.Progress);

            if (frameUpdateHandlers != null)
            {
                frameUpdateHandlers(sender, e);
            }
        }

        /// <summary>
        /// Invoke pausedCallbackHandlers if registered.
        /// </summary>
        /// <param name="sender">The animation.</param>
        /// <param name="e">The state of paused animation</param>
        /// <Since_tizen>4</Since_tizen>
        protected virtual void OnPause(object sender, AnimationEventArgs e)
        {
            if (pausedHandlers != null)
            {
                pausedHandlers(sender, e);
            }
        }

        /// <summary>
        /// Invoke completedCallbackHandler if registered.
        /// </summary>
        /// <param name="sender">The animation.</param>
        /// <param name="e">The state of completed animation</param>
        /// <Since_tizen>4</Since_tizen>
        protected virtual void OnComplete(object sender, AnimationEventArgs e)
        {
            if (completedHandlers != null)
            {
                completedHandlers(sender, e);
            }
        }

        /// <summary>
        /// Invoke viaCallbackHandler if registered.
        /// </summary>
        /// <param name="sender">The animation.</param>
        /// <param name="e">The state of animation</param>
        /// <Since_tizen>4</Since_tizen>
        protected virtual void OnVia(object sender, AnimationEventArgs e)
        {
            if (viaHandlers != null)
            {
                viaHandlers(sender, e);
            }
        }

        /// <summary>
        /// Invoke stoppedCallbackHandler if registered.
        /// </summary>
        /// <param name="sender">The animation.</param>
        /// <param name="e">An argument that specifies whether the animation has been completed
        ///  or cancelled</param>
        /// <Since_tizen>4</Since_tizen>
        protected virtual void OnStopped(object sender, StopEventArgs e)
        {
            if (stoppedHandlers != null)
            {
                stoppedHandlers(sender, e);
            }
        }

        private void StopEventCallback(object sender, Tizen.TV.HaloBinder.AnimationEventArgs e)
        {
            currentState = State.Stopped;
            if(e.Finished) // if finished
            {
                var animevent = new AnimationEventArgs(EventType.Complete);
                OnComplete(this, animevent);
            }

            StopEventArgs stopevent = new StopEventArgs(e.Finished);
            OnStopped(this, stopevent);
        }

        private void FrameUpdateEventCallback(object sender, AnimationTickEventArgs e)
        {
            double progress = GetProgress(e.Time, (int)Duration);
            if(e.Time == 0) // if started
            {
                currentState = State.Playing;
                AnimationEventArgs animevent = new AnimationEventArgs(EventType.Play);
                OnStart(this, animevent);
            }
            SetProgress(e.Time, progress);
        }

        internal virtual double GetProgress(int time, int duration)
        {
            double progress = 0;

            if(IsDisposed)
                return 0;

            if (duration == 0)
                progress = 1;
            else if(alphaFunction!=null)
                progress = alphaFunction.GetProgress(propertyName, time, duration);

            return progress;
        }

        internal void SetProgress(int time, double progress)
        {
            FrameUpdateEventArgs frameArgs = new FrameUpdateEventArgs(time, progress);
            OnFrameUpdate(this, frameArgs);
        }

        private void progress(double progress)
        {
            object result = null;
            result = alphaFunction.GetValueByProgress(sourceValue, destinationValue, progress);
            if (setFunc == null)
                return;
            setFunc.Invoke(target, new Object[] { result });
        }

        internal object GetValue(Object obj, string property)
        {
            var p = obj?.GetType().GetRuntimeProperty(property);
            var getFunc = p?.GetGetMethod();
            return getFunc?.Invoke(obj, null);
        }

        internal void SetValue(Object obj, string property, object value)
        {
            var p = obj?.GetType().GetRuntimeProperty(property);
            var setFunc = p?.GetSetMethod();
            if (setFunc == null)
                return;
            setFunc.Invoke(obj, new Object[] { value });
        }

        internal void SetFunc()
        {
            var p = target?.GetType().GetRuntimeProperty(propertyName);
            sourceValue = p?.GetValue(target);
            setFunc = p?.GetSetMethod();
        }

        internal static object GetValueByProgress(object  from, object to, double progress)
        {
            object result;
            
            if (from is int && to is int)
            {
                int fromV = (int)from;
                int toV = (int)to;
                result = (int)(fromV + ((toV - fromV) * progress));
            }
            else if (from is float && to is float)
            {
                float fromV = (float)from;
                float toV = (float)to;
                result = (float)(fromV + ((toV - fromV) * progress));
            }
            else if (from is double && to is double)
            {
                double fromV = (double)from;
                double toV = (double)to;
                result = (double)(fromV + ((toV - fromV) * progress));
            }
            else if (from is Tizen.TV.Halo.Size && to is Tizen.TV.Halo.Size)
            {
                Tizen.TV.Halo.Size fromV = (Tizen.TV.Halo.Size)from;
                Tizen.TV.Halo.Size toV = (Tizen.TV.Halo.Size)to;
                result = (Tizen.TV.Halo.Size)(fromV + ((toV - fromV) * progress));
            }
            else if (from is Tizen.TV.Halo.Position && to is Tizen.TV.Halo.Position)
            {
                Tizen.TV.Halo.Position fromV = (Tizen.TV.Halo.Position)from;
                Tizen.TV.Halo.Position toV = (Tizen.TV.Halo.Position)to;
                result = (Tizen.TV.Halo.Position)(fromV + ((toV - fromV) * progress));
            }
            else if (from is Tizen.TV.Halo.Position2D && to is Tizen.TV.Halo.Position2D)
            {
                Tizen.TV.Halo.Position2D fromV = (Tizen.TV.Halo.Position2D)from;
                Tizen.TV.Halo.Position2D toV = (Tizen.TV.Halo.Position2D)to;
                result = (Tizen.TV.Halo.Position2D)(fromV + ((toV - fromV) * progress));
            }
            else if (from is Tizen.TV.Halo.Color && to is Tizen.TV.Halo.Color)
            {
                Tizen.TV.Halo.Color fromV = (Tizen.TV.Halo.Color)from;
                Tizen.TV.Halo.Color toV = (Tizen.TV.Halo.Color)to;
                int r = (int)(fromV.R + ((toV.R - fromV.R) * progress));
                int g = (int)(fromV.G + ((toV.G - fromV.G) * progress));
                int b = (int)(fromV.B + ((toV.B - fromV.B) * progress));
                int a = (int)(fromV.A + ((toV.A - fromV.A) * progress));
                result = new Tizen.TV.Halo.Color(r, g, b, a);
            }
            else if (from is Tizen.TV.Halo.Scale && to is Tizen.TV.Halo.Scale)
            {
                Tizen.TV.Halo.Scale fromV = (Tizen.TV.Halo.Scale)from;
                Tizen.TV.Halo.Scale toV = (Tizen.TV.Halo.Scale)to;
                double x = fromV.X + ((toV.X - fromV.X) * progress);
                double y = fromV.Y + ((toV.Y - fromV.Y) * progress);
                double z = fromV.Z + ((toV.Z - fromV.Z) * progress);
                result = new Tizen.TV.Halo.Scale(x, y, z);
            }
            else if (from is Tizen.TV.Halo.TextureCoords && to is Tizen.TV.Halo.TextureCoords)
            {
                Tizen.TV.Halo.TextureCoords fromV = (Tizen.TV.Halo.TextureCoords)from;
                Tizen.TV.Halo.TextureCoords toV = (Tizen.TV.Halo.TextureCoords)to;
                float x1 = (float)(fromV.X1 + ((toV.X1 - fromV.X1) * progress));
                float y1 = (float)(fromV.Y1 + ((toV.Y1 - fromV.Y1) * progress));
                float x2 = (float)(fromV.X2 + ((toV.X2 - fromV.X2) * progress));
                float y2 = (float)(fromV.Y2 + ((toV.Y2 - fromV.Y2) * progress));
                result = new Tizen.TV.Halo.TextureCoords(x1, y1, x2, y2);
            }
            else if (from is Tizen.TV.Halo.Rotation && to is Tizen.TV.Halo.Rotation)
            {
                Tizen.TV.Halo.Rotation fromV = (Tizen.TV.Halo.Rotation)from;
                Tizen.TV.Halo.Rotation toV = (Tizen.TV.Halo.Rotation)to;
                double x = fromV.X + ((toV.X - fromV.X) * progress);
                double y = fromV.Y + ((toV.Y - fromV.Y) * progress);
                double z = fromV.Z + ((toV.Z - fromV.Z) * progress);
                result = new Tizen.TV.Halo.Rotation(x, y, z);
            }
            else
            {
                result = null;
            }
            return result;
        }
    }
}
