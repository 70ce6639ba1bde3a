/*
 * Declares a session and stream contract. RequestAttach returns a session handle through its ref
 * parameter, and the object, monitor and context calls take that uint handle. RequestStreamOpen
 * returns a stream handle in the same way, which the stream, event and close calls take. Most
 * requests also carry an IntPtr user value.
 */
using System;
using System.Collections.Generic;
using Tizen.TV.Broadcast.TVService.Types;

namespace Tizen.TV.Broadcast.TVService.API.Interface
{
    public interface IDsm
    {
        /// <summary>
        /// Omitting clearCache passes false; the new handle comes back through sessionHandle.
        /// </summary>
        int RequestAttach(ref uint sessionHandle, List<byte> nsap, EDsmDataServiceType dataServiceType,
                            EDsmAttachType attachType, IntPtr userParam, bool clearCache = false);
        int Detach(uint sessionHandle);
        int RequestObjectLoad(uint sessionHandle, String path, EDsmObjectLoadType loadType, IntPtr userParam);
        int AbortObjectLoad(uint sessionHandle, String path);
        int AddMonitor(uint sessionHandle, String path, IntPtr userParam);
        int DeleteMonitor(uint sessionHandle, String path, IntPtr userParam);
        int RequestObjectName(uint sessionHandle, String parentDirPath,
                                TSDsmObjectLocation objectLocation, IntPtr userParam);

        int GetServiceContextList(uint sessionHandle, ref uint SclCount, List<byte> serviceContextData);
        int GetUserInfoBytes(uint sessionHandle, List<byte> userInfoBytes);

        int RequestStreamOpen(uint sessionHandle, ref uint streamHandle, String path, IntPtr userParam);
        int CloseStream(uint streamHandle);
        int RequestStreamInfo(uint streamHandle, IntPtr userParam);
        int RequestStreamTap(uint streamHandle, IntPtr userParam);
        int RequestEventList(uint streamHandle, IntPtr userParam);
        int SubscribeEvent(uint streamHandle, ushort eventID, IntPtr userParam);
        /// <summary>
        /// Events can be named either by ushort ID or by string, and the UnsubscribeEvent overloads
        /// mirror the same two forms.
        /// </summary>
        int SubscribeEvent(uint streamHandle, string eventName, IntPtr userParam);
        int UnsubscribeEvent(uint streamHandle, ushort eventID);
        int UnsubscribeEvent(uint streamHandle, string eventName);
        int SetServedApplicationProfile(ushort applicationProfile, byte versionMajor, byte versionMinor, byte versionMicro);

    }
}
