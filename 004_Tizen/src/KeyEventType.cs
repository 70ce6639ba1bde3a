/*
 * Distinguishes key press from key release; KeyLast ends the list.
 */
namespace Tizen.TV.HaloBinder;
enum KeyEventType
{
    KeyPress,
    KeyRelease,
    KeyLast
}
