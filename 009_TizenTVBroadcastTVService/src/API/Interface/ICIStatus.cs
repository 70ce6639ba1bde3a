/*
 * Two setters, each taking one status structure and returning an int.
 */
using Tizen.TV.Broadcast.TVService.Types;

namespace Tizen.TV.Broadcast.TVService.API.Interface
{
    public interface ICIStatus
    {
        int SetGeneralStatus(TSCIMStatusInfo cimStatusInfo);
        int SetHostControlStatus(TSCIMStatusHostControl cimHostControlStatus);
    }
}
