/*
 * Codes for caption subscription (0) and unsubscription (1) on the data subscriber.
 */
namespace Tizen.TV.Broadcast.TVService.API.FunctionCode
{
    public enum EFunctionCode_IDataSubscriber
    {
        FC_SUBSCRIBEFORCAPTION,
        FC_UNSUBSCRIBE
    }
}
