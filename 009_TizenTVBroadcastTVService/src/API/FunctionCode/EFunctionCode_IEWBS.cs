/*
 * Single call code, FC_GETEWBSDATA, with value 0.
 */
namespace Tizen.TV.Broadcast.TVService.API.FunctionCode
{
    public enum EFunctionCode_IEWBS
    {
        FC_GETEWBSDATA
    }
}
