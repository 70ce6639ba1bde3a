/*
 * Starts a sub view from a profile, source and service data; stopping needs only the profile.
 */
using Tizen.TV.Broadcast.TVService.Types;

namespace Tizen.TV.Broadcast.TVService.API.Interface
{
    public interface IMultiView
    {
        int StartSubView(EProfile profile, ESource source, TCServiceData serviceData);
        int StopSubView(EProfile profile);
    }
}
