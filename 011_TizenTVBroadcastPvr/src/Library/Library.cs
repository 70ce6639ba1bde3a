/*
 * Holds the absolute paths of native shared libraries, such as the PVR service API, GLib and the
 * TV service API, as constants.
 */
namespace Tizen.TV.Broadcast.Pvr.Library 
{ 
    class Library
    {
        const string prefix = "/usr/lib/";
        const string postfix = ".so";

        public const string PvrLib = "/usr/lib/libpvr-service-api.so";
        public const string GlibFile = "/usr/lib/libglib-2.0.so";
        public const string TVSlibTVSFile = "/usr/lib/libtvs-api.so";
    }
}
