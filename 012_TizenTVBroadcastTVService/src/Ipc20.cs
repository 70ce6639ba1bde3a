/*
 * Declares the message kinds used for inter-process messaging and a callback signature taking an
 * integer message id and a raw unmanaged pointer.
 */
using System;
using Tizen.TV.Broadcast.TVService.API.Interface;
using Tizen.TV.Broadcast.TVService.Core;
using Tizen.TV.Broadcast.TVService.Types;

namespace Tizen.TV.Broadcast.TVService
{
    public enum EIPCMessageType 
    {
		IPC_MESSAGE_SIGNAL,
		IPC_MESSAGE_PIPELINE_EVENT,
		IPC_MESSAGE_DATA,
		IPC_MESSAGE_PROGRAM,
		IPC_MESSAGE_SECTION,
		IPC_MESSAGE_TEXTDATA,
		IPC_MESSAGE_DSM,
		IPC_MESSAGE_COPY_PROTECTION,
		IPC_MESSAGE_PESDATA,
		IPC_MESSAGE_EXPESDATA,
		IPC_MESSAGE_HT,
		/// <summary>
		/// IPC_MESSAGE_MAX equals 11, the number of members declared before it.
		/// </summary>
		IPC_MESSAGE_MAX
    }
    
    public delegate void IPCCallbackFunction(int messageid, IntPtr data);
    
}
