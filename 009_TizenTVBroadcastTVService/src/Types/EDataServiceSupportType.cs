/*
 * Lists the data service kinds supported, with 0 meaning none and the six kinds numbered 1 to 6.
 */
namespace Tizen.TV.Broadcast.TVService.Types
{
    public enum EDataServiceSupportType
    {
        DATA_SERVICE_NOT_SUPPORTED = 0,
        SUPPORT_MHEG = 1,
        SUPPORT_MHP = 2,
        SUPPORT_GINGA = 3,
        SUPPORT_BML = 4,
        SUPPORT_HBBTV = 5,
        SUPPORT_DTMB_I = 6
    }
}
