/*
 * Wraps one native IPC connection handle from libtvs-api.so, which the constructor creates and
 * Destroy releases. Each public method passes the stored handle and its own arguments to one
 * native entry point and returns that entry point's result unchanged. Match rules and callbacks
 * are both keyed by an EIPCMessageType. Call sends an input buffer and also passes an output
 * buffer's handle, while CallAsync passes only the input buffer. In TVServiceAPI, one instance is
 * built lazily with setupWithMainLoop true and shared by every bridge's InitTVSConnection.
 */
using System;
using System.Runtime.InteropServices;
using System.Linq;
using Tizen.TV.Broadcast.TVService.Core;
using Tizen.TV.Broadcast.TVService.Types;

namespace Tizen.TV.Broadcast.TVService
{
    /// <summary>
    /// This class make an interface between TVService and TVSignal
    /// </summary>
    public class TVServiceAPIConnection
    {
        /// <summary>
        /// Native connection pointer from TCIPCConnection_Create, passed as the first argument to
        /// every other native entry point; only the constructor assigns it.
        /// </summary>
        private IntPtr handle;
        private string interfaceName;
        private string objectName;
        private bool setupWithMainLoop;

        /// <summary>
        /// Each entry point binds to the same absolute library path, so a missing library surfaces
        /// as a DllNotFoundException on the first call, not at class load.
        /// </summary>
        [DllImport("/usr/lib/libtvs-api.so", EntryPoint = "TCIPCConnection_Create")]
        static extern private IntPtr TCIPCConnection_Create(string signalInterfaceName, string signalObjectName, bool setupWithMainLoop);
        [DllImport("/usr/lib/libtvs-api.so", EntryPoint = "TCIPCConnection_Destroy")]
        static extern private void TCIPCConnection_Destroy(IntPtr handle);
        [DllImport("/usr/lib/libtvs-api.so", EntryPoint = "TCIPCConnection_AddMatchRule")]
        static extern private bool TCIPCConnection_AddMatchRule(IntPtr handle, EIPCMessageType type, int messageId, EProfile profileId, ushort screenId);
        [DllImport("/usr/lib/libtvs-api.so", EntryPoint = "TCIPCConnection_RemoveMatchRule")]
        static extern private bool TCIPCConnection_RemoveMatchRule(IntPtr handle, EIPCMessageType type, int messageId, EProfile profileId, ushort screenId);
        [DllImport("/usr/lib/libtvs-api.so", EntryPoint = "TCIPCConnection_Call")]
        static extern private bool TCIPCConnection_Call(IntPtr handle, string interfaceName, short functionCode, IntPtr inputDataHandle, IntPtr outputDataHandle);
        [DllImport("/usr/lib/libtvs-api.so", EntryPoint = "TCIPCConnection_CallAsync")]
        static extern private bool TCIPCConnection_CallAsync(IntPtr handle, string interfaceName, short functionCode, IntPtr inputDataHandle);
        [DllImport("/usr/lib/libtvs-api.so", EntryPoint = "TCIPCConnection_WaitForCreateInterface")]
        static extern private bool TCIPCConnection_WaitForCreateInterface(IntPtr handle, string interfaceName);
        [DllImport("/usr/lib/libtvs-api.so", EntryPoint = "TCPIConnection_SetCallbackFunction")]
        static extern private void TCPIConnection_SetCallbackFunction(IntPtr handle, EIPCMessageType type, IPCCallbackFunction functionCB);
        [DllImport("/usr/lib/libtvs-api.so", EntryPoint = "TCPIConnection_UnsetCallbackFunction")]
        static extern private void TCPIConnection_UnsetCallbackFunction(IntPtr handle, EIPCMessageType type, IPCCallbackFunction functionCB);


        /// <summary>
        /// TVServiceAPI calls this once, under its second lock, so one native connection serves all
        /// bridges.
        /// </summary>
        public TVServiceAPIConnection(string interfaceName, string objectName, bool setupWithMainLoop)
        {
            this.interfaceName = interfaceName;
            this.objectName = objectName;
            this.setupWithMainLoop = setupWithMainLoop;

            this.handle = TCIPCConnection_Create(interfaceName, objectName, setupWithMainLoop);
        }

        /// <summary>
        /// Invoked from TVServiceAPI's finalizer, which then nulls its static reference so a later
        /// m_GetInstance would build a fresh connection.
        /// </summary>
        public void Destroy()
        {
            TCIPCConnection_Destroy(this.handle);
        }

        /// <summary>
        /// Add to TCIPCConnection
        /// </summary>
        /// <param name="type"><see cref="EIPCMessageType"/></param>
        /// <param name="messageId">type of signal</param>
        /// <param name="tvsHandle"><see cref="TVSHandle"/></param>
        /// <returns>True on success, otherwise False</returns>
        public bool AddMatchRule(EIPCMessageType type, int messageId, TVSHandle tvsHandle)
        {
            // TVSHandle.subId is passed in the native screenId slot; TVServiceAPI builds handles
            // from either a screenId or a subId, so both arrive here in the same position.
            return TCIPCConnection_AddMatchRule(this.handle, type, messageId, tvsHandle.profileId, tvsHandle.subId);
        }

        /// <summary>
        /// Remove from TCIPCConnection
        /// </summary>
        /// <param name="type"><see cref="EIPCMessageType"/></param>
        /// <param name="messageId">type of signal</param>
        /// <param name="tvsHandle"><see cref="TVSHandle"/></param>
        /// <returns>True on success, otherwise False</returns>
        public bool RemoveMatchRule(EIPCMessageType type, int messageId, TVSHandle tvsHandle)
        {
            // Uses the same argument mapping as AddMatchRule, so removal takes the type, messageId
            // and handle values that were used to add the rule.
            return TCIPCConnection_RemoveMatchRule(this.handle, type, messageId, tvsHandle.profileId, tvsHandle.subId);
        }


        /// <summary>
        /// Synchronous function call
        /// </summary>
        public bool Call(string interfaceName, short functionCode, MessageBuffer inputData, MessageBuffer outputData)
        {
            // Only the Handle of each MessageBuffer crosses to native code; a null inputData or
            // outputData throws NullReferenceException here before any native call. The
            // interfaceName parameter is sent, not the field stored by the constructor.
            return TCIPCConnection_Call(this.handle, interfaceName, functionCode, inputData.Handle, outputData.Handle);
        }

        /// <summary>
        /// Asynchronous function call
        /// </summary>
        public bool CallAsync(string interfaceName, short functionCode, MessageBuffer inputData)
        {
            // With no output buffer, the caller learns only the native boolean result.
            return TCIPCConnection_CallAsync(this.handle, interfaceName, functionCode, inputData.Handle);
        }

        /// <summary>
        /// Wait until the given interface is created
        /// </summary>
        public bool WaitForCreateInterface(string interfaceName)
        {
            // Sends the method's interfaceName argument; the field of the same name plays no part.
            return TCIPCConnection_WaitForCreateInterface(this.handle, interfaceName);
        }

        /// <summary>
        /// Register the callback
        /// </summary>
        /// <param name="type"><see cref="EIPCMessageType"/></param>
        /// <param name="functionCB">callback object</param>
        public void SetCallbackFunction(EIPCMessageType type, IPCCallbackFunction functionCB)
        {
            // Registration is per message type; UnsetCallbackFunction takes the same type and
            // delegate to remove it.
            TCPIConnection_SetCallbackFunction(this.handle, type, functionCB);
        }

        /// <summary>
        /// Unset the registered callback
        /// </summary>
        /// <param name="type"><see cref="EIPCMessageType"/></param>
        /// <param name="functionCB">callback object</param>
        public void UnsetCallbackFunction(EIPCMessageType type, IPCCallbackFunction functionCB)
        {
            TCPIConnection_UnsetCallbackFunction(this.handle, type, functionCB);
        }
    }
}
