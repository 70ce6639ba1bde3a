/*
 * Absolute path of the shared library loaded by every AppDrm import.
 */
namespace Tizen.TV.Security.AppDrm
{
    internal class Library
    {
        internal const string Name = "/usr/lib/libappdrm.so.0";
    }
}
