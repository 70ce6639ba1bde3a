namespace Tizen.TV.HaloBinder;
///<since_tizen>3</since_tizen>
public enum TextVerticalAlign
{
    /// <summary>
    /// Fill the target box.
    /// </summary>
    /// <since_tizen>3</since_tizen>
    Fill,
    /// <summary>
    /// Align the top of target box.
    /// </summary>
    /// <since_tizen>3</since_tizen>
    Start,
    /// <summary>
    /// Align the center of target box.
    /// </summary>
    /// <since_tizen>3</since_tizen>
    Center,
    /// <summary>
    /// Align the end of the target box.
    /// </summary>
    /// <since_tizen>3</since_tizen>
    End
}
