/*
 * Declares one method that reports a reference count and takes its argument by reference.
 */
namespace Tizen.TV.Broadcast.TVService.API.Interface
{
    public interface IReferenceCount
    {
        int GetReferenceCount (ref int value);
    }
}
