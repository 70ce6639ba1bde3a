/*
 * Declares the service navigation contract. It covers selecting a service (full, quiet,
 * non-destructive or cache-only) and tuning. It also covers choosing the TV mode, and reading and
 * storing current, previous and default service info. Finally it covers stepping to the next,
 * previous or optimum service under a TCCriteriaHelper. Every member returns an int. Other results
 * come back through ref parameters, or through TCServiceData and List objects the caller passes
 * in. Many queries come in pairs, one with an explicit TSTvMode and one without, and an
 * implementer must supply both.
 */
using System.Collections.Generic;
using Tizen.TV.Broadcast.TVService.Types;

namespace Tizen.TV.Broadcast.TVService.API.Interface
{
    public interface IServiceNavigation
    {
        /// <summary>
        /// These optional defaults apply only when a call goes through IServiceNavigation. A call
        /// made on the implementing class type uses that class's own defaults, so the two can
        /// differ.
        /// </summary>
        int SetService(ulong serviceId, EServiceChangeDirection changeDirection = EServiceChangeDirection.SERVICE_CHANGE_DIRECTION_NONE, bool cacheOnly = false, string appID = "");
        int GetQuietServiceInfo(TCCriteriaHelper fetchCriteria, TCServiceData service);
        int SetQuietService(ulong serviceId);
        int SetQuietServiceNonDestructive(ulong serviceId);
        int TuneAlone(TSScanChannel tuneParams, string appID = "");
        int TuneForFeedingSI(TSScanChannel tuneParams, string appID = "");
        int GetTvMode(TSTvMode tsTvMode);
        int GetAvailableTvModes(List<TSTvMode> tvModes);
        int SetTvMode(TSTvMode tvMode, string appID = "");
        int SetTvModeInfo(TSTvMode tvMode, bool cacheOnly = false);
        int ResetCurrentTvModeInfo();
        int ResetCurrentServiceInfo();
        int ResetPreviousServiceInfo();
        int ResetServiceInfo(TSTvMode tvMode);
        int SetCurrentServiceInfo(TSTvMode tvMode, ulong service);
        int GetCurrentServiceInfo(TSTvMode tvMode, TCCriteriaHelper fetchCriteria, TCServiceData service);
        int GetCurrentServiceInfo(TCCriteriaHelper fetchCriteria, TCServiceData service);
        int SetPreviousServiceInfo(TSTvMode tvMode, ulong service);
        int GetPreviousServiceInfo(TSTvMode tvMode, ref ulong service);
        int CheckService(ulong service);
        int SetServiceWithoutChangingServiceInfo(ulong service);
        int SetServiceWithoutChangingPreviousServiceInfo(ulong service);
        int GetNextService(TCCriteriaHelper policy, ulong referenceServiceId, TCServiceData service, TSTvMode tvMode);
        int GetNextService(TCCriteriaHelper policy, ulong referenceServiceId, TCServiceData service);
        int GetPreviousService(TCCriteriaHelper policy, ulong referenceServiceId, TCServiceData service, TSTvMode tvMode);
        int GetPreviousService(TCCriteriaHelper policy, ulong referenceServiceId, TCServiceData service);
        int GetOptimumService(TCCriteriaHelper policy, TCServiceData service, TSTvMode tvMode);
        int GetOptimumService(TCCriteriaHelper policy, TCServiceData service);
        int SetNextService(TCCriteriaHelper criteria);
        int SetNextService(TCCriteriaHelper criteria, TCServiceData outService);
        int SetPreviousService(TCCriteriaHelper criteria);
        int SetPreviousService(TCCriteriaHelper criteria, TCServiceData outService);
        int SetOptimumService(TCCriteriaHelper criteria);
        int SetOptimumService(TCCriteriaHelper criteria, TCServiceData outService);
        int GetServiceList(TCCriteriaHelper criteria, List<TCServiceData> services, TSTvMode tvMode, EServiceListType serviceListType = EServiceListType.SERVICE_LIST_DISPLAYABLE, bool includeDefaultCurrent = false);
        int GetServiceList(TCCriteriaHelper criteria, List<TCServiceData> services);
        /// <summary>
        /// count is a ref parameter, so the caller must assign it before the call. The same holds
        /// for every ref output in this interface.
        /// </summary>
        int GetServiceCount(TCCriteriaHelper criteria, ref int count, TSTvMode tvMode, EServiceListType serviceListType = EServiceListType.SERVICE_LIST_DISPLAYABLE);
        int GetServiceCount(TCCriteriaHelper criteria, ref int count);
        int GetStartService(ref ulong serviceId, ref ESource source);
        int GetDefaultServiceInfo(TSTvMode tvMode, ref ulong service);
        int SetServiceNonDestructive(ulong serviceId);
        int SetDTVMode(EDTVModeType mode, bool enable);
        int SetVideoPID(ushort video_pid, EVideoEncodeType vEncType, ushort pcr_pid);
        int SetAudioPID(ushort audio_pid, EAudioEncodeType aEncType);
        /// <summary>
        /// The answer comes back in result, separate from the int return, so callers need to check
        /// both.
        /// </summary>
        int NonDestructiveTuneAllowed(ulong serviceId1, ulong serviceId2, ref bool result);
        int StartSatelliteSetting();
        int StopSatelliteSetting();
        int GetDynamicSIState(ref bool active);
        int SetDynamicSIState(bool active);
        /// <summary>
        /// Callers that omit serviceId pass 0xFFFFFFFFFFFFFFFF, which is ulong.MaxValue, so the
        /// implementation cannot tell an explicit MaxValue from an omitted argument.
        /// </summary>
        int TuneBarkerChannel(ulong serviceId = 0xFFFFFFFFFFFFFFFF);
    }
}
