/*
 * Bit flags for plugged input sources, one bit per source, so several sources combine into one
 * uint mask with bitwise OR and are tested with AND.
 */
namespace Tizen.TV.Broadcast.TVService.Types
{
    /// <summary>
    /// The uint base lets PLUGGED_SOURCE_ALL hold 0xFFFFFFFF, which as a uint literal would not
    /// convert implicitly to a signed int enum.
    /// </summary>
    public enum EPluggedType : uint
    {
        /// <summary>
        /// Zero sets no bit, so a mask equal to this value means no source, and ANDing any flag
        /// with it gives zero.
        /// </summary>
        PLUGGED_SOURCE_NONE         = 0x00000000,
        PLUGGED_SOURCE_AV1          = 0x00000001,
        PLUGGED_SOURCE_AV2          = 0x00000002,
        PLUGGED_SOURCE_AV3          = 0x00000004,
        PLUGGED_SOURCE_SV1          = 0x00000008,
        PLUGGED_SOURCE_SV2          = 0x00000010,
        PLUGGED_SOURCE_SV3          = 0x00000020,
        PLUGGED_SOURCE_COMP1        = 0x00000040,
        PLUGGED_SOURCE_COMP2        = 0x00000080,
        PLUGGED_SOURCE_COMP3        = 0x00000100,
        PLUGGED_SOURCE_PC1          = 0x00000200,
        PLUGGED_SOURCE_PC2          = 0x00000400,
        PLUGGED_SOURCE_PC3          = 0x00000800,
        PLUGGED_SOURCE_HDMI1        = 0x00001000,
        PLUGGED_SOURCE_HDMI2        = 0x00002000,
        PLUGGED_SOURCE_HDMI3        = 0x00004000,
        PLUGGED_SOURCE_HDMI4        = 0x00008000,
        PLUGGED_SOURCE_SCART1       = 0x00010000,
        PLUGGED_SOURCE_SCART2       = 0x00020000,
        PLUGGED_SOURCE_SCART3       = 0x00040000,
        PLUGGED_SOURCE_DVI1         = 0x00080000,
        PLUGGED_SOURCE_DVI2         = 0x00100000,
        PLUGGED_SOURCE_DVI3         = 0x00200000,
        PLUGGED_SOURCE_DP1          = 0x00400000,
        PLUGGED_SOURCE_MAGIC_INFO   = 0x00800000,
        /// <summary>
        /// This is the highest single bit in use; the 25 flags from AV1 up to DIIVA fill bits 0
        /// through 24.
        /// </summary>
        PLUGGED_SOURCE_DIIVA        = 0x01000000,
        /// <summary>
        /// Every bit is set, including bits 25 to 31 that no named source uses; for example HDMI1 |
        /// AV1 is 0x00001001, and ANDing that with this value leaves it unchanged.
        /// </summary>
        PLUGGED_SOURCE_ALL          = 0xFFFFFFFF,
    };
}
