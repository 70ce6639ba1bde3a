/*
 * Owns one native IPC connection handle and forwards each operation to the native library with
 * that handle as the first argument. The constructor creates the handle. Match rules and callback
 * functions control which incoming messages are delivered and to whom. Call and CallAsync send a
 * function code with marshaled buffers to a named interface. Destroy releases the handle, so it is
 * the last call to make.
 */
using System;
using System.Runtime.InteropServices;

using Tizen.TV.Broadcast.TVService.Core;
using Tizen.TV.Broadcast.TVService.Types;
using Tizen.TV.Broadcast.TVService.Library;



namespace Tizen.TV.Broadcast.TVService
{
    /// <summary>
    /// The interface between the C and C# code
    /// </summary>
    public class TVServiceAPIConnection
    {
		/// <summary>
		/// Native connection handle from TCIPCConnection_Create; every wrapper method passes it
		/// unchanged.
		/// </summary>
		private IntPtr handle;
		private string interfaceName;
		private string objectName;
		/// <summary>
		/// The three constructor arguments are stored, but the methods below use only handle; Call
		/// and CallAsync take their interface name as a parameter instead of reading interfaceName.
		/// </summary>
		private bool setupWithMainLoop;


		[DllImport(Library.Library.TVSlibTVSFile, EntryPoint = "TCIPCConnection_Create")]
        static extern IntPtr TCIPCConnection_Create(string signalInterfaceName, string signalObjectName, bool setupWithMainLoop);

        [DllImport(Library.Library.TVSlibTVSFile, EntryPoint = "TCIPCConnection_Destroy")]
        static extern void TCIPCConnection_Destroy(IntPtr handle);

        [DllImport(Library.Library.TVSlibTVSFile, EntryPoint = "TCIPCConnection_AddMatchRule")]
        static extern bool TCIPCConnection_AddMatchRule(IntPtr handle, EIPCMessageType type, int messageId, Profile profileId, ushort screenId);

        [DllImport(Library.Library.TVSlibTVSFile, EntryPoint = "TCIPCConnection_RemoveMatchRule")]
        static extern bool TCIPCConnection_RemoveMatchRule(IntPtr handle, EIPCMessageType type, int messageId, Profile profileId, ushort screenId);

        [DllImport(Library.Library.TVSlibTVSFile, EntryPoint = "TCIPCConnection_Call")]
        static extern bool TCIPCConnection_Call(IntPtr handle, string interfaceName, short functionCode, IntPtr inputDataHandle, IntPtr outputDataHandle);

        [DllImport(Library.Library.TVSlibTVSFile, EntryPoint = "TCIPCConnection_CallAsync")]
        static extern bool TCIPCConnection_CallAsync(IntPtr handle, string interfaceName, short functionCode, IntPtr inputDataHandle);

        [DllImport(Library.Library.TVSlibTVSFile, EntryPoint = "TCIPCConnection_WaitForCreateInterface")]
        static extern bool TCIPCConnection_WaitForCreateInterface(IntPtr handle, string interfaceName);

        [DllImport(Library.Library.TVSlibTVSFile, EntryPoint = "TCPIConnection_SetCallbackFunction")]
        static extern void TCPIConnection_SetCallbackFunction(IntPtr handle, EIPCMessageType type, IPCCallbackFunction functionCB);

        [DllImport(Library.Library.TVSlibTVSFile, EntryPoint = "TCPIConnection_UnsetCallbackFunction")]
        static extern void TCPIConnection_UnsetCallbackFunction(IntPtr handle, EIPCMessageType type, IPCCallbackFunction functionCB);

        public TVServiceAPIConnection(string interfaceName, string objectName, bool setupWithMainLoop)
        {
            this.interfaceName = interfaceName;
            this.objectName = objectName;
            this.setupWithMainLoop = setupWithMainLoop;
            this.handle = TCIPCConnection_Create(interfaceName, objectName, setupWithMainLoop);
        }

        public void Destroy()
        {
            TCIPCConnection_Destroy(handle);
        }

        /// <summary>
        /// The rule is built from the message type and id plus the handle's profileId and subId,
        /// with subId passed as the native screen id; RemoveMatchRule takes the same values to undo
        /// it.
        /// </summary>
        public bool AddMatchRule(EIPCMessageType type, int messageId, TVSHandle tvsHandle)
        {
            return TCIPCConnection_AddMatchRule(handle, type, messageId, tvsHandle.profileId, tvsHandle.subId);
        }

        public bool RemoveMatchRule(EIPCMessageType type, int messageId, TVSHandle tvsHandle)
        {
            return TCIPCConnection_RemoveMatchRule(handle, type, messageId, tvsHandle.profileId, tvsHandle.subId);
        }

        /// <summary>
        /// Passes both buffers by their native handles and returns the native result as a bool;
        /// both MessageBuffer objects must be non-null, since their Handle is read here.
        /// </summary>
        public bool Call(string interfaceName, short functionCode, MessageBuffer inputData, MessageBuffer outputData)
        {
            return TCIPCConnection_Call(handle, interfaceName, functionCode, inputData.Handle, outputData.Handle);
        }

        /// <summary>
        /// Sends only inputData, with no output buffer, so no reply data comes back; only the bool
        /// result is returned.
        /// </summary>
        public bool CallAsync(string interfaceName, short functionCode, MessageBuffer inputData)
        {
            return TCIPCConnection_CallAsync(handle, interfaceName, functionCode, inputData.Handle);
        }

        /// <summary>
        /// The bridge constructors call this before their instance is stored, so the first Instance
        /// call on each bridge waits here.
        /// </summary>
        public bool WaitForCreateInterface(string interfaceName)
        {
            return TCIPCConnection_WaitForCreateInterface(handle, interfaceName);
        }

        /// <summary>
        /// The delegate is marshaled to a native function pointer for the given message type;
        /// UnsetCallbackFunction takes the same type and delegate.
        /// </summary>
        public void SetCallbackFunction(EIPCMessageType type, IPCCallbackFunction functionCB)
        {
            TCPIConnection_SetCallbackFunction(handle, type, functionCB);
        }

        public void UnsetCallbackFunction(EIPCMessageType type, IPCCallbackFunction functionCB)
        {
            TCPIConnection_UnsetCallbackFunction(handle, type, functionCB);
        }
    }
}
