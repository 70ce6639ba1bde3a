/*
 * Declares a boolean key-handler delegate and key event kinds, where several aliases share Press's
 * value.
 */
namespace Tizen.TV.Halo
{
    public delegate bool KeyHandler(object sender, KeyEventArgs e);

    public enum KeyEventType
    {
        Press,
        Release,
        LongPress,
        /// <summary>
        /// Down, Pressed and KeyDown all equal Press (0), so they compare equal and can't be
        /// separate switch cases.
        /// </summary>
        Down = Press,
        Pressed = Press,
        KeyDown = Press
    };

}
