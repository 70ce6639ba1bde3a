/*
 * Wraps Tizen.Log with a fixed tag, so every message from these components shares one log tag. It
 * also adds two helpers that format a view's geometry or a color's components into Debug messages.
 * Each method forwards the caller's file, member and line, which the compiler fills in through the
 * caller-info attributes. Log entries therefore point at the calling site rather than at this
 * class.
 */
using System;
using System.Runtime.CompilerServices;
using Tizen.NUI.BaseComponents;
using Tizen.NUI;

namespace Tizen.TV.NUI
{
    internal class Logger
    {
        /// <summary>
        /// Tag passed as the first argument of each Tizen.Log call; changing it changes how these
        /// messages are filtered.
        /// </summary>
        private static readonly string TAG = "TV.NUI";
        public Logger()
        {
        }

        /// <summary>
        /// Callers normally omit file, func and line. Passing them explicitly overrides the
        /// compiler-supplied values, which PrintViewRect and PrintColorValue do to keep their own
        /// caller's location.
        /// </summary>
        public static void Debug(string message, [CallerFilePath] string file = "", [CallerMemberName] string func = "", [CallerLineNumber] int line = 0)
        {
            global::Tizen.Log.Debug(TAG, message, file, func, line);
        }

        public static void Error(string message, [CallerFilePath] string file = "", [CallerMemberName] string func = "",
            [CallerLineNumber] int line = 0)
        {
            global::Tizen.Log.Error(TAG, message, file, func, line);
        }

        public static void Fatal(string message, [CallerFilePath] string file = "", [CallerMemberName] string func = "",
            [CallerLineNumber] int line = 0)
        {
            global::Tizen.Log.Fatal(TAG, message, file, func, line);
        }

        public static void Info(string message, [CallerFilePath] string file = "", [CallerMemberName] string func = "",
            [CallerLineNumber] int line = 0)
        {
            global::Tizen.Log.Info(TAG, message, file, func, line);
        }

        public static void Verbose(string message, [CallerFilePath] string file = "", [CallerMemberName] string func = "",
            [CallerLineNumber] int line = 0)
        {
            global::Tizen.Log.Verbose(TAG, message, file, func, line);
        }

        public static void Warn(string message, [CallerFilePath] string file = "", [CallerMemberName] string func = "",
            [CallerLineNumber] int line = 0)
        {
            global::Tizen.Log.Warn(TAG, message, file, func, line);
        }

        public static void PrintViewRect(View view, [CallerFilePath] string file = "",
            [CallerMemberName] string func = "", [CallerLineNumber] int line = 0)
        {
            // A null view is silently ignored instead of logging anything.
            if (view == null)
            {
                return;
            }
            // Logs position and size as X, Y, W, H; a 1920x1080 view at the origin prints X = 0 ,
            // Y = 0, W = 1920, H = 1080.
            Debug(String.Format("[Name: {0}] : X = {1} , Y = {2}, W = {3}, H = {4}", view.Name, view.PositionX,
                view.PositionY, view.SizeWidth, view.SizeHeight), file, func, line);
        }

        public static void PrintColorValue(Tizen.NUI.Color color, [CallerFilePath] string file = "",
            [CallerMemberName] string func = "", [CallerLineNumber] int line = 0)
        {
            // A null color is ignored the same way, so no Debug line is written.
            if (color == null)
            {
                return;
            }
            Debug(String.Format("[Color:#{0}] : R = {1} , G = {2}, B = {3}, A = {4}", "########",
                color.R, color.G, color.B, color.A), file, func, line);
        }
    }

}
