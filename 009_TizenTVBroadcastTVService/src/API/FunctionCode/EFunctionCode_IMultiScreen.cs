/*
 * Codes 0 to 3 for getting and setting the screen id and for starting or stopping multi-screen
 * mode.
 */
namespace Tizen.TV.Broadcast.TVService.API.FunctionCode
{
    public enum EFunctionCode_IMultiScreen
    {
        FC_GETSCREENID,
        FC_SETSCREENID,
        FC_STARTMULTISCREENMODE,
        FC_STOPMULTISCREENMODE
    }
}
