/*
 * Picks the hybrid SBT type, DVB (0) or TTX (1), with -1 invalid and HYBRID_SBT_TYPE_MAX at 2 as
 * the count.
 */
namespace Tizen.TV.Broadcast.TVService.Types
{
    public enum EHybridSBTType
    {
        HYBRID_SBT_TYPE_INVALID = -1,
        HYBRID_SBT_TYPE_DVB,
        HYBRID_SBT_TYPE_TTX,

        HYBRID_SBT_TYPE_MAX
    }
}
