/*
 * Numbers each broadcast profile, starting from -1 for an unknown profile and otherwise counting
 * up implicitly from ATSC at 0.
 */
namespace Tizen.TV.Broadcast.TVService.Types
{
    /// <summary>
    /// This enumerator defines profile of service.
    /// </summary>
    /// <since_tizen>9</since_tizen>
    public enum EServiceProfile
    {
        PROFILE_UNKNOWN = -1,
        PROFILE_ATSC = 0x00,
        /// <summary>
        /// ISDB is 1 and DVB is 2 here, the reverse of EServiceMode, and PROFILE_STB at 23 shifts
        /// the later members, so never cast between the two enums.
        /// </summary>
        PROFILE_ISDB,
        PROFILE_DVB,
        PROFILE_FREESAT,
        PROFILE_CANALDIGITAL_SAT,
        PROFILE_TIVUSAT,
        PROFILE_CD_TVV_TELESAT,
        PROFILE_ASTRA_192E,
        PROFILE_DIGITAL_PLUS,
        PROFILE_DSMART,
        PROFILE_DIGITURK,
        PROFILE_FRANSAT,
        PROFILE_FREEVIEWNZ_SAT,
        PROFILE_NC_PLUS,
        PROFILE_NNK,
        PROFILE_SKYLINK,
        PROFILE_AIRTEL,
        PROFILE_HD_AUSTRIA,
        PROFILE_OTAU,
        PROFILE_CIOP1,
        PROFILE_CIOP2,
        PROFILE_DVBNT,
        PROFILE_MAGYARORSZAG,
        PROFILE_STB,
        PROFILE_POLSAT,
        PROFILE_TRICOLOR,
        PROFILE_TELEKARTA,
        PROFILE_NTV_PLUS,
        PROFILE_SUNDIRECT,
        PROFILE_DIGI,
        PROFILE_MTS_SAT,
        PROFILE_NAGSAM_OP1,
        /// <summary>
        /// Pinned to 31, so the three NAGSAM values after it are 32, 33 and 34.
        /// </summary>
        PROFILE_CIOP3 = 31,
        PROFILE_NAGSAM_OP2,
        PROFILE_NAGSAM_OP3,
        PROFILE_NAGSAM_OP4
    }
}
