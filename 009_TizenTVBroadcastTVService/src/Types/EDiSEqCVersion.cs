/*
 * Chooses the DiSEqC version, 1.2 as 0 or USALS as 1.
 */
namespace Tizen.TV.Broadcast.TVService.Types
{
    public enum EDiSEqCVersion
    {
        DISEQC_1_2 = 0,
        DISEQC_USALS
    }
}
