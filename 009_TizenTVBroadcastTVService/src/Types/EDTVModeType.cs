/*
 * Selects which streams a DTV mode uses, from demux only (0) up to all (3).
 */
namespace Tizen.TV.Broadcast.TVService.Types
{
    public enum EDTVModeType
    {
        DTV_MODE_DEMUX_ONLY = 0,
        DTV_MODE_AUDIO_ONLY,
        DTV_MODE_VIDEO_ONLY,
        DTV_MODE_ALL
    }
}
