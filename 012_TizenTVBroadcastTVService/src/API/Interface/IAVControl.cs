/*
 * Contract for reading the current audio language and track index, and for muting video or audio,
 * optionally with a MuteMode.
 */
using Tizen.TV.Broadcast.TVService.Types;

namespace Tizen.TV.Broadcast.TVService.API.Interface
{
    public interface IAVControl
    {
        int GetCurrentAudioInfo(ref LanguageCode langCode, ref int index);
        int MuteVideo(int onoff);
        int MuteAudio(int onoff);
        int MuteVideo(int onoff, MuteMode muteMode);
        int MuteAudio(int onoff, MuteMode muteMode);
    }
}
