namespace Tizen.TV.HaloBinder;
///<since_tizen>3</since_tizen>
public enum WindowMode
{
    /// <summary>
    /// No background default.
    /// </summary>
    /// <since_tizen>3</since_tizen>
    Transparent,
    /// <summary>
    /// Use default background image; opaque black.
    /// </summary>
    /// <since_tizen>3</since_tizen>
    Opaque
}
