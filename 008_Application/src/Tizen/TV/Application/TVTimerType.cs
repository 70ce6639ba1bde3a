namespace Tizen.TV.Application
{
    using System;
    using System.Runtime.InteropServices;
    /// <summary>
    /// Time of day in the timer handler launch timing described in the TVTimerHandler.
    /// </summary>
    public enum TvTimerType
    {
        /// <summary>
        /// Indicates that timer type is on timer.
        /// </summary>
        OnTimer,
        /// <summary>
        /// Indicates that timer type is off timer
        /// </summary>
        OffTimer,
        /// <summary>
        /// Indicates that timer type is record timer
        /// </summary>
        OnTimerRecord,
        /// <summary>
        /// Indicates that timer type is upgrade timer
        /// </summary>
        OnTimerUpgrade,
        /// <summary>
        /// Indicates that timer type is gemstar download timer
        /// </summary>
        OnTimerGemstarDownload,
        /// <summary>
        /// Indicates that timer type is common data download timer
        /// </summary>
        OnTimerCommonDataDownload,
        /// <summary>
        /// Indicates that timer type is standby service timer
        /// </summary>
        OnTimerSandby,
        /// <summary>
        /// Indicates that timer type is background epg timer
        /// </summary>
        OnTimerBackgroundEpg,
        /// <summary>
        /// Indicates that timer type is smart guide download timer
        /// </summary>
        OnTimerSmartGuideDownload,
        /// <summary>
        /// Indicates that timer type is dst upgrade timer
        /// </summary>
        OnTimerDstUpgrade,
        /// <summary>
        /// Indicates that timer type is sleep timer
        /// </summary>
        SleepTimer,
        /// <summary>
        /// Indicates that timer type is null
        /// </summary>
        TimerTypeNull = 255,
    }

    /// <summary>
    /// Indicates TV timer day of the week flag.
    /// </summary>
    public enum WeekFlag
    {
        /// <summary>
        /// Indicates that this timer type is sunday
        /// </summary>
        Sunday = 1,
        /// <summary>
        /// Indicates that this timer type is monday
        /// </summary>
        Monday = 1 << 1,
        /// <summary>
        /// Indicates that this timer type is tuesday
        /// </summary>
        Tuesday = 1 << 2,
        /// <summary>
        /// Indicates that this timer type is wednesday
        /// </summary>
        Wednesday = 1 << 3,
        /// <summary>
        /// Indicates that this timer type is thurday
        /// </summary>
        Thurday = 1 << 4,
        /// <summary>
        /// Indicates that this timer type is friday
        /// </summary>
        Friday = 1 << 5,
        /// <summary>
        /// Indicates that this timer type is saturday.
        /// </summary>
        Saturday = 1 << 6,
    }

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate void TvTimerNativeTimerItemCallback(IntPtr itemPointer, IntPtr userData);

    /// <summary>
    ///     Defines the Native callback to be run on expiration of the timer
    /// </summary>
    /// <param name="itemPointer">Pointer of Timer Item.</param>
    /// <param name="userData">Pointer of User Data.</param>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate void TvTimerNativeExpiredCallback(IntPtr itemPointer, IntPtr userData);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate void TvTimerNativeDisabledPeriodItemCallback(ref TimeUtil.TM startDate, ref TimeUtil.TM endDate, int periodId, IntPtr userData);
}
