/*
 * Bare library name, resolved through the runtime's native library search.
 */
namespace Tizen.TV.Security.SecureStorage
{
    internal class Library
    {
        internal const string Name = "securestorage-client";
    }
}
