/*
 * Declares counter operations on three counts: the main count, a Ready count and a Help count.
 * Each count's current value is read back through a ref int argument, and the Help count has only
 * a getter.
 */
namespace Tizen.TV.Broadcast.TVService.API.Interface
{
    public interface IReferenceCount
    {
        int IncreaseCount();
        int DecreaseCount();
        int ClearReferenceCount();
        int AddReferenceCount();
        int ReleaseReferenceCount();
        int GetReferenceCount(ref int value);
        int AddReferenceCountReady();
        int ReleaseReferenceCountReady();
        int GetReferenceCountReady(ref int value);
        int GetReferenceCountHelp(ref int value);
    }
}
