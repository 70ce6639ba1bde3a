/*
 * Per-service auxiliary data: each Size method reports a count through a ref argument, and the
 * matching Get method reads one entry by index.
 */
using Tizen.TV.Broadcast.TVService.Types;
namespace Tizen.TV.Broadcast.TVService.API.Interface
{
    public interface IServiceDataAux
    {
        int SizeOfAudio(ulong serviceId, ref uint size);
        int GetAudio(ulong serviceId, uint index, AudioInformation audio);
        int SizeOfHybridSBT(ulong serviceId, ref uint size);
        int GetHybridSBT(ulong serviceId, uint index, ref LanguageCode language, HybridSBT hybridSbt);
    }
}
