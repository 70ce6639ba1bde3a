namespace Tizen.TV.Broadcast.TVService.Types
{
    public enum EResolution
    {
        TVS_RESOLUTION_YC_SECAM = -2,            /* YCbCr SECAM HD resolution, `-2` is used for TVS_SOS_BROADCASTING.*/
        TVS_RESOLUTION_UNSTABLE = -1,           /* Unstable resolution	*/
        TVS_RESOLUTION_NT = 0,                  /* NTC resolution	*/
        TVS_RESOLUTION_1080I,                   /* 1080i resolution	*/
        TVS_RESOLUTION_1080P,                   /* 1080p resolution	*/
        TVS_RESOLUTION_720P,                    /* 720p resolution	*/
        TVS_RESOLUTION_480P,                    /* 480p resolution	*/
        TVS_RESOLUTION_480I,                    /* 480i resolution	*/
        TVS_RESOLUTION_480P_861B,               /* 480p 861B resolution	*/
        TVS_RESOLUTION_480P_SMPTE,              /* 480p SMPTE resolution	*/
        TVS_RESOLUTION_1080P_24Hz,              /* 1080p(24Hz) resolution	*/
        TVS_RESOLUTION_1080P_30Hz,              /* 1080p(30Hz) resolution	*/
        TVS_RESOLUTION_640X480P,                /* 640x480p resolution	*/
        TVS_RESOLUTION_1440X480I,               /* 1440x480i resolution	*/
        TVS_RESOLUTION_1440X240P,               /* 1440x240p resolution	*/
        TVS_RESOLUTION_240P,                    /* 240p resolution	*/
        TVS_RESOLUTION_540P,                    /* 540p resolution	*/
        TVS_RESOLUTION_PAL,                     /* For storing DTV user setting in TV status	*/
        TVS_RESOLUTION_PAL_M,                   /* PAL M	*/
        TVS_RESOLUTION_PAL_N,                   /* PAL N	*/
        TVS_RESOLUTION_PAL_60,                  /* PAL 60	*/
        TVS_RESOLUTION_SECAM,                   /* SECAM	*/
        TVS_RESOLUTION_NT_443,                  /* For storing ATV user setting in TV status	*/
        TVS_RESOLUTION_576P,                    /* 576p resolution	*/
        TVS_RESOLUTION_576I,                    /* 576i resolution	*/
        TVS_RESOLUTION_1440X576I,               /* 1440x576i resolution	*/
        TVS_RESOLUTION_1440X288P,               /* 1440x288p resolution	*/
        TVS_RESOLUTION_1080I_50Hz,              /* 1080i(50Hz) resolution	*/
        TVS_RESOLUTION_1080P_25Hz,              /* 1080p(25Hz) resolution	*/
        TVS_RESOLUTION_1080P_50Hz,              /* 1080p(50Hz) resolution	*/
        TVS_RESOLUTION_720P_50Hz,               /* 720p(50Hz) resolution	*/
        TVS_RESOLUTION_288I,                    /* 288i resolution	*/
        TVS_RESOLUTION_288i = TVS_RESOLUTION_288I,      /* To minimize code change	*/
        TVS_RESOLUTION_288P,                    /* 288p resolution	*/
        TVS_RESOLUTION_720P_3D,                 /* 720P 3D resolution	*/
        TVS_RESOLUTION_720P_50Hz_3D,            /* 720P 50 Hz resolution	*/
        TVS_RESOLUTION_1080I_50Hz_3D,           /* 1080i 50Hz 3D resolution	*/
        TVS_RESOLUTION_1080I_60Hz_3D,           /* 1080i 60Hz 3D resolution	*/
        TVS_RESOLUTION_1080P_24Hz_3D,           /* 1080p 24Hz 3D resolution	*/
        TVS_RESOLUTION_1080P_25Hz_3D,           /* 1080p 25Hz 3D resolution	*/
        TVS_RESOLUTION_1080P_30Hz_3D,           /* 1080p 30Hz 3D resolution	*/
        TVS_RESOLUTION_1080P_48Hz_3D,           /* 1080p 48Hz 3D resolution	*/
        TVS_RESOLUTION_1080P_50Hz_3D,           /* 1080p 50Hz 3D resolution	*/
        TVS_RESOLUTION_1080P_60Hz_3D,           /* 1080p 60Hz 3D resolution	*/
        TVS_RESOLUTION_PC_START = 41,           /* PC start resolution	*/
        TVS_RESOLUTION_640X240_60HZ = TVS_RESOLUTION_PC_START,  /* 640x240 60Hz resolution	*/
        TVS_RESOLUTION_640X350_70HZ,            /* 640x350 70Hz resolution	*/
        TVS_RESOLUTION_640X350_85HZ,            /* 640x350 85Hz resolution	*/
        TVS_RESOLUTION_VGA_60HZ,                /* VGA 60Hz resolution	*/
        TVS_RESOLUTION_656X496_60HZ,            /* VGA 656x496 resolution	*/
        TVS_RESOLUTION_VGA_67HZ,                /* VGA 67Hz resolution	*/
        TVS_RESOLUTION_VGA_70HZ,                /* VGA 70Hz resolution	*/
        TVS_RESOLUTION_VGA_72HZ,                /* VGA 72Hz resolution	*/
        TVS_RESOLUTION_656X496_72HZ,            /* VGA 656x496 72Hz resolution	*/
        TVS_RESOLUTION_VGA_75HZ,                /* VGA 75Hz resolution	*/
        TVS_RESOLUTION_VGA_85HZ,                /* VGA 85Hz resolution	*/
        TVS_RESOLUTION_720X400_70HZ,            /* VGA 720x400 70Hz resolution	*/
        TVS_RESOLUTION_720X400_85HZ,            /* VGA 720x400 85Hz resolution	*/
        TVS_RESOLUTION_720X480I_60HZ,           /* VGA 720x480i 60Hz resolution	*/
        TVS_RESOLUTION_720X576I_50HZ,           /* VGA 720x576i 50Hz resolution	*/
        TVS_RESOLUTION_720X576_50HZ,            /* VGA 720x576 50Hz resolution	*/
        TVS_RESOLUTION_720X576_60HZ,            /* VGA 720x576 60Hz resolution	*/
        TVS_RESOLUTION_720X576_75HZ,            /* VGA 720x576 75Hz resolution	*/
        TVS_RESOLUTION_720X576_85HZ,            /* VGA 720x576 85Hz resolution	*/
        TVS_RESOLUTION_SVGA_56HZ,               /* SVGA 56Hz resolution	*/
        TVS_RESOLUTION_SVGA_60HZ,               /* SVGA 60Hz resolution	*/
        TVS_RESOLUTION_SVGA_70HZ,               /* SVGA 70Hz resolution	*/
        TVS_RESOLUTION_SVGA_72HZ,               /* SVGA 72Hz resolution	*/
        TVS_RESOLUTION_SVGA_75HZ,               /* SVGA 75Hz resolution	*/
        TVS_RESOLUTION_SVGA_85HZ,               /* SVGA 85Hz resolution	*/
        TVS_RESOLUTION_832X624_75HZ,            /* GSVGA 832x624 resolution	*/
        TVS_RESOLUTION_WVGA_60HZ,               /* GSVGA 60Hz resolution	*/
        TVS_RESOLUTION_1024X576_56HZ,           /* GSVGA 1024x576 resolution	*/
        TVS_RESOLUTION_XGA_60HZ,                /* XGA 60Hz resolution	*/
        TVS_RESOLUTION_XGA_70HZ,                /* XGA 70Hz resolution	*/
        TVS_RESOLUTION_XGA_72HZ,                /* XGA 72Hz resolution	*/
        TVS_RESOLUTION_XGA_75HZ,                /* XGA 75Hz resolution	*/
        TVS_RESOLUTION_XGA_75HZ_MAC,            /* XGA 75Hz for MAC(1024x768) resolution	*/
        TVS_RESOLUTION_XGA_85HZ,                /* XGA 85Hz resolution	*/
        TVS_RESOLUTION_1152X864_60HZ,           /* 1152x864 60Hz resolution	*/
        TVS_RESOLUTION_1152X864_70HZ,           /* 1152x864 70Hz resolution	*/
        TVS_RESOLUTION_1152X864_72HZ,           /* 1152x864 72Hz resolution	*/
        TVS_RESOLUTION_1152X864_75HZ,           /* 1152x864 75Hz resolution	*/
        TVS_RESOLUTION_1152X870_75HZ,           /* 1152x870 75Hz resolution	*/
        TVS_RESOLUTION_1152X900_66HZ,           /* 1152x900 66Hz resolution	*/
        TVS_RESOLUTION_1152X900_76HZ,           /* 1152x900 76Hz resolution	*/
        TVS_RESOLUTION_1280X720_50HZ,           /* 1280x720 50Hz resolution	*/
        TVS_RESOLUTION_1280X720_60HZ,           /* 1280x720 60Hz resolution	*/
        TVS_RESOLUTION_1280X720_60HZCVT,        /* 1280x720 CVT 60Hz resolution	*/
        TVS_RESOLUTION_1280X720_70HZ,           /* 1280x720 70Hz resolution	*/
        TVS_RESOLUTION_1280X720_72HZ,           /* 1280x720 72Hz resolution	*/
        TVS_RESOLUTION_1280X720_75HZ,           /* 1280x720 75Hz resolution	*/
        TVS_RESOLUTION_1280X720_85HZ,           /* 1280x720 85Hz resolution	*/
        TVS_RESOLUTION_1280X768_60HZ,           /* 1280x768 60Hz resolution	*/
        TVS_RESOLUTION_1280X768_75HZ,           /* 1280x768 75Hz resolution	*/
        TVS_RESOLUTION_1280X800_60HZ,           /* 1280x800 60Hz resolution	*/
        TVS_RESOLUTION_1280X800_75HZ,           /* 1280x800 75Hz resolution	*/
        TVS_RESOLUTION_1280X960_60HZ,           /* 1280x960 60Hz resolution	*/
        TVS_RESOLUTION_1280X960_70HZ,           /* 1280x960 70Hz resolution	*/
        TVS_RESOLUTION_1280X960_72HZ,           /* 1280x960 72Hz resolution	*/
        TVS_RESOLUTION_1280X960_75HZ,           /* 1280x960 75Hz resolution	*/
        TVS_RESOLUTION_1280X960_85HZ,           /* 1280x960 85Hz resolution	*/
        TVS_RESOLUTION_SXGA_60HZ,               /* SXGA 60Hz resolution	*/
        TVS_RESOLUTION_SXGA_70HZ,               /* SXGA 70Hz resolution	*/
        TVS_RESOLUTION_SXGA_72HZ,               /* SXGA 72Hz resolution	*/
        TVS_RESOLUTION_SXGA_75HZ,               /* SXGA 75Hz resolution	*/
        TVS_RESOLUTION_SXGA_76HZ,               /* SXGA 76Hz resolution	*/
        TVS_RESOLUTION_SXGA_85HZ,               /* SXGA 85Hz resolution	*/
        TVS_RESOLUTION_WXGA_60HZ,               /* WXGA 60Hz resolution	*/
        TVS_RESOLUTION_1366X768_60HZ,           /* 1366x768 60Hz resolution	*/
        TVS_RESOLUTION_1400X1050_60HZRB,        /* SXGA+ 60Hz resolution	*/
        TVS_RESOLUTION_1400X1050_60HZ,          /* SXGA+ 60Hz resolution	*/
        TVS_RESOLUTION_1400X1050_75HZ,          /* SXGA+ 75Hz resolution	*/
        TVS_RESOLUTION_1440X900_60HZ,           /* WXGAi+ 60Hz resolution	*/
        TVS_RESOLUTION_1440X900_75HZ,           /* WXGAi+ 75Hz resolution	*/
        TVS_RESOLUTION_1600X900_60HZRB,         /* WXGAi+ 60Hz resolution	*/
        TVS_RESOLUTION_UXGA_60HZ,               /* UXGA 60Hz resolution	*/
        TVS_RESOLUTION_UXGA_65HZ,               /* UXGA 65Hz resolution	*/
        TVS_RESOLUTION_UXGA_67HZ,               /* UXGA 67Hz resolution	*/
        TVS_RESOLUTION_UXGA_70HZ,               /* UXGA 70Hz resolution	*/
        TVS_RESOLUTION_UXGA_75HZ,               /* UXGA 75Hz resolution	*/
        TVS_RESOLUTION_1680X1050_60HZRB,        /* WSXGA+ 60Hz resolution	*/
        TVS_RESOLUTION_1680X1050_60HZ,          /* WSXGA+ 60Hz resolution	*/
        TVS_RESOLUTION_1680X1050_75HZ,          /* WSXGA+ 75Hz resolution	*/
        TVS_RESOLUTION_1920X1080_24HZ,          /* 1920x1080 24Hz resolution	*/
        TVS_RESOLUTION_1920X1080_25HZ,          /* 1920x1080 25Hz resolution	*/
        TVS_RESOLUTION_1920X1080_30HZ,          /* 1920x1080 30Hz resolution	*/
        TVS_RESOLUTION_1920X1080I_50HZ,         /* 1920x1080I 50Hz resolution	*/
        TVS_RESOLUTION_1920X1080_50HZ,          /* 1920x1080 50Hz resolution	*/
        TVS_RESOLUTION_1920X1080_60HZRB,        /* 1920x1080 RB 60Hz resolution	*/
        TVS_RESOLUTION_1920X1080_60HZCVT,       /* 1920x1080 CVT 60Hz resolution	*/
        TVS_RESOLUTION_1920X1080I_60HZ,         /* 1920x1080I 60Hz resolution	*/
        TVS_RESOLUTION_1920X1080_60HZ,          /* 1920x1080 60Hz resolution	*/
        TVS_RESOLUTION_1920X1200_60HZRB,        /* WUXGA 60Hz resolution	*/
        TVS_RESOLUTION_1920X1200_60HZ,          /* WUXGA 60Hz resolution	*/
        TVS_RESOLUTION_2048X1152_60HZRB,        /* Full HD 60Hz resolution	*/
        TVS_RESOLUTION_2560X1600_60HZRB,        /* WQXGA 60Hz resolution	*/
        TVS_RESOLUTION_PC_END = 132,            /* PC end resolution	*/
        TVS_RESOLUTION_2560X1080_60HZ,          /* 2560x1080 60Hz resolution	*/
        TVS_RESOLUTION_NOSIGNAL = 134,          /* No signal screen resolution	*/
        TVS_RESOLUTION_NOVIDEO,                 /* No video screen resolution	*/
        TVS_RESOLUTION_UNKNOWN,                 /* Unknown resolution	*/
        TVS_RESOLUTION_NOTSUPPORT,              /* Not supported resolution	*/
        TVS_RESOLUTION_2160P_START,             /* 2160p start resolution	*/
        TVS_RESOLUTION_2160P_30HZ = TVS_RESOLUTION_2160P_START, /* 2160p(30Hz) resolution	*/
        TVS_RESOLUTION_2160P_24HZ,              /* 2160p(24Hz) resolution	*/
        TVS_RESOLUTION_2160P_25HZ,              /* 2160p(25Hz) resolution	*/
        TVS_RESOLUTION_2160P_60HZ_HALF,         /* 2160p(60Hz, YUV 420) resolution	*/
        TVS_RESOLUTION_2160P_60HZ,              /* 2160p(60Hz) resolution	*/
        TVS_RESOLUTION_2160P_50HZ_HALF,         /* 2160p(50Hz, YUV 420) resolution	*/
        TVS_RESOLUTION_2160P_50HZ,              /* 2160p(50Hz) resolution	*/
        TVS_RESOLUTION_4096X2160P_START,        /* 4k 2k start resolution	*/
        TVS_RESOLUTION_4096X2160P_24HZ= TVS_RESOLUTION_4096X2160P_START,/* 4096x2160p(24Hz) resolution	*/
        TVS_RESOLUTION_4096X2160P_25HZ,         /* 4096x2160p(25Hz) resolution	*/
        TVS_RESOLUTION_4096X2160P_30HZ,         /* 4096x2160p(30Hz) resolution	*/
        TVS_RESOLUTION_4096X2160P_60HZ_HALF,    /* 4096x2160p(60Hz, YUV 420) resolution	*/
        TVS_RESOLUTION_4096X2160P_60HZ,         /* 4096x2160p(60Hz) resolution	*/
        TVS_RESOLUTION_4096X2160P_50HZ_HALF,    /* 4096x2160p(50Hz, YUV 420) resolution	*/
        TVS_RESOLUTION_4096X2160P_50HZ,         /* 4096x2160p(50Hz) resolution	*/
        TVS_RESOLUTION_4096X2160P_END = TVS_RESOLUTION_4096X2160P_50HZ, /* 4k 2k end resolution	*/
        TVS_RESOLUTION_2160P_NOTDEFINE,         /* 2160p not defined resolution	*/
        TVS_RESOLUTION_2160P_END= TVS_RESOLUTION_2160P_NOTDEFINE,   /* 2160p end resolution	*/
        TVS_RESOLUTION_PC = 154,                /* PC th. resolution	*/
        TVS_RESOLUTION_MAX                      /* PC max resolution	*/
    };
}
