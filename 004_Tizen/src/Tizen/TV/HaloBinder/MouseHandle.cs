/*
 * Pointer event wrapper that connects no signals of its own. It counts as valid only while its
 * pointer is nonzero, and release just zeroes that pointer without freeing anything native.
 */
using System;

namespace Tizen.TV.HaloBinder
{
    /// <summary>
    /// Mouse (AKA Pointer) event handle
    /// </summary>
    internal class MouseHandle : EventHandle
    {
        // Keeps the monitor's native callback reachable while the actor lives.
        internal NativeCallback Callback;
        public MouseHandle(ActorHandle handle) : base(handle)
        {
        }

        public override bool IsInvalid {
            get{
                bool invalid = false;
                if (handle == IntPtr.Zero)
                    invalid = true;
                return invalid;
            }
        }

        protected override bool ReleaseHandle(){
            if(handle != IntPtr.Zero)
                SetHandle (IntPtr.Zero);
            return true;
        }
    }
}
