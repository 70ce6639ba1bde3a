/*
 * Orders font sizes from smallest to largest, numbered 0 to 4.
 */
namespace Tizen.TV.System.Information
{
    public enum SystemSettingsFontSize
    {
        Small,
        Normal,
        Large,
        Huge,
        Giant
    }
}
