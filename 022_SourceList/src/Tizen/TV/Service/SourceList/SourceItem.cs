using Newtonsoft.Json;
using System.Diagnostics;

namespace Tizen.TV.Service.SourceList
{
    /// <summary>
    /// The SourceItem class
    /// </summary>
    public class SourceItem
    {
        /// <summary>
        /// the source type
        /// </summary>
        public int sourceType => m_sourceType;
        /// <summary>
        /// the customized source name by user
        /// </summary>
        public string editName { 
            get => m_editName; 
            set => m_editName = value; 
        }
        /// <summary>
        /// the detected source name by legacy(ex - HDMI1. DLNA, ...)
        /// </summary>
        public string detectedName { 
            get => m_detectedName; 
            set => m_detectedName = value; 
        }
        /// <summary>
        /// the icon path
        /// </summary>
        public string iconPath => m_iconPath;
        /// <summary>
        /// the unique key
        /// </summary>
        public string uniqueKey => m_uniqueKey;
        /// <summary>
        /// the connection state of source.
        /// if you know this, you only can change the source after get this information.
        /// </summary>
        public bool connectionState => m_connectionState;
        /// <summary>
        /// the power state of source(on, off...)
        /// </summary>
        public int powerState => m_powerState;
        /// <summary>
        /// the index of main browser(will be used for planned multi view)
        /// </summary>
        public int mbrActivityIndex => m_mbrActivityIndex;

        #region Field
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private readonly int m_sourceType = 0;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string m_editName = "";
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string m_detectedName = "";
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private readonly string m_iconPath = "";
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private readonly string m_uniqueKey = "";
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private readonly bool m_connectionState = false;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private readonly int m_powerState = 0;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private readonly int m_mbrActivityIndex = -2;
        #endregion

        /// <summary>
        /// Constructor.
        /// </summary>
        public SourceItem(
            int sourceType, 
            string editName, 
            string detectedName, 
            string iconPath, 
            string uniqueKey, 
            bool connectionState, 
            int powerState, 
            int mbrActivityIndex
        )
        {
            this.m_sourceType = sourceType;
            this.editName = editName;
            this.detectedName = detectedName;
            this.m_iconPath = iconPath;
            this.m_uniqueKey = uniqueKey;
            this.m_connectionState = connectionState;
            this.m_powerState = powerState;
            this.m_mbrActivityIndex = mbrActivityIndex;
        }
    }
}
