namespace Tizen.TV.HaloBinder
{
    /// <summary>
    /// Key symbols the platform reports for a key stroke.
    /// </summary>
    public enum KeyCode : uint
    {
        zero = 0x30, one, two, three, four, five, six, seven, eight, nine,
        BackSpace = 0xff08,
        Return = 0xff0d,
        Left = 0xff51,
        Up = 0xff52,
        Right = 0xff53,
        Down = 0xff54,
        Back = 0x1008ff26,
    }
}
