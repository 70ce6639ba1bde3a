/*
 * Contract for TV-mode state and service navigation. It covers reading and setting the TV mode,
 * fetching the current service, listing and counting services by criteria, and getting the latest
 * RF or TvPlus service id. List, count and current-service queries each have an overload with an
 * explicit TvMode and one without it. The explicit list and count overloads default
 * serviceListType to Displayable, and SetTvModeInfo defaults cacheOnly to false.
 */
using Tizen.TV.Broadcast.TVService.Types;
using System.Collections.Generic;

namespace Tizen.TV.Broadcast.TVService.API.Interface
{
    public interface IServiceNavigation
    {
        int GetTvMode(TvMode TvMode);
        int SetTvModeInfo(TvMode tvMode, bool cacheOnly = false);
        int GetCurrentServiceInfo(TvMode tvMode, CriteriaHelper fetchCriteria, ServiceData service);
        int GetCurrentServiceInfo(CriteriaHelper fetchCriteria, ServiceData service);
        int GetServiceList(CriteriaHelper criteria, List<ServiceData> services, TvMode tvMode, ServiceListType serviceListType = ServiceListType.Displayable, bool includeDefaultCurrent = false);
        int GetServiceList(CriteriaHelper criteria, List<ServiceData> services);
        int GetServiceCount(CriteriaHelper criteria, ref int count, TvMode tvMode, ServiceListType serviceListType = ServiceListType.Displayable);
        int GetServiceCount(CriteriaHelper criteria, ref int count);
        int GetLatestRFService(ref ulong serviceId, TvMode tvMode);
        int GetLatestTvPlusService(ref ulong serviceId, TvMode tvMode);
    }
}
