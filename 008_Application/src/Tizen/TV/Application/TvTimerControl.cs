using System;
using System.Collections.Generic;

namespace Tizen.TV.Application
{
    /// <summary>
    /// Singleton class for TV Timer Control
    /// </summary>
    public static class TvTimerControl
    {
        private static object listLock = new object();

        private static List<TvTimer> timerList;

        private static List<TvTimerDisablePeriod> disablePeriodList;

        private static TvTimerNativeTimerItemCallback timerItemCallback;

        private static TvTimerNativeDisabledPeriodItemCallback disabledPeriodItemCallback;

        /// <summary>
        /// Indicates that the registered on-timers are halt
        /// </summary>
        public static bool IsOntimerHalt
        {
            get
            {
                bool result, ignore;
                var ret = Interop.TvTimer.GetTimersHaltEffect(out result, out ignore);
                if (ret != (int)TvTimerError.None)
                {
                    throw new Exception($"GetTimersHaltEffect failed:{ret}");
                }

                return result;
            }
        }

        /// <summary>
        /// Indicates that the registered off-timers are halt
        /// </summary>
        public static bool IsOfftimerHalt
        {
            get
            {
                bool result, ignore;
                var ret = Interop.TvTimer.GetTimersHaltEffect(out ignore, out result);
                if (ret != (int)TvTimerError.None)
                {
                    throw new Exception($"GetTimersHaltEffect failed:{ret}");
                }

                return result;
            }
        }

        /// <summary>
        /// Native item callback for <see cref="GetRegisteredTimers"/>
        /// </summary>
        private static void NativeTimerItemCallback(IntPtr itemPointer, IntPtr data)
        {
            timerList.Add(new TvTimer(itemPointer));
        }

        /// <summary>
        /// Gets all the registered timers
        /// </summary>
        public static List<TvTimer> GetRegisteredTimers()
        {
            lock (listLock)
            {
                timerList = new List<TvTimer>();
                var ret = Interop.TvTimer.ForeachItem(NativeTimerItemCallback, IntPtr.Zero);
                if (ret != (int)TvTimerError.None)
                {
                    throw new Exception($"ForeachItem failed:{ret}");
                }

                return timerList;
            }
        }

        /// <summary>
        ///     Native item callback
        /// </summary>
        /// <param name="startDate">Start time of disable period</param>
        /// <param name="endDate">End time of disable period</param>
        /// <param name="periodId">Id of given period</param>
        /// <param name="userData">User data</param>
        private static void NativeTimerDisablePeriodCallback(ref TimeUtil.TM startDate, ref TimeUtil.TM endDate, int periodId, IntPtr userData)
        {
            disablePeriodList.Add(new TvTimerDisablePeriod(TvTimer.FromTM(startDate), TvTimer.FromTM(endDate), periodId));
        }

        /// <summary>
        /// Gets all the registered periods
        /// </summary>
        public static List<TvTimerDisablePeriod> GetRegisteredDisablePeriods()
        {
            lock (listLock)
            {
                disablePeriodList = new List<TvTimerDisablePeriod>();
                var ret = Interop.TvTimer.ForeachDisabledPeriodItem(NativeTimerDisablePeriodCallback, IntPtr.Zero);
                if (ret != (int)TvTimerError.None)
                {
                    throw new Exception($"ForeachDisabledPeriodItem failed:{ret}");
                }
                return disablePeriodList;
            }
        }

        /// <summary>
        /// Gets the registered wake-up timer
        /// </summary>
        public static TvTimer GetRegisteredWakeupTimer()
        {
            IntPtr handle = IntPtr.Zero;
            var ret = Interop.TvTimer.GetWakeupTimer(out handle);
            if (ret != (int)TvTimerError.None)
            {
                throw new Exception($"GetWakeupTimer failed:{ret}");
            }
            return new TvTimer(handle);
        }

        /// <summary>
        /// Halt all registered on-timers
        /// </summary>
        public static void HaltAllOntimers()
        {
            var ret = Interop.TvTimer.HaltOntimers();
            if (ret != (int)TvTimerError.None)
            {
                throw new Exception($"HaltOntimers failed:{ret}");
            }
        }

        /// <summary>
        /// Resume all registered on-timers which are halt
        /// </summary>
        public static void ResumeAllOntimers()
        {
            var ret = Interop.TvTimer.ResumeOntimers();
            if (ret != (int)TvTimerError.None)
            {
                throw new Exception($"ResumeOntimers failed:{ret}");
            }
        }

        /// <summary>
        /// Halt all registered off-timers
        /// </summary>
        public static void HaltAllOfftimers()
        {
            var ret = Interop.TvTimer.HaltOfftimers();
            if (ret != (int)TvTimerError.None)
            {
                throw new Exception($"HaltOfftimers failed:{ret}");
            }
        }

        /// <summary>
        /// Resume all registered off-timers which are halt
        /// </summary>
        public static void ResumeAllOfftimers()
        {
            var ret = Interop.TvTimer.ResumeOfftimers();
            if (ret != (int)TvTimerError.None)
            {
                throw new Exception($"ResumeOfftimers failed:{ret}");
            }
        }

        /// <summary>
        /// Export database file to given file
        /// </summary>
        /// <param name="to">PathName of exported file</param>
        public static void ExportDbFile(string to)
        {
            var ret = Interop.TvTimer.GetDb(to);
            if (ret != (int)TvTimerError.None)
            {
                throw new Exception($"GetDb failed:{ret}");
            }
        }

        /// <summary>
        /// Import database file from given file
        /// </summary>
        /// <param name="from">PathName of imported file</param>
        public static void ImportDbFile(string from)
        {
            var ret = Interop.TvTimer.SetDb(from);
            if (ret != (int)TvTimerError.None)
            {
                throw new Exception($"SetDb failed:{ret}");
            }
        }

        /// <summary>
        /// Set a disable period in tv timer
        /// </summary>
        /// <param name="disablePeriod">disable period</param>
        public static int SetDisablePeriod(TvTimerDisablePeriod disablePeriod)
        {
            TimeUtil.TM startDate = TvTimer.ToTM(disablePeriod.StartDate);
            TimeUtil.TM endDate = TvTimer.ToTM(disablePeriod.EndDate);
            int periodId = 0;
            var ret = Interop.TvTimer.SetDisablePeriod(ref startDate, ref endDate, out periodId);
            if (ret != (int)TvTimerError.None)
            {
                throw new Exception($"SetDisablePeriod failed:{ret}");
            }
            disablePeriod.Id = periodId;
            return periodId;
        }

        /// <summary>
        /// Unset a disable period in tv timer
        /// </summary>
        public static void UnsetDisablePeriod(int id)
        {
            var ret = Interop.TvTimer.RemoveDisabledPeriod(id);
            if (ret != (int)TvTimerError.None)
            {
                throw new Exception($"RemoveDisabledPeriod failed:{ret}");
            }
        }
    }
}
