/*
 * Contract for filling a ProgramData with the present program of a service.
 */
using Tizen.TV.Broadcast.TVService.Types;

namespace Tizen.TV.Broadcast.TVService.API.Interface
{
    public interface IServiceGuide
    {
        int GetPresentProgram(ulong serviceId, ProgramData program);
    }
}
