/*
 * Rating call codes: get info is 0, set data is 1 and get data is 2.
 */
namespace Tizen.TV.Broadcast.TVService.API.FunctionCode
{
    public enum EFunctionCode_IRating
    {
        FC_GETRATINGINFO,
        FC_SETRATINGDATA,
        FC_GETRATINGDATA
    }
}
