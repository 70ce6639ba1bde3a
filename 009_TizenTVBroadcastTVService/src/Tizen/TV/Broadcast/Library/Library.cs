/*
 * Composes full native shared-library paths from a fixed directory prefix, a base name and the .so
 * extension.
 */
namespace Tizen.TV.Broadcast.Library
{
    class Library
    {
        private const string prefix = "/usr/lib/";

        private const string postfix = ".so";

        public const string PVRlib = prefix + "libpvr-service-api" + postfix;

        public const string GlibFile = prefix + "libglib-2.0" + postfix;

        public const string TVSlibTVSFile = prefix + "libtvs-api" + postfix;
    }
}
