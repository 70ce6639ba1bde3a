using System.Diagnostics;

namespace Tizen.TV.Service.SourceList
{
    /// <summary>
    /// The USBData class
    /// </summary>
    public class USBData
    {
        /// <summary>
        /// the app that is called for the device
        /// </summary>
        public string calledApp => m_calledApp;
        /// <summary>
        /// device type(picture, video, music, recording, etc...)
        /// </summary>
        public string deviceType => m_deviceType;
        /// <summary>
        /// device name(user USB, Seagate Expansion Drive)
        /// </summary>
        public string deviceName => m_deviceName;
        /// <summary>
        /// vendor name(seagate, etc...)
        /// </summary>
        public string vendorName => m_vendorName;
        /// <summary>
        /// device path(Reserved for future)
        /// </summary>
        public string devicePath => m_devicePath;

        #region Field
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private readonly string m_calledApp = "";
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private readonly string m_deviceType = "";
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private readonly string m_deviceName = "";
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private readonly string m_vendorName = "";
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private readonly string m_devicePath = "";
        #endregion
 
        /// <summary>
        /// Constructor.
        /// </summary>
        public USBData(string calledApp, string deviceType, string deviceName, string vendorName, string devicePath)
        {
            this.m_calledApp = calledApp;
            this.m_deviceType = deviceType;
            this.m_deviceName = deviceName;
            this.m_vendorName = vendorName;
            this.m_devicePath = devicePath;
        }
    }
}
