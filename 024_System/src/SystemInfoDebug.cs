/*
 * Imports one parameterless system-info debug routine that returns nothing.
 */
using System.Runtime.InteropServices;

internal static partial class Interop
{
    internal static partial class SystemInfoDebug
    {
        [DllImport(Interop.Libraries.SystemInfo, EntryPoint = "system_info_debug")]
        internal extern static void system_info_debug();
    }
}
