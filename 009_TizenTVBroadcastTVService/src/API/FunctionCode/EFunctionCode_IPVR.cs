/*
 * PVR call codes: destroy is 0, control recording is 1 and pipeline activate is 2.
 */
namespace Tizen.TV.Broadcast.TVService.API.FunctionCode
{
    public enum EFunctionCode_IPVR
    {
        FC_DESTROY,
        FC_CONTROLRECORDING,
        FC_PIPELINEACTIVATE
    }
}
