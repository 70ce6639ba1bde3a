/*
 * Button numbers 1 to 3 for the left, middle and right buttons.
 */
namespace Tizen.TV.Halo
{
    public enum ButtonCode : uint
    {
        LEFT_BTN       =  1,
        MIDDLE_BTN     =  2,
        RIGHT_BTN      =  3,
    }

}
