/*
 * Event data for a power-state change: created empty, then given its state through the internal
 * setter, so handlers outside this assembly can only read the value.
 */
using System;
using System.Diagnostics;

namespace Tizen.TV.System.Manager
{
    /// <summary>
    /// Provides a data for the Tizen.TV.System.Manager.PowerStateChanged event.
    /// </summary>
    public class PowerStateChangedEventArgs : EventArgs
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private PowerState state;

        /// <summary>
        /// Initializes a new instance of the Tizen.TV.System.Manager.PowerStateChangedEventArgs class.
        /// </summary>
        public PowerStateChangedEventArgs()
        {
        }

        /// <summary>
        /// Current PowerState
        /// </summary>
        public PowerState State
        {
            get
            {
                return state;
            }

            // Only code in this assembly can assign, so State keeps the enum's default until the
            // raiser sets it.
            internal set
            {
                state = value;
            }
        }
    }
}
