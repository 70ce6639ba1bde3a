/*
 * PES data subscriber call codes; FC_SUBSCRIBE_2 follows FC_UNSUBSCRIBE, so it is 2, not 1.
 */
namespace Tizen.TV.Broadcast.TVService.API.FunctionCode
{
    public enum EFunctionCode_IPESDataSubscriber
    {
        FC_SUBSCRIBE,
        FC_UNSUBSCRIBE,
        FC_SUBSCRIBE_2
    }
}
