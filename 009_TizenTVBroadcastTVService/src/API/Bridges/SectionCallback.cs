/*
 * Handler signature receiving a completion flag, a 16-bit length, string data and a user
 * parameter.
 */
using System;
using Tizen.TV.Broadcast.TVService.Types;

namespace Tizen.TV.Broadcast.TVService.API.Bridges
{
    public delegate void SectionCallback(bool isDone, UInt16 length, string pData, int userParam);
}
