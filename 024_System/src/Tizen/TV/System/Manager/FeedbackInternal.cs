/*
 * Internal unsafe wrappers that hand raw byte-string pointers straight to the feedback library
 * through direct platform-invoke declarations. No conversion or copying happens, so every pointer
 * must stay valid for the whole call, and the native result code is returned unchanged.
 */
using System.Runtime.InteropServices;


namespace Tizen.TV.System.Manager
{
    internal class FeedbackInternal
    {
        internal static unsafe int FeedbackPlayTypeByName(sbyte* type, sbyte* pattern)
        {
            return Internal.feedback_play_type_by_name(type, pattern);
        }

        /// <summary>
        /// path is the address of a pointer slot, passed through so the native call can store a
        /// pointer there.
        /// </summary>
        internal static unsafe int FeedbackGetResourcePath(FeedbackType type, FeedbackPattern pattern, sbyte** path)
        {
            return Internal.feedback_get_resource_path(type, pattern, path);
        }

        internal static unsafe int FeedbackSetResourcePath(FeedbackType type, FeedbackPattern pattern, sbyte* path)
        {
            return Internal.feedback_set_resource_path(type, pattern, path);
        }

        internal struct Internal
        {
            /// <summary>
            /// An absolute path, so loading resolves this exact file instead of searching library
            /// paths by name.
            /// </summary>
            private const string LibName = "/usr/lib/libfeedback.so.0";

            /// <summary>
            /// Cdecl and the explicit entry point must match the native export; a mismatch fails
            /// when the call is first made, not at compile time.
            /// </summary>
            [DllImport(LibName, CallingConvention = CallingConvention.Cdecl, EntryPoint = "feedback_play_type_by_name")]
            internal static extern unsafe int feedback_play_type_by_name(sbyte* type, sbyte* pattern);

            [DllImport(LibName, CallingConvention = CallingConvention.Cdecl, EntryPoint = "feedback_get_resource_path")]
            internal static extern unsafe int feedback_get_resource_path(FeedbackType type, FeedbackPattern pattern, sbyte** path);

            [DllImport(LibName, CallingConvention = CallingConvention.Cdecl, EntryPoint = "feedback_set_resource_path")]
            internal static extern unsafe int feedback_set_resource_path(FeedbackType type, FeedbackPattern pattern, sbyte* path);
        }
    }
}
