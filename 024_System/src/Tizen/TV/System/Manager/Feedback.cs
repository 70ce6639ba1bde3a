using System;


namespace Tizen.TV.System.Manager
{
    public class Feedback
    {
        public static int FeedbackInitialize()
        {
            var ret = Interop.Feedback.feedback_initialize();

            return ret;
        }

        public static int FeedbackDeinitialize()
        {
            var ret = Interop.Feedback.feedback_deinitialize();

            return ret;
        }

        public static int FeedbackPlay(FeedbackPattern pattern)
        {
            var ret = Interop.Feedback.feedback_play(pattern);

            return ret;
        }

        public static int FeedbackPlayType(FeedbackType type, FeedbackPattern pattern)
        {
            var ret = Interop.Feedback.feedback_play_type(type, pattern);

            return ret;
        }

        public static int FeedbackStop()
        {
            var ret = Interop.Feedback.feedback_stop();

            return ret;
        }

        public static int FeedbackIsSupportedPattern(FeedbackType type, FeedbackPattern pattern, IntPtr status)
        {
            var ret = Interop.Feedback.feedback_is_supported_pattern(type, pattern, status);

            return ret;
        }
    }
}
