/*
 * Exposes an actor's mouse press, release, enter, leave, motion and scroll signals as managed
 * events. Each event kind has a slot in mouseEvent and nativeEventId, indexed by the private enum.
 * The first handler for a kind connects the native signal on the actor, with one shared callback
 * and the slot index as user data; removing the last handler disconnects it. When a signal fires,
 * the index in the data pointer picks the slot, and the handlers receive event data read from the
 * native event. Dispose disconnects every signal that still has handlers before the base class
 * releases the event handle.
 */
using System;


namespace Tizen.TV.HaloBinder
{
    /// <summary>
    /// MouseMonitor class inherited from EventMonitor
    /// </summary>
    public class MouseMonitor : EventMonitor<MouseEventArgs>
    {
        #region PublicMethods

        /// <summary>
        /// Values double as array indexes and as the user data passed to native code; Last is the
        /// array length, so new kinds go before it.
        /// </summary>
        private enum MouseEventType
        {
            Pressed = 0,
            Released,
            Enter,
            Leave,
            Hover,
            Wheel,
            Last
        }

        private readonly NativeEventHandler<MouseEventArgs>[] mouseEvent;

        /// <summary>
        /// Signal handler ids from the connect call, needed to disconnect; a slot is meaningful
        /// only while its mouseEvent slot is non-null.
        /// </summary>
        private readonly uint[] nativeEventId;

        /// <summary>
        /// One delegate serves every signal; the field keeps it alive while native code holds it.
        /// </summary>
        private readonly NativeCallback nativeCallback;

        public MouseMonitor(Actor actor)
        {
            // The mouse handle is recorded on the actor handle so it is disposed when the actor is
            // released.
            eventHandle = new MouseHandle(actor.baseHandle as ActorHandle);
            (actor.baseHandle as ActorHandle).setMouseHandle(eventHandle);
            mouseEvent = new NativeEventHandler<MouseEventArgs>[(int)MouseEventType.Last];
            nativeEventId = new uint[(int)MouseEventType.Last];
            // The method group is converted once, so the same delegate instance is passed to every
            // connect call.
            nativeCallback = OnMouseNativeEvent;
            (eventHandle as MouseHandle).Callback = nativeCallback;
        }

        /// <summary>
        /// Core Dispose method to dispose MouseMonitor Object
        /// </summary>
        /// <param name="paramDisposing">boolean to check if Disposal managed/unmanaged resources</param>
        protected override void Dispose(bool paramDisposing)
        {
            if (disposed)
            {
                return;
            }

            // Only slots with handlers have a live connection, so only those ids are disconnected.
            for (int i = 0; i < (int)MouseEventType.Last; i++)
            {
                if (mouseEvent[i] != null)
                {
                    GlibInterop.native_g_signal_handler_disconnect(eventHandle.actorHandle, nativeEventId[i]);
                }
            }
            base.Dispose(paramDisposing);
        }

        /// <summary>
        /// EventHandler for actor's MouseEventPressed
        /// </summary>
        public event NativeEventHandler<MouseEventArgs> Pressed
        {
            add
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();
                // Pressed maps to the native ButtonPress event type, and its enum value is the
                // slot.
                RegisterNativeCallback(EventType.ButtonPress, (int)MouseEventType.Pressed, value);
            }

            remove
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();
                UnRegisterNativeCallback((int)MouseEventType.Pressed, value); ;
            }
        }

        /// <summary>
        /// EventHandler for actor's MouseEventReleased
        /// </summary>
        public event NativeEventHandler<MouseEventArgs> Released
        {
            add
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();
                RegisterNativeCallback(EventType.ButtonRelease, (int)MouseEventType.Released, value);
            }

            remove
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();

                UnRegisterNativeCallback((int)MouseEventType.Released, value); ;
            }
        }

        /// <summary>
        /// EventHandler for actor's MouseEventEntered
        /// </summary>
        public event NativeEventHandler<MouseEventArgs> Enter
        {
            add
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();
                RegisterNativeCallback(EventType.Enter, (int)MouseEventType.Enter, value);

            }

            remove
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();
                UnRegisterNativeCallback((int)MouseEventType.Enter, value); ;
            }
        }

        /// <summary>
        /// EventHandler for actor's MouseEventLeave
        /// </summary>
        public event NativeEventHandler<MouseEventArgs> Leave
        {
            add
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();
                RegisterNativeCallback(EventType.Leave, (int)MouseEventType.Leave, value);
            }

            remove
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();
                UnRegisterNativeCallback((int)MouseEventType.Leave, value); ;
            }
        }

        /// <summary>
        /// EventHandler for actor's MouseEventMotion
        /// </summary>
        public event NativeEventHandler<MouseEventArgs> Hover
        {

            add
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();
                // Hover subscribes to the native Motion event type.
                RegisterNativeCallback(EventType.Motion, (int)MouseEventType.Hover, value);
            }

            remove
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();
                UnRegisterNativeCallback((int)MouseEventType.Hover, value); ;
            }

        }

        /// <summary>
        /// EventHandler for actor's MouseEventWheel
        /// </summary>
        public event NativeEventHandler<MouseEventArgs> Wheel
        {
            add
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();
                // Wheel subscribes to the native Scroll event type, so MouseEventArgs fills
                // ScrollDirection for it.
                RegisterNativeCallback(EventType.Scroll, (int)MouseEventType.Wheel, value);
            }

            remove
            {
                MainThread.Instance.ThrowIfNotCurrent();
                ThrowIfDisposed();

                UnRegisterNativeCallback((int)MouseEventType.Wheel, value);
            }
        }

        /// <summary>
        /// Method to handle mouse callback
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="eventInfo"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        private bool OnMouseNativeEvent(IntPtr obj, IntPtr eventInfo, IntPtr data)
        {
            bool success = false;
            // The data pointer carries back the slot index given at connect time. For example,
            // Wheel connects with data 5, so its events reach mouseEvent[5].
            int eventIndex = data.ToInt32();
            success = EmitEvent(obj, eventInfo, mouseEvent[eventIndex]);

            // The handler's result is returned to the native signal emission; it is false when
            // nobody listens.
            return success;
        }

        /// <summary>
        /// Method to emit event
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="eventInfo"></param>
        /// <param name="delegateHandler"></param>
        /// <returns></returns>
        private bool EmitEvent(IntPtr obj, IntPtr eventInfo, NativeEventHandler<MouseEventArgs> delegateHandler)
        {
            bool success = false;
            if (delegateHandler == null)
            {
                return success;
            }
            // The native event pointer is wrapped in a BaseHandle so MouseEventArgs can read it
            // through the interop calls; with several handlers, the last one's result is returned.
            success = delegateHandler(this, new MouseEventArgs(new BaseHandle(eventInfo)));
            return success;
        }

        /// <summary>
        /// Method to subscribe call back
        /// </summary>
        /// <param name="type"></param>
        /// <param name="eventIndex"></param>
        /// <param name="handler"></param>
        private void RegisterNativeCallback(EventType type, int eventIndex, NativeEventHandler<MouseEventArgs> handler)
        {
            // Only the first handler of a kind connects the native signal; later handlers join the
            // multicast delegate.
            if (mouseEvent[eventIndex] == null)
            {
                IntPtr data = new IntPtr(eventIndex);
                // The signal name comes from getEventString for the given type, and the returned
                // id is stored for the later disconnect.
                nativeEventId[eventIndex] = GlibInterop.native_g_signal_connect_data(eventHandle.actorHandle, EventHandlerInterop.getEventString(type), nativeCallback, data, IntPtr.Zero, IntPtr.Zero);
            }

            mouseEvent[eventIndex] += handler;

        }

        /// <summary>
        /// Method to unsubscribe call back
        /// </summary>
        /// <param name="eventIndex"></param>
        /// <param name="handler"></param>
        private void UnRegisterNativeCallback(int eventIndex, NativeEventHandler<MouseEventArgs> handler)
        {
            // Removing from an empty slot does nothing, and removing an unknown handler leaves the
            // slot as it was.
            if (mouseEvent[eventIndex] != null)
            {
                //Unregister event handler
                mouseEvent[eventIndex] -= handler;

                // When the last handler is removed the signal is disconnected, so a later add
                // connects again with a new id.
                if (mouseEvent[eventIndex] == null)
                {
                    GlibInterop.native_g_signal_handler_disconnect(eventHandle.actorHandle, nativeEventId[eventIndex]);
                }
            }
        }

        #endregion
    }
}
