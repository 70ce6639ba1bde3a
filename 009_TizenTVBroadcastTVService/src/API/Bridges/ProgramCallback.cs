/*
 * Handler signature passing a program change type, its TCProgramData, a user parameter and a
 * handle.
 */
using Tizen.TV.Broadcast.TVService.Types;

namespace Tizen.TV.Broadcast.TVService.API.Bridges
{
    public delegate void ProgramCallback(EProgramChangeType changetype, TCProgramData programdata, int userParam, int handle);
}
