/*
 * Two codes numbered implicitly by order: FC_SUBSCRIBE is 0 and FC_UNSUBSCRIBE is 1.
 */
namespace Tizen.TV.Broadcast.TVService.API.FunctionCode
{
    public enum EFunctionCode_ISignalSubscriber : int
    {
        FC_SUBSCRIBE,
        FC_UNSUBSCRIBE,

    }
}
