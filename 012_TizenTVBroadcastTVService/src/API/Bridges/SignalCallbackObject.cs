/*
 * Declares the callback signature through which subscribed signals are delivered to a caller.
 */
using Tizen.TV.Broadcast.TVService.Types;
namespace Tizen.TV.Broadcast.TVService.API.Bridges
{
    public delegate int SignalCallbackObject(SignalType type, Profile profile, ushort screenid, SignalData signaldata, object userdata);
}
