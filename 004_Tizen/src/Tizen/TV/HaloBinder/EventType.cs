/*
 * Event kinds with fixed integer codes from 0 to 11, covering buttons, scroll, keys, motion, enter
 * and leave, capture and key focus.
 */
namespace Tizen.TV.HaloBinder
{
    public enum EventType
    {
        NoType = 0,
        ButtonPress = 1,
        ButtonRelease = 2,
        Scroll = 3,
        KeyPress = 4,
        KeyRelease = 5,
        Motion = 6,
        Enter = 7,
        Leave = 8,
        Capture = 9,
        KeyFocusIn = 10,
        KeyFocusOut = 11
    }
}
