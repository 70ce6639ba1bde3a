/*
 * Contract for switching the input Source, optionally to a service id, with appID defaulting to
 * empty. It also reads the current source and its state, and checks the status of several sources
 * at once.
 */
using System.Collections.Generic;
using Tizen.TV.Broadcast.TVService.Types;

namespace Tizen.TV.Broadcast.TVService.API.Interface
{
    public interface ISourceControl
    {
        int SetSource(Source sourcetype, string appID = "");
        int SetSource(Source sourcetype, ulong serviceid, string appID = "");
        int GetCurrentSourceInfo(ref Source source);
        int GetSourceState(ref SourceState sourceState);
        int CheckSourceStatus(List<Source> sources, ref SortedDictionary<Source, SourceStatus> status);
    }
}
