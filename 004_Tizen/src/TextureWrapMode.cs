namespace Tizen.TV.HaloBinder;
///<since_tizen>5</since_tizen>
public enum TextureWrapMode
{
    /// <summary>
    /// if image size is larger than target, clamp(automatic). else, repeat(automatic) 
    /// </summary>
    /// <since_tizen>5</since_tizen>
    Automatic,
    /// <summary>
    /// Clamp Texture Wrap Mode
    /// </summary>
    /// <since_tizen>5</since_tizen>
    ClampToEgde,
    /// <summary>
    /// Mirror and Repeat Texture Wrap Mode
    /// </summary>
    /// <since_tizen>5</since_tizen>
    MirroredRepeat,
    /// <summary>
    /// Repeat Texture Wrap Mode
    /// </summary>
    /// <since_tizen>5</since_tizen>
    Repeat
}
