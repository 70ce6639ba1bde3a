/*
 * Sends log text to the platform dlog library under the fixed tag "ITVS". There is one public
 * method per severity, and each passes its level number and the message as the format string with
 * no arguments. Libraries supplies the library path that the import binds to.
 */
using System.Runtime.InteropServices;

internal static class Interop
{
    internal static class Logger
    {
        /// <summary>
        /// The numbers are passed unchanged as dlog's int priority.
        /// </summary>
        private enum LogLevel { Verbose = 2, Debug = 3, Info = 4, Warning = 5, Error = 6, Fatal = 7 };
        const string tag = "ITVS";

        [DllImport(Libraries.dloglib)]
        static extern int dlog_print(
            int prio /* LogLevel */,
            string tag,
            string fmt,
            string[] args);

        public static void Debug(string debuglog)
        {
            // Every % is doubled so dlog prints it literally rather than reading it as a directive
            // when no args follow; a null message stays null through ?.
            dlog_print((int) LogLevel.Debug, tag, debuglog?.Replace("%", "%%"), null);
        }

        public static void Info(string debuglog)
        {
            dlog_print((int) LogLevel.Info, tag, debuglog?.Replace("%", "%%"), null);
        }

        public static void Warning(string debuglog)
        {
            dlog_print((int) LogLevel.Warning, tag, debuglog?.Replace("%", "%%"), null);
        }

        public static void Error(string debuglog)
        {
            dlog_print((int) LogLevel.Error, tag, debuglog?.Replace("%", "%%"), null);
        }

        public static void Fatal(string debuglog)
        {
            dlog_print((int) LogLevel.Fatal, tag, debuglog?.Replace("%", "%%"), null);
        }
    }

    internal static class Libraries
    {
        public const string ITVSlib = "/usr/lib/libslive-provider.so.0.1";
        public const string dloglib = "/usr/lib/libdlog.so.0.0.0";
    }
}
