using System;
using System.Diagnostics;

namespace Tizen.TV.Application
{
    /// <summary>
    /// TV timer event argument.
    /// </summary>
    public class TvTimerExpiredEventArgs : EventArgs
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TvTimer item;

        /// <summary>
        /// The normal constructor.
        /// </summary>
        /// <param name="item">The TvTimer instance.</param>
        public TvTimerExpiredEventArgs(TvTimer item)
        {
            Item = item;
        }

        /// <summary>
        /// Gets Tv timer.
        /// </summary>
        public TvTimer Item { get => item; private set => item = value; }
    }
}
