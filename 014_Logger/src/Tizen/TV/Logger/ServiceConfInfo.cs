/*
 * Collects one service's settings and the list of its event settings, which
 * Logger.SetServiceConfInfo reads and forwards to the native library in one pass. The service name
 * is fixed at construction and must match the Logger's own name. The URL starts empty and must be
 * set before applying, since Logger rejects an empty one. Queue size, expiration in minutes,
 * threshold and log level default to 30, 60, 0 and 10, and all four device-identifier flags start
 * false.
 */
using System.Collections.Generic;
using System.Diagnostics;
using Tizen.TV.Logger;

namespace Tizen.TV.Logger
{
    public class ServiceConfInfo
    {
        /// <summary>
        /// Created empty by the constructor and appended to by AddEventConfInfo. Logger walks it in
        /// insertion order. Because it is a public field, callers can also change it directly.
        /// </summary>
        public List<EventConfInfo> eventList;

        /// <summary>
        /// Service name.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string serName = string.Empty;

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
        private int loglevel = 10;

        /// <summary>
        /// Server URL.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string serURL = string.Empty;

        /// <summary>
        /// Enable/disable privacy log.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool privLog = false;

        /// <summary>
        /// Enable/disable hashed device unique id.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool hashedDUID = false;

        /// <summary>
        /// Enable/disable hardware device unique id.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool hwDUID = false;

        /// <summary>
        /// Enable/disable log UniqueId.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool disableGUID = false;

        /// <summary>
        /// Constructs the ServiceConfInfo class.
        /// </summary>
        /// <param name="serviceName">
        /// Service name.
        /// </param>
        /// <exception cref="LoggerException">
        /// <para>FAIL : LoggerError.InvalidArgument</para>
        /// </exception>
        /// <since_tizen> 9.5 </since_tizen>
        public ServiceConfInfo(string serviceName)
        {
            // Only the exact empty string is rejected here. The stored name is later compared with
            // the Logger's name by ordinary string equality, so case must match too.
            if (serviceName == string.Empty)
            {
                Log.Error("LOGGER_CS", "ServiceName is empty!");
                throw new LoggerException("ServiceName is empty!", LoggerError.InvalidArgument);
            }
            this.serName = serviceName;

            Log.Info("LOGGER_CS", "ServiceConfIfo constructor is called!");
            eventList = new List<EventConfInfo>();
        }

        /// <summary>
        /// ServiceName property.
        /// </summary>
        /// <since_tizen> 9.5 </since_tizen>
        public string ServiceName
        {
            get { return serName; }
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
            // Acts as the ceiling for every event's LogLevel when Logger applies the
            // configuration. The default 10 admits events at the EventConfInfo default of 5, and
            // an event level equal to this one also passes, since only a strictly larger event
            // level is rejected.
            get { return loglevel; }
            set { loglevel = value; }
        }

        /// <summary>
        /// ServerURL property.
        /// </summary>
        /// <since_tizen> 9.5 </since_tizen>
        public string ServerURL
        {
            // Starts empty and is not checked when set; Logger.SetServiceConfInfo throws
            // ServerURLIsEmpty if it is still empty when applied.
            get { return serURL; }
            set { serURL = value; }
        }

        /// <summary>
        /// PrivacyLog property.
        /// </summary>
        /// <since_tizen> 9.5 </since_tizen>
        public bool PrivacyLog
        {
            // This flag and the three that follow are sent together as 1 or 0 integers in the
            // final header step of Logger.SetServiceConfInfo, after all events are added.
            get { return privLog; }
            set { privLog = value; }
        }

        /// <summary>
        /// HashedDUID property.
        /// </summary>
        /// <since_tizen> 9.5 </since_tizen>
        public bool HashedDUID
        {
            get { return hashedDUID; }
            set { hashedDUID = value; }
        }

        /// <summary>
        /// HwDUID property.
        /// </summary>
        /// <since_tizen> 9.5 </since_tizen>
        public bool HwDUID
        {
            get { return hwDUID; }
            set { hwDUID = value; }
        }

        /// <summary>
        /// DisableGUID property.
        /// </summary>
        /// <since_tizen> 9.5 </since_tizen>
        public bool DisableGUID
        {
            get { return disableGUID; }
            set { disableGUID = value; }
        }

        /// <summary>
        /// Adds the event confinfo.
        /// </summary>
        /// <param name="eventConfInfo">
        /// Event ConfInfo.
        /// </param>
        /// <since_tizen> 9.5 </since_tizen>
        public void AddEventConfInfo(EventConfInfo eventConfInfo)
        {
            // Every setting of the event is logged before it is stored; a null argument throws
            // NullReferenceException here, before the list changes.
            Log.Info("LOGGER_CS", "Add Event[eventName:" + eventConfInfo.EventName + ", queueMax:" + eventConfInfo.QueueMax + ", expiration:" + eventConfInfo.Expiration + ", threshold:" + eventConfInfo.Threshold + ", logLevel:" + eventConfInfo.LogLevel + "]");
            // Duplicates are kept, so two entries with the same event name are both sent to the
            // native library in the order added. The object is stored by reference, so changing
            // its settings afterwards still affects what Logger sends.
            eventList.Add(eventConfInfo);
        }
    }
}
