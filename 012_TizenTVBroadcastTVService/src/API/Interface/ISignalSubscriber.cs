/*
 * Contract for subscribing to a SignalType, optionally with user data, a Profile that defaults to
 * Main, and screen 0.
 */
using Tizen.TV.Broadcast.TVService.Types;

namespace Tizen.TV.Broadcast.TVService.API.Interface
{
    public interface ISignalSubscriber
    {
        int Subscribe(SignalType type, object pUserData, Profile profileid = Profile.Main, ushort screenid = 0);
        int Subscribe(SignalType type);
    }
}
