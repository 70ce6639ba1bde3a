using System.Linq;

namespace Tizen.TV.Multimedia.ContentService
{
    /// <summary>
    /// Platformgallery type enum
    /// <since_tizen> 3 </since_tizen>
    /// </summary>
    public enum PageStyle
    {
        None = 0x00,  /**< None */
        AllGroups = 0x01,   /**< All groups */
        AllItems = 0x02,   /**< All items */
        ItemsInGroup = 0x03,   /**< Items in a group */
        OneGroupItsItems = 0x04,   /**< One group and its items */
        AllItemsWithPlaylist = 0x05,   /**< All items with playlist */
        AllPlaylist = 0x06,   /**< All playlist */
        AllGroupsAndItems = 0x07, /**< All groups and its items */
        AllItemsNoUpfolderWithPlaylist = 0x08,   /**< All items without an upfolder with playlist */
        ItemsInGroupWithPlaylist = 0x09,   /**< Items in a group with playlist */
        AllGroupsWithPlaylist = 0x0A, /**< All groups with a playlist */
        SearchItems = 0x0B, /**< Search items */
        All = 0x0C,
        AllItemsNoUpfolder = 0x0D, /**< All items without an upfolder */
        Max = 0xFF  /**< Maximum type value */
    }   /**< PageStyle */
    /**
     * @ brief page order enum
     * @ since_tizen 3
     */
    public enum PageOrder //MediaGalleryPageOrder
    {
        Row = 0x00,  /**< Vertical arrangement  */
        Column = 0x01,   /**< Horizontal arrangement  */
        Max = 0xFF  /**< not initialized  */

    };
    /**
     * @ brief page navigation enum
     * @ since_tizen 3
     */
    public enum Navigation //MediaGalleryNavigation
    {
        All = 0x00, /**< all items */
        Selected = 0x01,   /**< selected items */
        Max = 0xFF,  /**< not initialized  */
    }  ;

    /**
     * @ brief player stop enum
     * @ since_tizen 3
     */
    public enum StopType//MediaGalleryStopType
    {
        Normal = 0x00, /**< normal player stop */
        PowerOff,   /**< forced player stop  */
    };


    /**
     * @ brief processor type enum
     * @ since_tizen 3
     */
    public enum ProcessorType //MediaGalleryProcessorType
    {
        None = 0x00,  /**< none */
        Delete = 0x01,   /**< delete  */
        Copy =  0x02,  /**< copy  */
        ShareDlna =  0x04,  /**< share content over DLNA upnp ract */
        ShareCP =  0x10,  /**< share content over iMb service */
        LockUnlock =  0x20,  /**< lock or unlock */
        DeletePlaylist =  0x30,  /**< playlist delete  */
        DeletePlaylistItem =  0x31,  /**< playlist item delete  */
        PlaylistAddItem =  0x32,  /**< playlist item add  */
        AddFavorate =  0x40,  /**< add photo to favorties */
        NoaDeleteFavorate =  0x41,  /**< delete photo from favourites */
        ShareSConnect =  0x42,  /**< share content over schemeless sconnect service */
        RequestList =  0x43,  /**< make proper file list */
        Act =  0x44,  /**< share content over action service */
        Album =  0x45,  /**< upload content to internet server over action service */
        PostWeibo =  0x46,  /**< upload content using post weibo */
        All =  0x47,  /**< This use when delete, copy file to all file list.*/
        Max = 0xFF /**< not initialized  */

    };

    /**
     * @ brief StorageDevice Photo scaling mode
     * @ since_tizen 3
     */
    public enum PhotoScaleMode//MediaGalleryThumbPhotoScaleMode
    {
        Default = 0,  /**< if app does not want specific attribute, must use this */
        Small,        /**< maximum 320 x 200 */
        Large         /**< maximum 800 x 600 */
    };
     /**
     * @ brief extract mode enum
     * @ since_tizen 3
     */
    public enum PhotoExtractMode//MediaGalleryThunbPhotoExtractMode
    {
        Default = 0, /**< Default */
        Exif,  /**< Extract Exif */
        Max    /**< Maximum */
    };


     /**
     * @ brief thumbnail drawing callback result enum
     * @ since_tizen 3
     */
    public enum ThumbError //MediaGalleryThumbnailReqErr
    {
        Success = 0,  /**< Success */
        Error,  /**< Error */
        InvalidParameter,  /**< Invalid parameter*/
        UniplayerError,  /**< Uniplayer error */
        StateError,  /**< State error */
        OutOfMemory,  /**< Out of memory */
    };

     /**
     * @ brief thumbnail drawing internal state enum
     * @ since_tizen 3
     */
    public enum ThumbItemState //MediaGalleryThumbnailItemState
    {
        Init,    /**< Initial state */
        NoCache,  /**< No cache */
        Downloading,  /**< Downloading */
        Downloaded,  /**< Downloaded */
        InitDecoding,  /**< Initial state after decoding  */
        DownloadedDecoding,  /**< Downloaded, during decoding */
        Decoded,  /**< Decoded */
        PvrFileNone,
        PvrFileMaking,
        PvrFileMaked,
        End  /**< End */
    };
     /**
     * @ brief thumbnail drawing format enum
     * @ since_tizen 3
     */
    public enum ThumbPhotoMode//MediaGalleryThumbnailPhotoMode
    {
        Normal,  /**< Default */
        PTP,  /**< PTP */
        MTP,  /**< MTP */
        JPEG,  /**< JPEG */
        Max,  /**< Maximum */
    };

    /**
     * @ brief thumbnail rotation enum
     * @ since_tizen 3
     */
    public enum ThumbPhotoRotate //MediaGalleryThumbnailPhotoRotate
    {
        Invalid = -1,   /**< Invalid value */
        Zero = 0,       /**< 0 degree rotation */
        Degree90 = 90,    /**< 90 degree rotation  */
        Degree180 = 180,  /**< 180 degree rotation  */
        Degree270 = 270   /**< 270 degree rotation  */
    };

    /**
     * @ brief Not displaying video thumbnails properly.
     * @ since_tizen 3
     */
    public enum PvrAspect //MediaGalleryThumbnailPvrAspect
    {
        None,       /**< Not exist */
        Ratio_100_100,        /**< 1:1, 720x480 Video (-> 360x360) */
        Ratio_300_400,        /**< 4:3, 576x480 Video */
        Ratio_900_1600,       /**< 16:9, 720x400 Video */
        Ratio_100_221,       /**< 21:9, 720x326 Video */
        Max = 0xFF          /**< Max */
    };

    /**
     * @ brief Make a thumbnail related to video resolution
     * @ since_tizen 3
     */
    public enum PvrRes //MediaGalleryThumbnailPvrRes
    {
        Default,       /**< Default (720x480) */
        Res288I,        /**< 288I video */
        Res480I,        /**< 480I video */
        Res480P,        /**< 480P video */
        Res576I,        /**< 576I video */
        Res576P,        /**< 576P video */
        Res720P,       /**< 720P video */
        Res1080I,       /**< 1080I video */
        Res1080P,       /**< 1080P video */
        AudioOnly,       /**< audio only thumbnail action */
        Max = 0xFF          /**< Max */
    };

    /**
     * @ brief thumbnail manage event for callbacking
     * @ since_tizen 3
     */
    public enum ThumbnailMgrEvent //MediaGalleryThumbnailMgrEvent
    {
        Done = 1001,   /**< event thumbnail draw is completed */
        Self,    /**< explicit request to invoke reqested callback by apps itself */
        Decode,    /**< event thumbnail decode is completed */
        Stop,   /**< thumbnail decoding is stopped */
        StopVideo,    /**< Satop for Video*/
        Max      /**< Maximum value */
    };

    /**
     * @ brief thumbnail manage event  type for callbacking
     * @ since_tizen 3
     */
    public enum ThumbnailResultType //MediaGalleryThumbnailResultType
    {
        Finished = 100,  /**< thumbnail draw is completed */
        Fail,    /**< thumbnail decode is failed */
        Unknown,    /**< unknown status */
    };

    /**
     * @ brief thumbnail source type enum
     * @ since_tizen 3
     */
    public enum MediaThumbnailType
    {
        EXIF = 0,   /**< Exif thumbnail */
        ID3,   /**< ID3 thumbnail */
        SeriesVideoThumb,   /**< Series of video thumbnails */
        ExifOfFull,   /**< Exif of full image */
        Full,   /**< Full image */
        PvrVideo,   /**< PVR video */
        PTP,   /**< PTP */
        DcmDlna,   /**< DCM DLNA */
        DLNA,   /**< DLNA */
        DlnaIcon,   /**< DLNA icon */
        DlnaVideo,   /**< DLNA video */
        SnsPhoto,   /**< SNS photo */
        SConnect,   /**< SConnect */
        ODD_EXIF,   /**< Optical disc Exif */
        ODD_ID3,   /**< Optical disc ID3 */
        ODD_VIDEO,   /**< Optical disc video */
        SCSA,   /**< SCSA */
        Max   /**< Maximum value */
    };

    /**
     * @ brief storage device type enum
     * @ since_tizen 3
     */
    public enum StorageDeviceType
    {
        None = 0x00,   /**< none */
        USB = 0x01,   /**< USB storage */
        PTP = 0x02,   /**< PTP device */
        DLNA = 0x03,   /**< DLNA server */
        BD = 0x04   /**< BD */
    };

    /**
     * @ brief MediaServiceDevice control's error type
     * since_tizen 3
     */
    public enum StorageEvent //StorageDevicesNotification
    {
        None      = 0x00,    /**< not evolved  */
        Add       = 0x01,    /**< Storage is added */
        Remove    = 0x02,    /**< Storage is removed */
        Max       = 0x03
    }


    /**
     * @ brief Media Gallery Types
     * @ since_tizen 3
     */
    public enum MediaType// MediaType
    {
        None  = 0x00,  /**< none */
        Folder = 0x01,     /**< this is a folder */
        Image = 0x02,      /**< this is an image */
        Video = 0x03,      /**< this is a video */
        Sound = 0x04,      /**< this is a sound */
        Music = 0x05,      /**< this is a music file */
        RecordTV = 0x06,      /**< this is a record_tv file */
        M3U = 0x07,      /**< this is a m3u file */
        Audio = 0x08,      /**< this is an audio */
        Group = 0x09,      /**< this is a screen item group */
        UHD = 0x0A,      /**< this is a UHD file */
        SCSA = 0x0B,      /**< this is for SCSA */
        PLT = 0x0C,      /**< this is a PLT file */
        UpFolder = 0x0D,      /**< this is an up folder */
        Empty = 0x0E,      /**< this is an empty item */
        Image360 = 0x0F,     /**< this is an image 360 file */
        Video360 = 0x10,     /**< this is a video 360 file */
        All = 0x11,     /**< this stands for all media types */
        Max = 0xFF
    }

    /**
     * @ brief Enumeration for page item type
     * @ since_tizen 3
     */
    public enum PageItemType //MediaGalleryPageItemType
    {
        None = 0x00,   /**< <No type*/
        Empty,    /**< Empty*/
        Contents,        /**< Contents */
        Group,       /**< Group */
        Playlist,       /**< Playlist */
        UpFloder,      /**< Up folder */
        Max = 0xFF       /**< Max */
    };

    /**
     * @ brief Enumeration for page style mask
     * @ since_tizen 3
     */
    public enum PageStyleMask //MediaGalleryPageStyleMask
    {
        Default = ( 1 << 0 ),    /**< Default */
        Folder = ( 1 << 1 ),      /**< Folder */
        Media = ( 1 << 2 ),    /**< Media */
        Group = ( 1 << 3 ),       /**< Group */
        Playlist = ( 1 << 4 ),       /**< Playlist */
        UpFolder = ( 1 << 5 ),      /**< Up folder */
        Select = ( 1 << 6 ),       /**< Select */
        Empty = ( 1 << 7 )
    };

    /**
     * @ brief page orientation enum
     * @ since_tizen 3
     */
    public enum Orientation //MediaGalleryPageOrientation
    {
        Horizontal,  /**< Horizontal arrangement  */
        Vertical   /**< Vertical arrangement  */

    };
}
