/*
 * Distinguishes key focus gained from key focus lost; KeyLast ends the list.
 */
namespace Tizen.TV.HaloBinder;
enum KeyFocusEventType
{
    KeyFocusIn,
    KeyFocusOut,
    KeyLast
}
