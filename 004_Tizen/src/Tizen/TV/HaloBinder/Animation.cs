/*
 * Wraps a native animation timeline and exposes it through managed events, properties and playback
 * methods. The constructor wraps the pointer in an AnimationHandle and subscribes to its tick,
 * finish and interpolator notifications. Those callbacks raise Tick and Finished or compute easing
 * through the current Interpolator. Most setters store the value in a field and also push it to
 * the native timeline, and their getters return the stored field. Every public property, event
 * accessor and playback method first checks for the main thread and for disposal. Dispose unhooks
 * the three callbacks before base disposal.
 */
namespace Tizen.TV.HaloBinder
{
using System;

	using System;


	public class Animation : Base 
	{	
		private int duration = 0;
		private int delay = 0;
		private int repeatCount = 0;
		private AnimationRepeatMode repeatMode = AnimationRepeatMode.Restart;
		private Interpolator interpolator = null;
		private EventHandler<AnimationTickEventArgs> tickEventHandler = null;
		private EventHandler<AnimationEventArgs> finishEventHandler = null;
			
		internal Animation(IntPtr cPtr)
		{
			baseHandle = new AnimationHandle(cPtr);
			AnimationHandle baseThandle = baseHandle as AnimationHandle;
			baseThandle.NativeTick += FrameCallback;
			baseThandle.NativeFinished += CompleteCallback;
			baseThandle.NativeInterpolator += InterpolatorCallback;			
		}
	    public Animation() : this(AnimationInterop.native_animation_new_default(1))
		{
		}
		public event EventHandler<AnimationTickEventArgs> Tick
		{
			add
			{
				MainThread.Instance.ThrowIfNotCurrent();
				ThrowIfDisposed();
				// The native tick signal is connected only when the first handler arrives. With
				// two subscribers, removing one keeps it connected and removing both disconnects
				// it.
				if (tickEventHandler == null)
				{
					AnimationHandle baseThandle = baseHandle as AnimationHandle;
					baseThandle.AddNativeTickSignal();
				}

				tickEventHandler += value;
			}
			remove
			{
				MainThread.Instance.ThrowIfNotCurrent();
				ThrowIfDisposed();
				// Removing a handler when none are attached does nothing at all, native or
				// managed.
				if (tickEventHandler != null)
				{
					tickEventHandler -= value;
					// The native signal is disconnected only once the last handler has been
					// removed.
					if (tickEventHandler == null)
					{
						AnimationHandle baseThandle = baseHandle as AnimationHandle;
						baseThandle.RemoveNativeTickSignal();
					}
				}
			}
		}
		public event EventHandler<AnimationEventArgs> Finished
		{
			add
			{
				MainThread.Instance.ThrowIfNotCurrent();
				ThrowIfDisposed();
				// Same pattern as Tick: the native finish signal is connected when the first
				// handler arrives and disconnected after the last one leaves.
				if (finishEventHandler == null)
				{
					AnimationHandle baseThandle = baseHandle as AnimationHandle;
					baseThandle.AddNativeFinishSignal();
				}
				finishEventHandler += value;
			}
			remove
			{
				MainThread.Instance.ThrowIfNotCurrent();
				ThrowIfDisposed();
				if (finishEventHandler != null)
				{
					finishEventHandler -= value;
					if (finishEventHandler == null)
					{
						AnimationHandle baseThandle = baseHandle as AnimationHandle;
						baseThandle.RemoveNativeFinishSignal();
					}
				}
			}
		}

		public Interpolator Interpolator
		{
			get
			{
				MainThread.Instance.ThrowIfNotCurrent();
				ThrowIfDisposed();
				return interpolator;
			}
			set
			{
				MainThread.Instance.ThrowIfNotCurrent();
				ThrowIfDisposed();
				interpolator = value;
				AnimationHandle baseThandle = baseHandle as AnimationHandle;
				// The native interpolator signal is requested on every set, including a null
				// value. InterpolatorCallback then falls back to a linear interpolator.
				baseThandle.AddNativeInterpolatorSignal();
			}
		}
		public int Duration
		{    
			get
			{
				MainThread.Instance.ThrowIfNotCurrent();
				ThrowIfDisposed();
				// Returns the cached value, which is 0 until set. The native timeline is not read
				// back.
				return duration;
			}
			set
			{
				MainThread.Instance.ThrowIfNotCurrent();
				ThrowIfDisposed();
				duration = value;
				AnimationInterop.native_timeline_set_duration(baseHandle, duration);
			}
		}

		public int Delay
		{
			get
			{
				MainThread.Instance.ThrowIfNotCurrent();
				ThrowIfDisposed();
				return delay;
			}
			set
			{
				MainThread.Instance.ThrowIfNotCurrent();
				ThrowIfDisposed();
				delay = value;
				AnimationInterop.native_timeline_set_delay(baseHandle, delay);
			}
		}

		public int RepeatCount
		{
			get
			{
				MainThread.Instance.ThrowIfNotCurrent();
				ThrowIfDisposed();
				return repeatCount;
			}
			set
			{
				MainThread.Instance.ThrowIfNotCurrent();
				ThrowIfDisposed();
				repeatCount = value;
				// The cached repeat count is sent to native as the loop value without any range
				// check.
				AnimationInterop.native_timeline_set_loop(baseHandle, repeatCount);
			}
		}

		public AnimationRepeatMode RepeatMode
		{
			get
			{
				MainThread.Instance.ThrowIfNotCurrent();
				ThrowIfDisposed();
				return repeatMode;
			}
			set
			{
				MainThread.Instance.ThrowIfNotCurrent();
				ThrowIfDisposed();
				repeatMode = value;
				// Only Restart maps to false; any other mode sends true.
				if (repeatMode == AnimationRepeatMode.Restart)
				{
					AnimationInterop.native_set_repeat_mode(baseHandle, false);
				}
				else
				{
					AnimationInterop.native_set_repeat_mode(baseHandle, true);
				}
			}
		}

		public AnimationDirection Direction
		{
			get
			{
				MainThread.Instance.ThrowIfNotCurrent();
				ThrowIfDisposed();
				// Direction is not cached; each get and set goes straight to the native object.
				return AnimationInterop.native_animation_get_direction(baseHandle);
			}
			set
			{
				MainThread.Instance.ThrowIfNotCurrent();
				ThrowIfDisposed();
				AnimationInterop.native_animation_set_direction(baseHandle, value);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposed)
				return;
			if (disposing)
			{
				//Do not add any managed objects
			}

			
			// Runs whether or not disposing is true, so the handle no longer calls back into this
			// object once disposal proceeds.
			AnimationHandle baseThandle = baseHandle as AnimationHandle;
			baseThandle.NativeTick -= FrameCallback;
			baseThandle.NativeFinished -= CompleteCallback;
			baseThandle.NativeInterpolator -= InterpolatorCallback;
			base.Dispose(disposing);
		}
			
		
		private double GetProgress()
		{
			return AnimationInterop.native_animation_get_progress(baseHandle);
		}
			
		private void CompleteCallback(bool finished)
		{
			// Native notifications that arrive after isDisposing is set are dropped, and no
			// Finished event is raised.
			if(!isDisposing)
			{
				AnimationEventArgs e = new AnimationEventArgs(finished);
				finishEventHandler?.Invoke(this, e);
			}
		}

		private double InterpolatorCallback(double elapsed, double paramDuration)
		{
			// While disposing, it returns 0 without consulting any interpolator.
			if(isDisposing)
			return 0;
			// Converts elapsed time into a fraction of the duration. With elapsed 250 and duration
			// 1000 this gives 0.25: linear returns 0.25, ease-in returns 0.0625.
			double intepValue = elapsed/paramDuration;
			// The first callback without an interpolator stores a LinearInterpolator. After that,
			// the Interpolator getter returns that object instead of null.
			if (interpolator == null)
			{
				//Creating linear interpolator as default.
				interpolator = new LinearInterpolator();
			}
			return interpolator.GetInterpolation( intepValue );
		}

		private void FrameCallback(int msec)
		{
		if(isDisposing)
			return;
		// Progress is read from the native timeline at every tick, while msec is passed through
		// unchanged as Time.
		double progress = GetProgress();
		AnimationTickEventArgs e = new AnimationTickEventArgs( msec, progress );	
		tickEventHandler?.Invoke(this, e);
		}
			
		public void Start()
		{
			MainThread.Instance.ThrowIfNotCurrent();
			ThrowIfDisposed();
			AnimationInterop.native_timeline_start(baseHandle);
		}

		public void Stop()
		{
			MainThread.Instance.ThrowIfNotCurrent();
			ThrowIfDisposed();
			AnimationInterop.native_timeline_stop(baseHandle);
		}

		public void Pause()
		{
			MainThread.Instance.ThrowIfNotCurrent();
			ThrowIfDisposed();
			AnimationInterop.native_timeline_pause(baseHandle);
		}

		public bool IsPlaying()
		{
			MainThread.Instance.ThrowIfNotCurrent();
			ThrowIfDisposed();
			return AnimationInterop.native_is_timeline_playing(baseHandle);
		}
	}
}
