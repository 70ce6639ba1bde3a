namespace Tizen.TV.Broadcast.TVService.Types
{
    public enum ERCNHDSIMulticastPolicy{
        HDSIMULCAST_NOTAPPLY = 0,       /* not apply hdsimulcast management */
        HDSIMULCAST_SWAP,               /* if not exist, move to free */
        HDSIMULCAST_OVERRIDE,           /* overwrite previous exist rcn */
        HDSIMULCAST_DISPLACED_LCN,      /* set displaced lcn value */
        HDSIMULCAST_SWAP_UK,            /* Check HD Simulcast service is exist */
        HDSIMULCAST_LCNTABLE_MEDIASET,  /* If exist HD service move to free */
    };
}
