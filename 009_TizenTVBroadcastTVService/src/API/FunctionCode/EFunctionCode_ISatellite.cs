/*
 * Codes 0 to 9 for satellite and transponder lookup, position setting, user transponder edits,
 * reset and database update checks.
 */
namespace Tizen.TV.Broadcast.TVService.API.FunctionCode
{
    public enum EFunctionCode_ISatellite
    {
        FC_FINDSATELLITELIST,
        FC_FINDSATELLITE,
        FC_SETSATELLITEPOSITION,
        FC_FINDTRANSPONDERLIST,
        FC_FINDTRANSPONDER,
        FC_ADDUSERTRANSPONDER,
        FC_REMOVEUSERTRANSPONDER,
        FC_RESET,
        FC_CHECKDBUPDATED,
        FC_CONFIRMDBUPDATE
    }
}
