/*
 * Names frequency plans STD (0), HRC (1) and IRC (2), with unknown at -1.
 */
namespace Tizen.TV.Broadcast.TVService.Types
{
    public enum EFrequencyType
    {
        FREQUENCY_TYPE_UNKNOWN = -1,
        FREQUENCY_TYPE_STD = 0,
        FREQUENCY_TYPE_HRC,
        FREQUENCY_TYPE_IRC
    }
}
