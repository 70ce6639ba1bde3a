namespace Tizen.TV.Broadcast.TVService.Types
{
    /// <summary>
    /// This enumerator defines TVService TOT Option
    /// </summary>
    public enum ETOTOption
    {
        Default, /**< TOT Option default*/
        DEFAULT = 0, /**< TOT Option default*/
        AcceptNTO_OverOneHourDifference, /**< TOT Option Accept NTO over one hour difference */
        ACCEPT_NTO_OVER_ONE_HOUR_DIFFERENCE = 0x01,  /**< TOT Option Accept NTO over one hour difference */
        AcceptTOT_OnValidTP, /**< TOT Option Accept TOT on valid TP*/
        ACCEPT_TOT_ON_VALID_TP = 0x02, /**< TOT Option Accept TOT on valid TP*/
    }
}
