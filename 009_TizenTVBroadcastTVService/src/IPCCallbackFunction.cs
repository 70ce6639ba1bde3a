/*
 * Handler signature receiving a message id and a raw native data pointer.
 */
namespace Tizen.TV.Broadcast.TVService
{
    public delegate void IPCCallbackFunction(int messageid, System.IntPtr data);
}
