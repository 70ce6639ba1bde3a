/*
 * Imports one routine that releases native data by pointer; do not use the pointer afterwards.
 */
using System;
using System.Runtime.InteropServices;


internal static partial class Interop
{
    internal static class CommonBridge
    {
        [DllImport(Interop.Libraries.CommonBridge, EntryPoint = "free_native_data")]
        internal static extern void free_native_data(IntPtr data);
    }
}
