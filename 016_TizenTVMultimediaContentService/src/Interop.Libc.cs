/*
 * Binds the C library free, which the interop string wrappers use to release native strings after
 * copying them.
 */
using System.Runtime.InteropServices;

namespace Tizen.TV.Multimedia.ContentService
{
    internal static partial class Interop
    {
        internal static partial class Libc
        {
            [DllImport("libc.so.6", EntryPoint = "free", CallingConvention = CallingConvention.Cdecl)]
            internal static extern int Free(System.IntPtr ptr);
        }
    }
}
