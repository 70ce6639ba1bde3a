/*
 * Base for event wrappers that connect managed callbacks to GLib signals on an actor: the signal
 * name comes from the EventType, and the id that g_signal_connect_data returns is the one a later
 * disconnect needs.
 */
using System;

namespace Tizen.TV.HaloBinder
{
    internal abstract class EventHandle : BaseHandle
    {
        internal ActorHandle actorHandle;
        /// <summary>
        /// The base handle gets a fixed pointer; every signal call targets actorHandle instead.
        /// </summary>
        internal EventHandle(ActorHandle handle) : base(new IntPtr(1))
        {
            actorHandle = handle;
        }

        protected void RemoveFromNative(uint id)
        {
            GlibInterop.native_g_signal_handler_disconnect(actorHandle, id);
        }

        protected uint AddToNative(EventType type, NativeCallback nativeCallback)
        {
            string typeToStr = EventHandlerInterop.getEventString(type);
            return GlibInterop.native_g_signal_connect_data(actorHandle, typeToStr, nativeCallback, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero);
        }

        protected override bool ReleaseHandle()
        {
            base.ReleaseHandle();
            return true;
        }
    }
}
