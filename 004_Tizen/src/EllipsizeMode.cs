namespace Tizen.TV.HaloBinder;
///<since_tizen>3</since_tizen>
public enum EllipsizeMode
{
    /// <summary>
    /// Donot use Ellipsize option in label.
    /// </summary>
    /// <since_tizen>3</since_tizen>
    None,
    /// <summary>
    /// Add Ellipsis(...) at the start of label text.
    /// </summary>
    /// <since_tizen>3</since_tizen>
    Start,
    /// <summary>
    /// Add Ellipsis(...) at the middle of label text.
    /// </summary>
    /// <since_tizen>3</since_tizen>
    Middle,
    ///<summary>
    /// Add Ellipsis(...) at the end of label text.
    /// </summary>
    /// <since_tizen>3</since_tizen>
    End,
    NONE = None,
    ELLIPSIZE_TAIL = End
}
