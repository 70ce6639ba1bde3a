using System;

namespace Tizen.TV.System.Manager
{
    /// <summary>
    /// Provides a data for the power-off and standby events of Tizen.TV.System.Manager.Deviced.
    /// </summary>
    public class PowerOffEventArgs : EventArgs
    {
        public PowerOffReason Reason { get; internal set; }

        public bool InActiveMode { get; internal set; }

        public PowerOffType OffType { get; internal set; }
    }
}
