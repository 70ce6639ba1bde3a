/*
 * Playback call codes; the _NEW entries repeat the first three in the same order, so
 * FC_DESTROY_NEW is 3.
 */
namespace Tizen.TV.Broadcast.TVService.API.FunctionCode
{
    public enum EFunctionCode_IPlayback
    {
        FC_DESTROY,
        FC_CONTROLPLAYBACK,
        FC_PIPELINEACTIVATE,
        FC_DESTROY_NEW,
        FC_CONTROLPLAYBACK_NEW,
        FC_PIPELINEACTIVATE_NEW
    }
}
