using System;

namespace Tizen.TV.HaloBinder
{
    /// <summary>
    /// KeyBoardEventArgs class inherited from BaseEventArgs
    /// </summary>
    public class KeyBoardEventArgs : BaseEventArgs
    {
        private KeyCode keyCode;
        private ushort hardwareKeyCode;
        private ushort unicode;
        private DeviceType deviceValue;
        /// <summary>
        /// Constructor to initialise the member variable of KeyboardEventArgs
        /// </summary>
        /// <param name="eventHandle"></param>
        internal KeyBoardEventArgs(BaseHandle eventHandle) : base(eventHandle)
        {
            GetKeyBoardEventData(eventHandle);
        }

        /// <summary>
        /// Retrieve key board event data using event handle
        /// </summary>
        /// <param name="eventHandle"></param>
        private void GetKeyBoardEventData(BaseHandle eventHandle)
        {
            uint keySymbol = EventHandlerInterop.native_event_get_key_symbol(eventHandle);
            hardwareKeyCode = EventHandlerInterop.native_event_get_key_code(eventHandle);
            unicode = EventHandlerInterop.native_event_get_key_unicode(eventHandle);
            uint keyDevType = EventHandlerInterop.native_event_get_key_device_value(eventHandle);

            if (Enum.IsDefined(typeof(KeyCode), keySymbol))
            {
                keyCode = (KeyCode)Enum.ToObject(typeof(KeyCode), keySymbol);
            }
            else
            {
                DebugLogger.Log("Key code not defined");
            }

            if (Enum.IsDefined(typeof(DeviceType), keyDevType))
            {
                deviceValue = (DeviceType)Enum.ToObject(typeof(DeviceType), keyDevType);
            }
            else
            {
                DebugLogger.Log("Device type not defined");
            }
        }

        /// <summary>
        /// Property to get KeyCode
        /// </summary>
        public KeyCode Key
        {
            get
            {
                return keyCode;
            }
        }

        /// <summary>
        /// Property to get the device value
        /// </summary>
        public DeviceType DeviceValue
        {
            get
            {
                return deviceValue;
            }
        }

        /// <summary>
        /// Property to get key stroke's hardware key code.
        /// </summary>
        public ushort HardWareKeyCode
        {
            get
            {
                return hardwareKeyCode;
            }
        }

        /// <summary>
        /// Property to get key stroke's unicode.
        /// It may be ‘0’ if the key stroke has no unicode value.
        /// </summary>
        public ushort UniCode
        {
            get
            {
                return unicode;
            }
        }
    }
}
