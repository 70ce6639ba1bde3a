namespace Tizen.TV.Broadcast.TVService.Types
{
    public enum EDVBServiceType
    {
        DVB_SERVICE_TYPE_UNKNOWN = -1,
        DVB_SERVICE_TYPE_RESERVED = 0,
        DVB_SERVICE_TYPE_TELEVISION = 1,
        DVB_SERVICE_TYPE_RADIO,
        DVB_SERVICE_TYPE_TELETEXT,
        DVB_SERVICE_TYPE_NVOD_REF,
        DVB_SERVICE_TYPE_NVOD_SHIFT,
        DVB_SERVICE_TYPE_MOSAIC,
        DVB_SERVICE_TYPE_PAL,			// Only found on U.S. Channelmaps
        DVB_SERVICE_TYPE_SECAM,			// Only found on U.S. Channelmaps
        DVB_SERVICE_TYPE_D_D2_MAC,
        DVB_SERVICE_TYPE_FM_RADIO,		// Only found on U.K. Channelmaps
        DVB_SERVICE_TYPE_NTSC,			// Only found on U.S. Channelmaps
        DVB_SERVICE_TYPE_DATA,
        DVB_SERVICE_TYPE_RCS_MAP = 0x0E,
        DVB_SERVICE_TYPE_RCS_FLS = 0x0F,
        DVB_SERVICE_TYPE_MHP = 0x10,			// mhp app
        DVB_SERVICE_TYPE_HD = 0x11,			// hd
        DVB_SERVICE_TYPE_ADV_SD = 0x16,			// advanced sd
        DVB_SERVICE_TYPE_ADV_SD_NVODt = 0x17,		// advanced sd nvod t
        DVB_SERVICE_TYPE_ADV_SD_NVODr = 0x18,		// advanced sd nvod r
        DVB_SERVICE_TYPE_ADV_HD = 0x19,			// advanced hd
        DVB_SERVICE_TYPE_ADV_HD_NVODt = 0x1A,		// advanced hd nvod t
        DVB_SERVICE_TYPE_ADV_HD_NVODr = 0x1B,		// advanced hd nvod r
        DVB_SERVICE_TYPE_3D_HD = 0x1C,			// 3d hd		
        DVB_SERVICE_TYPE_3D_HD_NVODt = 0x1D,		// 3d hd nvod t		
        DVB_SERVICE_TYPE_3D_HD_NVODr = 0x1E,		// 3d hd nvod r		
        DVB_SERVICE_TYPE_HEVC = 0x1F,			/* TS 101 154 V2.2.1 May 2017, Service type 0x1F	HEVC digital television service, for Rec. ITU - T H.265 | ISO / IEC 23008 - 2 [30] coded video content in accordance with the frame_rate restrictions given in table 6 of TS 101 154 V2.2.1 May 2017 . */
        DVB_SERVICE_TYPE_CN_BJ_NEWVISION= 0xF9,		// PDSD(1003)	
        DVB_SERVICE_TYPE_CN_BJ_STOCK = 0xF0,		// PDSD(1003)
        DVB_SERVICE_TYPE_CN_SH_HDTV = 0x81,		// PDSD(1001)
        DVB_SERVICE_TYPE_SKYD = 0xD3,		// PDSD(6009)
        DVB_SERVICE_TYPE_DIGITURK_RADIO = 0x82,		// PDSD(3003)
        DVB_SERVICE_TYPE_OPEN_TV_1 = 0x98,		// PDSD(8002) TV / HomeShop
        DVB_SERVICE_TYPE_OPEN_TV_2 = 0x99,		// PDSD(8002) DATA / HomeShopInfo
        DVB_SERVICE_TYPE_OPEN_TV_3 = 0x9A,		// PDSD(7002) DATA / Games Machine
        DVB_SERVICE_TYPE_OPEN_TV_4 = 0x9B,		// PDSD(7002) TV / Movies on Demand
        DVB_SERVICE_TYPE_ALL, DVB_SERVICE_TYPE_SUB_TELETEXT, DVB_SERVICE_TYPE_SUBTITLING, DVB_SERVICE_TYPE_VBI_DATA, DVB_SERVICE_TYPE_EXTENDED_DATA, DVB_SERVICE_TYPE_REAL_DATA, DVB_SERVICE_TYPE_UNDEFINED_VP,
        DVB_SERVICE_TYPE_UNDEFINED_AC, DVB_SERVICE_TYPE_DVB_MHP, DVB_SERVICE_TYPE_MPEG2_HD, DVB_SERVICE_TYPE_AC_SD, DVB_SERVICE_TYPE_AC_HD, DVB_SERVICE_TYPE_ADV_3DTV, DVB_SERVICE_TYPE_ADV_FHD
    }
}
