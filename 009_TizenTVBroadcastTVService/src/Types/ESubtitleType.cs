namespace Tizen.TV.Broadcast.TVService.Types
{
    /// <summary>
    /// This enumerator defines type of subtitle.
    /// </summary>
    /// <since_tizen>9</since_tizen>
    public enum ESubtitleType
    {
        SBT_TYPE_INVALID = 0x00,
        SBT_TYPE_NORMAL = 0x10,
        SBT_TYPE_NORMAL_4_3, //can be user definable through UI
        SBT_TYPE_NORMAL_16_9, //can be user definable through UI
        SBT_TYPE_NORMAL_224_1, //can be user definable through UI
        SBT_TYPE_NORMAL_HD, //can be user definable through UI
        SBT_TYPE_HARD_OF_HEARING = 0x20,
        SBT_TYPE_HARD_OF_HEARING_43, //can be user definable through UI
        SBT_TYPE_HARD_OF_HEARING_16_9, //can be user definable through UI
        SBT_TYPE_HARD_OF_HEARING_224_1, //can be user definable through UI
        SBT_TYPE_HARD_OF_HEARING_HD, //can be user definable through UI
//totally 10 subtitle type is used
        SBT_TYPE_MAXIMUM,
    }
}
