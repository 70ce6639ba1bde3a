using System;

namespace Tizen.TV.System.Manager
{
    /// <summary>
    /// Provides a data for the wake-up events of Tizen.TV.System.Manager.Deviced.
    /// </summary>
    public class WakeUpEventArgs : EventArgs
    {
        public PowerWakeupReason Reason { get; internal set; }
    }
}
