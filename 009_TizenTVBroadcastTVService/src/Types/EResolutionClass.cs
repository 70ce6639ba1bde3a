/*
 * Resolution classes numbered 0 to 6 in declaration order, with 0 reserved.
 */
namespace Tizen.TV.Broadcast.TVService.Types
{
    public enum EResolutionClass
    {
        RES_CLASS_RESERVED = 0,
        RES_CLASS_HD_AV,
        RES_CLASS_SD_AV,
        RES_CLASS_HD_DATA,
        RES_CLASS_SD_DATA,
        RES_CLASS_H264_HD_AV,
        RES_CLASS_H264_HD_DATA,
    };
}
