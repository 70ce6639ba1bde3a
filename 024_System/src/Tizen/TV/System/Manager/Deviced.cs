/*
 * Exposes power control from the Deviced interop layer to managed code. It has static pass-through
 * calls for power-off, reboot, power state, wakeup reason, state locks and screen state, plus nine
 * events that each map to one native subscription. Each event keeps its own private handler list.
 * Adding the first handler creates a callback delegate, stores it in a static field and subscribes
 * it natively; removing the last handler unsubscribes that same stored delegate. One shared lock
 * serializes add and remove work across every event. When native code fires, the callback turns
 * its raw argument into an event-args object and invokes the current handlers with a null sender.
 */
using System;
using System.Runtime.InteropServices;

using Tizen.TV.System.Manager;

namespace Tizen.TV.System.Manager
{
    /// <summary>
    /// Every member is static, so subscriptions and stored delegates are shared by the whole
    /// process rather than kept per instance.
    /// </summary>
    public class Deviced
    {
        /// <summary>
        /// Guards the add and remove accessors of all nine events, so checking for an empty list,
        /// starting or stopping the native subscription, and changing the list happen as one step.
        /// Without it, two threads adding a first handler at once could both subscribe natively.
        /// </summary>
        private static readonly object s_lock = new object();

        /// <summary>
        /// These fields hold the delegates handed to the native subscribe calls. Keeping them in
        /// static fields keeps them reachable while native code may still call them, and lets each
        /// Stop method pass the very same instance to unsubscribe. Each field is overwritten when
        /// its event gets a first handler again after a stop.
        /// </summary>
        private static Interop.Deviced.PowerStateChangedCb stateChangedEventListener;
        private static Interop.Deviced.PowerStateChangedCb stateChaningListener;

        /// <summary>
        /// Power-off family callbacks; each receives a pointer to a native PowerOffInfo structure
        /// rather than a plain value.
        /// </summary>
        private static Interop.Deviced.PowerOffCb enteringPowerOffListener;
        private static Interop.Deviced.PowerOffCb enteredPowerOffListener;
        private static Interop.Deviced.PowerOffCb enteredBackGroundStandbyListener;

        /// <summary>
        /// Wakeup family callbacks; their raw option argument is cast directly to
        /// PowerWakeupReason.
        /// </summary>
        private static Interop.Deviced.WakeUpCb powerResumedListener;
        private static Interop.Deviced.WakeUpCb powerResumingListener;
        private static Interop.Deviced.WakeUpCb wakenUpListener;
        private static Interop.Deviced.WakeUpCb wakingUpListener;

        /// <summary>
        /// This and the following wrappers pass their arguments straight to the interop layer and
        /// return its int result unchanged; no argument checking or result translation happens
        /// here.
        /// </summary>
        public static int DevicePowerRequestPoweroff(int reason)
        {
            return Interop.Deviced.device_power_request_poweroff(reason);
        }

        public static int DevicePowerRequestReboot(int reason)
        {
            return Interop.Deviced.device_power_request_reboot(reason);
        }

        /// <summary>
        /// The force flag is an int and is forwarded as is, without being narrowed to true or
        /// false.
        /// </summary>
        public static int DevicePowerSetState(PowerState state, int force)
        {
            return Interop.Deviced.device_power_set_state(state, force);
        }

        public static PowerState DevicePowerGetState()
        {
            return Interop.Deviced.device_power_get_state();
        }

        public static int DevicePowerSetWakeupReason(PowerWakeupReason reason)
        {
            return Interop.Deviced.device_power_set_wakeup_reason(reason);
        }

        public static PowerWakeupReason DevicePowerGetWakeupReason()
        {
            return Interop.Deviced.device_power_get_wakeup_reason();
        }

        /// <summary>
        /// Returns the native int rather than a bool, so callers decide how to read the value.
        /// </summary>
        public static int DevicePowerIsMasterPowerOn()
        {
            return Interop.Deviced.device_power_is_master_power_on();
        }

        public static int DevicePowerGetWakeupCount()
        {
            return Interop.Deviced.device_power_get_wakeup_count();
        }

        /// <summary>
        /// timeoutms is forwarded unchanged. Lock, unlock and lock-count calls all take a
        /// PowerState, so a count read here is for that one state only.
        /// </summary>
        public static int DevicePowerLockState(PowerState powerState, int timeoutms)
        {
            return Interop.Deviced.device_power_lock_state(powerState, timeoutms);
        }

        public static int DevicePowerUnlockState(PowerState powerState)
        {
            return Interop.Deviced.device_power_unlock_state(powerState);
        }

        public static int DevicePowerGetLockCount(PowerState powerState)
        {
            return Interop.Deviced.device_power_get_lock_count(powerState);
        }

        /// <summary>
        /// onoff is an int passed through unchanged; any value, not only 0 or 1, reaches the native
        /// call.
        /// </summary>
        public static int DeviceSetScreenState(int onoff)
        {
            return Interop.Deviced.device_set_screen_state(onoff);
        }


        /// <summary>
        /// Private backing list for StateChanged. Null means there is no managed subscriber and
        /// therefore no native subscription.
        /// </summary>
        private static event EventHandler<PowerStateChangedEventArgs> stateChangedHandlers;

        /// <summary>
        /// Tracks the native subscription by whether the list is empty. With subscribers A and B:
        /// adding A finds the list null and subscribes natively, adding B only appends, removing A
        /// leaves B, and removing B makes the list null and unsubscribes. Start runs before the
        /// append, so a callback arriving in between sees no handler and raises nothing.
        /// </summary>
        public static event EventHandler<PowerStateChangedEventArgs> StateChanged
        {
            add
            {
                lock (s_lock)
                {
                    if (stateChangedHandlers == null)
                    {
                        StartStateChangedEventListener();
                    }
                    stateChangedHandlers += value;
                }
            }
            remove
            {
                lock (s_lock)
                {
                    stateChangedHandlers -= value;
                    if (stateChangedHandlers == null)
                    {
                        StopStateChangedEventListener();
                    }
                }
            }
        }

        /// <summary>
        /// Builds the callback that casts the native option to PowerState and raises StateChanged,
        /// stores it, then registers it with a zero user-data pointer. The lambda ignores userData
        /// and returns 0 to the native caller on every call.
        /// </summary>
        private static void StartStateChangedEventListener()
        {
            IntPtr data = IntPtr.Zero;

            stateChangedEventListener = new Interop.Deviced.PowerStateChangedCb(
                (option, userData) =>
                {
                    var e = new PowerStateChangedEventArgs() { State = (PowerState)option };
                    // The null-conditional reads the list once, so a concurrent removal cannot
                    // turn this into a call on null. Handlers run on the thread that runs the
                    // native callback, outside s_lock.
                    stateChangedHandlers?.Invoke(null, e);

                    return 0;
                }
                );

            Interop.Deviced.device_power_subscribe_state_changed(stateChangedEventListener, data);

            return;
        }

        private static void StopStateChangedEventListener()
        {
            // Passes the same stored delegate instance that Start subscribed.
            Interop.Deviced.device_power_unsubscribe_state_changed(stateChangedEventListener);
        }

        private static event EventHandler<PowerStateChangedEventArgs> stateChangingHandlers;

        /// <summary>
        /// Same add and remove scheme as StateChanged, with the same PowerStateChangedCb shape, but
        /// backed by the native pre-state-changed subscription.
        /// </summary>
        public static event EventHandler<PowerStateChangedEventArgs> StateChanging
        {
            add
            {
                lock (s_lock)
                {
                    if (stateChangingHandlers == null)
                    {
                        StartStateChangingEventListener();
                    }
                    stateChangingHandlers += value;
                }
            }
            remove
            {
                lock (s_lock)
                {
                    stateChangingHandlers -= value;
                    if (stateChangingHandlers == null)
                    {
                        StopStateChangingEventListener();
                    }
                }
            }
        }

        private static void StartStateChangingEventListener()
        {
            IntPtr data = IntPtr.Zero;

            // Stored in stateChaningListener so that StopStateChangingEventListener can
            // unsubscribe the identical instance.
            stateChaningListener = new Interop.Deviced.PowerStateChangedCb(
                (option, userData) =>
                {
                    var e = new PowerStateChangedEventArgs() {State = (PowerState)option};
                    stateChangingHandlers?.Invoke(null, e);

                    return 0;
                }
                );

            Interop.Deviced.device_power_subscribe_pre_state_changed(stateChaningListener, data);

            return;
        }

        private static void StopStateChangingEventListener()
        {
            Interop.Deviced.device_power_unsubscribe_pre_state_changed(stateChaningListener);
        }
        

        private static event EventHandler<PowerOffEventArgs> enteringPowerOffHandlers;

        /// <summary>
        /// Uses the same first-add and last-remove scheme, backed by the native poweroff event
        /// subscription.
        /// </summary>
        public static event EventHandler<PowerOffEventArgs> EnteringPowerOff
        {
            add
            {
                lock (s_lock)
                {
                    if (enteringPowerOffHandlers == null)
                    {
                        StartEnteringPowerOffEventListener();
                    }
                    enteringPowerOffHandlers += value;
                }
            }
            remove
            {
                lock (s_lock)
                {
                    enteringPowerOffHandlers -= value;
                    if (enteringPowerOffHandlers == null)
                    {
                        StopEnteringPowerOffEventListener();
                    }
                }
            }
        }

        private static void StartEnteringPowerOffEventListener()
        {
            IntPtr data = IntPtr.Zero;

            enteringPowerOffListener = new Interop.Deviced.PowerOffCb(
                (info, userData) =>
                {
                    // Copies the PowerOffInfo that info points to into a managed struct before
                    // reading it. Reason and offType are cast to their enums, and inactiveMode is
                    // copied as is.
                    var infoInner = Marshal.PtrToStructure<PowerOffInfo>(info);

                    var e = new PowerOffEventArgs()
                    {
                        Reason = (PowerOffReason)infoInner.reason,
                        InActiveMode = infoInner.inactiveMode,
                        OffType = (PowerOffType)infoInner.offType
                    };
                    enteringPowerOffHandlers?.Invoke(null, e);

                    return 0;
                }
                );

            Interop.Deviced.device_power_subscribe_poweroff_event(enteringPowerOffListener, data);

            return;
        }

        private static void StopEnteringPowerOffEventListener()
        {
            Interop.Deviced.device_power_unsubscribe_poweroff_event(enteringPowerOffListener);
        }


        private static event EventHandler<PowerOffEventArgs> enteredPowerOffHandlers;

        /// <summary>
        /// Same scheme, backed by the native post-poweroff subscription rather than the poweroff
        /// event used by EnteringPowerOff.
        /// </summary>
        public static event EventHandler<PowerOffEventArgs> EnteredPowerOff
        {
            add
            {
                lock (s_lock)
                {
                    if (enteredPowerOffHandlers == null)
                    {
                        StartEnternedPowerOffEventListener();
                    }
                    enteredPowerOffHandlers += value;
                }
            }
            remove
            {
                lock (s_lock)
                {
                    enteredPowerOffHandlers -= value;
                    if (enteredPowerOffHandlers == null)
                    {
                        StopEnteredPowerOffEventListener();
                    }
                }
            }
        }

        private static void StartEnternedPowerOffEventListener()
        {
            IntPtr data = IntPtr.Zero;

            enteredPowerOffListener = new Interop.Deviced.PowerOffCb(
                (info, userData) =>
                {
                    var infoInner = Marshal.PtrToStructure<PowerOffInfo>(info);

                    // Only Reason is filled for this event. InActiveMode and OffType keep their
                    // default values even though the whole native structure was copied.
                    var e = new PowerOffEventArgs()
                    {
                        Reason = (PowerOffReason)infoInner.reason,
                    };
                    enteredPowerOffHandlers?.Invoke(null, e);

                    return 0;
                }
                );

            Interop.Deviced.device_power_subscribe_post_poweroff(enteredPowerOffListener, data);

            return;
        }

        private static void StopEnteredPowerOffEventListener()
        {
            Interop.Deviced.device_power_unsubscribe_post_poweroff(enteredPowerOffListener);
        }


        private static event EventHandler<PowerOffEventArgs> enterendBackGroundStandbyHandlers;

        /// <summary>
        /// Same scheme, backed by the native standby event subscription, yet it shares the
        /// PowerOffEventArgs type with the power-off events.
        /// </summary>
        public static event EventHandler<PowerOffEventArgs> EnteredBackGroundStandby
        {
            add
            {
                lock (s_lock)
                {
                    if (enterendBackGroundStandbyHandlers == null)
                    {
                        StartEnteredBackGroundStandbyEventListener();
                    }
                    enterendBackGroundStandbyHandlers += value;
                }
            }
            remove
            {
                lock (s_lock)
                {
                    enterendBackGroundStandbyHandlers -= value;
                    if (enterendBackGroundStandbyHandlers == null)
                    {
                        StopEnteredBackGroundStandbyEventListener();
                    }
                }
            }
        }

        private static void StartEnteredBackGroundStandbyEventListener()
        {
            IntPtr data = IntPtr.Zero;

            enteredBackGroundStandbyListener = new Interop.Deviced.PowerOffCb(
                (info, userData) =>
                {
                    var infoInner = Marshal.PtrToStructure<PowerOffInfo>(info);

                    // Fills all three fields, exactly as EnteringPowerOff does.
                    var e = new PowerOffEventArgs()
                    {
                        Reason = (PowerOffReason)infoInner.reason,
                        InActiveMode = infoInner.inactiveMode,
                        OffType = (PowerOffType)infoInner.offType
                    };
                    enterendBackGroundStandbyHandlers?.Invoke(null, e);

                    return 0;
                }
                );

            Interop.Deviced.device_power_subscribe_standby_event(enteredBackGroundStandbyListener, data);

            return;
        }

        private static void StopEnteredBackGroundStandbyEventListener()
        {
            Interop.Deviced.device_power_unsubscribe_standby_event(enteredBackGroundStandbyListener);
        }

        private static event EventHandler<WakeUpEventArgs> powerResumedHandlers;

        /// <summary>
        /// Same scheme, backed by the native wakeup subscription; handlers get the wakeup reason
        /// cast from the raw option.
        /// </summary>
        public static event EventHandler<WakeUpEventArgs> PowerResumed
        {
            add
            {
                lock (s_lock)
                {
                    if (powerResumedHandlers == null)
                    {
                        StartPowerResumedEventListener();
                    }
                    powerResumedHandlers += value;
                }
            }
            remove
            {
                lock (s_lock)
                {
                    powerResumedHandlers -= value;
                    if (powerResumedHandlers == null)
                    {
                        StopPowerResumedEventListener();
                    }
                }
            }
        }

        private static void StartPowerResumedEventListener()
        {
            IntPtr data = IntPtr.Zero;

            powerResumedListener = new Interop.Deviced.WakeUpCb(
                (option, userData) =>
                {
                    // The cast does not validate option, so a value outside PowerWakeupReason's
                    // named members is passed on unchanged.
                    var e = new WakeUpEventArgs() { Reason = (PowerWakeupReason)option };
                    powerResumedHandlers?.Invoke(null, e);

                    return 0;
                }
                );

            Interop.Deviced.device_power_subscribe_wakeup(powerResumedListener, data);

            return;
        }

        private static void StopPowerResumedEventListener()
        {
            Interop.Deviced.device_power_unsubscribe_wakeup(powerResumedListener);
        }

        private static event EventHandler<WakeUpEventArgs> powerResumingHandlers;

        /// <summary>
        /// Same as PowerResumed, but registered with the native early-wakeup subscription.
        /// </summary>
        public static event EventHandler<WakeUpEventArgs> PowerResuming
        {
            add
            {
                lock (s_lock)
                {
                    if (powerResumingHandlers == null)
                    {
                        StartPowerResumingEventListener();
                    }
                    powerResumingHandlers += value;
                }
            }
            remove
            {
                lock (s_lock)
                {
                    powerResumingHandlers -= value;
                    if (powerResumingHandlers == null)
                    {
                        StopPowerResumingEventListener();
                    }
                }
            }
        }

        private static void StartPowerResumingEventListener()
        {
            IntPtr data = IntPtr.Zero;

            powerResumingListener = new Interop.Deviced.WakeUpCb(
                (option, userData) =>
                {
                    var e = new WakeUpEventArgs() { Reason = (PowerWakeupReason)option };
                    powerResumingHandlers?.Invoke(null, e);

                    return 0;
                }
                );

            Interop.Deviced.device_power_subscribe_early_wakeup(powerResumingListener, data);

            return;
        }

        private static void StopPowerResumingEventListener()
        {
            Interop.Deviced.device_power_unsubscribe_early_wakeup(powerResumingListener);
        }

        private static event EventHandler<WakeUpEventArgs> wakenUpHandlers;

        /// <summary>
        /// Same wakeup handling, registered with the native post-wakeup subscription.
        /// </summary>
        public static event EventHandler<WakeUpEventArgs> WakenUp
        {
            add
            {
                lock (s_lock)
                {
                    if (wakenUpHandlers == null)
                    {
                        StartWakenUpEventListener();
                    }
                    wakenUpHandlers += value;
                }
            }
            remove
            {
                lock (s_lock)
                {
                    wakenUpHandlers -= value;
                    if (wakenUpHandlers == null)
                    {
                        StopWakenUpEventListener();
                    }
                }
            }
        }

        private static void StartWakenUpEventListener()
        {
            IntPtr data = IntPtr.Zero;

            wakenUpListener = new Interop.Deviced.WakeUpCb(
                (option, userData) =>
                {
                    var e = new WakeUpEventArgs() { Reason = (PowerWakeupReason)option };
                    wakenUpHandlers?.Invoke(null, e);

                    return 0;
                }
                );

            Interop.Deviced.device_power_subscribe_post_wakeup(wakenUpListener, data);

            return;
        }

        private static void StopWakenUpEventListener()
        {
            Interop.Deviced.device_power_unsubscribe_post_wakeup(wakenUpListener);
        }

        private static event EventHandler<WakeUpEventArgs> wakingUpHandlers;

        /// <summary>
        /// Same wakeup handling, registered with the native pre-wakeup subscription.
        /// </summary>
        public static event EventHandler<WakeUpEventArgs> WakingUp
        {
            add
            {
                lock (s_lock)
                {
                    if (wakingUpHandlers == null)
                    {
                        StartWakingUpEventListener();
                    }
                    wakingUpHandlers += value;
                }
            }
            remove
            {
                lock (s_lock)
                {
                    wakingUpHandlers -= value;
                    if (wakingUpHandlers == null)
                    {
                        StopWakingUpEventListener();
                    }
                }
            }
        }

        private static void StartWakingUpEventListener()
        {
            IntPtr data = IntPtr.Zero;

            wakingUpListener = new Interop.Deviced.WakeUpCb(
                (option, userData) =>
                {
                    var e = new WakeUpEventArgs() { Reason = (PowerWakeupReason)option };
                    wakingUpHandlers?.Invoke(null, e);

                    return 0;
                }
                );

            Interop.Deviced.device_power_subscribe_pre_wakeup(wakingUpListener, data);

            return;
        }

        private static void StopWakingUpEventListener()
        {
            Interop.Deviced.device_power_unsubscribe_pre_wakeup(wakingUpListener);
        }

        /// <summary>
        /// Forwards both arguments and returns the native result as a bool. It neither reads nor
        /// changes any of the subscriptions above.
        /// </summary>
        public static bool CheckWakeupState(PowerWakeupState state, PowerWakeupReason reason)
        {
            return Interop.Deviced.check_wakeup_state(state, reason);
        }
    }
}
