using System;

namespace Tizen.TV.HaloBinder
{
    class TextScrollHandle :BaseHandle
    {
        private TextHandle textHandle;
        internal TextScrollHandle(IntPtr cPtr, TextHandle handle) : base(cPtr)
        {
            textHandle = handle;
        }

        internal TextHandle GetTextHandle()
        {
            return textHandle;
        }

        protected override bool ReleaseHandle()
        {
            if (textHandle != null)
            {
                textHandle.SetScrollHandle(null);
            }

            ActorInterop.native_actor_destroy(handle);
            GlibInterop.native_g_object_unref(handle);

            base.ReleaseHandle();
            return true;
        }
    }
}
