/*
 * Both Subscribe overloads hand back an int handle through ref that Unsubscribe takes. The
 * extended form adds a service ID and component tag, matching the parameters of ExPESDataCallback.
 */
using System;
using Tizen.TV.Broadcast.TVService.Types;

namespace Tizen.TV.Broadcast.TVService.API.Interface
{
    public delegate void ExPESDataCallback(TSPESData data, ulong serviceId, int componentTag, IntPtr pUserData);
    public interface IPESDataSubscriber
    {
        int Subscribe(PESDataCallback pesDataCallback, IntPtr pUserData, ref int handle);
        int Subscribe(ExPESDataCallback exPesDataCallback, ulong serviceId, int componentTag, IntPtr pUserData, ref int handle);
        int Unsubscribe(int handle);
    }
}
