/*
 * Holds the single IConfigApp call code, FC_T_GET, with value 0.
 */
namespace Tizen.TV.Broadcast.TVService.API.FunctionCode
{
    public enum EFunctionCode_IConfigApp
    {
        FC_T_GET
    }
}
