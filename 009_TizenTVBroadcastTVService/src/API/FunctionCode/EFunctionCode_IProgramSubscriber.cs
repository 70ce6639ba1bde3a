/*
 * Codes 0 to 5 for program and program-list subscription calls, with FC_MONITORINGTYPE last at 5.
 */
namespace Tizen.TV.Broadcast.TVService.API.FunctionCode
{
    public enum EFunctionCode_IProgramSubscriber
    {
        FC_SUBSCRIBEPROGRAM,
        FC_UNSUBSCRIBEPROGRAM,
        FC_SUBSCRIBEPROGRAMLISTPF,
        FC_SUBSCRIBEPROGRAMLIST,
        FC_UNSUBSCRIBEPROGRAMLIST,
        FC_MONITORINGTYPE
    }
}
