/*
 * Owns a native color and frees it on release, before the base clears the stored pointer.
 */
using System;

namespace Tizen.TV.HaloBinder
{
    internal class ColorHandle:BaseHandle
    {
        public ColorHandle(IntPtr cPtr) : base(cPtr)
        {
        }

        protected override bool ReleaseHandle()
        {
            ColorInterop.native_color_free(handle);

            base.ReleaseHandle();

            return true;
        }
    }
}
