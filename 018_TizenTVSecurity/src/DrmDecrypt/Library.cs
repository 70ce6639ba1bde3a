/*
 * Absolute path of the shared library loaded by every DrmDecrypt import.
 */
namespace Tizen.TV.Security.DrmDecrypt
{
    internal class Library
    {
        internal const string Name = "/usr/lib/libdrmdecrypt.so.0";
    }
}
