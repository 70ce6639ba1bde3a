using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

using Tizen.TV.ContextAware;

internal static partial class Interop
{
    internal static partial class BridgeAPI
    {
        //Initialize the context-aware service
        [DllImport(Libraries.Bridge, EntryPoint = "CS_InitService")]
        internal static extern bool CS_InitService();

        //Finalize the context-aware service
        [DllImport(Libraries.Bridge, EntryPoint = "CS_FiniService")]
        internal static extern bool CS_FiniService();

        //Set source and Model types
        [DllImport(Libraries.Bridge, EntryPoint = "CS_SetSourceAndModel")]
        internal static extern bool CS_SetSourceAndModel(ContextAwareSrcType SrcType, ContextAwareModelType ModelType);

        //Get source and Model types
        [DllImport(Libraries.Bridge, EntryPoint = "CS_GetSourceAndModel")]
        internal static extern bool CS_GetSourceAndModel(ref ContextAwareSrcType SrcType, ref ContextAwareModelType ModelType);

        //Gets the most watched channel lists
        [DllImport(Libraries.Bridge, EntryPoint = "CS_GetChannelList")]
        internal static extern string CS_GetChannelList(ref int Size);

        //Gets the current channel information
        [DllImport(Libraries.Bridge, EntryPoint = "CS_GetCurrentChannelInfo")]
        internal static extern string CS_GetCurrentChannelInfo();

        //Remove the channel from Most Watched List Manager
        [DllImport(Libraries.Bridge, EntryPoint = "CS_RemoveChannelFromList")]
        internal static extern bool CS_RemoveChannelFromList(int Major, int Minor, ContextAwareSrcExtType SrcExtType);

        //Subscribe Channel Changed information
        [DllImport(Libraries.Bridge, EntryPoint = "CS_RegisterChannelCallback")]
        internal static extern bool CS_RegisterChannelCallback(ChannelChangedCallback Callback, IntPtr UserData);

        //UnSubscribe Channel Changed information
        [DllImport(Libraries.Bridge, EntryPoint = "CS_UnRegisterChannelCallback")]
        internal static extern bool CS_UnRegisterChannelCallback();

        internal delegate void ChannelChangedCallback(ContextAwareEventType EventType, string EventData, int EventSize, IntPtr UserData);
    }
}
