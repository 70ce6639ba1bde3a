/*
 * Two subscription families each hand back an int handle through ref: SubscribeProgram pairs with
 * UnSubscribeProgram, and the list subscriptions pair with UnSubscribeProgramList. MonitoringType
 * reports its value through ref.
 */
using Tizen.TV.Broadcast.TVService.Types;

namespace Tizen.TV.Broadcast.TVService.API.Interface
{
    public interface IProgramSubscriber
    {
        // api for integrated epg
        int SubscribeProgram(TCProgramFilteringItem progItem, ref int handle);

        //method for unSubscribing.
        int UnSubscribeProgram(int handle);

        // Event Delivery API
        int SubscribeProgramListPF(int userParam, ulong serviceId, ESubscribeType type, ref int handle);
        int SubscribeProgramList(int userParam, ulong serviceId, uint startTime, uint duration, ESubscribeType type, ref int handle);
        int UnSubscribeProgramList(int handle);

        int MonitoringType(ref EProgramMonitoringType out_monitoring_type);
    }
}
