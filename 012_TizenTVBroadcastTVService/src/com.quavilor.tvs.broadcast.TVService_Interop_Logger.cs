/*
 * Forwards each message to dlog_print at a fixed priority per method under the tag ITVS, passing
 * no format arguments.
 */
using System.Runtime.InteropServices;

internal static partial class Interop
{
	internal static class Logger
	{
		#region Interop for libdlog
		/// <summary>
		/// Values are the dlog priority numbers, cast to int in each call.
		/// </summary>
		enum LogLevel
		{
			Verbose = 2,
			Debug = 3,
			Info = 4,
			Warning = 5,
			Error = 6,
			Fatal = 7,
		}

		private const string tag = "ITVS";

		[DllImport(Libraries.dloglib, EntryPoint="dlog_print")]
		private static extern int dlog_print(int prio, string tag, string fmt, string[] args);

		/// <summary>
		/// The message is used as the format string, so % is doubled: "50% done" becomes "50%%
		/// done" and prints as 50% done, while null passes through as null.
		/// </summary>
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

		#endregion
	}
}
