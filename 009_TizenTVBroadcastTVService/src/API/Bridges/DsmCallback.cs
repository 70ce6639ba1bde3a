/*
 * Declares the handler signature that receives one TSDsmMessage per call.
 */
using Tizen.TV.Broadcast.TVService.Types;

namespace Tizen.TV.Broadcast.TVService.API.Bridges
{
    public delegate void DsmCallback(TSDsmMessage dsmMessage);
}
