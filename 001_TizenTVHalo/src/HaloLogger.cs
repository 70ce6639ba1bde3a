/*
 * Static debug logging front end. Each Log overload turns its argument into a string and forwards
 * it to DebugLogger with a tag, a level and the caller's location. LogObjectDump forwards
 * ready-built dump lines such as those from DumpObjectInfo. Every method carries
 * Conditional("DEBUG"), so its calls, including the evaluation of their arguments, are left out
 * wherever DEBUG is not defined at the call site.
 */
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Tizen.TV.HaloBinder;

namespace Tizen.TV.Halo
{
    public class HaloLogger
    {
        public enum LogLevel
        {
            /// <summary>
            /// Levels rise in order from 0 for LOG_UNKNOWN; the chosen value is passed to
            /// DebugLogger unchanged.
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
        }

        /// <summary>
        /// Holds no state; every member is static.
        /// </summary>
        public HaloLogger()
        {
        }

        /// Log for primitives
        [Conditional("DEBUG")]
        public static void Log(char value, string tag = "HALO#", HaloLogger.LogLevel level = HaloLogger.LogLevel.LOG_DEBUG, [CallerFilePath] string file = "", [CallerMemberName] string member = "", [CallerLineNumber] int line = 0)
        {
            // The caller-info attributes fill in file, member and line when they are left out, so
            // callers pass only the value and optionally a tag and level.
            DebugLogger.Log(value.ToString(), tag, (DebugLogger.LogLevel)level, file, member, line);
        }
        [Conditional("DEBUG")]
        public static void Log(decimal value, string tag = "HALO#", HaloLogger.LogLevel level = HaloLogger.LogLevel.LOG_DEBUG, [CallerFilePath] string file = "", [CallerMemberName] string member = "", [CallerLineNumber] int line = 0)
        {
            DebugLogger.Log(value.ToString(), tag, (DebugLogger.LogLevel)level, file, member, line);
        }
        [Conditional("DEBUG")]
        public static void Log(double value, string tag = "HALO#", HaloLogger.LogLevel level = HaloLogger.LogLevel.LOG_DEBUG, [CallerFilePath] string file = "", [CallerMemberName] string member = "", [CallerLineNumber] int line = 0)
        {
            // Numbers are formatted by ToString with the current culture, so the decimal separator
            // depends on the locale.
            DebugLogger.Log(value.ToString(), tag, (DebugLogger.LogLevel)level, file, member, line);
        }
        [Conditional("DEBUG")]
        public static void Log(float value, string tag = "HALO#", HaloLogger.LogLevel level = HaloLogger.LogLevel.LOG_DEBUG, [CallerFilePath] string file = "", [CallerMemberName] string member = "", [CallerLineNumber] int line = 0)
        {
            DebugLogger.Log(value.ToString(), tag, (DebugLogger.LogLevel)level, file, member, line);
        }
        [Conditional("DEBUG")]
        public static void Log(int value, string tag = "HALO#", HaloLogger.LogLevel level = HaloLogger.LogLevel.LOG_DEBUG, [CallerFilePath] string file = "", [CallerMemberName] string member = "", [CallerLineNumber] int line = 0)
        {
            DebugLogger.Log(value.ToString(), tag, (DebugLogger.LogLevel)level, file, member, line);
        }
        [Conditional("DEBUG")]
        public static void Log(uint value, string tag = "HALO#", HaloLogger.LogLevel level = HaloLogger.LogLevel.LOG_DEBUG, [CallerFilePath] string file = "", [CallerMemberName] string member = "", [CallerLineNumber] int line = 0)
        {
            DebugLogger.Log(value.ToString(), tag, (DebugLogger.LogLevel)level, file, member, line);
        }
        [Conditional("DEBUG")]
        public static void Log(long value, string tag = "HALO#", HaloLogger.LogLevel level = HaloLogger.LogLevel.LOG_DEBUG, [CallerFilePath] string file = "", [CallerMemberName] string member = "", [CallerLineNumber] int line = 0)
        {
            DebugLogger.Log(value.ToString(), tag, (DebugLogger.LogLevel)level, file, member, line);
        }
        [Conditional("DEBUG")]
        public static void Log(ulong value, string tag = "HALO#", HaloLogger.LogLevel level = HaloLogger.LogLevel.LOG_DEBUG, [CallerFilePath] string file = "", [CallerMemberName] string member = "", [CallerLineNumber] int line = 0)
        {
            DebugLogger.Log(value.ToString(), tag, (DebugLogger.LogLevel)level, file, member, line);
        }
        [Conditional("DEBUG")]
        public static void Log(bool value, string tag = "HALO#", HaloLogger.LogLevel level = HaloLogger.LogLevel.LOG_DEBUG, [CallerFilePath] string file = "", [CallerMemberName] string member = "", [CallerLineNumber] int line = 0)
        {
            // A bool is logged as True or False.
            DebugLogger.Log(value.ToString(), tag, (DebugLogger.LogLevel)level, file, member, line);
        }
        [Conditional("DEBUG")]
        public static void Log(object value, string tag = "HALO#", HaloLogger.LogLevel level = HaloLogger.LogLevel.LOG_DEBUG, [CallerFilePath] string file = "", [CallerMemberName] string member = "", [CallerLineNumber] int line = 0)
        {
            // Relies on value.ToString(), so a null object throws NullReferenceException before
            // anything is logged.
            DebugLogger.Log(value.ToString(), tag, (DebugLogger.LogLevel)level, file, member, line);
        }
        [Conditional("DEBUG")]
        public static void Log(char[] buffer, string tag = "HALO#", HaloLogger.LogLevel level = HaloLogger.LogLevel.LOG_DEBUG, [CallerFilePath] string file = "", [CallerMemberName] string member = "", [CallerLineNumber] int line = 0)
        {
            // Builds a string from the whole array; the string constructor turns a null array into
            // an empty string.
            DebugLogger.Log(new string(buffer), tag, (DebugLogger.LogLevel)level, file, member, line);
        }
        [Conditional("DEBUG")]
        public static void Log(string value, string tag = "HALO#", HaloLogger.LogLevel level = HaloLogger.LogLevel.LOG_DEBUG, [CallerFilePath] string file = "", [CallerMemberName] string member = "", [CallerLineNumber] int line = 0)
        {
            // The string is forwarded as is, so a null value reaches DebugLogger unchanged.
            DebugLogger.Log(value, tag, (DebugLogger.LogLevel)level, file, member, line);
        }

        /// <summary>
        /// Log for Object Dump
        /// </summary>
        [Conditional("DEBUG")]
        public static void LogObjectDump(string value, string tag = "HALO#_OBJECTDUMP", HaloLogger.LogLevel level = HaloLogger.LogLevel.LOG_DEBUG)
        {
            // Carries no caller location, unlike the Log overloads; the tag defaults to the
            // object-dump tag that DumpObjectInfo also passes.
            DebugLogger.LogObjectDump(value, tag, (DebugLogger.LogLevel)level);
        }
    }
}
