/*
 * Binds GetInputDeviceType from libvdwinutil.so.0; it takes a native device-name pointer and
 * returns an int.
 */
using System;
using System.Runtime.InteropServices;
internal static partial class Interop
{
    internal static partial class KeyUtil
    {
        [DllImport(Libraries.Vdwinutil, EntryPoint = "GetInputDeviceType")]
        internal static extern int GetInputDeviceType(IntPtr deviceName);
    }
}
