/*
 * Wraps a native TV timer handle and exposes its settings, cancellation and expiry notifications.
 * The two public constructors only record settings in fields. Register picks a native scheduling
 * call from those fields, wraps the returned pointer, and uses LoadItem to read back the ID and
 * the stored values. The internal constructor wraps a pointer that already exists, which is how
 * expiry callbacks hand a description of the fired timer to subscribers. The ID acts as the
 * registered flag: ExpiredEvent refuses subscribers while it is zero, and Dispose frees the native
 * timer only when it is nonzero.
 */
using System;
using System.Runtime.InteropServices;

namespace Tizen.TV.Application {

  /// <summary>
  /// This class provides the way to control of timer including Scheduling, Cancelling, enabling or disabling static timers.
  /// </summary>
  /// <since_tizen> Non-SmartTV Non-Wearable 5 </since_tizen>
  public class TvTimer : IDisposable {
    /// <summary>
    /// Holds the delegate passed to native code in AddNativeCallback, so it stays reachable while
    /// this object lives and the native side can still call it.
    /// </summary>
    private TvTimerNativeExpiredCallback expiredCallback;

    /// <summary>
    /// Stays null for timers built with the public constructors until Register assigns it;
    /// IsPeriodicDisabling, LoadItem and Dispose all pass it to native calls.
    /// </summary>
    internal SafeHandle timerHandle;

    private TvTimerType type;
    private int priority;
    private DateTime date;
    private int delay;
    private WeekFlag weeklyFlag;
    private bool isPeriodicDisabling;
    protected bool disposed = false;
    /// <summary>
    /// Zero until LoadItem reads a nonzero ID from native; ExpiredEvent and Dispose both treat zero
    /// as unregistered.
    /// </summary>
    private int id = 0;

    /// <summary>
    /// Creates a timer instance from a native timer handle.
    /// </summary>
    /// <param name="itemPointer">a pointer to tv_timer_h instance</param>
    internal TvTimer(IntPtr itemPointer) {
      this.timerHandle = new Interop.TvTimer.SafeTimerHandle(itemPointer, false);
      this.LoadItem();
    }

    /// <summary>
    /// Creates a timer which fires at the given date.
    /// We adapted tv_timer_schedule_timer_at_date,
    /// because there is no tv_timer_schedule_timer_at_loop that we want
    /// </summary>
    /// <param name="type">timer type</param>
    /// <param name="date">The time date for timer which is to call callback function</param>
    /// <param name="weeklyFlag">weekday for repeat</param>
    /// <param name="priority">If the day and time of a scheduled timer overlaps and two timers conflict, the one with the higher priority will be executed precedentially</param>
    /// <since_tizen> Non-SmartTV Non-Wearable 5 </since_tizen>
    public TvTimer(TvTimerType type, DateTime date, WeekFlag weeklyFlag, int priority) {
      this.type = type;
      this.date = date;
      this.weeklyFlag = weeklyFlag;
      this.priority = priority;
      this.delay = 0;
    }

    /// <summary>
    /// Creates a timer which fires after the given delay.
    /// </summary>
    /// <param name="type">timer type</param>
    /// <param name="delay">The value of the delay after time for timer which is to call callback function (minutes - period)</param>
    /// <param name="priority">If the day and time of a scheduled timer overlaps and two timers conflict, the one with the higher priority will be executed precedentially</param>
    /// <since_tizen> Non-SmartTV Non-Wearable 5 </since_tizen>
    public TvTimer(TvTimerType type, int delay, int priority) {
      this.type = type;
      this.delay = delay;
      this.priority = priority;
      this.date = DateTime.MinValue;
      this.weeklyFlag = (WeekFlag) 0;
    }

    /// <summary>
    /// Gets the Id of the static timer.
    /// </summary>
    /// <since_tizen> Non-SmartTV Non-Wearable 5 </since_tizen>
    public int Id => id;

    /// <summary>
    /// Gets the type of the timer.
    /// </summary>
    /// <since_tizen> Non-SmartTV Non-Wearable 5 </since_tizen>
    public TvTimerType Type => this.type;

    /// <summary>
    /// Gets the priority of the timer.
    /// </summary>
    /// <since_tizen> Non-SmartTV Non-Wearable 5 </since_tizen>
    public int Priority => this.priority;

    /// <summary>
    /// Gets the time and date for timer which is to call callback function.
    /// </summary>
    /// <since_tizen> Non-SmartTV Non-Wearable 5 </since_tizen>
    public DateTime Date => this.date;

    /// <summary>
    /// Gets the Delay after time for timer which is to call callback function.
    /// </summary>
    /// <since_tizen> Non-SmartTV Non-Wearable 5 </since_tizen>
    public int Delay => this.delay;

    /// <summary>
    /// Gets the weekdays to loop the timer.
    /// </summary>
    /// <since_tizen> Non-SmartTV Non-Wearable 5 </since_tizen>
    public WeekFlag WeeklyFlag => this.weeklyFlag;

    /// <summary>
    /// Gets and sets the timer to be disabled periodically.
    ///Once you have a disable period installed within your schedule, defined by StartDate and EndDate, your timer does not fire within such a period.
    ///By default, the timer fires only once within the disable period.
    ///By setting TvTimer.IsPeriodicDisabling to true (by default false), your timer will fire at each time it would have if no disable period had been set.
    /// </summary>
    /// <exception cref="Exception">fail, has not been registered</exception>
    /// <since_tizen> Non-SmartTV Non-Wearable 5 </since_tizen>
    /// <remarks>The default value is false.</remarks>
    public bool IsPeriodicDisabling {
      // Always queries native instead of returning the cached field, so the value reflects the
      // registered timer; any nonzero return code throws.
      get {
        int ret = Interop.TvTimer.GetDisablePeriodEffect(timerHandle, out isPeriodicDisabling);
        if (ret != 0) {
          throw new Exception("GetDisablePeriodEffect failed:" + ret);
        }
        return isPeriodicDisabling;
      }
      set {
        isPeriodicDisabling = value;
        int ret = Interop.TvTimer.SetDisablePeriodEffect(timerHandle, isPeriodicDisabling);
        if (ret != 0) {
          throw new Exception("SetDisablePeriodEffect failed:" + ret);
        }
      }
    }

    /// <summary>
    /// Reads the ID first. When the ID is zero or below, the other fields keep their current
    /// values; otherwise type, priority, date, delay and week flags are overwritten from native, and each
    /// failed call throws with its return code.
    /// </summary>
    private void LoadItem() {
      int ret = Interop.TvTimer.GetId(timerHandle, out id);
      if (ret != 0) {
        throw new Exception("GetId failed:" + ret);
      }

      if (this.id > 0) {
        ret = Interop.TvTimer.GetType(timerHandle, out this.type);
        if (ret != 0) {
          throw new Exception("GetType failed:" + ret);
        }

       ret = Interop.TvTimer.GetPriority(timerHandle, out this.priority);
        if (ret != 0) {
          throw new Exception("GetPriority failed:" + ret);
        }

        TimeUtil.TM datetime = new TimeUtil.TM();
        ret = Interop.TvTimer.GetDate(timerHandle, out datetime);
        if (ret != 0) {
          throw new Exception("GetDate failed:" + ret);
        }
        this.date = FromTM(datetime);

        ret = Interop.TvTimer.GetDelay(timerHandle, out this.delay);
        if (ret != 0) {
          throw new Exception("GetDelay failed:" + ret);
        }

        ret = Interop.TvTimer.GetWeekFlag(timerHandle, out this.weeklyFlag);
        if (ret != 0) {
          throw new Exception("GetWeekFlag failed:" + ret);
        }
      }
    }

    // The native date is a C tm: years from 1900, months from 0.
    internal static TimeUtil.TM ToTM(DateTime d) {
      return new TimeUtil.TM { Year = d.Year - 1900, Mon = d.Month - 1, MDay = d.Day, Hour = d.Hour, Min = d.Minute, Sec = d.Second };
    }

    internal static DateTime FromTM(TimeUtil.TM tm) {
      return new DateTime(tm.Year + 1900, tm.Mon + 1, tm.MDay, tm.Hour, tm.Min, tm.Sec);
    }

    /// <summary>
    /// Finalize
    /// </summary>
    /// <since_tizen> Non-SmartTV Non-Wearable 5 </since_tizen>
    ~TvTimer() {
      this.Dispose(false);
    }

    /// <summary>
    /// Native code calls this on expiry. It wraps the expired timer's pointer in a new TvTimer for
    /// the event args and raises Handler with this instance as the sender.
    /// </summary>
    private void NativeTimerExpiredCallback(IntPtr itemPointer, IntPtr data) {
      TvTimerExpiredEventArgs eventArgs = new TvTimerExpiredEventArgs(new TvTimer(itemPointer));

      if (this.Handler != null) {
        this.Handler(this, eventArgs);
      }
    }

    private void AddNativeCallback(TvTimerNativeExpiredCallback callback) {
      int ret = Interop.TvTimer.SetExpireCallback(timerHandle, callback, IntPtr.Zero);
      if (ret != 0) {
        throw new Exception("SetExpireCallback failed:" + ret);
      }
    }

    /// <summary>
    /// Private backing list for ExpiredEvent; it is null while nobody is subscribed, and the add
    /// accessor relies on that to decide whether the native callback still needs installing.
    /// </summary>
    private event EventHandler<TvTimerExpiredEventArgs> Handler;

    /// <summary>
    /// Sets and Gets tv timer expired event
    /// </summary>
    ///<since_tizen > Non-SmartTV Non-Wearable 5 </since_tizen>
    public event EventHandler<TvTimerExpiredEventArgs> ExpiredEvent {
      add {
        // Only a registered timer, with a nonzero id from Register or the internal constructor,
        // has a native handle to attach a callback to.
        if (this.id == 0) {
          throw new Exception("Not registered");
        }

        // The native callback is installed only for the first subscriber, and later subscribers
        // just join Handler. If SetExpireCallback throws, value is not added.
        if (Handler == null) {
          this.expiredCallback = new TvTimerNativeExpiredCallback(NativeTimerExpiredCallback);
          this.AddNativeCallback(this.expiredCallback);
        }
        this.Handler += value;
      }
      // Removing the last subscriber leaves the native callback installed;
      // NativeTimerExpiredCallback then finds Handler null and does nothing.
      remove {
        this.Handler -= value;
      }
    }

    /// <summary>
    /// Registers the timer.
    /// After it registered, you are able to get timer id.
    /// </summary>
    /// <exception cref="Exception">Already be registered</exception>
    /// <since_tizen> Non-SmartTV Non-Wearable 5 </since_tizen>
    public int Register() {
      if (this.id != 0) {
        throw new Exception("Already be registered");
      }
      IntPtr timerPtr = IntPtr.Zero;
      // Chooses the native call from the constructor's fields. For example, TvTimer(type, 30, 1)
      // has delay 30 and date MinValue, so it goes through ScheduleTimerAfterDelay, while a zero
      // delay with a real date goes through ScheduleTimerAtDate.
      if ((this.delay > 0) && (this.date == DateTime.MinValue)) {
        int ret = Interop.TvTimer.ScheduleTimerAfterDelay(this.type, this.delay, this.priority, null, IntPtr.Zero, out timerPtr);
        if (ret != 0) {
          throw new Exception("ScheduleTimerAfterDelay failed:" + ret);
        }
      } else if ((this.delay == 0) && (this.date != DateTime.MinValue)) {
        TimeUtil.TM datetime = ToTM(this.date);
        int ret = Interop.TvTimer.ScheduleTimerAtDate(this.type, ref datetime, this.weeklyFlag, this.priority, null, IntPtr.Zero, out timerPtr);
        if (ret != 0) {
          throw new Exception("ScheduleTimerAtDate failed:" + ret);
        }
      }
      // Wraps the pointer that scheduling produced, then loads the native ID, which is both
      // returned and relied on by ExpiredEvent and Dispose.
      this.timerHandle = new Interop.TvTimer.SafeTimerHandle(timerPtr, false);
      this.LoadItem();
      return id;
    }

       /// <summary>
       /// Unregisters the timer.
       /// </summary>
       /// <exception cref="Exception">To use this, Timer have to  be registered before</exception>
       /// <since_tizen> Non-SmartTV Non-Wearable 5 </since_tizen>
    public void Unregister() {
      // Cancels by ID alone and leaves id unchanged, so the native handle stays allocated until
      // Dispose frees it.
      int ret = Interop.TvTimer.CancelTimerById(this.id);
      if (ret != 0) {
        throw new Exception("CancelTimer failed:" + ret);
      }
    }

     /// <summary>
     /// Unregisters the timer.
     /// </summary>
     /// <exception cref="Exception">To use this, Timer have to  be registered before</exception>
     /// <since_tizen> Non-SmartTV Non-Wearable 5 </since_tizen>
    public static void Unregister(int id) {
      // Cancels a timer from an ID saved by an earlier Register, without needing its TvTimer
      // object.
      int ret = Interop.TvTimer.CancelTimerById(id);
      if (ret != 0) {
        throw new Exception("CancelTimer by id failed:" + ret);
      }
    }

    /// <summary>
    /// Releases resources.
    /// This call supresses finalizer.
    /// </summary>
    /// <since_tizen> Non-SmartTV Non-Wearable 5 </since_tizen>
    public void Dispose() {
      this.Dispose(true);
      // The finalizer is skipped because the native timer has already been released.
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Releases resources.
    /// The derived class can override this.
    /// </summary>
    /// <since_tizen> Non-SmartTV Non-Wearable 5 </since_tizen>
    protected virtual void Dispose(bool disposing) {
      // The disposed flag turns repeated calls into no-ops. The native timer is freed only when an
      // ID was loaded, and the same path runs when the finalizer passes false.
      if (!this.disposed) {
        if (this.id != 0) {
          Interop.TvTimer.FreeTvTimer(this.timerHandle);
        }
        disposed = true;
      }
    }
  }
}
