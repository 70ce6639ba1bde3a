/*
 * The two PipelineActivate overloads differ only in whether a TSPlaybackData is given; the other
 * calls destroy or control playback.
 */
using System;
using Tizen.TV.Broadcast.TVService.Types;

namespace Tizen.TV.Broadcast.TVService.API.Interface
{
    public interface IPlayback
    {
        int Destroy();
        int PipelineActivate(String uri, TCServiceData serviceData, TSPlaybackData playbackData);
        int PipelineActivate(String uri, TCServiceData serviceData);
        int ControlPlayback(uint inSize, string pInData, uint outSize, string pOutData);
    }
}
