/*
 * Declares the integer enumerations used across the broadcast TV service: Japanese areas, content
 * ratings, languages and language codes, LNB settings, modulation, picture size, sound,
 * navigation, network identifiers and parental-lock settings. The file holds only constants and
 * has no methods or state, so other code passes these values either as the enum type or as its
 * underlying int. None of the enums names an underlying type, so each is int-backed. Many members
 * are numbered implicitly by position, which means inserting or reordering a member changes the
 * value of every member after it. Several enums end in a MAX or count member, and a few give one
 * value to more than one name.
 */
namespace Tizen.TV.Broadcast.TVService.Types
{
    /// <summary>
    /// Every member has an explicit value, and together they form one unbroken run from 10
    /// (SAPPORO) to 66 (UNDEFINED), 57 names in all. No name has a value from 0 through 9, so
    /// casting such an int gives an unnamed value; Enum.IsDefined tells whether a received number
    /// falls inside the run.
    /// </summary>
    public enum EJapanPrefecture
    {
        JAPAN_AREA_SAPPORO = 10,
        JAPAN_AREA_HAKODATE = 11,
        JAPAN_AREA_ASAHIKAWA = 12,
        JAPAN_AREA_OBIHIRO = 13,
        JAPAN_AREA_KUSHIRO = 14,
        JAPAN_AREA_KITAMI = 15,
        JAPAN_AREA_MURORAN = 16,
        JAPAN_AREA_AOMORI = 17,
        JAPAN_AREA_IWATE = 18,
        JAPAN_AREA_MIYAGI = 19,
        JAPAN_AREA_AKITA = 20,
        JAPAN_AREA_YAMAGATA = 21,
        JAPAN_AREA_FUKUSHIMA = 22,
        JAPAN_AREA_IBARAKI = 23,
        JAPAN_AREA_TOCHIGI = 24,
        JAPAN_AREA_GUNMA = 25,
        JAPAN_AREA_SAITAMA = 26,
        JAPAN_AREA_CHIBA = 27,
        JAPAN_AREA_TOKYO = 28,
        JAPAN_AREA_TOKYO_ISLAND = 29,
        JAPAN_AREA_KANAGAWA = 30,
        JAPAN_AREA_NIIGATA = 31,
        JAPAN_AREA_TOYAMA = 32,
        JAPAN_AREA_ISHIKAWA = 33,
        JAPAN_AREA_FUKUI = 34,
        JAPAN_AREA_YAMANASHI = 35,
        JAPAN_AREA_NAGANO = 36,
        JAPAN_AREA_GIFU = 37,
        JAPAN_AREA_SHIZUOKA = 38,
        JAPAN_AREA_AICHI = 39,
        JAPAN_AREA_MIE = 40,
        JAPAN_AREA_SHIGA = 41,
        JAPAN_AREA_KYOTO = 42,
        JAPAN_AREA_OSAKA = 43,
        JAPAN_AREA_HYOGO = 44,
        JAPAN_AREA_NARA = 45,
        JAPAN_AREA_WAKAYAMA = 46,
        JAPAN_AREA_TOTTORI = 47,
        JAPAN_AREA_SHIMANE = 48,
        JAPAN_AREA_OKAYAMA = 49,
        JAPAN_AREA_HIROSHIMA = 50,
        JAPAN_AREA_YAMAGUCHI = 51,
        JAPAN_AREA_TOKUSHIMA = 52,
        JAPAN_AREA_KAGAWA = 53,
        JAPAN_AREA_EHIME = 54,
        JAPAN_AREA_KOUCHI = 55,
        JAPAN_AREA_FUKUOKA = 56,
        JAPAN_AREA_SAGA = 57,
        JAPAN_AREA_NAGASAKI = 58,
        JAPAN_AREA_KUMAMOTO = 59,
        JAPAN_AREA_OITA = 60,
        JAPAN_AREA_MIYAZAKI = 61,
        JAPAN_AREA_KAGOSHIMA = 62,
        JAPAN_AREA_KAGOSHIMA_ISLAND = 63,
        JAPAN_AREA_OKINAWA = 64,
        /// <summary>
        /// COMMON (65) and UNDEFINED (66) sit above the last area, so a range check of 10 to 64
        /// takes in SAPPORO through OKINAWA and leaves out these two.
        /// </summary>
        JAPAN_AREA_COMMON = 65,
        JAPAN_AREA_UNDEFINED = 66,
    }

    /// <summary>
    /// Only UNDEFINED is pinned, at 0, which is also the value of an uninitialized field. The rest
    /// count up by one, from HOKKAIDO at 1 to KYUSHU_OKINAWA at 8.
    /// </summary>
    public enum EJapanWideArea
    {
        JAPAN_WA_UNDEFINED = 0,
        JAPAN_WA_HOKKAIDO,
        JAPAN_WA_TOHOKU,
        JAPAN_WA_KANTO,
        JAPAN_WA_KOUSHINETSU_HOKURIKU,
        JAPAN_WA_CHUBU_TOUKAI,
        JAPAN_WA_KINKI,
        JAPAN_WA_CHUGOKU_SHIKOKU,
        JAPAN_WA_KYUSHU_OKINAWA,
    }

    /// <summary>
    /// NA is 0, and the ratings follow in declaration order: TV_ALL 1, TV_7 2, TV_12 3, TV_15 4 and
    /// TV_19 5. Comparing two members numerically therefore matches their listed order.
    /// </summary>
    public enum EKRRating
    {
        KR_PARENTAL_NA = 0,
        KR_PARENTAL_TV_ALL,
        KR_PARENTAL_TV_7,
        KR_PARENTAL_TV_12,
        KR_PARENTAL_TV_15,
        KR_PARENTAL_TV_19,
    }

    /// <summary>
    /// Values run from 0 to 5 by position. ZERO_MAX takes 6, one past the last policy, which equals
    /// the number of policies before it.
    /// </summary>
    public enum ELCNZeroPolicy
    {
        ZERO_NOTUSED = 0,
        ZERO_OUT_OF_RANGE,
        ZERO_INVALIDE_DELETE,
        ZERO_INVISIBLE_NOTSELECT,
        ZERO_INVISIBLE_SELECT,
        ZERO_VISIBLE_SELECT,
        ZERO_MAX,
    }

    /// <summary>
    /// MIN is 0 and KOR is pinned at 1. Every later name is implicit, so ENG_US is 2, ZHO is 103
    /// and OTHER is 104.
    /// </summary>
    public enum ELanguage
    {
        LANGUAGE_MIN = 0,
        LANGUAGE_KOR = 1,
        LANGUAGE_ENG_US,
        LANGUAGE_SPA_US,
        LANGUAGE_FRA_US,
        LANGUAGE_POR_US,
        LANGUAGE_BUL,
        LANGUAGE_CRO,
        LANGUAGE_CZE,
        LANGUAGE_DAN,
        LANGUAGE_DUT,
        LANGUAGE_FIN,
        LANGUAGE_FRA,
        LANGUAGE_DEU,
        LANGUAGE_GRE,
        LANGUAGE_HUN,
        LANGUAGE_ITA,
        LANGUAGE_NOR,
        LANGUAGE_ENG,
        LANGUAGE_POL,
        LANGUAGE_POR,
        LANGUAGE_ROM,
        LANGUAGE_RUS,
        LANGUAGE_SER,
        LANGUAGE_SLK,
        LANGUAGE_SPA,
        LANGUAGE_SWE,
        LANGUAGE_TUR,
        LANGUAGE_CHI,
        LANGUAGE_HKG,
        LANGUAGE_TPE,
        LANGUAGE_JPN,
        LANGUAGE_MAO,
        LANGUAGE_CMN,
        LANGUAGE_YUE,
        LANGUAGE_HIN,
        LANGUAGE_EST,
        LANGUAGE_LAT,
        LANGUAGE_LTU,
        LANGUAGE_ARA,
        LANGUAGE_PER,
        LANGUAGE_QAA,
        LANGUAGE_AD,
        LANGUAGE_CAT,
        LANGUAGE_VAL,
        LANGUAGE_THA,
        LANGUAGE_HEB,
        LANGUAGE_IND,
        LANGUAGE_VIE,
        LANGUAGE_URD,
        LANGUAGE_AFR,
        LANGUAGE_ZUL,
        LANGUAGE_XHO,
        LANGUAGE_YOR,
        LANGUAGE_IGB,
        LANGUAGE_HAU,
        LANGUAGE_SWA,
        LANGUAGE_AMH,
        LANGUAGE_TAM,
        LANGUAGE_IRA,
        LANGUAGE_FIL,
        LANGUAGE_LIT,
        LANGUAGE_LAV,
        LANGUAGE_SLV,
        LANGUAGE_ALB,
        LANGUAGE_UKR,
        LANGUAGE_KAZ,
        LANGUAGE_MKD,
        LANGUAGE_MAY,
        LANGUAGE_WEL,
        LANGUAGE_GLA,
        LANGUAGE_IRI,
        LANGUAGE_AKA,
        LANGUAGE_TWI,
        LANGUAGE_EWE,
        LANGUAGE_GAA,
        LANGUAGE_NZI,
        LANGUAGE_NBL,
        LANGUAGE_NSO,
        LANGUAGE_SOT,
        LANGUAGE_SSW,
        LANGUAGE_TSO,
        LANGUAGE_TSN,
        LANGUAGE_VEN,
        LANGUAGE_UZB,
        LANGUAGE_AZE,
        LANGUAGE_MON,
        LANGUAGE_BOS,
        LANGUAGE_BEN,
        LANGUAGE_TEL,
        LANGUAGE_MAR,
        LANGUAGE_KOK,
        LANGUAGE_GUJ,
        LANGUAGE_KAN,
        LANGUAGE_MAL,
        LANGUAGE_ORI,
        LANGUAGE_PAN,
        LANGUAGE_ASM,
        LANGUAGE_DAG,
        LANGUAGE_XSM,
        LANGUAGE_QAB,
        LANGUAGE_QAC,
        LANGUAGE_MSA,
        LANGUAGE_ZHO,
        LANGUAGE_OTHER,
        /// <summary>
        /// Because the member is pinned at 104, it holds the same value as LANGUAGE_OTHER. ToString
        /// on 104 may give either name, and a switch cannot list both names as separate case
        /// labels. A language inserted before OTHER would move OTHER to 105 while this member stays
        /// at 104.
        /// </summary>
        LANGUAGE_MAX = 104,
    }

    /// <summary>
    /// Every value is pinned. Apart from UNKNOWN, each listed code lies between DIGITAL_MIN and
    /// DIGITAL_MAX. A bounds check on those two members therefore separates listed codes from
    /// UNKNOWN, but it also accepts unlisted numbers that fall inside the range.
    /// </summary>
    public enum ELanguageCode
    {
        /// <summary>
        /// UNKNOWN is the only negative member, so it fails any lower-bound check against
        /// DIGITAL_MIN.
        /// </summary>
        LANGUAGE_CODE_UNKNOWN = -1,
        /// <summary>
        /// DIGITAL_MIN lies below every other code here; the lowest named code is AD, at 6382624.
        /// </summary>
        LANGUAGE_CODE_DIGITAL_MIN = 4276544,
        LANGUAGE_CODE_KOR = 7040882,   //< Korean
        /// <summary>
        /// DEU (6579573) and GER (6776178) are separate values for German, and FRA (6713953) and
        /// FRE (6713957) are separate values for French. Code that matches either language has to
        /// test both members of its pair.
        /// </summary>
        LANGUAGE_CODE_DEU = 6579573,  //< German
        LANGUAGE_CODE_ENG = 6647399,  //< English
        LANGUAGE_CODE_SPA = 7565409,  //< Spanish
        LANGUAGE_CODE_FRA = 6713953,  //< French
        LANGUAGE_CODE_FRE = 6713957,  //< French
        LANGUAGE_CODE_JPN = 6975598,  //< Japanese
        LANGUAGE_CODE_CHI = 6514793,  //< Chinese
        /// <summary>
        /// CHI, CHS, CMN, YUE and ZHO are all distinct values, so a test for one of them does not
        /// match the others.
        /// </summary>
        LANGUAGE_CODE_CHS = 6514803,  //< Chinese, simplified
        LANGUAGE_CODE_GER = 6776178,  //< German
        LANGUAGE_CODE_ITA = 6911073,  //< Italian
        LANGUAGE_CODE_RUS = 7501171,  //< Russian
        LANGUAGE_CODE_DUT = 6583668,  //< Dutch
        LANGUAGE_CODE_POR = 7368562,  //< Portuguese
        LANGUAGE_CODE_SWE = 7567205,  //< Swedish
        LANGUAGE_CODE_BUL = 6452588,  //< Bulgarian
        LANGUAGE_CODE_SCR = 7562098,
        LANGUAGE_CODE_CZE = 6519397,  //< Czech
        LANGUAGE_CODE_GRE = 6779493,  //< Greek
        LANGUAGE_CODE_HUN = 6845806,  //< Hungarian
        LANGUAGE_CODE_POL = 7368556,  //< Polish
        LANGUAGE_CODE_ROM = 7501165,  //< Romanian
        LANGUAGE_CODE_TUR = 7632242,  //< Turkish
        LANGUAGE_CODE_DAN = 6578542,
        LANGUAGE_CODE_FIN = 6711662,
        LANGUAGE_CODE_NOR = 7237490,
        LANGUAGE_CODE_SRP = 7565936,  //< Serbian
        LANGUAGE_CODE_WEL = 6519149,  // Welsh
        LANGUAGE_CODE_GLA = 6775912,  // Scottish Gaelic; Gaelic
        LANGUAGE_CODE_IRI = 6910569,  // Irish
        LANGUAGE_CODE_SLK = 7564395,  // Slovak
        LANGUAGE_CODE_MAO = 7168367,  //< Maori
        LANGUAGE_CODE_CMN = 6516078,  // Mandarin Chinese
        LANGUAGE_CODE_YUE = 7959909,  // Yue Chinese; Cantonese
        LANGUAGE_CODE_HIN = 6842734,  // Hindi
        LANGUAGE_CODE_QAA = 7430497,  // Initial private use
        LANGUAGE_CODE_QAB = 7430498,  // Reserved for local use
        LANGUAGE_CODE_QAC = 7430499,  // Reserved for local use
        LANGUAGE_CODE_AD = 6382624,  // Andorra
        LANGUAGE_CODE_NAR = 7233906,   //< Narrator
        LANGUAGE_CODE_CAT = 6513012,  // Catalan
        LANGUAGE_CODE_VAL = 7758188,  // Valencian
        LANGUAGE_CODE_UND = 7695972,  // Undetermined
        LANGUAGE_CODE_GLG = 6777959,  // Galician
        LANGUAGE_CODE_EUS = 6649203,  // Basque [ eus ]
        LANGUAGE_CODE_TAM = 7627117,  //Tamil [ tam ]
        LANGUAGE_CODE_AUTO = 7960953,  //Auto
        LANGUAGE_CODE_EST = 6648692,  //< Estonian
        LANGUAGE_CODE_ARA = 6386273,  // Arabic [ ara ]
        LANGUAGE_CODE_PER = 7366002,  // Persian, Farsi
        LANGUAGE_CODE_THA = 7628897,  // Thai [ tha ]
        LANGUAGE_CODE_HEB = 6841698,  // Hebrew [ heb ]
        LANGUAGE_CODE_IND = 6909540,  // Indonesian [ ind ]
        LANGUAGE_CODE_VIE = 7760229,  // Vietnamese [ vie ]
        LANGUAGE_CODE_URD = 7696996,  // Urdu [ urd ]
        LANGUAGE_CODE_AFR = 6383218,  // Afrikaans [ afr ]
        LANGUAGE_CODE_ZUL = 8025452,  // Zulu [ zul ]
        LANGUAGE_CODE_XHO = 7891055,  // Xhosa [ xho ]
        LANGUAGE_CODE_YOR = 7958386,  // Yoruba [ yor ]
        LANGUAGE_CODE_IGB = 6907746,  // Igbo [ igb ]
        LANGUAGE_CODE_HAU = 6840693,  // Hausa [ hau ]
        LANGUAGE_CODE_SWA = 7567201,  // Swahili [ swa ]
        LANGUAGE_CODE_AMH = 6385000,  // Amharic [ amh ]
        LANGUAGE_CODE_IRA = 6910561,  // Iranian languages
        LANGUAGE_CODE_FIL = 6711660,  // Filipino [ fil ]
        LANGUAGE_CODE_LIT = 7104884,  // Lithuanian [ lit ]
        LANGUAGE_CODE_LAV = 7102838,  // Latvian [ lav ]
        LANGUAGE_CODE_SLV = 7564406,  // Slovenian [ slv ]
        LANGUAGE_CODE_ALB = 6384738,  // Albanian [ sqi ]
        LANGUAGE_CODE_UKR = 7695218,  // Ukrainian [ ukr ]
        LANGUAGE_CODE_KAZ = 7037306,  // Kazekh
        LANGUAGE_CODE_MKD = 7170916,  // Macedonian [ mkd ]
        /// <summary>
        /// MAY (7168377) and MSA (7172961) are two distinct values with the same Malay label.
        /// </summary>
        LANGUAGE_CODE_MAY = 7168377,  // Malay
        LANGUAGE_CODE_HRV = 6845046,// Croatian
        LANGUAGE_CODE_AKA = 6384481,  // Akan
        LANGUAGE_CODE_TWI = 7632745,  // Twi
        LANGUAGE_CODE_EWE = 6649701,  // Ewe
        LANGUAGE_CODE_GAA = 6775137,  // Ga
        LANGUAGE_CODE_NZI = 7240297,  // Nzima
        LANGUAGE_CODE_NBL = 7234156,  // South Ndebele
        LANGUAGE_CODE_NSO = 7238511,  // Northern Sotho
        LANGUAGE_CODE_SOT = 7565172,  // Southern Sotho
        LANGUAGE_CODE_SSW = 7566199,  // Swati
        LANGUAGE_CODE_TSO = 7631727,  // Tsonga
        LANGUAGE_CODE_TSN = 7631726,  // Tswana
        LANGUAGE_CODE_VEN = 7759214,  // Venda
        LANGUAGE_CODE_MUL = 7173484,  // Multiple languages
        LANGUAGE_CODE_UZB = 7699042,  // Uzbek
        LANGUAGE_CODE_AZE = 6388325,  // Azerbaijani
        LANGUAGE_CODE_MON = 7171950,  // Mongolian
        LANGUAGE_CODE_BOS = 6451059,  // Bosnian
        LANGUAGE_CODE_BEN = 6448494,  // Bengali [ ben ]
        LANGUAGE_CODE_TEL = 7628140,  // Telugu [ tel ]
        LANGUAGE_CODE_MAR = 7168370,  // Marathi [ mar ]
        LANGUAGE_CODE_KOK = 7040875,  // Kokani [ kok ]
        LANGUAGE_CODE_GUJ = 6780266,  // Gujarati [ guj ]
        LANGUAGE_CODE_KAN = 7037294,  // Kannada [ kan ]
        LANGUAGE_CODE_MAL = 7168364,  // Malayalam [ mal ]
        LANGUAGE_CODE_ORI = 7303785,  // Oriya (macrolanguage) [ ori ]
        LANGUAGE_CODE_PAN = 7364974,  // Panjabi, Punjabi [ pan ]
        LANGUAGE_CODE_ASM = 6386541,  // Assamese [ asm ]
        LANGUAGE_CODE_DAG = 6578535,  // Dagbani
        LANGUAGE_CODE_XSM = 7893869,  // Southern Estonian
        LANGUAGE_CODE_MSA = 7172961,  // Malay [ msa ]
        LANGUAGE_CODE_ZHO = 8022127,  // Chinese
        /// <summary>
        /// UNDEFINED and DIGITAL_MAX share 8026747, so formatting this value may return either
        /// name.
        /// </summary>
        LANGUAGE_CODE_UNDEFINED = 8026747,
        LANGUAGE_CODE_DIGITAL_MAX = 8026747
    }

    /// <summary>
    /// There are seven pinned values in ascending order, from 5150000 to 11475000, and each fits in
    /// an int. Since none is implicit, reordering these members leaves every value unchanged.
    /// </summary>
    public enum ELnbConfiguration
    {
        LNB_PREDEFINED_FREQ_1 = 5150000,
        LNB_PREDEFINED_FREQ_2 = 9750000,
        LNB_PREDEFINED_FREQ_3 = 10000000,
        LNB_PREDEFINED_FREQ_4 = 10600000,
        LNB_PREDEFINED_FREQ_5 = 10750000,
        LNB_PREDEFINED_FREQ_6 = 11300000,
        LNB_PREDEFINED_FREQ_7 = 11475000
    }

    public enum ELnbTelesupply
    {
        /// <summary>
        /// DISABLED is 0, so a default-initialized field of this type reads as disabled.
        /// </summary>
        LNB_TELESUPPLY_DISABLED = 0,
        LNB_TELESUPPLY_ENABLED
    }

    public enum ELnbType
    {
        /// <summary>
        /// SINGLE is 0 and is the default value; DUAL is 1.
        /// </summary>
        LNB_TYPE_SINGLE = 0,
        LNB_TYPE_DUAL
    }

    /// <summary>
    /// OFF is 0 and is the default, NORMAL is 1 and TIME is 2. LOCKED_MODE_MAX is 3, one past the
    /// last mode.
    /// </summary>
    public enum ELockedMode
    {
        LOCKED_MODE_OFF = 0,
        LOCKED_MODE_NORMAL,
        LOCKED_MODE_TIME,
        LOCKED_MODE_MAX
    }

    /// <summary>
    /// Values follow position, from NA at 0 to NOT_RATED at 7. Because NOT_RATED comes after X (6),
    /// a numeric check such as "at least R" (4) also accepts NOT_RATED.
    /// </summary>
    public enum EMPARating
    {
        MPA_RATING_NA = 0,
        MPA_RATING_G,
        MPA_RATING_PG,
        MPA_RATING_PG_13,
        MPA_RATING_R,
        MPA_RATING_NC_17,
        MPA_RATING_X,
        MPA_RATING_NOT_RATED
    }

    /// <summary>
    /// Values are implicit from 0: 16_9 is 0, FULL is 5, AUTO is 8, CUSTOM is 14, ALTERNATIVE_VIEW
    /// is 25 and MAX is 26. Any stored or exchanged integer depends on this exact order.
    /// </summary>
    public enum EMainSize
    {
        SIZE_MAIN_16_9 = 0,
        SIZE_MAIN_ZOOM1,
        SIZE_MAIN_ZOOM2,
        SIZE_MAIN_HZOOM,
        SIZE_MAIN_4_3,
        SIZE_MAIN_FULL,
        SIZE_MAIN_LETTERBOX,
        SIZE_MAIN_WIDE,
        SIZE_MAIN_AUTO,
        SIZE_MAIN_WIDE_4_3,
        SIZE_MAIN_ZOOM,
        SIZE_MAIN_WIDE_MFM,
        SIZE_MAIN_FILL,
        SIZE_MAIN_ANAMORPHIC,
        SIZE_MAIN_CUSTOM,
        SIZE_MAIN_AUTO1,
        SIZE_MAIN_AUTO2,
        /// <summary>
        /// DEFAULT is 17. The zero value, and so an uninitialized field, is SIZE_MAIN_16_9 rather
        /// than this member.
        /// </summary>
        SIZE_MAIN_DEFAULT,
        SIZE_MAIN_MEDIA_ORIGINAL,
        SIZE_MAIN_MEDIA_MODE1,
        SIZE_MAIN_MEDIA_MODE2,
        SIZE_MAIN_ZOOM1_DW,
        SIZE_MAIN_AFD_14X9,
        SIZE_MAIN_NORMAL,
        SIZE_MAIN_ORIGINAL_RATIO,
        SIZE_MAIN_ALTERNATIVE_VIEW,
        SIZE_MAIN_MAX
    }

    /// <summary>
    /// All four values are pinned and none is positive. ANALOG is 0, and the others are -2, -3 and
    /// -4, declared out of numeric order, so the listing order gives no ordering to rely on.
    /// </summary>
    public enum EMinorNumber
    {
        MINOR_NUMBER_ONE_PART = -2,
        MINOR_NUMBER_ANALOG = 0,
        MINOR_NUMBER_PTC = -3,
        MINOR_NUMBER_AGING = -4
    }

    /// <summary>
    /// UNKNOWN is -1 and QAM16 is 0; later names count up, so QAM256 is 3, QPSK 7, OFDM 10, QAM32
    /// 15 and OFDM_T2 19. The numbers do not follow constellation size: QAM32 (15) sits above
    /// QAM256 (3).
    /// </summary>
    public enum EModulation
    {
        MODULATION_TYPE_UNKNOWN = -1,
        MODULATION_TYPE_QAM16 = 0,
        MODULATION_TYPE_QAM64,
        MODULATION_TYPE_QAM128,
        MODULATION_TYPE_QAM256,
        MODULATION_TYPE_VSB8,
        MODULATION_TYPE_VSB16,
        MODULATION_TYPE_NTSC,
        MODULATION_TYPE_QPSK,
        MODULATION_TYPE_PAL,
        MODULATION_TYPE_DMBT,
        MODULATION_TYPE_OFDM,
        MODULATION_TYPE_ISDB_T,
        MODULATION_TYPE_ISDB_S,
        MODULATION_TYPE_GB_S,
        MODULATION_TYPE_GB_M,
        MODULATION_TYPE_QAM32,
        MODULATION_TYPE_8PSK,
        MODULATION_TYPE_16APSK,
        MODULATION_TYPE_32APSK,
        MODULATION_TYPE_OFDM_T2,
        /// <summary>
        /// MAX is pinned at 19, the same value as OFDM_T2. A name appended after OFDM_T2 would get
        /// 20, which is above MAX.
        /// </summary>
        MODULATION_TYPE_MAX = 19
    }

    public enum EMultiScreenMode
    {
        /// <summary>
        /// LEFT_ONLY is 0 and the default, RIGHT_ONLY is 1 and LEFT_RIGHT is 2.
        /// </summary>
        MULTI_SCREEN_MODE_LEFT_ONLY = 0,
        MULTI_SCREEN_MODE_RIGHT_ONLY,
        MULTI_SCREEN_MODE_LEFT_RIGHT
    }

    /// <summary>
    /// UNKNOWN is 0 and so is the default. MONO through DUAL take 1 to 7, and the NICAM variants
    /// occupy 8 through 12, with NICAM_DUAL at 12.
    /// </summary>
    public enum EMultiSoundMode
    {
        MULTI_SOUND_UNKNOWN = 0,
        MULTI_SOUND_MONO,
        MULTI_SOUND_STEREO,
        MULTI_SOUND_SAP,
        MULTI_SOUND_STEREO_SAP,
        MULTI_SOUND_LANGUAGE1,
        MULTI_SOUND_LANGUAGE2,
        MULTI_SOUND_DUAL,
        MULTI_SOUND_NICAM_MONO,
        MULTI_SOUND_NICAM_STEREO,
        MULTI_SOUND_NICAM_LANGUAGE1,
        MULTI_SOUND_NICAM_LANGUAGE2,
        MULTI_SOUND_NICAM_DUAL
    }

    public enum EMuteMode
    {
        /// <summary>
        /// NORMAL is 0 and the default, MASTER is 1 and CHANNELLOCK is 2.
        /// </summary>
        MUTE_MODE_NORMAL = 0,
        MUTE_MODE_MASTER,
        MUTE_MODE_CHANNELLOCK
    }

    /// <summary>
    /// The members are constant expressions evaluated at compile time. VCT is 14, ATSC 50, DVB 100,
    /// DVB_SHORT 18, ANALOG 12, MAX_SERVICE 255, MAX_RADIO 4 and MAX_SATELLITE 64.
    /// </summary>
    public enum ENameLength
    {
        VCT_SERVICE_NAME_LENGTH = 7 * 2,
        ATSC_SERVICE_NAME_LENGTH = 25 * 2,
        DVB_SERVICE_NAME_LENGTH = 50 * 2,
        DVB_SHORT_SERVICE_NAME_LENGTH = 9 * 2,
        ANALOG_SERVICE_NAME_LENGTH = 12,
        MAX_SERVICE_NAME_LENGTH = 255,
        MAX_RADIO_SERVICE_NAME_LENGTH = 4,
        /// <summary>
        /// NETWORK and SERVICE_PROVIDER copy MAX_SERVICE_NAME_LENGTH, so all three are names for
        /// 255, and changing that member changes all three together.
        /// </summary>
        MAX_NETWORK_NAME_LENGTH = MAX_SERVICE_NAME_LENGTH,
        MAX_SERVICE_PROVIDER_NAME_LENGTH = MAX_SERVICE_NAME_LENGTH,
        /// <summary>
        /// Integer division of 256 by 4 gives exactly 64.
        /// </summary>
        MAX_SATELLITE_NAME_LENGTH = 256 / 4
    }

    /**
     * @brief Enumeration for the channel navigation mode.
     * @since_tizen 3.0
     * @SINCE_2_4
     */
    public enum ENavigationMode
    {
        /// <summary>
        /// Values count from ALL at 0 to HOTEL_COUNTRY at 19; for example, FAVORITES is 3 and RADIO
        /// is 12. There is no count member, and Enum.GetValues returns 20 entries.
        /// </summary>
        NAVIGATION_MODE_ALL = 0,                ///< All Service
        NAVIGATION_MODE_DIGITAL,                ///< Digital Service
        NAVIGATION_MODE_ANALOG,                 ///< Analog Service
        NAVIGATION_MODE_FAVORITES,              ///< Favorite Service
        NAVIGATION_MODE_SATELLITE,              ///< Satellite Service
        NAVIGATION_MODE_PROVIDER,               ///< Service by provider
        NAVIGATION_MODE_SCRAMBLE,               ///< Scramble Service
        NAVIGATION_MODE_FREE,                   ///< FreeService
        NAVIGATION_MODE_BOUQUETS,               ///< Service by bouquet
        NAVIGATION_MODE_THEMES,                 ///< Service by themes
        NAVIGATION_MODE_GENRES,                 ///< Service by genres
        NAVIGATION_MODE_TV,                     ///< TV Service
        NAVIGATION_MODE_RADIO,                  ///< Radio Service
        NAVIGATION_MODE_OTHER,                  ///< Other Service
        NAVIGATION_MODE_FULL,                   ///< Service for 70 Channels(AU/NZ)
        NAVIGATION_MODE_WITHOUT_3D,             ///< Service for 350 Channels(AU/NZ)
        NAVIGATION_MODE_VIRTUAL,                ///< Virtual Channel service
        NAVIGATION_MODE_HOTEL_BANK,             ///< Hotel bank service
        NAVIGATION_MODE_HOTEL_GENRE,            ///< Hotel service by genre
        NAVIGATION_MODE_HOTEL_COUNTRY           ///< Hotel service by country
    }

    public enum ENavigationSortMode
    {
        /// <summary>
        /// DEFAULT is 0 and so is the zero value; NAME is 1.
        /// </summary>
        SORT_BY_DEFAULT = 0,
        SORT_BY_NAME
    }

    public enum ENetworkIDMode
    {
        /// <summary>
        /// AUTO is 0, so an uninitialized field reads as automatic; MANUAL is 1.
        /// </summary>
        NETWORK_ID_AUTO = 0,
        NETWORK_ID_MANUAL
    }

    public enum ENetworkMode
    {
        /// <summary>
        /// CABLE is 0 and the default; SMATV_UNMANAGED is 1.
        /// </summary>
        NETWORK_MODE_CABLE = 0,
        NETWORK_MODE_SMATV_UNMANAGED
    }

    public enum ENetworkScan
    {
        /// <summary>
        /// DISABLED is 0 and the default; ENABLED is 1.
        /// </summary>
        NETWORK_SCAN_DISABLED = 0,
        NETWORK_SCAN_ENABLED
    }

    /// <summary>
    /// The values are pinned hex identifiers, not sorted, and several names share one value. ASTRA,
    /// TELENET, RCS and TELEKARTA are all 0x0001; TIVU, CYFRA_PLUS and NNK are all 0x13E; AUSTRIA
    /// and ORF are 0x2028; EQUADOR and SELA_ISDB are 0x20e2; PANAMA and SELA_DVB are 0x224f. A
    /// received identifier can therefore match several names: ToString returns only one of them,
    /// and a switch cannot hold both names of a shared value as separate case labels.
    /// </summary>
    public enum EOriginalNetworkId
    {
        ORIGINAL_NETWORK_ID_UK = 0x233A,
        ORIGINAL_NETWORK_ID_UK_FSAT = 0x003b,
        ORIGINAL_NETWORK_ID_GERMANY = 0x2114,
        ORIGINAL_NETWORK_ID_SPAIN = 0x22D4,
        ORIGINAL_NETWORK_ID_ITALY = 0x217c,
        ORIGINAL_NETWORK_ID_SWEDEN = 0x22F1,
        ORIGINAL_NETWORK_ID_FRANCE = 0x20FA,
        ORIGINAL_NETWORK_ID_BULGARIA = 0x2064,
        ORIGINAL_NETWORK_ID_CROATIA = 0x20BF,
        ORIGINAL_NETWORK_ID_CZECH = 0x20cb,
        ORIGINAL_NETWORK_ID_NETHERLANDS = 0x2210,
        ORIGINAL_NETWORK_ID_GREECE = 0x212C,
        ORIGINAL_NETWORK_ID_HUNGARY = 0x22c7,
        ORIGINAL_NETWORK_ID_POLAND = 0x2268,
        ORIGINAL_NETWORK_ID_PORTUGAL = 0x22C8,
        ORIGINAL_NETWORK_ID_ROMANIA = 0x2282,
        ORIGINAL_NETWORK_ID_RUSSIA = 0x2283,
        ORIGINAL_NETWORK_ID_SWITZERLAND = 0x22F4,
        ORIGINAL_NETWORK_ID_TURKEY = 0x2318,
        ORIGINAL_NETWORK_ID_AUSTRALIA = 0x2024,
        ORIGINAL_NETWORK_ID_AUSTRIA = 0x2028,
        ORIGINAL_NETWORK_ID_BELGIUM = 0x2038,
        ORIGINAL_NETWORK_ID_DENMARK = 0x20d0,
        ORIGINAL_NETWORK_ID_FINLAND = 0x20f6,
        ORIGINAL_NETWORK_ID_NORWAY = 0x2242,
        ORIGINAL_NETWORK_ID_CHINA = 0x209c,
        ORIGINAL_NETWORK_ID_IRELAND = 0x2174,
        ORIGINAL_NETWORK_ID_SAN_MARINO = 0x22a2,
        ORIGINAL_NETWORK_ID_MONACO = 0x21ec,
        ORIGINAL_NETWORK_ID_BRAZIL = 0x204c,
        ORIGINAL_NETWORK_ID_NEWZEALAND = 0x222a,
        ORIGINAL_NETWORK_ID_SINGAPORE = 0x22BE,
        ORIGINAL_NETWORK_ID_TAIWAN = 0x209e,
        ORIGINAL_NETWORK_ID_TELENOR = 0x0046,
        ORIGINAL_NETWORK_ID_SLOVAKIA = 0x22bf,
        ORIGINAL_NETWORK_ID_ZIGGO = 0x01F4,
        ORIGINAL_NETWORK_ID_HONGKONG = 0x2158,
        ORIGINAL_NETWORK_ID_TIVU = 0x013E,
        ORIGINAL_NETWORK_ID_ESTONIA = 0x20e9,
        ORIGINAL_NETWORK_ID_IRAN = 0x216c,
        ORIGINAL_NETWORK_ID_ASTRA = 0x0001,
        ORIGINAL_NETWORK_ID_CHILE = 0x2098,
        ORIGINAL_NETWORK_ID_PERU = 0x225c,
        ORIGINAL_NETWORK_ID_UPC = 0x1536,
        ORIGINAL_NETWORK_ID_JAPAN = 0x2188,
        ORIGINAL_NETWORK_ID_CYFRA_PLUS = 0x013e,
        ORIGINAL_NETWORK_ID_COLOMBIA = 0x20aa,
        ORIGINAL_NETWORK_ID_INDONESIA = 0x2168,
        ORIGINAL_NETWORK_ID_ARGENTINA = 0x2020,
        ORIGINAL_NETWORK_ID_DIGITURK = 0x007E,
        ORIGINAL_NETWORK_ID_DIGITURK_TURKSAT = 0x002A,
        ORIGINAL_NETWORK_ID_DSMART = 0x0042,
        /// <summary>
        /// At 0xFD2A, NUMERICABLE is the largest identifier below INVALID.
        /// </summary>
        ORIGINAL_NETWORK_ID_NUMERICABLE = 0xFD2A,
        ORIGINAL_NETWORK_ID_FRANSAT = 0x055F,
        ORIGINAL_NETWORK_ID_NNK = 0x13E,
        ORIGINAL_NETWORK_ID_EQUADOR = 0x20e2,
        ORIGINAL_NETWORK_ID_PANAMA = 0x224f,
        ORIGINAL_NETWORK_ID_BOLIVIA = 0x2044,
        ORIGINAL_NETWORK_ID_ORF = 0x2028,
        ORIGINAL_NETWORK_ID_URUGUAY = 0x2858,
        ORIGINAL_NETWORK_ID_PARAGUAY = 0x2600,
        ORIGINAL_NETWORK_ID_SELA_ISDB = 0x20e2,
        ORIGINAL_NETWORK_ID_SELA_DVB = 0x224f,
        ORIGINAL_NETWORK_ID_TELENET = 0x0001,
        ORIGINAL_NETWORK_ID_FREEVIEWNZ_SAT = 0x002f,
        ORIGINAL_NETWORK_ID_THAILAND = 0x22fc,
        ORIGINAL_NETWORK_ID_AIRTEL = 0x00AC,
        ORIGINAL_NETWORK_ID_RCS = 0x0001,
        ORIGINAL_NETWORK_ID_GHANA = 0x2120,
        ORIGINAL_NETWORK_ID_MAL = 0x21ca,
        ORIGINAL_NETWORK_ID_UAE = 0x2310,
        ORIGINAL_NETWORK_ID_POLSAT = 0x0071,
        ORIGINAL_NETWORK_ID_TELEKARTA = 0x0001,
        ORIGINAL_NETWORK_ID_SUNDIRECT = 0x0012,
        ORIGINAL_NETWORK_ID_NIGERIA = 0x2236,
        ORIGINAL_NETWORK_ID_BLIZOO = 0x00c8,
        /// <summary>
        /// INVALID is 0xFFFF (65535), the highest value here; every member fits in 16 bits.
        /// </summary>
        ORIGINAL_NETWORK_ID_INVALID = 0xFFFF
    }

    public enum EOtherCountryTargetMap
    {
        /// <summary>
        /// ORDERED is 0 and DUPLICATED is 5, so EMAP_MAX at 6 equals the number of map kinds before
        /// it.
        /// </summary>
        EMAP_ORDERED = 0,
        EMAP_OTHERONID,
        EMAP_UNORDERED,
        EMAP_PTCORDER,
        EMAP_OVERFLOWORDER,
        EMAP_DUPLICATED,
        EMAP_MAX
    }

    public enum EPCPosition
    {
        /// <summary>
        /// UP is 0, DOWN 1, LEFT 2 and RIGHT 3.
        /// </summary>
        PC_POSITION_MOVE_UP = 0,
        PC_POSITION_MOVE_DOWN,
        PC_POSITION_MOVE_LEFT,
        PC_POSITION_MOVE_RIGHT
    }

    public enum EPESDataType
    {
        /// <summary>
        /// Pinning UNKNOWN at -1 lets the data types start at 0, from TTX at 0 to SUPERIMPOSE at 3,
        /// so MAX at 4 equals their count. The zero value is TTX, not UNKNOWN.
        /// </summary>
        PES_DATA_TYPE_UNKNOWN = -1,
        PES_DATA_TYPE_TTX = 0,
        PES_DATA_TYPE_SUBTITLE,
        PES_DATA_TYPE_ISDBCAPTION,
        PES_DATA_TYPE_SUPERIMPOSE,
        PES_DATA_TYPE_MAX
    }

    public enum EPIPState
    {
        /// <summary>
        /// OFF is 0 and the default; ON is 1.
        /// </summary>
        PIP_OFF = 0,
        PIP_ON
    }

    public enum EParentalLock
    {
        /// <summary>
        /// Values follow position, from AUS at 0 to ATSC at 14, TELENET at 15 and NOT_SUPPORT at
        /// 16. The zero value is AUS rather than NOT_SUPPORT.
        /// </summary>
        STANDARD_AUS = 0,
        STANDARD_DVB,
        STANDARD_NMA,
        STANDARD_NZE,
        STANDARD_BRZ,
        STANDARD_TERACOM,
        STANDARD_CTE_TNT,
        STANDARD_ITA,
        STANDARD_ZIGGO,
        STANDARD_ASTRA_HD_PLUS,
        STANDARD_ESP_TDT,
        STANDARD_CYFRA_PLUS,
        STANDARD_UPC,
        STANDARD_FRANSAT,
        STANDARD_ATSC,
        STANDARD_TELENET,
        STANDARD_NOT_SUPPORT
    }

    public enum EParentalLockWithEIT
    {
        NO_EFFECT_OF_EIT_CHANGE = 0,
        /// <summary>
        /// Pinning this member at 1 gives the same value implicit numbering would, and the members
        /// after it follow as NEW_PROGRAM 2 and HIGHER_RATING 3.
        /// </summary>
        LOCK_CHANNEL_HIGHER_OR_18_RATING = 1,
        LOCK_CHANNEL_NEW_PROGRAM,
        LOCK_CHANNEL_HIGHER_RATING
    }

    public enum EParentalRatingInit
    {
        /// <summary>
        /// The values are pinned and declared out of numeric order: UNRATED is 1, OVER_TWELVE 9,
        /// OVER_SEVENTEEN 14, OVER_EIGHTEEN 15 and ALL 255. Comparing by number ranks ALL above
        /// every age value and UNRATED below them all. No member is 0, so an uninitialized field
        /// holds an unnamed value.
        /// </summary>
        RATING_UNRATED = 0x1,
        RATING_OVER_SEVENTEEN = 0x0E,
        RATING_OVER_EIGHTEEN = 0x0F,
        RATING_OVER_TWELVE = 0x09,
        RATING_ALL = 0xFF
    }

    public enum EPictureSizeSubMenuType
    {
        /// <summary>
        /// Values follow position, from AUTOWIDE at 0 to PANORAMA at 4, and AUTOWIDE is the zero
        /// value.
        /// </summary>
        P_SIZESUB_AUTOWIDE = 0,     //!< AUTOWIDE/MINIMUM
        P_SIZESUB_4_3_SCREENMODE,       //!< 4:3 Screen Mode(CANADA ONLY)
        P_SIZESUB_SCREENFIT,        //!< SCREEN FIT(GREECE ONLY)
        P_SIZESUB_ZOOM_POSITION,        //!< Zoom Position
        P_SIZESUB_PANORAMA          //!< Panorama
    }
}
