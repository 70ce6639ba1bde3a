/*
 * Reads analog spec values by tag into a caller-chosen ref T, returning bool.
 */
using Tizen.TV.Broadcast.TVService.Types;

namespace Tizen.TV.Broadcast.TVService.API.Interface
{
    public interface ISOSpecAppAnalog
    {
        bool Get<T>(ESOSpecAnalogTag tag, ref T value);
    }
}
