/*
 * Media formats for sMsdCipherParam.format; MSD_FORMAT_NONE is zero, so a default-initialized
 * parameter struct reports no format.
 */
namespace Tizen.TV.Security.DrmDecrypt
{
    public enum eMsdMediaFormat : int
    {
        MSD_FORMAT_NONE = 0,
        MSD_FORMAT_FMP4 = 1,
        MSD_FORMAT_TS = 2,
        MSD_FORMAT_ASF = 3,
        MSD_FORMAT_FMP4_AUDIO = 4,
        MSD_FORMAT_FMP4_VIDEO = 5,
        MSD_FORMAT_CLEAN_AUDIO = 6,
        MSD_FORMAT_PES = 7,
    };
}
