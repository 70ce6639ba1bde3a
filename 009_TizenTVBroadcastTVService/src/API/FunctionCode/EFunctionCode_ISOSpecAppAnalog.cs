/*
 * Single call code, FC_T_GET, equal to 0.
 */
namespace Tizen.TV.Broadcast.TVService.API.FunctionCode
{
    public enum EFunctionCode_ISOSpecAppAnalog
    {
        FC_T_GET
    }
}
