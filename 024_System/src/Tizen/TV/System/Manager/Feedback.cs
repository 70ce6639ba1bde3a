/*
 * Static pass-through wrappers over the feedback interop calls. Each returns the native int result
 * unchanged, with no checks in between. Initialize and deinitialize are separate calls, and
 * nothing here pairs them for the caller.
 */
using System;


namespace Tizen.TV.System.Manager
{
    public class Feedback
    {
        public static int FeedbackInitialize()
        {
            return Interop.Feedback.feedback_initialize();
        }

        public static int FeedbackDeinitialize()
        {
            return Interop.Feedback.feedback_deinitialize();
        }

        public static int FeedbackPlay(FeedbackPattern pattern)
        {
            return Interop.Feedback.feedback_play(pattern);
        }

        public static int FeedbackPlayType(FeedbackType type, FeedbackPattern pattern)
        {
            return Interop.Feedback.feedback_play_type(type, pattern);
        }

        public static int FeedbackStop()
        {
            return Interop.Feedback.feedback_stop();
        }

        /// <summary>
        /// status is a raw pointer forwarded without marshaling, so the caller provides memory the
        /// native call can write to.
        /// </summary>
        public static int FeedbackIsSupportedPattern(FeedbackType type, FeedbackPattern pattern, IntPtr status)
        {
            return Interop.Feedback.feedback_is_supported_pattern(type, pattern, status);
        }
    }
}
