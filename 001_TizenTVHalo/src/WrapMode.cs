namespace Tizen.TV.Halo
{
    /// <summary> Describes the appearance of a text </summary>
    public enum WrapMode
    {
        /// <summary> Text will not be wrapped </summary>
        NoWrap,
        /// <summary> Text will be wrapped by words </summary>
        WordWrap,
        /// <summary> Text will be wrapped by characters </summary>
        CharWarp,
        Wrap = WordWrap,
        CharWrap = CharWarp,
        WORD = WordWrap,
        CHAR = CharWarp,
        NONE = NoWrap,
    }
}
