/*
 * Exposes an actor's key press, key release and key focus notifications as managed events. The
 * constructor creates a KeyboardHandle for the actor, records it on the actor's handle so it is
 * released with the actor, and subscribes to the handle's keyboard and focus notifications.
 * Handlers are stored per event kind in two arrays indexed by enum value. The first handler for a
 * kind asks the handle to register with native code, and removing the last one deregisters it. A
 * native event arrives with an index that picks a slot, and is passed on with event data read from
 * the native event. Every event accessor and focus method requires the main thread and a monitor
 * that is not disposed.
 */
using System;

namespace Tizen.TV.HaloBinder
{
    /// <summary>
    /// KeyBoardMonitor class inherited from EventMonitor
    /// </summary>
    public class KeyBoardMonitor : EventMonitor<KeyBoardEventArgs>
    {
        /// <summary>
        /// One multicast delegate per KeyEventType value; a null slot means there is no handler and
        /// no native registration for that kind.
        /// </summary>
        private readonly NativeEventHandler<KeyBoardEventArgs>[] keyBoardEvent;
        /// <summary>
        /// Same scheme for KeyFocusEventType values, holding plain EventHandler delegates.
        /// </summary>
        private readonly EventHandler[] keyBoardFocusEvent;

        /// <summary>
        /// Constructor to initialise member varaibles
        /// </summary>
        /// <param name="actor"></param>
        public KeyBoardMonitor(Actor actor)
        {
            if (actor != null)
            {
                // The keyboard handle is built around the actor's native handle, which is later
                // reached through eventHandle.actorHandle.
                eventHandle = new KeyboardHandle(actor.baseHandle as ActorHandle);
            }
            else
            {
                // Suppressing finalization first keeps the finalizer from running Dispose on this
                // partly built monitor, which has no event handle.
                GC.SuppressFinalize(this);
                throw new InvalidOperationException("Actor is NULL");
            }

            // Sized by the KeyLast members, so every enum value below them is a valid index.
            keyBoardEvent = (new NativeEventHandler<KeyBoardEventArgs>[(int)KeyEventType.KeyLast]);
            keyBoardFocusEvent = (new EventHandler[(int)KeyFocusEventType.KeyLast]);

            ActorHandle tempActorHandle = actor.baseHandle as ActorHandle;
            // Registering the handle on the actor makes ActorHandle.ReleaseHandle dispose it when
            // the actor is released.
            tempActorHandle.setKeyBoardHandle(eventHandle);

            KeyboardHandle keyBoardEventHandle = eventHandle as KeyboardHandle;
            keyBoardEventHandle.NativeKeyboard += new KeyEvent(OnKeyEvent);
            keyBoardEventHandle.NativeKeyboardFocus += new KeyFocusEvent(OnKeyFocusNativeEvent);
        }

        /// <summary>
        /// Core Dispose method to dispose KeyBoardMonitor Object
        /// </summary>
        /// <param name="paramDisposing">boolean to check if Disposal managed/unmanaged resources</param>
        protected override void Dispose(bool paramDisposing)
        {
            if (disposed)
            {
                return;
            }

            // Unsubscribes before the base class disposes or queues the handle, so no further
            // native keyboard notification reaches this monitor. Removing a newly created delegate
            // works because delegates compare equal by target and method.
            KeyboardHandle disposeHandle = eventHandle as KeyboardHandle;
            //Unregister event handler
            disposeHandle.NativeKeyboard -= new KeyEvent(OnKeyEvent);
            disposeHandle.NativeKeyboardFocus -= new KeyFocusEvent(OnKeyFocusNativeEvent);
            base.Dispose(paramDisposing);

        }

        /// <summary>
        /// Method to handle keyboard event
        /// </summary>
        /// <param name="tempEventHandle"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        private bool OnKeyEvent(BaseHandle tempEventHandle, int index)
        {
            // The index comes from the keyboard handle and selects the KeyEventType slot. The
            // result is the handler's return value, or false when the slot is empty.
            bool success = false;
            success = EmitEvent(tempEventHandle, keyBoardEvent[index]);
            return success;
        }

        /// <summary>
        /// Method to emit event
        /// </summary>
        /// <param name="tempEventHandle"></param>
        /// <param name="delegateHandler"></param>
        /// <returns></returns>
        private bool EmitEvent(BaseHandle tempEventHandle, NativeEventHandler<KeyBoardEventArgs> delegateHandler)
        {
            bool success = false;
            if (delegateHandler == null)
            {
                return success;
            }

            // Event data is read from the native event only when a handler exists; with several
            // handlers combined, the last one's return value is the result.
            KeyBoardEventArgs e = new KeyBoardEventArgs(tempEventHandle);
            success = delegateHandler(this, e);
            return success;
        }

        /// <summary>
        /// Method to subscribe call back
        /// </summary>
        /// <param name="type"></param>
        /// <param name="eventType"></param>
        /// <param name="handler"></param>
        private void RegisterNativeCallback(EventType type, KeyEventType eventType, NativeEventHandler<KeyBoardEventArgs> handler)
        {
            // Only the first handler for a kind triggers native registration; later handlers are
            // just combined into the slot.
            if (keyBoardEvent[(int)eventType] == null)
            {
                KeyboardHandle keyBoardEventHandle = eventHandle as KeyboardHandle;
                keyBoardEventHandle.RegisterToNative(type, eventType);
            }

            NativeEventHandler<KeyBoardEventArgs>[] tmphandler = keyBoardEvent;

            // Delegate.Combine appends the handler, so handlers run in subscription order;
            // tmphandler refers to the same array, not a copy.
            keyBoardEvent[(int)eventType] = (NativeEventHandler<KeyBoardEventArgs>)System.Delegate.Combine(tmphandler[(int)eventType], handler);
        }

        /// <summary>
        /// Method to subscribe Key focus call back
        /// </summary>
        /// <param name="type"></param>
        /// <param name="eventType"></param>
        /// <param name="handler"></param>
        private void RegisterFocusNativeCallback(EventType type, KeyFocusEventType eventType, EventHandler handler)
        {

            if (keyBoardFocusEvent[(int)eventType] == null)
            {
                KeyboardHandle keyBoardEventHandle = eventHandle as KeyboardHandle;
                keyBoardEventHandle.RegisterFocusToNative(type, eventType);

            }

            EventHandler[] tmphandler = keyBoardFocusEvent;
            keyBoardFocusEvent[(int)eventType] = (EventHandler)System.Delegate.Combine(tmphandler[(int)eventType], handler);
        }

        /// <summary>
        /// Method to unsubscribe call back
        /// </summary>
        /// <param name="eventIndex"></param>
        /// <param name="handler"></param>
        private void UnRegisterNativeCallback(int eventIndex, NativeEventHandler<KeyBoardEventArgs> handler)
        {
            // Removing from an empty slot does nothing, and removing an unknown handler leaves the
            // slot unchanged.
            if (keyBoardEvent[eventIndex] != null)
            {
                //Unregister event handler
                keyBoardEvent[eventIndex] -= handler;

                // Once the last handler is gone the native registration is dropped, so a later add
                // registers again.
                if (keyBoardEvent[eventIndex] == null)
                {
                    KeyboardHandle keyBoardEventHandle = eventHandle as KeyboardHandle;
                    keyBoardEventHandle.DeRegisterFromNative(eventIndex);
                }
            }
        }

        /// <summary>
        /// Method to unsubscribe focus call back
        /// </summary>
        /// <param name="eventIndex"></param>
        /// <param name="handler"></param>
        private void UnRegisterFocusNativeCallback(int eventIndex, EventHandler handler)
        {
            if (keyBoardFocusEvent[eventIndex] != null)
            {
                //Unregister event handler
                keyBoardFocusEvent[eventIndex] -= handler;

                // Same rule for focus slots: removing the last handler deregisters from native
                // code.
                if (keyBoardFocusEvent[eventIndex] == null)
                {
                    KeyboardHandle keyBoardEventHandle = eventHandle as KeyboardHandle;
                    keyBoardEventHandle.DeRegisterFocusFromNative(eventIndex);
                }
            }
        }

        /// <summary>
        /// EventHandler for actor's KeyPressedEvent
        /// </summary>
        public event NativeEventHandler<KeyBoardEventArgs> Pressed
        {
            add
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();

                // Passes both the EventType used for native registration and the KeyEventType used
                // as the array index.
                RegisterNativeCallback(EventType.KeyPress, KeyEventType.KeyPress, value);
            }

            remove
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();
                UnRegisterNativeCallback((int)KeyEventType.KeyPress, value);
            }
        }

        /// <summary>
        /// EventHandler for actor's KeyReleasedEvent
        /// </summary>
        public event NativeEventHandler<KeyBoardEventArgs> Released
        {
            add
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();

                RegisterNativeCallback(EventType.KeyRelease, KeyEventType.KeyRelease, value);
            }

            remove
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();
                UnRegisterNativeCallback((int)KeyEventType.KeyRelease, value);
            }
        }

        /// <summary>
        /// Method to grab key focus
        /// </summary>
        public void GrabKeyFocus()
        {
            MainThread.Instance.ThrowIfNotCurrent();
            ThrowIfDisposed();
            // An invalid actor handle makes this a silent no-op.
            if (!eventHandle.actorHandle.IsInvalid)
            {
                ActorInterop.native_actor_grab_key_focus(eventHandle.actorHandle);
            }
        }
        /// <summary>
        /// Method to ungrab key focus
        /// </summary>
        public void UnGrabKeyFocus()
        {
            MainThread.Instance.ThrowIfNotCurrent();
            ThrowIfDisposed();
            if (!eventHandle.actorHandle.IsInvalid)
            {
                // Focus is released by handing it to the stage itself, so this works only on the
                // actor that holds focus and throws otherwise; an invalid actor handle is silently
                // ignored.
                bool hasKeyFocus = ActorInterop.native_actor_has_key_focus(eventHandle.actorHandle);
                if (hasKeyFocus)
                {
                    IntPtr stage = ActorInterop.native_actor_get_stage(eventHandle.actorHandle);
                    StageInterop.native_stage_set_key_focus(stage, stage);
                }
                else
                {
                    throw new InvalidOperationException("Can not call UnGrab on unfocussed Actor");
                }
            }
        }
        /// <summary>
        /// EventHandler to emit the event
        /// </summary>
        /// <param name="delegateHandler"></param>
        private void EmitFocusEvent(EventHandler delegateHandler)
        {
            if (delegateHandler == null)
            {
                return;
            }

            // Focus events carry no data, so a fresh empty EventArgs is sent.
            delegateHandler(this, new EventArgs());
        }

        private void OnKeyFocusNativeEvent(int index)
        {
            // The index is a KeyFocusEventType value supplied by the keyboard handle.
            EmitFocusEvent(keyBoardFocusEvent[index]);
        }

        /// <summary>
        /// EventHandler for actor's key focus in event
        /// </summary>
        public event EventHandler FocusIn
        {
            add
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();

                // The first FocusIn handler registers the focus-in kind natively; FocusOut works
                // the same way with its own slot.
                RegisterFocusNativeCallback(EventType.KeyFocusIn, KeyFocusEventType.KeyFocusIn, value);
            }

            remove
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();
                UnRegisterFocusNativeCallback((int)KeyFocusEventType.KeyFocusIn, value);
            }
        }

        /// <summary>
        /// EventHandler for actor's key focus out event
        /// </summary>
        public event EventHandler FocusOut
        {
            add
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();

                RegisterFocusNativeCallback(EventType.KeyFocusOut, KeyFocusEventType.KeyFocusOut, value);
            }

            remove
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();
                UnRegisterFocusNativeCallback((int)KeyFocusEventType.KeyFocusOut, value);
            }
        }
    }
}
