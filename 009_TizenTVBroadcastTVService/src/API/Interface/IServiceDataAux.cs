/*
 * Reads per-service component data: audio, audio description, teletext, hybrid subtitles, ISDB
 * text and raw components. Lists are read in two steps: a SizeOf call reports the count through
 * ref uint, and the matching Get call takes a uint index into it. Components can also be fetched
 * by PID, by tag or all at once. Access flags come back through ref bool.
 */
using System.Collections.Generic;
using Tizen.TV.Broadcast.TVService.Types;

namespace Tizen.TV.Broadcast.TVService.API.Interface
{
    public interface IServiceDataAux
    {
        int SizeOfAudio(ulong serviceId, ref uint size);

        int GetAudio(ulong serviceId, uint index, TSAudio audio);

        /// <summary>
        /// Picks one audio entry without an index, unlike GetAudio.
        /// </summary>
        int GetPreferredAudio(ulong serviceId, TSAudio audio);

        int CheckAudioDescription(ulong serviceId, ref bool exists);

        int SizeOfAudioDescription(ulong serviceId, ref uint size);

        int GetAudioDescription(ulong serviceId, uint index, TSAudio audioDesc);

        int SizeOfTTX(ulong serviceId, ref uint size);

        int GetTTX(ulong serviceId, uint index, TSTTX ttx);

        int SizeOfHybridSBT(ulong serviceId, ref uint size);

        /// <summary>
        /// Returns the subtitle's language through ref alongside the hybrid SBT.
        /// </summary>
        int GetHybridSBT(ulong serviceId, uint index, ref ELanguageCode language, TSHybridSBT hybridSbt);

        /// <summary>
        /// Looks up a component by ushort PID, while GetComponentByTag uses a byte tag.
        /// </summary>
        int GetComponentByPid(ulong serviceId, ushort pid, TSComponent component);

        int GetComponentByTag(ulong serviceId, byte tag, TSComponent component);

        int GetAllComponents(ulong serviceId, List<TSComponent> components);

        int CheckHardOfHearingSBT(ulong serviceId, ref bool exists);

        /// <summary>
        /// ISDB text counts and entries are further keyed by EISDBTextType, so the same mode must
        /// be passed to both SizeOfISDBText and GetISDBText.
        /// </summary>
        int SizeOfISDBText(ulong serviceId, EISDBTextType mode, ref uint size);

        int GetISDBText(ulong serviceId, EISDBTextType mode, uint index, TSISDBText isdbText);

        int GetPreferredHybridSBT(ulong serviceId, ref ELanguageCode language, TSHybridSBT hybridSbt);

        int ReturnChannelAccessAllowed(ulong serviceId, ref bool result);

        int InteractiveServiceAllowed(ulong serviceId, ref bool result);
    }
}
