/*
 * Codes 0 to 2 for reading RRS and for reading or setting its lock.
 */
namespace Tizen.TV.Broadcast.TVService.API.FunctionCode
{
    public enum EFunctionCode_IRatingSystem
    {
        FC_GETRRS,
        FC_GETRRSLOCK,
        FC_SETRRSLOCK
    }
}
