/*
 * Holds the settings for one named event, which a ServiceConfInfo collects and
 * Logger.SetServiceConfInfo later forwards to the native library. The name is fixed at
 * construction and has no setter. Queue size, expiration in minutes, threshold and log level are
 * plain integers with defaults of 30, 60, 0 and 5. None of the setters check their values; only
 * the constructor validates input.
 */
using System.Diagnostics;

namespace Tizen.TV.Logger
{
    public class EventConfInfo
    {
        /// <summary>
        /// Log event name.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string eventName = string.Empty;

        /// <summary>
        /// Log event queue count.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int queMax = 30;

        /// <summary>
        /// Log expiration time. (min)
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int expiration = 60;

        /// <summary>
        /// Log collecting threshold.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int threshold = 0;

        /// <summary>
        /// Log level.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int loglevel = 5;

        /// <summary>
        /// Constructs the EventConfInfo class.
        /// </summary>
        /// <param name="eventName">
        /// Log event name.
        /// </param>
        /// <exception cref="LoggerException">
        /// <para>FAIL : LoggerError.InvalidArgument</para>
        /// </exception>
        /// <since_tizen> 9.5 </since_tizen>
        public EventConfInfo(string eventName)
        {
            // Only the exact empty string is rejected; the problem is written to the platform log
            // before the typed exception is thrown, so callers see InvalidArgument.
            if (eventName == string.Empty)
            {
                Log.Error("LOGGER_CS", "eventName is empty!");
                throw new LoggerException("eventName is empty!", LoggerError.InvalidArgument);
            }

            this.eventName = eventName;
        }

        /// <summary>
        /// EventName property.
        /// </summary>
        /// <since_tizen> 9.5 </since_tizen>
        public string EventName
        {
            get { return eventName; }
        }

        /// <summary>
        /// QueueMax property.
        /// </summary>
        /// <since_tizen> 9.5 </since_tizen>
        public int QueueMax
        {
            get { return queMax; }
            set { queMax = value; }
        }

        /// <summary>
        /// Expiration property.
        /// </summary>
        /// <since_tizen> 9.5 </since_tizen>
        public int Expiration
        {
            get { return expiration; }
            set { expiration = value; }
        }

        /// <summary>
        /// Threshold property.
        /// </summary>
        /// <since_tizen> 9.5 </since_tizen>
        public int Threshold
        {
            get { return threshold; }
            set { threshold = value; }
        }

        /// <summary>
        /// LogLevel property.
        /// </summary>
        /// <since_tizen> 9.5 </since_tizen>
        public int LogLevel
        {
            // When the configuration is applied, this must not exceed the owning service's
            // LogLevel. With the defaults, event 5 against service 10 passes, but lowering the
            // service level to 3 makes Logger.SetServiceConfInfo throw InvalidEventLogLevel for
            // this event.
            get { return loglevel; }
            set { loglevel = value; }
        }
    }
}
