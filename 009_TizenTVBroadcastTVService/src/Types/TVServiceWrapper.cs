/*
 * Defines the enums and fixed-layout structs that describe tuners, time zones, clock sources,
 * parental ratings, video and VBI data for the TV broadcast service. Most members are plain
 * integer codes whose numbers are set explicitly or follow on from the previous member. Some enums
 * end with a MAX or count member that sits past the last real value. The two structs use explicit
 * memory layouts so they can be passed to native code by value.
 */
using System;
using System.Runtime.InteropServices;

namespace Tizen.TV.Broadcast.TVService.Types
{
    /// <summary>
    /// The nine region members take the values 0 to 8, and each named zone below is an alias of one
    /// region rather than a new value.
    /// </summary>
    public enum ETimeZone
    {
        TIMEZONE_REGION_0 = 0,
        TIMEZONE_REGION_1,
        TIMEZONE_REGION_2,
        TIMEZONE_REGION_3,
        TIMEZONE_REGION_4,
        TIMEZONE_REGION_5,
        TIMEZONE_REGION_6,
        TIMEZONE_REGION_7,
        TIMEZONE_REGION_8,

        /// <summary>
        /// Because of the aliases, ToString on a value such as 2 may return either
        /// TIMEZONE_REGION_2 or TIMEZONE_EASTERN. Code should compare numbers, not names.
        /// </summary>
        TIMEZONE_NEWFOUNDLAND = TIMEZONE_REGION_0,
        TIMEZONE_ATLANTIC = TIMEZONE_REGION_1,
        TIMEZONE_EASTERN = TIMEZONE_REGION_2,
        TIMEZONE_CENTRAL = TIMEZONE_REGION_3,
        TIMEZONE_MOUNTAIN = TIMEZONE_REGION_4,
        TIMEZONE_PACIFIC = TIMEZONE_REGION_5,
        TIMEZONE_ALASKA = TIMEZONE_REGION_6,
        TIMEZONE_HAWAII = TIMEZONE_REGION_7,
        TIMEZONE_SEOUL = TIMEZONE_REGION_8,

        /// <summary>
        /// Set by hand to 9, one past TIMEZONE_SEOUL, so it works as a count only while exactly
        /// nine regions exist.
        /// </summary>
        TIMEZONE_MAX = 9,
    }

    public enum ETone22KHz
    {
        TONE_22_UNKNOWN = -1,
        TONE_22_OFF = 0,
        TONE_22_ON = 1,
        TONE_22_AUTO = 2,
    }

    public enum ETripleOffset
    {
        TRIPLEOFFSET_OFF = 0,	///< Triple offset mode is off for being broadcasted in LNB
        TRIPLEOFFSET_ON = 1,	///< Triple offset mode is on
    }

    public enum ETunerIndex
    {
        TUNER_NONE = -1,
        TUNER_MAIN = 0,
        TUNER_SUB,
    }

    public enum ETunerKind
    {
        TUNER_VOID = 0,	/**<No Tuner */
        TUNER_T = 1,	/**<DVB_T */
        TUNER_C,	/**<DVB_C */
        TUNER_S,	/**<DVB_S */
        TUNER_TC,	/**<DVB_T/C Dual */
        TUNER_TS,	/**<DVB_T/S Dual */
        TUNER_CS,	/**<DVB_C/S Dual */
        TUNER_TCS,	/**<DVB_T/C/S Triple */
        /// <summary>
        /// The implicit numbering runs on from TUNER_T = 1, so TUNER_T2 is 8 and TUNER_T2CS is 11.
        /// </summary>
        TUNER_T2,	/**<DVB_T2 */
        TUNER_T2C,	/**<DVB_T2/C Dual */
        TUNER_T2S,	/**<DVB_T2/S Dual */
        TUNER_T2CS,	/**<DVB_T2/C/S Triple */
    }

    public enum ETunerPolicy
    {
        TUNER_POLICY_UNKNOWN = -1,
        TUNER_POLICY_MAIN = 0,
        TUNER_POLICY_PIP,
        TUNER_POLICY_RECORD,
        TUNER_POLICY_MAX,
    }

    public enum ETunerSignalState
    {
        TUNER_SIGNAL_STATE_NOT_EXIST = 0,
        TUNER_SIGNAL_STATE_EXIST,
        TUNER_SIGNAL_NOT_SUPPORT,
    }

    public enum ETypeOfAutoClock
    {
        AUTO_TYPE_BROADCAST_STREAM = 0,
        AUTO_TYPE_INTERNET,

        AUTO_TYPE_MAX,
    }

    /// <summary>
    /// These offsets are not indexed like ETimeZone, and Seoul has no entry, so casting a region
    /// value to this enum does not give its offset.
    /// </summary>
    public enum EUSADefaultTimeOffSetbyRegionID
    {
        TIMEZONE_OFFSET_NEWFOUNDLAND = -210,
        TIMEZONE_OFFSET_ATLANTIC = -240,
        TIMEZONE_OFFSET_EASTERN = -300,
        TIMEZONE_OFFSET_CENTRAL = -360,
        TIMEZONE_OFFSET_MOUNTAIN = -420,
        TIMEZONE_OFFSET_PACIFIC = -480,
        TIMEZONE_OFFSET_ALASKA = -540,
        TIMEZONE_OFFSET_HAWAII = -600,
    }

    public enum EUnicodeConvType
    {
        UNICODE_BRZ = 0, // default
        UNICODE_CICAM,
        UNICODE_CYFRA_PLUS,
        UNICODE_DVB,
        UNICODE_JPN,
        UNICODE_SATELLITE_PL,
        UNICODE_PHI,

        UNICODE_MAX,
    }

    public enum EUpdateAudioMethod
    {
        VI_Is_RAD = 0,
        VI_Is_BAD = 1,
        HI_Is_VI = 2,
    }

    public enum EUsParentRate
    {
        US_PARENTAL_RATING_NONE = 0,

        US_PARENTAL_US_RATING_TV_Y = 1,
        US_PARENTAL_US_RATING_TV_Y7,
        US_PARENTAL_US_RATING_TV_G,
        US_PARENTAL_US_RATING_TV_PG,
        US_PARENTAL_US_RATING_TV_14,
        US_PARENTAL_US_RATING_TV_MA,
        /// <summary>
        /// Takes the value 7 because it follows TV_MA (6), so it differs from
        /// US_PARENTAL_RATING_NONE (0).
        /// </summary>
        US_PARENTAL_US_RATING_NONE2
    }

    public enum EVBILine
    {
        INVALID_LINE = 0,
        TTX_LINE = -1,
        VPS_LINE = 16,
        CC_SIGNAL_LINE1 = 21,
        CC_SIGNAL_LINE2 = 284,
        CC_SIGNAL_LINE1_PAL_N = 18,
        CC_SIGNAL_LINE2_PAL_N = 281
    }

    public enum EValue
    {
        INVALID = -1,
    }

    public enum EVideoEncodeType
    {
        VIDEO_ENCODE_TYPE_UNKNOWN = -1,
        VIDEO_ENCODE_TYPE_MPEG2 = 0,
        VIDEO_ENCODE_TYPE_H264,
        VIDEO_ENCODE_TYPE_JPEG,
        VIDEO_ENCODE_TYPE_AVS,
        VIDEO_ENCODE_TYPE_H265,
    }

    public enum EVideoWallFormat
    {
        VIDEO_WALL_FORMAT_FULL = 0,
        VIDEO_WALL_FORMAT_NATURAL,
    }

    /// <summary>
    /// The codes are not in sorted order. A raw value from the stream that is none of these still
    /// casts to the enum, so check it with Enum.IsDefined before relying on a name.
    /// </summary>
    public enum EWSSData
    {
        WSS_DATA_4_3_FULL = 8,
        WSS_DATA_14_9_FULL = 14,
        WSS_DATA_14_9_CENTER = 1,
        WSS_DATA_14_9_TOP = 2,
        WSS_DATA_16_9_FULL = 7,
        WSS_DATA_16_9_CENTER = 11,
        WSS_DATA_16_9_TOP = 4,
        WSS_DATA_20_9_CENTER = 13,
        WSS_DATA_NONE = 0
    }

    public enum EZOrder
    {
        ZORDER_TOP_VIDEO = 0,
        ZORDER_BOTTOM_GRAPHIC,
        ZORDER_BOTTOM_VIDEO,
        ZORDER_TOP_GRAPHIC,
        ZORDER_S_M_B,	// s > m > b : default
        ZORDER_S_B_M,	// s > b > m
        ZORDER_M_S_B,	// m > s > b
        ZORDER_M_B_S,	// m > b > s
        ZORDER_B_S_M,	// b > s > m
        ZORDER_B_M_S,	// b > m > s
    }

    /// <summary>
    /// With sequential layout the byte field follows the 8-byte id, so default packing pads the
    /// marshaled struct out to a multiple of 8 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct FavoritesPair
    {
        public UInt64 serviceid;      // (in) service id
        public byte bFav;        // (in) favorite  value
    }
    public enum TP_FREQUENCY_DIFF
    {
        MIN_TP_FREQUENCY_DIFF = 10000
    }
    /// <summary>
    /// Every field starts at offset 0, so all of them view the same 8 bytes. Writing ll changes
    /// every array element, and which element holds the low half depends on the platform byte
    /// order.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 8)]
    public struct TSSignalData
    {
        [FieldOffset(0)]
        public UInt64 ll;

        /// <summary>
        /// Fixed-size buffers need an unsafe context to read, and indexing past 2, 4 or 8 elements
        /// is not bounds-checked.
        /// </summary>
        [FieldOffset(0)]
        public unsafe fixed Int32 l[2];

        [FieldOffset(0)]
        public unsafe fixed Int16 s[4];

        [FieldOffset(0)]
        public unsafe fixed sbyte c[8];
    }
}
