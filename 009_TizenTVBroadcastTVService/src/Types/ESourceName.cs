namespace Tizen.TV.Broadcast.TVService.Types
{
    /// <summary>
    /// This enumerator defines TVService Source name.
    /// </summary>
    /// <since_tizen>9</since_tizen>
    public enum ESourceName
    {
        SOURCE_NAME_NONE = 0, /**< Source name none */
        SOURCE_NAME_VCR, /**< Source name VCR */
        SOURCE_NAME_DVD, /**< Source name DVD */
        SOURCE_NAME_CABLE_STB, /**< Source name Cable STB */
        SOURCE_NAME_SATI_STB, /**< Source name Sati STB */
        SOURCE_NAME_PVR_STB, /**< Source name PVR STB */
        SOURCE_NAME_AV_RCV, /**< Source name AV RCV */
        SOURCE_NAME_GAME, /**< Source name Game */
        SOURCE_NAME_CAM, /**< Source name Cam */
        SOURCE_NAME_PC, /**< Source name PC */
        SOURCE_NAME_DVI, /**< Source name DVI */
        SOURCE_NAME_DVI_PC, /**< Source name DVI PC */
        SOURCE_NAME_DVI_DEVICES, /**< Source name DVI Devices */
        SOURCE_NAME_TV, /**< Source name TV */
        SOURCE_NAME_IPTV, /**< Source name IPTV */
        SOURCE_NAME_BLUE_RAY, /**< Source name Blue Ray */
        SOURCE_NAME_HD_DVD, /**< Source name HD DVD */
        SOURCE_NAME_DIGITAL_MEDIA_ADAPTER, /**< Source name Digital Media Adapter */
        SOURCE_NAME_MAGICINFO, /**< Source name MagicInfo */
        SOURCE_NAME_DISPLAY_PORT, /**< Source name Display Port */
        SOURCE_NAME_OPS, /**< Source name OPS */
        SOURCE_NAME_HDBT, /**< Source name HDBT */
        SOURCE_NAME_DISC_PLAYER, /**< Source name Disc Player */
    }
}
