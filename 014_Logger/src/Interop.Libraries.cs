/*
 * Holds the absolute path of the native library that every logger DllImport loads.
 */
using System.Runtime.CompilerServices;

internal static partial class Interop
{
    internal static partial class Libraries
    {
        public const string Logger = "/usr/lib/libCLogger.so";
    }
}
