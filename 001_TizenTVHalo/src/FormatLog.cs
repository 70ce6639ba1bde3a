/*
 * Console logging filtered by one shared static level: a message prints only when its level is at
 * or above the current level, and each printed message is followed by the current stack trace.
 */
using System;

namespace Tizen.TV.Halo
{

    /// <summary>
    /// Support for logging
    /// </summary>
    /// <since_tizen> 3 </since_tizen>
    public class FormatLog {
        /// <summary>
        /// Constants for LOG_LEVEL
        /// </summary>
        public const int LOG_NONE = -1;
        public const int LOG_INFO = 0;
        public const int LOG_DEBUG = 1;
        public const int LOG_ERROR = 2;

        static int level = LOG_ERROR;

        /// <summary>
        /// LogLevel
        /// </summary>
        public static int LogLevel {
            get {
                return level;
            }
            set {
                level = value;
            }
        }

        /// <summary>
        /// ダンプ出力
        /// </summary>
        /// <since_tizen> 3 </since_tizen>
        public static void Dlog(int logLevel, string reason, params object[] args)
        {
            // With the default level 2, a LOG_DEBUG (1) call is dropped because 1 < 2, and setting
            // LOG_NONE silences every call.
            if (LogLevel == LOG_NONE || logLevel < LogLevel)
            {
                return;
            }
            // string.Format runs only when args are given, so braces in a plain reason print
            // unchanged.
            Console.WriteLine(args != null && args.Length > 0 ? string.Format(reason, args) : reason);
            Console.WriteLine(Environment.StackTrace);
        }
    }
}
