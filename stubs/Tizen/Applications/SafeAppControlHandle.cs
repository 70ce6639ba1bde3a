// Stand-in for the platform's native app-control handle (Tizen.Applications.SafeAppControlHandle) and the app controls built on it.
using System;
using System.Runtime.InteropServices;

namespace Tizen.Applications
{
    // Holds a native app_control of libcapi-appfw-app-control's stand-in: one pointer to its bundle {int count; {char *key, *val} pair[64]}.
    public sealed partial class SafeAppControlHandle : SafeHandle
    {
        public SafeAppControlHandle() : base(Marshal.AllocHGlobal(IntPtr.Size), true)
        {
            Marshal.WriteIntPtr(handle, IntPtr.Zero);
        }

        public override bool IsInvalid => handle == IntPtr.Zero;

        protected override bool ReleaseHandle()
        {
            Marshal.FreeHGlobal(handle);
            return true;
        }
    }

    public partial class AppControl
    {
        private SafeAppControlHandle safeHandle;

        public SafeAppControlHandle SafeAppControlHandle => safeHandle ??= new SafeAppControlHandle();
    }

    public partial class ReceivedAppControl
    {
        // The extra data are the bundle pairs the platform imported into the handle.
        public ReceivedAppControl(SafeAppControlHandle handle)
        {
            IntPtr bundle = Marshal.ReadIntPtr(handle.DangerousGetHandle());
            int count = bundle == IntPtr.Zero ? 0 : Marshal.ReadInt32(bundle);
            for (int i = 0; i < count; i++)
            {
                IntPtr pair = bundle + IntPtr.Size + i * 2 * IntPtr.Size;
                ExtraData.Add(Marshal.PtrToStringUTF8(Marshal.ReadIntPtr(pair)), Marshal.PtrToStringUTF8(Marshal.ReadIntPtr(pair + IntPtr.Size)));
            }
        }
    }
}
