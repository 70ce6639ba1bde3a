/*
 * Subscribing hands back an int handle through ref for Unsubscribe; the callback and the subscribe
 * call each carry an IntPtr user value.
 */
using System;
using Tizen.TV.Broadcast.TVService.Types;

namespace Tizen.TV.Broadcast.TVService.API.Interface
{
    public delegate void CaptionCallback(TSCaption caption, IntPtr pUserData);

    public interface IDataSubscriber
    {
        int SubscribeForCaption(CaptionCallback captionCallback, IntPtr pUserData, ref int handle);
        int Unsubscribe(int handle);
    }
} 
