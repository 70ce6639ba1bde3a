/*
 * Defines the integer-coded enums for a TV broadcast service: country, cable-city, broadcaster and
 * satellite bouquet codes, CRID kinds, caption services, tuning bandwidths, analog color and sound
 * systems, channel and antenna types, channel-numbering algorithms, audio codecs and genre codes.
 * The file declares only enums, with no methods or shared state, so each member's meaning rests
 * entirely on its integer value. Many enums reserve -1 for an unknown or undefined state and mark
 * their range with _MIN/_MAX members. MAX is one past the last member in some enums (ECountry,
 * ECaptionService) but an alias of the last valid member in others (EBandwidth, EChannelColor), so
 * bounds must be checked enum by enum.
 */
using System;

namespace Tizen.TV.Broadcast.TVService.Types
{
    /// <summary>
    /// Implicit numbering starts at COUNTRY_MIN = 0, and each later member is one more than the one
    /// before: COUNTRY_PANAMA is 1, COUNTRY_KOR is 2 and COUNTRY_SELA_ATSC is 87. COUNTRY_UNDEFINED
    /// (-1) lies below the valid range.
    /// </summary>
    public enum ECountry
    {
        COUNTRY_UNDEFINED = -1,
        COUNTRY_MIN,
        /// <summary>
        /// Aliases COUNTRY_MIN, so both names have the value 0. Converting 0 back to a name may
        /// give either one, because .NET does not guarantee which name it picks when members share
        /// a value.
        /// </summary>
        COUNTRY_USA = COUNTRY_MIN,
        COUNTRY_PANAMA,
        COUNTRY_KOR,
        COUNTRY_SPA,
        COUNTRY_FRA,
        COUNTRY_JPN,
        COUNTRY_EU,
        COUNTRY_UK,
        COUNTRY_GERMANY,
        COUNTRY_ITALY,
        COUNTRY_SWEDEN,
        COUNTRY_BULGARIA,
        COUNTRY_CROATIA,
        COUNTRY_CZECH,
        COUNTRY_NETHERLANDS,
        COUNTRY_GREECE,
        COUNTRY_HUNGARY,
        COUNTRY_POLAND,
        COUNTRY_PORTUGAL,
        COUNTRY_ROMANIA,
        COUNTRY_RUSSIA,
        COUNTRY_SWITZERLAND,
        COUNTRY_TURKEY,
        COUNTRY_AUSTRALIA,
        COUNTRY_AUSTRIA,
        COUNTRY_BELGIUM,
        COUNTRY_DENMARK,
        COUNTRY_FINLAND,
        COUNTRY_NORWAY,
        COUNTRY_CHINA,
        COUNTRY_IRELAND,
        COUNTRY_SERBIA,
        COUNTRY_SAN_MARINO,
        COUNTRY_MONACO,
        COUNTRY_BRAZIL,
        COUNTRY_HONGKONG,
        COUNTRY_TAIWAN,
        COUNTRY_NEWZEALAND,
        COUNTRY_SLOVAKIA,
        COUNTRY_SINGAPORE,
        COUNTRY_NORTH_AFRICA,
        COUNTRY_BELGIUM_FRENCH,
        COUNTRY_BELGIUM_DUTCH,
        COUNTRY_SOUTH_AFRICA,
        COUNTRY_ESTONIA,
        /// <summary>
        /// The *_ANALOG members take the consecutive values 45 to 51 (COUNTRY_ASIAWEUROPE_ANALOG is
        /// 45, COUNTRY_EASTEUROPE_ANALOG is 51) inside the same sequence as single-country codes.
        /// </summary>
        COUNTRY_ASIAWEUROPE_ANALOG,
        COUNTRY_HONGKONG_UK_ANALOG,
        COUNTRY_NZL_INDONESIA_ANALOG,
        COUNTRY_SOUTH_AFRICA_ANALOG,
        COUNTRY_AMERICA_ANALOG,
        COUNTRY_CHINA_ANALOG,
        COUNTRY_EASTEUROPE_ANALOG,
        COUNTRY_LUXEMBOURG,
        COUNTRY_SLOVENIA,
        COUNTRY_KAZAKHSTAN,
        COUNTRY_LATVIA,
        COUNTRY_LITHUANIA,
        COUNTRY_UKRAINE,
        COUNTRY_CIS,
        COUNTRY_GENERALCABLE,
        COUNTRY_VIETNAM,
        COUNTRY_IRAN,
        COUNTRY_TUNIS,
        COUNTRY_COLOMBIA,
        COUNTRY_CHILE,
        COUNTRY_PERU,
        COUNTRY_INDONESIA,
        COUNTRY_ARGENTINA,
        COUNTRY_ISRAEL,
        COUNTRY_EQUADOR,
        COUNTRY_BOLIVIA,
        COUNTRY_URUGUAY,
        COUNTRY_PARAGUAY,
        /// <summary>
        /// The SELA_ATV, SELA_ISDB and SELA_DVB members are 73, 74 and 75. COUNTRY_SELA_ATSC is far
        /// from them, at 87.
        /// </summary>
        COUNTRY_SELA_ATV,
        COUNTRY_SELA_ISDB,
        COUNTRY_SELA_DVB,
        COUNTRY_GHANA,
        COUNTRY_KENYA,
        COUNTRY_OTHER,
        COUNTRY_THAILAND,
        COUNTRY_COSTARICA,
        COUNTRY_INDIA,
        COUNTRY_MAL,
        COUNTRY_NIGERIA,
        COUNTRY_UAE,
        COUNTRY_PHL,
        COUNTRY_CUBA,
        COUNTRY_SELA_ATSC,
        /// <summary>
        /// COUNTRY_MAX is 88, one past the last real country, so valid codes run from COUNTRY_MIN
        /// up to but not including COUNTRY_MAX. Inserting a member anywhere but just before it
        /// renumbers every later member and COUNTRY_MAX itself.
        /// </summary>
        COUNTRY_MAX
    }

    /// <summary>
    /// Implicit values run from 0 (CC_BLIZOO_BURGAS) to 29. The BLIZOO cities take 0 to 26 and the
    /// ROSTELECOM cities take 27 to 29. There is no MAX sentinel, so the count must come from the
    /// last member.
    /// </summary>
    public enum ECableCity
    {
        CABLE_CITY_UNKNOWN = -1,
        CC_BLIZOO_BURGAS,
        CC_BLIZOO_DOBRICH,
        CC_BLIZOO_GABROVO,
        CC_BLIZOO_HASKOVO,
        CC_BLIZOO_KOZLOD,
        CC_BLIZOO_KURDZALI,
        CC_BLIZOO_KUSTEN,
        CC_BLIZOO_LOVECH,
        CC_BLIZOO_MONTANA,
        CC_BLIZOO_NOVAZAGORA,
        CC_BLIZOO_PANAGURISHTE,
        CC_BLIZOO_PAZARDJIK,
        CC_BLIZOO_PETRICH,
        CC_BLIZOO_PLEVEN,
        CC_BLIZOO_PLOVDIV,
        CC_BLIZOO_RAZGRAD,
        CC_BLIZOO_RAZLOG,
        CC_BLIZOO_ROUSE,
        CC_BLIZOO_SIMITLI,
        CC_BLIZOO_SHUMEN,
        CC_BLIZOO_SLBRIAG,
        CC_BLIZOO_SLIVEN,
        CC_BLIZOO_SOFIA,
        CC_BLIZOO_STZAGORA,
        CC_BLIZOO_TARGOVISHTE,
        CC_BLIZOO_VARNA,
        CC_BLIZOO_VELINGRAD,
        CC_ROSTELECOM_MOSCOW_ON_LIME,
        CC_ROSTELECOM_ST_PETERSBURG,
        CC_ROSTELECOM_YEKATERINBURG
    }

    /// <summary>
    /// BROADCASTER_NONE is implicit and follows UNKNOWN, so it is 0. BROADCASTER_MIN and
    /// BROADCASTER_TDC are both 1, and BROADCASTER_MAX (49) is one past BROADCASTER_SATELLITE_MTS
    /// (48). The real broadcasters therefore fill 1 to 48 with no gaps, and NONE and UNKNOWN fall
    /// outside MIN..MAX.
    /// </summary>
    public enum EBroadCaster
    {
        BROADCASTER_UNKNOWN = -1,
        BROADCASTER_NONE,
        BROADCASTER_MIN = 1,
        BROADCASTER_TDC = 1,
        BROADCASTER_TELIA_STOFA = 2,
        BROADCASTER_COM_HEM = 3,
        BROADCASTER_ZIGGO = 4,
        BROADCASTER_CANAL_DIGITAL = 5,
        BROADCASTER_GET = 6,
        BROADCASTER_UPC = 7,
        BROADCASTER_GENERAL_CABLE = 8,
        BROADCASTER_MEIDASET = 9,
        BROADCASTER_NUMERICABLE = 10,
        BROADCASTER_SMARTCITY = 11,
        BROADCASTER_TELENET = 12,
        BROADCASTER_BLIZOO = 13,
        BROADCASTER_OTHER = 14,
        BROADCASTER_SATELLITE_TIVU = 15,
        BROADCASTER_SATELLITE_CANAL_DIGITAL = 16,
        BROADCASTER_SATELLITE_FREE_SAT = 17,
        BROADCASTER_SATELLITE_CD_TVV = 18,
        BROADCASTER_SATELLITE_ASTRA_HD_PLUS = 19,
        BROADCASTER_SATELLITE_DIGITAL_PLUS = 20,
        BROADCASTER_SATELLITE_CYFRA_PLUS = 21,
        BROADCASTER_SATELLITE_DSMART = 22,
        BROADCASTER_SATELLITE_DIGITURK = 23,
        BROADCASTER_SATELLITE_SKYD = 24,
        BROADCASTER_SATELLITE_FRANSAT = 25,
        BROADCASTER_SATELLITE_FREEVIEWNZ = 26,
        BROADCASTER_SATELLITE_NNK = 27,
        BROADCASTER_SATELLITE_ORF = 28,
        BROADCASTER_SATELLITE_SKYLINK = 29,
        BROADCASTER_SATELLITE_AIRTEL = 30,
        BROADCASTER_SATELLITE_HD_AUSTRIA = 31,
        BROADCASTER_SATELLITE_OTAU = 32,
        BROADCASTER_RCS = 33,
        BROADCASTER_SATELLITE_MAGYARORSZAG = 34,
        BROADCASTER_VIETNAM_VTV_CAB = 35,
        BROADCASTER_VIETNAM_HTVC = 36,
        BROADCASTER_VIETNAM_SCTV = 37,
        BROADCASTER_SATELLITE_POLSAT = 38,
        BROADCASTER_SATELLITE_TRICOLOR = 39,
        BROADCASTER_SATELLITE_TELEKARTA = 40,
        BROADCASTER_SATELLITE_NTV_PLUS = 41,
        BROADCASTER_MTS_CABLE = 42,
        BROADCASTER_SATELLITE_SUNDIRECT = 43,
        BROADCASTER_ROSTELECOM = 44,
        BROADCASTER_VOO = 45,
        BROADCASTER_SATELLITE_DIGI = 46,
        BROADCASTER_AKADO = 47,
        BROADCASTER_SATELLITE_MTS = 48,
        BROADCASTER_MAX = 49
    }

    // Bouquet IDs for Satellite
    public enum EBouquetId
    {
        /// <summary>
        /// Values are explicit hex codes and are not in numeric order: HISPASAT's 0x20 is listed
        /// after ASTRA's 0x21. No member is 0, so default(EBouquetId) matches no named bouquet. The
        /// DIGITAL_PLUS, DIGITURK and DSMART prefixes each have two members, so a test for one of
        /// them must check both codes.
        /// </summary>
        BOUQUET_DIGITAL_PLUS_ASTRA = 0x21,
        BOUQUET_DIGITAL_PLUS_HISPASAT = 0x20,
        BOUQUET_CYFRA_PLUS = 0xC024,
        BOUQUET_DIGITURK_EUTELSAT = 0x10fc,
        BOUQUET_DIGITURK_TURKSAT = 0x97,
        BOUQUET_DSMART_SDU = 0x6058,
        BOUQUET_DSMART_MDU = 0x6051,
        BOUQUET_FRANSAT = 0x71,
        BOUQUET_SKYD = 0x5003,
        BOUQUET_AIRTEL = 0x6078,
        BOUQUET_OTAU = 0x5F41
    }

    /// <summary>
    /// NONE is 0 and is the default. The other three standards are 1 to 3.
    /// </summary>
    public enum ECRIDStandardType
    {
        CRID_STANDARD_TYPE_NONE,
        CRID_STANDARD_TYPE_FREEVIEW,
        CRID_STANDARD_TYPE_TVA,
        CRID_STANDARD_TYPE_DSMART
    }

    /// <summary>
    /// Declaration order is not numeric order. The TVA_ members are 1, 2 and 3, and each plain
    /// counterpart is its TVA value plus 48, for example TVA_SERIES_CRID 2 and SERIES_CRID 50.
    /// UNKNOWN_CRID follows at 52, and ALL_CRID is 0 and the default.
    /// </summary>
    public enum ECRIDType
    {
        ALL_CRID = 0,
        TVA_PROGRAM_CRID = 1,
        PROGRAM_CRID = 49,
        TVA_SERIES_CRID = 2,
        SERIES_CRID = 50,
        TVA_RECOMMENDATION_CRID = 3,
        RECOMMENDATION_CRID = 51,
        UNKNOWN_CRID = 52
    }

    public enum ECaptionDataMode
    {
        /// <summary>
        /// INVALID is -1, so default(ECaptionDataMode) is CAPTION_DATA_MODE_DIGITAL (0), not the
        /// invalid value.
        /// </summary>
        CAPTION_DATA_MODE_INVALID = -1,
        CAPTION_DATA_MODE_DIGITAL,
        CAPTION_DATA_MODE_ANALOG
    }

    /// <summary>
    /// DEFAULT is 0, SERVICE1 to SERVICE6 are 1 to 6, CC1 to CC4 are 7 to 10 and TEXT1 to TEXT4 are
    /// 11 to 14. So CCn is n + 6 and TEXTn is n + 10, and CAPTION_SERVICE_MAX (15) is one past the
    /// last service.
    /// </summary>
    public enum ECaptionService
    {
        CAPTION_SERVICE_DEFAULT,
        CAPTION_SERVICE_SERVICE1,
        CAPTION_SERVICE_SERVICE2,
        CAPTION_SERVICE_SERVICE3,
        CAPTION_SERVICE_SERVICE4,
        CAPTION_SERVICE_SERVICE5,
        CAPTION_SERVICE_SERVICE6,
        CAPTION_SERVICE_CC1,
        CAPTION_SERVICE_CC2,
        CAPTION_SERVICE_CC3,
        CAPTION_SERVICE_CC4,
        CAPTION_SERVICE_TEXT1,
        CAPTION_SERVICE_TEXT2,
        CAPTION_SERVICE_TEXT3,
        CAPTION_SERVICE_TEXT4,
        CAPTION_SERVICE_MAX
    }

    /// <summary>
    ///  Enumeration to indicate Closed Caption Type
    /// </summary>
    public enum EClosedCaptionType
    {
        /// <summary>
        /// UNDEFINED is 0, so it is also the default value of the enum.
        /// </summary>
        CLOSED_CAPTION_TYPE_UNDEFINED = 0,
        ///<summary>Indicates Closed Caption type is Analog.</summary>
        CLOSED_CAPTION_TYPE_ANALOG = 1,  //Analog Caption
        ///<summary>Indicates Closed Caption type is Digital.</summary>
        CLOSED_CAPTION_TYPE_DIGITAL = 2,  //Digital Caption
        /// <summary>
        /// Has no explicit value, so it follows CLOSED_CAPTION_TYPE_DIGITAL and is 3.
        /// </summary>
        ANALOG_TTX_DATA
    }

    /// <summary>
    /// Values are list positions, not the named widths: BANDWIDTH_5M is 0, BANDWIDTH_8M is 3 and
    /// BANDWIDTH_1_712M is 5. The smallest named width has the largest value, so comparing values
    /// does not order bandwidths by size.
    /// </summary>
    public enum EBandwidth
    {
        BANDWIDTH_UNKNOWN = -1,
        BANDWIDTH_5M,
        BANDWIDTH_6M,
        BANDWIDTH_7M,
        BANDWIDTH_8M,
        BANDWIDTH_10M,
        BANDWIDTH_1_712M,
        /// <summary>
        /// Aliases BANDWIDTH_1_712M (5), so this MAX is inclusive, unlike COUNTRY_MAX. A loop over
        /// the valid widths runs while the value is &lt;= BANDWIDTH_MAX.
        /// </summary>
        BANDWIDTH_MAX = BANDWIDTH_1_712M
    }

    /// <summary>
    /// FINISH is 0, so an uninitialized field of this type reads as FINISH. START is 1 and
    /// TERMINATE is 2.
    /// </summary>
    public enum EAutoAdjustmentState
    {
        AUTOADJUSTMENT_STATE_FINISH,
        AUTOADJUSTMENT_STATE_START,
        AUTOADJUSTMENT_STATE_TERMINATE
    }

    /// <summary>
    /// DIR_UNKNOWN is -1, so default(ECardinalDirection) is DIR_WEST (0), not unknown.
    /// </summary>
    public enum ECardinalDirection
    {
        DIR_UNKNOWN = -1,
        DIR_WEST,
        DIR_EAST
    }

    public enum ECasPidType
    {
        /// <summary>
        /// UNKNOWN is 0 and the default. The five stream kinds run from 1 (VIDEO) to 5
        /// (AUDIO_DESCRIPTION).
        /// </summary>
        CAS_PID_TYPE_UNKNOWN,
        CAS_PID_TYPE_VIDEO,
        CAS_PID_TYPE_AUDIO,
        CAS_PID_TYPE_TTX,
        CAS_PID_TYPE_SUBTITLE,
        CAS_PID_TYPE_AUDIO_DESCRIPTION
    }

    /// <summary>
    /// The 20 members take implicit values 0 to 19, with no unknown or MAX member.
    /// METHOD_BY_SERVICE_TYPE is the default, and inserting a member renumbers everything after it.
    /// </summary>
    public enum EAssignAlgorithm
    {
        METHOD_BY_SERVICE_TYPE,
        METHOD_IGNORE_LCN_ALPHABET,
        METHOD_SATELLITE,
        METHOD_IGNORE_LCN_PTC,
        METHOD_BY_LCN,
        METHOD_BY_NID,
        METHOD_BY_TV_RADIO_SERVICE_TYPE,
        METHOD_BY_LCN_ALLOW_INVALID,
        METHOD_HOTEL,
        METHOD_ASTRA_HD_PLUS,
        METHOD_BY_LCN_ATTACH,
        METHOD_DIGITAL_PLUS,
        METHOD_MEDIASET,
        METHOD_REASSIGN_SERVICE_TYPE,
        METHOD_ECOWAS,
        METHOD_BY_LCN_ATTACH_BY_SRV_TYPE,
        METHOD_BY_PREDEFINED_RCN,
        METHOD_CUBA,
        METHOD_BY_LCN_BY_SRV_TYPE,
        METHOD_BY_LCN_RADIO_ONLY_RANGE
    }

    public enum EConfigAppTag
    {
        /// <summary>
        /// The values alternate minimum and maximum: air uses 0 and 1, cable uses 2 and 3. Even
        /// values are lower bounds and odd values are upper bounds.
        /// </summary>
        CONF_TAG_MIN_AIR_CH_NUMBER,
        CONF_TAG_MAX_AIR_CH_NUMBER,
        CONF_TAG_MIN_CABLE_CH_NUMBER,
        CONF_TAG_MAX_CABLE_CH_NUMBER
    }

    public enum EConflictLocatorPolicy
    {
        CONFLICT_NORMAL_POLICY,
        CONFLICT_NORWAYSPEC_POLICY,
        CONFLICT_BESTSIGNAL_POLICY,
        CONFLICT_TIVU_POLICY,
        CONFLICT_NETWORKCOLOR_A_PRIORITY,
        CONFLICT_ASTRAHDPLUS_POLICY,
        /// <summary>
        /// CONFLICT_MAX is 6, one past CONFLICT_ASTRAHDPLUS_POLICY (5), so it marks the end and is
        /// not a policy.
        /// </summary>
        CONFLICT_MAX
    }

    /// <summary>
    ///  Enumeration to indicate aspect ratio. It indicates physical resolution only.
    /// </summary>
    public enum EAspectratioType
    {
        /// <summary>
        /// Being first, this member is 0 and is also default(EAspectratioType).
        /// </summary>
        ASPECTRATIO_TYPE_UNKNOWN, //Indicates unknown aspect ratio.
        ASPECTRATIO_TYPE_100_100, //Indicates the aspect ratio 1:1
        ASPECTRATIO_TYPE_300_400, //Indicates the aspect ratio 3:4
        ASPECTRATIO_TYPE_900_1600, //Indicates the aspect ratio 9:16
        ASPECTRATIO_TYPE_100_221, //Indicates the aspect ratio 1:2.21
    }

    /// <summary>
    /// Enum type indicates where the sound comes from.
    /// </summary>
    public enum EAudioType
    {
        ///<summary>@ref AUDIO_TYPE_INVALID in TVIEModulesType</summary>
        AUDIO_TYPE_INVALID = -1,
        ///<summary>@ref AUDIO_TYPE_UNDEFINED in TVIEModulesType</summary>
        AUDIO_TYPE_UNDEFINED,
        ///<summary>@ref AUDIO_TYPE_CLEAN_EFFECTS in TVIEModulesType</summary>
        AUDIO_TYPE_CLEAN_EFFECTS,
        ///<summary>@ref AUDIO_TYPE_HEARING_IMPAIRED in TVIEModulesType</summary>
        AUDIO_TYPE_HEARING_IMPAIRED,
        ///<summary>@ref AUDIO_TYPE_VISUAL_IMPAIRED in TVIEModulesType</summary>
        AUDIO_TYPE_VISUAL_IMPAIRED
    }

    /// <summary>
    /// Enum for clean scanning when some service is disappeared.
    /// </summary>
    public enum ECleanScan
    {
        /// <summary>
        /// Because UNKNOWN is -1, default(ECleanScan) is CLEAN_SCAN_DISABLED (0).
        /// </summary>
        CLEAN_SCAN_UNKNOWN = -1, //Unknown scan mode
        CLEAN_SCAN_DISABLED, //Scan from the last infromation
        CLEAN_SCAN_ENABLED //Scan newly
    }

    public enum EComponentType
    {
        /// <summary>
        /// COMPONENT_TYPE_ALL is 0, so it is both the default and the all-components selector.
        /// COMPONENT_TYPE_MAX (4) is one past SUBTITLE_TTX (3).
        /// </summary>
        COMPONENT_TYPE_ALL = 0,
        COMPONENT_TYPE_VIDEO,
        COMPONENT_TYPE_AUDIO,
        COMPONENT_TYPE_SUBTITLE_TTX,
        COMPONENT_TYPE_MAX
    }

    public enum EAudioEncodeType
    {
        /// <summary>
        /// Codec values are explicit and contiguous from 0 (AC3) to 23 (DRA_5_1). UNKNOWN is -1 and
        /// lies outside that range.
        /// </summary>
        AUDIO_ENCODE_UNKNOWN = -1,
        AUDIO_ENCODE_TYPE_AC3 = 0,
        AUDIO_ENCODE_TYPE_MPEG2 = 1,
        AUDIO_ENCODE_TYPE_AAC = 2,
        AUDIO_ENCODE_TYPE_HE_AAC = 3,
        AUDIO_ENCODE_TYPE_ENHANCED_AC3 = 4,
        AUDIO_ENCODE_TYPE_AC3_5_1 = 5,
        AUDIO_ENCODE_TYPE_ENHANCED_AC3_5_1 = 6,
        AUDIO_ENCODE_TYPE_MPEG4_AAC = 7,
        AUDIO_ENCODE_TYPE_DTS = 8,
        AUDIO_ENCODE_TYPE_HE_AAC_5_1 = 9,
        AUDIO_ENCODE_TYPE_DRA = 10,
        AUDIO_ENCODE_TYPE_DTSHD_LBR = 11,
        AUDIO_ENCODE_TYPE_DTSHD = 12,
        AUDIO_ENCODE_TYPE_HE_AAC_V2 = 13,
        AUDIO_ENCODE_TYPE_HE_AAC_V2_5_1 = 14,
        AUDIO_ENCODE_TYPE_DRA_1_0 = 15,
        AUDIO_ENCODE_TYPE_DRA_2_0 = 16,
        AUDIO_ENCODE_TYPE_DRA_2_1 = 17,
        AUDIO_ENCODE_TYPE_DRA_3_0 = 18,
        AUDIO_ENCODE_TYPE_DRA_3_1 = 19,
        AUDIO_ENCODE_TYPE_DRA_4_0 = 20,
        AUDIO_ENCODE_TYPE_DRA_4_1 = 21,
        AUDIO_ENCODE_TYPE_DRA_5_0 = 22,
        AUDIO_ENCODE_TYPE_DRA_5_1 = 23,
        /// <summary>
        /// Implicit, so it is 24, one past AUDIO_ENCODE_TYPE_DRA_5_1.
        /// </summary>
        AUDIO_ENCODE_MAX
    }

    public enum EAudioPrior
    {
        PRIOR_DOLBY = 0,
        PRIOR_HEAAC,
        PRIOR_MPEG,
        PRIOR_DOLBY_IGNORE_CHANNEL,
        PRIOR_DOLBY_LOWPID,
        PRIOR_DRA,
        /// <summary>
        /// Despite its name, PRIOR_FIRST is the last and highest value, 6. PRIOR_DOLBY is 0 and the
        /// default.
        /// </summary>
        PRIOR_FIRST
    }

    public enum ECloudScan
    {
        /// <summary>
        /// DISABLED is 0, so the default is disabled.
        /// </summary>
        CLOUD_SCAN_DISABLED = 0,
        CLOUD_SCAN_ENABLED
    }

    public enum EChannelColor
    {
        COLOR_MIN,
        /// <summary>
        /// COLOR_MIN and COLOR_PAL are both 0, and SECAM through PAL_N follow as 1 to 5.
        /// </summary>
        COLOR_PAL = COLOR_MIN,
        COLOR_SECAM,
        COLOR_NTSC4_43,
        COLOR_NTSC3_58,
        COLOR_PAL_M,
        COLOR_PAL_N,
        COLOR_AUTO,
        /// <summary>
        /// Aliases COLOR_AUTO (6), so the inclusive range MIN..MAX covers all seven systems, AUTO
        /// included.
        /// </summary>
        COLOR_MAX = COLOR_AUTO
    }

    public enum EChannelColorSystem
    {
        SYSTEM_MIN,
        /// <summary>
        /// Both bounds are aliases: MIN equals MANUAL (0) and MAX equals AUTO (1), so the range is
        /// exactly the two real members.
        /// </summary>
        SYSTEM_MANUAL = SYSTEM_MIN,
        SYSTEM_AUTO,
        SYSTEM_MAX = SYSTEM_AUTO
    }

    public enum EChannelSound
    {
        /// <summary>
        /// UNDEFINED (-1) sits below SOUND_MIN. AUTO is 0, B_G through L are 1 to 5, and SOUND_MAX
        /// aliases SOUND_L (5), making it inclusive.
        /// </summary>
        SOUND_UNDEFINED = -1,
        SOUND_MIN,
        SOUND_AUTO = SOUND_MIN,
        SOUND_B_G,
        SOUND_I,
        SOUND_D_K,
        SOUND_M,
        SOUND_L,
        SOUND_MAX = SOUND_L
    }

    public enum EChannelSoundSystem
    {
        SOUND_SYSTEM_MIN,
        /// <summary>
        /// Same layout as EChannelColorSystem: MANUAL is 0 and MIN, AUTO is 1 and MAX.
        /// </summary>
        SOUND_SYSTEM_MANUAL = SOUND_SYSTEM_MIN,
        SOUND_SYSTEM_AUTO,
        SOUND_SYSTEM_MAX = SOUND_SYSTEM_AUTO
    }

    /// <summary>
    /// No member is 0, so default(EChannelType) matches no name, and 5 and 6 are unused.
    /// CHANNEL_TYPE_VIRTUAL is implicitly 9 and CHANNEL_TYPE_MAX is 10.
    /// </summary>
    public enum EChannelType
    {
        CHANNEL_TYPE_UNKNOWN = -1,
        CHANNEL_TYPE_ATV = 1,
        CHANNEL_TYPE_DTV = 2,
        CHANNEL_TYPE_CATV = 3,
        CHANNEL_TYPE_CDTV = 4,
        CHANNEL_TYPE_SDTV = 7,
        CHANNEL_TYPE_MEDIA = 8,
        CHANNEL_TYPE_VIRTUAL,
        CHANNEL_TYPE_MAX = 10,
        /// <summary>
        /// These follow CHANNEL_TYPE_MAX and are 11, 12 and 13. That makes them larger than MAX, so
        /// MAX does not bound this enum.
        /// </summary>
        CHANNEL_TYPE_RADIO, CHANNEL_TYPE_ADTV1, CHANNEL_TYPE_ADTV3
    }

    public enum EBuiltinSound
    {
        /// <summary>
        /// Values run 0 to 15: QUICK_REPORT_CHIMEn is n - 1, BUTTON_OPERATION_SOUNDn is n + 4,
        /// ALERT_SOUND is 13 and NOT_AVAILABLE1 and NOT_AVAILABLE2 are 14 and 15.
        /// </summary>
        QUICK_REPORT_CHIME1 = 0,
        QUICK_REPORT_CHIME2,
        QUICK_REPORT_CHIME3,
        QUICK_REPORT_CHIME4,
        QUICK_REPORT_CHIME5,
        BUTTON_OPERATION_SOUND1,
        BUTTON_OPERATION_SOUND2,
        BUTTON_OPERATION_SOUND3,
        BUTTON_OPERATION_SOUND4,
        BUTTON_OPERATION_SOUND5,
        BUTTON_OPERATION_SOUND6,
        BUTTON_OPERATION_SOUND7,
        BUTTON_OPERATION_SOUND8,
        ALERT_SOUND,
        NOT_AVAILABLE1,
        NOT_AVAILABLE2
    }

    /// <summary>
    ///  Enumeration to indicate character table.
    /// </summary>
    /// <remarks>The character table type indicates what style of text is used as OSD announce or EPG contents,
    /// such as CRID and Air/Cable/Satellite dependent textual contents.</remarks>
    public enum ECharacterTable
    {
        CHARACTER_TABLE_LATIN_ALPHABET,
        CHARACTER_TABLE_LATIN_CYRILLIC,
        CHARACTER_TABLE_LATIN_ARABIC,
        CHARACTER_TABLE_LATIN_GREEK,
        CHARACTER_TABLE_LATIN_HEBREW,
        CHARACTER_TABLE_LATIN_NO5,
        CHARACTER_TABLE_LATIN_NO8,
        CHARACTER_TABLE_LATIN_NO9,
        CHARACTER_TABLE_ISO_8859_1,
        CHARACTER_TABLE_ISO_8859_2,
        CHARACTER_TABLE_ISO_8859_3,
        CHARACTER_TABLE_ISO_8859_4,
        CHARACTER_TABLE_LATIN_NO6,
        CHARACTER_TABLE_LATIN_NO7,
        CHARACTER_TABLE_LATIN_THAI,
        CHARACTER_TABLE_FOLLOW_OSDLANG,
        /// <summary>
        /// Aliases FOLLOW_OSDLANG (15), so the first group spans 0 to 15 inclusive.
        /// </summary>
        CHARACTER_TABLE_MAX = CHARACTER_TABLE_FOLLOW_OSDLANG,
        /// <summary>
        /// Resets numbering to 0, so this group reuses the first group's values: KATAKANA is 1 like
        /// LATIN_CYRILLIC, KANJI is 3 like LATIN_GREEK and UNDEFINED is 6 like LATIN_NO8. A value
        /// alone cannot tell the two groups apart, and converting it to a name may return either.
        /// </summary>
        CHARACTER_TABLE_HIRAGANA = CHARACTER_TABLE_LATIN_ALPHABET,
        CHARACTER_TABLE_KATAKANA,
        CHARACTER_TABLE_ALPHANUMERIC,
        CHARACTER_TABLE_KANJI,
        CHARACTER_TABLE_ADDITIONAL_SYMBOL,
        CHARACTER_TABLE_JISX0201_KATAKANA,
        CHARACTER_TABLE_UNDEFINED,
    }

    /// <summary>
    /// Enum for AirTel channel genre
    /// </summary>
    public enum EAirTelGenre
    {
        /// <summary>
        /// Values 0 to 9, 11, 14 and 15 are set explicitly, so 10, 12, 13 and 16 have no member.
        /// </summary>
        AIRTEL_ALL_CHANNEL = 0,      /**< All Channel*/
        AIRTEL_MOVIES_ALL = 1,       /**< All Movies Channel*/
        AIRTEL_SPORTS_ALL = 2,       /**< All Sports Channel*/
        AIRTEL_NEWS_ALL = 3,         /**< All News Channel*/
        AIRTEL_INFOTAINMENT_ALL = 4, /**< All Infotainment Channel*/
        AIRTEL_KIDS_ALL = 5,         /**< All Kids Channel*/
        AIRTEL_MUSIC_ALL = 6,        /**< All Music Channel*/
        AIRTEL_REGIONAL_ALL = 7,     /**< All Regional Channel*/
        AIRTEL_LIFESTYLE_ALL = 8,    /**< All Lifestyle Channel*/
        AIRTEL_DEVOTIONAL_ALL = 9,   /**< All Devotional Channel*/
        AIRTEL_AIRTELMOVIES_ALL = 11,/**< All AirTel Movies*/
        AIRTEL_ENTERTAINMENT_ALL = 14,/**< All Entertainment Channel*/
        AIRTEL_HD_ALL = 15,          /**< All HD channel*/
        /// <summary>
        /// Starts an implicit run from 17 to ENTERTAINMENT_OTHERS at 31.
        /// </summary>
        AIRTEL_ENTERTAINMENT_HINDI = 17,   /**< Hindi Entertainment Channel */
        AIRTEL_ENTERTAINMENT_ENGLISH,/**< English Entertainment Channel*/
        AIRTEL_ENTERTAINMENT_TAMIL,  /**< Tamil Entertainment Channel*/
        AIRTEL_ENTERTAINMENT_TELUGU, /**< Telugu Entertainment Channel*/
        AIRTEL_ENTERTAINMENT_MARATHI,/**< Marathi Entertainment Channel*/
        AIRTEL_ENTERTAINMENT_KANNADA,/**< Kannada Entertainment Channel*/
        AIRTEL_ENTERTAINMENT_BENGALI,/**< Bengali Entertainment Channel*/
        AIRTEL_ENTERTAINMENT_MALAYALAM,/**< Malayalam Entertainment Channel*/
        AIRTEL_ENTERTAINMENT_GUJARATI,/**< Gujarati Entertainment Channel*/
        AIRTEL_ENTERTAINMENT_PUNJABI,/**< Punjabi Entertainment Channel*/
        AIRTEL_ENTERTAINMENT_ORIYA,  /**< Oriya Entertainment Channel*/
        AIRTEL_ENTERTAINMENT_BHOJPURI,/**< Bhojpuri Entertainment Channel*/
        AIRTEL_ENTERTAINMENT_ASSAMESE,/**< Assamese Entertainment Channel*/
        AIRTEL_ENTERTAINMENT_URDU,   /**< Urdu Entertainment Channel*/
        AIRTEL_ENTERTAINMENT_OTHERS,  /**< Other Entertainment Channel*/
        /// <summary>
        /// MOVIES_HINDI through MOVIES_URDU are 32 to 45. Each language is 15 above its
        /// entertainment entry, for example ENTERTAINMENT_TAMIL 19 and MOVIES_TAMIL 34.
        /// </summary>
        AIRTEL_MOVIES_HINDI=32,         /**< Hindi Movies Channel*/
        AIRTEL_MOVIES_ENGLISH,       /**< English Movies Channel*/
        AIRTEL_MOVIES_TAMIL,         /**< Tamil Movies Channel*/
        AIRTEL_MOVIES_TELUGU,        /**< Telugu Movies Channel*/
        AIRTEL_MOVIES_MARATHI,       /**< Marathi Movies Channel*/
        AIRTEL_MOVIES_KANNADA,       /**< Kannada Movies Channel*/
        AIRTEL_MOVIES_BENGALI,       /**< Bengali Movies Channel*/
        AIRTEL_MOVIES_MALAYALAM,     /**< Malayalam Movies Channel*/
        AIRTEL_MOVIES_GUJARATI,      /**< Gujarati Movies Channel*/
        AIRTEL_MOVIES_PUNJABI,       /**< Punjabi Movies Channel*/
        AIRTEL_MOVIES_ORIYA,         /**< Oriya Movies Channel*/
        AIRTEL_MOVIES_BHOJPURI,      /**< Bhojpuri Movies Channel*/
        AIRTEL_MOVIES_ASSAMESE,      /**< Assamese Movies Channel*/
        AIRTEL_MOVIES_URDU,          /**< Urdu Movies Channel*/
        /// <summary>
        /// Set explicitly to 558, outside the surrounding sequence, so no member has the value 46.
        /// </summary>
        AIRTEL_MOVIES_OTHERS = 558,      /**< Other Movies Channel*/
        /// <summary>
        /// The explicit 47 restarts the count after 558. Without it NEWS_HINDI would be 559 and
        /// every news value would shift. News runs from 47 to 61, again 15 above each movies
        /// language (MOVIES_TAMIL 34, NEWS_TAMIL 49).
        /// </summary>
        AIRTEL_NEWS_HINDI=47,          /**< Hindi News Channel*/
        AIRTEL_NEWS_ENGLISH,         /**< English News Channel*/
        AIRTEL_NEWS_TAMIL,           /**< Tamil News Channel*/
        AIRTEL_NEWS_TELUGU,          /**< Telugu News Channel*/
        AIRTEL_NEWS_MARATHI,         /**< Marathi News Channel*/
        AIRTEL_NEWS_KANNADA,         /**< Kannada News Channel*/
        AIRTEL_NEWS_BENGALI,         /**< Bengali News Channel*/
        AIRTEL_NEWS_MALAYALAM,       /**< Malayalam News Channel*/
        AIRTEL_NEWS_GUJARATI,        /**< Gujarati News Channel*/
        AIRTEL_NEWS_PUNJABI,         /**< Punjabi News Channel*/
        AIRTEL_NEWS_ORIYA,           /**< Oriya News Channel*/
        AIRTEL_NEWS_BHOJPURI,        /**< Bhojpuri News Channel*/
        AIRTEL_NEWS_ASSAMESE,        /**< Assamese News Channel*/
        AIRTEL_NEWS_URDU,            /**< Urdu News Channel*/
        AIRTEL_NEWS_OTHERS,          /**< Other News Channel*/
        /// <summary>
        /// Runs 62 to 74. This group has no HINDI or ENGLISH member, so each language is 13 above
        /// its news entry rather than 15 (NEWS_TAMIL 49, REGIONAL_TAMIL 62).
        /// </summary>
        AIRTEL_REGIONAL_TAMIL=62,    /**< Tamil Regional Channel*/
        AIRTEL_REGIONAL_TELUGU,      /**< Telugu Regional Channel*/
        AIRTEL_REGIONAL_MARATHI,     /**< Marathi Regional Channel*/
        AIRTEL_REGIONAL_KANNADA,     /**< Kannada Regional Channel*/
        AIRTEL_REGIONAL_BENGALI,     /**< Bengali Regional Channel*/
        AIRTEL_REGIONAL_MALAYALAM,   /**< Malayalam Regional Channel*/
        AIRTEL_REGIONAL_GUJARATI,    /**< Gujarati Regional Channel*/
        AIRTEL_REGIONAL_PUNJABI,     /**< Punjabi Regional Channel*/
        AIRTEL_REGIONAL_ORIYA,       /**< Oriya Regional Channel*/
        AIRTEL_REGIONAL_BHOJPURI,    /**< Bhojpuri Regional Channel*/
        AIRTEL_REGIONAL_ASSAMESE,    /**< Assamese Regional Channel*/
        AIRTEL_REGIONAL_URDU,        /**< Urdu Regional Channel*/
        AIRTEL_REGIONAL_OTHERS,      /**< Other Regional Channel*/

    }
    public enum EAntennaMode
    {
        /// <summary>
        /// AIR is 0 and the default. ANTENNA_MODE_MAX (3) is one past SATELLITE, and
        /// ANTENNA_MODE_ATV follows MAX at 4, outside the MIN..MAX span.
        /// </summary>
        ANTENNA_MODE_UNDEFINED = -1,
        ANTENNA_MODE_AIR = 0,
        ANTENNA_MODE_CABLE,
        ANTENNA_MODE_SATELLITE,
        ANTENNA_MODE_MAX,
        ANTENNA_MODE_ATV
    }


}
