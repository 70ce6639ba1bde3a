/*
 * Declares P/Invoke entry points into the display capture library named by
 * Interop.Libraries.Capture. They cover one-shot requests, synchronous requests, synchronous
 * capture to a file, starting and ending periodic capture, and completing a window-based capture.
 * Every enum argument carries MarshalAs I4, so it crosses the boundary as a 4-byte signed integer
 * whatever its underlying type. Strings use the default DllImport marshalling. No import sets a
 * calling convention, so all of them use the default Winapi convention, which resolves to the
 * platform default.
 */
using System;
using System.Runtime.InteropServices;



internal static partial class Interop
{
    internal static partial class Capture
    {
        /// <summary>
        /// Returns void, so the caller gets no status from this request. Width and height go out as
        /// plain 32-bit ints with no check on the managed side.
        /// </summary>
        [DllImport(Interop.Libraries.Capture, EntryPoint = "dc_request_capture")]
        public static extern void dc_request_capture([MarshalAs(UnmanagedType.I4)] Tizen.TV.System.Capture.AppType appType,
                                                             [MarshalAs(UnmanagedType.I4)] Tizen.TV.System.Capture.CaptureMode captureMode,
                                                             Int32 width, Int32 height,
                                                             string appID, string appInfo);

        /// <summary>
        /// Takes the same arguments as dc_request_capture but returns an Int32 status that the
        /// caller has to inspect.
        /// </summary>
        [DllImport(Interop.Libraries.Capture, EntryPoint = "dc_request_capture_sync")]
        public static extern Int32 dc_request_capture_sync([MarshalAs(UnmanagedType.I4)] Tizen.TV.System.Capture.AppType appType,
                                                                   [MarshalAs(UnmanagedType.I4)] Tizen.TV.System.Capture.CaptureMode captureMode,
                                                                   Int32 width, Int32 height,
                                                                   string appID, string appInfo);

        /// <summary>
        /// Takes a single pointer to native memory that the caller prepares and owns, including its
        /// layout.
        /// </summary>
        [DllImport(Interop.Libraries.Capture, EntryPoint = "dc_request_capture_to_file_sync")]
        public static extern Int32 dc_request_capture_to_file_sync(IntPtr requestedCaptureData);

        /// <summary>
        /// Takes the same arguments as the one-shot requests plus an interval in an Int32, and
        /// returns an Int32 status.
        /// </summary>
        [DllImport(Interop.Libraries.Capture, EntryPoint = "dc_start_periodic_capture")]
        public static extern Int32 dc_start_periodic_capture([MarshalAs(UnmanagedType.I4)] Tizen.TV.System.Capture.AppType appType,
                                                                     [MarshalAs(UnmanagedType.I4)] Tizen.TV.System.Capture.CaptureMode captureMode,
                                                                     Int32 width, Int32 height,
                                                                     string appID, string appInfo,
                                                                     Int32 intervalInMsec);

        [DllImport(Interop.Libraries.Capture, EntryPoint = "dc_end_periodic_capture")]
        public static extern Int32 dc_end_periodic_capture([MarshalAs(UnmanagedType.I4)] Tizen.TV.System.Capture.AppType appType,
                                                                   string appID,
                                                                   [MarshalAs(UnmanagedType.I4)] Tizen.TV.System.Capture.FlushMode flushMode);

        [DllImport(Interop.Libraries.Capture, EntryPoint = "dc_complete_xwd_capture")]
        public static extern int dc_complete_xwd_capture([MarshalAs(UnmanagedType.I4)] Tizen.TV.System.Capture.AppType appType,
                                                                 [MarshalAs(UnmanagedType.I4)] Tizen.TV.System.Capture.CaptureMode captureMode,
                                                                 string appID,
                                                                 string appInfo,
                                                                 uint windowID);

    }
}
