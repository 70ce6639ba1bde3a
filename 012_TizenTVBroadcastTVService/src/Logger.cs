/*
 * Sends messages to the platform's dlog at a fixed priority per method, under the TVService tag
 * unless a tag is given.
 */
using System.Runtime.InteropServices;

namespace Tizen.TV.Broadcast.TVService
{
internal class Logger
{
    private const string tag = "TVService";

    private enum LogLevel
    {
        Verbose = 2,  // DLOG_VERBOSE
        Debug = 3,  // DLOG_DEBUG
        Info = 4,  // DLOG_INFO
        Warning = 5,  // DLOG_WARN
        Error = 6,  // DLOG_ERROR
        Fatal = 7  // DLOG_FATAL
    };

    [DllImport("/usr/lib/libdlog.so.0.0.0", EntryPoint = "dlog_print")]
    private static extern int dlog_print(int prio, string tag, string fmt, string[] args);

    /// <summary>
    /// The message is passed to dlog as its format string with no arguments, so each % is doubled
    /// to print literally; null passes through unchanged.
    /// </summary>
    private static string Escape(string s)
    {
        return s == null ? null : s.Replace("%", "%%");
    }


    public static void Verbose(string debuglog)
    {
        dlog_print((int)LogLevel.Verbose, tag, Escape(debuglog), null);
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

    /// <summary>
    /// Takes a raw dlog priority, so values outside LogLevel are passed on as they are.
    /// </summary>
    public static void Print(int prio, string debuglog)
    {
        dlog_print(prio, tag, Escape(debuglog), null);
    }
    public static void Print(int prio, string tag, string debuglog)
    {
        dlog_print(prio, tag, Escape(debuglog), null);
    }
}
}
