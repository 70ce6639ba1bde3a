/*
 * Debug-only logging to the platform log. Both methods carry Conditional("DEBUG"), so in builds
 * without DEBUG the calls vanish along with the evaluation of their arguments. Log prefixes the
 * message with the caller's file name, member and line, taken from the caller info attributes,
 * then sends the UTF-8 bytes with the level's numeric value and a tag. When running on Mono, the
 * plain message is also passed to prctl.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Diagnostics;
using System.IO;

namespace Tizen.TV.HaloBinder
{
    public class DebugLogger
    {
        //Log Level
        public enum LogLevel
        {
            /// <summary>
            /// The level reaches native code as its numeric value, counting from 0 for LOG_UNKNOWN,
            /// so reordering the members changes what is sent.
            /// </summary>
            LOG_UNKNOWN = 0,
            LOG_DEFAULT,
            LOG_VERBOSE,
            LOG_DEBUG,
            LOG_INFO,
            LOG_WARN,
            LOG_ERROR,
            LOG_FATAL,
            LOG_SILENT,
            LOG_PRIO_MAX
        };

        /// <summary>
        /// Computed once, on first use of the class, by checking whether the Mono.Runtime type
        /// exists.
        /// </summary>
        static private bool IsRunningOnMono = Type.GetType("Mono.Runtime") != null;

        [DllImport("/lib/libc.so.6", CharSet = CharSet.Ansi, EntryPoint = "prctl")]
        public extern static void prctl(int cmd, string log, int len);

        /// <summary>
        /// Print a dlog
        /// It prints log message according to the log level.
        /// </summary>
        /// <param name="tag">Tag to print a message in tizen dlog </param>
        /// <param name="log">log message </param>
        /// <param name="file"> File name </param>
        /// <param name="member"> Function name </param>
        /// <param name="line"> Line number </param>
        [Conditional("DEBUG")]
        public static void Log(string debuglog, string tag = "HALO#", LogLevel level = LogLevel.LOG_DEBUG, [CallerFilePath] string file = "", [CallerMemberName] string member = "", [CallerLineNumber] int line = 0)
        {
                UtilInterop.native_log(Convert.ToUInt32(level), tag, Encoding.UTF8.GetBytes(String.Format("[{0}][{1}][{2}] {3}\0", Path.GetFileName(file), member, line, debuglog)));
                if (IsRunningOnMono)
                    DebugLogger.prctl(666, debuglog, debuglog.Length);
         }

        /// <summary>
        /// Print an ObjectDump  log
        /// It prints debug log message using tizen dlog
        /// </summary>
        [Conditional("DEBUG")]
        public static void LogObjectDump(string debuglog, string tag = "HALO#_OBJECTDUMP", LogLevel level = LogLevel.LOG_DEBUG)
        {           
                // The message is sent without any caller prefix.
                UtilInterop.native_log(Convert.ToUInt32(level), tag, Encoding.UTF8.GetBytes(debuglog + "\0"));      

                if (IsRunningOnMono)
                    DebugLogger.prctl(666, debuglog, debuglog.Length);
        }
    }
}
