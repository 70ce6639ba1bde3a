/*
 * Switches the digital or analog spec, either by typed values or by a raw int country, and queries
 * current, default and supported broadcasters.
 */
using Tizen.TV.Broadcast.TVService.Types;

namespace Tizen.TV.Broadcast.TVService.API.Interface
{
    public interface ISOSpecControl
    {
        int ChangeDigitalSOSpec(TSTvMode tvMode, EBroadCaster broadcaster);

        int ChangeDigitalSOSpec(int country);

        int ChangeAnalogSOSpec(ECountry country);

        int ChangeAnalogSOSpec(int country);

        int GetBroadcaster(TSTvMode tvMode, ref EBroadCaster broadcaster);

        int GetDefaultBroadcaster(TSTvMode tvMode, ref EBroadCaster broadcaster);

        /// <summary>
        /// When the caller omits country, the value -1 is used; C# inserts that default at each
        /// call site.
        /// </summary>
        int CheckBroadcasterSupported(EBroadCaster broadcaster, ref bool supported, int country = -1);

    }
}
