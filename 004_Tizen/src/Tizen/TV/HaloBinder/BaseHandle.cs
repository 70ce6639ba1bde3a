/*
 * Base SafeHandle for the native wrappers. Zero means invalid, and the finalizer is suppressed so
 * release happens only through Dispose. Release must run on the main thread.
 */
using Tizen.TV.HaloBinder;
using System;
using System.Runtime.InteropServices;
using System.Linq.Expressions;

namespace Tizen.TV.HaloBinder
{
    internal class BaseHandle : SafeHandle
    {

        internal BaseHandle(IntPtr cPtr) : base(IntPtr.Zero, true)
        {
            SetHandle(cPtr);
            GC.SuppressFinalize(this);
        }

        public override bool IsInvalid
        {
            get { return handle == IntPtr.Zero; }
        }

        protected override bool ReleaseHandle()
        {
            MainThread.Instance.ThrowIfNotCurrent();
            SetHandle(IntPtr.Zero);
            return true;
        }
    }
}
