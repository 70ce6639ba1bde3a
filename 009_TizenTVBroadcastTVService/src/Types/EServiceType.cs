using System;

namespace Tizen.TV.Broadcast.TVService.Types
{
    /// <summary>
    /// This enumerator defines type of service.
    /// </summary>
    /// <since_tizen>9</since_tizen>
    public enum EServiceType
    {
        SERVICE_TYPE_UNKNOWN = -1, /**< Invalid Service Type */
        SERVICE_TYPE_TV = 0x01, /**< TV Service */
        SERVICE_TYPE_RADIO, /**< Radio Service */
        SERVICE_TYPE_OTHER, /**< Other Service */
        SERVICE_TYPE_EXT, /**< Ext Service */
    }
}
