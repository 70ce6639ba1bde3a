/*
 * Native bitmap handle that may carry a content handle set by derived classes; callers check
 * IsContentImagevalid before using GetContentHandle.
 */
using System;

namespace Tizen.TV.HaloBinder
{
    internal class BitmapHandle : BaseHandle
    {
        protected ContentHandle contentHandle;
        public BitmapHandle(IntPtr cPtr) : base(cPtr)
        {
        }

        public bool IsContentImagevalid()
        {
            // False when no content handle was set or when it holds a zero pointer.
            bool success = false;
            if (contentHandle != null)
            {
                success = !contentHandle.IsInvalid;
            }
            return success;
        }

        public ContentHandle GetContentHandle()
        {
            return contentHandle;
        }

        protected override bool ReleaseHandle()
        {
            contentHandle = null;
            base.ReleaseHandle();
            return true;
        }
    }
}
