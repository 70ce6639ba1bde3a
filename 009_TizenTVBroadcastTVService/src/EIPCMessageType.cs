/*
 * Numbers the kinds of IPC message, starting at 0 with signals and rising by one per entry.
 */
namespace Tizen.TV.Broadcast.TVService
{
    public enum EIPCMessageType
    {
        //Do not change the order of the list.
        IPC_MESSAGE_SIGNAL = 0,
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
        /// IPC_MESSAGE_MAX is 11, one past the last kind, so its value equals the number of kinds
        /// listed before it.
        /// </summary>
        IPC_MESSAGE_MAX
    }
}
