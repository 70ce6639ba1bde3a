/*
 * Gives the PSI update condition: update always (0), or not update when there is no SDT (1) or the
 * BER is high (2).
 */
namespace Tizen.TV.Broadcast.TVService.Types
{
    public enum EExceptPSIUpdateCondition
    {
        UPDATE_ALWAYS = 0,
        NOTUPDATE_COND_NO_SDT,
        NOTUPDATE_COND_HIGH_BER
    }
}
