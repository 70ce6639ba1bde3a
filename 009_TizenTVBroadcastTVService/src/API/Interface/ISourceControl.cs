/*
 * Declares input source control: switching the source, optionally straight to a service, and
 * reading the current and previous source and the source state. It also covers checking plug and
 * lock status, source and HDMI monitoring, and live TV show readiness. Results come back through
 * ref parameters or through a List the caller passes in.
 */
using System.Collections.Generic;
using Tizen.TV.Broadcast.TVService.Types;

namespace Tizen.TV.Broadcast.TVService.API.Interface
{
    public interface ISourceControl
    {
        int SetSource(ESource sourcetype, string appID = "");
        int SetSource(ESource sourcetype, ulong serviceid, string appID = "");
        int SetSHMSinkAttribute(TVSHMSinkAttr attribute);
        int DeactivateSource();
        int GetCurrentSourceInfo(ref ESource source);
        int GetPreviousSourceInfo(ref ESource source);
        int TVServiceStop();
        int GetSourceState(ref ESourceState sourceState);
        int CheckExtSourcePlugged(ESource sourceType, ref bool check);
        int SourceLockStatus(ref bool lockStatus);
        int ResetCurrentSourceInfo();
        int LiveTvShowReady();
        int LiveTvShowClose();
        int IsActive(ref bool result);
        int GetAvailableSources(List<ESource> availableSources);
        /// <summary>
        /// status is passed by ref, so an implementation may fill the caller's dictionary or
        /// replace it with a new one. Entries are kept sorted by ESource key.
        /// </summary>
        int CheckSourceStatus(List<ESource> sources, ref SortedDictionary<ESource, ESourceStatus> status);
        int StartSourceMonitoring(ESource source);
        int StopSourceMonitoring(ESource source);
        int StartHDMIAnalysis(ESource source);
        int StopHDMIAnalysis(ESource source);
        int PrepareLFDSoundOnVideoCall(bool enable);
    }
}
