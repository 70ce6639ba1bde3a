/*
 * REF_EITAUDIO_NONE is 0, and the other three follow as 1 to 3.
 */
namespace Tizen.TV.Broadcast.TVService.Types
{
    public enum ERefEitAudioInfo{
        REF_EITAUDIO_NONE = 0,
        REF_EITAUDIO_BR,
        REF_EITAUDIO_NZ,
        REF_EITAUDIO_SKYD,
    };
}
