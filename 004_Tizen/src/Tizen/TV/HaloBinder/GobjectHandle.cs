/*
 * Owns a GObject reference and drops it with g_object_unref when the handle is released, before
 * the base release runs.
 */
using System;

namespace Tizen.TV.HaloBinder
{
    internal class GobjectHandle : BaseHandle
    {
        public GobjectHandle(IntPtr cPtr) : base(cPtr)
        {

        }

        protected override bool ReleaseHandle()
        {
            GlibInterop.native_g_object_unref(handle);
            base.ReleaseHandle();
            return true;
        }
    }
}
