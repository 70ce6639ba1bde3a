/*
 * Phase values for sMsdCipherParam.phase, from none through init, update and final.
 */
namespace Tizen.TV.Security.DrmDecrypt
{
    public enum eMsdCipherPhase : int
    {
        MSD_PHASE_NONE   = 0,
        MSD_PHASE_INIT   = 1,
        MSD_PHASE_UPDATE = 2,
        MSD_PHASE_FINAL  = 3,
    };
}
