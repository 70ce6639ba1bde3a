using System;

namespace Tizen.TV.System.Config
{
    /// <summary>
    /// system_info_language LANGUAGE enumeration
    /// </summary>
    public enum system_info_language_e : uint
    {
        /// <summary>
        /// Korean(KOR)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_MIN = 0,
        /// <summary>
        /// Korean(KOR)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_KOR = 0,
        /// <summary>
        /// English (US)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_ENG_US = 1,
        /// <summary>
        /// Spanish (US)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_SPA_US = 2,
        /// <summary>
        /// French (US)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_FRA_US = 3,
        /// <summary>
        /// Portuguese (US)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_POR_US = 4,
        /// <summary>
        /// Bulgarian (BUL)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_BUL = 5,
        /// <summary>
        /// Croatian (CRO)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_CRO = 6,
        /// <summary>
        /// Czech (CZE)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_CZE = 7,
        /// <summary>
        /// Danish (DAN)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_DAN = 8,
        /// <summary>
        /// Dutch (DUT)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_DUT = 9,
        /// <summary>
        /// Finnish (FIN)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_FIN = 10,
        /// <summary>
        /// French (FRA)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_FRA = 11,
        /// <summary>
        /// German (DEU)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_DEU = 12,
        /// <summary>
        /// Greek (GRE)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_GRE = 13,
        /// <summary>
        /// Hungarian (HUN)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_HUN = 14,
        /// <summary>
        /// Italian (ITA)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_ITA = 15,
        /// <summary>
        /// Norwegian (NOR)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_NOR = 16,
        /// <summary>
        /// English (ENG)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_ENG = 17,
        /// <summary>
        /// Polish (POL)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_POL = 18,
        /// <summary>
        /// Portuguese (POR)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_POR = 19,
        /// <summary>
        /// Romanian (ROM)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_ROM = 20,
        /// <summary>
        /// Russian (RUS)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_RUS = 21,
        /// <summary>
        /// Serbian (SER)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_SER = 22,
        /// <summary>
        /// Slovak (SLK)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_SLK = 23,
        /// <summary>
        /// Spanish (SPA)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_SPA = 24,
        /// <summary>
        /// Swedish (SWE)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_SWE = 25,
        /// <summary>
        /// Turkish (TUR)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_TUR = 26,
        /// <summary>
        /// Chinese (CHI)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_CHI = 27,
        /// <summary>
        /// Chinese (HKG)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_HKG = 28,
        /// <summary>
        /// Chinese (TPE)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_TPE = 29,
        /// <summary>
        /// Japanese (JPN)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_JPN = 30,
        /// <summary>
        /// Maori (MAO)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_MAO = 31,
        /// <summary>
        /// Chinese (CMN)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_CMN = 32,
        /// <summary>
        /// Chinese (YUE)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_YUE = 33,
        /// <summary>
        /// Hindi (HIN)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_HIN = 34,
        /// <summary>
        /// Estonian (EST)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_EST = 35,
        /// <summary>
        /// Latin(LAT)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_LAT = 36,
        /// <summary>
        /// Lithuanian (LTU)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_LTU = 37,
        /// <summary>
        /// Arabic (ARA)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_ARA = 38,
        /// <summary>
        /// Persian (PER)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_PER = 39,
        /// <summary>
        /// Unknown (QAA)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_QAA = 40,
        /// <summary>
        /// Andorra (AD)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_AD = 41,
        /// <summary>
        /// Catalan(CAT)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_CAT = 42,
        /// <summary>
        /// Valencian(VAL)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_VAL = 43,
        /// <summary>
        /// Thai (THAI)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_THA = 44,
        /// <summary>
        /// Hebrew (HEB)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_HEB = 45,
        /// <summary>
        /// Indonesian (IND)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_IND = 46,
        /// <summary>
        /// Vietnamese (VIE)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_VIE = 47,
        /// <summary>
        /// Urdu (URD)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_URD = 48,
        /// <summary>
        /// Afrikaans (AFR)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_AFR = 49,
        /// <summary>
        /// Zulu (ZUL)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_ZUL = 50,
        /// <summary>
        /// Xhosa (XHO)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_XHO = 51,
        /// <summary>
        /// Yoruba (YOR)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_YOR = 52,
        /// <summary>
        /// Igbo (IGB)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_IGB = 53,
        /// <summary>
        /// Hausa (HAU)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_HAU = 54,
        /// <summary>
        /// Swahili (SWA)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_SWA = 55,
        /// <summary>
        /// Amharic (AMH)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_AMH = 56,
        /// <summary>
        /// Tamil(TAM)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_TAM = 57,
        /// <summary>
        /// Irish (IRA)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_IRA = 58,
        /// <summary>
        /// Filipinoo (FIL)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_FIL = 59,
        /// <summary>
        /// Lithuanian (LIT)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_LIT = 60,
        /// <summary>
        /// Latvian (LAV)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_LAV = 61,
        /// <summary>
        /// Slovenian (SLV)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_SLV = 62,
        /// <summary>
        /// Albanian (ALB)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_ALB = 63,
        /// <summary>
        /// Ukrainian (UKR)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_UKR = 64,
        /// <summary>
        /// Kazakh (KAZ)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_KAZ = 65,
        /// <summary>
        /// Macedonian (MAK)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_MKD = 66,
        /// <summary>
        /// Malay (MAY)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_MAY = 67,
        /// <summary>
        /// Welsh (WEL)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_WEL = 68,
        /// <summary>
        /// Scottish (GLA)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_GLA = 69,
        /// <summary>
        /// Irish (IRI)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_IRI = 70,
        /// <summary>
        /// Akan (AKA)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_AKA = 71,
        /// <summary>
        /// Twi (TWI)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_TWI = 72,
        /// <summary>
        /// Ewe (EWE)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_EWE = 73,
        /// <summary>
        /// Ga (GAA)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_GAA = 74,
        /// <summary>
        /// Konkow Maidu (NZI)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_NZI = 75,
        /// <summary>
        /// Northern Ndebele (NBL)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_NBL = 76,
        /// <summary>
        /// Pedi(NSO)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_NSO = 77,
        /// <summary>
        /// Sotho(SOT)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_SOT = 78,
        /// <summary>
        /// Swati(SSW)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_SSW = 79,
        /// <summary>
        /// Tsonga(TSO)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_TSO = 80,
        /// <summary>
        /// Tswana(TSN)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_TSN = 81,
        /// <summary>
        /// Venda(VEN)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_VEN = 82,
        /// <summary>
        /// Other(OTHER)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_OTHER = 83,
        /// <summary>
        /// Uzbek(UZB)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_UZB = 84,
        /// <summary>
        /// Azerbaijani (AZE)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_AZE = 85,
        /// <summary>
        /// Mongolian (MON)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_MON = 86,
        /// <summary>
        /// Bosnian (BOS)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_BOS = 87,
        /// <summary>
        /// Bengali (BEN)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_BEN = 88,
        /// <summary>
        /// Telugu (TEL)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_TEL = 89,
        /// <summary>
        /// Marathi (MAR)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_MAR = 90,
        /// <summary>
        /// Konkani (KOK)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_KOK = 91,
        /// <summary>
        /// Gujarati (GUJ)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_GUJ = 92,
        /// <summary>
        /// Kannada (KAN)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_KAN = 93,
        /// <summary>
        /// Malayalam (MAL)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_MAL = 94,
        /// <summary>
        /// Oriya (ORI)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_ORI = 95,
        /// <summary>
        /// Punjabi (PAN)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_PAN = 96,
        /// <summary>
        /// Assamese (ASM)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_ASM = 97,
        /// <summary>
        /// Burmese (MYA)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_MYA = 98,
        /// <summary>
        /// Khmer (CAM)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_CAM = 99,
        /// <summary>
        /// Sorani (SOR)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_SOR = 100,
        /// <summary>
        /// Kurdish (KUR)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_KUR = 101,
        /// <summary>
        /// Maithili (MAI)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_MAI = 102,
        /// <summary>
        /// Sanskrit (SAN)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_SAN = 103,
        /// <summary>
        /// Kashmiri (KAS)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_KAS = 104,
        /// <summary>
        /// Nepali (NEP)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_NEP = 105,
        /// <summary>
        /// Sinhala (SIN)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_SIN = 106,
        /// <summary>
        /// Mandingo(MAN)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_MAN = 107,
        /// <summary>
        /// Saraiki(SKR)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_SKR = 108,
        /// <summary>
        /// Bhili(BHI)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_BHI = 109,
        /// <summary>
        /// Tula(TUL)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_TUL = 110,
        /// <summary>
        /// Georgian(GEO)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_GEO = 111,
        /// <summary>
        /// Armenian(ARM)
        /// </summary>
        SYSTEM_INFO_LANGUAGE_ARM = 112,
        /// <summary>
        /// Arabian
        /// </summary>
        SYSTEM_INFO_LANGUAGE_ARB = 113,
        /// <summary>
        /// 과천별주파수
        /// </summary>
        SYSTEM_INFO_LANGUAGE_FSI = 114,
        /// <summary>
        /// max
        /// </summary>
        SYSTEM_INFO_LANGUAGE_MAX = 115
    }

    /// <summary>
    /// Model Number Config type enumeration
    /// </summary>
    public enum system_info_lfd_model_number : uint
    {
        SYSTEM_INFO_LFD_MODEL_NUM_ORSAY = 84,
        SYSTEM_INFO_LFD_MODEL_NUM_TIZEN = 100
    }

    [Flags]
    /// <summary>
    /// Lfd Source Config type enumeration
    /// </summary>
    public enum system_info_lfd_source_bit_mask : uint
    {
        SYSTEM_INFO_LFD_SOURCE_NONE = 0x00,
        SYSTEM_INFO_LFD_SOURCE_VGA = 0x01,
        SYSTEM_INFO_LFD_SOURCE_RF = 0x02,
        SYSTEM_INFO_LFD_SOURCE_DVI = 0x04,
        SYSTEM_INFO_LFD_SOURCE_HDMI1 = 0x08,
        SYSTEM_INFO_LFD_SOURCE_HDMI2 = 0x10,
        SYSTEM_INFO_LFD_SOURCE_DP = 0x20,
        SYSTEM_INFO_LFD_SOURCE_OPS = 0x40,
        SYSTEM_INFO_LFD_SOURCE_MAGIC_INFO = 0x80,
        SYSTEM_INFO_LFD_SOURCE_UNIPLAYER = 0x0100,
        SYSTEM_INFO_LFD_SOURCE_ALL = 0xFFFF
    }

    /// <summary>
    /// localset id enumeration
    /// </summary>
    public enum system_info_localet_e : int
    {
        SYSTEM_INFO_LOCALSET_UNKNOWN = -1,
        SYSTEM_INFO_LOCALSET_ATSC_NONE = 0,
        SYSTEM_INFO_LOCALSET_US = 1,
        SYSTEM_INFO_LOCALSET_KOR = 2,
        SYSTEM_INFO_LOCALSET_SD_MEXICO = 3,
        SYSTEM_INFO_LOCALSET_SD_CANADA = 4,
        SYSTEM_INFO_LOCALSET_CARRIBE = 5,

        SYSTEM_INFO_LOCALSET_DVB_NONE = 6,
        SYSTEM_INFO_LOCALSET_EU = 7,
        SYSTEM_INFO_LOCALSET_EU_ITALY = 8,
        SYSTEM_INFO_LOCALSET_EU_GERMANY = 9,
        SYSTEM_INFO_LOCALSET_EU_FRANCE = 10,
        SYSTEM_INFO_LOCALSET_EU_BENELUX = 11,
        SYSTEM_INFO_LOCALSET_EU_SPAIN = 12,
        SYSTEM_INFO_LOCALSET_EU_UK = 13,
        SYSTEM_INFO_LOCALSET_CIS_CA_MS = 14,
        SYSTEM_INFO_LOCALSET_NORDIC = 15,
        SYSTEM_INFO_LOCALSET_CIS_RUSIA = 16,
        SYSTEM_INFO_LOCALSET_CIS_UKRAINA = 17,
        SYSTEM_INFO_LOCALSET_EU_TURKEY = 18,
        SYSTEM_INFO_LOCALSET_EU_AFRICA = 19,
        SYSTEM_INFO_LOCALSET_EU_ALGERIA = 20,
        SYSTEM_INFO_LOCALSET_EU_S_AFRICA = 21,
        SYSTEM_INFO_LOCALSET_EU_POLAND = 22,
        SYSTEM_INFO_LOCALSET_CIS_CA_UZ = 23,
        SYSTEM_INFO_LOCALSET_CHI_DTV = 24,
        SYSTEM_INFO_LOCALSET_HKG_DTV = 25,

        SYSTEM_INFO_LOCALSET_DVB_ISDB_NONE = 26,
        SYSTEM_INFO_LOCALSET_AD_AU = 27,
        SYSTEM_INFO_LOCALSET_AD_NZ = 28,
        SYSTEM_INFO_LOCALSET_AD_SINGAPOL = 29,
        SYSTEM_INFO_LOCALSET_AD_AU2 = 30,
        SYSTEM_INFO_LOCALSET_AD_NZ2 = 31,
        SYSTEM_INFO_LOCALSET_AD_SINGAPOL2 = 32,
        SYSTEM_INFO_LOCALSET_EA_VIETNAM = 33,
        SYSTEM_INFO_LOCALSET_EA_THAILLAND = 34,
        SYSTEM_INFO_LOCALSET_EA_INDONESIA = 35,
        SYSTEM_INFO_LOCALSET_EA_CHINA = 36,
        SYSTEM_INFO_LOCALSET_EA_INDIA = 37,
        SYSTEM_INFO_LOCALSET_EA_SRILANKA = 38,
        SYSTEM_INFO_LOCALSET_EA_NEPAL = 39,
        SYSTEM_INFO_LOCALSET_EA_BANGLADESH = 40,
        SYSTEM_INFO_LOCALSET_EA_IRAN = 41,
        SYSTEM_INFO_LOCALSET_EA_ISRAEL = 42,
        SYSTEM_INFO_LOCALSET_EA_EGYPT = 43,
        SYSTEM_INFO_LOCALSET_EA_LIBYA = 44,
        SYSTEM_INFO_LOCALSET_EA_CIS = 45,
        SYSTEM_INFO_LOCALSET_EA_MIDDLE_ASIA = 46,
        SYSTEM_INFO_LOCALSET_EA_SAUDI = 47,
        SYSTEM_INFO_LOCALSET_EA_PAKISTAN = 48,
        SYSTEM_INFO_LOCALSET_EA_EAST_ASIA = 49,
        SYSTEM_INFO_LOCALSET_EA_AFRICA = 50,
        SYSTEM_INFO_LOCALSET_EA_S_AFRICA = 51,
        SYSTEM_INFO_LOCALSET_EA_MALAYSIA = 52,
        SYSTEM_INFO_LOCALSET_EA_PHI = 53,
        SYSTEM_INFO_LOCALSET_EA_UAE = 54,
        SYSTEM_INFO_LOCALSET_ED_IRAN = 55,
        SYSTEM_INFO_LOCALSET_ED_VIETNAM = 56,
        SYSTEM_INFO_LOCALSET_ED_INA = 57,
        SYSTEM_INFO_LOCALSET_ED_ISRAEL = 58,
        SYSTEM_INFO_LOCALSET_ED_INDIA = 59,
        SYSTEM_INFO_LOCALSET_ED_THAI = 60,
        SYSTEM_INFO_LOCALSET_ED_PHI = 61,
        SYSTEM_INFO_LOCALSET_ED_EGYPT = 62,
        SYSTEM_INFO_LOCALSET_ED_LIBYA = 63,
        SYSTEM_INFO_LOCALSET_ED_M_ASIA = 64,
        SYSTEM_INFO_LOCALSET_ED_SAUDI = 65,
        SYSTEM_INFO_LOCALSET_ED_PAK = 66,
        SYSTEM_INFO_LOCALSET_ED_AFR = 67,
        SYSTEM_INFO_LOCALSET_ED_MYAN = 68,
        SYSTEM_INFO_LOCALSET_ED_MAL = 69,
        SYSTEM_INFO_LOCALSET_ED_UAE = 70,

        SYSTEM_INFO_LOCALSET_COLOMBIA = 71,
        SYSTEM_INFO_LOCALSET_TAIWAN = 72,

        SYSTEM_INFO_LOCALSET_ISDB_NONE = 73,
        SYSTEM_INFO_LOCALSET_BRAZIL_DTV = 74,
        SYSTEM_INFO_LOCALSET_CHILE_DTV = 75,
        SYSTEM_INFO_LOCALSET_PERU_DTV = 76,
        SYSTEM_INFO_LOCALSET_ARG_DTV = 77,
        SYSTEM_INFO_LOCALSET_URUGUAY_DTV = 78,
        SYSTEM_INFO_LOCALSET_PARAGUAY_DTV = 79,
        SYSTEM_INFO_LOCALSET_SA_ATV = 80,
        SYSTEM_INFO_LOCALSET_SELA = 81,
        SYSTEM_INFO_LOCALSET_JAPAN = 82,
        SYSTEM_INFO_LOCALSET_AD_AU_NZ = 83,
        SYSTEM_INFO_LOCALSET_AD_AU_NZ2 = 84,
        SYSTEM_INFO_LOCALSET_EU_RS_AFRICA = 85,

        SYSTEM_INFO_LOCALSET_MAX = 86,

        SYSTEM_INFO_LOCALSET_SA_BOLIVIA = 87,
        SYSTEM_INFO_LOCALSET_ECUADOR_DTV = 88,
        SYSTEM_INFO_LOCALSET_PANAMA = 89,
        SYSTEM_INFO_LOCALSET_JP_NONE = 90,
        SYSTEM_INFO_LOCALSET_EA_PHI2 = 91,
        SYSTEM_INFO_LOCALSET_ED_M_ASIA2 = 92,
        SYSTEM_INFO_LOCALSET_ED_ALGERIA = 93,
        SYSTEM_INFO_LOCALSET_CUBA_DTV = 94,
        SYSTEM_INFO_LOCALSET_EU_ISRAEL = 95
    }

    /// <summary>
    /// Micro Dimming Block size Config type enumeration
    /// </summary>
    public enum system_info_micro_dimming_blk_size : uint
    {
        SYSTEM_INFO_MICRO_DIMMING_BLOCK_SIZE_START = 0,
        SYSTEM_INFO_MICRO_DIMMING_24_12 = 1,
        SYSTEM_INFO_MICRO_DIMMING_24_24 = 2,
        SYSTEM_INFO_MICRO_DIMMING_24_30 = 3,
        SYSTEM_INFO_MICRO_DIMMING_24_36 = 4,
        SYSTEM_INFO_MICRO_DIMMING_24_48 = 5,
        SYSTEM_INFO_MICRO_DIMMING_BLOCK_SIZE_END = 6
    }

    /// <summary>
    /// Micro Dimming Demo Config type enumeration
    /// </summary>
    public enum system_info_micro_dimming_demo : uint
    {
        SYSTEM_INFO_MICRO_DIMMING_ULTIMATE_DEMO_LEFT = 0,
        SYSTEM_INFO_MICRO_DIMMING_ULTIMATE_DEMO_RIGHT = 1
    }

    /// <summary>
    /// Micro Dimming Type Config type enumeration
    /// </summary>
    public enum system_info_micro_dimming_type : uint
    {
        SYSTEM_INFO_MICRO_DIMMING_NOT_SUPPORT = 0,
        SYSTEM_INFO_MICRO_DIMMING_NORMAL = 1,
        SYSTEM_INFO_MICRO_DIMMING_PRO = 2,
        SYSTEM_INFO_MICRO_DIMMING_ULTIMATE = 3,
        SYSTEM_INFO_UHD_DIMMING = 4,
        SYSTEM_INFO_UHD_DIMMIG_PRO = 5
    }

    /// <summary>
    /// mp type enumeration
    /// </summary>
    public enum system_info_mp_type : uint
    {
        SYSTEM_INFO_MP_TYPE_SINGLE = 0,
        SYSTEM_INFO_MP_TYPE_DUAL = 1,
        SYSTEM_INFO_MP_TYPE_SINGLE_DUAL = 2,
        SYSTEM_INFO_MP_TYPE_END = 3
    }

    /// <summary>
    /// mts control type
    /// </summary>
    public enum system_info_mts_control_system_e : uint
    {
        SYSTEM_INFO_MTS_CONTROL_ATSC = 0,
        SYSTEM_INFO_MTS_CONTROL_ATSC_KR = 1,
        SYSTEM_INFO_MTS_CONTROL_DVB = 2,
        SYSTEM_INFO_MTS_CONTROL_DVB_COLOMBIA = 3,
        SYSTEM_INFO_MTS_CONTROL_DVB_TAIWAN = 4,
        SYSTEM_INFO_MTS_CONTROL_ISDB = 5,
        SYSTEM_INFO_MTS_CONTROL_DEFAULT = 6,
        SYSTEM_INFO_MTS_CONTROL_MAX = 7
    }

    /// <summary>
    /// mvpd mbr provider enumeration
    /// </summary>
    public enum system_info_mvpd_mbr_provider_e : uint
    {
        SYSTEM_INFO_MVPD_MBR_PROVIDER_COMCAST = 0,
        SYSTEM_INFO_MVPD_MBR_PROVIDER_CHARTER = 1,
        SYSTEM_INFO_MVPD_MBR_PROVIDER_TWC = 2,
        SYSTEM_INFO_MVPD_MBR_PROVIDER_COX = 3,
        SYSTEM_INFO_MVPD_MBR_PROVIDER_DIRECTV = 4,
        SYSTEM_INFO_MVPD_MBR_PROVIDER_DISH = 5,
        SYSTEM_INFO_MVPD_MBR_PROVIDER_ATT = 6,
        SYSTEM_INFO_MVPD_MBR_PROVIDER_VERIZON = 7,
        SYSTEM_INFO_MVPD_MBR_PROVIDER_CABLEVISION = 8,
        SYSTEM_INFO_MVPD_MBR_PROVIDER_BRIGHTHOUSE = 9,
    }

    /// <summary>
    /// netflix esn type enumeration
    /// </summary>
    public enum system_info_netflix_esn_type_e : uint
    {
        SYSTEM_INFO_HAWKP_21_9 = 0,
        SYSTEM_INFO_HAWKP_16_9 = 1,
        SYSTEM_INFO_HAWKM_UDH = 2,
        SYSTEM_INFO_HAWKM_FHD = 3,
        SYSTEM_INFO_16_JAZZM_UHD = 4,
        SYSTEM_INFO_16_JAZZL_UHD = 5,
        SYSTEM_INFO_16_HAWKM_FHD = 6,
        SYSTEM_INFO_17_KANTM = 7,
        SYSTEM_INFO_17_KANTS = 8,
        SYSTEM_INFO_17_KANTBD = 9
    }

    [Flags]
    /// <summary>
    /// network mask enumeration
    /// </summary>
    public enum system_info_network_support_type : uint
    {
        SYSTEM_INFO_NETWORK_SUPPORT_NONE = 0,
        SYSTEM_INFO_NETWORK_SUPPORT_WIRED = 1,
        SYSTEM_INFO_NETWORK_SUPPORT_WIFI_EXTERNAL = 2,
        SYSTEM_INFO_NETWORK_SUPPORT_WIFI_INTERNAL = 4,
        SYSTEM_INFO_NETWORK_SUPPORT_CELLULAR = 8,
    }

    /// <summary>
    /// network type enumeration temp
    /// </summary>
    public enum system_info_network_support_type_temp : uint
    {
        SYSTEM_INFO_NETWORK_NONE = 0,
        SYSTEM_INFO_NETWORK_WIRED = 1,
        SYSTEM_INFO_NETWORK_WIFI_EXTERNAL = 2,
        SYSTEM_INFO_NETWORK_WIFI_INTERNAL = 4,
        SYSTEM_INFO_NETWORK_WIFI_EXT_ONLY = 5
    }

    /// <summary>
    /// network type enumeration
    /// </summary>
    public enum system_info_network_type : uint
    {
        SYSTEM_INFO_NETWORK_TYPE_NONE = 0,
        SYSTEM_INFO_NETWORK_TYPE_WIRED = 1,
        SYSTEM_INFO_NETWORK_TYPE_WIFI_EXTERNAL = 2,
        SYSTEM_INFO_NETWORK_TYPE_WIFI_INTERNAL = 3,
        SYSTEM_INFO_NETWORK_TYPE_WIFI_EXT_ONLY = 4,
        SYSTEM_INFO_NETWORK_TYPE_WIFI_INT_ONLY = 5
    }

    /// <summary>
    /// panel aspect ratio enumeration
    /// </summary>
    public enum system_info_panel_aspect_ratio_e : uint
    {
        SYSTEM_INFO_PANEL_ASPECT_RATIO_16x9 = 0,
        SYSTEM_INFO_PANEL_ASPECT_RATIO_16x10 = 1,
        SYSTEM_INFO_PANEL_ASPECT_RATIO_21x9 = 2
    }

    /// <summary>
    /// panel type enumeration
    /// </summary>
    public enum system_info_panel_type : uint
    {
        SYSTEM_INFO_PANEL_LCD = 0,
        SYSTEM_INFO_PANEL_PDP = 1,
        SYSTEM_INFO_PANEL_GTV_DLP = 2,
        SYSTEM_INFO_PANEL_GTV_LCD = 3
    }

    /// <summary>
    /// prd epg ram disk enumeration
    /// </summary>
    public enum system_info_prd_epg_ram_disk : uint
    {
        SYSTEM_INFO_EPG_RAM_SIZE_5MB = 0,
        SYSTEM_INFO_EPG_RAM_SIZE_20MB = 1,
        SYSTEM_INFO_EPG_RAM_SIZE_END = 2
    }

    /// <summary>
    /// Preventing import type enumeration
    /// </summary>
    public enum system_info_preventing_import_type_e : uint
    {
        SYSTEM_INFO_PREVENTING_IMPORT_NONE = 0,
        SYSTEM_INFO_PREVENTING_IMPORT_EU = 1,
        SYSTEM_INFO_PREVENTING_IMPORT_CIS = 2,
        SYSTEM_INFO_PREVENTING_IMPORT_ASIA_DTV = 3,
        SYSTEM_INFO_PREVENTING_IMPORT_ASIA_ATV = 4,
        SYSTEM_INFO_PREVENTING_IMPORT_KOR = 5,
        SYSTEM_INFO_PREVENTING_IMPORT_ATSC = 6,
        SYSTEM_INFO_PREVENTING_IMPORT_CIS_CA_MS = 7,
        SYSTEM_INFO_PREVENTING_IMPORT_CIS_CA_UZ = 8
    }

    /// <summary>
    /// product type enumeration
    /// </summary>
    public enum system_info_product_type : uint
    {
        SYSTEM_INFO_PRODUCT_TYPE_TV = 0,
        SYSTEM_INFO_PRODUCT_TYPE_MONITOR = 1,
        SYSTEM_INFO_PRODUCT_TYPE_BD = 2,
        SYSTEM_INFO_PRODUCT_TYPE_PROJECTOR = 3,
        SYSTEM_INFO_PRODUCT_TYPE_LFD = 4,
        SYSTEM_INFO_PRODUCT_TYPE_SMD = 5,
        SYSTEM_INFO_PRODUCT_TYPE_NETWORK_AUDIO = 6,
        SYSTEM_INFO_PRODUCT_TYPE_SOUNDBAR = 7,
        SYSTEM_INFO_PRODUCT_TYPE_HTV = 8
    }

    /// <summary>
    /// projector type enumeration
    /// </summary>
    public enum system_info_projector_type : uint
    {
        SYSTEM_INFO_PROJECTOR_TYPE_NONE = 0,
        SYSTEM_INFO_PROJECTOR_TYPE_AV = 1,
        SYSTEM_INFO_PROJECTOR_TYPE_DATA = 2
    }

    /// <summary>
    /// region id enumeration
    /// </summary>
    public enum system_info_region_e : uint
    {
        SYSTEM_INFO_REGION_KIND_UNKNOWN = 0,
        SYSTEM_INFO_REGION_KIND_KOR = 1,
        SYSTEM_INFO_REGION_KIND_USA = 2,
        SYSTEM_INFO_REGION_KIND_BRA = 3,
        SYSTEM_INFO_REGION_KIND_PANEURO = 4,
        SYSTEM_INFO_REGION_KIND_CHI = 5,
        SYSTEM_INFO_REGION_KIND_HKG = 6,
        SYSTEM_INFO_REGION_KIND_PANNORDIG = 7,
        SYSTEM_INFO_REGION_KIND_ASIA_ATV = 8,
        SYSTEM_INFO_REGION_KIND_ASIA_DTV = 9,
        SYSTEM_INFO_REGION_KIND_TAIWAN = 10,
        SYSTEM_INFO_REGION_KIND_NORTHAFRICA = 11,
        SYSTEM_INFO_REGION_KIND_PHI = 12,  /** PHILIPPINES */
        SYSTEM_INFO_REGION_KIND_COLOMBIA = 13,  /** COLOMBIA */
        SYSTEM_INFO_REGION_KIND_CHILE = 14,  /** CHILE */
        SYSTEM_INFO_REGION_KIND_PERU = 15,  /** PERU */
        SYSTEM_INFO_REGION_KIND_JAPAN = 16,  /** JAPAN */
        SYSTEM_INFO_REGION_KIND_SA_ATV = 17,   /** Southamerica analog(ATV) */
        SYSTEM_INFO_REGION_KIND_ARG_DTV = 18,  /** DTV Argentina*/
        SYSTEM_INFO_REGION_KIND_ED_DTV = 19,  /** NORTH AFRICA DTV*/
        SYSTEM_INFO_REGION_KIND_URUGUAY = 20,  /** URUGUAY */
        SYSTEM_INFO_REGION_KIND_PARAGUAY = 21,  /** PARAGUAY */
        SYSTEM_INFO_REGION_KIND_SOUTHAFRICA = 22,   /** SOUTHAFRICA ATV */
        SYSTEM_INFO_REGION_KIND_INDIA_ATV = 23,  /** INDIA_Analog*/
        SYSTEM_INFO_REGION_KIND_CHI_ATV = 24,  /** CHINA_analog*/
        SYSTEM_INFO_REGION_KIND_SELA_ATV = 25,  /** Southeast Asia ATV*/
        SYSTEM_INFO_REGION_KIND_SELA_DVB = 26,  /** Southeast Asia DVB*/
        SYSTEM_INFO_REGION_KIND_SELA_ISDB = 27,  /** Southeast Asia ISDB*/
        SYSTEM_INFO_REGION_KIND_PANAMA = 28,  /** PANAMA*/
        SYSTEM_INFO_REGION_KIND_ECUADOR = 29,  /** ECUADOR*/
        SYSTEM_INFO_REGION_KIND_PHI_DTV = 30,  /** PHILIPPINES DTV*/
        SYSTEM_INFO_REGION_KIND_AFRICA_ATV = 31,   /** AFRICA ATV */
        SYSTEM_INFO_REGION_KIND_AFRICA_DTV = 32,  /** AFRICA DTV*/
        SYSTEM_INFO_REGION_KIND_INDIA_DTV = 33,  /** INDIA_DTV*/
        SYSTEM_INFO_REGION_KIND_SW_ASIA_ATV = 34,  /** S/W Asia ATV*/
        SYSTEM_INFO_REGION_KIND_CUBA = 35,  /** CUBA */
        SYSTEM_INFO_REGION_KIND_SELA_ATSC = 36,  /** SELA ATSC */
        SYSTEM_INFO_REGION_KIND_MAX = 37,
        SYSTEM_INFO_REGION_KIND_ALL = 38
    }

    /// <summary>
    /// run ew enumeration
    /// </summary>
    public enum system_info_run_ew_e : uint
    {
        SYSTEM_INFO_RUN_EW_OFF = 0,
        SYSTEM_INFO_RUN_EW_10M = 1,
        SYSTEM_INFO_RUN_EW_120H = 2,
        SYSTEM_INFO_RUN_EW_240H = 3,
        SYSTEM_INFO_RUN_EW_480H = 4,
        SYSTEM_INFO_RUN_EW_720H = 5,
        SYSTEM_INFO_RUN_EW_960H = 6,
        SYSTEM_INFO_RUN_EW_1440H = 7
    }

    [Flags]
    /// <summary>
    /// satellite mask enumeration
    /// </summary>
    public enum system_info_satellite_mask_e : uint
    {
        SYSTEM_INFO_MASK_SATELLITE_NONE              = (0 << 0),
        SYSTEM_INFO_MASK_SATELLITE_TIVU              = (1 << 0),
        SYSTEM_INFO_MASK_SATELLITE_CANAL_DIGITAL     = (1 << 1),
        SYSTEM_INFO_MASK_SATELLITE_FREE_SAT          = (1 << 2),
        SYSTEM_INFO_MASK_SATELLITE_CD_TVV            = (1 << 3),
        SYSTEM_INFO_MASK_SATELLITE_ASTRA_HD_PLUS     = (1 << 4),
        SYSTEM_INFO_MASK_SATELLITE_TNTSAT            = (1 << 5),
        SYSTEM_INFO_MASK_SATELLITE_DIGITAL_PLUS      = (1 << 6),
        SYSTEM_INFO_MASK_SATELLITE_CYFRA_PLUS        = (1 << 7),
        SYSTEM_INFO_MASK_SATELLITE_DSMART            = (1 << 8),
        SYSTEM_INFO_MASK_SATELLITE_DIGITURK          = (1 << 9),
        SYSTEM_INFO_MASK_SATELLITE_SKYD              = (1 << 10),
        SYSTEM_INFO_MASK_SATELLITE_FRANSAT           = (1 << 11),
        SYSTEM_INFO_MASK_SATELLITE_NNK               = (1 << 12),
        SYSTEM_INFO_MASK_SATELLITE_ORF               = (1 << 13),
        SYSTEM_INFO_MASK_SATELLITE_SKYLINK           = (1 << 14),
        SYSTEM_INFO_MASK_SATELLITE_FREEVIEWNZ        = (1 << 15),
        SYSTEM_INFO_MASK_SATELLITE_AIRTEL            = (1 << 16),
        SYSTEM_INFO_MASK_SATELLITE_HD_AUSTRIA        = (1 << 17),
        SYSTEM_INFO_MASK_SATELLITE_OTAU              = (1 << 18),
        SYSTEM_INFO_MASK_SATELLITE_MAGYARORSZAG      = (1 << 19)
    }

    /// <summary>
    /// screen mirroring enumeration
    /// </summary>
    public enum system_info_screen_mirroring_e : uint
    {
        SYSTEM_INFO_SCREEN_MIRRORING_OFF = 0,
        SYSTEM_INFO_SCREEN_MIRRORING_2K = 1,
        SYSTEM_INFO_SCREEN_MIRRORING_4K = 2
    }

    /// <summary>
    /// smart control type enumeration
    /// </summary>
    public enum system_info_smart_control_type_e : uint
    {
        SYSTEM_INFO_SC_TYPE_ECONOMIC = 0,
        SYSTEM_INFO_SC_TYPE_PREMIUM = 1
    }

    /// <summary>
    /// smart led demo enumeration
    /// </summary>
    public enum system_info_smart_led_demo : uint
    {
        SYSTEM_INFO_SMART_LED_DEMO_LEFT = 0,
        SYSTEM_INFO_SMART_LED_DEMO_RIGHT = 1
    }
}
