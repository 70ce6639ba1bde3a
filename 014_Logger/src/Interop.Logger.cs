using System;
using System.Runtime.InteropServices;  // DllImport

internal static partial class Interop
{
    /// <summary>
    /// Interop class for calling native CLogger functions.
    /// </summary>
    internal static partial class Logger
    {
        /// <summary>
        /// DllImport mapping to the native function CreateLogger.
        /// </summary>
        /// <returns>
        /// A pointer of the instance.
        /// </returns>
        [DllImport(Libraries.Logger, CallingConvention = CallingConvention.Cdecl)]
        public static extern System.IntPtr CreateLogger();

        /// <summary>
        /// DllImport mapping to the native function SetServiceConfInfo.
        /// </summary>
        /// <returns>
        /// 1 if success, otherwise an error code.
        /// </returns>
        [DllImport(Libraries.Logger, CallingConvention = CallingConvention.Cdecl)]
        public static extern int SetServiceConfInfo(System.IntPtr instance, string serviceName, int queueMax, int expiration, int threshold, int logLevel, string serviceURL);

        /// <summary>
        /// DllImport mapping to the native function AddEventConfInfo.
        /// </summary>
        /// <returns>
        /// 1 if success, otherwise an error code.
        /// </returns>
        [DllImport(Libraries.Logger, CallingConvention = CallingConvention.Cdecl)]
        public static extern int AddEventConfInfo(System.IntPtr instance, string eventName, int queueMax, int expiration, int threshold, int logLevel);

        /// <summary>
        /// DllImport mapping to the native function SetEventHeaderWithGUID.
        /// </summary>
        /// <returns>
        /// 1 if success, otherwise an error code.
        /// </returns>
        [DllImport(Libraries.Logger, EntryPoint = "SetEventHeaderWithGUID", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SetEventHeader(System.IntPtr instance, int privacyLog, int hashedDUID, int hwDUID, int disableGUID);

        /// <summary>
        /// DllImport mapping to the native function AddEventLog.
        /// </summary>
        /// <returns>
        /// 1 if success, otherwise an error code.
        /// </returns>
        [DllImport(Libraries.Logger, CallingConvention = CallingConvention.Cdecl)]
        public static extern int AddEventLog(System.IntPtr instance, string eventName, string time, string category, string value, string description);

        /// <summary>
        /// DllImport mapping to the native function FlushLog.
        /// </summary>
        /// <returns>
        /// 1 if success, otherwise an error code.
        /// </returns>
        [DllImport(Libraries.Logger, CallingConvention = CallingConvention.Cdecl)]
        public static extern int FlushLog(System.IntPtr instance);

        /// <summary>
        /// DllImport mapping to the native function DestroyLogger.
        /// </summary>
        [DllImport(Libraries.Logger, CallingConvention = CallingConvention.Cdecl)]
        public static extern void DestroyLogger(System.IntPtr instance);

        /// <summary>
        /// DllImport mapping to the native function DeleteLogger.
        /// </summary>
        [DllImport(Libraries.Logger, CallingConvention = CallingConvention.Cdecl)]
        public static extern void DeleteLogger(System.IntPtr instance);
    }
}
