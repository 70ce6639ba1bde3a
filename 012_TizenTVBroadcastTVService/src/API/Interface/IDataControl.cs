/*
 * Contract for reading the current caption data mode through a ref argument.
 */
using Tizen.TV.Broadcast.TVService.Types;

namespace Tizen.TV.Broadcast.TVService.API.Interface
{
    public interface IDataControl
    {
        int GetCaptionDataMode(ref CaptionDataMode mode);
    }
}
