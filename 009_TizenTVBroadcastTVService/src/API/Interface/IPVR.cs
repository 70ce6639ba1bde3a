/*
 * Three recording calls; GetId returns a profile and a sub ID through ref parameters.
 */
using System;
using Tizen.TV.Broadcast.TVService.Types;

namespace Tizen.TV.Broadcast.TVService.API.Interface
{
    public interface IPVR
    {
        int Destroy();
        int ControlRecording(uint inSize, String pInData, ref uint outSize, String pOutData);
        int GetId(ref EProfile profileId, ref ushort subId);
    }
}
