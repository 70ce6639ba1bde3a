/*
 * Wraps one native logger handle through its whole life. The constructor creates it,
 * SetServiceConfInfo pushes the service settings, each event's settings and the header flags into
 * it, AddEventLog records events through it, and Dispose or the finalizer flushes and frees it.
 * The service name given here must equal the one in any ServiceConfInfo later applied, so one
 * Logger serves one service. Every native call returns 1 on success; any other result is logged
 * and thrown as a LoggerException carrying that value as its code.
 */
using System;

namespace Tizen.TV.Logger
{
    public class Logger : IDisposable
    {
        /// <summary>
        /// Native handle owned by this object; IntPtr.Zero means it was never created or has
        /// already been released, and Dispose then makes no native call.
        /// </summary>
        private IntPtr loggerInstance;
        private bool disposedValue;
        private string serviceName;

        /// <summary>
        /// Constructs the Logger class.
        /// </summary>
        /// <param name="serviceName">
        /// Service name.
        /// </param>
        /// <exception cref="LoggerException">
        /// <para>FAIL : LoggerError.InvalidArgument</para>
        /// <para>FAIL : LoggerError.NativeCallFailed</para>
        /// </exception>
        /// <since_tizen> 9.5 </since_tizen>
        public Logger(string serviceName)
        {
            disposedValue = false;

            if (serviceName == string.Empty)
            {
                Log.Error("LOGGER_CS", "serviceName is empty!");
                throw new LoggerException("serviceName is empty!", LoggerError.InvalidArgument);
            }
            this.serviceName = serviceName;

            loggerInstance = Interop.Logger.CreateLogger();

            // If this throws, the runtime still finalizes the half-built object later, but with
            // the handle still zero Dispose makes no native call.
            if (loggerInstance == IntPtr.Zero)
            {
                Log.Error("LOGGER_CS", "Create C# Logger instance failed!");
                throw new LoggerException("Create C# Logger instance failed!", LoggerError.NativeCallFailed);
            }
            Log.Info("LOGGER_CS", "Create C# Logger instance successfully!");
        }

        /// <summary>
        /// Finalizer of Logger class.
        /// </summary>
        /// <since_tizen> 9.5 </since_tizen>
        ~Logger()
        {
            Log.Info("LOGGER_CS", "C# Logger instance destructor is called!");

            // The disposing branch in Dispose(bool) is empty, so finalization and an explicit
            // Dispose release the native handle in exactly the same way.
            Dispose(false);
        }

        /// <summary>
        /// For internal use.
        /// </summary>
        /// <since_tizen> 9.5 </since_tizen>
        protected virtual void Dispose(bool disposing)
        {
            // The flag makes every call after the first do nothing, for example Dispose followed
            // by a second Dispose.
            if (!disposedValue)
            {
                if (disposing)
                {
                }

                if (loggerInstance != IntPtr.Zero)
                {
                    // The flush runs before the handle is destroyed and deleted; a flush failure
                    // is only logged and teardown continues, so disposal never throws on a native
                    // error.
                    if (Interop.Logger.FlushLog(loggerInstance) != (int)LoggerError.None)
                    {
                        Log.Error("LOGGER_CS", "Call native FlushLog failed!");
                    }
                    Interop.Logger.DestroyLogger(loggerInstance);
                    Interop.Logger.DeleteLogger(loggerInstance);
                    // Clearing the handle keeps any later call to Dispose from passing the freed
                    // pointer to native code again.
                    loggerInstance = IntPtr.Zero;
                }
                disposedValue = true;
            }
        }

        /// <summary>
        /// Releases resources when the logger is no longer needed.
        /// </summary>
        /// <since_tizen> 9.5 </since_tizen>
        public void Dispose()
        {
            Log.Info("LOGGER_CS", "C# Logger instance Dispose method is called!");

            Dispose(true);
            // After an explicit Dispose the finalizer would have nothing left to release, so the
            // object is taken off the finalization queue.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Sets the service configuration information.
        /// </summary>
        /// <param name="serviceConfInfo">
        /// The service configuration information to be set, including settings for the service and its associated events.
        /// </param>
        /// <exception cref="LoggerException">
        /// <para>FAIL : LoggerError.ServerURLIsEmpty</para>
        /// <para>FAIL : LoggerError.ServiceNameMismathed</para>
        /// <para>FAIL : LoggerError.NativeCallFailed</para>
        /// <para>FAIL : LoggerError.InvalidEventLogLevel</para>
        /// </exception>
        /// <since_tizen> 9.5 </since_tizen>
        public void SetServiceConfInfo(ServiceConfInfo serviceConfInfo)
        {
            LoggerError errorCode = LoggerError.None;

            // Both managed checks run before any native call, so an empty URL or a different
            // service name leaves the native configuration untouched.
            if (serviceConfInfo.ServerURL == string.Empty)
            {
                Log.Error("LOGGER_CS", "ServiceURL is empty!");
                throw new LoggerException("ServiceURL is empty!", LoggerError.ServerURLIsEmpty);
            }

            if (serviceConfInfo.ServiceName != serviceName)
            {
                Log.Error("LOGGER_CS", "ServiceName is mismatched!");
                throw new LoggerException("ServiceName is mismatched!", LoggerError.ServiceNameMismathed);
            }

            // The service settings are sent first. If a later step throws, this call and any event
            // configurations already added stay applied in the native logger, because nothing is
            // rolled back.
            int ret = Interop.Logger.SetServiceConfInfo(loggerInstance, serviceConfInfo.ServiceName, serviceConfInfo.QueueMax, serviceConfInfo.Expiration, serviceConfInfo.Threshold, serviceConfInfo.LogLevel, serviceConfInfo.ServerURL);
            errorCode = (LoggerError)ret;
            if (ret != (int)LoggerError.None)
            {
                Log.Error("LOGGER_CS", "Call native SetServiceConfInfo failed!");
                throw new LoggerException("Call native SetServiceConfInfo failed!", errorCode);
            }

            for (int idx = 0; idx < serviceConfInfo.eventList.Count; ++idx)
            {
                // Each event is checked just before it is sent. With service level 10 and events
                // at 5 then 12, the first is added natively and the second raises
                // InvalidEventLogLevel, so no later event is added and the header step is skipped.
                if (serviceConfInfo.eventList[idx].LogLevel > serviceConfInfo.LogLevel)
                {
                    Log.Error("LOGGER_CS", "Event log level is larger than service log level!");
                    throw new LoggerException("Event log level is larger than service log level!", LoggerError.InvalidEventLogLevel);
                }

                int eventRet = Interop.Logger.AddEventConfInfo(loggerInstance, serviceConfInfo.eventList[idx].EventName, serviceConfInfo.eventList[idx].QueueMax, serviceConfInfo.eventList[idx].Expiration, serviceConfInfo.eventList[idx].Threshold, serviceConfInfo.eventList[idx].LogLevel);
                errorCode = (LoggerError)eventRet;
                if (eventRet != (int)LoggerError.None)
                {
                    Log.Error("LOGGER_CS", "Call native AddEventConfInfo failed!");
                    throw new LoggerException("Call native AddEventConfInfo failed!", errorCode);
                }
            }

            // Convert.ToInt32 maps each flag to 1 for true and 0 for false; the native entry point
            // behind this call is SetEventHeaderWithGUID.
            int headerRet = Interop.Logger.SetEventHeader(loggerInstance, Convert.ToInt32(serviceConfInfo.PrivacyLog), Convert.ToInt32(serviceConfInfo.HashedDUID), Convert.ToInt32(serviceConfInfo.HwDUID), Convert.ToInt32(serviceConfInfo.DisableGUID));
            errorCode = (LoggerError)headerRet;
            if (headerRet != (int)LoggerError.None)
            {
                Log.Error("LOGGER_CS", "Call native SetEventHeader failed!");
                throw new LoggerException("Call native SetEventHeader failed!", errorCode);
            }
        }

        /// <summary>
        /// Adds the event log.
        /// </summary>
        /// <param name="eventName">
        /// Event name.
        /// </param>
        /// <param name="category">
        /// Category of event log.
        /// </param>
        /// <param name="description">
        /// Description of event log.
        /// </param>
        /// <exception cref="LoggerException">
        /// <para>FAIL : LoggerError.InvalidArgument</para>
        /// <para>FAIL : LoggerError.NativeCallFailed</para>
        /// </exception>
        /// <since_tizen> 9.5 </since_tizen>
        public void AddEventLog(string eventName, string category, string description)
        {
            LoggerError errorCode = LoggerError.None;

            if (eventName == string.Empty)
            {
                Log.Error("LOGGER_CS", "event Name is empty!");
                throw new LoggerException("event Name is empty!", LoggerError.InvalidArgument);
            }

            // The native call also takes time and value arguments, which are always passed as
            // empty strings, so only name, category and description come from the caller.
            int ret = Interop.Logger.AddEventLog(loggerInstance, eventName, "", category, "", description);
            errorCode = (LoggerError)ret;
            if (ret != (int)LoggerError.None)
            {
                Log.Error("LOGGER_CS", "Call native AddEventLog failed!");
                throw new LoggerException("Call native AddEventLog failed!", errorCode);
            }
        }
    }
}
