/*
 * Enumerates the audio encoding types a stream can report.
 */
namespace Tizen.TV.Broadcast.TVService.Types
{
    public enum AudioEncodeType
    {
        /// <summary>
        /// Unknown sits below the 0-based range of real types.
        /// </summary>
        Unknown = -1,
        AC3 = 0,
        MPEG2 = 1,
        AAC = 2,
        HE_AAC = 3,
        EnhancedAC3 = 4,
        AC3_5_1 = 5,
        EnhancedAC3_5_1 = 6,
        MPEG4_AAC = 7,
        DTS = 8,
        HE_AAC5_1 = 9,
        DRA = 10,
        DTSHD_LBR = 11,
        DTSHD = 12,
        HE_AAC_V2 = 13,
        HE_AAC_V2_5_1 = 14,
        DRA_1_0 = 15,
        DRA_2_0 = 16,
        DRA_2_1 = 17,
        DRA_3_0 = 18,
        DRA_3_1 = 19,
        DRA_4_0 = 20,
        DRA_4_1 = 21,
        DRA_5_0 = 22,
        DRA_5_1 = 23,
        /// <summary>
        /// MAX equals 24, the number of real types from 0 to 23, so it works as an exclusive upper
        /// bound.
        /// </summary>
        MAX = 24
    }
}
