/*
 * Lays a set of Animation objects on one shared timeline and drives them through a chain of
 * internal driver animations. Add places each animation's window from time 0 or relative to an
 * earlier animation's start or end, and UpdateTimeLines cuts the timeline into contiguous
 * segments, each with its own driver. Play runs the current segment's driver; OnNewFrame turns the
 * driver's frame time into timeline time and pushes progress to that segment's animations, raising
 * Play and Stop through AnimationLinkerEvent. OnStopped then moves to the next or previous
 * segment, handling repeats and reversal. AnimationModes holds easing curves, chosen by name
 * through reflection in Progress.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using System.Linq;
using Tizen.Applications;

namespace Tizen.TV.Halo
{
	public class AnimationLinker : IDisposable
	{
		public enum DelayType {AfterPreviousStarted, AfterPreviousStopped}
		public enum Direction {Forward, Backward}

		/// <summary>
		/// Describes one scheduled animation; a null PreAnimation places it relative to time 0.
		/// </summary>
		public class Attributes
		{
			public Animation NewAnimation = null;
			public Animation PreAnimation = null;
			public DelayType? DelayType = null;
			public int? DelayTime = null;

			public AlphaFunction.BuiltinFunction Curve = AlphaFunction.BuiltinFunction.Linear;
		}

		/// <summary>
		/// One segment [startTime, endTime] of the shared timeline; ani is the driver animation
		/// whose length is the segment length, and elapsedTime is its latest frame time.
		/// </summary>
		internal class TimeLineInfo
		{
			public Animation ani = null;
			public int startTime = 0;
			public int endTime = 0;
			public int elapsedTime = 0;
		}

		/// <summary>
		/// The timeline window of one added animation; isPlaying is true between its Play and Stop
		/// events.
		/// </summary>
		internal class AnimationInfo
		{
			public Attributes attr = null;
			public int startTime = 0;
			public int endTime = 0;
			public int elapsedTime = 0;
			public bool isPlaying = false;
		}

		public class AnimationEventArgs : Animation.AnimationEventArgs
		{
			public AnimationEventArgs(Animation animation, Animation.EventType type)
				:base(type)
			{
				this.Animation = animation;
			}

			public Animation Animation
			{
				get; private set;
			}
		}

		/// <summary>
		/// Keyed by the added animation; Dictionary.Add throws if the same animation is added
		/// twice.
		/// </summary>
		Dictionary<Animation, AnimationInfo> animations;
		/// <summary>
		/// The animations attached to the current segment, reloaded each time a segment starts.
		/// </summary>
		LinkedList<Animation> playingAnimations = null;

		public AnimationLinker()
		{
			animations = new Dictionary<Animation, AnimationInfo>();
			playingAnimations = new LinkedList<Animation>();
			timeLineList = new LinkedList<TimeLineInfo>();
			timeLineAnimationMap = new Dictionary<TimeLineInfo, LinkedList<Animation>>();
		}

		public bool IsDisposed { get; private set; }

		/// <summary>
		/// Extra passes after the first; 0 plays once. Each turnaround at either end uses one
		/// repeat, so with a non-Restart LoopMode and RepeatCount 1 the timeline plays forward,
		/// then backward, then stops.
		/// </summary>
		public int RepeatCount { get; set; }

		/// <summary>
		/// Restart jumps back to the first segment after a forward pass; any other mode plays the
		/// segments backward.
		/// </summary>
		public Animation.LoopModes LoopMode { get; set; }

		~AnimationLinker()
		{
			Dispose(false);
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// With disposing true, the current driver's events are unhooked and all references
		/// dropped; afterward every public method returns early because IsDisposed is set.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (IsDisposed)
			{
				return;
			}

			if (disposing)
			{
				if (playingTimeLine != null) {
					playingTimeLine.Value.ani.FrameUpdateEvent -= OnNewFrame;
					playingTimeLine.Value.ani.StoppedEvent -= OnStopped;
				}
				animations = null;
				playingAnimations = null;
				timeLineList = null;
				playingTimeLine = null;
				timeLineAnimationMap = null;
				animationLinkerHandlers = null;
				initialStatus = null;
			}

			IsDisposed = true;
		}

		private EventHandler<AnimationEventArgs> animationLinkerHandlers;

		/// <summary>
		/// Raised from OnNewFrame with the added animation and Play or Stop.
		/// </summary>
		public event EventHandler<AnimationEventArgs> AnimationLinkerEvent
		{
			add
			{
				animationLinkerHandlers += value;
			}
			remove
			{
				animationLinkerHandlers -= value;
			}
		}


		/// <summary>
		/// Null when the linker has not started, was stopped, or finished its last pass.
		/// </summary>
		LinkedListNode<TimeLineInfo> playingTimeLine = null;
		Dictionary<object, Dictionary<string, object>> initialStatus = new Dictionary<object, Dictionary<string, object>>();
		int currentRepeat = 0;
		Direction currentDirection = Direction.Forward;

		/// <summary>
		/// The window is computed from the previous animation's recorded window, so that animation
		/// must already be added. Example: A spans 0..500; B with duration 300 and delay 100 gets
		/// 100..400 for AfterPreviousStarted and 600..900 for AfterPreviousStopped.
		/// </summary>
		private void Add(Attributes attr)
		{
			AnimationInfo info = new AnimationInfo();
			info.attr = attr;

			if(attr.PreAnimation != null) {
				AnimationInfo preAttr = null;
				if (animations.ContainsKey(attr.PreAnimation)) {
					preAttr = animations[attr.PreAnimation];
				}
				if(preAttr == null) {
					throw new Exception("Can not found previous animation.");
				}

				if(attr.DelayType == null)
					throw new Exception("Not assign delay type.");
				if(attr.DelayTime == null)
					throw new Exception("Not assign delay time.");

				switch(attr.DelayType) {
					case DelayType.AfterPreviousStarted:
						info.startTime = preAttr.startTime + attr.DelayTime.Value;
						info.endTime = info.startTime + attr.NewAnimation.Duration;
						break;
					case DelayType.AfterPreviousStopped:
						info.startTime = preAttr.endTime + attr.DelayTime.Value;
						info.endTime = info.startTime + attr.NewAnimation.Duration;
						break;
				}

			} else {

				// With no previous animation, the delay is an absolute start offset on the
				// timeline.
				if(attr.DelayTime != null) {
					info.startTime = attr.DelayTime.Value;
					info.endTime = attr.DelayTime.Value + attr.NewAnimation.Duration;
				} else {
					info.startTime = 0;
					info.endTime = attr.NewAnimation.Duration;
				}

			}

			UpdateTimeLines(info.attr.NewAnimation, info.startTime, info.endTime);

			// If the linker is running and the new animation joined the current segment, it gets
			// frames at once; otherwise it joins when its segment starts.
			if (playingTimeLine != null) {
				TimeLineInfo tl = playingTimeLine.Value;
				var animationList = timeLineAnimationMap[tl];
				if(animationList != null && animationList.Find(info.attr.NewAnimation) != null) {
					playingAnimations.AddLast(info.attr.NewAnimation);
				}
			}
			// Recorded after UpdateTimeLines, so a duplicate key throws only after segments were
			// already extended.
			animations.Add(attr.NewAnimation, info);
		}

		public void Remove(Animation animation)
		{
		}

		/// <summary>
		/// When previousAnimation is passed as empty, this animation will be start at immediately after AddAnimation called.
		/// When delayType is passed as AfterPreviousStarted, this animation will be start after the previous animation has been started.
		/// When delayType is passed as AfterPreviousStopped, this animation will be start after the previous animation has been stopped.
		/// When you want this animation to start at immediately after the previous animation has been stopped, the delay should be set zero, not empty.
		/// </summary>
		/// <param name="animation">Animation.</param>
		/// <param name="previousAnimation">Previous animation.</param>
		/// <param name="delayType">Delay type.</param>
		/// <param name="delay">Delay.</param>
		public void Add(Animation animation, Animation previousAnimation = null, DelayType? delayType = null, int? delay = null)
		{
			if(IsDisposed)
				return;

			Attributes attr = new Attributes();
			attr.NewAnimation = animation;
			attr.PreAnimation = previousAnimation;
			// A null delayType is stored as AfterPreviousStarted and a null delay as 0 before
			// scheduling.
			attr.DelayType = delayType == null ? AnimationLinker.DelayType.AfterPreviousStarted : delayType.Value;
			attr.DelayTime = delay == null ? 0 : delay.Value;

			Add(attr);
		}

		LinkedList<TimeLineInfo> timeLineList;
		Dictionary<TimeLineInfo, LinkedList<Animation>> timeLineAnimationMap;

		/// <summary>
		/// From a stopped or finished state, Play starts at the first segment, hooks its events and
		/// loads its animations; while paused, it only resumes the driver. An empty timeline does
		/// nothing.
		/// </summary>
		public void Play()
		{
			if(IsDisposed)
				return;

			if (timeLineList.Count == 0)
				return;

			if (playingTimeLine == null) {
				playingTimeLine = timeLineList.First;
				playingTimeLine.Value.ani.FrameUpdateEvent += OnNewFrame;
				playingTimeLine.Value.ani.StoppedEvent += OnStopped;
				playingTimeLine.Value.elapsedTime = 0;

				playingAnimations.Clear();
				var ret = timeLineAnimationMap[playingTimeLine.Value];

				foreach(Animation ani in ret) {
					playingAnimations.AddLast(ani);
				}
			}
			playingTimeLine.Value.ani.Play();
		}

		public void Pause()
		{
			if(IsDisposed)
				return;

			if (playingTimeLine != null) {
				playingTimeLine.Value.ani.Pause();
			}
		}

		/// <summary>
		/// Cancels the driver and unhooks it; the next Play starts again from the first segment,
		/// and every animation's isPlaying is cleared.
		/// </summary>
		public void Stop()
		{
			if (IsDisposed)
				return;

			if (playingTimeLine != null) {
				playingTimeLine.Value.ani.Stop(Animation.EndAction.Cancel);
				playingTimeLine.Value.ani.FrameUpdateEvent -= OnNewFrame;
				playingTimeLine.Value.ani.StoppedEvent -= OnStopped;
				playingTimeLine = null;
			}
			foreach(var pair in animations) {
				pair.Value.isPlaying = false;
			}
		}

		/// <summary>
		/// Converts driver time to timeline time: forward it is startTime + e.Time, backward
		/// endTime - e.Time. For segment 100..400 and e.Time 50, that is 150 forward or 350
		/// backward.
		/// </summary>
		private void OnNewFrame(object o, Animation.FrameUpdateEventArgs e)
		{
			if (playingTimeLine == null)
				throw new Exception();

			playingTimeLine.Value.elapsedTime = e.Time;

			int timeElapsed = playingTimeLine.Value.startTime + playingTimeLine.Value.elapsedTime;
			if (currentDirection == Direction.Backward) {
				timeElapsed = playingTimeLine.Value.endTime - playingTimeLine.Value.elapsedTime;
			}

			foreach(Animation ani in playingAnimations) {

				if (!animations.ContainsKey(ani))
					throw new Exception();

				AnimationInfo info = animations[ani];
				if (info == null)
					throw new Exception();

				// The window includes both ends.
				if (timeElapsed >= info.startTime && timeElapsed <= info.endTime) {
					double progress = getProgress(info.attr, timeElapsed - info.startTime, info.endTime - info.startTime);

					info.attr.NewAnimation.SetProgress(timeElapsed - info.startTime, progress);

					if((currentDirection == Direction.Backward && (timeElapsed - info.startTime) == 0) || progress == 0.0) {
						info.attr.NewAnimation.SetFunc();
					}

					// The first frame inside a window raises Play once; isPlaying guards against
					// repeats.
					if(info.isPlaying != true) {
						if (currentDirection == Direction.Forward) {
							info.attr.NewAnimation.SetFunc();
						}

						AnimationEventArgs args = new AnimationEventArgs(info.attr.NewAnimation, Animation.EventType.Play);
						if (animationLinkerHandlers != null) {
							animationLinkerHandlers(this, args);
						}
						info.isPlaying = true;
					}
					info.elapsedTime = timeElapsed - info.startTime;

					// Landing exactly on the far boundary raises Stop here; if no frame hits it,
					// the else branch below catches the overshoot.
					if((currentDirection == Direction.Forward && timeElapsed == info.endTime) ||
						(currentDirection == Direction.Backward && timeElapsed == info.startTime)) {
						info.isPlaying = false;

						AnimationEventArgs args = new AnimationEventArgs(info.attr.NewAnimation, Animation.EventType.Stop);
						if (animationLinkerHandlers != null) {
							animationLinkerHandlers(this, args);
						}
					}

				} else {

					// The animation left its window while still marked playing. It is snapped to
					// its end (timestamp Duration, progress 1) going forward or to its start (0,
					// 0) going backward before Stop is raised.
					if(info.isPlaying == true) {

						double prog = 0;
						int timestamp = 0;

						if (currentDirection == Direction.Forward && timeElapsed > info.endTime) {
							prog = 1;
							timestamp = info.attr.NewAnimation.Duration;
						} else if (currentDirection == Direction.Backward && timeElapsed < info.startTime) {
							prog = 0;
							timestamp = 0;
						} else {
							throw new Exception("Can not reach here.");
						}

						info.attr.NewAnimation.SetProgress(timestamp, prog);

						AnimationEventArgs args = new AnimationEventArgs(info.attr.NewAnimation, Animation.EventType.Stop);
						if (animationLinkerHandlers != null) {
							animationLinkerHandlers(this, args);
						}

						info.isPlaying = false;
					}
				}
			}
		}

		/// <summary>
		/// Unhooks the finished driver, then picks the next segment. At the last forward segment it
		/// finishes or repeats; Restart goes to the first segment and rewinds every animation, and
		/// other modes turn backward. At the first backward segment it finishes or turns forward on
		/// that same segment.
		/// </summary>
		private void OnStopped(object o, Animation.StopEventArgs e)
		{
			playingTimeLine.Value.ani.FrameUpdateEvent -= OnNewFrame;
			playingTimeLine.Value.ani.StoppedEvent -= OnStopped;

			if (currentDirection == Direction.Forward) {

				if (playingTimeLine.Next == null) {

					// Finishing resets the repeat count and direction, so the next Play starts
					// fresh.
					if (RepeatCount == 0 || currentRepeat == RepeatCount) {
						playingTimeLine = null;
						currentRepeat = 0;
						currentDirection = Direction.Forward;
						return;
					}

					currentRepeat++;

					if(LoopMode == Animation.LoopModes.Restart) {

						playingTimeLine = timeLineList.First;
						restoreInitialStatus();

					} else {

						playingTimeLine = timeLineList.Last;
						currentDirection = Direction.Backward;

					}

				} else {

					playingTimeLine = playingTimeLine.Next;

				}

			} else {

				//backward
				if (playingTimeLine.Previous == null) {

					if (currentRepeat == RepeatCount) {
						playingTimeLine = null;
						currentRepeat = 0;
						currentDirection = Direction.Forward;
						return;
					}

					currentRepeat++;

					currentDirection = Direction.Forward;

				} else {

					playingTimeLine = playingTimeLine.Previous;

				}

			}

			// The chosen segment restarts at elapsed 0 with its own animation list before its
			// driver is hooked and played.
			TimeLineInfo tl = playingTimeLine.Value;
			tl.elapsedTime = 0;

			playingAnimations.Clear();
			var ani = timeLineAnimationMap[tl];
			if (ani != null) {
				foreach(Animation an in ani) {
					playingAnimations.AddLast(an);
				}
			}

			playingTimeLine.Value.ani.FrameUpdateEvent += OnNewFrame;
			playingTimeLine.Value.ani.StoppedEvent += OnStopped;
			playingTimeLine.Value.ani.Play();
		}

		/// <summary>
		/// Walks the segments; whenever the remaining start falls inside one, the animation joins
		/// it and the start moves past that segment's end. What remains becomes a new segment at
		/// the tail, pulled back so no gap opens. Example: with [0,500], the window 200..800 joins
		/// it and adds [500,800], and 600..900 adds [500,900]. A window that fits inside existing
		/// segments adds none.
		/// </summary>
		private void UpdateTimeLines(Animation animation, int startTime, int endTime)
		{
			int tail = 0;
			foreach(TimeLineInfo time in timeLineList) {

				if(startTime >= time.startTime && startTime < time.endTime) {

					var animationList = timeLineAnimationMap[time];
					animationList.AddLast(animation);

					startTime = time.endTime + 1;

					if(startTime > endTime)
						break;
				}
				tail = time.endTime;
			}

			if(startTime <= endTime) {

				if(startTime > tail)
					startTime = tail;

				TimeLineInfo info = new TimeLineInfo();
				info.startTime = startTime;
				info.endTime = endTime;
				// The driver's length is the segment length, so its frame times map onto this
				// segment only.
				info.ani = new Animation(endTime - startTime);
				timeLineList.AddLast(info);

				var ll = new LinkedList<Animation>();
				ll.AddLast(animation);
				timeLineAnimationMap[info] = ll;
			}

		}

		private double getProgress(Attributes attr, int elspedTime, int duration)
		{
			return attr.NewAnimation.GetProgress(elspedTime, duration);
		}

		/// <summary>
		/// Keeps only the first value recorded for each object and property; later values for the
		/// same pair are ignored.
		/// </summary>
		private void saveInitialStatus(object obj, string property, object value)
		{
			if(initialStatus.ContainsKey(obj)) {
				if(!initialStatus[obj].ContainsKey(property)) {
					initialStatus[obj][property] = value;
				}
			} else {
				initialStatus[obj] = new Dictionary<string, object>();
				initialStatus[obj][property] = value;
			}
		}

		/// <summary>
		/// Rewinds every added animation to time and progress 0 for a Restart pass.
		/// </summary>
		private void restoreInitialStatus()
		{
			foreach (Animation ani in animations.Keys.ToArray()) {
				ani.SetProgress(0, 0);
			}
		}
	}

	/// <summary>
	/// Easing curves taking elapsed time t and duration d and returning progress, 0 at t = 0 and 1
	/// at t = d. Static methods are invoked by name from Progress, and the private singleton serves
	/// as the Invoke target.
	/// </summary>
	internal class AnimationModes
	{
		private const double G_PI = 3.14159265358979323846;
		private const double G_PI_2 = 1.57079632679489661923;
		private const double G_PI_4 = 0.78539816339744830962;

		#region singleton
		private static readonly AnimationModes instance = new AnimationModes();

		private AnimationModes() { }
		#endregion

		public static double Linear(double t, double d)
		{
			return t / d;
		}

		/// <summary>
		/// Example: t 250, d 1000 gives 0.25² = 0.0625.
		/// </summary>
		public static double EaseInQuad(double t, double d)
		{
			double progress;

			progress = t / d;

			return progress * progress;
		}

		/// <summary>
		/// Example: t/d 0.25 gives -0.25 × (0.25 - 2) = 0.4375.
		/// </summary>
		public static double EaseOutQuad(double t, double d)
		{
			double progress;

			progress = t / d;

			return -1.0 * progress * (progress - 2.0);
		}

		/// <summary>
		/// Progress is measured in half-durations. With d 1000, t 250 gives p 0.5 and 0.125; t 750
		/// gives p 1.5, then 0.5 after the decrement, and 0.875, mirroring the first half.
		/// </summary>
		public static double EaseInOutQuad(double t, double d)
		{
			double progress;

			/* in the first half, do the same as ease_in */
			progress = t / (d / 2.0);
			if (progress < 1.0)
				return 0.5 * progress * progress;

			/* in the second half, reverse ease_in, ease_out */
			progress--;

			return -0.5 * (progress * (progress - 2.0) - 1.0);
		}

		public static double EaseInCubic(double t, double d)
		{
			double progress = t / d;
			return progress * progress * progress;
		}

		/// <summary>
		/// Shifting by -1 before cubing makes the curve fast at first: t/d 0.5 gives -0.125 + 1 =
		/// 0.875.
		/// </summary>
		public static double EaseOutCubic(double t, double d)
		{
			double progress = t / d - 1.0;
			return (progress * progress * progress + 1.0);
		}

		public static double EaseInOutCubic(double t, double d)
		{
			double progress;

			progress = t / (d / 2.0);
			if (progress < 1.0)
				return 0.5 * progress * progress * progress;

			progress -= 2.0;

			return 0.5 * (progress * progress * progress + 2.0);
		}

		public static double EaseInQuart(double t, double d)
		{
			double progress = t / d;
			return progress * progress * progress * progress;
		}

		public static double EaseOutQuart(double t, double d)
		{
			double progress = t / d - 1.0;
			return -1.0 * (progress * progress * progress * progress - 1.0);
		}

		public static double EaseInOutQuart(double t, double d)
		{
			double progress;

			progress = t / (d / 2.0);
			if (progress < 1.0)
				return 0.5 * progress * progress * progress * progress;

			progress -= 2.0;

			return -0.5 * (progress * progress * progress * progress - 2.0);
		}

		public static double EaseInQuint(double t, double d)
		{
			double progress = t / d;
			return progress * progress * progress * progress * progress;
		}

		public static double EaseOutQuint(double t, double d)
		{
			double progress = t / d - 1.0;
			return (progress * progress * progress * progress * progress + 1.0);
		}

		public static double EaseInOutQuint(double t, double d)
		{
			double progress;

			progress = t / (d / 2.0);
			if (progress < 1.0)
				return 0.5 * progress * progress * progress * progress * progress;

			progress -= 2.0;

			return 0.5 * (progress * progress * progress * progress * progress + 2.0);
		}

		public static double EaseInSine(double t, double d)
		{
			return -1.0 * Math.Cos(t / d * G_PI_2) + 1.0;
		}

		public static double EaseOutSine(double t, double d)
		{
            return Math.Sin(t / d * G_PI_2);
		}

		public static double EaseInOutSine(double t, double d)
		{
			return -0.5 * (Math.Cos(G_PI * t / d) - 1.0);
		}

		/// <summary>
		/// Without the special case, t = 0 would give 2^-10 (about 0.001) instead of 0.
		/// </summary>
		public static double EaseInExpo(double t, double d)
		{
			return (t == 0.0) ? 0.0 : Math.Pow(2.0, 10.0 * (t / d - 1.0));
		}

		/// <summary>
		/// Likewise t = d would give 1 - 2^-10 without the special case.
		/// </summary>
		public static double EaseOutExpo(double t, double d)
		{
		return (t == d) ? 1.0 : -Math.Pow(2.0, -10.0 * t / d) + 1.0;
		}

		public static double EaseInOutExpo(double t, double d)
		{
			double progress;

			if (t == 0.0)
				return 0.0;
			if (t == d)
				return 1.0;

			progress = t / (d / 2.0);
			if (progress < 1.0)
				return 0.5 * Math.Pow(2.0, 10.0 * (progress - 1.0));

			progress--;

			return 0.5 * (-Math.Pow(2.0, -10.0 * progress) + 2.0);
		}

		public static double EaseInCirc(double t, double d)
		{
			double progress;

			progress = t / d;

			return -1.0 * (Math.Sqrt(1.0 - progress * progress) - 1.0);
		}

		public static double EaseOutCirc(double t, double d)
		{
			double progress = t / d - 1.0;
			return Math.Sqrt(1.0 - progress * progress);
		}

		public static double EaseInOutCirc(double t, double d)
		{
			double progress;

			progress = t / (d / 2.0);

			if (progress < 1.0)
				return -0.5 * (Math.Sqrt(1.0 - progress * progress) - 1.0);

			progress -= 2.0;

			return 0.5 * (Math.Sqrt(1.0 - progress * progress) + 1.0);
		}

		/// <summary>
		/// p is the oscillation period (0.3 of the duration) and s a quarter of it; the result
		/// swings below 0 before reaching 1, which is returned exactly at t = d.
		/// </summary>
		public static double EaseInElastic(double t, double d)
		{
			double p = d * 0.3;
			double s = p / 4.0;
			double progress = t / d;
			double postFix;

			if (progress == 1.0)
				return 1.0;

			progress--;
			postFix = Math.Pow(2.0, 10.0 * progress);

			return -(postFix * Math.Sin((progress * d - s) * (2.0 * G_PI) / p));
		}

		public static double EaseOutElastic(double t, double d)
		{
			double p = d * 0.3;
			double s = p / 4.0;
			double progress = t / d;

			if (progress == 1.0)
				return 1.0;

			return Math.Pow(2.0, -10.0 * progress) * Math.Sin((progress * d - s) * (2.0 * G_PI) / p) + 1.0;
		}

		public static double EaseInOutElastic(double t, double d)
		{
			double p = d * (0.3 * 1.5);
			double s = p / 4.0;
			double progress = t / (d / 2.0);
			double postFix;

			if (progress == 2.0)
				return 1.0;

			if (progress < 1.0) {
				progress--;
				return -0.5 * (Math.Pow(2.0, 10.0 * progress) * Math.Sin((progress * d - s) * (2.0 * G_PI) / p));
			}

			progress--;

			postFix = Math.Pow(2.0, -10.0 * progress);

			return postFix * Math.Sin((progress * d - s) * (2.0 * G_PI) / p) * 0.5 + 1.0;
		}

		/// <summary>
		/// 1.70158 sets the overshoot: at t/d 0.5 the result is about -0.088, dipping below 0
		/// before rising to 1.
		/// </summary>
		public static double EaseInBack(double t, double d)
		{
			double progress = t / d;
			return progress * progress * ((1.70158 + 1.0) * progress - 1.70158);
		}

		public static double EaseOutBack(double t, double d)
		{
			double progress = t / d - 1;
			return progress * progress * ((1.70158 + 1.0) * progress + 1.70158) + 1.0;
		}

		/// <summary>
		/// The overshoot constant is scaled by 1.525 for the two-sided curve.
		/// </summary>
		public static double EaseInOutBack(double t, double d)
		{
			double progress;

			progress = t / (d / 2.0);

			if (progress < 1.0)
				return 0.5 * (progress * progress * (((1.70158 * (1.525)) + 1) * progress - (1.70158 * (1.525))));

			progress -= 2.0;

			return 0.5 * (progress * progress * (((1.70158 * (1.525)) + 1) * progress + (1.70158 * (1.525))) + 2);
		}

		/// <summary>
		/// Four parabolic arcs split at 1/2.75, 2/2.75 and 2.5/2.75; the last reaches 1 at t = d,
		/// since (0.125/2.75)² × 7.5625 + 0.984375 = 1.
		/// </summary>
		public static double EaseOutBounceInternal(double t, double d)
		{
			double progress = t / d;

			if (progress < (1.0 / 2.75))
				return 7.5625 * progress * progress;

			if (progress < (2.0 / 2.75)) {
				progress -= (1.5 / 2.75);
				return 7.5625 * progress * progress + 0.75;
			}

			if (progress < (2.5 / 2.75)) {
				progress -= (2.25 / 2.75);
				return 7.5625 * progress * progress + 0.9375;
			}

			progress -= (2.625 / 2.75);
			return 7.5625 * progress * progress + 0.984375;
		}

		public static double EaseInBounceInternal(double t, double d)
		{
			// The in-curve is the out-curve mirrored in both time and value.
			return 1.0 - EaseOutBounceInternal(d - t, d);
		}

		public static double EaseInBounce(double t, double d)
		{
			return EaseInBounceInternal(t, d);
		}

		public static double EaseOutBounce(double t, double d)
		{
			return EaseOutBounceInternal(t, d);
		}

		public static double EaseInOutBounce(double t, double d)
		{
			// Each half uses a doubled time: the first half scales the in-curve to 0..0.5, and the
			// second shifts the out-curve to 0.5..1.
			return (t < d / 2.0) ? EaseInBounceInternal(t * 2.0, d) * 0.5 : EaseOutBounceInternal(t * 2.0 - d, d) * 0.5 + 0.5;
		}

		public static double ease_steps_end(double p, int n_steps)
		{
			// Quantises p down into n_steps levels: p 0.74 with 4 steps gives floor(2.96)/4 = 0.5.
			return Math.Floor(p * n_steps) / n_steps;
		}

		public static double EaseStepsStart(double t, double d, int n_steps)
		{
			// Jumps at the start of each step rather than the end: t/d 0.26 with 4 steps gives 0.5
			// here but 0.25 from EaseStepsEnd.
			return 1.0 - ease_steps_end(1.0 - t / d, n_steps);
		}

		public static double EaseStepsEnd(double t, double d, int n_steps)
		{
			return ease_steps_end(t / d, n_steps);
		}

		public static double getY(double t, double y1, double y2)
		{
			// The y of a cubic Bézier from (0,0) to (1,1) with control y values y1 and y2, at
			// curve parameter t.
			return 3.0 * (1.0 - t) * (1.0 - t) * t * y1 + 3.0 * (1.0 - t) * t * t * y2 + t * t * t;
		}

		public static double getTempX(double x, double x1, double x2)
		{
			// Bisects [0,1] 30 times for the curve parameter whose Bézier x equals x, which
			// narrows the interval to 2^-30. This relies on x increasing with the parameter.
			double left = 0.0, right = 1.0;

			for (int i = 0, n = 30; i < n; i++) {
				double middle = (left + right);
				middle /= 2.0;

				double curr = 3.0 * (1.0 - middle) * (1.0 - middle) * middle * x1 + 3.0 * (1.0 - middle) * middle * middle * x2 + middle * middle * middle;

				if (x < curr)	right = middle;
				else	left = middle;
			}

			return (left + right) / 2.0;
		}

		public static double EaseCubicBezier(double t, double d, double x_1, double y_1, double x_2, double y_2)
		{
			double x = t / d;
			// Both ends are returned directly, skipping the search.
			if (x == 0.0)
				return 0.0;

			if (x == 1.0)
				return 1.0;

			return getY(getTempX(x, x_1, x_2), y_1, y_2);
		}

		public static double Progress(AlphaFunction.BuiltinFunction mode, double[] parames)
		{
			// The enum member's name must match a method name here exactly; the first runtime
			// method with that name is used. parames are boxed in order and must match its
			// parameter count, or "Parameters error" is thrown.
			string func = mode.ToString();
			Type type = instance.GetType();
			MethodInfo method = type.GetRuntimeMethods().Where(mi => mi.Name == func).FirstOrDefault();

			if(method != null) {
				ParameterInfo[] infos = method.GetParameters();
				if(parames.Length == infos.Length) {
					var obj = new object[parames.Length];
					parames.CopyTo(obj, 0);
					return (double) method.Invoke(instance, obj);
				} else {
					throw new Exception("Parameters error.");
				}
			} else {
				throw new Exception("Method not found: " + func);
			}
		}

	}
}
