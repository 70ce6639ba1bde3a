/*
 * Declares the numeric codes of the Avoc settings layer as pairs of enums, spread over four
 * namespaces: internal enums with upper snake case names and public enums with Pascal case names.
 * Each public enum has a matching member for every member of its internal twin, in the same order
 * and with the same value, so an explicit cast between a pair keeps the meaning of every value.
 * Several enums contain alias members that share a value with an earlier member. Several end with
 * a MAX member that only marks a bound. No member carries code, so all behaviour lies in the
 * numbers chosen.
 */
namespace Tizen.TV.System.Avoc.LibavocOriginEnum
{
    /// <summary>
    /// Sound mode codes. The distinct modes run from 0 to 16, and every member declared after MAX
    /// is an alias of an earlier value, not a new mode. Because aliases share a value, a switch
    /// cannot list two of them as separate cases, since the compiler rejects duplicate labels.
    /// Turning a value back into a name also cannot tell ROCK from STANDARD.
    /// </summary>
    internal enum avoc_audio_sound_mode_e
    {
        /// <summary>
        /// Zero is the default of this enum, so an unset field or default(avoc_audio_sound_mode_e)
        /// reads as this member, whatever its name says.
        /// </summary>
        AVOC_SOURCE_TYPE_UNKNOWN = 0,
        AVOC_SOUND_MODE_STANDARD = 1,
        AVOC_SOUND_MODE_MUSIC = 2,
        AVOC_SOUND_MODE_MOVIE = 3,
        AVOC_SOUND_MODE_SPEECH = 4,
        AVOC_SOUND_MODE_SILVER = 5,
        AVOC_SOUND_MODE_STADIUM = 6,
        AVOC_SOUND_MODE_ICEHOCKEY = 7,
        AVOC_SOUND_MODE_AFRICAN_CINEMA = 8,
        AVOC_SOUND_MODE_INDIAN_CINEMA = 9,
        AVOC_SOUND_MODE_PERSIAN_CINEMA = 10,
        AVOC_SOUND_MODE_PARTY = 11,
        AVOC_SOUND_MODE_RUGBY = 12,
        AVOC_SOUND_MODE_GAME = 13,
        AVOC_SOUND_MODE_SENIOR = 14,
        AVOC_SOUND_MODE_VR360 = 15,
        AVOC_SOUND_MODE_SMART = 16,
        /// <summary>
        /// One past the last distinct mode (SMART = 16), so a value v is a listed mode exactly when
        /// 0 &lt;= v &lt; 17; MAX is not a mode itself.
        /// </summary>
        AVOC_SOUND_MODE_MAX = 17,
        /// <summary>
        /// Both soccer names resolve to 6, the STADIUM value. The four genre names, DEFAULT and
        /// NONE below all resolve to 1, the STANDARD value.
        /// </summary>
        AVOC_SOUND_MODE_SOCCER_STADIUM = AVOC_SOUND_MODE_STADIUM,
        AVOC_SOUND_MODE_SOCCER_COMMENTATOR = AVOC_SOUND_MODE_STADIUM,
        AVOC_SOUND_MODE_ROCK = AVOC_SOUND_MODE_STANDARD,
        AVOC_SOUND_MODE_JAZZ = AVOC_SOUND_MODE_STANDARD,
        AVOC_SOUND_MODE_FOLK = AVOC_SOUND_MODE_STANDARD,
        AVOC_SOUND_MODE_CLASSIC = AVOC_SOUND_MODE_STANDARD,
        AVOC_SOUND_MODE_DEFAULT = AVOC_SOUND_MODE_STANDARD,
        AVOC_SOUND_MODE_NONE = AVOC_SOUND_MODE_STANDARD,
    }

    /// <summary>
    /// Status codes in which each negative value belongs to one name only, while 0 and 1 are reused
    /// by several names. Value 1 alone has four names, so a 1 reads as restored, stale, enabled or
    /// success-not-changed depending on the context it is read in.
    /// </summary>
    internal enum avoc_error_e
    {
        /// <summary>
        /// The first eight members all sit at 2, 1 or 0. A test such as value &lt; 0 separates them
        /// from the codes that follow, while a check for equality with AVOC_EXIT_SUCCESS alone does
        /// not match the statuses 1 and 2.
        /// </summary>
        AVOC_EXIT_DB_HANDLER_RESTORED = 1,
        AVOC_EXIT_SETTING_STALE = 1,
        AVOC_EXIT_SETTING_NOT_STALE = 0,
        AVOC_EXIT_CHECK_INVISIBLE = 2,
        AVOC_EXIT_CHECK_ENABLE = 1,
        AVOC_EXIT_CHECK_DISABLE = 0,
        AVOC_EXIT_SUCCESS_NOT_CHANGED = 1,
        AVOC_EXIT_SUCCESS = 0,
        AVOC_EXIT_FAILURE = -1,
        AVOC_EXIT_INVALID_PARAMETER = -2,
        AVOC_EXIT_VCONF_FAILURE = -3,
        AVOC_EXIT_AVE_FAILURE = -4,
        AVOC_EXIT_ALSA_FAILURE = -5,
        AVOC_EXIT_NOSUPPORT = -6,
        AVOC_EXIT_DBUS_ERROR = -7,
        AVOC_EXIT_FACTORY_FAILURE = -8,
        AVOC_EXIT_DB_FAILURE = -9,
        AVOC_EXIT_XLIB_FAILURE = -10,
        AVOC_EXIT_LIBSEC_AUDIO_FAILURE = -11,
        AVOC_EXIT_SETTING_LOCKED = -12,
        AVOC_EXIT_SETTING_CHANGE_NOT_ALLOWED = -13,
        AVOC_EXIT_SOUND_SERVER_ERROR = -14,
        AVOC_EXIT_SEC_VIDEO_FAILURE = -15,
        AVOC_EXIT_SYSTEM_INFO_FAILURE = -16,
        AVOC_EXIT_BLUETOOTH_FAILURE = -17,
        AVOC_EXIT_TV_SYSTEM_FAILURE = -18,
        AVOC_EXIT_DAEMON_NOT_READY = -19,
        /// <summary>
        /// Codes -20 to -39 form an unbroken block of database errors, each one less than the one
        /// before.
        /// </summary>
        AVOC_EXIT_DB_ERROR_DB_OPEN = -20,
        AVOC_EXIT_DB_ERROR_TURN_ON_FK = -21,
        AVOC_EXIT_DB_ALREADY_INITIALIZED = -22,
        AVOC_EXIT_DB_ERROR_HANDLER_INVALID = -23,
        AVOC_EXIT_DB_ERROR_DB_CLOSE = -24,
        AVOC_EXIT_DB_ERROR_DB_QUERY = -25,
        AVOC_EXIT_DB_ERROR_TRANSACTION_STARTED = -26,
        AVOC_EXIT_DB_ERROR_NO_TRANSACTION_TO_COMMIT = -27,
        AVOC_EXIT_DB_ERROR_NO_TRANSACTION_TO_ROLLBACK = -28,
        AVOC_EXIT_DB_ERROR_HANDLER_INVALID_WHILE_TRANSACTION = -29,
        AVOC_EXIT_DB_ERROR_BEGIN_TRANSACTION = -30,
        AVOC_EXIT_DB_ERROR_FINALIZE_TRANSACTION = -31,
        AVOC_EXIT_DB_ERROR_STATEMENT_PREPARE = -32,
        AVOC_EXIT_DB_ERROR_QUERY_NO_ROWS = -33,
        AVOC_EXIT_DB_ERROR_QUERY_TOO_MUCH_ROWS = -34,
        AVOC_EXIT_DB_ERROR_STATEMENT_FINALIZE = -35,
        AVOC_EXIT_DB_ERROR_HANDLER_RESTORE = -36,
        AVOC_EXIT_DB_ERROR_BOUNDARIES = -37,
        AVOC_EXIT_DB_ERROR_MISSING_DICTONARY = -38,
        AVOC_EXIT_DB_ERROR_WRONG_DB_VERSION = -39,
        /// <summary>
        /// -99 stands apart from the unbroken range -1 to -39, so a range check over the listed
        /// negative codes must include it separately.
        /// </summary>
        AVOC_EXIT_EMPTY = -99,
    }

    /// <summary>
    /// 0 is off, 1 is on and 2 is on with the PIPELINE variant. There is no MAX member, so 2 is the
    /// highest listed value.
    /// </summary>
    internal enum avoc_game_mode_e
    {
        AVOC_GAME_MODE_OFF = 0,
        AVOC_GAME_MODE_ON = 1,
        AVOC_GAME_MODE_ON_PIPELINE = 2,
    }

    /// <summary>
    /// Values 0 to 4 with no bound member; 4 is itself a listed member.
    /// </summary>
    internal enum avoc_hdmi_meta_type_e
    {
        AVOC_META_SDR = 0,
        AVOC_META_HDR = 1,
        AVOC_META_SMPTE_ST_2084 = 2,
        AVOC_META_Future_EOTF = 3,
        AVOC_META_eMeta_Reserved = 4,
    }

    /// <summary>
    /// The values follow a two-field layout: bits 16 to 23 hold a group number, from 1 for the
    /// 65536 block up to 8 for 524288, and the low 16 bits hold an index within the group. For
    /// example, MOVIE = 65538 = 0x10002 is group 1, index 2, and CALIBRATION = 131080 = 0x20008 is
    /// group 2, index 8.
    /// </summary>
    internal enum avoc_picture_mode_e
    {
        /// <summary>
        /// NONE is 0, so its group bits are empty and it falls in no group; it is also the default
        /// value of the type.
        /// </summary>
        AVOC_PICTURE_MODE_NONE = 0,
        AVOC_PICTURE_MODE_DYNAMIC = 65536,
        AVOC_PICTURE_MODE_STANDARD = 65537,
        AVOC_PICTURE_MODE_MOVIE = 65538,
        AVOC_PICTURE_MODE_CAL_NIGHT = 65539,
        AVOC_PICTURE_MODE_CAL_DAY = 65540,
        AVOC_PICTURE_MODE_ENTERTAINMENT = 65541,
        AVOC_PICTURE_MODE_NATURAL = 65542,
        AVOC_PICTURE_MODE_E2 = 65543,
        AVOC_PICTURE_MODE_RELAX = 65544,
        AVOC_PICTURE_MODE_MOVIE1 = 65545,
        AVOC_PICTURE_MODE_MOVIE2 = 65546,
        AVOC_PICTURE_MODE_GAME = 65547,
        AVOC_PICTURE_MODE_SENIOR = 65548,
        AVOC_PICTURE_MODE_SHOP_AND_MALL_VIDEO = 131072,
        AVOC_PICTURE_MODE_TERMINAL_VIDEO = 131073,
        AVOC_PICTURE_MODE_OFFICE_AND_SCHOOL_VIDEO = 131074,
        AVOC_PICTURE_MODE_VIDEO_WALL_VIDEO = 131075,
        AVOC_PICTURE_MODE_SHOP_AND_MALL_TEXT = 131076,
        AVOC_PICTURE_MODE_TERMINAL_TEXT = 131077,
        AVOC_PICTURE_MODE_OFFICE_AND_SCHOOL_TEXT = 131078,
        AVOC_PICTURE_MODE_VIDEO_WALL_TEXT = 131079,
        AVOC_PICTURE_MODE_CALIBRATION = 131080,
        /// <summary>
        /// Groups 3, 7 and 8 (NON_VOLATILE_ALL, STANDARD_PC and ALL) each have just one member, at
        /// index 0.
        /// </summary>
        AVOC_PICTURE_MODE_NON_VOLATILE_ALL = 196608,
        AVOC_PICTURE_MODE_BD_WISE = 262144,
        AVOC_PICTURE_MODE_BD_WISE_WEB = 262145,
        /// <summary>
        /// HP and HP_WEB reuse 262144 and 262145, so they are the same codes as BD_WISE and
        /// BD_WISE_WEB, not separate ones.
        /// </summary>
        AVOC_PICTURE_MODE_HP = AVOC_PICTURE_MODE_BD_WISE,
        AVOC_PICTURE_MODE_HP_WEB = AVOC_PICTURE_MODE_BD_WISE_WEB,
        AVOC_PICTURE_MODE_SOCCER = 327680,
        AVOC_PICTURE_MODE_RUGBY = 327681,
        AVOC_PICTURE_MODE_HOCKEY = 327682,
        AVOC_PICTURE_MODE_AFRICAN_CINEMA = 327683,
        AVOC_PICTURE_MODE_INDIAN_CINEMA = 327684,
        AVOC_PICTURE_MODE_PERSIAN_CINEMA = 327685,
        /// <summary>
        /// Group 6 holds the HDR-named members, at indices 0 to 5.
        /// </summary>
        AVOC_PICTURE_MODE_STANDARD_HDR = 393216,
        AVOC_PICTURE_MODE_MOVIE_HDR = 393217,
        AVOC_PICTURE_MODE_CAL_NIGHT_HDR = 393218,
        AVOC_PICTURE_MODE_CAL_DAY_HDR = 393219,
        AVOC_PICTURE_MODE_SDR_PLUS = 393220,        /*< SDR HDR PLUS : For platform control signal type */
        AVOC_PICTURE_MODE_HDR_PLUS = 393221,        /*< HDR(SDR) HLG: for platform control signal type */
        AVOC_PICTURE_MODE_STANDARD_PC = 458752,
        AVOC_PICTURE_MODE_ALL = 524288,
        /// <summary>
        /// 16711680 is 0xFF0000, which covers exactly the group bits. For example, 65538 &amp;
        /// 16711680 gives 65536, and 393221 &amp; 16711680 gives 393216; each result is the value
        /// of the first member of that block.
        /// </summary>
        AVOC_PICTURE_MODE_MASK = 16711680,
        /// <summary>
        /// 16777215 is 0xFFFFFF, with all 24 bits of both fields set, so every listed mode is at or
        /// below it.
        /// </summary>
        AVOC_PICTURE_MODE_MAX = 16777215,
    }

    /// <summary>
    /// Three values from 0 to 2; NO_SAVE is the zero default.
    /// </summary>
    internal enum avoc_save_type_e
    {
        AVOC_NO_SAVE = 0,
        AVOC_SAVE = 1,
        AVOC_SAVE_DEFAULT = 2,
    }

    /// <summary>
    /// Two states. Casting another int, such as 2, into this type still succeeds, since C# enums do
    /// not check their range.
    /// </summary>
    internal enum avoc_setting_on_off_e
    {
        AVOC_SETTING_OFF = 0,
        AVOC_SETTING_ON = 1,
    }
}
namespace Tizen.TV.System.Avoc.LibavocEnum
{
    /// <summary>
    /// Public counterpart of avoc_audio_sound_mode_e with identical values, including the same
    /// aliases on 6 and 1, so the limits on switches and names noted there apply here too.
    /// </summary>
    public enum AvocAudioSoundModee
    {
        AvocSourceTypeUnknown = 0,
        AvocSoundModeStandard = 1,
        AvocSoundModeMusic = 2,
        AvocSoundModeMovie = 3,
        AvocSoundModeSpeech = 4,
        AvocSoundModeSilver = 5,
        AvocSoundModeStadium = 6,
        AvocSoundModeIceHockey = 7,
        AvocSoundModeAfricanCinema = 8,
        AvocSoundModeIndianCinema = 9,
        AvocSoundModePersianCinema = 10,
        AvocSoundModeParty = 11,
        AvocSoundModeRugby = 12,
        AvocSoundModeGame = 13,
        AvocSoundModeSenior = 14,
        AvocSoundModeVR360 = 15,
        AvocSoundModeSmart = 16,
        /// <summary>
        /// Only a bound: 17 is one past AvocSoundModeSmart.
        /// </summary>
        AvocSoundModeMAX = 17,
        AvocSoundModeSoccerStadium = AvocSoundModeStadium,
        AvocSoundModeSoccerCommentator = AvocSoundModeStadium,
        AvocSoundModeRock = AvocSoundModeStandard,
        AvocSoundModeJazz = AvocSoundModeStandard,
        AvocSoundModeFolk = AvocSoundModeStandard,
        AvocSoundModeClassic = AvocSoundModeStandard,
        AvocSoundModeDefault = AvocSoundModeStandard,
        AvocSoundModeNone = AvocSoundModeStandard,
    }

    /// <summary>
    /// Public counterpart of avoc_error_e. Every value matches, including the shared 0 and 1 and
    /// the lone -99, so a cast in either direction keeps the meaning.
    /// </summary>
    public enum AvocErrore
    {
        AvocExitDBHAndlerResTored = 1,
        AvocExitSettingStale = 1,
        AvocExitSettingNotStale = 0,
        AvocExitCheckInvisible = 2,
        AvocExitCheckEnable = 1,
        AvocExitCheckDisable = 0,
        AvocExitSuccessNotChanged = 1,
        AvocExitSuccess = 0,
        AvocExitFailure = -1,
        AvocExitInvaildParameter = -2,
        AvocExitVconfFailure = -3,
        AvocExitAveFailure = -4,
        AvocExitAlsaFailure = -5,
        AvocExitNoSupport = -6,
        AvocExitDBUserror = -7,
        AvocExitFacToryFailure = -8,
        AvocExitDBFailure = -9,
        AvocExitXLibFailure = -10,
        AvocExitLibSetAudioFailure = -11,
        AvocExitSettingLocked = -12,
        AvocExitSettingChangeNotAlLowed = -13,
        AvocExitSoundServerError = -14,
        AvocExitSecVideoFailure = -15,
        AvocExitSystemInfoFailure = -16,
        AvocExitBlueToothFailure = -17,
        AvocExitTVSystemFailure = -18,
        AvocExitDaemonNotReady = -19,
        AvocExitDBErrorDBOpen = -20,
        AvocExitDBErrorTurnOnFK = -21,
        AvocExitDBAlreadyInitialized = -22,
        AvocExitDBErrorHAndlerInvalid = -23,
        AvocExitDBErrorDBClose = -24,
        AvocExitDBErrorDBQuery = -25,
        AvocExitDBErrorTransactionStarted = -26,
        AvocExitDBErrorNoTransactionToCommit = -27,
        AvocExitDBErrorNoTransactionToRollback = -28,
        AvocExitDBErrorHAndlerInvalidWhileTransaction = -29,
        AvocExitDBErrorBeginTransaction = -30,
        AvocExitDBErrorFinalizeTransaction = -31,
        AvocExitDBErrorStatementPrepare = -32,
        AvocExitDBErrorQueryNoRows = -33,
        AvocExitDBErrorQueryTooMuchRows = -34,
        AvocExitDBErrorStatementFinalize = -35,
        AvocExitDBErrorHAndlerRESToRE = -36,
        AvocExitDBErrorBoundaries = -37,
        AvocExitDBErrorMissingDictionary = -38,
        AvocExitDBErrorWrongDBVersion = -39,
        AvocExitEmpty = -99,
    }

    /// <summary>
    /// Same three values as avoc_game_mode_e.
    /// </summary>
    public enum AvocGameModee
    {
        AvocGameModeOff = 0,
        AvocGameModeOn = 1,
        AvocGameModeOnPipeline = 2,
    }

    /// <summary>
    /// Same five values as avoc_hdmi_meta_type_e, from 0 to 4.
    /// </summary>
    public enum AvocHDMIMetaTypee
    {
        AvocMetaSDR = 0,
        AvocMetaHDR = 1,
        AvocMetaSMPTEST2084 = 2,
        AvocMetaFutureEOTF = 3,
        AvocMetaeMetaReserved = 4,
    }

    /// <summary>
    /// Public counterpart of avoc_picture_mode_e with the same group layout. AvocPictureModeMask
    /// and AvocPictureModeMAX hold the same 0xFF0000 and 0xFFFFFF.
    /// </summary>
    public enum AvocPictureModee
    {
        AvocPictureModeNone = 0,
        AvocPictureModeDynamic = 65536,
        AvocPictureModeStandard = 65537,
        AvocPictureModeMovie = 65538,
        AvocPictureModeCalNight = 65539,
        AvocPictureModeCalDay = 65540,
        AvocPictureModeEntertainment = 65541,
        AvocPictureModeNatural = 65542,
        AvocPictureModeE2 = 65543,
        AvocPictureModeRelax = 65544,
        AvocPictureModeMovie1 = 65545,
        AvocPictureModeMovie2 = 65546,
        AvocPictureModeGame = 65547,
        AvocPictureModeSenior = 65548,
        AvocPictureModeShopAndMallVideo = 131072,
        AvocPictureModeTerminalVideo = 131073,
        AvocPictureModeOfficeAndSchoolVideo = 131074,
        AvocPictureModeVideoWallVideo = 131075,
        AvocPictureModeShopAndMallText = 131076,
        AvocPictureModeTerminalText = 131077,
        AvocPictureModeOfficeAndSchoolText = 131078,
        AvocPictureModeVideoWallText = 131079,
        AvocPictureModeCalibration = 131080,
        AvocPictureModeNonVolatileAll = 196608,
        AvocPictureModeBDWise = 262144,
        AvocPictureModeBDWiseWeb = 262145,
        AvocPictureModeHP = AvocPictureModeBDWise,
        AvocPictureModeHPWeb = AvocPictureModeBDWiseWeb,
        AvocPictureModeSoccer = 327680,
        AvocPictureModeRugby = 327681,
        AvocPictureModeHockey = 327682,
        AvocPictureModeAfricanCinema = 327683,
        AvocPictureModeIndianCinema = 327684,
        AvocPictureModePersianCinema = 327685,
        AvocPictureModeStandardHDR = 393216,
        AvocPictureModeMovieHDR = 393217,
        AvocPictureModeCalNightHDR = 393218,
        AvocPictureModeCalDayHDR = 393219,
        AvocPictureModeSdrPlus = 393220,        /*< SDR HDR PLUS : For platform control signal type */
        AvocPictureModeHdrPlus = 393221,        /*< HDR(SDR) HLG: for platform control signal type */
        AvocPictureModeStandardPc = 458752,
        AvocPictureModeAll = 524288,
        AvocPictureModeMask = 16711680,
        AvocPictureModeMAX = 16777215,
    }

    /// <summary>
    /// Same values as avoc_save_type_e, with AvocNoSave as the zero default.
    /// </summary>
    public enum AvocSaveTypee
    {
        AvocNoSave = 0,
        AvocSave = 1,
        AvocSaveDefault = 2,
    }

    /// <summary>
    /// Same 0 and 1 as avoc_setting_on_off_e.
    /// </summary>
    public enum AvocSettingOnOffe
    {
        AvocSettingOff = 0,
        AvocSettingOn = 1,
    }
}
namespace Tizen.TV.System.Avoc.LibavocBdOriginEnum
{

    /// <summary>
    /// Digital audio output choices from 0 to 4, with MAX = 5 as a bound. AUTO is 4, not zero, so
    /// an unset value reads as PCM.
    /// </summary>
    internal enum avoc_av_audio_digital_output_e
    {
        AVOC_AV_AUDIO_DIGITAL_OUTPUT_PCM = 0,
        AVOC_AV_AUDIO_DIGITAL_OUTPUT_BITSTREAM_PRIMARY_ONLY = 1,
        AVOC_AV_AUDIO_DIGITAL_OUTPUT_BITSTREAM_REENCODE_DTS = 2,
        AVOC_AV_AUDIO_DIGITAL_OUTPUT_BITSTREAM_REENCODE_DOLBY = 3,
        AVOC_AV_AUDIO_DIGITAL_OUTPUT_AUTO = 4,
        AVOC_AV_AUDIO_DIGITAL_OUTPUT_MAX = 5,
    }

    /// <summary>
    /// Audio routing across two HDMI outputs: 0 is AUTO, 1 and 2 each pick one output, 3 picks
    /// both, and 4 is the bound.
    /// </summary>
    internal enum avoc_av_audio_dual_hdmi_audio_out_e
    {
        AVOC_AV_AUDIO_DUAL_HDMI_AUDIO_OUT_AUTO = 0,
        AVOC_AV_AUDIO_DUAL_HDMI_AUDIO_OUT_HDMI1 = 1,
        AVOC_AV_AUDIO_DUAL_HDMI_AUDIO_OUT_HDMI2 = 2,
        AVOC_AV_AUDIO_BOTH_HDMI1_HDMI2_AUDIO_OUT = 3,
        AVOC_AV_AUDIO_DUAL_HDMI_AUDIO_MAX = 4,
    }

    /// <summary>
    /// Two output ports, 0 and 1, with no MAX member.
    /// </summary>
    internal enum avoc_av_hdmi_out_port_e
    {
        AVOC_AV_HDMI_BASEOUT = 0,
        AVOC_AV_HDMI_2NDOUT = 1,
    }

    /// <summary>
    /// Off and on, with MAX = 2 as a bound.
    /// </summary>
    internal enum avoc_av_video_hdr_mode_e
    {
        AVOC_AV_VIDEO_HDR_OFF = 0,
        AVOC_AV_VIDEO_HDR_ON = 1,
        AVOC_AV_VIDEO_HDR_MAX = 2,
    }

    /// <summary>
    /// A separate picture mode scale from 0 to 3, with MAX = 4. It shares no values with
    /// avoc_picture_mode_e, where DYNAMIC is 65536 rather than 0, so casting a value from one type
    /// into the other does not keep its meaning.
    /// </summary>
    internal enum avoc_av_video_picture_mode_e
    {
        AVOC_AV_VIDEO_PICTURE_MODE_DYNAMIC = 0,
        AVOC_AV_VIDEO_PICTURE_MODE_NORMAL = 1,
        AVOC_AV_VIDEO_PICTURE_MODE_MOVIE = 2,
        AVOC_AV_VIDEO_PICTURE_MODE_USER = 3,
        AVOC_AV_VIDEO_PICTURE_MODE_MAX = 4,
    }

}
namespace Tizen.TV.System.Avoc.LibavocBdEnum
{

    /// <summary>
    /// Public counterpart of avoc_av_audio_digital_output_e; AvocAvAudioDigitalOutputMax = 5 is
    /// likewise only a bound.
    /// </summary>
    public enum AvocAvAudioDigitalOutpute
    {
        AvocAvAudioDigitalOutputPcm = 0,
        AvocAvAudioDigitalOutputBitstreamPrimaryOnly = 1,
        AvocAvAudioDigitalOutputBitstreamReencodeDts = 2,
        AvocAvAudioDigitalOutputBitstreamReencodeDolby = 3,
        AvocAvAudioDigitalOutputAuto = 4,
        AvocAvAudioDigitalOutputMax = 5,
    }

    /// <summary>
    /// Public counterpart of avoc_av_audio_dual_hdmi_audio_out_e with identical values.
    /// </summary>
    public enum AvocAvAudioDualHdmiAudioOute
    {
        AvocAvAudioDualHdmiAudioOutAuto = 0,
        AvocAvAudioDualHdmiAudioOutHdmi1 = 1,
        AvocAvAudioDualHdmiAudioOutHdmi2 = 2,
        /// <summary>
        /// Matches AVOC_AV_AUDIO_BOTH_HDMI1_HDMI2_AUDIO_OUT = 3.
        /// </summary>
        AvocAvAudioDualHdmiAudioOutBoth = 3,
        AvocAvAudioDualHdmiAudioOutMax = 4,
    }

    /// <summary>
    /// Same two ports, 0 and 1, as avoc_av_hdmi_out_port_e.
    /// </summary>
    public enum AvocAvHdmiOutPorte
    {
        AvocAvHdmiBaseout = 0,
        AvocAvHdmi2ndout = 1,
    }

    /// <summary>
    /// Same values as avoc_av_video_hdr_mode_e, with 2 as a bound.
    /// </summary>
    public enum AvocAvVideoHdrModee
    {
        AvocAvVideoHdrOff = 0,
        AvocAvVideoHdrOn = 1,
        AvocAvVideoHdrMax = 2,
    }

    /// <summary>
    /// Public counterpart of avoc_av_video_picture_mode_e. Like that enum, its values from 0 to 4
    /// do not line up with AvocPictureModee.
    /// </summary>
    public enum AvocAvVideoPictureModee
    {
        AvocAvVideoPictureModeDynamic = 0,
        AvocAvVideoPictureModeNormal = 1,
        AvocAvVideoPictureModeMovie = 2,
        AvocAvVideoPictureModeUser = 3,
        AvocAvVideoPictureModeMax = 4,
    }
}
