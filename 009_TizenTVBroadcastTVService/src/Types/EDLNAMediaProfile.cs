/*
 * Names three DLNA media profiles, numbered explicitly from 0 to 2.
 */
namespace Tizen.TV.Broadcast.TVService.Types
{
    public enum EDLNAMediaProfile
    {
        DLNA_MP_MPEG_DIRECTV_SD = 0,
        DLNA_MP_AVC_TS_HP_HD_AC3 = 1,
        DLNA_MP_MPEG_TS_HD_NA = 2
    }
}
