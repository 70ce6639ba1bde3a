/*
 * Contract for reading a BroadCaster value for a given TvMode through a ref argument.
 */
using Tizen.TV.Broadcast.TVService.Types;

namespace Tizen.TV.Broadcast.TVService.API.Interface
{
    public interface IServiceOperatorSpecControl
    {
        int GetBroadcaster(TvMode tvMode, ref BroadCaster broadcaster);
    }
}
