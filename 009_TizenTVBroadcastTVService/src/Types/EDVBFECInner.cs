/*
 * Enumerates inner FEC code rates; DVB_FEC_INNER_UNDEFINED is -1 and the rates count from 0 in
 * declared order, not by size, so DVB_FEC_INNER_1_4 is 5 and DVB_FEC_INNER_NO_CONV is 12.
 */
namespace Tizen.TV.Broadcast.TVService.Types
{
    public enum EDVBFECInner
    {
        DVB_FEC_INNER_UNDEFINED = -1,
        DVB_FEC_INNER_1_2 = 0,
        DVB_FEC_INNER_2_3,
        DVB_FEC_INNER_3_4,
        DVB_FEC_INNER_5_6,
        DVB_FEC_INNER_7_8,
        DVB_FEC_INNER_1_4,
        DVB_FEC_INNER_1_3,
        DVB_FEC_INNER_2_5,
        DVB_FEC_INNER_3_5,
        DVB_FEC_INNER_4_5,
        DVB_FEC_INNER_8_9,
        DVB_FEC_INNER_9_10,
        DVB_FEC_INNER_NO_CONV	// unknown, auto, no conv,...
    }
}
