using System;
using System.Runtime.InteropServices;

namespace Tizen.TV.System
{
    /// <summary>
    /// The Capture class provides methods to capture TV frames.
    /// </summary>
    public class Capture
    {
        /// <summary>
        /// Enumeration for caller's application type.
        /// </summary>
        public enum AppType : uint
        {
            /// <summary>
            /// Volt App (i.e. an AppSDK application written in C/C++)
            /// </summary>
            VoltApp = 0,

            /// <summary>
            /// Web App (i.e. a Browser based application)
            /// </summary>
            WebApp = 1,

            /// <summary>
            /// Game App (i.e an EFL based or DaliGiga based application)
            /// </summary>
            GameApp = 2,

            /// <summary>
            /// EFL based application
            /// </summary>
            EFLApp = 3,

            /// <summary>
            /// Source content type
            /// </summary>
            Source = 4,

            /// <summary>
            /// Channel content type
            /// </summary>
            Channel = 5,

            /// <summary>
            /// Sports content type
            /// </summary>
            Sports = 6
        }

        /// <summary>
        /// Enumeration for Capture mode.
        /// </summary>
        public enum CaptureMode : uint
        {
            /// <summary>
            /// Capture whole composition
            /// </summary>
            ModeScreen = 0,

            /// <summary>
            /// Capture main video region only
            /// </summary>
            ModeVideoOnly = 1,

            /// <summary>
            /// Capture main video
            /// </summary>
            ModeMainVideo = 2,

            /// <summary>
            /// Capture sub video
            /// </summary>
            ModeSubVideo = 3,

            /// <summary>
            /// Capture encoder input
            /// </summary>
            ModeEncoderInput = 4
        }

        /// <summary>
        /// Enumeration for Image extraction data compression type.
        /// </summary>
        public enum CompressType : uint
        {
            /// <summary>
            /// Compress captured data into PNG type file
            /// </summary>
            TypePNG = 0,

            /// <summary>
            /// Compress captured data into JPEG type file
            /// </summary>
            TypeJPEG = 1
        }

        /// <summary>
        /// Enumeration for final saving option of periodic Capture.
        /// </summary>
        public enum FlushMode : uint
        {
            /// <summary>
            /// Discard all stored captured data
            /// </summary>
            ModeDiscardData = 0,

            /// <summary>
            /// Save all previously captured data into files
            /// </summary>
            ModeSaveToFileAsync = 1
        };

        private enum ReturnValue : int
        {
            /// <summary>
            /// The operation was successfully completed.
            /// </summary>
            OK = 0,

            /// <summary>
            /// The operation failed due to a connection error with the backend service.
            /// </summary>
            ErrorDbusConnectionFailure = -1,

            /// <summary>
            /// The operation failed because a parameter is invalid.
            /// </summary>
            ErrorInvalidParameter = -2,

            /// <summary>
            /// The operation failed because a backend system error occurred.
            /// </summary>
            ErrorProxyCallFailure = -3,

            /// <summary>
            /// The operation failed because of a display controller failure.
            /// </summary>
            ErrorCaptureFailure = -4,

            /// <summary>
            /// The operation failed because the display controller returned invalid RGB data.
            /// </summary>
            ErrorRGBConversionFailure = -5,

            /// <summary>
            /// The operation failed because of an image compression error.
            /// </summary>
            ErrorImageCompressionFailure = -6,

            /// <summary>
            /// The operation failed because of a memory allocation failure.
            /// </summary>
            ErrorMemoryAllocationFailure = -7
        };

        [StructLayout(LayoutKind.Explicit, Size = 296)]
        private unsafe struct CompatibleCaptureRequestData
        {
            [FieldOffset(0)]
            public AppType appType;
            [FieldOffset(4)]
            public CaptureMode captureMode;
            [FieldOffset(8)]
            public CompressType compressType;
            [FieldOffset(12)]
            public int jpegQuality;
            [FieldOffset(16)]
            public IntPtr directoryPath;
            [FieldOffset(20)]
            public IntPtr fileNameWithoutExtension;
            [FieldOffset(24)]
            public int requestedWidth;
            [FieldOffset(28)]
            public int requestedHeight;
            [FieldOffset(32)]
            public int returnedWidth;
            [FieldOffset(36)]
            public int returnedHeight;
            [FieldOffset(40)]
            public fixed sbyte returnedPath[256];
        }

        /// <summary>
        /// A structure to request and get Capture information.
        /// </summary>
        public class RequestedCaptureData
        {
            private CaptureMode captureMode;
            private CompressType compressType;
            private int jpegQuality;
            private string fullTargetFilePath;
            private int requestedWidth;
            private int requestedHeight;
            private int returnedWidth;
            private int returnedHeight;
            private string returnedPath;

            /// <summary>
            /// Constructor of RequestedCaptureData class
            /// </summary>
            public RequestedCaptureData()
            {
                captureMode = CaptureMode.ModeScreen;
                compressType = CompressType.TypePNG;
                jpegQuality = 100;
                fullTargetFilePath = string.Empty;
                requestedWidth = 0;
                requestedHeight = 0;
                returnedWidth = 0;
                returnedHeight = 0;
                returnedPath = string.Empty;
            }

            /// <summary>
            /// Constructor of RequestedCaptureData class
            /// </summary>
            /// <param name="captureMode">Requested capture mode. Please refer to enum Capture.CaptureMode.</param>
            /// <param name="compressType">Requested image compression type. Please refer to enum Capture.CompressType.</param>
            /// <param name="jpegQuality">Requested jpeg quality, if JPEG type is chosen for compressing.</param>
            /// <param name="fullTargetFilePath">Requested output file path (not only a directory, but including file name).</param>
            /// <param name="requestedWidth">Requested image width</param>
            /// <param name="requestedHeight">Requested image height</param>
            public RequestedCaptureData(CaptureMode captureMode, CompressType compressType, int jpegQuality, string fullTargetFilePath, int requestedWidth, int requestedHeight)
            {
                this.captureMode = captureMode;
                this.compressType = compressType;
                this.jpegQuality = jpegQuality;
                this.fullTargetFilePath = fullTargetFilePath;
                this.requestedWidth = requestedWidth;
                this.requestedHeight = requestedHeight;
                returnedWidth = 0;
                returnedHeight = 0;
                returnedPath = string.Empty;
            }

            /// <summary>
            /// Gets or sets the current capture mode.
            /// </summary>
            public CaptureMode Mode
            {
                get
                {
                    return captureMode;
                }

                set
                {
                    if (Enum.IsDefined(typeof(CaptureMode), (object)value))
                    {
                        captureMode = value;
                    } else {
                        captureMode = CaptureMode.ModeScreen;
                    }
                }
            }

            /// <summary>
            /// Gets or sets the current file format of the saved capture.
            /// </summary>
            public CompressType ImageFormat
            {
                get
                {
                    return compressType;
                }

                set
                {
                    if (Enum.IsDefined(typeof(CompressType), (object)value))
                    {
                        compressType = value;
                    } else {
                        compressType = CompressType.TypePNG;
                    }
                }
            }

            /// <summary>
            /// Gets or sets the current jpeg quality of the saved capture.
            /// </summary>
            public int JpegQuality
            {
                get
                {
                    return jpegQuality;
                }

                set
                {
                    jpegQuality = value;
                }
            }

            /// <summary>
            /// Gets or sets the current path of the saved capture.
            /// </summary>
            public string FullTargetFilePath
            {
                get
                {
                    return fullTargetFilePath;
                }

                set
                {
                    if (string.IsNullOrEmpty(value))
                    {
                        fullTargetFilePath = string.Empty;
                    } else {
                        fullTargetFilePath = value;
                    }
                }
            }

            /// <summary>
            /// Gets or sets the current width of the captured image.
            /// </summary>
            public int RequestedWidth
            {
                get
                {
                    return requestedWidth;
                }

                set
                {
                    requestedWidth = value;
                }
            }

            /// <summary>
            /// Gets or sets the current height of the captured image.
            /// </summary>
            public int RequestedHeight
            {
                get
                {
                    return requestedHeight;
                }

                set
                {
                    requestedHeight = value;
                }
            }

            /// <summary>
            /// Gets or sets the current width of the captured image.
            /// </summary>
            public int ReturnedWidth
            {
                get
                {
                    return returnedWidth;
                }

                set
                {
                    returnedWidth = value;
                }
            }

            /// <summary>
            /// Gets or sets the current height of the captured image.
            /// </summary>
            public int ReturnedHeight
            {
                get
                {
                    return returnedHeight;
                }

                set
                {
                    returnedHeight = value;
                }
            }

            /// <summary>
            /// Gets or sets the saved directory path.
            /// </summary>
            public string ReturnedPath
            {
                get
                {
                    return returnedPath;
                }

                set
                {
                    if (string.IsNullOrEmpty(value))
                    {
                        returnedPath = string.Empty;
                    } else {
                        returnedPath = value;
                    }
                }
            }
        }

        /// <summary>
        /// This is the API to request capture.
        /// </summary>
        /// <remarks>
        /// This function gets the capture requests from applications.
        /// On the server side, it copies display systems's screen data into a current buffer
        /// and requests an encoding of RGB data into a PNG format file in a separate thread.
        /// Actual file update needs a server to handle several jobs and it may take several
        /// hundreds of msec. If the caller wants to check if the captured data is completely
        /// updated into a file, it should check a file's timestamp after calling this API.
        /// If there is any notification mechanism for "G_FILE_CHANGED" event available in caller side,
        /// that event will generate notification for the caller.
        /// </remarks>
        /// <param name="appType">Requesting application type.</param>
        /// <param name="captureMode">Capture mode.</param>
        /// <param name="width">
        /// The requested capture width. If this width is larger than zero, this capture is done on scaled base size of captured image.
        /// Currently this parameter supports the capture of whole composition only.
        /// This means the captureMode can be selected only by Capture.CaptureMode.ModeScreen.
        /// </param>
        /// <param name="height">
        /// The requested capture height. If this width is larger than zero, this capture is done on scaled base size of captured image.
        /// Currently this parameter supports the capture of whole composition only.
        /// This means the captureMode can be selected only by Capture.CaptureMode.ModeScreen.
        /// </param>
        /// <param name="appID">Caller's application id.
        /// If entering NULL or null, this means this API will use a smack tuple as a task's id.
        /// Server will check the caller's signature by using this value when the server wants to control
        /// capturing some secured videos.
        /// </param>
        /// <param name="appInfo">Extra information passed by applications<br/>
        /// If WebApp, Caller needs to pass window ID of Web engine view as string.
        /// If GameApp, this input is not used.
        /// </param>
        public static void RequestCapture(AppType appType, CaptureMode captureMode, int width, int height, string appID, string appInfo)
        {
            Interop.Capture.dc_request_capture((uint)appType, (uint)captureMode, width, height, appID, appInfo);
        }

        /// <summary>
        /// This is the API to request synchronous capture.
        /// </summary>
        /// <remarks>
        /// This function gets the capture requests from applications.
        /// On the server side, it copies display systems's screen data into a current buffer
        /// and requests an encoding of RGB data into either a PNG or JPEG format file (depending on server configuration),
        /// with a separate thread or by using a separate hardware. Server will hold an application until
        /// it finishes the capture task by blocking this function call, so requesting application won't send
        /// the next command before getting this response.
        /// </remarks>
        /// <param name="appType">Requesting application type.</param>
        /// <param name="captureMode">Capture mode.</param>
        /// <param name="width">
        /// The requested capture width. If this width is larger than zero, this capture is done on scaled base size of captured image.
        /// Currently this parameter supports the capture of whole composition only.
        /// This means the captureMode can be selected only by Capture.CaptureMode.ModeScreen.
        /// </param>
        /// <param name="height">
        /// The requested capture height. If this width is larger than zero, this capture is done on scaled base size of captured image.
        /// Currently this parameter supports the capture of whole composition only.
        /// This means the captureMode can be selected only by Capture.CaptureMode.ModeScreen.
        /// </param>
        /// <param name="appID">Caller's application id.
        /// If entering NULL or null, this means this API will use a smack tuple as a task's id.
        /// Server will check the caller's signature by using this value when the server wants to control
        /// capturing some secured videos.
        /// </param>
        /// <param name="appInfo">Extra information passed by applications<br/>
        /// If WebApp, Caller needs to pass window ID of Web engine view as string.
        /// If GameApp, this input is not used.
        /// </param>
        /// <returns>An integer value</returns>
        /// <value>Tizen.TV.System.Capture.ReturnValue</value>
        public static int RequestCaptureSync(AppType appType, CaptureMode captureMode, int width, int height, string appID, string appInfo)
        {
            return Interop.Capture.dc_request_capture_sync((uint)appType, (uint)captureMode, width, height, appID, appInfo);
        }

        /// <summary>
        /// This is the API to start periodic capture. Server will periodically capture the display system's screen with given interval.
        /// </summary>
        /// <remarks>
        /// This function gets the capture requests from applications.
        /// Server will continuously copy the display system's screen to memory, at the requested interval.
        /// When EndPeriodicCapture() is called, server will save all copied data as files or just silently disposes
        /// all copied data, depending the given mode (flushMode).
        /// To flush out the captured data, caller should separately call Capture.EndPeriodicCapture() API described below.
        /// </remarks>
        /// <param name="appType">Requesting application type.</param>
        /// <param name="captureMode">Capture mode.</param>
        /// <param name="width">
        /// The requested capture width. If this width is larger than zero, this capture is done on scaled base size of captured image.
        /// Currently this parameter supports the capture of whole composition only.
        /// This means the captureMode can be selected only by Capture.CaptureMode.ModeScreen.
        /// </param>
        /// <param name="height">
        /// The requested capture height. If this width is larger than zero, this capture is done on scaled base size of captured image.
        /// Currently this parameter supports the capture of whole composition only.
        /// This means the captureMode can be selected only by Capture.CaptureMode.ModeScreen.
        /// </param>
        /// <param name="appID">
        /// Caller's application id. If entering NULL or null, this means this API will use a smack tuple as a task's id.
        /// Server will check the caller's signature by using this value when the server wants to control
        /// capturing some secured videos.
        /// </param>
        /// <param name="appInfo">Extra information passed by applications<br/>
        /// If WebApp, Caller needs to pass Window ID of Web engine view as string.
        /// If GameApp, this input is not used.
        /// </param>
        /// <param name="intervalInMsec">
        /// the capturing interval by msec. Server will periodically copy the display systems's screen to memory at this interval.
        /// </param>
        /// <returns>An integer value</returns>
        /// <value>Tizen.TV.System.Capture.ReturnValue</value>
        public static int StartPeriodicCapture(AppType appType, CaptureMode captureMode, int width, int height, string appID, string appInfo, int intervalInMsec)
        {
            return Interop.Capture.dc_start_periodic_capture((uint)appType, (uint)captureMode, width, height, appID, appInfo, intervalInMsec);
        }

        /// <summary>
        /// This is the API to end periodic capture by caller and let server to save or discard the stored data based on flushMode option.
        /// </summary>
        /// <remarks>
        /// This function gets the capture requests from applications.
        /// Server will check the arguments and it can save all copied data as files or just silently disposes all copied data,
        /// depending the given mode (flushMode). To flush out the captured data, caller should give a proper flushMode value.
        /// </remarks>
        /// <param name="appType">app_type requesting application type.</param>
        /// <param name="appID">
        /// Caller's application id.
        /// If entering NULL or null, this means this API will use a smack tuple as a task's id.
        /// Server will check the caller's signature by using this value when the server wants to control
        /// capturing some secured videos.
        /// </param>
        /// <param name="flushMode">
        /// 'flush_mode'.This specifies how to flush the stored caputured data and/or when to flush it.
        /// Enum DeviceCaptureApi::DcapiFlushMode::FlushMode
        /// </param>
        /// <returns>An integer value</returns>
        /// <value>Tizen.TV.System.Capture.ReturnValue</value>
        public static int EndPeriodicCapture(AppType appType, string appID, FlushMode flushMode)
        {
            return Interop.Capture.dc_end_periodic_capture((uint)appType, appID, (uint)flushMode);
        }

        /// <summary>
        /// This API provides the two step capture for rendering subtitle after broadcasting video composite.
        /// </summary>
        /// <remarks>
        /// The first step is to get the background image capture. The second one is to merge it with overlay image.
        /// To pass the overlay image, application should request from the server the shared memory of group ID .   
        /// If it is broadcasting, request the overlay image location with Application::AppType::DVBApp.
        /// If not, request the overlay image with either Application::AppType::VoltApp, Application::AppType::WEbApp or Application::AppType::GameApp.
        /// Once you request the overlay image memory to server, you should not manage that any more.
        /// Server will delete the overlay shared memory by destroying it (munmap) with unreference count.
        /// </remarks>
        /// <param name="appType">Requesting application type.</param>
        /// <param name="captureMode">Capture mode.</param>
        /// <param name="appID">
        /// Caller's application id.
        /// If entering NULL or null, this means this API will use a smack tuple as a task's id.
        /// Server can be configured to check the caller's signature by using this value when the server wants to control
        /// capturing some secured videos.
        /// </param>
        /// <param name="appInfo">Not used</param>
        /// <param name="windowID">Resource ID of overlay window. If entering capture window ID, this API will work like dc_request_capture.</param>
        /// <returns>An integer value</returns>
        /// <value>Tizen.TV.System.Capture.ReturnValue</value>
        public static int CompleteCompositeCapture(AppType appType, CaptureMode captureMode, string appID, string appInfo, uint windowID)
        {
            return Interop.Capture.dc_complete_xwd_capture((uint)appType, (uint)captureMode, appID, appInfo, windowID);
        }
    }
}
