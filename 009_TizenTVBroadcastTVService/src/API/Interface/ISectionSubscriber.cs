/*
 * Subscribes by section criteria or by filter criteria, returning an int handle through ref that
 * Unsubscribe later takes. userParam is an int passed alongside each subscription.
 */
using Tizen.TV.Broadcast.TVService.Types;

namespace Tizen.TV.Broadcast.TVService.API.Interface
{
    public interface ISectionSubscriber
    {
        int Subscribe(int userParam, TCSectionCriteriaHelper criteria, ref int handle);

        int SubscribeByFilter(int userParam, TCSectionFilterCriteriaHelper filterCriteria, ref int handle);

        int Unsubscribe(int handle);
    }
}
