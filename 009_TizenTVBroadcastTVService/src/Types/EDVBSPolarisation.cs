/*
 * Names satellite polarisation, with DVBS_POL_UNKNOWN at -1, DVBS_POL_HL at 0 and DVBS_POL_VR at
 * 1.
 */
namespace Tizen.TV.Broadcast.TVService.Types
{
    public enum EDVBSPolarisation
    {
        DVBS_POL_UNKNOWN = -1,
        DVBS_POL_HL = 0,
        DVBS_POL_VR
    }
}
