/*
 * One call that hands back five values at once, all through ref parameters, and returns an int.
 */
using System;
using Tizen.TV.Broadcast.TVService.Types;

namespace Tizen.TV.Broadcast.TVService.API.Interface
{
    public interface IEWBS
    {
        int GetEWBSData(ref Byte packageId, ref EDisasterStatus disasterStatus,
            ref EDisasterCode disasterCode, ref UInt32 areaCode, ref String areaDescription);
    }
}
