/*
 * Declares the P/Invoke bindings that give managed code access to a TV timer library and a time
 * utility bridge library. TvTimer covers timer scheduling, lookup, cancellation, halting and
 * disabled periods, and passes timers as raw pointers or as SafeTimerHandle instances. Internal
 * covers date, clock, time-zone and DST helpers. Libraries holds the file names both classes bind
 * against. The runtime resolves each native symbol the first time its method is called, not when
 * the class loads.
 */
using System;
using System.Runtime.InteropServices;

internal static class Interop
{
    /// <summary>
    /// Timer entry points. A newly scheduled timer comes back as a raw IntPtr, which callers can
    /// wrap in SafeTimerHandle to pass to the getters, setters, cancel and free calls that take a
    /// SafeHandle.
    /// </summary>
    internal static class TvTimer
    {
        [DllImport(Libraries.TvTimer, EntryPoint = "tvtimer_init")]
        internal static extern int InitializeTvTimer();

        [DllImport(Libraries.TvTimer, EntryPoint = "tvtimer_fini")]
        internal static extern void FinalizeTvTimer();

        /// <summary>
        /// The callback delegate is marshaled to a native function pointer, so the managed caller
        /// must keep a reference to it for as long as the timer can still fire. If the delegate is
        /// collected, the native side calls into freed code. The date struct is passed by
        /// reference, and the new timer comes back in timer as a raw pointer that nothing owns yet.
        /// </summary>
        [DllImport(Libraries.TvTimer, EntryPoint = "tvtimer_schedule_timer_at_date")]
        internal static extern int ScheduleTimerAtDate(Tizen.TV.Application.TvTimerType type, ref Tizen.TV.Application.TimeUtil.TM date,
                                        Tizen.TV.Application.WeekFlag weekFlag, int priority, Tizen.TV.Application.TvTimerNativeExpiredCallback callback, IntPtr userData, out IntPtr timer);

        /// <summary>
        /// Works like ScheduleTimerAtDate but takes a delay instead of a date and has no week flag.
        /// The same delegate-lifetime rule applies.
        /// </summary>
        [DllImport(Libraries.TvTimer, EntryPoint = "tvtimer_schedule_timer_after_delay")]
        internal static extern int ScheduleTimerAfterDelay(Tizen.TV.Application.TvTimerType type, int delay,
                                        int priority, Tizen.TV.Application.TvTimerNativeExpiredCallback callback, IntPtr userData, out IntPtr timer);

        /// <summary>
        /// Cancels by the integer id that GetId reads from a handle, so this call needs only the
        /// id, not the handle.
        /// </summary>
        [DllImport(Libraries.TvTimer, EntryPoint = "tvtimer_cancel_timer_by_id")]
        internal static extern int CancelTimerById(int timerId);

        [DllImport(Libraries.TvTimer, EntryPoint = "tvtimer_cancel_timer")]
        internal static extern int CancelTimer(SafeHandle timer);

        /// <summary>
        /// SafeTimerHandle.ReleaseHandle calls no native function, so disposing a handle does not
        /// reach this binding. It has to be called explicitly.
        /// </summary>
        [DllImport(Libraries.TvTimer, EntryPoint = "tvtimer_free")]
        internal static extern int FreeTvTimer(SafeHandle timer);

        [DllImport(Libraries.TvTimer, EntryPoint = "tvtimer_get_id")]
        internal static extern int GetId(SafeHandle timer, out int timerId);

        [DllImport(Libraries.TvTimer, EntryPoint = "tvtimer_get_wakeup_timer")]
        internal static extern int GetWakeupTimer(out IntPtr timer);

        [DllImport(Libraries.TvTimer, EntryPoint = "tvtimer_get_type")]
        internal static extern int GetType(SafeHandle timer, out Tizen.TV.Application.TvTimerType type);

        /// <summary>
        /// Bound to the bridge library named by Libraries.TimeUtil, under a separate entry name,
        /// rather than to the timer library that the neighbouring getters use.
        /// </summary>
        [DllImport(Libraries.TimeUtil, EntryPoint = "tvtimer_get_date_cs")]
        internal static extern int GetDate(SafeHandle timer, out Tizen.TV.Application.TimeUtil.TM date);

        [DllImport(Libraries.TvTimer, EntryPoint = "tvtimer_get_delay")]
        internal static extern int GetDelay(SafeHandle timer, out int delay);

        [DllImport(Libraries.TvTimer, EntryPoint = "tvtimer_get_priority")]
        internal static extern int GetPriority(SafeHandle timer, out int priority);

        [DllImport(Libraries.TvTimer, EntryPoint = "tvtimer_get_week_flag")]
        internal static extern int GetWeekFlag(SafeHandle timer, out Tizen.TV.Application.WeekFlag weekFlag);

        /// <summary>
        /// For an out SafeHandle, the marshaler creates the SafeTimerHandle through its public
        /// parameterless constructor and then stores the returned pointer in it. That handle
        /// therefore owns the pointer.
        /// </summary>
        [DllImport(Libraries.TvTimer, EntryPoint = "tvtimer_get_wakeup_ontimer_item")]
        internal static extern int GetWakeupOntimerItem(out SafeTimerHandle timer);

        [DllImport(Libraries.TvTimer, EntryPoint = "tvtimer_halt_ontimers")]
        internal static extern int HaltOntimers();

        [DllImport(Libraries.TvTimer, EntryPoint = "tvtimer_resume_ontimers")]
        internal static extern int ResumeOntimers();

        [DllImport(Libraries.TvTimer, EntryPoint = "tvtimer_halt_offtimers")]
        internal static extern int HaltOfftimers();

        [DllImport(Libraries.TvTimer, EntryPoint = "tvtimer_resume_offtimers")]
        internal static extern int ResumeOfftimers();

        /// <summary>
        /// A bool without a MarshalAs attribute is marshaled as a 4-byte integer, so the native
        /// side must write int-sized values into both outputs.
        /// </summary>
        [DllImport(Libraries.TvTimer, EntryPoint = "tvtimer_get_timers_halt_effect")]
        internal static extern int GetTimersHaltEffect(out bool ontimerEffect, out bool offtimerEffect);

        [DllImport(Libraries.TvTimer, EntryPoint = "tvtimer_get_disable_period_effect")]
        internal static extern int GetDisablePeriodEffect(SafeHandle timer, out bool effect);

        [DllImport(Libraries.TvTimer, EntryPoint = "tvtimer_set_disable_period_effect")]
        internal static extern int SetDisablePeriodEffect(SafeHandle timer, bool effect);

        /// <summary>
        /// The periodId written here is the value RemoveDisabledPeriod takes to remove this period
        /// again.
        /// </summary>
        [DllImport(Libraries.TvTimer, EntryPoint = "tvtimer_set_disable_period")]
        internal static extern int SetDisablePeriod(ref Tizen.TV.Application.TimeUtil.TM startDate, ref Tizen.TV.Application.TimeUtil.TM endDate,
                                        out int periodId);

        [DllImport(Libraries.TvTimer, EntryPoint = "tvtimer_remove_disabled_period")]
        internal static extern int RemoveDisabledPeriod(int periodId);

        [DllImport(Libraries.TvTimer, EntryPoint = "tvtimer_get_db")]
        internal static extern int GetDb(string path);

        [DllImport(Libraries.TvTimer, EntryPoint = "tvtimer_set_db")]
        internal static extern int SetDb(string path);

        [DllImport(Libraries.TvTimer, EntryPoint = "tvtimer_foreach_disabled_period_item")]
        internal static extern int ForeachDisabledPeriodItem(Tizen.TV.Application.TvTimerNativeDisabledPeriodItemCallback callback,
                                        IntPtr userData);

        [DllImport(Libraries.TvTimer, EntryPoint = "tvtimer_foreach_item")]
        internal static extern int ForeachItem(Tizen.TV.Application.TvTimerNativeTimerItemCallback callback, IntPtr userData);

        /// <summary>
        /// Sets the expiry callback on an existing timer. As with scheduling, the delegate must
        /// stay referenced for as long as it can be invoked.
        /// </summary>
        [DllImport(Libraries.TvTimer, EntryPoint = "tvtimer_set_expire_cb")]
        internal static extern int SetExpireCallback(SafeHandle timer, Tizen.TV.Application.TvTimerNativeExpiredCallback callback, IntPtr userData);

        [DllImport(Libraries.TvTimer, EntryPoint = "tvtimer_set_expire_cb_by_type")]
        internal static extern int SetExpireCallbackByType(Tizen.TV.Application.TvTimerType type, Tizen.TV.Application.TvTimerNativeExpiredCallback callback, IntPtr userData);

        /// <summary>
        /// SafeHandle wrapper for a native timer pointer. A handle holding IntPtr.Zero counts as
        /// invalid.
        /// </summary>
        internal sealed class SafeTimerHandle : SafeHandle
        {
            public SafeTimerHandle() : base(IntPtr.Zero, true) { }

            /// <summary>
            /// Wraps a pointer obtained as a raw IntPtr, such as the timer from
            /// ScheduleTimerAtDate. The base is built with IntPtr.Zero, and the real pointer is
            /// stored afterwards through SetHandle. With ownsHandle false, the runtime never calls
            /// ReleaseHandle.
            /// </summary>
            public SafeTimerHandle(IntPtr existingHandle, bool ownsHandle) : base(IntPtr.Zero, ownsHandle)
            {
                SetHandle(existingHandle);
            }

            public override bool IsInvalid
            {
                get { return handle == IntPtr.Zero; }
            }

            /// <summary>
            /// Only clears the stored pointer and makes no native call. Returning true tells the
            /// runtime that the release succeeded.
            /// </summary>
            protected override bool ReleaseHandle()
            {
                SetHandle(IntPtr.Zero);
                return true;
            }
        }
    }

    /// <summary>
    /// Time and date helpers from the bridge library. Each method name matches its native entry
    /// name exactly, spelling included.
    /// </summary>
    internal static class Internal
    {
        //DllImport Function Library
        [DllImport(Libraries.TimeUtil, EntryPoint = "get_week_day")]public static extern int get_week_day(int year, int month, int day);
        [DllImport(Libraries.TimeUtil, EntryPoint = "is_leap_year")]public static extern bool is_leap_year(int nYear);
        [DllImport(Libraries.TimeUtil, EntryPoint = "flag_24hour_support")]public static extern bool flag_24hour_support();

        [DllImport(Libraries.TimeUtil, EntryPoint = "get_linux_time")]public static extern ulong get_linux_time();
        /// <summary>
        /// Each date and time part comes back through its own out parameter. The int result is
        /// passed back unchanged from native code.
        /// </summary>
        [DllImport(Libraries.TimeUtil, EntryPoint = "get_current_time")]public static extern int get_current_time(out int nYear, out int nMonth, out int nDay, out int nHour, out int nMin, out int nSecons);
        [DllImport(Libraries.TimeUtil, EntryPoint = "get_current_time_raw")]public static extern uint get_current_time_raw();
        [DllImport(Libraries.TimeUtil, EntryPoint = "get_time_offset")]public static extern int get_time_offset();
        /// <summary>
        /// TM is returned by value, so its managed layout must match the native struct exactly for
        /// the copy to be correct.
        /// </summary>
        [DllImport(Libraries.TimeUtil, EntryPoint = "convert_to_localtime")]public static extern Tizen.TV.Application.TimeUtil.TM convert_to_localtime(uint utcSecound);
        [DllImport(Libraries.TimeUtil, EntryPoint = "convert_to_utctime")]public static extern Tizen.TV.Application.TimeUtil.TM convert_to_utctime(Tizen.TV.Application.TimeUtil.TM localTime);

        [DllImport(Libraries.TimeUtil, EntryPoint = "get_clock_mode")]public static extern Tizen.TV.Application.TimeUtil.ClockModeType get_clock_mode();
        [DllImport(Libraries.TimeUtil, EntryPoint = "set_clock_mode")]public static extern bool set_clock_mode(Tizen.TV.Application.TimeUtil.ClockModeType eClockMode);
        [DllImport(Libraries.TimeUtil, EntryPoint = "set_manual_time")]public static extern bool set_manual_time(int hour, int min, int sec);
        [DllImport(Libraries.TimeUtil, EntryPoint = "set_manual_date")]public static extern bool set_manual_date(int year, int month, int day);
        [DllImport(Libraries.TimeUtil, EntryPoint = "last_day")]public static extern int last_day(int year, int month);

        [DllImport(Libraries.TimeUtil, EntryPoint = "check_valid_date")]public static extern bool check_valid_date(int year, int month, int day);

        [DllImport(Libraries.TimeUtil, EntryPoint = "get_time_zone")]public static extern Tizen.TV.Application.TimeUtil.TimeZoneType get_time_zone();
        [DllImport(Libraries.TimeUtil, EntryPoint = "set_time_zone")]public static extern bool set_time_zone(Tizen.TV.Application.TimeUtil.TimeZoneType eTimeZone);
        [DllImport(Libraries.TimeUtil, EntryPoint = "flag_time_zone_support")]public static extern bool flag_time_zone_support();
        [DllImport(Libraries.TimeUtil, EntryPoint = "flag_time_zone_mode_support")]public static extern bool flag_time_zone_mode_support();

        [DllImport(Libraries.TimeUtil, EntryPoint = "flag_dst_support")]public static extern bool flag_dst_support();
        [DllImport(Libraries.TimeUtil, EntryPoint = "get_dst_type")]public static extern Tizen.TV.Application.TimeUtil.DSTType get_dst_type();
        [DllImport(Libraries.TimeUtil, EntryPoint = "set_dst_type")]public static extern bool set_dst_type(Tizen.TV.Application.TimeUtil.DSTType eDSTType);

        [DllImport(Libraries.TimeUtil, EntryPoint = "flag_dst")]public static extern bool flag_dst();
        /// <summary>
        /// The caller allocates a timestamp buffer of at least len bytes and keeps ownership of it.
        /// CharSet has no effect here because no string parameter is marshaled.
        /// </summary>
        [DllImport(Libraries.TimeUtil, EntryPoint = "get_network_timestamp", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)] public static extern bool get_network_timestamp([In][Out]IntPtr timestamp, int len);
        [DllImport(Libraries.TimeUtil, EntryPoint = "reset_current_time")]public static extern bool reset_current_time();
        /// <summary>
        /// my_tm must point to caller-allocated memory at least the size of TM. The native side
        /// fills that memory, and the caller can read it back with Marshal.PtrToStructure.
        /// </summary>
        [DllImport(Libraries.TimeUtil, EntryPoint = "unsigned_gmtime_r")]public static extern void unsigned_gmtime_r(uint ulUTCSeconds, [In][Out] IntPtr my_tm);
        [DllImport(Libraries.TimeUtil, EntryPoint = "unsiged_timegm")] public static extern uint unsiged_timegm(ref Tizen.TV.Application.TimeUtil.TM my_tm);

        /// <summary>
        /// The marshaler copies the returned char pointer into a managed string and then frees that
        /// pointer. The native side must therefore return memory the caller may free.
        /// </summary>
        [DllImport(Libraries.TimeUtil, EntryPoint = "get_date_time_string", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)] public static extern string get_date_time_string(ulong ulEpochSeconds, Tizen.TV.Application.TimeUtil.TimeStringFormatType formatType, bool bFullFormat);

    }

    /// <summary>
    /// The runtime's native loader resolves these file names when a bound method is first called.
    /// </summary>
    internal static class Libraries
    {
        public const string TimeUtil = "libdotnet-native-bridge.so";
        public const string TvTimer = "libcapi-system-tvtimer.so";
    }
}
