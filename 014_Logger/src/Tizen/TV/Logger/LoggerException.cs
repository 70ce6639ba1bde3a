/*
 * Defines the error codes used across the logger and the exception that carries one of them.
 * Success is 1 and generic native failure is 0, matching the native functions, which return 1 on
 * success. Logger casts any other native result straight to LoggerError, so ErrorCode may hold a
 * value outside the named members. The negative members are the ones the managed argument checks
 * throw.
 */
using System;
using System.Diagnostics;

namespace Tizen.TV.Logger
{
    /// <summary>
    /// Enumeration for error code of TV logger.
    /// </summary>
    /// <since_tizen> 9.5 </since_tizen>
    public enum LoggerError
    {
        /// <summary>
        /// Successful
        /// </summary>
        /// <since_tizen> 9.5 </since_tizen>
        None = 1,

        /// <summary>
        /// Native call failed
        /// </summary>
        /// <since_tizen> 9.5 </since_tizen>
        NativeCallFailed = 0,

        /// <summary>
        /// Invalid argument
        /// </summary>
        /// <since_tizen> 9.5 </since_tizen>
        InvalidArgument = -1,

        /// <summary>
        /// ServerURL is empty
        /// </summary>
        /// <since_tizen> 9.5 </since_tizen>
        ServerURLIsEmpty = -2,

        /// <summary>
        /// Service name mismathed
        /// </summary>
        /// <since_tizen> 9.5 </since_tizen>
        ServiceNameMismathed = -3,

        /// <summary>
        /// Invalid event log level
        /// </summary>
        /// <since_tizen> 9.5 </since_tizen>
        InvalidEventLogLevel = -4,
    }

    /// <summary>
    /// Provides exception handling of TV Logger.
    /// </summary>
    /// <since_tizen> 9.5 </since_tizen>
    public class LoggerException : Exception
    {
        /// <summary>
        /// Set once in the constructor and read-only afterwards, so ErrorCode always reports the
        /// code passed when the exception was thrown.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly LoggerError errorCode;

        /// <summary>
        /// Constructs the LoggerException class.
        /// </summary>
        /// <param name="message">
        /// The exception message.
        /// </param>
        /// <param name="errorCode">
        /// The error code.
        /// </param>
        /// <since_tizen> 9.5 </since_tizen>
        public LoggerException(string message, LoggerError errorCode) : base(message)
        {
            this.errorCode = errorCode;
        }

        /// <summary>
        /// Gets the exception error code.
        /// </summary>
        /// <since_tizen> 9.5 </since_tizen>
        public LoggerError ErrorCode
        {
            get { return errorCode; }
        }
    }
}
