using System;

namespace Tizen.TV.HaloBinder
{
    /// <summary>
    /// Base class for Event arguments
    /// </summary>
    public class BaseEventArgs : EventArgs
    {
        /// <summary>
        /// Event type 
        /// </summary>
        private EventType eventType;
        /// <summary>
        /// Device Id
        /// </summary>
        private int deviceID;

        /// <summary>
        /// Constructor to initialise the member variable of base class
        /// </summary>
        /// <param name="eventHandle">EventHandle whose data has to be fetched</param>
        internal BaseEventArgs(BaseHandle eventHandle)
        {
            m_getEventData(eventHandle);
        }

        /// <summary>
        /// Method to fetch event data
        /// </summary>
        /// <param name="eventHandle"></param>
        private void m_getEventData(BaseHandle eventHandle)
        {
            // set event type
            eventType = EventHandlerInterop.getEventType(EventHandlerInterop.native_event_type(eventHandle));
            // set device ID
            deviceID = EventHandlerInterop.native_event_get_device_id(eventHandle);
        }

        /// <summary>
        /// Read only property to get event type
        /// </summary>
        public EventType EventType
        {
            get
            {
                return eventType;
            }
        }
        /// <summary>
        /// Read only property to get the device id
        /// </summary>
        public int DeviceId
        {
            get
            {
                return deviceID;
            }
        }
    }
}
