/*
 * Declares subscription to signals by ESignalType, optionally with user data and a profile and
 * screen that default to PROFILE_TYPE_MAIN and screen 0.
 */
using Tizen.TV.Broadcast.TVService.Types;

namespace Tizen.TV.Broadcast.TVService.API.Interface
{
    public interface ISignalSubscriber
    {
        int Subscribe(ESignalType type, object pUserData, EProfile profileid = EProfile.PROFILE_TYPE_MAIN, ushort screenid = 0);
        int Subscribe(ESignalType type);
        int Unsubscribe(ESignalType type, EProfile profileid = EProfile.PROFILE_TYPE_MAIN, ushort screenid = 0);
    }
}
