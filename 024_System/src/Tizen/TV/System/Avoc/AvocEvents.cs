using System;
using Tizen.TV.System.Avoc;

namespace Tizen.TV.System.Avoc
{
    /// <summary>
    /// This is the argument class for the signal triggered when picture mode changed.
    /// </summary>
    /// <since_tizen> 3 </since_tizen>
    public class AvocPictureModeChangedEvent : EventArgs
    {
    }

    /// <summary>
    /// This is the argument class for the signal triggered when sound mode changed.
    /// </summary>
    /// <since_tizen> 3 </since_tizen>
    public class AvocSoundModeChangedEvent : EventArgs
    {
    }

    /// <summary>
    /// This is the argument class for the signal triggered when HDR mode changed.
    /// </summary>
    /// <since_tizen> 3 </since_tizen>
    public class AvocHdrModeChangedEvent : EventArgs
    {
    }
}
