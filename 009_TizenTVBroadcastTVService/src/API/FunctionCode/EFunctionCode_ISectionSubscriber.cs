/*
 * Codes for subscribing (0), subscribing by filter (1) and unsubscribing (2).
 */
namespace Tizen.TV.Broadcast.TVService.API.FunctionCode
{
    public enum EFunctionCode_ISectionSubscriber
    {
        FC_SUBSCRIBE,
        FC_SUBSCRIBEBYFILTER,
        FC_UNSUBSCRIBE
    }
}
