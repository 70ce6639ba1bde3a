/*
 * Enumerates DiSEqC modes: DISEQC_UNKNOWN is -1, DISEQC_1 to DISEQC_16 run 0 to 15, then
 * TONE_BURST_A is 16, TONE_BURST_B 17 and DISEQC_OFF 18.
 */
namespace Tizen.TV.Broadcast.TVService.Types
{
    public enum EDiSEqCMode
    {
        DISEQC_UNKNOWN = -1,

        DISEQC_1 = 0,
        DISEQC_2,
        DISEQC_3,
        DISEQC_4,
        DISEQC_5,
        DISEQC_6,
        DISEQC_7,
        DISEQC_8,
        DISEQC_9,
        DISEQC_10,
        DISEQC_11,
        DISEQC_12,
        DISEQC_13,
        DISEQC_14,
        DISEQC_15,
        DISEQC_16,
        TONE_BURST_A,
        TONE_BURST_B,
        DISEQC_OFF,

        /// <summary>
        /// Numbering restarts at 0 here, so DISEQC_A to DISEQC_D share the values 0 to 3 with
        /// DISEQC_1 to DISEQC_4 and compare equal to them.
        /// </summary>
        DISEQC_A = 0,
        DISEQC_B,
        DISEQC_C,
        DISEQC_D
    }
}
