using System.Runtime.InteropServices;

internal static partial class Interop
{
    internal static partial class Capture
    {
        [DllImport(Libraries.Capture, EntryPoint = "dc_request_capture")]
        internal static extern /*capture api_result*/ int dc_request_capture(/*capture app_type*/ uint appType, /*capture captured_mode*/ uint captureMode, int width, int height, string appID, string appInfo);

        [DllImport(Libraries.Capture, EntryPoint = "dc_request_capture_sync")]
        internal static extern /*capture api_result*/ int dc_request_capture_sync(/*capture app_type*/ uint appType, /*capture captured_mode*/ uint captureMode, int width, int height, string appID, string appInfo);

        [DllImport(Libraries.Capture, EntryPoint = "dc_start_periodic_capture")]
        internal static extern /*capture api_result*/ int dc_start_periodic_capture(/*capture app_type*/ uint appType, /*capture captured_mode*/ uint captureMode, int width, int height, string appID, string appInfo, int intervalInMsec);

        [DllImport(Libraries.Capture, EntryPoint = "dc_end_periodic_capture")]
        internal static extern /*capture api_result*/ int dc_end_periodic_capture(/*capture app_type*/ uint appType, string appID, /*capture enum_flush_data_mode*/ uint flushMode);

        [DllImport(Libraries.Capture, EntryPoint = "dc_complete_xwd_capture")]
        internal static extern /*capture api_result*/ int dc_complete_xwd_capture(/*capture app_type*/ uint appType, /*capture captured_mode*/ uint captureMode, string appID, string appInfo, uint windowID);
    }
}
