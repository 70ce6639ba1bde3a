/*
 * Numbers the two ICIStatus calls: setting general status is 0 and setting host control status is
 * 1.
 */
namespace Tizen.TV.Broadcast.TVService.API.FunctionCode
{
    public enum EFunctionCode_ICIStatus
    {
        FC_SETGENERALSTATUS,
        FC_SETHOSTCONTROLSTATUS
    }
}
