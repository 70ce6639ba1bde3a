namespace Tizen.TV.System.Manager
{
    /// <summary>
    /// Specifies the information of USB device remove result.
    /// </summary>
    /// <since_tizen> 3 </since_tizen>
    /// <remarks>
    /// To listen the USB device event, privilege <http://tizen.org/privilege/content.read> is needed.
    /// </remarks>
    public class UsbDeviceResultEventArgs : UsbDeviceEventArgs
    {
        /// <summary>
        /// Result of device removal.
        /// </summary>		
        /// <since_tizen> 3 </since_tizen>
        public int Result { get; internal set; }

    }
}
