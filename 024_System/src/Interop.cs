/*
 * Imports the feedback library's initialize and deinitialize pair, pattern playback with or
 * without an explicit FeedbackType, stop, and a support query. Each returns an int status.
 */
using System;
using System.Runtime.InteropServices;


internal static partial class Interop
{
    internal static partial class Feedback
    {
        [DllImport(Interop.Libraries.Feedback, EntryPoint = "feedback_initialize")]
        internal static extern int feedback_initialize();

        [DllImport(Interop.Libraries.Feedback, EntryPoint = "feedback_deinitialize")]
        internal static extern int feedback_deinitialize();

        [DllImport(Interop.Libraries.Feedback, EntryPoint = "feedback_play")]
        internal static extern int feedback_play(Tizen.TV.System.Manager.FeedbackPattern pattern);

        [DllImport(Interop.Libraries.Feedback, EntryPoint = "feedback_play_type")]
        internal static extern int feedback_play_type(Tizen.TV.System.Manager.FeedbackType type, Tizen.TV.System.Manager.FeedbackPattern pattern);

        [DllImport(Interop.Libraries.Feedback, EntryPoint = "feedback_stop")]
        internal static extern int feedback_stop();

        /// <summary>
        /// status is a raw pointer to memory the caller owns and frees afterwards, for example
        /// allocated with Marshal.AllocHGlobal.
        /// </summary>
        [DllImport(Interop.Libraries.Feedback, EntryPoint = "feedback_is_supported_pattern")]
        internal static extern int feedback_is_supported_pattern(Tizen.TV.System.Manager.FeedbackType type, Tizen.TV.System.Manager.FeedbackPattern pattern, IntPtr status);
    }
}
