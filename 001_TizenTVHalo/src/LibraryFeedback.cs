/*
 * Holds the native feedback library file name used by the interop bindings.
 */
namespace Tizen.TV.Halo
{
    internal class LibraryFeedback
    {
        const string prefix = "";
        public const string name = prefix + "feedback.so.0";
    }
}
