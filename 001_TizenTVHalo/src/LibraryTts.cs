/*
 * Holds the native speech library file name used by the interop bindings.
 */
namespace Tizen.TV.Halo
{
    internal class LibraryTts
    {
        const string prefix = "";
        public const string name = prefix + "tts.so";
    }
}
