/*
 * Enumerates DFC states, with DFC_UNKNOWN at -1 below the named values 0 through 3.
 */
namespace Tizen.TV.Broadcast.TVService.Types
{
    public enum EDFC
    {
        DFC_UNKNOWN = -1,
        DFC_NONE = 0,
        DFC_CCO = 1,
        DFC_LB_16_9 = 2,
        DFC_LB_14_9 = 3,
    }
}
