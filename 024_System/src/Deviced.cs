/*
 * Binds the device power library: requesting poweroff or reboot, reading and setting the power
 * state and wakeup reason, locking a state, and subscribing to poweroff, standby, wakeup and
 * state-change notifications. Each subscribe import has a matching unsubscribe import that takes
 * only the callback. Some subscribe calls take a typed delegate, which the marshaller turns into a
 * native function pointer. Others take a raw IntPtr that the caller builds, for example with
 * Marshal.GetFunctionPointerForDelegate. Either way, keep the managed delegate referenced for as
 * long as it is registered, because a collected delegate leaves native code holding a dangling
 * pointer.
 */
using System;
using System.Runtime.InteropServices;


internal static partial class Interop
{
    internal static partial class Deviced
    {
        /// <summary>
        /// Cdecl callback shape used by the post-poweroff subscription and the poweroff and standby
        /// event subscriptions. info is an opaque native pointer, data is the pointer given at
        /// subscribe time, and an int is returned to native code.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate int PowerOffCb(IntPtr info, IntPtr data);

        /// <summary>
        /// Callback for the state-change and pre-state-change subscriptions. option arrives as a
        /// plain int, so any mapping to PowerState is left to the handler.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate int PowerStateChangedCb(int option, IntPtr data);

        /// <summary>
        /// Callback shared by the early, pre, normal and post wakeup subscriptions. It has the same
        /// int option and data pointer shape as PowerStateChangedCb.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate int WakeUpCb(int option, IntPtr data);

        /// <summary>
        /// MarshalAs I1 makes the return a one-byte value; without it, the default bool marshalling
        /// would read a four-byte BOOL. Both enum arguments pass by value as their underlying
        /// integer type.
        /// </summary>
        [DllImport(Interop.Libraries.Deviced, EntryPoint = "check_wakeup_state", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        internal static extern bool check_wakeup_state(Tizen.TV.System.Manager.PowerWakeupState state, Tizen.TV.System.Manager.PowerWakeupReason reason);

        /// <summary>
        /// The reason here is a bare int, unlike device_power_set_wakeup_reason, which takes the
        /// PowerWakeupReason enum.
        /// </summary>
        [DllImport(Interop.Libraries.Deviced, EntryPoint = "device_power_request_poweroff", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int device_power_request_poweroff(int reason);

        [DllImport(Interop.Libraries.Deviced, EntryPoint = "device_power_request_reboot", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int device_power_request_reboot(int reason);

        /// <summary>
        /// cb is a raw function pointer rather than a delegate. The caller creates it and keeps the
        /// source delegate alive until it passes the same pointer to
        /// device_power_unsubscribe_poweroff.
        /// </summary>
        [DllImport(Interop.Libraries.Deviced, EntryPoint = "device_power_subscribe_poweroff", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int device_power_subscribe_poweroff(IntPtr cb, IntPtr data);

        [DllImport(Interop.Libraries.Deviced, EntryPoint = "device_power_unsubscribe_poweroff", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int device_power_unsubscribe_poweroff(IntPtr cb);

        /// <summary>
        /// Passing a PowerOffCb lets the marshaller build the native thunk. Keep that delegate
        /// instance referenced and pass it again to device_power_unsubscribe_post_poweroff.
        /// </summary>
        [DllImport(Interop.Libraries.Deviced, EntryPoint = "device_power_subscribe_post_poweroff", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int device_power_subscribe_post_poweroff(PowerOffCb cb, IntPtr data);

        [DllImport(Interop.Libraries.Deviced, EntryPoint = "device_power_unsubscribe_post_poweroff", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int device_power_unsubscribe_post_poweroff(PowerOffCb cb);

        [DllImport(Interop.Libraries.Deviced, EntryPoint = "device_power_subscribe_standby", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int device_power_subscribe_standby(IntPtr cb, IntPtr data);

        [DllImport(Interop.Libraries.Deviced, EntryPoint = "device_power_unsubscribe_standby", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int device_power_unsubscribe_standby(IntPtr cb);

        /// <summary>
        /// Each of the four wakeup phases (early, pre, normal and post) has its own subscribe and
        /// unsubscribe pair, all sharing the WakeUpCb shape.
        /// </summary>
        [DllImport(Interop.Libraries.Deviced, EntryPoint = "device_power_subscribe_early_wakeup", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int device_power_subscribe_early_wakeup(WakeUpCb cb, IntPtr data);

        [DllImport(Interop.Libraries.Deviced, EntryPoint = "device_power_unsubscribe_early_wakeup", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int device_power_unsubscribe_early_wakeup(WakeUpCb cb);

        [DllImport(Interop.Libraries.Deviced, EntryPoint = "device_power_subscribe_pre_wakeup", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int device_power_subscribe_pre_wakeup(WakeUpCb cb, IntPtr data);

        [DllImport(Interop.Libraries.Deviced, EntryPoint = "device_power_unsubscribe_pre_wakeup", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int device_power_unsubscribe_pre_wakeup(WakeUpCb cb);

        [DllImport(Interop.Libraries.Deviced, EntryPoint = "device_power_subscribe_wakeup", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int device_power_subscribe_wakeup(WakeUpCb cb, IntPtr data);

        [DllImport(Interop.Libraries.Deviced, EntryPoint = "device_power_unsubscribe_wakeup", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int device_power_unsubscribe_wakeup(WakeUpCb cb);

        [DllImport(Interop.Libraries.Deviced, EntryPoint = "device_power_subscribe_post_wakeup", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int device_power_subscribe_post_wakeup(WakeUpCb cb, IntPtr data);

        [DllImport(Interop.Libraries.Deviced, EntryPoint = "device_power_unsubscribe_post_wakeup", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int device_power_unsubscribe_post_wakeup(WakeUpCb cb);

        /// <summary>
        /// user_data is an opaque pointer handed to native code alongside the delegate.
        /// </summary>
        [DllImport(Interop.Libraries.Deviced, EntryPoint = "device_power_subscribe_state_changed", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int device_power_subscribe_state_changed(PowerStateChangedCb cb, IntPtr user_data);

        [DllImport(Interop.Libraries.Deviced, EntryPoint = "device_power_unsubscribe_state_changed", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int device_power_unsubscribe_state_changed(PowerStateChangedCb cb);

        [DllImport(Interop.Libraries.Deviced, EntryPoint = "device_power_subscribe_pre_state_changed", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int device_power_subscribe_pre_state_changed(PowerStateChangedCb cb, IntPtr user_data);

        [DllImport(Interop.Libraries.Deviced, EntryPoint = "device_power_unsubscribe_pre_state_changed", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int device_power_unsubscribe_pre_state_changed(PowerStateChangedCb cb);

        /// <summary>
        /// force is an int flag rather than a bool, so the caller chooses the exact integer sent.
        /// </summary>
        [DllImport(Interop.Libraries.Deviced, EntryPoint = "device_power_set_state", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int device_power_set_state(Tizen.TV.System.Manager.PowerState state, int force);

        /// <summary>
        /// The native return is taken straight as a PowerState with no range check. An unexpected
        /// native value therefore yields an undefined enum value rather than an error.
        /// </summary>
        [DllImport(Interop.Libraries.Deviced, EntryPoint = "device_power_get_state", CallingConvention = CallingConvention.Cdecl)]
        internal static extern Tizen.TV.System.Manager.PowerState device_power_get_state();

        [DllImport(Interop.Libraries.Deviced, EntryPoint = "device_power_set_wakeup_reason", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int device_power_set_wakeup_reason(Tizen.TV.System.Manager.PowerWakeupReason reason);

        [DllImport(Interop.Libraries.Deviced, EntryPoint = "device_power_get_wakeup_reason", CallingConvention = CallingConvention.Cdecl)]
        internal static extern Tizen.TV.System.Manager.PowerWakeupReason device_power_get_wakeup_reason();

        /// <summary>
        /// Returns an int rather than a bool, so the caller decides how to read nonzero values.
        /// </summary>
        [DllImport(Interop.Libraries.Deviced, EntryPoint = "device_power_is_master_power_on", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int device_power_is_master_power_on();

        [DllImport(Interop.Libraries.Deviced, EntryPoint = "device_power_get_wakeup_count", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int device_power_get_wakeup_count();

        /// <summary>
        /// Lock, unlock and lock-count all key on a PowerState. Only the lock takes an int timeout.
        /// </summary>
        [DllImport(Interop.Libraries.Deviced, EntryPoint = "device_power_lock_state", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int device_power_lock_state(Tizen.TV.System.Manager.PowerState powerState, int timeoutms);

        [DllImport(Interop.Libraries.Deviced, EntryPoint = "device_power_unlock_state", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int device_power_unlock_state(Tizen.TV.System.Manager.PowerState powerState);

        [DllImport(Interop.Libraries.Deviced, EntryPoint = "device_power_get_lock_count", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int device_power_get_lock_count(Tizen.TV.System.Manager.PowerState powerState);

        /// <summary>
        /// These power_* imports form a second family beside the device_power_* ones, using an int
        /// option and raw IntPtr callbacks.
        /// </summary>
        [DllImport(Interop.Libraries.Deviced, EntryPoint = "power_request_poweroff", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int power_request_poweroff(int option);

        [DllImport(Interop.Libraries.Deviced, EntryPoint = "power_request_restart", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int power_request_restart(int option);

        [DllImport(Interop.Libraries.Deviced, EntryPoint = "power_subscribe_poweroff", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int power_subscribe_poweroff(IntPtr cb, IntPtr data);

        [DllImport(Interop.Libraries.Deviced, EntryPoint = "power_unsubscribe_poweroff", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int power_unsubscribe_poweroff(IntPtr cb);

        [DllImport(Interop.Libraries.Deviced, EntryPoint = "power_subscribe_standby", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int power_subscribe_standby(IntPtr cb, IntPtr data);

        [DllImport(Interop.Libraries.Deviced, EntryPoint = "power_unsubscribe_standby", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int power_unsubscribe_standby(IntPtr cb);

        /// <summary>
        /// onoff is a bare int with no enum, so the native library alone fixes what each value
        /// means.
        /// </summary>
        [DllImport(Interop.Libraries.Deviced, EntryPoint = "device_set_screen_state", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int device_set_screen_state(int onoff);

        /// <summary>
        /// These _event variants differ in callback type. The pre-state-change one takes a raw
        /// IntPtr, while the poweroff and standby ones take PowerOffCb delegates, even though the
        /// plain standby subscription above uses an IntPtr.
        /// </summary>
        [DllImport(Interop.Libraries.Deviced, EntryPoint = "device_power_subscribe_pre_state_changed_event", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int device_power_subscribe_pre_state_changed_event(IntPtr cb, IntPtr data);

        [DllImport(Interop.Libraries.Deviced, EntryPoint = "device_power_unsubscribe_pre_state_changed_event", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int device_power_unsubscribe_pre_state_changed_event(IntPtr cb);

        [DllImport(Interop.Libraries.Deviced, EntryPoint = "device_power_subscribe_poweroff_event", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int device_power_subscribe_poweroff_event(PowerOffCb cb, IntPtr data);

        [DllImport(Interop.Libraries.Deviced, EntryPoint = "device_power_unsubscribe_poweroff_event", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int device_power_unsubscribe_poweroff_event(PowerOffCb cb);

        [DllImport(Interop.Libraries.Deviced, EntryPoint = "device_power_subscribe_standby_event", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int device_power_subscribe_standby_event(PowerOffCb cb, IntPtr data);

        [DllImport(Interop.Libraries.Deviced, EntryPoint = "device_power_unsubscribe_standby_event", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int device_power_unsubscribe_standby_event(PowerOffCb cb);
    }
}
