// Stand-in for the platform's logging (Tizen.Log): writes "tag: message" lines to standard error.
using System;
using System.IO;
using System.Runtime.CompilerServices;

namespace Tizen
{
    public static class Log
    {
        public static void Debug(string tag, string message, [CallerFilePath] string file = "", [CallerMemberName] string func = "", [CallerLineNumber] int line = 0) => Write(tag, message);
        public static void Info(string tag, string message, [CallerFilePath] string file = "", [CallerMemberName] string func = "", [CallerLineNumber] int line = 0) => Write(tag, message);
        public static void Warn(string tag, string message, [CallerFilePath] string file = "", [CallerMemberName] string func = "", [CallerLineNumber] int line = 0) => Write(tag, message);
        public static void Error(string tag, string message, [CallerFilePath] string file = "", [CallerMemberName] string func = "", [CallerLineNumber] int line = 0) => Write(tag, message);
        public static void Fatal(string tag, string message, [CallerFilePath] string file = "", [CallerMemberName] string func = "", [CallerLineNumber] int line = 0) => Write(tag, message);
        public static void Verbose(string tag, string message, [CallerFilePath] string file = "", [CallerMemberName] string func = "", [CallerLineNumber] int line = 0) => Write(tag, message);

        private static void Write(string tag, string message)
        {
            // The level and the caller's file, member and line are dropped; the platform's log
            // records them with each entry.
            Console.Error.WriteLine(tag + ": " + message);
        }
    }
}
