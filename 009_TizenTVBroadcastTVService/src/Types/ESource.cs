/*
 * Numbers the TV's input sources, with -1 meaning undefined and every later member counting up by
 * one from the tuner at 0.
 */
namespace Tizen.TV.Broadcast.TVService.Types
{
    /// <summary>
    /// This enumerator defines type of source.
    /// </summary>
    /// <since_tizen>9</since_tizen>
    public enum ESource
    {
        SOURCE_TYPE_UNDEFINED = -1,
        /// <summary>
        /// Only this member is fixed to zero by position, so inserting any member above a later one
        /// renumbers everything after it.
        /// </summary>
        SOURCE_TYPE_TV,
        SOURCE_TYPE_AV1,
        SOURCE_TYPE_AV2,
        SOURCE_TYPE_AV3,
        SOURCE_TYPE_SVIDEO1,
        SOURCE_TYPE_SVIDEO2,
        SOURCE_TYPE_SVIDEO3,
        SOURCE_TYPE_COMP1,
        SOURCE_TYPE_COMP2,
        SOURCE_TYPE_COMP3,
        SOURCE_TYPE_PC1,
        SOURCE_TYPE_PC2,
        SOURCE_TYPE_PC3,
        /// <summary>
        /// The four HDMI inputs take 13 to 16.
        /// </summary>
        SOURCE_TYPE_HDMI1,
        SOURCE_TYPE_HDMI2,
        SOURCE_TYPE_HDMI3,
        SOURCE_TYPE_HDMI4,
        SOURCE_TYPE_SCART1,
        SOURCE_TYPE_SCART2,
        SOURCE_TYPE_SCART3,
        SOURCE_TYPE_DVI1,
        SOURCE_TYPE_DVI2,
        SOURCE_TYPE_DVI3,
        /// <summary>
        /// The dual-view members run from 23 for DTV to 28 for PC.
        /// </summary>
        SOURCE_DUAL_VIEW_DTV,
        SOURCE_DUAL_VIEW_HDMI,
        SOURCE_DUAL_VIEW_AV,
        SOURCE_DUAL_VIEW_SCART,
        SOURCE_DUAL_VIEW_COMP,
        SOURCE_DUAL_VIEW_PC,
        SOURCE_TYPE_PLAYBACK,
        SOURCE_TYPE_ANALYSIS,
        SOURCE_TYPE_HYBRID_TV,
        SOURCE_TYPE_MAGICINFO,
        SOURCE_TYPE_DISPLAY_PORT,
        SOURCE_TYPE_OPS,
        SOURCE_TYPE_HDBT,
        /// <summary>
        /// The last member, 36.
        /// </summary>
        SOURCE_TYPE_PLAYBACK_AV,
    }
}
