/*
 * Tests the TV timer API in three areas. A record timer is registered, listed, expired through a
 * native hook and then unregistered. The global on-timer halt is toggled, and a disable period is
 * persisted through a database export and import. TimeUtil's time zone, DST and manual clock are
 * set and read back. These settings are shared static state, so the last test restores clock mode
 * and DST, and the class runs in the serialized collection.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Tizen.TV.Application;
using Xunit;

namespace Tizen.TV.Tests.Application
{
    [Collection("StandIn")]
    public class TimerTests
    {
        /// <summary>
        /// Makes the timer with the given id expire; the assertion right afterwards relies on
        /// ExpiredEvent having fired before this call returns.
        /// </summary>
        [DllImport("libtvstandin.so")]
        private static extern int standin_tvtimer_expire(int id);

        [Fact]
        public void TimerRegistersFiresAndUnregisters()
        {
            var date = new DateTime(2030, 3, 4, 5, 6, 7);
            var timer = new TvTimer(TvTimerType.OnTimerRecord, date, WeekFlag.Monday, 2);
            int id = timer.Register();
            // Registering the same instance a second time throws.
            Assert.Throws<Exception>(() => timer.Register());
            TvTimer listed = TvTimerControl.GetRegisteredTimers().Single(t => t.Id == id);
            Assert.Equal((date, TvTimerType.OnTimerRecord, WeekFlag.Monday), (listed.Date, listed.Type, listed.WeeklyFlag));
            TvTimer expired = null;
            // The handler is attached after registration but before expiry; e.Item carries the
            // expired timer, and its Id must match.
            timer.ExpiredEvent += (s, e) => expired = e.Item;
            standin_tvtimer_expire(id);
            Assert.Equal(id, expired.Id);
            timer.Unregister();
            Assert.DoesNotContain(TvTimerControl.GetRegisteredTimers(), t => t.Id == id);
        }

        [Fact]
        public void HaltFlagsAndDisablePeriodsRoundTrip()
        {
            TvTimerControl.HaltAllOntimers();
            // Halting on-timers leaves the off-timer halt flag unchanged.
            Assert.True(TvTimerControl.IsOntimerHalt && !TvTimerControl.IsOfftimerHalt);
            TvTimerControl.ResumeAllOntimers();
            Assert.False(TvTimerControl.IsOntimerHalt);

            var start = new DateTime(2031, 1, 2, 3, 0, 0);
            int id = TvTimerControl.SetDisablePeriod(new TvTimerDisablePeriod(start, start.AddHours(5)));
            string db = Path.GetTempFileName();
            // The export is taken while the period exists; once unset, the import must restore it
            // with the same id and dates.
            TvTimerControl.ExportDbFile(db);
            TvTimerControl.UnsetDisablePeriod(id);
            Assert.DoesNotContain(TvTimerControl.GetRegisteredDisablePeriods(), p => p.Id == id);
            TvTimerControl.ImportDbFile(db);
            TvTimerDisablePeriod period = TvTimerControl.GetRegisteredDisablePeriods().Single(p => p.Id == id);
            Assert.Equal((start, start.AddHours(5)), (period.StartDate, period.EndDate));
            TvTimerControl.UnsetDisablePeriod(id);
        }

        [Fact]
        public void TimeConversionsAndClockSettings()
        {
            TimeUtil.TimeZone = TimeUtil.TimeZoneType.Pacific;
            TimeUtil.DstType = TimeUtil.DSTType.On;
            Assert.True(TimeUtil.IsDst);
            // Pacific with DST on gives an offset of -7 h, which is -25200 s; for example, 23:30
            // on Dec 31 UTC converts to 16:30 local on the same day.
            Assert.Equal(-7 * 3600, TimeUtil.TimeOffset);
            var utc = new DateTime(2030, 12, 31, 23, 30, 0);
            DateTime local = TimeUtil.ConvertToLocalTime(utc);
            Assert.Equal(utc.AddHours(-7), local);
            Assert.Equal(utc, TimeUtil.ConvertToUtcTime(local));

            // The manual setters throw InvalidOperationException while the clock mode is not
            // Manual.
            Assert.Throws<InvalidOperationException>(() => TimeUtil.SetManualTime(7, 8, 9));
            TimeUtil.ClockMode = TimeUtil.ClockModeType.Manual;
            TimeUtil.SetManualDate(2030, 5, 6);
            TimeUtil.SetManualTime(7, 8, 9);
            // An impossible date such as Feb 30 is also reported as InvalidOperationException.
            Assert.Throws<InvalidOperationException>(() => TimeUtil.SetManualDate(2030, 2, 30));
            // A 5 s tolerance allows for the clock running on after it was set.
            Assert.Equal(new DateTime(2030, 5, 6, 7, 8, 9), TimeUtil.CurrentTime, TimeSpan.FromSeconds(5));
            Assert.Equal("2030-05-06 07:08", TimeUtil.GetDateTimeString(TimeUtil.TimeStringFormatType.YearMonthDay) + " " + TimeUtil.GetDateTimeString(TimeUtil.TimeStringFormatType.HourMin));
            TimeUtil.ClockMode = TimeUtil.ClockModeType.Auto;
            TimeUtil.DstType = TimeUtil.DSTType.Off;
        }
    }
}
