namespace Tizen.TV.Broadcast.TVService.Types
{
    public enum EPictureSizeType
    {
        PICTURESIZETYPE_16_9 = 0, /* 16:9 type(Normal) */
        PICTURESIZETYPE_ZOOM = 1, /* Zoom mode */
        PICTURESIZETYPE_CUSTOM = 2, /* User defined size type */
        PICTURESIZETYPE_4_3 = 3, /* 4:3 type */
        PICTURESIZETYPE_21_9_NORMAL = 4, /* 21:9 type */
        PICTURESIZETYPE_21_9_AUTO = 5, /* 21:9 type */
        PICTURESIZETYPE_21_9_CAPTION = 6, /* 21:9 type */
        PICTURESIZETYPE_ORIGINAL_RATIO = 7, /* original ratio not change aspect ratio */
        PICTURESIZE_WSS_4_3 = 8, /* 14:9 type */
        PICTURESIZE_WSS_16_9 = 9, /* 16:9 type */
        PICTURESIZE_WSS_ZOOM1 = 10, /* 14:9 type */
        PICTURESIZE_WSS_ZOOM1_DN = 11, /* 14:9 type */
        PICTURESIZE_WSS_ZOOM2 = 12, /* 14:9 type */
        PICTURESIZE_WSS_WIDEZOOM = 13, /* 14:9 type */
        PICTURESIZE_WSS_14_9 = 14, /* 14:9 type */
    };
}
