using System;

namespace Tizen.TV.Broadcast.TVService.Types
{
    /// <summary>
    /// This enumerator defines TVService Text Type
    /// </summary>
    /// <since_tizen>9</since_tizen>
    public enum ETextType
    {
        TEXT_TYPE_TITLE = 0, /**< Text Type Title */
        TEXT_TYPE_EXTENDED_TEXT, /**< Text type Extended Text */
        TEXT_TYPE_DESCRIPTOR_RAW_DATA, /**< Text type Descriptor Raw Data */
        TEXT_TYPE_SOURCE_NAME, /**< Text type Source Name */
        TEXT_TYPE_GUIDANCE_DESC, /**< Text type Guidance Desc */
        MAX_TEXT_TYPE, /**< Max text type */
    }
}
