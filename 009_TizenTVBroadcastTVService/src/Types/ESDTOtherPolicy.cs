/*
 * Policies numbered 0 to 4; SDTOTHER_NOT_USE is 0, so it is the default value.
 */
namespace Tizen.TV.Broadcast.TVService.Types
{
    public enum ESDTOtherPolicy
    {
        SDTOTHER_NOT_USE =  0,
        SDTOTHER_AccordingTo_ALWAYS,
        SDTOTHER_AccordingTo_FINC_POLICY,
        SDTOTHER_AccordingTo_HomingScanOnly,
        SDTOTHER_AccordingTo_NETWORK_MODE,
    };
}
