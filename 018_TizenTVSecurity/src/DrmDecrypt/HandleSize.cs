/*
 * Sequential, 8-byte-packed mirror of the native handle, size and tz_enabled record.
 */
using System.Runtime.InteropServices;

namespace Tizen.TV.Security.DrmDecrypt
{
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct HandleSize
    {
        public uint handle;
        public uint size;
        public if_tz_enabled tz_enabled;
    }
}
