/*
 * Enumerates channel kinds; the values are explicit, skip 5 and 6, and end at Max = 10.
 */
namespace Tizen.TV.Broadcast.TVService.Types
{
    public enum ChannelType
    {
        Unknown = -1,
        ATV = 1,
        DTV = 2,
        CATV = 3,
        CDTV = 4,
        SDTV = 7,
        Media = 8,
        Virtual = 9,
        Max = 10
    };
}
