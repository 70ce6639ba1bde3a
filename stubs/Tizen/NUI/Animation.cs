// Stand-in for the platform UI framework's animations and timers (Tizen.NUI): a played animation ends at once at its end values.
using System;
using System.Collections.Generic;
using System.Linq;
using Tizen.NUI.BaseComponents;

namespace Tizen.NUI
{
    public partial class Animation : BaseHandle
    {
        public enum States { Stopped, Playing, Paused }
        public enum EndActions { Cancel, Discard, StopFinal }

        private readonly List<(View view, string property, object value)> targets = new List<(View, string, object)>();

        public Animation() { }
        public Animation(int durationMilliSeconds) { Duration = durationMilliSeconds; }
        public int Duration { get; set; }
        public bool Looping { get; set; }
        public States State { get; private set; }
        public AlphaFunction DefaultAlphaFunction { get; set; }
        public event EventHandler Finished;

        public void AnimateTo(View view, string property, object value, AlphaFunction alpha = null) => targets.Add((view, property, value));
        public void AnimateTo(View view, string property, object value, int startTime, int endTime, AlphaFunction alpha = null) => targets.Add((view, property, value));
        /// <summary>
        /// Only the keyframe with the highest progress is kept, so the view jumps straight to it;
        /// Tizen.NUI animates through every keyframe.
        /// </summary>
        public void AnimateBetween(View view, string property, KeyFrames keyFrames) => targets.Add((view, property, keyFrames.Frames.OrderBy(f => f.progress).LastOrDefault().value));

        public void Play()
        {
            State = States.Playing;
            foreach (var (view, property, value) in targets.ToArray())
                if (value != null) Apply(view, property, value);
            if (Looping) return;
            State = States.Stopped;
            Finished?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// The end action is ignored and no property changes, unlike Tizen.NUI, where StopFinal
        /// sets the end values.
        /// </summary>
        public void Stop(EndActions action = EndActions.Cancel) => State = States.Stopped;
        public void Clear() => targets.Clear();

        private static void Apply(View view, string property, object value)
        {
            switch (property.ToLowerInvariant())
            {
                case "scale": view.Scale = ToVector3(value); break;
                case "opacity": case "coloralpha": view.Opacity = Convert.ToSingle(value); break;
                case "positionx": view.PositionX = Convert.ToSingle(value); break;
                case "positiony": view.PositionY = Convert.ToSingle(value); break;
                case "position": Vector3 p = ToVector3(value); view.Position = new Position(p.X, p.Y, p.Z); break;
            }
        }

        private static Vector3 ToVector3(object value) => value switch
        {
            Size s => new Vector3(s.Width, s.Height, s.Depth),
            Position p => new Vector3(p.X, p.Y, p.Z),
            _ => (Vector3)value,
        };
    }

    public partial class KeyFrames : BaseHandle
    {
        internal readonly List<(float progress, object value)> Frames = new List<(float, object)>();
        public void Add(float progress, object value) => Frames.Add((progress, value));
    }

    public partial class Timer : BaseHandle
    {
        public class TickEventArgs : EventArgs { }
        private static readonly List<Timer> running = new List<Timer>();

        /// <summary>
        /// The interval is ignored; Tizen.NUI ticks every milliSeconds, while this stub ticks only
        /// when RunAll is called.
        /// </summary>
        public Timer(uint milliSeconds) { }
        public event EventHandlerWithReturnType<object, TickEventArgs, bool> Tick;
        public void Start() { if (!running.Contains(this)) running.Add(this); }
        public void Stop() => running.Remove(this);
        public bool IsRunning() => running.Contains(this);
        public override void Dispose() { Stop(); base.Dispose(); }

        // One turn of the platform's main loop: every started timer ticks once; a false answer stops it.
        internal static void RunAll()
        {
            foreach (Timer t in running.ToArray())
                if (running.Contains(t) && (t.Tick == null || !t.Tick(t, new TickEventArgs()))) t.Stop();
        }
    }
}
