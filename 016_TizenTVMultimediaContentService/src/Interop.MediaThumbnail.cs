/*
 * Binds the native thumbnail library and the structs that cross into it. A ThumbRequest value is
 * submitted with RequestAsync and withdrawn with CancelRequest or CancelAllRequest. PVR key frames
 * are handed over as an array with SetPvrKeyFrame, and ParsePvrMtaFile fills a ThumbResult through
 * ref.
 */
using System;
using System.Runtime.InteropServices;

using static Tizen.TV.Multimedia.ContentService.Interop;

namespace Tizen.TV.Multimedia.ContentService
{
    internal static partial class Interop
    {
        internal static partial class MediaThumbnail
        {
            /// <summary>
            /// These constants are copied into calling code at compile time, so changing a value
            /// means rebuilding every caller.
            /// </summary>
            public const int MaxPathLength = 4096;
            public const int MaxPresetLength = 4096;
            public const int MaxFrame = 5;
            public const int MaxNameLength = 255;

            [DllImport("libcsf-thumbnail.so.17", EntryPoint = "thumbnail_init", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Init();

            [DllImport("libcsf-thumbnail.so.17", EntryPoint = "thumbnail_request_async", CallingConvention = CallingConvention.Cdecl)]
            public static extern int RequestAsync(ThumbRequest thumb_request);

            /// <summary>
            /// Binds the same native entry point and signature as RequestAsync, so both calls reach
            /// the same native function.
            /// </summary>
            [DllImport("libcsf-thumbnail.so.17", EntryPoint = "thumbnail_request_async", CallingConvention = CallingConvention.Cdecl)]
            public static extern int RequestHttpBufferAsync(ThumbRequest thumb_request);

            [DllImport("libcsf-thumbnail.so.17", EntryPoint = "thumbnail_request_cancel", CallingConvention = CallingConvention.Cdecl)]
            public static extern int CancelRequest(ThumbRequest thumb_request);

            [DllImport("libcsf-thumbnail.so.17", EntryPoint = "thumbnail_request_cancel_all", CallingConvention = CallingConvention.Cdecl)]
            public static extern int CancelAllRequest();

            [DllImport("libcsf-thumbnail.so.17", EntryPoint = "thumbnail_stop_ptp_decode_sync", CallingConvention = CallingConvention.Cdecl)]
            public static extern void StopPTPDecodeSync();

            [DllImport("libcsf-thumbnail.so.17", EntryPoint = "thumbnail_stop_ra_decode_sync", CallingConvention = CallingConvention.Cdecl)]
            public static extern void StopRADecodeSync();

            [DllImport("libcsf-thumbnail.so.17", EntryPoint = "thumbnail_finalize", CallingConvention = CallingConvention.Cdecl)]
            public static extern void Finalize();

            /// <summary>
            /// The KeyFrame array is marshalled for the duration of the call. frame_count is passed
            /// separately and is not derived from the array's length here.
            /// </summary>
            [DllImport("libcsf-thumbnail.so.17", EntryPoint = "set_pvr_key_frame", CallingConvention = CallingConvention.Cdecl)]
            public static extern int SetPvrKeyFrame(KeyFrame[] frame, int frame_count, int request_width, int request_height, string srf_path);

            /// <summary>
            /// The native parser fills thumb_result through ref.
            /// </summary>
            [DllImport("libcsf-thumbnail.so.17", EntryPoint = "parse_pvr_mta_file", CallingConvention = CallingConvention.Cdecl)]
            public static extern int ParsePvrMtaFile(string srf_path, ref ThumbResult thumb_result);
        }

        /// <summary>
        /// These structs use C#'s default sequential layout, so field order and types must match
        /// the native structs, and bool fields marshal as 4-byte values.
        /// </summary>
        internal struct ThumbEmpUserData
        {
            public int nInputUserData;
            public int nExternUserData;
            public bool bUseCache;
        };

        internal struct ThumbAsfMtaResponse
        {
            public IntPtr mta_array;
        };

        internal struct ThumbAsfMtaInfo
        {
            public IntPtr Buffer;
            public int nSize;
            public int StartTime;
        };

        internal struct ThumbRequestItem
        {
            public IntPtr thumb_request;
            public int thumb_state;
        };

        /// <summary>
        /// Passed by value to the request and cancel calls. request_path is marshalled as a C
        /// string in a temporary buffer for each call, and func becomes a native function pointer
        /// that stays valid only while the delegate is referenced.
        /// </summary>
        internal struct ThumbRequest
        {
            [MarshalAs(UnmanagedType.LPStr)]
            public string request_path;
            public int media_type;
            public int source_type;
            public int orientation;
            public int thumb_width;
            public int thumb_height;
            public int used_cache;
            /// <summary>
            /// A single byte, followed by padding before the delegate pointer under default
            /// alignment.
            /// </summary>
            public byte video_frame_count;
            public ThumbFunc func;
            public IntPtr user_data;
        };
    }
}
