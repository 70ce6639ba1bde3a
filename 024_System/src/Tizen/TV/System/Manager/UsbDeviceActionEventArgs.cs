using System;

namespace Tizen.TV.System.Manager
{
    /// <summary>
    /// Specifies the information of USB device action event.
    /// </summary>
    /// <since_tizen> 3 </since_tizen>
    /// <remarks>
    /// To listen the USB device event, privilege <http://tizen.org/privilege/content.read> is needed.
    /// </remarks>
    public class UsbDeviceActionEventArgs : UsbDeviceEventArgs
    {
        /// <summary>
        /// Specifies the action of device.
        /// </summary>		
        /// <since_tizen> 3 </since_tizen>
        public string Action { get; internal set; }
    }
}
