/*
 * Holds the absolute paths of the native shared libraries that the DllImport declarations across
 * the program bind to.
 */
namespace Tizen.TV.Broadcast.TVService.Library
{
    internal class Library
    {
        const string prefix = "/usr/lib/";

        const string postfix = ".so";

        public const string PVRlib = "/usr/lib/libpvr-service-api.so";

        public const string GlibFile = "/usr/lib/libglib-2.0.so";

		public const string TVSlibTVSFile = "/usr/lib/libtvs-api.so";
    }
}
