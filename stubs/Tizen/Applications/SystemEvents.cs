// Stand-in for the platform's system events delivered to applications (Tizen.Applications.LowMemoryEventArgs, LocaleChangedEventArgs).
using System;

namespace Tizen.Applications
{
    public enum LowMemoryStatus
    {
        None,
        Normal,
        SoftWarning,
        HardWarning,
    }

    public partial class LowMemoryEventArgs : EventArgs
    {
        public LowMemoryEventArgs(LowMemoryStatus status)
        {
            LowMemoryStatus = status;
        }

        public LowMemoryStatus LowMemoryStatus { get; }
    }

    public partial class LocaleChangedEventArgs : EventArgs
    {
        public LocaleChangedEventArgs(string locale)
        {
            Locale = locale;
        }

        public string Locale { get; }
    }

    public partial class CoreApplication
    {
        /// <summary>
        /// Both handlers are empty in this stub, whereas Tizen's base methods raise the LowMemory
        /// and LocaleChanged events.
        /// </summary>
        protected virtual void OnLowMemory(LowMemoryEventArgs e)
        {
        }

        protected virtual void OnLocaleChanged(LocaleChangedEventArgs e)
        {
        }
    }
}
