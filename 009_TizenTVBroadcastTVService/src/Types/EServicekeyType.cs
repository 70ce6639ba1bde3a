using System;

namespace Tizen.TV.Broadcast.TVService.Types
{
    /// <summary>
    /// This enumerator defines TVService Key Type
    /// </summary>
    /// <since_tizen>9</since_tizen>
    public enum EServicekeyType
    {
        TYPE_ONID_TSID_SID = 0x00, /**< ONID TSID SID Key Type */
        TYPE_ONID_SID, /**< ONID SID Key Type */
        TYPE_PTC_SID, /**< PTC SID key Type */
        TYPE_ONID_TSID_SID_SNAME, /**< ONID TSID SID SNAME key Type */
        TYPE_VSID, /**< VSID Key Type */
        TYPE_ATSC, /**< ATSC Key Type */
        TYPE_MAX, /**< MAX Key Type */
        TYPE_ONID_TSID_SID_LCN, /**< ONID TSID SID_LCN Key Type */
    }
}
