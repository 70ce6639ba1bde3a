/*
 * Codes for starting (0) and stopping (1) a sub view.
 */
namespace Tizen.TV.Broadcast.TVService.API.FunctionCode
{
    public enum EFunctionCode_IMultiView
    {
        FC_STARTSUBVIEW,
        FC_STOPSUBVIEW
    }
}
