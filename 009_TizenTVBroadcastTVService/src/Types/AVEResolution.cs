namespace Tizen.TV.Broadcast.TVService.Types
{
    public enum AVEResolution
    {
        TVS_AVE_RESOLUTION_NT = 0,          /**< Not Defined */
        TVS_AVE_RESOLUTION_1080I = 1,       /**< Video Resolution 1080i */
        TVS_AVE_RESOLUTION_1080P = 2,       /**< Video Resolution 1080p */
        TVS_AVE_RESOLUTION_720P = 3,        /**< Video Resolution 720p */
        TVS_AVE_RESOLUTION_480P = 4,        /**< Video Resolution 480p */
        TVS_AVE_RESOLUTION_480I = 5,        /**< Video Resolution 480i */
        TVS_AVE_RESOLUTION_480P_861B = 6,   /**< Video Resolution 480p 861B */
        TVS_AVE_RESOLUTION_480P_SMPTE = 7,  /**< Video Resolution 480p SMPTE */
        TVS_AVE_RESOLUTION_1080P_24Hz = 8,  /**< Video Resolution 1080p 24Hz */
        TVS_AVE_RESOLUTION_1080P_30Hz = 9,  /**< Video Resolution 1080p 30Hz */
        TVS_AVE_RESOLUTION_640X480P,        /**< Video Resolution 640x480p */
        TVS_AVE_RESOLUTION_1440X480I,       /**< Video Resolution 1440x480i */
        TVS_AVE_RESOLUTION_1440X240P,       /**< Video Resolution 1440x240p */
        TVS_AVE_RESOLUTION_240P,            /**< Video Resolution 240p */
        TVS_AVE_RESOLUTION_540P,            /**< Video Resolution 540p */

        TVS_AVE_RESOLUTION_PAL,             /**< Video Resolution PAL */
        TVS_AVE_RESOLUTION_PAL_M,           /**< Video Resolution PAL-M */
        TVS_AVE_RESOLUTION_PAL_N,           /**< Video Resolution PAL-N */
        TVS_AVE_RESOLUTION_PAL_60,          /**< Video Resolution PAL-60 */
        TVS_AVE_RESOLUTION_SECAM,           /**< Video Resolution SECAM */
        TVS_AVE_RESOLUTION_NT_443,          /**< Video Resolution NT-443 */
        TVS_AVE_RESOLUTION_576P,            /**< Video Resolution 576P */
        TVS_AVE_RESOLUTION_576I,            /**< Video Resolution 576I */
        TVS_AVE_RESOLUTION_1440X576I,       /**< Video Resolution 1440x576i */
        TVS_AVE_RESOLUTION_1440X288P,       /**< Video Resolution 1440x288p */
        TVS_AVE_RESOLUTION_1080I_50Hz,      /**< Video Resolution 1080i 50Hz */
        TVS_AVE_RESOLUTION_1080P_25Hz,      /**< Video Resolution 1080p 25Hz */
        TVS_AVE_RESOLUTION_1080P_50Hz,      /**< Video Resolution 1080p 50Hz */
        TVS_AVE_RESOLUTION_720P_50Hz,       /**< Video Resolution 720p 50Hz */
        TVS_AVE_RESOLUTION_288I,            /**< Video Resolution 288I */
        TVS_AVE_RESOLUTION_288P,            /**< Video Resolution 288P */
        TVS_AVE_RESOLUTION_720P_3D,         /**< Video Resolution 720p 3D */
        TVS_AVE_RESOLUTION_720P_50Hz_3D,    /**< Video Resolution 720p 50Hz 3D */
        /* 3D Video support for HDMI 1.4 */
        TVS_AVE_RESOLUTION_1080I_50Hz_3D,   /**< Video Resolution 1080i 50Hz 3D */
        TVS_AVE_RESOLUTION_1080I_60Hz_3D,   /**< Video Resolution 1080i 60Hz 3D */
        TVS_AVE_RESOLUTION_1080P_24Hz_3D,   /**< Video Resolution 1080p 24Hz 3D */
        TVS_AVE_RESOLUTION_1080P_25Hz_3D,   /**< Video Resolution 1080p 25Hz 3D */
        TVS_AVE_RESOLUTION_1080P_30Hz_3D,   /**< Video Resolution 1080p 30Hz 3D */
        TVS_AVE_RESOLUTION_1080P_48Hz_3D,   /**< Video Resolution 1080p 48Hz 3D */
        TVS_AVE_RESOLUTION_1080P_50Hz_3D,   /**< Video Resolution 1080p 50Hz 3D */
        /* 3D Video support for HDMI 1.4 */
        TVS_AVE_RESOLUTION_1080P_60Hz_3D,   /**< Video Resolution 1080p 60Hz 3D */

        TVS_AVE_RESOLUTION_PC_START,        /** 640 X 240 @ 60Hz */
        TVS_AVE_RESOLUTION_640X240_60HZ = TVS_AVE_RESOLUTION_PC_START,
        /** 640 X 350 @ 70Hz */
        TVS_AVE_RESOLUTION_640X350_70HZ,
        /** 640 X 350 @ 85Hz */
        TVS_AVE_RESOLUTION_640X350_85HZ,
        /** 640 X 480 @ 60Hz */
        TVS_AVE_RESOLUTION_VGA_60HZ,        /* HDMI */
        /** 656 X 496 @ 60Hz */
        TVS_AVE_RESOLUTION_656X496_60HZ,
        TVS_AVE_RESOLUTION_VGA_67HZ,
        TVS_AVE_RESOLUTION_VGA_70HZ,
        /** 640 X 480 @ 72Hz */
        TVS_AVE_RESOLUTION_VGA_72HZ,
        /** 656 X 496 @ 72Hz */
        TVS_AVE_RESOLUTION_656X496_72HZ,
        /** 640 X 480 @ 75Hz */
        TVS_AVE_RESOLUTION_VGA_75HZ,
        /** 640 X 480 @ 85Hz */
        TVS_AVE_RESOLUTION_VGA_85HZ,
        /** 720 X 400 @ 70Hz */
        TVS_AVE_RESOLUTION_720X400_70HZ,
        /** 720 X 400 @ 85Hz */
        TVS_AVE_RESOLUTION_720X400_85HZ,
        /** 720 X 480 @ 60Hz */
        TVS_AVE_RESOLUTION_720X480I_60HZ,
        /** 720 X 576 @ 50Hz */
        TVS_AVE_RESOLUTION_720X576I_50HZ,
        /** 720 X 576 @ 50Hz */
        TVS_AVE_RESOLUTION_720X576_50HZ,    /* HDMI */
        /** 720 X 576 @ 60Hz */
        TVS_AVE_RESOLUTION_720X576_60HZ,
        /** 720 X 576 @ 75Hz */
        TVS_AVE_RESOLUTION_720X576_75HZ,
        /** 720 X 576 @ 85Hz */
        TVS_AVE_RESOLUTION_720X576_85HZ,
        /** 800 X 600 @ 56Hz */
        TVS_AVE_RESOLUTION_SVGA_56HZ,
        /** 800 X 600 @ 60Hz */
        TVS_AVE_RESOLUTION_SVGA_60HZ,
        /** 800 X 600 @ 70Hz */
        TVS_AVE_RESOLUTION_SVGA_70HZ,
        /** 800 X 600 @ 72Hz */
        TVS_AVE_RESOLUTION_SVGA_72HZ,
        /** 800 X 600 @ 75Hz */
        TVS_AVE_RESOLUTION_SVGA_75HZ,
        /** 800 X 600 @ 85Hz */
        TVS_AVE_RESOLUTION_SVGA_85HZ,
        /** 832 X 624 @ 75Hz */
        TVS_AVE_RESOLUTION_832X624_75HZ,
        /** 848 X 480 @ 60Hz */
        TVS_AVE_RESOLUTION_WVGA_60HZ,       /* HDMI */
        /** 1024 X 576 @ 56Hz */
        TVS_AVE_RESOLUTION_1024X576_56HZ,   /* HDMI */
        /** 1024 X 768 @ 60Hz */
        TVS_AVE_RESOLUTION_XGA_60HZ,
        /** 1024 X 768 @ 70Hz */
        TVS_AVE_RESOLUTION_XGA_70HZ,
        /** 1024 X 768 @ 72Hz */
        TVS_AVE_RESOLUTION_XGA_72HZ,
        /** 1024 X 768 @ 75Hz */
        TVS_AVE_RESOLUTION_XGA_75HZ,
        /** 1024 X 768 @ 75Hz */
        TVS_AVE_RESOLUTION_XGA_75HZ_MAC,
        /** 1024 X 768 @ 85Hz */
        TVS_AVE_RESOLUTION_XGA_85HZ,
        /** 1152 X 864 @ 60Hz */
        TVS_AVE_RESOLUTION_1152X864_60HZ,
        /** 1152 X 864 @ 70Hz */
        TVS_AVE_RESOLUTION_1152X864_70HZ,
        /** 1152 X 864 @ 72Hz */
        TVS_AVE_RESOLUTION_1152X864_72HZ,
        /** 1152 X 864 @ 75Hz */
        TVS_AVE_RESOLUTION_1152X864_75HZ,
        /** 1152 X 870 @ 75Hz */
        TVS_AVE_RESOLUTION_1152X870_75HZ,
        /** 1152 X 900 @ 66Hz */
        TVS_AVE_RESOLUTION_1152X900_66HZ,
        /** 1152 X 900 @ 76Hz */
        TVS_AVE_RESOLUTION_1152X900_76HZ,
        /** 720p 16:9 @ 50Hz, 1280 X 720 @ 50Hz  */
        TVS_AVE_RESOLUTION_1280X720_50HZ,   /* HDMI */
        /** 720p 16:9 @ 60Hz, 1280 X 720 @ 60Hz  */
        TVS_AVE_RESOLUTION_1280X720_60HZ,   /* HDMI */
        /** 1280 X 720 @ 60Hz (CVT) */
        TVS_AVE_RESOLUTION_1280X720_60HZCVT,
        /** 1280 X 720 @ 70Hz */
        TVS_AVE_RESOLUTION_1280X720_70HZ,
        /** 1280 X 720 @ 72Hz */
        TVS_AVE_RESOLUTION_1280X720_72HZ,
        /** 1280 X 720 @ 75Hz */
        TVS_AVE_RESOLUTION_1280X720_75HZ,
        /** 1280 X 720 @ 85Hz */
        TVS_AVE_RESOLUTION_1280X720_85HZ,
        /** 1280 X 768 @ 60Hz */
        TVS_AVE_RESOLUTION_1280X768_60HZ,
        /** 1280 X 768 @ 75Hz */
        TVS_AVE_RESOLUTION_1280X768_75HZ,
        /** 1280 X 800 @ 60Hz */
        TVS_AVE_RESOLUTION_1280X800_60HZ,
        /** 1280 X 800 @ 75Hz */
        TVS_AVE_RESOLUTION_1280X800_75HZ,
        /** 1280 X 960 @ 60Hz */
        TVS_AVE_RESOLUTION_1280X960_60HZ,
        /** 1280 X 960 @ 70Hz */
        TVS_AVE_RESOLUTION_1280X960_70HZ,
        /** 1280 X 960 @ 72Hz */
        TVS_AVE_RESOLUTION_1280X960_72HZ,
        /** 1280 X 960 @ 75Hz */
        TVS_AVE_RESOLUTION_1280X960_75HZ,
        /** 1280 X 960 @ 85Hz */
        TVS_AVE_RESOLUTION_1280X960_85HZ,
        /** 1280 X 1024 @ 60Hz */
        TVS_AVE_RESOLUTION_SXGA_60HZ,
        /** 1280 X 1024 @ 70Hz */
        TVS_AVE_RESOLUTION_SXGA_70HZ,
        /** 1280 X 1024 @ 72Hz */
        TVS_AVE_RESOLUTION_SXGA_72HZ,
        /** 1280 X 1024 @ 75Hz */
        TVS_AVE_RESOLUTION_SXGA_75HZ,
        /** 1280 X 1024 @ 76Hz */
        TVS_AVE_RESOLUTION_SXGA_76HZ,
        /** 1280 X 1024 @ 85Hz */
        TVS_AVE_RESOLUTION_SXGA_85HZ,
        /** 1360 X 768 @ 60Hz */
        TVS_AVE_RESOLUTION_WXGA_60HZ,
        /** 1366 X 768 @ 60Hz */
        TVS_AVE_RESOLUTION_1366X768_60HZ,   /* HDMI */
        /** 1400 X 1050 @ 60Hz (RB) */
        TVS_AVE_RESOLUTION_1400X1050_60HZRB,
        /** 1400 X 1050 @ 60Hz */
        TVS_AVE_RESOLUTION_1400X1050_60HZ,
        /** 1400 X 1050 @ 75Hz */
        TVS_AVE_RESOLUTION_1400X1050_75HZ,
        /** 1440 X 900 @ 60Hz */
        TVS_AVE_RESOLUTION_1440X900_60HZ,
        /** 1440 X 900 @ 75Hz */
        TVS_AVE_RESOLUTION_1440X900_75HZ,
        /** 1600 X 900 @ 60Hz (RB) */
        TVS_AVE_RESOLUTION_1600X900_60HZRB,
        /** 1600 X 1200 @ 60Hz */
        TVS_AVE_RESOLUTION_UXGA_60HZ,
        /** 1600 X 1200 @ 65Hz */
        TVS_AVE_RESOLUTION_UXGA_65HZ,
        /** 1600 X 1200 @ 67Hz */
        TVS_AVE_RESOLUTION_UXGA_67HZ,
        /** 1600 X 1200 @ 70Hz */
        TVS_AVE_RESOLUTION_UXGA_70HZ,
        /** 1600 X 1200 @ 75Hz */
        TVS_AVE_RESOLUTION_UXGA_75HZ,
        /** 1680 X 1050 @ 60Hz (RB) */
        TVS_AVE_RESOLUTION_1680X1050_60HZRB,
        /** 1680 X 1050 @ 60Hz */
        TVS_AVE_RESOLUTION_1680X1050_60HZ,
        /** 1680 X 1050 @ 75Hz */
        TVS_AVE_RESOLUTION_1680X1050_75HZ,
        /** Full HD - 1080p 16:9; 1920 X 1080 @ 24Hz */
        TVS_AVE_RESOLUTION_1920X1080_24HZ,  /* HDMI */
        /** Full HD - 1080p 16:9; 1920 X 1080 @ 25Hz */
        TVS_AVE_RESOLUTION_1920X1080_25HZ,    /* HDMI */
        /** Full HD - 1080p 16:9; 1920 X 1080 @ 30Hz */
        TVS_AVE_RESOLUTION_1920X1080_30HZ,    /* HDMI */
        /** Full HD - 1080i 16:9; 1920 X 1080 @ 50Hz */
        TVS_AVE_RESOLUTION_1920X1080I_50HZ,   /* HDMI */
        /** Full HD - 1080p 16:9; 1920 X 1080 @ 50Hz */
        TVS_AVE_RESOLUTION_1920X1080_50HZ,    /* HDMI */
        /** 1920 X 1080 @ 60Hz (RB) */
        TVS_AVE_RESOLUTION_1920X1080_60HZRB,
        /** 1920 X 1080 @ 60Hz (CVT) */
        TVS_AVE_RESOLUTION_1920X1080_60HZCVT,
        /** Full HD - 1080i 16:9; 1920 X 1080 @ 60Hz */
        TVS_AVE_RESOLUTION_1920X1080I_60HZ,   /* HDMI */
        /** Full HD - 1080p 16:9; 1920 X 1080 @ 60Hz */
        TVS_AVE_RESOLUTION_1920X1080_60HZ,    /* HDMI */
        /** 1920 X 1200 @ 60Hz (RB) */
        TVS_AVE_RESOLUTION_1920X1200_60HZRB,
        /** 1920 X 1200 @ 60Hz */
        TVS_AVE_RESOLUTION_1920X1200_60HZ,
        /** 2048 X 1152 @ 60Hz (RB) */
        TVS_AVE_RESOLUTION_2048X1152_60HZRB,
        /** 2560 X 1600 @ 60Hz (RB) */
        TVS_AVE_RESOLUTION_2560X1600_60HZRB,
        TVS_AVE_RESOLUTION_PC_END = TVS_AVE_RESOLUTION_2560X1600_60HZRB,

        TVS_AVE_RESOLUTION_2560X1080_60HZ,
        /** No Signal */
        TVS_AVE_RESOLUTION_NOSIGNAL,
        /** No Video */
        TVS_AVE_RESOLUTION_NOVIDEO,
        /** Resolution not defined */
        TVS_AVE_RESOLUTION_NOTDEFINE,
        TVS_AVE_RESOLUTION_NOTSUPPORTED,

        TVS_AVE_RESOLUTION_2160P_START,
        /** 3840x2160 : 29.97/30Hz */
        TVS_AVE_RESOLUTION_2160P_30HZ = TVS_AVE_RESOLUTION_2160P_START,
        /** 3840x2160 : 23.976/24Hz */
        TVS_AVE_RESOLUTION_2160P_24HZ,
        /** 3840x2160 : 25Hz */
        TVS_AVE_RESOLUTION_2160P_25HZ,
        /** 3840x2160 : 59.94Hz Half */
        TVS_AVE_RESOLUTION_2160P_60HZ_HALF,
        /** 3840x2160 : 60Hz */
        TVS_AVE_RESOLUTION_2160P_60HZ,
        /** 3840x2160 : 50Hz Half */
        TVS_AVE_RESOLUTION_2160P_50HZ_HALF,
        /** 3840x2160 : 50Hz */
        TVS_AVE_RESOLUTION_2160P_50HZ,

        TVS_AVE_RESOLUTION_4096X2160P_START,
        /** 4096x2160 : 23.976/24Hz */
        TVS_AVE_RESOLUTION_4096X2160P_24HZ = TVS_AVE_RESOLUTION_4096X2160P_START,
        /** 4096x2160 : 25Hz */
        TVS_AVE_RESOLUTION_4096X2160P_25HZ,
        /** 4096x2160 : 29.97/30Hz */
        TVS_AVE_RESOLUTION_4096X2160P_30HZ,
        /** 4096x2160 : 59.94Hz Half */
        TVS_AVE_RESOLUTION_4096X2160P_60HZ_HALF,
        /** 4096x2160 : 60Hz */
        TVS_AVE_RESOLUTION_4096X2160P_60HZ,
        /** 4096x2160 : 50Hz Half */
        TVS_AVE_RESOLUTION_4096X2160P_50HZ_HALF,
        /** 4096x2160 : 50Hz */
        TVS_AVE_RESOLUTION_4096X2160P_50HZ,
        TVS_AVE_RESOLUTION_4096X2160P_END = TVS_AVE_RESOLUTION_4096X2160P_50HZ,

        TVS_AVE_RESOLUTION_2160P_NOTDEFINE = TVS_AVE_RESOLUTION_4096X2160P_50HZ + 1,
        TVS_AVE_RESOLUTION_2160P_END = TVS_AVE_RESOLUTION_2160P_NOTDEFINE,

        TVS_AVE_RESOLUTION_MAX
    }
}
