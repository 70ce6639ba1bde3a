namespace Tizen.TV.HaloBinder;
///<since_tizen>3</since_tizen>
public enum TextWrapMode
{
    /// <summary>
    /// Wrap Text mode by word.
    /// </summary>
    /// <since_tizen>3</since_tizen>
    Word,
    /// <summary>
    /// Wrap Text by character.
    /// </summary>
    /// <since_tizen>3</since_tizen>
    Char,
    WORD = Word,
    CHAR = Char
}
