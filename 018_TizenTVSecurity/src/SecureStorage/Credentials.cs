/*
 * Sequential, 8-byte-packed credential record filled by ss_init_credential: a byte-packed major
 * and minor version pair, a module id and two 64-bit UUID parts.
 */
using System.Runtime.InteropServices;

namespace Tizen.TV.Security.SecureStorage
{
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct Credentials
    {
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ver_info
        {
            [MarshalAs(UnmanagedType.U4)]
            uint ver_major;
            [MarshalAs(UnmanagedType.U4)]
            uint ver_minor;
        }

        public ver_info version;
        public uint module_id;
        public ulong UUID1;
        public ulong UUID2;
    };
}
