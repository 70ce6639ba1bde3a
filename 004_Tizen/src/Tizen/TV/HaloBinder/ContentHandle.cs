/*
 * Content wrapper whose release adds nothing, leaving all cleanup to the GobjectHandle base.
 */
using System;

namespace Tizen.TV.HaloBinder
{
    internal class ContentHandle : GobjectHandle
    {
        public ContentHandle(IntPtr cPtr) : base(cPtr)
        {

        }

        protected override bool ReleaseHandle()
        {
            base.ReleaseHandle();
            return true;
        }
    }
}
