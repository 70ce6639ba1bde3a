namespace Tizen.TV.Broadcast.TVService.Types
{
    /// <summary>
    /// This enumerator defines mode of service.
    /// </summary>
    /// <since_tizen>9</since_tizen>
    public enum EServiceMode
    {
        SERVICE_MODE_UNKNOWN = -1, /**< Invalid Service Mode */
        SERVICE_MODE_ATSC = 0x00, /**< ATSC Spec */
        SERVICE_MODE_DVB, /**< DVB Spec */
        SERVICE_MODE_ISDB, /**< ISDB Spec */
        SERVICE_MODE_FREESAT, /**< FREESAT Spec */
        SERVICE_MODE_CANALDIGITAL_SAT, /**< CANALDIGITAL_SAT Spec */
        SERVICE_MODE_TIVUSAT,  /**< TIVUSAT Spec */
        SERVICE_MODE_CD_TVV_TELESAT,  /**< CD_TVV_TELESAT Spec */
        SERVICE_MODE_ASTRA_192E,  /**< ASTRA_192E Spec */
        SERVICE_MODE_DIGITAL_PLUS, /**< DIGITAL_PLUS Spec */
        SERVICE_MODE_DSMART,  /**< DSMART Spec */
        SERVICE_MODE_DIGITURK,  /**< DIGITURK Spec */
        SERVICE_MODE_FRANSAT, /**< FRANSAT Spec */
        SERVICE_MODE_FREEVIEWNZ_SAT,  /**< FREEVIEWNZ_SAT Spec */
        SERVICE_MODE_NC_PLUS, /**< NC_PLUS Spec */
        SERVICE_MODE_NNK, /**< NNK Spec */
        SERVICE_MODE_SKYLINK, /**< SKYLINK Spec */
        SERVICE_MODE_AIRTEL,  /**< AIRTEL(JCN) Spec */
        SERVICE_MODE_HD_AUSTRIA,  /**< HD_AUSTRIA Spec */
        SERVICE_MODE_OTAU, /**< OTAU Spec */
        SERVICE_MODE_CIOP1, /**< CI OP1 Spec */
        SERVICE_MODE_CIOP2, /**< CI OP2 Spec */
        SERVICE_MODE_DVBNT, /**< DVBNT Spec */
        SERVICE_MODE_MAGYARORSZAG, /**< MAGYARORSZAG Spec */
        SERVICE_MODE_POLSAT, /**< POLSAT Spec */
        SERVICE_MODE_NTV_PLUS, /**< NTV_PLUS Spec */
        SERVICE_MODE_TELEKARTA,  /**< TLEKARTA Spec */
        SERVICE_MODE_TRICOLOR, /**< TRICOLOR Spec */
        SERVICE_MODE_SUNDIRECT, /**< SUNDIRECT Spec */
        SERVICE_MODE_DIGI, /**< DIGI Spec */
        SERVICE_MODE_MTS_SAT, /**< MTS_SAT Spec */
        SERVICE_MODE_NAGSAM_OP1, /**< NAGSAM_OP1 Spec */
        SERVICE_MODE_CIOP3 = 30,  /**< CI OP3 Spec */
        SERVICE_MODE_NAGSAM_OP2, /**< NAGSAM_OP2 Spec */
        SERVICE_MODE_NAGSAM_OP3, /**< NAGSAM_OP3 Spec */
        SERVICE_MODE_NAGSAM_OP4, /**< NAGSAM_OP4 Spec */
        SERVICE_MODE_MAX, /**< Max value of Service Mode */
    }
}
