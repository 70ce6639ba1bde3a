/*
 * Contract for finding, counting, inserting and deleting services selected by a CriteriaHelper.
 * FindService defaults onlyStored to true and DeleteServiceList defaults forceDelete to false.
 */
using System.Collections.Generic;
using Tizen.TV.Broadcast.TVService.Types;
namespace Tizen.TV.Broadcast.TVService.API.Interface
{
    public interface IService
    {
        int FindService(CriteriaHelper criteria, ServiceData service, bool onlyStored = true);
        int GetServiceCount(CriteriaHelper criteria, ref int Count);
        int InsertServiceList(List<ServiceData> services);
        int DeleteServiceList(CriteriaHelper criteria, bool forceDelete = false);
    }
}
