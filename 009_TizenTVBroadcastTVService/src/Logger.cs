/*
 * Sends text to the native platform log through a single P/Invoke entry point. There is one public
 * method per severity, and each passes the matching level number, the fixed tag, a fixed "%s"
 * format and the message as its single argument.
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
        [DllImport(Interop.Libraries.dloglib, EntryPoint = "dlog_print")]
        private static extern int dlog_print_text(int prio, string tag, string fmt, string msg);
        public static void Debug(string debuglog)
        {
            dlog_print_text((int)LogLevel.Debug, tag, "%s", debuglog);
        }
        public static void Info(string debuglog)
        {
            dlog_print_text((int)LogLevel.Info, tag, "%s", debuglog);
        }
        public static void Warning(string debuglog)
        {
            dlog_print_text((int)LogLevel.Warning, tag, "%s", debuglog);
        }
        public static void Error(string debuglog)
        {
            dlog_print_text((int)LogLevel.Error, tag, "%s", debuglog);
        }
        public static void Fatal(string debuglog)
        {
            dlog_print_text((int)LogLevel.Fatal, tag, "%s", debuglog);
        }

        private const string tag = "ITVS";
    }
}
