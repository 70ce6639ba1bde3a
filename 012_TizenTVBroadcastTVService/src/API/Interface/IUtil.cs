/*
 * Contract for reading the profile and screen id tied to master audio.
 */
using Tizen.TV.Broadcast.TVService.Types;

namespace Tizen.TV.Broadcast.TVService.API.Interface
{
    public interface IUtil
    {
        int GetMasterAudio(ref Profile profileId, ref int screenId);
    }
}
