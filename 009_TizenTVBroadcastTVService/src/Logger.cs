/*
 * Sends text to the native platform log through a single P/Invoke entry point. There is one public
 * method per severity, and each passes the matching level number, the fixed tag and the message,
 * with each percent sign doubled so the native format prints it as is, and no format arguments.
 */
using System.Runtime.InteropServices;

internal static partial class Interop
{
    internal static class Logger
    {
        private enum LogLevel
        {
            /// <summary>
            /// Levels start at 2 and each later member adds one, so Debug is 3, Info 4, Warning 5,
            /// Error 6 and Fatal 7. These numbers go straight to the native call as the priority.
            /// </summary>
            Verbose = 2,
            Debug,
            Info,
            Warning,
            Error,
            Fatal
        }
        [DllImport(Interop.Libraries.dloglib, EntryPoint = "dlog_print")]
        private static extern int dlog_print(int prio, string tag, string fmt, string[] args);

        private static string Escape(string s)
        {
            return s == null ? null : s.Replace("%", "%%");
        }

        public static void Debug(string debuglog)
        {
            dlog_print((int)LogLevel.Debug, tag, Escape(debuglog), null);
        }
        public static void Info(string debuglog)
        {
            dlog_print((int)LogLevel.Info, tag, Escape(debuglog), null);
        }
        public static void Warning(string debuglog)
        {
            dlog_print((int)LogLevel.Warning, tag, Escape(debuglog), null);
        }
        public static void Error(string debuglog)
        {
            dlog_print((int)LogLevel.Error, tag, Escape(debuglog), null);
        }
        public static void Fatal(string debuglog)
        {
            dlog_print((int)LogLevel.Fatal, tag, Escape(debuglog), null);
        }

        private const string tag = "ITVS";
    }
}
