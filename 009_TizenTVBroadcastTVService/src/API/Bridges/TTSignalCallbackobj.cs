/*
 * Handler signature for signals that takes type, profile, screen id, signal data and an opaque
 * user object, and returns an int.
 */
using System;
using Tizen.TV.Broadcast.TVService.Types;

namespace Tizen.TV.Broadcast.TVService.API.Bridges
{
    public delegate int TTSignalCallbackobj(ESignalType type, EProfile profile, UInt16 screenid, TSSignalData signaldata, object userdata);
}
