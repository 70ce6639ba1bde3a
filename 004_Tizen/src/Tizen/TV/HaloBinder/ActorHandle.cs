/*
 * Wraps a native actor pointer and takes ownership of its reference. On release it disposes any
 * keyboard and mouse event handles set on it, then destroys the actor and drops that reference.
 */
using System;

namespace Tizen.TV.HaloBinder
{
    internal class ActorHandle : BaseHandle
    {

        private EventHandle keyBoardHandle;

        private EventHandle mouseHandle;

        public ActorHandle(IntPtr cPtr) : base(cPtr)
        {
            if (cPtr != IntPtr.Zero)
            {
                // Sinks the floating reference so that the unref in ReleaseHandle balances it; a
                // zero pointer is left untouched.
                GlibInterop.native_g_object_ref_sink(this);
            }
        }

        internal void setKeyBoardHandle(EventHandle handle)
        {
            keyBoardHandle = handle;
        }

        internal void setMouseHandle(EventHandle handle)
        {
            mouseHandle = handle;
        }

        protected override bool ReleaseHandle()
        {
            if (keyBoardHandle != null)
            {
                keyBoardHandle.Dispose();
            }

            if (mouseHandle != null)
            {
                mouseHandle.Dispose();
            }

            ActorInterop.native_actor_destroy(handle);

            GlibInterop.native_g_object_unref(handle);

            base.ReleaseHandle();

            return true;
        }
    }
}
