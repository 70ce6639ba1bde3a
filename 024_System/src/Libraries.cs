/*
 * Holds, as compile-time constants, the native library names that each DllImport in Interop refers
 * to.
 */
using System.Collections.Concurrent;

internal static partial class Interop
{
    internal static partial class Libraries
    {
        // System Info
        public const string SystemInfo = "/usr/lib/libcapi-system-info.so.0";

        // Capture
        public const string Capture = "/usr/lib/libdisplay-capture-api.so.0.0";

        //Avoc
        public const string libavoc_dotnet = "/usr/lib/libavoc-dotnet.so";

        /// <summary>
        /// Bare file names such as this one are found through the runtime's normal library search.
        /// The absolute paths are loaded from that exact location.
        /// </summary>
        public const string libavoc_ubd = "libavoc-ubd.so";

        public const string Feedback = "/usr/lib/libfeedback.so.0";

        public const string Deviced = "/usr/lib/libdeviced.so.1";

        public const string RuntimeInfo = "/usr/lib/libcapi-system-runtime-info.so.0";

        public const string SystemSettings = "/usr/lib/libcapi-system-system-settings.so.0";

        public const string UsbDevice = "/usr/lib/libcapi-system-usbdevice.so";

        public const string CommonBridge = "libdotnet-native-bridge.so";

        public const string Vconf = "libvconf.so.0";

    }
}
