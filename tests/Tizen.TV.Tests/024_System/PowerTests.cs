using System;
using System.Collections.Generic;
using Tizen.TV.System.Manager;
using Xunit;

namespace Tizen.TV.Tests.TvSystem
{
    [Collection("StandIn")]
    public class PowerTests
    {
        [Fact]
        public void StateChangesAreAnnouncedAndLocksHold()
        {
            var seen = new List<string>();
            // The "to" and "is" prefixes tell the changing and changed events apart in the
            // recorded sequence.
            EventHandler<PowerStateChangedEventArgs> changing = (s, e) => seen.Add("to " + e.State);
            EventHandler<PowerStateChangedEventArgs> changed = (s, e) => seen.Add("is " + e.State);
            Deviced.StateChanging += changing;
            Deviced.StateChanged += changed;

            // Setting screen state 0 moves the power state to PictureOff and raises a
            // changing/changed pair, just as the explicit return to Normal does.
            Assert.Equal(0, Deviced.DeviceSetScreenState(0));
            Assert.Equal(PowerState.PictureOff, Deviced.DevicePowerGetState());
            Deviced.DevicePowerSetState(PowerState.Normal, 0);
            Assert.Equal(new[] { "to PictureOff", "is PictureOff", "to Normal", "is Normal" }, seen);

            // One lock on Normal raises its lock count to 1, and a move to Standby is then refused
            // with WouldBlock. After one unlock, a second unlock returns InvalidParameter.
            Deviced.DevicePowerLockState(PowerState.Normal, 0);
            Assert.Equal(1, Deviced.DevicePowerGetLockCount(PowerState.Normal));
            Assert.Equal((int)PowerError.WouldBlock, Deviced.DevicePowerSetState(PowerState.Standby, 0));
            Deviced.DevicePowerUnlockState(PowerState.Normal);
            Assert.Equal((int)PowerError.InvalidParameter, Deviced.DevicePowerUnlockState(PowerState.Normal));
            Deviced.StateChanging -= changing;
            Deviced.StateChanged -= changed;
        }

        [Fact]
        public void PowerOffStandbyRebootAndWakeUp()
        {
            // The same entering handler is attached to both EnteringPowerOff and
            // EnteredBackGroundStandby, so the off list gathers args from both events in the order
            // they are raised.
            var off = new List<PowerOffEventArgs>();
            var woken = new List<string>();
            int entered = 0;
            EventHandler<PowerOffEventArgs> entering = (s, e) => off.Add(e);
            EventHandler<PowerOffEventArgs> enteredOff = (s, e) => entered++;
            EventHandler<WakeUpEventArgs> resuming = (s, e) => woken.Add("resuming");
            EventHandler<WakeUpEventArgs> wakingUp = (s, e) => woken.Add("waking");
            EventHandler<WakeUpEventArgs> resumed = (s, e) => woken.Add("resumed");
            EventHandler<WakeUpEventArgs> wakenUp = (s, e) => woken.Add("woken " + e.Reason);
            Deviced.EnteringPowerOff += entering;
            Deviced.EnteredPowerOff += enteredOff;
            Deviced.EnteredBackGroundStandby += entering;
            Deviced.PowerResuming += resuming;
            Deviced.WakingUp += wakingUp;
            Deviced.PowerResumed += resumed;
            Deviced.WakenUp += wakenUp;
            // The wakeup count is read as a baseline because it carries over from earlier tests;
            // only the rise of 2 is asserted.
            int wakeups = Deviced.DevicePowerGetWakeupCount();

            // The reason is set before the power-off, so the later wake-up reports
            // RemoteController in the WakenUp args and in CheckWakeupState.
            Deviced.DevicePowerSetWakeupReason(PowerWakeupReason.RemoteController);
            Assert.Equal(0, Deviced.DevicePowerRequestPoweroff((int)PowerOffReason.PowerKey));
            Assert.Equal(PowerState.Off, Deviced.DevicePowerGetState());
            // Returning to Normal from Off raises the four wake-up events in the order resuming,
            // waking, resumed, woken.
            Deviced.DevicePowerSetState(PowerState.Normal, 0);
            Assert.True(Deviced.CheckWakeupState(PowerWakeupState.Normal, PowerWakeupReason.RemoteController));
            Assert.Equal(0, Deviced.DevicePowerIsMasterPowerOn());

            // With ToSuspend and SleepTimer combined, the request leads to Standby rather than
            // Off. The recorded args show reason SleepTimer, type NoPowerOff and active mode true.
            Deviced.DevicePowerRequestPoweroff((int)(PowerOffReason.ToSuspend | PowerOffReason.SleepTimer));
            Assert.Equal(PowerState.Standby, Deviced.DevicePowerGetState());
            // A reboot request with reason Upgrade leaves the state at Normal and is recorded with
            // type ReStart.
            Deviced.DevicePowerRequestReboot((int)PowerOffReason.Upgrade);
            Assert.Equal(PowerState.Normal, Deviced.DevicePowerGetState());

            Assert.Equal((PowerOffReason.PowerKey, PowerOffType.PowerOff, false), (off[0].Reason, off[0].OffType, off[0].InActiveMode));
            Assert.Equal((PowerOffReason.SleepTimer, PowerOffType.NoPowerOff, true), (off[1].Reason, off[1].OffType, off[1].InActiveMode));
            Assert.Equal((PowerOffReason.Upgrade, PowerOffType.ReStart), (off[2].Reason, off[2].OffType));
            // Of the three requests, EnteredPowerOff fired twice.
            Assert.Equal(2, entered);
            Assert.Equal(new[] { "resuming", "waking", "resumed", "woken RemoteController" }, woken.GetRange(0, 4));
            // Eight entries means two full wake-up sequences of four, which matches the wakeup
            // count rising by 2.
            Assert.Equal(8, woken.Count);
            Assert.Equal(wakeups + 2, Deviced.DevicePowerGetWakeupCount());
            Deviced.EnteringPowerOff -= entering;
            Deviced.EnteredPowerOff -= enteredOff;
            Deviced.EnteredBackGroundStandby -= entering;
            Deviced.PowerResuming -= resuming;
            Deviced.WakingUp -= wakingUp;
            Deviced.PowerResumed -= resumed;
            Deviced.WakenUp -= wakenUp;
        }
    }
}
